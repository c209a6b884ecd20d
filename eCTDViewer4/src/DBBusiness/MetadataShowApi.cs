/*
 * Builds a tree of metadata nodes for one submission under a given node, and records every node it
 * creates in ECTDInfo.metadataNodes so their labels can be redrawn later. AddMetadataInfo is the
 * entry point: it sets the shared showFCMetadata flag, creates the envelope node, then calls the
 * Add* builders in a fixed order. Each builder makes nodes with GetMetadataNode and attaches them
 * with AddLevelMetadataNode. Key-based helpers first ask CanShowMetadata whether
 * ECTDSettings.region allows that key. A node's status (active, updated, suspended) comes from its
 * parent's tag, and GetMetadataNodeText turns key, value and status into markup with icons,
 * colours and translated titles. Each builder logs and swallows its own exceptions, so one failing
 * section leaves the rest of the tree in place.
 */
using eCTDViewer4.DBCommon;
using LidorSystems.IntegralUI.Lists;
using System;
using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Every member is static, so the flag and lookup tables are shared by all callers; builders
    /// read whatever showFCMetadata the most recent AddMetadataInfo call set.
    /// </summary>
    internal class MetadataShowApi
    {
        /// <summary>
        /// Value text shown when a titled node has an empty value; GetMetadataNodeText substitutes
        /// it, and AddContacts uses it for the Contacts heading when there are no contacts.
        /// </summary>
        public const string FLAG_NONE = "NONE";
        /// <summary>
        /// Marks a heading node whose title is shown alone, with no separator and no value;
        /// GetMetadataNodeText skips the value part for it and does not set hasMetadataValue.
        /// </summary>
        public const string NO_VALUE_FLAG = "NO_VALUE";

        /// <summary>
        /// Checked in the update modes of contacts and fields through CommonApi.ContainsString;
        /// when it matches, the value gets the Updated suffix and the node gets
        /// MetadataStatus.Update.
        /// </summary>
        public const string STR_UPDATED_FLAG = "R";
        /// <summary>
        /// Wrapped by GetStrStatus into " (Updated)" and appended to an updated value or used as an
        /// updated contact's label.
        /// </summary>
        public const string STR_UPDATED_STATUS = "Updated";

        /// <summary>
        /// Wrapped by GetStrStatus into " (Suspended)" and used as the label value of a suspended
        /// contact or review node.
        /// </summary>
        public const string STR_SUSPENED_STATUS = "Suspended";

        /// <summary>
        /// Set by AddMetadataInfo from submission.IsForwardCompatible and read by nearly every
        /// builder. While it is true, AddLevelMetadataNode drops nodes with empty text instead of
        /// showing NONE, and several fields such as the application description, related sequences,
        /// procedure number, applicant and review status are left out.
        /// </summary>
        public static bool showFCMetadata = false;

        /// <summary>
        /// Simplified Chinese titles keyed by MetadataKeyValue constants, reached only through
        /// dic_langCode in GetMultiLanguageTitle; a key missing here keeps its untranslated title.
        /// Contacts and Contact share one label.
        /// </summary>
        public static Dictionary<string, string> dic_ZH_CN = new Dictionary<string, string>()
        {
        { MetadataKeyValue.ApplicationNumber,"申请编号"},
        { MetadataKeyValue.ApplicationType,"申请类型"},
        { MetadataKeyValue.ApplicationReferences,"申请参考资料"},
        { MetadataKeyValue.ApplicationReference,"申请参考文号"},
        { MetadataKeyValue.AplicationReferenceReason,"申请参考原因"},
        { MetadataKeyValue.SequenceNumber,"序列号"},
        { MetadataKeyValue.SubmissionType,"提交类型"},
        { MetadataKeyValue.RelatedSequences,"相关序列"},
        { MetadataKeyValue.SubmissionUnitType,"提交单元类型"},
        { MetadataKeyValue.SubmissionUnitDescription,"提交单元描述"},
        { MetadataKeyValue.ProductType,"产品类型"},
        { MetadataKeyValue.ProductNumber,"产品编号"},
        { MetadataKeyValue.Email,"电子邮件"},
        { MetadataKeyValue.ContactStatus,"联系状态"},
        { MetadataKeyValue.Contacts,"联系人"},
        { MetadataKeyValue.Contact,"联系人"},
        { MetadataKeyValue.TelephoneNumber,"电话号码"},
        { MetadataKeyValue.ContactName,"联系人姓名"},
        { MetadataKeyValue.ContactTelecom,"联系通讯方式"},

        };
        /// <summary>
        /// Traditional Chinese titles for the "zh-tw" language code. Name and DrugName share one
        /// label, and several keys here, such as SubmissionID or the submission type tiers, are
        /// shown only if some caller passes exactly that key as a title.
        /// </summary>
        public static Dictionary<string, string> dic_ZH_TW = new Dictionary<string, string>()
        {
        { MetadataKeyValue.ApplicationNumber,"申請案號"},
        { MetadataKeyValue.ApplicationType,"申請類型"},
        { MetadataKeyValue.ApplicationReferences,"申請相關參考資料"},
        { MetadataKeyValue.ApplicationReference,"申請參考文號"},
        { MetadataKeyValue.AplicationReferenceReason,"申請參考原因"},
        { MetadataKeyValue.SequenceNumber,"序號"},
        { MetadataKeyValue.SubmissionType,"送件類型"},
        { MetadataKeyValue.EmailAddress,"公司電子郵件"},
        { MetadataKeyValue.SubmissionUnitDescription,"送件單位說明"},
        { MetadataKeyValue.Applicant,"申請人"},
        { MetadataKeyValue.RelatedSequences,"相關序列"},
        { MetadataKeyValue.ProcedureType,"程序類型"},
        { MetadataKeyValue.INN,"主成分"},//Ingredient Substance
        { MetadataKeyValue.InventedName,"藥品"},
        { MetadataKeyValue.SubmissionID,"送件識別碼"},
        { MetadataKeyValue.Identifier,"識別碼"},
        { MetadataKeyValue.SubmissionObjective,"送件目的"},
        { MetadataKeyValue.SubmissionTypeTier1,"送件類型1"},
        { MetadataKeyValue.SubmissionTypeTier2,"送件類型2"},
        { MetadataKeyValue.SubmissionTypeTier3,"送件類型3"},
        { MetadataKeyValue.SubmissionTypeTier4,"送件類型4"},
        { MetadataKeyValue.SubmissionTypeTier5,"送件類型5"},
        { MetadataKeyValue.Name,"藥品名稱"},
        { MetadataKeyValue.DrugName,"藥品名稱"},
        { MetadataKeyValue.CorporateCertificationAuthority,"工商憑證IC卡號"},
        { MetadataKeyValue.PhoneNumber,"電話號碼"},
        { MetadataKeyValue.DrugPermitLicense,"藥品許可證"},
        { MetadataKeyValue.PreAssignedApplicationNumber,"取號號碼"},
        { MetadataKeyValue.Code,"高低劑量對照"},

        };

        /// <summary>
        /// Korean titles for the "ko" language code, used the same way as the other title
        /// dictionaries.
        /// </summary>
        public static Dictionary<string, string> dic_KO = new Dictionary<string, string>()
        {
        { MetadataKeyValue.ApplicationNumber,"신청번호"},
        { MetadataKeyValue.ApplicationType,"신청유형"},
        { MetadataKeyValue.ApplicationReferences,"신청참고자료"},
        { MetadataKeyValue.ApplicationReference,"신청참조문서"},
        { MetadataKeyValue.AplicationReferenceReason,"신청참조사유"},
        { MetadataKeyValue.SequenceNumber,"일련번호"},
        { MetadataKeyValue.SubmissionType,"제출유형"},
        { MetadataKeyValue.Applicant,"신청인"},
        { MetadataKeyValue.SubmissionDate,"제출일자"},
        { MetadataKeyValue.Product,"제품"},
        };

        /// <summary>
        /// Maps the language code returned by ECTDSettings.configParam.GetLangCode to a title
        /// dictionary. Any other code, including "en", leaves titles as they are.
        /// </summary>
        public static Dictionary<string, Dictionary<string, string>> dic_langCode = new Dictionary<string, Dictionary<string, string>>()
        {
        { "zh-cn",dic_ZH_CN},
        { "zh-tw",dic_ZH_TW},
        { "ko",dic_KO},
        };

        /// <summary>
        /// Keys allowed in every region. CanShowMetadata copies this list for each call and then
        /// adds the region's own list or removes keys from it.
        /// </summary>
        public static List<string> MetadataKey_ICH = new List<string>() {

                 MetadataKeyValue.ApplicationNumber
                 ,MetadataKeyValue.ApplicationType
                 ,MetadataKeyValue.ApplicationReferences
                 ,MetadataKeyValue.ApplicationReference
                 ,MetadataKeyValue.AplicationReferenceReason
                 ,MetadataKeyValue.SequenceNumber
                 ,MetadataKeyValue.SubmissionType
                 ,MetadataKeyValue.SubmissionUnitType
                 ,MetadataKeyValue.SubmissionUnitDescription
                 ,MetadataKeyValue.Applicant
                 ,MetadataKeyValue.RelatedSequences

         };
        /// <summary>
        /// Extra keys for the "US" and "CA" regions, covering contacts, grouped submissions and
        /// product.
        /// </summary>
        public static List<string> MetadataKey_US = new List<string>() {

                 MetadataKeyValue.Contacts
                 , MetadataKeyValue.ContactStatus
                 , MetadataKeyValue.CompanyName
                 , MetadataKeyValue.Email
                 , MetadataKeyValue.TelephoneNumber
                 , MetadataKeyValue.Address
                 , MetadataKeyValue.GroupSubmissions
                 ,MetadataKeyValue.RelatedSequences
                 ,MetadataKeyValue.ContactType    //USContactExtended
                 ,MetadataKeyValue.Contact    //USContactExtended
                 , MetadataKeyValue.ContactTelecom    //USContactExtended
                 ,MetadataKeyValue.ContactName    //USContactExtended
                 ,MetadataKeyValue.Product
         };
        /// <summary>
        /// Extra keys shared by the "EU", "GCC" and "BA" regions: procedure numbers and type,
        /// contacts, reviews, product and ingredient data, drug names and information recipients.
        /// </summary>
        public static List<string> MetadataKey_EU_GCC_BA = new List<string>() {

                 MetadataKeyValue.RelatedSequences
                 ,MetadataKeyValue.SubmissionMode
                 , MetadataKeyValue.SubmissionGroup
                 ,MetadataKeyValue.NationalProcedureNumbers
                 ,MetadataKeyValue.NationalProcedureNumber
                 ,MetadataKeyValue.ProcedureNumber
                 , MetadataKeyValue.ProcedureType
                 , MetadataKeyValue.Contacts
                 , MetadataKeyValue.ContactStatus
                 , MetadataKeyValue.CompanyName
                 , MetadataKeyValue.Email
                 , MetadataKeyValue.TelephoneNumber
                 ,MetadataKeyValue.ContactTelecom
                 , MetadataKeyValue.Address
                 ,MetadataKeyValue.GroupSubmissions
                 ,MetadataKeyValue.ContactName
                 ,MetadataKeyValue.ContactType
                 ,MetadataKeyValue.Contact
                 ,MetadataKeyValue.Review
                 ,MetadataKeyValue.ReviewStatus
                 ,MetadataKeyValue.ProductCategory
                 ,MetadataKeyValue.ManufactureProduct
                 ,MetadataKeyValue.ManufacturedProductForm
                 ,MetadataKeyValue.IngredientSubstance
                 ,MetadataKeyValue.DrugName
                 ,MetadataKeyValue.Applicant
                 ,MetadataKeyValue.InformationRecipient
                 ,MetadataKeyValue.Recipient
         };

        /// <summary>
        /// Extra keys for "JP": review, product and ingredient fields, category events and the
        /// initial submission type. It has no contact keys, and AddContacts skips Japan anyway.
        /// </summary>
        public static List<string> MetadataKey_JP = new List<string>() {
                 MetadataKeyValue.Review
             ,MetadataKeyValue.ReviewStatus
             ,MetadataKeyValue.IngredientSubstance
             ,MetadataKeyValue.ManufactureProduct
                 ,MetadataKeyValue.IngredientSubstanceNameType
              ,MetadataKeyValue.ProductCategory
             ,MetadataKeyValue.CategoryEvent
             ,MetadataKeyValue.InitialSubmissionType
             ,MetadataKeyValue.ApplicationDescription
             ,MetadataKeyValue.ApplicationReferences
             ,MetadataKeyValue.ReviewApplicant


         };

        /// <summary>
        /// "KR" adds only Product to the shared keys.
        /// </summary>
        public static List<string> MetadataKey_KR = new List<string>() {
                       MetadataKeyValue.Product

        };

        /// <summary>
        /// "TW" adds ProcedureType; CanShowMetadata also removes Applicant and ApplicationNumber
        /// for this region.
        /// </summary>
        public static List<string> MetadataKey_TW = new List<string>() {
                       MetadataKeyValue.ProcedureType
        };

        /// <summary>
        /// "ZA" adds related sequences and contact keys; CanShowMetadata also removes
        /// ApplicationNumber and SubmissionType.
        /// </summary>
        public static List<string> MetadataKey_ZA = new List<string>() {
                       MetadataKeyValue.RelatedSequences
                ,MetadataKeyValue.Email
                ,MetadataKeyValue.ContactStatus
                ,MetadataKeyValue.Contact
                ,MetadataKeyValue.ContactName
                ,MetadataKeyValue.ContactType
                ,MetadataKeyValue.ContactTelecom
        };

        /// <summary>
        /// "CN" adds related sequences and contact keys, including TelephoneNumber but not
        /// ContactType.
        /// </summary>
        public static List<string> MetadataKey_CN = new List<string>() {
                       MetadataKeyValue.RelatedSequences
                ,MetadataKeyValue.Email
                ,MetadataKeyValue.ContactStatus
                ,MetadataKeyValue.Contact
                ,MetadataKeyValue.TelephoneNumber
                     ,MetadataKeyValue.ContactName
                ,MetadataKeyValue.ContactTelecom
        };

        /// <summary>
        /// Shared by "SG" and "WA". Both also lose ApplicationNumber, and "SG" also loses
        /// SubmissionType.
        /// </summary>
        public static List<string> MetadataKey_SG_WA = new List<string>() {
                       MetadataKeyValue.Email
                ,MetadataKeyValue.ContactStatus
                ,MetadataKeyValue.Contact
                ,MetadataKeyValue.ContactType
                ,MetadataKeyValue.TelephoneNumber
                     ,MetadataKeyValue.ContactName
                ,MetadataKeyValue.ContactTelecom
        };

        /// <summary>
        /// "UA" adds only SubmissionMode.
        /// </summary>
        public static List<string> MetadataKey_UA = new List<string>() {
            MetadataKeyValue.SubmissionMode
        };

        /// <summary>
        /// "TN" adds contact keys and related sequences, and also loses ApplicationNumber.
        /// </summary>
        public static List<string> MetadataKey_TN = new List<string>() {
                       MetadataKeyValue.Email
                ,MetadataKeyValue.ContactStatus
                ,MetadataKeyValue.Contact
                ,MetadataKeyValue.ContactType
                ,MetadataKeyValue.ContactTelecom
                ,MetadataKeyValue.RelatedSequences
        };

        /// <summary>
        /// "AU" adds contacts, grouped submissions, product and submission mode.
        /// </summary>
        public static List<string> MetadataKey_AU = new List<string>() {
                       MetadataKeyValue.Contacts
                 , MetadataKeyValue.ContactStatus
                 , MetadataKeyValue.CompanyName
                 , MetadataKeyValue.Email
                 , MetadataKeyValue.TelephoneNumber
                 , MetadataKeyValue.GroupSubmissions
                     ,MetadataKeyValue.ContactType
                ,MetadataKeyValue.Contact
                ,MetadataKeyValue.ContactTelecom
                ,MetadataKeyValue.ContactName
                ,MetadataKeyValue.Product
                ,MetadataKeyValue.SubmissionMode
        };

        /// <summary>
        /// Builds the whole metadata branch for one submission. Nodes appear under the envelope in
        /// the order of the calls below, because AddLevelMetadataNode always appends. Any exception
        /// is logged, and nodes already added stay in the tree.
        /// </summary>
        public static void AddMetadataInfo(TreeNode tn_parent, INFO_submission submission)
        {
            try
            {
                // This has to come first: every helper called below reads the flag, including the
                // filtering in AddLevelMetadataNode.
                MetadataShowApi.showFCMetadata = submission.IsForwardCompatible;
                //add envelope
                TreeNode node_metadata_envelope;
                // The envelope starts as a value-less heading; its Name is kept so
                // ChangeMetadataText can redraw it later.
                node_metadata_envelope = GetMetadata();
                node_metadata_envelope.Key = MetadataKeyValue.Envelope;
                node_metadata_envelope.Name = NO_VALUE_FLAG;
                // In forward-compatible mode with a country set, the envelope shows the country's
                // display value as its value, so it renders as the title followed by the country.
                if (MetadataShowApi.showFCMetadata && !string.IsNullOrEmpty(submission.oldMetadata.country))
                {
                    node_metadata_envelope.Name = ECTDInfo.GetDicCountryValue(submission.oldMetadata.country);
                }
                // The envelope is attached with Insert rather than AddLevelMetadataNode, so it has
                // to render its own content and register itself in metadataNodes here.
                node_metadata_envelope.Content = GetMetadataNodeText(node_metadata_envelope, node_metadata_envelope.Key, node_metadata_envelope.Name);

                ECTDInfo.metadataNodes.Add(node_metadata_envelope);
                // Inserting at index 0 places the metadata branch above whatever children
                // tn_parent already has.
                tn_parent.Nodes.Insert(0, node_metadata_envelope);

                AddMetadataNode(node_metadata_envelope, MetadataKeyValue.ApplicationNumber, submission.application_key);
                // National procedure numbers come directly after the application number, under
                // their own heading.
                AddNationalProcedureNumbers(node_metadata_envelope, submission);
                AddMetadataNodeByType(node_metadata_envelope, MetadataKeyValue.ApplicationType, submission.applicationType_key);
                if (!MetadataShowApi.showFCMetadata)
                {
                    AddMetadataNode(node_metadata_envelope, MetadataKeyValue.ApplicationDescription, submission.application_des);
                }

                // The application references heading and its reasons come before the sequence
                // number.
                AddApplicationReference(node_metadata_envelope, submission);
                AddMetadataNode(node_metadata_envelope, MetadataKeyValue.SequenceNumber, submission.sequenceNumber);
                if (!MetadataShowApi.showFCMetadata)
                    AddMetadataNode(node_metadata_envelope, MetadataKeyValue.RelatedSequences, TreeViewApi.GetRelatedSequenceBySub(submission));
                AddProcedure(node_metadata_envelope, submission);

                AddMetadataNodeByType(node_metadata_envelope, MetadataKeyValue.SubmissionType, submission.submissionType_key);

                // For Australia the raw submission mode key is shown through
                // AddMetadataNodeNotKey, with no code-list lookup and no region check. Other
                // regions look the key up and show it in red brackets when the lookup finds
                // nothing.
                if (RegionType.IsAustralia())
                {
                    AddMetadataNodeNotKey(node_metadata_envelope, MetadataKeyValue.SubmissionMode, submission.submissionMode.key);

                }
                else
                {
                    AddMetadataNodeByType(node_metadata_envelope, MetadataKeyValue.SubmissionMode, submission.submissionMode.key);
                }

                // GetSubmissionGroup returns a comma-joined list of sequence numbers, or an empty
                // string, which gives a red NONE node outside forward-compatible mode.
                AddMetadataNode(node_metadata_envelope, MetadataKeyValue.SubmissionGroup, GetSubmissionGroup(submission));

                AddMetadataNodeByType(node_metadata_envelope, MetadataKeyValue.SubmissionUnitType, submission.submissionUnitType_key);
                AddMetadataNode(node_metadata_envelope, MetadataKeyValue.SubmissionUnitDescription, submission.title);

                // Japan shows the applicant under each review in AddReview instead of here.
                if (!RegionType.IsJapan() && !MetadataShowApi.showFCMetadata)
                    AddMetadataNode(node_metadata_envelope, MetadataKeyValue.Applicant, submission.GetStrApplicant());

                // Shown only when set. This literal title bypasses the region check, and no
                // translation dictionary has it.
                if (!string.IsNullOrEmpty(submission.TGAEvaluationArea))
                    AddMetadataNodeNotKey(node_metadata_envelope, "TGA Evaluation Area", ECTDInfo.GetCodeList(submission.TGAEvaluationArea));

                // Only Australian, non-forward-compatible submissions produce submission number
                // nodes.
                AddSubmissionNumber(node_metadata_envelope, submission);

                // Adds the forward-compatible fields from oldMetadata directly under the envelope;
                // it does nothing for other submissions.
                AddOldMetadata(node_metadata_envelope, submission);

                // In forward-compatible mode the reviewed product's name is also shown at envelope
                // level, and only when it is non-empty.
                if (MetadataShowApi.showFCMetadata && !string.IsNullOrEmpty(submission.review.manufacturedProduct.name))
                {
                    AddMetadataNode(node_metadata_envelope, MetadataKeyValue.Product, submission.review.manufacturedProduct.name);
                }

                AddContacts(node_metadata_envelope, submission);


                AddReview(node_metadata_envelope, submission);

                // Moves the loading indicator to 20 between building the reviews and building the
                // category events.
                ShowLoadingApi.SetLoadingValue(20);

                AddCategoryEvent(node_metadata_envelope, submission);

                AddGroupSubmission(node_metadata_envelope, submission);

                // This must stay last: it walks the finished envelope subtree and stamps the
                // sequence number on every tag, so nodes added after it would miss the stamp.
                AddMetadataSequence(node_metadata_envelope, submission.sequenceNumber);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add metadata info error", ex.ToString());
            }
        }

        /// <summary>
        /// Runs only for forward-compatible submissions. Scalar entries come first, then
        /// multi-valued entries under plural headings, then the grouped lists in a fixed order.
        /// Codes are turned into display text with ECTDInfo.GetCodeListByCode.
        /// </summary>
        public static void AddOldMetadata(TreeNode parentNode, INFO_submission submission)
        {
            try
            {
                if (submission.IsForwardCompatible)
                {
                    foreach (KeyValuePair<string, string> kv in submission.oldMetadata.dic_metadata)
                    {
                        // ProductSubType holds comma-separated codes. Each code is trimmed,
                        // prefixed with "who_" and looked up, and the results are joined with ",
                        // ". For example, "a, b" looks up "who_a" and "who_b".
                        if (kv.Key == "ProductSubType")
                        {
                            string[] v = kv.Value.Split(',');
                            string value = "";
                            foreach (string vv in v)
                            {
                                value += ECTDInfo.GetCodeListByCode("who_" + vv.Trim()) + ",";

                            }
                            // Trimming removes the trailing separator, and the Replace adds a
                            // space after every comma. If every lookup came back empty, value is
                            // empty here and the raw entry is shown instead.
                            value = value.Trim(',').Replace(",", ", ");
                            AddMetadataNodeNotKey(parentNode, FC_METADATA.GetShowName(kv.Key), string.IsNullOrEmpty(value) ? kv.Value : value);
                        }
                        else
                            AddMetadataNodeNotKey(parentNode, FC_METADATA.GetShowName(kv.Key), ECTDInfo.GetCodeListByCode(kv.Value));
                    }

                    // Read once, so every heading and child built from the list entries shares the
                    // envelope's status.
                    MetadataStatus MetadataStatus = GetMetadataStatusByParent(parentNode);
                    foreach (KeyValuePair<string, List<string>> kv in submission.oldMetadata.dic_metadataList)
                    {
                        // For "TW", InventedName in the plain list dictionary is skipped; the
                        // grouped InventedName list is still added below.
                        if (RegionType.IsTW() && kv.Key == "InventedName")
                            continue;

                        // Each key gets a heading with the plural name from GetShowName_s, and
                        // each value becomes a child with the singular name.
                        TreeNode node = GetMetadata(MetadataStatus);
                        AddLevelMetadataNode(parentNode, node, FC_METADATA.GetShowName_s(kv.Key), NO_VALUE_FLAG);
                        foreach (string v in kv.Value)
                        {
                            AddMetadataNodeNotKey(node, FC_METADATA.GetShowName(kv.Key), ECTDInfo.GetCodeListByCode(v));
                        }
                    }



                    // GalenicForm has its own builder so that names and languages can be paired by
                    // position.
                    AddOldMetadata_GalenicForm(parentNode, "GalenicForm", submission.oldMetadata.list_galenic);
                    AddOldMetadata_listDic(parentNode, "Submission", submission.oldMetadata.list_submission);
                    AddOldMetadata_listDic(parentNode, "MultipleApplication", submission.oldMetadata.list_multipleApplicaiton);

                    AddOldMetadata_listDic(parentNode, "Applicant", submission.oldMetadata.list_applicant);
                    AddOldMetadata_listDic(parentNode, "InventedName", submission.oldMetadata.list_inventedName);
                    AddOldMetadata_listDic(parentNode, "BrandName", submission.oldMetadata.list_brandName);
                    AddOldMetadata_listDic(parentNode, "GenericName", submission.oldMetadata.list_genericName);

                    AddOldMetadata_listDic(parentNode, "WorkSharing", submission.oldMetadata.list_workSharing);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddOldMetadata error", ex.ToString());
            }
        }
        /// <summary>
        /// Builds three levels: a plural heading for the list, one singular sub-heading per
        /// dictionary, then that dictionary's entries. A key with two or more values gets its own
        /// heading with one child per value, a key with one value becomes a direct child, and a key
        /// with no values is skipped.
        /// </summary>
        public static void AddOldMetadata_listDic(TreeNode parentNode, string listName, List<Dictionary<string, List<string>>> list_dic_list)
        {
            try
            {
                // An empty list adds nothing, not even the heading.
                if (list_dic_list.Count > 0)
                {
                    MetadataStatus MetadataStatus = GetMetadataStatusByParent(parentNode);
                    TreeNode node_main = GetMetadata(MetadataStatus);
                    AddLevelMetadataNode(parentNode, node_main, FC_METADATA.GetShowName_s(listName), NO_VALUE_FLAG);

                    foreach (Dictionary<string, List<string>> dic_list in list_dic_list)
                    {
                        TreeNode node_sub = GetMetadata(MetadataStatus);
                        AddLevelMetadataNode(node_main, node_sub, FC_METADATA.GetShowName(listName), NO_VALUE_FLAG);

                        foreach (KeyValuePair<string, List<string>> kv in dic_list)
                        {
                            if (kv.Value.Count > 1)
                            {
                                TreeNode node = GetMetadata(MetadataStatus);
                                AddLevelMetadataNode(node_sub, node, FC_METADATA.GetShowName_s(kv.Key), NO_VALUE_FLAG);
                                foreach (string v in kv.Value)
                                {
                                    AddMetadataNodeNotKey(node, FC_METADATA.GetShowName(kv.Key), ECTDInfo.GetCodeListByCode(v));
                                }
                            }
                            else if (kv.Value.Count > 0)
                            {
                                // A single value is shown straight under the sub-heading, with no
                                // extra heading level.
                                AddMetadataNodeNotKey(node_sub, FC_METADATA.GetShowName(kv.Key), ECTDInfo.GetCodeListByCode(kv.Value[0]));
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddOldMetadata_listDic error", ex.ToString());
            }
        }
        /// <summary>
        /// Like AddOldMetadata_listDic, except that GalenicName and GalenicLang values are
        /// collected and paired by index under a GalenicName heading each. Other keys show only
        /// their first value.
        /// </summary>
        public static void AddOldMetadata_GalenicForm(TreeNode parentNode, string listName, List<Dictionary<string, List<string>>> list_dic_list)
        {
            try
            {
                if (list_dic_list.Count > 0)
                {
                    MetadataStatus MetadataStatus = GetMetadataStatusByParent(parentNode);
                    TreeNode node_main = GetMetadata(MetadataStatus);
                    AddLevelMetadataNode(parentNode, node_main, FC_METADATA.GetShowName_s(listName), NO_VALUE_FLAG);

                    foreach (Dictionary<string, List<string>> dic_list in list_dic_list)
                    {
                        TreeNode node_sub = GetMetadata(MetadataStatus);
                        AddLevelMetadataNode(node_main, node_sub, FC_METADATA.GetShowName(listName), NO_VALUE_FLAG);

                        List<string> GalenicName = new List<string>();
                        List<string> GalenicLang = new List<string>();
                        foreach (KeyValuePair<string, List<string>> kv in dic_list)
                        {
                            if (kv.Value.Count > 0)
                            {
                                if (kv.Key == "GalenicName")
                                    GalenicName.AddRange(kv.Value);
                                else if (kv.Key == "GalenicLang")
                                    GalenicLang.AddRange(kv.Value);
                                else
                                    AddMetadataNodeNotKey(node_sub, FC_METADATA.GetShowName(kv.Key), ECTDInfo.GetCodeListByCode(kv.Value[0]));
                            }
                        }

                        // One node per name. A name with no language at the same index gets an
                        // empty language, and because this only runs in forward-compatible mode,
                        // AddLevelMetadataNode drops that empty Language line. Languages beyond
                        // the last name are ignored.
                        for (int i = 0; i < GalenicName.Count; i++)
                        {
                            TreeNode node = GetMetadata(MetadataStatus);
                            AddLevelMetadataNode(node_sub, node, FC_METADATA.GetShowName("GalenicName"), NO_VALUE_FLAG);

                            string name = GalenicName[i];
                            string lang = i < GalenicLang.Count ? GalenicLang[i] : "";
                            // "Name" and "Language" are literal titles and bypass the region
                            // check.
                            AddMetadataNodeNotKey(node, "Name", name);
                            AddMetadataNodeNotKey(node, "Language", lang);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddOldMetadata_listDic error", ex.ToString());
            }
        }

        /// <summary>
        /// Walks the subtree depth-first and stamps the sequence number on every node that has a
        /// tag. Each level has its own try, so an exception at one node stops only that node's
        /// subtree; siblings are still visited.
        /// </summary>
        public static void AddMetadataSequence(TreeNode node, string sequenceNumber)
        {
            try
            {
                INFO_NodeTag tag = TreeViewApi.GetNodeTag(node);
                if (tag != null)
                {
                    tag.SetSequenceNumber(sequenceNumber);
                }

                foreach (TreeNode subNode in node.Nodes)
                {
                    AddMetadataSequence(subNode, sequenceNumber);
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds the main category event first, then the list. Japan shows only the first list
        /// entry, as the initial submission type. Australia groups entries by their looked-up code
        /// text. Other regions add each entry as another CategoryEvent node.
        /// </summary>
        public static void AddCategoryEvent(TreeNode parentNode, INFO_submission submission)
        {
            try
            {
                AddMetadataNodeByType(parentNode, MetadataKeyValue.CategoryEvent, submission.categoryEventCode.key);
                if (submission.list_categoryEvent.Count > 0)
                {
                    if (RegionType.IsJapan())
                        AddMetadataNodeByType(parentNode, MetadataKeyValue.InitialSubmissionType, submission.list_categoryEvent[0].key);
                    else if (RegionType.IsAustralia())
                    {
                        Dictionary<string, List<string>> dic_multiEvent = new Dictionary<string, List<string>>();

                        foreach (INFO_general ev in submission.list_categoryEvent)
                        {
                            // The key is the code-list text, and "aan" is normalised to "AAN" so
                            // that both spellings fall into one group.
                            string key = ECTDInfo.GetCodeList(ev.key);
                            if (key == "aan")
                                key = "AAN";

                            if (!dic_multiEvent.ContainsKey(key))
                                dic_multiEvent.Add(key, new List<string>());

                            dic_multiEvent[key].Add(ev.value);
                        }

                        // For example, two events with the same key produce a plural heading with
                        // two children, while a key that occurs once becomes a single direct
                        // child.
                        foreach (KeyValuePair<string, List<string>> kv in dic_multiEvent)
                        {
                            if (kv.Value.Count > 1)
                            {
                                // Fixed at Active, so these headings do not inherit the parent's
                                // status.
                                TreeNode node = GetMetadata(MetadataStatus.Active);
                                AddLevelMetadataNode(parentNode, node, FC_METADATA.GetShowName_s(kv.Key), NO_VALUE_FLAG);
                                foreach (string value in kv.Value)
                                {
                                    AddMetadataNodeNotKey(node, kv.Key, value);
                                }
                            }
                            else
                            {
                                // Index 0 always exists, because a group's list is created only
                                // when its first value is added.
                                AddMetadataNodeNotKey(parentNode, kv.Key, kv.Value[0]);
                            }
                        }
                    }
                    else
                    {
                        foreach (INFO_general ev in submission.list_categoryEvent)
                            AddMetadataNodeByType(parentNode, MetadataKeyValue.CategoryEvent, ev.key);
                    }


                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add categoryEvent  error", ex.ToString());
            }
        }

        /// <summary>
        /// Shown only for Australia, for submissions marked not forward-compatible, and only when
        /// numbers exist. Several numbers go under a plural heading, and a single number is
        /// attached directly. The literal title bypasses the region check.
        /// </summary>
        public static void AddSubmissionNumber(TreeNode parentNode, INFO_submission submission)
        {
            try
            {
                string key = "Submission Number";
                if (RegionType.IsAustralia() && submission.isNotForwardCompatible && submission.list_submission_number.Count > 0)
                {
                    if (submission.list_submission_number.Count > 1)
                    {
                        TreeNode node = GetMetadata(MetadataStatus.Active);
                        AddLevelMetadataNode(parentNode, node, FC_METADATA.GetShowName_s(key), NO_VALUE_FLAG);
                        foreach (string value in submission.list_submission_number)
                        {
                            AddMetadataNodeNotKey(node, key, value);
                        }
                    }
                    else
                    {
                        AddMetadataNodeNotKey(parentNode, key, submission.list_submission_number[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add Procedure  error", ex.ToString());
            }
        }


        /// <summary>
        /// The procedure number comes from submission_extension and is omitted in
        /// forward-compatible mode. The procedure type is always looked up as a code.
        /// </summary>
        public static void AddProcedure(TreeNode parentNode, INFO_submission submission)
        {
            try
            {
                if (!MetadataShowApi.showFCMetadata)
                    AddMetadataNode(parentNode, MetadataKeyValue.ProcedureNumber, submission.submission_extension);
                AddMetadataNodeByType(parentNode, MetadataKeyValue.ProcedureType, submission.reviewProcedure.key);

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add Procedure  error", ex.ToString());
            }
        }

        /// <summary>
        /// Only the second and later application ids are listed, so the heading appears only when
        /// there are at least two. For example, three ids give a heading with two children.
        /// </summary>
        public static void AddNationalProcedureNumbers(TreeNode parentNode, INFO_submission submission)
        {
            try
            {
                if (submission.applicationId_s.Count > 1)
                {
                    TreeNode numberNode = GetMetadata();
                    // The heading is attached without the region check; each child goes through
                    // AddMetadataNode and appears only where the region's list contains
                    // NationalProcedureNumber.
                    AddLevelMetadataNode(parentNode, numberNode, MetadataKeyValue.NationalProcedureNumbers, NO_VALUE_FLAG);
                    for (int i = 1; i < submission.applicationId_s.Count; i++)
                    {
                        AddMetadataNode(numberNode, MetadataKeyValue.NationalProcedureNumber, submission.applicationId_s[i].extension);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add National Procedure Numbers  error", ex.ToString());
            }
        }


        /// <summary>
        /// Each reference becomes a child of the ApplicationReferences heading. Its reason, when
        /// valid, is nested under that child as a looked-up code.
        /// </summary>
        public static void AddApplicationReference(TreeNode parentNode, INFO_submission submission)
        {
            try
            {
                string appName = string.Empty;
                if (submission.appReference.Count > 0)
                {
                    TreeNode node = GetMetadata();
                    AddLevelMetadataNode(parentNode, node, MetadataKeyValue.ApplicationReferences, NO_VALUE_FLAG);
                    for (int i = 0; i < submission.appReference.Count; i++)
                    {
                        // ApplicationReference is in the shared list and no region removes it, so
                        // AddMetadataNode returns a real node here for the reason to hang from.
                        TreeNode reference = AddMetadataNode(node, MetadataKeyValue.ApplicationReference, submission.appReference[i].GetReferenceNumber);
                        if (submission.appReference[i].reason.isValid)
                        {
                            AddMetadataNodeByType(reference, MetadataKeyValue.AplicationReferenceReason, submission.appReference[i].reason.key);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add application reference  error", ex.ToString());
            }
        }

        /// <summary>
        /// Creates a heading node that is never red and has Active status.
        /// </summary>
        public static TreeNode GetMetadata()
        {
            return GetMetadataNode(false, MetadataStatus.Active);
        }

        /// <summary>
        /// Creates a heading node that is never red but has the given status; builders use it so
        /// headings match their parent's status.
        /// </summary>
        public static TreeNode GetMetadata(MetadataStatus MetadataStatus)
        {
            return GetMetadataNode(false, MetadataStatus);
        }
        /// <summary>
        /// Every metadata node is created here with a tag marking it as a shown, current Metadata
        /// node. Key, Name and Content are set later by AddLevelMetadataNode, which also attaches
        /// the node.
        /// </summary>
        public static TreeNode GetMetadataNode(bool isShowRed, MetadataStatus MetadataStatus)
        {
            TreeNode node = TreeViewApi.GetNewNode();

            INFO_NodeTag node_tag = new INFO_NodeTag();
            node_tag.nodeType = NodeType.Metadata;
            node_tag.isShow = true;
            node_tag.isShowRed = isShowRed;
            node_tag.MetadataStatus = MetadataStatus;

            node_tag.SetCurrent(true);
            node.Tag = node_tag;

            return node;
        }
        /// <summary>
        /// Returns null when the region does not allow the key. An empty value makes the node red,
        /// and its status comes from the parent.
        /// </summary>
        public static TreeNode AddMetadataNode(TreeNode parentNode, string titleKey, string value)
        {
            if (!CanShowMetadata(titleKey))
                return null;
            TreeNode node = GetMetadataNode(string.IsNullOrEmpty(value), GetMetadataStatusByParent(parentNode));
            AddLevelMetadataNode(parentNode, node, titleKey, value);
            return node;
        }

        /// <summary>
        /// If the update mode carries the updated flag, the value gets " (Updated)" and status
        /// Update unless the parent is already non-Active. A NO_VALUE_FLAG heading is first
        /// cleared, so it shows " (Updated)" as its value. For example, "Acme" becomes "Acme
        /// (Updated)". Without the flag, the value and NO_VALUE_FLAG are kept.
        /// </summary>
        public static TreeNode AddMetadataNodeByUpdateMode(TreeNode parentNode, string titleKey, string value, string updateMode)
        {
            if (!CanShowMetadata(titleKey))
                return null;

            MetadataStatus MetadataStatus = MetadataStatus.Active;

            if (CommonApi.ContainsString(STR_UPDATED_FLAG, updateMode))
            {
                if (value == NO_VALUE_FLAG)
                    value = "";
                value += GetStrStatus(STR_UPDATED_STATUS);
                MetadataStatus = MetadataStatus.Update;
            }

            TreeNode node = GetMetadataNode(string.IsNullOrEmpty(value), GetMetadataStatusByParent(parentNode, MetadataStatus));
            AddLevelMetadataNode(parentNode, node, titleKey, value);
            return node;
        }

        /// <summary>
        /// Unlike AddMetadataNode, this skips the region check, so it suits literal titles and
        /// forward-compatible names that are not MetadataKeyValue keys.
        /// </summary>
        public static TreeNode AddMetadataNodeNotKey(TreeNode parentNode, string titleKey, string value)
        {
            TreeNode node = GetMetadataNode(string.IsNullOrEmpty(value), GetMetadataStatusByParent(parentNode));
            AddLevelMetadataNode(parentNode, node, titleKey, value);
            return node;
        }
        /// <summary>
        /// Turns the code into display text with ECTDInfo.GetCodeList and shows that instead of the
        /// code.
        /// </summary>
        public static TreeNode AddMetadataNodeByType(TreeNode parentNode, string titleKey, string value)
        {
            if (!CanShowMetadata(titleKey))
                return null;
            bool isShowRed = false;
            string text = ECTDInfo.GetCodeList(value);

            // Text carrying the forward-compatible marker is shown with the marker removed and is
            // not treated as unknown.
            if (text.Contains("ForwardCompatibleValue"))
            {
                text = text.Replace("-ForwardCompatibleValue", "");
            }
            else if (text.Equals(value) && !string.IsNullOrEmpty(text))
            {
                text = $"[{text}]";
                isShowRed = true;
            }
            TreeNode node = GetMetadataNode(isShowRed, GetMetadataStatusByParent(parentNode));
            AddLevelMetadataNode(parentNode, node, titleKey, text);
            return node;
        }

        /// <summary>
        /// Looks the code up with a named code list. An unchanged result turns red but, unlike
        /// AddMetadataNodeByType, is not bracketed, and there is no region check.
        /// </summary>
        public static TreeNode AddMetadataNodeBySpecifiedType(TreeNode parentNode, string titleKey, string value, string name)
        {
            bool isShowRed = false;
            string text = ECTDInfo.GetSpecifiedCodeList(value, name);
            if (text.Equals(value))
            {
                isShowRed = true;
            }
            TreeNode node = GetMetadataNode(isShowRed, GetMetadataStatusByParent(parentNode));
            AddLevelMetadataNode(parentNode, node, titleKey, text);
            return node;
        }
        /// <summary>
        /// Children take on the parent's status so that a suspended or updated contact or review
        /// colours its whole subtree. A parent without a tag gives Active.
        /// </summary>
        public static MetadataStatus GetMetadataStatusByParent(TreeNode parentNode)
        {
            MetadataStatus MetadataStatus = MetadataStatus.Active;
            INFO_NodeTag parent_tag = TreeViewApi.GetNodeTag(parentNode);
            if (parent_tag != null)
            {
                MetadataStatus = parent_tag.MetadataStatus;
            }
            return MetadataStatus;
        }
        /// <summary>
        /// The requested status is used only when the parent is Active or has no tag; a Suspended
        /// parent wins over a child's Update.
        /// </summary>
        public static MetadataStatus GetMetadataStatusByParent(TreeNode parentNode, MetadataStatus status)
        {
            MetadataStatus MetadataStatus = status;
            INFO_NodeTag parent_tag = TreeViewApi.GetNodeTag(parentNode);
            if (parent_tag != null && parent_tag.MetadataStatus != MetadataStatus.Active)
            {
                MetadataStatus = parent_tag.MetadataStatus;
            }
            return MetadataStatus;
        }

        /// <summary>
        /// Nothing happens when the parent is null. In forward-compatible mode an empty value drops
        /// the node; headings survive because NO_VALUE_FLAG is not empty. Key and Name are stored
        /// because ChangeMetadataText re-renders from them.
        /// </summary>
        public static void AddLevelMetadataNode(TreeNode parentNode, TreeNode node, string titleKey, string text)
        {
            if (parentNode == null)
            {
                return;
            }
            else
            {
                if (string.IsNullOrEmpty(text) && MetadataShowApi.showFCMetadata)
                    return;

                node.Key = titleKey;
                node.Name = text;
                node.Content = GetMetadataNodeText(node, titleKey, text);

                parentNode.Nodes.Add(node);
                // Registration lets ChangeMetadataText redraw this node later, for example after
                // the language code changes.
                ECTDInfo.metadataNodes.Add(node);
            }
        }

        /// <summary>
        /// Renders a node as markup: an optional lifecycle icon, the metadata icon, the translated
        /// title in black, then a separator and the value unless the value is NO_VALUE_FLAG. It
        /// also stores the plain-text form and the title and text on the tag. Any exception is
        /// logged, and the markup built so far is returned.
        /// </summary>
        public static string GetMetadataNodeText(TreeNode node, string title, string text)
        {
            string nText = string.Empty;
            try
            {
                // An empty value is shown as NONE; callers have normally made such nodes red, so
                // they render as title, separator and a red NONE. An empty title with an empty
                // value renders as nothing.
                if (string.IsNullOrEmpty(text))
                {
                    text = MetadataShowApi.FLAG_NONE;
                    if (string.IsNullOrEmpty(title))
                    {
                        return nText;
                    }

                }

                title = GetMultiLanguageTitle(title);
                string space = ": ";

                INFO_NodeTag info = TreeViewApi.GetNodeTag(node);
                if (info != null)
                {
                    bool isShowRed = info.isShowRed;

                    // No ": " separator is used when the translated title is empty or equals the
                    // Contact or ContactTelecom key.
                    if (string.IsNullOrEmpty(title) || title == MetadataKeyValue.Contact || title == MetadataKeyValue.ContactTelecom
                    )
                    {
                        space = "";
                    }

                    nText += @"<div><table><td>";
                    // A suspended node gets the suspended lifecycle icon and is always drawn in
                    // red, whatever isShowRed was at creation. An updated node gets the current
                    // lifecycle icon.
                    if (info.IsMetadataSuspended)
                    {
                        isShowRed = true;
                        nText += @"<img index=""" + TreeViewApi.GetLifecycleStatusImageIndex(LifecycleStatus.Suspended, LifecycleOperation.Active).ToString() + @"""" + TreeViewApi.GetImgStyle("tv_Sequence") + "></img>";
                    }
                    else if (info.IsMetadataUpdate)
                    {
                        nText += @"<img index=""" + TreeViewApi.GetLifecycleStatusImageIndex(LifecycleStatus.Current, LifecycleOperation.Active).ToString() + @"""" + TreeViewApi.GetImgStyle("tv_Sequence") + "></img>";
                    }

                    nText += @"<img index=""" + TreeViewApi.GetNodeTypeImageIndex(NodeType.Metadata, false).ToString() + @"""" + TreeViewApi.GetImgStyle("tv_Sequence") + "></img>";

                    string metadata = title;
                    nText += TreeViewApi.GetFontText("#000000", title, "tv_Sequence");

                    if (text != NO_VALUE_FLAG)
                    {
                        // Set only here, for nodes that carry a value; nothing in this code sets
                        // it back to false.
                        info.hasMetadataValue = true;
                        if (!string.IsNullOrEmpty(space))
                        {
                            nText += TreeViewApi.GetFontText("#000000", space, "tv_Sequence");
                        }
                        // Value colour: red when the node is marked red or suspended, a separate
                        // colour for updated nodes, and the default colour otherwise.
                        string color = "#00008B";
                        if (isShowRed)
                        {
                            color = "#FF0000";
                        }
                        else if (info.IsMetadataUpdate)
                        {
                            color = "#008000";
                        }
                        nText += TreeViewApi.GetFontText(color, text, "tv_Sequence");
                        // info.metadata keeps a plain "title: value" string alongside the markup.
                        // For example, title T and value "0001" give "T: 0001", while a heading
                        // keeps just "T".
                        metadata += space + text;
                    }
                    info.metadata = metadata;
                    nText += @"</td></table></div>";

                    info.metadataTitle = title;
                    info.metadataText = text;
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get metadata node text error", ex.ToString());
            }
            return nText;
        }
        /// <summary>
        /// Re-renders every registered node from its stored Key and Name, for example after the
        /// language settings change. Drawing is suspended during the loop so the tree repaints only
        /// once. Null entries are skipped.
        /// </summary>
        public static void ChangeMetadataText(TreeView treeView)
        {
            treeView.SuspendUpdate();
            for (int i = 0; i < ECTDInfo.metadataNodes.Count; i++)
            {
                TreeNode node = ECTDInfo.metadataNodes[i];
                if (node == null)
                    continue;

                node.Content = GetMetadataNodeText(node, node.Key, node.Name);
            }
            treeView.ResumeUpdate();
        }

        /// <summary>
        /// A suspended contact is labelled " (Suspended)", marked red and given Suspended status,
        /// and its details are taken from ECTDInfo.all_contactParty by id when present. Otherwise,
        /// an updated contact is labelled " (Updated)". All child fields inherit this status.
        /// </summary>
        public static void AddContact(TreeNode parentNode, INFO_contactParty contactParty)
        {
            try
            {
                INFO_contactParty contact = contactParty;
                string text = NO_VALUE_FLAG;

                bool isShowRed = false;
                // Taken before the contact may be swapped, so the status shown is the one from the
                // passed entry.
                string statusCode = contactParty.statusCode;
                MetadataStatus MetadataStatus = MetadataStatus.Active;
                if (StatusCodeType.IsSuspended(contactParty.statusCode))
                {
                    text = GetStrStatus(STR_SUSPENED_STATUS);
                    isShowRed = true;
                    MetadataStatus = MetadataStatus.Suspended;
                    if (ECTDInfo.all_contactParty.ContainsKey(contactParty.id))
                    {
                        contact = ECTDInfo.all_contactParty[contactParty.id];
                    }
                }
                else if (CommonApi.ContainsString(STR_UPDATED_FLAG, contactParty.updateMode))
                {
                    MetadataStatus = MetadataStatus.Update;
                    text = GetStrStatus(STR_UPDATED_STATUS);
                }

                TreeNode node_contact = GetMetadataNode(isShowRed, MetadataStatus);
                AddLevelMetadataNode(parentNode, node_contact, MetadataKeyValue.Contact, text);

                AddMetadataNode(node_contact, MetadataKeyValue.ContactStatus, statusCode);
                AddMetadataNodeByUpdateMode(node_contact, MetadataKeyValue.CompanyName, contact.representedOrganization, contact.updateMode_organizationName);
                string name = contact.GetName();
                AddMetadataNodeByUpdateMode(node_contact, MetadataKeyValue.ContactName, name, contact.updateMode_name);

                // The telecom heading starts as NO_VALUE_FLAG and shows " (Updated)" when its
                // update mode carries the flag. Email entries and phone entries are then listed
                // under it.
                TreeNode node_tele = AddMetadataNodeByUpdateMode(node_contact, MetadataKeyValue.ContactTelecom, NO_VALUE_FLAG, contact.updateMode_telecom);
                if (contact.contactPerson_telecom_s.Count > 0)
                {
                    foreach (INFO_telecom tele in contact.contactPerson_telecom_s)
                    {
                        if (tele.IsEmail)
                        {
                            AddMetadataNode(node_tele, MetadataKeyValue.Email, tele.value);
                        }
                        else
                        {
                            AddMetadataNode(node_tele, MetadataKeyValue.TelephoneNumber, tele.getAttributeValue());
                        }
                    }
                }

                string addr = contact.GetAddr();
                AddMetadataNodeByUpdateMode(node_contact, MetadataKeyValue.Address, addr, contact.updateMode_addr);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add addContact error", ex.ToString());
            }
        }

        /// <summary>
        /// Skipped entirely for Japan. Contacts are grouped under one ContactType node per
        /// contactParty_key, created by the first contact of that type and reused after that. For
        /// example, contact types A, B, A give two type nodes, with two contacts under A.
        /// </summary>
        public static void AddContacts(TreeNode parentNode, INFO_submission submission)
        {
            try
            {
                if (RegionType.IsJapan())
                    return;
                string text = FLAG_NONE;

                // The heading is red only when there are no contacts, in which case it shows NONE.
                TreeNode node_contacts = GetMetadataNode(submission.contactParty_s.Count == 0, MetadataStatus.Active);
                if (submission.contactParty_s.Count > 0)
                {
                    text = NO_VALUE_FLAG;
                    Dictionary<string, TreeNode> dic_contactNode = new Dictionary<string, TreeNode>();
                    foreach (KeyValuePair<string, INFO_contactParty> kv in submission.contactParty_s)
                    {
                        string node_contactType_key = kv.Value.contactParty_key;
                        if (dic_contactNode.ContainsKey(node_contactType_key))
                        {
                            TreeNode _node_contactType = dic_contactNode[node_contactType_key];
                            AddContact(_node_contactType, kv.Value);
                        }
                        else
                        {
                            // In forward-compatible mode a contact with an empty type key goes
                            // directly under Contacts. No group is cached for it, so every such
                            // contact is placed the same way.
                            if (MetadataShowApi.showFCMetadata && string.IsNullOrEmpty(node_contactType_key))
                            {
                                AddContact(node_contacts, kv.Value);
                            }
                            else
                            {
                                TreeNode node_contactType = AddMetadataNodeByType(node_contacts, MetadataKeyValue.ContactType, node_contactType_key) ?? node_contacts;
                                AddContact(node_contactType, kv.Value);
                                dic_contactNode.Add(node_contactType_key, node_contactType);
                            }
                        }
                    }
                }
                else if (MetadataShowApi.showFCMetadata)
                {
                    // In forward-compatible mode a submission without contacts gets no Contacts
                    // heading at all.
                    return;
                }
                // Attached last, after its children are built, so the heading takes its place in
                // the envelope at this point.
                AddLevelMetadataNode(parentNode, node_contacts, MetadataKeyValue.Contacts, text);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add addContacts error", ex.ToString());
            }
        }


        /// <summary>
        /// Lists the other submissions registered under the same submission unit id in
        /// ECTDInfo.groupSubmission. The heading appears whenever that dictionary is non-empty.
        /// </summary>
        public static void AddGroupSubmission(TreeNode parentNode, INFO_submission submission)
        {
            try
            {
                string submissionUnit_id = submission.submissionUnit_id;
                if (ECTDInfo.groupSubmission.ContainsKey(submissionUnit_id))
                {
                    if (ECTDInfo.groupSubmission[submissionUnit_id].Count > 0)
                    {
                        TreeNode submissions = GetMetadata();
                        AddLevelMetadataNode(parentNode, submissions, MetadataKeyValue.GroupSubmissions, NO_VALUE_FLAG);
                        foreach (KeyValuePair<string, INFO_submission> kv in ECTDInfo.groupSubmission[submissionUnit_id])
                        {
                            // An entry with the same application key as the current submission is
                            // skipped.
                            if (kv.Value.application_key != submission.application_key)
                            {
                                TreeNode sub_node = GetMetadata();
                                // Each grouped submission appears as a sequence number heading
                                // with its details beneath it; in forward-compatible mode its
                                // submission id extension is added as well.
                                AddLevelMetadataNode(submissions, sub_node, MetadataKeyValue.SequenceNumber, kv.Value.sequenceNumber);
                                if (submission.IsForwardCompatible)
                                    AddMetadataNodeNotKey(sub_node, FC_METADATA.GetShowName("SubmissionID"), kv.Value.submission_id_extension);
                                AddMetadataNodeByType(sub_node, MetadataKeyValue.SubmissionType, kv.Value.submissionType_key);
                                AddMetadataNode(sub_node, MetadataKeyValue.ApplicationNumber, kv.Value.application_extension);
                                AddMetadataNodeByType(sub_node, MetadataKeyValue.ApplicationType, kv.Value.applicationType_key);
                                AddMetadataNodeByType(sub_node, MetadataKeyValue.SubmissionUnitType, submission.submissionUnitType_key);
                                AddMetadataNode(sub_node, MetadataKeyValue.Applicant, kv.Value.GetStrApplicant());
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add group submission error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds one Review node per entry in submission.list_review. The first entry with an empty
        /// id ends the loop, so no later reviews are added.
        /// </summary>
        public static void AddReview(TreeNode parentNode, INFO_submission submission)
        {
            try
            {
                foreach (INFO_review review in submission.list_review)
                {
                    //Suspended Review Information
                    INFO_review review_now = review;
                    if (string.IsNullOrEmpty(review_now.id))
                        return;
                    string status = review_now.statusCode;
                    string text = NO_VALUE_FLAG;

                    bool isShowRed = false;
                    MetadataStatus MetadataStatus = MetadataStatus.Active;
                    // Same pattern as AddContact: a suspended review is labelled, red and
                    // Suspended, and its details come from ECTDInfo.all_review by id when present.
                    // The status shown stays the one from the list entry.
                    if (StatusCodeType.IsSuspended(review_now.statusCode))
                    {
                        text = GetStrStatus(STR_SUSPENED_STATUS);
                        isShowRed = true;
                        MetadataStatus = MetadataStatus.Suspended;
                        if (ECTDInfo.all_review.ContainsKey(review_now.id))
                        {
                            review_now = ECTDInfo.all_review[review_now.id];
                        }
                    }

                    TreeNode node_review = GetMetadataNode(isShowRed, MetadataStatus);
                    AddLevelMetadataNode(parentNode, node_review, MetadataKeyValue.Review, text);

                    if (!MetadataShowApi.showFCMetadata)
                        AddMetadataNode(node_review, MetadataKeyValue.ReviewStatus, status);
                    AddMetadataNodeByType(node_review, MetadataKeyValue.ProductCategory, review_now.productCategory.key);
                    AddMetadataNodeByType(node_review, MetadataKeyValue.ManufacturedProductForm, review_now.manufacturedProduct.key);
                    AddMetadataNode(node_review, MetadataKeyValue.ManufactureProduct, review_now.manufacturedProduct.GetShowName);
                    // The name type is taken from the first ingredient. Values are joined with
                    // commas, skipping empty ones; for example, "A", "", "B" gives "A,B".
                    if (review_now.manufacturedProduct.ingredientSubstance_s.Count > 0)
                    {
                        AddMetadataNodeByType(node_review, MetadataKeyValue.IngredientSubstanceNameType, review_now.manufacturedProduct.ingredientSubstance_s[0].key);
                        string values = "";
                        for (int i = 0; i < review_now.manufacturedProduct.ingredientSubstance_s.Count; i++)
                        {
                            string value = review_now.manufacturedProduct.ingredientSubstance_s[i].value;
                            if (string.IsNullOrEmpty(value))
                                continue;
                            values += value + ",";
                        }
                        values = values.TrimEnd(',');
                        AddMetadataNode(node_review, MetadataKeyValue.IngredientSubstance, values);
                    }

                    // Each territory becomes a child of the DrugName heading, titled by its
                    // displayName.
                    if (review_now.manufacturedProduct.assigningTerritory_s.Count > 0)
                    {
                        TreeNode node_drugName = GetMetadata(MetadataStatus);
                        AddLevelMetadataNode(node_review, node_drugName, MetadataKeyValue.DrugName, NO_VALUE_FLAG);
                        for (int i = 0; i < review_now.manufacturedProduct.assigningTerritory_s.Count; i++)
                        {
                            string key = review_now.manufacturedProduct.assigningTerritory_s[i].displayName;
                            string drugName = review_now.manufacturedProduct.assigningTerritory_s[i].name;
                            string lang = ISO_INFO.GetLanguageName(review_now.manufacturedProduct.assigningTerritory_s[i].language);
                            // A territory without a name falls back to the product's own name and
                            // language. The language is added in parentheses only when both the
                            // name and the language are non-empty; for example, "X" with language
                            // L shows as "X (L)".
                            if (string.IsNullOrEmpty(drugName))
                            {
                                lang = ISO_INFO.GetLanguageName(review_now.manufacturedProduct.language);
                                drugName = review_now.manufacturedProduct.name;
                            }
                            if (!string.IsNullOrEmpty(drugName) && !string.IsNullOrEmpty(lang))
                            {
                                drugName += " (" + lang + ")";
                            }
                            AddMetadataNodeNotKey(node_drugName, key, drugName);
                        }
                    }

                    // Japan shows the applicant here rather than in the envelope.
                    if (RegionType.IsJapan())
                        AddMetadataNode(node_review, MetadataKeyValue.Applicant, review_now.GetStrApplicant());

                    AddMetadataNode(node_review, MetadataKeyValue.RegulatoryStatus, review_now.regulatoryStatus.value);
                    AddMetadataNode(node_review, MetadataKeyValue.EffectiveTime, review_now.effectiveTime);

                    // Recipients belong to the submission, not the review, so the same recipient
                    // list is repeated under every review. Each governing authority is looked up
                    // with the named code list "description".
                    if (submission.informationRecipient_s.Count > 0)
                    {
                        TreeNode recipients = GetMetadata(MetadataStatus);
                        AddLevelMetadataNode(node_review, recipients, MetadataKeyValue.InformationRecipient, NO_VALUE_FLAG);
                        for (int i = 0; i < submission.informationRecipient_s.Count; i++)
                        {
                            for (int j = 0; j < submission.informationRecipient_s[i].list_governingAuthority.Count; j++)
                            {
                                AddMetadataNodeBySpecifiedType(recipients, MetadataKeyValue.Recipient, submission.informationRecipient_s[i].list_governingAuthority[j].key, "description");
                            }
                        }
                    }

                    // Forward-compatible envelopes are shown only under the review whose id
                    // matches their review_id. Each envelope gets a heading with the country's
                    // display value, then its submission number, its agency and its grouped info
                    // lists.
                    if (submission.IsForwardCompatible && submission.oldMetadata.dic_envelope.Count > 0)
                    {
                        foreach (DATA_envelope env in submission.oldMetadata.dic_envelope.Values)
                        {
                            if (env.review_id != review_now.id)
                                continue;

                            TreeNode node_env = GetMetadata(MetadataStatus);
                            AddLevelMetadataNode(node_review, node_env, ECTDInfo.GetDicCountryValue(env.country), NO_VALUE_FLAG);
                            AddMetadataNodeNotKey(node_env, FC_METADATA.GetShowName("SubmissionNumber"), env.submissionNumber);
                            AddMetadataNodeNotKey(node_env, "Agency", ECTDInfo.GetCodeListByCode(env.agency));

                            foreach (KeyValuePair<string, List<string>> kv in env.dic_info)
                            {
                                TreeNode node = GetMetadata(MetadataStatus);
                                AddLevelMetadataNode(node_env, node, FC_METADATA.GetShowName_s(kv.Key), NO_VALUE_FLAG);
                                foreach (string v in kv.Value)
                                {
                                    AddMetadataNodeNotKey(node, FC_METADATA.GetShowName(kv.Key), v);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "add review error", ex.ToString());
            }
        }

        /// <summary>
        /// Returns an empty string when there is no submission or no group. For a registered group
        /// it returns the member sequence numbers in dictionary order, comma-joined with no spaces,
        /// such as "0001,0002". For an unregistered group it returns the submission's own sequence
        /// number.
        /// </summary>
        public static string GetSubmissionGroup(INFO_submission submission)
        {
            string text = string.Empty;
            if (submission != null && !string.IsNullOrEmpty(submission.submissionGroup))
            {
                if (ECTDInfo.submissionGroup_s.ContainsKey(submission.submissionGroup))
                {
                    Dictionary<string, INFO_submission> sequence = ECTDInfo.submissionGroup_s[submission.submissionGroup];
                    foreach (KeyValuePair<string, INFO_submission> kv in sequence)
                    {
                        text += kv.Value.sequenceNumber + ",";
                    }
                    text = text.Trim(',');
                }
                else
                {
                    text = submission.sequenceNumber;
                }
            }
            return text;
        }


        /// <summary>
        /// Appends " (Updated)" to the value when the update mode carries the updated flag, and
        /// otherwise returns the value unchanged.
        /// </summary>
        public static string GetUpdateStr(string value, string updateMode)
        {
            string text = value;
            if (CommonApi.ContainsString(STR_UPDATED_FLAG, updateMode))
            {
                text += GetStrStatus(STR_UPDATED_STATUS);
            }
            return text;
        }
        /// <summary>
        /// Wraps a non-empty status as " (status)" with a leading space so it can be appended
        /// straight to a value. An empty or null input is returned unchanged.
        /// </summary>
        public static string GetStrStatus(string value)
        {
            string text = value;
            if (!string.IsNullOrEmpty(value))
            {
                text = " (" + value + ")";
            }
            return text;
        }
        /// <summary>
        /// Translates only for regions where RegionType.IsMultiSectionLanguage holds, using the
        /// region's language code from the config. The title is returned unchanged for "en", for a
        /// code with no dictionary, or for a key missing from that dictionary.
        /// </summary>
        public static string GetMultiLanguageTitle(string title)
        {
            if (RegionType.IsMultiSectionLanguage())
            {
                string langCode = ECTDSettings.configParam.GetLangCode(ECTDSettings.region);
                if (langCode != "en")
                {
                    if (dic_langCode.ContainsKey(langCode))
                    {
                        if (dic_langCode[langCode].ContainsKey(title))
                        {
                            return dic_langCode[langCode][title];
                        }
                    }
                }
            }
            return title;
        }

        /// <summary>
        /// Builds a fresh allowed-key list on every call: a copy of the shared keys plus the
        /// region's list, minus any keys the region removes. Removing a key that is not present has
        /// no effect. "JO" and unlisted regions get the shared keys only, and the region match is
        /// case-sensitive.
        /// </summary>
        public static bool CanShowMetadata(string titleKey)
        {
            List<string> MetadataKey = new List<string>();
            MetadataKey.AddRange(MetadataKey_ICH);
            switch (ECTDSettings.region)
            {
                case "AU":
                    MetadataKey.AddRange(MetadataKey_AU);
                    break;
                case "US":
                case "CA":
                    MetadataKey.AddRange(MetadataKey_US);
                    break;
                case "EU":
                case "GCC":
                case "BA":
                    MetadataKey.AddRange(MetadataKey_EU_GCC_BA);
                    break;

                case "JP":
                    MetadataKey.AddRange(MetadataKey_JP);
                    break;

                case "KR":
                    MetadataKey.AddRange(MetadataKey_KR);
                    break;
                case "ZA":
                    MetadataKey.AddRange(MetadataKey_ZA);
                    MetadataKey.Remove(MetadataKeyValue.ApplicationNumber);
                    MetadataKey.Remove(MetadataKeyValue.SubmissionType);
                    break;
                case "CN":
                    MetadataKey.AddRange(MetadataKey_CN);
                    break;
                // For example, "TW" allows the shared keys plus ProcedureType, minus Applicant and
                // ApplicationNumber, so application numbers are not shown there.
                case "TW":
                    MetadataKey.AddRange(MetadataKey_TW);
                    MetadataKey.Remove(MetadataKeyValue.Applicant);
                    MetadataKey.Remove(MetadataKeyValue.ApplicationNumber);
                    break;
                case "TH":
                    MetadataKey.Remove(MetadataKeyValue.Product);
                    break;
                // Both WHO region codes keep the shared keys but lose SubmissionType and
                // ApplicationNumber.
                case "WHO":
                case "WHOPQT":
                    MetadataKey.Remove(MetadataKeyValue.SubmissionType);
                    MetadataKey.Remove(MetadataKeyValue.ApplicationNumber);
                    break;
                case "JO":
                    break;
                case "TN":
                    MetadataKey.AddRange(MetadataKey_TN);
                    MetadataKey.Remove(MetadataKeyValue.ApplicationNumber);
                    break;
                case "SG":
                    MetadataKey.AddRange(MetadataKey_SG_WA);
                    MetadataKey.Remove(MetadataKeyValue.ApplicationNumber);
                    MetadataKey.Remove(MetadataKeyValue.SubmissionType);
                    break;
                case "WA":
                    MetadataKey.AddRange(MetadataKey_SG_WA);
                    MetadataKey.Remove(MetadataKeyValue.ApplicationNumber);
                    break;
                case "UA":
                    MetadataKey.AddRange(MetadataKey_UA);
                    break;
            }

            return MetadataKey.Contains(titleKey);
        }
    }
}
