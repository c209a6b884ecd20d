/*
 * Tells the user which licensed regions are allowed and that the opened region is not, with the
 * support address shown as a clickable link. The constructor builds the controls, then ShowMsg
 * joins three localized strings and splits the text around the address into three labels that flow
 * side by side in one panel. Clicking the middle label starts a mailto request, and OK closes the
 * form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;

namespace eCTDViewer4.DBForms
{
    public class ShowEmailMsg : Form
    {
        #region 参数

        /// <summary>
        /// Rosetta邮箱
        /// </summary>
        const string rosettaEmail = "support@vendor.example";

        #endregion 参数

        private Button btn_OK;
        private PictureBox pictureBox;
        private FlowLayoutPanel panel_layout;
        private Label lab_front;
        private LinkLabel lab_email;
        private Label lab_after;
        private IContainer components = null;

        public ShowEmailMsg(string region)
        {
            // Must run first, because ShowMsg writes to the labels created here.
            InitializeComponent();
            ShowMsg(region);
        }

        private void ShowEmailMsg_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
            // KeyPreview, set in InitializeComponent, lets the form receive key presses before its
            // child controls do.
            KeyUp += CommonApi.FormEscKeyUp;
        }

        /// <summary>
        /// 显示信息
        /// </summary>
        /// <param name="region"></param>
        private void ShowMsg(string region)
        {
            try
            {
                Text = ECTDSettings.showViewerTitle;
                // The region list is upper-cased with NEES restored, so "eu,nees" becomes
                // "EU,NeeS".
                var str = string.Format(ECTDLanguages.GetShowInfo("msg.region.authorized"), LicenseApi.licenseDat.RegionAuth.ToUpper().Replace("NEES", "NeeS")) + Environment.NewLine + string.Format(ECTDLanguages.GetShowInfo("msg.region.not.authorized"), region) + Environment.NewLine + ECTDLanguages.GetShowInfo("msg.mainunit.china.email");
                // If the address is absent from the text, IndexOf gives -1 and Substring throws.
                // The empty catch swallows this, and the labels keep their blank placeholders.
                var strFront = str.Substring(0, str.IndexOf(rosettaEmail));
                var strAfter = str.Substring(str.IndexOf(rosettaEmail) + rosettaEmail.Length);
                lab_front.Text = strFront;
                lab_email.Text = rosettaEmail;
                lab_after.Text = strAfter;
            }
            catch
            { }
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lab_email_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("mailto:" + rosettaEmail);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ShowEmailMsg));
            btn_OK = new Button();
            pictureBox = new PictureBox();
            panel_layout = new FlowLayoutPanel();
            lab_front = new Label();
            lab_email = new LinkLabel();
            lab_after = new Label();
            ((ISupportInitialize)pictureBox).BeginInit();
            panel_layout.SuspendLayout();
            SuspendLayout();
            // btn_OK
            btn_OK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btn_OK.BackColor = SystemColors.Control;
            btn_OK.FlatAppearance.BorderColor = Color.Silver;
            btn_OK.FlatStyle = FlatStyle.System;
            btn_OK.Location = new Point(249, 142);
            btn_OK.Margin = new Padding(3, 4, 3, 4);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(85, 26);
            btn_OK.TabIndex = 32;
            btn_OK.Tag = "btnOK";
            btn_OK.Text = "OK";
            btn_OK.UseVisualStyleBackColor = false;
            btn_OK.Click += btn_OK_Click;
            // pictureBox
            pictureBox.BackgroundImage = Resources.remind_y;
            pictureBox.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox.Location = new Point(12, 28);
            pictureBox.Margin = new Padding(3, 4, 3, 4);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(48, 48);
            pictureBox.TabIndex = 33;
            pictureBox.TabStop = false;
            // panel_layout
            panel_layout.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel_layout.Controls.Add(lab_front);
            panel_layout.Controls.Add(lab_email);
            panel_layout.Controls.Add(lab_after);
            panel_layout.Font = new Font("微软雅黑", 10f);
            panel_layout.Location = new Point(66, 12);
            panel_layout.Name = "panel_layout";
            panel_layout.Size = new Size(486, 123);
            panel_layout.TabIndex = 34;
            // lab_front
            lab_front.AutoSize = true;
            lab_front.Location = new Point(3, 0);
            lab_front.Name = "lab_front";
            lab_front.Size = new Size(17, 20);
            lab_front.TabIndex = 0;
            lab_front.Text = "  ";
            // lab_email
            lab_email.AutoSize = true;
            lab_email.Location = new Point(26, 0);
            lab_email.Name = "lab_email";
            lab_email.Size = new Size(17, 20);
            lab_email.TabIndex = 1;
            lab_email.TabStop = true;
            lab_email.Text = "  ";
            lab_email.LinkClicked += lab_email_LinkClicked;
            // lab_after
            lab_after.AutoSize = true;
            lab_after.Location = new Point(49, 0);
            lab_after.Name = "lab_after";
            lab_after.Size = new Size(0, 20);
            lab_after.TabIndex = 2;
            // ShowEmailMsg
            AutoScaleDimensions = new SizeF(7f, 17f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(564, 176);
            Controls.Add(panel_layout);
            Controls.Add(btn_OK);
            Controls.Add(pictureBox);
            Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Margin = new Padding(4);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ShowEmailMsg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ShowEmailMsg";
            Load += ShowEmailMsg_Load;
            ((ISupportInitialize)pictureBox).EndInit();
            panel_layout.ResumeLayout(false);
            panel_layout.PerformLayout();
            ResumeLayout(false);
        }
    }
}
