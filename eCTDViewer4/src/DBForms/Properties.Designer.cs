using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    partial class Properties
    {

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            ListViewItem lvItem1 = new ListViewItem(new string[] { "", "", "", "", "" }, -1);
            ListViewItem lvItem2 = new ListViewItem(new string[] { "", "", "", "", "" }, -1);
            ListViewItem lvItem3 = new ListViewItem(new string[] { "", "", "", "", "" }, -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Properties));
            cms_tool = new ContextMenuStrip(components);
            tsm_copy = new ToolStripMenuItem();
            btn_Cancel = new Button();
            panel_back = new DBControls.DBPanel();
            tabControl = new TabControl();
            tp_DocProperties = new TabPage();
            gb_Properties = new GroupBox();
            flowLayoutPanel1 = new FlowLayoutPanel();
            pl_language = new Panel();
            text_language = new TextBox();
            lab_language = new Label();
            pl_charset = new Panel();
            text_charset = new TextBox();
            label22 = new Label();
            pl_description = new Panel();
            text_description = new TextBox();
            label18 = new Label();
            group_keyword_show = new GroupBox();
            lv_showKeyword = new ListView();
            ch_showCode = new ColumnHeader();
            ch_showDisplayName = new ColumnHeader();
            btn_lifecycle = new Button();
            text_Checksum = new TextBox();
            lab_Checksum = new Label();
            text_LifecycleStatus = new TextBox();
            lab_LifecycleStatus = new Label();
            text_FileSize = new TextBox();
            lab_FileSize = new Label();
            text_RelativePath = new TextBox();
            lab_RelativePath = new Label();
            text_AppPath = new TextBox();
            lab_AppPath = new Label();
            text_DocTitle = new TextBox();
            lab_DocTitle = new Label();
            text_SectionHeading = new TextBox();
            lab_SectionHeading = new Label();
            text_Sequence = new TextBox();
            lab_Sequence = new Label();
            tp_eCTD = new TabPage();
            gb_doc = new GroupBox();
            text_doc_language = new TextBox();
            label25 = new Label();
            text_doc_description = new TextBox();
            label24 = new Label();
            text_doc_thumbnail = new TextBox();
            label23 = new Label();
            text_doc_charset = new TextBox();
            label12 = new Label();
            text_doc_mediaType = new TextBox();
            label11 = new Label();
            text_doc_id = new TextBox();
            label9 = new Label();
            text_doc_checkType = new TextBox();
            label5 = new Label();
            text_doc_path = new TextBox();
            label7 = new Label();
            text_doc_checkNum = new TextBox();
            label6 = new Label();
            gb_cou = new GroupBox();
            text_originalText = new TextBox();
            lab_originalText = new Label();
            gb_related = new GroupBox();
            lv_realted = new ListView();
            columnHeader3 = new ColumnHeader();
            text_cou_id = new TextBox();
            label1 = new Label();
            text_cou_codeSystem = new TextBox();
            label10 = new Label();
            text_priorityNumber = new TextBox();
            label8 = new Label();
            groupBox3 = new GroupBox();
            lv_keyword = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            groupBox2 = new GroupBox();
            lv_submissionReference = new ListView();
            ch_submissionId = new ColumnHeader();
            text_cou_documentReference = new TextBox();
            label4 = new Label();
            text_cou_statusCode = new TextBox();
            label3 = new Label();
            text_cou_code = new TextBox();
            label2 = new Label();
            tp_eCTD_fc = new TabPage();
            groupBox1 = new GroupBox();
            text_fc_href = new TextBox();
            label16 = new Label();
            text_fc_checksumType = new TextBox();
            label21 = new Label();
            text_fc_checksum = new TextBox();
            label20 = new Label();
            text_fc_modified = new TextBox();
            lab_100 = new Label();
            text_fc_operation = new TextBox();
            label17 = new Label();
            text_fc_lang = new TextBox();
            label13 = new Label();
            text_fc_version = new TextBox();
            label14 = new Label();
            text_fc_appVersion = new TextBox();
            label19 = new Label();
            text_fc_id = new TextBox();
            label15 = new Label();
            toolTip1 = new ToolTip(components);
            tp_EAEU = new TabPage();
            text_eaeu_RegistrationFileIndicator = new TextBox();
            label29 = new Label();
            text_eaeu_DocId = new TextBox();
            label27 = new Label();
            text_eaeu_DocName = new TextBox();
            label28 = new Label();
            text_eaeu_DrugRegistrationDocCode = new TextBox();
            label30 = new Label();
            text_eaeu_DrugRegistrationDocName = new TextBox();
            label31 = new Label();
            text_eaeu_DrugRegistrationFileCode = new TextBox();
            label32 = new Label();
            text_eaeu_DrugRegistrationFileName = new TextBox();
            label33 = new Label();
            text_eaeu_DocCreationDate = new TextBox();
            label34 = new Label();
            text_eaeu_OperationAtribute = new TextBox();
            label35 = new Label();
            text_eaeu_SubmissionSequence = new TextBox();
            label36 = new Label();
            text_eaeu_AnyDetails = new TextBox();
            label37 = new Label();
            text_eaeu_DrugAttributeEnumText = new TextBox();
            label38 = new Label();
            text_eaeu_BusinessEntityName = new TextBox();
            label39 = new Label();
            text_eaeu_DocValidityDate = new TextBox();
            label40 = new Label();
            cms_tool.SuspendLayout();
            panel_back.SuspendLayout();
            tabControl.SuspendLayout();
            tp_DocProperties.SuspendLayout();
            gb_Properties.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            pl_language.SuspendLayout();
            pl_charset.SuspendLayout();
            pl_description.SuspendLayout();
            group_keyword_show.SuspendLayout();
            tp_eCTD.SuspendLayout();
            gb_doc.SuspendLayout();
            gb_cou.SuspendLayout();
            gb_related.SuspendLayout();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            tp_eCTD_fc.SuspendLayout();
            groupBox1.SuspendLayout();
            tp_EAEU.SuspendLayout();
            SuspendLayout();
            // 
            // cms_tool
            // 
            cms_tool.ImageScalingSize = new Size(24, 24);
            cms_tool.Items.AddRange(new ToolStripItem[] { tsm_copy });
            cms_tool.Name = "cms_tool";
            cms_tool.Size = new Size(115, 34);
            cms_tool.Opening += cms_tool_Opening;
            // 
            // tsm_copy
            // 
            tsm_copy.Image = global::eCTDViewer4.Properties.Resources.copyLink;
            tsm_copy.Name = "tsm_copy";
            tsm_copy.Size = new Size(114, 30);
            tsm_copy.Tag = "btnCopyClipboard";
            tsm_copy.Text = "Copy";
            tsm_copy.Click += tsm_copy_Click;
            // 
            // btn_Cancel
            // 
            btn_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_Cancel.BackColor = SystemColors.Control;
            btn_Cancel.FlatAppearance.BorderColor = Color.Silver;
            btn_Cancel.FlatStyle = FlatStyle.System;
            btn_Cancel.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            btn_Cancel.Location = new Point(540, 733);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(80, 26);
            btn_Cancel.TabIndex = 0;
            btn_Cancel.Tag = "BtnCancel";
            btn_Cancel.Text = "&Cancel";
            btn_Cancel.UseVisualStyleBackColor = false;
            btn_Cancel.Click += btn_Cancel_Click;
            // 
            // panel_back
            // 
            panel_back.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel_back.AutoScroll = true;
            panel_back.Controls.Add(tabControl);
            panel_back.Location = new Point(0, 0);
            panel_back.Name = "panel_back";
            panel_back.Size = new Size(636, 729);
            panel_back.TabIndex = 5;
            // 
            // tabControl
            // 
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(tp_DocProperties);
            tabControl.Controls.Add(tp_eCTD);
            tabControl.Controls.Add(tp_eCTD_fc);
            tabControl.Controls.Add(tp_EAEU);
            tabControl.Location = new Point(4, 4);
            tabControl.Margin = new Padding(3, 4, 3, 4);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(632, 721);
            tabControl.TabIndex = 1;
            // 
            // tp_DocProperties
            // 
            tp_DocProperties.AutoScroll = true;
            tp_DocProperties.Controls.Add(gb_Properties);
            tp_DocProperties.Location = new Point(4, 26);
            tp_DocProperties.Margin = new Padding(3, 4, 3, 4);
            tp_DocProperties.Name = "tp_DocProperties";
            tp_DocProperties.Padding = new Padding(3, 4, 3, 4);
            tp_DocProperties.Size = new Size(624, 691);
            tp_DocProperties.TabIndex = 0;
            tp_DocProperties.Tag = "tsLeaf";
            tp_DocProperties.Text = "Document Properties";
            tp_DocProperties.UseVisualStyleBackColor = true;
            // 
            // gb_Properties
            // 
            gb_Properties.Controls.Add(flowLayoutPanel1);
            gb_Properties.Controls.Add(btn_lifecycle);
            gb_Properties.Controls.Add(text_Checksum);
            gb_Properties.Controls.Add(lab_Checksum);
            gb_Properties.Controls.Add(text_LifecycleStatus);
            gb_Properties.Controls.Add(lab_LifecycleStatus);
            gb_Properties.Controls.Add(text_FileSize);
            gb_Properties.Controls.Add(lab_FileSize);
            gb_Properties.Controls.Add(text_RelativePath);
            gb_Properties.Controls.Add(lab_RelativePath);
            gb_Properties.Controls.Add(text_AppPath);
            gb_Properties.Controls.Add(lab_AppPath);
            gb_Properties.Controls.Add(text_DocTitle);
            gb_Properties.Controls.Add(lab_DocTitle);
            gb_Properties.Controls.Add(text_SectionHeading);
            gb_Properties.Controls.Add(lab_SectionHeading);
            gb_Properties.Controls.Add(text_Sequence);
            gb_Properties.Controls.Add(lab_Sequence);
            gb_Properties.Dock = DockStyle.Fill;
            gb_Properties.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            gb_Properties.Location = new Point(3, 4);
            gb_Properties.Margin = new Padding(3, 4, 3, 4);
            gb_Properties.Name = "gb_Properties";
            gb_Properties.Padding = new Padding(3, 4, 3, 4);
            gb_Properties.Size = new Size(618, 683);
            gb_Properties.TabIndex = 1;
            gb_Properties.TabStop = false;
            gb_Properties.Tag = "gbProperties";
            gb_Properties.Text = "Properties";
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Controls.Add(pl_language);
            flowLayoutPanel1.Controls.Add(pl_charset);
            flowLayoutPanel1.Controls.Add(pl_description);
            flowLayoutPanel1.Controls.Add(group_keyword_show);
            flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            flowLayoutPanel1.Location = new Point(3, 364);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Size = new Size(615, 316);
            flowLayoutPanel1.TabIndex = 54;
            // 
            // pl_language
            // 
            pl_language.Controls.Add(text_language);
            pl_language.Controls.Add(lab_language);
            pl_language.Location = new Point(3, 3);
            pl_language.Name = "pl_language";
            pl_language.Size = new Size(609, 34);
            pl_language.TabIndex = 56;
            pl_language.Visible = false;
            // 
            // text_language
            // 
            text_language.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_language.ForeColor = SystemColors.WindowText;
            text_language.Location = new Point(154, 3);
            text_language.Margin = new Padding(3, 4, 3, 4);
            text_language.Multiline = true;
            text_language.Name = "text_language";
            text_language.ReadOnly = true;
            text_language.Size = new Size(444, 24);
            text_language.TabIndex = 49;
            text_language.TabStop = false;
            // 
            // lab_language
            // 
            lab_language.Location = new Point(4, 3);
            lab_language.Name = "lab_language";
            lab_language.Size = new Size(144, 24);
            lab_language.TabIndex = 48;
            lab_language.Tag = "labLanguage";
            lab_language.Text = "Language:";
            lab_language.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pl_charset
            // 
            pl_charset.Controls.Add(text_charset);
            pl_charset.Controls.Add(label22);
            pl_charset.Location = new Point(3, 43);
            pl_charset.Name = "pl_charset";
            pl_charset.Size = new Size(609, 34);
            pl_charset.TabIndex = 55;
            pl_charset.Visible = false;
            // 
            // text_charset
            // 
            text_charset.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_charset.ForeColor = SystemColors.WindowText;
            text_charset.Location = new Point(154, 3);
            text_charset.Margin = new Padding(3, 4, 3, 4);
            text_charset.Multiline = true;
            text_charset.Name = "text_charset";
            text_charset.ReadOnly = true;
            text_charset.Size = new Size(446, 24);
            text_charset.TabIndex = 51;
            text_charset.TabStop = false;
            // 
            // label22
            // 
            label22.Location = new Point(3, 3);
            label22.Name = "label22";
            label22.Size = new Size(145, 24);
            label22.TabIndex = 50;
            label22.Tag = "labCharset";
            label22.Text = "Charset:";
            label22.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pl_description
            // 
            pl_description.Controls.Add(text_description);
            pl_description.Controls.Add(label18);
            pl_description.Location = new Point(3, 83);
            pl_description.Name = "pl_description";
            pl_description.Size = new Size(609, 34);
            pl_description.TabIndex = 58;
            pl_description.Visible = false;
            // 
            // text_description
            // 
            text_description.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_description.ForeColor = SystemColors.WindowText;
            text_description.Location = new Point(154, 3);
            text_description.Margin = new Padding(3, 4, 3, 4);
            text_description.Multiline = true;
            text_description.Name = "text_description";
            text_description.ReadOnly = true;
            text_description.Size = new Size(446, 24);
            text_description.TabIndex = 51;
            text_description.TabStop = false;
            // 
            // label18
            // 
            label18.Location = new Point(3, 3);
            label18.Name = "label18";
            label18.Size = new Size(145, 24);
            label18.TabIndex = 50;
            label18.Tag = "labDescription";
            label18.Text = "Description:";
            label18.TextAlign = ContentAlignment.MiddleRight;
            // 
            // group_keyword_show
            // 
            group_keyword_show.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            group_keyword_show.Controls.Add(lv_showKeyword);
            group_keyword_show.Location = new Point(3, 124);
            group_keyword_show.Margin = new Padding(3, 4, 3, 4);
            group_keyword_show.Name = "group_keyword_show";
            group_keyword_show.Padding = new Padding(3, 4, 3, 4);
            group_keyword_show.Size = new Size(609, 187);
            group_keyword_show.TabIndex = 57;
            group_keyword_show.TabStop = false;
            group_keyword_show.Tag = "strKeyword";
            group_keyword_show.Text = "Keyword";
            group_keyword_show.Visible = false;
            // 
            // lv_showKeyword
            // 
            lv_showKeyword.Columns.AddRange(new ColumnHeader[] { ch_showCode, ch_showDisplayName });
            lv_showKeyword.ContextMenuStrip = cms_tool;
            lv_showKeyword.Dock = DockStyle.Fill;
            lv_showKeyword.FullRowSelect = true;
            lv_showKeyword.GridLines = true;
            lv_showKeyword.HideSelection = false;
            lv_showKeyword.Location = new Point(3, 20);
            lv_showKeyword.Margin = new Padding(3, 4, 3, 4);
            lv_showKeyword.Name = "lv_showKeyword";
            lv_showKeyword.OwnerDraw = true;
            lv_showKeyword.Size = new Size(603, 163);
            lv_showKeyword.TabIndex = 3;
            lv_showKeyword.Tag = "lvShowKeyword";
            lv_showKeyword.UseCompatibleStateImageBehavior = false;
            lv_showKeyword.View = View.Details;
            lv_showKeyword.DrawColumnHeader += lv_DrawColumnHeader;
            lv_showKeyword.DrawSubItem += lv_DrawSubItem;
            lv_showKeyword.MouseMove += lv_showKeyword_MouseMove;
            // 
            // ch_showCode
            // 
            ch_showCode.Text = "Attribute";
            ch_showCode.Width = 292;
            // 
            // ch_showDisplayName
            // 
            ch_showDisplayName.Text = "Value";
            ch_showDisplayName.Width = 358;
            // 
            // btn_lifecycle
            // 
            btn_lifecycle.BackColor = Color.Transparent;
            btn_lifecycle.BackgroundImage = global::eCTDViewer4.Properties.Resources.lifeCycle;
            btn_lifecycle.BackgroundImageLayout = ImageLayout.Zoom;
            btn_lifecycle.Cursor = Cursors.Hand;
            btn_lifecycle.Enabled = false;
            btn_lifecycle.FlatAppearance.BorderSize = 0;
            btn_lifecycle.FlatStyle = FlatStyle.Flat;
            btn_lifecycle.Location = new Point(160, 290);
            btn_lifecycle.Name = "btn_lifecycle";
            btn_lifecycle.Size = new Size(22, 22);
            btn_lifecycle.TabIndex = 2;
            btn_lifecycle.TabStop = false;
            btn_lifecycle.Tag = "btnLifecycleStatus";
            btn_lifecycle.UseVisualStyleBackColor = false;
            btn_lifecycle.Click += btn_lifecycle_Click;
            // 
            // text_Checksum
            // 
            text_Checksum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_Checksum.Location = new Point(160, 321);
            text_Checksum.Margin = new Padding(3, 4, 3, 4);
            text_Checksum.Multiline = true;
            text_Checksum.Name = "text_Checksum";
            text_Checksum.ReadOnly = true;
            text_Checksum.Size = new Size(446, 40);
            text_Checksum.TabIndex = 18;
            text_Checksum.TabStop = false;
            // 
            // lab_Checksum
            // 
            lab_Checksum.Location = new Point(3, 321);
            lab_Checksum.Name = "lab_Checksum";
            lab_Checksum.Size = new Size(151, 24);
            lab_Checksum.TabIndex = 17;
            lab_Checksum.Tag = "lbChecksum";
            lab_Checksum.Text = "Checksum:";
            lab_Checksum.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_LifecycleStatus
            // 
            text_LifecycleStatus.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_LifecycleStatus.Location = new Point(188, 289);
            text_LifecycleStatus.Margin = new Padding(3, 4, 3, 4);
            text_LifecycleStatus.Multiline = true;
            text_LifecycleStatus.Name = "text_LifecycleStatus";
            text_LifecycleStatus.ReadOnly = true;
            text_LifecycleStatus.Size = new Size(418, 24);
            text_LifecycleStatus.TabIndex = 16;
            text_LifecycleStatus.TabStop = false;
            // 
            // lab_LifecycleStatus
            // 
            lab_LifecycleStatus.Location = new Point(3, 289);
            lab_LifecycleStatus.Name = "lab_LifecycleStatus";
            lab_LifecycleStatus.Size = new Size(151, 24);
            lab_LifecycleStatus.TabIndex = 15;
            lab_LifecycleStatus.Tag = "lbLifecycleStatus";
            lab_LifecycleStatus.Text = "Lifecycle Status:";
            lab_LifecycleStatus.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_FileSize
            // 
            text_FileSize.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_FileSize.ForeColor = SystemColors.WindowText;
            text_FileSize.Location = new Point(160, 257);
            text_FileSize.Margin = new Padding(3, 4, 3, 4);
            text_FileSize.Multiline = true;
            text_FileSize.Name = "text_FileSize";
            text_FileSize.ReadOnly = true;
            text_FileSize.Size = new Size(446, 24);
            text_FileSize.TabIndex = 14;
            text_FileSize.TabStop = false;
            // 
            // lab_FileSize
            // 
            lab_FileSize.Location = new Point(3, 257);
            lab_FileSize.Name = "lab_FileSize";
            lab_FileSize.Size = new Size(151, 24);
            lab_FileSize.TabIndex = 13;
            lab_FileSize.Tag = "lbFileSize";
            lab_FileSize.Text = "File Size:";
            lab_FileSize.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_RelativePath
            // 
            text_RelativePath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_RelativePath.Location = new Point(160, 209);
            text_RelativePath.Margin = new Padding(3, 4, 3, 4);
            text_RelativePath.Multiline = true;
            text_RelativePath.Name = "text_RelativePath";
            text_RelativePath.ReadOnly = true;
            text_RelativePath.Size = new Size(446, 40);
            text_RelativePath.TabIndex = 12;
            text_RelativePath.TabStop = false;
            // 
            // lab_RelativePath
            // 
            lab_RelativePath.Location = new Point(0, 209);
            lab_RelativePath.Name = "lab_RelativePath";
            lab_RelativePath.Size = new Size(154, 24);
            lab_RelativePath.TabIndex = 11;
            lab_RelativePath.Tag = "lbRelativePath";
            lab_RelativePath.Text = "Relative Path:";
            lab_RelativePath.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_AppPath
            // 
            text_AppPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_AppPath.Location = new Point(160, 161);
            text_AppPath.Margin = new Padding(3, 4, 3, 4);
            text_AppPath.Multiline = true;
            text_AppPath.Name = "text_AppPath";
            text_AppPath.ReadOnly = true;
            text_AppPath.Size = new Size(446, 40);
            text_AppPath.TabIndex = 10;
            text_AppPath.TabStop = false;
            // 
            // lab_AppPath
            // 
            lab_AppPath.Location = new Point(0, 161);
            lab_AppPath.Name = "lab_AppPath";
            lab_AppPath.Size = new Size(154, 24);
            lab_AppPath.TabIndex = 9;
            lab_AppPath.Tag = "lbAppPath";
            lab_AppPath.Text = "Application Path:";
            lab_AppPath.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_DocTitle
            // 
            text_DocTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_DocTitle.Location = new Point(160, 113);
            text_DocTitle.Margin = new Padding(3, 4, 3, 4);
            text_DocTitle.Multiline = true;
            text_DocTitle.Name = "text_DocTitle";
            text_DocTitle.ReadOnly = true;
            text_DocTitle.Size = new Size(446, 40);
            text_DocTitle.TabIndex = 8;
            text_DocTitle.TabStop = false;
            // 
            // lab_DocTitle
            // 
            lab_DocTitle.Location = new Point(1, 113);
            lab_DocTitle.Name = "lab_DocTitle";
            lab_DocTitle.Size = new Size(153, 24);
            lab_DocTitle.TabIndex = 7;
            lab_DocTitle.Tag = "lbDocTitle";
            lab_DocTitle.Text = "Document Title:";
            lab_DocTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_SectionHeading
            // 
            text_SectionHeading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_SectionHeading.Location = new Point(160, 65);
            text_SectionHeading.Margin = new Padding(3, 4, 3, 4);
            text_SectionHeading.Multiline = true;
            text_SectionHeading.Name = "text_SectionHeading";
            text_SectionHeading.ReadOnly = true;
            text_SectionHeading.Size = new Size(446, 40);
            text_SectionHeading.TabIndex = 6;
            text_SectionHeading.TabStop = false;
            // 
            // lab_SectionHeading
            // 
            lab_SectionHeading.Location = new Point(0, 65);
            lab_SectionHeading.Name = "lab_SectionHeading";
            lab_SectionHeading.Size = new Size(154, 24);
            lab_SectionHeading.TabIndex = 5;
            lab_SectionHeading.Tag = "lbSectionHeading";
            lab_SectionHeading.Text = "Section Heading:";
            lab_SectionHeading.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_Sequence
            // 
            text_Sequence.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_Sequence.Location = new Point(160, 33);
            text_Sequence.Margin = new Padding(3, 4, 3, 4);
            text_Sequence.Multiline = true;
            text_Sequence.Name = "text_Sequence";
            text_Sequence.ReadOnly = true;
            text_Sequence.Size = new Size(446, 24);
            text_Sequence.TabIndex = 4;
            text_Sequence.TabStop = false;
            // 
            // lab_Sequence
            // 
            lab_Sequence.Location = new Point(0, 32);
            lab_Sequence.Name = "lab_Sequence";
            lab_Sequence.Size = new Size(154, 24);
            lab_Sequence.TabIndex = 3;
            lab_Sequence.Tag = "lbSequence";
            lab_Sequence.Text = "Sequence:";
            lab_Sequence.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tp_eCTD
            // 
            tp_eCTD.AutoScroll = true;
            tp_eCTD.Controls.Add(gb_doc);
            tp_eCTD.Controls.Add(gb_cou);
            tp_eCTD.Location = new Point(4, 26);
            tp_eCTD.Margin = new Padding(3, 4, 3, 4);
            tp_eCTD.Name = "tp_eCTD";
            tp_eCTD.Padding = new Padding(3, 4, 3, 4);
            tp_eCTD.Size = new Size(624, 691);
            tp_eCTD.TabIndex = 1;
            tp_eCTD.Tag = "tsECTD";
            tp_eCTD.Text = "eCTD Technical Properties";
            tp_eCTD.UseVisualStyleBackColor = true;
            // 
            // gb_doc
            // 
            gb_doc.Controls.Add(text_doc_language);
            gb_doc.Controls.Add(label25);
            gb_doc.Controls.Add(text_doc_description);
            gb_doc.Controls.Add(label24);
            gb_doc.Controls.Add(text_doc_thumbnail);
            gb_doc.Controls.Add(label23);
            gb_doc.Controls.Add(text_doc_charset);
            gb_doc.Controls.Add(label12);
            gb_doc.Controls.Add(text_doc_mediaType);
            gb_doc.Controls.Add(label11);
            gb_doc.Controls.Add(text_doc_id);
            gb_doc.Controls.Add(label9);
            gb_doc.Controls.Add(text_doc_checkType);
            gb_doc.Controls.Add(label5);
            gb_doc.Controls.Add(text_doc_path);
            gb_doc.Controls.Add(label7);
            gb_doc.Controls.Add(text_doc_checkNum);
            gb_doc.Controls.Add(label6);
            gb_doc.Location = new Point(7, 453);
            gb_doc.Margin = new Padding(3, 4, 3, 4);
            gb_doc.Name = "gb_doc";
            gb_doc.Padding = new Padding(3, 4, 3, 4);
            gb_doc.Size = new Size(613, 233);
            gb_doc.TabIndex = 7;
            gb_doc.TabStop = false;
            gb_doc.Text = "document";
            // 
            // text_doc_language
            // 
            text_doc_language.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_doc_language.Location = new Point(115, 144);
            text_doc_language.Margin = new Padding(3, 4, 3, 4);
            text_doc_language.Name = "text_doc_language";
            text_doc_language.ReadOnly = true;
            text_doc_language.Size = new Size(224, 23);
            text_doc_language.TabIndex = 38;
            text_doc_language.TabStop = false;
            // 
            // label25
            // 
            label25.Font = new Font("微软雅黑", 8.5F);
            label25.Location = new Point(34, 143);
            label25.Name = "label25";
            label25.Size = new Size(75, 24);
            label25.TabIndex = 37;
            label25.Tag = "";
            label25.Text = "language:";
            label25.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_doc_description
            // 
            text_doc_description.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_doc_description.Location = new Point(113, 206);
            text_doc_description.Margin = new Padding(3, 4, 3, 4);
            text_doc_description.Name = "text_doc_description";
            text_doc_description.ReadOnly = true;
            text_doc_description.Size = new Size(489, 23);
            text_doc_description.TabIndex = 36;
            text_doc_description.TabStop = false;
            // 
            // label24
            // 
            label24.Font = new Font("微软雅黑", 8.5F);
            label24.Location = new Point(9, 205);
            label24.Name = "label24";
            label24.Size = new Size(100, 24);
            label24.TabIndex = 35;
            label24.Tag = "";
            label24.Text = "description:";
            label24.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_doc_thumbnail
            // 
            text_doc_thumbnail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_doc_thumbnail.Location = new Point(114, 175);
            text_doc_thumbnail.Margin = new Padding(3, 4, 3, 4);
            text_doc_thumbnail.Name = "text_doc_thumbnail";
            text_doc_thumbnail.ReadOnly = true;
            text_doc_thumbnail.Size = new Size(489, 23);
            text_doc_thumbnail.TabIndex = 34;
            text_doc_thumbnail.TabStop = false;
            // 
            // label23
            // 
            label23.Font = new Font("微软雅黑", 8.5F);
            label23.Location = new Point(8, 175);
            label23.Name = "label23";
            label23.Size = new Size(100, 24);
            label23.TabIndex = 33;
            label23.Tag = "";
            label23.Text = "thumbnail:";
            label23.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_doc_charset
            // 
            text_doc_charset.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_doc_charset.Location = new Point(426, 113);
            text_doc_charset.Margin = new Padding(3, 4, 3, 4);
            text_doc_charset.Name = "text_doc_charset";
            text_doc_charset.ReadOnly = true;
            text_doc_charset.Size = new Size(176, 23);
            text_doc_charset.TabIndex = 32;
            text_doc_charset.TabStop = false;
            // 
            // label12
            // 
            label12.Font = new Font("微软雅黑", 8.5F);
            label12.Location = new Point(343, 112);
            label12.Name = "label12";
            label12.Size = new Size(77, 24);
            label12.TabIndex = 31;
            label12.Tag = "";
            label12.Text = "charset:";
            label12.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_doc_mediaType
            // 
            text_doc_mediaType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_doc_mediaType.Location = new Point(426, 144);
            text_doc_mediaType.Margin = new Padding(3, 4, 3, 4);
            text_doc_mediaType.Name = "text_doc_mediaType";
            text_doc_mediaType.ReadOnly = true;
            text_doc_mediaType.Size = new Size(177, 23);
            text_doc_mediaType.TabIndex = 30;
            text_doc_mediaType.TabStop = false;
            // 
            // label11
            // 
            label11.Font = new Font("微软雅黑", 8.5F);
            label11.Location = new Point(345, 143);
            label11.Name = "label11";
            label11.Size = new Size(75, 24);
            label11.TabIndex = 29;
            label11.Tag = "";
            label11.Text = "mediaType:";
            label11.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_doc_id
            // 
            text_doc_id.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_doc_id.Location = new Point(112, 20);
            text_doc_id.Margin = new Padding(3, 4, 3, 4);
            text_doc_id.Name = "text_doc_id";
            text_doc_id.ReadOnly = true;
            text_doc_id.Size = new Size(489, 23);
            text_doc_id.TabIndex = 28;
            text_doc_id.TabStop = false;
            // 
            // label9
            // 
            label9.Location = new Point(6, 20);
            label9.Name = "label9";
            label9.Size = new Size(100, 24);
            label9.TabIndex = 27;
            label9.Tag = "";
            label9.Text = "id:";
            label9.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_doc_checkType
            // 
            text_doc_checkType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_doc_checkType.Location = new Point(112, 113);
            text_doc_checkType.Margin = new Padding(3, 4, 3, 4);
            text_doc_checkType.Name = "text_doc_checkType";
            text_doc_checkType.ReadOnly = true;
            text_doc_checkType.Size = new Size(227, 23);
            text_doc_checkType.TabIndex = 26;
            text_doc_checkType.TabStop = false;
            // 
            // label5
            // 
            label5.Font = new Font("微软雅黑", 8.5F);
            label5.Location = new Point(6, 113);
            label5.Name = "label5";
            label5.Size = new Size(100, 24);
            label5.TabIndex = 25;
            label5.Tag = "";
            label5.Text = "algorithm:";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_doc_path
            // 
            text_doc_path.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_doc_path.Location = new Point(112, 51);
            text_doc_path.Margin = new Padding(3, 4, 3, 4);
            text_doc_path.Name = "text_doc_path";
            text_doc_path.ReadOnly = true;
            text_doc_path.Size = new Size(490, 23);
            text_doc_path.TabIndex = 24;
            text_doc_path.TabStop = false;
            // 
            // label7
            // 
            label7.Location = new Point(6, 51);
            label7.Name = "label7";
            label7.Size = new Size(100, 24);
            label7.TabIndex = 23;
            label7.Tag = "";
            label7.Text = "reference:";
            label7.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_doc_checkNum
            // 
            text_doc_checkNum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_doc_checkNum.Location = new Point(112, 82);
            text_doc_checkNum.Margin = new Padding(3, 4, 3, 4);
            text_doc_checkNum.Name = "text_doc_checkNum";
            text_doc_checkNum.ReadOnly = true;
            text_doc_checkNum.Size = new Size(490, 23);
            text_doc_checkNum.TabIndex = 22;
            text_doc_checkNum.TabStop = false;
            // 
            // label6
            // 
            label6.Location = new Point(6, 81);
            label6.Name = "label6";
            label6.Size = new Size(100, 24);
            label6.TabIndex = 21;
            label6.Tag = "";
            label6.Text = "integrityCheck:";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_cou
            // 
            gb_cou.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gb_cou.Controls.Add(text_originalText);
            gb_cou.Controls.Add(lab_originalText);
            gb_cou.Controls.Add(gb_related);
            gb_cou.Controls.Add(text_cou_id);
            gb_cou.Controls.Add(label1);
            gb_cou.Controls.Add(text_cou_codeSystem);
            gb_cou.Controls.Add(label10);
            gb_cou.Controls.Add(text_priorityNumber);
            gb_cou.Controls.Add(label8);
            gb_cou.Controls.Add(groupBox3);
            gb_cou.Controls.Add(groupBox2);
            gb_cou.Controls.Add(text_cou_documentReference);
            gb_cou.Controls.Add(label4);
            gb_cou.Controls.Add(text_cou_statusCode);
            gb_cou.Controls.Add(label3);
            gb_cou.Controls.Add(text_cou_code);
            gb_cou.Controls.Add(label2);
            gb_cou.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            gb_cou.Location = new Point(7, 3);
            gb_cou.Margin = new Padding(3, 4, 3, 4);
            gb_cou.Name = "gb_cou";
            gb_cou.Padding = new Padding(3, 4, 3, 4);
            gb_cou.Size = new Size(613, 445);
            gb_cou.TabIndex = 3;
            gb_cou.TabStop = false;
            gb_cou.Tag = "";
            gb_cou.Text = "contextOfUse";
            // 
            // text_originalText
            // 
            text_originalText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_originalText.Location = new Point(94, 112);
            text_originalText.Margin = new Padding(3, 4, 3, 4);
            text_originalText.Name = "text_originalText";
            text_originalText.ReadOnly = true;
            text_originalText.Size = new Size(245, 23);
            text_originalText.TabIndex = 19;
            text_originalText.TabStop = false;
            // 
            // lab_originalText
            // 
            lab_originalText.Location = new Point(8, 111);
            lab_originalText.Name = "lab_originalText";
            lab_originalText.Size = new Size(80, 24);
            lab_originalText.TabIndex = 18;
            lab_originalText.Tag = "";
            lab_originalText.Text = "originalText:";
            lab_originalText.TextAlign = ContentAlignment.MiddleRight;
            // 
            // gb_related
            // 
            gb_related.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            gb_related.Controls.Add(lv_realted);
            gb_related.Location = new Point(1, 138);
            gb_related.Margin = new Padding(3, 4, 3, 4);
            gb_related.Name = "gb_related";
            gb_related.Padding = new Padding(3, 4, 3, 4);
            gb_related.Size = new Size(606, 95);
            gb_related.TabIndex = 4;
            gb_related.TabStop = false;
            gb_related.Text = "relatedContextOfUse";
            // 
            // lv_realted
            // 
            lv_realted.Columns.AddRange(new ColumnHeader[] { columnHeader3 });
            lv_realted.ContextMenuStrip = cms_tool;
            lv_realted.Dock = DockStyle.Fill;
            lv_realted.FullRowSelect = true;
            lv_realted.GridLines = true;
            lv_realted.HideSelection = false;
            lv_realted.Items.AddRange(new ListViewItem[] { lvItem1 });
            lv_realted.Location = new Point(3, 20);
            lv_realted.Margin = new Padding(3, 4, 3, 4);
            lv_realted.Name = "lv_realted";
            lv_realted.OwnerDraw = true;
            lv_realted.Size = new Size(600, 71);
            lv_realted.TabIndex = 3;
            lv_realted.Tag = "";
            lv_realted.UseCompatibleStateImageBehavior = false;
            lv_realted.View = View.Details;
            lv_realted.ColumnClick += lv_ColumnClick;
            lv_realted.DrawColumnHeader += lv_DrawColumnHeader;
            lv_realted.DrawSubItem += lv_DrawSubItem;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "relatedContextOfUse id";
            columnHeader3.Width = 564;
            // 
            // text_cou_id
            // 
            text_cou_id.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_cou_id.Location = new Point(94, 19);
            text_cou_id.Margin = new Padding(3, 4, 3, 4);
            text_cou_id.Name = "text_cou_id";
            text_cou_id.ReadOnly = true;
            text_cou_id.Size = new Size(246, 23);
            text_cou_id.TabIndex = 6;
            text_cou_id.TabStop = false;
            // 
            // label1
            // 
            label1.Location = new Point(10, 18);
            label1.Name = "label1";
            label1.Size = new Size(80, 24);
            label1.TabIndex = 5;
            label1.Tag = "";
            label1.Text = "id:";
            label1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_cou_codeSystem
            // 
            text_cou_codeSystem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_cou_codeSystem.Location = new Point(94, 50);
            text_cou_codeSystem.Margin = new Padding(3, 4, 3, 4);
            text_cou_codeSystem.Name = "text_cou_codeSystem";
            text_cou_codeSystem.ReadOnly = true;
            text_cou_codeSystem.Size = new Size(245, 23);
            text_cou_codeSystem.TabIndex = 16;
            text_cou_codeSystem.TabStop = false;
            // 
            // label10
            // 
            label10.Location = new Point(7, 51);
            label10.Name = "label10";
            label10.Size = new Size(85, 24);
            label10.TabIndex = 15;
            label10.Tag = "";
            label10.Text = "codeSystem:";
            label10.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_priorityNumber
            // 
            text_priorityNumber.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_priorityNumber.Location = new Point(451, 80);
            text_priorityNumber.Margin = new Padding(3, 4, 3, 4);
            text_priorityNumber.Name = "text_priorityNumber";
            text_priorityNumber.ReadOnly = true;
            text_priorityNumber.Size = new Size(150, 23);
            text_priorityNumber.TabIndex = 14;
            text_priorityNumber.TabStop = false;
            // 
            // label8
            // 
            label8.Location = new Point(342, 80);
            label8.Name = "label8";
            label8.Size = new Size(103, 24);
            label8.TabIndex = 13;
            label8.Tag = "";
            label8.Text = "priorityNumber:";
            label8.TextAlign = ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            groupBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox3.Controls.Add(lv_keyword);
            groupBox3.Location = new Point(4, 330);
            groupBox3.Margin = new Padding(3, 4, 3, 4);
            groupBox3.Name = "groupBox3";
            groupBox3.Padding = new Padding(3, 4, 3, 4);
            groupBox3.Size = new Size(607, 105);
            groupBox3.TabIndex = 6;
            groupBox3.TabStop = false;
            groupBox3.Text = "keyword";
            // 
            // lv_keyword
            // 
            lv_keyword.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2 });
            lv_keyword.ContextMenuStrip = cms_tool;
            lv_keyword.Dock = DockStyle.Fill;
            lv_keyword.FullRowSelect = true;
            lv_keyword.GridLines = true;
            lv_keyword.HideSelection = false;
            lv_keyword.Items.AddRange(new ListViewItem[] { lvItem2 });
            lv_keyword.Location = new Point(3, 20);
            lv_keyword.Margin = new Padding(3, 4, 3, 4);
            lv_keyword.Name = "lv_keyword";
            lv_keyword.OwnerDraw = true;
            lv_keyword.Size = new Size(601, 81);
            lv_keyword.TabIndex = 5;
            lv_keyword.Tag = "";
            lv_keyword.UseCompatibleStateImageBehavior = false;
            lv_keyword.View = View.Details;
            lv_keyword.ColumnClick += lv_ColumnClick;
            lv_keyword.DrawColumnHeader += lv_DrawColumnHeader;
            lv_keyword.DrawSubItem += lv_DrawSubItem;
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "code";
            columnHeader1.Width = 250;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "codeSystem";
            columnHeader2.Width = 315;
            // 
            // groupBox2
            // 
            groupBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            groupBox2.Controls.Add(lv_submissionReference);
            groupBox2.Location = new Point(1, 232);
            groupBox2.Margin = new Padding(3, 4, 3, 4);
            groupBox2.Name = "groupBox2";
            groupBox2.Padding = new Padding(3, 4, 3, 4);
            groupBox2.Size = new Size(606, 95);
            groupBox2.TabIndex = 5;
            groupBox2.TabStop = false;
            groupBox2.Text = "submissionReference";
            // 
            // lv_submissionReference
            // 
            lv_submissionReference.Columns.AddRange(new ColumnHeader[] { ch_submissionId });
            lv_submissionReference.ContextMenuStrip = cms_tool;
            lv_submissionReference.Dock = DockStyle.Fill;
            lv_submissionReference.FullRowSelect = true;
            lv_submissionReference.GridLines = true;
            lv_submissionReference.HideSelection = false;
            lv_submissionReference.Items.AddRange(new ListViewItem[] { lvItem3 });
            lv_submissionReference.Location = new Point(3, 20);
            lv_submissionReference.Margin = new Padding(3, 4, 3, 4);
            lv_submissionReference.Name = "lv_submissionReference";
            lv_submissionReference.OwnerDraw = true;
            lv_submissionReference.Size = new Size(600, 71);
            lv_submissionReference.TabIndex = 4;
            lv_submissionReference.Tag = "";
            lv_submissionReference.UseCompatibleStateImageBehavior = false;
            lv_submissionReference.View = View.Details;
            lv_submissionReference.ColumnClick += lv_ColumnClick;
            lv_submissionReference.DrawColumnHeader += lv_DrawColumnHeader;
            lv_submissionReference.DrawSubItem += lv_DrawSubItem;
            // 
            // ch_submissionId
            // 
            ch_submissionId.Text = "submissionReference id";
            ch_submissionId.Width = 565;
            // 
            // text_cou_documentReference
            // 
            text_cou_documentReference.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_cou_documentReference.Location = new Point(96, 81);
            text_cou_documentReference.Margin = new Padding(3, 4, 3, 4);
            text_cou_documentReference.Name = "text_cou_documentReference";
            text_cou_documentReference.ReadOnly = true;
            text_cou_documentReference.Size = new Size(245, 23);
            text_cou_documentReference.TabIndex = 12;
            text_cou_documentReference.TabStop = false;
            // 
            // label4
            // 
            label4.Location = new Point(10, 80);
            label4.Name = "label4";
            label4.Size = new Size(80, 24);
            label4.TabIndex = 11;
            label4.Tag = "";
            label4.Text = "document:";
            label4.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_cou_statusCode
            // 
            text_cou_statusCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_cou_statusCode.Location = new Point(451, 49);
            text_cou_statusCode.Margin = new Padding(3, 4, 3, 4);
            text_cou_statusCode.Name = "text_cou_statusCode";
            text_cou_statusCode.ReadOnly = true;
            text_cou_statusCode.Size = new Size(150, 23);
            text_cou_statusCode.TabIndex = 10;
            text_cou_statusCode.TabStop = false;
            // 
            // label3
            // 
            label3.Location = new Point(361, 51);
            label3.Name = "label3";
            label3.Size = new Size(85, 24);
            label3.TabIndex = 9;
            label3.Tag = "";
            label3.Text = "statusCode:";
            label3.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_cou_code
            // 
            text_cou_code.Location = new Point(451, 18);
            text_cou_code.Margin = new Padding(3, 4, 3, 4);
            text_cou_code.Name = "text_cou_code";
            text_cou_code.ReadOnly = true;
            text_cou_code.Size = new Size(151, 23);
            text_cou_code.TabIndex = 8;
            text_cou_code.TabStop = false;
            // 
            // label2
            // 
            label2.Location = new Point(366, 17);
            label2.Name = "label2";
            label2.Size = new Size(80, 24);
            label2.TabIndex = 7;
            label2.Tag = "";
            label2.Text = "code:";
            label2.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tp_eCTD_fc
            // 
            tp_eCTD_fc.Controls.Add(groupBox1);
            tp_eCTD_fc.Location = new Point(4, 26);
            tp_eCTD_fc.Name = "tp_eCTD_fc";
            tp_eCTD_fc.Padding = new Padding(3);
            tp_eCTD_fc.Size = new Size(624, 691);
            tp_eCTD_fc.TabIndex = 2;
            tp_eCTD_fc.Tag = "tsECTD";
            tp_eCTD_fc.Text = "eCTD Technical Properties";
            tp_eCTD_fc.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(text_fc_href);
            groupBox1.Controls.Add(label16);
            groupBox1.Controls.Add(text_fc_checksumType);
            groupBox1.Controls.Add(label21);
            groupBox1.Controls.Add(text_fc_checksum);
            groupBox1.Controls.Add(label20);
            groupBox1.Controls.Add(text_fc_modified);
            groupBox1.Controls.Add(lab_100);
            groupBox1.Controls.Add(text_fc_operation);
            groupBox1.Controls.Add(label17);
            groupBox1.Controls.Add(text_fc_lang);
            groupBox1.Controls.Add(label13);
            groupBox1.Controls.Add(text_fc_version);
            groupBox1.Controls.Add(label14);
            groupBox1.Controls.Add(text_fc_appVersion);
            groupBox1.Controls.Add(label19);
            groupBox1.Controls.Add(text_fc_id);
            groupBox1.Controls.Add(label15);
            groupBox1.Location = new Point(3, 7);
            groupBox1.Margin = new Padding(3, 4, 3, 4);
            groupBox1.Name = "groupBox1";
            groupBox1.Padding = new Padding(3, 4, 3, 4);
            groupBox1.Size = new Size(613, 339);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            groupBox1.Text = "Properties";
            // 
            // text_fc_href
            // 
            text_fc_href.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_fc_href.Location = new Point(112, 212);
            text_fc_href.Margin = new Padding(3, 4, 3, 4);
            text_fc_href.Name = "text_fc_href";
            text_fc_href.ReadOnly = true;
            text_fc_href.Size = new Size(483, 23);
            text_fc_href.TabIndex = 50;
            text_fc_href.TabStop = false;
            // 
            // label16
            // 
            label16.Location = new Point(6, 212);
            label16.Name = "label16";
            label16.Size = new Size(100, 24);
            label16.TabIndex = 49;
            label16.Tag = "";
            label16.Text = "xink:href:";
            label16.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_fc_checksumType
            // 
            text_fc_checksumType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_fc_checksumType.Location = new Point(112, 181);
            text_fc_checksumType.Margin = new Padding(3, 4, 3, 4);
            text_fc_checksumType.Name = "text_fc_checksumType";
            text_fc_checksumType.ReadOnly = true;
            text_fc_checksumType.Size = new Size(483, 23);
            text_fc_checksumType.TabIndex = 48;
            text_fc_checksumType.TabStop = false;
            // 
            // label21
            // 
            label21.Location = new Point(6, 181);
            label21.Name = "label21";
            label21.Size = new Size(100, 24);
            label21.TabIndex = 47;
            label21.Tag = "";
            label21.Text = "checksum-type:";
            label21.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_fc_checksum
            // 
            text_fc_checksum.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_fc_checksum.Location = new Point(112, 150);
            text_fc_checksum.Margin = new Padding(3, 4, 3, 4);
            text_fc_checksum.Name = "text_fc_checksum";
            text_fc_checksum.ReadOnly = true;
            text_fc_checksum.Size = new Size(483, 23);
            text_fc_checksum.TabIndex = 46;
            text_fc_checksum.TabStop = false;
            // 
            // label20
            // 
            label20.Location = new Point(6, 150);
            label20.Name = "label20";
            label20.Size = new Size(100, 24);
            label20.TabIndex = 45;
            label20.Tag = "";
            label20.Text = "checksum:";
            label20.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_fc_modified
            // 
            text_fc_modified.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_fc_modified.Location = new Point(112, 119);
            text_fc_modified.Margin = new Padding(3, 4, 3, 4);
            text_fc_modified.Name = "text_fc_modified";
            text_fc_modified.ReadOnly = true;
            text_fc_modified.Size = new Size(483, 23);
            text_fc_modified.TabIndex = 44;
            text_fc_modified.TabStop = false;
            // 
            // lab_100
            // 
            lab_100.Location = new Point(6, 119);
            lab_100.Name = "lab_100";
            lab_100.Size = new Size(100, 24);
            lab_100.TabIndex = 43;
            lab_100.Tag = "";
            lab_100.Text = "modified-file:";
            lab_100.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_fc_operation
            // 
            text_fc_operation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_fc_operation.Location = new Point(112, 87);
            text_fc_operation.Margin = new Padding(3, 4, 3, 4);
            text_fc_operation.Name = "text_fc_operation";
            text_fc_operation.ReadOnly = true;
            text_fc_operation.Size = new Size(183, 23);
            text_fc_operation.TabIndex = 40;
            text_fc_operation.TabStop = false;
            // 
            // label17
            // 
            label17.Location = new Point(6, 87);
            label17.Name = "label17";
            label17.Size = new Size(100, 24);
            label17.TabIndex = 39;
            label17.Tag = "";
            label17.Text = "operation:";
            label17.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_fc_lang
            // 
            text_fc_lang.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_fc_lang.Location = new Point(396, 55);
            text_fc_lang.Margin = new Padding(3, 4, 3, 4);
            text_fc_lang.Name = "text_fc_lang";
            text_fc_lang.ReadOnly = true;
            text_fc_lang.Size = new Size(205, 23);
            text_fc_lang.TabIndex = 38;
            text_fc_lang.TabStop = false;
            // 
            // label13
            // 
            label13.Font = new Font("微软雅黑", 8.5F);
            label13.Location = new Point(301, 54);
            label13.Name = "label13";
            label13.Size = new Size(89, 24);
            label13.TabIndex = 37;
            label13.Tag = "";
            label13.Text = "xml:lang:";
            label13.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_fc_version
            // 
            text_fc_version.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_fc_version.Location = new Point(112, 54);
            text_fc_version.Margin = new Padding(3, 4, 3, 4);
            text_fc_version.Name = "text_fc_version";
            text_fc_version.ReadOnly = true;
            text_fc_version.Size = new Size(183, 23);
            text_fc_version.TabIndex = 36;
            text_fc_version.TabStop = false;
            // 
            // label14
            // 
            label14.Location = new Point(6, 54);
            label14.Name = "label14";
            label14.Size = new Size(100, 24);
            label14.TabIndex = 35;
            label14.Tag = "";
            label14.Text = "version:";
            label14.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_fc_appVersion
            // 
            text_fc_appVersion.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_fc_appVersion.Location = new Point(396, 20);
            text_fc_appVersion.Margin = new Padding(3, 4, 3, 4);
            text_fc_appVersion.Name = "text_fc_appVersion";
            text_fc_appVersion.ReadOnly = true;
            text_fc_appVersion.Size = new Size(205, 23);
            text_fc_appVersion.TabIndex = 34;
            text_fc_appVersion.TabStop = false;
            // 
            // label19
            // 
            label19.Font = new Font("微软雅黑", 8.5F);
            label19.Location = new Point(301, 19);
            label19.Name = "label19";
            label19.Size = new Size(89, 24);
            label19.TabIndex = 33;
            label19.Tag = "";
            label19.Text = "app-version:";
            label19.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_fc_id
            // 
            text_fc_id.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_fc_id.Location = new Point(112, 20);
            text_fc_id.Margin = new Padding(3, 4, 3, 4);
            text_fc_id.Name = "text_fc_id";
            text_fc_id.ReadOnly = true;
            text_fc_id.Size = new Size(183, 23);
            text_fc_id.TabIndex = 28;
            text_fc_id.TabStop = false;
            // 
            // label15
            // 
            label15.Location = new Point(6, 20);
            label15.Name = "label15";
            label15.Size = new Size(100, 24);
            label15.TabIndex = 27;
            label15.Tag = "";
            label15.Text = "ID:";
            label15.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tp_EAEU
            // 
            tp_EAEU.Controls.Add(text_eaeu_OperationAtribute);
            tp_EAEU.Controls.Add(label35);
            tp_EAEU.Controls.Add(text_eaeu_SubmissionSequence);
            tp_EAEU.Controls.Add(label36);
            tp_EAEU.Controls.Add(text_eaeu_AnyDetails);
            tp_EAEU.Controls.Add(label37);
            tp_EAEU.Controls.Add(text_eaeu_DrugAttributeEnumText);
            tp_EAEU.Controls.Add(label38);
            tp_EAEU.Controls.Add(text_eaeu_BusinessEntityName);
            tp_EAEU.Controls.Add(label39);
            tp_EAEU.Controls.Add(text_eaeu_DocValidityDate);
            tp_EAEU.Controls.Add(label40);
            tp_EAEU.Controls.Add(text_eaeu_DocCreationDate);
            tp_EAEU.Controls.Add(label34);
            tp_EAEU.Controls.Add(text_eaeu_DrugRegistrationFileName);
            tp_EAEU.Controls.Add(label33);
            tp_EAEU.Controls.Add(text_eaeu_DrugRegistrationFileCode);
            tp_EAEU.Controls.Add(label32);
            tp_EAEU.Controls.Add(text_eaeu_DrugRegistrationDocName);
            tp_EAEU.Controls.Add(label31);
            tp_EAEU.Controls.Add(text_eaeu_DrugRegistrationDocCode);
            tp_EAEU.Controls.Add(label30);
            tp_EAEU.Controls.Add(text_eaeu_DocName);
            tp_EAEU.Controls.Add(label28);
            tp_EAEU.Controls.Add(text_eaeu_DocId);
            tp_EAEU.Controls.Add(label27);
            tp_EAEU.Controls.Add(text_eaeu_RegistrationFileIndicator);
            tp_EAEU.Controls.Add(label29);
            tp_EAEU.Location = new Point(4, 26);
            tp_EAEU.Name = "tp_EAEU";
            tp_EAEU.Padding = new Padding(3);
            tp_EAEU.Size = new Size(624, 691);
            tp_EAEU.TabIndex = 3;
            tp_EAEU.Text = "EAEU Leaf";
            tp_EAEU.UseVisualStyleBackColor = true;
            // 
            // text_eaeu_RegistrationFileIndicator
            // 
            text_eaeu_RegistrationFileIndicator.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_RegistrationFileIndicator.Location = new Point(201, 7);
            text_eaeu_RegistrationFileIndicator.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_RegistrationFileIndicator.Name = "text_eaeu_RegistrationFileIndicator";
            text_eaeu_RegistrationFileIndicator.ReadOnly = true;
            text_eaeu_RegistrationFileIndicator.Size = new Size(417, 23);
            text_eaeu_RegistrationFileIndicator.TabIndex = 52;
            text_eaeu_RegistrationFileIndicator.TabStop = false;
            // 
            // label29
            // 
            label29.Location = new Point(6, 7);
            label29.Name = "label29";
            label29.Size = new Size(189, 24);
            label29.TabIndex = 51;
            label29.Tag = "";
            label29.Text = "Registration File Indicator:";
            label29.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_DocId
            // 
            text_eaeu_DocId.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_DocId.Location = new Point(201, 38);
            text_eaeu_DocId.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_DocId.Name = "text_eaeu_DocId";
            text_eaeu_DocId.ReadOnly = true;
            text_eaeu_DocId.Size = new Size(417, 23);
            text_eaeu_DocId.TabIndex = 56;
            text_eaeu_DocId.TabStop = false;
            // 
            // label27
            // 
            label27.Location = new Point(6, 38);
            label27.Name = "label27";
            label27.Size = new Size(189, 24);
            label27.TabIndex = 55;
            label27.Tag = "";
            label27.Text = "Doc Id:";
            label27.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_DocName
            // 
            text_eaeu_DocName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_DocName.Location = new Point(201, 69);
            text_eaeu_DocName.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_DocName.Name = "text_eaeu_DocName";
            text_eaeu_DocName.ReadOnly = true;
            text_eaeu_DocName.Size = new Size(417, 23);
            text_eaeu_DocName.TabIndex = 58;
            text_eaeu_DocName.TabStop = false;
            // 
            // label28
            // 
            label28.Location = new Point(6, 69);
            label28.Name = "label28";
            label28.Size = new Size(189, 24);
            label28.TabIndex = 57;
            label28.Tag = "";
            label28.Text = "Doc Name:";
            label28.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_DrugRegistrationDocCode
            // 
            text_eaeu_DrugRegistrationDocCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_DrugRegistrationDocCode.Location = new Point(201, 100);
            text_eaeu_DrugRegistrationDocCode.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_DrugRegistrationDocCode.Name = "text_eaeu_DrugRegistrationDocCode";
            text_eaeu_DrugRegistrationDocCode.ReadOnly = true;
            text_eaeu_DrugRegistrationDocCode.Size = new Size(417, 23);
            text_eaeu_DrugRegistrationDocCode.TabIndex = 60;
            text_eaeu_DrugRegistrationDocCode.TabStop = false;
            // 
            // label30
            // 
            label30.Location = new Point(6, 100);
            label30.Name = "label30";
            label30.Size = new Size(189, 24);
            label30.TabIndex = 59;
            label30.Tag = "";
            label30.Text = "Drug Registration Doc Code:";
            label30.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_DrugRegistrationDocName
            // 
            text_eaeu_DrugRegistrationDocName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_DrugRegistrationDocName.Location = new Point(201, 131);
            text_eaeu_DrugRegistrationDocName.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_DrugRegistrationDocName.Name = "text_eaeu_DrugRegistrationDocName";
            text_eaeu_DrugRegistrationDocName.ReadOnly = true;
            text_eaeu_DrugRegistrationDocName.Size = new Size(417, 23);
            text_eaeu_DrugRegistrationDocName.TabIndex = 62;
            text_eaeu_DrugRegistrationDocName.TabStop = false;
            // 
            // label31
            // 
            label31.Location = new Point(6, 131);
            label31.Name = "label31";
            label31.Size = new Size(189, 24);
            label31.TabIndex = 61;
            label31.Tag = "";
            label31.Text = "Drug Registration Doc Name:";
            label31.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_DrugRegistrationFileCode
            // 
            text_eaeu_DrugRegistrationFileCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_DrugRegistrationFileCode.Location = new Point(201, 162);
            text_eaeu_DrugRegistrationFileCode.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_DrugRegistrationFileCode.Name = "text_eaeu_DrugRegistrationFileCode";
            text_eaeu_DrugRegistrationFileCode.ReadOnly = true;
            text_eaeu_DrugRegistrationFileCode.Size = new Size(417, 23);
            text_eaeu_DrugRegistrationFileCode.TabIndex = 64;
            text_eaeu_DrugRegistrationFileCode.TabStop = false;
            // 
            // label32
            // 
            label32.Location = new Point(6, 162);
            label32.Name = "label32";
            label32.Size = new Size(189, 24);
            label32.TabIndex = 63;
            label32.Tag = "";
            label32.Text = "Drug Registration File Code:";
            label32.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_DrugRegistrationFileName
            // 
            text_eaeu_DrugRegistrationFileName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_DrugRegistrationFileName.Location = new Point(201, 193);
            text_eaeu_DrugRegistrationFileName.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_DrugRegistrationFileName.Name = "text_eaeu_DrugRegistrationFileName";
            text_eaeu_DrugRegistrationFileName.ReadOnly = true;
            text_eaeu_DrugRegistrationFileName.Size = new Size(417, 23);
            text_eaeu_DrugRegistrationFileName.TabIndex = 66;
            text_eaeu_DrugRegistrationFileName.TabStop = false;
            // 
            // label33
            // 
            label33.Location = new Point(6, 193);
            label33.Name = "label33";
            label33.Size = new Size(189, 24);
            label33.TabIndex = 65;
            label33.Tag = "";
            label33.Text = "Drug Registration File Name:";
            label33.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_DocCreationDate
            // 
            text_eaeu_DocCreationDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_DocCreationDate.Location = new Point(201, 224);
            text_eaeu_DocCreationDate.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_DocCreationDate.Name = "text_eaeu_DocCreationDate";
            text_eaeu_DocCreationDate.ReadOnly = true;
            text_eaeu_DocCreationDate.Size = new Size(417, 23);
            text_eaeu_DocCreationDate.TabIndex = 68;
            text_eaeu_DocCreationDate.TabStop = false;
            // 
            // label34
            // 
            label34.Location = new Point(6, 224);
            label34.Name = "label34";
            label34.Size = new Size(189, 24);
            label34.TabIndex = 67;
            label34.Tag = "";
            label34.Text = "Doc Creation Date:";
            label34.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_OperationAtribute
            // 
            text_eaeu_OperationAtribute.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_OperationAtribute.Location = new Point(199, 410);
            text_eaeu_OperationAtribute.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_OperationAtribute.Name = "text_eaeu_OperationAtribute";
            text_eaeu_OperationAtribute.ReadOnly = true;
            text_eaeu_OperationAtribute.Size = new Size(417, 23);
            text_eaeu_OperationAtribute.TabIndex = 80;
            text_eaeu_OperationAtribute.TabStop = false;
            // 
            // label35
            // 
            label35.Location = new Point(4, 410);
            label35.Name = "label35";
            label35.Size = new Size(189, 24);
            label35.TabIndex = 79;
            label35.Tag = "";
            label35.Text = "Operation Atribute:";
            label35.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_SubmissionSequence
            // 
            text_eaeu_SubmissionSequence.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_SubmissionSequence.Location = new Point(201, 379);
            text_eaeu_SubmissionSequence.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_SubmissionSequence.Name = "text_eaeu_SubmissionSequence";
            text_eaeu_SubmissionSequence.ReadOnly = true;
            text_eaeu_SubmissionSequence.Size = new Size(417, 23);
            text_eaeu_SubmissionSequence.TabIndex = 78;
            text_eaeu_SubmissionSequence.TabStop = false;
            // 
            // label36
            // 
            label36.Location = new Point(6, 379);
            label36.Name = "label36";
            label36.Size = new Size(189, 24);
            label36.TabIndex = 77;
            label36.Tag = "";
            label36.Text = "Submission Sequence:";
            label36.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_AnyDetails
            // 
            text_eaeu_AnyDetails.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_AnyDetails.Location = new Point(201, 348);
            text_eaeu_AnyDetails.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_AnyDetails.Name = "text_eaeu_AnyDetails";
            text_eaeu_AnyDetails.ReadOnly = true;
            text_eaeu_AnyDetails.Size = new Size(417, 23);
            text_eaeu_AnyDetails.TabIndex = 76;
            text_eaeu_AnyDetails.TabStop = false;
            // 
            // label37
            // 
            label37.Location = new Point(6, 348);
            label37.Name = "label37";
            label37.Size = new Size(189, 24);
            label37.TabIndex = 75;
            label37.Tag = "";
            label37.Text = "Any Details:";
            label37.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_DrugAttributeEnumText
            // 
            text_eaeu_DrugAttributeEnumText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_DrugAttributeEnumText.Location = new Point(201, 317);
            text_eaeu_DrugAttributeEnumText.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_DrugAttributeEnumText.Name = "text_eaeu_DrugAttributeEnumText";
            text_eaeu_DrugAttributeEnumText.ReadOnly = true;
            text_eaeu_DrugAttributeEnumText.Size = new Size(417, 23);
            text_eaeu_DrugAttributeEnumText.TabIndex = 74;
            text_eaeu_DrugAttributeEnumText.TabStop = false;
            // 
            // label38
            // 
            label38.Location = new Point(6, 317);
            label38.Name = "label38";
            label38.Size = new Size(189, 24);
            label38.TabIndex = 73;
            label38.Tag = "";
            label38.Text = "Drug Attribute Enum Text:";
            label38.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_BusinessEntityName
            // 
            text_eaeu_BusinessEntityName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_BusinessEntityName.Location = new Point(201, 286);
            text_eaeu_BusinessEntityName.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_BusinessEntityName.Name = "text_eaeu_BusinessEntityName";
            text_eaeu_BusinessEntityName.ReadOnly = true;
            text_eaeu_BusinessEntityName.Size = new Size(417, 23);
            text_eaeu_BusinessEntityName.TabIndex = 72;
            text_eaeu_BusinessEntityName.TabStop = false;
            // 
            // label39
            // 
            label39.Location = new Point(6, 286);
            label39.Name = "label39";
            label39.Size = new Size(189, 24);
            label39.TabIndex = 71;
            label39.Tag = "";
            label39.Text = "Business Entity Name:";
            label39.TextAlign = ContentAlignment.MiddleRight;
            // 
            // text_eaeu_DocValidityDate
            // 
            text_eaeu_DocValidityDate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            text_eaeu_DocValidityDate.Location = new Point(201, 255);
            text_eaeu_DocValidityDate.Margin = new Padding(3, 4, 3, 4);
            text_eaeu_DocValidityDate.Name = "text_eaeu_DocValidityDate";
            text_eaeu_DocValidityDate.ReadOnly = true;
            text_eaeu_DocValidityDate.Size = new Size(417, 23);
            text_eaeu_DocValidityDate.TabIndex = 70;
            text_eaeu_DocValidityDate.TabStop = false;
            // 
            // label40
            // 
            label40.Location = new Point(6, 255);
            label40.Name = "label40";
            label40.Size = new Size(189, 24);
            label40.TabIndex = 69;
            label40.Tag = "";
            label40.Text = "Doc Validity Date:";
            label40.TextAlign = ContentAlignment.MiddleRight;
            // 
            // Properties
            // 
            AutoScaleDimensions = new SizeF(7F, 17F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.Control;
            ClientSize = new Size(636, 771);
            Controls.Add(btn_Cancel);
            Controls.Add(panel_back);
            Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(3, 4, 3, 4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Properties";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Tag = "FrmDetail";
            Text = "Properties";
            Load += Properties_Load;
            cms_tool.ResumeLayout(false);
            panel_back.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tp_DocProperties.ResumeLayout(false);
            gb_Properties.ResumeLayout(false);
            gb_Properties.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            pl_language.ResumeLayout(false);
            pl_language.PerformLayout();
            pl_charset.ResumeLayout(false);
            pl_charset.PerformLayout();
            pl_description.ResumeLayout(false);
            pl_description.PerformLayout();
            group_keyword_show.ResumeLayout(false);
            tp_eCTD.ResumeLayout(false);
            gb_doc.ResumeLayout(false);
            gb_doc.PerformLayout();
            gb_cou.ResumeLayout(false);
            gb_cou.PerformLayout();
            gb_related.ResumeLayout(false);
            groupBox3.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            tp_eCTD_fc.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tp_EAEU.ResumeLayout(false);
            tp_EAEU.PerformLayout();
            ResumeLayout(false);

        }

        #endregion
        private TabControl tabControl;
        private TabPage tp_DocProperties;
        private GroupBox gb_Properties;
        private TabPage tp_eCTD;
        private GroupBox gb_cou;
        private TextBox text_Checksum;
        private Label lab_Checksum;
        private TextBox text_LifecycleStatus;
        private Label lab_LifecycleStatus;
        private TextBox text_FileSize;
        private Label lab_FileSize;
        private TextBox text_RelativePath;
        private Label lab_RelativePath;
        private TextBox text_AppPath;
        private Label lab_AppPath;
        private TextBox text_DocTitle;
        private Label lab_DocTitle;
        private TextBox text_SectionHeading;
        private Label lab_SectionHeading;
        private TextBox text_Sequence;
        private Label lab_Sequence;
        private TextBox text_cou_documentReference;
        private Label label4;
        private TextBox text_cou_statusCode;
        private Label label3;
        private TextBox text_cou_code;
        private Label label2;
        private TextBox text_cou_id;
        private Label label1;
        private GroupBox gb_doc;
        private TextBox text_doc_id;
        private Label label9;
        private TextBox text_doc_checkType;
        private Label label5;
        private TextBox text_doc_path;
        private Label label7;
        private TextBox text_doc_checkNum;
        private Label label6;
        private GroupBox groupBox3;
        private ListView lv_keyword;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private GroupBox groupBox2;
        private ListView lv_submissionReference;
        private ColumnHeader ch_submissionId;
        private Button btn_lifecycle;
        private Button btn_Cancel;
        private Label label8;
        private TextBox text_priorityNumber;
        private TextBox text_cou_codeSystem;
        private Label label10;
        private GroupBox gb_related;
        private ListView lv_realted;
        private ColumnHeader columnHeader3;
        private ContextMenuStrip cms_tool;
        private ToolStripMenuItem tsm_copy;
        private DBControls.DBPanel panel_back;
        private TextBox text_originalText;
        private Label lab_originalText;
        private ToolTip toolTip1;
        private TextBox text_doc_charset;
        private Label label12;
        private TextBox text_doc_mediaType;
        private Label label11;

        private TabPage tp_eCTD_fc;
        private GroupBox groupBox1;
        private TextBox text_fc_href;
        private Label label16;
        private TextBox text_fc_checksumType;
        private Label label21;
        private TextBox text_fc_checksum;
        private Label label20;
        private TextBox text_fc_modified;
        private Label lab_100;
        private TextBox text_fc_operation;
        private Label label17;
        private TextBox text_fc_lang;
        private Label label13;
        private TextBox text_fc_version;
        private Label label14;
        private TextBox text_fc_appVersion;
        private Label label19;
        private TextBox text_fc_id;
        private Label label15;
        private TextBox text_doc_description;
        private Label label24;
        private TextBox text_doc_thumbnail;
        private Label label23;
        private TextBox text_doc_language;
        private Label label25;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel pl_language;
        private TextBox text_language;
        private Label lab_language;
        private Panel pl_charset;
        private TextBox text_charset;
        private Label label22;
        private GroupBox group_keyword_show;
        private ListView lv_showKeyword;
        private ColumnHeader ch_showCode;
        private ColumnHeader ch_showDisplayName;
        private Panel pl_description;
        private TextBox text_description;
        private Label label18;
        private TabPage tp_EAEU;
        private TextBox text_eaeu_RegistrationFileIndicator;
        private Label label29;
        private TextBox text_eaeu_DocCreationDate;
        private Label label34;
        private TextBox text_eaeu_DrugRegistrationFileName;
        private Label label33;
        private TextBox text_eaeu_DrugRegistrationFileCode;
        private Label label32;
        private TextBox text_eaeu_DrugRegistrationDocName;
        private Label label31;
        private TextBox text_eaeu_DrugRegistrationDocCode;
        private Label label30;
        private TextBox text_eaeu_DocName;
        private Label label28;
        private TextBox text_eaeu_DocId;
        private Label label27;
        private TextBox text_eaeu_OperationAtribute;
        private Label label35;
        private TextBox text_eaeu_SubmissionSequence;
        private Label label36;
        private TextBox text_eaeu_AnyDetails;
        private Label label37;
        private TextBox text_eaeu_DrugAttributeEnumText;
        private Label label38;
        private TextBox text_eaeu_BusinessEntityName;
        private Label label39;
        private TextBox text_eaeu_DocValidityDate;
        private Label label40;

    }
}
