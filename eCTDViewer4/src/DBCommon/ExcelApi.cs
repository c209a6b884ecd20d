/*
 * Builds .xlsx exports with NPOI from the viewer's data: a plain DataTable, study details, the
 * table-of-contents tree, section attributes, cross references and tracking tables. Each export
 * creates a fresh workbook and its border and header styles. It fills one sheet, either directly
 * or through a DataTable filled by a recursive tree walk. It then hands the sheet to SaveExcel,
 * which sizes the columns, writes the file and passes the path to CommonApi.IsOpenFile. Exceptions
 * are logged through DBLog and not rethrown, except in ListToExcel, which has no handler of its
 * own. A failed export therefore gives the caller no signal; SaveExcel shows the user its error.
 */
using eCTDViewer4.DBBusiness;
using LidorSystems.IntegralUI.Lists;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;

namespace eCTDViewer4.DBCommon
{
    class ExcelApi
    {
        /// <summary>
        /// Number of columns in a TOC export. The localized header must split into exactly this
        /// many parts. GetNodeInfo also builds its row arrays at this size, so header and data
        /// columns stay aligned.
        /// </summary>
        static int tocColums = 6;

        /// <summary>
        /// Every call adds a new style to the workbook, so each export calls this once and reuses
        /// the result for all body cells. The border colours are NPOI indexed colour values.
        /// </summary>
        public static ICellStyle GetCommonStyle(IWorkbook fileWorkbook)
        {
            ICellStyle cellStyle = fileWorkbook.CreateCellStyle();
            cellStyle.BorderBottom = BorderStyle.Thin;
            cellStyle.BorderLeft = BorderStyle.Thin;
            cellStyle.BorderRight = BorderStyle.Thin;
            cellStyle.BorderTop = BorderStyle.Thin;
            cellStyle.BottomBorderColor = (short)8;
            cellStyle.LeftBorderColor = (short)8;
            cellStyle.RightBorderColor = (short)8;
            cellStyle.TopBorderColor = (short)8;
            return cellStyle;
        }

        /// <summary>
        /// Clones a freshly created common style, so each call adds two styles to the workbook. It
        /// then adds a solid fill in an indexed colour.
        /// </summary>
        public static ICellStyle GetHeadStyle(IWorkbook fileWorkbook)
        {
            ICellStyle cellStyle = fileWorkbook.CreateCellStyle();
            cellStyle.CloneStyleFrom(GetCommonStyle(fileWorkbook));
            cellStyle.FillForegroundColor = (short)44;
            cellStyle.FillPattern = FillPattern.SolidForeground;
            return cellStyle;
        }

        /// <summary>
        /// Same borders as the common style, with a different indexed fill colour. It marks cells
        /// whose text is an existing file path and that carry a hyperlink.
        /// </summary>
        public static ICellStyle GetFileLinkStyle(IWorkbook fileWorkbook)
        {
            ICellStyle cellStyle = fileWorkbook.CreateCellStyle();
            cellStyle.CloneStyleFrom(GetCommonStyle(fileWorkbook));
            cellStyle.FillForegroundColor = (short)42;
            cellStyle.FillPattern = FillPattern.SolidForeground;
            return cellStyle;
        }

