/*
 * Keeps a print queue of submission documents in the static docList dictionary, keyed by full file
 * path, and shows it in a checkable list view. Other code fills the queue through the static
 * AddPrintDoc, which resolves a document id or a plain path, so the queue outlives any one dialog.
 * On load, ShowInfo copies docList into rows whose Name is that key and whose Tag holds the path.
 * Removal must delete from both the list view and docList to keep them in step. Printing hands
 * each file to the shell "printto" verb with the chosen printer name. CheckedAllFlag lets the
 * select-all box and the row check events update each other without looping.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public partial class PrintList : Form
    {
        /// <summary>
        /// Header scale values read once on load and passed back to SetLvHeaderScale on every
        /// resize.
        /// </summary>
        private double[] scale_s;
        /// <summary>
        /// Guards against re-entry between ckb_all_CheckedChanged and lv_PrintList_ItemChecked;
        /// each handler clears it while it changes the other control's state.
        /// </summary>
        private bool CheckedAllFlag = true;
        /// <summary>
        /// Static, so queued documents stay across openings of the dialog until they are removed;
        /// the key is the full path, which also stops the same file being queued twice.
        /// </summary>
        public static Dictionary<string, PrintInfo> docList = new Dictionary<string, PrintInfo>();
        private PrintDocument printDocument = new PrintDocument();
        public class PrintInfo
        {
            public string sequenceNumber = "";
            public string path = "";
            public string showPath = "";
            public string title = "";
            public string size = "";
            public string pages = "";
        }

        public static bool isShowMsgTool = true;

        public static bool isAddMore = false;

        public PrintList()
        {
            InitializeComponent();

            // 按ESC退出程序
            this.KeyUp += CommonApi.FormEscKeyUp;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void PrintList_Load(object sender, EventArgs e)
        {
            ListViewApi.SetListViewSort(lv_PrintList);
            scale_s = ListViewApi.GetlvHeaderScale(lv_PrintList);
            ECTDLanguages.UpdateDisplay(this);
            CommonApi.SetAutoSize(this);
            ShowInfo();
            // Starts with the PrintDocument's default printer; PrintSelect later sends this label
            // text as the printer argument.
            lab_Printer.Text = printDocument.PrinterSettings.PrinterName;

            if (ECTDSettings.configParam.Language == "es" || ECTDSettings.configParam.Language == "fr")
            {
                btn_Print.TextAlign = ContentAlignment.MiddleRight;
            }
        }

        /// <summary>
        /// Resolves key first as a document id; if no document matches and key has a file
        /// extension, key is taken as a file path and titled by its file name. Otherwise path stays
        /// empty and nothing is queued.
        /// </summary>
        public static void AddPrintDoc(string key)
        {
            try
            {

                PrintInfo printInfo = new PrintInfo();

                // GetCouDocumentByCouId never gives null, so a key that is no cou id (a path) is
                // told apart here.
                INFO_document doc = ECTDInfo.GetCouById(key) == null ? null : TreeViewApi.GetCouDocumentByCouId(key);
                if (doc == null)
                {
                    if (!string.IsNullOrEmpty(CommonApi.GetExtensionToLower(key)))
                    {
                        printInfo.path = key;
                        printInfo.title = Path.GetFileName(key);
                    }
                }
                else
                {
                    printInfo.path = doc.GetFullPath;
                    printInfo.title = doc.GetTitle;
                    printInfo.sequenceNumber = doc.sequenceNumber;
                }

                if (!string.IsNullOrEmpty(printInfo.path))
                {
                    // 确保存在打开文件
                    RiViewerApi.GetDocument(printInfo.path);

                    if (File.Exists(printInfo.path))
                    {
                        printInfo.showPath = doc == null ? printInfo.path : RiViewerApi.GetShowFileLocation(doc);
                        // A path already queued is skipped, so its size and page count are worked
                        // out only the first time it is added.
                        if (!docList.ContainsKey(printInfo.path))
                        {
                            printInfo.size = CommonApi.GetFileSize(printInfo.path);
                            printInfo.pages = CommonApi.GetFilePages(printInfo.path);
                            docList.Add(printInfo.path, printInfo);
                        }
                    }
                    else
                    {
                        DBLog.WriteLog(DBLog.LogLevel.WARNING, "Add printer file path does not exist", printInfo.path);
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure is only logged; the caller is not told the document was not queued.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " add print document error ", ex.ToString());
            }
        }

        private void ShowInfo()
        {
            try
            {
                ShowDocumentLab();
                lv_PrintList.BeginUpdate();
                foreach (var info in docList)
                {
                    ListViewItem item = new ListViewItem();
                    // Name holds the docList key so that removal can delete the matching
                    // dictionary entry.
                    item.Name = info.Key;
                    item.SubItems.Add(info.Value.sequenceNumber);
                    item.SubItems.Add(info.Value.title);
                    item.SubItems.Add(info.Value.size);
                    item.SubItems.Add(info.Value.pages);
                    item.SubItems.Add(info.Value.showPath);
                    item.Tag = info.Value.path;
                    lv_PrintList.Items.Add(item);
                }
                if (lv_PrintList.Items.Count > 0)
                {
                    // Setting this raises ckb_all_CheckedChanged, which checks every row, so the
                    // whole queue starts selected.
                    ckb_all.Checked = true;
                }

            }
            catch
            {

            }
            finally
            {
                // Runs even if filling fails, so BeginUpdate is always paired and the "No Data"
                // label follows the real row count.
                lv_PrintList.EndUpdate();
                ListViewApi.ShowNoDataLabel(lv_PrintList, lab_noData);
            }
        }

        private void btn_PrintSetup_Click(object sender, EventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            // Opens the dialog on the printer currently shown; only OK copies the new choice into
            // printDocument and the label.
            printDialog.PrinterSettings.PrinterName = lab_Printer.Text;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                string printName = printDialog.PrinterSettings.PrinterName;
                printDocument.PrinterSettings.PrinterName = printName;
                lab_Printer.Text = printDocument.PrinterSettings.PrinterName;
            }
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            DelSelect();
        }

        /// <summary>
        /// 删除Print Job中最少1条记录
        /// </summary>
        private void DelSelect()
        {
            if (lv_PrintList.CheckedItems.Count > 0)
            {
                // When every queued item is checked, clearing both collections at once avoids
                // removing rows one by one.
                if (lv_PrintList.CheckedItems.Count == docList.Count)
                {
                    lv_PrintList.Items.Clear();
                    docList.Clear();
                }
                else
                {
                    // Walks backwards because each Remove shrinks CheckedItems; going forwards
                    // would skip every other checked row.
                    for (int i = lv_PrintList.CheckedItems.Count - 1; i >= 0; i--)
                    {
                        string docKey = lv_PrintList.CheckedItems[i].Name;
                        lv_PrintList.CheckedItems[i].Remove();
                        docList.Remove(docKey);
                    }
                }
                ShowDocumentLab();
            }
        }

        private void lv_PrintList_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
        }

        private void lv_PrintList_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }

        private void btn_Print_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_PrintList.CheckedItems.Count > 0)
                {
                    // Prints checked rows in their current display order, so drag reordering sets
                    // the order in which jobs are sent.
                    for (int i = 0; i < lv_PrintList.CheckedItems.Count; i++)
                    {
                        // Tag holds the full path stored by ShowInfo.
                        string filePath = lv_PrintList.CheckedItems[i].Tag.ToString();
                        PrintSelect(filePath);
                    }
                    ShowDocumentLab();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Files that no longer exist are skipped silently, and launch errors are swallowed, so a
        /// failed print gives no message.
        /// </summary>
        private void PrintSelect(string filePath)
        {
            try
            {
                if (File.Exists(filePath))
                {
                    Process p = new Process();
                    p.StartInfo.Arguments = "\"" + lab_Printer.Text + "\"";
                    p.StartInfo.Verb = "printto";
                    p.StartInfo.FileName = filePath;
                    p.StartInfo.CreateNoWindow = true;
                    // The "printto" verb works only through the shell, so UseShellExecute must stay
                    // true for this launch to print rather than run the file.
                    p.StartInfo.UseShellExecute = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    p.Start();
                    p.Dispose();
                }
            }
            catch
            {

            }
        }

        private void PrintList_Resize(object sender, EventArgs e)
        {
            ListViewApi.SetLvHeaderScale(lv_PrintList, scale_s);
        }
        private void lv_PrintList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }

        private void tsm_print_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_PrintList.SelectedItems.Count > 0)
                {
                    // Uses the single selected row (MultiSelect is off) and reads the full path
                    // kept in its Tag.
                    string filePath = lv_PrintList.SelectedItems[0].Tag.ToString();
                    PrintSelect(filePath);
                }
            }
            catch
            {

            }
        }

        private void tsm_remove_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_PrintList.SelectedItems.Count > 0)
                {
                    // Reads the key before removing the row, because the row is gone afterwards.
                    string docKey = lv_PrintList.SelectedItems[0].Name;
                    lv_PrintList.Items.Remove(lv_PrintList.SelectedItems[0]);
                    docList.Remove(docKey);
                }
            }
            catch
            {

            }
            ShowDocumentLab();
        }

        /// <summary>
        /// 删除按钮和Print按钮Enable/Disable
        /// </summary>
        private void ShowDocumentLab()
        {
            btnDel.Enabled = btn_Print.Enabled = lv_PrintList.CheckedItems.Count > 0;
            // The count comes from docList, not the list view, so both must hold the same items
            // for the label to be right.
            lab_documents.Text = string.Format(ECTDLanguages.GetShowInfo("str.print.queue.count"), docList.Count);
            if (lv_PrintList.Items.Count == 0)
            {
                // Clears select-all when the list is empty, so the box is not left checked over an
                // empty list.
                ckb_all.Checked = false;
            }
        }

        private void ckb_all_CheckedChanged(object sender, EventArgs e)
        {
            if (CheckedAllFlag)
            {
                CheckedAllFlag = false;
                // With the flag cleared, each row's ItemChecked event skips writing back to
                // ckb_all.
                for (int i = 0; i < lv_PrintList.Items.Count; i++)
                {
                    lv_PrintList.Items[i].Checked = ckb_all.Checked;
                }
                CheckedAllFlag = true;
            }
        }

        /// <summary>
        /// Keeps ckb_all in line with the rows. For example, with 3 rows all checked, unchecking
        /// one sets ckb_all to false; the flag stops that change from running
        /// ckb_all_CheckedChanged and unchecking the other two.
        /// </summary>
        private void lv_PrintList_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            btnDel.Enabled = btn_Print.Enabled = lv_PrintList.CheckedItems.Count > 0;
            if (CheckedAllFlag)
            {
                CheckedAllFlag = false;
                ckb_all.Checked = (lv_PrintList.CheckedItems.Count == lv_PrintList.Items.Count);
                CheckedAllFlag = true;
            }
        }

        private void lv_PrintList_ItemDrag(object sender, ItemDragEventArgs e)
        {
            lv_PrintList.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void lv_PrintList_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = e.AllowedEffect;
        }

        private void lv_PrintList_DragDrop(object sender, DragEventArgs e)
        {
            Point point = lv_PrintList.PointToClient(new Point(e.X, e.Y));
            // Dropping below the last row, where no item is hit, gives Items.Count, which appends
            // the row at the end.
            int index = this.lv_PrintList.GetItemAt(point.X, point.Y) == null ? this.lv_PrintList.Items.Count : this.lv_PrintList.GetItemAt(point.X, point.Y).Index;

            ListViewColumnSorter sortorder = ((ListViewColumnSorter)this.lv_PrintList.ListViewItemSorter);
            // Turns off column sorting so the sorter does not put the moved row back in sorted
            // order.
            sortorder.Order = SortOrder.None;

            ListViewItem moveItem = (ListViewItem)e.Data.GetData(typeof(ListViewItem));
            if (index == -1 || index == this.lv_PrintList.Items.Count)
            {
                // Adds a clone at the target, then removes the dragged original, because a
                // ListViewItem cannot belong to a list twice.
                this.lv_PrintList.Items.Add((ListViewItem)moveItem.Clone());
            }
            else
            {
                this.lv_PrintList.Items.Insert(index, (ListViewItem)moveItem.Clone());
            }

            this.lv_PrintList.Items.Remove(moveItem);
        }

        private void lv_PrintList_DragLeave(object sender, EventArgs e)
        {
            // Index -1 hides the insertion mark when the drag leaves the list.
            lv_PrintList.InsertionMark.Index = -1;
        }

        private void lv_PrintList_DragOver(object sender, DragEventArgs e)
        {
            Point point = lv_PrintList.PointToClient(new Point(e.X, e.Y));
            int index = lv_PrintList.InsertionMark.NearestIndex(point);

            if (index > -1)
            {
                Rectangle itemBounds = lv_PrintList.GetItemRect(index);
                // Puts the mark after the item when the cursor is right of its midpoint. For
                // example, with Left 0 and Width 200 the midpoint is 100, so X = 150 shows the
                // mark after the item.
                if (point.X > itemBounds.Left + (itemBounds.Width / 2))
                {
                    lv_PrintList.InsertionMark.AppearsAfterItem = true;
                }
                else
                {
                    lv_PrintList.InsertionMark.AppearsAfterItem = false;
                }
            }
            // NearestIndex returns -1 when no item is near, which also hides the mark.
            lv_PrintList.InsertionMark.Index = index;
        }
    }
}
