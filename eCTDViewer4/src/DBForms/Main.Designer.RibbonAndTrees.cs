/*
 * Lays out the main window's ribbon, a hidden bottom search-and-bookmarks pane, and tabbed
 * navigation trees sharing one set of handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using eCTDViewer4.Properties;
using LidorSystems.IntegralUI.Style;
using LidorSystems.IntegralUI.Lists.Style;
using LidorSystems.IntegralUI.Controls;
using LidorSystems.IntegralUI.Controls.Style;

namespace eCTDViewer4.DBForms
{

	public partial class Main : Form
	{
		/// <summary>
		/// Only assigns properties to existing fields, so every control it touches must already be
		/// constructed before this runs.
		/// </summary>
		private void InitializeComponentPart3()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			var listItemColorStyle1 = new ListItemColorStyle();
			var treeViewFormatStyle1 = new TreeViewFormatStyle();
			var listItemFormatStyle1 = new ListItemFormatStyle();
			var toolTipStyle1 = new ToolTipStyle();
			var treeViewFormatStyle2 = new TreeViewFormatStyle();
			var listItemFormatStyle2 = new ListItemFormatStyle();
			var toolTipStyle2 = new ToolTipStyle();
			var treeViewFormatStyle3 = new TreeViewFormatStyle();
			var listItemFormatStyle3 = new ListItemFormatStyle();
			var toolTipStyle3 = new ToolTipStyle();
			var listItemColorStyle2 = new ListItemColorStyle();
			this.ribbonBtn.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2013;
			this.ribbonBtn.OrbText = "File";
			this.ribbonBtn.PanelCaptionHeight = 2;
			this.ribbonBtn.QuickAccessToolbar.Visible = false;
			this.ribbonBtn.RibbonTabFont = new global::System.Drawing.Font("Segoe UI", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 0);
			this.ribbonBtn.Size = new global::System.Drawing.Size(984, 106);
			this.ribbonBtn.TabIndex = 0;
			this.ribbonBtn.Tabs.Add(this.rTab_View);
			this.ribbonBtn.Tabs.Add(this.rTab_Report);
			this.ribbonBtn.Tabs.Add(this.rTab_Tools);
			this.ribbonBtn.Tabs.Add(this.rTab_Settings);
			this.ribbonBtn.Tabs.Add(this.rTab_Help);
			this.ribbonBtn.Tabs.Add(this.rTab_File);
			this.ribbonBtn.TabSpacing = 4;
			this.ribbonBtn.TabStop = false;
			this.ribbonBtn.Tag = "rBtnFile";
			this.ribbonBtn.OrbClicked += new System.EventHandler(this.ribbonBtn_OrbClicked);
			this.ribbonBtn.DoubleClick += new System.EventHandler(this.ribbonBtn_DoubleClick);
			// 
			// rTab_Help
			// 
			this.rTab_Help.AltKey = "H";
			this.rTab_Help.Name = "rTab_Help";
			this.rTab_Help.Panels.Add(this.ribbonPanel12);
			this.rTab_Help.Tag = "homeHelp";
			this.rTab_Help.Text = "Help";
			// 
			// ribbonPanel12
			// 
			this.ribbonPanel12.ButtonMoreVisible = false;
			this.ribbonPanel12.Items.Add(this.rBtn_Activate);
			this.ribbonPanel12.Items.Add(this.rBtn_Updates);
			this.ribbonPanel12.Items.Add(this.rBtn_About);
			this.ribbonPanel12.Name = "ribbonPanel12";
			this.ribbonPanel12.Text = "";
			// 
			// rBtn_Activate
			// 
			this.rBtn_Activate.AltKey = "A";
			this.rBtn_Activate.Image = Resources._lock;
			this.rBtn_Activate.LargeImage = Resources._lock;
			this.rBtn_Activate.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
			this.rBtn_Activate.Name = "rBtn_Activate";
			this.rBtn_Activate.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Activate.SmallImage")));
			this.rBtn_Activate.Tag = "Activate1";
			this.rBtn_Activate.Text = "Activate";
			this.rBtn_Activate.Value = "ribbon.tip.activate";
			this.rBtn_Activate.Click += new System.EventHandler(this.activatePRIRAVELPhoenixToolStripMenuItem_Click);
			// 
			// rBtn_Updates
			// 
			this.rBtn_Updates.AltKey = "U";
			this.rBtn_Updates.Image = Resources.update;
			this.rBtn_Updates.LargeImage = Resources.update;
			this.rBtn_Updates.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
			this.rBtn_Updates.Name = "rBtn_Updates";
			this.rBtn_Updates.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Updates.SmallImage")));
			this.rBtn_Updates.Tag = "Updates1";
			this.rBtn_Updates.Text = "Updates";
			this.rBtn_Updates.Value = "ribbon.tip.updates";
			this.rBtn_Updates.Click += new System.EventHandler(this.updatesToolStripMenuItem_Click);
			// 
			// rBtn_About
			// 
			this.rBtn_About.AltKey = "B";
			this.rBtn_About.Image = Resources.about;
			this.rBtn_About.LargeImage = Resources.about;
			this.rBtn_About.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
			this.rBtn_About.Name = "rBtn_About";
			this.rBtn_About.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_About.SmallImage")));
			this.rBtn_About.Tag = "AboutA1";
			this.rBtn_About.Text = "About";
			this.rBtn_About.Value = "ribbon.tip.about";
			this.rBtn_About.Click += new System.EventHandler(this.aboutPRIRAVELPhoenixToolStripMenuItem_Click);
			// 
			// ContentPanel
			// 
			this.ContentPanel.Location = new global::System.Drawing.Point(1, 1);
			this.ContentPanel.Name = "ContentPanel";
			this.ContentPanel.Size = new global::System.Drawing.Size(98, 31);
			this.ContentPanel.TabIndex = 0;
			this.ContentPanel.TextBounds = ((global::System.Drawing.RectangleF)(resources.GetObject("ContentPanel.TextBounds")));
			this.ContentPanel.TextSize = new global::System.Drawing.SizeF(0f, 0f);
			// 
			// ribbonButton1
			// 
			this.ribbonButton1.Image = Resources.openApp;
			this.ribbonButton1.LargeImage = Resources.openApp;
			this.ribbonButton1.Name = "ribbonButton1";
			this.ribbonButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.SmallImage")));
			this.ribbonButton1.Text = "Open";
			this.ribbonButton1.TextAlignment = System.Windows.Forms.RibbonItem.RibbonItemTextAlignment.Right;
			// 
			// ribbonButton2
			// 
			this.ribbonButton2.Image = Resources.openApp;
			this.ribbonButton2.LargeImage = Resources.openApp;
			this.ribbonButton2.Name = "ribbonButton2";
			this.ribbonButton2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.SmallImage")));
			this.ribbonButton2.Text = "Open";
			this.ribbonButton2.TextAlignment = System.Windows.Forms.RibbonItem.RibbonItemTextAlignment.Right;
			// 
			// ribbonDescriptionMenuItem1
			// 
			this.ribbonDescriptionMenuItem1.DescriptionBounds = new global::System.Drawing.Rectangle(0, 0, 0, 0);
			this.ribbonDescriptionMenuItem1.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
			this.ribbonDescriptionMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonDescriptionMenuItem1.Image")));
			this.ribbonDescriptionMenuItem1.LargeImage = ((System.Drawing.Image)(resources.GetObject("ribbonDescriptionMenuItem1.LargeImage")));
			this.ribbonDescriptionMenuItem1.Name = "ribbonDescriptionMenuItem1";
			this.ribbonDescriptionMenuItem1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonDescriptionMenuItem1.SmallImage")));
			this.ribbonDescriptionMenuItem1.Text = "ribbonDescriptionMenuItem1";
			// 
			// btn_Help
			// 
			this.btn_Help.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_Help.BackColor = System.Drawing.Color.White;
			this.btn_Help.BackgroundImage = (System.Drawing.Image)Resources.help_new;
			this.btn_Help.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_Help.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_Help.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btn_Help.FlatAppearance.BorderSize = 0;
			this.btn_Help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb((int)232, (int)232, (int)232);
			this.btn_Help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_Help.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.btn_Help.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_Help.Location = new System.Drawing.Point(934, 2);
			this.btn_Help.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_Help.Name = "btn_Help";
			this.btn_Help.Size = new System.Drawing.Size(20, 20);
			this.btn_Help.TabIndex = 49;
			this.btn_Help.TabStop = false;
			this.btn_Help.Tag = "OnlineHelp1";
			this.btn_Help.UseVisualStyleBackColor = false;
			this.btn_Help.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btn_ExpandRibbon
			// 
			this.btn_ExpandRibbon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_ExpandRibbon.BackColor = System.Drawing.Color.White;
			this.btn_ExpandRibbon.BackgroundImage = (System.Drawing.Image)Resources.rBtn_down;
			this.btn_ExpandRibbon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_ExpandRibbon.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_ExpandRibbon.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btn_ExpandRibbon.FlatAppearance.BorderSize = 0;
			this.btn_ExpandRibbon.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb((int)232, (int)232, (int)232);
			this.btn_ExpandRibbon.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ExpandRibbon.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.btn_ExpandRibbon.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_ExpandRibbon.Location = new System.Drawing.Point(960, 2);
			this.btn_ExpandRibbon.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_ExpandRibbon.Name = "btn_ExpandRibbon";
			this.btn_ExpandRibbon.Size = new System.Drawing.Size(20, 20);
			this.btn_ExpandRibbon.TabIndex = 48;
			this.btn_ExpandRibbon.TabStop = false;
			this.btn_ExpandRibbon.Tag = "";
			this.btn_ExpandRibbon.UseVisualStyleBackColor = false;
			this.btn_ExpandRibbon.Click += new System.EventHandler(this.btn_SetRibbon_Click);
			// 
			// btn_documents
			// 
			this.btn_documents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_documents.ContextMenuStrip = this.cms_document;
			this.btn_documents.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btn_documents.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_documents.Image = (System.Drawing.Image)Resources.documents;
			this.btn_documents.Location = new System.Drawing.Point(462, 8);
			this.btn_documents.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_documents.Name = "btn_documents";
			this.btn_documents.Size = new System.Drawing.Size(44, 30);
			this.btn_documents.SplitMenuStrip = this.cms_document;
			this.btn_documents.TabIndex = 14;
			this.btn_documents.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btn_documents.UseVisualStyleBackColor = true;
			this.btn_documents.Click += new System.EventHandler(this.btn_documents_Click);
			// 
			// btn_tools
			// 
			this.btn_tools.ContextMenuStrip = this.cms_tools;
			this.btn_tools.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.btn_tools.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_tools.Image = (System.Drawing.Image)Resources.tools;
			this.btn_tools.Location = new System.Drawing.Point(10, 7);
			this.btn_tools.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_tools.Name = "btn_tools";
			this.btn_tools.Size = new System.Drawing.Size(50, 32);
			this.btn_tools.SplitMenuStrip = this.cms_tools;
			this.btn_tools.TabIndex = 13;
			this.btn_tools.UseVisualStyleBackColor = true;
			this.btn_tools.Click += new System.EventHandler(this.btn_tools_Click);
			// 
			// pl_list
			// 
			this.pl_list.BackColor = System.Drawing.Color.Silver;
			this.pl_list.Controls.Add(this.pl_SRList);
			this.pl_list.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pl_list.Location = new System.Drawing.Point(1, 401);
			this.pl_list.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pl_list.Name = "pl_list";
			this.pl_list.Size = new System.Drawing.Size(533, 202);
			this.pl_list.TabIndex = 1;
			this.pl_list.Visible = false;
			// 
			// pl_SRList
			// 
			this.pl_SRList.BackColor = System.Drawing.Color.FromArgb((int)232, (int)232, (int)232);
			this.pl_SRList.Controls.Add(this.pl_SRListBtn);
			this.pl_SRList.Controls.Add(this.tc_SRList);
			this.pl_SRList.Controls.Add(this.pl_SRListTop);
			this.pl_SRList.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pl_SRList.Location = new System.Drawing.Point(0, 3);
			this.pl_SRList.Margin = new global::System.Windows.Forms.Padding(2);
			this.pl_SRList.Name = "pl_SRList";
			this.pl_SRList.Size = new System.Drawing.Size(533, 199);
			this.pl_SRList.TabIndex = 2;
			// 
			// pl_SRListBtn
			// 
			this.pl_SRListBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pl_SRListBtn.BackColor = System.Drawing.Color.Transparent;
			this.pl_SRListBtn.Controls.Add(this.btn_close_SRList);
			this.pl_SRListBtn.Controls.Add(this.btn_down_SRList);
			this.pl_SRListBtn.Location = new System.Drawing.Point(404, 2);
			this.pl_SRListBtn.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pl_SRListBtn.Name = "pl_SRListBtn";
			this.pl_SRListBtn.Size = new System.Drawing.Size(125, 22);
			this.pl_SRListBtn.TabIndex = 10;
			// 
			// btn_close_SRList
			// 
			this.btn_close_SRList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_close_SRList.BackColor = System.Drawing.Color.Transparent;
			this.btn_close_SRList.BackgroundImage = (System.Drawing.Image)Resources.close_new;
			this.btn_close_SRList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_close_SRList.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_close_SRList.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btn_close_SRList.FlatAppearance.BorderSize = 0;
			this.btn_close_SRList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb((int)215, (int)215, (int)215);
			this.btn_close_SRList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_close_SRList.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.btn_close_SRList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_close_SRList.Location = new System.Drawing.Point(103, 0);
			this.btn_close_SRList.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_close_SRList.Name = "btn_close_SRList";
			this.btn_close_SRList.Size = new System.Drawing.Size(20, 20);
			this.btn_close_SRList.TabIndex = 17;
			this.btn_close_SRList.TabStop = false;
			this.btn_close_SRList.Tag = "sbCloseSearchPane";
			this.toolTipMsg.SetToolTip(this.btn_close_SRList, "Hide Search Results and Bookmarks Pane");
			this.btn_close_SRList.UseVisualStyleBackColor = false;
			this.btn_close_SRList.Click += new System.EventHandler(this.btn_close_SRList_Click);
			// 
			// btn_down_SRList
			// 
			this.btn_down_SRList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_down_SRList.BackColor = System.Drawing.Color.Transparent;
			this.btn_down_SRList.BackgroundImage = (System.Drawing.Image)Resources.drop_down;
			this.btn_down_SRList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_down_SRList.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_down_SRList.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btn_down_SRList.FlatAppearance.BorderSize = 0;
			this.btn_down_SRList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb((int)215, (int)215, (int)215);
			this.btn_down_SRList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_down_SRList.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.btn_down_SRList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_down_SRList.Location = new System.Drawing.Point(77, 0);
			this.btn_down_SRList.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_down_SRList.Name = "btn_down_SRList";
			this.btn_down_SRList.Size = new System.Drawing.Size(20, 20);
			this.btn_down_SRList.TabIndex = 16;
			this.btn_down_SRList.TabStop = false;
			this.btn_down_SRList.Tag = "sbtnCloseSR";
			this.toolTipMsg.SetToolTip(this.btn_down_SRList, "Minimize Search Results and Bookmarks Pane");
			this.btn_down_SRList.UseVisualStyleBackColor = false;
			this.btn_down_SRList.Click += new System.EventHandler(this.btn_down_SRList_Click);
			// 
			// tc_SRList
			// 
			this.tc_SRList.ContextMenuStrip = this.cms_TitleList_search;
			this.tc_SRList.Controls.Add(this.tp_SearchResults);
			this.tc_SRList.Controls.Add(this.tp_Bookmarks);
			this.tc_SRList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tc_SRList.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.tc_SRList.Location = new System.Drawing.Point(0, 0);
			this.tc_SRList.Margin = new global::System.Windows.Forms.Padding(2);
			this.tc_SRList.Name = "tc_SRList";
			this.tc_SRList.SelectedIndex = 0;
			this.tc_SRList.Size = new System.Drawing.Size(533, 173);
			this.tc_SRList.TabIndex = 15;
			this.tc_SRList.SelectedIndexChanged += new System.EventHandler(this.tc_SRList_SelectedIndexChanged);
			this.tc_SRList.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tc_SRList_MouseDown);
			// 
			// tp_SearchResults
			// 
			this.tp_SearchResults.Controls.Add(this.lab_noData);
			this.tp_SearchResults.Controls.Add(this.lv_SearchResult);
			this.tp_SearchResults.Controls.Add(this.panel5);
			this.tp_SearchResults.Controls.Add(this.panel3);
			this.tp_SearchResults.Location = new System.Drawing.Point(4, 26);
			this.tp_SearchResults.Margin = new global::System.Windows.Forms.Padding(1);
			this.tp_SearchResults.Name = "tp_SearchResults";
			this.tp_SearchResults.Size = new System.Drawing.Size(525, 143);
			this.tp_SearchResults.TabIndex = 0;
			this.tp_SearchResults.Tag = "tsSearchResults";
			this.tp_SearchResults.Text = "Search Results";
			this.tp_SearchResults.UseVisualStyleBackColor = true;
			// 
			// lab_noData
			// 
			this.lab_noData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lab_noData.BackColor = System.Drawing.Color.White;
			this.lab_noData.Location = new System.Drawing.Point(3, 63);
			this.lab_noData.Name = "lab_noData";
			this.lab_noData.Size = new System.Drawing.Size(514, 59);
			this.lab_noData.TabIndex = 19;
			this.lab_noData.Tag = "labNoData";
			this.lab_noData.Text = "No Data";
			this.lab_noData.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lv_SearchResult
			// 
			this.lv_SearchResult.Alignment = System.Windows.Forms.ListViewAlignment.Default;
			this.lv_SearchResult.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_im,
            this.ch_Sequence,
            this.ch_section,
            this.ch_Title,
            this.ch_LifecycleStatus,
            this.ch_FilePath});
			this.lv_SearchResult.ContextMenuStrip = this.csm_SearchResult;
			this.lv_SearchResult.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lv_SearchResult.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.lv_SearchResult.FullRowSelect = true;
			this.lv_SearchResult.GridLines = true;
			this.lv_SearchResult.HideSelection = false;
			this.lv_SearchResult.Location = new System.Drawing.Point(0, 35);
			this.lv_SearchResult.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lv_SearchResult.MultiSelect = false;
			this.lv_SearchResult.Name = "lv_SearchResult";
			this.lv_SearchResult.OwnerDraw = true;
			this.lv_SearchResult.ShowItemToolTips = true;
			this.lv_SearchResult.Size = new System.Drawing.Size(525, 108);
			this.lv_SearchResult.SmallImageList = this.imageList;
			this.lv_SearchResult.StateImageList = this.stateImageList;
			this.lv_SearchResult.TabIndex = 18;
			this.lv_SearchResult.Tag = "lvSearchResult";
			this.lv_SearchResult.UseCompatibleStateImageBehavior = false;
			this.lv_SearchResult.View = System.Windows.Forms.View.Details;
			this.lv_SearchResult.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_ColumnClick);
			this.lv_SearchResult.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_DrawColumnHeader);
			this.lv_SearchResult.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_SearchResult_DrawSubItem);
			this.lv_SearchResult.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_SearchResult_MouseClick);
			this.lv_SearchResult.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_SearchResult_MouseDoubleClick);
			this.lv_SearchResult.Resize += new System.EventHandler(this.lv_SearchResult_Resize);
			// 
			// ch_im
			// 
			this.ch_im.Text = "";
			this.ch_im.Width = 48;
			// 
			// ch_Sequence
			// 
			this.ch_Sequence.Text = "Sequence";
			this.ch_Sequence.Width = 90;
			// 
			// ch_section
			// 
			this.ch_section.Text = "Section";
			this.ch_section.Width = 90;
			// 
			// ch_Title
			// 
			this.ch_Title.Text = "Title";
			this.ch_Title.Width = 400;
			// 
			// ch_LifecycleStatus
			// 
			this.ch_LifecycleStatus.Text = "Lifecycle Status";
			this.ch_LifecycleStatus.Width = 120;
			// 
			// ch_FilePath
			// 
			this.ch_FilePath.Tag = "";
			this.ch_FilePath.Text = "File Path";
			this.ch_FilePath.Width = 700;
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.flowLayoutPanel1);
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Margin = new global::System.Windows.Forms.Padding(1);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(525, 35);
			this.panel5.TabIndex = 7;
			this.panel5.Tag = "lvAppList";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Controls.Add(this.btn_ExportSR);
			this.flowLayoutPanel1.Controls.Add(this.btn_ClearAllResults);
			this.flowLayoutPanel1.Controls.Add(this.lab_search_msg);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(1, 2);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(313, 30);
			this.flowLayoutPanel1.TabIndex = 23;
			// 
			// btn_ExportSR
			// 
			this.btn_ExportSR.AutoSize = true;
			this.btn_ExportSR.BackColor = System.Drawing.SystemColors.Control;
			this.btn_ExportSR.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btn_ExportSR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ExportSR.Font = new global::System.Drawing.Font("微软雅黑", 8f);
			this.btn_ExportSR.Image = (System.Drawing.Image)Resources.btn_export;
			this.btn_ExportSR.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_ExportSR.Location = new System.Drawing.Point(1, 1);
			this.btn_ExportSR.Margin = new global::System.Windows.Forms.Padding(1);
			this.btn_ExportSR.Name = "btn_ExportSR";
			this.btn_ExportSR.Size = new System.Drawing.Size(70, 28);
			this.btn_ExportSR.TabIndex = 16;
			this.btn_ExportSR.Tag = "sbtnExportSR";
			this.btn_ExportSR.Text = "Export";
			this.btn_ExportSR.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_ExportSR.UseVisualStyleBackColor = false;
			this.btn_ExportSR.Click += new System.EventHandler(this.btn_ExportSR_Click);
			// 
			// btn_ClearAllResults
			// 
			this.btn_ClearAllResults.AutoSize = true;
			this.btn_ClearAllResults.BackColor = System.Drawing.SystemColors.Control;
			this.btn_ClearAllResults.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btn_ClearAllResults.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ClearAllResults.Font = new global::System.Drawing.Font("微软雅黑", 8f);
			this.btn_ClearAllResults.Image = (System.Drawing.Image)resources.GetObject("btn_ClearAllResults.Image");
			this.btn_ClearAllResults.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_ClearAllResults.Location = new System.Drawing.Point(73, 1);
			this.btn_ClearAllResults.Margin = new global::System.Windows.Forms.Padding(1);
			this.btn_ClearAllResults.Name = "btn_ClearAllResults";
			this.btn_ClearAllResults.Size = new System.Drawing.Size(70, 28);
			this.btn_ClearAllResults.TabIndex = 17;
			this.btn_ClearAllResults.Tag = "sbtnClearAllResults";
			this.btn_ClearAllResults.Text = "Clear";
			this.btn_ClearAllResults.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_ClearAllResults.UseVisualStyleBackColor = false;
			this.btn_ClearAllResults.Click += new System.EventHandler(this.btn_ClearAllResults_Click);
			// 
			// lab_search_msg
			// 
			this.lab_search_msg.AutoSize = true;
			this.lab_search_msg.Font = new global::System.Drawing.Font("微软雅黑", 8.5f);
			this.lab_search_msg.ForeColor = System.Drawing.Color.Black;
			this.lab_search_msg.Location = new System.Drawing.Point(147, 6);
			this.lab_search_msg.Margin = new global::System.Windows.Forms.Padding(3, 6, 3, 0);
			this.lab_search_msg.Name = "lab_search_msg";
			this.lab_search_msg.Size = new System.Drawing.Size(74, 17);
			this.lab_search_msg.TabIndex = 22;
			this.lab_search_msg.Tag = "labSearchMsg";
			this.lab_search_msg.Text = "Searching...";
			this.lab_search_msg.Visible = false;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.DimGray;
			this.panel3.Location = new System.Drawing.Point(-8, 612);
			this.panel3.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(200, 100);
			this.panel3.TabIndex = 0;
			// 
			// tp_Bookmarks
			// 
			this.tp_Bookmarks.Controls.Add(this.lab_noData_bm);
			this.tp_Bookmarks.Controls.Add(this.lv_bookMarks);
			this.tp_Bookmarks.Controls.Add(this.panel6);
			this.tp_Bookmarks.Location = new System.Drawing.Point(4, 26);
			this.tp_Bookmarks.Margin = new global::System.Windows.Forms.Padding(1);
			this.tp_Bookmarks.Name = "tp_Bookmarks";
			this.tp_Bookmarks.Size = new System.Drawing.Size(525, 143);
			this.tp_Bookmarks.TabIndex = 1;
			this.tp_Bookmarks.Tag = "tsMyBriefcase";
			this.tp_Bookmarks.Text = "Bookmarks";
			this.tp_Bookmarks.UseVisualStyleBackColor = true;
			// 
			// lab_noData_bm
			// 
			this.lab_noData_bm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.lab_noData_bm.BackColor = System.Drawing.Color.White;
			this.lab_noData_bm.Location = new System.Drawing.Point(5, 66);
			this.lab_noData_bm.Name = "lab_noData_bm";
			this.lab_noData_bm.Size = new System.Drawing.Size(514, 59);
			this.lab_noData_bm.TabIndex = 21;
			this.lab_noData_bm.Tag = "labNoData";
			this.lab_noData_bm.Text = "No Data";
			this.lab_noData_bm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lv_bookMarks
			// 
			this.lv_bookMarks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ch_image_bk,
            this.ch_seq_bk,
            this.ch_section_bk,
            this.ch_title_bk,
            this.ch_lifecycle_bk,
            this.ch_file_bk});
			this.lv_bookMarks.ContextMenuStrip = this.csm_SearchResult;
			this.lv_bookMarks.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lv_bookMarks.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.lv_bookMarks.FullRowSelect = true;
			this.lv_bookMarks.GridLines = true;
			this.lv_bookMarks.HideSelection = false;
			this.lv_bookMarks.Location = new System.Drawing.Point(0, 35);
			this.lv_bookMarks.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.lv_bookMarks.Name = "lv_bookMarks";
			this.lv_bookMarks.OwnerDraw = true;
			this.lv_bookMarks.ShowItemToolTips = true;
			this.lv_bookMarks.Size = new System.Drawing.Size(525, 108);
			this.lv_bookMarks.SmallImageList = this.imageList;
			this.lv_bookMarks.StateImageList = this.stateImageList;
			this.lv_bookMarks.TabIndex = 20;
			this.lv_bookMarks.Tag = "lvOfflineList";
			this.lv_bookMarks.UseCompatibleStateImageBehavior = false;
			this.lv_bookMarks.View = System.Windows.Forms.View.Details;
			this.lv_bookMarks.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.ListView_ColumnClick);
			this.lv_bookMarks.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_DrawColumnHeader);
			this.lv_bookMarks.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_DrawSubItem);
			this.lv_bookMarks.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_bookMarks_MouseClick);
			this.lv_bookMarks.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_bookMarks_MouseDoubleClick);
			this.lv_bookMarks.Resize += new System.EventHandler(this.lv_bookMarks_Resize);
			// 
			// ch_image_bk
			// 
			this.ch_image_bk.Text = "";
			this.ch_image_bk.Width = 48;
			// 
			// ch_seq_bk
			// 
			this.ch_seq_bk.Text = "Sequence";
			this.ch_seq_bk.Width = 90;
			// 
			// ch_section_bk
			// 
			this.ch_section_bk.Text = "section";
			this.ch_section_bk.Width = 90;
			// 
			// ch_title_bk
			// 
			this.ch_title_bk.Text = "Title";
			this.ch_title_bk.Width = 400;
			// 
			// ch_lifecycle_bk
			// 
			this.ch_lifecycle_bk.Text = "Lifecycle Status";
			this.ch_lifecycle_bk.Width = 120;
			// 
			// ch_file_bk
			// 
			this.ch_file_bk.Tag = "";
			this.ch_file_bk.Text = "File Location";
			this.ch_file_bk.Width = 750;
			// 
			// panel6
			// 
			this.panel6.Controls.Add(this.bkTagList_filter);
			this.panel6.Controls.Add(this.btn_ClearAllBK);
			this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel6.Location = new System.Drawing.Point(0, 0);
			this.panel6.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.panel6.Name = "panel6";
			this.panel6.Size = new System.Drawing.Size(525, 35);
			this.panel6.TabIndex = 9;
			this.panel6.Tag = "lvAppList";
			// 
			// bkTagList_filter
			// 
			this.bkTagList_filter.AutoSize = true;
			this.bkTagList_filter.BackColor = System.Drawing.SystemColors.Control;
			this.bkTagList_filter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.bkTagList_filter.ContextMenuStrip = this.cms_filter_bkTag;
			this.bkTagList_filter.Cursor = System.Windows.Forms.Cursors.Hand;
			this.bkTagList_filter.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
			this.bkTagList_filter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bkTagList_filter.Image = (System.Drawing.Image)Resources.bookMark;
			this.bkTagList_filter.Location = new System.Drawing.Point(100, 1);
			this.bkTagList_filter.Margin = new global::System.Windows.Forms.Padding(0);
			this.bkTagList_filter.Name = "bkTagList_filter";
			this.bkTagList_filter.Padding = new global::System.Windows.Forms.Padding(0, 1, 0, 1);
			this.bkTagList_filter.Size = new System.Drawing.Size(50, 34);
			this.bkTagList_filter.SplitMenuStrip = this.cms_filter_bkTag;
			this.bkTagList_filter.TabIndex = 19;
			this.bkTagList_filter.Tag = "";
			this.bkTagList_filter.UseVisualStyleBackColor = false;
			this.bkTagList_filter.Click += new System.EventHandler(this.bkTagList_filter_Click);
			// 
			// btn_ClearAllBK
			// 
			this.btn_ClearAllBK.BackColor = System.Drawing.SystemColors.Control;
			this.btn_ClearAllBK.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
			this.btn_ClearAllBK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_ClearAllBK.Font = new global::System.Drawing.Font("微软雅黑", 8f);
			this.btn_ClearAllBK.Image = (System.Drawing.Image)resources.GetObject("btn_ClearAllBK.Image");
			this.btn_ClearAllBK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_ClearAllBK.Location = new System.Drawing.Point(1, 4);
			this.btn_ClearAllBK.Margin = new global::System.Windows.Forms.Padding(1);
			this.btn_ClearAllBK.Name = "btn_ClearAllBK";
			this.btn_ClearAllBK.Size = new System.Drawing.Size(75, 27);
			this.btn_ClearAllBK.TabIndex = 18;
			this.btn_ClearAllBK.Tag = "sbtnClearAllResults";
			this.btn_ClearAllBK.Text = "Clear";
			this.btn_ClearAllBK.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.btn_ClearAllBK.UseVisualStyleBackColor = false;
			this.btn_ClearAllBK.Click += new System.EventHandler(this.btn_ClearAllBK_Click);
			// 
			// pl_SRListTop
			// 
			this.pl_SRListTop.BackColor = System.Drawing.Color.FromArgb((int)232, (int)232, (int)232);
			this.pl_SRListTop.Controls.Add(this.lab_SRList);
			this.pl_SRListTop.Controls.Add(this.pl_SRListTop_btn);
			this.pl_SRListTop.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pl_SRListTop.Location = new System.Drawing.Point(0, 173);
			this.pl_SRListTop.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pl_SRListTop.Name = "pl_SRListTop";
			this.pl_SRListTop.Size = new System.Drawing.Size(533, 26);
			this.pl_SRListTop.TabIndex = 3;
			// 
			// lab_SRList
			// 
			this.lab_SRList.BackColor = System.Drawing.Color.Transparent;
			this.lab_SRList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lab_SRList.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.lab_SRList.ForeColor = System.Drawing.Color.Black;
			this.lab_SRList.Location = new System.Drawing.Point(0, 0);
			this.lab_SRList.Name = "lab_SRList";
			this.lab_SRList.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 2);
			this.lab_SRList.Size = new System.Drawing.Size(508, 26);
			this.lab_SRList.TabIndex = 19;
			this.lab_SRList.Tag = "fpShowSearchPane";
			this.lab_SRList.Text = "Show Search Results and Bookmarks Pane";
			this.lab_SRList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lab_SRList.Click += new System.EventHandler(this.btn_up_SRList_Click);
			// 
			// pl_SRListTop_btn
			// 
			this.pl_SRListTop_btn.BackColor = System.Drawing.Color.Transparent;
			this.pl_SRListTop_btn.Controls.Add(this.btn_up_SRList);
			this.pl_SRListTop_btn.Dock = System.Windows.Forms.DockStyle.Right;
			this.pl_SRListTop_btn.Location = new System.Drawing.Point(508, 0);
			this.pl_SRListTop_btn.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pl_SRListTop_btn.Name = "pl_SRListTop_btn";
			this.pl_SRListTop_btn.Size = new System.Drawing.Size(25, 26);
			this.pl_SRListTop_btn.TabIndex = 11;
			// 
			// btn_up_SRList
			// 
			this.btn_up_SRList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_up_SRList.BackColor = System.Drawing.Color.Transparent;
			this.btn_up_SRList.BackgroundImage = (System.Drawing.Image)Resources.upper;
			this.btn_up_SRList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.btn_up_SRList.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btn_up_SRList.FlatAppearance.BorderColor = System.Drawing.Color.White;
			this.btn_up_SRList.FlatAppearance.BorderSize = 0;
			this.btn_up_SRList.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb((int)219, (int)85, (int)50);
			this.btn_up_SRList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btn_up_SRList.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.btn_up_SRList.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btn_up_SRList.Location = new System.Drawing.Point(2, 2);
			this.btn_up_SRList.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.btn_up_SRList.Name = "btn_up_SRList";
			this.btn_up_SRList.Size = new System.Drawing.Size(20, 20);
			this.btn_up_SRList.TabIndex = 16;
			this.btn_up_SRList.Tag = "sbtnShowSearchPane";
			this.toolTipMsg.SetToolTip(this.btn_up_SRList, "Show Search Results and Bookmarks Pane");
			this.btn_up_SRList.UseVisualStyleBackColor = false;
			this.btn_up_SRList.Click += new System.EventHandler(this.btn_up_SRList_Click);
			// 
			// pl_left
			// 
			this.pl_left.BackColor = System.Drawing.SystemColors.Control;
			this.pl_left.Controls.Add(this.pl_View);
			this.pl_left.Controls.Add(this.pl_title);
			this.pl_left.Dock = System.Windows.Forms.DockStyle.Left;
			this.pl_left.Location = new System.Drawing.Point(0, 0);
			this.pl_left.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pl_left.Name = "pl_left";
			this.pl_left.Size = new System.Drawing.Size(450, 603);
			this.pl_left.TabIndex = 4;
			this.pl_left.SizeChanged += new System.EventHandler(this.pl_left_SizeChanged);
			// 
			// pl_View
			// 
			this.pl_View.BackColor = System.Drawing.Color.White;
			this.pl_View.Controls.Add(this.panel_treeview);
			this.pl_View.Controls.Add(this.pl_top);
			this.pl_View.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pl_View.Location = new System.Drawing.Point(26, 0);
			this.pl_View.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pl_View.Name = "pl_View";
			this.pl_View.Size = new System.Drawing.Size(424, 603);
			this.pl_View.TabIndex = 4;
			// 
			// panel_treeview
			// 
			this.panel_treeview.BackColor = System.Drawing.SystemColors.Control;
			this.panel_treeview.Controls.Add(this.tab_view);
			this.panel_treeview.Controls.Add(this.flp_TOC);
			this.panel_treeview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel_treeview.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.panel_treeview.Location = new System.Drawing.Point(0, 29);
			this.panel_treeview.Name = "panel_treeview";
			this.panel_treeview.Size = new System.Drawing.Size(424, 574);
			this.panel_treeview.TabIndex = 3;
			// 
			// tab_view
			// 
			this.tab_view.Controls.Add(this.tp_TOC);
			this.tab_view.Controls.Add(this.tp_Regulatory);
			this.tab_view.Controls.Add(this.tp_Sequences);
			this.tab_view.Controls.Add(this.tp_Folder);
			this.tab_view.Controls.Add(this.tp_Study);
			this.tab_view.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tab_view.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.tab_view.Location = new System.Drawing.Point(0, 33);
			this.tab_view.Margin = new global::System.Windows.Forms.Padding(0);
			this.tab_view.Multiline = true;
			this.tab_view.Name = "tab_view";
			this.tab_view.SelectedIndex = 0;
			this.tab_view.Size = new System.Drawing.Size(424, 541);
			this.tab_view.SizeMode = TabSizeMode.FillToRight;
			this.tab_view.TabIndex = 4;
			this.tab_view.SelectedIndexChanged += new System.EventHandler(this.tc_info_SelectedIndexChanged);
			// 
			// tp_TOC
			// 
			this.tp_TOC.Controls.Add(this.tv_TOC);
			this.tp_TOC.Location = new System.Drawing.Point(1, 47);
			this.tp_TOC.Margin = new global::System.Windows.Forms.Padding(0);
			this.tp_TOC.Name = "tp_TOC";
			this.tp_TOC.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
			this.tp_TOC.Size = new System.Drawing.Size(422, 493);
			this.tp_TOC.TabIndex = 0;
			this.tp_TOC.Tag = "tsTOCView";
			this.tp_TOC.Text = "Table of Contents";
			this.tp_TOC.UseVisualStyleBackColor = true;
			// 
			// tv_TOC
			// 
			// 
			// tv_TOC.ContentPanel
			// 
			this.tv_TOC.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.tv_TOC.ContentPanel.Location = new System.Drawing.Point(3, 3);
			this.tv_TOC.ContentPanel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tv_TOC.ContentPanel.Name = "";
			this.tv_TOC.ContentPanel.Size = new System.Drawing.Size(412, 482);
			this.tv_TOC.ContentPanel.TabIndex = 3;
			this.tv_TOC.ContentPanel.TabStop = false;
			this.tv_TOC.ContextMenuStrip = this.cms_NodeTitle;
			this.tv_TOC.Cursor = System.Windows.Forms.Cursors.Default;
			listItemColorStyle1.FillStyle = FillStyle.Flat;
			this.tv_TOC.DisabledNodeStyle = listItemColorStyle1;
			this.tv_TOC.Dock = System.Windows.Forms.DockStyle.Fill;
			treeViewFormatStyle1.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.tv_TOC.FormatStyle = treeViewFormatStyle1;
			this.tv_TOC.ImageList = this.imageList;
			this.tv_TOC.Location = new System.Drawing.Point(2, 3);
			this.tv_TOC.Margin = new global::System.Windows.Forms.Padding(0);
			this.tv_TOC.MouseWheelSpeed = WheelSpeed.High;
			this.tv_TOC.Name = "tv_TOC";
			listItemFormatStyle1.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.tv_TOC.NodeFormatStyle = listItemFormatStyle1;
			this.tv_TOC.ScrollBarUseTheme = true;
			this.tv_TOC.ScrollBarVisualStyle = VisualStyle.Lilac;
			this.tv_TOC.ShowToolTips = true;
			this.tv_TOC.Size = new System.Drawing.Size(418, 488);
			this.tv_TOC.StateImageList = this.stateImageList;
			this.tv_TOC.TabIndex = 5;
			toolTipStyle1.DisplayPosition = ToolTipDisplayPosition.Below;
			toolTipStyle1.FillStyle = FillStyle.Default;
			toolTipStyle1.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			toolTipStyle1.PositionShift = new global::System.Drawing.Point(50, 0);
			this.tv_TOC.ToolTipStyle = toolTipStyle1;
			this.tv_TOC.WordWrap = false;
			this.tv_TOC.AfterCollapse += new global::LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterCollapse);
			this.tv_TOC.AfterExpand += new global::LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterExpand);
			this.tv_TOC.Click += new System.EventHandler(this.TreeVew_Click);
			this.tv_TOC.DoubleClick += new System.EventHandler(this.Node_DoubleClick);
			// 
			// tp_Regulatory
			// 
			this.tp_Regulatory.Controls.Add(this.tv_Regulatory);
			this.tp_Regulatory.Location = new System.Drawing.Point(1, 47);
			this.tp_Regulatory.Margin = new global::System.Windows.Forms.Padding(0);
			this.tp_Regulatory.Name = "tp_Regulatory";
			this.tp_Regulatory.Padding = new System.Windows.Forms.Padding(2, 3, 2, 2);
			this.tp_Regulatory.Size = new System.Drawing.Size(422, 493);
			this.tp_Regulatory.TabIndex = 2;
			this.tp_Regulatory.Tag = "tsActivityView";
			this.tp_Regulatory.Text = "Regulatory Activities";
			this.tp_Regulatory.UseVisualStyleBackColor = true;
			// 
			// tv_Regulatory
			// 
			// 
			// tv_Regulatory.ContentPanel
			// 
			this.tv_Regulatory.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.tv_Regulatory.ContentPanel.Location = new System.Drawing.Point(3, 3);
			this.tv_Regulatory.ContentPanel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tv_Regulatory.ContentPanel.Name = "";
			this.tv_Regulatory.ContentPanel.Size = new System.Drawing.Size(412, 482);
			this.tv_Regulatory.ContentPanel.TabIndex = 3;
			this.tv_Regulatory.ContentPanel.TabStop = false;
			this.tv_Regulatory.ContextMenuStrip = this.cms_NodeTitle;
			this.tv_Regulatory.Cursor = System.Windows.Forms.Cursors.Default;
			this.tv_Regulatory.Dock = System.Windows.Forms.DockStyle.Fill;
			treeViewFormatStyle2.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.tv_Regulatory.FormatStyle = treeViewFormatStyle2;
			this.tv_Regulatory.ImageList = this.imageList;
			this.tv_Regulatory.Location = new System.Drawing.Point(2, 3);
			this.tv_Regulatory.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tv_Regulatory.MouseWheelSpeed = WheelSpeed.High;
			this.tv_Regulatory.Name = "tv_Regulatory";
			listItemFormatStyle2.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.tv_Regulatory.NodeFormatStyle = listItemFormatStyle2;
			this.tv_Regulatory.ScrollBarUseTheme = true;
			this.tv_Regulatory.ScrollBarVisualStyle = VisualStyle.Lilac;
			this.tv_Regulatory.ShowToolTips = true;
			this.tv_Regulatory.Size = new System.Drawing.Size(418, 488);
			this.tv_Regulatory.StateImageList = this.stateImageList;
			this.tv_Regulatory.TabIndex = 8;
			toolTipStyle2.DisplayPosition = ToolTipDisplayPosition.Below;
			toolTipStyle2.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			toolTipStyle2.PositionShift = new global::System.Drawing.Point(50, 0);
			this.tv_Regulatory.ToolTipStyle = toolTipStyle2;
			this.tv_Regulatory.AfterCollapse += new global::LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterCollapse);
			this.tv_Regulatory.AfterExpand += new global::LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterExpand);
			this.tv_Regulatory.Click += new System.EventHandler(this.TreeVew_Click);
			this.tv_Regulatory.DoubleClick += new System.EventHandler(this.Node_DoubleClick);
			// 
			// tp_Sequences
			// 
			this.tp_Sequences.Controls.Add(this.tv_Sequence);
			this.tp_Sequences.Controls.Add(this.panel_sequenceTop);
			this.tp_Sequences.Location = new System.Drawing.Point(1, 47);
			this.tp_Sequences.Margin = new global::System.Windows.Forms.Padding(0);
			this.tp_Sequences.Name = "tp_Sequences";
			this.tp_Sequences.Padding = new System.Windows.Forms.Padding(2, 3, 2, 1);
			this.tp_Sequences.Size = new System.Drawing.Size(422, 493);
			this.tp_Sequences.TabIndex = 1;
			this.tp_Sequences.Tag = "tsSequenceView";
			this.tp_Sequences.Text = "Sequences";
			this.tp_Sequences.UseVisualStyleBackColor = true;
			// 
			// tv_Sequence
			// 
			this.tv_Sequence.ApplyFocusStyle = false;
			// 
			// tv_Sequence.ContentPanel
			// 
			this.tv_Sequence.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.tv_Sequence.ContentPanel.Location = new System.Drawing.Point(3, 3);
			this.tv_Sequence.ContentPanel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tv_Sequence.ContentPanel.Name = "";
			this.tv_Sequence.ContentPanel.Size = new System.Drawing.Size(412, 453);
			this.tv_Sequence.ContentPanel.TabIndex = 3;
			this.tv_Sequence.ContentPanel.TabStop = false;
			this.tv_Sequence.ContextMenuStrip = this.cms_NodeTitle;
			this.tv_Sequence.Cursor = System.Windows.Forms.Cursors.Default;
			this.tv_Sequence.Dock = System.Windows.Forms.DockStyle.Fill;
			treeViewFormatStyle3.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			this.tv_Sequence.FormatStyle = treeViewFormatStyle3;
			this.tv_Sequence.ImageList = this.imageList;
			this.tv_Sequence.Location = new System.Drawing.Point(2, 33);
			this.tv_Sequence.Margin = new global::System.Windows.Forms.Padding(0);
			this.tv_Sequence.MouseWheelSpeed = WheelSpeed.High;
			this.tv_Sequence.Name = "tv_Sequence";
			listItemFormatStyle3.Font = new global::System.Drawing.Font("微软雅黑", 9f);
			this.tv_Sequence.NodeFormatStyle = listItemFormatStyle3;
			this.tv_Sequence.ScrollBarUseTheme = true;
			this.tv_Sequence.ScrollBarVisualStyle = VisualStyle.Lilac;
			this.tv_Sequence.ShowToolTips = true;
			this.tv_Sequence.Size = new System.Drawing.Size(418, 459);
			this.tv_Sequence.StateImageList = this.stateImageList;
			this.tv_Sequence.TabIndex = 7;
			this.tv_Sequence.Text = "treeView1";
			toolTipStyle3.DisplayPosition = ToolTipDisplayPosition.Below;
			toolTipStyle3.Font = new global::System.Drawing.Font("微软雅黑", 9f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, (byte)134);
			toolTipStyle3.PositionShift = new global::System.Drawing.Point(50, 0);
			this.tv_Sequence.ToolTipStyle = toolTipStyle3;
			this.tv_Sequence.AfterCollapse += new global::LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterCollapse);
			this.tv_Sequence.AfterExpand += new global::LidorSystems.IntegralUI.ObjectEventHandler(this.Tree_AfterExpand);
			this.tv_Sequence.Click += new System.EventHandler(this.TreeVew_Click);
			this.tv_Sequence.DoubleClick += new System.EventHandler(this.Node_DoubleClick);
			// 
			// panel_sequenceTop
			// 
			this.panel_sequenceTop.Controls.Add(this.lab_go);
			this.panel_sequenceTop.Controls.Add(this.cbb_sequence);
			this.panel_sequenceTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel_sequenceTop.Location = new System.Drawing.Point(2, 3);
			this.panel_sequenceTop.Name = "panel_sequenceTop";
			this.panel_sequenceTop.Size = new System.Drawing.Size(418, 30);
			this.panel_sequenceTop.TabIndex = 4;
			// 
			// lab_go
			// 
			this.lab_go.AutoSize = true;
			this.lab_go.Location = new System.Drawing.Point(3, 3);
			this.lab_go.Margin = new global::System.Windows.Forms.Padding(3, 3, 3, 0);
			this.lab_go.Name = "lab_go";
			this.lab_go.Padding = new global::System.Windows.Forms.Padding(0, 3, 0, 0);
			this.lab_go.Size = new System.Drawing.Size(44, 20);
			this.lab_go.TabIndex = 2;
			this.lab_go.Tag = "lbGOTO";
			this.lab_go.Text = "Go to:";
			this.lab_go.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbb_sequence
			// 
			this.cbb_sequence.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbb_sequence.FormattingEnabled = true;
			this.cbb_sequence.Location = new System.Drawing.Point(53, 2);
			this.cbb_sequence.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.cbb_sequence.Name = "cbb_sequence";
			this.cbb_sequence.Size = new System.Drawing.Size(206, 25);
			this.cbb_sequence.TabIndex = 6;
			this.cbb_sequence.SelectedIndexChanged += new System.EventHandler(this.cbb_sequence_SelectedIndexChanged);
			// 
			// tp_Folder
			// 
			this.tp_Folder.Controls.Add(this.tv_Folder);
			this.tp_Folder.Location = new System.Drawing.Point(1, 47);
			this.tp_Folder.Name = "tp_Folder";
			this.tp_Folder.Size = new System.Drawing.Size(422, 493);
			this.tp_Folder.TabIndex = 4;
			this.tp_Folder.Tag = "tsFolderView";
			this.tp_Folder.Text = "Folder View";
			this.tp_Folder.UseVisualStyleBackColor = true;
			// 
			// tv_Folder
			// 
			// 
			// tv_Folder.ContentPanel
			// 
			this.tv_Folder.ContentPanel.BackColor = System.Drawing.Color.Transparent;
			this.tv_Folder.ContentPanel.Location = new System.Drawing.Point(3, 3);
			this.tv_Folder.ContentPanel.Margin = new global::System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tv_Folder.ContentPanel.Name = "";
			this.tv_Folder.ContentPanel.Size = new System.Drawing.Size(416, 487);
			this.tv_Folder.ContentPanel.TabIndex = 3;
			this.tv_Folder.ContentPanel.TabStop = false;
			this.tv_Folder.ContextMenuStrip = this.cms_NodeTitle;
			this.tv_Folder.Cursor = System.Windows.Forms.Cursors.Default;
			listItemColorStyle2.FillStyle = FillStyle.Flat;
			this.tv_Folder.DisabledNodeStyle = listItemColorStyle2;
			this.tv_Folder.Dock = System.Windows.Forms.DockStyle.Fill;
		}
	}
}
