/*
 * Shows a centred progress window that follows loading work done elsewhere. After it loads, a
 * background task polls the shared ShowLoadingApi.openProValue and showMsg every 50 ms. It copies
 * them into the progress bar and labels on the UI thread and closes the window once the value
 * reaches 100.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public partial class Loading : Form
    {

        public Loading()
        {
            InitializeComponent();
            // Centres the form on the screen under the cursor. For example, a 1920-wide screen at
            // Left 0 and a 520-wide form give x = 0 + (1920 - 520) / 2 = 700; StartPosition is
            // Manual, so this location is kept.
            Point p = Cursor.Position;
            Screen srn = Screen.FromPoint(p);
            int locx = (srn.Bounds.Left + (srn.Bounds.Width - this.Width) / 2);
            int locy = (srn.Bounds.Top + (srn.Bounds.Height - this.Height) / 2);
            this.Location = new Point(locx, locy);
            this.BringToFront();
        }

        private const int CP_NOCLOSE_BUTTON = 0x200;
        private void lab_pic_DoubleClick(object sender, EventArgs e)
        {
        }

        private void Loading_Load(object sender, EventArgs e)
        {
            eCTDViewer4.DBCommon.ShowLoadingApi.SetDefaultMsg();
            // The title is looked up by the form's Tag.
            this.Text = eCTDViewer4.ECTDLanguages.GetShowInfo(this.Tag.ToString());
            UpdateProValueAsync();
        }

        public void UpdateProValueAsync()
        {
            // Polling runs off the UI thread, so every control write goes through Invoke. A value
            // of 0 leaves the display unchanged, and if the value never reaches 100 the loop never
            // ends and the window stays open.
            Task.Run(() => 
            {
                while (eCTDViewer4.DBCommon.ShowLoadingApi.openProValue < 100)
                {
                    try
                    {
                        // An error inside the update closes the form; an error from Invoke itself
                        // is ignored and polling continues.
                        this.Invoke(new Action(()=> 
                        {
                            try
                            {
                                if (DBCommon.ShowLoadingApi.openProValue > 0)
                                {
                                    this.progressBar.Value = DBCommon.ShowLoadingApi.openProValue;
                                    this.lab_value.Text = eCTDViewer4.DBCommon.ShowLoadingApi.openProValue.ToString() + "%";
                                    this.lab_msg.Text = DBCommon.ShowLoadingApi.showMsg;
                                    
                                }
                            }
                            catch { this.Close(); }
                        }));
                    }
                    catch { }
                   Thread.Sleep(50);
                }                
                // After reaching 100 the task waits another 100 ms, then closes the form on the UI
                // thread.
                Thread.Sleep(100);
                this.Invoke(new Action(() => this.Close()));
            });
        }
    }
}
