/*
 * Lets the user pick a folder of submission sequences and runs a document-reuse analysis over it
 * to find the document that a context of use refers to. SetInfo must be called before the form is
 * shown, because it sets the starting folder, the context-of-use id and the id named in the
 * message. On first show, and on each Find click, FindReuseDoc starts the analysis. Alongside it,
 * UpdateProValueAsync polls the shared progress value on a worker thread and hands it to UpdateUI.
 * Every close sets the shared stopFind flag on DocumentReuseApi.
 */
using System;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public partial class CheckDocumentReuse : Form
    {
        private string couID;
        private string showID;
        private System.Threading.CancellationTokenSource _progressCts;
        bool isFirstShow = true;

        /// <summary>
        /// Set to true when the referenced document is in all_document after a search; nothing in
        /// this form sets it back to false.
        /// </summary>
        public bool findReuse = false;
        /// <summary>
        /// Language key whose text goes to string.Format with the id in angle brackets as its only
        /// argument.
        /// </summary>
        private string MSG_FLAG = "labSelectReuse";

        public CheckDocumentReuse()
        {
            InitializeComponent();
        }

        public void SetInfo(string _couID)
        {

            // Takes the directory of the app path, and one more level up when a single sequence is
            // open. For example, C:\subs\app\0001 gives C:\subs\app, or C:\subs with a single
            // sequence open.
            string appPath = System.IO.Path.GetDirectoryName(ECTDSettings.currentAppPath);
            if (DBBusiness.OpenApplicationApi.openSingleSequence)
            {
                appPath = System.IO.Path.GetDirectoryName(appPath);
            }
            text_path.Text = appPath;
            couID = _couID;

            // The raw id is shown unless the context of use is found, in which case its document
            // reference id is shown instead.
            showID = _couID;
            DBBusiness.INFO_contextOfUse cou = DBBusiness.ECTDInfo.GetCouById(couID);
            if (cou != null)
            {
                showID = cou.documentReference_id;
            }
            SetMsg(showID);
        }

        private void btn_choice_Click(object sender, EventArgs e)
        {
            ChoicePath();
        }

        private void ChoicePath()
        {
            DBCommon.FolderSelectDialog dlg = new DBCommon.FolderSelectDialog();
            dlg.Title = ECTDLanguages.GetShowInfo("msg.mainunit.select.folder.contains.all.regu.app");
            // The picker starts at the current path only if that folder still exists; on cancel
            // the path is left unchanged.
            if (System.IO.Directory.Exists(text_path.Text))
            {
                dlg.InitialDirectory = text_path.Text;
            }
            if (dlg.ShowDialog(Handle))
            {
                this.text_path.Text = dlg.FileName;
            }
            else
            {
                this.btn_choice.Focus();
            }
        }

        private void btn_find_Click(object sender, EventArgs e)
        {
            FindReuseDoc();
        }

        private async void FindReuseDoc()
        {
            // Both buttons stay disabled until finally re-enables them, whatever the outcome.
            SetProValueVisible(true);
            try
            {
                SetMsg(showID);
                this.progressBar.Value = 0;
                DBBusiness.DocumentReuseApi.folderProcess.maxNum = 95;
                DBBusiness.DocumentReuseApi.folderProcess.InitTraversalNum(text_path.Text);
                // Polling is deliberately not awaited, so it runs while the analysis is awaited on
                // the next line.
                _ = UpdateProValueAsync();
                await DBBusiness.DocumentReuseApi.StartAnalyzeDocumentReuse(text_path.Text);

                // An empty document id counts as not found.
                string docID = DBBusiness.TreeViewApi.GetDocumentIdByCouId(couID);
                if (!string.IsNullOrEmpty(docID) && DBBusiness.ECTDInfo.all_document.ContainsKey(docID))
                {
                    findReuse = true;
                }
                if (findReuse)
                {
                    Close();
                }
                else
                {

                    // An empty id switches the message to the red prompt.
                    SetMsg(String.Empty);
                }
            }
            catch (Exception ex)
            {
                DBCommon.CommonApi.ShowMessage(ex.Message, MBIcon.Warning);
            }
            finally
            {
                StopProgress();
                SetProValueVisible(false);
            }

        }

        private void SetMsg(string showID)
        {
            if (string.IsNullOrEmpty(showID))
            {
                lab_msg.Text = ECTDLanguages.GetShowInfo("msg.doc.ref.select");
                lab_msg.ForeColor = System.Drawing.Color.Red;
                btn_choice.Select();
            }
            else
            {
                lab_msg.Text = string.Format(ECTDLanguages.GetShowInfo(MSG_FLAG), "<" + showID + ">");
                lab_msg.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void SetProValueVisible(bool visible)
        {
            btn_choice.Enabled = !visible;
            btn_find.Enabled = !visible;
            this.progressBar.Visible = visible;
            this.lab_value.Visible = visible;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void CheckDocumentReuse_FormClosing(object sender, FormClosingEventArgs e)
        {
            StopProgress();
            DBBusiness.DocumentReuseApi.stopFind = true;
        }


        /// <summary>
        /// Cancels and replaces any earlier token source. The loop polls proValue every 50 ms until
        /// it reaches 100, passing on only values that changed and are above zero. For example,
        /// readings 0, 12, 12, 30 produce updates 12 and 30.
        /// </summary>
        public async System.Threading.Tasks.Task UpdateProValueAsync()
        {
            _progressCts?.Cancel();
            _progressCts = new System.Threading.CancellationTokenSource();
            System.Threading.CancellationToken token = _progressCts.Token;

            await System.Threading.Tasks.Task.Run(async () =>
            {
                int lastValue = -1;

                while (!token.IsCancellationRequested && DBBusiness.DocumentReuseApi.folderProcess.proValue < 100)
                {

                    int currentValue = (int)DBBusiness.DocumentReuseApi.folderProcess.proValue;
                    if (currentValue != lastValue && currentValue > 0 && !token.IsCancellationRequested)
                    {
                        lastValue = currentValue;
                        UpdateUI(currentValue);
                    }

                    await System.Threading.Tasks.Task.Delay(50);
                }
                await System.Threading.Tasks.Task.Delay(50);
            });
        }

        /// <summary>
        /// Calls from the worker re-enter through Invoke, which blocks the worker until the UI
        /// thread has applied the value.
        /// </summary>
        private void UpdateUI(int progressValue)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(UpdateUI), progressValue);
                return;
            }

            try
            {
                // Clamped because setting Value above Maximum throws ArgumentOutOfRangeException.
                this.progressBar.Value = Math.Min(progressValue, this.progressBar.Maximum);
                this.lab_value.Text = $"{progressValue}%";
            }
            catch
            {

            }
        }

        public void StopProgress()
        {
            _progressCts?.Cancel();
        }

        private void CheckDocumentReuse_Shown(object sender, EventArgs e)
        {
            if (isFirstShow)
            {
                // Starts a search at once with the folder set by SetInfo.
                FindReuseDoc();
                isFirstShow = false;
            }
        }

        private void CheckDocumentReuse_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this);
        }
    }
}
