/*
 * The viewer's own message box, behind every CommonApi.ShowMessage call. The constructor takes
 * the buttons; SetCenterFlag and SetBtnText may then adjust the box; Show lays out the text beside
 * its icon, shows the box modally and leaves the answer in result. The affirmative button (OK, or
 * Yes for MessageBoxButtons.YesNo) gives DialogResult.OK, No gives DialogResult.No and Cancel
 * gives DialogResult.Cancel; closing the box with its close button leaves DialogResult.None.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;

namespace eCTDViewer4.DBForms
{
    public class DBMessageBox : Form
    {
        /// <summary>
        /// Widest the text may grow before it wraps, in pixels.
        /// </summary>
        private const int MaxTextWidth = 460;

        public DialogResult result = DialogResult.None;

        private readonly MessageBoxButtons buttons;
        /// <summary>
        /// Centres the text in its area; SetCenterFlag(false) aligns it to the left instead.
        /// </summary>
        private bool centerFlag = true;
        private Dictionary<MBButton, string> dic_btnText = null;

        private PictureBox pic_icon;
        private Label lab_msg;
        private Button btn_OK;
        private Button btn_No;
        private Button btn_Cancel;

        public DBMessageBox(MessageBoxButtons buttons)
        {
            this.buttons = buttons;
            InitializeComponent();
        }

        public void SetCenterFlag(bool centerFlag)
        {
            this.centerFlag = centerFlag;
        }

        /// <summary>
        /// Button captions to use instead of the translated defaults, keyed by button.
        /// </summary>
        public void SetBtnText(Dictionary<MBButton, string> dic_btnText)
        {
            this.dic_btnText = dic_btnText;
        }

        /// <summary>
        /// Shows the text with the icon modally; result holds the answer when this returns.
        /// </summary>
        public void Show(string text, MBIcon icon)
        {
            pic_icon.Image = GetIconImage(icon);
            lab_msg.Text = text;
            lab_msg.TextAlign = centerFlag ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;

            bool showNo = buttons == MessageBoxButtons.YesNo || buttons == MessageBoxButtons.YesNoCancel;
            bool showCancel = buttons == MessageBoxButtons.OKCancel || buttons == MessageBoxButtons.YesNoCancel;
            ECTDLanguages.UpdateDisplay(this, null);
            if (showNo)
            {
                btn_OK.Text = ECTDLanguages.GetShowInfo("str.Yes");
            }
            if (dic_btnText != null)
            {
                if (dic_btnText.ContainsKey(MBButton.OK))
                {
                    btn_OK.Text = dic_btnText[MBButton.OK];
                }
                if (dic_btnText.ContainsKey(MBButton.No))
                {
                    btn_No.Text = dic_btnText[MBButton.No];
                }
            }
            // Visible reads false until the box is shown, so the list says which buttons count.
            List<Button> shown = new List<Button> { btn_OK };
            btn_No.Visible = showNo;
            btn_Cancel.Visible = showCancel;
            if (showNo)
            {
                shown.Add(btn_No);
            }
            if (showCancel)
            {
                shown.Add(btn_Cancel);
            }

            LayoutBox(shown);
            ShowDialog();
        }

        private static Image GetIconImage(MBIcon icon)
        {
            switch (icon)
            {
                case MBIcon.Question:
                    return Resources.question;
                case MBIcon.Exclamation:
                case MBIcon.Warning:
                    return Resources.warning;
                default:
                    return Resources.information;
            }
        }

        /// <summary>
        /// Sizes the text to at most MaxTextWidth, makes the box fit it, and lines the visible
        /// buttons up from the right along the bottom edge, in the order given.
        /// </summary>
        private void LayoutBox(List<Button> shown)
        {
            Size textSize = TextRenderer.MeasureText(lab_msg.Text, lab_msg.Font, new Size(MaxTextWidth, 0), TextFormatFlags.WordBreak);
            int textWidth = Math.Max(textSize.Width + 10, 240);
            int textHeight = Math.Max(textSize.Height + 10, pic_icon.Height);
            lab_msg.SetBounds(pic_icon.Right + 12, 20, textWidth, textHeight);
            int buttonTop = lab_msg.Bottom + 20;
            this.ClientSize = new Size(lab_msg.Right + 20, buttonTop + btn_OK.Height + 12);

            int right = this.ClientSize.Width - 12;
            for (int i = shown.Count - 1; i >= 0; i--)
            {
                shown[i].Location = new Point(right - shown[i].Width, buttonTop);
                right = shown[i].Left - 8;
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            if (sender == btn_OK)
            {
                result = DialogResult.OK;
            }
            else if (sender == btn_No)
            {
                result = DialogResult.No;
            }
            else
            {
                result = DialogResult.Cancel;
            }
            Close();
        }

        private void InitializeComponent()
        {
            pic_icon = new PictureBox();
            lab_msg = new Label();
            btn_OK = new Button();
            btn_No = new Button();
            btn_Cancel = new Button();
            SuspendLayout();
            // pic_icon
            pic_icon.Location = new Point(20, 20);
            pic_icon.Name = "pic_icon";
            pic_icon.Size = new Size(40, 40);
            pic_icon.SizeMode = PictureBoxSizeMode.Zoom;
            pic_icon.TabStop = false;
            // lab_msg
            lab_msg.Name = "lab_msg";
            // btn_OK
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(85, 26);
            btn_OK.TabIndex = 0;
            btn_OK.Tag = "BtnOK";
            btn_OK.Text = "OK";
            btn_OK.Click += Button_Click;
            // btn_No
            btn_No.Name = "btn_No";
            btn_No.Size = new Size(85, 26);
            btn_No.TabIndex = 1;
            btn_No.Tag = "str.No";
            btn_No.Text = "No";
            btn_No.Click += Button_Click;
            // btn_Cancel
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(85, 26);
            btn_Cancel.TabIndex = 2;
            btn_Cancel.Tag = "BtnCancel";
            btn_Cancel.Text = "Cancel";
            btn_Cancel.Click += Button_Click;
            // DBMessageBox
            AcceptButton = btn_OK;
            Controls.Add(pic_icon);
            Controls.Add(lab_msg);
            Controls.Add(btn_OK);
            Controls.Add(btn_No);
            Controls.Add(btn_Cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "DBMessageBox";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = ECTDSettings.showViewerTitle;
            KeyUp += CommonApi.FormEscKeyUp;
            ResumeLayout(false);
        }
    }
}
