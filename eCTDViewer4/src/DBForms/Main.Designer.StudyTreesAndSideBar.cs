/*
 * Configures the study trees, the module and filter buttons, the pane header and the side bar,
 * then the form itself, and resumes layout only at the end.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using AxFoxitPDFSDKProLib;
using System.ComponentModel;

namespace eCTDViewer4.DBForms
{
    public partial class Main : Form
    {
        #region Designer变量声明
        /// <summary>
        /// The folder, category and outline trees share one set of click, double-click, expand and
        /// collapse handlers, and outline also reuses tv_Category_Paint. Button order in flp_TOC
        /// follows its Controls.Add order.
        /// </summary>
        private void InitializeComponentPart4()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle treeViewFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle1 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.ToolTipStyle toolTipStyle1 = new LidorSystems.IntegralUI.Controls.Style.ToolTipStyle();
            LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle treeViewFormatStyle2 = new LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle2 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.ToolTipStyle toolTipStyle2 = new LidorSystems.IntegralUI.Controls.Style.ToolTipStyle();
            LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle treeViewFormatStyle3 = new LidorSystems.IntegralUI.Lists.Style.TreeViewFormatStyle();
            LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle listItemFormatStyle3 = new LidorSystems.IntegralUI.Lists.Style.ListItemFormatStyle();
            LidorSystems.IntegralUI.Controls.Style.ToolTipStyle toolTipStyle3 = new LidorSystems.IntegralUI.Controls.Style.ToolTipStyle();

            treeViewFormatStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tv_Folder.FormatStyle = treeViewFormatStyle1;
            this.tv_Folder.ImageList = this.imageList;
            this.tv_Folder.Location = new System.Drawing.Point(0, 0);
            this.tv_Folder.Margin = new System.Windows.Forms.Padding(0);
            this.tv_Folder.MouseWheelSpeed = LidorSystems.IntegralUI.Controls.WheelSpeed.Slow;
            this.tv_Folder.Name = "tv_Folder";

            listItemFormatStyle1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tv_Folder.NodeFormatStyle = listItemFormatStyle1;
            this.tv_Folder.ScrollBarUseTheme = true;
            this.tv_Folder.ScrollBarVisualStyle = LidorSystems.IntegralUI.Style.VisualStyle.Custom;
            this.tv_Folder.ShowToolTips = true;
            this.tv_Folder.Size = new System.Drawing.Size(422, 493);
            this.tv_Folder.StateImageList = this.stateImageList;
            this.tv_Folder.TabIndex = 9;
            toolTipStyle1.DisplayPosition = LidorSystems.IntegralUI.Controls.ToolTipDisplayPosition.Bottom;
            toolTipStyle1.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Solid;
            toolTipStyle1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            toolTipStyle1.PositionShift = new System.Drawing.Point(50, 0);
            this.tv_Folder.ToolTipStyle = toolTipStyle1;
            this.tv_Folder.WordWrap = false;
            this.tv_Folder.AfterCollapse += new LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterCollapse);
            this.tv_Folder.AfterExpand += new LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterExpand);
            this.tv_Folder.Click += new System.EventHandler(this.TreeVew_Click);
            this.tv_Folder.DoubleClick += new System.EventHandler(this.Node_DoubleClick);

            this.tp_Study.Controls.Add(this.tab_studyView);
            this.tp_Study.Location = new System.Drawing.Point(1, 47);
            this.tp_Study.Margin = new System.Windows.Forms.Padding(0);
            this.tp_Study.Name = "tp_Study";
            this.tp_Study.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.tp_Study.Size = new System.Drawing.Size(422, 493);
            this.tp_Study.TabIndex = 3;
            this.tp_Study.Tag = "tsStudyView";
            this.tp_Study.Text = "Studies";
            this.tp_Study.UseVisualStyleBackColor = true;

            this.tab_studyView.Controls.Add(this.tp_category);
            this.tab_studyView.Controls.Add(this.tp_outline);
            this.tab_studyView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab_studyView.Location = new System.Drawing.Point(0, 2);
            this.tab_studyView.Margin = new System.Windows.Forms.Padding(0);
            this.tab_studyView.Name = "tab_studyView";
            this.tab_studyView.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tab_studyView.RightToLeftLayout = true;
            this.tab_studyView.SelectedIndex = 0;
            this.tab_studyView.Size = new System.Drawing.Size(422, 491);
            this.tab_studyView.TabIndex = 10;
            this.tab_studyView.SelectedIndexChanged += new System.EventHandler(this.tab_studyView_SelectedIndexChanged);

            this.tp_category.Controls.Add(this.tv_Category);
            this.tp_category.Location = new System.Drawing.Point(1, 25);
            this.tp_category.Margin = new System.Windows.Forms.Padding(0);
            this.tp_category.Name = "tp_category";
            this.tp_category.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tp_category.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tp_category.Size = new System.Drawing.Size(420, 465);
            this.tp_category.TabIndex = 1;
            this.tp_category.Tag = "tsCategoryView";
            this.tp_category.Text = "Category View";
            this.tp_category.UseVisualStyleBackColor = true;

            this.tv_Category.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tv_Category.ContentPanel.Location = new System.Drawing.Point(3, 3);
            this.tv_Category.ContentPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tv_Category.ContentPanel.Name = "";
            this.tv_Category.ContentPanel.Size = new System.Drawing.Size(412, 455);
            this.tv_Category.ContentPanel.TabIndex = 3;
            this.tv_Category.ContentPanel.TabStop = false;
            this.tv_Category.ContextMenuStrip = this.cms_NodeTitle;
            this.tv_Category.Cursor = System.Windows.Forms.Cursors.Default;
            this.tv_Category.Dock = System.Windows.Forms.DockStyle.Fill;

            treeViewFormatStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tv_Category.FormatStyle = treeViewFormatStyle3;
            this.tv_Category.ImageList = this.imageList;
            this.tv_Category.Location = new System.Drawing.Point(1, 3);
            this.tv_Category.Margin = new System.Windows.Forms.Padding(0);
            this.tv_Category.MouseWheelSpeed = LidorSystems.IntegralUI.Controls.WheelSpeed.Slow;
            this.tv_Category.Name = "tv_Category";

            listItemFormatStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tv_Category.NodeFormatStyle = listItemFormatStyle3;
            this.tv_Category.ScrollBarUseTheme = true;
            this.tv_Category.ScrollBarVisualStyle = LidorSystems.IntegralUI.Style.VisualStyle.Custom;
            this.tv_Category.ShowToolTips = true;
            this.tv_Category.Size = new System.Drawing.Size(418, 461);
            this.tv_Category.StateImageList = this.stateImageList;
            this.tv_Category.TabIndex = 12;
            toolTipStyle3.DisplayPosition = LidorSystems.IntegralUI.Controls.ToolTipDisplayPosition.Bottom;
            toolTipStyle3.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Solid;
            toolTipStyle3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            toolTipStyle3.PositionShift = new System.Drawing.Point(50, 0);
            this.tv_Category.ToolTipStyle = toolTipStyle3;
            this.tv_Category.WordWrap = false;
            this.tv_Category.AfterCollapse += new LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterCollapse);
            this.tv_Category.AfterExpand += new LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterExpand);
            this.tv_Category.Click += new System.EventHandler(this.TreeVew_Click);
            this.tv_Category.Paint += new System.Windows.Forms.PaintEventHandler(this.tv_Category_Paint);
            this.tv_Category.DoubleClick += new System.EventHandler(this.Node_DoubleClick);

            this.tp_outline.Controls.Add(this.tv_Outline);
            this.tp_outline.Location = new System.Drawing.Point(1, 25);
            this.tp_outline.Margin = new System.Windows.Forms.Padding(0);
            this.tp_outline.Name = "tp_outline";
            this.tp_outline.Padding = new System.Windows.Forms.Padding(1, 3, 1, 1);
            this.tp_outline.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tp_outline.Size = new System.Drawing.Size(420, 465);
            this.tp_outline.TabIndex = 0;
            this.tp_outline.Tag = "tsOutlineView";
            this.tp_outline.Text = "Outline View";
            this.tp_outline.UseVisualStyleBackColor = true;

            this.tv_Outline.ContentPanel.BackColor = System.Drawing.Color.Transparent;
            this.tv_Outline.ContentPanel.Location = new System.Drawing.Point(3, 3);
            this.tv_Outline.ContentPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tv_Outline.ContentPanel.Name = "";
            this.tv_Outline.ContentPanel.Size = new System.Drawing.Size(412, 459);
            this.tv_Outline.ContentPanel.TabIndex = 3;
            this.tv_Outline.ContentPanel.TabStop = false;
            this.tv_Outline.ContextMenuStrip = this.cms_NodeTitle;
            this.tv_Outline.Cursor = System.Windows.Forms.Cursors.Default;
            this.tv_Outline.Dock = System.Windows.Forms.DockStyle.Fill;

            treeViewFormatStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tv_Outline.FormatStyle = treeViewFormatStyle2;
            this.tv_Outline.ImageList = this.imageList;
            this.tv_Outline.Location = new System.Drawing.Point(1, 3);
            this.tv_Outline.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tv_Outline.MouseWheelSpeed = LidorSystems.IntegralUI.Controls.WheelSpeed.Slow;
            this.tv_Outline.Name = "tv_Outline";

            listItemFormatStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.tv_Outline.NodeFormatStyle = listItemFormatStyle2;
            this.tv_Outline.ScrollBarUseTheme = true;
            this.tv_Outline.ScrollBarVisualStyle = LidorSystems.IntegralUI.Style.VisualStyle.Custom;
            this.tv_Outline.ShowToolTips = true;
            this.tv_Outline.Size = new System.Drawing.Size(418, 465);
            this.tv_Outline.StateImageList = this.stateImageList;
            this.tv_Outline.TabIndex = 11;
            toolTipStyle2.DisplayPosition = LidorSystems.IntegralUI.Controls.ToolTipDisplayPosition.Bottom;
            toolTipStyle2.FillStyle = LidorSystems.IntegralUI.Style.FillStyle.Solid;
            toolTipStyle2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            toolTipStyle2.PositionShift = new System.Drawing.Point(50, 0);
            this.tv_Outline.ToolTipStyle = toolTipStyle2;
            this.tv_Outline.WordWrap = false;
            this.tv_Outline.AfterCollapse += new LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterCollapse);
            this.tv_Outline.AfterExpand += new LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterExpand);
            this.tv_Outline.Click += new System.EventHandler(this.TreeVew_Click);
            this.tv_Outline.Paint += new System.Windows.Forms.PaintEventHandler(this.tv_Category_Paint);
            this.tv_Outline.DoubleClick += new System.EventHandler(this.Node_DoubleClick);

            //
            // flp_TOC
            // 
            this.flp_TOC.BackColor = System.Drawing.SystemColors.Control;
            this.flp_TOC.Controls.Add(this.btn_m1);
            this.flp_TOC.Controls.Add(this.btn_m2);
            this.flp_TOC.Controls.Add(this.btn_m3);
            this.flp_TOC.Controls.Add(this.btn_m4);
            this.flp_TOC.Controls.Add(this.btn_m5);
            this.flp_TOC.Controls.Add(this.btn_ReChoose);
            this.flp_TOC.Controls.Add(this.lab_s);
            this.flp_TOC.Controls.Add(this.btn_filter_revision);
            this.flp_TOC.Controls.Add(this.btn_filter_bookmarks);
            this.flp_TOC.Controls.Add(this.btn_Filter);

            this.flp_TOC.Controls.Add(this.btn_filter_status);


            this.flp_TOC.Dock = System.Windows.Forms.DockStyle.Top;
            this.flp_TOC.Enabled = false;
            this.flp_TOC.Location = new System.Drawing.Point(0, 0);
            this.flp_TOC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.flp_TOC.Name = "flp_TOC";
            this.flp_TOC.Size = new System.Drawing.Size(424, 33);
            this.flp_TOC.TabIndex = 1;
            this.flp_TOC.Paint += new System.Windows.Forms.PaintEventHandler(this.flp_TOC_Paint);
            // 
            // btn_m1
            // 
            this.btn_m1.BackColor = System.Drawing.Color.Transparent;
            this.btn_m1.BackgroundImage = eCTDViewer4.Properties.Resources.m1_show;
            this.btn_m1.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_m1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_m1.FlatAppearance.BorderColor = System.Drawing.Color.SkyBlue;
            this.btn_m1.FlatAppearance.BorderSize = 0;
            this.btn_m1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_m1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_m1.Location = new System.Drawing.Point(3, 4);
            this.btn_m1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 0);
            this.btn_m1.Name = "btn_m1";
            this.btn_m1.Size = new System.Drawing.Size(26, 26);
            this.btn_m1.TabIndex = 45;
            this.btn_m1.TabStop = false;
            this.btn_m1.Tag = "tbM1";
            this.toolTipMsg.SetToolTip(this.btn_m1, "Hide M1 Regional Administrative Information");
            this.btn_m1.UseVisualStyleBackColor = false;
            this.btn_m1.Click += new System.EventHandler(this.btn_m1_Click);
            // 
            // btn_m2
            // 
            this.btn_m2.BackColor = System.Drawing.Color.Transparent;
            this.btn_m2.BackgroundImage = eCTDViewer4.Properties.Resources.m2_show;
            this.btn_m2.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_m2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_m2.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_m2.FlatAppearance.BorderSize = 0;
            this.btn_m2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_m2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_m2.Location = new System.Drawing.Point(35, 4);
            this.btn_m2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.btn_m2.Name = "btn_m2";
            this.btn_m2.Size = new System.Drawing.Size(26, 26);
            this.btn_m2.TabIndex = 46;
            this.btn_m2.TabStop = false;
            this.btn_m2.Tag = "tbM2";
            this.toolTipMsg.SetToolTip(this.btn_m2, "Hide M2 Common Technical Document Summaries");
            this.btn_m2.UseVisualStyleBackColor = false;
            this.btn_m2.Click += new System.EventHandler(this.btn_m2_Click);
            // 
            // btn_m3
            // 
            this.btn_m3.BackColor = System.Drawing.Color.Transparent;
            this.btn_m3.BackgroundImage = eCTDViewer4.Properties.Resources.m3_show;
            this.btn_m3.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_m3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_m3.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_m3.FlatAppearance.BorderSize = 0;
            this.btn_m3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_m3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_m3.Location = new System.Drawing.Point(67, 4);
            this.btn_m3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.btn_m3.Name = "btn_m3";
            this.btn_m3.Size = new System.Drawing.Size(26, 26);
            this.btn_m3.TabIndex = 47;
            this.btn_m3.TabStop = false;
            this.btn_m3.Tag = "tbM3";
            this.toolTipMsg.SetToolTip(this.btn_m3, "Hide M3 Quality");
            this.btn_m3.UseVisualStyleBackColor = false;
            this.btn_m3.Click += new System.EventHandler(this.btn_m3_Click);
            // 
            // btn_m4
            // 
            this.btn_m4.BackColor = System.Drawing.Color.Transparent;
            this.btn_m4.BackgroundImage = eCTDViewer4.Properties.Resources.m4_show;
            this.btn_m4.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_m4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_m4.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_m4.FlatAppearance.BorderSize = 0;
            this.btn_m4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_m4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_m4.Location = new System.Drawing.Point(99, 4);
            this.btn_m4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.btn_m4.Name = "btn_m4";
            this.btn_m4.Size = new System.Drawing.Size(26, 26);
            this.btn_m4.TabIndex = 48;
            this.btn_m4.TabStop = false;
            this.btn_m4.Tag = "tbM4";
            this.toolTipMsg.SetToolTip(this.btn_m4, "Hide M4 Nonclinical Study Reports");
            this.btn_m4.UseVisualStyleBackColor = false;
            this.btn_m4.Click += new System.EventHandler(this.btn_m4_Click);
            // 
            // btn_m5
            // 
            this.btn_m5.BackColor = System.Drawing.Color.Transparent;
            this.btn_m5.BackgroundImage = eCTDViewer4.Properties.Resources.m5_show;
            this.btn_m5.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_m5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_m5.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_m5.FlatAppearance.BorderSize = 0;
            this.btn_m5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_m5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_m5.Location = new System.Drawing.Point(131, 4);
            this.btn_m5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.btn_m5.Name = "btn_m5";
            this.btn_m5.Size = new System.Drawing.Size(26, 26);
            this.btn_m5.TabIndex = 49;
            this.btn_m5.TabStop = false;
            this.btn_m5.Tag = "tbM5";
            this.toolTipMsg.SetToolTip(this.btn_m5, "Hide M5 Clinical Study Reports");
            this.btn_m5.UseVisualStyleBackColor = false;
            this.btn_m5.Click += new System.EventHandler(this.btn_m5_Click);
            // 
            // btn_ReChoose
            // 

            this.btn_ReChoose.BackColor = System.Drawing.Color.Transparent;
            this.btn_ReChoose.BackgroundImage = global::eCTDViewer4.Properties.Resources.ReChoose;
            this.btn_ReChoose.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_ReChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_ReChoose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_ReChoose.FlatAppearance.BorderSize = 0;
            this.btn_ReChoose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_ReChoose.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_ReChoose.Location = new System.Drawing.Point(163, 4);
            this.btn_ReChoose.Margin = new System.Windows.Forms.Padding(3, 4, 3, 1);
            this.btn_ReChoose.Name = "btn_ReChoose";
            this.btn_ReChoose.Size = new System.Drawing.Size(26, 26);
            this.btn_ReChoose.TabIndex = 50;
            this.btn_ReChoose.TabStop = false;
            this.btn_ReChoose.Tag = "tbMReverse";
            this.toolTipMsg.SetToolTip(this.btn_ReChoose, "Reverse Module Selections");
            this.btn_ReChoose.UseVisualStyleBackColor = false;
            this.btn_ReChoose.Click += new System.EventHandler(this.btn_ReChoose_Click);

            // lab_s
            // 
            this.lab_s.BackColor = System.Drawing.SystemColors.GrayText;
            this.lab_s.Location = new System.Drawing.Point(194, 4);
            this.lab_s.Margin = new System.Windows.Forms.Padding(2, 4, 2, 1);
            this.lab_s.Name = "lab_s";
            this.lab_s.Padding = new System.Windows.Forms.Padding(2, 6, 2, 2);
            this.lab_s.Size = new System.Drawing.Size(1, 26);
            this.lab_s.TabIndex = 56;
            // 
            // btn_filter_revision
            // 
            this.btn_filter_revision.BackColor = System.Drawing.Color.White;
            this.btn_filter_revision.BackgroundImage = eCTDViewer4.Properties.Resources.filter_history;
            this.btn_filter_revision.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_filter_revision.Cursor = Cursors.Hand;

            this.btn_filter_revision.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_filter_revision.FlatAppearance.BorderSize = 0;
            this.btn_filter_revision.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_filter_revision.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_filter_revision.Location = new System.Drawing.Point(200, 4);
            this.btn_filter_revision.Margin = new System.Windows.Forms.Padding(3, 4, 3, 2);
            this.btn_filter_revision.Name = "btn_filter_revision";
            this.btn_filter_revision.Size = new System.Drawing.Size(26, 26);
            this.btn_filter_revision.TabIndex = 1;
            this.btn_filter_revision.TabStop = false;
            this.btn_filter_revision.Tag = "btnRevisions";
            this.btn_filter_revision.UseVisualStyleBackColor = false;
            this.btn_filter_revision.Click += new System.EventHandler(this.btn_filter_revision_Click);
            // 
            // btn_filter_bookmarks
            // 
            this.btn_filter_bookmarks.AutoSize = true;
            this.btn_filter_bookmarks.BackColor = System.Drawing.Color.White;
            this.btn_filter_bookmarks.BackgroundImageLayout = ImageLayout.None;
            this.btn_filter_bookmarks.ContextMenuStrip = this.cms_filter_bkTag;
            this.btn_filter_bookmarks.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_filter_bookmarks.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_filter_bookmarks.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_filter_bookmarks.Image = eCTDViewer4.Properties.Resources.bookMark;
            this.btn_filter_bookmarks.Location = new System.Drawing.Point(229, 0);
            this.btn_filter_bookmarks.Margin = new System.Windows.Forms.Padding(0);
            this.btn_filter_bookmarks.Name = "btn_filter_bookmarks";
            this.btn_filter_bookmarks.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btn_filter_bookmarks.Size = new System.Drawing.Size(50, 34);
            this.btn_filter_bookmarks.SplitMenuStrip = this.cms_filter_bkTag;
            this.btn_filter_bookmarks.TabIndex = 2;
            this.btn_filter_bookmarks.Tag = "gbBriefCase";
            this.toolTipMsg.SetToolTip(this.btn_filter_bookmarks, "Filter is off");
            this.btn_filter_bookmarks.UseVisualStyleBackColor = false;
            this.btn_filter_bookmarks.Click += new System.EventHandler(this.btn_filter_bookmarks_Click);

            // 
            // btn_Filter
            // 
            this.btn_Filter.AutoSize = true;
            this.btn_Filter.BackgroundImageLayout = ImageLayout.None;
            this.btn_Filter.ContextMenuStrip = this.cms_Filter;
            this.btn_Filter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Filter.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_Filter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Filter.Image = global::eCTDViewer4.Properties.Resources.filter_show;
            this.btn_Filter.Location = new System.Drawing.Point(279, 0);
            this.btn_Filter.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Filter.Name = "btn_Filter";
            this.btn_Filter.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.btn_Filter.Size = new System.Drawing.Size(50, 34);
            this.btn_Filter.SplitMenuStrip = this.cms_Filter;
            this.btn_Filter.TabIndex = 3;
            this.btn_Filter.Tag = "tbAVFilterSettings";
            this.toolTipMsg.SetToolTip(this.btn_Filter, "Filter is off");
            this.btn_Filter.UseVisualStyleBackColor = true;
            this.btn_Filter.Click += new System.EventHandler(this.btn_Filter_Click);
            // 
            // btn_filter_status
            // 
            this.btn_filter_status.BackColor = System.Drawing.Color.White;
            this.btn_filter_status.BackgroundImage = eCTDViewer4.Properties.Resources.status_filter;
            this.btn_filter_status.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_filter_status.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_filter_status.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_filter_status.FlatAppearance.BorderSize = 0;
            this.btn_filter_status.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_filter_status.Location = new System.Drawing.Point(334, 4);
            this.btn_filter_status.Margin = new System.Windows.Forms.Padding(5, 4, 3, 2);
            this.btn_filter_status.Name = "btn_filter_status";
            this.btn_filter_status.Size = new System.Drawing.Size(28, 24);
            this.btn_filter_status.TabIndex = 54;
            this.btn_filter_status.TabStop = false;
            this.btn_filter_status.Tag = "btnApproved";
            this.toolTipMsg.SetToolTip(this.btn_filter_status, "Show  appreoved documents");
            this.btn_filter_status.UseVisualStyleBackColor = false;
            this.btn_filter_status.Visible = false;
            this.btn_filter_status.Click += new System.EventHandler(this.btn_status_filter_Click);

            //
            // pl_top
            // 
            this.pl_top.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.pl_top.Controls.Add(this.fl_tools);
            this.pl_top.Controls.Add(this.btn_NeeS);
            this.pl_top.Controls.Add(this.btn_fixed);
            this.pl_top.Controls.Add(this.lab_title);
            this.pl_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_top.Location = new System.Drawing.Point(0, 0);
            this.pl_top.Margin = new System.Windows.Forms.Padding(2, 1, 3, 2);
            this.pl_top.Name = "pl_top";
            this.pl_top.Size = new System.Drawing.Size(424, 29);
            this.pl_top.TabIndex = 1;
            // 
            // fl_tools
            // 
            this.fl_tools.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.fl_tools.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.fl_tools.Controls.Add(this.btn_RefreshApp);
            this.fl_tools.Controls.Add(this.btn_Search);
            this.fl_tools.Controls.Add(this.lab_Cumulative);
            this.fl_tools.Controls.Add(this.btn_viewType);
            this.fl_tools.Location = new System.Drawing.Point(80, 1);
            this.fl_tools.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.fl_tools.Name = "fl_tools";
            this.fl_tools.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.fl_tools.Size = new System.Drawing.Size(311, 27);
            this.fl_tools.TabIndex = 18;
            // 
            // btn_RefreshApp
            // 
            this.btn_RefreshApp.BackColor = System.Drawing.Color.Transparent;
            this.btn_RefreshApp.BackgroundImage = eCTDViewer4.Properties.Resources.btn_update;
            this.btn_RefreshApp.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_RefreshApp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_RefreshApp.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_RefreshApp.FlatAppearance.BorderSize = 0;
            this.btn_RefreshApp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btn_RefreshApp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_RefreshApp.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_RefreshApp.Location = new System.Drawing.Point(285, 2);
            this.btn_RefreshApp.Margin = new System.Windows.Forms.Padding(4, 2, 4, 0);
            this.btn_RefreshApp.Name = "btn_RefreshApp";
            this.btn_RefreshApp.Size = new System.Drawing.Size(22, 22);
            this.btn_RefreshApp.TabIndex = 59;
            this.btn_RefreshApp.Tag = "btnRefresh";
            this.toolTipMsg.SetToolTip(this.btn_RefreshApp, "Refresh");
            this.btn_RefreshApp.UseVisualStyleBackColor = false;
            this.btn_RefreshApp.Click += new System.EventHandler(this.btn_RefreshApp_Click);
            // 
            // btn_Search
            // 
            this.btn_Search.BackColor = System.Drawing.Color.Transparent;
            this.btn_Search.BackgroundImage = eCTDViewer4.Properties.Resources.rBtn_Search;
            this.btn_Search.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_Search.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Search.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_Search.FlatAppearance.BorderSize = 0;
            this.btn_Search.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btn_Search.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Search.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_Search.Location = new System.Drawing.Point(253, 2);
            this.btn_Search.Margin = new System.Windows.Forms.Padding(4, 2, 4, 0);
            this.btn_Search.Name = "btn_Search";
            this.btn_Search.Size = new System.Drawing.Size(24, 24);
            this.btn_Search.TabIndex = 58;
            this.btn_Search.Tag = "frmSearch";
            this.toolTipMsg.SetToolTip(this.btn_Search, "Search");
            this.btn_Search.UseVisualStyleBackColor = false;
            this.btn_Search.Click += new System.EventHandler(this.btn_Search_Click);
            // 
            // lab_Cumulative
            // 
            this.lab_Cumulative.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lab_Cumulative.Location = new System.Drawing.Point(127, 1);
            this.lab_Cumulative.Margin = new System.Windows.Forms.Padding(2, 1, 0, 0);
            this.lab_Cumulative.Name = "lab_Cumulative";
            this.lab_Cumulative.Padding = new System.Windows.Forms.Padding(3);
            this.lab_Cumulative.Size = new System.Drawing.Size(120, 26);
            this.lab_Cumulative.TabIndex = 57;
            this.lab_Cumulative.Tag = "ectd.cumulative.view";
            this.lab_Cumulative.Text = "Cumulative View";
            this.lab_Cumulative.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_Cumulative.Visible = false;
            // 
            // btn_viewType
            // 
            this.btn_viewType.BackColor = System.Drawing.Color.White;
            this.btn_viewType.BackgroundImage = eCTDViewer4.Properties.Resources.current_show;
            this.btn_viewType.BackgroundImageLayout = ImageLayout.None;
            this.btn_viewType.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_viewType.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_viewType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_viewType.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_viewType.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btn_viewType.Location = new System.Drawing.Point(6, 1);
            this.btn_viewType.Margin = new System.Windows.Forms.Padding(2, 1, 0, 0);
            this.btn_viewType.Name = "btn_viewType";
            this.btn_viewType.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_viewType.Size = new System.Drawing.Size(119, 26);
            this.btn_viewType.TabIndex = 56;
            this.btn_viewType.Tag = "";
            this.btn_viewType.Text = "Current";
            this.btn_viewType.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btn_viewType.UseVisualStyleBackColor = false;
            this.btn_viewType.Click += new System.EventHandler(this.btn_viewType_Click);

            // 
            // btn_NeeS
            // 
            this.btn_NeeS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_NeeS.ContextMenuStrip = this.cms_NeeS;
            this.btn_NeeS.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_NeeS.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_NeeS.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_NeeS.Location = new System.Drawing.Point(330, 2);
            this.btn_NeeS.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_NeeS.Name = "btn_NeeS";
            this.btn_NeeS.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.btn_NeeS.Size = new System.Drawing.Size(58, 24);
            this.btn_NeeS.SplitMenuStrip = this.cms_NeeS;
            this.btn_NeeS.TabIndex = 46;
            this.btn_NeeS.Text = "NeeS";
            this.btn_NeeS.UseVisualStyleBackColor = true;
            this.btn_NeeS.Visible = false;

            // 
            // btn_fixed
            // 
            this.btn_fixed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_fixed.BackColor = System.Drawing.Color.Transparent;
            this.btn_fixed.BackgroundImage = eCTDViewer4.Properties.Resources.pin;
            this.btn_fixed.BackgroundImageLayout = ImageLayout.Zoom;
            this.btn_fixed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fixed.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_fixed.FlatAppearance.BorderSize = 0;
            this.btn_fixed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btn_fixed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_fixed.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_fixed.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_fixed.Location = new System.Drawing.Point(399, 4);
            this.btn_fixed.Margin = new System.Windows.Forms.Padding(2, 3, 10, 2);
            this.btn_fixed.Name = "btn_fixed";
            this.btn_fixed.Size = new System.Drawing.Size(22, 20);
            this.btn_fixed.TabIndex = 17;
            this.btn_fixed.TabStop = false;
            this.btn_fixed.Tag = "";
            this.btn_fixed.UseVisualStyleBackColor = false;
            this.btn_fixed.Click += new System.EventHandler(this.btn_fixed_Click);
            this.btn_fixed.MouseHover += new System.EventHandler(this.btn_fixed_MouseHover);
            // 
            // lab_title
            // 
            this.lab_title.BackColor = System.Drawing.Color.Transparent;
            this.lab_title.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lab_title.ForeColor = System.Drawing.Color.Black;
            this.lab_title.Location = new System.Drawing.Point(0, 0);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(179, 26);
            this.lab_title.TabIndex = 16;
            this.lab_title.Tag = "pcTopNavigation";
            this.lab_title.Text = "Navigation Pane";
            this.lab_title.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pl_title
            // 
            this.pl_title.BackColor = System.Drawing.Color.FromArgb(232, 232, 232);
            this.pl_title.Controls.Add(this.btn_fold_show);
            this.pl_title.Controls.Add(this.lab_left);
            this.pl_title.Dock = System.Windows.Forms.DockStyle.Left;
            this.pl_title.Location = new System.Drawing.Point(0, 0);
            this.pl_title.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pl_title.Name = "pl_title";
            this.pl_title.Size = new System.Drawing.Size(26, 603);
            this.pl_title.TabIndex = 0;
            this.pl_title.Visible = false;
            // 
            // btn_fold_show
            // 
            this.btn_fold_show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_fold_show.BackColor = System.Drawing.Color.Transparent;
            this.btn_fold_show.BackgroundImage = eCTDViewer4.Properties.Resources.pull_right;
            this.btn_fold_show.BackgroundImageLayout = ImageLayout.Stretch;
            this.btn_fold_show.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_fold_show.Enabled = false;
            this.btn_fold_show.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btn_fold_show.FlatAppearance.BorderSize = 0;
            this.btn_fold_show.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(215, 215, 215);
            this.btn_fold_show.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_fold_show.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.btn_fold_show.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_fold_show.Location = new System.Drawing.Point(3, 3);
            this.btn_fold_show.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_fold_show.Name = "btn_fold_show";
            this.btn_fold_show.Size = new System.Drawing.Size(20, 20);
            this.btn_fold_show.TabIndex = 16;
            this.btn_fold_show.TabStop = false;
            this.btn_fold_show.Tag = "FlyPanelTOC";
            this.btn_fold_show.UseVisualStyleBackColor = false;
            this.btn_fold_show.Click += new System.EventHandler(this.lab_left_Click);
            // 
            // lab_left
            // 
            this.lab_left.BackColor = System.Drawing.Color.Transparent;
            this.lab_left.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_left.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lab_left.ForeColor = System.Drawing.Color.Black;
            this.lab_left.Location = new System.Drawing.Point(0, 0);
            this.lab_left.Name = "lab_left";
            this.lab_left.Size = new System.Drawing.Size(26, 603);
            this.lab_left.TabIndex = 0;
            this.lab_left.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_left.Click += new System.EventHandler(this.lab_left_Click);
            this.lab_left.Paint += new System.Windows.Forms.PaintEventHandler(this.lab_left_Paint);
            this.lab_left.MouseHover += new System.EventHandler(this.lab_left_MouseHover);
            #endregion

            //
            // Main
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(984, 707);

            this.Controls.Add(this.btn_Help);
            this.Controls.Add(this.btn_ExpandRibbon);
            this.Controls.Add(this.ribbonBtn);
            this.Controls.Add(this.panel_main);

            this.Controls.Add(this.statusStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MinimumSize = new System.Drawing.Size(showLoadingListNum, 600);
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PRIRAVEL eCTD Viewer Desktop Edition";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.LocationChanged += new System.EventHandler(this.Main_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.Main_SizeChanged);
            this.panel_Back.ResumeLayout(false);

            this.pl_right.ResumeLayout(false);
            this.pl_info.ResumeLayout(false);
            this.panel_tools.ResumeLayout(false);
            this.cms_document.ResumeLayout(false);
            this.panel_docTitle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_remind)).EndInit();
            this.cms_tools.ResumeLayout(false);
            this.cms_set_bkTag.ResumeLayout(false);
            this.cms_TitleList_search.ResumeLayout(false);
            this.csm_SearchResult.ResumeLayout(false);
            this.cms_filter_bkTag.ResumeLayout(false);
            this.cms_NodeTitle.ResumeLayout(false);
            this.cms_Filter.ResumeLayout(false);
            this.cms_NeeS.ResumeLayout(false);
            this.cms_AppList.ResumeLayout(false);
            this.cms_status_filter.ResumeLayout(false);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.cms_TitleList_app.ResumeLayout(false);


            this.panel_main.ResumeLayout(false);

            this.pl_list.ResumeLayout(false);
            this.pl_SRList.ResumeLayout(false);
            this.pl_SRListBtn.ResumeLayout(false);
            this.tc_SRList.ResumeLayout(false);
            this.tp_SearchResults.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tp_Bookmarks.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.pl_SRListTop.ResumeLayout(false);
            this.pl_SRListTop_btn.ResumeLayout(false);

            this.pl_left.ResumeLayout(false);
            this.pl_View.ResumeLayout(false);

            this.panel_treeview.ResumeLayout(false);
            this.tab_view.ResumeLayout(false);
            this.tp_TOC.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tv_TOC)).EndInit();
            this.tp_Regulatory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tv_Regulatory)).EndInit();
            this.tp_Sequences.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tv_Sequence)).EndInit();
            this.panel_sequenceTop.ResumeLayout(false);
            this.panel_sequenceTop.PerformLayout();
            this.tp_Folder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tv_Folder)).EndInit();
            this.tp_Study.ResumeLayout(false);
            this.tab_studyView.ResumeLayout(false);
            this.tp_category.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tv_Category)).EndInit();
            this.tp_outline.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tv_Outline)).EndInit();

            this.flp_TOC.ResumeLayout(false);
            this.flp_TOC.PerformLayout();
            this.pl_top.ResumeLayout(false);
            this.fl_tools.ResumeLayout(false);
            this.pl_title.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
