namespace eCTDViewer4.DBSettingsForm
{
    partial class DBTabPage_Language
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.text_StartupPageAddr = new System.Windows.Forms.TextBox();
            this.lb_Addr = new System.Windows.Forms.Label();
            this.btn_RestoreDefault = new System.Windows.Forms.Button();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.label18 = new System.Windows.Forms.Label();
            this.cbb_ChooseLanguage = new System.Windows.Forms.ComboBox();
            this.btn_ApplyLang = new System.Windows.Forms.Button();
            this.ucL_TableTitle1 = new UCL_TableTitle();
            this.ucL_TableTitle2 = new UCL_TableTitle();
            this.label2 = new System.Windows.Forms.Label();
            this.pl_NodeTiteLang = new DBControls.DBPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.cbb_TN = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbb_SG = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.cbb_WHO = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.cbb_WA = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.cbb_UA = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cbb_ZA = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.cbb_US = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.cbb_TW = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.cbb_TH = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbb_KR = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.cbb_JP = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbb_JO = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cbb_GCC = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbb_EU = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cbb_EAEU = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbb_CN = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbb_CH = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbb_CA = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbb_AU = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel7.SuspendLayout();
            this.pl_NodeTiteLang.SuspendLayout();
            this.SuspendLayout();
            // 
            // text_StartupPageAddr
            // 
            this.text_StartupPageAddr.BackColor = System.Drawing.Color.White;
            this.text_StartupPageAddr.Location = new System.Drawing.Point(87, 467);
            this.text_StartupPageAddr.Name = "text_StartupPageAddr";
            this.text_StartupPageAddr.ReadOnly = true;
            this.text_StartupPageAddr.Size = new System.Drawing.Size(375, 23);
            this.text_StartupPageAddr.TabIndex = 5;
            this.text_StartupPageAddr.Visible = false;
            // 
            // lb_Addr
            // 
            this.lb_Addr.Location = new System.Drawing.Point(2, 467);
            this.lb_Addr.Name = "lb_Addr";
            this.lb_Addr.Size = new System.Drawing.Size(79, 23);
            this.lb_Addr.TabIndex = 4;
            this.lb_Addr.Tag = "lbAddr";
            this.lb_Addr.Text = "Address:";
            this.lb_Addr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lb_Addr.Visible = false;
            // 
            // btn_RestoreDefault
            // 
            this.btn_RestoreDefault.BackColor = System.Drawing.Color.White;
            this.btn_RestoreDefault.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_RestoreDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_RestoreDefault.Location = new System.Drawing.Point(468, 465);
            this.btn_RestoreDefault.Name = "btn_RestoreDefault";
            this.btn_RestoreDefault.Size = new System.Drawing.Size(115, 26);
            this.btn_RestoreDefault.TabIndex = 3;
            this.btn_RestoreDefault.Tag = "BtnRestoreDefault";
            this.btn_RestoreDefault.Text = "&Restore Default\r\n";
            this.btn_RestoreDefault.UseVisualStyleBackColor = false;
            this.btn_RestoreDefault.Visible = false;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.Controls.Add(this.label18);
            this.flowLayoutPanel7.Controls.Add(this.cbb_ChooseLanguage);
            this.flowLayoutPanel7.Controls.Add(this.btn_ApplyLang);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(23, 37);
            this.flowLayoutPanel7.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(590, 33);
            this.flowLayoutPanel7.TabIndex = 0;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(3, 6);
            this.label18.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(134, 17);
            this.label18.TabIndex = 2;
            this.label18.Tag = "lblAppLang";
            this.label18.Text = "Application Language";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbb_ChooseLanguage
            // 
            this.cbb_ChooseLanguage.BackColor = System.Drawing.Color.White;
            this.cbb_ChooseLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ChooseLanguage.FormattingEnabled = true;
            this.cbb_ChooseLanguage.Items.AddRange(new object[] {
            "English",
            "Français",
            "Español",
            @"简体中文",
            @"繁體中文",
            @"日本語"});
            this.cbb_ChooseLanguage.Location = new System.Drawing.Point(143, 3);
            this.cbb_ChooseLanguage.Name = "cbb_ChooseLanguage";
            this.cbb_ChooseLanguage.Size = new System.Drawing.Size(115, 25);
            this.cbb_ChooseLanguage.TabIndex = 1;
            // 
            // btn_ApplyLang
            // 
            this.btn_ApplyLang.AutoSize = true;
            this.btn_ApplyLang.BackColor = System.Drawing.SystemColors.Control;
            this.btn_ApplyLang.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_ApplyLang.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_ApplyLang.Location = new System.Drawing.Point(266, 3);
            this.btn_ApplyLang.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            this.btn_ApplyLang.Name = "btn_ApplyLang";
            this.btn_ApplyLang.Size = new System.Drawing.Size(80, 26);
            this.btn_ApplyLang.TabIndex = 2;
            this.btn_ApplyLang.Tag = "BtnApplyLang";
            this.btn_ApplyLang.Text = "&Apply";
            this.btn_ApplyLang.UseVisualStyleBackColor = false;
            this.btn_ApplyLang.Click += new System.EventHandler(this.btn_ApplyLang_Click);
            // 
            // ucL_TableTitle1
            // 
            this.ucL_TableTitle1.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle1.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle1.Location = new System.Drawing.Point(0, 418);
            this.ucL_TableTitle1.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle1.Name = "ucL_TableTitle1";
            this.ucL_TableTitle1.Size = new System.Drawing.Size(680, 30);
            this.ucL_TableTitle1.TabIndex = 9;
            this.ucL_TableTitle1.TabStop = false;
            this.ucL_TableTitle1.TitleTag = "gbHomepage";
            this.ucL_TableTitle1.TitleText = "Startup Page";
            this.ucL_TableTitle1.Visible = false;
            // 
            // ucL_TableTitle2
            // 
            this.ucL_TableTitle2.BackColor = System.Drawing.Color.White;
            this.ucL_TableTitle2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ucL_TableTitle2.Location = new System.Drawing.Point(0, 3);
            this.ucL_TableTitle2.Margin = new System.Windows.Forms.Padding(4);
            this.ucL_TableTitle2.Name = "ucL_TableTitle2";
            this.ucL_TableTitle2.Size = new System.Drawing.Size(680, 30);
            this.ucL_TableTitle2.TabIndex = 10;
            this.ucL_TableTitle2.TabStop = false;
            this.ucL_TableTitle2.TitleTag = "GBLanguages";
            this.ucL_TableTitle2.TitleText = "Language";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(415, 17);
            this.label2.TabIndex = 12;
            this.label2.Tag = "grpNodeTiteLang";
            this.label2.Text = "Section Title Language (Reopen application/submission to take effect)";
            // 
            // pl_NodeTiteLang
            // 
            this.pl_NodeTiteLang.Controls.Add(this.label3);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_TN);
            this.pl_NodeTiteLang.Controls.Add(this.label1);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_SG);
            this.pl_NodeTiteLang.Controls.Add(this.label25);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_WHO);
            this.pl_NodeTiteLang.Controls.Add(this.label24);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_WA);
            this.pl_NodeTiteLang.Controls.Add(this.label23);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_UA);
            this.pl_NodeTiteLang.Controls.Add(this.label19);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_ZA);
            this.pl_NodeTiteLang.Controls.Add(this.label20);
            this.pl_NodeTiteLang.Controls.Add(this.label2);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_US);
            this.pl_NodeTiteLang.Controls.Add(this.label21);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_TW);
            this.pl_NodeTiteLang.Controls.Add(this.label22);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_TH);
            this.pl_NodeTiteLang.Controls.Add(this.label13);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_KR);
            this.pl_NodeTiteLang.Controls.Add(this.label14);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_JP);
            this.pl_NodeTiteLang.Controls.Add(this.label15);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_JO);
            this.pl_NodeTiteLang.Controls.Add(this.label16);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_GCC);
            this.pl_NodeTiteLang.Controls.Add(this.label17);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_EU);
            this.pl_NodeTiteLang.Controls.Add(this.label12);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_EAEU);
            this.pl_NodeTiteLang.Controls.Add(this.label11);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_CN);
            this.pl_NodeTiteLang.Controls.Add(this.label10);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_CH);
            this.pl_NodeTiteLang.Controls.Add(this.label9);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_CA);
            this.pl_NodeTiteLang.Controls.Add(this.label7);
            this.pl_NodeTiteLang.Controls.Add(this.cbb_AU);
            this.pl_NodeTiteLang.Location = new System.Drawing.Point(22, 74);
            this.pl_NodeTiteLang.Name = "pl_NodeTiteLang";
            this.pl_NodeTiteLang.Size = new System.Drawing.Size(652, 195);
            this.pl_NodeTiteLang.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(257, 120);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 23);
            this.label3.TabIndex = 70;
            this.label3.Tag = "";
            this.label3.Text = "TN";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_TN
            // 
            this.cbb_TN.BackColor = System.Drawing.Color.White;
            this.cbb_TN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_TN.Enabled = false;
            this.cbb_TN.FormattingEnabled = true;
            this.cbb_TN.Items.AddRange(new object[] {
            "English"});
            this.cbb_TN.Location = new System.Drawing.Point(296, 118);
            this.cbb_TN.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_TN.Name = "cbb_TN";
            this.cbb_TN.Size = new System.Drawing.Size(88, 25);
            this.cbb_TN.TabIndex = 69;
            this.cbb_TN.Tag = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 120);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 23);
            this.label1.TabIndex = 68;
            this.label1.Tag = "";
            this.label1.Text = "SG";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_SG
            // 
            this.cbb_SG.BackColor = System.Drawing.Color.White;
            this.cbb_SG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_SG.Enabled = false;
            this.cbb_SG.FormattingEnabled = true;
            this.cbb_SG.Items.AddRange(new object[] {
            "English"});
            this.cbb_SG.Location = new System.Drawing.Point(42, 118);
            this.cbb_SG.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_SG.Name = "cbb_SG";
            this.cbb_SG.Size = new System.Drawing.Size(88, 25);
            this.cbb_SG.TabIndex = 67;
            this.cbb_SG.Tag = "";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(257, 156);
            this.label25.Margin = new System.Windows.Forms.Padding(0);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(39, 23);
            this.label25.TabIndex = 66;
            this.label25.Tag = "";
            this.label25.Text = "WHO";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_WHO
            // 
            this.cbb_WHO.BackColor = System.Drawing.Color.White;
            this.cbb_WHO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_WHO.Enabled = false;
            this.cbb_WHO.FormattingEnabled = true;
            this.cbb_WHO.Items.AddRange(new object[] {
            "English"});
            this.cbb_WHO.Location = new System.Drawing.Point(296, 154);
            this.cbb_WHO.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_WHO.Name = "cbb_WHO";
            this.cbb_WHO.Size = new System.Drawing.Size(88, 25);
            this.cbb_WHO.TabIndex = 65;
            this.cbb_WHO.Tag = "";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(130, 156);
            this.label24.Margin = new System.Windows.Forms.Padding(0);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(39, 23);
            this.label24.TabIndex = 64;
            this.label24.Tag = "";
            this.label24.Text = "WA";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_WA
            // 
            this.cbb_WA.BackColor = System.Drawing.Color.White;
            this.cbb_WA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_WA.Enabled = false;
            this.cbb_WA.FormattingEnabled = true;
            this.cbb_WA.Items.AddRange(new object[] {
            "English"});
            this.cbb_WA.Location = new System.Drawing.Point(169, 154);
            this.cbb_WA.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_WA.Name = "cbb_WA";
            this.cbb_WA.Size = new System.Drawing.Size(88, 25);
            this.cbb_WA.TabIndex = 63;
            this.cbb_WA.Tag = "";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(511, 120);
            this.label23.Margin = new System.Windows.Forms.Padding(0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(39, 23);
            this.label23.TabIndex = 62;
            this.label23.Tag = "";
            this.label23.Text = "UA";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_UA
            // 
            this.cbb_UA.BackColor = System.Drawing.Color.White;
            this.cbb_UA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_UA.Enabled = false;
            this.cbb_UA.FormattingEnabled = true;
            this.cbb_UA.Items.AddRange(new object[] {
            "English"});
            this.cbb_UA.Location = new System.Drawing.Point(550, 118);
            this.cbb_UA.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_UA.Name = "cbb_UA";
            this.cbb_UA.Size = new System.Drawing.Size(88, 25);
            this.cbb_UA.TabIndex = 61;
            this.cbb_UA.Tag = "";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(384, 156);
            this.label19.Margin = new System.Windows.Forms.Padding(0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(39, 23);
            this.label19.TabIndex = 60;
            this.label19.Tag = "";
            this.label19.Text = "ZA";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_ZA
            // 
            this.cbb_ZA.BackColor = System.Drawing.Color.White;
            this.cbb_ZA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ZA.Enabled = false;
            this.cbb_ZA.FormattingEnabled = true;
            this.cbb_ZA.Items.AddRange(new object[] {
            "English"});
            this.cbb_ZA.Location = new System.Drawing.Point(423, 154);
            this.cbb_ZA.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_ZA.Name = "cbb_ZA";
            this.cbb_ZA.Size = new System.Drawing.Size(88, 25);
            this.cbb_ZA.TabIndex = 15;
            this.cbb_ZA.Tag = "";
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(3, 156);
            this.label20.Margin = new System.Windows.Forms.Padding(0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(39, 23);
            this.label20.TabIndex = 58;
            this.label20.Tag = "";
            this.label20.Text = "US";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_US
            // 
            this.cbb_US.BackColor = System.Drawing.Color.White;
            this.cbb_US.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_US.Enabled = false;
            this.cbb_US.FormattingEnabled = true;
            this.cbb_US.Items.AddRange(new object[] {
            "English"});
            this.cbb_US.Location = new System.Drawing.Point(42, 154);
            this.cbb_US.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_US.Name = "cbb_US";
            this.cbb_US.Size = new System.Drawing.Size(88, 25);
            this.cbb_US.TabIndex = 14;
            this.cbb_US.Tag = "";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(384, 120);
            this.label21.Margin = new System.Windows.Forms.Padding(0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 23);
            this.label21.TabIndex = 56;
            this.label21.Tag = "";
            this.label21.Text = "TW";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_TW
            // 
            this.cbb_TW.BackColor = System.Drawing.Color.White;
            this.cbb_TW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_TW.FormattingEnabled = true;
            this.cbb_TW.Items.AddRange(new object[] {
            "English",
            "繁體中文"});
            this.cbb_TW.Location = new System.Drawing.Point(423, 118);
            this.cbb_TW.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_TW.Name = "cbb_TW";
            this.cbb_TW.Size = new System.Drawing.Size(88, 25);
            this.cbb_TW.TabIndex = 13;
            this.cbb_TW.Tag = "";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(130, 120);
            this.label22.Margin = new System.Windows.Forms.Padding(0);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(39, 23);
            this.label22.TabIndex = 54;
            this.label22.Tag = "";
            this.label22.Text = "TH";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_TH
            // 
            this.cbb_TH.BackColor = System.Drawing.Color.White;
            this.cbb_TH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_TH.Enabled = false;
            this.cbb_TH.FormattingEnabled = true;
            this.cbb_TH.Items.AddRange(new object[] {
            "English"});
            this.cbb_TH.Location = new System.Drawing.Point(169, 118);
            this.cbb_TH.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_TH.Name = "cbb_TH";
            this.cbb_TH.Size = new System.Drawing.Size(88, 25);
            this.cbb_TH.TabIndex = 12;
            this.cbb_TH.Tag = "";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(511, 84);
            this.label13.Margin = new System.Windows.Forms.Padding(0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(39, 23);
            this.label13.TabIndex = 52;
            this.label13.Tag = "";
            this.label13.Text = "KR";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_KR
            // 
            this.cbb_KR.BackColor = System.Drawing.Color.White;
            this.cbb_KR.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_KR.FormattingEnabled = true;
            this.cbb_KR.Items.AddRange(new object[] {
            "English",
            "한국어"});
            this.cbb_KR.Location = new System.Drawing.Point(550, 82);
            this.cbb_KR.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_KR.Name = "cbb_KR";
            this.cbb_KR.Size = new System.Drawing.Size(88, 25);
            this.cbb_KR.TabIndex = 11;
            this.cbb_KR.Tag = "";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(384, 84);
            this.label14.Margin = new System.Windows.Forms.Padding(0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(39, 23);
            this.label14.TabIndex = 50;
            this.label14.Tag = "";
            this.label14.Text = "JP";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_JP
            // 
            this.cbb_JP.BackColor = System.Drawing.Color.White;
            this.cbb_JP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_JP.Enabled = false;
            this.cbb_JP.FormattingEnabled = true;
            this.cbb_JP.Items.AddRange(new object[] {
            "日本語"});
            this.cbb_JP.Location = new System.Drawing.Point(423, 82);
            this.cbb_JP.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_JP.Name = "cbb_JP";
            this.cbb_JP.Size = new System.Drawing.Size(88, 25);
            this.cbb_JP.TabIndex = 10;
            this.cbb_JP.Tag = "";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(257, 84);
            this.label15.Margin = new System.Windows.Forms.Padding(0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(39, 23);
            this.label15.TabIndex = 48;
            this.label15.Tag = "";
            this.label15.Text = "JO";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_JO
            // 
            this.cbb_JO.BackColor = System.Drawing.Color.White;
            this.cbb_JO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_JO.Enabled = false;
            this.cbb_JO.FormattingEnabled = true;
            this.cbb_JO.Items.AddRange(new object[] {
            "English"});
            this.cbb_JO.Location = new System.Drawing.Point(296, 82);
            this.cbb_JO.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_JO.Name = "cbb_JO";
            this.cbb_JO.Size = new System.Drawing.Size(88, 25);
            this.cbb_JO.TabIndex = 9;
            this.cbb_JO.Tag = "";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(130, 84);
            this.label16.Margin = new System.Windows.Forms.Padding(0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(39, 23);
            this.label16.TabIndex = 46;
            this.label16.Tag = "";
            this.label16.Text = "GCC";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_GCC
            // 
            this.cbb_GCC.BackColor = System.Drawing.Color.White;
            this.cbb_GCC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_GCC.Enabled = false;
            this.cbb_GCC.FormattingEnabled = true;
            this.cbb_GCC.Items.AddRange(new object[] {
            "English"});
            this.cbb_GCC.Location = new System.Drawing.Point(169, 82);
            this.cbb_GCC.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_GCC.Name = "cbb_GCC";
            this.cbb_GCC.Size = new System.Drawing.Size(88, 25);
            this.cbb_GCC.TabIndex = 8;
            this.cbb_GCC.Tag = "";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(3, 84);
            this.label17.Margin = new System.Windows.Forms.Padding(0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(39, 23);
            this.label17.TabIndex = 44;
            this.label17.Tag = "";
            this.label17.Text = "EU";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_EU
            // 
            this.cbb_EU.BackColor = System.Drawing.Color.White;
            this.cbb_EU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_EU.Enabled = false;
            this.cbb_EU.FormattingEnabled = true;
            this.cbb_EU.Items.AddRange(new object[] {
            "English"});
            this.cbb_EU.Location = new System.Drawing.Point(42, 82);
            this.cbb_EU.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_EU.Name = "cbb_EU";
            this.cbb_EU.Size = new System.Drawing.Size(88, 25);
            this.cbb_EU.TabIndex = 7;
            this.cbb_EU.Tag = "";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(511, 48);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(39, 23);
            this.label12.TabIndex = 42;
            this.label12.Tag = "";
            this.label12.Text = "EAEU";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_EAEU
            // 
            this.cbb_EAEU.BackColor = System.Drawing.Color.White;
            this.cbb_EAEU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_EAEU.Enabled = false;
            this.cbb_EAEU.FormattingEnabled = true;
            this.cbb_EAEU.Items.AddRange(new object[] {
            "pусский"});
            this.cbb_EAEU.Location = new System.Drawing.Point(550, 46);
            this.cbb_EAEU.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_EAEU.Name = "cbb_EAEU";
            this.cbb_EAEU.Size = new System.Drawing.Size(88, 25);
            this.cbb_EAEU.TabIndex = 6;
            this.cbb_EAEU.Tag = "";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(384, 48);
            this.label11.Margin = new System.Windows.Forms.Padding(0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(39, 23);
            this.label11.TabIndex = 40;
            this.label11.Tag = "";
            this.label11.Text = "CN";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_CN
            // 
            this.cbb_CN.BackColor = System.Drawing.Color.White;
            this.cbb_CN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_CN.FormattingEnabled = true;
            this.cbb_CN.Items.AddRange(new object[] {
            "English",
            "简体中文"});
            this.cbb_CN.Location = new System.Drawing.Point(423, 46);
            this.cbb_CN.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_CN.Name = "cbb_CN";
            this.cbb_CN.Size = new System.Drawing.Size(88, 25);
            this.cbb_CN.TabIndex = 5;
            this.cbb_CN.Tag = "";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(257, 48);
            this.label10.Margin = new System.Windows.Forms.Padding(0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(39, 23);
            this.label10.TabIndex = 38;
            this.label10.Tag = "";
            this.label10.Text = "CH";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_CH
            // 
            this.cbb_CH.BackColor = System.Drawing.Color.White;
            this.cbb_CH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_CH.Enabled = false;
            this.cbb_CH.FormattingEnabled = true;
            this.cbb_CH.Items.AddRange(new object[] {
            "English"});
            this.cbb_CH.Location = new System.Drawing.Point(296, 46);
            this.cbb_CH.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_CH.Name = "cbb_CH";
            this.cbb_CH.Size = new System.Drawing.Size(88, 25);
            this.cbb_CH.TabIndex = 4;
            this.cbb_CH.Tag = "";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(130, 48);
            this.label9.Margin = new System.Windows.Forms.Padding(0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 23);
            this.label9.TabIndex = 36;
            this.label9.Tag = "";
            this.label9.Text = "CA";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_CA
            // 
            this.cbb_CA.BackColor = System.Drawing.Color.White;
            this.cbb_CA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_CA.Enabled = false;
            this.cbb_CA.FormattingEnabled = true;
            this.cbb_CA.Items.AddRange(new object[] {
            "English"});
            this.cbb_CA.Location = new System.Drawing.Point(169, 46);
            this.cbb_CA.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_CA.Name = "cbb_CA";
            this.cbb_CA.Size = new System.Drawing.Size(88, 25);
            this.cbb_CA.TabIndex = 3;
            this.cbb_CA.Tag = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(3, 48);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(39, 23);
            this.label7.TabIndex = 34;
            this.label7.Tag = "";
            this.label7.Text = "AU";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbb_AU
            // 
            this.cbb_AU.BackColor = System.Drawing.Color.White;
            this.cbb_AU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_AU.Enabled = false;
            this.cbb_AU.FormattingEnabled = true;
            this.cbb_AU.Items.AddRange(new object[] {
            "English"});
            this.cbb_AU.Location = new System.Drawing.Point(42, 46);
            this.cbb_AU.Margin = new System.Windows.Forms.Padding(0);
            this.cbb_AU.Name = "cbb_AU";
            this.cbb_AU.Size = new System.Drawing.Size(88, 25);
            this.cbb_AU.TabIndex = 2;
            this.cbb_AU.Tag = "";
            // 
            // DBTabPage_Language
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pl_NodeTiteLang);
            this.Controls.Add(this.ucL_TableTitle2);
            this.Controls.Add(this.ucL_TableTitle1);
            this.Controls.Add(this.flowLayoutPanel7);
            this.Controls.Add(this.text_StartupPageAddr);
            this.Controls.Add(this.lb_Addr);
            this.Controls.Add(this.btn_RestoreDefault);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DBTabPage_Language";
            this.Size = new System.Drawing.Size(680, 540);
            this.Load += new System.EventHandler(this.DBTabPage_General_Load);
            this.flowLayoutPanel7.ResumeLayout(false);
            this.flowLayoutPanel7.PerformLayout();
            this.pl_NodeTiteLang.ResumeLayout(false);
            this.pl_NodeTiteLang.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox text_StartupPageAddr;
        private System.Windows.Forms.Label lb_Addr;
        private System.Windows.Forms.Button btn_RestoreDefault;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cbb_ChooseLanguage;
        private System.Windows.Forms.Button btn_ApplyLang;
        private UCL_TableTitle ucL_TableTitle1;
        private UCL_TableTitle ucL_TableTitle2;
        private System.Windows.Forms.Label label2;
        private DBControls.DBPanel pl_NodeTiteLang;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cbb_ZA;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cbb_US;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cbb_TW;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cbb_TH;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbb_KR;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox cbb_JP;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cbb_JO;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox cbb_GCC;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cbb_EU;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbb_EAEU;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbb_CN;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbb_CH;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbb_CA;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbb_AU;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox cbb_WHO;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox cbb_WA;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox cbb_UA;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbb_SG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbb_TN;
    }
}
