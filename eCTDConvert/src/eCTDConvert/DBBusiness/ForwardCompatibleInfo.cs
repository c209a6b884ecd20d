/*
 * Reads every embedded XML resource in the executing assembly and fills static lookup tables with
 * rule data for the ICH block and for each country region. ReadRule is the entry point. For each
 * resource whose root is named ectd, it walks the region children. The ICH region's children go to
 * readers that fill RULE_ICH. Each region marked as supported becomes an INFO_RULE_region stored
 * by its root attribute, and every other region becomes a NoForwardCompatible_Region stored the
 * same way. All readers use GetAttrVaule, which turns a missing attribute into an empty string,
 * and most insert only when the key is absent, so the first definition read wins. Each reader
 * catches and logs its own exceptions, and no method in this class clears the region tables, so
 * entries from an earlier ReadRule call stay.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using eCTDConvert.DBCommon;

namespace eCTDConvert.DBBusiness
{
    /// <summary>
    /// All state is static, so every table below is shared by all callers in the process. ReadRule
    /// fills the tables, and the Read* methods are the per-element parsers it dispatches to.
    /// </summary>
    public class ForwardCompatibleInfo
    {
        public static Dictionary<String, String> dic_rootname = new Dictionary<string, string>();

        /// <summary>
        /// key=rootName
        /// </summary>
        public static Dictionary<String, INFO_RULE_region> dic_regionRule = new Dictionary<string, INFO_RULE_region>();
        /// <summary>
        /// 非向后兼容国家，用于元数据获取
        /// </summary>
        public static Dictionary<String, NoForwardCompatible_Region> dic_NoForwardCompatibleRegion = new Dictionary<string, NoForwardCompatible_Region>();

        /// <summary>
        /// One shared object, not a per-region table: ReadEAEURegion writes into it for every
        /// supported region that RegionType.IsEAEU accepts. If several such regions are loaded, the
        /// values read last overwrite earlier ones field by field.
        /// </summary>
        public static NoForwardCompatible_Region EAEU_region = new NoForwardCompatible_Region();

        /// <summary>
        /// This class never adds to this table or to the two that follow; it only empties them in
        /// InitData.
        /// </summary>
        public static Dictionary<string, DATA_keywordDefinition> dic_keywordDefinition = new Dictionary<string, DATA_keywordDefinition>();

        /// <summary>
        /// 所有CTD中定义的关键词库
        /// </summary>
        public static Dictionary<string, DATA_STF_KEYWORD> dic_all_stf_keyword = new Dictionary<string, DATA_STF_KEYWORD>();

        //打包日本格式 文件封装表
        public static Dictionary<String, String> dic_jp_docKey = new Dictionary<string, string>();

        /// <summary>
        /// The single ICH rule set. Only the children of the region named exactly ICH write into
        /// it, and most of its dictionaries keep the first value seen for a key.
        /// </summary>
        public static INFO_RULE_ICH RULE_ICH = new INFO_RULE_ICH();

        /// <summary>
        /// 每次转换需要清空的变量
        /// </summary>
        public static void InitData()
        {
            // Clears only the three per-conversion tables. The region tables, RULE_ICH and
            // EAEU_region are left untouched, so rules loaded by ReadRule survive across
            // conversions.
            dic_keywordDefinition.Clear();
            dic_all_stf_keyword.Clear();
            dic_jp_docKey.Clear();
        }

        /// <summary>
        /// 读取模板信息，每次转换初始化数据
        /// </summary>
        public static void ReadRule()
        {
            // This try wraps the whole resource loop. An exception that reaches it stops the
            // remaining resources from being read, and the tables keep whatever was loaded before
            // the failure.
            try
            {
                // ECTDInfo.ClearData and DBLog.InitLogThread run before any resource is opened, so
                // they happen before this method's first log write.
                ECTDInfo.ClearData();
                eCTDConvert.DBCommon.DBLog.InitLogThread();

                Assembly assn = Assembly.GetExecutingAssembly();//获得当前程序集
                // Every embedded resource name is tried, not a filtered list. A resource whose
                // root comes back null is logged as a warning, and one whose root has any name
                // other than ectd is skipped without a log entry.
                var tests = assn.GetManifestResourceNames();//获得程序集内嵌资源名称
                
                foreach (String resource in tests)
                {
                    // The using block disposes each resource stream once its root has been read
                    // and processed, before the next resource is opened.
                    using (Stream stream = assn.GetManifestResourceStream(resource))
                    {
                        XElement root_stf = CommonApi.GetXDocumentRootByStream(stream);

                        if (root_stf != null)
                        {
                            // Only direct children named region are examined. Any other top-level
                            // element under ectd is ignored.
                            if (root_stf.Name.LocalName == "ectd")
                            {
                                foreach (XElement x_elem in root_stf.Elements())
                                {
                                    if (x_elem.Name.LocalName == "region")
                                    {
                                        // GetAttrVaule never returns null, so the Equals calls
                                        // below cannot throw on a missing attribute. A region with
                                        // no support attribute gets an empty string and is treated
                                        // as not supported.
                                        string name = GetAttrVaule(x_elem, "name");
                                        string support = GetAttrVaule(x_elem, "support");
                                        string roorName = GetAttrVaule(x_elem, "root");
                                        // The match is ordinal and case-sensitive, so a region
                                        // named ich would be handled as a country region rather
                                        // than as the ICH block.
                                        if (name.Equals("ICH"))
                                        {
                                            foreach (XElement x_child in x_elem.Elements())
                                            {
                                                string name_child = GetAttrVaule(x_child, "name");
                                                string value = GetAttrVaule(x_child, "value");
                                                // Dispatch is by element name. Unknown child names
                                                // fall through with no effect, and a repeated child
                                                // such as two sectionCode elements runs its reader
                                                // twice, merging into the same RULE_ICH tables.
                                                switch (x_child.Name.LocalName)
                                                {
                                                    case "xmlInfo":
                                                        ReadICHRule_Info(x_child);
                                                        break;
                                                    case "contextOfUse":
                                                        ReadICHRule_cou(x_child);
                                                        break;
                                                    case "document":
                                                        ReadICHRule_doc(x_child);
                                                        break;
                                                    case "lifeCycle":
                                                        ReadICHRule_lifeCycle(x_child);
                                                        break;
                                                    case "sectionCode":
                                                        // The section reader is shared with country regions.
                                                        // It receives RULE_ICH's two section dictionaries
                                                        // here and a region's own dictionaries at the
                                                        // regional call site.
                                                        ReadRule_section(x_child, RULE_ICH.dic_sectionCode, RULE_ICH.dic_sectionCode_value);
                                                        break;
                                                    case "sectionAttributes":
                                                        ReadRule_sectionAttributes(x_child);
                                                        break;
                                                    case "STF":
                                                        ReadRule_STF(x_child);
                                                        break;
                                                    // The PIDocument, Language and Country readers all
                                                    // route through ReadRule_ICH_Keyword. That method
                                                    // writes into ForwardCompatibleApi.RULE_ICH rather
                                                    // than into this class's RULE_ICH field.
                                                    case "PIDocument":
                                                        ReadRule_PIDoc(x_child);
                                                        break;
                                                    case "Language":
                                                        ReadRule_Lang(x_child);
                                                        break;
                                                    case "Country":
                                                        ReadRule_Country(x_child);
                                                        break;
                                                    case "nodeTitle":
                                                        ReadICHRule_NodeTitle(x_child);
                                                        break;
                                                    case "ectd_SectionAttributes":
                                                        ReadICHRule_SectionAttributes(x_child);
                                                        break;
                                                    case "codeSystem":
                                                        ReadICHRule_CodeSystem(x_child);
                                                        break;
                                                    case "sectionFolder":
                                                        ReadICHRule_SectionFolder(x_child);
                                                        break;
                                                    case "file-tag-type":
                                                        ReadICHRule_FiletagType(x_child);
                                                        break;
                                                }
                                            }
                                        }
                                        else {
                                            
                                            // Only the exact string true counts as supported.
                                            // Values such as True or yes send the region to
                                            // ReadNoFcRegion instead.
                                            if (support.Equals("true"))
                                            {

                                                // A fresh INFO_RULE_region is built for every
                                                // supported region element and filled completely
                                                // before the duplicate check. A duplicate is
                                                // therefore still parsed in full before it is
                                                // discarded.
                                                INFO_RULE_region rule_region = new INFO_RULE_region();
                                                rule_region.region = name;
                                                rule_region.rootName = roorName;
                                                // Children are processed in document order. Readers
                                                // that assign single fields, such as xmlInfo and
                                                // nodeTitle, let a later repeated element overwrite
                                                // an earlier one, while dictionary-based readers
                                                // keep the first key.
                                                foreach (XElement x_child in x_elem.Elements())
                                                {
                                                    switch (x_child.Name.LocalName)
                                                    {
                                                        case "xmlInfo":
                                                            ReadRule_xmlInfo(x_child, rule_region);
                                                            break;
                                                        case "metadata":
                                                            ReadRule_Metadata(x_child, rule_region);
                                                            break;
                                                        case "contact":
                                                            ReadRule_contact(x_child, rule_region);
                                                            break;
                                                        case "sectionCode":
                                                            ReadRule_section(x_child, rule_region.dic_sectionCode, rule_region.dic_sectionCode_value);
                                                            break;
                                                        case "keywordList":
                                                            ReadRule_keyword(x_child, rule_region);
                                                            break;
                                                        case "telecom":
                                                            ReadRule_telecom(x_child, rule_region);
                                                            break;
                                                        case "application":
                                                            ReadRule_application(x_child, rule_region);
                                                            break;
                                                        case "nodeTitle":
                                                            ReadRule_NodeTitle(x_child, rule_region);
                                                            break;
                                                        case "codeSystem":
                                                            ReadRule_CodeSystem(x_child, rule_region);
                                                            break;
                                                    }


                                                }

                                                // The key is the region's root attribute, not its
                                                // name. If two resources define the same root, the
                                                // first one loaded wins and the later region object
                                                // is dropped. A region with no root attribute is
                                                // stored under the empty-string key.
                                                if (!dic_regionRule.ContainsKey(rule_region.rootName))
                                                {
                                                    dic_regionRule.Add(rule_region.rootName, rule_region);

                                                }

                                                // This check sits outside the duplicate guard, so an
                                                // EAEU region's appInfo is copied into EAEU_region
                                                // even when its INFO_RULE_region was rejected as a
                                                // duplicate.
                                                if (RegionType.IsEAEU(name)) {
                                                    ReadEAEURegion(x_elem);
                                                }

                                            }
                                            else
                                            {
                                                // Any region that is not ICH and not marked true is
                                                // recorded here by its root attribute, together with
                                                // its application and product metadata.
                                                ReadNoFcRegion(x_elem, roorName);

                                            }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // A null root from the stream parser is only logged. Processing
                            // continues with the next resource.
                            DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-ConvertVersion xml is not exist", "");
                        }

                    }
                }



            }
            catch (Exception e)
            {
                // Exceptions raised inside the individual readers are caught there, so this
                // handler only sees failures at the resource-loop level.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule error", e.ToString());
            }
        }

        /// <summary>
        /// Builds one NoForwardCompatible_Region from a region element's appInfo, application-type
        /// and product-type children, and stores it under rootName.
        /// </summary>
        public static void ReadNoFcRegion(XElement x_region, String rootName)
        {
            try
            {
                if (x_region != null)
                {

                    // When rootName is already present, the element is not parsed at all, so the
                    // first resource to define a root wins. Compare dic_regionRule, where the
                    // duplicate is parsed and then discarded.
                    if (!dic_NoForwardCompatibleRegion.ContainsKey(rootName))
                    {
                        NoForwardCompatible_Region region = new NoForwardCompatible_Region();
                        foreach (XElement x_child in x_region.Elements())
                        {

                            switch (x_child.Name.LocalName)
                            {
                                // Each appInfo child is a name/value pair. A name not listed in
                                // the switch is ignored, and a repeated name overwrites the
                                // earlier value because these are plain field assignments.
                                case "appInfo":
                                    foreach (XElement x_app in x_child.Elements())
                                    {
                                        String atrName = GetAttrVaule(x_app, "name");
                                        String atrValue = GetAttrVaule(x_app, "value");
                                        switch (atrName)
                                        {
                                            case "id":
                                                region.application_id = atrValue;
                                                break;
                                            case "id2":
                                                region.application_id_2 = atrValue;
                                                break;
                                            case "type":
                                                region.application_type = atrValue;
                                                break;
                                            case "type2":
                                                region.application_type_2 = atrValue;
                                                break;
                                            case "description":
                                                region.application_description = atrValue;
                                                break;
                                            case "product":
                                                region.application_product = atrValue;
                                                break;
                                            case "regional_namespace_flag":
                                                region.regional_namespace_flag = atrValue;
                                                break;
                                            case "regional_namespace_value":
                                                region.regional_namespace_value = atrValue;
                                                break;
                                            case "ann":
                                                region.application_aan = atrValue;
                                                break;
                                            case "inn":
                                                region.application_inn = atrValue;
                                                break;
                                            case "product_type":
                                                region.application_product_type = atrValue;
                                                break;
                                            case "invented_name":
                                                region.application_invented_name = atrValue;
                                                break;
                                            case "brand_name":
                                                region.application_brand_name = atrValue;
                                                break;
                                            case "general_name":
                                                region.application_general_name = atrValue;
                                                break;
                                        }
                                    }
                                    break;
                                // Both lists feed the same dic_types table keyed by code. A code
                                // that appears in both application-type and product-type keeps the
                                // text of whichever comes first in document order.
                                case "application-type":
                                case "product-type":
                                    foreach (XElement x_item in x_child.Elements()) {
                                        var code = GetAttrVaule(x_item, "code");
                                        // The stored value is the element's text content, not an
                                        // attribute. For example, an item with code 1 and text
                                        // Initial is stored as 1 mapped to Initial.
                                        var value = x_item.Value;
                                        // A later item that repeats a code is skipped. Items with
                                        // no code attribute all share the empty-string key, so
                                        // only the first of them is kept.
                                        if (!region.dic_types.ContainsKey(code))
                                        {
                                            region.dic_types.Add(code, value);
                                        }

                                    }
                                    break;

                             

                            }

                        }
                        // The region is added even when it has no recognised children, so an empty
                        // region still reserves its root name.
                        dic_NoForwardCompatibleRegion.Add(rootName, region);
                    }



                }

            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadNoFcRegion error", e.ToString());
            }
        }

        /// <summary>
        /// 欧亚经济现行数据源码定制
        /// </summary>
        public static void ReadEAEURegion(XElement x_region)
        {
            try
            {
                if (x_region != null)
                {
                    
                    foreach (XElement x_child in x_region.Elements())
                    {
                        if (x_child.Name.LocalName == "appInfo")
                        {
                            foreach (XElement x_app in x_child.Elements())
                            {
                                String atrName = GetAttrVaule(x_app, "name");
                                String atrValue = GetAttrVaule(x_app, "value");
                                // Names other than id, product and the two regional_namespace
                                // entries are ignored here, even though ReadNoFcRegion accepts
                                // more of them for unsupported regions.
                                switch (atrName)
                                {
                                    case "id":
                                        EAEU_region.application_id = atrValue;
                                        break;
                                    case "product":
                                        EAEU_region.application_product = atrValue;
                                        break;
                                    case "regional_namespace_flag":
                                        EAEU_region.regional_namespace_flag = atrValue;
                                        break;
                                    case "regional_namespace_value":
                                        EAEU_region.regional_namespace_value = atrValue;
                                        break;
                                }
                            }
                        }

                    }

                }

            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadEAEURegion error", e.ToString());
            }
        }


        /// <summary>
        /// Maps each lifecycle operation to its status code in RULE_ICH.dic_lifecycle. Every child
        /// element is read regardless of its name.
        /// </summary>
        public static void ReadICHRule_lifeCycle(XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string operation = GetAttrVaule(x_child, "operation");
                        string statusCode = GetAttrVaule(x_child, "statusCode");
                        // The first entry for an operation wins. All children with no operation
                        // attribute collapse into the single empty-string key.
                        if (!RULE_ICH.dic_lifecycle.ContainsKey(operation))
                        {
                            RULE_ICH.dic_lifecycle.Add(operation, statusCode);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_lifeCycle error", e.ToString());
            }
        }
        /// <summary>
        /// Fills RULE_ICH.dic_sectionAttrubte as type mapped to code, one flat pair per child. This
        /// is separate from ReadICHRule_SectionAttributes, which builds lists of attribute names
        /// per section code.
        /// </summary>
        public static void ReadRule_sectionAttributes(XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string type = GetAttrVaule(x_child, "type");
                        string code = GetAttrVaule(x_child, "code");
                        if (!RULE_ICH.dic_sectionAttrubte.ContainsKey(type))
                        {
                            RULE_ICH.dic_sectionAttrubte.Add(type, code);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_sectionAttributes error", e.ToString());
            }
        }
        /// <summary>
        /// Reads a region's contact element: the location attribute on the element itself, plus
        /// name/value children kept as RULE_attribute objects.
        /// </summary>
        public static void ReadRule_contact(XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    // The location is assigned on every call, so a region with two contact
                    // elements ends with the second element's location. Its attributes are merged
                    // into one table in which the first name wins.
                    rule_region.contact.location = GetAttrVaule(x_parent, "location");
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        RULE_attribute attr = new RULE_attribute();
                        attr.name = GetAttrVaule(x_child, "name");
                        attr.value = GetAttrVaule(x_child, "value");
                        if (!rule_region.contact.dic_attrs.ContainsKey(attr.name))
                        {
                            rule_region.contact.dic_attrs.Add(attr.name, attr);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_sectionAttributes error", e.ToString());
            }
        }
        /// <summary>
        /// Stores one RULE_telecom per type, with its use and capabilities attributes, in the
        /// region's dic_telecom.
        /// </summary>
        public static void ReadRule_telecom(XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        RULE_telecom model = new RULE_telecom();
                        string type = GetAttrVaule(x_child, "type");
                        model.type = type;
                        model.use = GetAttrVaule(x_child, "use");
                        model.capabilities = GetAttrVaule(x_child, "capabilities");

                        // The telecom type is the key, so two entries with the same type but
                        // different use values keep only the first.
                        if (!rule_region.dic_telecom.ContainsKey(type))
                        {
                            rule_region.dic_telecom.Add(type, model);
                        }
                    }
                }

            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_sectionAttributes error", e.ToString());
            }
        }
        /// <summary>
        /// Fills RULE_ICH.STF from the ICH STF element. Item pairs, category and file-tag lists go
        /// into dictionaries, and site-id and studyCode go into single fields.
        /// </summary>
        public static void ReadRule_STF(XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        switch (x_child.Name.LocalName)
                        {
                            // Item children are stored as name mapped to value, with the first
                            // name winning.
                            case "item":
                                string name = GetAttrVaule(x_child, "name");
                                string value = GetAttrVaule(x_child, "value");
                                if (!RULE_ICH.STF.dic_attr.ContainsKey(name))
                                {
                                    RULE_ICH.STF.dic_attr.Add(name, value);
                                }
                                break;
                            // Category and file-tag lists are keyed by type and map to code, so a
                            // lookup goes from a type to its code. A code listed under two types
                            // is stored twice.
                            case "category":
                                foreach (XElement x_item in x_child.Elements())
                                {
                                    string code = GetAttrVaule(x_item, "code");
                                    string type = GetAttrVaule(x_item, "type");
                                    if (!RULE_ICH.STF.dic_category.ContainsKey(type))
                                    {
                                        RULE_ICH.STF.dic_category.Add(type, code);
                                    }
                                }
                                break;
                            case "file-tag":
                                foreach (XElement x_item in x_child.Elements())
                                {
                                    string code = GetAttrVaule(x_item, "code");
                                    string type = GetAttrVaule(x_item, "type");
                                    if (!RULE_ICH.STF.dic_fileTag.ContainsKey(type))
                                    {
                                        RULE_ICH.STF.dic_fileTag.Add(type, code);
                                    }
                                }
                                break;
                            // Site-id and studyCode are plain assignments, so a later element of
                            // the same name overwrites an earlier one.
                            case "site-id":
                                RULE_ICH.STF.siteIDCode = GetAttrVaule(x_child, "value");
                                break;
                            case "studyCode":
                                RULE_ICH.STF.studyCode = GetAttrVaule(x_child, "value");
                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_sectionAttributes error", e.ToString());
            }
        }
        /// <summary>
        /// Copies four known name/value pairs from the ICH xmlInfo element into RULE_ICH fields.
        /// Unrecognised names are ignored, and a repeated name overwrites its earlier value.
        /// </summary>
        public static void ReadICHRule_Info(XElement x_parent)
        {
            try
            {
                if (x_parent != null) {
                    foreach (XElement node in x_parent.Elements()) {
                        string name_child = GetAttrVaule(node, "name");
                        string value = GetAttrVaule(node, "value");
                        switch (name_child)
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
                            case "version_ich":
                                RULE_ICH.version_ich = value;
                                break;
                        }
                    
                    }
                
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_xmlInfo error", e.ToString());
            }
        }
        /// <summary>
        /// Regional counterpart of ReadICHRule_Info. It copies known name/value pairs into fields
        /// of the given region. Unknown names are dropped, and a later pair with the same name
        /// replaces the earlier one.
        /// </summary>
        public static void ReadRule_xmlInfo (XElement x_parent,INFO_RULE_region rule_region) {
            try {
                if (x_parent != null) {
                    foreach (XElement node in x_parent.Elements()) {
                        string name_child = GetAttrVaule(node, "name");
                        string value = GetAttrVaule(node, "value");
                        switch (name_child)
                        {

                            case "regional_docType_name":
                                rule_region.regional_docType_name = value;
                                break;
                            case "regional_docType_id":
                                rule_region.regional_docType_id = value;
                                break;
                            case "regional_path":
                                rule_region.regional_path = value;
                                break;
                            case "regional_version":
                                rule_region.regional_version = value;
                                break;
                            case "regional_xsl":
                                rule_region.regional_xsl = value;
                                break;
                            case "regional_namespace_flag":
                                rule_region.regional_namespace_flag = value;
                                break;
                            case "regional_namespace_flag_2":
                                rule_region.regional_namespace_flag_2 = value;
                                break;
                            case "regional_namespace_flag_lang":
                                rule_region.regional_namespace_flag_lang = value;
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
            catch (Exception e) {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_xmlInfo error", e.ToString());
            }
        }

        /// <summary>
        /// Builds one RULE_metadata per version listed in the dtd-version attribute and stores each
        /// in the region's dic_metadata under that version string.
        /// </summary>
        public static void ReadRule_Metadata(XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    // The attribute is split on the pipe character, so 2.0|3.0 yields two versions
                    // that are parsed from the same children. A missing attribute gives the empty
                    // string, which splits into one version named by the empty string.
                    string[] versionList = GetAttrVaule(x_parent, "dtd-version").Split('|');

                    for (int i = 0; i < versionList.Length; i++)
                    {

                        // Each version gets its own model. Location and flag are copied unchanged,
                        // and the child elements are walked again, so versions never share
                        // dictionaries.
                        RULE_metadata model = new RULE_metadata();
                        model.location = GetAttrVaule(x_parent, "location");
                        model.version = versionList[i];
                        model.flag = GetAttrVaule(x_parent, "flag");
                        // A version already stored for this region, whether from an earlier
                        // metadata element or a repeated entry in the list, is skipped entirely,
                        // so the first definition of a version wins.
                        if (!rule_region.dic_metadata.ContainsKey(model.version))
                        {
                            foreach (XElement node in x_parent.Elements())
                            {

                                string name_child = GetAttrVaule(node, "name");
                                string value = GetAttrVaule(node, "value");
                                bool isList = !string.IsNullOrEmpty(GetAttrVaule(node, "list"));
                                // The element name chooses the target table. For the named groups,
                                // a child whose name attribute matches the group's marker supplies
                                // that group's location instead of becoming a dictionary entry.
                                switch (node.Name.LocalName)
                                {


                                    case "envelope":
                                        if (!model.dic_envelope.ContainsKey(name_child))
                                        {
                                            model.dic_envelope.Add(name_child, value);
                                        }
                                        break;


                                    // For example, a galenic child named GalenicForm with value
                                    // Form sets galenic_location to Form unchanged, while any
                                    // other galenic child becomes a name-to-value pair.
                                    case "galenic":
                                        if (name_child == "GalenicForm")
                                        {
                                            model.galenic_location = value;
                                        }
                                        else if (!model.dic_galenic.ContainsKey(name_child))
                                        {
                                            model.dic_galenic.Add(name_child, value);
                                        }
                                        break;

                                    case "submission":
                                        if (name_child == "Submission")
                                        {
                                            model.submission_location = value;
                                        }
                                        else if (!model.dic_submission.ContainsKey(name_child))
                                        {
                                            model.dic_submission.Add(name_child, value);
                                        }
                                        break;
                                    case "applications":
                                        if (name_child == "MultipleApplication")
                                        {
                                            model.multipleApplications_location = value;
                                        }
                                        else if (!model.dic_multipleApplication.ContainsKey(name_child))
                                        {
                                            model.dic_multipleApplication.Add(name_child, value);
                                        }
                                        break;
                                    case "applicant":
                                        if (name_child == "Applicant")
                                        {
                                            model.applicant_location = value;
                                        }
                                        else if (!model.dic_applicant.ContainsKey(name_child))
                                        {
                                            model.dic_applicant.Add(name_child, value);
                                        }
                                        break;
                                    case "inventedName":
                                        if (name_child == "InventedName")
                                        {
                                            model.inventedName_location = value;
                                        }
                                        else if (!model.dic_inventedName.ContainsKey(name_child))
                                        {
                                            model.dic_inventedName.Add(name_child, value);
                                        }
                                        break;

                                    // Any element name not listed above lands here, including old.
                                    // A non-empty list attribute decides between the list table
                                    // and the plain metadata table.
                                    default:
                                        if (isList)
                                        {
                                            if (!model.dic_metadataList.ContainsKey(name_child))
                                            {
                                                // Values in both default tables are prefixed with
                                                // the model's location. For example, location /root/
                                                // and value Product give /root/Product, whereas the
                                                // group dictionaries above store the raw value.
                                                model.dic_metadataList.Add(name_child, model.location + value);
                                                // FC_METADATA.AddMetadataList is called once for
                                                // each version that adds the name, because the guard
                                                // above checks the per-version model rather than a
                                                // region-wide table.
                                                FC_METADATA.AddMetadataList(rule_region.region, name_child);
                                            }                                          

                                        }
                                        else
                                        {
                                            if (!model.dic_metadata.ContainsKey(name_child))
                                            {
                                                model.dic_metadata.Add(name_child, model.location + value);
                                            }
                                        }

                                        // Old elements are stored in the metadata tables like any
                                        // other default element and are also recorded by name
                                        // under the region in FC_METADATA.dic_old. That list has
                                        // its own Contains check, so a name appears once even
                                        // across versions.
                                        if (node.Name.LocalName == "old")
                                        {
                                            if (!FC_METADATA.dic_old.ContainsKey(rule_region.region))
                                            {
                                                FC_METADATA.dic_old.Add(rule_region.region, new List<string>());
                                            }
                                            if (!FC_METADATA.dic_old[rule_region.region].Contains(name_child))
                                            {
                                                FC_METADATA.dic_old[rule_region.region].Add(name_child);
                                            }
                                        }

                                        break;



                                }

                            }

                            // The model is stored only after all children are read. An exception
                            // part-way through skips this add and every later version, because the
                            // catch is outside the version loop.
                            rule_region.dic_metadata.Add(model.version, model);
                        }


                    }
                }
            }
            catch (Exception e) {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_Metadata error", e.ToString());
            }
        }

        /// <summary>
        /// Reads the region's single application element. The location, dtd-version and flag
        /// attributes are assigned directly, and the name/value children go into dic_application.
        /// </summary>
        public static void ReadRule_application(XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    // Unlike ReadRule_Metadata, dtd-version is stored as one string and is not
                    // split on the pipe character. A later application element overwrites these
                    // three fields but only adds names not yet present.
                    rule_region.application.location = GetAttrVaule(x_parent, "location");
                    rule_region.application.version = GetAttrVaule(x_parent, "dtd-version");
                    rule_region.application.flag = GetAttrVaule(x_parent, "flag");
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string name_child = GetAttrVaule(x_child, "name");
                        string value = GetAttrVaule(x_child, "value");

                        if (!rule_region.application.dic_application.ContainsKey(name_child))
                        {
                            rule_region.application.dic_application.Add(name_child, value);
                        }
                    }

                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_application error", e.ToString());
            }
        }

        /// <summary>
        /// Reads the ICH contextOfUse element: its reference attribute plus item children as
        /// RULE_attribute pairs in RULE_ICH.contextOfUse.
        /// </summary>
        public static void ReadICHRule_cou(XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    RULE_ICH.contextOfUse.reference = GetAttrVaule(x_parent, "reference");
                    foreach (XElement x_child in x_parent.Elements())
                    {


                        // Children with any element name other than item are ignored.
                        if (x_child.Name.LocalName == "item")
                        {
                            RULE_attribute attr = new RULE_attribute();
                            attr.name = GetAttrVaule(x_child, "name");
                            attr.value = GetAttrVaule(x_child, "value");

                            // AddAttr keeps the first attribute for a name, so a later item with
                            // the same name is dropped.
                            AddAttr(attr, RULE_ICH.contextOfUse.dic_attrs);




                        }


                    }

                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-NodeTitle xml is not exist", "");
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_cou error", e.ToString());
            }
        }

        /// <summary>
        /// Same shape as ReadICHRule_cou but for the ICH document element, storing item pairs in
        /// RULE_ICH.document.dic_attrs.
        /// </summary>
        public static void ReadICHRule_doc(XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {


                        if (x_child.Name.LocalName == "item")
                        {
                            RULE_attribute attr = new RULE_attribute();
                            // These lines read attributes directly instead of through
                            // GetAttrVaule. An item without a name or value attribute throws here,
                            // and the catch below logs it and skips all remaining items.
                            attr.name = x_child.Attribute("name").Value;
                            attr.value = x_child.Attribute("value").Value;

                            AddAttr(attr, RULE_ICH.document.dic_attrs);




                        }


                    }

                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-ReadRule_doc is not exist", "");
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_doc error", e.ToString());
            }
        }

        /// <summary>
        /// Inserts the attribute under its name only if the name is absent, giving the first-wins
        /// rule used by the contextOfUse and document readers.
        /// </summary>
        public static void AddAttr(RULE_attribute attr, Dictionary<string, RULE_attribute> dic_attrs) {
            if (!dic_attrs.ContainsKey(attr.name))
            {
                dic_attrs.Add(attr.name, attr);

            }
        }
        /// <summary>
        /// Builds a two-way section lookup from each child's code, sectionTitle and flag
        /// attributes, into whichever pair of dictionaries the caller passes. The same code serves
        /// both the ICH block and every region.
        /// </summary>
        public static void ReadRule_section(XElement x_parent, Dictionary<string, string> dic_sectionCode, Dictionary<string, string> dic_sectionCode_value)
        {
            try
            {
                if (x_parent != null)
                {

                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string code = GetAttrVaule(x_child, "code");
                        string sectionTitle = GetAttrVaule(x_child, "sectionTitle");
                        string flag = GetAttrVaule(x_child, "flag");
                        // Every entry goes into the title-to-code table, with the first title
                        // winning. For example, an entry with sectionTitle 1.1 and code m1 stores
                        // 1.1 mapped to m1.
                        if (!dic_sectionCode.ContainsKey(sectionTitle))
                        {
                            dic_sectionCode.Add(sectionTitle, code);

                        }

                        // The reverse code-to-title table only takes entries whose flag is empty.
                        // A flagged entry, such as code m1 with flag x, can be found by title but
                        // not by code, and the first unflagged title for a code wins.
                        if (!dic_sectionCode_value.ContainsKey(code) && string.IsNullOrEmpty(flag))
                        {
                            dic_sectionCode_value.Add(code, sectionTitle);
                        }

                    }
                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-NodeTitle xml is not exist", "");
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_section error", e.ToString());
            }
        }

        /// <summary>
        /// Registers each PIDocument child as an ICH keyword whose type and code are both the code
        /// attribute, with the value attribute as its description.
        /// </summary>
        public static void ReadRule_PIDoc(XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {

                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string code = GetAttrVaule(x_child, "code");
                        string description = GetAttrVaule(x_child, "value");


                        // Because type and code are the same string, the keyword lands under one
                        // key in both of ReadRule_ICH_Keyword's tables.
                        ReadRule_ICH_Keyword(code, code, description);
                        


                    }
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_PIDoc error", e.ToString());
            }
        }
        /// <summary>
        /// Same as ReadRule_PIDoc but for language entries. They share one keyword table with PI
        /// documents and countries, so a language code equal to an earlier code from another list
        /// is not added again.
        /// </summary>
        public static void ReadRule_Lang(XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {

                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string code = GetAttrVaule(x_child, "code");
                        string description = GetAttrVaule(x_child, "value");


                       

                        ReadRule_ICH_Keyword(code, code, description);

                    }
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_Lang error", e.ToString());
            }
        }

        /// <summary>
        /// 存储国家标识映射
        /// </summary>
        public static void ReadRule_Country(XElement x_parent)
        {
            try
            {
                if (x_parent != null)
                {

                    foreach (XElement x_child in x_parent.Elements())
                    {
                        // The raw code attribute is passed through FC_STRING_FLAG.GetCountryFlag
                        // first, so the key stored in the keyword tables is that method's result
                        // rather than the attribute text.
                        string code = FC_STRING_FLAG.GetCountryFlag(GetAttrVaule(x_child, "code"));
                        string description = GetAttrVaule(x_child, "value");
                        ReadRule_ICH_Keyword(code, code, description);

                    }
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_Country error", e.ToString());
            }
        }

        /// <summary>
        /// Stores a region's nodeTitle content as raw XML text for later use rather than parsing
        /// it.
        /// </summary>
        public static void ReadRule_NodeTitle(XElement x_parent,INFO_RULE_region rule_region)
        {
            try
            {

                if (x_parent != null)
                {
                    // Each child node, whether element, text or comment, is turned into its XML
                    // string and joined with newlines. The stored text excludes the enclosing
                    // nodeTitle tag, and a repeated nodeTitle element replaces the earlier text.
                    rule_region.nodeTitle = string.Join("\n",x_parent.Nodes());
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_NodeTitle error", e.ToString());
            }
        }

        /// <summary>
        /// Copies name/value pairs into the region's dic_codeSystem. The first value for a name
        /// wins, and an unnamed child uses the empty-string key.
        /// </summary>
        public static void ReadRule_CodeSystem(XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {

                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string name_child = GetAttrVaule(x_child, "name");
                        string value = GetAttrVaule(x_child, "value");
                        
                        if (!rule_region.dic_codeSystem.ContainsKey(name_child))
                        {
                            rule_region.dic_codeSystem.Add(name_child, value);
                        }
                    }
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_CodeSystem error", e.ToString());
            }
        }

        /// <summary>
        /// ICH counterpart of ReadRule_CodeSystem, filling RULE_ICH.dic_codeSystem with the same
        /// first-wins rule.
        /// </summary>
        public static void ReadICHRule_CodeSystem(XElement x_parent)
        {
            try
            {

                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string name_child = GetAttrVaule(x_child, "name");
                        string value = GetAttrVaule(x_child, "value");

                        if (!RULE_ICH.dic_codeSystem.ContainsKey(name_child))
                        {
                            RULE_ICH.dic_codeSystem.Add(name_child, value);
                        }
                    }
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadICHRule_CodeSystem error", e.ToString());
            }
        }
        /// <summary>
        /// Maps each section attribute to its folder path attribute in RULE_ICH.dic_sectionFolder.
        /// A second path for the same section is ignored.
        /// </summary>
        public static void ReadICHRule_SectionFolder(XElement x_parent)
        {
            try
            {

                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string name_child = GetAttrVaule(x_child, "section");
                        string value = GetAttrVaule(x_child, "path");

                        if (!RULE_ICH.dic_sectionFolder.ContainsKey(name_child))
                        {
                            RULE_ICH.dic_sectionFolder.Add(name_child, value);
                        }
                    }
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadICHRule_CodeSystem error", e.ToString());
            }
        }
        /// <summary>
        /// Builds RULE_ICH.dic_filetagType keyed by the value attribute and mapping to the realm
        /// attribute. This is the reverse of the variable names, so a lookup goes from a file-tag
        /// type value to its realm.
        /// </summary>
        public static void ReadICHRule_FiletagType(XElement x_parent)
        {
            try
            {

                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        string name_child = GetAttrVaule(x_child, "realm");
                        string value = GetAttrVaule(x_child, "value");

                        // Two children with the same value but different realms keep only the
                        // first realm.
                        if (!RULE_ICH.dic_filetagType.ContainsKey(value))
                        {
                            RULE_ICH.dic_filetagType.Add(value, name_child);
                        }
                    }
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadICHRule_CodeSystem error", e.ToString());
            }
        }

        /// <summary>
        /// Stores the ICH nodeTitle element as raw XML text in RULE_ICH.nodeTitle.
        /// </summary>
        public static void ReadICHRule_NodeTitle(XElement x_parent)
        {
            try
            {

                if (x_parent != null)
                {
                    // Join receives a single string here, so it returns that string unchanged. The
                    // stored text is the element's whole XML including its own nodeTitle tags,
                    // unlike the regional reader, which keeps only the inner nodes.
                    RULE_ICH.nodeTitle = string.Join("\n",x_parent.ToString());
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadICHRule_NodeTitle error", e.ToString());
            }
        }

        /// <summary>
        /// Builds RULE_ICH.dic_sectionAttrInfo, mapping each section code to the list of attribute
        /// names declared under it. Only section children and their attr children are read.
        /// </summary>
        public static void ReadICHRule_SectionAttributes(XElement x_parent)
        {
            try
            {

                if (x_parent != null)
                {
                    foreach (XElement x_child in x_parent.Elements())
                    {
                        if (x_child.Name.LocalName == "section") {
                            // The code attribute is read directly, so a section without one
                            // throws. The catch then logs the error and stops processing the
                            // remaining sections.
                            string code = x_child.Attribute("code").Value;
                            // Section elements that repeat a code share one list, so their
                            // attribute names are appended together rather than replaced.
                            if (!RULE_ICH.dic_sectionAttrInfo.ContainsKey(code)) {
                                List<string> list = new List<string>();
                                RULE_ICH.dic_sectionAttrInfo.Add(code, list);
                            }
                            foreach (XElement x_attr in x_child.Elements())
                            {
                                if (x_attr.Name.LocalName == "attr")
                                {
                                    string name_attr = x_attr.Attribute("name").Value;
                                    // There is no Contains check on the list, so an attribute name
                                    // listed twice, in one section or across repeats, appears
                                    // twice.
                                    RULE_ICH.dic_sectionAttrInfo[code].Add(name_attr);
                                }
                            }
                                
                        }
                    }
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadICHRule_NodeTitle error", e.ToString());
            }
        }

        /// <summary>
        /// Adds one keyword to ForwardCompatibleApi.RULE_ICH, once keyed by type and once keyed by
        /// code. Each table gets its own RULE_keywordList instance with the same three values.
        /// </summary>
        public static void ReadRule_ICH_Keyword(string type, string code, string description)
        {
            try
            {
                // The first keyword for a type wins in the type table, and independently the first
                // keyword for a code wins in the code table, so the two tables can hold different
                // entries.
                if (!ForwardCompatibleApi.RULE_ICH.dic_keywordList.ContainsKey(type))
                {
                    RULE_keywordList keyword3v2 = new RULE_keywordList();
                    keyword3v2.type = type;
                    keyword3v2.code = code;
                    keyword3v2.description = description;
                    ForwardCompatibleApi.RULE_ICH.dic_keywordList.Add(type, keyword3v2);

                }

                if (!ForwardCompatibleApi.RULE_ICH.dic_keywordList_V3.ContainsKey(code))
                {
                    RULE_keywordList keyword3v2 = new RULE_keywordList();
                    keyword3v2.type = type;
                    keyword3v2.code = code;
                    keyword3v2.description = description;
                    ForwardCompatibleApi.RULE_ICH.dic_keywordList_V3.Add(code, keyword3v2);

                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_attribute error", e.ToString());
            }
        }

        /// <summary>
        /// Reads a region's keyword list into two tables, one keyed by type and one keyed by code.
        /// Each child supplies type, code, description and codeSystem attributes.
        /// </summary>
        public static void ReadRule_keyword(XElement x_parent, INFO_RULE_region rule_region)
        {
            try
            {
                if (x_parent != null)
                {
                    foreach (XElement node in x_parent.Elements())
                    {
                        string type = GetAttrVaule(node, "type");
                        string code = GetAttrVaule(node, "code");
                        string description = GetAttrVaule(node, "description");
                        string codeSystem = GetAttrVaule(node, "codeSystem");

                        // Unlike ReadRule_ICH_Keyword, one object is shared by both tables, so
                        // changing it through one table also changes the entry seen through the
                        // other.
                        RULE_keywordList keyword = new RULE_keywordList();
                        keyword.type = type;
                        keyword.code = code;
                        keyword.description = description;
                        keyword.codeSystem = codeSystem;
                        // Keys are checked separately. For example, two entries with type A and
                        // codes 1 and 2 leave only code 1 under A in the type table, but both
                        // codes present in the code table.
                        if (!rule_region.dic_keywordList.ContainsKey(type))
                        {
                            rule_region.dic_keywordList.Add(type, keyword);

                        }
                        //keyword-v3


                        if (!rule_region.dic_keywordList_V3.ContainsKey(code))
                        {
                            rule_region.dic_keywordList_V3.Add(code, keyword);

                        }
                    }
                }
                else
                {
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, ECTDSettings.region + "-NodeTitle xml is not exist", "");
                }
            }
            catch (Exception e)
            {

                DBLog.WriteLog(DBLog.LogLevel.ERROR, "ReadRule_attribute error", e.ToString());
            }
        }

        /// <summary>
        /// Returns the named attribute's text, or an empty string when the element is null or has
        /// no such attribute. Callers rely on it never returning null.
        /// </summary>
        public static string GetAttrVaule(XElement x_root, string name)
        {
            string tmp = "";
            try
            {
                if (x_root != null)
                {
                    // The attribute is looked up twice: once to test for it and once to read its
                    // value. The empty catch means any failure also yields the empty string.
                    if (x_root.Attribute(name) != null)
                    {
                        tmp = x_root.Attribute(name).Value;
                    }
                }
            }

            catch { }

            return tmp;
        }

    }
}
