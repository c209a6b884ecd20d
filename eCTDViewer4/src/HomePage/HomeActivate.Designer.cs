namespace eCTDViewer4.HomePage
{
    partial class HomeActivate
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomeActivate));
            this.pl_top = new System.Windows.Forms.Panel();
            this.picbox = new System.Windows.Forms.PictureBox();
            this.cbb_ChooseLanguage = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lab_msg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pl_info = new System.Windows.Forms.Panel();
            this.pl_web = new System.Windows.Forms.Panel();
            this.web_active = new System.Windows.Forms.WebBrowser();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pl_active = new System.Windows.Forms.Panel();
            this.pl_product = new System.Windows.Forms.Panel();
            this.lab_serial = new System.Windows.Forms.Label();
            this.lab_date = new System.Windows.Forms.Label();
            this.lab_License = new System.Windows.Forms.Label();
            this.lab_To = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_licenseKey = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_productStatus = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.Link_eula = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tp_online = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.text_SerialNumber = new System.Windows.Forms.TextBox();
            this.lab_SerialNumber = new System.Windows.Forms.Label();
            this.text_LKey = new System.Windows.Forms.TextBox();
            this.lab_LKey = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tp_offline = new System.Windows.Forms.TabPage();
            this.lab_company = new System.Windows.Forms.Label();
            this.btn_BrowseLF = new System.Windows.Forms.Button();
            this.lab_ImportLF = new System.Windows.Forms.Label();
            this.text_email = new System.Windows.Forms.TextBox();
            this.lab_Email = new System.Windows.Forms.Label();
            this.lab_LicensedTo = new System.Windows.Forms.Label();
            this.ckb_Agree = new System.Windows.Forms.CheckBox();
            this.btn_Activate = new System.Windows.Forms.Button();
            this.richText_Agree = new System.Windows.Forms.RichTextBox();
            this.pl_top.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pl_info.SuspendLayout();
            this.pl_web.SuspendLayout();
            this.pl_active.SuspendLayout();
            this.pl_product.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tp_online.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tp_offline.SuspendLayout();
            this.SuspendLayout();
            // 
            // pl_top
            // 
            this.pl_top.BackColor = System.Drawing.Color.White;
            this.pl_top.Controls.Add(this.picbox);
            this.pl_top.Controls.Add(this.cbb_ChooseLanguage);
            this.pl_top.Controls.Add(this.label4);
            this.pl_top.Controls.Add(this.lab_msg);
            this.pl_top.Controls.Add(this.pictureBox1);
            this.pl_top.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_top.Location = new System.Drawing.Point(0, 0);
            this.pl_top.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pl_top.Name = "pl_top";
            this.pl_top.Size = new System.Drawing.Size(1043, 160);
            this.pl_top.TabIndex = 33;
            // 
            // picbox
            // 
            this.picbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picbox.BackgroundImage = global::eCTDViewer4.Properties.Resources.LANG;
            this.picbox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.picbox.Location = new System.Drawing.Point(843, 54);
            this.picbox.Name = "picbox";
            this.picbox.Size = new System.Drawing.Size(24, 24);
            this.picbox.TabIndex = 8;
            this.picbox.TabStop = false;
            // 
            // cbb_ChooseLanguage
            // 
            this.cbb_ChooseLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbb_ChooseLanguage.BackColor = System.Drawing.Color.White;
            this.cbb_ChooseLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_ChooseLanguage.ForeColor = System.Drawing.Color.Black;
            this.cbb_ChooseLanguage.FormattingEnabled = true;
            this.cbb_ChooseLanguage.Items.AddRange(new object[] {
            "English",
            "Français",
            "Español",
            "简体中文",
            "繁體中文",
            "日本語"});
            this.cbb_ChooseLanguage.Location = new System.Drawing.Point(871, 52);
            this.cbb_ChooseLanguage.Name = "cbb_ChooseLanguage";
            this.cbb_ChooseLanguage.Size = new System.Drawing.Size(115, 27);
            this.cbb_ChooseLanguage.TabIndex = 7;
            this.cbb_ChooseLanguage.SelectedValueChanged += new System.EventHandler(this.cbb_ChooseLanguage_SelectedValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(71)))), ((int)(((byte)(42)))));
            this.label4.Location = new System.Drawing.Point(137, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(523, 45);
            this.label4.TabIndex = 2;
            this.label4.Text = "PRIRAVEL eCTD Viewer Activation";
            // 
            // lab_msg
            // 
            this.lab_msg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
|System.Windows.Forms.AnchorStyles.Left) 
|System.Windows.Forms.AnchorStyles.Right)));
            this.lab_msg.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_msg.Location = new System.Drawing.Point(53, 112);
            this.lab_msg.Name = "lab_msg";
            this.lab_msg.Size = new System.Drawing.Size(933, 35);
            this.lab_msg.TabIndex = 1;
            this.lab_msg.Tag = "lblActivationHint";
            this.lab_msg.Text = resources.GetString("lab_msg.Text");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImage = global::eCTDViewer4.Properties.Resources.PRIRAVEL_phoenix_Icon;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBox1.Location = new System.Drawing.Point(56, 26);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(75, 75);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // pl_info
            // 
            this.pl_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
