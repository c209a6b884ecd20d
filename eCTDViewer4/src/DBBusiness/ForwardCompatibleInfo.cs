/*
 * Builds the forward-compatibility rule tables from every file in the ForwardCompatible folder
 * under the application startup path. ReadRule walks each file's ectd root and sorts its region
 * elements into three paths. The ICH region fills the shared RULE_ICH object and the ECTDInfo
 * code, language, country and PI lists. Regions marked support="true" become INFO_RULE_region
 * entries keyed by root name. Any other region becomes a NoForwardCompatible_Region, and EAEU
 * regions are also copied into EAEU_region. All tables are static, and most inserts keep the first
 * value seen for a key, so the order in which files and elements are read decides which definition
 * wins.
 */
using eCTDViewer4.DBCommon;
using System.Collections.Generic;
using System.Windows.Forms;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// Static holder for the rule tables. ReadRule fills them, and other code reads them through
    /// the public static fields.
    /// </summary>
    public class ForwardCompatibleInfo
    {
        /// <summary>
        /// Supported regions keyed by the region element's root attribute; if two files declare the
        /// same root, only the first one read is kept.
        /// </summary>
        public static Dictionary<string, INFO_RULE_region> dic_regionRule = new Dictionary<string, INFO_RULE_region>();

        /// <summary>
        /// Regions without support="true", keyed by root attribute; ReadNoFcRegion adds each root
        /// at most once.
        /// </summary>
        public static Dictionary<string, NoForwardCompatible_Region> dic_NoForwardCompatibleRegion = new Dictionary<string, NoForwardCompatible_Region>();

       /// <summary>
       /// A single shared instance that ReadEAEURegion overwrites field by field, so when several
       /// EAEU regions are read, the last value for each field stays.
       /// </summary>
       public static NoForwardCompatible_Region EAEU_region = new NoForwardCompatible_Region();

        /// <summary>
        /// Cleared by InitData; nothing in this class fills it.
        /// </summary>
        public static Dictionary<string, DATA_keywordDefinition> dic_keywordDefinition = new Dictionary<string, DATA_keywordDefinition>();

        /// <summary>
        /// Cleared by InitData; nothing in this class fills it.
        /// </summary>
        public static Dictionary<string, DATA_STF_KEYWORD> dic_all_stf_keyword = new Dictionary<string, DATA_STF_KEYWORD>();

        /// <summary>
        /// Cleared by InitData; nothing in this class fills it.
        /// </summary>
        public static Dictionary<string, string> dic_jp_docKey = new Dictionary<string, string>();

        /// <summary>
        /// Folder that ReadRule scans; every file in it, whatever its extension, is tried as a rule
        /// file.
        /// </summary>
        public static string xmlPath = Application.StartupPath + "/System/ForwardCompatible";

        /// <summary>
        /// Shared ICH rule object that the ICH branch of ReadRule fills through the ReadICHRule_*
        /// and ReadRule_section/STF/sectionAttributes helpers.
        /// </summary>
        public static INFO_RULE_ICH RULE_ICH = new INFO_RULE_ICH();

        
        /// <summary>
        /// Clears only the three keyword dictionaries; dic_regionRule,
        /// dic_NoForwardCompatibleRegion, EAEU_region and RULE_ICH keep whatever earlier ReadRule
        /// calls put in them.
        /// </summary>
        public static void InitData()
        {
            dic_keywordDefinition.Clear();
            dic_all_stf_keyword.Clear();
            dic_jp_docKey.Clear();
        }

        /// <summary>
        /// Single entry point for loading the rules. Any exception that escapes the helpers, such
        /// as a missing folder making GetFiles throw, is logged once here and ends the load for all
        /// remaining files.
        /// </summary>
        public static void ReadRule()
        {
            try
            {
                // GetFiles lists only the top level of xmlPath, so rule files in subfolders are
                // never read.
                System.IO.DirectoryInfo info = new System.IO.DirectoryInfo(xmlPath);
                System.IO.FileInfo[] files = info.GetFiles();
                if (files.Length != 0)
                {
                    for (int i = 0; i < files.Length; i++)
                    {
                        // Guards against a file removed between the listing and the read.
                        if (System.IO.File.Exists(files[i].FullName))
                        {
                            // A null root means the file produced no document; it is logged below
                            // and the loop moves on to the next file.
                            System.Xml.Linq.XElement xRoot = CommonApi.GetXDocumentRoot(files[i].FullName);
                            if(xRoot != null)
                            {
                                // Only files whose root local name is ectd are used, whatever
                                // their namespace; other XML files in the folder are silently
                                // ignored.
                                if (xRoot.Name.LocalName == "ectd")
                                {
                                    foreach (System.Xml.Linq.XElement xRegion in xRoot.Elements())
                                    {
                                        if (xRegion.Name.LocalName == "region")
                                        {
                                            // GetAttrVaule returns an empty string for a missing
                                            // attribute, so region, support and rootName are never
                                            // null and the Equals calls below cannot throw.
                                            string region = GetAttrVaule(xRegion, "name");
                                            string support = GetAttrVaule(xRegion, "support");
                                            string rootName = GetAttrVaule(xRegion, "root");
                                            // The comparison is case-sensitive and checked before
                                            // support, so an ICH region always takes this branch
                                            // whatever its support attribute says.
                                            if (region.Equals("ICH"))
                                            {
                                               
                                                // Child elements are routed by local name. Unknown
                                                // names are ignored, and the name/value pair read
                                                // just below is not used by any case.
                                                foreach (System.Xml.Linq.XElement xItem in xRegion.Elements())
                                                {
                                                    string name = GetAttrVaule(xItem, "name");
                                                    string value = GetAttrVaule(xItem, "value");
                                                    switch (xItem.Name.LocalName)
                                                    {
                                                        case "xmlInfo":
                                                            ReadICHRule_Info(xItem);
                                                            break;
                                                        case "contextOfUse":
                                                            ReadICHRule_cou(xItem);
                                                            break;
                                                        case "document":
                                                            ReadICHRule_doc(xItem);
                                                            break;
                                                        case "lifeCycle":
                                                            ReadICHRule_lifeCycle(xItem);
                                                            break;

                                                        case "sectionCode":
                                                            // ICH section codes go into
                                                            // RULE_ICH.dic_sectionCode, while regional ones go
                                                            // into each region's own dictionary through the same
                                                            // helper.
                                                            ReadRule_section(xItem, RULE_ICH.dic_sectionCode);
                                                            break;

                                                        case "sectionAttributes":
                                                            ReadRule_sectionAttributes(xItem);
                                                            break;
                                                        case "STF":
                                                            ReadRule_STF(xItem);
                                                            break;
                                                        case "PIDocument":
                                                            ReadRule_PIDoc(xItem);
                                                            break;
                                                        case "Language":
                                                            ReadRule_Lang(xItem);
                                                            break;
                                                        case "Country":
                                                            ReadRule_Country(xItem);
                                                            break;
                                                    }
                                                   
                                                }
                                            }
                                            else if (support.Equals("true"))
                                            {
                                                // A fresh rule object is built for every supported
                                                // region element, even when its root is already
                                                // registered; that duplicate is discarded at the
                                                // ContainsKey check below.
                                                INFO_RULE_region rule_region = new INFO_RULE_region();
                                                rule_region.region = region;
                                                rule_region.rootName = rootName;
                                                
                                                // Element order matters here: keywordList reads
                                                // keyword_description_flag, which only xmlInfo sets,
                                                // so xmlInfo must come first inside the region for
                                                // keywords to use the flag.
                                                foreach (System.Xml.Linq.XElement xItem in xRegion.Elements())
                                                {
                                                    switch (xItem.Name.LocalName)
                                                    {
                                                        case "xmlInfo":
                                                            ReadRule_xmlInfo(xItem, rule_region);
                                                            break;
                                                        case "metadata":
                                                            ReadRule_Metadata(xItem, rule_region);
                                                            break;
                                                        case "contact":
                                                            ReadRule_contact(xItem, rule_region);
                                                            break;
                                                        case "sectionCode":
                                                            ReadRule_section(xItem, rule_region.dic_sectionCode);
                                                            break;
                                                        case "keywordList":
                                                            ReadRule_keyword(xItem, rule_region);
                                                            break;
                                                        case "telecom":
                                                            ReadRule_telecom(xItem, rule_region);
                                                            break;
                                                        case "application":
                                                            ReadRule_application(xItem, rule_region);
                                                            break;
                                                    }
                                                }
                                                // First root name wins; a later region with the same
                                                // root, even one from another file, is parsed and
                                                // then dropped.
                                                if (!dic_regionRule.ContainsKey(rule_region.rootName))
                                                {
                                                    dic_regionRule.Add(rule_region.rootName, rule_region);
                                                }
                                            }
                                            else
                                            {
                                                // Non-ICH regions whose support is not "true" go
                                                // here; ReadNoFcRegion keeps only the first region
                                                // for each root.
                                                ReadNoFcRegion(xRegion, rootName);
                                            }

                                            // This check runs after whichever branch handled the
                                            // region, so an EAEU region is stored as a supported
                                            // or non-supported region and also copied into
                                            // EAEU_region.
                                            if (RegionType.IsEAEU(region)){

                                                    ReadEAEURegion(xRegion);
                                                }
                                       }
                                    }
                                }
                            }
                            else
                            {
                                // Reached when the file's root could not be obtained. The message
                                // uses the current ECTDSettings.region rather than the file name.
                                DBLog.WriteLog(DBLog.LogLevel.WARNING,ECTDSettings.region + "-ConvertVersion xml is not exist" , "");
                            }  
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // An exception here stops the whole scan, so files after the failing one are not
                // read; the helpers catch their own errors and do not reach this handler.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule error", ex.ToString());
            }
        }

        /// <summary>
        /// Builds a NoForwardCompatible_Region from appInfo name/value items and from the
        /// application-type and product-type code lists. If rootName is already registered, the
        /// element is skipped without being read.
        /// </summary>
        public static void ReadNoFcRegion(System.Xml.Linq.XElement x_region, string rootName)
        {
            try
            {
                if (x_region != null)
                {
                    // The whole region is skipped when its root is already known, so the first
                    // file read defines it completely; no merge takes place.
                    if (!dic_NoForwardCompatibleRegion.ContainsKey(rootName))
                    {
                        NoForwardCompatible_Region nfc_region = new NoForwardCompatible_Region();
                        // Only appInfo, application-type and product-type children are read; other
                        // child elements are ignored.
                        foreach (System.Xml.Linq.XElement xItem in x_region.Elements())
                        {
                            switch (xItem.Name.LocalName)
                            {
                                // Each appInfo child supplies a name/value pair; only the listed
                                // names are copied into the object and unknown names are dropped.
                                // A repeated name overwrites the earlier value.
                                case "appInfo":
                                    foreach (System.Xml.Linq.XElement item in xItem.Elements())
                                    {
                                        string name = GetAttrVaule(item, "name");
                                        string value = GetAttrVaule(item, "value");
                                        switch (name)
                                        {
                                            case "id":
                                                nfc_region.application_id = value;
                                                break;
                                            case "id2":
                                                nfc_region.application_id_2 = value;
                                                break;
                                            case "type":
                                                nfc_region.application_type = value;
                                                break;
                                            case "type2":
                                                nfc_region.application_type_2 = value;
                                                break;
                                            case "description":
                                                nfc_region.application_description = value;
                                                break;
                                            case "product":
                                                nfc_region.application_product = value;
                                                break;
                                            case "regional_namespace_flag":
                                                nfc_region.regional_namespace_flag = value;
                                                break;
                                            case "regional_namespace_value":
                                                nfc_region.regional_namespace_value = value;
                                                break;
                                            // The appInfo name "ann" fills application_aan; the
                                            // spellings are used as they stand, so the rule file
                                            // must use "ann".
                                            case "ann":
                                                nfc_region.application_aan = value;
                                                break;
                                            case "inn":
                                                nfc_region.application_inn = value;
                                                break;
                                            case "product_type":
                                                nfc_region.application_product_type = value;
                                                break;
                                            case "invented_name":
                                                nfc_region.application_invented_name = value;
                                                break;

                                            case "brand_name":
                                                nfc_region.application_brand_name = value;
                                                break;
                                            case "general_name":
                                                nfc_region.application_general_name = value;
                                                break;

                                        }

                                    }
                                    break;
                                // Each child gives a code attribute and its element text as the
                                // description; the first description for a code is kept.
                                case "application-type":
                                    foreach (System.Xml.Linq.XElement item in xItem.Elements())
                                    {
                                        string code = GetAttrVaule(item, "code");
                                        string description = "";
                                        // XElement.Value gives the concatenated text content, or
                                        // an empty string for an empty element.
                                        if (item.Value != null)
                                        {
                                            description = item.Value;
                                        }

                                        if (!nfc_region.dic_types.ContainsKey(code))
                                        {
                                            nfc_region.dic_types.Add(code, description);
                                        }
                                    }
                                    break;
                                // Product-type codes go into the same dic_types dictionary as
                                // application-type codes, so a code already present from either
                                // list keeps its first description.
                                case "product-type":
                                    foreach (System.Xml.Linq.XElement item in xItem.Elements())
                                    {
                                        string code = GetAttrVaule(item, "code");
                                        string description = "";
                                        if (item.Value != null)
                                        {
                                            description = item.Value;
                                        }

                                        if (!nfc_region.dic_types.ContainsKey(code))
                                        {
                                            nfc_region.dic_types.Add(code, description);
                                        }
                                    }
                                    break;
                            }
                        }

                        // Add is reached only after the ContainsKey check above, so it cannot fail
                        // on a duplicate root; if parsing throws first, nothing is registered for
                        // this root.
                        dic_NoForwardCompatibleRegion.Add(rootName, nfc_region);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadNoFcRegion error", ex.ToString());
            }

        }

        /// <summary>
        /// Copies four appInfo fields of an EAEU region into the shared EAEU_region. Unlike
        /// ReadNoFcRegion it does not check for an earlier region, so each call overwrites the
        /// fields it finds and leaves the other fields unchanged.
        /// </summary>
        public static void ReadEAEURegion(System.Xml.Linq.XElement x_region)
        {
            try
            {
                if (x_region != null)
                {
                        // Only appInfo children are read; application-type and product-type lists
                        // of an EAEU region are not copied into EAEU_region here.
                        foreach (System.Xml.Linq.XElement xItem in x_region.Elements())
                        {
                            switch (xItem.Name.LocalName)
                            {
                                case "appInfo":
                                    foreach (System.Xml.Linq.XElement item in xItem.Elements())
                                    {
                                        string name = GetAttrVaule(item, "name");
                                        string value = GetAttrVaule(item, "value");
                                        // Only id, product and the two regional_namespace names
                                        // are taken; other appInfo names such as type or
                                        // description leave EAEU_region unchanged.
                                        switch (name)
                                        {
                                            case "id":
                                                EAEU_region.application_id = value;
                                                break;
                                            case "product":
                                                EAEU_region.application_product = value;
                                                break;
                                        case "regional_namespace_flag":
                                            EAEU_region.regional_namespace_flag = value;
                                            break;
                                        case "regional_namespace_value":
                                            EAEU_region.regional_namespace_value = value;
                                            break;
                                    }

                                    }
                                    break;
                            }
                        }
                      
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadEAEURegion error", ex.ToString());
            }

        }

        /// <summary>
        /// Maps each child's operation attribute to its statusCode in RULE_ICH.dic_lifecycle.
        /// </summary>
        public static void ReadICHRule_lifeCycle(System.Xml.Linq.XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        string key = GetAttrVaule(xSTF, "operation");
                        string code = GetAttrVaule(xSTF, "statusCode");
                        // A repeated operation, from this element, a second lifeCycle element or
                        // another ReadRule run, keeps its first status code.
                        if (!RULE_ICH.dic_lifecycle.ContainsKey(key))
                        {
                            RULE_ICH.dic_lifecycle.Add(key, code);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_lifeCycle error", ex.ToString());
            }
        }

        /// <summary>
        /// Maps each child's type attribute to its code in RULE_ICH.dic_sectionAttrubte, keeping
        /// the first code for a repeated type.
        /// </summary>
        public static void ReadRule_sectionAttributes(System.Xml.Linq.XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        string type = GetAttrVaule(xSTF, "type");
                        string code = GetAttrVaule(xSTF, "code");
                        if (!RULE_ICH.dic_sectionAttrubte.ContainsKey(type))
                        {
                            RULE_ICH.dic_sectionAttrubte.Add(type, code);
                       }

                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_sectionAttributes error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads the contact element into rule_region.contact: its location attribute, plus a
        /// name/value RULE_attribute per child keyed by name.
        /// </summary>
        public static void ReadRule_contact(System.Xml.Linq.XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    // Location is assigned on every call, so a second contact element in the same
                    // region replaces it while earlier attributes stay in dic_attrs.
                    rule_region.contact.location = GetAttrVaule(x_parent, "location");
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        RULE_attribute attr = new RULE_attribute();
                        attr.name = GetAttrVaule(xSTF, "name");
                        attr.value = GetAttrVaule(xSTF, "value");

                        // First attribute with a given name wins; a child missing its name
                        // attribute is stored under the empty-string key.
                        if (!rule_region.contact.dic_attrs.ContainsKey(attr.name))
                        {
                            rule_region.contact.dic_attrs.Add(attr.name , attr);
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_sectionAttributes error", ex.ToString());
            }
        }

        /// <summary>
        /// Builds one RULE_telecom per child, keyed by its type attribute, with the use and
        /// capabilities attributes.
        /// </summary>
        public static void ReadRule_telecom(System.Xml.Linq.XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        RULE_telecom attr = new RULE_telecom();
                        // The type attribute is the key and is not stored on the RULE_telecom
                        // itself, so readers must keep the key to know which type an entry is for.
                        string code = GetAttrVaule(xSTF, "type");
                        attr.use = GetAttrVaule(xSTF, "use");
                        attr.capabilities = GetAttrVaule(xSTF, "capabilities");

                        // A repeated type keeps its first use and capabilities; later duplicates
                        // are dropped.
                        if (!rule_region.dic_telecom.ContainsKey(code))
                        {
                            rule_region.dic_telecom.Add(code, attr);
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_sectionAttributes error", ex.ToString());
            }
        }

        /// <summary>
        /// Fills RULE_ICH.STF from the STF element: item name/value pairs, category and file-tag
        /// type-to-code maps, and the single site-id and studyCode values.
        /// </summary>
        public static void ReadRule_STF(System.Xml.Linq.XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {

                        // Children are routed by local name; an unknown name is ignored.
                        switch (xSTF.Name.LocalName)
                        {
                            case "item":
                                {
                                    string name = GetAttrVaule(xSTF, "name");
                                    string value = GetAttrVaule(xSTF, "value");
                                    // A repeated item name keeps its first value.
                                    if (!RULE_ICH.STF.dic_attr.ContainsKey(name))
                                    {
                                        RULE_ICH.STF.dic_attr.Add(name, value);
                                    }
                                }
                                break;
                            // Every child of category counts, whatever its element name; type is
                            // the key and code the value.
                            case "category":
                                foreach (System.Xml.Linq.XElement xKey in xSTF.Elements())
                                {
                                    string code = GetAttrVaule(xKey, "code");
                                    string type = GetAttrVaule(xKey, "type");
                                    if (!RULE_ICH.STF.dic_category.ContainsKey(type))
                                    {
                                        RULE_ICH.STF.dic_category.Add(type, code);
                                    }

                                }
                                break;
                            // Every file-tag child is added to dic_fileTag. Only those whose
                            // element name is create are also added to the global ECTDInfo code
                            // lists below.
                            case "file-tag":
                                foreach (System.Xml.Linq.XElement xKey in xSTF.Elements())
                                {
                                    string code = GetAttrVaule(xKey, "code");
                                    string type = GetAttrVaule(xKey, "type");
                                    if (!RULE_ICH.STF.dic_fileTag.ContainsKey(type))
                                    {
                                        RULE_ICH.STF.dic_fileTag.Add(type, code);
                                    }

                                    // A create element defines a new document-type code with a
                                    // description from its description attribute; this registers
                                    // it so lookups by code can find that description.
                                    if(xKey.Name.LocalName == "create")
                                    {
                                        string fileTagName = GetAttrVaule(xKey, "description");
                                        // all_CodeList is keyed by the combined code and
                                        // "ForwardCompatible" key from GetCombinationKey. An
                                        // existing entry, possibly loaded from elsewhere, is not
                                        // overwritten.
                                        string totalCode = ECTDInfo.GetCombinationKey(code, "ForwardCompatible");
                                     
                                        if (!ECTDInfo.all_CodeList.ContainsKey(totalCode))
                                        {
                                            Dictionary<string, string> dic_item = new Dictionary<string, string>() { { "description", fileTagName } };
                                            ECTDInfo.all_CodeList.Add(totalCode, dic_item);
                                        }
                                    
                                        // all_CodeListNoCodeSystem is keyed by the bare code, so a
                                        // code already known from another source keeps its
                                        // original entry and this description is not added.
                                        if (!ECTDInfo.all_CodeListNoCodeSystem.ContainsKey(code))
                                        {
                                            INFO_CVCode info_cvcode = new INFO_CVCode();
                                            info_cvcode.code = code;
                                            info_cvcode.VersionUri = "ForwardCompatible";
                                            info_cvcode.LongName = "Document Type";
                                            info_cvcode.list.Add("description", fileTagName);
                                            ECTDInfo.all_CodeListNoCodeSystem.Add(code, info_cvcode);
                                        }

                                    }

                                }
                                break;
                            // site-id and studyCode are single values; a later element of the same
                            // name overwrites the earlier one.
                            case "site-id":
                                RULE_ICH.STF.siteIDCode = GetAttrVaule(xSTF, "value");
                                break;
                            case "studyCode":
                                RULE_ICH.STF.studyCode = GetAttrVaule(xSTF, "value");
                                break;
                        }

                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_sectionAttributes error", ex.ToString());
            }
        }

        /// <summary>
        /// Copies the ICH xmlInfo name/value items into the matching RULE_ICH string fields.
        /// </summary>
        public static void ReadICHRule_Info(System.Xml.Linq.XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        string name = GetAttrVaule(xSTF, "name");
                        string value = GetAttrVaule(xSTF, "value");

                        // Only the five listed names are used; other names are ignored and a
                        // repeated name overwrites the earlier value.
                        switch (name)
                        {
                            case "index_namespace_flag":
                                RULE_ICH.index_namespace_flag = value;
                                break;
                            case "index_namespace_value":
                                RULE_ICH.index_namespace_value = value;
                                break;
                            case "path_region":
                                RULE_ICH.path_region = value;
                                break;
                            case "checksum_region":
                                RULE_ICH.checksum_region = value;
                                break;
                            case "version_ich":
                                RULE_ICH.version_ich = value;
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_xmlInfo error", ex.ToString());
            }
        }

        /// <summary>
        /// Copies a region's xmlInfo name/value items into the matching fields of rule_region.
        /// keyword_description_flag set here is later used as a dictionary key by ReadRule_keyword.
        /// </summary>
        public static void ReadRule_xmlInfo(System.Xml.Linq.XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        string name = GetAttrVaule(xSTF , "name");
                        string value = GetAttrVaule(xSTF, "value");

                        // Names outside the six cases are ignored, and a repeated name overwrites
                        // the earlier value.
                        switch (name)
                        {
                            case "regional_namespace_flag":
                                rule_region.regional_namespace_flag = value;
                                break;
                            case "regional_namespace_value":
                                rule_region.regional_namespace_value = value;
                                break;
                            case "version_region":
                                rule_region.version_region = value;
                                break;
                            case "region_version_flag":
                                rule_region.region_version_flag = value;
                                break;
                            case "keyword_description_flag":
                                rule_region.keyword_description_flag = value;
                                break;
                            case "xml_type_regional":
                                rule_region.xml_type_regional = value;
                                break;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_xmlInfo error", ex.ToString());
            }
        }

        /// <summary>
        /// Builds one RULE_metadata per DTD version listed in the element's dtd-version attribute
        /// and stores each in rule_region.dic_metadata under its version string.
        /// </summary>
        public static void ReadRule_Metadata(System.Xml.Linq.XElement x_parent , INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    // The versions are separated by '|'. For example, "1.0|2.0" yields two
                    // RULE_metadata objects with the same location, flag and children. A missing
                    // attribute yields one object keyed by the empty string.
                    string dtd_versions = GetAttrVaule(x_parent, "dtd-version");
                    string[] versions = dtd_versions.Split('|');
                    // The child elements are parsed again for every version, so each version gets
                    // its own dictionaries and none are shared.
                    for (int i = 0; i < versions.Length; i++)
                    {
                        RULE_metadata metadata = new RULE_metadata();
                        // Location and flag come from the parent element and are the same for
                        // every version in the list.
                        metadata.location = GetAttrVaule(x_parent, "location");
                        metadata.version = versions[i];
                        metadata.flag = GetAttrVaule(x_parent , "flag");

                        // A version already registered for this region is skipped whole; it is
                        // neither re-parsed nor merged.
                        if (!rule_region.dic_metadata.ContainsKey(metadata.version))
                        {
                            foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                            {
                                string name = GetAttrVaule(xSTF, "name");
                                string value = GetAttrVaule(xSTF, "value");

                                // Any non-empty list attribute marks the child as a list entry;
                                // its actual value is not checked.
                                bool isList = !string.IsNullOrEmpty(GetAttrVaule(xSTF, "list"));

                                switch (xSTF.Name.LocalName)
                                {
                                    case "envelope":
                                        if (!metadata.dic_envelope.ContainsKey(name))
                                        {
                                            metadata.dic_envelope.Add(name, value);
                                        }
                                        break;
                                    // In each named group, one reserved name (here GalenicForm)
                                    // sets the group's location field and all other names become
                                    // group entries, keeping the first value for a repeated name.
                                    case "galenic":
                                        if (name == "GalenicForm")
                                        {
                                            metadata.galenic_location = value;
                                        }
                                        else if (!metadata.dic_galenic.ContainsKey(name))
                                        {
                                            metadata.dic_galenic.Add(name, value);
                                        }
                                        break;
                                    case "submission":
                                        if (name == "Submission")
                                        {
                                            metadata.submission_location = value;
                                        }
                                        else if (!metadata.dic_submission.ContainsKey(name))
                                        {
                                            metadata.dic_submission.Add(name, value);
                                        }
                                        break;
                                    case "applications":
                                        if (name == "MultipleApplication")
                                        {
                                            metadata.multipleApplications_location = value;
                                        }
                                        else if (!metadata.dic_multipleApplication.ContainsKey(name))
                                        {
                                            metadata.dic_multipleApplication.Add(name, value);
                                        }
                                        break;
                                    case "applicant":
                                        if (name == "Applicant")
                                        {
                                            metadata.applicant_location = value;
                                        }
                                        else if (!metadata.dic_applicant.ContainsKey(name))
                                        {
                                            metadata.dic_applicant.Add(name, value);
                                        }
                                        break;
                                    case "inventedName":

                                        if (name == "InventedName")
                                        {
                                            metadata.inventedName_location = value;
                                        }
                                        else if (!metadata.dic_inventedName.ContainsKey(name))
                                        {
                                            metadata.dic_inventedName.Add(name, value);
                                        }
                                        break;
                                    // The case label is the literal element name bradn; a child
                                    // named anything else, for example brand, falls through to the
                                    // default case.
                                    case "bradn":

                                        if (name == "Brand")
                                        {
                                            metadata.BrandName_location = value;
                                        }
                                        else if (!metadata.dic_brandName.ContainsKey(name))
                                        {
                                            metadata.dic_brandName.Add(name, value);
                                        }
                                        break;
                                    case "generic":
                                        if (name == "Generic")
                                        {
                                            metadata.GenericName_location = value;
                                        }
                                        else if (!metadata.dic_genericName.ContainsKey(name))
                                        {
                                            metadata.dic_genericName.Add(name, value);
                                        }
                                        break;
                                    case "workSharing":
                                        if (name == "WorkSharing")
                                        {
                                            metadata.WorkSharing_location = value;
                                        }
                                        else if (!metadata.dic_workSharing.ContainsKey(name))
                                        {
                                            metadata.dic_workSharing.Add(name, value);
                                        }
                                        break;

                                    // Any child not matched above, including one named old,
                                    // becomes a plain or list metadata entry. Its stored path is
                                    // the parent location with the value appended.
                                    default:
                                        // List entries are also reported to
                                        // FC_METADATA.AddMetadataList under the region name, but
                                        // only the first time that name appears in this version's
                                        // list.
                                        if (isList)
                                        {
                                            if (!metadata.dic_metadataList.ContainsKey(name))
                                            {
                                                // The string is a plain concatenation with no
                                                // separator added: location "A/" and value "B" give
                                                // "A/B". Any separator has to be in the rule file.
                                                metadata.dic_metadataList.Add(name, metadata.location + value);
                                                FC_METADATA.AddMetadataList(rule_region.region, name);
                                            }

                                        }
                                        else
                                        {
                                            if (!metadata.dic_metadata.ContainsKey(name))
                                            {
                                                metadata.dic_metadata.Add(name, metadata.location + value);
                                            }
                                        }
                                        // Elements named old are stored like any other default
                                        // entry and, in addition, their names are recorded per
                                        // region in FC_METADATA.dic_old, once per name across all
                                        // versions and files.
                                        if (xSTF.Name.LocalName == "old")
                                        {
                                            if (!FC_METADATA.dic_old.ContainsKey(rule_region.region))
                                            {
                                                FC_METADATA.dic_old.Add(rule_region.region, new System.Collections.Generic.List<string>());

                                            }

                                            if (!FC_METADATA.dic_old[rule_region.region].Contains(name))
                                            {
                                                FC_METADATA.dic_old[rule_region.region].Add(name);

                                            }
                                        }
                                        break;

                                }

                            }
                            // Placed inside the ContainsKey check, so Add runs only for a version
                            // not yet registered. Two identical versions in one attribute, such as
                            // "1.0|1.0", keep the first.
                            rule_region.dic_metadata.Add(metadata.version, metadata );
                        }
                       
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_Metadata error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads the application element into rule_region.application: location, dtd-version and
        /// flag from the element, and a name-to-value map from its children.
        /// </summary>
        public static void ReadRule_application(System.Xml.Linq.XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    // These three fields are overwritten on each call, while dic_application keeps
                    // entries from earlier application elements of the same region.
                    rule_region.application.location = GetAttrVaule(x_parent, "location");
                    rule_region.application.version = GetAttrVaule(x_parent, "dtd-version");
                    rule_region.application.flag = GetAttrVaule(x_parent, "flag");
                    foreach (System.Xml.Linq.XElement xAttr in x_parent.Elements())
                    {
                        string name = GetAttrVaule(xAttr, "name");
                        string value = GetAttrVaule(xAttr, "value");

                        // The first value for a repeated name is kept.
                        if (!rule_region.application.dic_application.ContainsKey(name))
                        {
                            rule_region.application.dic_application.Add(name, value);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_application error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads RULE_ICH.contextOfUse: the reference attribute of the element, plus a
        /// RULE_attribute for each child named item.
        /// </summary>
        public static void ReadICHRule_cou(System.Xml.Linq.XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    // Overwritten on each call, while earlier attributes in dic_attrs are kept.
                    RULE_ICH.contextOfUse.reference = GetAttrVaule(x_parent, "reference");
                    foreach (System.Xml.Linq.XElement xItem in x_parent.Elements())
                    {
                        if (xItem.Name.LocalName == "item")
                        {
                            RULE_attribute attr = new RULE_attribute();
                            attr.name = GetAttrVaule(xItem, "name");
                            attr.value = GetAttrVaule(xItem, "value");

                            // AddAttr keeps the first attribute for a repeated name.
                            AddAttr(attr, RULE_ICH.contextOfUse.dic_attrs);
                        }
                    }
                }

                else
                {
                    // Reached only when the element passed in is null; ReadRule always passes an
                    // existing child, so this branch is for other callers.
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-NodeTitle xml is not exist", "");
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_cou error", ex.ToString());
            }
        }

        /// <summary>
        /// Collects RULE_ICH.document attributes from children named item.
        /// </summary>
        public static void ReadICHRule_doc(System.Xml.Linq.XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xItem in x_parent.Elements())
                    {
                        if(xItem.Name.LocalName == "item")
                        {
                            RULE_attribute attr = new RULE_attribute();
                            // Unlike the other readers, this reads the attributes directly instead
                            // of using GetAttrVaule. An item without name or value throws here;
                            // the catch logs it and the remaining items are not read.
                            attr.name = xItem.Attribute("name").Value;
                            attr.value = xItem.Attribute("value").Value;

                            AddAttr(attr, RULE_ICH.document.dic_attrs);
                        }
                    }
                }

                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-ReadRule_doc is not exist" ,"");
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_doc error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds attr under its name only when that name is absent, so the first attribute with a
        /// given name wins and later ones are dropped without notice.
        /// </summary>
        public static void AddAttr(RULE_attribute attr , Dictionary<string, RULE_attribute> dic_attrs)
        {
            if (!dic_attrs.ContainsKey(attr.name))
            {
                dic_attrs.Add(attr.name, attr);
            }
        }

        /// <summary>
        /// Fills the given dictionary with section title to section code, so callers can look up a
        /// code by title. ICH and each supported region pass their own dictionary.
        /// </summary>
        public static void ReadRule_section(System.Xml.Linq.XElement x_parent , Dictionary<string , string> dic_sectionCode)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        string code = GetAttrVaule(xSTF, "code");
                        string sectionTitle = GetAttrVaule(xSTF, "sectionTitle");

                              // The key is the title, not the code: two titles may share a code,
                              // but a repeated title keeps its first code.
                              if (!dic_sectionCode.ContainsKey(sectionTitle))
                                {
                                    dic_sectionCode.Add(sectionTitle, code);
                                }
                    }
                }

                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-NodeTitle xml is not exist", "");
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_section error", ex.ToString());
            }
        }

        /// <summary>
        /// Registers each PI document type in ECTDInfo.all_PIDocType and as an ICH keyword whose
        /// type and code are both the document code.
        /// </summary>
        public static void ReadRule_PIDoc(System.Xml.Linq.XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        string code = GetAttrVaule(xSTF, "code");
                        string value = GetAttrVaule(xSTF, "value");

                        // Skips codes already present, so a code loaded elsewhere keeps its
                        // existing value.
                        if (!ECTDInfo.all_PIDocType.ContainsKey(code))
                        {
                            ECTDInfo.all_PIDocType.Add(code, value);
                        }
                        // Called even when the code was already in all_PIDocType;
                        // ReadRule_ICH_Keyword does its own duplicate checks.
                        ReadRule_ICH_Keyword(code, code, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_PIDoc error", ex.ToString());
            }
        }

        /// <summary>
        /// Registers each language code and its value in ECTDInfo.all_language and as an ICH
        /// keyword.
        /// </summary>
        public static void ReadRule_Lang(System.Xml.Linq.XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        // The raw code attribute is passed through FC_STRING_FLAG.GetLangFlag, and
                        // the returned string is the key used in both all_language and the keyword
                        // tables.
                        string code = FC_STRING_FLAG.GetLangFlag(GetAttrVaule(xSTF, "code"));
                        string value = GetAttrVaule(xSTF, "value");

                        if (!ECTDInfo.all_language.ContainsKey(code))
                        {
                            ECTDInfo.all_language.Add(code, value);
                        }
                        // Type and code are both the converted code, so the keyword entry,
                        // all_CodeList and all_CodeListNoCodeSystem all share that key.
                        ReadRule_ICH_Keyword(code, code, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_Lang error", ex.ToString());
            }
        }

        /// <summary>
        /// Registers each country code and its value in ECTDInfo.all_country and as an ICH keyword,
        /// in the same way as languages.
        /// </summary>
        public static void ReadRule_Country(System.Xml.Linq.XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xSTF in x_parent.Elements())
                    {
                        // The code attribute is converted by FC_STRING_FLAG.GetCountryFlag before
                        // use, and all three tables are keyed by the converted value.
                        string code = FC_STRING_FLAG.GetCountryFlag(GetAttrVaule(xSTF, "code"));
                        string value = GetAttrVaule(xSTF, "value");

                        if (!ECTDInfo.all_country.ContainsKey(code))
                        {
                            ECTDInfo.all_country.Add(code, value);
                        }
                        ReadRule_ICH_Keyword(code, code, value);
                    }
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_Country error", ex.ToString());
            }
        }

        /// <summary>
        /// Adds one keyword to ForwardCompatibleApi.RULE_ICH.dic_keywordList and to the two global
        /// ECTDInfo code lists, each only if its key is absent. The description is stored under the
        /// fixed key "description".
        /// </summary>
        public static void ReadRule_ICH_Keyword(string type, string code, string description)
        {
            try
            {
                // This writes to the RULE_ICH of ForwardCompatibleApi, not to the RULE_ICH field
                // declared in this class.
                if (!ForwardCompatibleApi.RULE_ICH.dic_keywordList.ContainsKey(type))
                {
                    RULE_keywordList attribute = new RULE_keywordList();
                    attribute.type = type;
                    attribute.code = code;
                    attribute.description = description;
                    ForwardCompatibleApi.RULE_ICH.dic_keywordList.Add(type, attribute);
                }

                // The combined key is built by plain concatenation. For example, code "de" gives
                // "de-ForwardCompatible", and an entry already under that key keeps its
                // description.
                string totalCode = code + "-ForwardCompatible";
                if (!ECTDInfo.all_CodeList.ContainsKey(totalCode))
                {
                    Dictionary<string, string> dic = new Dictionary<string, string>() { { "description", description } };
                    ECTDInfo.all_CodeList.Add(totalCode, dic);
                }

                // Keyed by the bare code, so a language and a country or PI code with the same
                // converted code share one entry, and the first description read wins.
                if (!ECTDInfo.all_CodeListNoCodeSystem.ContainsKey(code))
                {
                    INFO_CVCode info_cvcode = new INFO_CVCode();
                    info_cvcode.code = code;
                    info_cvcode.VersionUri = "ForwardCompatible";
                    info_cvcode.list.Add("description" , description);
                    ECTDInfo.all_CodeListNoCodeSystem.Add(code, info_cvcode);
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_attribute error", ex.ToString());
            }
        }

        /// <summary>
        /// Reads a supported region's keyword list. Each child adds a keyword by type, and create
        /// children also register their code and descriptions in the global ECTDInfo code lists.
        /// </summary>
        public static void ReadRule_keyword(System.Xml.Linq.XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (System.Xml.Linq.XElement xAttr in x_parent.Elements())
                    {

                        string keywordType = GetAttrVaule(xAttr, "type");
                        string code = GetAttrVaule(xAttr, "code");
                        string description = GetAttrVaule(xAttr, "description");
                        // The map is keyed by type, so a repeated type keeps its first code and
                        // description even if a later child has another code.
                        if (!rule_region.dic_keywordList.ContainsKey(keywordType))
                        {
                            RULE_keywordList attribute = new RULE_keywordList();
                            attribute.type = keywordType;
                            attribute.code = code;
                            attribute.description = description;
                            rule_region.dic_keywordList.Add(keywordType, attribute);
                        }

                        // Only create children define new codes; other children only fill the
                        // region's keyword list.
                        if (xAttr.Name.LocalName == "create")
                        {
                            string description_zh_cn = GetAttrVaule(xAttr, "description_zh-cn");
                            string description_zh_tw = GetAttrVaule(xAttr, "description_zh-tw");
                            // Uses the same combined key as file-tag creation, so a keyword code
                            // and a file-tag code with the same value share one all_CodeList entry
                            // and the first one read wins.
                            string totalCode = ECTDInfo.GetCombinationKey(code, "ForwardCompatible");

                            if (!ECTDInfo.all_CodeList.ContainsKey(totalCode))
                            {
                                // The main description is stored under the region's
                                // keyword_description_flag, so it depends on that region's xmlInfo
                                // having been read earlier in the element order.
                                Dictionary<string, string> dic_item = new Dictionary<string, string>() { { rule_region.keyword_description_flag, description } };
                                if (!string.IsNullOrEmpty(description_zh_cn))
                                {
                                    dic_item.Add("description_zh-cn", description_zh_cn);
                                }
                                if (!string.IsNullOrEmpty(description_zh_tw))
                                {
                                    dic_item.Add("description_zh-tw", description_zh_tw);
                                }
                                ECTDInfo.all_CodeList.Add(totalCode, dic_item);
                            }

                            // A code already in all_CodeListNoCodeSystem, from any region or the
                            // ICH lists, keeps its old descriptions; this region's texts are not
                            // added.
                            if (!ECTDInfo.all_CodeListNoCodeSystem.ContainsKey(code))
                            {
                                INFO_CVCode info_cvcode = new INFO_CVCode();
                                info_cvcode.code = code;
                                info_cvcode.VersionUri = "ForwardCompatible";
                                // Same key choice as the all_CodeList entry, and the Chinese
                                // descriptions are added only when non-empty, so both lists hold
                                // the same description keys for a newly created code.
                                info_cvcode.list.Add(rule_region.keyword_description_flag, description);
                                if (!string.IsNullOrEmpty(description_zh_cn))
                                {
                                    info_cvcode.list.Add("description_zh-cn" , description_zh_cn);
                                }
                                if (!string.IsNullOrEmpty(description_zh_tw))
                                {
                                    info_cvcode.list.Add("description_zh-tw", description_zh_tw);
                                }
                                ECTDInfo.all_CodeListNoCodeSystem.Add(code, info_cvcode);
                            }
                        }
                    }
                }

                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-NodeTitle xml is not exist", "");
                }
            }
            catch (System.Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_attribute error", ex.ToString());
            }
        }

        /// <summary>
        /// Returns an attribute's value, or an empty string when the element or the attribute is
        /// missing, so callers never get null. Missing data therefore shows up as empty-string keys
        /// and values rather than as exceptions.
        /// </summary>
        public static string GetAttrVaule(System.Xml.Linq.XElement x_root, string name)
        {
            string value = "";
            try
            {
                // Checking for null first avoids the NullReferenceException that calling .Value on
                // a missing attribute would raise; any other exception is swallowed and the empty
                // string is returned.
                if (x_root != null && x_root.Attribute(name) != null)
                {
                    value = x_root.Attribute(name).Value;
                }
            }
            catch
            {
            }
            return value;
        }
    }
}