        /// <summary>
        /// Row 0 holds the application label and name. Row 1 holds the DataTable column names. Data
        /// rows start at sheet row 2, so DataTable row j lands on sheet row j + 2.
        /// </summary>
        public static void ListToExcel(DataTable dataTable, string filePath)
        {
            IWorkbook fileWorkbook = new XSSFWorkbook();
            ICellStyle commonStyle = GetCommonStyle(fileWorkbook);
            ICellStyle headStyle = GetHeadStyle(fileWorkbook);
            ISheet sheet = fileWorkbook.CreateSheet(ECTDSettings.applicationText.Replace("/", "-"));
            IRow row = sheet.CreateRow(0);
            AddICell(headStyle, row, 0, ECTDLanguages.GetShowInfo("ectd.application"));
            AddICell(commonStyle, row, 1, ECTDSettings.applicationText);
            IRow row2 = sheet.CreateRow(1);
            // Header cells use the column names as stored in the DataTable, so renaming columns
            // changes the exported headings.
            for (int i = 0; i < dataTable.Columns.Count; i++)
            {
                AddICell(headStyle, row2, i, dataTable.Columns[i].ColumnName);
            }
            ICellStyle cellStyle = GetFileLinkStyle(fileWorkbook);
            for (int j = 0; j < dataTable.Rows.Count; j++)
            {
                IRow row3 = sheet.CreateRow(j + 2);
                int num;
                // The k = num + 1 step with num = k is an ordinary increment across every column.
                for (int k = 0; k < dataTable.Columns.Count; k = num + 1)
                {
                    ICell iCell = row3.CreateCell(k);
                    iCell.SetCellValue(dataTable.Rows[j][k].ToString());
                    // Every cell is tested against the file system, so any value that names an
                    // existing file becomes a link, in any column.
                    if (File.Exists(dataTable.Rows[j][k].ToString()))
                    {
                        SetLink(iCell, dataTable.Rows[j][k].ToString());
                        iCell.CellStyle = cellStyle;
                    }
                    else
                    {
                        iCell.CellStyle = commonStyle;
                    }
                    num = k;
                }
            }
            // Sizes every DataTable column. Row 0 also contributes to the widths of columns 0 and
            // 1.
            SaveExcel(dataTable.Columns.Count, fileWorkbook, sheet, filePath);
        }

