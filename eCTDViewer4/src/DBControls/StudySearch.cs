/*
 * Provides a search box that filters studies by ID or title. Each text change restarts a 600 ms
 * timer, and only when it fires is the trimmed text stored in StudyTitleFilterApi.searchTitle and
 * the main form told to reapply its filter. While empty, the box shows a localized gray
 * placeholder, which a click clears and a search treats as no filter. The clear icon is hidden
 * whenever the placeholder is showing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;

namespace eCTDViewer4.DBControls
{
    public partial class StudySearch : UserControl
    {
        const int DelayMilliseconds = 600;
        const string EnterStudyName = "EnterStudyName";

        public StudySearch()
        {
            InitializeComponent();
            this.inputTimer.Interval = DelayMilliseconds;
            this.inputTimer.Tick += new EventHandler(this.InputTimer_Tick);
            // The timer stays idle until the first TextChanged starts it.
            this.inputTimer.Stop();

            // Both LostFocus and the designer-wired Leave call LeaveSearchText, so it may run
            // twice; running it again leaves the same result.
            this.text_Search.LostFocus += new EventHandler(this.text_Search_LostFocus);

            this.TabIndex = 10;
        }
        /// <summary>
        /// Stopping after the search makes each pause in typing trigger one search instead of one
        /// every 600 ms.
        /// </summary>
        void InputTimer_Tick(object sender, EventArgs e)
        {
            SearchInfo();
            this.inputTimer.Stop();
        }

        void SearchInfo()
        {
            // The placeholder counts as an empty search, so the filter is cleared rather than set
            // to the prompt text.
            if (this.text_Search.Text == ECTDLanguages.GetShowInfo(EnterStudyName))
            {
                StudyTitleFilterApi.searchTitle = string.Empty;
                this.pic_clear.Visible = false;
            }
            else
            {
                StudyTitleFilterApi.searchTitle = this.text_Search.Text.Trim();
                this.pic_clear.Visible = true;
            }
            eCTDViewer4.DBForms.Main.mainForm.SetStudyTitleFilter();
        }

        private void StudySearch_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
        }

        private void text_Search_Leave(object sender, EventArgs e)
        {
            LeaveSearchText();
        }

        void LeaveSearchText()
        {
            string info = ECTDLanguages.GetShowInfo(EnterStudyName);
            // Setting Text to the placeholder raises TextChanged, so the delayed search later runs
            // on the placeholder and clears the filter.
            if (string.IsNullOrWhiteSpace(this.text_Search.Text) || this.text_Search.Text == info)
            {
                this.text_Search.Text = info;
                this.text_Search.ForeColor = Color.Gray;
                this.pic_search.Focus();
            }
            else
            {
                this.text_Search.ForeColor = Color.Black;
            }
        }

        private void text_Search_TextChanged(object sender, EventArgs e)
        {
            inputTimer.Stop();
            // Stop then Start restarts the countdown: typing five characters within 600 ms of each
            // other yields a single search 600 ms after the last one.
            inputTimer.Start();
        }

        private void text_Search_LostFocus(object sender, EventArgs e)
        {
            LeaveSearchText();
        }

        private void pic_clear_Click(object sender, EventArgs e)
        {
            // Clear and the placeholder written by LeaveSearchText each restart the timer; the one
            // search that follows sees the placeholder and empties the filter.
            this.text_Search.Clear();
            LeaveSearchText();
        }

        private void text_Search_Click(object sender, EventArgs e)
        {
            if (this.text_Search.Text == ECTDLanguages.GetShowInfo(EnterStudyName))
            {
                this.text_Search.Text = string.Empty;
                this.text_Search.ForeColor = Color.Black;
            }
        }
    }
}
