/*
 * Writes text files and builds a plain-text table of contents from a tree of dossier nodes.
 * ExportToc collects two header lines, then walks the tree depth first through GetTocInfo. That
 * walk adds one line per listed node and can copy the node's document. ExportTxt then writes the
 * lines and passes the path to CommonApi.IsOpenFile. Failures are logged through DBLog and not
 * rethrown, except in ReadTxt; ExportTxt also shows the user its error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

using LidorSystems.IntegralUI.Lists;

using eCTDViewer4.DBBusiness;

namespace eCTDViewer4.DBCommon
{
    class TxtApi
    {
        /// <summary>
        /// Each string becomes one line in the system's default ANSI code page. An existing file is
        /// overwritten because of FileMode.Create.
        /// </summary>
        public static void ExportTxt(List<string> data, string filePath)
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        for (int i = 0; i < data.Count; i++)
                        {
                            sw.WriteLine(data[i]);
                        }
                    }
                }

                CommonApi.IsOpenFile(filePath);
            }
            catch(Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export txt file error", ex.ToString());
                CommonApi.ShowMessage(ex.Message, DBForms.MBIcon.Warning);
            }
        }

        //将TOC的相关数据导出到TXT文件中
        public static void ExportToc(string tv_name, TreeNode node, bool hasFiles, string exportPath, string filePath)
        {
            try
            {
                List<string> data = new List<string>();
                data.Add(ECTDSettings.applicationText);
                data.Add(TreeViewApi.GetViewText());

                GetTocInfo(data, node, hasFiles, exportPath, tv_name);

                ExportTxt(data, filePath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "export TOC txt file error", ex.ToString());
            }
        }

        /// <summary>
        /// A hidden node, or one with no node tag, is skipped along with its whole subtree. Sum
        /// nodes add no line, but their children are still visited. Cou nodes add a line and, when
        /// hasFiles is set, copy their document to exportPath joined to its relative path with a
        /// forward slash. Each call has its own try, so an error in one subtree is logged and its
        /// siblings are still processed.
        /// </summary>
        public static void GetTocInfo(List<string> data, TreeNode node, bool hasFiles, string exportPath, string tv_name)
        {
            try
            {
                if (node.Visible)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        if (nodeTag.nodeType != NodeType.Sum)
                        {
                            data.Add(TreeViewApi.GetNodeShowText(nodeTag, tv_name));

                            if (nodeTag.nodeType == NodeType.Cou)
                            {
                                if (hasFiles)
                                {
                                    CommonApi.CopyTocFile(nodeTag.document.GetFullPath, exportPath + "/" + nodeTag.document.GetRelativePath);
                                }
                            }
                        }

                        foreach (TreeNode node_clid in node.Nodes)
                        {
                            GetTocInfo(data, node_clid, hasFiles, exportPath, tv_name);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export txt toc  get  info  error", ex.ToString());
            }
        }

        public static void SaveTxt(string data, string filePath)
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Create))
                {
                    using (StreamWriter sw = new StreamWriter(fs, Encoding.Default))
                    {
                        sw.Write(data);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SaveTxt file error", ex.ToString());
            }
        }

        /// <summary>
        /// A missing file gives an empty string. Read errors on an existing file reach the caller.
        /// </summary>
        public static string ReadTxt(string filePath)
        {
            if (File.Exists(filePath))
            {
                return File.ReadAllText(filePath);
            }
            return string.Empty;
        }
    }
}