        /// <summary>
        /// Writes the study title in row 0 and an optional two-column header in row 1. It then adds
        /// one row per study category found in contextOfUse.otherStudyPro. The row counter num only
        /// advances when a row is actually written.
        /// </summary>
        public static void StudyInfoToExcel(INFO_NodeTag nodeTag, string filePath)
        {
            try
            {
                IWorkbook fileWorkbook = new XSSFWorkbook();
                ICellStyle commonStyle = GetCommonStyle(fileWorkbook);
                ICellStyle headStyle = GetHeadStyle(fileWorkbook);
                ISheet sheet = fileWorkbook.CreateSheet(ECTDLanguages.GetShowInfo("FrmSTFLeafInfoDetail"));
                int num = 0;
                IRow row = sheet.CreateRow(num);
                AddICell(headStyle, row, 0, ECTDLanguages.GetShowInfo("lbStudyTitle"));
                AddICell(commonStyle, row, 1, nodeTag.studyId_StudyTitle);
                num++;
                string showInfo = ECTDLanguages.GetShowInfo("gbCategory");
                // The localized text must hold at least two parts separated by '|'. Otherwise the
                // header row is skipped and the category rows start directly under the title.
                string[] array = ECTDLanguages.GetShowInfo("lvStudyInfo").Split('|');
                if (array.Length > 1)
                {
                    IRow row2 = sheet.CreateRow(num);
                    AddICell(headStyle, row2, 0, showInfo + "-" + array[0]);
                    AddICell(headStyle, row2, 1, showInfo + "-" + array[1]);
                    num++;
                }
                foreach (KeyValuePair<string, INFO_keyword> item in nodeTag.contextOfUse.otherStudyPro)
                {
                    string studyCategoryName = StudyCategoryName.GetStudyCategoryName(item.Value.value_code);
                    // Entries whose value_code maps to an empty category name are dropped rather
                    // than written as blank rows.
                    if (!string.IsNullOrEmpty(studyCategoryName))
                    {
                        IRow row3 = sheet.CreateRow(num);
                        AddICell(commonStyle, row3, 0, studyCategoryName);
                        AddICell(commonStyle, row3, 1, item.Value.displayName);
                        num++;
                    }
                }
                // Only two columns are ever filled here, so only two are auto-sized.
                SaveExcel(2, fileWorkbook, sheet, filePath);
            }
            catch (Exception exp)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "StudyInfoToExcel error", exp.ToString());
            }
        }

        /// <summary>
        /// Creates the cell, so calling it twice for the same index replaces the earlier cell.
        /// </summary>
        public static void AddICell(ICellStyle scellStyle, IRow row, int cellIndex, string value)
        {
            ICell iCell = row.CreateCell(cellIndex);
            iCell.CellStyle = scellStyle;
            iCell.SetCellValue(value);
        }

        /// <summary>
        /// Finishes any export. It forces the .xlsx extension, widens each of the first
        /// columnsCount columns to fit its longest text, overwrites the target file and hands the
        /// path to CommonApi.IsOpenFile. Errors are logged, shown to the user and swallowed.
        /// </summary>
        public static void SaveExcel(int columnsCount, IWorkbook fileWorkbook, ISheet sheet, string filePath)
        {
            try
            {
                // For example, "toc.xls" becomes "toc.xlsx", and a name with no extension gains
                // one.
                if (!filePath.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase))
                {
                    filePath = Path.ChangeExtension(filePath, ".xlsx");
                }
                // Gaps in the row range are filled with empty rows so the width loop can index
                // every row without null checks.
                int num = sheet.LastRowNum;
                IRow[] array = new IRow[num + 1];
                for (int i = 0; i <= num; i++)
                {
                    array[i] = (sheet.GetRow(i) ?? sheet.CreateRow(i));
                }
                for (int j = 0; j < columnsCount; j++)
                {
                    // GetColumnWidth returns 1/256-character units, so the current width in
                    // characters is the starting minimum. Columns never shrink below it.
                    int num2 = sheet.GetColumnWidth(j) / 256;
                    for (int k = 0; k <= num; k++)
                    {
                        ICell cell = array[k].GetCell(j);
                        if (cell != null)
                        {
                            string text = cell.ToString();
                            if (!string.IsNullOrEmpty(text))
                            {
                                // Measures bytes in the system default code page rather than
                                // characters. Under a multi-byte code page, double-byte text
                                // therefore gets roughly twice the width per character.
                                int byteLength = Encoding.Default.GetBytes(text).Length;
                                if (num2 < byteLength)
                                {
                                    num2 = byteLength;
                                }
                            }
                        }
                    }
                    // Adds two characters of padding and caps at 255 characters, the spreadsheet
                    // column-width limit. For example, a 30-byte longest cell in a column that
                    // starts at 8 characters gives 32 × 256 = 8192 units.
                    int width = Math.Min(num2 + 2, 255);
                    sheet.SetColumnWidth(j, width * 256);
                }
                // FileMode.Create overwrites an existing file of the same name.
                using (FileStream stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
                {
                    fileWorkbook.Write(stream);
                }
                CommonApi.IsOpenFile(filePath);
            }
            catch (Exception exp)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "SaveExcel error", exp.ToString());
                CommonApi.ShowMessage(exp.Message, DBForms.MBIcon.Warning);
            }
        }

        /// <summary>
        /// Writes the header row first, then two leading rows holding the application text and the
        /// current view text in column 0. After that comes one row per visible tree node from
        /// GetNodeInfo. When hasFiles is set, the documents are also copied under exportPath.
        /// </summary>
        public static void ExportToc(string tv_name, TreeNode node, bool hasFiles, string exportPath, string filePath)
        {
            try
            {
                IWorkbook fileWorkbook = new XSSFWorkbook();
                ICellStyle commonStyle = GetCommonStyle(fileWorkbook);
                ICellStyle headStyle = GetHeadStyle(fileWorkbook);
                ISheet sheet = fileWorkbook.CreateSheet(ECTDSettings.applicationText.Replace("/", "-"));
                DataTable dataTable = new DataTable();
                string[] array = ECTDLanguages.GetShowInfo("str.export.toc.title").Split('|');
                // A translation with the wrong number of '|' parts falls back to the built-in
                // English header. This keeps the six data columns matched to six headings.
                if (array.Length != tocColums)
                {
                    array = "Section/Item Name|Sequence|Status|FileName|File Path|SHA256".Split('|');
                    DBLog.WriteLog(DBLog.LogLevel.WARNING, " export toc info head title error", ECTDLanguages.GetShowInfo("str.export.toc.title"));
                }
                IRow row = sheet.CreateRow(0);
                for (int i = 0; i < array.Length; i++)
                {
                    dataTable.Columns.Add(array[i]);
                    AddICell(headStyle, row, i, dataTable.Columns[i].ColumnName);
                }
                // Adding a single value fills only the first column. The remaining columns of
                // these rows stay empty.
                dataTable.Rows.Add(ECTDSettings.applicationText);
                string viewText = TreeViewApi.GetViewText();
                dataTable.Rows.Add(viewText);
                GetNodeInfo(dataTable, node, hasFiles, exportPath, tv_name);
                ICellStyle cellStyle = GetFileLinkStyle(fileWorkbook);
                // There is no separate DataTable header row here, so DataTable row j goes to sheet
                // row j + 1, just below the header written at row 0.
                for (int j = 0; j < dataTable.Rows.Count; j++)
                {
                    IRow row2 = sheet.CreateRow(j + 1);
                    int num;
                    for (int k = 0; k < dataTable.Columns.Count; k = num + 1)
                    {
                        ICell iCell = row2.CreateCell(k);
                        iCell.SetCellValue(dataTable.Rows[j][k].ToString());
                        // With hasFiles, the path column holds the copy's location, so the link
                        // appears only if CopyTocFile actually produced the file.
                        if (File.Exists(dataTable.Rows[j][k].ToString()))
                        {
                            SetLink(iCell, dataTable.Rows[j][k].ToString());
                            iCell.CellStyle = cellStyle;
                        }
                        else
                        {
                            iCell.CellStyle = commonStyle;
                        }
                        num = k;
                    }
                }
                SaveExcel(dataTable.Columns.Count, fileWorkbook, sheet, filePath);
            }
            catch (Exception exp)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export toc info error", exp.ToString());
            }
        }

        /// <summary>
        /// Walks the tree depth-first in display order and appends one row per node. A node that is
        /// hidden or has no INFO_NodeTag is skipped together with its whole subtree. Each call has
        /// its own catch, so a failure in one subtree is logged and its siblings are still
        /// exported.
        /// </summary>
        public static void GetNodeInfo(DataTable dataTable, TreeNode node, bool hasFiles, string exportPath, string tv_name)
        {
            try
            {
                if (node.Visible && TreeViewApi.GetNodeTag(node) is INFO_NodeTag iNFO_NodeTag)
                {
                    string[] array = new string[tocColums];
                    // SectionAttrSeq nodes get no row of their own, but their children are still
                    // visited.
                    if (iNFO_NodeTag.nodeType != NodeType.SectionAttrSeq)
                    {
                        // Non-Cou nodes fill only the name column, which gives section rows with
                        // the remaining five columns empty.
                        array[0] = TreeViewApi.GetNodeShowText(iNFO_NodeTag, tv_name);
                        if (iNFO_NodeTag.nodeType == NodeType.Cou)
                        {
                            array[1] = iNFO_NodeTag.GetSequenceNumber;
                            array[2] = TreeViewApi.GetLifeCycleStatusText(iNFO_NodeTag.contextOfUse.lifecycleStatus);
                            array[3] = iNFO_NodeTag.document.document_title;
                            string text = iNFO_NodeTag.document.GetFullPath;
                            // Rebuilds the path as exportPath\relative path and copies the
                            // document there. The exported folder then mirrors the submission
                            // layout.
                            if (hasFiles)
                            {
                                text = exportPath + "\\" + iNFO_NodeTag.document.GetRelativePath;
                                CommonApi.CopyTocFile(iNFO_NodeTag.document.GetFullPath, text);
                            }
                            array[4] = text;
                            array[5] = iNFO_NodeTag.document.integrityCheck;
                        }
                        dataTable.Rows.Add(array);
                    }
                    // Recursion happens after the node's own row is added, so parents always
                    // precede their children in the sheet.
                    foreach (TreeNode item in (CollectionBase)node.Nodes)
                    {
                        GetNodeInfo(dataTable, item, hasFiles, exportPath, tv_name);
                    }
                }
            }
            catch (Exception exp)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export toc  excel get node info error", exp.ToString());
            }
        }

        /// <summary>
        /// Uses a URL-type hyperlink whose address is the file path as a file URI, since NPOI
        /// rejects an address that is not a well-formed URI (a path with spaces or backslashes).
        /// </summary>
        public static void SetLink(ICell cell, string address)
        {
            XSSFHyperlink hyperlink = new XSSFHyperlink(HyperlinkType.Url)
            {
                Address = new Uri(Path.GetFullPath(address)).AbsoluteUri
            };
            cell.Hyperlink = hyperlink;
        }

        /// <summary>
        /// Adds one single-column row per visible tagged node in depth-first order. Hidden nodes
        /// prune their subtree.
        /// </summary>
        private static void GetAttrSectionInfo(DataTable dataTable, TreeNode node)
        {
            try
            {
                if (node.Visible)
                {
                    if (TreeViewApi.GetNodeTag(node) is INFO_NodeTag iNFO_NodeTag)
                    {
                        string[] array = new string[1];
                        // Regions show the application text, sequence nodes their number, and
                        // sections their attribute name. PI documents are wrapped as "PI
                        // Document<title>". Any other node type still adds a row, with nothing set
                        // in its cell.
                        switch (iNFO_NodeTag.nodeType)
                        {
                            case NodeType.Region:
                                {
                                    string shortName = ECTDSettings.applicationText;
                                    array[0] = shortName;
                                    break;
                                }
                            case NodeType.SectionAttrSeq:
                                array[0] = iNFO_NodeTag.GetSequenceNumber;
                                break;
                            case NodeType.Section:
                                array[0] = iNFO_NodeTag.GetSectionAttrName("tv_Section");
                                break;
                            case NodeType.PIDocument:
                                array[0] = "PI Document<" + iNFO_NodeTag.PIDocumentTitle + ">";
                                break;
                        }
                        dataTable.Rows.Add(array);
                    }
                    foreach (TreeNode item in (CollectionBase)node.Nodes)
                    {
                        GetAttrSectionInfo(dataTable, item);
                    }
                }
            }
            catch (Exception exp)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export attribute section excel get level info  error", exp.ToString());
            }
        }

        /// <summary>
        /// Exports the section-attribute tree as one column. The first row written, normally the
        /// root node's text, is styled as the header. The DataTable column name itself is never
        /// written to the sheet.
        /// </summary>
        public static void ExportAttributeSection(TreeNode node, string filePath)
        {
            try
            {
                IWorkbook fileWorkbook = new XSSFWorkbook();
                ICellStyle commonStyle = GetCommonStyle(fileWorkbook);
                ICellStyle headStyle = GetHeadStyle(fileWorkbook);
                ISheet sheet = fileWorkbook.CreateSheet(ECTDSettings.applicationText.Replace("/", "-"));
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add(ECTDSettings.applicationText);
                GetAttrSectionInfo(dataTable, node);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(i);
                    int num;
                    for (int j = 0; j < dataTable.Columns.Count; j = num + 1)
                    {
                        ICell iCell = row.CreateCell(j);
                        iCell.SetCellValue(dataTable.Rows[i][j].ToString());
                        // The first data row doubles as the header.
                        if (i == 0)
                        {
                            iCell.CellStyle = headStyle;
                        }
                        else
                        {
                            iCell.CellStyle = commonStyle;
                        }
                        num = j;
                    }
                }
                SaveExcel(dataTable.Columns.Count, fileWorkbook, sheet, filePath);
            }
            catch (Exception exp)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export attribute section info error", exp.ToString());
            }
        }

        /// <summary>
        /// Copies dt_list cell by cell with no header of its own. dt_list is expected to hold its
        /// column headings in row index 6, which is the only row given the header style.
        /// </summary>
        public static void ExportTrackingTable(DataTable dt_list, string filePath)
        {
            try
            {
                IWorkbook fileWorkbook = new XSSFWorkbook();
                ICellStyle commonStyle = GetCommonStyle(fileWorkbook);
                ICellStyle headStyle = GetHeadStyle(fileWorkbook);
                // Slashes in the application text are replaced because spreadsheet sheet names may
                // not contain '/'.
                ISheet sheet = fileWorkbook.CreateSheet(ECTDSettings.applicationText.Replace("/", "-"));
                for (int i = 0; i < dt_list.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(i);
                    int num;
                    for (int j = 0; j < dt_list.Columns.Count; j = num + 1)
                    {
                        ICell iCell = row.CreateCell(j);
                        if (i == 6)
                        {
                            iCell.CellStyle = headStyle;
                        }
                        else
                        {
                            iCell.CellStyle = commonStyle;
                        }
                        iCell.SetCellValue(dt_list.Rows[i][j].ToString());
                        num = j;
                    }
                }
                SaveExcel(dt_list.Columns.Count, fileWorkbook, sheet, filePath);
            }
            catch (Exception exp)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export tracking table  excel error", exp.ToString());
            }
        }

        /// <summary>
        /// Exports the cross-reference tree as a single indented column. The root node's row is
        /// styled as the header and the other rows as body cells.
        /// </summary>
        public static void ExportCrossReferences(TreeNode node, string filePath)
        {
            try
            {
                IWorkbook fileWorkbook = new XSSFWorkbook();
                ICellStyle commonStyle = GetCommonStyle(fileWorkbook);
                ICellStyle headStyle = GetHeadStyle(fileWorkbook);
                ISheet sheet = fileWorkbook.CreateSheet(ECTDSettings.applicationText.Replace("/", "-"));
                DataTable dataTable = new DataTable();
                dataTable.Columns.Add(ECTDSettings.applicationText);
                GetCrossInfo(dataTable, node, 0);
                for (int i = 0; i < dataTable.Rows.Count; i++)
                {
                    IRow row = sheet.CreateRow(i);
                    int num;
                    for (int j = 0; j < dataTable.Columns.Count; j = num + 1)
                    {
                        ICell iCell = row.CreateCell(j);
                        iCell.SetCellValue(dataTable.Rows[i][j].ToString());
                        if (i == 0)
                        {
                            iCell.CellStyle = headStyle;
                        }
                        else
                        {
                            iCell.CellStyle = commonStyle;
                        }
                        num = j;
                    }
                }
                SaveExcel(dataTable.Columns.Count, fileWorkbook, sheet, filePath);
            }
            catch (Exception exp)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export cross reference info error", exp.ToString());
            }
        }

        /// <summary>
        /// Depth-first walk that indents each row by its depth in the tree: level 0 has no indent
        /// and each level adds two spaces. Hidden nodes and their subtrees are skipped. Untagged
        /// nodes add no row but still have their children visited at the next level.
        /// </summary>
        private static void GetCrossInfo(DataTable dataTable, TreeNode node, int level)
        {
            try
            {
                if (node.Visible)
                {
                    if (TreeViewApi.GetNodeTag(node) is INFO_NodeTag iNFO_NodeTag)
                    {
                        string[] array = new string[1];
                        // Appending to the null array slot yields just the indent string, so the
                        // node text can be concatenated after it.
                        array[0] += GetSpace(level);
                        // Cross and CrossRegion nodes use the node's displayed Content. All other
                        // tagged nodes use the show text resolved for the "tv_Cross" view.
                        array[0] = ((iNFO_NodeTag.nodeType != NodeType.CrossRegion && iNFO_NodeTag.nodeType != NodeType.Cross) ? (array[0] + TreeViewApi.GetNodeShowText(iNFO_NodeTag, "tv_Cross")) : (array[0] + node.Content));
                        dataTable.Rows.Add(array);
                    }
                    foreach (TreeNode item in (CollectionBase)node.Nodes)
                    {
                        GetCrossInfo(dataTable, item, level + 1);
                    }
                }
            }
            catch (Exception exp)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " export cross reference excel get level info  error", exp.ToString());
            }
        }

        /// <summary>
        /// Returns two spaces per level, for example six spaces for level 3. Zero or a negative
        /// level returns an empty string.
        /// </summary>
        public static string GetSpace(int level)
        {
            string text = string.Empty;
            for (int i = 0; i < level; i++)
            {
                text += "  ";
            }
            return text;
        }
    }
}
