/*
 * Fills a read-only dialog from a document record and its context-of-use record. All population
 * goes through the three-argument ShowDocProperties; the other two overloads only find the
 * document first. Whether the context has an operation, and then the region, decides which
 * technical tab stays. Empty optional fields are hidden and their space is given to neighbouring
 * groups. The shown context is kept in a field so the lifecycle button can later open the revision
 * history window. The copy menu depends on its Opening handler first recording which list view it
 * was opened over.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace eCTDViewer4.DBForms
{
    public partial class Properties : Form
    {
        /// <summary>
        /// Attribute-column label for the extra row added to the keyword display list when the
        /// document's commercial-confidential value is valid.
        /// </summary>
        const string strCommercialConfidential = "Commercial Confidential";
        
        /// <summary>
        /// Fallback texts keyed by single-letter code. GetCommercialConfidential uses them only
        /// when the code-list lookup returns its key unchanged.
        /// </summary>
        public static Dictionary<string, string> CommercialConfidential = new Dictionary<string, string>{{"L","Low"},{"M","Moderate"},
        {"N","Normal"},{"U","Unrestricted"},{"R","Restricted"},{"V","Very Restricted"}};

        /// <summary>
        /// Context from the last call that passed a non-null context. The lifecycle button handler
        /// reads it.
        /// </summary>
        INFO_contextOfUse cou = null;
        /// <summary>
        /// List view the shared context menu was last opened over. It stays null until the menu has
        /// opened once, and the copy handler does nothing while it is null.
        /// </summary>
        ListView listview = null;
        /// <summary>
        /// Text of the tooltip now showing, so mouse moves over the same overflowing cell do not
        /// show it again. It is reset to empty when the hovered text fits.
        /// </summary>
        string lastShowText = "";
        public Properties()
        {
            InitializeComponent();
            CommonApi.SetAutoSize(this);
            // The lifecycle button draws its status icon from the main form's image list through
            // the ImageIndex set in ShowDocProperties, so Main.mainForm must already exist.
            btn_lifecycle.ImageList = Main.mainForm.imageList;
            // KeyPreview is set in the designer, so this handler receives keys before the focused
            // control does.
            KeyUp += CommonApi.FormEscKeyUp;
        }

        private void Properties_Load(object sender, EventArgs e)
        {
            ListViewApi.SetListViewSort(lv_showKeyword);
            ListViewApi.SetListViewSort(lv_keyword);
            ListViewApi.SetListViewSort(lv_submissionReference);
            // Localized texts and tooltips are applied at load, once the designer has created
            // every control.
            ECTDLanguages.UpdateDisplay(this, toolTip1);
        }

        public void ShowDocProperties(INFO_NodeTag nodeTag)
        {
            // The node tag already carries both records, so no lookup is needed.
            ShowDocProperties(nodeTag.document, nodeTag.contextOfUse);
        }

        public void ShowDocProperties(INFO_contextOfUse contextOfUse)
        {
            // The looked-up document may be null; the three-argument overload checks for that
            // before reading document fields.
            INFO_document docInfo = TreeViewApi.GetCouDocument(contextOfUse);
            ShowDocProperties(docInfo, contextOfUse);
        }

        /// <summary>
        /// Runs in a fixed order: prune tabs, fill document fields, set file size, fill context
        /// fields and lists, then set visibility and tab stops from the final row counts. One try
        /// covers it all, so an exception leaves the fields filled so far and is only logged.
        /// </summary>
        public void ShowDocProperties(INFO_document document, INFO_contextOfUse contextOfUse)
        {
            try
            {
                // Updates to this list stay suspended across both the confidential row added here
                // and the keyword rows added in the context section. EndUpdate comes only after
                // both.
                lv_showKeyword.BeginUpdate();
                lv_showKeyword.Items.Clear();

                // An empty operation selects the standard layout, which keeps the document and
                // eCTD tabs. Nothing in this class adds removed pages back to the tab control.
                if (contextOfUse == null || string.IsNullOrEmpty(contextOfUse.operation)) //展示eCTD Technical Properties
                {
                    tabControl.TabPages.Remove(tp_eCTD_fc);
                    tabControl.TabPages.Remove(tp_EAEU);

                }else//展示FC & EAEU Technical Properties
                {
                    // A non-empty operation removes the standard eCTD tab, and the region then
                    // keeps either the EAEU tab or the FC tab.
                    tabControl.TabPages.Remove(tp_eCTD);
                    if (RegionType.IsEAEU())//EAEU
                    {

                        tabControl.TabPages.Remove(tp_eCTD_fc);
                        // Each entry fills the box whose case label matches its key exactly,
                        // including the "OperationAtribute" spelling. Unknown keys are ignored,
                        // and boxes whose keys are absent stay empty.
                        foreach (var kvp in contextOfUse.dic_EAEU_INFO)
                        {
                            string key = kvp.Key;
                            string value = kvp.Value;
                            switch (key)
                            {
                                case "RegistrationFileIndicator":
                                    text_eaeu_RegistrationFileIndicator.Text = value;
                                    break;
                                case "DocId":
                                    text_eaeu_DocId.Text = value;
                                    break;
                                case "DocName":
                                    text_eaeu_DocName.Text = value;
                                    break;
                                case "DrugRegistrationDocCode":
                                    text_eaeu_DrugRegistrationDocCode.Text = value;
                                    break;
                                case "DrugRegistrationDocName":
                                    text_eaeu_DrugRegistrationDocName.Text = value;
                                    break;
                                case "DrugRegistrationFileCode":
                                    text_eaeu_DrugRegistrationFileCode.Text = value;
                                    break;
                                case "DrugRegistrationFileName":
                                    text_eaeu_DrugRegistrationFileName.Text = value;
                                    break;
                                case "DocCreationDate":
                                    text_eaeu_DocCreationDate.Text = value;
                                    break;
                                case "DocValidityDate":
                                    text_eaeu_DocValidityDate.Text = value;
                                    break;
                                case "BusinessEntityName":
                                    text_eaeu_BusinessEntityName.Text = value;
                                    break;
                                case "DrugAttributeEnumText":
                                    text_eaeu_DrugAttributeEnumText.Text = value;
                                    break;
                                case "AnyDetails":
                                    text_eaeu_AnyDetails.Text = value;
                                    break;
                                case "SubmissionSequence":
                                    text_eaeu_SubmissionSequence.Text = value;
                                    break;
                                case "OperationAtribute":
                                    text_eaeu_OperationAtribute.Text = value;
                                    break;
                            }
                        }
                    }
                    else//FC
                    {
                        tabControl.TabPages.Remove(tp_EAEU);
                        // Markers are tried in array order, so "regional#" wins over "ich#". For
                        // example, "x#regional#abc" shows "abc". An id with neither marker shows
                        // an empty box.
                        text_fc_id.Text = ExtractAfterAnyMarker(contextOfUse.id, new[] { "regional#", "ich#" });
                        text_fc_appVersion.Text = contextOfUse.appVersion;
                        text_fc_operation.Text = contextOfUse.operation;
                        text_fc_modified.Text = contextOfUse.modifiedFile;
                        // The checksum type is fixed text here. The checksum beside it comes from
                        // the document record.
                        text_fc_checksumType.Text = "md5";
                        text_fc_checksum.Text = document != null ? document.integrityCheck : string.Empty;
                        text_fc_href.Text = contextOfUse.href;//xink:href
                        text_fc_lang.Text = contextOfUse.lang;//xml:lang
                    }
                }
                string strFileSize = string.Empty;
                // Document fields are filled only when a document with a full path exists.
                // Otherwise strFileSize stays empty and the not-found branch below runs.
                if (document != null && !string.IsNullOrEmpty(document.GetFullPath))
                {
                    text_DocTitle.Text = document.GetTitle;
                    // Uses the eCTD path from RiViewerApi when IsShowRiviewer is true, and the
                    // document's own application path otherwise.
                    text_AppPath.Text = RiViewerApi.IsShowRiviewer() ? RiViewerApi.GetEctdPath() : document.GetApplicationPath;
                    text_RelativePath.Text = document.GetRelativePath;
                    text_Checksum.Text = document.integrityCheck;

                    text_doc_id.Text = document.document_id;
                    text_doc_path.Text = document.reference;
                    text_doc_checkNum.Text = document.integrityCheck;
                    text_doc_checkType.Text = document.integrityCheckAlgorithm;
                    text_doc_mediaType.Text = document.mediaType;
                    text_doc_charset.Text = document.charset;
                    text_doc_language.Text = document.language;
                    text_doc_thumbnail.Text = document.thumbnail;
                    text_doc_description.Text = document.description;
                    // An empty size string is treated below as a missing file.
                    strFileSize = CommonApi.GetFileSize(document.GetFullPath);
                    if (document.commercialConfidential.isValid)
                    {
                        ListViewItem lvItem = new ListViewItem();
                        lvItem.Text = strCommercialConfidential;
                        lvItem.SubItems.Add(GetCommercialConfidential(document.commercialConfidential));
                        lv_showKeyword.Items.Add(lvItem);
                    }
                    // Counts the hidden optional rows (language, description, charset). It starts
                    // at 3, and each row that is shown takes one off.
                    int nLabelCount = 3;
                    if (!string.IsNullOrEmpty(document.language))
                    {
                        var code = ISO_INFO.GetLanguageName(document.language);
                        pl_language.Visible = true;
                        text_language.Text = code;
                        nLabelCount--;
                    }
                    if (!string.IsNullOrEmpty(document.description))
                    {
                        pl_description.Visible = true;
                        text_description.Text = document.description;
                        nLabelCount--;
                    }
                    if (!string.IsNullOrEmpty(document.charset))
                    {
                        var code = ECTDInfo.GetCodeListByCode(document.charset);

                        pl_charset.Visible = true;
                        text_charset.Text = code;
                        nLabelCount--;
                    }
                    if (nLabelCount > 0)
                    {
                        // Every optional row is 34 pixels high in the designer, so one height per
                        // hidden row is enough. With only language present, 2 * 34 = 68, and the
                        // keyword group rises and grows by 68.
                        int heightLabel = nLabelCount * pl_language.Height;
                        group_keyword_show.Location = new Point(group_keyword_show.Location.X, group_keyword_show.Location.Y - heightLabel);
                        group_keyword_show.Height += heightLabel;
                    }

                }

                // An empty size shows blank in Riviewer mode. Otherwise it shows a localized
                // not-found message in red.
                if (string.IsNullOrEmpty(strFileSize))
                {
                    if (Program.IsRiviewer()) 
                    {
                        text_FileSize.Text = "";
                    }
                    else
                    {
                        text_FileSize.Text = ECTDLanguages.GetShowInfo("msg.mainunit.file.not.found");
                        text_FileSize.ForeColor = Color.Red;
                        // Assigning BackColor explicitly, even to its current value, lets a
                        // read-only TextBox draw the red ForeColor instead of the system read-only
                        // text color.
                        text_FileSize.BackColor = text_FileSize.BackColor;
                    }
                }
                else
                {
                    text_FileSize.Text = strFileSize;
                }
                if (contextOfUse != null)
                {
                    // Stored so that btn_lifecycle_Click can pass the same context to the revision
                    // history window.
                    cou = contextOfUse;
                    text_Sequence.Text = contextOfUse.sequenceNumber;
                    text_cou_code.Text = contextOfUse.code;
                    text_cou_codeSystem.Text = contextOfUse.codeSystem;
                    text_cou_statusCode.Text = contextOfUse.statusCode;
                    text_cou_id.Text = contextOfUse.id;
                    text_priorityNumber.Text = contextOfUse.priorityNumber;
                    text_cou_documentReference.Text = contextOfUse.documentReference_id;

                    // The status text depends on lifecycle status, operation and status code
                    // together, not on the status alone.
                    string strLifecycleStatus = TreeViewApi.GetLifeCycleStatusTextByOperation(contextOfUse.lifecycleStatus, contextOfUse.lifecycleOperation, contextOfUse.statusCode);
                    text_LifecycleStatus.Text = strLifecycleStatus;
                    text_SectionHeading.Text = AnalyzeNodeTitle.GetSectionTitle(contextOfUse.section_code);
                    // Without original text, the label and box are hidden. The related group then
                    // moves up by the box height (23) and grows by 23, closing the gap.
                    if (string.IsNullOrEmpty(contextOfUse.originalText))
                    {
                        lab_originalText.Visible = text_originalText.Visible = false;
                        gb_related.Location = new Point(gb_related.Location.X, gb_related.Location.Y - text_originalText.Height);
                        gb_related.Height = gb_related.Height + text_originalText.Height;
                    }
                    else
                    {
                        text_originalText.Text = contextOfUse.originalText;
                    }

                    // The designer starts this button disabled with a background picture. Clearing
                    // that picture lets the ImageIndex status icon show.
                    if (contextOfUse.isLifeCycle)
                    {
                        btn_lifecycle.Enabled = true;
                        btn_lifecycle.TabStop = true;
                        btn_lifecycle.BackgroundImage = null;
                        btn_lifecycle.ImageIndex = TreeViewApi.GetLifecycleStatusImageIndex(contextOfUse.lifecycleStatus, contextOfUse.lifecycleOperation);
                    }

                    // Adds one row per related id, plus appendContextOfUse as the last row when it
                    // is set.
                    lv_realted.BeginUpdate();
                    lv_realted.Items.Clear();
                    for (int i = 0; i < contextOfUse.relatedContextOfUse_s.Count; i++)
                    {
                        lv_realted.Items.Add(contextOfUse.relatedContextOfUse_s[i]);
                    }
                    if (!string.IsNullOrEmpty(contextOfUse.appendContextOfUse))
                    {
                        lv_realted.Items.Add(contextOfUse.appendContextOfUse);
                    }
                    lv_realted.EndUpdate();


                    lv_submissionReference.BeginUpdate();
                    lv_submissionReference.Items.Clear();
                    {
                        for (int i = 0; i < contextOfUse.submissionReference_id_s.Count; i++)
                        {
                            lv_submissionReference.Items.Add(contextOfUse.submissionReference_id_s[i]);
                        }
                    }
                    lv_submissionReference.EndUpdate();

                    // Keywords with an empty code are skipped. Each remaining keyword feeds two
                    // lists: its raw code and code system go to the technical list, and its
                    // attribute name and display name go to the display list.
                    lv_keyword.BeginUpdate();
                    lv_keyword.Items.Clear();
                    {
                        for (int i = 0; i < contextOfUse.keyword_s.Count; i++)
                        {
                            if (!string.IsNullOrEmpty(contextOfUse.keyword_s[i].code))
                            {
                                ListViewItem lvItem = new ListViewItem();
                                lvItem.Text = contextOfUse.keyword_s[i].value_code;
                                lvItem.SubItems.Add(contextOfUse.keyword_s[i].codeSystem);
                                lv_keyword.Items.Add(lvItem);

                                ListViewItem lvItem2 = new ListViewItem();
                                lvItem2.Text = contextOfUse.keyword_s[i].GetAttributeName;
                                lvItem2.SubItems.Add(contextOfUse.keyword_s[i].exact_displayName);
                                lv_showKeyword.Items.Add(lvItem2);
                            }
                        }
                    }
                    lv_keyword.EndUpdate();
                }
                lv_showKeyword.EndUpdate();

                // The display group shows only if it received the confidential row or at least one
                // keyword. Each list takes focus by Tab only when it has rows.
                group_keyword_show.Visible = lv_showKeyword.Items.Count > 0;
                lv_showKeyword.TabStop = lv_showKeyword.Items.Count > 0;
                lv_realted.TabStop = lv_realted.Items.Count > 0;
                lv_submissionReference.TabStop = lv_submissionReference.Items.Count > 0;
                lv_keyword.TabStop = lv_keyword.Items.Count > 0;
            }
            catch (Exception ex)
            {
                // Failures are written to the log only; the user sees no message.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "show leaf properties  error", ex.ToString());
                lv_showKeyword.EndUpdate();
            }
        }

        /// <summary>
        /// Returns the text after the first marker found, trying markers in the order given. It
        /// returns an empty string when none is found. A null input throws at IndexOf.
        /// </summary>
        public static string ExtractAfterAnyMarker(string input, params string[] markers)
        {
            foreach (var marker in markers)
            {
                int index = input.IndexOf(marker);
                if (index != -1)
                {
                    return input.Substring(index + marker.Length);
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Looks up localized text for the key first. If the lookup echoes the key back, the letter
        /// map is tried with the code, and if that also fails the key itself is returned.
        /// </summary>
        public string GetCommercialConfidential(INFO_general confidential)
        {
            string value = ECTDInfo.GetCodeList(confidential.key);
            if (value.Equals(confidential.key))
            {
                if (CommercialConfidential.ContainsKey(confidential.code))
                {
                    value = CommercialConfidential[confidential.code];
                }
            }
            return value;
        }

        private void lv_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }
        private void lv_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }

        private void btn_lifecycle_Click(object sender, EventArgs e)
        {
            // The click acts only when a lifecycle context was shown.
            if (cou != null && cou.isLifeCycle)
            {
                // Reuses the revision history window held by the main form while it reports as
                // shown. Otherwise a new one is created and stored there for later reuse.
                if (Main.mainForm.lifecycleForm == null || !Main.mainForm.lifecycleForm.isShow)
                    Main.mainForm.lifecycleForm = new RevisionHistory(Main.mainForm);

                // The window is filled and shown before this dialog closes, so the history takes
                // its place.
                Main.mainForm.lifecycleForm.ShowInfo(cou, "tv_TOC");
                Main.mainForm.lifecycleForm.Show();
                Close();
            }
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void lv_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }

        /// <summary>
        /// Copies only the first selected row. Each non-empty cell is wrapped in braces and
        /// appended, so cells "A", "" and "B" become "{ A }{ B }". Errors, such as a busy
        /// clipboard, are ignored.
        /// </summary>
        private void tsm_copy_Click(object sender, EventArgs e)
        {
            try
            {
                if (listview != null)
                {
                    if (listview.SelectedItems.Count > 0)
                    {
                        string strcopy = string.Empty;
                        for (int i = 0; i < listview.SelectedItems[0].SubItems.Count; i++)
                        {
                            String value = listview.SelectedItems[0].SubItems[i].Text;
                            if (!String.IsNullOrEmpty(value))
                            {
                                strcopy = strcopy + "{ " + value + " }";
                            }
                        }
                        Clipboard.SetDataObject(strcopy);
                    }
                }
            }
            catch
            {

            }
        }

        private void cms_tool_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip ctm = sender as ContextMenuStrip;
            // All four list views share this menu, so the control it opened on decides which list
            // the copy reads.
            listview = ctm.SourceControl as ListView;
        }


        /// <summary>
        /// Shows a tooltip with the full text of a display-list cell that is wider than its column.
        /// Errors are ignored.
        /// </summary>
        private void lv_showKeyword_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                ListViewHitTestInfo hitTest = lv_showKeyword.HitTest(e.Location);
                if (hitTest.Item != null)
                {
                    ListViewItem item = hitTest.Item;
                    int columnIndex = GetColumnIndexAt(lv_showKeyword, e.X);
                    if (columnIndex > -1)
                    {
                        string itemText = item.SubItems[columnIndex].Text;
                        int columnWidth = lv_showKeyword.Columns[columnIndex].Width;
                        // The 5 pixels added to the measured width allow for cell padding, so text
                        // that only just fits still counts as overflowing.
                        int textWidth = ListViewApi.GetStringWidth(lv_showKeyword,itemText, lv_showKeyword.Font) + 5;
                        if (textWidth > columnWidth)
                        {
                            // The tooltip is shown again only when the hovered text changes. This
                            // stops every mouse move from calling Show again.
                            if (lastShowText != itemText)
                            {
                                lastShowText = itemText;
                                toolTip1.Show(itemText, lv_showKeyword, e.Location);
                            }
                        }
                        else
                        {
                            lastShowText = "";
                            toolTip1.Hide(lv_showKeyword);
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Adds column widths from the left and returns the first column whose right edge lies past
        /// x. It returns -1 beyond the last column. With the display widths 292 and 358, x = 100
        /// gives 0, x = 400 gives 1 and x = 700 gives -1.
        /// </summary>
        private int GetColumnIndexAt(ListView _listview, int x)
        {
            int colX = 0;
            for (int i = 0; i < _listview.Columns.Count; i++)
            {
                colX += _listview.Columns[i].Width;
                if (x < colX)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
