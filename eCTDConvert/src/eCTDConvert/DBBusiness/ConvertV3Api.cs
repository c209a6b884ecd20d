/*
 * Turns submission unit XML into backbone-style sequence folders. Analyze_submissionUnit and its
 * helpers read each unit into INFO_ objects and fill the shared ECTDInfo lookups. SaveBackboneXml
 * then writes, for each unit, the regional M1 XML, index.xml with its md5 text file and any study
 * tagging files, copies the util folder and deletes the unit's own XML and sha256 file. Sections
 * come from the ICH and region rule templates, built as INFO_TreeNode trees; each context of use
 * is matched to a node by a section key, and only nodes that received leaves are written. All
 * state is static: RULE_region must be set before any builder runs, and the shared dictionaries
 * keep the first entry per key for the life of the process.
 */
using eCTDConvert.DBCommon;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace eCTDConvert.DBBusiness
{
    /// <summary>
    /// Static-only converter. Every member shares the rule objects and dictionaries declared below,
    /// so two conversions in one process would read and fill the same state.
    /// </summary>
    internal class ConvertV3Api
    {
        private const string SECTION_FLAG_32S = "m3-2-s-";
        private const string SECTION_FLAG_SUBSTANCE = "substance-1";
        private const string SECTION_FLAG_MANUFACURER = "manufacturer-1";
        private const string SECTION_FLAG_32P4 = "m3-2-p-4";
        private const string SECTION_FLAG_EXCIPIENT = "excipient-1";
        private const string SECTION_FLAG_32P = "m3-2-p-";
        private const string SECTION_FLAG_PRODUCT = "product-1";
        private const string SECTION_FLAG_32A3 = "m3-2-a-3";
        private const string SECTION_FLAG_NAME = "name-1";
        private const string SECTION_FLAG_535 = "m5-3-5-";
        private const string SECTION_FLAG_INDICATION = "indication-1";

        /// <summary>
        /// XLink namespace used for every href attribute on leaves written to index.xml and the
        /// regional file.
        /// </summary>
        static XNamespace xlinkNs = "http://www.w3c.org/1999/xlink";
        /// <summary>
        /// The reserved xml namespace, used to write xml:lang on leaves and on the regional root
        /// element.
        /// </summary>
        static XNamespace xmlNs = XNamespace.Xml;
        /// <summary>
        /// Rule set for the current region. It stays null until SetRegionRule finds a matching
        /// rule, and SaveBackboneXml does nothing while it is null. Every builder method
        /// dereferences it.
        /// </summary>
        static INFO_RULE_region RULE_region = null;

        /// <summary>
        /// Read once by the static initializer when the class is first used, so it holds whatever
        /// ForwardCompatibleInfo.RULE_ICH referred to at that moment.
        /// </summary>
        public static INFO_RULE_ICH RULE_ICH = ForwardCompatibleInfo.RULE_ICH;
        /// <summary>
        /// Tree nodes whose section carries attributes, keyed by node name. AddTreeNode fills it,
        /// keeps the first node per name and never clears it. GetTreeNodeKey reads it to decide
        /// whether a key gets attribute suffixes.
        /// </summary>
        public static Dictionary<string, INFO_TreeNode> dic_sectionAttrNode = new Dictionary<string, INFO_TreeNode>();

        /// <summary>
        /// Form-type keyword codes whose leaves AddMetadata_US places inside an application's
        /// submission-information rather than in the forms section.
        /// </summary>
        private static List<string> metadataForm = new List<string> { "us_form_type_1", "us_form_type_2", "us_form_type_4" };

        #region convert api
        /// <summary>
        /// Entry point. It loads the rules, parses each unit file, then writes output for all
        /// parsed units in one SaveBackboneXml call. A unit whose file fails to load or parse, or
        /// whose root comes back null, is skipped without a message. indexList is passed through,
        /// so units whose path is already listed get no new index or regional file. The logged
        /// count is the number of input files, not the number of units converted.
        /// </summary>
        public static void VersionConvert(string path, List<string> unitList, List<string> indexList)
        {
            try
            {
                List<INFO_submissionUnit> list_unit = new List<INFO_submissionUnit>();
                // Rules must be loaded before analysis, because parsing and the later builders
                // read the ICH and region rule objects.
                ForwardCompatibleInfo.ReadRule();
                for (int i = 0; i < unitList.Count; i++)
                {
                    try
                    {
                        XElement x_root = CommonApi.GetXDocumentRoot(unitList[i]);
                        if (x_root != null)
                        {
                            INFO_submissionUnit submissionUnit = new INFO_submissionUnit();
                            // unitPath records the folder that holds the unit file.
                            submissionUnit.unitPath = Path.GetDirectoryName(unitList[i]);
                            // Analysis also fills the shared ECTDInfo lookups for documents,
                            // contexts of use and keyword definitions. GetLeaf and
                            // AnalyzeCouKeyword read these later.
                            Analyze_submissionUnit(x_root, submissionUnit);
                            list_unit.Add(submissionUnit);
                        }
                    }
                    catch
                    { }
                }
                SaveBackboneXml(list_unit, indexList);
                DBLog.WriteLog(DBLog.LogLevel.INFO, "Converted files [" + unitList.Count.ToString() + "]", path);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "VersionConvert error", ex.ToString());
            }
        }


        /// <summary>
        /// Writes output for every parsed unit, then tidies all of them. An empty list, or a region
        /// with no matching rule, leaves the disk untouched.
        /// </summary>
        public static void SaveBackboneXml(List<INFO_submissionUnit> list_unit, List<string> indexList)
        {
            try
            {
                if (list_unit.Count > 0)
                {
                    // Resolves RULE_region from the current region setting; every builder method
                    // below needs it.
                    SetRegionRule();
                    if (RULE_region != null)
                    {
                        for (int i = 0; i < list_unit.Count; i++)
                        {
                            string indexPath = list_unit[i].path;
                            // A unit whose path already appears in indexList is not regenerated,
                            // but it still goes through CopyUtil_DelUnit below.
                            if (!indexList.Contains(indexPath))
                            {
                                // Order matters. CreateRegionalXml moves M1 content into the
                                // regional folder, writes the regional XML and stores its checksum
                                // in md5. CreateIndexXml then writes that checksum on the M1 leaf.
                                CreateRegionalXml(list_unit[i]);
                                CreateIndexXml(list_unit[i]);
                            }
                        }
                        // Runs only after generation has been attempted for every unit, so unit
                        // files are removed after all units have been processed.
                        CopyUtil_DelUnit(list_unit);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SaveBackboneXml error", ex.ToString());
            }
        }

        /// <summary>
        /// Copies the region's util folder from beside the running assembly into each unit folder,
        /// then, if the unit's index.xml was written, deletes that unit's submissionunit.xml and
        /// sha256.txt. A util folder that already exists in the unit is left as it is, not merged. A
        /// missing source folder only skips the copy. Any exception stops processing of the
        /// remaining units and is logged.
        /// </summary>
        public static void CopyUtil_DelUnit(List<INFO_submissionUnit> list_unit)
        {
            try
            {
                // The source is util/R next to the executing assembly, where R is the current
                // region setting.
                string sourceDir = CommonApi.GetCombineFullPath(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "util/" + ECTDSettings.region);

                if (list_unit.Count > 0)
                {
                    for (int i = 0; i < list_unit.Count; i++)
                    {
                        string destPath = CommonApi.GetCombineFullPath(list_unit[i].path, "util");
                        if (Directory.Exists(sourceDir))
                        {
                            // Copying only when the destination is absent keeps any util content
                            // already present in the unit.
                            if (!Directory.Exists(destPath))
                            {
                                CopyDirectory(sourceDir, destPath, true);
                            }                            
                        }
                        
                        string unitPath = CommonApi.GetCombineFullPath(list_unit[i].path, "submissionunit.xml");
                        string unitCheckPath = CommonApi.GetCombineFullPath(list_unit[i].path, "sha256.txt");
                        // A unit whose index.xml was not written keeps its files.
                        if (!File.Exists(CommonApi.GetCombineFullPath(list_unit[i].path, "index.xml")))
                        {
                            continue;
                        }
                        if (File.Exists(unitPath))
                        {
                            File.Delete(unitPath);
                        }
                        if (File.Exists(unitCheckPath))
                        {
                            File.Delete(unitCheckPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CopyUtil_DelUnit error", ex.ToString());
            }
        }

        /// <summary>
        /// Copies the files of sourceDir into destinationDir and, when recursive is true, descends
        /// into its subfolders. Any exception ends that level without a message, so a failure can
        /// leave a partial copy.
        /// </summary>
        static void CopyDirectory(string sourceDir, string destinationDir, bool recursive)
        {
            try
            {
                // Get information about the source directory
                var dir = new DirectoryInfo(sourceDir);

                // Create the destination directory
                Directory.CreateDirectory(destinationDir);

                // Get the files in the source directory and copy to the destination directory
                foreach (FileInfo file in dir.GetFiles())
                {
                    // Files of the same name in the destination are overwritten.
                    string targetFilePath = Path.Combine(destinationDir, file.Name);
                    file.CopyTo(targetFilePath, true);
                }

                // If recursive is true, copy the subdirectories
                if (recursive)
                {
                    // Each subfolder is copied into a same-named folder under the destination.
                    foreach (DirectoryInfo subDir in dir.GetDirectories())
                    {
                        string newDestinationDir = Path.Combine(destinationDir, subDir.Name);
                        CopyDirectory(subDir.FullName, newDestinationDir, true);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Finds the rule for the current region by reflection. The region setting is upper-cased
        /// and prefixed with REGION_. The public static field of that name on
        /// REGION_ROOT_XMlElLEMENT is read as a string, and that string keys
        /// ForwardCompatibleInfo.dic_regionRule. When the field or the rule is absent, RULE_region
        /// keeps its previous value.
        /// </summary>
        public static void SetRegionRule()
        {
            string regionValueName = "REGION_" + ECTDSettings.region.ToUpper();
            FieldInfo regionField = typeof(REGION_ROOT_XMlElLEMENT).GetField(regionValueName, BindingFlags.Public | BindingFlags.Static);

            if (regionField != null)
            {
                string regionValue = regionField.GetValue(null) as string;
                if (ForwardCompatibleInfo.dic_regionRule.ContainsKey(regionValue))
                {
                    RULE_region = ForwardCompatibleInfo.dic_regionRule[regionValue];
                }
            }
        }

        /// <summary>
        /// Builds index.xml for one unit: a DTD and stylesheet header, the ectd root, an M1 leaf
        /// pointing at the regional XML written earlier, and the ICH module sections filled from
        /// the unit's ICH contexts of use. The module skeleton comes from the RULE_ICH.nodeTitle
        /// template. AnalyzeCouKeyword expands that skeleton with attribute-specific section copies
        /// and collects study groups. Each context of use is then hung as a leaf on the node
        /// matching its key, and STF leaves are added per study. Only sections that received
        /// something are written, and the index checksum is saved to index-md5.txt.
        /// </summary>
        public static void CreateIndexXml(INFO_submissionUnit submissionUnit)
        {
            try
            {
                // The DTD and stylesheet are referenced by paths under util, which
                // CopyUtil_DelUnit fills from the installation folder.
                XDocumentType dtdInfo = new XDocumentType("ectd:ectd", null, "util/dtd/ich-ectd-3-2.dtd", null);
                XDocument xdoc = new XDocument(new XDeclaration("1.0", "UTF-8", null), dtdInfo);
                xdoc.Add(new XProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"util/style/ectd-2-0.xsl\""));
                XNamespace xmlns = RULE_ICH.index_namespace_value;

                // The root declares the ectd and xlink prefixes. Child elements are created
                // without a namespace by GetXmlnsXElement, so only the root is
                // namespace-qualified.
                XElement ectd_node = new XElement(xmlns + "ectd", new XAttribute(XNamespace.Xmlns + "ectd", xmlns), new XAttribute(XNamespace.Xmlns + "xlink", "http://www.w3c.org/1999/xlink"), new XAttribute("dtd-version", "3.2"));
                xdoc.Add(ectd_node);
                XElement m1_node = GetXmlnsXElement(xmlns, "m1-administrative-information-and-prescribing-information");

                ectd_node.Add(m1_node);

                // The M1 leaf gets a fresh GUID-based ID; GetV3ID prefixes it with ID_ because a
                // GUID has no '#'. The checksum is the one CreateRegionalXml stored in
                // submissionUnit.md5. The href is the regional XML path with backslashes turned
                // into slashes.
                XElement m1_leaf = new XElement("leaf",
                    new XAttribute("ID", GetV3ID(Guid.NewGuid().ToString())),
                    new XAttribute("checksum", submissionUnit.md5),
                    new XAttribute("checksum-type", "md5"),
                    new XAttribute("operation", "new"),
                    new XAttribute(xlinkNs + "href", ConvertHrefPath(RULE_region.GetM1ReionPath())),
                    new XElement("title", "US Module 1 XML File " + submissionUnit.primaryApplication.sequenceNumber + " submission")
                );
                m1_node.Add(m1_leaf);

                // Only ICH contexts of use go into the index; regional ones are written by
                // AddRegionLeaf. With none, or with no template, the index holds just the M1
                // section.
                List<INFO_contextOfUse> list_cou = submissionUnit.GetICHCou();

                if (list_cou.Count > 0 && !string.IsNullOrEmpty(RULE_ICH.nodeTitle))
                {
                    Dictionary<string, INFO_TreeNode> dic_treeNode = new Dictionary<string, INFO_TreeNode>();
                    List<INFO_TreeNode> unTreeNode = new List<INFO_TreeNode>();
                    Dictionary<string, INFO_STF_V3> dic_stf = new Dictionary<string, INFO_STF_V3>();
                    // The template's root element only wraps the modules. Each of its direct
                    // children becomes its own top-level tree, written straight under the ectd
                    // element.
                    XElement x_root = XElement.Parse(RULE_ICH.nodeTitle);

                    Dictionary<string, XElement> dic_nodeExtension = new Dictionary<string, XElement>();
                    foreach (XElement x_node in x_root.Elements())
                    {
                        INFO_TreeNode treeNode = new INFO_TreeNode();
                        // AddTreeNode names each tree after its template element and registers
                        // every descendant in dic_treeNode by element name.
                        AddTreeNode(treeNode, x_node, dic_treeNode, new List<string>());
                        unTreeNode.Add(treeNode);
                    }

                    // This must run before any keys are looked up. It resolves keyword
                    // definitions, fills each context of use's section attributes, adds
                    // attribute-specific copies of template nodes to dic_treeNode, and groups
                    // study documents into dic_stf.
                    AnalyzeCouKeyword(list_cou, dic_treeNode, dic_stf);

                    foreach (INFO_contextOfUse cou in list_cou)
                    {
                        // The key is the leaf section name, plus sorted #name=value suffixes when
                        // that section has attributes. A context of use whose key has no node is
                        // left out of the index.
                        string key = GetTreeNodeKey(cou);
                        if (!string.IsNullOrEmpty(key))
                        {
                            if (dic_treeNode.ContainsKey(key))
                            {
                                INFO_TreeNode node = dic_treeNode[key];
                                if (node != null)
                                {
                                    XElement leaf_node = GetLeaf(xmlns, submissionUnit, cou, "en");
                                    if (leaf_node != null)
                                    {
                                        // A context of use with an extension title (a study or
                                        // group title, depending on region) is wrapped in a
                                        // node-extension element titled with nodeExtensionTitle.
                                        // That wrapper is then placed on the node.
                                        if (cou.HasNodeExtension)
                                        {
                                            XElement nodeExtension = GetNodeExtension(xmlns, cou.nodeExtensionTitle);
                                            string nodeExtensionKey = key + "#" + cou.nodeExtensionTitle;
                                            if (dic_nodeExtension.ContainsKey(nodeExtensionKey))
                                            {
                                                nodeExtension = dic_nodeExtension[nodeExtensionKey];
                                            }
                                            else
                                            {
                                                dic_nodeExtension.Add(nodeExtensionKey, nodeExtension);
                                                node.AddXElement(nodeExtension);
                                            }
                                            nodeExtension.Add(leaf_node);
                                        }
                                        else
                                        {
                                            node.AddXElement(leaf_node);
                                        }
                                    }
                                    // Marking the node makes it and all its ancestors appear in
                                    // CreateNodetitle's output.
                                    SetTreeNodeVisable(node);
                                }
                            }
                        }
                    }

                    // A study tagging file is produced only for a study whose section key found a
                    // node. GetSTF writes the STF file itself as well as returning its leaf.
                    foreach (INFO_STF_V3 stf in dic_stf.Values)
                    {
                        if (!string.IsNullOrEmpty(stf.sectionName))
                        {
                            if (dic_treeNode.ContainsKey(stf.sectionName))
                            {
                                INFO_TreeNode node = dic_treeNode[stf.sectionName];
                                if (node != null)
                                {
                                    XElement stf_node = GetSTF(xmlns, submissionUnit, stf);
                                    if (stf_node != null)
                                    {
                                        node.AddXElement(stf_node);
                                    }
                                    SetTreeNodeVisable(node);
                                }
                            }
                        }
                    }

                    // Trees are written in template order. Sections with no leaf below them are
                    // dropped by CreateNodetitle.
                    foreach (INFO_TreeNode node in unTreeNode)
                    {
                        XElement CreateNode = CreateNodetitle(node);
                        ectd_node.Add(CreateNode);
                    }
                }


                // index.xml is written at the root of the unit folder; the leaf hrefs built by
                // GetLeaf are relative to that location.
                string xmlPath = CommonApi.GetCombineFullPath(submissionUnit.path, "index.xml");
                SaveXml(xdoc, xmlPath);
                // The checksum of the saved index goes into index-md5.txt next to it. If saving
                // failed, SaveXml only logged the failure, and this step reads whatever file is at
                // that path.
                string xmlfilemd5 = CheckSum.GetFileCheckSum(xmlPath, false);
                string indexMd5Path = CommonApi.GetCombineFullPath(submissionUnit.path, "index-md5.txt");
                CommonApi.SaveTxt(xmlfilemd5, indexMd5Path);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateIndexXml error", ex.ToString());
            }
        }

        /// <summary>
        /// Recursively mirrors the template's elements as INFO_TreeNode children under parentNode,
        /// using each element name as both key and name. A child's list_attr holds the attribute
        /// names inherited from its ancestors plus its own from RULE_ICH.dic_sectionAttrInfo. Its
        /// show_attr holds only its own, and those are the attributes CreateNodetitle writes. Nodes
        /// with any attribute are recorded in the static dic_sectionAttrNode. Only the first node
        /// per element name enters dic_treeNode or dic_sectionAttrNode, so a repeated name in a
        /// template resolves to its first occurrence.
        /// </summary>
        static void AddTreeNode(INFO_TreeNode parentNode, XElement x_root, Dictionary<string, INFO_TreeNode> dic_treeNode, List<string> parentAttr)
        {
            try
            {
                // Only an unnamed tree root takes the name of the element passed in. Deeper nodes
                // are named as they are created below.
                if (string.IsNullOrEmpty(parentNode.name))
                {
                    parentNode.key = x_root.Name.ToString();
                    parentNode.name = parentNode.key;
                }

                foreach (XElement x_node in x_root.Elements())
                {
                    INFO_TreeNode treeNode = new INFO_TreeNode();
                    treeNode.key = x_node.Name.ToString();
                    treeNode.name = treeNode.key;
                    parentNode.AddNode(treeNode);

                    if (!dic_treeNode.ContainsKey(treeNode.key))
                    {
                        dic_treeNode.Add(treeNode.key, treeNode);
                    }

                    // Copied so that each sibling and its subtree extend their own list rather
                    // than the parent's.
                    List<string> list_attr = parentAttr.ToList();

                    if (RULE_ICH.dic_sectionAttrInfo.ContainsKey(treeNode.name))
                    {
                        // For example, a parent with [a] and a node whose own attributes are [a,
                        // b] give the node list_attr [a, b] and show_attr [a, b]. A child of that
                        // node with no attributes of its own gets list_attr [a, b] and no
                        // show_attr.
                        List<string> attr = RULE_ICH.dic_sectionAttrInfo[treeNode.name].ToList();
                        for (int i = 0; i < attr.Count; i++)
                        {
                            if (!list_attr.Contains(attr[i]))
                            {
                                list_attr.Add(attr[i]);
                            }
                        }
                        treeNode.show_attr = attr;
                    }

                    if (list_attr.Count > 0)
                    {
                        treeNode.list_attr = list_attr;
                    
                        if (!dic_sectionAttrNode.ContainsKey(treeNode.name))
                        {
                            dic_sectionAttrNode.Add(treeNode.name, treeNode);
                        }
                    }

                    if (x_node.HasElements)
                    {
                        AddTreeNode(treeNode, x_node, dic_treeNode, list_attr);
                    }
                }
            }
            catch
            { }
        }



        /// <summary>
        /// Moves everything directly inside the unit's m1 folder, except the regional folder
        /// itself, into the folder named by RULE_region.regional_path. Nothing is created when m1
        /// is empty or holds only that regional folder. A move that throws, for instance because
        /// the target already exists, ends the method without a message. The remaining items then
        /// stay where they were.
        /// </summary>
        public static void CreateAndCopyM1File(string path)
        {
            try
            {
                string m1_path = CommonApi.GetCombineFullPath(path, "m1");
                if (Directory.Exists(m1_path))
                {
                    string m1_new_childPath = CommonApi.GetCombineFullPath(path, RULE_region.regional_path);
                    List<string> list_path = new List<string>();
                    foreach (string path_item in Directory.GetDirectories(m1_path))
                    {
                        // The comparison ignores case, so the regional folder is recognised and
                        // not moved into itself.
                        if (!path_item.Equals(m1_new_childPath, StringComparison.OrdinalIgnoreCase))
                        {
                            list_path.Add(path_item);
                        }
                    }
                    string[] filePath = Directory.GetFiles(m1_path);
                    // With nothing to move, the method returns before creating the regional
                    // folder.
                    if (list_path.Count == 0 && filePath.Length == 0)
                    {
                        return;
                    }



                    Directory.CreateDirectory(m1_new_childPath);
                    foreach (string path_item in list_path)
                    {
                        string path_item_newPath = Path.Combine(m1_new_childPath, Path.GetFileName(path_item));
                        Directory.Move(path_item, path_item_newPath);
                    }
                    foreach (string filePath_item in filePath)
                    {
                        string file_item_newPath = Path.Combine(m1_new_childPath, Path.GetFileName(filePath_item));
                        File.Move(filePath_item, file_item_newPath);
                        // Each moved file is logged to the console; folders are moved without a
                        // message.
                        Console.WriteLine("已移动文件: " + filePath_item + " -> " + file_item_newPath);
                    }
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Writes the region's M1 XML for one unit. It first relocates M1 files, then builds a
        /// document with the region's DTD, optional stylesheet and root element, and adds metadata
        /// and then leaves. The file is saved at RULE_region.GetM1ReionPath() under the unit
        /// folder, and its checksum is stored in submissionUnit.md5 for CreateIndexXml. If anything
        /// throws, md5 keeps its previous value.
        /// </summary>
        public static void CreateRegionalXml(INFO_submissionUnit submissionUnit)
        {
            try
            {
                CreateAndCopyM1File(submissionUnit.path);
                // The DTD name and system id come from the region rule. The stylesheet instruction
                // is added only when the rule names one.
                XDocumentType dtdInfo = new XDocumentType(RULE_region.regional_docType_name, null, RULE_region.regional_docType_id, null);
                XDocument xdoc = new XDocument(new XDeclaration("1.0", "UTF-8", null), dtdInfo);
                if (!string.IsNullOrEmpty(RULE_region.regional_xsl))
                {
                    xdoc.Add(new XProcessingInstruction("xml-stylesheet", "type=\"text/xsl\" href=\"" + RULE_region.regional_xsl + "\""));
                }

                XNamespace xmlns = RULE_region.regional_namespace_value;
                // The root element's name, namespace prefix, DTD version and xml:lang value all
                // come from the region rule.
                XElement ectd_node = new XElement(xmlns + RULE_region.regional_namespace_flag_2, new XAttribute(XNamespace.Xmlns + RULE_region.regional_namespace_flag, xmlns), new XAttribute(XNamespace.Xmlns + "xlink", xlinkNs), new XAttribute("dtd-version", RULE_region.regional_version), new XAttribute(xmlNs + "lang", RULE_region.regional_namespace_flag_lang));

                xdoc.Add(ectd_node);

                // Metadata must come before leaves. For the US, AddMetadata records in
                // list_metadaCou the form documents it has already placed, and AddRegionLeaf_US
                // then skips those.
                AddMetadata(xmlns, ectd_node, submissionUnit);
                AddRegionLeaf(xmlns, ectd_node, submissionUnit);

                // GetM1ReionPath is relative to the unit folder. The same path is used, with
                // forward slashes, as the M1 leaf's href in index.xml.
                string regionalPath = CommonApi.GetCombineFullPath(submissionUnit.path, RULE_region.GetM1ReionPath());
                SaveXml(xdoc, regionalPath);
                // CreateIndexXml puts this checksum on the M1 leaf, so index.xml must be built
                // after this method runs.
                submissionUnit.md5 = CheckSum.GetFileCheckSum(regionalPath, false);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateIndexXml error", ex.ToString());
            }
        }


        /// <summary>
        /// Adds the regional section tree under the regional root. Unlike the index, the whole
        /// template, including its root element, becomes one tree. AnalyzeCouKeyword runs with a
        /// throwaway STF dictionary, so regional contexts of use never produce study tagging files.
        /// Leaves are placed by the US or EU routine. For any other region nothing is placed: the
        /// tree stays invisible, CreateNodetitle returns null, and adding null leaves the root
        /// unchanged.
        /// </summary>
        static void AddRegionLeaf(XNamespace xmlns, XElement node_root, INFO_submissionUnit submissionUnit)
        {
            try
            {
                List<INFO_contextOfUse> list_cou = submissionUnit.GetRegionCou();

                if (list_cou.Count > 0 && !string.IsNullOrEmpty(RULE_region.nodeTitle))
                {
                    Dictionary<string, INFO_TreeNode> dic_treeNode = new Dictionary<string, INFO_TreeNode>();

                    INFO_TreeNode treeNode = new INFO_TreeNode();
                    // The template is parsed again on every call, so each unit gets fresh tree
                    // nodes. The static dic_sectionAttrNode, however, keeps the nodes from the
                    // first tree built for each name.
                    XElement x_root = XElement.Parse(RULE_region.nodeTitle);

                    AddTreeNode(treeNode, x_root, dic_treeNode, new List<string>());

                    AnalyzeCouKeyword(list_cou, dic_treeNode, new Dictionary<string, INFO_STF_V3>());

                    switch (ECTDSettings.region)
                    {
                        case RegionType.US:
                            AddRegionLeaf_US(xmlns, submissionUnit, dic_treeNode, list_cou);
                            break;
                        case RegionType.EU:
                            AddRegionLeaf_EU(xmlns, submissionUnit, dic_treeNode, list_cou);
                            break;
                    }


                    XElement CreateNode = CreateNodetitle(treeNode);
                    node_root.Add(CreateNode);
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Places each regional context of use on its section node. Under m1-1-forms, a context
        /// already emitted as application metadata is skipped. One with a us_form_type keyword that
        /// maps to a form type is wrapped in a form element carrying form-type. Otherwise,
        /// including when the mapping is empty, the plain leaf goes on the node.
        /// </summary>
        static void AddRegionLeaf_US(XNamespace xmlns, INFO_submissionUnit submissionUnit, Dictionary<string, INFO_TreeNode> dic_treeNode, List<INFO_contextOfUse> list_cou)
        {
            try
            {
                foreach (INFO_contextOfUse cou in list_cou)
                {
                    string key = GetTreeNodeKey(cou);
                    if (!string.IsNullOrEmpty(key))
                    {
                        if (dic_treeNode.ContainsKey(key))
                        {
                            INFO_TreeNode node = dic_treeNode[key];
                            if (node != null)
                            {
                                XElement leaf_node = GetLeaf(xmlns, submissionUnit, cou, "en");
                                if (leaf_node != null)
                                {
                                    if (key == "m1-1-forms")
                                    {
                                        if (submissionUnit.list_metadaCou.Contains(cou.id))
                                        {
                                            // The skip happens before the node is marked visible.
                                            // A forms section whose only entries went to metadata
                                            // is therefore not written.
                                            continue;
                                        }

                                        // Only the first keyword whose code contains us_form_type
                                        // decides the form type.
                                        INFO_keyword keyword = cou.keyword_s.FirstOrDefault(k => k.code.Contains("us_form_type"));
                                        if (keyword != null)
                                        {
                                            // GetKeywordCode_V3 maps the keyword code through the
                                            // region rule; an empty result means there is no form
                                            // wrapper.
                                            string formType = RULE_region.GetKeywordCode_V3(keyword.code);
                                            if (!string.IsNullOrEmpty(formType))
                                            {
                                                XElement form_node = new XElement("form", new XAttribute("form-type", formType));
                                                form_node.Add(leaf_node);
                                                node.AddXElement(form_node);
                                                SetTreeNodeVisable(node);
                                                continue;
                                            }
                                        }
                                    }
                                    node.AddXElement(leaf_node);
                                }
                                SetTreeNodeVisable(node);
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Places each regional context of use, choosing the wrapper from what its keywords set. A
        /// PI document type gives a pi-doc element with type, optional xml:lang and optional
        /// country. Otherwise a country gives a specific element with that country. Otherwise a
        /// node extension title gives a node-extension element. Otherwise the leaf goes on the node
        /// directly.
        /// </summary>
        static void AddRegionLeaf_EU(XNamespace xmlns, INFO_submissionUnit submissionUnit, Dictionary<string, INFO_TreeNode> dic_treeNode, List<INFO_contextOfUse> list_cou)
        {
            try
            {
                Dictionary<string, XElement> dic_nodeExtension = new Dictionary<string, XElement>();
                foreach (INFO_contextOfUse cou in list_cou)
                {
                    string key = GetTreeNodeKey(cou);
                    if (!string.IsNullOrEmpty(key))
                    {
                        if (dic_treeNode.ContainsKey(key))
                        {
                            INFO_TreeNode node = dic_treeNode[key];
                            if (node != null)
                            {
                                XElement leaf_node = GetLeaf(xmlns, submissionUnit, cou, "text");
                                if (leaf_node != null)
                                {
                                    if (cou.HasPIDocType)
                                    {
                                        XElement form_node = new XElement("pi-doc");
                                        // Country and language codes are mapped through the region
                                        // rule. An empty mapping leaves the matching attribute
                                        // off, while type is always written.
                                        string country = RULE_region.GetKeywordCode_V3(cou.Country.code);
                                        string language = RULE_region.GetKeywordCode_V3(cou.Lauguage.code);

                                        form_node.Add(new XAttribute("type", RULE_region.GetKeywordCode_V3(cou.PIDocType.code)));

                                        if (!string.IsNullOrEmpty(language))
                                        {
                                            // This is the same URI as XNamespace.Xml, so the
                                            // attribute is written as xml:lang.
                                            XNamespace _xmlns = "http://www.w3.org/XML/1998/namespace";
                                            form_node.Add(new XAttribute(_xmlns + "lang", language));
                                        }
                                        if (!string.IsNullOrEmpty(country))
                                        {
                                            form_node.Add(new XAttribute("country", country));
                                        }
                                        form_node.Add(leaf_node);

                                        node.AddXElement(form_node);
                                    }
                                    else if (cou.HasCountry)
                                    {
                                        XElement form_node = new XElement("specific", new XAttribute("country", RULE_region.GetKeywordCode_V3(cou.Country.code)));

                                        form_node.Add(leaf_node);
                                        node.AddXElement(form_node);
                                    }
                                    else if (cou.HasNodeExtension)
                                    {
                                        XElement nodeExtension = GetNodeExtension(xmlns, cou.nodeExtensionTitle);
                                        string nodeExtensionKey = key + "#" + cou.nodeExtensionTitle;
                                        if (dic_nodeExtension.ContainsKey(nodeExtensionKey))
                                        {
                                            nodeExtension = dic_nodeExtension[nodeExtensionKey];
                                        }
                                        else
                                        {
                                            dic_nodeExtension.Add(nodeExtensionKey, nodeExtension);
                                            node.AddXElement(nodeExtension);
                                        }
                                        nodeExtension.Add(leaf_node);
                                    }
                                    else
                                    {
                                        node.AddXElement(leaf_node);
                                    }
                                }
                                SetTreeNodeVisable(node);
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Turns a tree node into XML recursively. Only visible, named nodes are emitted, with
        /// those dic_attr entries that are listed in show_attr, then child sections in order, then
        /// the node's own leaves or wrappers. Invisible nodes, and any exception, give null, which
        /// callers skip. A section is therefore written when SetTreeNodeVisable has reached it from
        /// some leaf below.
        /// </summary>
        static XElement CreateNodetitle(INFO_TreeNode node)
        {
            try
            {
                if (node != null && node.visable && !string.IsNullOrEmpty(node.name))
                {
                    XElement x_node = new XElement(node.name);

                    // Attribute values are the display names SetNodeSectionAttr stored. For
                    // example, dic_attr {a: X} with show_attr [a] gives the element the attribute
                    // a="X".
                    foreach (KeyValuePair<string, string> attr in node.dic_attr.ToList())
                    {
                        if (node.show_attr.Contains(attr.Key))
                        {
                            x_node.Add(new XAttribute(attr.Key, attr.Value));
                        }
                    }

                    if (node.childNodes != null)
                    {
                        foreach (INFO_TreeNode cNode in node.childNodes)
                        {
                            XElement CreateNode = CreateNodetitle(cNode);
                            if (CreateNode != null)
                            {
                                x_node.Add(CreateNode);
                            }
                        }
                    }
                    foreach (XElement element in node.list_element)
                    {
                        if (element != null)
                        {
                            x_node.Add(element);
                        }
                    }
                    return x_node;
                }
            }
            catch
            { }
            return null;
        }

        /// <summary>
        /// Builds the lookup key for a context of use: the region rule's leaf section name for its
        /// code. If that section is in dic_sectionAttrNode, each section attribute is appended in
        /// key order as #name=displayName. For example, section n with attributes b=Y and a=X gives
        /// n#a=X#b=Y. A leaf finds its node only when this key equals the one SetNodeSectionAttr
        /// gave the attribute copy.
        /// </summary>
        static string GetTreeNodeKey(INFO_contextOfUse cou)
        {
            string leafSection = RULE_region.GetLeafSectionName(cou.code);
            if (dic_sectionAttrNode.ContainsKey(leafSection))
            {
                List<KeyValuePair<string, INFO_keyword>> list = cou.dic_SectionAttr.OrderBy(kv => kv.Key).ToList();
                foreach (KeyValuePair<string, INFO_keyword> kv in list)
                {
                    leafSection += "#" + kv.Key + "=" + kv.Value.displayName;
                }
            }
            return leafSection;
        }

        /// <summary>
        /// Builds the same key format as GetTreeNodeKey, from a node name and an attribute set.
        /// SetNodeSectionAttr uses it to key attribute-specific copies of a section.
        /// </summary>
        static string GetTreeNodeSectionKey(string name, Dictionary<string, INFO_keyword> dic_attr)
        {
            string leafSection = name;
            if (dic_sectionAttrNode.ContainsKey(leafSection))
            {
                List<KeyValuePair<string, INFO_keyword>> list = dic_attr.OrderBy(kv => kv.Key).ToList();
                foreach (KeyValuePair<string, INFO_keyword> kv in list)
                {
                    leafSection += "#" + kv.Key + "=" + kv.Value.displayName;
                }
            }
            return leafSection;
        }

        /// <summary>
        /// Marks a node and every ancestor visible, following parentNode until null. Placing a leaf
        /// deep in the tree therefore brings its whole path into the output.
        /// </summary>
        static void SetTreeNodeVisable(INFO_TreeNode node)
        {
            if (node != null)
            {
                node.visable = true;
                SetTreeNodeVisable(node.parentNode);
            }
        }

        /// <summary>
        /// href values use forward slashes; a backslash-separated path such as x\y.pdf becomes
        /// x/y.pdf.
        /// </summary>
        public static string ConvertHrefPath(string path)
        {
            return path.Replace('\\', '/');
        }

        /// <summary>
        /// Creates the target folder first. A failure is logged with the path only and not
        /// rethrown, so callers continue as if the file had been saved.
        /// </summary>
        static void SaveXml(XDocument xdoc, string xmlPath)
        {
            try
            {
                if (xdoc != null)
                {
                    CommonApi.CreateDirectoryNotExistByFile(xmlPath);
                    xdoc.Save(xmlPath);
                }
            }
            catch (Exception)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SaveXml error", xmlPath);
            }
        }
        /// <summary>
        /// Maps a context of use's status to the leaf operation. suspended gives delete. active
        /// gives replace only when a modified-file reference exists. append gives append.
        /// Everything else, including active without a lifecycle, gives new.
        /// </summary>
        static string GetLeafOperation(string statusCode, bool hasLifecycle)
        {
            if (statusCode == "suspended")
            {
                return "delete";
            }
            else if (statusCode == "active" && hasLifecycle)
            {
                return "replace";
            }
            else if (statusCode == "append")
            {
                return "append";
            }
            else
            {
                return "new";
            }
        }
        /// <summary>
        /// For section codes without ich_, returns the document path relative to the regional M1
        /// XML. It builds two absolute URIs under the unit folder, lets MakeRelativeUri compute the
        /// difference, and unescapes the result back to plain text. ICH documents keep their path
        /// unchanged. The unit path must be absolute, or the Uri constructor throws.
        /// </summary>
        static string GetDocHref(string sectionCode, string documentPath, string submissionunitPath)
        {
            if (!sectionCode.Contains("ich_"))
            {

                Uri b_uri = new Uri(Path.Combine(submissionunitPath, documentPath));
                Uri a_uri = new Uri(Path.Combine(submissionunitPath, RULE_region.GetM1ReionPath()));
                Uri relativeUri = a_uri.MakeRelativeUri(b_uri);
                return Uri.UnescapeDataString(relativeUri.ToString());
            }
            else
            {
                return documentPath;
            }
        }

        /// <summary>
        /// Writes the study tagging file for one study and returns the index leaf pointing at it.
        /// The leaf has operation new, a fixed STF version attribute and the file's checksum. It
        /// returns null when writing or checksumming throws.
        /// </summary>
        static XElement GetSTF(XNamespace xmlns, INFO_submissionUnit submissionUnit, INFO_STF_V3 stf)
        {
            XElement leaf = null;
            try
            {
                CreateSTFXml(submissionUnit, stf);
                string md5 = CheckSum.GetFileCheckSum(stf.path, false);
                // The href is the STF file's location relative to the unit's index.xml, as
                // computed by CommonApi.GetRelativePath.
                string relativePath = CommonApi.GetRelativePath(stf.path, Path.Combine(submissionUnit.path, "index.xml"));

                leaf = GetXmlnsXElement(xmlns, "leaf");
                leaf.Add(new XAttribute("ID", GetV3ID(Guid.NewGuid().ToString())));
                leaf.Add(new XAttribute("operation", "new"));
                leaf.Add(new XAttribute(xlinkNs + "href", ConvertHrefPath(relativePath)));
                leaf.Add(new XAttribute("version", "STF Version 2.2"));
                leaf.Add(new XAttribute("checksum", md5));
                leaf.Add(new XAttribute("checksum-type", "md5"));
                XElement title = GetXmlnsXElement(xmlns, "title");
                title.Value = stf.title;
                leaf.Add(title);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateIndexXml error", ex.ToString());
            }
            return leaf;
        }

        /// <summary>
        /// Returns a new node-extension element whose first child is a title with the given text.
        /// Callers then add leaves after that title.
        /// </summary>
        static XElement GetNodeExtension(XNamespace xmlns, string title)
        {
            XElement node = null;
            try
            {
                node = GetXmlnsXElement(xmlns, "node-extension");
                XElement extTitle = GetXmlnsXElement(xmlns, "title");
                extTitle.Value = title;
                node.Add(extTitle);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateIndexXml error", ex.ToString());
            }
            return node;
        }


        /// <summary>
        /// Writes stf-&lt;studyID&gt;.xml in the folder of the study's chosen document and records
        /// that path in stf.path for GetSTF. For example, study S1 whose document lies in folder F
        /// gives F\stf-S1.xml. study-identifier holds the title, the study id and one category per
        /// collected category keyword. study-document holds one doc-content per context of use,
        /// with an optional site-identifier property and file-tag. stf.document must be set; when
        /// it is null, the exception is logged and no file is written.
        /// </summary>
        public static void CreateSTFXml(INFO_submissionUnit submissionUnit, INFO_STF_V3 stf)
        {
            try
            {
                stf.path = Path.GetDirectoryName(stf.document.GetFullPath) + "\\stf-" + stf.studyID + ".xml";
                XDocument xdoc = new XDocument(new XDeclaration("1.0", "UTF-8", null));
                XNamespace xmlns = RULE_ICH.index_namespace_value;
                // This xlink namespace is declared on the study root and used for the doc-content
                // hrefs.
                XNamespace xlinkns = "http://www.w3.org/1999/xlink";

                XElement stfElement = new XElement(xmlns + "study", new XAttribute("dtd-version", "2.2"), new XAttribute(XNamespace.Xmlns + "ectd", xmlns), new XAttribute(XNamespace.Xmlns + "xlink", xlinkns));
                xdoc.Add(stfElement);

                XElement studyIdentifierNode = GetXmlnsXElement(xmlns, "study-identifier");
                stfElement.Add(studyIdentifierNode);

                AddNodeValue(xmlns, studyIdentifierNode, "title", stf.title);
                AddNodeValue(xmlns, studyIdentifierNode, "study-id", stf.studyID);

                foreach (INFO_keyword keyword in stf.list_categorys)
                {
                    string type = GetCategaryName(keyword.code);

                    XElement category = GetXmlnsXElement(xmlns, "category");

                    // info-type is us for duration categories and ich for all other categories.
                    Dictionary<string, string> attrList = new Dictionary<string, string>
                    {
                        { "name", type },
                        { "info-type", keyword.code.Contains("ich_duration")?"us": "ich" }
                    };

                    // The category text comes from the ICH rule's name table, while the name
                    // attribute comes from GetCategaryName.
                    string name = RULE_ICH.GetCategroyName(keyword.code);
                    category.Value = name;
                    AddNode(studyIdentifierNode, category, attrList);
                }

                XElement studyDocNode = GetXmlnsXElement(xmlns, "study-document");
                stfElement.Add(studyDocNode);
                string indexXmlPath = CommonApi.GetCombineFullPath(submissionUnit.path, "index.xml");
                string stfRelativePath = CommonApi.GetRelativePath(indexXmlPath, stf.path);

                foreach (INFO_contextOfUse cou in stf.list_cou)
                {
                    XElement docContentNode = GetXmlnsXElement(xmlns, "doc-content");
                    // The fragment is GetV3ID(cou.id), the same ID GetLeaf gives that context's
                    // leaf, so the reference names the leaf element in index.xml.
                    string href = stfRelativePath + "#" + GetV3ID(cou.id);
                    docContentNode.Add(new XAttribute(xlinkns + "href", ConvertHrefPath(href)));

                    studyDocNode.Add(docContentNode);

                    if (cou.HasSiteID)
                    {
                        XElement propertyNode = GetXmlnsXElement(xmlns, "property");

                        Dictionary<string, string> attrList = new Dictionary<string, string>
                        {
                            { "name", "site-identifier" },
                            { "info-type", "us" }
                        };

                        propertyNode.Value = cou.SiteID.displayName;
                        AddNode(docContentNode, propertyNode, attrList);
                    }

                    if (cou.HasDocumentType)
                    {
                        XElement fileTagNode = GetXmlnsXElement(xmlns, "file-tag");

                        // The document-type keyword is mapped to a file-tag name, and the rule
                        // supplies the info-type for that name.
                        string code = RULE_ICH.GetFileTagName(cou.DocumentType.code);
                        Dictionary<string, string> attrList = new Dictionary<string, string>
                        {
                            { "name", code},
                            { "info-type", RULE_ICH.GetFiletagType(code) }
                        };
                        AddNode(docContentNode, fileTagNode, attrList);
                    }
                }
                SaveXml(xdoc, stf.path);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateIndexXml error", ex.ToString());
            }
        }

        /// <summary>
        /// Turns an identifier into a leaf ID. An id containing # is split on ich# or region#, and
        /// the text after the first such marker is returned; for example, ich#abc gives abc. With
        /// no #, or with a # but neither marker, ID_ is prefixed; for example, 1234 gives ID_1234.
        /// If a marker appears twice, only the part between the first two is used.
        /// </summary>
        public static string GetV3ID(string id)
        {
            if (id.Contains("#"))
            {
                string[] array = id.Split(new[] { "ich#", "region#" }, StringSplitOptions.None);
                if (array.Length > 1)
                {
                    return array[1];
                }
            }
            return "ID_" + id;
        }


        /// <summary>
        /// Builds the leaf for one context of use: ID, operation, href, an optional modified-file
        /// reference into an earlier sequence, an application-version for PDF and XPT files,
        /// checksum, xml:lang and title. The document is found through ECTDInfo by
        /// documentReference_id. When that is empty, it falls back to the one recorded on the
        /// globally stored context of use with the same id. The rewritten reference is stored back
        /// on the shared INFO_document, so later calls for the same document start from the
        /// rewritten value. An exception is logged, and the leaf built so far is still returned.
        /// </summary>
        static XElement GetLeaf(XNamespace xmlns, INFO_submissionUnit submissionUnit, INFO_contextOfUse cou, string lang)
        {
            XElement leaf = null;
            try
            {
                leaf = GetXmlnsXElement(xmlns, "leaf");

                if (string.IsNullOrEmpty(cou.documentReference_id) && ECTDInfo.all_contextOfUse.ContainsKey(cou.id))
                {
                    cou.documentReference_id = ECTDInfo.all_contextOfUse[cou.id].documentReference_id;
                }

                INFO_document doc = ECTDInfo.GetDocByID(cou.documentReference_id);

                string modifyfile = "";
                // A lifecycle sequence means this leaf changes one from an earlier sequence. The
                // target ID is the first related context of use, unless the status is suspended,
                // in which case the leaf's own ID is used. For sequence 0001 and an ICH leaf
                // targeting id abc, modified-file becomes ../0001/index.xml#ID_abc. Regional
                // leaves go up two levels and point at the regional XML name instead.
                if (!string.IsNullOrEmpty(cou.operationSequence))
                {
                    string inputId = GetV3ID(cou.id);
                    if (cou.relatedContextOfUse_s.Count > 0)
                    {
                        if (cou.statusCode != "suspended")
                        {
                            inputId = GetV3ID(cou.relatedContextOfUse_s.First());
                        }
                    }
                    if (cou.IsRegion)
                    {
                        modifyfile = "../../" + cou.operationSequence + "/" + RULE_region.xml_type_regional + "#" + inputId;
                    }
                    else
                    {
                        modifyfile = "../" + cou.operationSequence + "/index.xml#" + inputId;
                    }
                }

                string reference = doc.reference;
                // Regional leaves live in the regional XML inside the M1 regional folder, so their
                // hrefs are made relative to it. With regional_path R, R followed by a/b.pdf
                // becomes a/b.pdf, and m1/c.pdf becomes c.pdf. A path outside m1 is made relative
                // to the regional XML file.
                if (cou.IsRegion)
                {
                    if (reference.StartsWith("m1/"))
                    {
                        if (reference.StartsWith(RULE_region.regional_path))
                        {
                            reference = reference.Substring(RULE_region.regional_path.Length);
                        }
                        else if (reference.StartsWith("m1/"))
                        {
                            reference = reference.Substring(3);
                        }
                    }
                    else
                    {
                        string m1FullPath = CommonApi.GetCombineFullPath(submissionUnit.path, RULE_region.GetM1ReionPath());
                        reference = CommonApi.GetRelativePath(doc.GetFullPath, m1FullPath);
                    }
                }
                else
                {
                    if (reference.StartsWith("m1/"))
                    {
                        reference = RULE_region.regional_path + reference.Substring(3);
                    }
                    else if (reference.Contains("/m1/"))
                    {
                        int a = reference.IndexOf("/m1/", StringComparison.Ordinal);
                        if (a >= 0)
                        {
                            reference = reference.Substring(0, a) + "/" + RULE_region.regional_path + reference.Substring(a + "/m1/".Length);
                        }
                    }
                }

                doc.reference = reference;

                leaf.Add(new XAttribute("ID", GetV3ID(cou.id)));
                leaf.Add(new XAttribute("operation", GetLeafOperation(cou.statusCode, !string.IsNullOrEmpty(modifyfile))));
                leaf.Add(new XAttribute(xlinkNs + "href", ConvertHrefPath(reference)));

                if (!string.IsNullOrEmpty(modifyfile))
                {
                    leaf.Add(new XAttribute("modified-file", modifyfile));
                }
                // docType is the lower-cased extension taken when the document was parsed.
                if (doc.docType == ".pdf")
                {
                    leaf.Add(new XAttribute("application-version", "PDF 1.7"));
                }
                else if (doc.docType == ".xpt")
                {
                    leaf.Add(new XAttribute("application-version", "SAS v5 XPT"));
                }
                // The checksum is the integrityCheck text read from the unit, and checksum-type is
                // always written as md5.
                leaf.Add(new XAttribute("checksum", doc.integrityCheck));
                leaf.Add(new XAttribute("checksum-type", "md5"));
                leaf.Add(new XAttribute(xmlNs + "lang", lang));

                XElement title = GetXmlnsXElement(xmlns, "title");
                title.Value = doc.document_title;
                leaf.Add(title);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "CreateIndexXml error", ex.ToString());
            }
            return leaf;
        }


        /// <summary>
        /// Adds the region's administrative block under the regional root. Only US and EU are
        /// handled; other regions get no block.
        /// </summary>
        static void AddMetadata(XNamespace xmlns, XElement parentNode, INFO_submissionUnit submissionUnit)
        {
            try
            {
                switch (ECTDSettings.region)
                {
                    case RegionType.US:
                        AddMetadata_US(xmlns, parentNode, submissionUnit);
                        break;
                    case RegionType.EU:
                        AddMetadata_EU(xmlns, parentNode, submissionUnit);
                        break;
                }
            }
            catch
            { }
        }


        /// <summary>
        /// Writes the US admin block from the primary application: applicant info with contacts,
        /// then an application-set with one application per componentOf1 submission. Each
        /// application gets its number and type, submission id and type, and sequence number and
        /// sub-type. It also gets at most one form document taken from the us_1.1 contexts of use.
        /// Forms placed here are recorded in list_metadaCou, so AddRegionLeaf_US leaves them out of
        /// the forms section.
        /// </summary>
        static void AddMetadata_US(XNamespace xmlns, XElement parentNode, INFO_submissionUnit submissionUnit)
        {
            try
            {
                XElement admin = GetXmlnsXElement(xmlns, "admin");
                parentNode.Add(admin);

                XElement applicantInfo = GetXmlnsXElement(xmlns, "applicant-info");
                admin.Add(applicantInfo);

                // The applicant info is built from the DUNS number, the company name and the unit
                // title.
                AddNodeValue(xmlns, applicantInfo, "id", submissionUnit.primaryApplication.DUNSNumber);
                AddNodeValue(xmlns, applicantInfo, "company-name", submissionUnit.primaryApplication.GetCompanyName());
                AddNodeValue(xmlns, applicantInfo, "submission-description", submissionUnit.title);

                XElement applicant_contacts = GetXmlnsXElement(xmlns, "applicant-contacts");
                applicantInfo.Add(applicant_contacts);


                // Contacts come from the primary application. Analyze_submissionUnit has already
                // made submissions without their own contacts share its dictionary.
                foreach (INFO_contactParty contactParty in submissionUnit.primaryApplication.contactParty_s.Values)
                {
                    XElement applicant_contact = GetXmlnsXElement(xmlns, "applicant-contact");
                    applicant_contacts.Add(applicant_contact);

                    XElement contactPerson = GetXmlnsXElement(xmlns, "applicant-contact-name");
                    Dictionary<string, string> attrList = new Dictionary<string, string>
                    {
                        { "applicant-contact-type", RULE_region.GetKeywordCode_V3(contactParty.code) }
                    };
                    contactPerson.Value = contactParty.GetName();
                    AddNode(applicant_contact, contactPerson, attrList);

                    XElement telephones = GetXmlnsXElement(xmlns, "telephones");
                    applicant_contact.Add(telephones);

                    XElement emails = GetXmlnsXElement(xmlns, "emails");
                    applicant_contact.Add(emails);

                    foreach (INFO_telecom telecom in contactParty.contactPerson_telecom_s)
                    {
                        if (telecom.IsEmail)
                        {
                            // A leading mailto: is removed from email values, and tel: from the
                            // phone values below, ignoring case.
                            AddNodeValue(xmlns, emails, "email", EnsureFlagPrefix(telecom.value, "mailto:"));
                        }
                        else
                        {
                            XElement telephone = GetXmlnsXElement(xmlns, "telephone");

                            Dictionary<string, string> attrList1 = new Dictionary<string, string>
                            {
                                { "telephone-number-type", RULE_region.GetTelephoneType_V3(telecom.use) }
                            };
                            telephone.Value = EnsureFlagPrefix(telecom.value, "tel:");
                            AddNode(telephones, telephone, attrList1);
                        }
                    }
                }

                XElement application_set = GetXmlnsXElement(xmlns, "application-set");
                admin.Add(application_set);

                // The candidates for application-level forms are the contexts of use whose code is
                // us_1.1.
                List<INFO_contextOfUse> list_metadaCou = submissionUnit.component_s.Values.Where(item => item.code == "us_1.1").ToList();

                foreach (INFO_submission submission in submissionUnit.componentOf1_s.Values)
                {
                    XElement application = GetXmlnsXElement(xmlns, "application");

                    // Only the submission chosen as primaryApplication during parsing is marked as
                    // containing files.
                    Dictionary<string, string> attrList = new Dictionary<string, string>
                    {
                        { "application-containing-files", (submission == submissionUnit.primaryApplication) ? "true" : "false" }
                    };
                    AddNode(application_set, application, attrList);

                    XElement applicationInformation = GetXmlnsXElement(xmlns, "application-information");
                    application.Add(applicationInformation);
                    XElement applicationNumber = GetXmlnsXElement(xmlns, "application-number");

                    Dictionary<string, string> attrList1 = new Dictionary<string, string>
                    {
                        { "application-type", RULE_region.GetKeywordCode_V3(submission.application_code) }
                    };
                    applicationNumber.Value = submission.application_extension;

                    AddNode(applicationInformation, applicationNumber, attrList1);


                    XElement submissionInformation = GetXmlnsXElement(xmlns, "submission-information");
                    application.Add(submissionInformation);

                    XElement submissionId = GetXmlnsXElement(xmlns, "submission-id");

                    Dictionary<string, string> attrList2 = new Dictionary<string, string>
                    {
                        { "submission-type", RULE_region.GetKeywordCode_V3(submission.submissionType_code) }
                    };

                    // The submission id prefers raSequence and falls back to the sequence number
                    // when raSequence is empty.
                    string sequenceId = submission.submission_raSequence;
                    if (string.IsNullOrEmpty(sequenceId))
                    {
                        sequenceId = submission.sequenceNumber;
                    }

                    submissionId.Value = sequenceId;

                    AddNode(submissionInformation, submissionId, attrList2);

                    XElement sequenceNumberNode = GetXmlnsXElement(xmlns, "sequence-number");

                    Dictionary<string, string> attrList3 = new Dictionary<string, string>
                    {
                        { "submission-sub-type", RULE_region.GetKeywordCode_V3(submission.submissionUnit_code) }
                    };

                    sequenceNumberNode.Value = submission.sequenceNumber;

                    AddNode(submissionInformation, sequenceNumberNode, attrList3);

                    // has stops the search after the first form is placed, so each application
                    // gets at most one form element.
                    bool has = false;
                    foreach (INFO_contextOfUse cou in list_metadaCou)
                    {
                        // Only contexts of use whose submission references do not include this
                        // submission's id are considered here.
                        if (!cou.submissionReference_id_s.Contains(submission.submission_id))
                        {
                            foreach (INFO_keyword keyword in cou.keyword_s)
                            {
                                if (metadataForm.Contains(keyword.code))
                                {
                                    XElement form_node = GetLeaf(xmlns, submissionUnit, cou, "en");
                                    if (form_node != null)
                                    {
                                        string formType = RULE_region.GetKeywordCode_V3(keyword.code);
                                        if (!string.IsNullOrEmpty(formType))
                                        {
                                            XElement formTypeNode = new XElement("form", new XAttribute("form-type", formType));
                                            formTypeNode.Add(form_node);
                                            submissionInformation.Add(formTypeNode);
                                            // Recording the id lets AddRegionLeaf_US skip this
                                            // context of use, so its document is not listed a
                                            // second time in the forms section.
                                            submissionUnit.list_metadaCou.Add(cou.id);
                                            has = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            if (has)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Writes one envelope per parsed envelope of the primary application. Each envelope
        /// combines its own values (country, submission and tracking numbers, agency, invented
        /// names, INNs, related sequence) with application-wide ones (identifier, submission type
        /// and mode, unit type, applicant, procedure, sequence, description). Codes are mapped
        /// through the region rule's keyword table.
        /// </summary>
        static void AddMetadata_EU(XNamespace xmlns, XElement parentNode, INFO_submissionUnit submissionUnit)
        {
            try
            {
                XElement eUEnvelope = GetXmlnsXElement(xmlns, "eu-envelope");
                parentNode.Add(eUEnvelope);

                foreach (INFO_envelope envelope in submissionUnit.primaryApplication.list_envelope)
                {
                    XElement envelopeNode = GetXmlnsXElement(xmlns, "envelope");

                    Dictionary<string, string> attrList1 = new Dictionary<string, string>
                    {
                        { "country", RULE_region.GetKeywordCode_V3(envelope.Country) }
                    };
                    AddNode(eUEnvelope, envelopeNode, attrList1);

                    AddNodeValue(xmlns, envelopeNode, "identifier", submissionUnit.primaryApplication.application_id);

                    XElement submission = GetXmlnsXElement(xmlns, "submission");
                    Dictionary<string, string> attrList = new Dictionary<string, string>
                    {
                        { "type", RULE_region.GetKeywordCode_V3(submissionUnit.primaryApplication.submissionType_code) }
                    };
                    // The mode attribute is written only when the parsed submission mode has a
                    // code.
                    if (!string.IsNullOrEmpty(submissionUnit.primaryApplication.submissionMode.code))
                    {
                        attrList.Add("mode", RULE_region.GetKeywordCode_V3(submissionUnit.primaryApplication.submissionMode.code));
                    }
                    AddNode(envelopeNode, submission, attrList);

                    AddNodeValue(xmlns, submission, "number", envelope.SubmissionNumber);

                    XElement procedureTracking = GetXmlnsXElement(xmlns, "procedure-tracking");
                    submission.Add(procedureTracking);
                    // One number element is written per tracking number; with none,
                    // procedure-tracking stays empty.
                    foreach (string tnumber in envelope.list_TrackingNumber)
                    {
                        AddNodeValue(xmlns, procedureTracking, "number", tnumber);
                    }

                    XElement submissionUnitNode = GetXmlnsXElement(xmlns, "submission-unit");

                    Dictionary<string, string> attrList2 = new Dictionary<string, string>
                    {
                        { "type", RULE_region.GetKeywordCode_V3(submissionUnit.primaryApplication.submissionUnit_code) }
                    };
                    AddNode(envelopeNode, submissionUnitNode, attrList2);

                    AddNodeValue(xmlns, envelopeNode, "applicant", submissionUnit.primaryApplication.GetStrApplicant());

                    XElement agencyNode = GetXmlnsXElement(xmlns, "agency");

                    Dictionary<string, string> attrList3 = new Dictionary<string, string>
                    {
                        { "code", RULE_region.GetKeywordCode_V3(envelope.Agency) }
                    };
                    AddNode(envelopeNode, agencyNode, attrList3);

                    XElement procedure = GetXmlnsXElement(xmlns, "procedure");

                    Dictionary<string, string> attrList4 = new Dictionary<string, string>
                    {
                        { "type", RULE_region.GetKeywordCode_V3(submissionUnit.primaryApplication.reviewProcedure.code) }
                    };
                    AddNode(envelopeNode, procedure, attrList4);

                    // Invented names and INNs each repeat once per value, directly under the
                    // envelope.
                    foreach (string inventedName in envelope.list_InventedName)
                    {
                        AddNodeValue(xmlns, envelopeNode, "invented-name", inventedName);
                    }

                    foreach (string inn in envelope.list_INN)
                    {
                        AddNodeValue(xmlns, envelopeNode, "inn", inn);
                    }

                    AddNodeValue(xmlns, envelopeNode, "sequence", submissionUnit.primaryApplication.sequenceNumber);
                    AddNodeValue(xmlns, envelopeNode, "related-sequence", envelope.RelatedSequence);
                    AddNodeValue(xmlns, envelopeNode, "submission-description", submissionUnit.primaryApplication.submissionUnit_title);
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Removes flag from the start of msg when present, ignoring case, and otherwise returns
        /// msg unchanged. For example, with flag tel:, TEL:12 gives 12.
        /// </summary>
        public static string EnsureFlagPrefix(string msg, string flag)
        {
            if (msg.StartsWith(flag, StringComparison.OrdinalIgnoreCase))
            {
                return msg.Substring(flag.Length);
            }
            return msg;
        }

        /// <summary>
        /// Creates an element with the given local name and no namespace.
        /// </summary>
        static XElement GetXmlnsXElement(XNamespace xmlns, string name)
        {
            return new XElement(name);
        }

        /// <summary>
        /// Attributes are set before the child is attached to its parent.
        /// </summary>
        static void AddNode(XElement parentNode, XElement childNode, Dictionary<string, string> attrList)
        {
            AddAttr(childNode, attrList);
            parentNode.Add(childNode);
        }

        static void AddNodeValue(XNamespace xmlns, XElement parentNode, string nodeName, string nodeValue)
        {
            XElement childNode = GetXmlnsXElement(xmlns, nodeName);
            childNode.Value = nodeValue;
            parentNode.Add(childNode);
        }

        /// <summary>
        /// A null or empty dictionary adds nothing. Dictionary keys are unique, so one call never
        /// adds two attributes with the same name.
        /// </summary>
        static void AddAttr(XElement node, Dictionary<string, string> attrList)
        {
            if (attrList != null && attrList.Count > 0)
            {
                foreach (KeyValuePair<string, string> kv in attrList)
                {
                    XAttribute attr = new XAttribute(kv.Key, kv.Value);
                    node.Add(attr);
                }
            }
        }
        #endregion

        #region Analyze_contextOfUse
        /// <summary>
        /// Enriches each context of use from its keywords and expands the section trees. Keyword
        /// codes are resolved through the unit's keyword definitions. Section-attribute keywords
        /// fill dic_SectionAttr, first per attribute name. Study keywords set study id, site,
        /// categories and document type, and PI document type, country and language keywords are
        /// picked by code system. Attribute-specific section copies are then added to dic_treeNode,
        /// node extension titles are set, and study documents are grouped into dic_stf by study id.
        /// An exception stops processing of all remaining contexts of use.
        /// </summary>
        public static void AnalyzeCouKeyword(List<INFO_contextOfUse> listCou, Dictionary<string, INFO_TreeNode> dic_treeNode, Dictionary<string, INFO_STF_V3> dic_stf)
        {
            try
            {
                for (int i = 0; i < listCou.Count; i++)
                {
                    INFO_contextOfUse cou = listCou[i];

                    foreach (INFO_keyword keyword in cou.keyword_s)
                    {
                        string valueCode = keyword.value_code;

                        // A keyword whose value code matches a keyword definition takes that
                        // definition's code, code system, display name and attribute name.
                        if (ECTDInfo.all_keywordDefinition.ContainsKey(valueCode))
                        {
                            INFO_keywordDefinition definition = ECTDInfo.all_keywordDefinition[valueCode];
                            keyword.code = definition.code;
                            keyword.codeSystem = definition.codeSystem;
                            keyword.exact_displayName = keyword.displayName = definition.displayName;
                            keyword.attributeName = definition.attributeName;
                            keyword.isDefinition = true;

                        }
                        // Read after the definition lookup, so the study checks below see the
                        // resolved code.
                        string keywordCode = keyword.code;
                        if (string.IsNullOrEmpty(keyword.displayName))
                        {
                            // Without a display name, the region rule's code mapping supplies one.
                            keyword.displayName = RULE_region.GetKeywordCode_V3(keywordCode);
                        }

                        if (RULE_ICH.HasSectionAttrCode(keyword.code))
                        {
                            string attrName = RULE_ICH.GetSectionAttrName(keyword.code);
                            if (!cou.dic_SectionAttr.ContainsKey(attrName))
                            {
                                cou.dic_SectionAttr.Add(attrName, keyword);
                            }
                        }
                        // Study codes only. ich_keyword_type_8 sets the study id and title, and
                        // ich_keyword_type_10 sets the site. Duration, control, route and species
                        // codes become STF categories. The first document type found is kept.
                        if (cou.IsStudyCode)
                        {
                            if (keywordCode.Equals("ich_keyword_type_8"))
                            {
                                cou.SetStudyID_StudyTitle(keyword);
                            }
                            else if (keywordCode.Equals("ich_keyword_type_10"))
                            {
                                cou.SiteID = keyword;
                            }
                            else if (keywordCode.ContainsString("ich_duration") || keywordCode.ContainsString("ich_type_of_control") || keywordCode.ContainsString("ich_route") || keywordCode.ContainsString("ich_species"))
                            {
                                cou.otherStudyPro.Add(keyword);
                                if (!ECTDInfo.all_studyCategory.ContainsKey(keywordCode))
                                {
                                    // The global category table keeps the display name first seen
                                    // for each code.
                                    ECTDInfo.all_studyCategory.Add(keywordCode, keyword.displayName);
                                }
                            }
                            else if (keywordCode.ContainsString("ich_document_type_"))
                            {
                                if (!cou.HasDocumentType)
                                {
                                    cou.DocumentType = keyword;
                                }
                            }
                        }

                        // The code system decides between PI document type, country and language.
                        // A keyword counts as at most one of these, checked in that order.
                        if (KeywordFlag.IsFlagType(KeywordFlag.FLAG_PI_DOC_TYPE, keyword.codeSystem))
                        {
                            cou.SetPIDocType(keyword);
                        }
                        else if (KeywordFlag.IsFlagType(KeywordFlag.FLAG_COUNTRY_TYPE, keyword.codeSystem))
                        {
                            cou.Country = keyword;
                        }
                        else if (KeywordFlag.IsFlagType(KeywordFlag.FLAG_LANGUAGE_TYPE, keyword.codeSystem))
                        {
                            cou.SetLauguage(keyword);
                        }
                    }

                    // For a context of use with section attributes, first collect which of its
                    // attribute keywords each attributed node takes, from the leaf section upward.
                    // Then copy the tree below the starting node with those attributes applied.
                    if (cou.HasSectionAttr)
                    {
                        string leafSection = RULE_region.GetLeafSectionName(cou.code);
                        Dictionary<string, Dictionary<string, INFO_keyword>> dic_sectionAttr = new Dictionary<string, Dictionary<string, INFO_keyword>>();
                        if (dic_sectionAttrNode.ContainsKey(leafSection))
                        {
                            GetSectionAttrListNode(dic_sectionAttrNode[leafSection], cou.GetValidSectionAttr(), dic_sectionAttr);
                        }

                        if (dic_sectionAttr.Count > 0)
                        {
                            Dictionary<string, INFO_keyword> attr = new Dictionary<string, INFO_keyword>();
                            // Entries were added from the leaf section upward. The last entry
                            // enumerated is taken as the starting node, and copying begins there
                            // under its parent.
                            string key = dic_sectionAttr.LastOrDefault().Key;
                            if (dic_treeNode.ContainsKey(key))
                            {
                                INFO_TreeNode node = dic_treeNode[key].parentNode;
                                SetNodeSectionAttr(dic_treeNode[key], node, dic_sectionAttr, attr, cou, dic_treeNode);
                            }
                        }
                    }

                    // A group title becomes the node extension title only in regions that show
                    // study node extensions. A study title set below overrides it.
                    if (cou.HasGroup)
                    {
                        if (RegionType.IsShowStudyNodeExtension(ECTDSettings.region))
                        {
                            cou.nodeExtensionTitle = cou.GroupTitle;
                        }
                    }

                    if (cou.hasStudyID_StudyTitle)
                    {
                        string studyid = cou.GetStudyId;
                        INFO_document doc = ECTDInfo.GetDocByID(cou.documentReference_id);
                        if (RegionType.IsShowStudyNodeExtension(ECTDSettings.region))
                        {
                            cou.nodeExtensionTitle = cou.GetStudyIdAndStudyTitle();
                        }
                        else
                        {
                            // The first context of use of a study creates its STF record and fixes
                            // its categories, section key, site and title. Later ones are only
                            // appended.
                            if (!dic_stf.ContainsKey(studyid))
                            {
                                INFO_STF_V3 stf = new INFO_STF_V3();
                                if (!string.IsNullOrEmpty(doc.reference))
                                {
                                    stf.document = doc;
                                }
                                stf.list_categorys = cou.otherStudyPro;
                                stf.sectionName = GetTreeNodeKey(cou);
                                stf.siteID = cou.SiteID.displayName;
                                stf.studyID = studyid;
                                stf.title = cou.GetStudyTitle;
                                stf.list_cou.Add(cou);
                                dic_stf.Add(studyid, stf);
                            }
                            else
                            {
                                // Among later documents, only PDFs with a reference replace the
                                // chosen one, so the last such PDF seen decides where the STF file
                                // goes.
                                if (doc.docType == ".pdf")
                                {
                                    if (!string.IsNullOrEmpty(doc.reference))
                                    {
                                        dic_stf[studyid].document = doc;
                                    }
                                }
                                dic_stf[studyid].list_cou.Add(cou);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze cou section attr error ", ex.ToString());
            }
        }

        public static string GetCategaryName(string code)
        {
            if (code.ContainsString("ich_route"))
            {
                return "route-of-admin";
            }
            else if (code.ContainsString("ich_type_of_control"))
            {
                return "type-of-control";
            }
            else if (code.ContainsString("ich_duration"))
            {
                return "duration";
            }
            else if (code.ContainsString("ich_species"))
            {
                return "species";
            }
            return code;
        }

        /// <summary>
        /// Starting at a section node and walking up, records for each node with section attributes
        /// which of the context of use's attribute keywords that node takes. A keyword is taken
        /// when its attribute name contains one of the node's attribute names. Each node attribute
        /// name is used once, and each keyword once per node. The walk stops at the first ancestor
        /// without section attributes. Because list_attr includes inherited names, a keyword
        /// matched at the leaf can be matched again on an ancestor.
        /// </summary>
        public static void GetSectionAttrListNode(INFO_TreeNode node, Dictionary<string, INFO_keyword> SectionAttrList, Dictionary<string, Dictionary<string, INFO_keyword>> dic_code_sectionAttr)
        {
            try
            {
                if (node != null)
                {
                    if (node.HasSectionAttr)
                    {
                        if (!dic_code_sectionAttr.ContainsKey(node.name))
                        {
                            Dictionary<string, INFO_keyword> list = new Dictionary<string, INFO_keyword>();
                            dic_code_sectionAttr.Add(node.name, list);
                        }
                        // Working copy, so removing a used attribute name does not change the
                        // node's own list.
                        List<string> tempList_attr = node.list_attr.ToList();

                        foreach (KeyValuePair<string, INFO_keyword> keyValue in SectionAttrList)
                        {
                            for (int i = 0; i < tempList_attr.Count; i++)
                            {
                                // For example, with node attributes [a, b] and keywords a1=X and
                                // b1=Y: a1 contains a, so it is taken and a is removed; b1 is then
                                // compared with b and taken.
                                if (!dic_code_sectionAttr[node.name].ContainsKey(keyValue.Key))
                                {
                                    string attr = tempList_attr[i];
                                    if (keyValue.Key.ContainsString(attr))
                                    {
                                        dic_code_sectionAttr[node.name].Add(keyValue.Key, keyValue.Value);
                                        tempList_attr.RemoveAt(i);
                                        break;
                                    }
                                }
                            }
                        }
                        if (node.parentNode != null)
                        {
                            GetSectionAttrListNode(node.parentNode, SectionAttrList, dic_code_sectionAttr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "get section attr list node error ", ex.ToString());
            }
        }

        /// <summary>
        /// Copies node under parentNode with the attributes accumulated so far plus those this node
        /// takes from dic_code_sectionAttr, then recurses into the copy's children. A copy with
        /// attributes is keyed name#attr=value and registered in dic_treeNode. A second context of
        /// use with the same values therefore reuses the existing copy, while different values
        /// create a sibling. For example, node n taking a=X becomes n#a=X, and its child c becomes
        /// c#a=X. A copy without attributes is inserted unkeyed. A null parentNode does nothing.
        /// </summary>
        public static void SetNodeSectionAttr(INFO_TreeNode node, INFO_TreeNode parentNode, Dictionary<string, Dictionary<string, INFO_keyword>> dic_code_sectionAttr, Dictionary<string, INFO_keyword> parentAttr, INFO_contextOfUse cou, Dictionary<string, INFO_TreeNode> dic_treeNode)
        {
            try
            {
                INFO_TreeNode node_new = (INFO_TreeNode)node.Clone(parentNode);
                if (parentNode != null)
                {
                    Dictionary<string, INFO_keyword> newattr = new Dictionary<string, INFO_keyword>(parentAttr);

                    if (dic_code_sectionAttr.ContainsKey(node_new.name))
                    {

                        foreach (KeyValuePair<string, INFO_keyword> kv in dic_code_sectionAttr[node_new.name])
                        {
                            if (!newattr.ContainsKey(kv.Key))
                            {
                                newattr.Add(kv.Key, kv.Value);
                            }
                            // dic_attr holds display names for output. Only the node's own
                            // attributes reach it, and CreateNodetitle writes those listed in
                            // show_attr.
                            if (!node_new.dic_attr.ContainsKey(kv.Key))
                            {
                                node_new.dic_attr.Add(kv.Key, kv.Value.displayName);
                            }
                        }
                    }

                    if (newattr.Count > 0)
                    {
                        string key = GetTreeNodeSectionKey(node_new.name, newattr);
                        if (!dic_treeNode.ContainsKey(key))
                        {
                            node_new.key = key;
                            parentNode.InsertNode(node_new);
                            dic_treeNode.Add(key, node_new);
                        }
                        else
                        {
                            // When the copy already exists, it is attached to this parent only if
                            // it is not already there, and recursion continues under the existing
                            // copy.
                            if (!parentNode.childNodes.Contains(dic_treeNode[key]))
                            {
                                parentNode.InsertNode(dic_treeNode[key]);
                            }
                            node_new = dic_treeNode[key];
                        }
                    }
                    else
                    {
                        // Without any attribute, the copy is inserted but not registered, so no
                        // leaf key reaches it directly.
                        parentNode.InsertNode(node_new);
                    }

                    List<INFO_TreeNode> cList = new List<INFO_TreeNode>();
                    // Before recursing, each child of the copy is swapped for the node registered
                    // under its key, if there is one.
                    foreach (INFO_TreeNode cNode in node_new.childNodes)
                    {
                        if (dic_treeNode.ContainsKey(cNode.key))
                        {
                            cList.Add(dic_treeNode[cNode.key]);
                        }
                        else
                        {
                            cList.Add(cNode);
                        }
                    }

                    for (int i = 0; i < cList.Count; i++)
                    {
                        SetNodeSectionAttr(cList[i], node_new, dic_code_sectionAttr, newattr, cou, dic_treeNode);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "set section attr  node error ", ex.ToString());
            }
        }
        #endregion

        #region analyze
        /// <summary>
        /// Fills submissionUnit from a submissionUnit element: its own codes and title, components
        /// as contexts of use, componentOf1 entries as submissions, componentOf2 category events
        /// and empty sections. A receiver element, while the region is still N, sets
        /// ECTDSettings.region from the receiver's identifiers instead. Any other root is searched
        /// recursively through its children. Contexts of use and documents are also registered in
        /// ECTDInfo, keeping the first entry per id.
        /// </summary>
        public static void Analyze_submissionUnit(XElement x_root, INFO_submissionUnit submissionUnit)
        {
            try
            {
                if (x_root != null)
                {
                    if (x_root.Name.LocalName == "submissionUnit")
                    {
                        // All child lookups for this unit use the root element's namespace.
                        XNamespace xmlns = x_root.Name.Namespace;

                        submissionUnit.id = GetAttrVaule(x_root, new string[] { "id" }, "root", xmlns);
                        submissionUnit.code = GetAttrVaule(x_root, new string[] { "code" }, "code", xmlns);
                        submissionUnit.codeSystem = GetAttrVaule(x_root, new string[] { "code" }, "codeSystem", xmlns);
                        submissionUnit.title = GetAttrVaule(x_root, new string[] { "title" }, "value", xmlns);
                        submissionUnit.statusCode = GetAttrVaule(x_root, new string[] { "statusCode" }, "code", xmlns);
                        submissionUnit.relativePath = GetAttrVaule(x_root, new string[] { "relativePath" }, "value", xmlns);

                        foreach (XElement xnode in x_root.Elements())
                        {
                            if (xnode.Name.LocalName == "component")
                            {
                                INFO_contextOfUse cou = new INFO_contextOfUse();
                                cou.priorityNumber = GetAttrVaule(xnode, new string[] { "priorityNumber" }, "value", xmlns);
                                cou.priorityNumber_updateMode = GetAttrVaule(xnode, new string[] { "priorityNumber" }, "updateMode", xmlns);
                                cou.path = submissionUnit.path;

                                XElement contextOfUse_node = GetXElement(xnode, new string[] { "contextOfUse" }, xmlns);
                                if (contextOfUse_node != null)
                                {
                                    cou = Analyze_contextOfUse(contextOfUse_node, cou, xmlns);
                                    // Contexts of use without an id are dropped. A repeated id is
                                    // logged, and the first one is kept.
                                    if (!string.IsNullOrEmpty(cou.id))
                                    {
                                        if (!submissionUnit.component_s.ContainsKey(cou.id))
                                        {
                                            submissionUnit.component_s.Add(cou.id, cou);
                                        }
                                        else
                                        {
                                            string msg = "Repeat id: [" + cou.id + "] in <" + submissionUnit.path + ">. ";
                                            DBLog.WriteLog(DBLog.LogLevel.WARNING, "Repeat id for the contextOfUse element.The id should be unique for every contextOfUse submitted.", msg);

                                        }
                                        if (!ECTDInfo.all_contextOfUse.ContainsKey(cou.id))
                                        {
                                            ECTDInfo.all_contextOfUse.Add(cou.id, cou);
                                        }
                                    }
                                }
                            }

                            if (xnode.Name.LocalName == "componentOf1")
                            {
                                INFO_submission submission = new INFO_submission();
                                submission.sequenceNumber = GetAttrVaule(xnode, new string[] { "sequenceNumber" }, "value", xmlns);
                                submission.submissionUnit_id = submissionUnit.id;
                                submission.submissionUnit_code = submissionUnit.code;
                                submission.submissionUnit_codeSystem = submissionUnit.codeSystem;
                                submission.submissionUnit_title = submissionUnit.title;
                                submission.submissionUnit_statusCode = submissionUnit.statusCode;
                                submission.isNotSubmitSequence = submissionUnit.isNotSubmitSequence;
                                submission.submissionUnit_path = submissionUnit.path;
                                // A unit without relativePath marks its submissions as not forward
                                // compatible.
                                submission.isNotForwardCompatible = string.IsNullOrEmpty(submissionUnit.relativePath);
                                submission.title = submissionUnit.title;

                                XElement submission_node = GetXElement(xnode, new string[] { "submission" }, xmlns);

                                if (submission_node != null)
                                {
                                    submission = Analyze_submission(submission_node, submission, xmlns, submissionUnit);
                                    int temp;
                                    // A non-numeric sequence number abandons the rest of this
                                    // unit. The method returns, so later components and the
                                    // contact-sharing step are skipped.
                                    if (!int.TryParse(submission.sequenceNumber, out temp))
                                    {
                                        DBLog.WriteLog(DBLog.LogLevel.ERROR, "Sequencenumber is an invalid character [" + submission.sequenceNumber + "] ", "in<" + submissionUnit.path + ">");
                                        return;
                                    }

                                    if (!string.IsNullOrEmpty(submission.submission_key))
                                    {
                                        if (!submissionUnit.componentOf1_s.ContainsKey(submission.submission_key))
                                        {
                                            submissionUnit.componentOf1_s.Add(submission.submission_key, submission);
                                        }
                                        else
                                        {
                                            string msg = "Repeat  id:[" + submission.submission_id + "] in <" + submission.submissionUnit_path + "> ";
                                            DBLog.WriteLog(DBLog.LogLevel.WARNING, "Repeat submission id in the same submissionunit.xml file.The id should be unique.", msg);
                                        }
                                    }
                                    else
                                    {
                                        string msg = "Invalid submission  id ,in <" + submission.submissionUnit_path + "> ";
                                        DBLog.WriteLog(DBLog.LogLevel.WARNING, "The submission id is empty.", msg);
                                    }
                                }
                                // The first submission becomes primary, and any later one that
                                // carries documents replaces it, so the last submission with
                                // documents wins.
                                if (submissionUnit.primaryApplication == null || submission.document_s.Count > 0)
                                {
                                    submissionUnit.primaryApplication = submission;
                                }
                            }

                            if (xnode.Name.LocalName == "componentOf2")
                            {
                                XElement categoryEvent = GetXElement(xnode, new string[] { "categoryEvent", "code" }, xmlns);
                                // Category events attach to the primary application, so a
                                // componentOf2 that comes before any componentOf1 is ignored.
                                if (categoryEvent != null && submissionUnit.primaryApplication != null)
                                {
                                    submissionUnit.primaryApplication.categoryEvent = Analyze_general(categoryEvent, "value", xmlns);
                                    XElement component = GetXElement(xnode, new string[] { "categoryEvent", "component", "categoryEvent", "code" }, xmlns);
                                    if (component != null)
                                    {
                                        submissionUnit.primaryApplication.initialSubmissionType = Analyze_general(component, "value", xmlns);
                                    }
                                }
                            }

                            if (xnode.Name.LocalName == "emptySection")
                            {
                                // Each empty section is recorded once, by code.
                                string code = GetAttrVaule(xnode, new string[] { }, "code", xmlns);
                                if (!string.IsNullOrEmpty(code))
                                {
                                    if (!submissionUnit.list_emptySection.Contains(code))
                                    {
                                        submissionUnit.list_emptySection.Add(code);
                                    }
                                }
                            }
                        }

                        // Submissions without contacts of their own share the primary
                        // application's contact dictionary object.
                        foreach (INFO_submission submission in submissionUnit.componentOf1_s.Values)
                        {
                            if (submission.contactParty_s.Count == 0)
                            {
                                submission.contactParty_s = submissionUnit.primaryApplication.contactParty_s;
                            }
                        }
                    }
                    else if (ECTDSettings.region == RegionType.N && x_root.Name.LocalName == "receiver")
                    {
                        // This branch runs only while the region is still N. A receiver id item
                        // sets the region through AnalyzeRegion when its identifier name has at
                        // least two words, its first word lacks ICH, and its root lacks the listed
                        // OID.
                        XNamespace xmlns = x_root.Name.Namespace;
                        // If device/id is absent, GetXElement returns null and the next line
                        // throws; the catch below logs it.
                        XElement receiver = GetXElement(x_root, new string[] { "device", "id" }, xmlns);

                        foreach (XElement xnode in receiver.Elements())
                        {
                            if (xnode.Name.LocalName == "item")
                            {
                                string root = GetAttrVaule(xnode, new string[] { }, "root", xmlns);
                                string identifierName = GetAttrVaule(xnode, new string[] { }, "identifierName", xmlns);
                                // For example, an identifier name whose first word is usfda
                                // becomes USFDA, which AnalyzeRegion maps to US when the root
                                // matches none of its listed OIDs.
                                string[] list = identifierName.ToUpper().Split(' ');

                                if (list.Length > 1)
                                {
                                    string x = list[0].Replace(" ", "");
                                    if (!x.ContainsString("ICH") && !root.ContainsString("2.16.840.1.113883.3.989.2.2.1.11"))
                                    {
                                        ECTDSettings.region = AnalyzeRegion(root, x);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Wrapper elements are searched recursively, so a nested submissionUnit or
                        // receiver is found at any depth.
                        foreach (XElement xnode in x_root.Elements())
                        {
                            Analyze_submissionUnit(xnode, submissionUnit);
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
        /// Reads one contextOfUse element into contextOfUse and returns it. Ids prefer the
        /// extension attribute over root, both for the context itself and for its document
        /// reference. referencedBy children become keywords, and replacementOf children add related
        /// ids. A primaryInformationRecipient adds its territory and authority values as special
        /// keywords.
        /// </summary>
        public static INFO_contextOfUse Analyze_contextOfUse(XElement x_root, INFO_contextOfUse contextOfUse, XNamespace ns)
        {
            try
            {
                if (x_root != null)
                {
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
                    contextOfUse.documentReference_extension = GetAttrVaule(x_root, new string[] { "derivedFrom", "documentReference", "id" }, "extension", ns);
                    contextOfUse.operationSequence = GetAttrVaule(x_root, new string[] { "lifecycle" }, "sequence", ns);
                    if (string.IsNullOrEmpty(contextOfUse.documentReference_extension))
                    {
                        contextOfUse.documentReference_id = GetAttrVaule(x_root, new string[] { "derivedFrom", "documentReference", "id" }, "root", ns);
                    }
                    else
                    {
                        contextOfUse.documentReference_id = contextOfUse.documentReference_extension;
                    }
                    contextOfUse.negationInd = GetAttrVaule(x_root, new string[] { "subjectOf" }, "negationInd", ns);
                    contextOfUse.appendContextOfUse = GetAttrVaule(x_root, new string[] { "appendContextOfUse" }, "id", ns);

                    XElement submissionReference_node = GetXElement(x_root, new string[] { "subjectOf", "submissionReference", "id" }, ns);
                    if (submissionReference_node != null)
                    {
                        // Each item root under subjectOf/submissionReference/id names a submission
                        // this context belongs to. AddMetadata_US compares these roots with
                        // submission ids.
                        foreach (XElement xnode in submissionReference_node.Elements())
                        {
                            if (xnode.Name.LocalName == "item")
                            {
                                string root = GetAttrVaule(xnode, new string[] { }, "root", ns);
                                if (!string.IsNullOrEmpty(root))
                                {
                                    contextOfUse.submissionReference_id_s.Add(root);
                                }
                            }
                        }
                    }

                    foreach (XElement xnode in x_root.Elements())
                    {
                        if (xnode.Name.LocalName == "referencedBy")
                        {
                            INFO_keyword keyword = new INFO_keyword();
                            // code starts as a copy of value_code. AnalyzeCouKeyword may later
                            // replace code from a keyword definition, while value_code keeps the
                            // value read from the unit.
                            keyword.value_code = keyword.code = GetAttrVaule(xnode, new string[] { "keyword", "code" }, "code", ns);
                            keyword.value_codeSystem = keyword.codeSystem = GetAttrVaule(xnode, new string[] { "keyword", "code" }, "codeSystem", ns);
                            keyword.typeCode = GetAttrVaule(xnode, new string[] { }, "typeCode", ns);

                            contextOfUse.keyword_s.Add(keyword);
                        }

                        if (xnode.Name.LocalName == "replacementOf")
                        {
                            string rid = GetAttrVaule(xnode, new string[] { "relatedContextOfUse", "id" }, "extension", ns);
                            if (string.IsNullOrEmpty(rid))
                            {
                                rid = GetAttrVaule(xnode, new string[] { "relatedContextOfUse", "id" }, "root", ns);
                            }
                            contextOfUse.relatedContextOfUse_s.Add(rid);
                        }

                        if (xnode.Name.LocalName == "primaryInformationRecipient")
                        {
                            contextOfUse.primaryInformationRecipient = Analyze_informationRecipient(xnode, ns);
                            // Territory and governing-authority values are turned into keywords on
                            // the context of use through SetSpecialKeyword.
                            if (contextOfUse.HasTerritory)
                            {
                                contextOfUse.SetSpecialKeyword(contextOfUse.primaryInformationRecipient.territory, false, false);
                            }
                            if (contextOfUse.HasTerritorialAuthority)
                            {
                                for (int i = 0; i < contextOfUse.primaryInformationRecipient.list_governingAuthority.Count; i++)
                                {
                                    INFO_general general = contextOfUse.primaryInformationRecipient.list_governingAuthority[i];
                                    contextOfUse.SetSpecialKeyword(general, false, false);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze contextOfUse error ", ex.ToString());
            }
            return contextOfUse;
        }


        /// <summary>
        /// Reads territorialAuthority: the territory code, plus, from governingAuthority, the last
        /// id root seen and one general value per name/part. Absent parts leave the defaults of a
        /// new INFO_informationRecipient.
        /// </summary>
        public static INFO_informationRecipient Analyze_informationRecipient(XElement x_root, XNamespace ns)
        {
            INFO_informationRecipient informationRecipient = new INFO_informationRecipient();
            try
            {
                XElement territory_node = GetXElement(x_root, new string[] { "territorialAuthority", "territory", "code" }, ns);
                if (territory_node != null)
                {
                    informationRecipient.territory = Analyze_general(territory_node, "displayName", ns);
                }

                XElement governingAuthority_node = GetXElement(x_root, new string[] { "territorialAuthority", "governingAuthority" }, ns);
                if (governingAuthority_node != null)
                {
                    List<INFO_general> list_governingAuthority = new List<INFO_general>();
                    foreach (XElement xnode in governingAuthority_node.Elements())
                    {
                        if (xnode.Name.LocalName == "id")
                        {
                            informationRecipient.governingAuthority_id = GetAttrVaule(xnode, new string[] { }, "root", ns);
                        }
                        if (xnode.Name.LocalName == "name")
                        {
                            XElement part_node = GetXElement(xnode, new string[] { "part" }, ns);
                            if (part_node != null)
                            {
                                INFO_general general = Analyze_general(part_node, "value", ns);
                                list_governingAuthority.Add(general);
                            }
                        }
                    }
                    informationRecipient.list_governingAuthority = list_governingAuthority;
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze informationRecipient error ", ex.ToString());
            }
            return informationRecipient;
        }

        /// <summary>
        /// Reads code and codeSystem from x_root. value is then read from its own value attribute
        /// when valueText is "value", or from a displayName child's value attribute when valueText
        /// is "displayName"; any other valueText leaves value unset. A null x_root gives empty
        /// strings, because GetAttrVaule returns empty text for it.
        /// </summary>
        public static INFO_general Analyze_general(XElement x_root, string valueText, XNamespace ns)
        {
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
        #endregion

        #region analyze_submission
        /// <summary>
        /// Reads a submission element: its ids and codes, callback contacts, and the subject2 block
        /// with territory, authority, product, status, applicants, manufactured product and
        /// envelopes. It then reads mode, group, and the application block with ids, sponsor,
        /// recipients, references, documents, keyword definitions, procedure and drug name.
        /// Documents and keyword definitions are also registered globally in ECTDInfo, keeping the
        /// first entry per key.
        /// </summary>
        public static INFO_submission Analyze_submission(XElement x_root, INFO_submission submission, XNamespace ns, INFO_submissionUnit submissionUnit)
        {
            try
            {
                if (x_root != null)
                {
                    submission.submission_id_extension = GetAttrVaule(x_root, new string[] { "id", "item" }, "extension", ns);

                    string submissionId = GetAttrVaule(x_root, new string[] { "id", "item" }, "root", ns);
                    // With root DB_eCTD_V3 (compared ignoring case) and an extension, the
                    // extension becomes the submission id and the root is kept separately.
                    // Otherwise the root is the id.
                    if (!string.IsNullOrEmpty(submission.submission_id_extension) && CommonApi.EqualIgnoreCase(submissionId, "DB_eCTD_V3"))
                    {
                        submission.submission_root_id = GetAttrVaule(x_root, new string[] { "id", "item" }, "root", ns);
                        submission.submission_id = submission.submission_id_extension;
                    }
                    else
                    {
                        submission.submission_id = submissionId;
                    }

                    submission.submission_raSequence = GetAttrVaule(x_root, new string[] { "id", "item" }, "raSequence", ns);
                    submission.submission_code = GetAttrVaule(x_root, new string[] { "code" }, "code", ns);
                    submission.submission_codeSystem = GetAttrVaule(x_root, new string[] { "code" }, "codeSystem", ns);
                    submission.submission_extension = GetAttrVaule(x_root, new string[] { "id", "item" }, "extension", ns);

                    foreach (XElement xnode in x_root.Elements())
                    {
                        if (xnode.Name.LocalName == "callBackContact")
                        {
                            XElement contactParty_node = GetXElement(xnode, new string[] { "contactParty" }, ns);
                            if (contactParty_node != null)
                            {
                                INFO_contactParty contactParty = new INFO_contactParty();
                                contactParty.id = GetAttrVaule(contactParty_node, new string[] { "id" }, "root", ns);
                                contactParty.code = GetAttrVaule(contactParty_node, new string[] { "code" }, "code", ns);
                                contactParty.codeSystem = GetAttrVaule(contactParty_node, new string[] { "code" }, "codeSystem", ns);
                                contactParty.statusCode = GetAttrVaule(contactParty_node, new string[] { "statusCode" }, "code", ns);
                                contactParty.updateMode = GetAttrVaule(contactParty_node, new string[] { "statusCode" }, "updateMode", ns);
                                contactParty.representedOrganization = GetAttrVaule(contactParty_node, new string[] { "contactPerson", "asAgent", "representedOrganization", "name", "part" }, "value", ns);
                                contactParty.updateMode_organizationName = GetAttrVaule(contactParty_node, new string[] { "contactPerson", "asAgent", "representedOrganization", "name" }, "updateMode", ns);

                                XElement name_node = GetXElement(contactParty_node, new string[] { "contactPerson", "name" }, ns);
                                if (name_node != null)
                                {
                                    contactParty.updateMode_name = GetAttrVaule(name_node, new string[] { }, "updateMode", ns);

                                    foreach (XElement _xnode in name_node.Elements())
                                    {
                                        INFO_contactPerson_name item = new INFO_contactPerson_name();
                                        item.type = GetAttrVaule(_xnode, new string[] { }, "type", ns);
                                        item.value = GetAttrVaule(_xnode, new string[] { }, "value", ns);
                                        item.qualifier = GetAttrVaule(_xnode, new string[] { }, "qualifier", ns);
                                        contactParty.contactPerson_name_s.Add(item);
                                    }
                                }
                                XElement telecom_node = GetXElement(contactParty_node, new string[] { "contactPerson", "telecom" }, ns);
                                if (telecom_node != null)
                                {
                                    contactParty.updateMode_telecom = GetAttrVaule(telecom_node, new string[] { }, "updateMode", ns);

                                    foreach (XElement _xnode in telecom_node.Elements())
                                    {
                                        INFO_telecom item = new INFO_telecom();
                                        item.value = GetAttrVaule(_xnode, new string[] { }, "value", ns);
                                        item.use = GetAttrVaule(_xnode, new string[] { }, "use", ns);
                                        item.capabilities = GetAttrVaule(_xnode, new string[] { }, "capabilities", ns);

                                        contactParty.contactPerson_telecom_s.Add(item);
                                    }
                                }
                                XElement addr_node = GetXElement(contactParty_node, new string[] { "contactPerson", "addr" }, ns);
                                if (addr_node != null)
                                {
                                    contactParty.updateMode_addr = GetAttrVaule(addr_node, new string[] { }, "updateMode", ns);

                                    foreach (XElement _xnode in addr_node.Elements())
                                    {
                                        INFO_addr item = new INFO_addr();
                                        item.value = GetAttrVaule(_xnode, new string[] { }, "value", ns);
                                        item.type = GetAttrVaule(_xnode, new string[] { }, "type", ns);

                                        contactParty.addr_s.Add(item);
                                    }
                                }

                                // Contacts without an id are dropped, and for a repeated id the
                                // first contact is kept.
                                if (!string.IsNullOrEmpty(contactParty.id))
                                {
                                    if (!submission.contactParty_s.ContainsKey(contactParty.id))
                                    {
                                        submission.contactParty_s.Add(contactParty.id, contactParty);
                                    }
                                }
                            }

                        }
                    }

                    // The subject2 block is read only when it exists. Each absent sub-element
                    // gives an INFO_general with empty fields.
                    XElement review_node = GetXElement(x_root, new string[] { "subject2", "review" }, ns);
                    if (review_node != null)
                    {
                        submission.review_id = GetAttrVaule(review_node, new string[] { "id" }, "root", ns);
                        submission.review_statusCode = GetAttrVaule(review_node, new string[] { "statusCode" }, "code", ns);

                        XElement territory_node = GetXElement(review_node, new string[] { "author", "territorialAuthority", "territory", "code" }, ns);
                        submission.territory = Analyze_general(territory_node, "displayName", ns);

                        XElement governingAuthority_node = GetXElement(review_node, new string[] { "author", "territorialAuthority", "governingAuthority", "name", "part" }, ns);
                        submission.governingAuthority = Analyze_general(governingAuthority_node, "value", ns);


                        XElement productCategory_node = GetXElement(review_node, new string[] { "subject2", "productCategory", "code" }, ns);
                        submission.productCategory = Analyze_general(productCategory_node, "value", ns);


                        XElement regulatoryStatus_node = GetXElement(review_node, new string[] { "subject3", "regulatoryStatus", "code" }, ns);
                        submission.regulatoryStatus = Analyze_general(regulatoryStatus_node, "value", ns);
                        submission.effectiveTime = GetAttrVaule(review_node, new string[] { "subject3", "regulatoryStatus", "effectiveTime" }, "value", ns);

                        XElement sponsorOrganization_node = GetXElement(review_node, new string[] { "holder", "applicant", "sponsorOrganization", "name" }, ns);

                        if (sponsorOrganization_node != null)
                        {
                            foreach (XElement xnode in sponsorOrganization_node.Elements())
                            {
                                if (xnode.Name.LocalName == "part")
                                {
                                    submission.applicant_s.Add(Analyze_general(xnode, "value", ns));
                                }
                            }
                        }


                        submission.manufacturedProduct.id = GetAttrVaule(review_node, new string[] { "subject1", "manufacturedProduct", "id" }, "root", ns);

                        XElement manufacturedProduct_node = GetXElement(review_node, new string[] { "subject1", "manufacturedProduct", "manufacturedProduct" }, ns);

                        if (manufacturedProduct_node != null)
                        {
                            submission.manufacturedProduct.code = GetAttrVaule(manufacturedProduct_node, new string[] { "code" }, "code", ns);
                            submission.manufacturedProduct.codeSystem = GetAttrVaule(manufacturedProduct_node, new string[] { "code" }, "codeSystem", ns);
                            submission.manufacturedProduct.displayName = GetAttrVaule(manufacturedProduct_node, new string[] { "code", "displayName" }, "value", ns);
                            submission.manufacturedProduct.name = GetAttrVaule(manufacturedProduct_node, new string[] { "name", "part" }, "value", ns);
                            submission.manufacturedProduct.language = GetAttrVaule(manufacturedProduct_node, new string[] { "name", "part" }, "language", ns);


                            foreach (XElement xnode in manufacturedProduct_node.Elements())
                            {
                                if (xnode.Name.LocalName == "asNamedEntity")
                                {
                                    INFO_assigningTerritory assigningTerritory = new INFO_assigningTerritory();
                                    assigningTerritory.name = GetAttrVaule(xnode, new string[] { "name", "part" }, "value", ns);
                                    assigningTerritory.language = GetAttrVaule(xnode, new string[] { "name", "part" }, "language", ns);
                                    assigningTerritory.code = GetAttrVaule(xnode, new string[] { "assigningTerritory", "code" }, "code", ns);
                                    assigningTerritory.codeSystem = GetAttrVaule(xnode, new string[] { "assigningTerritory", "code" }, "codeSystem", ns);
                                    assigningTerritory.displayName = GetAttrVaule(xnode, new string[] { "assigningTerritory", "code", "displayName" }, "value", ns);

                                    // The product name falls back to the first named entity's
                                    // name. A DrugName element in the application can still fill
                                    // it later if it is empty.
                                    if (string.IsNullOrEmpty(submission.manufacturedProduct.name))
                                    {
                                        submission.manufacturedProduct.name = assigningTerritory.name;
                                    }

                                    submission.manufacturedProduct.assigningTerritory_s.Add(assigningTerritory);
                                }
                                if (xnode.Name.LocalName == "ingredient")
                                {

                                    XElement ingredientName_node = GetXElement(xnode, new string[] { "ingredientSubstance", "name", "part" }, ns);
                                    submission.manufacturedProduct.ingredientSubstance_s.Add(Analyze_general(ingredientName_node, "value", ns));
                                }
                            }
                        }


                        foreach (XElement xnode in review_node.Elements())
                        {
                            if (xnode.Name.LocalName == "envelope")
                            {
                                INFO_envelope envelope = new INFO_envelope();
                                foreach (XElement _xnode in xnode.Elements())
                                {
                                    // Envelope values are read from child element text by local
                                    // name. For repeated single-valued children the last one is
                                    // kept, while list children accumulate.
                                    string nodeName = _xnode.Name.LocalName;
                                    string value = _xnode.Value;
                                    if (nodeName == "Country")
                                    {
                                        envelope.Country = value;
                                    }
                                    if (nodeName == "SubmissionNumber")
                                    {
                                        envelope.SubmissionNumber = value;
                                    }
                                    if (nodeName == "Agency")
                                    {
                                        envelope.Agency = value;
                                    }
                                    if (nodeName == "RelatedSequence")
                                    {
                                        envelope.RelatedSequence = value;
                                    }
                                    if (nodeName == "INN")
                                    {
                                        envelope.list_INN.Add(value);
                                    }
                                    if (nodeName == "InventedName")
                                    {
                                        envelope.list_InventedName.Add(value);
                                    }
                                    if (nodeName == "TrackingNumber")
                                    {
                                        envelope.list_TrackingNumber.Add(value);
                                    }
                                }
                                submission.list_envelope.Add(envelope);
                            }
                        }
                    }

                    XElement modeCode_node = GetXElement(x_root, new string[] { "subject3", "mode", "code" }, ns);
                    if (modeCode_node != null)
                    {
                        submission.submissionMode = Analyze_general(modeCode_node, "value", ns);
                    }
                    XElement submissionGroup_node = GetXElement(x_root, new string[] { "subject5", "submissionGroup" }, ns);
                    if (submissionGroup_node != null)
                    {
                        submission.submissionGroup = GetAttrVaule(submissionGroup_node, new string[] { "id" }, "root", ns);
                    }
                    XElement application_node = GetXElement(x_root, new string[] { "componentOf", "application" }, ns);
                    if (application_node != null)
                    {
                        XElement applicationId = GetXElement(application_node, new string[] { "id" }, ns);
                        if (applicationId != null)
                        {
                            // With more than one child under id, each item is stored and its
                            // extension is split at the first hyphen into country and number; for
                            // example, XX-123 gives country XX and number 123. The first extension
                            // becomes application_extension. With a single child, root, extension
                            // and DUNS number are read from it directly.
                            if (applicationId.Elements().Count() > 1)
                            {
                                foreach (XElement xnode in applicationId.Elements())
                                {
                                    if (xnode.Name.LocalName == "item")
                                    {
                                        INFO_applicationId item = new INFO_applicationId();
                                        item.id = GetAttrVaule(xnode, new string[] { }, "root", ns);
                                        item.extension = GetAttrVaule(xnode, new string[] { }, "extension", ns);

                                        int index = item.extension.IndexOf('-');
                                        if (index > -1)
                                        {
                                            item.country = item.extension.Substring(0, index);
                                            item.number = item.extension.Substring(index + 1);
                                        }
                                        else
                                        {
                                            item.number = item.extension;
                                        }

                                        submission.applicationId_s.Add(item);

                                        if (string.IsNullOrEmpty(submission.application_extension))
                                        {
                                            submission.application_extension = item.extension;
                                        }
                                    }

                                }
                            }
                            else
                            {
                                submission.application_id = GetAttrVaule(applicationId, new string[] { "item" }, "root", ns);
                                submission.application_extension = GetAttrVaule(applicationId, new string[] { "item" }, "extension", ns);
                                string DUNSNumber = GetAttrVaule(applicationId, new string[] { "item" }, "DUNSNumber", ns);
                                submission.DUNSNumber = DUNSNumber;
                            }
                        }

                        submission.application_code = GetAttrVaule(application_node, new string[] { "code" }, "code", ns);
                        submission.application_codeSystem = GetAttrVaule(application_node, new string[] { "code" }, "codeSystem", ns);
                        submission.application_displayName = GetAttrVaule(application_node, new string[] { "code", "displayName" }, "value", ns);
                        // The sponsor id and extension come from the first id item under the
                        // sponsor organization.
                        submission.sponsorOrganization.id = GetAttrVaule(application_node, new string[] { "holder", "applicant", "sponsorOrganization", "id", "item" }, "root", ns);
                        submission.sponsorOrganization.extension = GetAttrVaule(application_node, new string[] { "holder", "applicant", "sponsorOrganization", "id", "item" }, "extension", ns);

                        XElement sponsorOrganization_node = GetXElement(application_node, new string[] { "holder", "applicant", "sponsorOrganization" }, ns);
                        if (sponsorOrganization_node != null)
                        {
                            foreach (XElement xnode in sponsorOrganization_node.Elements())
                            {
                                if (xnode.Name.LocalName == "name")
                                {
                                    foreach (XElement _xnode in xnode.Elements())
                                    {
                                        submission.sponsorOrganization.applicant_s.Add(Analyze_general(_xnode, "value", ns));
                                    }
                                }
                                if (xnode.Name.LocalName == "telecom")
                                {
                                    foreach (XElement _xnode in xnode.Elements())
                                    {
                                        INFO_telecom telecom = new INFO_telecom();
                                        telecom.value = GetAttrVaule(_xnode, new string[] { }, "value", ns);
                                        telecom.use = GetAttrVaule(_xnode, new string[] { }, "use", ns);
                                        telecom.capabilities = GetAttrVaule(_xnode, new string[] { }, "capabilities", ns);
                                        submission.sponsorOrganization.telecom_s.Add(telecom);
                                    }
                                }
                                if (xnode.Name.LocalName == "addr")
                                {
                                    foreach (XElement _xnode in xnode.Elements())
                                    {
                                        INFO_addr addr = new INFO_addr();
                                        addr.value = GetAttrVaule(_xnode, new string[] { }, "value", ns);
                                        addr.type = GetAttrVaule(_xnode, new string[] { }, "type", ns);
                                        submission.sponsorOrganization.addr_s.Add(addr);
                                    }
                                }
                            }
                        }

                        foreach (XElement xnode in application_node.Elements())
                        {


                            if (xnode.Name.LocalName == "informationRecipient")
                            {
                                INFO_informationRecipient informationRecipient = Analyze_informationRecipient(xnode, ns);
                                submission.informationRecipient_s.Add(informationRecipient);
                            }

                            if (xnode.Name.LocalName == "reference")
                            {


                                INFO_reference ref_node = new INFO_reference();
                                XElement applicationReference_node = GetXElement(xnode, new string[] { "applicationReference" }, ns);
                                ref_node.applicationReference_id = GetAttrVaule(applicationReference_node, new string[] { "id" }, "root", ns);
                                ref_node.extension = GetAttrVaule(applicationReference_node, new string[] { "id" }, "extension", ns);
                                XElement reason_node = GetXElement(applicationReference_node, new string[] { "reasonCode", "item" }, ns);
                                if (reason_node != null)
                                {
                                    ref_node.reason = Analyze_general(reason_node, "value", ns);
                                }

                                submission.appReference.Add(ref_node);
                            }

                            if (xnode.Name.LocalName == "component")
                            {
                                XElement component_node = GetXElement(xnode, new string[] { "document" }, ns);
                                if (component_node != null)
                                {
                                    INFO_document document = new INFO_document();
                                    document.sequenceNumber = submission.sequenceNumber;
                                    document.submission_key = submission.submission_key;
                                    document.document_id = GetAttrVaule(component_node, new string[] { "id" }, "root", ns);
                                    document.document_title = GetAttrVaule(component_node, new string[] { "title" }, "value", ns);
                                    document.updateMode = GetAttrVaule(component_node, new string[] { "title" }, "updateMode", ns);
                                    document.integrityCheckAlgorithm = GetAttrVaule(component_node, new string[] { "text" }, "integrityCheckAlgorithm", ns);
                                    document.mediaType = GetAttrVaule(component_node, new string[] { "text" }, "mediaType", ns);
                                    document.charset = GetAttrVaule(component_node, new string[] { "text" }, "charset", ns);
                                    document.language = GetAttrVaule(component_node, new string[] { "text" }, "language", ns);
                                    document.updateMode_language = GetAttrVaule(component_node, new string[] { "text" }, "updateMode", ns);
                                    document.reference = GetAttrVaule(component_node, new string[] { "text", "reference" }, "value", ns);
                                    document.thumbnail = GetAttrVaule(component_node, new string[] { "text", "thumbnail" }, "value", ns);
                                    document.description = GetAttrVaule(component_node, new string[] { "text", "description" }, "value", ns);
                                    // docType is the lower-cased file extension, which GetLeaf and
                                    // AnalyzeCouKeyword compare with .pdf and .xpt.
                                    document.docType = CommonApi.GetExtensionToLower(document.reference);
                                    document.path = submissionUnit.path;
                                    XElement integrityCheck_node = GetXElement(component_node, new string[] { "text", "integrityCheck" }, ns);
                                    if (integrityCheck_node != null)
                                    {
                                        document.integrityCheck = integrityCheck_node.Value;
                                    }
                                    XElement confidential_node = GetXElement(component_node, new string[] { "confidentialityCode" }, ns);
                                    if (confidential_node != null)
                                    {
                                        document.commercialConfidential = Analyze_general(confidential_node, "value", ns);
                                    }

                                    // Documents without an id are not registered, so GetDocByID
                                    // cannot find them later.
                                    if (!string.IsNullOrEmpty(document.document_id))
                                    {
                                        if (!submission.document_s.ContainsKey(document.document_id))
                                        {
                                            submission.document_s.Add(document.document_id, document);
                                        }
                                        if (!ECTDInfo.all_document.ContainsKey(document.document_id))
                                        {
                                            ECTDInfo.all_document.Add(document.document_id, document);
                                        }
                                    }
                                    XElement eaeuCachePath_node = GetXElement(component_node, new string[] { "EAEUCachePath" }, ns);
                                    if (eaeuCachePath_node != null)
                                    {
                                        // Set after registration on the same object, so the
                                        // registered entries see this value too.
                                        document.EAEUCachePath = eaeuCachePath_node.Value;
                                    }
                                }


                            }

                            if (xnode.Name.LocalName == "referencedBy")
                            {
                                XElement keywordDefinition_node = GetXElement(xnode, new string[] { "keywordDefinition" }, ns);

                                if (keywordDefinition_node != null)
                                {
                                    INFO_keywordDefinition keywordDefinition = new INFO_keywordDefinition();
                                    keywordDefinition.statusCode = GetAttrVaule(keywordDefinition_node, new string[] { "statusCode" }, "code", ns);
                                    keywordDefinition.code = GetAttrVaule(keywordDefinition_node, new string[] { "code" }, "code", ns);
                                    keywordDefinition.codeSystem = GetAttrVaule(keywordDefinition_node, new string[] { "code" }, "codeSystem", ns);

                                    keywordDefinition.value_code = GetAttrVaule(keywordDefinition_node, new string[] { "value", "item" }, "code", ns);
                                    keywordDefinition.value_codeSystem = GetAttrVaule(keywordDefinition_node, new string[] { "value", "item" }, "codeSystem", ns);
                                    keywordDefinition.displayName = GetAttrVaule(keywordDefinition_node, new string[] { "value", "item", "displayName" }, "value", ns);
                                    keywordDefinition.validTimeLow = GetAttrVaule(keywordDefinition_node, new string[] { "value", "item", "displayName" }, "validTimeLow", ns);
                                    keywordDefinition.updateMode = GetAttrVaule(keywordDefinition_node, new string[] { "value", "item", "displayName" }, "updateMode", ns);
                                    keywordDefinition.path = submissionUnit.path;
                                    keywordDefinition.sequenceNumber = submission.sequenceNumber;
                                    submission.keywordDefinition_s.Add(keywordDefinition);

                                    // Keyword definitions are keyed globally by value code, the
                                    // same key AnalyzeCouKeyword uses to look keywords up.
                                    if (!ECTDInfo.all_keywordDefinition.ContainsKey(keywordDefinition.value_code))
                                    {
                                        ECTDInfo.all_keywordDefinition.Add(keywordDefinition.value_code, keywordDefinition);
                                    }
                                }

                            }

                            if (xnode.Name.LocalName == "subject")
                            {
                                XElement reviewProcedure_node = GetXElement(xnode, new string[] { "reviewProcedure", "code" }, ns);
                                if (reviewProcedure_node != null)
                                {
                                    submission.reviewProcedure = Analyze_general(reviewProcedure_node, "value", ns);
                                }
                            }

                            if (xnode.Name.LocalName == "DrugName")
                            {
                                if (string.IsNullOrEmpty(submission.manufacturedProduct.name))
                                {
                                    submission.manufacturedProduct.name = GetAttrVaule(xnode, new string[] { }, "value", ns);
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "analyze submission error ", ex.ToString());
            }
            return submission;
        }


        /// <summary>
        /// Chooses a region from a receiver's OID root by testing the listed OID fragments for
        /// containment in the order written; the first match wins. With no OID match, the
        /// upper-cased identifier word decides. USFDA maps to US and SWISS to CH. Any other word
        /// made only of upper-case letters is returned as the region itself, and anything else
        /// gives an empty string.
        /// </summary>
        public static string AnalyzeRegion(string OID, string region)
        {
            string retRegion = string.Empty;
            try
            {
                if (OID.ContainsString("2.16.840.1.113883.3.989.5.1.2.2.1.18"))
                {
                    retRegion = RegionType.US;
                }
                else if (OID.ContainsString("2.16.840.1.113883.3.989.5.1.1.6.1") || OID.ContainsString("2.16.840.1.113883.3.989.5.1.1"))
                {
                    retRegion = RegionType.EU;
                }
                else if (OID.ContainsString("2.16.840.1.113883.3.989.5.1.3.3.1.16"))
                {
                    retRegion = RegionType.JP;
                }
                else if (OID.ContainsString("2.16.840.1.113883.3.989.5.1.5.3.1"))
                {
                    retRegion = RegionType.CH;
                }
                else if (OID.ContainsString("2.16.840.1.113883.2.20.6"))
                {
                    retRegion = RegionType.CA;
                }
                else if (OID.ContainsString("1.2.36.1.2001.1005.88"))
                {
                    retRegion = RegionType.AU;
                }
                else
                {
                    switch (region)
                    {
                        case "USFDA":
                            retRegion = RegionType.US;
                            break;
                        case "SWISS":
                            retRegion = RegionType.CH;
                            break;
                        default:
                            // char.IsUpper rejects digits and punctuation, so a word such as AB1
                            // gives an empty region.
                            if (!string.IsNullOrEmpty(region) && region.All(char.IsUpper))
                            {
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
            return retRegion;
        }
        #endregion

        #region xml_element
        /// <summary>
        /// Returns the text of the element at the given path, or empty text when any step is
        /// absent.
        /// </summary>
        public static string GetXElementValue(XElement x_root, string[] element, XNamespace ns)
        {
            XElement x = GetXElement(x_root, element, ns);
            if (x != null)
            {
                return x.Value;
            }
            return "";
        }

        /// <summary>
        /// Walks element one child name at a time in namespace ns, taking the first match at each
        /// step. It returns null when a step is absent, and x_root itself for an empty path.
        /// </summary>
        public static XElement GetXElement(XElement x_root, string[] element, XNamespace ns)
        {
            XElement x = null;
            try
            {
                for (int i = 0; i < element.Length; i++)
                {
                    XName name = ns + element[i];
                    if (x_root.Element(name) != null)
                    {
                        x_root = x_root.Element(name);
                    }
                    else
                    {
                        x_root = null;
                        break;
                    }

                }
                x = x_root;
            }
            catch
            { }

            return x;
        }

        /// <summary>
        /// Joins the namespace-qualified names into an XPath path and selects all matches. An XPath
        /// error yields an empty sequence instead of an exception.
        /// </summary>
        public static IEnumerable<XElement> GetXElements(XElement x_root, string[] element, XNamespace ns)
        {
            IEnumerable<XElement> x = null;
            try
            {
                var path = string.Join("/", element.Select(e => ns + e));
                x = x_root.XPathSelectElements(path);
            }
            catch
            {
                x = Enumerable.Empty<XElement>();
            }

            return x;
        }

        /// <summary>
        /// Does the same walk as GetXElement and returns the text of the final element, or empty
        /// text. A null x_root also gives empty text, because the exception is swallowed.
        /// </summary>
        public static string GetXElementVaule(XElement x_root, string[] element, XNamespace ns)
        {
            string value = "";
            try
            {
                for (int i = 0; i < element.Length; i++)
                {
                    XName name = ns + element[i];
                    x_root = x_root.Element(name);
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
            catch
            { }
            return value;
        }

        /// <summary>
        /// Walks the path like GetXElement and returns the named attribute of the final element. An
        /// absent step, an absent attribute or a null x_root gives empty text, never null, and
        /// callers rely on this when they test with IsNullOrEmpty.
        /// </summary>
        public static string GetAttrVaule(XElement x_root, string[] element, string attribute, XNamespace ns)
        {
            string value = "";
            try
            {
                for (int i = 0; i < element.Length; i++)
                {
                    XName name = ns + element[i];
                    x_root = x_root.Element(name);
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
            catch
            { }
            return value;
        }
        #endregion
    }
}
