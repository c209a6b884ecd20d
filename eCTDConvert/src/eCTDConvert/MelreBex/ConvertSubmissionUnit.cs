/*
 * Builds an HL7-namespaced submission-unit XML document in memory from a DATA_backbone and writes
 * it to the sequence's cache folder. CreateSubmissionUnit sets up the declaration and root,
 * appends the receiver block, then the controlActProcess tree; AddControlActProcess fans out into
 * the context-of-use, submission, application, review and legacy-metadata builders. Every element
 * is made by GetXmlnsXElement and attached through AddNode, so children appear in exactly the
 * order the calls run. Most builders catch and log their own exceptions, so a failing section
 * leaves a partial subtree while the remaining sections and the save still run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

using eCTDConvert.DBBusiness;
using eCTDConvert.DBCommon;

namespace eCTDConvert.MelreBex
{
    /// <summary>
    /// Holds only static members. The sole shared state is the three namespace fields, which every
    /// element and the root attributes read. Each build allocates its own XDocument, so nothing
    /// else carries over between calls.
    /// </summary>
    class ConvertSubmissionUnit
    {
        /// <summary>
        /// Default namespace for every element built here. GetXmlnsXElement prefixes each name with
        /// it, and the root declares it through a plain xmlns attribute, so the output carries no
        /// element prefixes.
        /// </summary>
        static XNamespace xmlns = XNamespace.Get("urn:hl7-org:v3");
        /// <summary>
        /// Bound to the xsi prefix on the root so that the schemaLocation attribute can be
        /// namespace-qualified.
        /// </summary>
        static XNamespace xsi = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");
        /// <summary>
        /// Held as an XNamespace only so its string can be written as an attribute value: the
        /// namespace URN followed by a schema path two folders above the saved file.
        /// </summary>
        static XNamespace schemaLocation = XNamespace.Get("urn:hl7-org:v3 ../../RPS_R2_2015Flat.xsd");

        /// <summary>
        /// Builds the whole document before handing it to SaveSubmissionUnit, so the file is
        /// written once per call. Child builders log and swallow their own failures, so this catch
        /// mainly sees errors in the declaration or root setup. A section that fails part-way still
        /// leaves the rest of the document to be saved.
        /// </summary>
        public static void CreateSubmissionUnit(DATA_backbone backbone, string targetPath)
        {
            try
            {
                XDocument xdoc = new XDocument();
                // XDocument.Save writes this declaration, with UTF-8 encoding and standalone yes,
                // at the top of the file.
                XDeclaration declaration = new XDeclaration("1.0", "UTF-8", "yes");
                xdoc.Declaration = declaration;

                // root begin
                XElement root = GetXmlnsXElement("PORP_IN000001UV");
                // The value matches the root element's own namespace, so LINQ to XML serializes it
                // as the default namespace declaration instead of generating a prefix.
                root.Add(new XAttribute("xmlns", xmlns));
                root.Add(new XAttribute(XNamespace.Xmlns + "xsi", xsi));
                // Attribute name is in the xsi namespace, so it is written as xsi:schemaLocation
                // using the prefix declared just above.
                root.Add(new XAttribute(xsi + "schemaLocation", schemaLocation));
                xdoc.Add(root);

                // Receiver must be appended before controlActProcess, because children serialize
                // in the order they are added.
                AddReceiver(root);
                AddControlActProcess(root, backbone);

                // Reached even when a section builder logged an error, because those builders do
                // not rethrow.
                SaveSubmissionUnit(backbone, xdoc, targetPath);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateSubmissionUnit error", ex.ToString());
            }
        }

        /// <summary>
        /// Writes the document as submissionunit.xml inside the folder the backbone derives from
        /// targetPath, creating that folder when it is absent. Nothing is written, and nothing is
        /// logged, when xdoc is null or the backbone reports itself invalid. XDocument.Save
        /// overwrites an existing file of the same name.
        /// </summary>
        public static void SaveSubmissionUnit(DATA_backbone backbone, XDocument xdoc, string targetPath)
        {
            try
            {
                if (xdoc != null && backbone.IsValid)
                {
                    string dirName = backbone.GetSequenceCachePath(targetPath);
                    CreateDir(dirName);
                    string fileName = dirName + @"\submissionunit.xml";
                    xdoc.Save(fileName);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ForwardCompatibleCache SaveSubmissionUnit error", ex.ToString());
            }
        }

        /// <summary>
        /// Directory.CreateDirectory also creates any missing parent folders and does nothing for
        /// an existing folder, so the Exists check only skips a redundant call.
        /// </summary>
        private static void CreateDir(string path)
        {
            if (!Directory.Exists(path))
                Directory.CreateDirectory(path);
        }

        /// <summary>
        /// Appends the receiver: fixed ectdVersion text, then a device whose id holds two items,
        /// the ICH version and the regional version. Each item is rooted at a code system looked up
        /// from RULE_region. The receiver is attached to the root before its children are filled,
        /// which LINQ to XML allows.
        /// </summary>
        private static void AddReceiver(XElement parentNode)
        {
            try
            {
                // receiver
                XElement receiverNode = GetXmlnsXElement("receiver");
                Dictionary<string, string> attrList = new Dictionary<string, string>
                {
                    { "typeCode", "RCV" },
                };
                AddNode(parentNode, receiverNode, attrList);

                // Written as element text rather than as an attribute, unlike the other receiver
                // children.
                XElement ectdVersion = GetXmlnsXElement("ectdVersion");
                ectdVersion.Value = "DB_eCTD_V3";
                receiverNode.Add(ectdVersion);

                XElement device = GetXmlnsXElement("device");
                Dictionary<string, string> device_attr = new Dictionary<string, string>
                {
                    { "classCode", "DEV" },
                    { "determinerCode", "INSTANCE" },
                };
                AddNode(receiverNode, device, device_attr);

                // The id element has no attributes of its own; the two version identifiers are
                // carried by its item children.
                XElement id = GetXmlnsXElement("id");
                device.Add(id);

                XElement item = GetXmlnsXElement("item");
                Dictionary<string, string> id_itme_attr = new Dictionary<string, string>
                {
                    { "root", ForwardCompatibleApi.RULE_region.GetCodeSystem("ich_version") },
                    { "identifierName", ForwardCompatibleApi.RULE_ICH.version_ich },
                };
                // The ICH item is added before the regional item, so it always comes first under
                // id.
                AddNode(id, item, id_itme_attr);

                XElement item2 = GetXmlnsXElement("item");
                Dictionary<string, string> id_itme_attr2 = new Dictionary<string, string>
                {
                    { "root", ForwardCompatibleApi.RULE_region.GetCodeSystem("region_version") },
                    { "identifierName", ForwardCompatibleApi.RULE_region.version_region },
                };
                AddNode(id, item2, id_itme_attr2);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddReceiver error", ex.ToString());
            }
        }

        /// <summary>
        /// Builds controlActProcess/subject/submissionUnit, then fills the unit in a fixed order:
        /// id, code, title, statusCode, context-of-use components, empty sections, this sequence's
        /// componentOf1, and one componentOf1 per grouped application. Appending is positional, so
        /// reordering these calls reorders the output elements.
        /// </summary>
        private static void AddControlActProcess(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                // controlActProcess
                XElement controlActProcessNode = GetXmlnsXElement("controlActProcess");
                Dictionary<string, string> controlActProcessNode_attr = new Dictionary<string, string>
                {
                    { "classCode", "ACTN" },
                    { "moodCode", "EVN" },
                };
                AddNode(parentNode, controlActProcessNode, controlActProcessNode_attr);

                XElement subjectNode = GetXmlnsXElement("subject");
                Dictionary<string, string> subjectNode_attr = new Dictionary<string, string>
                {
                    { "typeCode", "SUBJ" },
                };
                AddNode(controlActProcessNode, subjectNode, subjectNode_attr);

                // add submission unit
                XElement submissionUnit = GetXmlnsXElement("submissionUnit");
                subjectNode.Add(submissionUnit);

                XElement id = GetXmlnsXElement("id");
                Dictionary<string, string> id_attr = new Dictionary<string, string>();
                // A fresh GUID on each run, so two conversions of the same sequence produce
                // different submission-unit ids.
                string rootID = System.Guid.NewGuid().ToString();
                id_attr.Add("root", rootID);
                AddNode(submissionUnit, id, id_attr);

                XElement code = GetXmlnsXElement("code");
                // Both attributes come from the SubmissionUnitType metadata value. The value
                // itself is the code, and RULE_region maps that same value to its code system; for
                // example, a unit type value T gives code=T and codeSystem=GetCodeSystem(T).
                Dictionary<string, string> code_attr = new Dictionary<string, string>
                {
                    { "code", backbone.GetMetadata("SubmissionUnitType") },
                    { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(backbone.GetMetadata("SubmissionUnitType")) },
                };
                AddNode(submissionUnit, code, code_attr);

                // The title is carried in a value attribute taken from SubmissionUnitDescription.
                XElement title = GetXmlnsXElement("title");
                Dictionary<string, string> title_attr = new Dictionary<string, string>
                {
                    { "value", backbone.GetMetadata("SubmissionUnitDescription") },
                };
                AddNode(submissionUnit, title, title_attr);

                // status code
                AddStatusCode(submissionUnit, "active");

                // Context-of-use components are placed after statusCode and before the
                // emptySection and componentOf1 elements.
                AddCOU(submissionUnit, backbone);
                AddEmptySection(submissionUnit, backbone);
                // Adds this sequence's own componentOf1. AddGroupSubmission then appends further
                // componentOf1 siblings after it.
                AddSubmission(submissionUnit, backbone);
                // componentOf1
                AddGroupSubmission(submissionUnit, backbone);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddControlActProcess error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads the metadata value named by name and uses it as the code, then asks RULE_region
        /// for the code system of that value. Returns a new dictionary holding code and codeSystem,
        /// ready for AddNode. A null metadata value would make AddAttr's XAttribute constructor
        /// throw inside the caller's try.
        /// </summary>
        private static Dictionary<string, string> GetCodeAndCOdeSystem(DATA_backbone backbone, string name)
        {
            string code = backbone.GetMetadata(name);

            string codeSystem = ForwardCompatibleApi.RULE_region.GetCodeSystem(code);

            Dictionary<string, string> attr = new Dictionary<string, string>
            {
                { "code", code },
                { "codeSystem", codeSystem },
            };

            return attr;
        }

        /// <summary>
        /// Emits one component per entry of backbone.dic_cou, in the dictionary's enumeration
        /// order; each component holds a priorityNumber and a contextOfUse. Inside the contextOfUse
        /// the order is id, code, statusCode, optional replacementOf, optional appendContextOfUse,
        /// derivedFrom, optional subjectOf, keywords, countries, then the EAEU block. An exception
        /// in any entry ends the loop, so later contexts of use are left out and the error is
        /// logged.
        /// </summary>
        private static void AddCOU(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                foreach (var kvp in backbone.dic_cou)
                {
                    DATA_contextOfUse cou = kvp.Value;
                    // component
                    XElement component = GetXmlnsXElement("component");
                    parentNode.Add(component);

                    // priorityNumber
                    XElement priorityNumber = GetXmlnsXElement("priorityNumber");
                    Dictionary<string, string> priorityNumber_attr = new Dictionary<string, string>
                    {
                        { "value", cou.priorityNumber },
                    };
                    AddNode(component, priorityNumber, priorityNumber_attr);

                    // contextOfUse
                    XElement contextOfUse = GetXmlnsXElement("contextOfUse");
                    component.Add(contextOfUse);

                    XElement id = GetXmlnsXElement("id");
                    Dictionary<string, string> id_attr = new Dictionary<string, string>
                    {
                        { "root", cou.id },
                    };
                    AddNode(contextOfUse, id, id_attr);

                    XElement code = GetXmlnsXElement("code");
                    Dictionary<string, string> code_attr = new Dictionary<string, string>
                    {
                        { "code", cou.code },
                        { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(cou.code) },
                    };
                    AddNode(contextOfUse, code, code_attr);

                    // The status comes from the context of use itself. The unit, contacts, review
                    // and keyword definitions are written with a hard-coded active status instead.
                    AddStatusCode(contextOfUse, cou.statusCode);

                    AddRelatedContextOfUse(contextOfUse, cou.relatedContextOfUse);
                    AddAppendContextOfUse(contextOfUse, cou.appendContextOfUse);

                    // derivedFrom is written for every context of use whatever documentReference
                    // holds; the same reference value fills both root and extension.
                    XElement derivedFrom = GetXmlnsXElement("derivedFrom");
                    contextOfUse.Add(derivedFrom);

                    XElement documentReference = GetXmlnsXElement("documentReference");
                    derivedFrom.Add(documentReference);
                    XElement idref = GetXmlnsXElement("id");
                    Dictionary<string, string> idref_attr = new Dictionary<string, string>
                    {
                        { "root", cou.documentReference },
                        { "extension", cou.documentReference },
                    };
                    AddNode(documentReference, idref, idref_attr);


                    // Each of these helpers writes nothing for an empty list, so the subjectOf,
                    // keyword and country blocks are optional for each context.
                    AddSubmissionReference(contextOfUse, cou.list_submissionReference);
                    AddKeywords(contextOfUse, cou.list_keyword);
                    AddCountrys(contextOfUse, cou.list_country);

                    // The EAEU block is appended last, after the country recipients.
                    AddEAEUAttr(contextOfUse, cou);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddCOU error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds an EAEU element only when the context has EAEU info, then one child per entry,
        /// named by its key, with the value as text. ApplicationNumber and null or empty values are
        /// skipped. The wrapper is added before that filtering, so info holding only such entries
        /// still yields an empty EAEU element.
        /// </summary>
        private static void AddEAEUAttr(XElement parentNode, DATA_contextOfUse cou)
        {
            try
            {
                if (cou.dic_EAEU_INFO.Count > 0)
                {
                    // EAEU_INFO
                    XElement eaeu = GetXmlnsXElement("EAEU");
                    parentNode.Add(eaeu);

                    foreach (var kvp in cou.dic_EAEU_INFO)
                    {
                        // ApplicationNumber is the one key left out, the same key
                        // AddOldMetadata_EAEU excludes.
                        if (kvp.Key != "ApplicationNumber")
                        {
                            if (!string.IsNullOrEmpty(kvp.Value))
                            {
                                // The key becomes an element name in the HL7 namespace, so it must
                                // be a valid XML local name.
                                AddNode(eaeu, kvp.Key, kvp.Value);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddEAEUAttr error", ex.ToString());
            }
        }

        /// <summary>
        /// Writes one emptySection element per code in list_emptySection, in list order, with the
        /// code as an attribute. Duplicate codes produce duplicate elements, and an empty list
        /// writes nothing.
        /// </summary>
        private static void AddEmptySection(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                if (backbone.list_emptySection.Count > 0)
                {
                    for (int i = 0; i < backbone.list_emptySection.Count; i++ )
                    {
                        XElement emptySection = GetXmlnsXElement("emptySection");
                        Dictionary<string, string> attr_Field = new Dictionary<string, string>
                        {
                            { "code", backbone.list_emptySection[i] },
                        };
                        AddNode(parentNode, emptySection, attr_Field);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddEmptySection error", ex.ToString());
            }
        }

        /// <summary>
        /// For a non-empty list, writes a single subjectOf with negationInd true. It holds one
        /// submissionReference whose id gathers every reference as an item. For example, two
        /// references produce one subjectOf with two item children, not two subjectOf elements. An
        /// empty list writes nothing.
        /// </summary>
        private static void AddSubmissionReference(XElement parentNode, List<string> list_submissionReference)
        {            
            try
            {
                if (list_submissionReference.Count > 0)
                {
                    XElement subjectOf = GetXmlnsXElement("subjectOf");
                    Dictionary<string, string> attr_Air = new Dictionary<string, string>
                    {
                        { "negationInd", "true" },
                    };
                    AddNode(parentNode, subjectOf, attr_Air);

                    XElement submissionReference = GetXmlnsXElement("submissionReference");
                    subjectOf.Add(submissionReference);

                    XElement id = GetXmlnsXElement("id");
                    submissionReference.Add(id);

                    for (int i = 0; i < list_submissionReference.Count; i++)
                    {
                        XElement item = GetXmlnsXElement("item");
                        Dictionary<string, string> item_Field = new Dictionary<string, string>
                        { 
                            { "root", list_submissionReference[i] },
                        };
                        AddNode(id, item, item_Field);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddRelatedContextOfUse error", ex.ToString());
            }
        }

        /// <summary>
        /// Writes replacementOf, typed RPLC, around a relatedContextOfUse whose id root is the
        /// given id. A null or empty id adds nothing.
        /// </summary>
        private static void AddRelatedContextOfUse(XElement parentNode, string related_id)
        {
            try
            {
                if (!string.IsNullOrEmpty(related_id))
                {
                    XElement replacementOf = GetXmlnsXElement("replacementOf");
                    Dictionary<string, string> attr_Air = new Dictionary<string, string>
                    {
                        { "typeCode", "RPLC" },
                    };
                    AddNode(parentNode, replacementOf, attr_Air);

                    XElement relatedContextOfUse = GetXmlnsXElement("relatedContextOfUse");
                    replacementOf.Add(relatedContextOfUse);

                    XElement id = GetXmlnsXElement("id");
                    Dictionary<string, string> id_attr = new Dictionary<string, string>
                    {
                        { "root", related_id },
                    };
                    AddNode(relatedContextOfUse, id, id_attr);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddRelatedContextOfUse error", ex.ToString());
            }
        }

        /// <summary>
        /// Writes a single appendContextOfUse element that carries the id as an attribute.
        /// AddRelatedContextOfUse, by contrast, nests a separate id element. A null or empty id
        /// adds nothing.
        /// </summary>
        private static void AddAppendContextOfUse(XElement parentNode, string append_id)
        {
            try
            {
                if (!string.IsNullOrEmpty(append_id))
                {
                    XElement replacementOf = GetXmlnsXElement("appendContextOfUse");
                    Dictionary<string, string> attr_Air = new Dictionary<string, string>
                    {
                        { "id", append_id },
                    };
                    AddNode(parentNode, replacementOf, attr_Air);                    
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddRelatedContextOfUse error", ex.ToString());
            }
        }

        #region Submission

        /// <summary>
        /// Builds this sequence's componentOf1: a sequenceNumber, then a submission with a DSET_II
        /// id whose single item carries the backbone's submission root and id, then a
        /// SubmissionType code. The submission's children continue in this order: one
        /// callBackContact per contact, the optional review subject2 and subject3, the application,
        /// and finally the legacy DB_eCTD_V3 block.
        /// </summary>
        private static void AddSubmission(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                // componentOf
                XElement componentOf = GetXmlnsXElement("componentOf1");
                parentNode.Add(componentOf);

                XElement sequenceNumber = GetXmlnsXElement("sequenceNumber");
                Dictionary<string, string> sequenceNumber_attr = new Dictionary<string, string>
                {
                    { "value", backbone.sequenceNumber },
                };
                AddNode(componentOf, sequenceNumber, sequenceNumber_attr);

                // submission
                XElement submission = GetXmlnsXElement("submission");
                componentOf.Add(submission);

                XElement id = GetXmlnsXElement("id");
                Dictionary<string, string> id_attr = new Dictionary<string, string>
                {
                    { "type", "DSET_II" },
                };
                AddNode(submission, id, id_attr);

                XElement item = GetXmlnsXElement("item");
                Dictionary<string, string> id_itme_attr = new Dictionary<string, string>
                {
                    { "root", backbone.GetSubmissionRootID },
                    { "extension", backbone.GetSubmissionID },
                };
                AddNode(id, item, id_itme_attr);

                XElement code = GetXmlnsXElement("code");
                Dictionary<string, string> code_attr = GetCodeAndCOdeSystem(backbone, "SubmissionType");
                AddNode(submission, code, code_attr);

                // These four calls fix the element order inside submission: contacts, then review,
                // then application, then legacy metadata.
                AddCallBackContact(submission, backbone);
                AddReview(submission, backbone);
                AddApplication(submission, backbone);

                AddOldMetadata(submission, backbone);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddSubmission error", ex.ToString());
            }
        }

        /// <summary>
        /// Chooses between two legacy layouts. EAEU regions get the flat dump from
        /// AddOldMetadata_EAEU and return early. Every other region gets a DB_eCTD_V3 element
        /// filled in three passes: region-specific single keys, multi-valued keys, then grouped
        /// lists.
        /// </summary>
        private static void AddOldMetadata(XElement node_submission, DATA_backbone backbone)
        {
            try
            {
                if (RegionType.IsEAEU(backbone.regionName))
                {
                    AddOldMetadata_EAEU(node_submission, backbone);
                    return;
                }

                // DB_eCTD_V3
                XElement DB_eCTD_V3 = GetXmlnsXElement("DB_eCTD_V3");
                node_submission.Add(DB_eCTD_V3);

                // A region missing from FC_METADATA.dic_old only skips this single-value pass; the
                // element is still written and the later passes still run.
                if (FC_METADATA.dic_old.ContainsKey(backbone.regionName))
                {
                    foreach (string key in FC_METADATA.dic_old[backbone.regionName])
                    {
                        string value = backbone.GetMetadata(key);

                        // Empty single values are dropped, so a key with no metadata leaves no
                        // element.
                        if (!string.IsNullOrEmpty(value))
                        {
                            AddNode(DB_eCTD_V3, key, value);
                        }
                    }
                }

                // Each multi-valued key is repeated once per value, with no empty check. For
                // example, key K with values [a, b] adds <K>a</K><K>b</K>, and an empty string
                // value still adds an empty K element.
                foreach (var kvp in backbone.metadata.dic_metadataList)
                {
                    foreach (string value in kvp.Value)
                    {
                        string key = kvp.Key;

                        AddNode(DB_eCTD_V3, key, value);
                    }
                }

                // The order of these calls fixes the element order: every GalenicForm element
                // comes before every Submission element, and so on down the list.
                AddOldMetadata_listDic(DB_eCTD_V3, backbone, "GalenicForm", backbone.metadata.list_galenic);
                AddOldMetadata_listDic(DB_eCTD_V3, backbone, "Submission", backbone.metadata.list_submission);
                AddOldMetadata_listDic(DB_eCTD_V3, backbone, "MultipleApplication", backbone.metadata.list_multipleApplicaiton);
                AddOldMetadata_listDic(DB_eCTD_V3, backbone, "Applicant", backbone.metadata.list_applicant);
                AddOldMetadata_listDic(DB_eCTD_V3, backbone, "TWInventedName", backbone.metadata.list_inventedName);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddOldMetadata error", ex.ToString());
            }
        }

        /// <summary>
        /// Dumps every key of backbone.metadata.dic_metadata except ApplicationNumber as a child
        /// element. Each value is read back through GetMetadata rather than taken from the
        /// dictionary entry, so whatever GetMetadata returns for that key is what gets written.
        /// Null or empty results are skipped.
        /// </summary>
        private static void AddOldMetadata_EAEU(XElement node_submission, DATA_backbone backbone)
        {
            try
            {
                // DB_eCTD_V3
                XElement DB_eCTD_V3 = GetXmlnsXElement("DB_eCTD_V3");
                node_submission.Add(DB_eCTD_V3);

                foreach (var kvp in backbone.metadata.dic_metadata)
                {
                    if (kvp.Key != "ApplicationNumber")
                    {
                        string key = kvp.Key;
                        string value = backbone.GetMetadata(kvp.Key);
                        if (!string.IsNullOrEmpty(value))
                            AddNode(DB_eCTD_V3, key, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddOldMetadata_EAEU error", ex.ToString());
            }
        }

        /// <summary>
        /// Turns each dictionary in the list into one element named listName, with one child per
        /// key. For example, listName Applicant with [{Name: X, City: Y}, {}] yields a single
        /// Applicant element with Name and City children, because empty dictionaries are skipped.
        /// Values are written as text without an empty check.
        /// </summary>
        private static void AddOldMetadata_listDic(XElement node_parent, DATA_backbone backbone, string listName, List<Dictionary<string, string>> list_dic)
        {
            try
            {
                foreach (var dic in list_dic)
                {
                    if (dic.Count > 0)
                    {
                        // node
                        XElement node = GetXmlnsXElement(listName);
                        node_parent.Add(node);

                        foreach (var kvp in dic)
                        {
                            AddNode(node, kvp.Key, kvp.Value);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddOldMetadata_listDic error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds one more componentOf1 per entry of backbone.dic_application, after the sequence's
        /// own one. Each is shaped like AddSubmission's, but the sequence number, submission ids,
        /// application number and application type come from that application. The submission code
        /// still comes from the backbone's SubmissionType and the sponsor name from the backbone's
        /// CompanyName, so every grouped entry repeats those two values.
        /// </summary>
        private static void AddGroupSubmission(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                foreach (var kvp in backbone.dic_application)
                {
                    DATA_application application = kvp.Value;

                    // componentOf
                    XElement componentOf = GetXmlnsXElement("componentOf1");
                    parentNode.Add(componentOf);

                    XElement sequenceNumber = GetXmlnsXElement("sequenceNumber");
                    Dictionary<string, string> sequenceNumber_attr = new Dictionary<string, string>
                    {
                        { "value", application.GetMetadata("SequenceNumber") },
                    };
                    AddNode(componentOf, sequenceNumber, sequenceNumber_attr);

                    // submission
                    XElement submission = GetXmlnsXElement("submission");
                    componentOf.Add(submission);

                    XElement id = GetXmlnsXElement("id");
                    Dictionary<string, string> id_attr = new Dictionary<string, string>
                    {
                        { "type", "DSET_II" },
                    };
                    AddNode(submission, id, id_attr);

                    XElement item = GetXmlnsXElement("item");
                    Dictionary<string, string> id_itme_attr = new Dictionary<string, string>
                    {
                        { "root", application.GetSubmissionRootID },
                        { "extension", application.GetSubmissionID },
                    };
                    AddNode(id, item, id_itme_attr);

                    XElement code = GetXmlnsXElement("code");
                    // Reads the backbone's SubmissionType, not the application's, for every
                    // grouped entry.
                    Dictionary<string, string> code_attr = GetCodeAndCOdeSystem(backbone, "SubmissionType");
                    AddNode(submission, code, code_attr);


                    XElement componentOf_application = GetXmlnsXElement("componentOf");
                    submission.Add(componentOf_application);

                    XElement application_node = GetXmlnsXElement("application");
                    componentOf_application.Add(application_node);

                    XElement application_id = GetXmlnsXElement("id");
                    application_node.Add(application_id);
                    // The raw application number becomes the extension, under the same
                    // us_application_number code system that AddApplication uses. No DUNSNumber
                    // attribute is added here.
                    string appNumber = application.GetMetadata("ApplicationNumber");
                    XElement application_item = GetXmlnsXElement("item");
                    Dictionary<string, string> application_id_attr = new Dictionary<string, string>
                    {
                        { "root", ForwardCompatibleApi.RULE_region.GetCodeSystem("us_application_number") },
                        { "extension", appNumber },
                    };
                    AddNode(application_id, application_item, application_id_attr);

                    XElement application_code = GetXmlnsXElement("code");
                    string appType = application.GetMetadata("ApplicationType");
                    Dictionary<string, string> application_code_attr = new Dictionary<string, string>
                    {
                        { "code", appType },
                        { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(appType) },
                    };
                    AddNode(application_node, application_code, application_code_attr);

                    // holder
                    XElement holder = GetXmlnsXElement("holder");
                    application_node.Add(holder);

                    // applicant
                    XElement applicant = GetXmlnsXElement("applicant");
                    holder.Add(applicant);

                    // The sponsor name is written whenever the loop reaches it. AddApplication, by
                    // contrast, omits sponsorOrganization when it finds no name.
                    XElement sponsorOrganization = GetXmlnsXElement("sponsorOrganization");
                    applicant.Add(sponsorOrganization);

                    XElement sponsorOrganization_name = GetXmlnsXElement("name");
                    sponsorOrganization.Add(sponsorOrganization_name);

                    XElement sponsorOrganization_part = GetXmlnsXElement("part");
                    Dictionary<string, string> sponsorOrganization_part_attr = new Dictionary<string, string>
                    {
                        { "value", backbone.GetMetadata("CompanyName") },
                    };
                    AddNode(sponsorOrganization_name, sponsorOrganization_part, sponsorOrganization_part_attr);                    
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddGroupSubmission error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds a DrugName element with the name in a value attribute, for every region except one
        /// named exactly EU, and only when the DrugName metadata is non-empty. The != comparison is
        /// ordinal and case-sensitive, so a region named eu would still get the element.
        /// </summary>
        private static void AddDrugName(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                if (backbone.regionName != "EU")
                {
                    string drugName = backbone.GetMetadata("DrugName");
                    if (!string.IsNullOrEmpty(drugName))
                    {
                        XElement drugNameNode = GetXmlnsXElement("DrugName");
                        Dictionary<string, string> attr = new Dictionary<string, string>
                        {
                            { "value", drugName },
                        };
                        AddNode(parentNode, drugNameNode, attr);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddDrugName error", ex.ToString());
            }
        }

        /// <summary>
        /// Writes one callBackContact per backbone contact, in list order. Each gets a fresh GUID
        /// id, a code with its looked-up code system, status active, and a contactPerson. The
        /// contactPerson holds the split name parts, a BAG_TEL telecom of items, and an asAgent
        /// naming the backbone's CompanyName. A failure on one contact, such as a null name, ends
        /// the loop, so later contacts are not written.
        /// </summary>
        private static void AddCallBackContact(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                for (int i = 0; i < backbone.contacts.Count; i++)
                {
                    DATA_contact contact = backbone.contacts[i];

                    // callBackContact
                    XElement callBackContact = GetXmlnsXElement("callBackContact");
                    parentNode.Add(callBackContact);

                    // contactParty
                    XElement contactParty = GetXmlnsXElement("contactParty");
                    callBackContact.Add(contactParty);

                    XElement id = GetXmlnsXElement("id");
                    Dictionary<string, string> id_attr = new Dictionary<string, string>();
                    id_attr.Add("root", Guid.NewGuid().ToString());
                    AddNode(contactParty, id, id_attr);

                    XElement code = GetXmlnsXElement("code");
                    Dictionary<string, string> code_attr = new Dictionary<string, string>
                    {
                        { "code", contact.code },
                        { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(contact.code) },
                    };
                    AddNode(contactParty, code, code_attr);

                    AddStatusCode(contactParty, "active");

                    XElement contactPerson = GetXmlnsXElement("contactPerson");
                    contactParty.Add(contactPerson);

                    // name
                    XElement name = GetXmlnsXElement("name");
                    contactPerson.Add(name);                    

                    // Splits on single spaces and maps each position to a part type: the first
                    // word is GIV, the last is FAM, and any word between is GIV with qualifier
                    // MID. For example, w1 w2 w3 gives GIV w1, GIV+MID w2, FAM w3. A one-word name
                    // gives only FAM, and consecutive spaces produce parts with empty values.
                    string[] names = contact.contactPerson_name.Split(' ');                    
                    
                    for (int k = 0; k < names.Length; k++)
                    {
                        XElement contactPerson_part = GetXmlnsXElement("part");
                        Dictionary<string, string> contactPerson_part_attr = new Dictionary<string, string>();

                        // Default for the first word. It is overwritten for the last word, so a
                        // single-word name becomes FAM rather than GIV.
                        string name_type = "GIV";

                        if (k == (names.Length - 1))
                        {
                            name_type = "FAM";
                        }
                        else if (k != 0)
                        {
                            // Middle words keep type GIV and only gain the MID qualifier.
                            contactPerson_part_attr.Add("qualifier", "MID");
                        }

                        contactPerson_part_attr.Add("type", name_type);
                        contactPerson_part_attr.Add("value", names[k]);

                        AddNode(name, contactPerson_part, contactPerson_part_attr);
                    }

                    // telecom
                    XElement telecom = GetXmlnsXElement("telecom");
                    Dictionary<string, string> telecom_attr = new Dictionary<string, string>
                    {
                        { "type", "BAG_TEL" },
                    };

                    // Telecom is attached before its items, so an empty telecom list still leaves
                    // an empty telecom element.
                    AddNode(contactPerson, telecom, telecom_attr);
                    for (int k = 0; k < contact.contactPerson_telecom_s.Count; k++)
                    {
                        XElement item = GetXmlnsXElement("item");
                        Dictionary<string, string> id_itme_attr1 = new Dictionary<string, string>();

                        if (!string.IsNullOrEmpty(contact.contactPerson_telecom_s[k].use))
                        {
                            id_itme_attr1.Add("use", contact.contactPerson_telecom_s[k].use);
                        }

                        if (!string.IsNullOrEmpty(contact.contactPerson_telecom_s[k].capabilities))
                        {
                            id_itme_attr1.Add("capabilities", contact.contactPerson_telecom_s[k].capabilities);
                        }

                        // The scheme depends only on whether use or capabilities was added.
                        // Neither means the value gets mailto:, and either one means tel:. For
                        // example, x@y with no use becomes mailto:x@y, while 123 with use WP
                        // becomes tel:123. The value is added last, so the count checked here does
                        // not include it.
                        id_itme_attr1.Add("value", EnsureFlagPrefix(contact.contactPerson_telecom_s[k].value, (id_itme_attr1.Count == 0) ? "mailto:" : "tel:"));
                        AddNode(telecom, item, id_itme_attr1);
                    }

                    // asAgent wraps representedOrganization. The organization name always comes
                    // from the backbone's CompanyName, never from the contact.
                    XElement representedOrganization = GetXmlnsXElement("asAgent");
                    contactPerson.Add(representedOrganization);

                    XElement representedOrgName = GetXmlnsXElement("representedOrganization");
                    representedOrganization.Add(representedOrgName);

                    XElement representedOrgName_name = GetXmlnsXElement("name");
                    representedOrgName.Add(representedOrgName_name);

                    XElement representedOrgName_name_part = GetXmlnsXElement("part");
                    Dictionary<string, string> representedOrgName_name_part_attr = new Dictionary<string, string>
                    {
                        { "value", backbone.GetMetadata("CompanyName") },
                    };
                    AddNode(representedOrgName_name, representedOrgName_name_part, representedOrgName_name_part_attr);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddCallBackContact error", ex.ToString());
            }
        }


        /// <summary>
        /// Prepends flag unless msg already starts with it, comparing without regard to case. For
        /// example, (TEL:555, tel:) returns TEL:555 unchanged, while (555, tel:) returns tel:555. A
        /// null msg throws, and the caller's catch logs the exception.
        /// </summary>
        public static string EnsureFlagPrefix(string msg,string flag)
        {
            if (!msg.StartsWith(flag, StringComparison.OrdinalIgnoreCase))
                return flag+msg;
            else
                return msg;
        }

        /// <summary>
        /// Builds componentOf/application for this sequence. The id item combines the
        /// us_application_number code system, the backbone's application number and a DUNSNumber
        /// attribute. Then come the ApplicationType code, holder/applicant and a reviewProcedure
        /// under subject, followed by the drug name, application references, documents and keyword
        /// definitions, in that order.
        /// </summary>
        private static void AddApplication(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                // componentOf
                XElement componentOf = GetXmlnsXElement("componentOf");
                parentNode.Add(componentOf);

                // application
                XElement application = GetXmlnsXElement("application");
                componentOf.Add(application);

                XElement application_id = GetXmlnsXElement("id");
                application.Add(application_id);

                XElement item = GetXmlnsXElement("item");
                Dictionary<string, string> id_itme_attr = new Dictionary<string, string>
                {
                    { "root", ForwardCompatibleApi.RULE_region.GetCodeSystem("us_application_number") },
                    { "extension", backbone.applicationNumber },
                    { "DUNSNumber", backbone.GetMetadata("DUNSNumber") },
                };
                AddNode(application_id, item, id_itme_attr);

                XElement application_code = GetXmlnsXElement("code");
                
                Dictionary<string, string> application_code_attr = GetCodeAndCOdeSystem(backbone, "ApplicationType");
                AddNode(application, application_code, application_code_attr);

                XElement holder = GetXmlnsXElement("holder");
                application.Add(holder);

                XElement applicant = GetXmlnsXElement("applicant");
                holder.Add(applicant);

                // Applicant metadata takes priority, with CompanyName as the fallback. If both are
                // empty, applicant stays an empty element with no sponsorOrganization.
                string company = backbone.GetMetadata("Applicant");

                if (string.IsNullOrEmpty(company))
                {
                    company = backbone.GetMetadata("CompanyName");
                }

                if (!string.IsNullOrEmpty(company))
                {
                    XElement sponsorOrganization = GetXmlnsXElement("sponsorOrganization");
                    applicant.Add(sponsorOrganization);

                    XElement sponsorOrganizationName = GetXmlnsXElement("name");
                    sponsorOrganization.Add(sponsorOrganizationName);

                    XElement sponsorOrganizationName_part = GetXmlnsXElement("part");
                    Dictionary<string, string> attr = new Dictionary<string, string>
                    {
                        { "value", company },
                    };
                    AddNode(sponsorOrganizationName, sponsorOrganizationName_part, attr);
                }

                XElement application_subject = GetXmlnsXElement("subject");
                application.Add(application_subject);

                XElement reviewProcedure = GetXmlnsXElement("reviewProcedure");
                application_subject.Add(reviewProcedure);

                XElement codeNode = GetXmlnsXElement("code");
                // The review procedure code and its code system come from the ProcedureType
                // metadata.
                Dictionary<string, string> codeAttr = GetCodeAndCOdeSystem(backbone, "ProcedureType");
                AddNode(reviewProcedure, codeNode, codeAttr);

                AddDrugName(application, backbone);
                // AddApplicationReference has no try of its own, so an exception there is caught
                // by this method and also skips AddDocument and AddKeywordDefinition.
                AddApplicationReference(application, backbone);

                AddDocument(application, backbone);

                AddKeywordDefinition(application, backbone.dic_keywordDefinition);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddComponentOft error", ex.ToString());
            }
        }

        /// <summary>
        /// Writes subject2/review and subject3/mode only for regions that IsShowCreateReview
        /// accepts. For other regions the early return omits both blocks, including the submission
        /// mode. The review gets a fresh GUID, status active, and one envelope per value of
        /// dic_envelope.
        /// </summary>
        private static void AddReview(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                if (!RegionType.IsShowCreateReview(backbone.regionName))
                    return;

                // subject2
                XElement subject2 = GetXmlnsXElement("subject2");
                parentNode.Add(subject2);

                // review
                XElement review = GetXmlnsXElement("review");
                subject2.Add(review);

                XElement id = GetXmlnsXElement("id");
                Dictionary<string, string> attr_id = new Dictionary<string, string>
                {
                    { "root", System.Guid.NewGuid().ToString() },
                };
                AddNode(review, id, attr_id);

                // status code
                AddStatusCode(review, "active");

                foreach (var envelope in backbone.metadata.dic_envelope.Values)
                {
                    XElement envelopeNode = GetXmlnsXElement("envelope");
                    review.Add(envelopeNode);

                    // Country and Agency carry their value as element text plus a codeSystem
                    // attribute looked up from that same value. SubmissionNumber gets text only.
                    XElement countryNode = GetXmlnsXElement("Country");
                    Dictionary<string, string> attr_Country = new Dictionary<string, string>
                    {
                        { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(envelope.country) }
                    };
                    countryNode.Value = envelope.country;
                    AddNode(envelopeNode, countryNode, attr_Country);

                    XElement subNum = GetXmlnsXElement("SubmissionNumber");
                    subNum.Value = envelope.submissionNumber;
                    envelopeNode.Add(subNum);

                    XElement agencyNode = GetXmlnsXElement("Agency");
                    agencyNode.Value = envelope.agency;
                    Dictionary<string, string> attr_agency = new Dictionary<string, string>
                    {
                        { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(envelope.agency) }
                    };
                    AddNode(envelopeNode, agencyNode, attr_agency);

                    // Each extra envelope field repeats its key once per value; for example, key K
                    // with [a, b] adds two K elements. Keys must be valid XML local names.
                    foreach (var kvp in envelope.dic_info)
                    {
                        foreach (string val in kvp.Value)
                        {
                            AddNode(envelopeNode, kvp.Key, val);
                        }
                    }
                }

                // subject3
                XElement subject3 = GetXmlnsXElement("subject3");
                // subject3 is added after subject2, so it follows every envelope. It reaches the
                // output only when the region passed the check above.
                parentNode.Add(subject3);

                XElement mode = GetXmlnsXElement("mode");
                subject3.Add(mode);

                XElement code = GetXmlnsXElement("code");
                Dictionary<string, string> code_attr = GetCodeAndCOdeSystem(backbone, "SubmissionMode");
                AddNode(mode, code, code_attr);
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddReview error", ex.ToString());
            }
        }

        /// <summary>
        /// Writes one component/document per entry of backbone.dic_document: an id root, a title
        /// value, and a text element that carries the integrity algorithm as an attribute. The text
        /// element holds reference and integrityCheck children; reference uses a value attribute
        /// while integrityCheck is text content.
        /// </summary>
        private static void AddDocument(XElement parentNode, DATA_backbone backbone)
        {
            try
            {
                // document
                foreach (var kvp in backbone.dic_document)
                {
                    DATA_document document = kvp.Value;

                    // component
                    XElement component = GetXmlnsXElement("component");
                    parentNode.Add(component);

                    // document
                    XElement documentNode = GetXmlnsXElement("document");
                    component.Add(documentNode);

                    // id
                    XElement id = GetXmlnsXElement("id");
                    Dictionary<string, string> attr_id = new Dictionary<string, string>
                    {
                        { "root", document.id },
                    };
                    AddNode(documentNode, id, attr_id);

                    // title
                    XElement title = GetXmlnsXElement("title");
                    Dictionary<string, string> attr_title = new Dictionary<string, string>
                    {
                        { "value", document.title },
                    };
                    AddNode(documentNode, title, attr_title);

                    // text
                    XElement text = GetXmlnsXElement("text");
                    Dictionary<string, string> attr_text = new Dictionary<string, string>
                    {
                        { "integrityCheckAlgorithm", document.integrityCheckAlgorithm },
                    };
                    AddNode(documentNode, text, attr_text);

                    // reference
                    XElement reference = GetXmlnsXElement("reference");
                    Dictionary<string, string> attr_reference = new Dictionary<string, string>
                    {
                        { "value", document.reference },
                    };
                    AddNode(text, reference, attr_reference);

                    // integrityCheck
                    XElement integrityCheck = GetXmlnsXElement("integrityCheck");
                    // A null integrityCheck makes the Value setter throw, which stops the loop at
                    // this document; the exception is logged.
                    integrityCheck.Value = document.integrityCheck;
                    text.Add(integrityCheck);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateSubmissionUnit error", ex.ToString());
            }
        }

        /// <summary>
        /// Appends a statusCode element with the given code. It has no try of its own, so any
        /// failure reaches the calling builder's catch.
        /// </summary>
        private static void AddStatusCode(XElement parentNode, string status)
        {
            XElement statusCodeNode = GetXmlnsXElement("statusCode");
            Dictionary<string, string> attr_Field = new Dictionary<string, string>
            {
                { "code", status },
            };
            AddNode(parentNode, statusCodeNode, attr_Field);
        }

        /// <summary>
        /// Gives each keyword its own referencedBy, typed REFR, wrapping keyword/code. The code
        /// attribute drops a leading lang# marker, but the code system is looked up with the
        /// original string. For example, lang#en writes code en with codeSystem
        /// GetCodeSystem(lang#en).
        /// </summary>
        private static void AddKeywords(XElement parentNode, List<string> keywords)
        {
            try
            {
                for (int i = 0; i < keywords.Count; i++)
                {
                    // keyword
                    XElement keyword = GetXmlnsXElement("referencedBy");
                    Dictionary<string, string> attr_keyword = new Dictionary<string, string>
                    {
                        { "typeCode", "REFR" },
                    };
                    AddNode(parentNode, keyword, attr_keyword);

                    XElement keyword1 = GetXmlnsXElement("keyword");
                    keyword.Add(keyword1);

                    // code
                    XElement code = GetXmlnsXElement("code");
                    string str = RemoveLangPrefix(keywords[i]);
                    Dictionary<string, string> attr_code = new Dictionary<string, string>
                    {
                        { "code", str },
                        { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(keywords[i]) },
                    };
                    AddNode(keyword1, code, attr_code);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddKeywords error", ex.ToString());
            }
        }

        /// <summary>
        /// Strips the five characters of lang# when present and otherwise returns the input
        /// unchanged. This StartsWith overload is case-sensitive, so LANG#x is kept as it is, and a
        /// null str throws.
        /// </summary>
        public static string RemoveLangPrefix(string str)
        {
            return str.StartsWith("lang#") ? str.Substring(5) : str;
        }

        /// <summary>
        /// Writes one primaryInformationRecipient/territorialAuthority/territory/code chain per
        /// country code, in list order, with the code system looked up from the country value.
        /// Duplicate codes are written twice.
        /// </summary>
        private static void AddCountrys(XElement parentNode, List<string> countrys)
        {
            try
            {
                for (int i = 0; i < countrys.Count; i++)
                {
                    // primaryInformationRecipient
                    XElement primaryInformationRecipient = GetXmlnsXElement("primaryInformationRecipient");
                    parentNode.Add(primaryInformationRecipient);

                    XElement territoryOf = GetXmlnsXElement("territorialAuthority");
                    primaryInformationRecipient.Add(territoryOf);

                    XElement territory = GetXmlnsXElement("territory");
                    territoryOf.Add(territory);

                    // code
                    XElement code = GetXmlnsXElement("code");
                    Dictionary<string, string> attr_code = new Dictionary<string, string>
                    {
                        { "code", countrys[i] },
                        { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(countrys[i]) },
                    };
                    AddNode(territory, code, attr_code);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddCountrys error", ex.ToString());
            }
        }

        /// <summary>
        /// Writes one referencedBy/keywordDefinition per entry, with no typeCode, unlike
        /// AddKeywords. Each definition holds its code, status active, and a value/item whose code
        /// system is looked up from value_code; the display name is a child element of that item.
        /// </summary>
        private static void AddKeywordDefinition(XElement parentNode, Dictionary<string, DATA_keywordDefinition> dic_keywordDefinition)
        {
            try
            {
                foreach (var kvp in dic_keywordDefinition)
                {
                    // keyword
                    XElement keyword = GetXmlnsXElement("referencedBy");
                    parentNode.Add(keyword);

                    XElement keywordDefinition = GetXmlnsXElement("keywordDefinition");
                    keyword.Add(keywordDefinition);

                    XElement code = GetXmlnsXElement("code");
                    Dictionary<string, string> attr_code = new Dictionary<string, string>
                    {
                        { "code", kvp.Value.code },
                        { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(kvp.Value.code) },
                    };
                    AddNode(keywordDefinition, code, attr_code);

                    AddStatusCode(keywordDefinition, "active");

                    XElement value = GetXmlnsXElement("value");
                    keywordDefinition.Add(value);

                    XElement item = GetXmlnsXElement("item");
                    Dictionary<string, string> item_attr = new Dictionary<string, string>
                    {
                        { "code", kvp.Value.value_code },
                        { "codeSystem", ForwardCompatibleApi.RULE_region.GetCodeSystem(kvp.Value.value_code) },
                    };
                    AddNode(value, item, item_attr);

                    XElement displayName = GetXmlnsXElement("displayName");
                    Dictionary<string, string> displayName_attr = new Dictionary<string, string>
                    {
                        { "value", kvp.Value.displayName },
                    };
                    AddNode(item, displayName, displayName_attr);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddKeywordDefinition error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds one reference/applicationReference per related application number. It skips the
        /// sequence's own number, numbers with no type at the same index, and numbers already
        /// written. For example, ids [A, B, A] with types [t1, t2] and own number B emit only A;
        /// the third A is skipped as a duplicate and also has no type. The extension is built by
        /// ECTDInfo.GetApplicationTypeAndNumber from the number and the type mapped through
        /// GetKeywordValue_V3.
        /// </summary>
        private static void AddApplicationReference(XElement parentNode, DATA_backbone backbone)
        {
            List<string> list_id = backbone.list_applicationReference;
            List<string> list_appType = backbone.list_applicationReferenceType;

            // to avoid using the duplicative application-id, for example, submissions/regulatory/na/a001-anda-201312-345-12345678.xml
            List<string> added_id_list = new List<string>();

            for (int i = 0; i < list_id.Count; i++)                
            {
                string applicationNumber = list_id[i];
                
                // Types are matched by index, so list_applicationReference and
                // list_applicationReferenceType must stay aligned.
                if (applicationNumber != backbone.applicationNumber && list_appType.Count > i && !added_id_list.Contains(applicationNumber))
                {
                    XElement reference = GetXmlnsXElement("reference");
                    parentNode.Add(reference);

                    XElement applicationReference = GetXmlnsXElement("applicationReference");
                    reference.Add(applicationReference);

                    XElement id = GetXmlnsXElement("id");
                    string appType_ectd = ForwardCompatibleApi.RULE_region.GetKeywordValue_V3(list_appType[i]);
                    string appNumber_ectd = ECTDInfo.GetApplicationTypeAndNumber(applicationNumber, appType_ectd, ForwardCompatibleApi.RULE_region.region);
                    Dictionary<string, string> attr_id = new Dictionary<string, string>
                    {
                        { "root", ForwardCompatibleApi.RULE_region.GetCodeSystem("us_application_number") },
                        { "extension", appNumber_ectd },
                    };
                    AddNode(applicationReference, id, attr_id);

                    // The number is recorded only after its element is written, so the first
                    // occurrence is the one kept.
                    added_id_list.Add(applicationNumber);
                }
            }
        }

        #endregion Submission

        #region Public Methods

        /// <summary>
        /// Every element is created here, which keeps all of them in the HL7 namespace. An XElement
        /// built from a bare string would be in no namespace, and LINQ to XML would write xmlns=""
        /// on it.
        /// </summary>
        private static XElement GetXmlnsXElement(string name)
        {
            return new XElement(xmlns + name);
        }

        /// <summary>
        /// Sets the attributes, then appends the child as the parent's last child. Throughout the
        /// class, this appending is what fixes element order.
        /// </summary>
        private static void AddNode(XElement parentNode, XElement childNode, Dictionary<string, string> attrList)
        {
            AddAttr(childNode, attrList);
            parentNode.Add(childNode);
        }

        /// <summary>
        /// Text-content variant. nodeName becomes the element name in the HL7 namespace, so it must
        /// be a valid XML local name, and a null nodeValue makes the Value setter throw.
        /// </summary>
        private static void AddNode(XElement parentNode, string nodeName, string nodeValue)
        {
            XElement childNode = GetXmlnsXElement(nodeName);
            childNode.Value = nodeValue;
            parentNode.Add(childNode);
        }

        /// <summary>
        /// Ignores a null or empty list. Attribute names are unqualified. A null value makes the
        /// XAttribute constructor throw, and a name already present on the element makes Add throw;
        /// either exception goes to the calling builder's catch.
        /// </summary>
        private static void AddAttr(XElement node, Dictionary<string, string> attrList)
        {
            if (attrList != null && attrList.Count > 0)
            {
                foreach (var kvp in attrList)
                {
                    XAttribute xAttr = new XAttribute(kvp.Key, kvp.Value);
                    node.Add(xAttr);
                }
            }
        }

        #endregion Public Methods
    }
}
