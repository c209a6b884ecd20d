/*
 * Builds HTML reports from data tables, tree nodes and a study node tag, writes each one to a
 * chosen file and then passes that path on to be opened. Table exports (search result, list,
 * chronology, tracking table, study info) write their rows directly. Tree exports (table of
 * contents, attribute sections, cross references) recurse through GetLevelInfo, GetAttrSectionInfo
 * or GetCrossInfo, appending to one shared StringBuilder in depth-first order. The indented
 * heading reports call AddTreeHead first and close body and html afterwards, while ExportSection
 * only copies documents and writes no HTML. Cell and node text passes through GetHtmlChangeText,
 * and every export method catches and logs its own exceptions, so callers never see a failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using LidorSystems.IntegralUI.Lists;
using eCTDViewer4.DBBusiness;
using System.Data;
using System.IO;

namespace eCTDViewer4.DBCommon
{
    /// <summary>
    /// All members are static and each report is built in a local StringBuilder, so calls share no
    /// state apart from the settings and language lookups they read.
    /// </summary>
    class HtmlApi
    {
        /// <summary>
        /// Export html
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filePath"></param>
        public static void ExportSearchResult(DataTable dt, string filePath)
        {
            // Any exception while building the page, including one from a null table, is logged
            // under the search result message, and no file is written.
            try
            {
                StringBuilder htmlBuilder = new StringBuilder();
                htmlBuilder.AppendLine("<html>");
                // The base target makes every link in the report open in a new browser window or
                // tab instead of replacing the report.
                htmlBuilder.AppendLine("<head><base target=\"_blank\">");
                htmlBuilder.AppendLine("<title>");
                htmlBuilder.AppendLine(ECTDSettings.applicationText);
                htmlBuilder.AppendLine("</title>");
                htmlBuilder.AppendLine("</head>");
                htmlBuilder.AppendLine("<body>");
                htmlBuilder.AppendLine("<table border =\"1\" cellspacing =\"0\" cellpadding =\"1\" >");

                htmlBuilder.AppendLine("<tr>");
                htmlBuilder.AppendLine("<td><b> " + ECTDLanguages.GetShowInfo("ectd.application") + " </b></td>");
                // The application row spans a fixed five columns after its label cell, whatever
                // the number of data columns.
                htmlBuilder.AppendLine("<td colspan=\"5\">" + ECTDSettings.applicationText + "</td>");
                htmlBuilder.AppendLine("</tr>");

                htmlBuilder.AppendLine("<tr>");
                // Header row: one bold cell per column, in the table's column order, using the
                // column names as they are.
                foreach (DataColumn dc in dt.Columns)
                {
                    htmlBuilder.AppendLine("<td><b>" + dc.ColumnName + "</b></td>");
                }
                htmlBuilder.AppendLine("</tr>");

                foreach (DataRow dr in dt.Rows)
                {
                    htmlBuilder.AppendLine("<tr>");
                    int index = 0;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        // Each value goes through ToString first, so a DBNull becomes an empty
                        // cell, and numbers and dates are formatted with the current culture.
                        string text = GetHtmlChangeText(dr[dc.ColumnName].ToString());
                       // The existence test runs on the already escaped text, which equals the raw
                       // value whenever it contains no &, < or >. A value naming an existing file
                       // is rendered as a link to that path, and anything else stays plain text.
                       if (File.Exists(text))
                        {
                            htmlBuilder.AppendLine("<td><a href=\"" + text + "\"/>" + text + "</a></td>");
                        }
                        else
                        {
                            htmlBuilder.AppendLine("<td>" + text + "</td>");
                        }
                        index++;
                    }
                    htmlBuilder.AppendLine("</tr>");
                }
                htmlBuilder.AppendLine("</table>");
                htmlBuilder.AppendLine("</body>");
                htmlBuilder.AppendLine("</html>");

                // The builder is handed over only after the whole page has been built, so a
                // failure earlier in the method leaves no file behind.
                SaveAndOpenExportFile(htmlBuilder, filePath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export search result info error", ex.ToString());
            }
        }
        /// <summary>
        /// save html
        /// </summary>
        /// <param name="htmlBuilder"></param>
        /// <param name="filePath"></param>
        public static void SaveAndOpenExportFile(object htmlBuilder, string filePath)
        {
            // The parameter is typed object so that a StringBuilder can be passed directly, and
            // StreamWriter.Write(object) writes its ToString text.
            try
            {
                // FileMode.Create replaces any existing report at the same path, and the
                // StreamWriter writes UTF-8 by default.
                FileStream fs = new FileStream(filePath, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs);
                sw.Write(htmlBuilder);
                sw.Close();
                fs.Close();
                // The open step runs only after both streams are closed, so the file is complete
                // on disk. If creating or writing throws, the error is logged and shown, and
                // nothing is opened.
                CommonApi.IsOpenFile(filePath);

            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " save export file error", ex.ToString());
                CommonApi.ShowMessage(ex.Message, DBForms.MBIcon.Warning);
            }
        }
        /// <summary>
        /// Add Tree html Head
        /// </summary>
        /// <param name="htmlBuilder"></param>
        public static void AddTreeHead(StringBuilder htmlBuilder)
        {
            // Writes everything up to and including the opening body tag and leaves it open, so
            // callers must append the body content followed by </body> and </html>.
            htmlBuilder.AppendLine("<html>");
            htmlBuilder.AppendLine("<head><base target=\"_blank\">");
            htmlBuilder.AppendLine("<title>");
            htmlBuilder.AppendLine(ECTDSettings.applicationText);
            htmlBuilder.AppendLine("</title>");
            // Headings h1 to h9 get text indents that grow by 5mm per level, from none for h1 to
            // 40mm for h9. These match the heading tags the tree walkers choose from a node's
            // depth.
            htmlBuilder.AppendLine("<style type=\"text/css\">");
            htmlBuilder.AppendLine("h1 { font-size: 100 %; font-style:normal; }");
            htmlBuilder.AppendLine("h2 { text-indent: 5mm; font-size: 100 %; font-style:normal; }");
            htmlBuilder.AppendLine("h3 { text-indent: 10mm; font-size: 100 %; font-style:normal; }");
            htmlBuilder.AppendLine("h4 { text-indent: 15mm; font-size: 100 %; font-style:normal; }");
            htmlBuilder.AppendLine("h5 { text-indent: 20mm; font-size: 100 %; font-style:normal; }");
            htmlBuilder.AppendLine("h6 { text-indent: 25mm; font-size: 100 %; font-style:normal; }");
            htmlBuilder.AppendLine("h7 { text-indent: 30mm; font-size: 100 %; font-style:normal; }");
            htmlBuilder.AppendLine("h8 { text-indent: 35mm; font-size: 100 %; font-style:normal; }");
            htmlBuilder.AppendLine("h9 { text-indent: 40mm; font-size: 100 %; font-style:normal; }");
            htmlBuilder.AppendLine("body { font-family: sans-serif; font-size: 100 %; font-style:normal; } ");
            htmlBuilder.AppendLine("</style>");
            htmlBuilder.AppendLine("</head>");
            htmlBuilder.AppendLine("<body>");
        }
        /// <summary>
        /// Export Toc html
        /// </summary>
        /// <param name="tv_name"></param>
        /// <param name="node"></param>
        public static void ExportToc(string tv_name, TreeNode node, bool hasFiles, string exportPath, string filePath)
        {
            // The hasFiles flag chooses between two modes. In one, links are relative and the
            // documents are copied under exportPath; in the other, links are absolute and point to
            // the documents where they are. tv_name selects how each node's text is shown.
            try
            {
                StringBuilder htmlBuilder = new StringBuilder();
                AddTreeHead(htmlBuilder);
                // Two level-one headings come before the tree: the application text and the
                // current view text from TreeViewApi.
                htmlBuilder.AppendLine("<div><nobr><h1>" + ECTDSettings.applicationText + "</h1></nobr></div>");
                htmlBuilder.AppendLine("<div><nobr><h1>" + TreeViewApi.GetViewText() + "</h1></nobr></div>");
                // The walk starts at level 1 with the given node itself, so a non-region root
                // becomes the first h1 of the outline below those two titles.
                GetLevelInfo(htmlBuilder, 1, node, hasFiles, exportPath, tv_name);

                // The body and html elements opened by AddTreeHead are closed only here, after the
                // whole recursive walk has finished.
                htmlBuilder.AppendLine("</body>");
                htmlBuilder.AppendLine("</html>");

                SaveAndOpenExportFile(htmlBuilder, filePath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export toc info error", ex.ToString());
            }
        }
        /// <summary>
        /// Writes one indented heading per visible tagged node and recurses into its children one
        /// level deeper. A hidden node, or one without a tag, is skipped together with its whole
        /// subtree. Each call has its own try/catch, so an exception inside one child is logged and
        /// the parent carries on with the next sibling.
        /// </summary>
        private static void GetLevelInfo(StringBuilder htmlBuilder, int level, TreeNode node, bool hasFiles, string exportPath, string tv_name)
        {
            try
            {
                if (node.Visible)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        // Region nodes write no line of their own. Their children are written at
                        // the region's own level, which removes the region from the outline
                        // without shifting the depth.
                        if (nodeTag.nodeType == NodeType.Region)
                        {
                            foreach (TreeNode nodeChild in node.Nodes)
                            {
                                GetLevelInfo(htmlBuilder, level, nodeChild, hasFiles, exportPath, tv_name);
                            }
                        }
                        else
                        {
                            string Info = "";
                           
                                // Level 1 gets a plain div, and deeper levels put text-indent of
                                // level em on the div. For example, level 3 writes <div
                                // style="text-indent:3em;"> around an <h3>.
                                if (level == 1)
                                {
                                    Info += "<div>";
                                }
                                else
                                {
                                    Info += "<div style=\"text-indent:" + level.ToString() + "em;\">";
                                }                            
                            Info += "<nobr>";
                            // The heading tag follows the depth with no cap, so a node at level 8
                            // becomes <h8>, which AddTreeHead styles with a 35mm indent.
                            Info += "<h" + level.ToString() + ">";
                            // Only Cou nodes, which carry a document, are wrapped in a link; every
                            // other node type shows plain escaped text.
                            if (nodeTag.nodeType == NodeType.Cou)
                            {
                                if (hasFiles)
                                {
                                    // With hasFiles, the href is the document's relative path and
                                    // the file is copied to that same relative path under
                                    // exportPath. The link therefore resolves only if the report
                                    // file itself is saved in exportPath.
                                    Info += "<a href=\"" + nodeTag.document.GetRelativePath + "\"/>";
                                    CommonApi.CopyTocFile(nodeTag.document.GetFullPath, exportPath + "\\" + nodeTag.document.GetRelativePath);
                                }
                                else
                                {
                                    // Without hasFiles, the link points to the document's full
                                    // path where it currently lives, and nothing is copied.
                                    Info += "<a href=\"" + nodeTag.document.GetFullPath + "\"/>";
                                }
                                Info += GetHtmlChangeText(TreeViewApi.GetNodeShowText(nodeTag,tv_name));
                                Info += "</a>";
                            }
                            else
                            {
                                Info += GetHtmlChangeText(TreeViewApi.GetNodeShowText(nodeTag, tv_name));
                                
                            }
                            Info += "</h" + level.ToString() + ">";
                            Info += "</nobr>";
                            Info += "</div>";
                            htmlBuilder.AppendLine(Info);

                            // Children are visited in tree order at level + 1, so the output is a
                            // pre-order walk: each heading is followed directly by its whole
                            // subtree.
                            foreach (TreeNode nodeChild in node.Nodes)
                            {
                                GetLevelInfo(htmlBuilder, level + 1, nodeChild, hasFiles, exportPath, tv_name);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export toc  get level info  error", ex.ToString());
            }
        }

        /// <summary>
        /// attribute section
        /// </summary>
        /// <param name="htmlBuilder"></param>
        /// <param name="level"></param>
        /// <param name="node"></param>
        private static void GetAttrSectionInfo(StringBuilder htmlBuilder, int level, TreeNode node)
        {
            try
            {
                // Unlike GetLevelInfo, a visible node without a tag writes nothing but still has
                // its children visited, one level deeper. Only a hidden node ends the descent.
                if (node.Visible)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {                        
                        string Info = "";
                            if (level == 1)
                            {
                                Info += "<div>";
                            }
                            else
                            {
                                Info += "<div style=\"text-indent:" + level.ToString() + "em;\">";
                            }

                        Info += "<nobr>";
                        Info += "<h" + level.ToString() + ">";
                        
                        string text = "";
                        // Region nodes are printed here as the application text and take up a
                        // level. Node types not listed leave text empty and so produce an empty
                        // heading.
                        switch (nodeTag.nodeType)
                        {
                            case NodeType.Region:
                                text = ECTDSettings.applicationText;
                                break;
                            case NodeType.SectionAttrSeq:
                                text = nodeTag.GetSequenceNumber;
                                break;
                            case NodeType.Section:
                                text = nodeTag.GetSectionAttrName("tv_Section");
                                break;
                            case NodeType.PIDocument:
                                // The angle brackets around the title are escaped below, so the
                                // page shows them literally. For a title Label, the heading reads
                                // PI Document<Label>.
                                text = "PI Document<" + nodeTag.PIDocumentTitle + ">";
                                break;
                        }
                        // The chosen text is escaped and wrapped in the same div, nobr and
                        // level-numbered heading layout that GetLevelInfo uses.
                        Info += GetHtmlChangeText(text);                        
                        Info += "</h" + level.ToString() + ">";
                        Info += "</nobr>";
                        Info += "</div>";
                        htmlBuilder.AppendLine(Info);
                    }
                    foreach (TreeNode nodeChild in node.Nodes)
                    {
                        GetAttrSectionInfo(htmlBuilder, level + 1, nodeChild);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export attribute section  get level info  error", ex.ToString());
            }
        }

        /// <summary>
        /// export section
        /// </summary>
        /// <param name="node"></param>
        /// <param name="exportPath"></param>
        public static void ExportSection(TreeNode node,string exportPath)
        {
            // Copies the document of every visible Cou node in the subtree to exportPath plus its
            // relative path, without writing any HTML. A hidden or untagged node stops the descent
            // into its children. Each recursive call logs its own exceptions, so a failure in one
            // subtree does not stop its siblings.
            try
            {
                if (node.Visible)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {                        
                        if (nodeTag.nodeType == NodeType.Cou)
                        {
                            CommonApi.CopyTocFile(nodeTag.document.GetFullPath, exportPath + "\\" + nodeTag.document.GetRelativePath);
                        }
                        foreach (TreeNode nodeChild in node.Nodes)
                        {
                            ExportSection(nodeChild,exportPath);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export section  error", ex.ToString());
            }
        }
        /// <summary>
        /// export list in .html
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filePath"></param>
        public static void ExportList(DataTable dt, string filePath)
        {
            try
            {
                StringBuilder htmlBuilder = new StringBuilder();
                htmlBuilder.AppendLine("<html>");
                htmlBuilder.AppendLine("<head><base target=\"_blank\">");
                htmlBuilder.AppendLine("<title>");
                htmlBuilder.AppendLine(ECTDSettings.applicationText);
                htmlBuilder.AppendLine("</title>");
                htmlBuilder.AppendLine("</head>");
                htmlBuilder.AppendLine("<body>");
                htmlBuilder.AppendLine("<table border =\"1\" cellspacing =\"0\" cellpadding =\"1\" >");

                htmlBuilder.AppendLine("<tr>");
                htmlBuilder.AppendLine("<td><b> " + ECTDLanguages.GetShowInfo("ectd.application") + "</b></td>");
                // Here the application row spans as many columns as the table has, rather than the
                // fixed five used by the search result and chronology exports.
                htmlBuilder.AppendLine("<td colspan=\"" + dt.Columns.Count.ToString() + "\">" + ECTDSettings.applicationText + "</td>");
                htmlBuilder.AppendLine("</tr>");

                htmlBuilder.AppendLine("<tr>");
                foreach (DataColumn dc in dt.Columns)
                {
                    htmlBuilder.AppendLine("<td><b>" + dc.ColumnName + "</b></td>");
                }
                htmlBuilder.AppendLine("</tr>");
                foreach (DataRow dr in dt.Rows)
                {
                    htmlBuilder.AppendLine("<tr >");
                    foreach (DataColumn dc in dt.Columns)
                    {
                        string text = GetHtmlChangeText(dr[dc.ColumnName].ToString());
                       // As in ExportSearchResult, a value naming an existing file becomes a link
                       // to it. The nowrap style keeps each cell on one line, so long paths widen
                       // their column instead of wrapping.
                       if (File.Exists(text))
                        {
                            htmlBuilder.AppendLine("<td style=\"white-space: nowrap;\"><a href =\"" + text + "\"/>" + text + "</a></td>");
                        }
                        else
                        {
                            htmlBuilder.AppendLine("<td style=\"white-space: nowrap;\">" + text + "</td>");
                        }
                    }
                    htmlBuilder.AppendLine("</tr>");
                }
                htmlBuilder.AppendLine("</table>");
                htmlBuilder.AppendLine("</body>");
                htmlBuilder.AppendLine("</html>");

                SaveAndOpenExportFile(htmlBuilder, filePath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export study list info error", ex.ToString());
            }
        }
        /// <summary>
        /// export chronology html
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="filePath"></param>
        public static void ExportChronology(DataTable dt, string filePath)
        {
            try
            {
                StringBuilder htmlBuilder = new StringBuilder();
                htmlBuilder.AppendLine("<html>");
                // Unlike the other table exports, this head has no base target and cells are never
                // turned into links; every value is written as escaped text.
                htmlBuilder.AppendLine("<head>");
                htmlBuilder.AppendLine("<title>");
                htmlBuilder.AppendLine(ECTDSettings.applicationText);
                htmlBuilder.AppendLine("</title>");
                htmlBuilder.AppendLine("</head>");
                htmlBuilder.AppendLine("<body>");
                htmlBuilder.AppendLine("<table border =\"1\" cellspacing =\"0\" cellpadding =\"1\" >");
                htmlBuilder.AppendLine("<tr>");
                htmlBuilder.AppendLine("<td><b> " + ECTDLanguages.GetShowInfo("ectd.application") + " </b></td>");
                htmlBuilder.AppendLine("<td colspan=\"5\">" + ECTDSettings.applicationText + "</td>");
                htmlBuilder.AppendLine("</tr>");

                htmlBuilder.AppendLine("<tr>");
                foreach (DataColumn dc in dt.Columns)
                {
                    htmlBuilder.AppendLine("<td><b>" + dc.ColumnName + "</b></td>");
                }
                htmlBuilder.AppendLine("</tr>");
                foreach (DataRow dr in dt.Rows)
                {
                    htmlBuilder.AppendLine("<tr >");
                    foreach (DataColumn dc in dt.Columns)
                    {
                        string text = GetHtmlChangeText(dr[dc.ColumnName].ToString());
                        htmlBuilder.AppendLine("<td>" + text + "</td>");
                    }
                    htmlBuilder.AppendLine("</tr>");
                }
                htmlBuilder.AppendLine("</table>");
                htmlBuilder.AppendLine("</body>");
                htmlBuilder.AppendLine("</html>");

            SaveAndOpenExportFile(htmlBuilder, filePath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export study list info error", ex.ToString());
            }
        }
        /// <summary>
        /// export attribute section
        /// </summary>
        /// <param name="node"></param>
        /// <param name="filePath"></param>
        public static void ExportAttributeSection(TreeNode node, string filePath)
        {
            try
            {
                StringBuilder htmlBuilder = new StringBuilder();
                // No title lines are added before the outline. The first heading is the node
                // itself at level 1, which for a Region node is the application text.
                AddTreeHead(htmlBuilder);

                GetAttrSectionInfo(htmlBuilder, 1, node);

                htmlBuilder.AppendLine("</body>");
                htmlBuilder.AppendLine("</html>");

                SaveAndOpenExportFile(htmlBuilder, filePath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export attribute section info error", ex.ToString());
            }
        }

        /// <summary>
        /// export tarcking table
        /// </summary>
        /// <param name="dt_envelope"></param>
        /// <param name="dt_list"></param>
        /// <param name="filePath"></param>
        public static void ExportTrackingTable(DataTable dt_envelope, DataTable dt_list, string filePath)
        {
            try
            {
                StringBuilder htmlBuilder = new StringBuilder();
                htmlBuilder.AppendLine("<html>");
                htmlBuilder.AppendLine("<head><base target=\"_blank\">");
                htmlBuilder.AppendLine("<title>");
                // Both the page title and the caption above the first table come from the envelope
                // table's name, escaped.
                htmlBuilder.AppendLine(GetHtmlChangeText(dt_envelope.TableName));
                htmlBuilder.AppendLine("</title>");
                htmlBuilder.AppendLine("</head>");
                htmlBuilder.AppendLine("<body>");
                htmlBuilder.AppendLine(GetHtmlChangeText(dt_envelope.TableName));
                htmlBuilder.AppendLine("<br>");
                htmlBuilder.AppendLine("<table border =\"1\" cellspacing =\"0\" cellpadding =\"1\" >");
                // The envelope table is written as label/value pairs. Row 0 becomes one header
                // cell spanning both columns, taken from its first field, and each later row
                // writes its first two fields. A later row in a table with fewer than two columns
                // throws on dr[1]; the exception is caught below and no file is written.
                for (int i = 0; i < dt_envelope.Rows.Count; i++)
                {
                    DataRow dr = dt_envelope.Rows[i];
                    htmlBuilder.AppendLine("<tr >");
                    if (i == 0)
                    {
                        htmlBuilder.AppendLine("<th colspan=\"2\">" + GetHtmlChangeText(dr[0].ToString()) + "</th>");
                    }
                    else
                    {
                        htmlBuilder.AppendLine("<td>" + GetHtmlChangeText(dr[0].ToString()) + "</td>");
                        htmlBuilder.AppendLine("<td>" + GetHtmlChangeText(dr[1].ToString()) + "</td>");
                    }
                    htmlBuilder.AppendLine("</tr>");
                }
                htmlBuilder.AppendLine("</table>");
                htmlBuilder.AppendLine("</br>");
                htmlBuilder.AppendLine("<br>");
                htmlBuilder.AppendLine("<table border =\"1\" cellspacing =\"0\" cellpadding =\"1\" >");

                htmlBuilder.AppendLine("<tr>");
                // The second table is a plain grid of every list column and row, with escaped
                // values and no file links.
                foreach (DataColumn dc in dt_list.Columns)
                {
                    htmlBuilder.AppendLine("<td><b>" + dc.ColumnName + "</b></td>");
                }
                htmlBuilder.AppendLine("</tr>");
                foreach (DataRow dr in dt_list.Rows)
                {
                    htmlBuilder.AppendLine("<tr >");
                    foreach (DataColumn dc in dt_list.Columns)
                    {
                        string text = GetHtmlChangeText(dr[dc.ColumnName].ToString());
                        htmlBuilder.AppendLine("<td>" + text + "</td>");
                    }
                    htmlBuilder.AppendLine("</tr>");
                }
                htmlBuilder.AppendLine("</table>");
                htmlBuilder.AppendLine("</br>");
                htmlBuilder.AppendLine("</body>");
                htmlBuilder.AppendLine("</html>");

                SaveAndOpenExportFile(htmlBuilder, filePath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export tarcking table info error", ex.ToString());
            }
        }
        /// <summary>
        /// export cross reference
        /// </summary>
        /// <param name="node"></param>
        /// <param name="filePath"></param>
        public static void ExportCrossReferences(TreeNode node, string filePath)
        {
            try
            {
                
                StringBuilder htmlBuilder = new StringBuilder();
                htmlBuilder.AppendLine("<html>");
                htmlBuilder.AppendLine("<head><base target=\"_blank\">");
                // The UTF-8 declaration matches the encoding that SaveAndOpenExportFile's
                // StreamWriter writes by default.
                htmlBuilder.AppendLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">");
                htmlBuilder.AppendLine("<title>");
                htmlBuilder.AppendLine(ECTDSettings.applicationText);
                htmlBuilder.AppendLine("</title>");
                htmlBuilder.AppendLine("</head>");
                htmlBuilder.AppendLine("<body>");
               
                // Rows from GetCrossInfo go straight into this single table, starting at level 0,
                // so the root row has no padding cells.
                htmlBuilder.AppendLine("<table style=\"border-collapse: collapse;\" bgcolor=#FFFFFF  border=\"1\" frame=box cellspacing=\"0\">");

                GetCrossInfo(htmlBuilder, 0, node);

                htmlBuilder.AppendLine("</table>");
                htmlBuilder.AppendLine("</body>");
                htmlBuilder.AppendLine("</html>");

            SaveAndOpenExportFile(htmlBuilder, filePath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export cross reference info error", ex.ToString());
            }
        }
        /// <summary>
        /// Writes one table row per visible tagged node and recurses into its children one level
        /// deeper. A hidden node ends the descent, while an untagged node writes no row but still
        /// has its children visited.
        /// </summary>
        private static void GetCrossInfo(StringBuilder htmlBuilder, int level, TreeNode node)
        {
            try
            {
                if (node.Visible)
                {
                    INFO_NodeTag nodeTag = TreeViewApi.GetNodeTag(node);
                    if (nodeTag != null)
                    {
                        // Each row puts level - 1 empty cells before a text cell spanning 30 -
                        // level columns. Level 0 spans 30 columns with no padding, level 1 spans
                        // 29, and level 3 has 2 empty cells and spans 27, so every row below the
                        // root totals 29 columns. The clamp to 1 takes effect from level 30 on;
                        // for example, level 35 gives 34 empty cells plus one.
                        int colCount = 30 - level;
                       
                        string info = "<tr>";
                        if (level > 0)
                        {
                            for (int i = 0; i < level-1; i++)
                            {
                                info += "<td>&nbsp;</td>";
                            }
                            colCount = colCount > 1 ? colCount : 1;
                        }
                        info += "<td height=\"18px\" align=left colspan=\"" + colCount.ToString() + "\">";
                        
                        // Cross and CrossRegion nodes show the tree node's own Content. Other
                        // types show their tag text as produced for the tv_Cross view.
                        if (nodeTag.nodeType == NodeType.CrossRegion || nodeTag.nodeType == NodeType.Cross)
                        {
                            info += GetHtmlChangeText(node.Content);
                        }
                        else
                        {
                             info += GetHtmlChangeText(TreeViewApi.GetNodeShowText(nodeTag, "tv_Cross"));                                                   
                        }
                        info += "</td></tr>";
                        htmlBuilder.AppendLine(info);
                    }
                    foreach (TreeNode nodeChild in node.Nodes)
                    {
                        GetCrossInfo(htmlBuilder, level + 1, nodeChild);
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "  export cross reference get level info  error", ex.ToString());
            }
        }

        /// <summary>
        /// export study in .html
        /// </summary>
        /// <param name="nodeTag"></param>
        /// <param name="filePath"></param>
        public static void ExportStudyInfo(INFO_NodeTag nodeTag, string filePath)
        {
            try
            {
                StringBuilder htmlBuilder = new StringBuilder();
                htmlBuilder.AppendLine("<html>");
                htmlBuilder.AppendLine("<head><base target=\"_blank\">");
                htmlBuilder.AppendLine("<title>");
                // The title and every label are looked up through ECTDLanguages by key rather than
                // written as literal text.
                htmlBuilder.AppendLine(ECTDLanguages.GetShowInfo("FrmSTFLeafInfoDetail"));
                htmlBuilder.AppendLine("</title>");
                htmlBuilder.AppendLine("</head>");
                htmlBuilder.AppendLine("<body>");
                htmlBuilder.AppendLine("<table border =\"1\" cellspacing =\"0\" cellpadding =\"1\" >");

                htmlBuilder.AppendLine("<tr>");
                htmlBuilder.AppendLine("<td><b> " + ECTDLanguages.GetShowInfo("lbStudyTitle") + "</b></td>");
                htmlBuilder.AppendLine("<td colspan=\"5\">" + GetHtmlChangeText(nodeTag.studyId_StudyTitle) + "</td>");
                htmlBuilder.AppendLine("</tr>");

                string category = ECTDLanguages.GetShowInfo("gbCategory");
                // The caption resource is split on '|', and the caption row is added only when
                // this yields at least two parts. With A|B, the two header cells read "category -
                // A" and "category - B", where category is the gbCategory text; any parts after
                // the second are ignored.
                string[] captionArr = ECTDLanguages.GetShowInfo("lvStudyInfo").Split('|');
                if (captionArr.Length > 1)
                {
                    htmlBuilder.AppendLine("<tr>");
                    htmlBuilder.AppendLine("<td><b> " + category + " - " + captionArr[0] + "</b></td>");
                    htmlBuilder.AppendLine("<td colspan=\"5\"><b>" + category + " - " + captionArr[1] + "</b></td>");
                    htmlBuilder.AppendLine("</tr>");
                }
                
                // Adds one row per study property whose value code maps to a non-empty category
                // name. Properties with no name are skipped entirely, so the row count can be
                // smaller than the dictionary.
                foreach (KeyValuePair<string, INFO_keyword> kvp in nodeTag.contextOfUse.otherStudyPro)
                {
                    string text = StudyCategoryName.GetStudyCategoryName(kvp.Value.value_code);
                    if (!string.IsNullOrEmpty(text))
                    {
                        htmlBuilder.AppendLine("<tr >");                       
                        htmlBuilder.AppendLine("<td>" + text + "</td>");
                        htmlBuilder.AppendLine("<td>" + GetHtmlChangeText(kvp.Value.displayName) + "</td>");
                        htmlBuilder.AppendLine("</tr>");
                    }
                }
                htmlBuilder.AppendLine("</table>");
                htmlBuilder.AppendLine("</body>");
                htmlBuilder.AppendLine("</html>");

                SaveAndOpenExportFile(htmlBuilder, filePath);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export study list info error", ex.ToString());
            }
        }

        /// <summary>
        /// GetHtmlChangeText
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static string GetHtmlChangeText(string text)
        {
            // Null or empty input returns an empty string, so callers can pass raw cell values
            // without checking for null first.
            string htmlText = "";
            if (!string.IsNullOrEmpty(text))
            {
                // The ampersand is replaced first; replacing it later would turn the & of &lt;
                // into &amp;lt;. For example, "a<b & c\nd" becomes "a&lt;b &amp; c d", with the
                // newline turned into a space so the value stays on one line in its cell or
                // heading.
                htmlText = text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\n", " ");
            }
            return htmlText;
        }
    }
}