|System.Windows.Forms.AnchorStyles.Left) 
|System.Windows.Forms.AnchorStyles.Right)));
            this.pl_info.Controls.Add(this.pl_web);
            this.pl_info.Controls.Add(this.splitter1);
            this.pl_info.Controls.Add(this.pl_active);
            this.pl_info.Location = new System.Drawing.Point(50, 160);
            this.pl_info.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pl_info.Name = "pl_info";
            this.pl_info.Size = new System.Drawing.Size(936, 525);
            this.pl_info.TabIndex = 34;
            // 
            // pl_web
            // 
            this.pl_web.Controls.Add(this.web_active);
            this.pl_web.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pl_web.Location = new System.Drawing.Point(585, 0);
            this.pl_web.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pl_web.Name = "pl_web";
            this.pl_web.Size = new System.Drawing.Size(351, 525);
            this.pl_web.TabIndex = 2;
            // 
            // web_active
            // 
            this.web_active.AllowWebBrowserDrop = false;
            this.web_active.Dock = System.Windows.Forms.DockStyle.Fill;
            this.web_active.IsWebBrowserContextMenuEnabled = false;
            this.web_active.Location = new System.Drawing.Point(0, 0);
            this.web_active.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.web_active.MinimumSize = new System.Drawing.Size(23, 25);
            this.web_active.Name = "web_active";
            this.web_active.Size = new System.Drawing.Size(351, 525);
            this.web_active.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.White;
            this.splitter1.Location = new System.Drawing.Point(580, 0);
            this.splitter1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitter1.MinSize = 400;
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 525);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // pl_active
            // 
            this.pl_active.BackColor = System.Drawing.Color.White;
            this.pl_active.Controls.Add(this.pl_product);
            this.pl_active.Controls.Add(this.Link_eula);
            this.pl_active.Controls.Add(this.label1);
            this.pl_active.Controls.Add(this.tabControl);
            this.pl_active.Controls.Add(this.ckb_Agree);
            this.pl_active.Controls.Add(this.btn_Activate);
            this.pl_active.Controls.Add(this.richText_Agree);
            this.pl_active.Dock = System.Windows.Forms.DockStyle.Left;
            this.pl_active.Location = new System.Drawing.Point(0, 0);
            this.pl_active.Margin = new System.Windows.Forms.Padding(5);
            this.pl_active.Name = "pl_active";
            this.pl_active.Size = new System.Drawing.Size(580, 525);
            this.pl_active.TabIndex = 0;
            // 
            // pl_product
            // 
            this.pl_product.Controls.Add(this.lab_serial);
            this.pl_product.Controls.Add(this.lab_date);
            this.pl_product.Controls.Add(this.lab_License);
            this.pl_product.Controls.Add(this.lab_To);
            this.pl_product.Controls.Add(this.label3);
            this.pl_product.Controls.Add(this.label5);
            this.pl_product.Controls.Add(this.lab_licenseKey);
            this.pl_product.Controls.Add(this.label6);
            this.pl_product.Controls.Add(this.lab_productStatus);
            this.pl_product.Controls.Add(this.label7);
            this.pl_product.Location = new System.Drawing.Point(9, 3);
            this.pl_product.Name = "pl_product";
            this.pl_product.Size = new System.Drawing.Size(560, 128);
            this.pl_product.TabIndex = 35;
            // 
            // lab_serial
            // 
            this.lab_serial.Location = new System.Drawing.Point(160, 50);
            this.lab_serial.Name = "lab_serial";
            this.lab_serial.Size = new System.Drawing.Size(398, 20);
            this.lab_serial.TabIndex = 31;
            this.lab_serial.Tag = "";
            this.lab_serial.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_date
            // 
            this.lab_date.Location = new System.Drawing.Point(160, 96);
            this.lab_date.Name = "lab_date";
            this.lab_date.Size = new System.Drawing.Size(398, 20);
            this.lab_date.TabIndex = 33;
            this.lab_date.Tag = "";
            this.lab_date.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lab_License
            // 
            this.lab_License.Location = new System.Drawing.Point(6, 4);
            this.lab_License.Name = "lab_License";
            this.lab_License.Size = new System.Drawing.Size(150, 20);
            this.lab_License.TabIndex = 0;
            this.lab_License.Tag = "lblProjectStatus";
            this.lab_License.Text = "Product Status:";
            this.lab_License.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_To
            // 
            this.lab_To.AutoEllipsis = true;
            this.lab_To.Location = new System.Drawing.Point(160, 73);
            this.lab_To.Name = "lab_To";
            this.lab_To.Size = new System.Drawing.Size(395, 20);
            this.lab_To.TabIndex = 32;
            this.lab_To.Tag = "";
            this.lab_To.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 20);
            this.label3.TabIndex = 25;
            this.label3.Tag = "lblLicenseKEY";
            this.label3.Text = "License Key:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(150, 20);
            this.label5.TabIndex = 26;
            this.label5.Tag = "lblserial";
            this.label5.Text = "Serial Number:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_licenseKey
            // 
            this.lab_licenseKey.Location = new System.Drawing.Point(160, 27);
            this.lab_licenseKey.Name = "lab_licenseKey";
            this.lab_licenseKey.Size = new System.Drawing.Size(398, 20);
            this.lab_licenseKey.TabIndex = 30;
            this.lab_licenseKey.Tag = "";
            this.lab_licenseKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(150, 20);
            this.label6.TabIndex = 27;
            this.label6.Tag = "lbLicenseInfo";
            this.label6.Text = "Licensed to:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_productStatus
            // 
            this.lab_productStatus.Location = new System.Drawing.Point(160, 4);
            this.lab_productStatus.Name = "lab_productStatus";
            this.lab_productStatus.Size = new System.Drawing.Size(398, 20);
            this.lab_productStatus.TabIndex = 29;
            this.lab_productStatus.Tag = "str.ps.Activated";
            this.lab_productStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 20);
            this.label7.TabIndex = 28;
            this.label7.Tag = "lbExpiration";
            this.label7.Text = "Expiration Date:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Link_eula
            // 
            this.Link_eula.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Link_eula.AutoSize = true;
            this.Link_eula.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Link_eula.LinkColor = System.Drawing.Color.RoyalBlue;
            this.Link_eula.Location = new System.Drawing.Point(7, 486);
            this.Link_eula.Name = "Link_eula";
            this.Link_eula.Size = new System.Drawing.Size(74, 19);
            this.Link_eula.TabIndex = 32;
            this.Link_eula.TabStop = true;
            this.Link_eula.Tag = "lblSaveEULA";
            this.Link_eula.Text = "Save EULA";
            this.Link_eula.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.Link_eula_LinkClicked);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(0, 444);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(637, 1);
            this.label1.TabIndex = 31;
            // 
            // tabControl
            // 
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tp_online);
            this.tabControl.Controls.Add(this.tp_offline);
            this.tabControl.Location = new System.Drawing.Point(9, 132);
            this.tabControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(565, 183);
            this.tabControl.TabIndex = 30;
            // 
            // tp_online
            // 
            this.tp_online.Controls.Add(this.panel1);
            this.tp_online.Controls.Add(this.label2);
            this.tp_online.Location = new System.Drawing.Point(4, 28);
            this.tp_online.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tp_online.Name = "tp_online";
            this.tp_online.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tp_online.Size = new System.Drawing.Size(557, 151);
            this.tp_online.TabIndex = 0;
            this.tp_online.Tag = "ts1";
            this.tp_online.Text = "Online Activation";
            this.tp_online.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.text_SerialNumber);
            this.panel1.Controls.Add(this.lab_SerialNumber);
            this.panel1.Controls.Add(this.text_LKey);
            this.panel1.Controls.Add(this.lab_LKey);
            this.panel1.Location = new System.Drawing.Point(3, 70);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(544, 76);
            this.panel1.TabIndex = 9;
            // 
            // text_SerialNumber
            // 
            this.text_SerialNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.text_SerialNumber.Location = new System.Drawing.Point(157, 44);
            this.text_SerialNumber.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.text_SerialNumber.Name = "text_SerialNumber";
            this.text_SerialNumber.Size = new System.Drawing.Size(325, 26);
            this.text_SerialNumber.TabIndex = 10;
            // 
            // lab_SerialNumber
            // 
            this.lab_SerialNumber.Location = new System.Drawing.Point(29, 44);
            this.lab_SerialNumber.Name = "lab_SerialNumber";
            this.lab_SerialNumber.Size = new System.Drawing.Size(121, 30);
            this.lab_SerialNumber.TabIndex = 9;
            this.lab_SerialNumber.Tag = "lbLAutoNumber";
            this.lab_SerialNumber.Text = "Serial Number:";
            this.lab_SerialNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_LKey
            // 
            this.text_LKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.text_LKey.ForeColor = System.Drawing.Color.Gray;
            this.text_LKey.Location = new System.Drawing.Point(157, 8);
            this.text_LKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.text_LKey.Name = "text_LKey";
            this.text_LKey.Size = new System.Drawing.Size(325, 26);
            this.text_LKey.TabIndex = 8;
            this.text_LKey.Text = "XXXX-XXXX-XXXX-XXXX-XXXX";
            this.text_LKey.Enter += new System.EventHandler(this.text_LKey_Enter);
            this.text_LKey.Leave += new System.EventHandler(this.text_LKey_Leave);
            // 
            // lab_LKey
            // 
            this.lab_LKey.Location = new System.Drawing.Point(29, 8);
            this.lab_LKey.Name = "lab_LKey";
            this.lab_LKey.Size = new System.Drawing.Size(121, 30);
            this.lab_LKey.TabIndex = 7;
            this.lab_LKey.Tag = "lbLKey";
            this.lab_LKey.Text = "License Key:";
            this.lab_LKey.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(3, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(537, 65);
            this.label2.TabIndex = 8;
            this.label2.Tag = "lbPrivacy";
            this.label2.Text = "Your computer must be connected to the Internet to activate the software. No pers" +
    "onal information, except those typically transmitted by a web browser, is collec" +
    "ted during the activation process.";
            // 
            // tp_offline
            // 
            this.tp_offline.Controls.Add(this.lab_company);
            this.tp_offline.Controls.Add(this.btn_BrowseLF);
            this.tp_offline.Controls.Add(this.lab_ImportLF);
            this.tp_offline.Controls.Add(this.text_email);
            this.tp_offline.Controls.Add(this.lab_Email);
            this.tp_offline.Controls.Add(this.lab_LicensedTo);
            this.tp_offline.Location = new System.Drawing.Point(4, 28);
            this.tp_offline.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tp_offline.Name = "tp_offline";
            this.tp_offline.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tp_offline.Size = new System.Drawing.Size(557, 151);
            this.tp_offline.TabIndex = 1;
            this.tp_offline.Tag = "ts2";
            this.tp_offline.Text = "Offline Activation";
            this.tp_offline.UseVisualStyleBackColor = true;
            // 
            // lab_company
            // 
            this.lab_company.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_company.AutoEllipsis = true;
            this.lab_company.Location = new System.Drawing.Point(186, 109);
            this.lab_company.Name = "lab_company";
            this.lab_company.Size = new System.Drawing.Size(365, 30);
            this.lab_company.TabIndex = 29;
            this.lab_company.Tag = "";
            this.lab_company.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_BrowseLF
            // 
            this.btn_BrowseLF.AutoSize = true;
            this.btn_BrowseLF.BackColor = System.Drawing.Color.White;
            this.btn_BrowseLF.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_BrowseLF.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_BrowseLF.Location = new System.Drawing.Point(186, 14);
            this.btn_BrowseLF.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_BrowseLF.Name = "btn_BrowseLF";
            this.btn_BrowseLF.Size = new System.Drawing.Size(160, 33);
            this.btn_BrowseLF.TabIndex = 28;
            this.btn_BrowseLF.Tag = "btnBrowseLF";
            this.btn_BrowseLF.Text = "Import License File";
            this.btn_BrowseLF.UseVisualStyleBackColor = false;
            this.btn_BrowseLF.Click += new System.EventHandler(this.btn_BrowseLF_Click);
            // 
            // lab_ImportLF
            // 
            this.lab_ImportLF.Location = new System.Drawing.Point(5, 16);
            this.lab_ImportLF.Name = "lab_ImportLF";
            this.lab_ImportLF.Size = new System.Drawing.Size(170, 30);
            this.lab_ImportLF.TabIndex = 27;
            this.lab_ImportLF.Tag = "lbImportLF";
            this.lab_ImportLF.Text = "1. Click the button to ";
            this.lab_ImportLF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // text_email
            // 
            this.text_email.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.text_email.Location = new System.Drawing.Point(186, 63);
            this.text_email.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.text_email.Name = "text_email";
            this.text_email.Size = new System.Drawing.Size(332, 26);
            this.text_email.TabIndex = 26;
            // 
            // lab_Email
            // 
            this.lab_Email.Location = new System.Drawing.Point(2, 62);
            this.lab_Email.Name = "lab_Email";
            this.lab_Email.Size = new System.Drawing.Size(170, 30);
            this.lab_Email.TabIndex = 25;
            this.lab_Email.Tag = "lbEmail";
            this.lab_Email.Text = "2. Your email address:";
            this.lab_Email.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_LicensedTo
            // 
            this.lab_LicensedTo.Location = new System.Drawing.Point(13, 107);
            this.lab_LicensedTo.Name = "lab_LicensedTo";
            this.lab_LicensedTo.Size = new System.Drawing.Size(163, 30);
            this.lab_LicensedTo.TabIndex = 23;
            this.lab_LicensedTo.Tag = "lbLicensedTo";
            this.lab_LicensedTo.Text = "Licensed to: ";
            this.lab_LicensedTo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckb_Agree
            // 
            this.ckb_Agree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ckb_Agree.AutoSize = true;
            this.ckb_Agree.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckb_Agree.Location = new System.Drawing.Point(7, 454);
            this.ckb_Agree.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.ckb_Agree.Name = "ckb_Agree";
            this.ckb_Agree.Size = new System.Drawing.Size(329, 23);
            this.ckb_Agree.TabIndex = 29;
            this.ckb_Agree.Tag = "cbAgree";
            this.ckb_Agree.Text = "I agree with the End-user License Agreement.";
            this.ckb_Agree.UseVisualStyleBackColor = true;
            // 
            // btn_Activate
            // 
            this.btn_Activate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Activate.AutoSize = true;
            this.btn_Activate.BackColor = System.Drawing.Color.White;
            this.btn_Activate.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.btn_Activate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btn_Activate.Location = new System.Drawing.Point(478, 482);
            this.btn_Activate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Activate.Name = "btn_Activate";
            this.btn_Activate.Size = new System.Drawing.Size(91, 33);
            this.btn_Activate.TabIndex = 27;
            this.btn_Activate.Tag = "BtnActivate";
            this.btn_Activate.Text = "Activate";
            this.btn_Activate.UseVisualStyleBackColor = false;
            this.btn_Activate.Click += new System.EventHandler(this.btn_Activate_Click);
            // 
            // richText_Agree
            // 
            this.richText_Agree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left) 
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.richText_Agree.BackColor = System.Drawing.Color.White;
            this.richText_Agree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richText_Agree.DetectUrls = false;
            this.richText_Agree.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richText_Agree.Location = new System.Drawing.Point(9, 320);
            this.richText_Agree.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.richText_Agree.Name = "richText_Agree";
            this.richText_Agree.ReadOnly = true;
            this.richText_Agree.Size = new System.Drawing.Size(564, 128);
            this.richText_Agree.TabIndex = 26;
            this.richText_Agree.Text = "";
            // 
            // HomeActivate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pl_info);
            this.Controls.Add(this.pl_top);
            this.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "HomeActivate";
            this.Size = new System.Drawing.Size(1043, 694);
            this.Load += new System.EventHandler(this.HomeActivate_Load);
            this.pl_top.ResumeLayout(false);
            this.pl_top.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pl_info.ResumeLayout(false);
            this.pl_web.ResumeLayout(false);
            this.pl_active.ResumeLayout(false);
            this.pl_active.PerformLayout();
            this.pl_product.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tp_online.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tp_offline.ResumeLayout(false);
            this.tp_offline.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Panel pl_top;
        private System.Windows.Forms.Panel pl_info;
        private System.Windows.Forms.Panel pl_web;
        private System.Windows.Forms.WebBrowser web_active;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pl_active;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tp_online;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox text_SerialNumber;
        private System.Windows.Forms.Label lab_SerialNumber;
        private System.Windows.Forms.TextBox text_LKey;
        private System.Windows.Forms.Label lab_LKey;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tp_offline;
        private System.Windows.Forms.Label lab_company;
        private System.Windows.Forms.Button btn_BrowseLF;
        private System.Windows.Forms.Label lab_ImportLF;
        private System.Windows.Forms.TextBox text_email;
        private System.Windows.Forms.Label lab_Email;
        private System.Windows.Forms.Label lab_LicensedTo;
        private System.Windows.Forms.CheckBox ckb_Agree;
        private System.Windows.Forms.Button btn_Activate;
        private System.Windows.Forms.RichTextBox richText_Agree;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lab_msg;
        private System.Windows.Forms.LinkLabel Link_eula;
        private System.Windows.Forms.Panel pl_product;
        private System.Windows.Forms.Label lab_serial;
        private System.Windows.Forms.Label lab_date;
        private System.Windows.Forms.Label lab_License;
        private System.Windows.Forms.Label lab_To;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lab_licenseKey;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_productStatus;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbb_ChooseLanguage;
        private System.Windows.Forms.PictureBox picbox;
    }
}
