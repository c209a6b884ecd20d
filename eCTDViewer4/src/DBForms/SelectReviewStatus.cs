/*
 * A borderless pop-up for choosing which review statuses to filter on. On Load it ticks the boxes
 * already in RiViewerInfo.list_statusFilter when ReviewStatusType.CanFilterStatus allows it, and
 * the All box ticks or clears every other box. When the pointer leaves the pop-up, the ticked
 * statuses go into list_select, identified by their text, and the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms {
    /// <summary>
    /// Shows a fixed set of status check boxes in a borderless pop-up and turns the ticked ones
    /// into a list of their texts. The form's Load pre-ticks boxes, the All box's handler copies
    /// its own state to the rest, and every MouseLeave from the form, the panel or any box goes to
    /// one check that gathers the ticks and closes the form. The box texts are the keys throughout:
    /// they are compared with the saved filter on Load and copied into list_select on close.
    /// </summary>
    public class SelectReviewStatus : Form {
        private FlowLayoutPanel panel_back;
        private CheckBox ckb_All;
        private CheckBox ckb_ShowEmptySections;
        private CheckBox checkBox1;
        private CheckBox checkBox2;
        private CheckBox checkBox3;
        /// <summary>
        /// Filled only when the pop-up closes on mouse leave, and it is appended to but never
        /// cleared.
        /// </summary>
        public List<string> list_select = new List<string>();
        private IContainer components = null;

        public SelectReviewStatus() {
            InitializeComponent();
            // Each box forwards its MouseLeave as well, so leaving the pop-up from over a box also
            // reaches the close check.
            foreach (Control item in panel_back.Controls) {
                item.MouseLeave += new EventHandler(this.flowLayoutPanel1_MouseLeave);
            }
        }

        public void GetAllStatus() {
            foreach (Control item in panel_back.Controls) {
                CheckBox ckb = item as CheckBox;
                // The All box is skipped by its text, so list_select holds only real statuses. For
                // example, with All and three other boxes ticked, three texts are added.
                if (ckb.Checked && ckb.Text != "All") {
                    list_select.Add(ckb.Text);
                }
            }
        }

        /// <summary>
        /// Setting each box's Checked here triggers no further All handling, since only ckb_All is
        /// wired to this handler.
        /// </summary>
        private void ckb_All_CheckedChanged(object sender, EventArgs e) {
            // Boxes are found through panel_back.Controls, so any box added to the panel is
            // covered without changing this loop.
            foreach (Control item in panel_back.Controls) {
                CheckBox ckb = item as CheckBox;
                if (ckb.Text != "All") {
                    ckb.Checked = ckb_All.Checked;
                }
            }
        }

        private void MouseLeaveForm(Control control) {
            // MouseLeave also fires when the pointer moves from the panel onto one of its check
            // boxes. So the pop-up closes only when the pointer is really outside the control's
            // rectangle on screen.
            if (!RectangleToScreen(control.ClientRectangle).Contains(MousePosition)) {

                // Statuses are gathered before Close, so list_select is already filled when the
                // form closes.
                GetAllStatus();
                Close();
            }
        }
        private void flowLayoutPanel1_MouseLeave(object sender, EventArgs e) {
            // The panel's rectangle is used here. It is docked Fill at the origin, so it covers
            // the same area as the form.
            MouseLeaveForm(panel_back);
        }
        private void SelectReviewStatus_Load(object sender, EventArgs e) {
            if (ReviewStatusType.CanFilterStatus)
            {
                foreach (Control item in panel_back.Controls) //判断列表选中的是那几项
                {
                    CheckBox ckb = item as CheckBox;
                    // If the saved filter holds "All", ticking that box fires its handler, which
                    // ticks every other box too.
                    if (RiViewerInfo.list_statusFilter.Contains(ckb.Text)) {
                        ckb.Checked = true;
                    }
                }
            }
        }

        private void SelectReviewStatus_MouseLeave(object sender, EventArgs e) {
            MouseLeaveForm(this);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The order of the Controls.Add calls sets the top-down order of the boxes. It is also the
        /// order in which their texts go into list_select.
        /// </summary>
        private void InitializeComponent() {
            this.panel_back = new FlowLayoutPanel();
            this.ckb_All = new CheckBox();
            this.ckb_ShowEmptySections = new CheckBox();
            this.checkBox1 = new CheckBox();
            this.checkBox2 = new CheckBox();
            this.checkBox3 = new CheckBox();
            this.panel_back.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_back
            // 
            this.panel_back.BorderStyle = BorderStyle.FixedSingle;
            this.panel_back.Controls.Add(this.ckb_All);
            this.panel_back.Controls.Add(this.ckb_ShowEmptySections);
            this.panel_back.Controls.Add(this.checkBox1);
            this.panel_back.Controls.Add(this.checkBox2);
            this.panel_back.Controls.Add(this.checkBox3);
            this.panel_back.Dock = DockStyle.Fill;
            this.panel_back.FlowDirection = FlowDirection.TopDown;
            this.panel_back.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.panel_back.Location = new Point(0, 0);
            this.panel_back.Name = "panel_back";
            this.panel_back.Size = new Size(152, 141);
            this.panel_back.TabIndex = 23;
            this.panel_back.MouseLeave += new EventHandler(this.flowLayoutPanel1_MouseLeave);
            // 
            // ckb_All
            // 
            this.ckb_All.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ckb_All.Location = new Point(3, 3);
            this.ckb_All.Margin = new Padding(3, 3, 3, 0);
            this.ckb_All.Name = "ckb_All";
            this.ckb_All.Size = new Size(141, 30);
            this.ckb_All.TabIndex = 24;
            this.ckb_All.Tag = "cbAll1";
            this.ckb_All.Text = "All";
            this.ckb_All.UseVisualStyleBackColor = true;
            this.ckb_All.CheckedChanged += new EventHandler(this.ckb_All_CheckedChanged);
            // 
            // ckb_ShowEmptySections
            // 
            this.ckb_ShowEmptySections.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.ckb_ShowEmptySections.ImageAlign = ContentAlignment.MiddleLeft;
            this.ckb_ShowEmptySections.Location = new Point(3, 33);
            this.ckb_ShowEmptySections.Margin = new Padding(3, 0, 3, 0);
            this.ckb_ShowEmptySections.Name = "ckb_ShowEmptySections";
            this.ckb_ShowEmptySections.Size = new Size(125, 28);
            this.ckb_ShowEmptySections.TabIndex = 25;
            this.ckb_ShowEmptySections.Tag = "";
            this.ckb_ShowEmptySections.Text = "Not Reviewed";
            this.ckb_ShowEmptySections.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.ckb_ShowEmptySections.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox1.Image = eCTDViewer4.Properties.Resources.needAttention;
            this.checkBox1.ImageAlign = ContentAlignment.MiddleLeft;
            this.checkBox1.Location = new Point(3, 61);
            this.checkBox1.Margin = new Padding(3, 0, 3, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new Size(147, 28);
            this.checkBox1.TabIndex = 26;
            this.checkBox1.Tag = "";
            this.checkBox1.Text = "Need Attention";
            this.checkBox1.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox2.Image = eCTDViewer4.Properties.Resources.qcPass;
            this.checkBox2.ImageAlign = ContentAlignment.MiddleLeft;
            this.checkBox2.Location = new Point(3, 89);
            this.checkBox2.Margin = new Padding(3, 0, 3, 0);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new Size(147, 28);
            this.checkBox2.TabIndex = 27;
            this.checkBox2.Tag = "";
            this.checkBox2.Text = "Q.C. Pass";
            this.checkBox2.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.checkBox3.Image = eCTDViewer4.Properties.Resources.approved;
            this.checkBox3.ImageAlign = ContentAlignment.MiddleLeft;
            this.checkBox3.Location = new Point(156, 3);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new Size(117, 32);
            this.checkBox3.TabIndex = 28;
            this.checkBox3.Tag = "";
            this.checkBox3.Text = "Approved";
            this.checkBox3.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // SelectReviewStatus
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(152, 141);
            this.Controls.Add(this.panel_back);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "SelectReviewStatus";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "SelectReviewStatus";
            this.Load += new EventHandler(this.SelectReviewStatus_Load);
            this.MouseLeave += new EventHandler(this.SelectReviewStatus_MouseLeave);
            this.panel_back.ResumeLayout(false);
            this.panel_back.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
