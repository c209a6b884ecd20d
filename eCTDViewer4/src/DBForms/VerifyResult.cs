/*
 * Builds and shows a checksum verification report for the files of a submission, taken from either
 * the subtree of one selected tree node or every context of use. SetInfo stores the node and
 * ShowInfo fills dic_fileList, keyed by folder path or context-of-use id. ShowInfo then starts two
 * background threads. ThShowList resolves each key to one or more INFO_Checksum rows, either by
 * hashing files locally or by reading results fetched through RiViewerApi, and fills the list view
 * in one Invoke. ThProgress polls the shared fileNum against maxFileNum to drive the progress bar.
 * Closing only hides the form, so the same instance can be shown again and exported.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;

namespace eCTDViewer4.DBForms
{
    public partial class VerifyResult : Form
    {
        /// <summary>
        /// State image indices into the list view's StateImageList; the designer loads the pass
        /// icon at 0 and the fail icon at 1.
        /// </summary>
        int imageIndex_pass = 0;
        int imageIndex_fail = 1;
        /// <summary>
        /// The numeric order matters, because rows are sorted by this value: failed and missing
        /// files come before successful ones.
        /// </summary>
        enum VerifyStatus
        {
            emptyurl = 0,
            failed = 1,
            filenotfound = 2,
            notverified = 3,
            successful = 4
        }
        /// <summary>
        /// One report row; the default status is failed, so a row that is never set to successful
        /// or filenotfound shows as failed.
        /// </summary>
        class INFO_Checksum
        {
            public string docType;
            public bool isUnit = false;//是否是.xml Unit
            /// <summary>
            /// Copied from the dictionary key when the row is built, and used as the ListViewItem
            /// name.
            /// </summary>
            public string key = "";
            public string sequenceNumber = "";
            public string id = "";
            public VerifyStatus checkStatus = VerifyStatus.failed;
            public string title = "";
            public string path = "";
            public string statedChecksum = "";
            public string calculatedChecksum = "";
        }
        /// <summary>
        /// Null means the whole submission is checked; otherwise only context-of-use nodes under
        /// this node are checked.
        /// </summary>
        public TreeNode selectNode = null;
        /// <summary>
        /// Column width ratios taken at load and applied again on every resize so the columns keep
        /// their proportions.
        /// </summary>
        private double[] scale_s;
        /// <summary>
        /// Both timestamps use the format yyyy-MM-dd HH:mm:ss and go into the status text; endTime
        /// is only set once the worker finishes.
        /// </summary>
        private string startTime = "";
        private string endTime = "";
        /// <summary>
        /// Rows processed so far, written by the list thread and read by the progress thread. Extra
        /// rows for regional and study tagging files also increment it, so it can exceed
        /// maxFileNum.
        /// </summary>
        private int fileNum = 0;
        private int maxFileNum = 0;
        /// <summary>
        /// Keys are either a folder path or a context-of-use id; the value carries only the
        /// sequence number until ThShowList fills in the rest.
        /// </summary>
        private Dictionary<string, INFO_Checksum> dic_fileList = new Dictionary<string, INFO_Checksum>();
        /// <summary>
        /// False while a verification run is in progress; the list thread's finally block sets it
        /// back to true.
        /// </summary>
        public bool isFinish = true;
        /// <summary>
        /// Owner is set before InitializeComponent; the small image list is shared with the main
        /// form so file type icons match the rest of the application.
        /// </summary>
        public VerifyResult(Form parentForm)
        {
            this.Owner = parentForm;
            InitializeComponent();
            this.lv_VerifyResult.SmallImageList = Main.mainForm.imageList;
        }
        #region Event
        private void VerifyResult_Load(object sender, EventArgs e)
        {
            // Sorting, auto-size and header scale are set up once on load; the header scale
            // captured here is what VerifyResult_Resize applies later.
            ListViewApi.SetListViewSort(this.lv_VerifyResult);
            CommonApi.SetAutoSize(this);
            scale_s = ListViewApi.GetlvHeaderScale(lv_VerifyResult);
            // The designer sets KeyPreview, so this Esc handler sees keys even when a child
            // control has focus.
            this.KeyUp += CommonApi.FormEscKeyUp;
        }
        #endregion
        /// <summary>
        ///  form show page
        /// </summary>
        public void ShowForm()
        {
            // Captions are localised before showing. The status text shown here has no end time
            // yet if a run is still going.
            ECTDLanguages.UpdateDisplay(this, null);
            this.Show();
            ShowStatusText();
        }
        /// <summary>
        /// set the selected node
        /// </summary>
        /// <param name="_node"></param>
        public void SetInfo(TreeNode _node)
        {
            selectNode = _node;
        }
        /// <summary>
        ///  show verification list  
        /// </summary>
        public void ShowInfo()
        {
            try
            {
                // Each run starts from an empty list, so rows from a previous run never mix with
                // new ones.
                startTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                dic_fileList.Clear();
                // No node selected means every context of use is collected; otherwise only the
                // subtree of the node is walked.
                if (selectNode == null)
                {
                    GetDocumentListByReport();
                }
                else
                {
                    GetDocumentList(selectNode);
                }
                fileNum = 0;
                maxFileNum = dic_fileList.Count;
                // Threads start only when something was collected; with nothing collected the form
                // keeps its no-data view and isFinish stays true.
                if (maxFileNum > 0)
                {
                    isFinish = false;
                    progressBar.Visible = lab_value.Visible = true;
                    // Both threads are background threads so they cannot keep the process alive.
                    // One only polls progress; the other does all the checksum work.
                    Thread pSth = new Thread(ThProgress);
                    pSth.IsBackground = true;
                    pSth.Start();
                    Thread pSth2 = new Thread(ThShowList);
                    pSth2.IsBackground = true;
                    pSth2.Start();
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "checksum show info  error", e.ToString());
            }
        }
        /// <summary>
        /// update the progress bar while verifying
        /// </summary>
        public void ThProgress()
        {
            try
            {
                // Loops until the worker has counted at least as many rows as were collected or
                // has finished, refreshing every 100 ms on the UI thread. Any exception, for
                // example from Invoke, silently ends the loop.
                while (fileNum < maxFileNum && !isFinish)
                {
                    this.Invoke(new EventHandler((a, d) =>
                    {
                        progressBar.Value = GetProgressNum();
                        lab_value.Text = progressBar.Value.ToString() + "%";
                    }));
                    Thread.Sleep(100);
                }
            }
            catch { }
        }
        /// <summary>
        /// get document  list 
        /// </summary>
        public void ThShowList()
        {
            try
            {
                // BeginUpdate runs here and EndUpdate runs in the finally block, so the pair stays
                // matched even if building the list throws.
                this.Invoke(new EventHandler((a, d) =>
                {
                    lv_VerifyResult.BeginUpdate();
                    InitInfo();
                }));
                if (dic_fileList.Count > 0)
                {
                    // list_stf records study tagging files already added, so a file shared by
                    // several contexts of use yields only one row.
                    List<string> list_stf = new List<string>();
                    List<ListViewItem> list_item = new List<ListViewItem>();
                    List<INFO_Checksum> list_document = new List<INFO_Checksum>();
                    // In the RiViewerApi mode, statuses come from results fetched remotely instead
                    // of from local hashing.
                    if (RiViewerApi.IsShowRiviewer())
                    {
                        ShowList_Riviewer(list_stf, list_item, list_document);
                    }
                    else
                    {
                        foreach (KeyValuePair<string, INFO_Checksum> item in dic_fileList)
                        {
                            INFO_Checksum write = item.Value;
                            write.key = item.Key;
                            INFO_submission submission = TreeViewApi.GetSubmission(write.sequenceNumber);
                            // A key that names an existing folder is treated as a submission
                            // folder: its unit XML is hashed and compared with the text of a
                            // sidecar checksum file.
                            if (Directory.Exists(item.Key))
                            {
                                bool isSHA256 = true;
                                string unitPath = Path.Combine(item.Key, "submissionunit.xml");
                                string unitPath_txt = Path.Combine(item.Key, "sha256.txt");
                                write.title = "Submissionunit XML";
                                // For a forward-compatible submission, index.xml and index-md5.txt
                                // are used with the SHA-256 flag off, and an extra row is added
                                // for the regional backbone file.
                                if (submission != null && submission.IsForwardCompatible)
                                {
                                    unitPath = Path.Combine(item.Key, "index.xml");
                                    unitPath_txt = Path.Combine(item.Key, "index-md5.txt");
                                    isSHA256 = false;
                                    if (submission != null)
                                    {
                                        INFO_Checksum document = new INFO_Checksum();
                                        document.key = submission.regionXml_path;
                                        document.title = "Regional Backbone file";
                                        document.path = RiViewerApi.GetNoCachePath(submission.regionXml_path);
                                        document.sequenceNumber = submission.sequenceNumber;
                                        document.docType = ".xml";
                                        document.isUnit = true;
                                        if (File.Exists(submission.regionXml_path))
                                        {
                                            document.statedChecksum = submission.regionXml_checksum;
                                            document.calculatedChecksum = CheckSum.GetFileCheckSum(submission.regionXml_path, false);
                                            if (CommonApi.ContainsString(document.statedChecksum, document.calculatedChecksum))
                                            {
                                                document.checkStatus = VerifyStatus.successful;
                                            }
                                        }
                                        else
                                        {
                                            document.checkStatus = VerifyStatus.filenotfound;
                                        }
                                        // The regional row is listed and counted whether or not
                                        // the file exists.
                                        list_document.Add(document);
                                        fileNum++;
                                    }
                                    write.title = "Index Backbone file";
                                }
                                write.path = RiViewerApi.GetNoCachePath(unitPath);
                                write.docType = ".xml";
                                write.isUnit = true;
                                // In the Riviewer program mode the checksum is computed even when
                                // the file does not exist locally.
                                if (File.Exists(unitPath) || Program.IsRiviewer())
                                {
                                    string calculatedChecksum = CheckSum.GetFileCheckSum(unitPath, isSHA256);
                                    string statedChecksum = "";
                                    if (File.Exists(unitPath_txt))
                                    {
                                        // Line breaks are stripped so a sidecar file that ends in
                                        // a newline can still match; with no sidecar file the
                                        // stated checksum stays empty.
                                        statedChecksum = File.ReadAllText(unitPath_txt).Replace(Environment.NewLine, "");
                                    }
                                    write.statedChecksum = statedChecksum;
                                    write.calculatedChecksum = calculatedChecksum;
                                    // A match is decided by CommonApi.ContainsString; without a
                                    // match the row keeps the default failed status.
                                    if (CommonApi.ContainsString(calculatedChecksum, statedChecksum))
                                    {
                                        write.checkStatus = VerifyStatus.successful;
                                    }
                                }
                                else
                                {
                                    write.checkStatus = VerifyStatus.filenotfound;
                                }
                            }
                            else
                            {
                                // Keys that are context-of-use ids are verified against the
                                // document's stated integrity check. Keys that are neither a
                                // folder nor a known id are skipped below.
                                if (ECTDInfo.all_contextOfUse.ContainsKey(item.Key))
                                {
                                    INFO_document doc = TreeViewApi.GetCouDocumentByCouId(item.Key);
                                    if (doc != null)
                                    {
                                        write.docType = doc.docType;
                                        write.title = doc.document_title;
                                        write.path = RiViewerApi.GetNoCachePath(doc.GetFullPath);
                                        write.id = item.Key;
                                        write.statedChecksum = doc.integrityCheck;
                                        if (File.Exists(doc.GetFullPath))
                                        {
                                            // The hash algorithm follows the document's own
                                            // IsSHA256 flag, so the recalculated value has the
                                            // same form as the stated one.
                                            string watch_checksum = CheckSum.GetFileCheckSum(doc.GetFullPath, doc.IsSHA256);
                                            write.calculatedChecksum = watch_checksum;
                                            if (CommonApi.ContainsString(watch_checksum, doc.integrityCheck))
                                            {
                                                write.checkStatus = VerifyStatus.successful;
                                            }
                                        }
                                        else
                                        {
                                            write.checkStatus = VerifyStatus.filenotfound;
                                        }
                                    }
                                    else
                                    {
                                        write.checkStatus = VerifyStatus.filenotfound;
                                    }
                                    // The indexer is safe because ContainsKey was checked above.
                                    // This step adds the study tagging file that the context of
                                    // use points to, at most once per path.
                                    INFO_contextOfUse cou = ECTDInfo.all_contextOfUse[item.Key];
                                    if (!string.IsNullOrEmpty(cou.stf_path) && !list_stf.Contains(cou.stf_path))
                                    {
                                        if (submission != null && submission.dic_stf_checksum.ContainsKey(cou.stf_path))
                                        {
                                            INFO_Checksum document = new INFO_Checksum();
                                            document.sequenceNumber = cou.sequenceNumber;
                                            document.id = submission.dic_stf_checksum[cou.stf_path].id;
                                            document.docType = ".xml";
                                            document.title = submission.dic_stf_checksum[cou.stf_path].title;
                                            document.path = RiViewerApi.GetNoCachePath(cou.stf_path);
                                            document.statedChecksum = submission.dic_stf_checksum[cou.stf_path].checksum;
                                            if (File.Exists(cou.stf_path))
                                            {
                                                // Study tagging files come from v3.2.2 leaves,
                                                // whose checksums are MD5, like the regional file.
                                                string watch_checksum = CheckSum.GetFileCheckSum(cou.stf_path, false);
                                                document.calculatedChecksum = watch_checksum;
                                                if (CommonApi.ContainsString(document.statedChecksum, document.calculatedChecksum))
                                                {
                                                    document.checkStatus = VerifyStatus.successful;
                                                }
                                            }
                                            else
                                            {
                                                document.checkStatus = VerifyStatus.filenotfound;
                                            }
                                            list_stf.Add(cou.stf_path);
                                            list_document.Add(document);
                                            fileNum++;
                                        }
                                    }
                                }
                                else
                                {
                                    // A skipped key produces no row and does not increment
                                    // fileNum.
                                    continue;
                                }
                            }
                            list_document.Add(write);
                            fileNum++;
                        }
                    }
                    // Unit rows (isUnit true) come first, then by status value (failed 1,
                    // filenotfound 2, successful 4), then by sequence number, with PDFs ahead of
                    // other types. For example, a failed PDF in sequence 0001 appears before a
                    // successful XML in the same sequence.
                    List<INFO_Checksum> show_document = list_document.OrderBy(item => !item.isUnit).ThenBy(item => item.checkStatus).ThenBy(item => item.sequenceNumber).ThenBy(item => item.docType != ".pdf").ToList();
                    foreach (INFO_Checksum item in show_document)
                    {
                        // Sub-item order must match the designer columns (sequence, id, status,
                        // title, path, stated, calculated), because the export reads sub-items by
                        // position.
                        ListViewItem write = new ListViewItem();
                        write.Tag = item;
                        write.Name = item.key;
                        write.ImageIndex = TreeViewApi.GetImageIndexByFileExtension(item.docType);
                        write.StateImageIndex = item.checkStatus == VerifyStatus.successful ? imageIndex_pass : imageIndex_fail;
                        write.SubItems.Add(item.sequenceNumber);
                        write.SubItems.Add(item.id);
                        write.SubItems.Add(GetStatusText(item.checkStatus));
                        write.SubItems.Add(item.title);
                        write.SubItems.Add(item.path);
                        write.SubItems.Add(item.statedChecksum);
                        write.SubItems.Add(item.calculatedChecksum);
                        list_item.Add(write);
                    }
                    // Items are built off the UI thread and swapped in with one AddRange, so the
                    // list is replaced in a single UI call.
                    this.Invoke(new EventHandler((a, d) =>
                    {
                        lv_VerifyResult.Items.Clear();
                        lv_VerifyResult.Items.AddRange(list_item.ToArray());
                    }));
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "show checksum  document list  error", e.ToString());
            }
            finally
            {
                // Set before the Invoke so a caller polling isFinish sees completion even if the
                // UI update throws.
                isFinish = true;
                this.Invoke(new EventHandler((a, d) =>
                {
                    progressBar.Visible = lab_value.Visible = false;
                    lv_VerifyResult.EndUpdate();
                    endTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    ShowStatusText();
                    // If the user closed (hid) the window during the run, it is shown again when
                    // the results are ready.
                    if (!this.Visible)
                    {
                        this.Show();
                    }
                }));
            }
        }
        /// <summary>
        /// Fills list_document from results fetched through RiViewerApi instead of hashing files
        /// locally; it shares fileNum and list_stf with ThShowList and uses the same key rules.
        /// </summary>
        private void ShowList_Riviewer(List<string> list_stf, List<ListViewItem> list_item, List<INFO_Checksum> list_document)
        {
            try
            {
                if (dic_fileList.Count > 0)
                {
                    bool isfor = false;
                    bool isget = false;
                    // If any key in the fetched results, with folders mapped to their
                    // submissionunit.xml, is missing from this run's keys, the remote job is
                    // polled until it stops processing. An empty result dictionary fetches
                    // straight away.
                    if (RiViewerInfo.dic_checksum.Count > 0)
                    {
                        foreach (var item in RiViewerInfo.dic_checksum)
                        {
                            string path = Directory.Exists(item.Key) ? Path.Combine(item.Key, "submissionunit.xml") : item.Key;
                            if (!dic_fileList.ContainsKey(path))
                            {
                                isfor = true;
                                break;
                            }
                        }
                        // Polls once a second while the status is "processing". Only "finished"
                        // leads to fetching results; any other status leaves the existing
                        // dic_checksum as it is.
                        while (isfor)
                        {
                            Thread.Sleep(1000);
                            string result = RiViewerApi.GetChecksumStatus();
                            if (result == "processing")
                            {
                                continue;
                            }
                            isfor = false;
                            if (result == "finished")
                            {
                                isget = true;
                            }
                        }
                    }
                    else
                    {
                        isget = true;
                    }
                    if (isget)
                    {
                        RiViewerApi.GetChecksumResult();
                    }
                    foreach (KeyValuePair<string, INFO_Checksum> item in dic_fileList)
                    {
                        INFO_Checksum write = item.Value;
                        write.key = item.Key;
                        INFO_submission submission = TreeViewApi.GetSubmission(write.sequenceNumber);
                        // When no submission matches the sequence number, the row is still added
                        // with its defaults and the failed status.
                        if (submission != null)
                        {
                            if (Directory.Exists(item.Key))
                            {
                                string path = Path.Combine(item.Key, "submissionunit.xml");
                                if (submission.IsForwardCompatible)
                                {
                                    path = Path.Combine(item.Key, "index.xml");
                                    INFO_RiviewerChecksum r_indexChecksum = GetRiviewerChecksum(submission.regionXml_path);
                                    INFO_Checksum document = new INFO_Checksum();
                                    document.key = submission.regionXml_path;
                                    document.title = r_indexChecksum.title;
                                    document.path = RiViewerApi.GetNoCachePath(submission.regionXml_path);
                                    document.sequenceNumber = submission.sequenceNumber;
                                    document.docType = ".xml";
                                    document.isUnit = true;
                                    document.statedChecksum = r_indexChecksum.checksum;
                                    document.calculatedChecksum = r_indexChecksum.calculatedChecksum;
                                    document.checkStatus = GetRiviewerChecksumStatus(r_indexChecksum.checksumStatus);
                                    list_document.Add(document);
                                    fileNum++;
                                }
                                // When the submission is forward compatible, path now points at
                                // index.xml, so this lookup reads that entry.
                                INFO_RiviewerChecksum r_unitChecksum = GetRiviewerChecksum(path);
                                write.path = RiViewerApi.GetNoCachePath(path);
                                write.docType = ".xml";
                                write.isUnit = true;
                                write.title = r_unitChecksum.title;
                                write.statedChecksum = r_unitChecksum.checksum;
                                write.calculatedChecksum = r_unitChecksum.calculatedChecksum;
                                write.checkStatus = GetRiviewerChecksumStatus(r_unitChecksum.checksumStatus);
                            }
                            else
                            {
                                if (ECTDInfo.all_contextOfUse.ContainsKey(item.Key))
                                {
                                    INFO_document doc = TreeViewApi.GetCouDocumentByCouId(item.Key);
                                    if (doc != null)
                                    {
                                        // GetRiviewerChecksum never returns null: an unknown path
                                        // gives an empty entry, and its status maps to
                                        // filenotfound.
                                        INFO_RiviewerChecksum r_checksum = GetRiviewerChecksum(doc.GetFullPath);
                                        write.docType = doc.docType;
                                        write.title = doc.document_title;
                                        write.path = RiViewerApi.GetNoCachePath(doc.GetFullPath);
                                        write.id = item.Key;
                                        write.statedChecksum = doc.integrityCheck;
                                        write.calculatedChecksum = r_checksum.calculatedChecksum;
                                        write.checkStatus = GetRiviewerChecksumStatus(r_checksum.checksumStatus);
                                    }
                                    else
                                    {
                                        write.checkStatus = VerifyStatus.filenotfound;
                                    }
                                    INFO_contextOfUse cou = ECTDInfo.all_contextOfUse[item.Key];
                                    if (!string.IsNullOrEmpty(cou.stf_path) && !list_stf.Contains(cou.stf_path))
                                    {
                                        if (submission.dic_stf_checksum.ContainsKey(cou.stf_path))
                                        {
                                            INFO_RiviewerChecksum r_checksum = GetRiviewerChecksum(cou.stf_path);
                                            INFO_Checksum document = new INFO_Checksum();
                                            document.sequenceNumber = cou.sequenceNumber;
                                            document.id = submission.dic_stf_checksum[cou.stf_path].id;
                                            document.docType = ".xml";
                                            document.title = submission.dic_stf_checksum[cou.stf_path].title;
                                            document.path = RiViewerApi.GetNoCachePath(cou.stf_path);
                                            document.statedChecksum = submission.dic_stf_checksum[cou.stf_path].checksum;
                                            document.checkStatus = GetRiviewerChecksumStatus(r_checksum.checksumStatus);
                                            list_stf.Add(cou.stf_path);
                                            list_document.Add(document);
                                            fileNum++;
                                        }
                                    }
                                }
                                else
                                {
                                    continue;
                                }
                            }
                        }
                        list_document.Add(write);
                        fileNum++;
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Riviewer show checksum  document list  error", e.ToString());
            }
        }
        /// <summary>
        /// The completion message takes the start time, end time and fileNum. It is only set when
        /// something was collected; the no-data label is handled in either case.
        /// </summary>
        private void ShowStatusText()
        {
            if (dic_fileList.Count > 0)
            {
                lab_lStatus.Text = string.Format(ECTDLanguages.GetShowInfo("msg.checksum.verified.completed.long"), startTime, endTime, fileNum);
            }
            ListViewApi.ShowNoDataLabel(lv_VerifyResult, lab_noData);
        }
        /// <summary>
        /// Integer percentage of fileNum over maxFileNum, for example 3 of 8 gives 300 / 8 = 37. It
        /// is capped at 100 because fileNum can exceed maxFileNum; with maxFileNum 0 it keeps the
        /// bar's current value.
        /// </summary>
        private int GetProgressNum()
        {
            int num = progressBar.Value;
            if (maxFileNum > 0)
            {
                num = (fileNum * 100) / maxFileNum;
            }
            num = num > 100 ? 100 : num;
            return num;
        }
        /// <summary>
        /// Walks the tree depth first; only context-of-use nodes contribute, each adding two keys
        /// (the context-of-use path and its id) with the node's sequence number. Duplicate keys are
        /// ignored.
        /// </summary>
        private void GetDocumentList(TreeNode node)
        {
            try
            {
                if (node != null)
                {
                    INFO_NodeTag info = TreeViewApi.GetNodeTag(node);
                    if (info != null)
                    {
                        if (info.nodeType == NodeType.Cou)
                        {
                            string key = info.contextOfUse.path;
                            if (!dic_fileList.ContainsKey(key))
                            {
                                INFO_Checksum document = new INFO_Checksum();
                                document.sequenceNumber = info.GetSequenceNumber;
                                dic_fileList.Add(key, document);
                            }
                            if (!dic_fileList.ContainsKey(info.contextOfUse.id))
                            {
                                INFO_Checksum document = new INFO_Checksum();
                                document.sequenceNumber = info.GetSequenceNumber;
                                dic_fileList.Add(info.contextOfUse.id, document);
                            }
                        }
                    }
                    foreach (TreeNode childNoode in node.Nodes)
                    {
                        GetDocumentList(childNoode);
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "checksum get document list  error", e.ToString());
            }
        }
        /// <summary>
        /// get document list by the select report page
        /// </summary>
        private void GetDocumentListByReport()
        {
            try
            {
                // Only contexts of use whose document resolves are included, each again under its
                // path key and its id key.
                foreach (INFO_contextOfUse cou in ECTDInfo.all_contextOfUse.Values)
                {
                    INFO_document doc = TreeViewApi.GetCouDocument(cou);
                    if (doc != null)
                    {
                        string key = cou.path;
                        if (!dic_fileList.ContainsKey(key))
                        {
                            INFO_Checksum document = new INFO_Checksum();
                            document.sequenceNumber = cou.sequenceNumber;
                            dic_fileList.Add(key, document);
                        }
                        if (!dic_fileList.ContainsKey(cou.id))
                        {
                            INFO_Checksum document = new INFO_Checksum();
                            document.sequenceNumber = cou.sequenceNumber;
                            dic_fileList.Add(cou.id, document);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "checksum get all document list  error", e.ToString());
            }
        }
        /// <summary>
        /// Fills the detail boxes from the row's Tag. Exceptions are swallowed, so a row without an
        /// INFO_Checksum tag leaves the details as they were.
        /// </summary>
        private void lv_VerifyResult_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int index = CommonApi.GetListViewSelectIndex(lv_VerifyResult);
                if (index > -1)
                {
                    INFO_Checksum item = (INFO_Checksum)lv_VerifyResult.Items[index].Tag;
                    if (item != null)
                    {
                        text_ID.Text = item.id;
                        text_Sequence.Text = item.sequenceNumber;
                        text_Title.Text = item.title;
                        text_statedChecksum.Text = item.statedChecksum;
                        text_calculatedChecksum.Text = item.calculatedChecksum;
                        // Every status other than successful is shown in red, matching the fail
                        // state icon.
                        text_VResult.ForeColor = item.checkStatus == VerifyStatus.successful ? Color.Black : Color.Red;
                        text_VResult.Text = GetStatusText(item.checkStatus);
                        text_Location.Text = RiViewerApi.GetNoCachePath(item.path);
                    }
                }
            }
            catch { }
        }
        /// <summary>
        /// Called on the UI thread at the start of each run, so details from a previous selection
        /// are not left showing.
        /// </summary>
        private void InitInfo()
        {
            text_ID.Text = "";
            text_Sequence.Text = "";
            text_Title.Text = "";
            text_statedChecksum.Text = "";
            text_calculatedChecksum.Text = "";
            text_VResult.Text = "";
            text_Location.Text = "";
        }

        /// <summary>
        /// The designer sets OwnerDraw, so sub-items and headers are only painted through these
        /// handlers.
        /// </summary>
        private void lv_VerifyResult_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }

        private void lv_VerifyResult_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }

        /// <summary>
        /// Close goes through VerifyResult_FormClosing, which only hides the form.
        /// </summary>
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Maps the status to a language key and returns its localised text; an unmapped value
        /// looks up the empty key.
        /// </summary>
        private string GetStatusText(VerifyStatus status)
        {
            string str = "";
            switch (status)
            {
                case VerifyStatus.emptyurl:
                    str = "msg.mainunit.verify.status.emptyurl";
                    break;
                case VerifyStatus.failed:
                    str = "msg.mainunit.verify.status.failed";
                    break;
                case VerifyStatus.filenotfound:
                    str = "msg.mainunit.verify.status.filenotfound";
                    break;
                case VerifyStatus.notverified:
                    str = "msg.mainunit.verify.status.notverified";
                    break;
                case VerifyStatus.successful:
                    str = "msg.mainunit.verify.status.successful";
                    break;
                default:
                    break;
            }
            return ECTDLanguages.GetShowInfo(str);
        }

        /// <summary>
        /// Exports the rows currently in the list view, in their displayed order, to HTML or Excel,
        /// chosen by the extension of the file the user picks.
        /// </summary>
        private void btn_ExportList_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_VerifyResult.Items.Count > 0)
                {
                    SaveFileDialog save = CommonApi.GetSaveDialog();
                    save.Filter = "HTML Files （*.html）|*.html|Excel files(*.xlsx)|*.xlsx";
                    // The default name is the window caption, the application number and a
                    // yyyyMMddHHmmss stamp.
                    save.FileName = this.Text + "-" + CommonApi.GetChangeApplicationNumber() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss");
                    if (save.ShowDialog() == DialogResult.OK)
                    {
                        DataTable datatable = new DataTable();
                        datatable.Columns.Add(ch_Sequence.Text);
                        datatable.Columns.Add(ch_ID.Text);
                        datatable.Columns.Add(ch_status.Text);
                        datatable.Columns.Add(ch_Title.Text);
                        // Trim drops the trailing colon of the detail labels, for example "File
                        // Location:" becomes "File Location".
                        datatable.Columns.Add(lab_Location.Text.Trim(':'));
                        datatable.Columns.Add(lab_CS.Text.Trim(':'));
                        datatable.Columns.Add(lab_CCS.Text.Trim(':'));
                        for (int i = 0; i < lv_VerifyResult.Items.Count; i++)
                        {
                            string[] data = new string[datatable.Columns.Count];
                            // Starts at 1 because sub-item 0 is the empty image column. Sub-item j
                            // goes to table column j - 1, so the sequence at 1 lands in column 0
                            // and the calculated checksum at 7 lands in column 6.
                            for (int j = 1; j < lv_VerifyResult.Items[i].SubItems.Count; j++)
                            {
                                if (j < datatable.Columns.Count + 1)
                                {
                                    data[j - 1] = lv_VerifyResult.Items[i].SubItems[j].Text;
                                }
                            }
                            datatable.Rows.Add(data);
                        }
                        
                        // .xls is also accepted as Excel; any other extension writes nothing.
                        switch (CommonApi.GetExtensionToLower(save.FileName))
                        {
                            case ".html":
                                HtmlApi.ExportList(datatable, save.FileName);
                                break;
                            case ".xls":
                            case ".xlsx":
                                ExcelApi.ListToExcel(datatable, save.FileName);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "click export verify result list  error", ex.ToString());
            }
        }

        /// <summary>
        /// Cancelling the close and hiding keeps this instance and its results alive; ThShowList
        /// shows it again when a run ends.
        /// </summary>
        private void VerifyResult_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Hide();
            e.Cancel = true;
        }

        private void lv_VerifyResult_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }

        /// <summary>
        /// Reapplies the width ratios captured on load so the columns scale with the window.
        /// </summary>
        private void VerifyResult_Resize(object sender, EventArgs e)
        {
            ListViewApi.SetLvHeaderScale(lv_VerifyResult, scale_s);
        }

        /// <summary>
        /// The designer attaches this handler to all detail text boxes; marking every key press
        /// handled stops typing while the text can still be selected.
        /// </summary>
        private void text_Sequence_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }
        /// <summary>
        /// get checksum by path
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private INFO_RiviewerChecksum GetRiviewerChecksum(string path)
        {
            // Returns the fetched result for the exact path, or a new empty entry so callers can
            // read its fields without a null check.
            if (RiViewerInfo.dic_checksum.ContainsKey(path))
            {
                return RiViewerInfo.dic_checksum[path];
            }
            return new INFO_RiviewerChecksum();
        }
        /// <summary>
        /// Only "Pass" and "Fail" are recognised; any other value, including null from an empty
        /// entry, maps to filenotfound.
        /// </summary>
        private VerifyStatus GetRiviewerChecksumStatus(string checksumStatus)
        {
            switch (checksumStatus)
            {
                case "Pass":
                    return VerifyStatus.successful;
                case "Fail":
                    return VerifyStatus.failed;
                default:
                    return VerifyStatus.filenotfound;
            }
        }

        
    }
}
