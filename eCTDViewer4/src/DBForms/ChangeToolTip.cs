/*
 * Note shown when a link or list row points at a tree node that the current view hides because
 * it is no longer current. It offers to switch to the cumulative view; doing so reloads the trees
 * through Main.ChangeViewType and then selects the node again with Main.FocusTreeViewNode, using
 * the tree name, key and sequence it was created with. Main keeps the open note in ctt and closes
 * it through CloseToolTip before another node is focused. degree names the kind of note; the one
 * kind the viewer raises is ChangeTool.ShowActiveDegree.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;

namespace eCTDViewer4.DBForms
{
    public class ChangeToolTip : Form
    {
        private readonly string treeViewName;
        private readonly int degree;
        private readonly string key;
        private readonly string viewFlag;

        private PictureBox pic_icon;
        private Label lab_msg;
        private Button btn_change;
        private Button btn_Close;

        public ChangeToolTip(string treeViewName, int degree, string key, string viewFlag)
        {
            this.treeViewName = treeViewName;
            this.degree = degree;
            this.key = key;
            this.viewFlag = viewFlag;
            InitializeComponent();
        }

        public void CloseToolTip()
        {
            Close();
        }

        private void ChangeToolTip_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
        }

        private void btn_change_Click(object sender, EventArgs e)
        {
            Close();
            ECTDSettings.viewType = ViewType.Cumulative;
            Main.mainForm.ChangeViewType();
            Main.FocusTreeViewNode(treeViewName, key, viewFlag);
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            pic_icon = new PictureBox();
            lab_msg = new Label();
            btn_change = new Button();
            btn_Close = new Button();
            SuspendLayout();
            // pic_icon
            pic_icon.Image = Resources.information;
            pic_icon.Location = new Point(20, 20);
            pic_icon.Name = "pic_icon";
            pic_icon.Size = new Size(40, 40);
            pic_icon.SizeMode = PictureBoxSizeMode.Zoom;
            pic_icon.TabStop = false;
            // lab_msg
            lab_msg.Location = new Point(72, 20);
            lab_msg.Name = "lab_msg";
            lab_msg.Size = new Size(360, 50);
            lab_msg.Text = "This item is not current, so the current view does not show it. It is shown in the cumulative view.";
            // btn_change
            btn_change.Location = new Point(141, 84);
            btn_change.Name = "btn_change";
            btn_change.Size = new Size(200, 26);
            btn_change.TabIndex = 0;
            btn_change.Tag = "msg.mainunit.mi.to.cumulative.view";
            btn_change.Text = "Switch to Cumulative View";
            btn_change.Click += btn_change_Click;
            // btn_Close
            btn_Close.Location = new Point(347, 84);
            btn_Close.Name = "btn_Close";
            btn_Close.Size = new Size(85, 26);
            btn_Close.TabIndex = 1;
            btn_Close.Tag = "btnClose";
            btn_Close.Text = "&Close";
            btn_Close.Click += btn_Close_Click;
            // ChangeToolTip
            AcceptButton = btn_change;
            CancelButton = btn_Close;
            ClientSize = new Size(444, 122);
            Controls.Add(pic_icon);
            Controls.Add(lab_msg);
            Controls.Add(btn_change);
            Controls.Add(btn_Close);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ChangeToolTip";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = ECTDSettings.showViewerTitle;
            Load += ChangeToolTip_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
