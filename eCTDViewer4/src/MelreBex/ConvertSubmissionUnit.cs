/*
 * Converts a loaded dossier (DATA_backbone) into a PORP_IN000001UV XML tree in the HL7 v3
 * namespace and hands it to ForwardCompatibleCache for saving. CreateSubmissionUnit is the single
 * public entry. It builds the root, then AddReceiver and AddControlActProcess fill it. The latter
 * fans out into contexts of use, empty sections, the main submission and one extra submission per
 * grouped application. Every element is created through GetXmlnsXElement and attached through the
 * AddNode overloads, so namespace and attribute handling live in one place. Most builders catch
 * and log their own exceptions, so a failing section is left incomplete while the rest is still
 * built and saved.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.MelreBex
{
    /// <summary>
    /// Has only static members and no instance state; the three namespace fields are never
    /// reassigned in this class and are shared by every call.
    /// </summary>
    class ConvertSubmissionUnit
    {
        //http://www.hl7.org/special/committees/structure/20150225-R-2.5.1v3-R2/SubmissionUnit-E2B-145-Sample.xml

        private static XNamespace xmlns = XNamespace.Get("urn:hl7-org:v3");
        /// <summary>
        /// Bound to the xsi prefix on the root; only the schemaLocation attribute is placed in this
        /// namespace.
        /// </summary>
        private static XNamespace xsi = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");
        /// <summary>
        /// Not used as a namespace for any element or attribute: its string, a namespace URI
        /// followed by a relative schema path, becomes the text of xsi:schemaLocation on the root.
        /// </summary>
        private static XNamespace schemaLocation = XNamespace.Get("urn:hl7-org:v3 ../../RPS_R2_2015Flat.xsd");

        /// <summary>
        /// Builds the whole tree in memory and saves it only after both top-level builders return.
        /// Those builders log and swallow their own errors, so a partly built document can still
        /// reach the cache. Only failures in the root setup or in the save itself land in this
        /// catch, and then they are logged and never rethrown to the caller.
        /// </summary>
        public static void CreateSubmissionUnit(DATA_backbone backbone, string appCachePath)
        {
            try
            {
                XDocument xDoc = new XDocument();
                // XDocument keeps the declaration as a property rather than as a node, so
                // assigning it before adding the root gives the same output as assigning it
                // afterwards.
                XDeclaration dec = new XDeclaration("1.0", "UTF-8", "yes");
                xDoc.Declaration = dec;

                // The root name is in the HL7 v3 namespace like every other element, so the
                // explicit xmlns attribute added next declares that namespace as the default and
                // all descendants serialize without a prefix.
                XElement root = GetXmlnsXElement("PORP_IN000001UV");
                root.Add(new XAttribute("xmlns", xmlns));
                root.Add(new XAttribute(XNamespace.Xmlns + "xsi", xsi));
                // The attribute name is in the xsi namespace while its value is the string form of
                // the schemaLocation field.
                root.Add(new XAttribute(xsi + "schemaLocation", schemaLocation));
                xDoc.Add(root);

                // XElement.Add appends, so this call order makes receiver the root's first child
                // and controlActProcess the second.
                AddReceiver(root, backbone);
                AddControlActProcess(root, backbone);

                // Reached even when the builders above logged errors, so the saved document may
                // lack the sections whose builders failed.
                ForwardCompatibleCache.SaveSubmissionUnit(backbone, xDoc, appCachePath);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateSubmissionUnit error", ex.ToString());
            }
        }

        //1 receiver
        private static void AddReceiver(XElement parentNode, DATA_backbone backbone)
        {
            // Writes receiver/device/id with two item children under the same root value, so a
            // reader tells them apart only by position. The first carries RULE_ICH.version_ich
            // from ForwardCompatibleApi and the second the backbone's RULE_region.version_region.
            // If RULE_region is null, the second item is never created and the error is logged,
            // while the receiver keeps its first item.
            try
            {
                XElement node_receiver = GetXmlnsXElement("receiver");
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("typeCode", "RCV");
                AddNode(parentNode, node_receiver, dic);

                XElement node_device = GetXmlnsXElement("device");
                Dictionary<string, string> dic_device = new Dictionary<string, string>();
                dic_device.Add("classCode", "DEV");
                dic_device.Add("determinerCode", "INSTANCE");
                AddNode(node_receiver, node_device, dic_device);

                // id carries no attributes of its own; it only groups the two item elements added
                // below.
                XElement node_id = GetXmlnsXElement("id");
                node_device.Add(node_id);

                XElement node_version_ich = GetXmlnsXElement("item");
                Dictionary<string, string> dic_ich = new Dictionary<string, string>();
                dic_ich.Add("root", "ForwardCompatible");
                dic_ich.Add("identifierName", ForwardCompatibleApi.RULE_ICH.version_ich);
                AddNode(node_id, node_version_ich, dic_ich);

                XElement node_version_region = GetXmlnsXElement("item");
                Dictionary<string, string> dic_region = new Dictionary<string, string>();
                dic_region.Add("root", "ForwardCompatible");
                dic_region.Add("identifierName", backbone.RULE_region.version_region);
                AddNode(node_id, node_version_region, dic_region);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateSubmissionUnit error", ex.ToString());
            }
        }

        //2
        private static void AddControlActProcess(XElement parentNode, DATA_backbone backbone)
        {
            // Builds controlActProcess/subject/submissionUnit, then fills submissionUnit in a
            // fixed child order: id, code, title, statusCode, relativePath, one component per
            // context of use, one emptySection per code, the main componentOf1, then one
            // componentOf1 per grouped application. Each sub-builder appends, so reordering these
            // calls reorders the XML. An exception raised by a statement in this method itself
            // stops everything after it, including the cache call at the end.
            try
            {
                //2.1
                XElement node_controlActProcess = GetXmlnsXElement("controlActProcess");
                Dictionary<string, string> dic_process = new Dictionary<string, string>();
                dic_process.Add("classCode", "ACTN");
                dic_process.Add("moodCode", "EVN");
                AddNode(parentNode, node_controlActProcess, dic_process);

                //2.2
                XElement node_subject = GetXmlnsXElement("subject");
                Dictionary<string, string> dic_subject = new Dictionary<string, string>();
                dic_subject.Add("typeCode", "SUBJ");
                AddNode(node_controlActProcess, node_subject, dic_subject);

                //2.2.1
                XElement node_submissionUnit = GetXmlnsXElement("submissionUnit");
                // submissionUnit has no attributes; all of its content comes from the child
                // elements added below.
                node_subject.Add(node_submissionUnit);

                //2.2.1.1
                XElement node_id = GetXmlnsXElement("id");
                Dictionary<string, string> dic = new Dictionary<string, string>();
                // A fresh GUID on every run, so converting the same dossier twice yields two
                // different submission-unit ids; nothing else in the document refers to this
                // value.
                string rootId = System.Guid.NewGuid().ToString();
                dic.Add("root", rootId);
                AddNode(node_submissionUnit, node_id, dic);

                //2.2.1.2
                XElement node_code = GetXmlnsXElement("code");
                Dictionary<string, string> dic_code = new Dictionary<string, string>();
                // Both the code here and the title below are read from the backbone's metadata by
                // name; codeSystem is the same fixed literal used throughout the document.
                dic_code.Add("code", backbone.GetMetadata("SubmissionUnitType"));
                dic_code.Add("codeSystem", "ForwardCompatible");
                AddNode(node_submissionUnit, node_code, dic_code);

                //2.2.1.3
                XElement node_title = GetXmlnsXElement("title");
                Dictionary<string, string> dic_title = new Dictionary<string, string>();
                dic_title.Add("value", backbone.GetMetadata("SubmissionUnitDescription"));
                AddNode(node_submissionUnit, node_title, dic_title);

                //2.2.1.4
                AddStatusCode(node_submissionUnit, "active");

                //2.2.1.5
                XElement node_relativePath = GetXmlnsXElement("relativePath");
                Dictionary<string, string> dic_path = new Dictionary<string, string>();
                // relativePath stores the backbone's folder path in its value attribute.
                dic_path.Add("value", backbone.GetFolderPath);
                AddNode(node_submissionUnit, node_relativePath, dic_path);

                //2.2.1.6 component
                AddCOU(node_submissionUnit, backbone);

                //2.2.1.6 addEmptySection
                AddEmptySection(node_submissionUnit, backbone);

                //2.2.1.6 add componentOf1
                AddSubmission(node_submissionUnit, backbone);

                // Runs after AddSubmission, so every grouped submission follows the main
                // componentOf1 in document order.
                AddGroupSubmission(node_submissionUnit, backbone);

                // Called after the XML tree is complete and receives only the backbone, not the
                // XML; it is still inside this try, so a failure there is logged under this
                // method's message.
                ForwardCompatibleCache.AddGroupSubmission(backbone);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddControlActProcess error", ex.ToString());
            }
        }

        //2.2.1.6 COU
        private static void AddCOU(XElement parentNode, DATA_backbone backbone)
        {
            // Emits one component per entry of dic_cou, in dictionary enumeration order, with
            // priorityNumber before contextOfUse. Inside contextOfUse the order is id, code,
            // statusCode, optional replacementOf, optional appendContextOfUse, derivedFrom,
            // optional subjectOf, referencedBy keywords, optional EAEU block, optional STF, then
            // five text elements. One try covers the whole loop, so an exception in one context of
            // use also drops every later one, while those already added remain.
            try
            {
                foreach (var cou in backbone.dic_cou.Values)
                {
                    XElement node_component = GetXmlnsXElement("component");
                    parentNode.Add(node_component);

                    XElement node_priorityNumber = GetXmlnsXElement("priorityNumber");
                    Dictionary<string, string> dic_priorityNumber = new Dictionary<string, string>();
                    // priorityNumber is a sibling of contextOfUse inside component, not a child of
                    // it.
                    dic_priorityNumber.Add("value", cou.priorityNumber);
                    AddNode(node_component, node_priorityNumber, dic_priorityNumber);

                    XElement node_contextOfUse = GetXmlnsXElement("contextOfUse");
                    node_component.Add(node_contextOfUse);

                    XElement node_id = GetXmlnsXElement("id");
                    Dictionary<string, string> dic_id = new Dictionary<string, string>();
                    dic_id.Add("root", cou.id);
                    AddNode(node_contextOfUse, node_id, dic_id);

                    XElement node_code = GetXmlnsXElement("code");
                    Dictionary<string, string> dic_code = new Dictionary<string, string>();
                    dic_code.Add("code", cou.code);
                    dic_code.Add("codeSystem", "ForwardCompatible");
                    AddNode(node_contextOfUse, node_code, dic_code);

                    // Status comes from the context of use itself, unlike the submission unit,
                    // contacts, review and keyword definitions, which are always written as
                    // active.
                    AddStatusCode(node_contextOfUse, cou.statusCode);
                    AddRelatedContextOfUse(node_contextOfUse, cou.relatedContextOfUse);
                    AddAppendContextOfUse(node_contextOfUse, cou.appendContextOfUse);

                    // derivedFrom/documentReference is written for every context of use, even when
                    // documentReference is empty.
                    XElement node_derivedFrom = GetXmlnsXElement("derivedFrom");
                    node_contextOfUse.Add(node_derivedFrom);

                    XElement node_documentReference = GetXmlnsXElement("documentReference");
                    node_derivedFrom.Add(node_documentReference);

                    XElement node_doc_id = GetXmlnsXElement("id");
                    Dictionary<string, string> dic_doc_id = new Dictionary<string, string>();
                    dic_doc_id.Add("root", cou.documentReference);
                    dic_doc_id.Add("extension", cou.documentReference);
                    // The same documentReference string fills both root and extension of this id.
                    AddNode(node_documentReference, node_doc_id, dic_doc_id);

                    AddSubmissionReference(node_contextOfUse, cou.list_submissionReference);

                    AddKeywords(node_contextOfUse, cou.list_keyword);

                    AddEAEUAttr(node_contextOfUse, cou);

                    // STF is the only trailing text element that is omitted when empty.
                    if (!string.IsNullOrEmpty(cou.stfFile))
                    {
                        AddNode(node_contextOfUse, "STF", cou.stfFile);
                    }

                    // These five are always written. An empty value gives an empty element, while
                    // a null value makes the Value setter throw, which ends this context of use
                    // and the rest of the loop.
                    AddNode(node_contextOfUse, "operation", cou.operation);
                    AddNode(node_contextOfUse, "modifiedFile", cou.modifiedFile);
                    AddNode(node_contextOfUse, "lang", cou.lang);
                    AddNode(node_contextOfUse, "appVersion", cou.appVersion);
                    AddNode(node_contextOfUse, "href", cou.href);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddCOU error", ex.ToString());
            }
        }
        private static void AddEAEUAttr(XElement parentNode, DATA_contextOfUse cou)
        {
            // Adds one EAEU element whenever dic_EAEU_INFO has entries, then one child per entry:
            // the key becomes the element name and the value its text. ApplicationNumber and empty
            // values are skipped, so the block can end up empty; entries ApplicationNumber="N1"
            // and Note="" give a bare EAEU element. This catch logs exceptions, so a key that
            // is not a valid XML name stops the block and keeps the children already added.
            try
            {
                if (cou.dic_EAEU_INFO.Count > 0)
                {
                    XElement node_EAEU = GetXmlnsXElement("EAEU");
                    parentNode.Add(node_EAEU);

                    foreach (var kv in cou.dic_EAEU_INFO)
                    {
                        if (kv.Key == "ApplicationNumber") continue;

                        if (!string.IsNullOrEmpty(kv.Value))
                        {
                            AddNode(node_EAEU, kv.Key, kv.Value);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddEAEUAttr error", ex.ToString());
            }
        }

        //2.2.1.6 empty section
        private static void AddEmptySection(XElement parentNode, DATA_backbone backbone)
        {
            // One emptySection per code in list_emptySection, in list order, each a direct child
            // of submissionUnit placed after all context-of-use components; an empty list writes
            // nothing.
            try
            {
                if (backbone.list_emptySection.Count > 0)
                {
                    for (int i = 0; i < backbone.list_emptySection.Count; i++)
                    {
                        XElement node_emptySection = GetXmlnsXElement("emptySection");
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        dic.Add("code", backbone.list_emptySection[i]);
                        AddNode(parentNode, node_emptySection, dic);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddEmptySection error", ex.ToString());
            }
        }

        //2.2.1.6 Submission Reference
        private static void AddSubmissionReference(XElement parentNode, List<string> list_submissionReference)
        {
            // Writes at most one subjectOf per context of use, marked negationInd true, holding a
            // single submissionReference/id whose item children carry the referenced ids in list
            // order. References ["A", "B"] give one subjectOf with two items, not two subjectOf
            // elements; an empty list writes nothing.
            try
            {
                if (list_submissionReference.Count > 0)
                {
                    XElement node_subjectOf = GetXmlnsXElement("subjectOf");
                    Dictionary<string, string> dic_subjectOf = new Dictionary<string, string>();
                    dic_subjectOf.Add("negationInd", "true");
                    AddNode(parentNode, node_subjectOf, dic_subjectOf);

                    XElement node_submissionReference = GetXmlnsXElement("submissionReference");
                    node_subjectOf.Add(node_submissionReference);

                    XElement node_id = GetXmlnsXElement("id");
                    node_submissionReference.Add(node_id);

                    for (int i = 0; i < list_submissionReference.Count; i++)
                    {
                        XElement node_item = GetXmlnsXElement("item");
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        dic.Add("root", list_submissionReference[i]);
                        AddNode(node_id, node_item, dic);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddRelatedContextOfUse error", ex.ToString());
            }
        }

        //2.2.1.6 related_id
        private static void AddRelatedContextOfUse(XElement parentNode, string related_id)
        {
            // Only a non-empty id produces output: a replacementOf with typeCode RPLC wrapping
            // relatedContextOfUse/id, whose root is the given value. Null and empty both write
            // nothing.
            try
            {
                if (!string.IsNullOrEmpty(related_id))
                {
                    XElement node_replacementOf = GetXmlnsXElement("replacementOf");
                    Dictionary<string, string> dic_replacementOf = new Dictionary<string, string>();
                    dic_replacementOf.Add("typeCode", "RPLC");
                    AddNode(parentNode, node_replacementOf, dic_replacementOf);

                    XElement node_rpl_cousu = GetXmlnsXElement("relatedContextOfUse");
                    node_replacementOf.Add(node_rpl_cousu);

                    XElement node_id = GetXmlnsXElement("id");
                    Dictionary<string, string> dic_id = new Dictionary<string, string>();
                    dic_id.Add("root", related_id);
                    AddNode(node_rpl_cousu, node_id, dic_id);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddRelatedContextOfUse error", ex.ToString());
            }
        }

        //2.2.1.6 append_id
        private static void AddAppendContextOfUse(XElement parentNode, string append_id)
        {
            // Unlike the replacement link, the appended id is an id attribute directly on
            // appendContextOfUse, with no nested id element; null or empty writes nothing.
            try
            {
                if (!string.IsNullOrEmpty(append_id))
                {
                    XElement node_appendContextOfUse = GetXmlnsXElement("appendContextOfUse");
                    Dictionary<string, string> dic_appendContextOfUse = new Dictionary<string, string>();
                    dic_appendContextOfUse.Add("id", append_id);
                    AddNode(parentNode, node_appendContextOfUse, dic_appendContextOfUse);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddRelatedContextOfUse error", ex.ToString());
            }
        }

        //2.2.1.6 component
        private static void AddSubmission(XElement parentNode, DATA_backbone backbone)
        {
            // Builds the main componentOf1: sequenceNumber, then submission holding its id
            // element(s), code, call-back contacts, review and mode, application, the
            // ForwardCompatible metadata block and the checksums, in that order. The id layout
            // depends on region, and GetMetadataShowValue picks the codeSystem of the submission
            // code. Each later builder logs its own errors, so a failure in one still lets the
            // following ones run.
            try
            {
                // AddGroupSubmission reuses this element name, so the main submission is simply
                // the first componentOf1 under submissionUnit.
                XElement node_component = GetXmlnsXElement("componentOf1");
                parentNode.Add(node_component);

                XElement node_seq = GetXmlnsXElement("sequenceNumber");
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("value", backbone.sequenceNumber);
                AddNode(node_component, node_seq, dic);

                XElement node_submission = GetXmlnsXElement("submission");
                node_component.Add(node_submission);

                //if Australia, use AddSubmissionNumber
                bool addDefault = true;
                // For Australia every non-empty SubmissionNumber becomes its own id element with
                // one item, and the default id is used only if none was non-empty. Values "",
                // "0001" and "0002" give two id elements carrying 0001 and 0002, while values ""
                // and "" fall back to the default id. Every other region always gets the single
                // default id.
                if (RegionType.IsAustralia(backbone.regionName))
                {
                    List<string> list = backbone.metadata.GetMetadataListByName("SubmissionNumber");
                    foreach (var submissionNumber in list)
                    {
                        if (string.IsNullOrEmpty(submissionNumber)) continue;

                        addDefault = false;
                        XElement node_id = GetXmlnsXElement("id");
                        Dictionary<string, string> dic_id = new Dictionary<string, string>();
                        dic_id.Add("type", "DSET_II"); //new from build-2.69
                        AddNode(node_submission, node_id, dic_id);

                        XElement node_Item = GetXmlnsXElement("item");
                        Dictionary<string, string> dic_Item = new Dictionary<string, string>();
                        // All Australian ids share the backbone's submission root id as root; only
                        // the extension varies.
                        dic_Item.Add("root", backbone.GetSubmissionRootID);
                        dic_Item.Add("extension", submissionNumber);
                        AddNode(node_id, node_Item, dic_Item);
                    }
                }

                //default SubmissionID
                if (addDefault)
                {
                    // Default: a single id whose one item pairs the backbone's submission root id
                    // with its submission id.
                    XElement node_id = GetXmlnsXElement("id");
                    Dictionary<string, string> dic_id = new Dictionary<string, string>();
                    dic_id.Add("type", "DSET_II"); //new from build-2.69
                    AddNode(node_submission, node_id, dic_id);

                    XElement node_Item = GetXmlnsXElement("item");
                    Dictionary<string, string> dic_Item = new Dictionary<string, string>();
                    dic_Item.Add("root", backbone.GetSubmissionRootID);
                    dic_Item.Add("extension", backbone.GetSubmissionID);
                    AddNode(node_id, node_Item, dic_Item);
                }

                //code
                XElement node_code = GetXmlnsXElement("code");
                Dictionary<string, string> dic_code = new Dictionary<string, string>();
                dic_code.Add("code", backbone.GetMetadata("SubmissionType"));
                // Only the codeSystem depends on region; the code itself is the SubmissionType
                // metadata value.
                dic_code.Add("codeSystem", GetMetadataShowValue(backbone, "SubmissionType"));
                AddNode(node_submission, node_code, dic_code);

                // These calls append in sequence, fixing the order of the children of submission.
                AddCallBackContact(node_submission, backbone);

                AddReview(node_submission, backbone);

                AddApplication(node_submission, backbone);

                AddOldMetadata(node_submission, backbone);

                AddRegionChecksum(node_submission, backbone);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddSubmission error", ex.ToString());
            }
        }

        /// <summary>
        /// Returns the alternative marker only for two exact pairs, region JP with SubmissionType
        /// and region CA with ApplicationType; every other pair, including JP with ApplicationType,
        /// gets the default marker. The result depends only on regionName and the key, both
        /// compared as exact case-sensitive strings, and never on the metadata values.
        /// </summary>
        private static string GetMetadataShowValue(DATA_backbone backbone, string metadataKey)
        {
            if (backbone.regionName == "JP")
            {
                if (metadataKey == "SubmissionType")
                {
                    return "ForwardCompatibleValue";
                }
            }
            else if (backbone.regionName == "CA")
            {
                if (metadataKey == "ApplicationType")
                {
                    return "ForwardCompatibleValue";
                }
            }

            return "ForwardCompatible";
        }


        private static void AddRegionChecksum(XElement node_submission, DATA_backbone backbone)
        {
            // Always writes checksum_region, with the regional file path as an attribute and its
            // checksum as text. It adds checksum_stf only when dic_stf is non-empty, holding one
            // STF element per entry with id, path and title attributes and the checksum as text. A
            // null checksum_region makes the Value setter throw before anything is attached, so
            // neither checksum block appears.
            try
            {
                XElement node_region_checksum = GetXmlnsXElement("checksum_region");
                Dictionary<string, string> dic_checksum_region = new Dictionary<string, string>();
                dic_checksum_region.Add("path", backbone.path_region);
                node_region_checksum.Value = backbone.checksum_region;
                AddNode(node_submission, node_region_checksum, dic_checksum_region);

                if (backbone.dic_stf.Count > 0)
                {
                    XElement node_stf_checksum = GetXmlnsXElement("checksum_stf");
                    node_submission.Add(node_stf_checksum);

                    foreach (var stf in backbone.dic_stf.Values)
                    {
                        XElement node_stf = GetXmlnsXElement("STF");
                        Dictionary<string, string> dic_stf = new Dictionary<string, string>();
                        dic_stf.Add("id", stf.id);
                        dic_stf.Add("path", stf.path);
                        dic_stf.Add("title", stf.title);
                        node_stf.Value = stf.checksum;
                        AddNode(node_stf_checksum, node_stf, dic_stf);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddSTFChecksum error", ex.ToString());
            }
        }

        private static void AddOldMetadata(XElement node_submission, DATA_backbone backbone)
        {
            // EAEU dossiers take a separate path and return early, so exactly one
            // ForwardCompatible element is added either way. For other regions the element holds,
            // in order: Country if set; each name listed for the region in FC_METADATA.dic_old
            // with a non-empty value; every value of every dic_metadataList entry, without an
            // emptiness check; then the eight grouped lists. Metadata keys become element names,
            // so an invalid XML name throws, and the rest of the block is skipped after logging.
            try
            {
                if (RegionType.IsEAEU(backbone.regionName))
                {
                    AddOldMetadata_EAEU(node_submission, backbone);
                    return;
                }

                XElement node_ecInfo = GetXmlnsXElement("ForwardCompatible");
                node_submission.Add(node_ecInfo);

                if (!string.IsNullOrEmpty(backbone.metadata.country))
                {
                    AddNode(node_ecInfo, "Country", backbone.metadata.country);
                }

                // Regions missing from dic_old skip this step; names are emitted in the order of
                // the dic_old list, not of the metadata.
                if (FC_METADATA.dic_old.ContainsKey(backbone.regionName))
                {
                    foreach (string name in FC_METADATA.dic_old[backbone.regionName])
                    {
                        string metadataValue = backbone.GetMetadata(name);
                        if (!string.IsNullOrEmpty(metadataValue))
                        {
                            AddNode(node_ecInfo, name, metadataValue);
                        }
                    }
                }

                // A key repeats once per value: a key with values X and Y yields two sibling
                // elements bearing that key as their name.
                foreach (var mItem in backbone.metadata.dic_metadataList)
                {
                    foreach (var item in mItem.Value)
                    {
                        AddNode(node_ecInfo, mItem.Key, item);
                    }
                }

                // Each call wraps one grouped list under the given element name; an empty list, or
                // one holding only empty dictionaries, adds nothing.
                AddOldMetadata_listDic(node_ecInfo, backbone, "GalenicForm", backbone.metadata.list_galenic);
                AddOldMetadata_listDic(node_ecInfo, backbone, "Submission", backbone.metadata.list_submission);
                AddOldMetadata_listDic(node_ecInfo, backbone, "MultipleApplication", backbone.metadata.list_multipleApplicaiton);
                AddOldMetadata_listDic(node_ecInfo, backbone, "Applicant", backbone.metadata.list_applicant);
                AddOldMetadata_listDic(node_ecInfo, backbone, "TWInventedName", backbone.metadata.list_inventedName);
                AddOldMetadata_listDic(node_ecInfo, backbone, "Brand", backbone.metadata.list_brandName);
                AddOldMetadata_listDic(node_ecInfo, backbone, "Generic", backbone.metadata.list_genericName);
                AddOldMetadata_listDic(node_ecInfo, backbone, "WorkSharing", backbone.metadata.list_workSharing);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddOldMetadata error", ex.ToString());
            }
        }

        private static void AddOldMetadata_EAEU(XElement node_submission, DATA_backbone backbone)
        {
            // Walks every key in dic_metadata but reads each value back through
            // backbone.GetMetadata instead of using the stored value, then writes one element per
            // non-empty result and skips ApplicationNumber. Nothing from the multi-valued or
            // grouped lists is written on this path, and there is no Country element.
            try
            {
                XElement node_ecInfo = GetXmlnsXElement("ForwardCompatible");
                node_submission.Add(node_ecInfo);

                foreach (var kv in backbone.metadata.dic_metadata)
                {
                    if (kv.Key == "ApplicationNumber") continue;

                    string _value = backbone.GetMetadata(kv.Key);
                    if (!string.IsNullOrEmpty(_value))
                    {
                        AddNode(node_ecInfo, kv.Key, _value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddOldMetadata_EAEU error", ex.ToString());
            }
        }

        //for processor old metadata
        private static void AddOldMetadata_listDic(XElement node_parent, DATA_backbone backbone, string listName, List<Dictionary<string, List<string>>> list_dic)
        {
            // Each non-empty dictionary in the list becomes one element named listName, and each
            // value of each key inside it becomes a child named after the key; empty dictionaries
            // are skipped. listName Brand with [{Name: ["A", "B"]}, {}] gives one Brand element
            // with two Name children. GalenicLang values pass through ECTDInfo.GetDicLanguageValue
            // first; all others are written as they are, empty strings included.
            try
            {
                foreach (var dic in list_dic)
                {
                    if (dic.Count > 0)
                    {
                        XElement node_item = GetXmlnsXElement(listName);
                        node_parent.Add(node_item);

                        foreach (var item in dic)
                        {
                            foreach (string _val in item.Value)
                            {
                                string val = _val;
                                if (item.Key == "GalenicLang")
                                {
                                    val = ECTDInfo.GetDicLanguageValue(val);
                                }

                                AddNode(node_item, item.Key, val);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddOldMetadata_listDic error", ex.ToString());
            }
        }

        //add for CTD-D dossier
        private static void AddGroupSubmission(XElement parentNode, DATA_backbone backbone)
        {
            // Adds one extra componentOf1 per entry of dic_application, after the main one, each
            // with a sequence number, submission id and code taken from that application. Its id
            // layout never depends on region, codeSystem is always the default marker, and it has
            // no contact, review, document or metadata block. An empty dic_application adds
            // nothing; an exception in one entry leaves that entry partly built and drops all
            // later entries.
            try
            {
                foreach (var ITEM in backbone.dic_application)
                {
                    DATA_application application = ITEM.Value;

                    XElement node_component = GetXmlnsXElement("componentOf1");
                    parentNode.Add(node_component);

                    XElement node_seq = GetXmlnsXElement("sequenceNumber");
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add("value", application.GetMetadata("SequenceNumber"));
                    AddNode(node_component, node_seq, dic);

                    XElement node_submission = GetXmlnsXElement("submission");
                    node_component.Add(node_submission);

                    XElement node_id = GetXmlnsXElement("id");
                    Dictionary<string, string> dic_id = new Dictionary<string, string>();
                    dic_id.Add("type", "DSET_II"); //new from build-2.69
                    AddNode(node_submission, node_id, dic_id);

                    XElement node_Item = GetXmlnsXElement("item");
                    Dictionary<string, string> dic_Item = new Dictionary<string, string>();
                    dic_Item.Add("root", application.GetSubmissionRootID);
                    dic_Item.Add("extension", application.GetSubmissionID);
                    AddNode(node_id, node_Item, dic_Item);

                    //code
                    XElement node_code = GetXmlnsXElement("code");
                    Dictionary<string, string> dic_code = new Dictionary<string, string>();
                    dic_code.Add("code", application.GetMetadata("SubmissionType"));
                    dic_code.Add("codeSystem", "ForwardCompatible");
                    AddNode(node_submission, node_code, dic_code);

                    //2.2.1.6  componentOf1 => submission => componentOf
                    XElement node_componentOf = GetXmlnsXElement("componentOf");
                    node_submission.Add(node_componentOf);

                    XElement node_application = GetXmlnsXElement("application");
                    node_componentOf.Add(node_application);

                    //id
                    XElement node_id_app = GetXmlnsXElement("id");
                    node_application.Add(node_id_app);

                    // The extension of the application id is this application's ApplicationNumber
                    // metadata value.
                    string submissionType = application.GetMetadata("ApplicationNumber");
                    XElement node_application_number = GetXmlnsXElement("item");
                    Dictionary<string, string> dic_application_number = new Dictionary<string, string>();
                    dic_application_number.Add("root", "ForwardCompatible");
                    dic_application_number.Add("extension", submissionType);
                    AddNode(node_id_app, node_application_number, dic_application_number);

                    XElement node_application_type = GetXmlnsXElement("code");
                    Dictionary<string, string> dic_application_type = new Dictionary<string, string>();
                    string appType = application.GetMetadata("ApplicationType");
                    dic_application_type.Add("code", appType);
                    dic_application_type.Add("codeSystem", "ForwardCompatible");
                    AddNode(node_application, node_application_type, dic_application_type);

                    //<holder><applicant>
                    XElement node_holder = GetXmlnsXElement("holder");
                    node_application.Add(node_holder);
                    XElement node_holder_applicant = GetXmlnsXElement("applicant");
                    node_holder.Add(node_holder_applicant);

                    XElement node_holder_sponsorOrganization = GetXmlnsXElement("sponsorOrganization");
                    node_holder_applicant.Add(node_holder_sponsorOrganization);

                    XElement node_holder_sponsorOrganization_name = GetXmlnsXElement("name");
                    node_holder_sponsorOrganization.Add(node_holder_sponsorOrganization_name);

                    XElement node_holder_sponsorOrganization_name_part = GetXmlnsXElement("part");
                    Dictionary<string, string> dic_holder = new Dictionary<string, string>();
                    // The holder name comes from the backbone's CompanyName, not from the
                    // application, and is written even when empty; AddApplication instead omits
                    // sponsorOrganization when it finds no name.
                    dic_holder.Add("value", backbone.GetMetadata("CompanyName"));
                    AddNode(node_holder_sponsorOrganization_name, node_holder_sponsorOrganization_name_part, dic_holder);

                    // References come from this application's own lists, but the region handed on
                    // is still the backbone's.
                    AddApplicationReference(node_application, application.list_applicationReference, application.list_applicationReferenceType, backbone);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddGroupSubmission error", ex.ToString());
            }
        }

        //2.2.1.6  componentOf1 => submission => componentOf => application
        private static void AddDrugName(XElement parentNode, DATA_backbone backbone)
        {
            // Writes DrugName as a value attribute only when regionName is not exactly EU and the
            // metadata value is non-empty; otherwise the application gets nothing here.
            try
            {
                if (backbone.regionName != "EU")
                {
                    string drugName = backbone.GetMetadata("DrugName");
                    if (!string.IsNullOrEmpty(drugName))
                    {
                        XElement node_DrugName = GetXmlnsXElement("DrugName");
                        Dictionary<string, string> dic = new Dictionary<string, string>();
                        dic.Add("value", drugName);
                        AddNode(parentNode, node_DrugName, dic);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddDrugName error", ex.ToString());
            }
        }

        //2.2.1.6.6
        private static void AddCallBackContact(XElement parentNode, DATA_backbone backbone)
        {
            // One callBackContact per entry of backbone.contacts, in list order, each holding a
            // fresh GUID id, the contact's code, status active and a contactPerson with name,
            // telecom and represented organization. An empty list writes nothing. One try covers
            // the loop, so a failing contact stays partly built and later contacts are skipped.
            try
            {
                for (int i = 0; i < backbone.contacts.Count; i++)
                {
                    DATA_contact con = backbone.contacts[i];

                    XElement node_callBackContact = GetXmlnsXElement("callBackContact");
                    parentNode.Add(node_callBackContact);

                    XElement node_contactParty = GetXmlnsXElement("contactParty");
                    node_callBackContact.Add(node_contactParty);

                    // id
                    XElement node_id = GetXmlnsXElement("id");
                    Dictionary<string, string> diccc = new Dictionary<string, string>();
                    // A new GUID per contact and per run, so contact ids differ between
                    // conversions of the same dossier.
                    diccc.Add("root", System.Guid.NewGuid().ToString());
                    AddNode(node_contactParty, node_id, diccc);

                    //  code
                    XElement node_code = GetXmlnsXElement("code");
                    Dictionary<string, string> dic1 = new Dictionary<string, string>();
                    dic1.Add("code", con.code);
                    dic1.Add("codeSystem", "ForwardCompatible");
                    AddNode(node_contactParty, node_code, dic1);

                    AddStatusCode(node_contactParty, "active");

                    XElement node_contactPerson = GetXmlnsXElement("contactPerson");
                    node_contactParty.Add(node_contactPerson);

                    //	name
                    XElement node_name = GetXmlnsXElement("name");
                    node_contactPerson.Add(node_name);

                    XElement node_name_part = GetXmlnsXElement("part");
                    Dictionary<string, string> dic2 = new Dictionary<string, string>();
                    // type is written as an empty attribute, so the name part carries only the
                    // contact's name in value.
                    dic2.Add("type", "");
                    dic2.Add("value", con.contactPerson_name);
                    AddNode(node_name, node_name_part, dic2);

                    //	telecom
                    XElement node_telecom = GetXmlnsXElement("telecom");
                    Dictionary<string, string> dic4 = new Dictionary<string, string>();
                    dic4.Add("type", "BAG_TEL");
                    // One telecom element per contact, typed BAG_TEL; each telecom entry becomes
                    // an item with value, use and capabilities, so a contact with no entries still
                    // gets an empty telecom.
                    AddNode(node_contactPerson, node_telecom, dic4);

                    for (int j = 0; j < con.contactPerson_telecom_s.Count; j++)
                    {
                        XElement node_item = GetXmlnsXElement("item");
                        Dictionary<string, string> dic5 = new Dictionary<string, string>();
                        dic5.Add("value", con.contactPerson_telecom_s[j].value);
                        dic5.Add("use", con.contactPerson_telecom_s[j].use);
                        dic5.Add("capabilities", con.contactPerson_telecom_s[j].capabilities);
                        AddNode(node_telecom, node_item, dic5);
                    }

                    XElement node_asAgent = GetXmlnsXElement("asAgent");
                    node_contactPerson.Add(node_asAgent);

                    XElement node_representedOrganization = GetXmlnsXElement("representedOrganization");
                    node_asAgent.Add(node_representedOrganization);

                    XElement node_representedOrganization_name = GetXmlnsXElement("name");
                    node_representedOrganization.Add(node_representedOrganization_name);

                    XElement node_representedOrganization_name_part = GetXmlnsXElement("part");
                    Dictionary<string, string> dic_pt = new Dictionary<string, string>();
                    // The represented organization is the dossier-wide CompanyName, identical for
                    // every contact.
                    string comp = backbone.GetMetadata("CompanyName");
                    dic_pt.Add("value", comp);
                    AddNode(node_representedOrganization_name, node_representedOrganization_name_part, dic_pt);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddCallBackContact error", ex.ToString());
            }
        }


        //2.2.1.6  componentOf1 => submission => componentOf
        private static void AddApplication(XElement parentNode, DATA_backbone backbone)
        {
            // Builds componentOf/application under the main submission with children in this
            // order: id, code, holder, subject/reviewProcedure, optional DrugName, one reference
            // per application reference, one component per document, then one referencedBy per
            // keyword definition. AddApplicationReference has no try of its own, so an exception
            // there lands in this catch and also skips the documents and keyword definitions that
            // follow.
            try
            {
                XElement node_componentOf = GetXmlnsXElement("componentOf");
                parentNode.Add(node_componentOf);

                XElement node_application = GetXmlnsXElement("application");
                node_componentOf.Add(node_application);

                //id
                XElement node_id = GetXmlnsXElement("id");
                node_application.Add(node_id);
                XElement node_application_number = GetXmlnsXElement("item");
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("root", "ForwardCompatible");
                // The number comes from a backbone field, while the type code's codeSystem comes
                // from GetMetadataShowValue, which differs from the default only for CA.
                dic.Add("extension", backbone.applicationNumber);
                AddNode(node_id, node_application_number, dic);

                //code
                XElement node_application_type = GetXmlnsXElement("code");
                Dictionary<string, string> dic2 = new Dictionary<string, string>();
                dic2.Add("code", backbone.GetMetadata("ApplicationType"));
                dic2.Add("codeSystem", GetMetadataShowValue(backbone, "ApplicationType"));
                AddNode(node_application, node_application_type, dic2);

                //<holder><applicant>
                XElement node_holder = GetXmlnsXElement("holder");
                node_application.Add(node_holder);
                XElement node_holder_applicant = GetXmlnsXElement("applicant");
                node_holder.Add(node_holder_applicant);


                // Applicant falls back to CompanyName; if both are empty, holder/applicant is
                // still written but has no sponsorOrganization.
                string applicant = backbone.GetMetadata("Applicant");
                if (string.IsNullOrEmpty(applicant))
                {
                    applicant = backbone.GetMetadata("CompanyName");
                }
                if (!string.IsNullOrEmpty(applicant))
                {
                    XElement node_holder_sponsorOrganization = GetXmlnsXElement("sponsorOrganization");
                    node_holder_applicant.Add(node_holder_sponsorOrganization);

                    XElement node_holder_sponsorOrganization_name = GetXmlnsXElement("name");
                    node_holder_sponsorOrganization.Add(node_holder_sponsorOrganization_name);

                    XElement node_holder_sponsorOrganization_name_part = GetXmlnsXElement("part");
                    Dictionary<string, string> dic_holder = new Dictionary<string, string>();
                    dic_holder.Add("value", applicant);
                    AddNode(node_holder_sponsorOrganization_name, node_holder_sponsorOrganization_name_part, dic_holder);
                }

                //<subject><reviewProcedure>
                XElement node_subject = GetXmlnsXElement("subject");
                node_application.Add(node_subject);
                XElement node_reviewProcedure = GetXmlnsXElement("reviewProcedure");
                node_subject.Add(node_reviewProcedure);

                // reviewProcedure always gets a code element, even when ProcedureType is empty.
                XElement node_procedure_type = GetXmlnsXElement("code");
                Dictionary<string, string> dic_procedure = new Dictionary<string, string>();
                dic_procedure.Add("code", backbone.GetMetadata("ProcedureType"));
                dic_procedure.Add("codeSystem", "ForwardCompatible");
                AddNode(node_reviewProcedure, node_procedure_type, dic_procedure);

                AddDrugName(node_application, backbone);

                AddApplicationReference(node_application, backbone.list_applicationReference, backbone.list_applicationReferenceType, backbone);

                AddDocument(node_application, backbone);

                AddKeywordDefinition(node_application, backbone.dic_keywordDefinition);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddComponentOft error", ex.ToString());
            }
        }

        //2.2.1.6.3 review
        private static void AddReview(XElement parentNode, DATA_backbone backbone)
        {
            // Adds nothing unless RegionType.IsShowCreateReview accepts the region. Otherwise
            // submission gets a subject2 holding a review (fresh GUID id, status active, one
            // envelope per entry of dic_envelope) and a subject3 holding the SubmissionMode code.
            // The early return also skips subject3, so the mode is written only for regions that
            // also get a review.
            try
            {
                if (!RegionType.IsShowCreateReview(backbone.regionName))
                {
                    return;
                }

                XElement node_subject2 = GetXmlnsXElement("subject2");
                parentNode.Add(node_subject2);

                XElement node_review = GetXmlnsXElement("review");
                node_subject2.Add(node_review);

                XElement node_review_id = GetXmlnsXElement("id");
                Dictionary<string, string> dic0 = new Dictionary<string, string>();
                dic0.Add("root", System.Guid.NewGuid().ToString());
                AddNode(node_review, node_review_id, dic0);

                AddStatusCode(node_review, "active");


                foreach (DATA_envelope envelope in backbone.metadata.dic_envelope.Values)
                {
                    XElement node_envelope = GetXmlnsXElement("envelope");
                    node_review.Add(node_envelope);

                    // Country, SubmissionNumber and Agency are always the first three envelope
                    // children; a null value makes the Value setter throw, ending the review block
                    // and leaving subject3 out.
                    XElement node_Country = GetXmlnsXElement("Country");
                    node_Country.Value = envelope.country;
                    node_envelope.Add(node_Country);

                    XElement node_SubN = GetXmlnsXElement("SubmissionNumber");
                    node_SubN.Value = envelope.submissionNumber;
                    node_envelope.Add(node_SubN);

                    XElement node_Agency = GetXmlnsXElement("Agency");
                    node_Agency.Value = envelope.agency;
                    node_envelope.Add(node_Agency);

                    // Extra envelope fields follow, one element per value, named after their key.
                    foreach (var kv in envelope.dic_info)
                    {
                        foreach (string _val in kv.Value)
                        {
                            AddNode(node_envelope, kv.Key, _val);
                        }
                    }
                }

                XElement node_subject3 = GetXmlnsXElement("subject3");
                parentNode.Add(node_subject3);

                XElement node_mode = GetXmlnsXElement("mode");
                node_subject3.Add(node_mode);

                // submissionMode
                XElement node_submissionMode = GetXmlnsXElement("code");
                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("code", backbone.GetMetadata("SubmissionMode"));
                dic.Add("codeSystem", "ForwardCompatible");
                AddNode(node_mode, node_submissionMode, dic);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddReview error", ex.ToString());
            }
        }

        //DocumentID
        private static void AddDocument(XElement parentNode, DATA_backbone backbone)
        {
            // One component/document per entry of dic_document, each with id, title, text and
            // EAEUCachePath. text carries the integrity algorithm as an attribute and holds both
            // the reference and the integrityCheck value, keeping algorithm and checksum together.
            // EAEUCachePath is written for every document in every region; a null path or checksum
            // makes the Value setter throw and ends the loop with the current document partly
            // built.
            try
            {
                foreach (DATA_document doc in backbone.dic_document.Values)
                {
                    XElement node_component = GetXmlnsXElement("component");
                    parentNode.Add(node_component);

                    XElement node_document = GetXmlnsXElement("document");
                    node_component.Add(node_document);

                    XElement node_id = GetXmlnsXElement("id");
                    Dictionary<string, string> dic_id = new Dictionary<string, string>();
                    dic_id.Add("root", doc.id);
                    AddNode(node_document, node_id, dic_id);

                    XElement node_title = GetXmlnsXElement("title");
                    Dictionary<string, string> dic_title = new Dictionary<string, string>();
                    dic_title.Add("value", doc.title);
                    AddNode(node_document, node_title, dic_title);

                    XElement node_text = GetXmlnsXElement("text");
                    Dictionary<string, string> dic_text = new Dictionary<string, string>();
                    dic_text.Add("integrityCheckAlgorithm", doc.integrityCheckAlgorithm);
                    AddNode(node_document, node_text, dic_text);

                    XElement node_reference = GetXmlnsXElement("reference");
                    Dictionary<string, string> dic_refer = new Dictionary<string, string>();
                    dic_refer.Add("value", doc.reference);
                    AddNode(node_text, node_reference, dic_refer);

                    XElement node_integrityCheck = GetXmlnsXElement("integrityCheck");
                    node_integrityCheck.Value = doc.integrityCheck;
                    node_text.Add(node_integrityCheck);

                    XElement node_EAEUCachePath = GetXmlnsXElement("EAEUCachePath");
                    node_EAEUCachePath.Value = doc.EAEUCachePath;
                    node_document.Add(node_EAEUCachePath);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateSubmissionUnit error", ex.ToString());
            }
        }

        //status
        private static void AddStatusCode(XElement parentNode, string status)
        {
            // Has no try: an exception, such as the one a null status raises in the XAttribute
            // constructor, surfaces in the caller's catch.
            XElement node_status = GetXmlnsXElement("statusCode");
            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("code", status);
            AddNode(parentNode, node_status, dic);
        }

        private static void AddKeywords(XElement parentNode, List<string> keywords)
        {
            try
            {
                // Each keyword gets its own referencedBy with typeCode REFR wrapping keyword/code,
                // so three keywords yield three sibling referencedBy elements in list order; an
                // empty list adds nothing.
                for (int i = 0; i < keywords.Count; i++)
                {
                    XElement node_referencedBy = GetXmlnsXElement("referencedBy");
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add("typeCode", "REFR");
                    AddNode(parentNode, node_referencedBy, dic);

                    XElement node_keyword = GetXmlnsXElement("keyword");
                    node_referencedBy.Add(node_keyword);

                    XElement node_code = GetXmlnsXElement("code");

                    Dictionary<string, string> dic0 = new Dictionary<string, string>();
                    dic0.Add("code", keywords[i]);
                    dic0.Add("codeSystem", "ForwardCompatible");

                    AddNode(node_keyword, node_code, dic0);

                    //2.2.1.6.7 not support STF now
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddKeywords error", ex.ToString());
            }
        }

        //2.2.1.6.5
        private static void AddCountrys(XElement parentNode, List<string> countrys)
        {
            try
            {
                for (int i = 0; i < countrys.Count; i++)
                {
                    XElement node_primaryInformationRecipient = GetXmlnsXElement("primaryInformationRecipient");
                    parentNode.Add(node_primaryInformationRecipient);

                    XElement node_territorialAuthority = GetXmlnsXElement("territorialAuthority");
                    node_primaryInformationRecipient.Add(node_territorialAuthority);

                    XElement node_territorialAuthority_territory = GetXmlnsXElement("territory");
                    node_territorialAuthority.Add(node_territorialAuthority_territory);

                    XElement node_territory_code = GetXmlnsXElement("code");
                    Dictionary<string, string> dic0 = new Dictionary<string, string>();
                    dic0.Add("code", countrys[i]);
                    dic0.Add("codeSystem", "ForwardCompatible");
                    AddNode(node_territorialAuthority_territory, node_territory_code, dic0);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddCountrys error", ex.ToString());
            }
        }

        private static void AddKeywordDefinition(XElement parentNode, Dictionary<string, DATA_keywordDefinition> dic_keywordDefinition)
        {
            try
            {
                // One referencedBy per entry, in dictionary order, using only the entry's value;
                // unlike the keyword references in a context of use, this referencedBy has no
                // typeCode. Inside, keywordDefinition holds its code, status active, and
                // value/item carrying the value code with a displayName child.
                foreach (var keyDef in dic_keywordDefinition)
                {
                    XElement node_referencedBy = GetXmlnsXElement("referencedBy");
                    parentNode.Add(node_referencedBy);

                    XElement node_keywordDefinition = GetXmlnsXElement("keywordDefinition");
                    node_referencedBy.Add(node_keywordDefinition);

                    XElement node_keyDef_code = GetXmlnsXElement("code");
                    Dictionary<string, string> dic = new Dictionary<string, string>();
                    dic.Add("code", keyDef.Value.code);
                    dic.Add("codeSystem", "ForwardCompatible");
                    AddNode(node_keywordDefinition, node_keyDef_code, dic);

                    AddStatusCode(node_keywordDefinition, "active");

                    //2.2.1.6.8.1 2.2.1.6.8.1.1
                    XElement node_value = GetXmlnsXElement("value");
                    node_keywordDefinition.Add(node_value);
                    XElement node_itemPar = GetXmlnsXElement("item");
                    Dictionary<string, string> dic_value = new Dictionary<string, string>();
                    dic_value.Add("code", keyDef.Value.value_code);
                    dic_value.Add("codeSystem", "ForwardCompatible");
                    AddNode(node_value, node_itemPar, dic_value);

                    XElement node_name = GetXmlnsXElement("displayName");
                    Dictionary<string, string> dic_name = new Dictionary<string, string>();
                    dic_name.Add("value", keyDef.Value.displayName);
                    AddNode(node_itemPar, node_name, dic_name);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddKeywordDefinition error", ex.ToString());
            }
        }

        //2.2.1.6.4 AddApplicationReference
        private static void AddApplicationReference(XElement parentNode, List<string> list, List<string> typeList, DATA_backbone backbone)
        {
            // Writes one reference/applicationReference/id per entry of list, matched to typeList
            // by index, and a shorter type list is allowed. With references ["A", "B"] and types
            // ["T"], A gets type "T-ForwardCompatible" and B an empty type. The id root is the raw
            // reference; the extension is whatever ECTDInfo.GetApplicationTypeAndNumber builds
            // from reference, type and the backbone's region.
            for (int i = 0; i < list.Count; i++)
            {
                XElement node_reference = GetXmlnsXElement("reference");
                parentNode.Add(node_reference);

                XElement node_appReference = GetXmlnsXElement("applicationReference");
                node_reference.Add(node_appReference);

                XElement node_id = GetXmlnsXElement("id");
                node_appReference.Add(node_id);

                string type = string.Empty;
                if (typeList.Count > i)
                {
                    type = typeList[i] + "-ForwardCompatible";
                }

                // reference, applicationReference and id are already attached here, so if this
                // call throws, an empty chain stays in the tree and the exception goes to the
                // caller.
                string appName = ECTDInfo.GetApplicationTypeAndNumber(list[i], type, backbone.RULE_region.region);

                Dictionary<string, string> dic = new Dictionary<string, string>();
                dic.Add("root", list[i]);
                dic.Add("extension", appName);
                AddAttr(node_id, dic);
            }
        }


        /// <summary>
        /// common function
        /// </summary>
        private static XElement GetXmlnsXElement(string name)
        {
            // Every element, including EAEU, ForwardCompatible and those named after metadata
            // keys, is created in the HL7 v3 namespace that the root declares as default, so none
            // gets a prefix when serialized.
            return new XElement(xmlns + name);
        }

        /// <summary>
        /// Attributes are set before the child is attached. XElement.Add attaches this very object
        /// because it has no parent yet, so callers can keep adding grandchildren through their own
        /// reference afterwards.
        /// </summary>
        private static void AddNode(XElement parentNode, XElement childNode, Dictionary<string, string> attrList)
        {
            AddAttr(childNode, attrList);
            parentNode.Add(childNode);
        }

        /// <summary>
        /// nodeName must be a valid XML local name and nodeValue non-null: an empty string gives an
        /// empty element, while a null throws from the Value setter before anything is attached.
        /// </summary>
        private static void AddNode(XElement parentNode, string nodeName, string nodeValue)
        {
            XElement childNode = GetXmlnsXElement(nodeName);
            childNode.Value = nodeValue;
            parentNode.Add(childNode);
        }

        /// <summary>
        /// A null or empty dictionary adds nothing. Attribute names carry no namespace, even though
        /// their elements are in the HL7 v3 one. A null value makes the XAttribute constructor
        /// throw, leaving the attributes already added on the element and the element itself
        /// unattached.
        /// </summary>
        private static void AddAttr(XElement node, Dictionary<string, string> attrList)
        {
            if (attrList != null && attrList.Count > 0)
            {
                foreach (var kv in attrList)
                {
                    XAttribute xAttr = new XAttribute(kv.Key, kv.Value);
                    node.Add(xAttr);
                }
            }
        }
    }
}
