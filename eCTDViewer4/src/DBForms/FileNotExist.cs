/*
 * Modal notice that a document's file is missing, shown by CommonApi.OpenFileNotFound outside
 * Riviewer mode. It shows the translated "file not found" text above the full path, which sits in
 * a read-only box so it can be selected and copied. OK or Escape closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;

namespace eCTDViewer4.DBForms
{
    public class FileNotExist : Form
    {
        private PictureBox pic_icon;
        private Label lab_msg;
        /// <summary>
        /// The box is multiline with a vertical scroll bar, so a long path wraps and can be
        /// scrolled instead of being cut off.
        /// </summary>
        private TextBox text_path;
        private Button btn_OK;

        public FileNotExist(string path)
        {
            InitializeComponent();
            // This must come after InitializeComponent, because text_path is null until that
            // method creates it.
            text_path.Text = path;
        }

        private void FileNotExist_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
            // The label gets its text only here, from the translation key, after UpdateDisplay has
            // run.
            lab_msg.Text = ECTDLanguages.GetShowInfo("msg.mainunit.file.not.found");
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            pic_icon = new PictureBox();
            lab_msg = new Label();
            text_path = new TextBox();
            btn_OK = new Button();
            SuspendLayout();
            // pic_icon
            pic_icon.Image = Resources.warning;
            pic_icon.Location = new Point(20, 20);
            pic_icon.Name = "pic_icon";
            pic_icon.Size = new Size(40, 40);
            pic_icon.SizeMode = PictureBoxSizeMode.Zoom;
            pic_icon.TabStop = false;
            // lab_msg
            lab_msg.Location = new Point(72, 20);
            lab_msg.Name = "lab_msg";
            lab_msg.Size = new Size(440, 24);
            // text_path
            text_path.Location = new Point(72, 50);
            text_path.Multiline = true;
            text_path.Name = "text_path";
            text_path.ReadOnly = true;
            text_path.ScrollBars = ScrollBars.Vertical;
            text_path.Size = new Size(440, 60);
            text_path.TabIndex = 1;
            // btn_OK
            btn_OK.Location = new Point(427, 124);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(85, 26);
            btn_OK.TabIndex = 0;
            btn_OK.Tag = "BtnOK";
            btn_OK.Text = "OK";
            btn_OK.Click += btn_OK_Click;
            // FileNotExist
            AcceptButton = btn_OK;
            ClientSize = new Size(524, 162);
            Controls.Add(pic_icon);
            Controls.Add(lab_msg);
            Controls.Add(text_path);
            Controls.Add(btn_OK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FileNotExist";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = ECTDSettings.showViewerTitle;
            KeyUp += CommonApi.FormEscKeyUp;
            Load += FileNotExist_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
