/*
 * Welcome page with three rounded entry cards whose icons hand off to Home.homePage when clicked.
 * Hovering a card or any of its children outlines that card in red, turns the other two gray and
 * moves a shared indicator image beside it. Moving onto the surrounding panel hides the indicator
 * again. Each resize of the scrolling panel spreads the cards evenly and recentres the title
 * block. Card identity comes from control names containing "open", "discover" or "setting".
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.Properties;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace eCTDViewer4.HomePage
{
    /// <summary>
    /// Panel whose only painting is a rounded outline drawn in its current ForeColor, which is how
    /// the hover handlers recolour it.
    /// </summary>
    public class RoundedPanel : Panel
    {
        /// <summary>
        /// The designer overrides this default with 60 for the open and discover cards and 50 for
        /// the settings card.
        /// </summary>
        public int CornerRadius { get; set; } = 10;
        protected override void OnPaint(PaintEventArgs e)
        {
            // The outline is inset by the margins, so a 300x300 panel with margins of 3 gets the
            // rectangle (3,3,294,294).
            int realW = this.Width - this.Margin.Left - this.Margin.Right;
            int realH = this.Height - this.Margin.Top - this.Margin.Bottom;
            Rectangle rect = new Rectangle(this.Margin.Left, this.Margin.Top, realW, realH);
            // The using blocks dispose the path and pen after each paint, as both are created
            // again on every OnPaint call.
            using (GraphicsPath path = CreateRound(rect, CornerRadius))
            {
                //抗锯齿  
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                //设置画笔属性（前景色，宽1）并绘制路径  
                using (Pen p = new Pen(this.ForeColor, 1))
                {
                    // The pen colour is read from ForeColor at paint time, so a card shows a new
                    // colour only when it is next painted.
                    e.Graphics.DrawPath(p, path);
                }
            }
        }
        /// <summary>
        /// AddArc takes a bounding square of side radius, so each corner bends with half of
        /// CornerRadius. Because all segments go into one GraphicsPath figure, any gap between a
        /// line end and the next arc start is joined by a straight segment.
        /// </summary>
        private GraphicsPath CreateRound(Rectangle rect, int radius)
        {
            //创建矩形路径对象  
            GraphicsPath path = new GraphicsPath();
            // With the open card's radius of 60 and rect (3,3,294,294), this line runs from x 33
            // to 237, the first arc's box starts at (237,3), and the last arc ends at (33,3),
            // where this line began.
            path.AddLine(rect.Left + radius / 2, rect.Top, rect.Right - radius, rect.Top);
            path.AddArc(rect.Right - radius, rect.Top, radius, radius, 270, 90);
            path.AddLine(rect.Right, rect.Top + radius, rect.Right, rect.Bottom - radius);
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            path.AddLine(rect.Right - radius, rect.Bottom, rect.Left + radius, rect.Bottom);
            path.AddArc(rect.Left, rect.Bottom - radius, radius, radius, 90, 90);
            path.AddLine(rect.Left, rect.Top + radius, rect.Left, rect.Bottom - radius);
            path.AddArc(rect.Left, rect.Top, radius, radius, 180, 90);
            return path;
        }
    }

    public class HomeGuid : UserControl
    {
        private Label lab_title;
        private PictureBox pic_logo;
        /// <summary>
        /// Indicator image shared by all three cards. It is a child of the UserControl itself, so
        /// scrolling pl_black does not move it.
        /// </summary>
        private PictureBox pic_image;
        /// <summary>
        /// Scrolling host panel for the title block and the three cards; its Resize drives the
        /// layout in pl_black_Resize.
        /// </summary>
        private Panel pl_black;
        private RoundedPanel rpl_setting;
        private RoundedPanel rpl_discover;
        private RoundedPanel rpl_open;
        private PictureBox img_setting;
        private PictureBox img_discover;
        private Label lab_open;
        private Label msg_open;
        private PictureBox img_open;
        private Label lab_setting;
        private Label msg_setting;
        private Label lab_discover;
        private Label msg_discover;
        private DBControls.DBPanel pl_title;

        /// <summary>
        /// Allowance used when centring pl_title in pl_black_Resize; half of it shifts the title
        /// right of true centre.
        /// </summary>
        int rightWidth = 20;// 主页左右侧之和的预计宽度

        public HomeGuid()
        {
            InitializeComponent();
            // This must follow InitializeComponent, because it walks the cards' Controls
            // collections, which are empty until the designer code adds the labels and icons.
            InitializeEventHandlers();
        }

        private void HomeGuid_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this);////设置语言文本
        }

        /// <summary>
        /// Only the children get MouseEnter here, since the designer wires the cards to both
        /// events. Moving from a card onto one of its labels or icons fires the card's MouseLeave,
        /// and the child's MouseEnter then restores the highlight. A child maps to its card because
        /// its name contains the same word.
        /// </summary>
        private void InitializeEventHandlers()
        {//batch bind event to the page
            // Only children present at construction get the handler, so a control added to a card
            // later would not restore the highlight.
            foreach (Control control in rpl_open.Controls)
            {
                control.MouseEnter += rpl_MouseEnter;
            }
            foreach (Control control in rpl_discover.Controls)
            {
                control.MouseEnter += rpl_MouseEnter;
            }
            foreach (Control control in rpl_setting.Controls)
            {
                control.MouseEnter += rpl_MouseEnter;
            }
        }

        private void rpl_MouseEnter(object sender, EventArgs e)
        {
            // All three outlines go gray first, so at most one card is red after the checks below.
            rpl_open.ForeColor = Color.Gray;
            rpl_discover.ForeColor = Color.Gray;
            rpl_setting.ForeColor = Color.Gray;
            // Indicator heights are fixed in this control's coordinates because pic_image sits on
            // the UserControl, not inside pl_black. The open card keeps the default of 20.
            int y = 20;
            // The checks run in the order open, discover, setting, and the first name that matches
            // decides the card. A name that matches none leaves all cards gray but still shows the
            // indicator at y 20.
            string controlName = (sender as Control).Name;
            if (controlName.ContainsString("open"))
            {
                rpl_open.ForeColor = Color.Red;
            }
            else if (controlName.ContainsString("discover"))
            {
                y = 125;
                rpl_discover.ForeColor = Color.Red;
            }
            else if (controlName.ContainsString("setting"))
            {
                y = 235;
                rpl_setting.ForeColor = Color.Red;
            }
            // Only the vertical position changes. The indicator keeps its current left, which is 3
            // in the designer.
            pic_image.Location = new Point(pic_image.Left, y);
            pic_image.Visible = true;
        }
        private void rpl_MouseLeave(object sender, EventArgs e)
        {
            // When called from pl_black_MouseEnter, the sender is pl_black, whose name matches no
            // card, so only the indicator is hidden.
            string controlName = (sender as Control).Name;
            if (controlName.ContainsString("open"))
            {
                rpl_open.ForeColor = Color.Gray;
            }
            else if (controlName.ContainsString("discover"))
            {
                rpl_discover.ForeColor = Color.Gray;
            }
            else if (controlName.ContainsString("setting"))
            {
                rpl_setting.ForeColor = Color.Gray;
            }
            // The indicator is hidden on every call, even when the pointer moves from a card onto
            // its own child. The child's MouseEnter then shows it again at the same height.
            pic_image.Visible = false;
        }

        private void pl_black_Resize(object sender, EventArgs e)
        {
            // With the designer sizes, a 1010-wide panel and three 300-pixel cards give space =
            // 110/6 = 18. That places the cards at x 36, 354 and 672 and leaves 38 pixels on the
            // right. Narrower panels, or a space under 2, leave the cards where they were.
            int totalWidth = rpl_open.Width * 3;
            if (pl_black.Width >= totalWidth)
            {
                int space = (pl_black.Width - totalWidth) / 6;//调整入口间距
                if (space > 1)
                {
                    // Each card is placed from the previous one's Right, so the three keep equal
                    // gaps of space and the left margin is twice that gap.
                    rpl_open.Location = new Point(space * 2, rpl_open.Top);
                    rpl_discover.Location = new Point(rpl_open.Right + space, rpl_open.Top);
                    rpl_setting.Location = new Point(rpl_discover.Right + space, rpl_open.Top);
                }
            }

            // The title is recentred only when pl_black is at least the title width plus
            // rightWidth, which is 718 pixels with the designer sizes. Below that, the title keeps
            // its last x.
            if (pl_black.Width >= (pl_title.Width + rightWidth))
            {
                // For a 1010-wide pl_black and the 698-wide title, (1010 - 698 + 20) / 2 puts the
                // title at x 166.
                int introLeft = (pl_black.Width - pl_title.Width + rightWidth) / 2;
                pl_title.Location = new Point(introLeft, pl_title.Top);
            }

        }

        private void pl_black_MouseEnter(object sender, EventArgs e)
        {
            // This fires when the pointer moves from a card back onto pl_black's own surface, so
            // the indicator disappears there.
            rpl_MouseLeave(sender, e);
        }

        private void img_open_Click(object sender, EventArgs e)
        {
            // Only the icon images have Click handlers, so clicking a card's labels or outline
            // does nothing; the icons also show the hand cursor.
            Home.homePage.OpenApplication();
        }

        private void img_discover_Click(object sender, EventArgs e)
        {
            Home.homePage.ShowApplicationCatalog();
        }

        private void img_setting_Click(object sender, EventArgs e)
        {
            Home.homePage.OpenSettings();
        }

        #region 组件设计器生成的代码
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Besides layout, this wires MouseEnter and MouseLeave on every card, MouseEnter and
        /// Resize on pl_black, the icon clicks and Load. The hover logic depends on the card and
        /// child names set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pl_black = new System.Windows.Forms.Panel();
            this.pl_title = new eCTDViewer4.DBControls.DBPanel();
            this.pic_logo = new System.Windows.Forms.PictureBox();
            this.lab_title = new System.Windows.Forms.Label();
            this.rpl_setting = new eCTDViewer4.HomePage.RoundedPanel();
            this.lab_setting = new System.Windows.Forms.Label();
            this.msg_setting = new System.Windows.Forms.Label();
            this.img_setting = new System.Windows.Forms.PictureBox();
            this.rpl_discover = new eCTDViewer4.HomePage.RoundedPanel();
            this.lab_discover = new System.Windows.Forms.Label();
            this.msg_discover = new System.Windows.Forms.Label();
            this.img_discover = new System.Windows.Forms.PictureBox();
            this.rpl_open = new eCTDViewer4.HomePage.RoundedPanel();
            this.lab_open = new System.Windows.Forms.Label();
            this.msg_open = new System.Windows.Forms.Label();
            this.img_open = new System.Windows.Forms.PictureBox();
            this.pic_image = new System.Windows.Forms.PictureBox();
            this.pl_black.SuspendLayout();
            this.pl_title.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_logo)).BeginInit();
            this.rpl_setting.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_setting)).BeginInit();
            this.rpl_discover.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_discover)).BeginInit();
            this.rpl_open.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.img_open)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_image)).BeginInit();
            this.SuspendLayout();
            // 
            // pl_black
            // 
            this.pl_black.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_black.AutoScroll = true;
            this.pl_black.Controls.Add(this.pl_title);
            this.pl_black.Controls.Add(this.rpl_setting);
            this.pl_black.Controls.Add(this.rpl_discover);
            this.pl_black.Controls.Add(this.rpl_open);
            this.pl_black.Location = new System.Drawing.Point(68, 3);
            this.pl_black.Name = "pl_black";
            this.pl_black.Size = new System.Drawing.Size(1010, 604);
            this.pl_black.TabIndex = 9;
            this.pl_black.MouseEnter += new System.EventHandler(this.pl_black_MouseEnter);
            this.pl_black.Resize += new System.EventHandler(this.pl_black_Resize);
            // 
            // pl_title
            // 
            this.pl_title.Controls.Add(this.pic_logo);
            this.pl_title.Controls.Add(this.lab_title);
            this.pl_title.Location = new System.Drawing.Point(188, 83);
            this.pl_title.Name = "pl_title";
            this.pl_title.Size = new System.Drawing.Size(698, 101);
            this.pl_title.TabIndex = 11;
            // 
            // pic_logo
            // 
            this.pic_logo.BackgroundImage = global::eCTDViewer4.Properties.Resources.PRIRAVEL_phoenix_Icon;
            this.pic_logo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_logo.Location = new System.Drawing.Point(3, 4);
            this.pic_logo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pic_logo.Name = "pic_logo";
            this.pic_logo.Size = new System.Drawing.Size(90, 90);
            this.pic_logo.TabIndex = 3;
            this.pic_logo.TabStop = false;
            // 
            // lab_title
            // 
            this.lab_title.AutoSize = true;
            this.lab_title.BackColor = System.Drawing.Color.White;
            this.lab_title.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(71)))), ((int)(((byte)(42)))));
            this.lab_title.Location = new System.Drawing.Point(99, 27);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(558, 45);
            this.lab_title.TabIndex = 4;
            this.lab_title.Text = "Welcome to PRIRAVEL eCTD Viewer ";
            // 
            // rpl_setting
            // 
            this.rpl_setting.Controls.Add(this.lab_setting);
            this.rpl_setting.Controls.Add(this.msg_setting);
            this.rpl_setting.Controls.Add(this.img_setting);
            this.rpl_setting.CornerRadius = 50;
            this.rpl_setting.ForeColor = System.Drawing.Color.Gray;
            this.rpl_setting.Location = new System.Drawing.Point(691, 301);
            this.rpl_setting.Name = "rpl_setting";
            this.rpl_setting.Size = new System.Drawing.Size(300, 300);
            this.rpl_setting.TabIndex = 10;
            this.rpl_setting.MouseEnter += new System.EventHandler(this.rpl_MouseEnter);
            this.rpl_setting.MouseLeave += new System.EventHandler(this.rpl_MouseLeave);
            // 
            // lab_setting
            // 
            this.lab_setting.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.lab_setting.ForeColor = System.Drawing.Color.Black;
            this.lab_setting.Location = new System.Drawing.Point(19, 126);
            this.lab_setting.Name = "lab_setting";
            this.lab_setting.Size = new System.Drawing.Size(266, 30);
            this.lab_setting.TabIndex = 10;
            this.lab_setting.Tag = "lblSettingsName";
            this.lab_setting.Text = "Settings";
            this.lab_setting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // msg_setting
            // 
            this.msg_setting.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.msg_setting.ForeColor = System.Drawing.Color.Black;
            this.msg_setting.Location = new System.Drawing.Point(15, 161);
            this.msg_setting.Name = "msg_setting";
            this.msg_setting.Size = new System.Drawing.Size(270, 125);
            this.msg_setting.TabIndex = 9;
            this.msg_setting.Tag = "lblSettingsHint";
            this.msg_setting.Text = "Customize the preferred settings for \'Languages\', \'Display\', \'Bookmarks\', \'Orderin" +
    "g\', \'PDF Window\' and \'System Log\'.";
            // 
            // img_setting
            // 
            this.img_setting.BackgroundImage = global::eCTDViewer4.Properties.Resources.setting_128;
            this.img_setting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.img_setting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_setting.Location = new System.Drawing.Point(105, 21);
            this.img_setting.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.img_setting.Name = "img_setting";
            this.img_setting.Size = new System.Drawing.Size(90, 90);
            this.img_setting.TabIndex = 6;
            this.img_setting.TabStop = false;
            this.img_setting.Click += new System.EventHandler(this.img_setting_Click);
            // 
            // rpl_discover
            // 
            this.rpl_discover.Controls.Add(this.lab_discover);
            this.rpl_discover.Controls.Add(this.msg_discover);
            this.rpl_discover.Controls.Add(this.img_discover);
            this.rpl_discover.CornerRadius = 60;
            this.rpl_discover.ForeColor = System.Drawing.Color.Gray;
            this.rpl_discover.Location = new System.Drawing.Point(361, 301);
            this.rpl_discover.Name = "rpl_discover";
            this.rpl_discover.Size = new System.Drawing.Size(300, 300);
            this.rpl_discover.TabIndex = 9;
            this.rpl_discover.MouseEnter += new System.EventHandler(this.rpl_MouseEnter);
            this.rpl_discover.MouseLeave += new System.EventHandler(this.rpl_MouseLeave);
            // 
            // lab_discover
            // 
            this.lab_discover.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.lab_discover.ForeColor = System.Drawing.Color.Black;
            this.lab_discover.Location = new System.Drawing.Point(19, 126);
            this.lab_discover.Name = "lab_discover";
            this.lab_discover.Size = new System.Drawing.Size(266, 30);
            this.lab_discover.TabIndex = 8;
            this.lab_discover.Tag = "lblDiscoverName";
            this.lab_discover.Text = "Discover Applications";
            this.lab_discover.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // msg_discover
            // 
            this.msg_discover.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.msg_discover.ForeColor = System.Drawing.Color.Black;
            this.msg_discover.Location = new System.Drawing.Point(15, 161);
            this.msg_discover.Name = "msg_discover";
            this.msg_discover.Size = new System.Drawing.Size(275, 125);
            this.msg_discover.TabIndex = 7;
            this.msg_discover.Tag = "lblDiscoverHint";
            this.msg_discover.Text = "Discover all eCTD submissions on a local or network drive for quicker access. This" +
    " step is essential to detect grouped submissions.";
            // 
            // img_discover
            // 
            this.img_discover.BackgroundImage = global::eCTDViewer4.Properties.Resources.discovery;
            this.img_discover.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.img_discover.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_discover.Location = new System.Drawing.Point(105, 21);
            this.img_discover.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.img_discover.Name = "img_discover";
            this.img_discover.Size = new System.Drawing.Size(90, 90);
            this.img_discover.TabIndex = 5;
            this.img_discover.TabStop = false;
            this.img_discover.Click += new System.EventHandler(this.img_discover_Click);
            // 
            // rpl_open
            // 
            this.rpl_open.Controls.Add(this.lab_open);
            this.rpl_open.Controls.Add(this.msg_open);
            this.rpl_open.Controls.Add(this.img_open);
            this.rpl_open.CornerRadius = 60;
            this.rpl_open.ForeColor = System.Drawing.Color.Gray;
            this.rpl_open.Location = new System.Drawing.Point(11, 301);
            this.rpl_open.Name = "rpl_open";
            this.rpl_open.Size = new System.Drawing.Size(300, 300);
            this.rpl_open.TabIndex = 8;
            this.rpl_open.MouseEnter += new System.EventHandler(this.rpl_MouseEnter);
            this.rpl_open.MouseLeave += new System.EventHandler(this.rpl_MouseLeave);
            // 
            // lab_open
            // 
            this.lab_open.Font = new System.Drawing.Font("Segoe UI", 15F, System.Drawing.FontStyle.Bold);
            this.lab_open.ForeColor = System.Drawing.Color.Black;
            this.lab_open.Location = new System.Drawing.Point(19, 124);
            this.lab_open.Name = "lab_open";
            this.lab_open.Size = new System.Drawing.Size(266, 30);
            this.lab_open.TabIndex = 6;
            this.lab_open.Tag = "lblOpenName";
            this.lab_open.Text = "Open";
            this.lab_open.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // msg_open
            // 
            this.msg_open.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.msg_open.ForeColor = System.Drawing.Color.Black;
            this.msg_open.Location = new System.Drawing.Point(15, 161);
            this.msg_open.Name = "msg_open";
            this.msg_open.Size = new System.Drawing.Size(270, 125);
            this.msg_open.TabIndex = 5;
            this.msg_open.Tag = "lblOpenHint";
            this.msg_open.Text = "Open an eCTD Application/Sequence on a local or network drive.";
            // 
            // img_open
            // 
            this.img_open.BackgroundImage = global::eCTDViewer4.Properties.Resources.open_128;
            this.img_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.img_open.Cursor = System.Windows.Forms.Cursors.Hand;
            this.img_open.Location = new System.Drawing.Point(105, 21);
            this.img_open.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.img_open.Name = "img_open";
            this.img_open.Size = new System.Drawing.Size(90, 90);
            this.img_open.TabIndex = 4;
            this.img_open.TabStop = false;
            this.img_open.Click += new System.EventHandler(this.img_open_Click);
            // 
            // pic_image
            // 
            this.pic_image.BackgroundImage = global::eCTDViewer4.Properties.Resources.indicate;
            this.pic_image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_image.Location = new System.Drawing.Point(3, 46);
            this.pic_image.Name = "pic_image";
            this.pic_image.Size = new System.Drawing.Size(50, 50);
            this.pic_image.TabIndex = 8;
            this.pic_image.TabStop = false;
            this.pic_image.Visible = false;
            // 
            // HomeGuid
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pl_black);
            this.Controls.Add(this.pic_image);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "HomeGuid";
            this.Size = new System.Drawing.Size(1120, 610);
            this.Load += new System.EventHandler(this.HomeGuid_Load);
            this.pl_black.ResumeLayout(false);
            this.pl_title.ResumeLayout(false);
            this.pl_title.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_logo)).EndInit();
            this.rpl_setting.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_setting)).EndInit();
            this.rpl_discover.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_discover)).EndInit();
            this.rpl_open.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.img_open)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_image)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
