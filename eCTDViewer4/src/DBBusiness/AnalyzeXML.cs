/*
 * Builds an in-memory model of a dossier from its XML metadata and links that model into
 * section-view tree nodes. Everything goes into shared tables on ECTDInfo, ECTDSettings and
 * AnalyzeNodeTitle. Analyze_submissionUnit walks a parsed root down to a submissionUnit element,
 * or, when the region setting is "N", to a receiver element. It reads each component through
 * Analyze_contextOfUse and each componentOf1 through Analyze_submission, and files the results
 * under ids and sequence numbers. AnalyzeCouInfo then runs over every context of use gathered per
 * sequence to resolve keywords, section attributes, study and PI data before lifecycle analysis.
 * AddNotSubmitSequence drives the same chain for one extra folder and then redraws the main form.
 */
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using static eCTDViewer4.DBForms.Main;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using TreeNode = LidorSystems.IntegralUI.Lists.TreeNode;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// All members are static and work on shared state, so results pile up across calls. Parsing
    /// several units in turn merges them into the same dictionaries. In most of those dictionaries
    /// the first unit to register an id keeps it, and later repeats are only logged.
    /// </summary>
    public class AnalyzeXML
    {
        /// <summary>
        /// AnalyzeCross looks for this marker with LastIndexOf in a document's reference value. Any
        /// occurrence flags the resulting cross reference as pointing into another application, and
        /// the reference's own relative path is kept as its key.
        /// </summary>
        private const string otherApplicationFlag = "./.";
        /// <summary>
        /// AnalyzeRegion blanks these region codes after an OID match unless the OID passed in is
        /// exactly "ForwardCompatible". A blank region can never equal a set ECTDSettings.region,
        /// so AddNotSubmitSequence rejects such folders with the incorrect-region message.
        /// </summary>
        private static readonly List<string> NotOpenRegions = new List<string> { "CH", "CA", "AU" };
        #region read xml

        /// <summary>
        /// 获取指定的XElement
        /// </summary>
        /// <param name="x_root"></param>
        /// <param name="element"></param>
        /// <param name="ns"></param>
        /// <returns></returns>
        public static XElement GetXElement(XElement x_root, string[] element, XNamespace ns)
        {
            // Walks a path of child names below x_root, one level per array entry, with each name
            // qualified by ns. It returns the last element reached, or null as soon as a step is
            // missing. An empty path returns x_root itself. A null x_root with a non-empty path
            // throws inside the try, so the result stays null.
            XElement x_element = null;
            try
            {
                for (int i = 0; i < element.Length; i++)
                {
                    var x_name = ns + element[i];
                    // Element returns only the first child with that name, so repeated siblings
                    // are never reached. For example, the path {"id","item"} always lands on the
                    // first item under the first id.
                    if (x_root.Element(x_name) != null)
                    {
                        x_root = x_root.Element(x_name);
                    }
                    else
                    {
                        x_root = null;
                        break;
                    }
                }
                x_element = x_root;
            }
            catch { }
            return x_element;
        }

        /// <summary>
        /// 获取指定的XElement的Value节点的值
        /// </summary>
        /// <param name="x_root"></param>
        /// <param name="element"></param>
        /// <param name="ns"></param>
        /// <returns></returns>
        public static string GetXElementVaule(XElement x_root, string[] element, XNamespace ns)
        {
            // Uses the same walk as GetXElement but returns the text of the final element.
            // XElement.Value concatenates the text of all descendants. A missing step, or a null
            // root with a non-empty path (the walk throws and is caught), gives an empty string,
            // never null.
            string value = "";
            try
            {
                for (int i = 0; i < element.Length; i++)
                {
                    var x_name = ns + element[i];
                    x_root = x_root.Element(x_name);
                    if (x_root == null)
                    {
                        break;
                    }

                }
                if (x_root != null)
                {
                    value = x_root.Value;
                }

            }
            catch { }
            return value;
        }

        /// <summary>
        /// 获取文件XAttr的值
        /// </summary>
        /// <param name="x_root"></param>
        /// <param name="element"></param>
        /// <param name="attribute"></param>
        /// <param name="ns"></param>
        /// <returns></returns>
        public static string GetAttrVaule(XElement x_root, string[] element, string attribute, XNamespace ns)
        {
            // Uses the same walk and reads one attribute of the final element. The attribute name
            // is not qualified with ns, so it matches only unprefixed attributes. Callers pass an
            // empty path to read an attribute of x_root itself. A missing element, a missing
            // attribute or a null x_root all return an empty string. That is why callers test
            // results with string.IsNullOrEmpty rather than against null.
            string value = "";
            try
            {
                for (int i = 0; i < element.Length; i++)
                {
                    var x_name = ns + element[i];
                    x_root = x_root.Element(x_name);
                    if (x_root == null)
                    {
                        break;
                    }

                }
                if (x_root != null && x_root.Attribute(attribute) != null)
                {
                    value = x_root.Attribute(attribute).Value;
                }

            }
            catch { }
            return value;
        }

        /// <summary>
        /// Loads one folder as an extra, not-yet-submitted sequence of the open application. Three
        /// checks must pass in turn. The folder needs a submissionunit.xml, or an index.xml from
        /// which CheckAppCache can supply one. Its receiver region must equal ECTDSettings.region.
        /// Its sequence number must not be loaded yet. A failed check shows a message, and pressing
        /// OK opens a folder picker that calls this method again on the chosen folder, one nested
        /// call per retry.
        /// </summary>
        public static void AddNotSubmitSequence(string path)
        {
            try
            {
                // Set only from the message boxes below; true means the user pressed OK and wants
                // to choose another folder.
                bool tryAgain = false;
                List<string> listSubmissionXml = new List<string>();
                List<string> listIndexXml = new List<string>();
                DirectoryInfo mydir = new DirectoryInfo(path);
                // GetFiles lists only the top level of the folder, so XML files inside subfolders
                // are never seen here.
                FileInfo[] info = mydir.GetFiles();
                if (info.Length > 0)
                {
                    // The loop stops at the first file whose name exactly equals either of the
                    // two, with a case-sensitive comparison. As a result, at most one of the two
                    // lists receives an entry.
                    for (int j = 0; j < info.Length; j++)
                    {
                        if (info[j].Name == "submissionunit.xml")
                        {
                            listSubmissionXml.Add(info[j].FullName);
                            break;
                        }
                        if (info[j].Name == "index.xml")
                        {
                            listIndexXml.Add(info[j].FullName);
                            break;
                        }
                    }
                    // When only index.xml was found, CheckAppCache receives both lists and the
                    // folder path. The code below continues only if listSubmissionXml holds an
                    // entry afterwards; otherwise the reselect-folder message is shown.
                    if (listSubmissionXml.Count == 0 && listIndexXml.Count > 0)
                    {
                        ForwardCompatibleApi.CheckAppCache(listIndexXml, listSubmissionXml, true, path, true, false);
                    }
                    if (listSubmissionXml.Count > 0)
                    {
                        var file = listSubmissionXml[0];
                        string region = "";
                        string number = "";
                        // This first pass uses XmlDocument with XPath only to read the region and
                        // the sequence number. The full model is built later from an XDocument of
                        // the same file, and only if both checks pass.
                        XmlDocument xml = CommonApi.GetXmlDocument(file);
                        if (xml == null) { return; }
                        XmlNamespaceManager nsmgr = XmlXPathApi.GetUnitXmlNamespaceManager(xml.NameTable);
                        var receivers = xml.SelectNodes(XmlXPathApi.receiver, nsmgr);
                        if (receivers != null)
                        {
                            // Each receiver's identifierName is upper-cased and split on spaces.
                            // The first word counts as the authority name only when there are at
                            // least two words; for example, "Abc Def" gives "ABC", while a
                            // one-word name leaves it empty and the OID alone decides. Receivers
                            // that are ICH by name or by the listed OID are skipped. The loop ends
                            // at the first receiver that yields a non-empty region.
                            foreach (XmlNode item in receivers)
                            {
                                var oid = item.Attributes["root"].Value;
                                var region_code = item.Attributes["identifierName"].Value;
                                var codes = region_code.ToUpper().Split(' ');
                                string assigningAuthorityName = "";
                                if (codes.Length > 1)
                                {
                                    assigningAuthorityName = codes[0].Replace(" ", "");
                                }
                                if (!assigningAuthorityName.ContainsString("ICH") && !oid.ContainsString("2.16.840.1.113883.3.989.2.2.1.11"))
                                {
                                    region = AnalyzeRegion(oid, assigningAuthorityName);
                                }

                                if (!string.IsNullOrEmpty(region)) { break; }
                            }
                            var app = xml.SelectNodes(XmlXPathApi.application, nsmgr);
                            if (app != null)
                            {
                                // Chooses the sequence number to load. Each application node with
                                // at least one document overwrites number, and the first non-empty
                                // sequence fills it when none has documents. For example,
                                // applications 0003 (no documents) then 0004 (documents) give
                                // 0004. If 0004 also had no documents, the result would be 0003.
                                foreach (XmlNode node_app in app)
                                {
                                    var com1 = node_app.SelectNodes(XmlXPathApi.document, nsmgr);
                                    var sequence = XmlXPathApi.GetAttribute(node_app, nsmgr, XmlXPathApi.sequenceNumber);
                                    if (com1.Count > 0)
                                    {
                                        number = sequence;
                                    }
                                    if (string.IsNullOrEmpty(number)) { number = sequence; }
                                }
                            }
                        }
                        // An empty region never equals a set ECTDSettings.region. AnalyzeRegion
                        // returns an empty region for unknown or blanked OIDs, so such folders end
                        // in the incorrect-region message.
                        if (region == ECTDSettings.region)
                        {
                            // A non-null result means this sequence number is already in the tree,
                            // so the folder is rejected rather than parsed a second time.
                            var submission = TreeViewApi.GetSubmission(number);
                            if (submission == null)
                            {
                                ShowLoadingApi.ShowLoadingForm();
                                var x_root = CommonApi.GetXDocumentRoot(file);
                                // The not-submitted flag must be set before parsing.
                                // Analyze_submissionUnit copies it onto every submission, and it
                                // leaves such units out of ECTDInfo.application_group.
                                INFO_submissionUnit submissionUnit = new INFO_submissionUnit();
                                submissionUnit.unitPath = Path.GetDirectoryName(file);
                                submissionUnit.isNotSubmitSequence = true;
                                Analyze_submissionUnit(x_root, submissionUnit);
                                ShowLoadingApi.SetLoadingValue(10);
                                FilterInfo.regionData.sequence.Add(submissionUnit.primaryApplication.sequenceNumber);

                                // sequence_contextOfUse is rebuilt in order of the numeric value
                                // of its keys, because AddSequenceCou appends a new sequence at
                                // the end. For example, keys "0010","0002" come out as
                                // "0002","0010". Every key must parse with int.Parse.
                                ECTDInfo.InitInfoToAddSequence();
                                ECTDInfo.sequence_contextOfUse = ECTDInfo.sequence_contextOfUse.OrderBy(o => int.Parse(o.Key)).ToDictionary(o => o.Key, p => p.Value);


                                // Refreshes the section-view node titles before AnalyzeCouInfo.
                                // This is the same order AnalyzeCouInfoOnlySectionAttr uses before
                                // its section-attribute pass.
                                AnalyzeNodeTitle.GetNodeTitle(TreeViewApi.sectionView);
                                // AnalyzeCouInfo reprocesses every context of use of every loaded
                                // sequence, not only those of the folder just added.
                                AnalyzeCouInfo();
                                ShowLoadingApi.SetLoadingValue(20);
                                // The folder path is stored for FolderViewApi before DrawView and
                                // ShowTabPag redraw the main form.
                                FolderViewApi.addSequencePath = path;
                                mainForm.DrawView();
                                mainForm.ShowTabPag();
                            }
                            else
                            {
                                // tryAgain becomes true only when the message box returns OK. Any
                                // other answer ends the method without a new folder dialog.
                                tryAgain = DialogResult.OK == CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.mainunit.select.sequence.exists"), MBIcon.Exclamation);
                            }
                        }
                        else
                        {
                            tryAgain = DialogResult.OK == CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("msg.mainunit.select.sequence.incorrect.region"), MBIcon.Exclamation);
                        }
                    }
                    else
                    {
                        tryAgain = DialogResult.OK == CommonApi.ShowMessage(string.Format(ECTDLanguages.GetShowInfo("msg.mainunit.reselect.sequence.folder"), path), MBIcon.Exclamation);
                    }
                }
                else
                {
                    tryAgain = DialogResult.OK == CommonApi.ShowMessage(string.Format(ECTDLanguages.GetShowInfo("msg.mainunit.reselect.sequence.folder"), path), MBIcon.Exclamation);
                }

                // A retry is a recursive call. Each nested call has its own finally block, so
                // SetShowLoadingEnd runs once per level as the calls unwind.
                if (tryAgain)
                {
                    FolderSelectDialog fsd = new FolderSelectDialog();
                    fsd.Title = ECTDLanguages.GetShowInfo("msg.mainunit.select.sequence.folder");
                    if (fsd.ShowDialog())
                    {
                        AddNotSubmitSequence(fsd.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add not submit sequence error ", ex.ToString());
            }
            finally
            {
                // Runs on every exit, including the early return for an unreadable XML file and
                // paths on which the loading form was never shown.
                ShowLoadingApi.SetShowLoadingEnd();
            }
        }

        /// <summary>
        /// Recursive reader for a parsed submission-unit document. It reads a submissionUnit
        /// element in full. When the region setting is "N", it reads region data from a receiver
        /// element. Any other element is treated as a container and each of its children is
        /// visited, so callers may pass the document root. Results go into submissionUnit and into
        /// shared ECTDInfo tables. An exception is logged and stops the element being processed.
        /// </summary>
        public static void Analyze_submissionUnit(XElement x_root, INFO_submissionUnit submissionUnit)
        {
            try
            {
                if (x_root != null)
                {
                    if (x_root.Name.LocalName == "submissionUnit")
                    {
                        XNamespace ns = x_root.Name.Namespace;
                        // Each header field is an attribute on a direct child element. A missing
                        // child leaves that field as an empty string rather than null.
                        submissionUnit.id = GetAttrVaule(x_root, new string[] { "id" }, "root", ns);

                        submissionUnit.code = GetAttrVaule(x_root, new string[] { "code" }, "code", ns);
                        submissionUnit.codeSystem = GetAttrVaule(x_root, new string[] { "code" }, "codeSystem", ns);

                        submissionUnit.title = GetAttrVaule(x_root, new string[] { "title" }, "value", ns);

                        submissionUnit.statusCode = GetAttrVaule(x_root, new string[] { "statusCode" }, "code", ns);
                        submissionUnit.relativePath = GetAttrVaule(x_root, new string[] { "relativePath" }, "value", ns);
                        // Each unit type code is registered once with its codelist text; later
                        // units with the same code reuse that first entry.
                        if (!string.IsNullOrEmpty(submissionUnit.code) && !ECTDInfo.all_submissionUnitType.ContainsKey(submissionUnit.code))
                        {
                            ECTDInfo.all_submissionUnitType.Add(submissionUnit.code, ECTDInfo.GetCodeListByCode(submissionUnit.code));
                        }


                        #region  element

                        // Children are handled in document order, and that order matters. A
                        // componentOf2 element attaches its events to
                        // submissionUnit.primaryApplication, so it only has an effect when a
                        // componentOf1 earlier in the file has set one.
                        foreach (XElement element_child in x_root.Elements())
                        {
                            if (element_child.Name.LocalName == "component")
                            {
                                INFO_contextOfUse contextOfUse = new INFO_contextOfUse();
                                // priorityNumber and its updateMode are read from the component
                                // wrapper, not from the contextOfUse element nested inside it.
                                contextOfUse.priorityNumber = GetAttrVaule(element_child, new string[] { "priorityNumber" }, "value", ns);
                                contextOfUse.priorityNumber_updateMode = GetAttrVaule(element_child, new string[] { "priorityNumber" }, "updateMode", ns);
                                contextOfUse.path = submissionUnit.path;
                                var element_1 = GetXElement(element_child, new string[] { "contextOfUse" }, ns);
                                if (element_1 != null)
                                {
                                    contextOfUse = Analyze_contextOfUse(element_1, contextOfUse, ns);
                                    // A contextOfUse without an id is dropped without a log entry.
                                    // When an id repeats within the unit, the first one is kept
                                    // and the repeat is only logged.
                                    if (!string.IsNullOrEmpty(contextOfUse.id))
                                    {
                                        if (!submissionUnit.component_s.ContainsKey(contextOfUse.id))
                                        {
                                            submissionUnit.component_s.Add(contextOfUse.id, contextOfUse);
                                        }
                                        else
                                        {
                                            var logMessage = "Repeat id: [" + contextOfUse.id + "] in <" + submissionUnit.path + ">. ";

                                            DBLog.WriteLog(DBLog.LogLevel.WARNING, "Repeat id for the contextOfUse element.The id should be unique for every contextOfUse submitted.", logMessage);
                                        }
                                    }
                                }

                            }
                            if (element_child.Name.LocalName == "componentOf1")
                            {
                                // The submission copies the unit's header values so it still
                                // carries them on its own once it is stored in the shared tables.
                                INFO_submission submission = new INFO_submission();
                                submission.sequenceNumber = GetAttrVaule(element_child, new string[] { "sequenceNumber" }, "value", ns);
                                submission.submissionUnit_id = submissionUnit.id;
                                submission.submissionUnit_code = submissionUnit.code;
                                submission.submissionUnit_codeSystem = submissionUnit.codeSystem;
                                submission.submissionUnit_title = submissionUnit.title;
                                submission.submissionUnit_statusCode = submissionUnit.statusCode;
                                submission.isNotSubmitSequence = submissionUnit.isNotSubmitSequence;
                                submission.submissionUnit_path = submissionUnit.path;
                                // A unit with no relativePath value makes its submissions not
                                // forward-compatible. IsForwardCompatible is then tested right
                                // below.
                                submission.isNotForwardCompatible = string.IsNullOrEmpty(submissionUnit.relativePath);
                                // For Australia this replaces the unit's own title with its
                                // codelist text, and the next assignment copies that value into
                                // the submission. Later componentOf1 elements of the same unit
                                // therefore start from the replaced title.
                                if (submission.IsForwardCompatible && RegionType.IsAustralia())
                                {
                                    submissionUnit.title = ECTDInfo.GetCodeListByCode(submissionUnit.title);
                                }

                                submission.title = submissionUnit.title;
                                var element_1 = GetXElement(element_child, new string[] { "submission" }, ns);
                                if (element_1 != null)
                                {
                                    submission = Analyze_submission(element_1, submission, ns, submissionUnit);
                                    // This check only runs when a submission element was found. A
                                    // sequence number that does not parse as an integer, for
                                    // example "000A", ends the whole method here. All later
                                    // children, the group registration and the context-of-use
                                    // linking of this unit are then skipped.
                                    int seq;
                                    if (!int.TryParse(submission.sequenceNumber, out seq))
                                    {
                                        DBLog.WriteLog(DBLog.LogLevel.ERROR, "Sequencenumber is an invalid character [" + submission.sequenceNumber + "] ", "in<" + submissionUnit.path + ">");
                                        return;
                                    }
                                    // submission_key is read after Analyze_submission has filled
                                    // the ids. An empty key is logged and kept out of both
                                    // dictionaries, but the submission can still become the
                                    // primary application below.
                                    if (!string.IsNullOrEmpty(submission.submission_key))
                                    {
                                        if (!submissionUnit.componentOf1_s.ContainsKey(submission.submission_key))
                                        {
                                            submissionUnit.componentOf1_s.Add(submission.submission_key, submission);

                                        }
                                        else
                                        {
                                            var logMessage = "Repeat  id:[" + submission.submission_id + "] in <" + submission.submissionUnit_path + "> ";
                                            DBLog.WriteLog(DBLog.LogLevel.WARNING, "Repeat submission id in the same submissionunit.xml file.The id should be unique.", logMessage);
                                        }
                                        #region ECTDInfo.all_submission

                                        // all_submission spans every unit parsed so far. The first
                                        // unit to claim a key keeps it; later ones are only
                                        // logged, and the message names both unit paths.
                                        if (!ECTDInfo.all_submission.ContainsKey(submission.submission_key))
                                        {
                                            ECTDInfo.all_submission.Add(submission.submission_key, submission);
                                        }
                                        else
                                        {
                                            var logMessage = "Repeat  id:[" + submission.submission_id + "] in <" + submission.submissionUnit_path + ">and " + ECTDInfo.all_submission[submission.submission_key].submissionUnit_path;
                                            DBLog.WriteLog(DBLog.LogLevel.WARNING, "Repeat id for the submission element.The id should be unique.", logMessage);
                                        }

                                        #endregion

                                        ECTDInfo.AddSubmissionTypeInfo(submission.submissionType_code);
                                    }
                                    else
                                    {
                                        var logMessage = "Invalid submission  id ,in <" + submission.submissionUnit_path + "> ";
                                        DBLog.WriteLog(DBLog.LogLevel.WARNING, "The submission id is empty.", logMessage);
                                    }

                                }

                                // Two rules pick the primary application. In the reviewer build,
                                // the first submission wins unless a later one is the reference
                                // sequence. Otherwise, the first wins unless a later one has
                                // documents, so the last submission with documents ends up
                                // primary. For example, A (no documents), B (documents), C
                                // (documents) leave C as primary.
                                if (Program.IsRiviewer())
                                {
                                    if (submissionUnit.primaryApplication == null || RiViewerApi.IsReferenceSequence(submission.sequenceNumber))
                                    {
                                        submissionUnit.SetPrimaryApplication(submission);
                                    }
                                }
                                else
                                {
                                    if (submissionUnit.primaryApplication == null || submission.document_s.Count > 0)
                                    {
                                        submissionUnit.SetPrimaryApplication(submission);
                                    }
                                }
                                // Only the first submission ever read fills currentApplication.
                                // That value then decides IsSameApplication for this unit and for
                                // every unit parsed afterwards.
                                if (string.IsNullOrEmpty(ECTDSettings.currentApplication))
                                {
                                    ECTDSettings.currentApplication = submission.application_key;
                                }
                            }

                            if (element_child.Name.LocalName == "componentOf2")
                            {
                                if (submissionUnit.primaryApplication != null)
                                {
                                    var categoryEvent = GetXElement(element_child, new string[] { "categoryEvent" }, ns);
                                    if (categoryEvent != null)
                                    {
                                        // The code child sets the primary application's own event
                                        // code, and each component child adds one nested event
                                        // read with its displayName.
                                        foreach (var x_event in categoryEvent.Elements())
                                        {
                                            if (x_event.Name.LocalName == "code")
                                            {
                                                submissionUnit.primaryApplication.categoryEventCode = Analyze_general(x_event, "value", ns);
                                            }
                                            else if (x_event.Name.LocalName == "component")
                                            {
                                                var x_code = GetXElement(x_event, new string[] { "categoryEvent", "code" }, ns);
                                                if (x_code != null)
                                                {
                                                    INFO_general event_code = Analyze_general(x_code, "displayName", ns);
                                                    // For Australia, an event whose code contains
                                                    // "reg-act-lead-" is not added to the list. Its key
                                                    // goes into TGAEvaluationArea instead.
                                                    if (RegionType.IsAustralia() && event_code.code.Contains("reg-act-lead-"))
                                                    {
                                                        submissionUnit.primaryApplication.TGAEvaluationArea = event_code.key;
                                                    }
                                                    else
                                                    {
                                                        submissionUnit.primaryApplication.list_categoryEvent.Add(event_code);
                                                    }

                                                }
                                            }
                                        }

                                    }
                                }

                            }
                            if (element_child.Name.LocalName == "emptySection")
                            {
                                // The code is read from the emptySection element itself through an
                                // empty path. Blank codes and codes already listed are skipped.
                                string emptySection = GetAttrVaule(element_child, new string[] { }, "code", ns);
                                if (!string.IsNullOrEmpty(emptySection) && !submissionUnit.list_emptySection.Contains(emptySection))
                                {
                                    submissionUnit.list_emptySection.Add(emptySection);
                                }
                            }
                        }

                        #endregion  element

                        // A unit holding more than one submission is recorded as a group under the
                        // unit id. A unit id seen before is only logged, and the message names a
                        // submission path from the existing group.
                        if (submissionUnit.componentOf1_s.Count > 1)
                        {
                            if (!ECTDInfo.groupSubmission.ContainsKey(submissionUnit.id))
                            {
                                ECTDInfo.groupSubmission.Add(submissionUnit.id, submissionUnit.componentOf1_s);

                            }
                            else
                            {
                                var logMessage = "Repeat id:[" + submissionUnit.id + "] in <" + submissionUnit.path + "> and <" + ECTDInfo.groupSubmission[submissionUnit.id].First().Value.submissionUnit_path + ">. ";
                                DBLog.WriteLog(DBLog.LogLevel.WARNING, "Repeat id for the submissionUnit element.The id should be unique.", logMessage);
                            }
                        }
                        // This second pass over the unit's submissions runs once
                        // primaryApplication is final. Only then is the isGroup argument right for
                        // every submission.
                        foreach (INFO_submission inv in submissionUnit.componentOf1_s.Values)
                        {
                            string str1 = inv.application_key;
                            // application_group maps an application key to a sequence number and
                            // then to a unit path. Not-submitted sequences and submissions without
                            // an application key are left out, and the first path stored for a
                            // sequence is kept.
                            if ((!submissionUnit.isNotSubmitSequence && !(string.IsNullOrEmpty(str1))))
                            {
                                if (!(ECTDInfo.application_group.ContainsKey(str1)))
                                {
                                    Dictionary<string, string> dictionary2 = new Dictionary<string, string>();
                                    ECTDInfo.application_group.Add(str1, dictionary2);
                                }
                                if (!(ECTDInfo.application_group[str1].ContainsKey(inv.sequenceNumber)))
                                {
                                    ECTDInfo.application_group[str1].Add(inv.sequenceNumber, submissionUnit.path);
                                }
                            }
                            // isGroup is true for every submission other than the primary one.
                            // IsSameApplication uses it to decide whether a forward-compatible
                            // submission counts as part of the current application.
                            if (IsSameApplication(inv, submissionUnit.primaryApplication != inv))
                            {
                                // str2 becomes the submission-type key for submissionTypeGroup. A
                                // forward-compatible submission with more than one legacy
                                // Submission group adds each group's SubmissionType values and
                                // switches the key to submissionTypeList_code. With one group or
                                // none, it reuses the type of the first submission already filed
                                // under the same regulatory activity, if there is one.
                                string str2 = inv.submissionType_code;
                                if (inv.IsForwardCompatible)
                                {
                                    if (inv.oldMetadata.list_submission.Count > 1)
                                    {
                                        foreach (Dictionary<string, List<string>> dictionary3 in inv.oldMetadata.list_submission)
                                        {
                                            if (dictionary3.ContainsKey("SubmissionType"))
                                            {
                                                foreach (string str3 in dictionary3["SubmissionType"])
                                                {
                                                    inv.list_submissionType.Add(str3);
                                                    ECTDInfo.AddSubmissionTypeInfo(str3);
                                                }
                                            }
                                        }
                                        str2 = inv.submissionTypeList_code;
                                        // SequenceType values from the legacy metadata lists are
                                        // copied onto the submission and also registered as unit
                                        // types.
                                        foreach (KeyValuePair<string, List<string>> pair in inv.oldMetadata.dic_metadataList)
                                        {
                                            if (pair.Key == "SequenceType")
                                            {
                                                inv.list_sequenceType.AddRange(pair.Value);
                                                ECTDInfo.AddSubmissionUnitTypeInfo(pair.Value);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (ECTDInfo.regulatoryActivity.ContainsKey(inv.regulatoryActivity_id))
                                        {
                                            str2 = ECTDInfo.regulatoryActivity[inv.regulatoryActivity_id].First<INFO_submission>().submissionType_code;
                                        }
                                    }
                                }
                                // An empty list is reserved for this sequence, so the sequence
                                // exists in sequence_contextOfUse even if no context of use is
                                // linked to it later.
                                if (!(ECTDInfo.sequence_contextOfUse.ContainsKey(inv.sequenceNumber)))
                                {
                                    List<INFO_contextOfUse> list = new List<INFO_contextOfUse>();
                                    ECTDInfo.sequence_contextOfUse.Add(inv.sequenceNumber, list);
                                }
                                // submissionTypeGroup maps a type key to distinct regulatory
                                // activity ids. regulatoryActivity maps each id to its submissions
                                // in the order they were read, and the forward-compatible branch
                                // above reads the first of them through First().
                                if (!ECTDInfo.submissionTypeGroup.ContainsKey(str2))
                                {
                                    ECTDInfo.submissionTypeGroup.Add(str2, new List<string>());
                                }
                                if (!ECTDInfo.submissionTypeGroup[str2].Contains(inv.regulatoryActivity_id))
                                {
                                    ECTDInfo.submissionTypeGroup[str2].Add(inv.regulatoryActivity_id);
                                }
                                if (!ECTDInfo.regulatoryActivity.ContainsKey(inv.regulatoryActivity_id))
                                {
                                    List<INFO_submission> list2 = new List<INFO_submission>();
                                    ECTDInfo.regulatoryActivity.Add(inv.regulatoryActivity_id, list2);
                                }
                                ECTDInfo.regulatoryActivity[inv.regulatoryActivity_id].Add(inv);
                            }
                            // A submission without its own callBackContact shares the primary
                            // application's contact dictionary by reference; no copy is made.
                            if (inv.contactParty_s.Count == 0)
                            {
                                inv.contactParty_s = submissionUnit.primaryApplication.contactParty_s;
                            }
                        }

                        #region ECTDInfo.all_contextOfUse

                        // Links each context of use of the unit to each of its submissions. The
                        // body runs when the context of use lists no submission references or does
                        // not name this submission; one that does name it is skipped for that
                        // submission. Forward-compatible submissions are compared through
                        // submission_root_id when one was read.
                        foreach (KeyValuePair<string, INFO_contextOfUse> keyValuePair1 in submissionUnit.component_s)
                        {
                            foreach (KeyValuePair<string, INFO_submission> keyValuePair2 in submissionUnit.componentOf1_s)
                            {
                                var submission_id = keyValuePair2.Value.submission_id;
                                if (keyValuePair2.Value.IsForwardCompatible && !string.IsNullOrEmpty(keyValuePair2.Value.submission_root_id))
                                {
                                    submission_id = keyValuePair2.Value.submission_root_id;
                                }
                                if (keyValuePair1.Value.submissionReference_id_s.Count == 0 || !keyValuePair1.Value.submissionReference_id_s.Contains(submission_id))
                                {
                                    // Submissions of another application are skipped, using the
                                    // same isGroup rule as the registration pass above.
                                    if (!IsSameApplication(keyValuePair2.Value, (submissionUnit.primaryApplication != keyValuePair2.Value)))
                                    {
                                        continue;
                                    }

                                    // Merges into all_contextOfUse by id, checking in this order.
                                    // A new id is added. A stored suspended entry is replaced by
                                    // an active one. An entry with a priorityNumber updateMode
                                    // only copies its priority onto the stored entry. An entry
                                    // whose status is not valid is also kept under a history key
                                    // of id, "#" and sequence, for example "abc#0005", with the
                                    // first one kept. Any other repeat leaves the stored entry
                                    // unchanged.
                                    string couId = keyValuePair1.Value.id;
                                    if (!(ECTDInfo.all_contextOfUse.ContainsKey(couId)))
                                    {
                                        ECTDInfo.all_contextOfUse.Add(couId, keyValuePair1.Value);
                                    }
                                    else
                                    {
                                        if (ECTDInfo.all_contextOfUse[couId].statusCode.IsSuspended() && keyValuePair1.Value.statusCode.IsActive())
                                        {
                                            ECTDInfo.all_contextOfUse[couId] = keyValuePair1.Value;
                                        }
                                        else if (!string.IsNullOrEmpty(keyValuePair1.Value.priorityNumber_updateMode))
                                        {
                                            ECTDInfo.all_contextOfUse[couId].priorityNumber = keyValuePair1.Value.priorityNumber;
                                        }
                                        else if (!StatusCodeType.IsValid(keyValuePair1.Value.statusCode))
                                        {
                                            var hisCouId = couId + "#" + keyValuePair1.Value.sequenceNumber;
                                            if (!ECTDInfo.all_contextOfUse.ContainsKey(hisCouId))
                                            {
                                                ECTDInfo.all_contextOfUse.Add(hisCouId, keyValuePair1.Value);

                                            }
                                        }
                                    }
                                    // AddSequenceCou runs for every linked pair, including repeats
                                    // that were not stored in all_contextOfUse, so each sequence
                                    // still lists its own entry.
                                    AddSequenceCou(keyValuePair2.Value, keyValuePair1.Value);
                                }
                            }
                        }

                        #endregion ECTDInfo.all_contextOfUse
                        // Empty sections are applied only after all children have been read,
                        // because list_emptySection is filled during the loop.
                        EmptySectionApi.SetEmptySection(submissionUnit);

                    }
                    else if (ECTDSettings.region == "N" && x_root.Name.LocalName == "receiver")
                    {
                        XNamespace ns = x_root.Name.Namespace;
                        // Reads region details from the item children of a receiver's device id.
                        // The last word of identifierName becomes a version: ichVersion for an ICH
                        // entry, otherwise regionVersion, with region set from AnalyzeRegion. For
                        // example, "ABC 1.0" gives authority "ABC" and version "1.0". A one-word
                        // name sets both to empty.
                        var x_device = GetXElement(x_root, new string[] { "device", "id" }, ns);
                        foreach (XElement item in x_device.Elements())
                        {
                            if (item.Name.LocalName == "item")
                            {
                                var oid = GetAttrVaule(item, new string[] { }, "root", ns);
                                var region_code = GetAttrVaule(item, new string[] { }, "identifierName", ns);
                                var assigningAuthorityName = "";
                                var telecommunicationsServices = "";
                                var codes = region_code.ToUpper().Split(' ');
                                if (codes.Length > 1)
                                {
                                    assigningAuthorityName = codes[0].Replace(" ", "");
                                    telecommunicationsServices = codes[codes.Length - 1].Replace(" ", "");
                                }
                                if (assigningAuthorityName.ContainsString("ICH") || oid.ContainsString("2.16.840.1.113883.3.989.2.2.1.11"))
                                {
                                    ECTDSettings.ichVersion = telecommunicationsServices;
                                }
                                else
                                {
                                    ECTDSettings.regionVersion = telecommunicationsServices;
                                    ECTDSettings.region = AnalyzeRegion(oid, assigningAuthorityName);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Any other element is only a container. Each child is searched in turn,
                        // so a single call from the document root reaches nested submissionUnit
                        // and receiver elements.
                        foreach (XElement element_child in x_root.Elements())
                        {
                            Analyze_submissionUnit(element_child, submissionUnit);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze submissionUnit error ", ex.ToString());
            }
        }

        /// <summary>
        /// Returns true when the submission belongs to the current application, or when it is
        /// forward-compatible and isGroup is false. For example, a forward-compatible primary
        /// submission of another application passes. A forward-compatible non-primary submission of
        /// that application does not.
        /// </summary>
        public static bool IsSameApplication(INFO_submission submission, bool isGroup)
        {
            if (ECTDSettings.currentApplication == submission.application_key)
            {
                return true;
            }
            else if (submission.IsForwardCompatible && !isGroup)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Maps a receiver OID, or failing that an upper-cased authority name, to a region code.
        /// OIDs are tested in a fixed order with ContainsString, and the first match wins. The
        /// order matters where one listed value is a prefix of another, as with the two EU values.
        /// When nothing matches, the result is an empty string.
        /// </summary>
        public static string AnalyzeRegion(string OID, string region)
        {
            string reg = string.Empty;
            try
            {
                if (OID.ContainsString("2.16.840.1.113883.3.989.5.1.2.2.1.18"))
                {
                    reg = "US";
                }
                else if (OID.ContainsString("2.16.840.1.113883.3.989.5.1.1.6.1") || OID.ContainsString("2.16.840.1.113883.3.989.5.1.1"))
                {
                    reg = "EU";
                }
                else if (OID.ContainsString("2.16.840.1.113883.3.989.5.1.3.3.1.16"))
                {
                    reg = "JP";
                }
                else if (OID.ContainsString("2.16.840.1.113883.3.989.5.1.5.3.1"))
                {
                    reg = "CH";
                }
                else if (OID.ContainsString("2.16.840.1.113883.2.20.6"))
                {
                    reg = "CA";
                }
                else if (OID.ContainsString("1.2.36.1.2001.1005.88"))
                {
                    reg = "AU";
                }
                else
                {
                    // Name fallback: "USFDA" and "SWISS" are mapped. Any other non-empty name made
                    // only of upper-case letters is returned unchanged, for example "XY". Both
                    // "XY1" and "" give an empty result, because char.IsUpper is false for digits.
                    switch (region)
                    {
                        case "USFDA":
                            reg = "US";
                            break;
                        case "SWISS":
                            reg = "CH";
                            break;
                        default:
                            if (!string.IsNullOrEmpty(region) && region.All(char.IsUpper))
                            {
                                // This early return skips the NotOpenRegions check below. A name
                                // such as "CA" therefore passes through, while the same region
                                // reached through an OID would be blanked.
                                return region;
                            }
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AnalyzeRegion error ", ex.ToString());
            }
            // Regions listed in NotOpenRegions are blanked unless the caller passed exactly
            // "ForwardCompatible" as the OID.
            if (NotOpenRegions.Contains(reg) && !OID.Equals("ForwardCompatible"))
            {
                reg = string.Empty;
            }
            return reg;
        }

        /// <summary>
        /// Finds documents that are shared by more than one context of use or that lie outside the
        /// current application, and records them as cross references. The first pass groups every
        /// context of use under the full path of its referenced document. The second pass copies
        /// the qualifying groups into crossReference and gives each member the shared crossKey.
        /// </summary>
        public static void AnalyzeCross()
        {
            try
            {
                foreach (var item in ECTDInfo.all_contextOfUse)
                {
                    // A context of use with no document reference of its own falls back to the
                    // entry stored under its id. An entry kept under a history key such as
                    // "abc#0005" can thereby use the reference of the main "abc" entry.
                    var id = item.Value.documentReference_id;
                    if (string.IsNullOrEmpty(id))
                    {
                        id = ECTDInfo.all_contextOfUse[item.Value.id].documentReference_id;
                    }
                    if (ECTDInfo.all_document.ContainsKey(id))
                    {
                        var key = ECTDInfo.all_document[id].GetFullPath;
                        // Only full paths that yield a file extension are used, so references to
                        // folders or to names without an extension are ignored.
                        if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(key.GetExtensionToLower()))
                        {
                            if (!ECTDInfo.all_docReference.ContainsKey(key))
                            {
                                INFO_CrossReference cross = new INFO_CrossReference();
                                cross.title = ECTDInfo.all_document[id].GetTitle;
                                var crossKey = ECTDInfo.all_document[id].GetRelativePath;

                                // A reference containing the "./." marker counts as another
                                // application and keeps its relative path as the key. Otherwise, a
                                // full path not under currentAppPath is made relative to it with
                                // every "../" and "./" removed. For example, a result of
                                // "../B/0001/x.pdf" becomes "B/0001/x.pdf".
                                if (ECTDInfo.all_document[id].reference.LastIndexOf(otherApplicationFlag) > -1)
                                {
                                    cross.isOtherApplication = true;
                                }
                                else if (!key.StartsWith(ECTDSettings.currentAppPath))
                                {
                                    crossKey = CommonApi.GetRelativePath(key, ECTDSettings.currentAppPath);
                                    crossKey = crossKey.Replace("../", "").Replace("./", "");
                                    cross.isOtherApplication = true;
                                }
                                cross.crossKey = crossKey;
                                ECTDInfo.all_docReference.Add(key, cross);
                            }
                            // Each context of use is added to a path's list once per id, whichever
                            // dictionary key it is stored under.
                            if (ECTDInfo.all_docReference[key].couList.FindAll(t => t.id == item.Value.id).Count == 0)
                            {
                                ECTDInfo.all_docReference[key].couList.Add(item.Value);
                            }

                        }

                    }

                }

                foreach (var item in ECTDInfo.all_docReference)
                {
                    // A document becomes a cross reference when two or more contexts of use share
                    // it or when it lies in another application. Existing crossReference entries
                    // are overwritten, so rerunning after more sequences are loaded refreshes
                    // them.
                    if (item.Value.couList.Count > 1 || item.Value.isOtherApplication)
                    {
                        if (ECTDInfo.crossReference.ContainsKey(item.Key))
                        {
                            ECTDInfo.crossReference[item.Key] = item.Value;
                        }
                        else
                        {
                            ECTDInfo.crossReference.Add(item.Key, item.Value);
                        }

                        for (int i = 0; i < item.Value.couList.Count; i++)
                        {
                            item.Value.couList[i].crossKey = item.Value.crossKey;
                        }

                    }

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze Cross error ", ex.ToString());
            }
        }

        /// <summary>
        /// Resolves each keyword of a context of use into display data and routes it by type code
        /// to a matching field. Targets include strength, group, study, site, promotional data,
        /// form type, document type, study properties, PI document type, language, country and
        /// product; anything else goes to the section-attribute check. It also counts value codes
        /// in keyword_code, files promotional contexts of use in promoCou and orders the section
        /// attributes at the end.
        /// </summary>
        public static void AnalyzeKeyword(INFO_contextOfUse cou)
        {
            try
            {
                cou.InitPro();
                for (int i = 0; i < cou.keyword_s.Count; i++)
                {
                    string kCode = cou.keyword_s[i].value_code;

                    // A keyword whose value code has a definition from a submission takes the
                    // definition's names. When a forward-compatible application is open and a
                    // definition with the same displayName came from a non-forward-compatible
                    // submission, that definition replaces it. Its value code and code system then
                    // overwrite the keyword's, so both sides share one code.
                    if (ECTDInfo.all_keywordDefinition.ContainsKey(kCode))
                    {
                        var keyDefinition = ECTDInfo.all_keywordDefinition[kCode];
                        var defCode = keyDefinition.displayName;
                        if (OpenApplicationApi.isOpenForwardCompatible && ECTDInfo.all_keywordDefinition_value.ContainsKey(defCode))
                        {
                            keyDefinition = ECTDInfo.all_keywordDefinition_value[defCode];
                            cou.keyword_s[i].value_code = keyDefinition.value_code;
                            cou.keyword_s[i].value_codeSystem = keyDefinition.value_codeSystem;
                        }
                        cou.keyword_s[i].code = keyDefinition.code;
                        cou.keyword_s[i].codeSystem = keyDefinition.codeSystem;
                        cou.keyword_s[i].displayName = cou.keyword_s[i].exact_displayName = keyDefinition.displayName;
                        cou.keyword_s[i].attributeName = keyDefinition.attributeName;
                        cou.keyword_s[i].isDefinition = true;

                        // A definition's update entries are added at most once per context of use.
                        // They are skipped when list_updateKeywords already holds an entry whose
                        // code equals the definition's value code.
                        if (keyDefinition.IsUpdate)
                        {
                            if (cou.list_updateKeywords.FindAll(item => item.code == keyDefinition.value_code).Count == 0)
                            {
                                cou.list_updateKeywords.AddRange(keyDefinition.list_update);
                            }
                        }
                    }
                    else
                    {
                        // Without a definition, names come from the codelists. canSetDisplayName
                        // decides whether both display names may be replaced, while attributeName
                        // is always looked up from the type code.
                        if (cou.keyword_s[i].canSetDisplayName)
                        {
                            cou.keyword_s[i].displayName = ECTDInfo.GetCodeListByCode(kCode);
                            cou.keyword_s[i].exact_displayName = ECTDInfo.GetCodeList(cou.keyword_s[i].value_key);
                        }
                        cou.keyword_s[i].attributeName = ECTDInfo.GetCodeListLongName(cou.keyword_s[i].code);
                    }


                    // Routing uses the type code, while counting and section-attribute keys use
                    // the value code.
                    var showTitle = cou.keyword_s[i].code;
                    var showValue = cou.keyword_s[i].value_code;
                    #region CsUnique

                    // keyword_code counts how often each value code appears in this context of
                    // use. For example, two keywords with value code "x" give keyword_code["x"] ==
                    // 2.
                    if (cou.keyword_code.ContainsKey(showValue)) { cou.keyword_code[showValue]++; }
                    else { cou.keyword_code.Add(showValue, 1); }
                    #endregion

                    switch (showTitle)
                    {
                        case "eu_keyword_definition_type_2":
                            cou.SetStrength(cou.keyword_s[i]);
                            break;

                        case "ich_keyword_type_11":
                            cou.SetGroup(cou.keyword_s[i]);
                            break;

                        case "ich_keyword_type_8":
                            cou.SetStudyID_StudyTitle(cou.keyword_s[i]);
                            break;

                        case "ich_keyword_type_10":
                            cou.SiteID = cou.keyword_s[i];
                            break;

                        case "us_keyword_definition_type_2":
                        // Both spellings, one with an underscore and one with a space before
                        // "type", go to the same branch.
                        case "us_keyword_definition type_2":
                            cou.promotionalMaterial.IssueDate = cou.keyword_s[i];
                            AnalyzeKeywordSectionAttr(cou, showTitle, showValue, cou.keyword_s[i]);
                            break;

                        case "us_keyword_definition_type_1":
                        case "us_keyword_definition type_1":
                            cou.promotionalMaterial.MaterialId = cou.keyword_s[i];
                            AnalyzeKeywordSectionAttr(cou, showTitle, showValue, cou.keyword_s[i]);
                            break;

                        default:
                            // The default branch tests type-code prefixes first, then value-code
                            // lookups in the codelist tables, and the first match wins. A keyword
                            // that fits none of them, or fits only a promotional table, also goes
                            // through the section-attribute check.
                            if (showTitle.ContainsString("us_form_type"))
                            {
                                cou.formType = showTitle;
                                AnalyzeKeywordSectionAttr(cou, showTitle, showValue, cou.keyword_s[i]);
                            }
                            else if (showTitle.ContainsString("ich_document_type_"))
                            {
                                // Document types are recorded globally by type code with the first
                                // display name seen. The first document-type keyword becomes the
                                // context of use's DocumentType unless HasDocumentType is already
                                // true.
                                if (!ECTDInfo.all_documentType.ContainsKey(showTitle))
                                {
                                    ECTDInfo.all_documentType.Add(showTitle, cou.keyword_s[i].displayName);
                                }
                                if (!cou.dic_documentType.ContainsKey(showTitle))
                                {
                                    cou.dic_documentType.Add(showTitle, cou.keyword_s[i]);
                                }
                                if (!cou.HasDocumentType)
                                {
                                    cou.DocumentType = cou.keyword_s[i];
                                }
                            }
                            else if (showTitle.ContainsString("ich_duration") || showTitle.ContainsString("ich_type_of_control") || showTitle.ContainsString("ich_route") || showTitle.ContainsString("ich_species"))
                            {
                                if (!cou.otherStudyPro.ContainsKey(showTitle))
                                {
                                    cou.otherStudyPro.Add(showTitle, cou.keyword_s[i]);
                                }
                                if (!ECTDInfo.all_studyCategory.ContainsKey(showTitle))
                                {
                                    ECTDInfo.all_studyCategory.Add(showTitle, cou.keyword_s[i].displayName);
                                }
                            }
                            else if (showTitle.ContainsString("ich_study_group_order_"))
                            {
                                // The study group order is the part of the type code after the
                                // prefix; for example, "ich_study_group_order_3" gives "3". The
                                // whole keyword_code entry for its value code is then removed, not
                                // just decremented.
                                cou.studyOrder = showTitle.Replace("ich_study_group_order_", "");
                                cou.keyword_code.Remove(showValue);
                            }
                            else if (ECTDInfo.all_PIDocType.ContainsKey(kCode))
                            {
                                cou.SetPIDocType(cou.keyword_s[i]);
                            }
                            else if (ECTDInfo.all_eu_DocumentType.ContainsKey(kCode))
                            {
                                cou.DocumentType = cou.keyword_s[i];
                            }
                            else if (ECTDInfo.all_language.ContainsKey(kCode))
                            {
                                cou.SetLauguage(cou.keyword_s[i]);
                            }
                            else if (ECTDInfo.all_country.ContainsKey(kCode))
                            {
                                // Country keywords also feed all_governingAuthority, keeping the
                                // first display name per code.
                                cou.SetCountry(cou.keyword_s[i]);
                                if (!ECTDInfo.all_governingAuthority.ContainsKey(kCode))
                                {
                                    ECTDInfo.all_governingAuthority.Add(kCode, cou.keyword_s[i].displayName);
                                }
                            }
                            else if (ECTDInfo.all_manufacturedProduct.ContainsKey(kCode))
                            {
                                cou.SetManufacturedProduct(cou.keyword_s[i]);
                            }
                            else
                            {
                                if (ECTDInfo.all_promotionalMaterialType.ContainsKey(kCode))
                                {
                                    cou.promotionalMaterial.PromotionalMaterialType = cou.keyword_s[i];
                                }
                                else if (ECTDInfo.all_promotionalDocumentType.ContainsKey(kCode))
                                {
                                    cou.promotionalMaterial.PromotionalDocumentType = cou.keyword_s[i];
                                }
                                else if (ECTDInfo.all_promotionalMaterialAudienceType.ContainsKey(kCode))
                                {
                                    cou.promotionalMaterial.PromotionalMaterialAudienceType = cou.keyword_s[i];
                                }
                                AnalyzeKeywordSectionAttr(cou, showTitle, showValue, cou.keyword_s[i]);
                            }
                            break;
                    }
                    // Runs for every keyword, whichever branch of the switch it took.
                    ECTDInfo.SetKeywordVersion(cou.keyword_s[i]);
                }
                // Contexts of use with promotional data are indexed by id in promoCou, with the
                // first kept. OrderSectionAttr runs last, after every section attribute of this
                // pass has been added.
                if (cou.promotionalMaterial.hasPromo)
                {
                    if (!ECTDInfo.promoCou.ContainsKey(cou.id))
                    {
                        ECTDInfo.promoCou.Add(cou.id, cou);
                    }
                }
                cou.OrderSectionAttr();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze keyword error ", ex.ToString());
            }
        }

        /// <summary>
        /// Decides where a keyword that may carry a section attribute is stored. Nothing happens
        /// unless canShowInvalidKeyword is set. If the context of use's section code has section
        /// attributes, a type code accepted by HsaSectionAttrPro goes into dic_SectionAttr under
        /// the value code, first one kept; any other type code is listed as invalid. For a section
        /// without attributes, the keyword is listed as invalid only when IsNotEAEU holds.
        /// </summary>
        public static void AnalyzeKeywordSectionAttr(INFO_contextOfUse cou, string code, string showCode, INFO_keyword value)
        {
            if (value.canShowInvalidKeyword)
            {
                if (AnalyzeNodeTitle.HasSectionAttr(cou.code))
                {
                    if (AnalyzeNodeTitle.HsaSectionAttrPro(code))
                    {
                        if (!cou.dic_SectionAttr.ContainsKey(showCode))
                        {
                            cou.dic_SectionAttr.Add(showCode, value);
                        }
                    }
                    else
                    {
                        cou.list_InvalidKeyword.Add(value);
                    }
                }
                else if (RegionType.IsNotEAEU())
                {
                    cou.list_InvalidKeyword.Add(value);
                }
            }
        }

        /// <summary>
        /// 解析审评信息
        /// </summary>
        public static void AnalyzeCouInfo()
        {
            // Runs the per-context-of-use analysis over every sequence, then the steps that span
            // sequences. The two loops are kept apart so that every context of use has its
            // keywords and section attributes resolved before any regulatory key or lifecycle is
            // set.
            try
            {
                foreach (KeyValuePair<string, List<INFO_contextOfUse>> item in ECTDInfo.sequence_contextOfUse)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        INFO_contextOfUse cou = item.Value[i];
                        // A context of use with no code, or with suspended status, takes its data
                        // from the entry stored under its id while keeping its own status code.
                        if (string.IsNullOrEmpty(cou.code) || cou.statusCode.IsSuspended())
                        {
                            if (ECTDInfo.all_contextOfUse.ContainsKey(cou.id))
                            {
                                cou.SetInfo(ECTDInfo.all_contextOfUse[cou.id], cou.statusCode);
                            }
                        }

                        // AnalyzeKeyword must run before AnalyzeCouSectionAttr, because it fills
                        // the dic_SectionAttr that the section-attribute step reads.
                        AnalyzeKeyword(cou);
                        AnalyzeCouSectionAttr(cou);
                        AnalyzeStudyCou(cou);
                        AnalyzeCouPIDocument(cou);
                        SPLApi.CheckSplDoc(cou);
                    }

                }
                foreach (KeyValuePair<string, List<INFO_contextOfUse>> sequence in ECTDInfo.sequence_contextOfUse)
                {
                    // Each context of use is given its sequence's regulatory key before its
                    // lifecycle is analysed.
                    var key = TreeViewApi.GetRegulatoryKeyBySequence(sequence.Key);
                    for (int i = 0; i < sequence.Value.Count; i++)
                    {
                        sequence.Value[i].regulatoryKey = key;
                        LifecycleApi.AnalyzeCouLifeCycle(sequence.Value[i]);
                    }
                }
                // Study categories are rebuilt from all_studyCategory, which AnalyzeKeyword filled
                // during the first loop.
                LifecycleApi.AnalyzeLifecycle(string.Empty);
                AnalyzeStudyCategory();
                ErrorNodeApi.AnalyzeNotReferencedDocument();

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze  lifeCycle error ", ex.ToString());
            }
        }
        /// <summary>
        /// Redoes only the section-attribute part. Node titles are rebuilt, and every context of
        /// use goes through AnalyzeCouSectionAttr again; keywords and lifecycle data are left
        /// untouched.
        /// </summary>
        public static void AnalyzeCouInfoOnlySectionAttr()
        {
            try
            {
                AnalyzeNodeTitle.GetNodeTitle(TreeViewApi.sectionView);
                foreach (KeyValuePair<string, List<INFO_contextOfUse>> item in ECTDInfo.sequence_contextOfUse)
                {
                    for (int i = 0; i < item.Value.Count; i++)
                    {
                        INFO_contextOfUse cou = item.Value[i];
                        AnalyzeCouSectionAttr(cou);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze  lifeCycle error ", ex.ToString());
            }
        }

        public static void AnalyzeStudyCou(INFO_contextOfUse cou)
        {
            try
            {
                // A context of use is added once by id, and only when it has study information and
                // a study code.
                if (!ECTDInfo.all_studyContextOfUse.ContainsKey(cou.id))
                {
                    if (cou.hasStudyInfo && cou.IsStudyCode)
                    {
                        ECTDInfo.all_studyContextOfUse.Add(cou.id, cou);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AnalyzeStudyCou  error ", ex.ToString());
            }
        }

        /// <summary>
        /// Rebuilds studyCategory from scratch, so repeated calls do not pile up entries. Each
        /// study type code is grouped under its category name, codes without a name are dropped,
        /// and the outer map is rebuilt sorted by category name.
        /// </summary>
        public static void AnalyzeStudyCategory()
        {
            try
            {
                ECTDInfo.studyCategory.Clear();
                if (ECTDInfo.all_studyCategory.Count > 0)
                {
                    foreach (KeyValuePair<string, string> study in ECTDInfo.all_studyCategory)
                    {
                        var categoryName = StudyCategoryName.GetStudyCategoryName(study.Key);
                        if (!string.IsNullOrEmpty(categoryName))
                        {
                            if (!ECTDInfo.studyCategory.ContainsKey(categoryName))
                            {
                                ECTDInfo.studyCategory.Add(categoryName, new Dictionary<string, string>());
                            }
                            ECTDInfo.studyCategory[categoryName].Add(study.Key, study.Value);
                        }
                    }
                    ECTDInfo.studyCategory = ECTDInfo.studyCategory.OrderBy(o => o.Key).ToDictionary(o => o.Key, p => p.Value);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AnalyzeStudyCategory error ", ex.ToString());
            }
        }

        public static void AnalyzeJPSectionAttr(string sequence)
        {
            try
            {
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AnalyzeJPSectionAttr error ", ex.ToString());
            }
        }

        /// <summary>
        /// Recursively builds attribute-specific copies of a section subtree for one context of
        /// use. It clones a section node and merges the inherited attributes with those collected
        /// for the node's code. It then inserts either a clone that carries attributes (one per
        /// attribute code, cached in all_serctionAttr_code_list) or a plain clone. Finally it
        /// repeats for each child that has a registered section-attribute node, passing the clone
        /// as the new parent.
        /// </summary>
        public static void SetNodeSectionAttr(TreeNode node, TreeNode parentNode, Dictionary<string, Dictionary<string, INFO_keyword>> dic_code_sectionAttr, Dictionary<string, INFO_keyword> parentAttr, INFO_contextOfUse cou)
        {
            try
            {
                var node_clone = TreeViewApi.GetNodeClone(node);
                var nodeTag = TreeViewApi.GetNodeTag(node_clone).Clone();
                // Only section nodes that have a parent and whose section number occurs in
                // cou.SectionNum are handled. Anything else ends this branch of the recursion.
                if (nodeTag != null && parentNode != null && nodeTag.nodeType == NodeType.Section && cou.SectionNum.ContainsString(nodeTag.sectionNum))
                {
                    // The copy keeps sibling branches from sharing one dictionary. Inherited
                    // attributes are added first and take priority: a node's own attribute whose
                    // key is already inherited is ignored.
                    var child_parentAttr = parentAttr.Copy();
                    if (dic_code_sectionAttr.ContainsKey(nodeTag.code))
                    {
                        foreach (var item in dic_code_sectionAttr[nodeTag.code])
                        {
                            if (!child_parentAttr.ContainsKey(item.Key))
                            {
                                child_parentAttr.Add(item.Key, item.Value);
                            }
                        }

                    }

                    if (child_parentAttr.Count > 0)
                    {

                        nodeTag.SetDicSectionAttr(child_parentAttr);
                        // secCode identifies the node together with its attribute values. The
                        // first clone built for a code is cached and reused, so the same attribute
                        // combination coming from several contexts of use yields one tree node.
                        var secCode = nodeTag.GetSectionAttrCode();
                        if (!AnalyzeNodeTitle.all_serctionAttr_code_list.ContainsKey(secCode))
                        {
                            if (nodeTag.HasSectionAttr)
                            {
                                node_clone.Tag = nodeTag;
                                node_clone.Key = secCode;

                                // Clones enter the tree only when CanShowDuplicateSections is set.
                                // Otherwise they live only in the cache and in the
                                // attribute-section list.
                                if (ECTDSettings.CanShowDuplicateSections)
                                {
                                    InsertAttributeSectionNode(parentNode, nodeTag, node_clone, node.Index);
                                    ECTDUpdateApi.SetSectionAttrUpdate(nodeTag, cou);
                                }

                                node_clone.Content = TreeViewApi.GetSectionText(nodeTag, false, string.Empty);
                            }
                            AnalyzeNodeTitle.all_serctionAttr_code_list.Add(secCode, node_clone);
                        }
                        else
                        {
                            node_clone = AnalyzeNodeTitle.all_serctionAttr_code_list[secCode];
                        }
                        if (nodeTag.CanAddSectionAttr)
                        {
                            TreeViewApi.AddAttributeSection(node_clone.Key, node_clone.Content, nodeTag, cou.sequenceNumber);
                        }

                    }
                    else
                    {
                        // Without attributes, the plain clone is inserted at the original node's
                        // index, which puts it just in front of the original.
                        if (ECTDSettings.CanShowDuplicateSections)
                        {
                            parentNode.Nodes.Insert(node.Index, node_clone);
                        }
                    }

                    // Children are collected first and processed afterwards, because the recursive
                    // calls insert new nodes into node_clone.Nodes.
                    List<TreeNode> list_node = new List<TreeNode>();
                    foreach (TreeNode child in node_clone.Nodes)
                    {
                        if (AnalyzeNodeTitle.dic_sectionAttrNode.ContainsKey(child.Key))
                        {
                            list_node.Add(AnalyzeNodeTitle.dic_sectionAttrNode[child.Key]);
                        }
                    }
                    for (int i = 0; i < list_node.Count; i++)
                    {
                        SetNodeSectionAttr(list_node[i], node_clone, dic_code_sectionAttr, child_parentAttr, cou);
                    }

                }
            }
            catch (Exception Ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set section attr  node error ", Ex.ToString());
            }
        }

        /// <summary>
        /// Inserts a new attribute node among siblings of the same name, ordered by ordinal
        /// attribute code. The index ends at the first such sibling whose code sorts after the new
        /// one. For example, with siblings "A" at 2 and "C" at 3, a new "B" stops at 3 and the
        /// result reads A, B, C. If no sibling has the same name, the passed index is used.
        /// Exceptions are swallowed.
        /// </summary>
        public static void InsertAttributeSectionNode(TreeNode parentNode, INFO_NodeTag nodeTag, TreeNode node_new, int nodeIndex)
        {
            try
            {
                if (parentNode.Nodes.Count > 0)
                {
                    for (int i = 0; i < parentNode.Nodes.Count; i++)
                    {
                        var tag = TreeViewApi.GetNodeTag(parentNode.Nodes[i]);
                        if (tag != null)
                        {
                            if (tag.name == nodeTag.name)
                            {
                                nodeIndex = i;
                                var attrCode1 = tag.GetAttrValueNoMerge();
                                var attrCode2 = nodeTag.GetAttrValueNoMerge();
                                var strC = string.Compare(attrCode1, attrCode2, StringComparison.Ordinal);
                                if (strC > 0) { break; }
                            }
                        }

                    }
                }
                parentNode.Nodes.Insert(nodeIndex, node_new);
            }
            catch { }
        }

        public static void AnalyzeCouSectionAttr(INFO_contextOfUse cou)
        {
            try
            {
                // Collects the context of use's section attributes along the ancestor chain of its
                // section node. It then rebuilds attribute nodes from the entry the upward walk
                // added last, starting with an empty inherited list. Nothing happens when the
                // context of use has no section attributes or its code has no registered node.
                if (cou.HasSectionAttr)
                {
                    if (AnalyzeNodeTitle.dic_sectionAttrNode.ContainsKey(cou.code))
                    {
                        var chid_SectionAttrList = new Dictionary<string, Dictionary<string, INFO_keyword>>();

                        GetSectionAttrListNode(AnalyzeNodeTitle.dic_sectionAttrNode[cou.code], cou.dic_SectionAttr, chid_SectionAttrList);
                        if (chid_SectionAttrList.Count > 0)
                        {
                            Dictionary<string, INFO_keyword> parentList = new Dictionary<string, INFO_keyword>();
                            var lastCode = chid_SectionAttrList.LastOrDefault().Key;
                            if (AnalyzeNodeTitle.dic_sectionAttrNode.ContainsKey(lastCode))
                            {
                                var parentNode = AnalyzeNodeTitle.dic_sectionAttrNode[lastCode].Parent;
                                SetNodeSectionAttr(AnalyzeNodeTitle.dic_sectionAttrNode[lastCode], parentNode, chid_SectionAttrList, parentList, cou);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze cou section attr error ", Ex.ToString());
            }
        }

        /// <summary>
        /// Matches a context of use's attribute keywords to the attribute names of a node and then
        /// of each ancestor. Each keyword goes to the first name it contains, and a matched name is
        /// removed so it is used only once per node. The climb stops at the first node without
        /// section attributes, since the recursion happens only inside that check.
        /// </summary>
        public static void GetSectionAttrListNode(TreeNode node, Dictionary<string, INFO_keyword> SectionAttrList, Dictionary<string, Dictionary<string, INFO_keyword>> dic_code_sectionAttr)
        {
            try
            {
                var tag = TreeViewApi.GetNodeTag(node);
                if (tag != null)
                {
                    if (tag.HasSectionAttr)
                    {
                        if (!dic_code_sectionAttr.ContainsKey(tag.code))
                        {
                            var dic = new Dictionary<string, INFO_keyword>();
                            dic_code_sectionAttr.Add(tag.code, dic);
                        }
                        var listAttr = tag.sectionAttr.Copy();
                        foreach (var item in SectionAttrList)
                        {
                            for (int i = 0; i < listAttr.Count; i++)
                            {
                                if (!dic_code_sectionAttr[tag.code].ContainsKey(item.Key))
                                {
                                    if (item.Value.code.ContainsString(listAttr[i]))
                                    {
                                        dic_code_sectionAttr[tag.code].Add(item.Key, item.Value);
                                        listAttr.RemoveAt(i);

                                        break;
                                    }
                                }
                            }
                        }

                        if (node.Parent != null)
                        {
                            GetSectionAttrListNode(node.Parent, SectionAttrList, dic_code_sectionAttr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get section attr list node error ", ex.ToString());
            }
        }

        public static void AnalyzeCouPIDocument(INFO_contextOfUse cou)
        {
            try
            {
                // Only a context of use with a PI document type gets a node. Its key and text come
                // from the context of use, and it is added to the attribute-section list for the
                // context of use's sequence.
                if (cou.HasPIDocType)
                {
                    var key = cou.GetPIDocumentKeyNoMerge(string.Empty, "tv_TOC");
                    INFO_NodeTag nodeTag = new INFO_NodeTag();
                    nodeTag.contextOfUse = cou;
                    nodeTag.nodeType = NodeType.PIDocument;
                    nodeTag.PIDocumentTitle = cou.PIDocumentTitle("tv_Section");
                    var text = TreeViewApi.GetPIDocumentText(nodeTag, false, "tv_Section");
                    TreeViewApi.AddAttributeSection(key, text, nodeTag, cou.sequenceNumber);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AnalyzeCouPIDocument  error ", ex.ToString());
            }
        }

        public static void AddSequenceCou(INFO_submission submission, INFO_contextOfUse cou)
        {
            try
            {
                // Gives the context of use the submission's key and sequence number, then adds it
                // to that sequence's list once per id. The object is shared, so a later call with
                // another submission overwrites both values on it.
                var application = submission.application_key;
                var sequence = submission.sequenceNumber;
                cou.submission_key = submission.submission_key;
                cou.sequenceNumber = sequence;
                if (!ECTDInfo.sequence_contextOfUse.ContainsKey(sequence))
                {
                    List<INFO_contextOfUse> listCou = new List<INFO_contextOfUse>();
                    ECTDInfo.sequence_contextOfUse.Add(sequence, listCou);
                }
                bool find = ECTDInfo.sequence_contextOfUse[sequence].Any(x => x.id == cou.id);
                if (!find)
                {
                    ECTDInfo.sequence_contextOfUse[sequence].Add(cou);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add cou to sequence error ", ex.ToString());
            }
        }

        #region contextOfUse
        /// <summary>
        /// Fills a context of use from its contextOfUse element: ids, codes, status, document
        /// reference, submission references, keywords, replacements, recipient data, and the
        /// plain-text and EAEU child elements. Absent items leave empty strings, and exceptions are
        /// logged, so the object passed in is always returned.
        /// </summary>
        public static INFO_contextOfUse Analyze_contextOfUse(XElement x_root, INFO_contextOfUse contextOfUse, XNamespace ns)
        {
            try
            {
                if (x_root != null)
                {
                    // The id extension takes priority over the root. For example, id with root
                    // "r1" and extension "e1" gives id "e1", while id with only root "r1" gives
                    // "r1".
                    contextOfUse.id_extension = GetAttrVaule(x_root, new string[] { "id" }, "extension", ns);

                    if (string.IsNullOrEmpty(contextOfUse.id_extension))
                    {
                        contextOfUse.id = GetAttrVaule(x_root, new string[] { "id" }, "root", ns);
                    }
                    else
                    {
                        contextOfUse.id = contextOfUse.id_extension;
                    }
                    contextOfUse.code = GetAttrVaule(x_root, new string[] { "code" }, "code", ns);
                    contextOfUse.codeSystem = GetAttrVaule(x_root, new string[] { "code" }, "codeSystem", ns);
                    contextOfUse.statusCode = GetAttrVaule(x_root, new string[] { "statusCode" }, "code", ns);

                    contextOfUse.originalText = GetAttrVaule(x_root, new string[] { "code", "originalText" }, "value", ns);

                    contextOfUse.setId = GetAttrVaule(x_root, new string[] { "setId" }, "root", ns);

                    contextOfUse.versionNumber = GetAttrVaule(x_root, new string[] { "versionNumber" }, "value", ns);

                    // The document reference follows the same extension-over-root rule. Each
                    // non-empty referenced document id is added once to list_referenceDocumentID.
                    contextOfUse.documentReference_extension = GetAttrVaule(x_root, new string[] { "derivedFrom", "documentReference", "id" }, "extension", ns);
                    if (string.IsNullOrEmpty(contextOfUse.documentReference_extension))
                    {
                        contextOfUse.documentReference_id = GetAttrVaule(x_root, new string[] { "derivedFrom", "documentReference", "id" }, "root", ns);
                    }
                    else
                    {
                        contextOfUse.documentReference_id = contextOfUse.documentReference_extension;
                    }

                    if (!string.IsNullOrEmpty(contextOfUse.documentReference_id) && !ECTDInfo.list_referenceDocumentID.Contains(contextOfUse.documentReference_id))
                    {
                        ECTDInfo.list_referenceDocumentID.Add(contextOfUse.documentReference_id);
                    }

                    contextOfUse.negationInd = GetAttrVaule(x_root, new string[] { "subjectOf" }, "negationInd", ns);

                    contextOfUse.appendContextOfUse = GetAttrVaule(x_root, new string[] { "appendContextOfUse" }, "id", ns);
                    // Every item under subjectOf/submissionReference/id adds its non-empty root.
                    // AnalyzeSubmissionUnit later compares these roots with submission ids.
                    var element_5 = GetXElement(x_root, new string[] { "subjectOf", "submissionReference", "id" }, ns);
                    if (element_5 != null)
                    {
                        foreach (XElement item in element_5.Elements())
                        {
                            if (item.Name.LocalName == "item")
                            {
                                var ssub_id = GetAttrVaule(item, new string[] { }, "root", ns);
                                if (!string.IsNullOrEmpty(ssub_id))
                                {
                                    contextOfUse.submissionReference_id_s.Add(ssub_id);
                                }
                            }
                        }

                    }

                    #region   keyword

                    foreach (XElement element_child in x_root.Elements())
                    {
                        if (element_child.Name.LocalName == "referencedBy")
                        {
                            INFO_keyword keyword = new INFO_keyword();
                            // value_code and code start out equal. AnalyzeKeyword later sets code
                            // and names from a matching keyword definition, and may also replace
                            // value_code.
                            keyword.value_code = keyword.code = GetAttrVaule(element_child, new string[] { "keyword", "code" }, "code", ns);
                            keyword.value_codeSystem = keyword.codeSystem = GetAttrVaule(element_child, new string[] { "keyword", "code" }, "codeSystem", ns);
                            keyword.typeCode = GetAttrVaule(element_child, new string[] { }, "typeCode", ns);
                            contextOfUse.keyword_s.Add(keyword);
                        }
                        if (element_child.Name.LocalName == "replacementOf")
                        {
                            // A replacement target also prefers the extension over the root. An
                            // empty result is still added to relatedContextOfUse_s.
                            var relatedContextOfUse = GetAttrVaule(element_child, new string[] { "relatedContextOfUse", "id" }, "extension", ns);
                            if (string.IsNullOrEmpty(relatedContextOfUse))
                            {
                                relatedContextOfUse = GetAttrVaule(element_child, new string[] { "relatedContextOfUse", "id" }, "root", ns);
                            }
                            contextOfUse.relatedContextOfUse_s.Add(relatedContextOfUse);
                        }
                        if (element_child.Name.LocalName == "primaryInformationRecipient")
                        {
                            // The recipient's territory and governing authorities get values from
                            // the country and territorial-authority tables. They are added as
                            // special keywords and registered in all_governingAuthority with the
                            // first value seen per code.
                            contextOfUse.primaryInformationRecipient = Analyze_informationRecipient(element_child, ns);
                            if (contextOfUse.HasTerritory)
                            {
                                var code = contextOfUse.primaryInformationRecipient.territory.code;
                                contextOfUse.primaryInformationRecipient.territory.value = ECTDInfo.GetDicCountryValue(code);
                                contextOfUse.SetSpecialKeyword(contextOfUse.primaryInformationRecipient.territory, false, false);
                                if (!string.IsNullOrEmpty(code) && !ECTDInfo.all_governingAuthority.ContainsKey(code))
                                {
                                    ECTDInfo.all_governingAuthority.Add(code, contextOfUse.primaryInformationRecipient.territory.value);
                                }
                            }
                            if (contextOfUse.HasTerritorialAuthority)
                            {
                                for (int i = 0; i < contextOfUse.primaryInformationRecipient.list_governingAuthority.Count; i++)
                                {
                                    var governing = contextOfUse.primaryInformationRecipient.list_governingAuthority[i];
                                    var code = governing.code;
                                    governing.value = ECTDInfo.GetDicValue(ECTDInfo.all_eu_territorialAuthority, code);
                                    contextOfUse.SetSpecialKeyword(governing, false, false);
                                    if (!string.IsNullOrEmpty(code) && !ECTDInfo.all_governingAuthority.ContainsKey(code))
                                    {
                                        ECTDInfo.all_governingAuthority.Add(code, governing.value);
                                    }
                                }
                            }
                        }

                        #region ich NA 专用
                        // These child elements carry plain text, not attributes, so their Value is
                        // stored as is. Other names fall through to the EAEU check.
                        switch (element_child.Name.LocalName)
                        {
                            case "STF":
                                contextOfUse.stf_path = element_child.Value;
                                break;

                            case "lang":
                                contextOfUse.lang = element_child.Value;
                                break;

                            case "modifiedFile":
                                contextOfUse.modifiedFile = element_child.Value;
                                break;

                            case "operation":
                                contextOfUse.operation = element_child.Value;
                                break;

                            case "appVersion":
                                contextOfUse.appVersion = element_child.Value;
                                break;

                            case "href":
                                contextOfUse.href = element_child.Value;
                                break;

                            default:
                                break;
                        }
                        #endregion

                        if (element_child.Name.LocalName == "EAEU")
                        {
                            // Each child of an EAEU element is stored by local name, and the first
                            // value is kept.
                            foreach (XElement item in element_child.Elements())
                            {
                                if (!contextOfUse.dic_EAEU_INFO.ContainsKey(item.Name.LocalName))
                                {
                                    contextOfUse.dic_EAEU_INFO.Add(item.Name.LocalName, item.Value);
                                }
                            }
                        }
                    }
                    #endregion keyword
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze contextOfUse error ", ex.ToString());
            }
            return contextOfUse;
        }
        #endregion

        #region submission
        /// <summary>
        /// Fills a submission from its submission element: ids, code, contacts, submission numbers,
        /// reviews, legacy metadata, checksums, mode, group, application ids, recipients,
        /// references, documents, keyword definitions, review procedure and drug name. It registers
        /// contacts, reviews, groups and keyword definitions in shared ECTDInfo tables. Exceptions
        /// are logged, and the same object is returned.
        /// </summary>
        public static INFO_submission Analyze_submission(XElement x_root, INFO_submission submission, XNamespace ns, INFO_submissionUnit submissionUnit)
        {
            try
            {
                if (x_root != null)
                {
                    submission.submission_id_extension = GetAttrVaule(x_root, new string[] { "id", "item" }, "extension", ns);
                    var submission_id = GetAttrVaule(x_root, new string[] { "id", "item" }, "root", ns);
                    // Only a root equal to "ForwardCompatible", compared without case, lets the
                    // extension become the id, with the root kept in submission_root_id. For
                    // example, root "ForwardCompatible" with extension "e1" gives id "e1". Any
                    // other root is used as the id even when an extension exists.
                    if (!string.IsNullOrEmpty(submission.submission_id_extension) && submission_id.EqualIgnoreCase("ForwardCompatible"))
                    {
                        submission.submission_root_id = GetAttrVaule(x_root, new string[] { "id", "item" }, "root", ns);
                        submission.submission_id = submission.submission_id_extension;
                    }
                    else
                    {
                        submission.submission_id = submission_id;
                    }

                    submission.submission_code = GetAttrVaule(x_root, new string[] { "code" }, "code", ns);
                    submission.submission_codeSystem = GetAttrVaule(x_root, new string[] { "code" }, "codeSystem", ns);

                    submission.submission_extension = GetAttrVaule(x_root, new string[] { "id", "item" }, "extension", ns);

                    #region element
                    foreach (XElement elementChild in x_root.Elements())
                    {
                        if (elementChild.Name.LocalName == "callBackContact")
                        {
                            var contactParty_element = GetXElement(elementChild, new string[] { "contactParty" }, ns);
                            if (contactParty_element != null)
                            {
                                // Only the first contactParty of each callBackContact is read.
                                // Names, telecoms and addresses become lists of their attribute
                                // values, each with an updateMode taken from the list element.
                                INFO_contactParty contactParty = new INFO_contactParty();
                                contactParty.id = GetAttrVaule(contactParty_element, new string[] { "id" }, "root", ns);
                                contactParty.code = GetAttrVaule(contactParty_element, new string[] { "code" }, "code", ns);
                                contactParty.codeSystem = GetAttrVaule(contactParty_element, new string[] { "code" }, "codeSystem", ns);
                                contactParty.statusCode = GetAttrVaule(contactParty_element, new string[] { "statusCode" }, "code", ns);
                                contactParty.updateMode = GetAttrVaule(contactParty_element, new string[] { "statusCode" }, "updateMode", ns);
                                contactParty.representedOrganization = GetAttrVaule(contactParty_element, new string[] { "contactPerson", "asAgent", "representedOrganization", "name", "part" }, "value", ns);
                                contactParty.updateMode_organizationName = GetAttrVaule(contactParty_element, new string[] { "contactPerson", "asAgent", "representedOrganization", "name" }, "updateMode", ns);
                                var contactPerson_x_name = GetXElement(contactParty_element, new string[] { "contactPerson", "name" }, ns);
                                if (contactPerson_x_name != null)
                                {
                                    contactParty.updateMode_name = GetAttrVaule(contactPerson_x_name, new string[] { }, "updateMode", ns);
                                    foreach (var item in contactPerson_x_name.Elements())
                                    {
                                        INFO_contactPerson_name person_Name = new INFO_contactPerson_name();
                                        person_Name.type = GetAttrVaule(item, new string[] { }, "type", ns);
                                        person_Name.value = GetAttrVaule(item, new string[] { }, "value", ns);
                                        person_Name.qualifier = GetAttrVaule(item, new string[] { }, "qualifier", ns);
                                        contactParty.contactPerson_name_s.Add(person_Name);
                                    }
                                }
                                var contactPerson_telecom = GetXElement(contactParty_element, new string[] { "contactPerson", "telecom" }, ns);
                                if (contactPerson_telecom != null)
                                {
                                    contactParty.updateMode_telecom = GetAttrVaule(contactPerson_telecom, new string[] { }, "updateMode", ns);
                                    foreach (var item in contactPerson_telecom.Elements())
                                    {
                                        INFO_telecom telecom = new INFO_telecom();
                                        telecom.value = GetAttrVaule(item, new string[] { }, "value", ns);
                                        telecom.use = GetAttrVaule(item, new string[] { }, "use", ns);
                                        telecom.capabilities = GetAttrVaule(item, new string[] { }, "capabilities", ns);
                                        contactParty.contactPerson_telecom_s.Add(telecom);
                                    }
                                }
                                var contactPerson_addr = GetXElement(contactParty_element, new string[] { "contactPerson", "addr" }, ns);
                                if (contactPerson_addr != null)
                                {
                                    contactParty.updateMode_addr = GetAttrVaule(contactPerson_addr, new string[] { }, "updateMode", ns);
                                    foreach (var item in contactPerson_addr.Elements())
                                    {
                                        INFO_addr addr = new INFO_addr();
                                        addr.value = GetAttrVaule(item, new string[] { }, "value", ns);
                                        addr.type = GetAttrVaule(item, new string[] { }, "type", ns);
                                        contactParty.addr_s.Add(addr);
                                    }
                                }
                                // A contact without an id is dropped. Otherwise it is stored on
                                // the submission and globally, and the first one with a given id
                                // is kept in each.
                                if (!string.IsNullOrEmpty(contactParty.id))
                                {
                                    if (!submission.contactParty_s.ContainsKey(contactParty.id))
                                    {
                                        submission.contactParty_s.Add(contactParty.id, contactParty);
                                    }
                                    if (!ECTDInfo.all_contactParty.ContainsKey(contactParty.id))
                                    {
                                        ECTDInfo.all_contactParty.Add(contactParty.id, contactParty);
                                    }
                                }
                            }

                        }
                        else if (elementChild.Name.LocalName == "id")
                        {
                            // Every item under a direct id child with a non-empty extension adds a
                            // submission number, so repeated ids all count.
                            foreach (var item in elementChild.Elements())
                            {
                                if (item.Name.LocalName == "item")
                                {
                                    var number = GetAttrVaule(item, new string[] { }, "extension", ns);
                                    if (!string.IsNullOrEmpty(number))
                                    {
                                        submission.list_submission_number.Add(number);
                                    }

                                }
                            }
                        }
                        if (elementChild.Name.LocalName == "subject2")
                        {
                            var x_review = GetXElement(elementChild, new string[] { "review" }, ns);
                            if (x_review != null)
                            {
                                INFO_review review = new INFO_review();
                                review.id = GetAttrVaule(x_review, new string[] { "id" }, "root", ns);
                                review.statusCode = GetAttrVaule(x_review, new string[] { "statusCode" }, "code", ns);
                                // The review is stored before its remaining fields are read.
                                // Because the same object is stored, the later assignments still
                                // show in list_review and all_review. A review without an id is
                                // not stored but is still passed to Analyze_envelope.
                                if (!string.IsNullOrEmpty(review.id))
                                {
                                    submission.list_review.Add(review);
                                    if (!ECTDInfo.all_review.ContainsKey(review.id))
                                    {
                                        ECTDInfo.all_review.Add(review.id, review);
                                    }
                                }
                                var x_territory = GetXElement(x_review, new string[] { "author", "territorialAuthority", "territory", "code" }, ns);
                                // Analyze_general returns empty strings when the element is
                                // missing, so these reads need no null checks.
                                review.territory = Analyze_general(x_territory, "displayName", ns);
                                var x_governingAuthority = GetXElement(x_review, new string[] { "author", "territorialAuthority", "governingAuthority", "name", "part" }, ns);
                                review.governingAuthority = Analyze_general(x_governingAuthority, "value", ns);
                                var x_productCategory = GetXElement(x_review, new string[] { "subject2", "productCategory", "code" }, ns);
                                review.productCategory = Analyze_general(x_productCategory, "value", ns);
                                var x_regulatoryStatus = GetXElement(x_review, new string[] { "subject3", "regulatoryStatus", "code" }, ns);
                                review.regulatoryStatus = Analyze_general(x_regulatoryStatus, "value", ns);
                                review.effectiveTime = GetAttrVaule(x_review, new string[] { "subject3", "regulatoryStatus", "effectiveTime" }, "value", ns);
                                var x_applicant = GetXElement(x_review, new string[] { "holder", "applicant", "sponsorOrganization", "name" }, ns);
                                if (x_applicant != null)
                                {
                                    foreach (XElement item in x_applicant.Elements())
                                    {
                                        if (item.Name.LocalName == "part")
                                        {
                                            review.applicant_s.Add(Analyze_general(item, "value", ns));
                                        }
                                    }
                                }
                                review.manufacturedProduct.id = GetAttrVaule(x_review, new string[] { "subject1", "manufacturedProduct", "id" }, "root", ns);
                                var x_product = GetXElement(x_review, new string[] { "subject1", "manufacturedProduct", "manufacturedProduct" }, ns);
                                if (x_product != null)
                                {
                                    review.manufacturedProduct.code = GetAttrVaule(x_product, new string[] { "code" }, "code", ns);
                                    review.manufacturedProduct.codeSystem = GetAttrVaule(x_product, new string[] { "code" }, "codeSystem", ns);
                                    review.manufacturedProduct.displayName = GetAttrVaule(x_product, new string[] { "code", "displayName" }, "value", ns);
                                    review.manufacturedProduct.name = GetAttrVaule(x_product, new string[] { "name", "part" }, "value", ns);
                                    review.manufacturedProduct.language = GetAttrVaule(x_product, new string[] { "name", "part" }, "language", ns);
                                    foreach (var item in x_product.Elements())
                                    {
                                        if (item.Name.LocalName == "asNamedEntity")
                                        {
                                            INFO_assigningTerritory territory = new INFO_assigningTerritory();
                                            territory.name = GetAttrVaule(item, new string[] { "assigningTerritory", "name", "part" }, "value", ns);
                                            territory.language = GetAttrVaule(item, new string[] { "assigningTerritory", "name", "part" }, "language", ns);

                                            // Territory name and language fall back from
                                            // assigningTerritory to the asNamedEntity's own name
                                            // part. A missing displayName falls back to the
                                            // codelist text for the territory code.
                                            if (string.IsNullOrEmpty(territory.name))
                                            {
                                                territory.name = GetAttrVaule(item, new string[] { "name", "part" }, "value", ns);
                                            }
                                            if (string.IsNullOrEmpty(territory.language))
                                            {
                                                territory.language = GetAttrVaule(item, new string[] { "name", "part" }, "language", ns);
                                            }

                                            territory.code = GetAttrVaule(item, new string[] { "assigningTerritory", "code" }, "code", ns);
                                            territory.codeSystem = GetAttrVaule(item, new string[] { "assigningTerritory", "code" }, "codeSystem", ns);
                                            territory.displayName = GetAttrVaule(item, new string[] { "assigningTerritory", "code", "displayName" }, "value", ns);
                                            if (string.IsNullOrEmpty(territory.displayName))
                                            {
                                                territory.displayName = ECTDInfo.GetCodeListByCode(territory.code);
                                            }
                                            // A product without its own name takes the name of the
                                            // first territory read.
                                            if (string.IsNullOrEmpty(review.manufacturedProduct.name))
                                            {
                                                review.manufacturedProduct.name = territory.name;
                                            }
                                            review.manufacturedProduct.assigningTerritory_s.Add(territory);
                                        }
                                        if (item.Name.LocalName == "ingredient")
                                        {
                                            var x_ingredient = GetXElement(item, new string[] { "ingredientSubstance", "name", "part" }, ns);
                                            review.manufacturedProduct.ingredientSubstance_s.Add(Analyze_general(x_ingredient, "value", ns));
                                        }
                                    }
                                }

                                Analyze_envelope(x_review, submission, review);
                            }
                        }
                    }
                    // Legacy metadata and checksums are read from direct children of the
                    // submission element.
                    Analyze_oldMetadata(x_root, submission, ns);
                    Analyze_regionChecksum(x_root, submission, ns);
                    var x_mode = GetXElement(x_root, new string[] { "subject3", "mode", "code" }, ns);
                    if (x_mode != null)
                    {
                        submission.submissionMode = Analyze_general(x_mode, "value", ns);
                    }
                    var x_subject3 = GetXElement(x_root, new string[] { "subject5", "submissionGroup" }, ns);
                    if (x_subject3 != null)
                    {
                        // Submissions sharing a submissionGroup id are collected by unit id, and
                        // the first submission per unit is kept.
                        submission.submissionGroup = GetAttrVaule(x_subject3, new string[] { "id" }, "root", ns);
                        if (!string.IsNullOrEmpty(submission.submissionGroup))
                        {
                            if (!ECTDInfo.submissionGroup_s.ContainsKey(submission.submissionGroup))
                            {
                                var dic = new Dictionary<string, INFO_submission>() { { submissionUnit.id, submission } };
                                ECTDInfo.submissionGroup_s.Add(submission.submissionGroup, dic);

                            }
                            else
                            {
                                if (!ECTDInfo.submissionGroup_s[submission.submissionGroup].ContainsKey(submissionUnit.id))
                                {
                                    ECTDInfo.submissionGroup_s[submission.submissionGroup].Add(submissionUnit.id, submission);
                                }
                            }

                        }
                    }
                    var x_application = GetXElement(x_root, new string[] { "componentOf", "application" }, ns);
                    if (x_application != null)
                    {
                        var id = GetXElement(x_application, new string[] { "id" }, ns);
                        if (id != null)
                        {
                            // More than one child under id means several application ids. Each
                            // item is split at its first "-" into country and number, and the
                            // first extension becomes application_extension.
                            if (id.Elements().Count() > 1)
                            {
                                #region ApplicationIds
                                foreach (var item in id.Elements())
                                {
                                    if (item.Name.LocalName == "item")
                                    {
                                        INFO_applicationId applicationId = new INFO_applicationId();
                                        applicationId.id = GetAttrVaule(item, new string[] { }, "root", ns);
                                        applicationId.extension = GetAttrVaule(item, new string[] { }, "extension", ns);
                                        // For example, extension "AB-12-3" gives country "AB" and
                                        // number "12-3". An extension without "-" keeps the whole
                                        // text as number.
                                        var index = applicationId.extension.IndexOf('-');
                                        if (index > -1)
                                        {
                                            applicationId.country = applicationId.extension.Substring(0, index);
                                            applicationId.number = applicationId.extension.Substring(index + 1);
                                        }
                                        else
                                        {
                                            applicationId.number = applicationId.extension;
                                        }
                                        submission.applicationId_s.Add(applicationId);
                                        if (string.IsNullOrEmpty(submission.application_extension))
                                        {
                                            submission.application_extension = applicationId.extension;
                                        }
                                    }
                                }
                                #endregion
                            }
                            else
                            {
                                // With a single child under id, root and extension are read
                                // directly from it.
                                submission.application_id = GetAttrVaule(id, new string[] { "item" }, "root", ns);
                                submission.application_extension = GetAttrVaule(id, new string[] { "item" }, "extension", ns);
                            }

                        }

                        submission.application_code = GetAttrVaule(x_application, new string[] { "code" }, "code", ns);
                        submission.application_codeSystem = GetAttrVaule(x_application, new string[] { "code" }, "codeSystem", ns);
                        submission.application_displayName = GetAttrVaule(x_application, new string[] { "code", "displayName" }, "value", ns);

                        submission.sponsorOrganization_id = GetAttrVaule(x_application, new string[] { "holder", "applicant", "sponsorOrganization", "id", "item" }, "root", ns);
                        submission.sponsorOrganization_extension = GetAttrVaule(x_application, new string[] { "holder", "applicant", "sponsorOrganization", "id", "item" }, "extension", ns);
                        submission.sponsorOrganization_value = GetAttrVaule(x_application, new string[] { "holder", "applicant", "sponsorOrganization", "name", "part" }, "value", ns);
                        foreach (XElement item in x_application.Elements())
                        {
                            if (item.Name.LocalName == "informationRecipient")
                            {
                                INFO_informationRecipient information = Analyze_informationRecipient(item, ns);
                                submission.informationRecipient_s.Add(information);
                            }
                            if (item.Name.LocalName == "reference")
                            {
                                INFO_reference reference = new INFO_reference();
                                var appReference = GetXElement(item, new string[] { "applicationReference" }, ns);
                                // When applicationReference is missing, appReference is null and
                                // the reads return empty strings, so an empty reference is still
                                // added.
                                reference.applicationReference_id = GetAttrVaule(appReference, new string[] { "id" }, "root", ns);
                                reference.extension = GetAttrVaule(appReference, new string[] { "id" }, "extension", ns);
                                var code = GetXElement(appReference, new string[] { "reasonCode", "item" }, ns);
                                if (code != null)
                                {
                                    reference.reason = Analyze_general(code, "value", ns);
                                }
                                submission.appReference.Add(reference);

                            }
                            if (item.Name.LocalName == "component")
                            {
                                var x_document = GetXElement(item, new string[] { "document" }, ns);
                                if (x_document != null)
                                {
                                    INFO_document document = new INFO_document();
                                    // sequenceNumber and the ids are already set at this point, so
                                    // the document is tied to this submission's key and sequence.
                                    document.sequenceNumber = submission.sequenceNumber;
                                    document.submission_key = submission.submission_key;
                                    document.document_id = GetAttrVaule(x_document, new string[] { "id" }, "root", ns);
                                    document.document_title = GetAttrVaule(x_document, new string[] { "title" }, "value", ns);
                                    document.updateMode = GetAttrVaule(x_document, new string[] { "title" }, "updateMode", ns);
                                    document.integrityCheckAlgorithm = GetAttrVaule(x_document, new string[] { "text" }, "integrityCheckAlgorithm", ns);
                                    document.mediaType = GetAttrVaule(x_document, new string[] { "text" }, "mediaType", ns);
                                    document.charset = GetAttrVaule(x_document, new string[] { "text" }, "charset", ns);
                                    document.language = GetAttrVaule(x_document, new string[] { "text" }, "language", ns);
                                    document.updateMode_language = GetAttrVaule(x_document, new string[] { "text" }, "updateMode", ns);
                                    document.reference = GetAttrVaule(x_document, new string[] { "text", "reference" }, "value", ns);
                                    document.thumbnail = GetAttrVaule(x_document, new string[] { "text", "thumbnail" }, "value", ns);
                                    document.description = GetAttrVaule(x_document, new string[] { "text", "description" }, "value", ns);
                                    // docType is the lower-case extension of the reference value.
                                    document.docType = document.reference.GetExtensionToLower();
                                    document.path = submissionUnit.path;
                                    RiViewerApi.AddCrossDocument(document);

                                    var integrityCheck = GetXElement(x_document, new string[] { "text", "integrityCheck" }, ns);
                                    if (integrityCheck != null)
                                    {
                                        document.integrityCheck = integrityCheck.Value;
                                    }
                                    var x_confidentialityCode = GetXElement(x_document, new string[] { "confidentialityCode" }, ns);
                                    if (x_confidentialityCode != null)
                                    {
                                        document.commercialConfidential = Analyze_general(x_confidentialityCode, "value", ns);
                                    }
                                    // Only documents with an id are stored, first one kept.
                                    // UpdateDocument runs for every document with an id, repeats
                                    // included.
                                    if (!string.IsNullOrEmpty(document.document_id))
                                    {
                                        if (!submission.document_s.ContainsKey(document.document_id))
                                        {
                                            submission.document_s.Add(document.document_id, document);
                                        }
                                        ECTDUpdateApi.UpdateDocument(document, submissionUnit.path);
                                    }

                                    var x_eaeuCachePath = GetXElement(x_document, new string[] { "EAEUCachePath" }, ns);
                                    if (x_eaeuCachePath != null)
                                    {
                                        // EAEUCachePath is set after the document is stored, which
                                        // still reaches the stored entry because the object is
                                        // shared.
                                        document.EAEUCachePath = x_eaeuCachePath.Value;
                                    }
                                }
                            }
                            if (item.Name.LocalName == "referencedBy")
                            {
                                var x_keyword = GetXElement(item, new string[] { "keywordDefinition" }, ns);
                                if (x_keyword != null)
                                {
                                    INFO_keywordDefinition keywordDefinition = new INFO_keywordDefinition();
                                    keywordDefinition.statusCode = GetAttrVaule(x_keyword, new string[] { "statusCode" }, "code", ns);
                                    keywordDefinition.code = GetAttrVaule(x_keyword, new string[] { "code" }, "code", ns);
                                    keywordDefinition.codeSystem = GetAttrVaule(x_keyword, new string[] { "code" }, "codeSystem", ns);
                                    keywordDefinition.value_code = GetAttrVaule(x_keyword, new string[] { "value", "item" }, "code", ns);
                                    keywordDefinition.value_codeSystem = GetAttrVaule(x_keyword, new string[] { "value", "item" }, "codeSystem", ns);
                                    keywordDefinition.displayName = GetAttrVaule(x_keyword, new string[] { "value", "item", "displayName" }, "value", ns);
                                    keywordDefinition.validTimeLow = GetAttrVaule(x_keyword, new string[] { "value", "item", "displayName" }, "validTimeLow", ns);
                                    keywordDefinition.updateMode = GetAttrVaule(x_keyword, new string[] { "value", "item", "displayName" }, "updateMode", ns);
                                    keywordDefinition.path = submissionUnit.path;
                                    keywordDefinition.sequenceNumber = submission.sequenceNumber;
                                    submission.keywordDefinition_s.Add(keywordDefinition);
                                    // The first definition per value code goes into
                                    // all_keywordDefinition together with its codelist attribute
                                    // name. Later definitions with the same value code go to
                                    // UpdateKeywordDefinition, and HasRelativePath decides its
                                    // last argument.
                                    if (!ECTDInfo.all_keywordDefinition.ContainsKey(keywordDefinition.value_code))
                                    {
                                        keywordDefinition.attributeName = ECTDInfo.GetCodeListByCode(keywordDefinition.code);
                                        ECTDInfo.all_keywordDefinition.Add(keywordDefinition.value_code, keywordDefinition);
                                        // With a forward-compatible application open, definitions
                                        // from non-forward-compatible submissions are also indexed
                                        // by displayName, first kept. AnalyzeKeyword uses this
                                        // index to remap keywords.
                                        if (OpenApplicationApi.isOpenForwardCompatible && submission.isNotForwardCompatible)
                                        {
                                            if (!ECTDInfo.all_keywordDefinition_value.ContainsKey(keywordDefinition.displayName))
                                            {
                                                ECTDInfo.all_keywordDefinition_value.Add(keywordDefinition.displayName, keywordDefinition);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        ECTDUpdateApi.UpdateKeywordDefinition(keywordDefinition, submissionUnit.path, !submissionUnit.HasRelativePath);
                                    }
                                }

                            }
                            if (item.Name.LocalName == "subject")
                            {
                                var reviewProcedure = GetXElement(item, new string[] { "reviewProcedure", "code" }, ns);
                                if (reviewProcedure != null)
                                {
                                    submission.reviewProcedure = Analyze_general(reviewProcedure, "value", ns);
                                }
                            }
                            if (item.Name.LocalName == "DrugName")
                            {
                                // DrugName fills the review's product name only when no name was
                                // found yet.
                                if (string.IsNullOrEmpty(submission.review.manufacturedProduct.name))
                                {
                                    submission.review.manufacturedProduct.name = GetAttrVaule(item, new string[] { }, "value", ns);
                                }
                            }

                        }

                    }

                    #endregion element
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze submission error ", ex.ToString());
            }
            return submission;
        }

        /// <summary>
        /// Reads every envelope child of a review into a DATA_envelope tied to the review id.
        /// Country, SubmissionNumber and Agency fill fields; any other child name collects its
        /// values in a list, in document order. A country known in all_country is added to
        /// all_governingAuthority the first time it appears.
        /// </summary>
        public static void Analyze_envelope(XElement x_review, INFO_submission submission, INFO_review info_review)
        {
            try
            {
                foreach (var review in x_review.Elements())
                {
                    if (review.Name.LocalName == "envelope")
                    {
                        DATA_envelope envelope = new DATA_envelope();
                        envelope.review_id = info_review.id;
                        foreach (var item in review.Elements())
                        {
                            var node = item.Name.LocalName;
                            switch (node)
                            {
                                case "Country":
                                    envelope.country = item.Value;
                                    if (!ECTDInfo.all_governingAuthority.ContainsKey(envelope.country))
                                    {
                                        if (ECTDInfo.all_country.ContainsKey(envelope.country))
                                        {
                                            ECTDInfo.all_governingAuthority.Add(envelope.country, ECTDInfo.all_country[envelope.country]);
                                        }
                                    }
                                    break;

                                case "SubmissionNumber":
                                    envelope.submissionNumber = item.Value;
                                    break;

                                case "Agency":
                                    envelope.agency = item.Value;
                                    break;

                                default:
                                    if (!envelope.dic_info.ContainsKey(node))
                                    {
                                        envelope.dic_info.Add(node, new List<string>());
                                    }
                                    envelope.dic_info[node].Add(item.Value);
                                    break;
                            }
                        }
                        // Envelopes are stored on the submission by country, so a second envelope
                        // for the same country is ignored.
                        if (!submission.oldMetadata.dic_envelope.ContainsKey(envelope.country))
                        {
                            submission.oldMetadata.dic_envelope.Add(envelope.country, envelope);
                            DBForms.TrackingTable.AddEnvelope(submission, envelope);
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze Analyze_envelope error ", ex.ToString());

            }

        }

        public static void Analyze_oldMetadata(XElement x_parent, INFO_submission submission, XNamespace ns)
        {
            try
            {
                // Reads the ForwardCompatible child. Group elements become one dictionary each in
                // their list, Country is stored directly and dates are parsed. Other names go
                // either to a list per name or to single values, depending on FC_METADATA for the
                // current region.
                var x_old = GetXElement(x_parent, new string[] { "ForwardCompatible" }, ns);
                if (x_old != null)
                {
                    foreach (var item in x_old.Elements())
                    {
                        var node = item.Name.LocalName;
                        var value = item.Value;
                        switch (node)
                        {
                            case "GalenicForm":
                                Analyze_oldMetadataList(item, submission.oldMetadata.list_galenic);
                                break;

                            case "Submission":
                                Analyze_oldMetadataList(item, submission.oldMetadata.list_submission);
                                break;

                            case "MultipleApplication":
                                Analyze_oldMetadataList(item, submission.oldMetadata.list_multipleApplicaiton);
                                break;

                            case "Applicant":
                                Analyze_oldMetadataList(item, submission.oldMetadata.list_applicant);
                                break;

                            case "TWInventedName":
                                Analyze_oldMetadataList(item, submission.oldMetadata.list_inventedName);
                                break;

                            case "Brand":
                                Analyze_oldMetadataList(item, submission.oldMetadata.list_brandName);
                                break;

                            case "Generic":
                                Analyze_oldMetadataList(item, submission.oldMetadata.list_genericName);
                                break;

                            case "WorkSharing":
                                Analyze_oldMetadataList(item, submission.oldMetadata.list_workSharing);
                                break;

                            case "Country":
                                submission.oldMetadata.country = value;
                                break;

                            case "SubmissionDate":
                            case "SequenceDate":
                                // A parsed date is stored once per sequence number in
                                // all_submissionDate. The raw text is kept in dic_metadata whether
                                // or not it parsed, and SubmissionDate and SequenceDate keep
                                // separate keys.
                                if (!string.IsNullOrEmpty(value))
                                {
                                    DateTime date;
                                    if (CommonApi.GetDateByStr(value, out date))
                                    {
                                        if (!ECTDInfo.all_submissionDate.ContainsKey(submission.sequenceNumber))
                                        {
                                            ECTDInfo.all_submissionDate.Add(submission.sequenceNumber, date);
                                        }
                                    }
                                    if (!submission.oldMetadata.dic_metadata.ContainsKey(node))
                                    {
                                        submission.oldMetadata.dic_metadata.Add(node, value);
                                    }
                                }
                                break;

                            default:
                                // Names listed for the region collect every non-empty value in
                                // order. Any other name keeps only its first non-empty value.
                                if (FC_METADATA.HasMetadataList(ECTDSettings.region, node))
                                {
                                    if (!string.IsNullOrEmpty(value))
                                    {
                                        if (!submission.oldMetadata.dic_metadataList.ContainsKey(node))
                                        {
                                            submission.oldMetadata.dic_metadataList.Add(node, new List<string>());
                                        }
                                        submission.oldMetadata.dic_metadataList[node].Add(value);
                                    }
                                }
                                else
                                {
                                    if (!submission.oldMetadata.dic_metadata.ContainsKey(node) && !string.IsNullOrEmpty(value))
                                    {
                                        submission.oldMetadata.dic_metadata.Add(node, value);

                                    }
                                }

                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Analyze_oldMetadata error ", ex.ToString());
            }
        }

        public static void Analyze_regionChecksum(XElement x_parent, INFO_submission submission, XNamespace ns)
        {
            try
            {
                // Reads the region checksum path and value, and one entry per checksum_stf child
                // keyed by its path attribute, first one kept.
                var x_region = GetXElement(x_parent, new string[] { "checksum_region" }, ns);
                if (x_region != null)
                {
                    submission.regionXml_path = GetAttrVaule(x_region, new string[0], "path", ns);
                    submission.regionXml_checksum = x_region.Value;
                }
                var x_stf_check = GetXElement(x_parent, new string[] { "checksum_stf" }, ns);
                if (x_stf_check != null)
                {
                    foreach (XElement x_child in x_stf_check.Elements())
                    {
                        INFO_stfChecksum info_stfChecksum = new INFO_stfChecksum();
                        string key = GetAttrVaule(x_child, new string[0], "path", ns);
                        info_stfChecksum.id = GetAttrVaule(x_child, new string[0], "id", ns);
                        info_stfChecksum.title = GetAttrVaule(x_child, new string[0], "title", ns);
                        info_stfChecksum.checksum = x_child.Value;
                        if (!submission.dic_stf_checksum.ContainsKey(key))
                        {
                            submission.dic_stf_checksum.Add(key, info_stfChecksum);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Analyze_oldMetadata error ", ex.ToString());
            }
        }

        public static void Analyze_oldMetadataList(XElement x_parent, List<Dictionary<string, List<string>>> list_dic_list)
        {
            try
            {
                // Turns one group element into a dictionary from child name to all non-empty
                // values. For example, two SubmissionType children give one key with two values. A
                // group with no non-empty values is not added.
                if (x_parent != null)
                {
                    Dictionary<string, List<string>> dic_list = new Dictionary<string, List<string>>();
                    foreach (var item in x_parent.Elements())
                    {
                        var key = item.Name.LocalName;
                        var value = item.Value;
                        if (!string.IsNullOrEmpty(value))
                        {
                            if (!dic_list.ContainsKey(key))
                            {
                                dic_list.Add(key, new List<string>());
                            }
                            dic_list[key].Add(value);
                        }
                    }
                    if (dic_list.Count > 0)
                    {
                        list_dic_list.Add(dic_list);
                    }

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Analyze_oldMetadataList error ", ex.ToString());
            }
        }
        public static INFO_general Analyze_general(XElement x_root, string valueText, XNamespace ns)
        {
            // Always returns a new object, even for a null element, whose reads give empty
            // strings. valueText "value" reads the element's own value attribute, "displayName"
            // reads the value attribute of a displayName child, and any other text leaves value
            // unset.
            INFO_general general = new INFO_general();
            try
            {
                general.code = GetAttrVaule(x_root, new string[] { }, "code", ns);
                general.codeSystem = GetAttrVaule(x_root, new string[] { }, "codeSystem", ns);

                if (valueText == "value")
                {
                    general.value = GetAttrVaule(x_root, new string[] { }, "value", ns);
                }
                else if (valueText == "displayName")
                {
                    general.value = GetAttrVaule(x_root, new string[] { "displayName" }, "value", ns);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze general error ", ex.ToString());
            }

            return general;
        }

        public static INFO_informationRecipient Analyze_informationRecipient(XElement x_root, XNamespace ns)
        {
            INFO_informationRecipient informationRecipient = new INFO_informationRecipient();
            try
            {
                // The territory comes from territorialAuthority/territory/code and the governing
                // authority from its sibling governingAuthority. Each name child adds one name,
                // taken from its first part, and the last id child wins.
                var x_territory = GetXElement(x_root, new string[] { "territorialAuthority", "territory", "code" }, ns);
                if (x_territory != null)
                {
                    informationRecipient.territory = Analyze_general(x_territory, "displayName", ns);
                }

                var x_governingAuthority = GetXElement(x_root, new string[] { "territorialAuthority", "governingAuthority" }, ns);
                if (x_governingAuthority != null)
                {
                    List<INFO_general> list_governingAuthority = new List<INFO_general>();
                    foreach (var item in x_governingAuthority.Elements())
                    {
                        if (item.Name.LocalName == "id")
                        {
                            informationRecipient.governingAuthority_id = GetAttrVaule(item, new string[] { }, "root", ns);
                        }
                        if (item.Name.LocalName == "name")
                        {
                            var x_name = GetXElement(item, new string[] { "part" }, ns);
                            if (x_name != null)
                            {
                                var genearl = Analyze_general(x_name, "value", ns);
                                list_governingAuthority.Add(genearl);
                            }
                        }
                    }
                    informationRecipient.list_governingAuthority = list_governingAuthority;
                    // An id caches its name list in all_Info_governingAuthority, first one kept,
                    // so the lookup below always finds the key. A recipient with no names whose id
                    // is in all_governingAuthority reuses the cached list.
                    if (!string.IsNullOrEmpty(informationRecipient.governingAuthority_id))
                    {
                        if (!ECTDInfo.all_Info_governingAuthority.ContainsKey(informationRecipient.governingAuthority_id))
                        {
                            ECTDInfo.all_Info_governingAuthority.Add(informationRecipient.governingAuthority_id, list_governingAuthority);
                        }
                        if (list_governingAuthority.Count == 0 && ECTDInfo.all_governingAuthority.ContainsKey(informationRecipient.governingAuthority_id))
                        {
                            informationRecipient.list_governingAuthority = ECTDInfo.all_Info_governingAuthority[informationRecipient.governingAuthority_id];
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze informationRecipient error ", ex.ToString());
            }
            return informationRecipient;
        }

        #endregion
        #endregion
    }
}
