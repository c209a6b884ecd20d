/*
 * Fills and shows a modal history dialog from ShowInfo. It reads the node's update flags, reveals
 * the matching group boxes and fills their list views with one row per INFO_UpdateInfo. It then
 * shrinks the window for the hidden groups and opens it. ShowDialog raises Load, which turns on
 * column sorting, so sorting is set up after the rows exist. All three lists share the same draw,
 * sort and context-menu handlers, and each row keeps its value in Tag for the copy menu.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using System.Threading;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    public partial class UpdateHistory : Form
    {
        #region 构造函数
        public UpdateHistory()
        {
            // Runs before the display update and key hookup so that the controls they work on
            // already exist.
            this.InitializeComponent();
            // 界面字符转换
            ECTDLanguages.UpdateDisplay(this, null);
            // KeyPreview is set in InitializeComponent, so this form-level handler sees keys
            // before the focused list view does.
            this.KeyUp += new KeyEventHandler(CommonApi.FormEscKeyUp);
        }
        #endregion
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender">发送对象</param>
        /// <param name="e">事件</param>
        private void UpdateHistory_Load(object sender, EventArgs e)
        {
            // 设置列可以点击
            ListViewApi.SetListViewSort(this.lv_docTitle);
            // The designer wires all three lists to the same ColumnClick handler, so each one
            // needs sorting enabled.
            ListViewApi.SetListViewSort(this.lv_keyword);
            ListViewApi.SetListViewSort(this.lv_language);
        }
        /// <summary>
        /// 显示点击节点更新历史信息
        /// </summary>
        /// <param name="nodeTag">节点信息</param>
        public void ShowInfo(INFO_NodeTag nodeTag)
        {
            try
            {
                int count = 0;
                // A document node shows its title and/or language history; the keyword group is
                // used only when the node is not a document update.
                if (nodeTag.IsUpdateDocument)
                {
                    if (nodeTag.document.IsUpdateTitle)
                    {
                        count ++;
                        this.gb_title.Visible = true;
                        this.SetListView(nodeTag.document.list_updateTitle, this.lv_docTitle);
                    }
                    if (nodeTag.document.IsUpdateLanguage)
                    {
                        count++;
                        this.gb_language.Visible = true;
                        this.SetListView(nodeTag.document.list_updateLanguage, this.lv_language);
                    }
                }
                else if (nodeTag.IsUpdateNodeKeyword)
                {
                    count++;
                    this.gb_keyword.Visible = true;
                    this.SetListViewKeywords(nodeTag.list_updateKeywords, this.lv_keyword);
                }
                // If no history flag is set, count stays 0 and the dialog is never shown.
                if (count > 0)
                {
                    if (count < 4)
                    {
                        // Each hidden 185-pixel group is taken off the height: one visible group
                        // gives 750-wide client shrinking by 2 × 185 = 370, two visible groups by
                        // 185.
                        this.Height -= (gb_title.Height * (3 - count));
                    }
                    // Modal, so ShowInfo returns only after the dialog closes.
                    this.ShowDialog();
                }
            }
            catch { }
        }
        /// <summary>
        /// 添加listview
        /// </summary>
        /// <param name="list">更新信息</param>
        /// <param name="listview">对象</param>
        private void SetListView(List<INFO_UpdateInfo> list, ListView listview)
        {
            foreach (INFO_UpdateInfo update in list)
            {
                ListViewItem item = new ListViewItem();
                item.Text = update.sequenceNumber;
                item.SubItems.Add(update.value);
                // Tag keeps the raw value so the context menu copies the value rather than the
                // sequence number.
                item.Tag = update.value;
                listview.Items.Add(item);
            }
        }
        /// <summary>
        /// 添加listview
        /// </summary>
        /// <param name="list">更新信息</param>
        /// <param name="listview">对象</param>
        private void SetListViewKeywords(List<INFO_UpdateInfo> list, ListView listview)
        {
            foreach (INFO_UpdateInfo update in list)
            {
                ListViewItem item = new ListViewItem();
                item.Text = update.sequenceNumber;
                // Uses the current culture's title casing, e.g. "product name" becomes "Product
                // Name"; words already in all capitals stay as they are.
                item.SubItems.Add(Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(update.attrName));
                item.SubItems.Add(update.value);
                // Tag stores the value, not the attribute name, so copying a keyword row yields
                // its value.
                item.Tag = update.value;
                listview.Items.Add(item);
            }
        }
        /// <summary>
        /// 匹配表头颜色
        /// </summary>
        /// <param name="sender">对象名</param>
        /// <param name="e">表头属性</param>
        private void lv_docTitle_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }
        /// <summary>
        /// 匹配行颜色
        /// </summary>
        /// <param name="sender">对象名</param>
        /// <param name="e">行属性</param>
        private void lv_docTitle_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 点击表头排序
        /// </summary>
        /// <param name="sender">对象名称</param>
        /// <param name="e">事件</param>
        private void lv_docTitle_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }
        /// <summary>
        /// 列表右键菜单
        /// </summary>
        /// <param name="sender">菜单</param>
        /// <param name="e">事件</param>
        private void cms_tool_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // SourceControl is the list view that was right-clicked, because all three lists share
            // this one menu.
            ListView source = (ListView)(sender as ContextMenuStrip).SourceControl;
            if (source != null && source.SelectedItems.Count > 0)
            {
                // The first selected row's Tag is copied as soon as the menu opens, before any
                // item is clicked.
                string strCopy = source.SelectedItems[0].Tag.ToString();
                // 复制到剪贴板
                Clipboard.SetDataObject(strCopy);
            }
        }
    }
}
