/*
 * Confirmation asked before a document is opened in an unusual way: a PDF whose path is too long
 * for a tab (CheckFormType.LongPath) or a hyperlink target that is an orphan file, referenced by
 * no context of use (CheckFormType.OpenOrphanedFile). OK sets result to DialogResult.OK; Cancel
 * or closing leaves DialogResult.None. With "Do not ask again" ticked, OK also switches the
 * matching setting (ConfigParam.OpenLongPath or AlertOrphan) off and saves the configuration; the
 * display settings page can switch it on again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;

namespace eCTDViewer4.DBForms
{
    public class DBMessageCheck : Form
    {
        public DialogResult result = DialogResult.None;

        /// <summary>
        /// Chooses both the message text in the constructor and the setting that OK turns off. Both
        /// places test only for LongPath, so any other value behaves as OpenOrphanedFile.
        /// </summary>
        private readonly CheckFormType checkType;

        private PictureBox pic_icon;
        private Label lab_msg;
        private CheckBox ckb_notAsk;
        private Button btn_OK;
        private Button btn_Cancel;

        public DBMessageCheck(CheckFormType checkType)
        {
            this.checkType = checkType;
            InitializeComponent();
            // The text is set only after InitializeComponent has created lab_msg; the designer
            // gives it no text.
            lab_msg.Text = checkType == CheckFormType.LongPath
                ? "The path of this PDF file is longer than 260 characters, so it is opened with the default PDF program. Do you want to open it?"
                : "The hyperlink target is an orphan document: it is not referenced in the submission. Do you want to open it?";
        }

        private void DBMessageCheck_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            result = DialogResult.OK;
            // A setting changes only when OK is pressed with the box ticked; ticking the box and
            // then cancelling changes nothing.
            if (ckb_notAsk.Checked)
            {
                if (checkType == CheckFormType.LongPath)
                {
                    ECTDSettings.configParam.OpenLongPath = false;
                }
                else
                {
                    ECTDSettings.configParam.AlertOrphan = false;
                }
                // The configuration is saved at once, before the dialog closes, rather than being
                // left only in memory.
                CommonApi.SaveConfig();
            }
            Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            pic_icon = new PictureBox();
            lab_msg = new Label();
            ckb_notAsk = new CheckBox();
            btn_OK = new Button();
            btn_Cancel = new Button();
            SuspendLayout();
            // pic_icon
            pic_icon.Image = Resources.question;
            pic_icon.Location = new Point(20, 20);
            pic_icon.Name = "pic_icon";
            pic_icon.Size = new Size(40, 40);
            pic_icon.SizeMode = PictureBoxSizeMode.Zoom;
            pic_icon.TabStop = false;
            // lab_msg
            lab_msg.Location = new Point(72, 20);
            lab_msg.Name = "lab_msg";
            lab_msg.Size = new Size(380, 60);
            // ckb_notAsk
            ckb_notAsk.AutoSize = true;
            ckb_notAsk.Location = new Point(72, 90);
            ckb_notAsk.Name = "ckb_notAsk";
            ckb_notAsk.TabIndex = 2;
            ckb_notAsk.Text = "Do not ask again";
            ckb_notAsk.UseVisualStyleBackColor = true;
            // btn_OK
            btn_OK.Location = new Point(276, 124);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(85, 26);
            btn_OK.TabIndex = 0;
            btn_OK.Tag = "BtnOK";
            btn_OK.Text = "OK";
            btn_OK.Click += btn_OK_Click;
            // btn_Cancel
            btn_Cancel.Location = new Point(367, 124);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(85, 26);
            btn_Cancel.TabIndex = 1;
            btn_Cancel.Tag = "BtnCancel";
            btn_Cancel.Text = "Cancel";
            btn_Cancel.Click += btn_Cancel_Click;
            // DBMessageCheck
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            ClientSize = new Size(464, 162);
            Controls.Add(pic_icon);
            Controls.Add(lab_msg);
            Controls.Add(ckb_notAsk);
            Controls.Add(btn_OK);
            Controls.Add(btn_Cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DBMessageCheck";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = ECTDSettings.showViewerTitle;
            Load += DBMessageCheck_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
