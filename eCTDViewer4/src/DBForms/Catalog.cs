/*
 * Shows the catalogs in DiscoverApi.catalogList as a checkable list and lets the user add, edit,
 * delete and rescan the checked ones. Load builds the list and reads the auto-refresh setting.
 * Shown opens the add dialog at once when no catalog exists. ItemChecked keeps the Edit, Delete
 * and Refresh buttons in step with how many rows are checked. Edits and deletes rebuild the whole
 * list from catalogList, while a new catalog is appended as a single row. On close, the
 * auto-refresh checkbox is saved and, if it is ticked, DiscoverApi.AutoRefresh runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using eCTDViewer4.HomePage;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBControls;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    public partial class Catalog: Form
    {
        public Catalog(string _pageName)
        {
            // The field initializer has already run here, so this value replaces the empty default
            // before Load reads it.
            pageName = _pageName;
            InitializeComponent();
        }

        #region load
        /// <summary>
        /// Name of the catalog whose row is pre-checked on the first ShowAutoList; Load empties it
        /// afterwards, so later rebuilds check no row.
        /// </summary>
        private string pageName = "";

        /// <summary>
        /// 初始化画面
        /// </summary>
        private void Discover_Load(object sender, EventArgs e)
        {
            // Registers the list's sorting before rows are added; ColumnClick below hands clicks
            // to the same helper.
            ListViewApi.SetListViewSort(lv_autoDiscover);
            ShowAutoList();
            ECTDLanguages.UpdateDisplay(this, null);
            CommonApi.SetAutoSize(this);
            ckb_autoRefresh.Checked = ECTDSettings.configParam.DiscoverAutoRefresh;
            // Starts the dialog with an empty refresh list, so only catalogs chosen with Refresh
            // are added to it.
            DiscoverApi.refreshList.Clear();
            // Cleared after the first ShowAutoList; from then on, a rebuild never pre-checks a row
            // by name.
            pageName = string.Empty;
        }
        #endregion

        #region save config
        private void SaveConfig()
        {
            // Exceptions are only logged, so a failed save never stops the form from closing.
            try
            {
                ECTDSettings.configParam.DiscoverAutoRefresh =ckb_autoRefresh.Checked ;
                CommonApi.SaveConfig();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save config  error", ex.ToString());
            }
        }

        #endregion

        #region add
        /// <summary>
        /// 添加路径
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            AddCatalog();
        }
        
        public void AddCatalog()
        {
            AddCatalog form = new AddCatalog(false);
            form.ShowDialog();
            // An edit made through the add dialog rebuilds every row; otherwise a non-empty
            // addNewName means one new catalog, which is appended without reloading.
            if (form.canRefresh && form.IsEdit)
            {
                ShowAutoList();
            }
            else if (!string.IsNullOrEmpty(DiscoverApi.addNewName))
            {
                lv_autoDiscover.BeginUpdate();
                ListViewItem lvi = new ListViewItem();
                // Column 0 is the checkbox column, so name, path and time land in SubItems 1, 2
                // and 3, the positions btn_edit_Click reads.
                lvi.Name = DiscoverApi.addNewName;
                lvi.SubItems.Add(DiscoverApi.addNewName);
                lvi.SubItems.Add(DiscoverApi.addNewPath);
                lvi.SubItems.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                lv_autoDiscover.Items.Add(lvi);

                for (int i = lv_autoDiscover.SelectedItems.Count - 1; i >= 0; i--)
                {
                    lv_autoDiscover.SelectedItems[i].Selected = false;
                }
                lv_autoDiscover.EndUpdate();
            }
        }
        #endregion

        #region list method
        /// <summary>
        /// 显示自动列表
        /// </summary>
        private void ShowAutoList()
        {
            lv_autoDiscover.BeginUpdate();
            lv_autoDiscover.Items.Clear();
            for (int i = 0; i < DiscoverApi.catalogList.Count; i++)
            {
                AutoDiscover discover = DiscoverApi.catalogList[i];
                ListViewItem lvi = new ListViewItem();
                // Example: if pageName is the name of the catalog that opened the dialog, only
                // that row starts checked.
                if (pageName == discover.name)
                {
                    lvi.Checked = true;
                }

                lvi.Name = discover.name;
                lvi.SubItems.Add(discover.name);
                lvi.SubItems.Add(discover.path);
                lv_autoDiscover.Items.Add(lvi);
            }
            lv_autoDiscover.EndUpdate();
        }

        /// <summary>
        /// 删除自动列表
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lv_autoDiscover.CheckedItems.Count > 0)
                {
                    string msg = ECTDLanguages.GetShowInfo("msg.remove.catalog");
                    DialogResult dr = CommonApi.ShowMessage(msg, MBIcon.Question, MessageBoxButtons.YesNo);
                    if (dr == DialogResult.OK)
                    {
                        // Runs from last to first, so removing a row does not shift the indices of
                        // rows not yet visited.
                        for (int i = lv_autoDiscover.Items.Count - 1; i >= 0; i--)
                        {
                            if (lv_autoDiscover.Items[i].Checked)
                            {
                                AutoDiscover discover = DiscoverApi.catalogList.Find(t => t.name == lv_autoDiscover.Items[i].Name);
                                lv_autoDiscover.Items[i].Remove();
                                if (discover != null)
                                {
                                    DiscoverApi.DelAutoList(discover);
                                }
                            }
                        }
                        // Rebuilds the rows from catalogList after the removals, so the view
                        // matches the stored list.
                        ShowAutoList();
                        if (lv_autoDiscover.Items.Count > 0)
                        {
                            // Checking the select-all box fires ckb_all_CheckedChanged, which
                            // checks every remaining row, but only if the box was unchecked
                            // before.
                            ckb_all.Checked = true;
                        }
                        Home.homePage.DeleteInvalidList();
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "catalog delete  error", ex.ToString());
            }
        }


        #endregion

        #region close
        /// <summary>
        /// 关闭事件
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// 窗口关闭
        /// </summary>
        private void Catalog_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The setting is written before AutoRefresh runs, so it is already saved even if the
            // refresh fails.
            SaveConfig();
            if (ckb_autoRefresh.Checked)
            {
                DiscoverApi.AutoRefresh();
            }
        }
        #endregion

        #region event

        private void btn_refresh_Click(object sender, EventArgs e)
        {
            try
            {
                // Refills the shared refresh list with only the checked rows before AutoRefresh is
                // called.
                DiscoverApi.refreshList.Clear();
                if (lv_autoDiscover.CheckedItems.Count > 0)
                {
                    for (int i = 0; i < lv_autoDiscover.CheckedItems.Count; i++)
                    {
                        // Rows are matched by ListViewItem.Name, which ShowAutoList and AddCatalog
                        // set to the catalog name; a checked row with no matching entry is
                        // skipped.
                        AutoDiscover autoDiscover = DiscoverApi.catalogList.Find(t => t.name == lv_autoDiscover.CheckedItems[i].Name);
                        if (autoDiscover != null)
                        {
                            DiscoverApi.refreshList.Add(autoDiscover);

                        }
                    }
                    DiscoverApi.AutoRefresh();
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "catalog click refresh  error", ex.ToString());
            }
        }

        /// <summary>
        /// checkbox用于全选
        /// </summary>
        private void ckb_all_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lv_autoDiscover.Items.Count; i++)
            {
                // Each assignment raises ItemChecked, so the button states update as the rows
                // change.
                lv_autoDiscover.Items[i].Checked = ckb_all.Checked;
            }
        }
        #endregion

        #region List drawing code
        /// <summary>
        /// OwnerDraw is enabled for this list, so painting of cells and headers is passed to
        /// ListViewApi.
        /// </summary>
        private void lv_autoDiscover_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            ListViewApi.DrawSubItem(sender, e);
        }

        private void lv_autoDiscover_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            ListViewApi.DrawTitleBack(sender, e);
        }

        private void lv_autoDiscover_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            ListViewApi.ColumnClick(sender, e);
        }
        #endregion

        #region edit
        private void btn_edit_Click(object sender, EventArgs e)
        {
            try
            {
                // Edit works only with exactly one checked row; ItemChecked enables the button on
                // that same condition.
                if (lv_autoDiscover.CheckedItems.Count == 1)
                {
                    string name = lv_autoDiscover.CheckedItems[0].SubItems[1].Text;
                    string path = lv_autoDiscover.CheckedItems[0].SubItems[2].Text;
                    AddCatalog form = new AddCatalog(name, path);
                    form.ShowDialog();
                    if (form.canRefresh)
                    {
                        ShowAutoList();
                    }
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "catalog click edit  error", ex.ToString());
            }
        }
        #endregion

        private void lv_autoDiscover_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Edit starts disabled in the designer and is enabled only while exactly one row is
            // checked; Delete and Refresh need at least one checked row.
            btn_edit.Enabled = lv_autoDiscover.CheckedItems.Count == 1;
            btn_delete.Enabled = btn_refresh.Enabled = lv_autoDiscover.CheckedItems.Count > 0;
        }

        private void Catalog_Shown(object sender, EventArgs e)
        {
            // Shown fires after Load, so the list is already built when the empty case opens the
            // add dialog.
            if (DiscoverApi.catalogList.Count == 0)
            {
                AddCatalog();
            }
        }
    }
}
