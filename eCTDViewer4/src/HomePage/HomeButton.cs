/*
 * Flat, borderless button that hides the standard focus cues and draws a one-pixel white frame
 * while it holds focus. When Home.HasHome() is true, it reports focus and clicks to Home.homePage.
 * OnEnter and OnLeave only toggle BorderSize, and OnPaint reads that value on the next repaint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4.HomePage
{
    public class HomeButton : Button
    {
        int BorderSize = 0;
        public HomeButton()
        {
            InitializeComponent();
            this.FlatAppearance.BorderSize = 0;
            this.FlatStyle = FlatStyle.Flat;
        }

        protected override void OnEnter(System.EventArgs e)
        {
            BorderSize = 1;
        }
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            if (Home.HasHome())
            {
                Home.homePage.SetLeftBtnAcvtive(this);
            }
        }
        protected override void OnLeave(System.EventArgs e)
        {
            BorderSize = 0;
        }
        /// <summary>
        /// Returning false suppresses the framework's dotted focus rectangle, which leaves the
        /// white frame from OnPaint as the only focus marker.
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
        private void HomeButton_Click(object sender, System.EventArgs e)
        {
            if (Home.HasHome())
            {
                Home.homePage.SetLeftFocusType();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (BorderSize > 0)
            {
                using (Pen p = new Pen(Color.White, BorderSize))
                {
                    Rectangle rect = this.ClientRectangle;
                    // DrawRectangle covers Width+1 by Height+1 pixels, so shrinking the rectangle
                    // by one keeps the right and bottom edges inside the client area. For example,
                    // a 100x30 button gets a frame from (0,0) to (99,29).
                    rect.Width -= 1;
                    rect.Height -= 1;
                    e.Graphics.DrawRectangle(p, rect);
                }
            }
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // HomeButton
            // 
            this.Click += new System.EventHandler(this.HomeButton_Click);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
