/*
 * Shows one list of applications: recent, pinned or catalog. For a catalog it also scans a watched
 * folder to find submissions. ShowList turns the AppInfo entries that pass the search filter into
 * DBListItem rows. LoadMoreItems then adds those rows to pl_itemList one page at a time as the
 * panel scrolls or grows. A catalog scan runs on a pool thread: AnalyzePath recurses through
 * folders, fills list_discover, the shared application_group table and the reuse maps, and
 * FindAllReusedDoc resolves cross-application document references. UpdateProValueAsync polls
 * folderProcess.proValue until it reaches 100 and then re-enables the controls. SetType should run
 * before Load, because Load reads the list type and the button visibility.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBControls;
using eCTDViewer4.DBForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace eCTDViewer4.HomePage
{
    public class DBListControl : UserControl
    {
        #region Declartion

        /// <summary>
        /// These are keys for ECTDLanguages.GetShowInfo. STR_SEARCH_APP also equals the search box
        /// Tag, and its localized text is the placeholder that SearchList and LeaveSearchText treat
        /// as empty input.
        /// </summary>
        private const string STR_labNoAppInfo = "labNoAppInfo";
        private const string STR_CatalogPath = "CatalogPath";
        /// <summary>
        /// SetType assigns this to btn_operate.Tag in catalog mode, in place of the clear tag the
        /// button starts with.
        /// </summary>
        private const string STR_btnDel = "tbtnDelete";
        private const string STR_SEARCH_APP = "SearchBoxRecent";
        private const string STR_SEARCH_TIP = "str.search.app";
        /// <summary>
        /// Debounce interval for the search timer. Each keystroke restarts the timer, so a search
        /// runs only after typing pauses for this long.
        /// </summary>
        private const int DelayMilliseconds = 500;
        /// <summary>
        /// Localized prefix for the progress text. StartUpdateProgress sets it at the start of each
        /// scan, and GetProgressString appends the percentage to it.
        /// </summary>
        private string strProgress;
        /// <summary>
        /// Outer autoscrolling panel. Its only child is pl_itemList, so the scroll range follows
        /// the height of the rows loaded so far.
        /// </summary>
        private DBPanel pl_list;
        private Button btn_operate;
        private Label lab_progress;
        private Panel pl_search;
        private PictureBox pic_clear;
        private TextBox text_Search;
        private PictureBox pic_search;
        private Button btn_setting;
        private Button btn_refresh;
        private Label lab_rootPath;
        private Panel pl_top;
        private ToolTip toolTip;
        private Label lab_notKeyword;
        private Label lab_time;

        private bool IsCatalogList
        {
            get { return listType == HomeListType.Catalog; }
        }

        //是否为非置顶列表
        private bool IsNotPinList
        {
            // Recent and catalog lists count as non-pin lists. They may show the search box;
            // pinned lists never do.
            get { return listType != HomeListType.Pin; }
        }
        #endregion

        #region 右侧
        /// <summary>
        /// Stays Recent until SetType changes it. IsCatalogList and IsNotPinList derive from it.
        /// </summary>
        private HomeListType listType = HomeListType.Recent;
        //app列表数据
        private List<DBListItem> list_item = new List<DBListItem>();
        /// <summary>
        /// pl_list height at the last page-size calculation. pl_list_Resize compares against it so
        /// that only growth triggers more loading.
        /// </summary>
        private int lastHeight = 0;
        /// <summary>
        /// The unfiltered source list. Every search filters this list again, never the rows
        /// currently on screen.
        /// </summary>
        private List<AppInfo> list_app = new List<AppInfo>();
        /// <summary>
        /// The selection is also remembered by path, because ShowList recreates every DBListItem.
        /// The new row whose appPath matches becomes selectItem again.
        /// </summary>
        private DBListItem selectItem = null;
        private string selectItemPath = string.Empty;
        /// <summary>
        /// Rows marked by DBListItem_Move. After each call that changes the mark, it holds exactly
        /// the row passed in.
        /// </summary>
        private List<DBListItem> list_moveItem = new List<DBListItem>();//刷新使用
        //Virtulize使用
        private bool isLoading = false;//处理已加载过的东西，再次触发加载的问题
        /// <summary>
        /// True when all rows in list_item, loaded or not, would overflow pl_list. Row widths then
        /// leave room for the vertical scrollbar.
        /// </summary>
        private bool hasScroll = false;
        /// <summary>
        /// Inner panel that holds the loaded rows. Its height is set to the loaded row count times
        /// itemHeight.
        /// </summary>
        private DBPanel pl_itemList = new DBPanel();
        /// <summary>
        /// Fixed row height in pixels. Row positions and the panel height are multiples of it, so
        /// row 3 sits at y = 210.
        /// </summary>
        private int itemHeight = 70;
        /// <summary>
        /// Rows added per LoadMoreItems call: the visible rows plus one. For example, a 264 px
        /// panel gives 264 / 70 + 1 = 4.
        /// </summary>
        private int itemsPerPage = 0;
        /// <summary>
        /// Number of list_item entries already added to pl_itemList, which is also the index of the
        /// next row to load.
        /// </summary>
        private int loadedItems = 0;

        //搜索使用
        private System.Windows.Forms.Timer inputTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Trimmed query used by GetSearchThrough. It is empty when the box is blank or shows the
        /// placeholder.
        /// </summary>
        private string strSearch = string.Empty;
        /// <summary>
        /// True while a non-empty query is applied. SearchList uses it to tell a cleared search,
        /// which needs a rebuild, from repeated empty input, which is skipped.
        /// </summary>
        private bool hasSearch = false;
        #endregion

        #region 左侧

        //僅限Home左下de Catalog使用
        private List<AppInfo> list_discover = new List<AppInfo>();
        /// <summary>
        /// Settings of the catalog this control shows: path, name, search options and refresh time.
        /// StartDiscover replaces the object.
        /// </summary>
        private AutoDiscover discoverInfo = new AutoDiscover();

        /// <summary>
        /// Progress shared between threads. The scan thread writes proValue and UpdateProValueAsync
        /// polls it, stopping once it reaches 100.
        /// </summary>
        private FolderProcessApi folderProcess = new FolderProcessApi();
        //document reuse使用
        //key:app path（10，11，12，1314）value:<seqNumber,列表<reformdoc>>
        public Dictionary<string, Dictionary<string, List<string>>> dic_allAppDocument = new Dictionary<string, Dictionary<string, List<string>>>();
        //找到每一个nmw的所有reused id,key:app path,value ：list
        public Dictionary<string, List<string>> dic_reusedDoc = new Dictionary<string, List<string>>();

        #endregion
        #region key board direction 

        private bool isActived = false;//收下的列表原本就被选中了，isActived判断是false，tab过来是选中的 true
        /// <summary>
        /// Row that holds, or last held, the keyboard highlight. TabFocusItem returns to it.
        /// </summary>
        private DBListItem focusItem = null;
        /// <summary>
        /// Index into list_top of the top control that last received arrow-key focus.
        /// </summary>
        private int topFocusNum = 0;
        /// <summary>
        /// Top-bar controls reachable by arrow keys, in order. InitListFacus fills it once.
        /// </summary>
        private List<Control> list_top = new List<Control>();
        #endregion
        private IContainer components = null;
        /// <summary>
        /// Builds the child controls and nests pl_itemList in pl_list. Setup that depends on the
        /// list type waits for Load.
        /// </summary>
        public DBListControl()
        {
            InitializeComponent();
            // Wheel scrolling is wired separately from Scroll so that it also drives lazy loading.
            pl_list.MouseWheel += pl_list_MouseWheel;

            pl_itemList.Location = new Point(0, 0);//必须与starposition的x，y值一样
            // pl_itemList is pl_list's only child, so all loaded rows scroll together inside it.
            pl_list.Controls.Add(pl_itemList);
        }

        #region UI事件
        /// <summary>
        /// Finishes setup that depends on SetType having run: localized text, search debounce,
        /// focus order and catalog-specific layout.
        /// </summary>
        private void DBListControl_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
            pl_itemList.Focus();
            // The timer is configured here but stays stopped until the first keystroke starts it.
            inputTimer.Interval = DelayMilliseconds;
            inputTimer.Tick += InputTimer_Tick;
            inputTimer.Stop();
            // Losing focus restores the grey placeholder when the box is empty.
            this.text_Search.LostFocus += text_Search_LostFocus;
            // InitListFacus reads the visibility of the buttons that SetType may have changed, so
            // the order of these calls matters.
            InitListFacus();
            SetCatalogForm();
        }

        private void SetSearchVisible(bool visible)
        {
            // For pinned lists the call does nothing, so the search box stays hidden whatever is
            // passed.
            if (IsNotPinList)
                text_Search.Visible = pl_search.Visible = visible;
        }
        /// <summary>
        /// 设置右下角界面是recent，还是lot，还是catalog
        /// </summary>
        /// <param name="_listType"></param>
        public void SetType(HomeListType _listType)
        {
            // Stored first, because IsCatalogList and IsNotPinList read it.
            listType = _listType;
            // Only the catalog type changes the layout here. It hides the last-opened label, turns
            // btn_operate into a delete-catalog button through its tag, shows refresh and
            // settings, and uses the system control colour.
            if (IsCatalogList)
            {
                lab_time.Visible = false;
                btn_operate.Tag = STR_btnDel;
                //自动发现有5小时刷新时间，需要加两个按钮
                this.btn_setting.Visible = this.btn_refresh.Visible = true;
                this.BackColor = SystemColors.Control;
            }
        }
        #endregion

        #region 显示app列表信息
        /// <summary>
        /// 用于最近打开和Lot,用于自动打开的时候，直接用listapp刷新页面
        /// </summary>
        /// <param name="_list_app"></param>
        public void ShowListInfo(List<AppInfo> _list_app)
        {
            // Kept as list_app so that later searches filter this same list again.
            list_app = _list_app;
            this.ShowList(list_app);
        }

        public void ShowList(List<AppInfo> list_app)
        {
            // A pool thread is used only to wait for the window handle. All list work is
            // marshalled back with Invoke, so ShowList may be called from scan threads or before
            // the control is shown. The wait lasts until Invoke would marshal too: a handle that
            // is still being created can already show as created, and Invoke then ran the list
            // work on this pool thread, beside the UI thread creating the control.
            Task.Run(() =>
            {
                //pl_list线程没有在UI线程创建的句柄，所以不能用pl_list.Invoke
                while (!IsHandleCreated || !InvokeRequired)
                {
                    System.Threading.Thread.Sleep(10);
                }
                // The async lambda runs on the UI thread up to its await, so the rebuild finishes
                // before Invoke returns. The search box appears 200 ms later.
                this.Invoke(new Action(async () =>
                {
                    // Cleared before the rebuild. If the previously selected app is filtered out,
                    // LocationSelectedItem then drops selectItemPath.
                    selectItem = null;
                    //添加第一个app时，需要判断是是否为新增的app，是则需要滚动到新增的app
                    bool isFirst = true;
                    // Discards all rows and resets the paging counters before rows are recreated.
                    InitDrawItem();
                    for (int i = 0; i < list_app.Count; i++)
                    {
                        if (!GetSearchThrough(list_app[i]))
                        {
                            continue;
                        }
                        // Only the first matching row gets isFirst true. The catalog path is
                        // passed for every list type.
                        DBListItem item = new DBListItem(list_app[i], listType, isFirst, discoverInfo.path);

                        item.ClickItem += DBListItem_Click;
                        item.MoveItem += DBListItem_Move;
                        item.DeleteItem += DBListItem_Delete;
                        item.FocusItem += DBListItem_Focus;
                        list_item.Add(item);

                        if (isFirst)
                            isFirst = false;
                        // Restores the selection across rebuilds by comparing paths, since every
                        // row object is new.
                        if (list_app[i].appPath == selectItemPath)
                            selectItem = item;
                    }

                    // Whether a scrollbar is needed is decided from the full row count before the
                    // first page is added, so even the first rows get the narrower width.
                    SetHasScroll();
                    LoadMoreItems();

                    // The not-found label appears only when a search is active and nothing
                    // matched. An empty list without a search shows no message.
                    if (hasSearch && list_item.Count == 0)
                    {
                        lab_notKeyword.Visible = true;
                        SetSearchMsg();
                        lab_notKeyword.BringToFront();
                    }
                    else
                        lab_notKeyword.Visible = false;
                    LocationSelectedItem();
                    await Task.Delay(200);
                    SetSearchVisible(true);

                }));
            });
        }

        /// <summary>
        /// Puts the current query into the localized not-found text. RefreshLanguage calls it again
        /// while the label is visible.
        /// </summary>
        private void SetSearchMsg()
        {
            lab_notKeyword.Text = string.Format(ECTDLanguages.GetShowInfo("str.search.not.found"), strSearch);
        }
        #region item事件
        /// <summary>
        /// 必须在list_item之后赋值
        /// </summary>
        /// <param name="item"></param>
        public void DBListItem_Click(DBListItem item)
        {
            // The previous row is deselected only when a different row is clicked. A repeated
            // click on the same row, or the first click, just selects it.
            if (selectItem != null && selectItem != item)
            {
                selectItem.SelectItem(false);
                selectItem = item;
                item.SelectItem(true);
            }
            else
            {
                selectItem = item;
                item.SelectItem(true);
            }
            // The path is saved so the selection survives the next ShowList rebuild.
            selectItemPath = item.appInfo.appPath;

            // When the list has keyboard focus, the highlight follows the click. Otherwise only
            // focusItem is remembered, so the next Tab lands on the clicked row.
            if (isActived)
            {
                if (focusItem != null)
                    focusItem.SetFocusItem(false);
                selectItem.SetFocusItem(true);
            }
            else
                focusItem = item;

            // Tells the home page that the list area of this list type now has focus.
            Item_GotFocus(HomeListFocusType.List);
        }

        /// <summary>
        /// 选中刷新过的slectItem图标
        /// </summary>
        private void LocationSelectedItem()
        {
            // A remembered selection with no row after a rebuild is forgotten, so a later rebuild
            // does not restore it.
            if (selectItem != null)
                selectItem.SelectItem(true);
            else
                selectItemPath = string.Empty;

        }

        //按住ctrl选多个关联的item，然后删除
        public void DBListItem_Move(DBListItem item)
        {
            if (list_moveItem.Count > 1 || !list_moveItem.Contains(item))//这里必须 || 当list中有1个且新的item不是之前的那一个时
            {
                // Every previously marked row is unmarked before the new one is marked, so only
                // one row stays marked.
                foreach (var i in list_moveItem)
                {
                    i.MoveToItem(false);
                }
                list_moveItem.Clear();
                item.MoveToItem(true);
                list_moveItem.Add(item);
            }
        }

        public void DBListItem_Delete(DBListItem item)
        {
            // The row leaves the view at once. Each branch then updates the stored list and
            // rebuilds the display from it.
            this.pl_itemList.Controls.Remove(item);
            //换方法，刷新dic
            if (listType == HomeListType.Pin)
            {
                // For pinned lists, the favourites are saved and the home page redraws the pinned
                // list.
                HistoryAndFavApi.favoritesList.Remove(item.appInfo);
                HistoryAndFavApi.SaveFavorites();
                Home.homePage.ShowPinInfo();
            }
            else if (listType == HomeListType.Recent)
            {
                // For recent lists, the view history is saved and the home page redraws the recent
                // list.
                HistoryAndFavApi.viewHistoryList.Remove(item.appInfo);
                HistoryAndFavApi.SaveViewHistory();
                Home.homePage.ShowRecent();
            }
            else if (listType == HomeListType.Catalog)
            {
                // For catalog lists, the saved discovery XML for this catalog is rewritten, and
                // the list is rebuilt from list_discover.
                list_discover.Remove(item.appInfo);
                DiscoverApi.SaveOneXml(discoverInfo.GetSaveName(), list_discover);
                ShowListInfo(list_discover);
            }
        }
        #endregion
        #endregion
        #region 按钮处理

        private void btn_operate_Click(object sender, EventArgs e)
        {
            // In catalog mode the button deletes the whole catalog. In other modes it clears every
            // recent or pinned entry after confirmation.
            if (IsCatalogList)
            {
                DelCatalog();
            }
            else
            {
                // Nothing is asked or cleared when no rows are shown.
                if (this.pl_itemList.Controls.Count > 0)
                {

                    string msg = ECTDLanguages.GetShowInfo("msg.mainunit.remove.applications");
                    DialogResult dialog = CommonApi.ShowMessage(msg, MBIcon.Question, MessageBoxButtons.YesNo);
                    if (dialog == DialogResult.OK)
                    {
                        // The rows are removed first, then the stored history or favourites.
                        // Clearing favourites also asks the home page to update the pinned area
                        // when the home page exists.
                        this.pl_itemList.Controls.Clear();
                        if (listType == HomeListType.Recent)
                            HistoryAndFavApi.ClearViewHistory();
                        else
                        {
                            HistoryAndFavApi.ClearFavorites();
                            if (Home.HasHome())
                                Home.homePage.SetPinVisvible();
                        }
                        // Forgets the selection because its row no longer exists.
                        selectItem = null;
                    }
                }
            }
        }
        #region 搜索框
        private void pl_search_Paint(object sender, PaintEventArgs e)
        {
            Rectangle rc = Rectangle.Inflate(pl_search.ClientRectangle, -1, -1);
            using (Pen pen = new Pen(Color.LightGray, 1))
            {
            }
        }


        /// <summary>
        /// Draws a one-pixel separator along the top edge of the list panel.
        /// </summary>
        private void pl_list_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(SystemColors.ControlLight, 1))
            {
                e.Graphics.DrawLine(pen, 0, 0, this.Width, 0);
            }
        }


        /// <summary>
        /// Available only for catalog lists. It opens AddCatalog modally with the current
        /// discoverInfo object.
        /// </summary>
        private void btn_setting_Click(object sender, EventArgs e)
        {

            if (IsCatalogList)
            {
                AddCatalog adlg = new AddCatalog(discoverInfo);
                adlg.ShowDialog();
            }
        }
        private void DelCatalog()
        {
            if (IsCatalogList)
            {
                // The confirmation text names the catalog being removed.
                string msg = string.Format(ECTDLanguages.GetShowInfo("msg.delete.catalog"), discoverInfo.name);
                DialogResult dialog = CommonApi.ShowMessage(msg, MBIcon.Question, MessageBoxButtons.YesNo);
                if (dialog == DialogResult.OK)
                {
                    // Removes the catalog from the discovery settings, then has the home page drop
                    // lists that are no longer valid.
                    DiscoverApi.DelAutoList(discoverInfo);
                    Home.homePage.DeleteInvalidList();
                }
            }
        }

        /// <summary>
        /// 刷新app列表
        /// </summary>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            RefreshInfo();
        }
        #endregion
        #endregion
        /// <summary>
        /// 刷新当前语言
        /// </summary>
        public void RefreshLanguage()
        {
            // UpdateDisplay relabels the static controls. Loaded rows and the three formatted
            // labels are then refreshed one by one, because their text is built at run time.
            ECTDLanguages.UpdateDisplay(this, null);
            this.pl_itemList.SuspendLayout();
            foreach (Control ctl in this.pl_itemList.Controls)
            {
                if (ctl is DBListItem item)
                {
                    item.RefreshLanguage();
                }
            }
            // Formatted texts are rebuilt only for labels that are currently visible, so hidden
            // labels keep their text until they are next set.
            if (this.lab_notKeyword.Visible)
            {
                SetSearchMsg();
            }
            if (this.lab_progress.Visible)
            {
                ShowLastTime();
            }
            if (this.lab_rootPath.Visible)
            {
                SetLabRootPath();
            }
            this.pl_itemList.ResumeLayout();
        }

        #region Virtulize使用
        //清除所有并重新计算滚动条及panel的高度，需要先把panel的方法挂起来
        private void InitDrawItem()
        {
            // Clears both the row objects and the displayed controls. The scrollbar flag, page
            // size and height baseline are then recalculated for the current panel height.
            foreach (DBListItem oldItem in list_item)
                oldItem.Dispose();
            list_item.Clear();
            pl_itemList.Controls.Clear();
            hasScroll = false;
            // Adds one row beyond the fully visible ones so the first page also fills a partly
            // visible last row. For example, 264 / 70 = 3, plus 1 = 4.
            itemsPerPage = pl_list.Height / itemHeight + 1;
            lastHeight = pl_list.Height;
            loadedItems = 0;
        }

        /// <summary>
        /// 设置有无滚动条
        /// </summary>
        private void SetHasScroll()
        {
            // Counts all rows, loaded or not. For example, 4 rows × 70 = 280 > 264, so a scrollbar
            // is needed.
            if (itemHeight * list_item.Count > pl_list.Height)//需要滚动条
            {
                hasScroll = true;
            }
            else
            {
                hasScroll = false;
            }
        }

        /// <summary>
        /// 动态加载item
        /// </summary>
        private void pl_list_Scroll(object sender, ScrollEventArgs e)
        {

            // Only vertical scrolling can reveal unloaded rows.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
            {
                Panel_MouseWheel();
            }
        }
        /// <summary>
        /// The wheel handler shares the same threshold check as the scrollbar.
        /// </summary>
        private void pl_list_MouseWheel(object sender, MouseEventArgs e)
        {
            Panel_MouseWheel();
        }

        /// <summary>
        /// 滚动条滚动中，最好用panel自带的高度，所有加载项都加载好之后，再设计panel的高度
        /// </summary>
        private void Panel_MouseWheel()
        {
            // Skips while a page is being added, or once every row is loaded.
            if (isLoading || loadedItems >= list_item.Count)
            {
                return;
            }
            int threshold = 10;//多少像素之前加载
            // end is the bottom edge of the visible area in scroll coordinates. Loading starts 10
            // px before the maximum: for example, Value 50 + client height 264 = 314 ≥ 320 − 10,
            // so a page loads.
            int end = pl_list.VerticalScroll.Value + pl_list.ClientSize.Height;

            //基于滚动条位置判断是否需要加载后续的item
            if (end >= pl_list.VerticalScroll.Maximum - threshold)
                LoadMoreItems();

        }
        /// <summary>
        /// 加载其他item
        /// </summary>
        private void LoadMoreItems()
        {
            pl_itemList.SuspendLayout();
            // isLoading blocks reentry from Scroll events raised while rows are added and the
            // panel grows.
            isLoading = true;
            //每次最多加载一页的控件
            for (int i = 0; i < itemsPerPage && loadedItems < list_item.Count; i++)
            {
                DBListItem control = list_item[loadedItems];//创建图标是费时的操作，所有提升到构造函数处理
                // Rows are placed by their absolute index, so each page continues below the last
                // one: row 5 lands at y = 350.
                int posY = itemHeight * loadedItems;
                control.Location = new Point(0, posY);//Control.Top and Control.Left if Control belongs to a container.
                control.Width = pl_list.Width - (hasScroll ? SystemInformation.VerticalScrollBarWidth : 0);//为panel右侧滚动条保留空间
                this.pl_itemList.Controls.Add(control);

                loadedItems++;
            }

            // Growing pl_itemList to cover the loaded rows extends pl_list's scroll range, which
            // lets later scrolling reach the threshold again.
            this.pl_itemList.Height = itemHeight * loadedItems;
            //继续调整左侧的item大小，保证能撑满到滚动条，同时不遮挡滚动条
            this.pl_itemList.Width = pl_list.Width - (hasScroll ? SystemInformation.VerticalScrollBarWidth : 0);
            isLoading = false;


            pl_itemList.ResumeLayout();

        }


        /// <summary>
        /// Recomputes whether a scrollbar is needed, then gives the inner panel and every loaded
        /// row the panel width, less the scrollbar width when one is needed.
        /// </summary>
        private void ChangeItemSize()
        {
            pl_list.SuspendLayout();
            SetHasScroll();
            this.pl_itemList.SuspendLayout();
            int v = (hasScroll ? SystemInformation.VerticalScrollBarWidth : 0);
            pl_itemList.Width = pl_list.Width - v;
            foreach (Control control in this.pl_itemList.Controls)
            {
                control.Width = pl_itemList.Width;
            }
            pl_itemList.ResumeLayout();
            pl_list.PerformLayout();
            pl_list.ResumeLayout(true);
        }

        /// <summary>
        /// 当层级页面展开或者折叠时或者窗口变大时触发
        /// 主要改变item宽度
        /// </summary>
        private void pl_list_Resize(object sender, EventArgs e)
        {
            if (this.IsHandleCreated)//解决初始化时pl_itemlist没有句柄时报错的问题
            {
                // Only growth loads more rows. The page size is recomputed for the new height and
                // one more page is appended. Any resize then adjusts the row widths.
                if (lastHeight < pl_list.Height)//panel高度增大，添加item
                {
                    itemsPerPage = pl_list.Height / itemHeight + 1;
                    LoadMoreItems();
                    lastHeight = pl_list.Height;
                }
                ChangeItemSize();

            }
        }
        #endregion



        #region 搜索框处理

        /// <summary>
        /// Fires once typing has paused for DelayMilliseconds. The timer is stopped after searching
        /// so the search does not repeat.
        /// </summary>
        private void InputTimer_Tick(object sender, EventArgs e)
        {
            // 执行搜索操作
            SearchList();
            inputTimer.Stop(); // 停止计时器，等待下一次输入
        }
        private void text_Search_TextChanged(object sender, EventArgs e)
        {
            // Restarting on every change means only the last pause triggers a search.
            inputTimer.Stop(); // 停止计时器，等待下一次输入
            inputTimer.Start(); // 启动 Timer
        }
        private void SearchList()
        {
            // Placeholder text counts as empty, so resetting the box to the placeholder never
            // searches for it.
            if (string.IsNullOrWhiteSpace(text_Search.Text) || text_Search.Text == ECTDLanguages.GetShowInfo(STR_SEARCH_APP))
            {
                strSearch = string.Empty;
            }
            else
            {
                strSearch = text_Search.Text.Trim();
            }
            // An empty query rebuilds the list only when a search was active, to show all rows
            // again. Repeated empty input returns without a rebuild.
            if (string.IsNullOrWhiteSpace(strSearch))
            {
                pic_clear.Visible = false;
                if (hasSearch)
                    hasSearch = false;
                else
                    return;

            }
            else
            {
                hasSearch = true;
                pic_clear.Visible = true;
            }

            // Always filters the full list_app again, not the rows currently on screen.
            ShowList(list_app);
        }


        /// <summary>
        /// 判断app是否符合搜索条件
        /// </summary>
        /// <param name="app"></param>
        /// <returns></returns>
        private bool GetSearchThrough(AppInfo app)
        {
            // Without an active query, every app passes.
            if (hasSearch && !string.IsNullOrWhiteSpace(strSearch))
            {
                // The query is checked with CommonApi.ContainsString against region, type, ID,
                // drug name, unit description, path, and type joined to ID. So type "NDA" with ID
                // "123" also matches "NDA123".
                List<string> list = new List<string>() { app.region, app.type, app.ID, app.drugName, app.unitDescription, app.appPath, app.type + app.ID };

                bool contains = list.Any(item => CommonApi.ContainsString(item, strSearch));
                //如果space分开的2部分是 app type 和 ID
                if (!contains && strSearch.Any(char.IsWhiteSpace))
                {
                    // Splits only at the first whitespace. "NDA 12 3" gives "NDA" for the type and
                    // "12 3" for the ID, and both parts must match.
                    string[] arr = strSearch.Split((char[])null, 2);
                    contains = CommonApi.ContainsString(app.type, arr[0]) && CommonApi.ContainsString(app.ID, arr[1]);
                }
                return contains;
            }
            return true;
        }
        #endregion
        #region 搜索框事件处理

        /// <summary>
        /// 离开搜索框
        /// </summary>
        private void text_Search_LostFocus(object sender, EventArgs e)
        {
            LeaveSearchText();
        }


        private void pic_clear_Click(object sender, EventArgs e)
        {
            // Clearing raises TextChanged, so the debounced search later shows the full list
            // again. LeaveSearchText then restores the placeholder.
            text_Search.Clear();
            LeaveSearchText();
        }
        private void LeaveSearchText()
        {
            string txt = ECTDLanguages.GetShowInfo(STR_SEARCH_APP);
            // Empty or placeholder text is reset to the grey placeholder and focus moves to
            // pl_search. Real text is shown in black.
            if (string.IsNullOrWhiteSpace(text_Search.Text) || text_Search.Text == txt)
            {
                text_Search.Text = txt;
                text_Search.ForeColor = Color.Gray;
                pl_search.Focus();
            }
            else
            {
                text_Search.ForeColor = Color.Black;
            }
        }

        private void text_Search_Click(object sender, EventArgs e)
        {
            // Removes the placeholder on click so typing starts in an empty box.
            if (text_Search.Text == ECTDLanguages.GetShowInfo(STR_SEARCH_APP))
            {
                text_Search.Text = string.Empty;
                text_Search.ForeColor = Color.Black;
            }
        }
        #endregion

        #region 自动发现

        public void RefreshInfo()
        {
            // The progress loop starts before the scan so the controls are already disabled while
            // folders are read.
            StartUpdateProgress();
            RefreshDiscover();
        }
        private void RefreshDiscover()
        {
            Task.Run(() =>
            {
                // Results are rebuilt from scratch on the worker thread.
                list_discover.Clear();
                CommonApi.SetXmlformatLog(false);//将 xmlformat刷新 和discover集成放到一起，放开_entry冲突问题。目前重复刷新会出问题
                // Prepares the traversal counter for the root, which AnalyzePath advances through
                // AddTraversalNum.
                folderProcess.InitTraversalNum(discoverInfo.path);
                // The reuse maps must be empty before AnalyzePath fills them. FindAllReusedDoc
                // needs the completed scan, so these three calls keep this order.
                InitDocReuseInfo();
                AnalyzePath(discoverInfo.path, 0);
                FindAllReusedDoc();
                discoverInfo.EndTime();
                DiscoverApi.SaveOneXml(discoverInfo.GetSaveName(), list_discover);
                DiscoverApi.SaveAutoAppList();
                DocumentReuseApi.SaveDocumentReuse();
                CommonApi.SetXmlformatLog(true);
                // Reaching 100 ends the polling loop in UpdateProValueAsync, which restores the
                // controls.
                folderProcess.proValue = 100;
                ShowListInfo(list_discover);
                Memory.ClearMemory();
            });
        }
        /// <summary>
        /// 添加目录后触发
        /// </summary>
        public void StartDiscover(AutoDiscover auto)
        {
            // Replaces the catalog settings before anything reads discoverInfo.
            discoverInfo = auto;
            // Requests the window handle, because the progress loop and ShowList wait on
            // IsHandleCreated.
            this.CreateControl();
            //开始更新进度条
            StartUpdateProgress();//放前面比较好，不然再遍历过程中，关闭ectd，再打开会有index out of range exception
            //遍历递归
            DiscoverSubmission();
        }

        /// <summary>
        /// 开始更新进度条
        /// </summary>
        public async void StartUpdateProgress()
        {
            // Blocks the calling thread in 10 ms steps until the handle exists.
            while (!IsHandleCreated)//解决control.controls.add or control.createcontrol时的跨线程语问题
            {
                System.Threading.Thread.Sleep(10);
            }
            // Resets the percentage to 0 on the UI thread before polling. Otherwise a 100 left
            // from an earlier scan would end the loop at once.
            this.Invoke(new Action(() =>
            {
                strProgress = ECTDLanguages.GetShowInfo("str.loading.please");
                folderProcess.proValue = 0;
                SetConrolEnabled(false);
            }));
            await UpdateProValueAsync();
        }
        /// <summary>
        /// Disabling also blocks the list panel, so rows cannot be clicked during a scan. The
        /// progress label colour is reset in both cases.
        /// </summary>
        private void SetConrolEnabled(bool flag)
        {
            text_Search.Enabled = flag;
            btn_operate.Enabled = btn_refresh.Enabled = btn_setting.Enabled = flag;
            pl_list.Enabled = flag;
            lab_progress.ForeColor = SystemColors.ControlDarkDark;
        }
        public async Task UpdateProValueAsync()
        {
            await Task.Run(() =>
            {
                // Polls every 50 ms and shows strProgress followed by, for example, "(42%)". An
                // Invoke that fails while the window closes is swallowed.
                while (folderProcess.proValue < 100)
                {
                    try
                    {
                        this.Invoke(new Action(() => this.lab_rootPath.Text = GetProgressString()));
                    }
                    catch
                    {
                        //如果此时窗口关闭了会报错
                    }
                    System.Threading.Thread.Sleep(50);
                }
                //遍历完才会进入
                this.Invoke(new Action(() =>
                {
                    this.lab_rootPath.Text = GetProgressString();
                    // After the scan, the controls are re-enabled and the root path label replaces
                    // the percentage. Search is shown only if something was found, and the elapsed
                    // time since refresh is displayed.
                    SetConrolEnabled(true);
                    SetLabRootPath();
                    SetSearchVisible(list_discover.Count > 0);
                    ShowLastTime();
                }));
                // Each completed scan adds the control's Name to DiscoverApi.refreshName.
                DiscoverApi.refreshName.Add(this.Name);
            });
        }

        public void ShowLastTime()
        {
            string msg;
            // A refresh time before this fixed cutoff, the default value included, is handed to
            // discoverInfo.EndTime before the difference is taken.
            DateTime oriTime = new DateTime(2024, 1, 1);
            if (discoverInfo.refreshTime < oriTime)
            {
                discoverInfo.EndTime();
            }
            TimeSpan timeDifference = DateTime.Now - discoverInfo.refreshTime;
            // A whole day or more shows days and hours, for example 1 day 5 hours. From one hour
            // up, it shows hours and minutes with the minutes at least 1, so 2 h 0 min shows as 2
            // h 1 min. Below an hour it shows plain minutes, so 30 seconds shows as 0.
            if (timeDifference.Days >= 1)
            {
                int day = timeDifference.Days;
                int hour = timeDifference.Hours;
                msg = string.Format(ECTDLanguages.GetShowInfo("str.time.day.hour"), day, hour);
            }
            else if (timeDifference.Hours >= 1)
            {
                int hour = timeDifference.Hours;
                int minute = Math.Max(1, timeDifference.Minutes);
                msg = string.Format(ECTDLanguages.GetShowInfo("str.time.hour.minute"), hour, minute);
            }
            else
            {
                int minute = Math.Max(0, timeDifference.Minutes);
                msg = string.Format(ECTDLanguages.GetShowInfo("str.time.minute"), minute);
            }
            lab_progress.Text = msg;
        }
        /// <summary>
        /// 显示为 文字(80%)
        /// </summary>
        /// <returns></returns>
        private string GetProgressString()
        {
            // The percentage is truncated: 66.7 shows as "(66%)".
            return strProgress + "(" + ((int)folderProcess.proValue).ToString() + "%)";
        }

        #region start discover
        public void DiscoverSubmission()
        {
            // The work runs on a pool thread and this method returns at once. ShowListInfo later
            // marshals the result to the UI thread.
            try
            {
                Task.Run(() =>
                {
                    try
                    {
                        CommonApi.SetXmlformatLog(false);//将 xmlformat刷新 和discover集成放到一起，放开_entry冲突问题。目前重复刷新会出问题
                        //判断是否为第一次添加目录，是则直接遍历，否则查询文件内容
                        if (CanStartDiscover())
                        {
                            // Full traversal, in the same order as RefreshDiscover. Here EndTime
                            // runs after the XML is saved, and the auto-app list is not rewritten.
                            folderProcess.InitTraversalNum(discoverInfo.path);
                            InitDocReuseInfo();
                            AnalyzePath(discoverInfo.path, 0);
                            FindAllReusedDoc();
                            DiscoverApi.SaveOneXml(discoverInfo.GetSaveName(), list_discover);
                            DocumentReuseApi.SaveDocumentReuse();
                            discoverInfo.EndTime();
                            Memory.ClearMemory();
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(50);//暂时显示0%
                            // Jumps to 50 so the label shows movement while the saved list is read.
                            folderProcess.proValue = 50;
                            // Reuses the list saved by an earlier scan, named after the catalog's
                            // save name in DiscoverApi.appListPath, instead of walking the folders.
                            string filePath = DiscoverApi.appListPath + "\\" + discoverInfo.GetSaveName() + ".xml";
                            if (File.Exists(filePath))
                            {
                                list_discover = DiscoverApi.ReadListInfo(filePath);
                                // Re-registers every saved group in ECTDInfo.application_group,
                                // keyed by application ID and then sequence number. Existing keys
                                // are skipped, so a second load does not throw on Dictionary.Add.
                                for (int i = 0; i < list_discover.Count; i++)
                                {
                                    for (int j = 0; j < list_discover[i].Groups.Count; j++)
                                    {
                                        GroupInfo group = list_discover[i].Groups[j];
                                        if (!ECTDInfo.application_group.ContainsKey(group.applicationID))
                                        {
                                            Dictionary<string, string> sd = new Dictionary<string, string>();
                                            ECTDInfo.application_group.Add(group.applicationID, sd);
                                        }
                                        if (!ECTDInfo.application_group[group.applicationID].ContainsKey(group.sequenceNumber))
                                            ECTDInfo.application_group[group.applicationID].Add(group.sequenceNumber, group.reference);
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        DBLog.WriteLog(DBLog.LogLevel.ERROR, " Discover Submission error", ex.ToString());
                    }
                    finally
                    {
                        CommonApi.SetXmlformatLog(true);
                    }
                    folderProcess.proValue = 100;
                    ShowListInfo(list_discover);

                });
            }
            catch (Exception e)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " Discover Submission error", e.ToString());
            }
        }

        /// <summary>
        /// 判断是否为第一次添加程序
        /// </summary>
        /// <returns></returns>
        private bool CanStartDiscover()
        {
            // A full traversal runs when the catalog is flagged for refresh or
            // DiscoverApi.isNewAdd reports it as new. Otherwise saved results are loaded.
            return discoverInfo.refresh || DiscoverApi.isNewAdd(discoverInfo.name);
        }

        /// <summary>
        /// 遍历的时候会抛error,再过滤一遍
        /// </summary>
        /// <param name="path"></param>
        /// <param name="currentDepth"></param>
        public void AnalyzePath(string path, int currentDepth)
        {
            try
            {
                // A missing folder is skipped. Any other error is logged by the outer catch, so
                // one bad folder does not stop the parent's loop.
                if (!Directory.Exists(path))
                {
                    return;
                }

                DirectoryInfo dir = new DirectoryInfo(path);
                List<string> subXmls = new List<string>();//存放子submissioniunit的xml文件
                List<string> ifxmls = new List<string>();//存放子目录的index.xml文件

                //返回目录中的所有文件对象
                DirectoryInfo[] subDirs = dir.GetDirectories();
                // The folder is examined unless it has no subfolders while EAEU search is on and
                // deep search is off.
                if (subDirs.Length != 0 || !discoverInfo.findEAEU || discoverInfo.findDeep)
                {
                    for (int i = 0; i < subDirs.Length; i++)
                    {
                        // canNext decides recursion. A subfolder holding a submission unit or
                        // index file is a sequence and is entered only when findDeep is set; other
                        // subfolders are always searched.
                        bool canNext = true;
                        //返回目录中的所有文件和子目录对象
                        FileInfo[] subFiles = subDirs[i].GetFiles();

                        for (int k = 0; k < subFiles.Length; k++)
                        {
                            // The first file, in listing order, that matches either name decides
                            // the subfolder's role, and the loop stops there.
                            if (CommonApi.ContainsString(subFiles[k].Name, "submissionunit.xml"))
                            {
                                subXmls.Add(subFiles[k].FullName);
                                canNext = discoverInfo.findDeep;//支持递归时继续寻找下一层
                                break;
                            }
                            if (CommonApi.ContainsString(subFiles[k].Name, "index.xml"))
                            {
                                ifxmls.Add(subFiles[k].FullName);
                                canNext = discoverInfo.findDeep;
                                break;
                            }
                        }
                        if (canNext)
                        {
                            AnalyzePath(subDirs[i].FullName, currentDepth + 1);
                        }
                    }


                    //firstCacheAppPath <ecourier cache path,fc index root path>
                    XmlDocument xmlDocumentCheckAppCache = ForwardCompatibleApi.CheckAppCache(ifxmls, subXmls, false, path, discoverInfo.findEAEU, true);
                    // Submission unit files make this folder an application whose subfolders are
                    // its sequences. A path already in list_discover is not added twice.
                    if (subXmls.Count > 0)
                    {
                        if (list_discover.FindAll(t => t.appPath == path).Count > 0)
                        {
                            return;
                        }

                        //需要抛出任意一个有值的path
                        AppInfo appInfo = new AppInfo();//即使exception也先加入，前面留给有问题的app
                        // The app object is created before parsing, so its path is set even when a
                        // file fails.
                        appInfo.appPath = path;
                        // returnDesPath holds the first application number seen, and that number
                        // is left out of the group table below. appID, type and typeKey come from
                        // the last file.
                        string returnDesPath = "";
                        string appID = "";
                        string firstSequenceNumber = "";
                        string type = "";
                        string typeKey = "";
                        string prodNameAdd = "";
                        // Document IDs defined in these sequences, and IDs they reference. Their
                        // difference gives references to documents outside this application.
                        List<string> folderDocIDlist = new List<string>();
                        List<string> reuseDocIDlist = new List<string>();

                        //决定了最后用哪个app的type 和 ID作为app的type和ID,回复类型最后一个，譬如app 里面包含了10和16.已此类推回复类型就是20
                        for (int i = 0; i < subXmls.Count; i++)
                        {
                            try
                            {
                                // The sequence folder is stored as the reference for every related
                                // application found in this file.
                                var sequencePath = Path.GetDirectoryName(subXmls[i]);
                                XmlDocument singleXml = DBCommon.CommonApi.GetXmlDocument(subXmls[i]);
                                // Unreadable files are skipped, and the application is built from
                                // its other sequences.
                                if (singleXml == null)
                                {
                                    continue;
                                }
                                XmlNamespaceManager sxmlns = new XmlNamespaceManager(singleXml.NameTable);
                                // The ns prefix binds the HL7 v3 namespace, which the XmlXPathApi
                                // expressions use.
                                sxmlns.AddNamespace("ns", "urn:hl7-org:v3");
                                //先获取所有nmw的审批信息regionin---17 ，18 in 1314 已经赋值了，就不会查找regionlist的值了，明显加快搜索速度
                                if (i == 0 || string.IsNullOrEmpty(appInfo.region))
                                {
                                    //多个receiver有相同的region ，不需要再做继续赋值
                                    XmlNodeList recieverList = singleXml.SelectNodes(XmlXPathApi.receiver, sxmlns);
                                    if (recieverList != null)
                                    {
                                        foreach (XmlNode node in recieverList)
                                        {
                                            // Only the first word of identifierName is taken as
                                            // the region candidate, and only when the name has
                                            // more than one word.
                                            string root = node.Attributes["root"].Value;
                                            string identifierName = node.Attributes["identifierName"].Value;
                                            string[] nameList = identifierName.ToUpper().Split(' ');
                                            string icharegion = "";
                                            if (nameList.Length > 1)
                                            {
                                                icharegion = nameList[0].Replace(" ", "");
                                            }
                                            //ich有新的根id,先找到匹配的regioncode
                                            if (!CommonApi.ContainsString(icharegion, "ICH") && !CommonApi.ContainsString(root, "2.16.840.1.113883.3.989.2.2.1.11"))
                                            {
                                                // Receivers named ICH or carrying the listed root
                                                // are skipped. The loop stops at the first receiver
                                                // that yields a region.
                                                appInfo.region = AnalyzeXML.AnalyzeRegion(root, icharegion);
                                            }
                                            if (!string.IsNullOrEmpty(appInfo.region))
                                            {
                                                break;
                                            }
                                        }
                                    }

                                }

                                // Without a region the remaining files are not read. appID then
                                // stays empty, so the application is not listed.
                                if (string.IsNullOrEmpty(appInfo.region))
                                {
                                    break;
                                }
                                XmlNodeList applicationList = singleXml.SelectNodes(XmlXPathApi.application, sxmlns);
                                if (applicationList != null)
                                {
                                    // Maps each application number in this file to its sequence
                                    // number. The first pair per number is kept.
                                    Dictionary<string, string> sequenceAppDic = new Dictionary<string, string>();
                                    foreach (XmlNode item2 in applicationList)
                                    {
                                        XmlNodeList docList = item2.SelectNodes(XmlXPathApi.document, sxmlns);//这边是某一个app
                                        string appNumberEx = XmlXPathApi.GetAttribute(item2, sxmlns, XmlXPathApi.application_extension);
                                        string subTypeCodeEx = XmlXPathApi.GetAttribute(item2, sxmlns, XmlXPathApi.submission_extension);
                                        string sequenceNumber = XmlXPathApi.GetAttribute(item2, sxmlns, XmlXPathApi.sequenceNumber);
                                        string typekey = ECTDInfo.GetCombinationKey(XmlXPathApi.GetAttribute(item2, sxmlns, XmlXPathApi.application_code), XmlXPathApi.GetAttribute(item2, sxmlns, XmlXPathApi.application_codeSystem));
                                        // For Japan the submission extension serves as the
                                        // application number; for other regions the application
                                        // extension does.
                                        string numberExtension = RegionType.IsJapan(appInfo.region) ? subTypeCodeEx : appNumberEx;
                                        string regionList = ECTDInfo.GetRegionCodeList(typekey, appInfo.region);
                                        string prodName = XmlXPathApi.GetAttribute(item2, sxmlns, XmlXPathApi.manufacturedProduct);

                                        // A relativePath node marks an fc parent file, which gets
                                        // its own name and number handling below.
                                        bool isFcParent = singleXml.SelectSingleNode(XmlXPathApi.relativePath, sxmlns) != null;

                                        // A non-fc application without a product name falls back
                                        // to its drug name attribute.
                                        if (string.IsNullOrEmpty(prodName))
                                        {
                                            //非fc情况下，直接获取productname
                                            if (!isFcParent)
                                            {
                                                prodName = XmlXPathApi.GetAttribute(item2, sxmlns, XmlXPathApi.drugName);
                                            }
                                        }

                                        //尽量不给null和empty值
                                        if (string.IsNullOrEmpty(numberExtension) & isFcParent)
                                        {
                                            // An fc parent without a number uses the folder path
                                            // as its number, so it still gets an ID.
                                            numberExtension = path;
                                        }
                                        // Only applications with documents, or the single
                                        // application of an fc parent, set the app's number, type
                                        // and name. All applications still feed sequenceAppDic.
                                        if (docList.Count > 0 || (isFcParent && applicationList.Count == 1))
                                        {
                                            //只填充第一个
                                            if (string.IsNullOrEmpty(returnDesPath))
                                            {
                                                returnDesPath = numberExtension;
                                                firstSequenceNumber = sequenceNumber;
                                            }



                                            // Reuse data is collected only when findReuse is on,
                                            // and only from non-fc files.
                                            if (discoverInfo.findReuse && !isFcParent)
                                            {
                                                reuseDocIDlist.AddRange(XmlXPathApi.GetAttributeList(singleXml, sxmlns, XmlXPathApi.REUSE_COU_REFERENCE));//累计600左右，包括重复的
                                                List<string> folderDocIDlistCache = XmlXPathApi.GetAttributeList(singleXml, sxmlns, XmlXPathApi.REUSE_DOC_ID);
                                                folderDocIDlist.AddRange(folderDocIDlistCache);
                                                //记录每一个文件的所有reform document id
                                                if (!dic_allAppDocument.ContainsKey(appInfo.appPath))//key:app path（10，11，12，1314）
                                                {
                                                    dic_allAppDocument.Add(appInfo.appPath, new Dictionary<string, List<string>>());//<seqNumber,列表<reformdoc>>
                                                }
                                                // For a given application, only the first file per
                                                // sequence number is recorded.
                                                if (!dic_allAppDocument[appInfo.appPath].ContainsKey(sequenceNumber))
                                                {
                                                    dic_allAppDocument[appInfo.appPath].Add(sequenceNumber, folderDocIDlistCache);
                                                }

                                            }

                                            //最后一个xml的app作为app的type和ID
                                            if (i == subXmls.Count - 1)
                                            {
                                                // Every qualifying application in the last file
                                                // overwrites these values, so the last one wins. A
                                                // folder whose last file lists application 20 takes
                                                // the type and ID of 20.
                                                appID = numberExtension;
                                                type = regionList;
                                                typeKey = typekey;
                                                if (isFcParent)
                                                {
                                                    // An fc parent falls back to the FC drug name
                                                    // attribute when no product name was found.
                                                    if (string.IsNullOrEmpty(prodName))
                                                    {
                                                        prodName = XmlXPathApi.GetAttribute(item2, sxmlns, XmlXPathApi.FC_drugName);
                                                    }
                                                    // Collects candidate name lists from the envelope
                                                    // and the old metadata. GetShowDragName chooses the
                                                    // shown name from them.
                                                    List<List<string>> list_drugName = new List<List<string>>();
                                                    XmlNode envelopeNode = item2.SelectSingleNode(XmlXPathApi.envelope, sxmlns);
                                                    if (envelopeNode != null)
                                                    {
                                                        list_drugName.Add(XmlXPathApi.GetAttributeList(envelopeNode, sxmlns, XmlXPathApi.INN));
                                                        list_drugName.Add(XmlXPathApi.GetAttributeList(envelopeNode, sxmlns, XmlXPathApi.inventedName));
                                                    }
                                                    XmlNode oldNode = item2.SelectSingleNode(XmlXPathApi.oldMetadata, sxmlns);
                                                    if (oldNode != null)
                                                    {
                                                        // TN SG没有ApplicationNumber
                                                        if (!RegionType.IsTN(appInfo.region) && !RegionType.IsSG(appInfo.region))
                                                        {
                                                            list_drugName.Add(XmlXPathApi.GetAttributeList(oldNode, sxmlns, XmlXPathApi.ApplicationNumber));
                                                        }

                                                        list_drugName.Add(XmlXPathApi.GetAttributeList(oldNode, sxmlns, XmlXPathApi.brandName));
                                                        list_drugName.Add(XmlXPathApi.GetAttributeList(oldNode, sxmlns, XmlXPathApi.genericName));
                                                        list_drugName.Add(XmlXPathApi.GetAttributeList(oldNode, sxmlns, XmlXPathApi.INN));
                                                        list_drugName.Add(XmlXPathApi.GetAttributeList(oldNode, sxmlns, XmlXPathApi.inventedName));
                                                        list_drugName.Add(XmlXPathApi.GetAttributeList(oldNode, sxmlns, XmlXPathApi.AAN));
                                                        list_drugName.Add(XmlXPathApi.GetAttributeList(oldNode, sxmlns, XmlXPathApi.productName));
                                                        list_drugName.Add(XmlXPathApi.GetAttributeList(oldNode, sxmlns, XmlXPathApi.proprietaryName));
                                                    }
                                                    // The list has entries only when an envelope or
                                                    // old-metadata node was found.
                                                    if (list_drugName.Count > 0)
                                                    {
                                                        prodName = CompatibilityViewApi.GetShowDragName(prodName, list_drugName);
                                                    }
                                                    //只在fc情况下，drug／product name添加productType
                                                    if (RegionType.IsCN(appInfo.region))
                                                    {
                                                        // For the CN region, the name becomes the
                                                        // GetCodeListByCode text for the product type,
                                                        // followed by the product number.
                                                        prodName = ECTDInfo.GetCodeListByCode(XmlXPathApi.GetAttribute(oldNode, sxmlns, XmlXPathApi.productType)) + " " + XmlXPathApi.GetAttribute(oldNode, sxmlns, XmlXPathApi.productNumber);
                                                    }

                                                    // Checked after CN. For EAEU the unified country
                                                    // code replaces any name chosen earlier.
                                                    if (RegionType.IsEAEU(appInfo.region))
                                                    {
                                                        prodName = XmlXPathApi.GetAttribute(oldNode, sxmlns, XmlXPathApi.UnifiedCountryCode);
                                                    }

                                                    // Set only on the path taken for fc parents in the
                                                    // last file.
                                                    appInfo.isFcApp = isFcParent;
                                                }

                                                prodNameAdd = prodName;
                                            }

                                        }
                                        // A pair needs both a number and a sequence. A repeated
                                        // number in this file keeps its first sequence.
                                        if (!string.IsNullOrEmpty(numberExtension) && !string.IsNullOrEmpty(sequenceNumber) && !sequenceAppDic.ContainsKey(numberExtension))
                                        {
                                            sequenceAppDic.Add(numberExtension, sequenceNumber);
                                        }
                                    }
                                    // Every other application number in the file is recorded as
                                    // related. It goes into the shared application_group table
                                    // (number → sequence → folder) unless already present, and
                                    // onto this app as a GroupInfo.
                                    foreach (var item in sequenceAppDic)
                                    {
                                        if (item.Key != returnDesPath)
                                        {
                                            if (!ECTDInfo.application_group.ContainsKey(item.Key))
                                            {
                                                Dictionary<string, string> sd = new Dictionary<string, string>();
                                                ECTDInfo.application_group.Add(item.Key, sd);
                                            }
                                            GroupInfo groupInfo = new GroupInfo();
                                            if (!ECTDInfo.application_group[item.Key].ContainsKey(item.Value))
                                                ECTDInfo.application_group[item.Key].Add(item.Value, sequencePath);
                                            groupInfo.applicationID = item.Key;
                                            groupInfo.sequenceNumber = item.Value;
                                            groupInfo.reference = sequencePath;
                                            appInfo.Groups.Add(groupInfo);
                                        }
                                    }
                                }


                            }
                            catch (Exception e)
                            {
                                // A failing file is logged and the next file is tried.
                                DBLog.WriteLog(DBLog.LogLevel.ERROR, "discover  single submissionUnit xml error ,[" + subXmls[i] + "]", e.ToString());

                            }
                        }
                        // Only applications that received an ID from the last file are listed.
                        if (!string.IsNullOrEmpty(appID))
                        {
                            appInfo.ID = appID;
                            appInfo.type = type;
                            appInfo.typeKey = typeKey;
                            appInfo.drugName = prodNameAdd;
                            list_discover.Add(appInfo);

                            // For example, referenced {A,B,C} minus defined {B} leaves {A,C},
                            // which are kept only when non-empty. The first entry per application
                            // path wins.
                            if (discoverInfo.findReuse)
                            {
                                List<string> reuseList = reuseDocIDlist.Except(folderDocIDlist).ToList();//只看iD，不看他的group，因为group依赖于id的
                                //优先展示出当前的递交中的有可能被复用的原始ID
                                if (reuseList.Count > 0 && !dic_reusedDoc.ContainsKey(appInfo.appPath))
                                {
                                    dic_reusedDoc.Add(appInfo.appPath, reuseList);
                                }
                            }
                        }
                    }
                    else if (ifxmls.Count > 0)
                    {
                        // For index-only folders, the cached XML from CheckAppCache becomes an
                        // AppInfo only when the compatibility view exists or EAEU search is on. It
                        // is kept only when its ID is not blank.
                        if (xmlDocumentCheckAppCache != null)
                        {
                            if (CompatibilityViewApi.HasCompatibilityView || discoverInfo.findEAEU)
                            {
                                AppInfo noFcAppInfo = CompatibilityViewApi.GetNoFCApplicationInfo(xmlDocumentCheckAppCache, path, false);
                                if (noFcAppInfo != null && !string.IsNullOrWhiteSpace(noFcAppInfo.ID))
                                {
                                    list_discover.Add(noFcAppInfo);
                                }
                            }

                        }
                    }
                    else
                    {
                        //判断当前xml是否为NeeS,是则组装appInfo
                        AppInfo nee_app = new AppInfo();
                        // Folders with neither file are checked as NeeS, and NeeSApi.isNeeS is
                        // read as the result of that check.
                        NeeSApi.CheckNeeSFolder(path, nee_app, false);
                        if (NeeSApi.isNeeS)
                        {
                            list_discover.Add(nee_app);
                        }
                    }


                    //只有符合下一层级条件的才会遍历下一次
                    if (folderProcess.CanTraversalNext(currentDepth))
                    {
                        // Runs after the subfolders were already scanned above, adding their count
                        // when CanTraversalNext allows this depth.
                        folderProcess.AddTraversalNum(subDirs.Length);
                    }
                }
            }
            catch (Exception e)
            {
                // The path is included in the log so the failing folder can be found.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, " analyze path [" + path + "]error", e.ToString());
            }
        }
        /// <summary>
        /// 初始化Document reuse 信息
        /// </summary>
        private void InitDocReuseInfo()
        {
            // Both maps are cleared before each scan so results from an earlier scan or catalog do
            // not mix in.
            dic_allAppDocument.Clear();
            dic_reusedDoc.Clear();
        }
        /// <summary>
        /// 在所有xml文件遍历完，统一对比reused id和document id
        /// </summary>
        private void FindAllReusedDoc()
        {
            try
            {
                // Runs only when findReuse is on and at least one application references documents
                // outside itself.
                if (discoverInfo.findReuse && dic_reusedDoc.Count > 0)
                {
                    foreach (var reused in dic_reusedDoc)//外部循环：每一个app被其他文件从属引用id<app path,复用id们>
                    {
                        string appKey = reused.Key;
                        //如果这个app的已经复用完，则退出当前方法
                        if (reused.Value.Count == 0)
                        {
                            return;
                        }
                        // Each referring application gets its own map from document ID to document
                        // details in all_documentReuse.
                        if (!DocumentReuseApi.all_documentReuse.ContainsKey(appKey))
                        {
                            DocumentReuseApi.all_documentReuse.Add(appKey, new Dictionary<string, INFO_document>());
                        }

                        foreach (var appdocument_dic in dic_allAppDocument)//内部循环：所有的app下的所有sequence下的所有id，双层dic
                        {
                            foreach (var sequence_list in appdocument_dic.Value)
                            {
                                //获取依赖的idList和appdocument的IdList的交集
                                List<string> list_unionContent = reused.Value.Intersect(sequence_list.Value).ToList();
                                // For example, references {A,C} against a sequence defining {C,D}
                                // give {C}. Only then is that sequence's file opened.
                                if (list_unionContent.Count > 0)
                                {
                                    // Rebuilds the file path from the application path, the
                                    // sequence number as folder name, and submissionunit.xml.
                                    string xmlpath = appdocument_dic.Key + "\\" + sequence_list.Key + "\\" + "submissionunit.xml";
                                    XmlDocument xml = CommonApi.GetXmlDocument(xmlpath);
                                    if (xml == null)
                                    {
                                        continue;//当前app文件夹没有subunit.xml,继续执行内部循环
                                    }
                                    XmlNamespaceManager xmlns = new XmlNamespaceManager(xml.NameTable);
                                    xmlns.AddNamespace("ns", "urn:hl7-org:v3");
                                    // fc files are skipped, matching the collection step, which
                                    // never records their IDs.
                                    bool notFc = xml.SelectSingleNode(XmlXPathApi.relativePath, xmlns) == null;
                                    if (notFc)
                                    {
                                        //当appdocument包含其他app需要的文件时操作
                                        foreach (string sontSeId in list_unionContent)
                                        {
                                            // The first sequence found for an ID wins, and later
                                            // matches of the same ID are ignored.
                                            if (!DocumentReuseApi.all_documentReuse[appKey].ContainsKey(sontSeId))
                                            {
                                                // Selects the document whose id root equals the
                                                // referenced ID.
                                                XmlNode node = xml.SelectSingleNode("//ns:component/ns:document[ns:id/@root='" + sontSeId + "']", xmlns);
                                                if (node != null)
                                                {
                                                    INFO_document infoDoc = new INFO_document();
                                                    infoDoc.sequenceNumber = sequence_list.Key;
                                                    infoDoc.document_id = XmlXPathApi.GetAttribute(node, xmlns, "ns:id/@root");
                                                    infoDoc.document_title = XmlXPathApi.GetAttribute(node, xmlns, "ns:title/@value");
                                                    infoDoc.integrityCheckAlgorithm = XmlXPathApi.GetAttribute(node, xmlns, "ns:text/@integrityCheckAlgorithm");
                                                    infoDoc.mediaType = XmlXPathApi.GetAttribute(node, xmlns, "ns:text/@mediaType");
                                                    infoDoc.charset = XmlXPathApi.GetAttribute(node, xmlns, "ns:text/@charset");
                                                    infoDoc.language = XmlXPathApi.GetAttribute(node, xmlns, "ns:text/@language");
                                                    infoDoc.reference = XmlXPathApi.GetAttribute(node, xmlns, "ns:text/ns:reference/@value");
                                                    infoDoc.thumbnail = XmlXPathApi.GetAttribute(node, xmlns, "ns:text/ns:thumbnail/@value");
                                                    infoDoc.description = XmlXPathApi.GetAttribute(node, xmlns, "ns:text/ns:description/@value");
                                                    // The document type is the lower-case extension of
                                                    // the referenced file, and the path is the sequence
                                                    // folder.
                                                    infoDoc.docType = CommonApi.GetExtensionToLower(infoDoc.reference);
                                                    infoDoc.path = Path.GetDirectoryName(xmlpath);
                                                    infoDoc.integrityCheck = XmlXPathApi.GetAttribute(node, xmlns, "ns:text/ns:integrityCheck");

                                                    // Confidentiality details are attached only when the
                                                    // document carries that node.
                                                    XmlNode commercialNode = node.SelectSingleNode("ns:confidentialityCode", xmlns);
                                                    if (commercialNode != null)
                                                    {
                                                        INFO_general generalInfo = new INFO_general();
                                                        generalInfo.code = XmlXPathApi.GetAttribute(commercialNode, xmlns, "@code");
                                                        generalInfo.codeSystem = XmlXPathApi.GetAttribute(commercialNode, xmlns, "@codeSystem");
                                                        generalInfo.value = XmlXPathApi.GetAttribute(commercialNode, xmlns, "@value");

                                                        infoDoc.commercialConfidential = generalInfo;
                                                    }
                                                    infoDoc.EAEUCachePath = XmlXPathApi.GetAttribute(node, xmlns, "ns:EAEUCachePath");
                                                    //把该dic复用的内容存到dic_usedReuse
                                                    DocumentReuseApi.all_documentReuse[appKey].Add(sontSeId, infoDoc);

                                                    //统计所有app复用的信息
                                                    if (!DocumentReuseApi.dic_appReuse.ContainsKey(appKey))
                                                    {
                                                        DocumentReuseApi.dic_appReuse.Add(appKey, new List<string>());
                                                    }
                                                    // dic_appReuse lists, for each referring
                                                    // application, every application that supplied a
                                                    // document, without duplicates.
                                                    if (!DocumentReuseApi.dic_appReuse[appKey].Contains(appdocument_dic.Key))
                                                    {
                                                        DocumentReuseApi.dic_appReuse[appKey].Add(appdocument_dic.Key);
                                                    }

                                                }
                                            }

                                            dic_reusedDoc.Remove(sontSeId);
                                        }
                                    }
                                }
                            }

                        }
                    }

                    // The collected reuse data is persisted after all applications are matched.
                    DocumentReuseApi.SaveDocumentReuse();
                }
            }
            catch
            {
                //jp-us 类型
            }
        }
        #endregion
        #endregion
        #region key board direction
        public HomeListFocusType TabFocusItem(HomeListFocusType _homeListFocusType)
        {
            // Marks the list as keyboard-active, so later clicks also move the focus highlight.
            isActived = true;
            //选中top
            switch (_homeListFocusType)
            {
                // Default and Top both focus the first top control and report Top.
                case HomeListFocusType.Default:
                case HomeListFocusType.Top:
                    _homeListFocusType = HomeListFocusType.Top;
                    FocusTopControl();
                    break;
                case HomeListFocusType.List:
                    pl_itemList.Focus();
                    // With rows, the remembered row or the first row is highlighted. Without rows,
                    // Default is returned, so the caller moves on.
                    if (list_item.Count > 0)
                    {
                        if (focusItem == null)
                            list_item[0].SetFocusItem(true);
                        else
                            focusItem.SetFocusItem(true);// 必须设置聚焦到panel，否则item聚焦也没有效果
                    }
                    else
                    {
                        _homeListFocusType = HomeListFocusType.Default;
                    }
                    break;
            }
            return _homeListFocusType;
        }
        /// <summary>
        /// 聚焦到Top
        /// </summary>
        private void FocusTopControl()
        {
            // Does nothing when no top control is reachable.
            if (list_top.Count > 0)
            {
                //顶部聚焦
                list_top[0].Focus();
            }
        }

        /// <summary>
        /// Removes the highlight and clears isActived, so later clicks only remember focusItem.
        /// </summary>
        public void CancelFocus()
        {
            //listItem取消
            if (focusItem != null)
                focusItem.SetFocusItem(false);
            isActived = false;
        }

        /// <summary>
        /// Records the focused row, tells the home page which app is active, then parks real focus
        /// on pl_search.
        /// </summary>
        public void DBListItem_Focus(DBListItem item)
        {
            focusItem = item;
            if (Home.HasHome())
                Home.homePage.SetAppItemAcvtive(item);
            pl_search.Focus();//这里需要，否则step3页面方向键由步骤栏转移到home左侧app列表然后按头回家失败的问题
        }

        /// <summary>
        /// 方向键：上下左右键
        /// -list:list中的时候，
        /// -[-1]： 第[0]个时上左上，切换到top， 4个top
        /// -[1]：最后一个时， 
        /// -[[1]：下右下，切换到右边的navigator{前提是pic_pin没有选中}
        /// -右，滚动navigator内部item
        /// -左，同上
        /// -top:back home热键时
        /// -[-1]:最左侧按左，切换到list ，4个listitem
        /// -[1]：最右侧按右   
        /// -[[1]：那么会切换到打开文件
        /// -左上右，滚动navigator内部item
        /// </summary>
        /// <returns></returns>
        public HomeListFocusType DirectionMoveFocus(int direction, HomeListFocusType _homeListFocusType)
        {
            try
            {
                #region Top
                // Top and Default are handled alike: arrows step through list_top.
                if (_homeListFocusType == HomeListFocusType.Top || _homeListFocusType == HomeListFocusType.Default)
                {
                    //上下切换到返回,打开，设置，排序
                    int value = topFocusNum + direction;
                    // Stepping past either end jumps to the first list row. With 4 top controls,
                    // index 3 plus 1 gives 4, which is out of range.
                    if (value < 0 || value >= list_top.Count)
                    {
                        //切换到list的第一个item
                        //移动父子控件焦点不让父容器获取文件焦点，如果父子焦点全是primary，那么会导致上下左右失效
                        pl_itemList.Focus();
                        SetFocusToListItem(0);
                        _homeListFocusType = HomeListFocusType.List;
                    }
                    else
                    {
                        list_top[value].Focus();
                        list_top[value].Select();
                        topFocusNum = value;
                    }

                }
                #endregion
                #region itemlist
                else
                {
                    // The focused row is found by isFocus, not by the focusItem field, which this
                    // local hides.
                    DBListItem focusItem = list_item.OfType<DBListItem>().FirstOrDefault(item => item.isFocus);
                    if (focusItem != null)
                    {
                        int index = list_item.IndexOf(focusItem);
                        int newIndex = index + direction;
                        // Leaving the list at either end moves to the last top control, for
                        // example row 0 with direction −1.
                        if (newIndex < 0 || newIndex >= list_item.Count)
                        {
                            //key board direction {前提是pic_pin没有选中}：
                            //-[-1]： 第[0]个时上左上，切换到top， 4个top
                            //	-[-1]:最左侧按左，切换到list ，4个listitem
                            list_item[index].SetFocusItem(false);
                            // Keeps topFocusNum in step so the next arrow in the top bar starts
                            // from the last control.
                            topFocusNum = list_top.Count - 1;
                            list_top.Last().Focus();
                            list_top.Last().Select();
                            _homeListFocusType = HomeListFocusType.Top;
                        }
                        else
                        {
                            //下上切换到listitem,并滚动到当前焦点的item
                            focusItem.SetFocusItem(false);
                            if (newIndex < list_item.Count)
                            {
                                list_item[newIndex].SetFocusItem(true);
                            }

                        }
                    }
                    else
                    {
                        // With no highlighted row, the first row is highlighted, and the returned
                        // type stays List.
                        SetFocusToListItem(0);
                    }
                }
                #endregion
            }
            catch
            {

            }

            return _homeListFocusType;
        }
        private void SetFocusToListItem(int index)
        {
            // Out-of-range indexes are ignored, so an empty list makes this a no-op.
            if (index >= 0 && index < list_item.Count)
            {
                //集成一下转移焦点，防止高亮在navigator时从其他事件过来没有toppanel获取焦点
                list_item[index].SetFocusItem(true);
            }
        }
        #endregion
        private void Top_GotFocus(object sender, EventArgs e)
        {
            Item_GotFocus(HomeListFocusType.Top);
        }
        /// <summary>
        /// Got焦点会展示，Lost不管
        /// </summary>
        /// <param name="_type"></param>
        private void Item_GotFocus(HomeListFocusType _type)
        {
            // Only focus gains are reported. The home page learns which list type and which area
            // (top or list) is active.
            if (Home.HasHome())
                Home.homePage.SetRightFocusType(listType, _type);
        }

        /// <summary>
        /// 列出所有可以tab获取焦点到的控件，实现焦点转移
        /// </summary>
        private void InitListFacus()
        {
            // Any top control gaining focus reports the Top area to the home page.
            text_Search.GotFocus += Top_GotFocus;
            btn_operate.GotFocus += Top_GotFocus;
            btn_refresh.GotFocus += Top_GotFocus;
            btn_setting.GotFocus += Top_GotFocus;
            // Built once, in order: search box (not for pinned lists), refresh and settings when
            // visible, then the operate button.
            if (IsNotPinList)
                list_top.Add(text_Search);
            if (btn_refresh.Visible)
                list_top.Add(btn_refresh);
            if (btn_setting.Visible)
                list_top.Add(btn_setting);
            if (btn_operate.Visible)
                list_top.Add(btn_operate);
        }
        private void SetCatalogForm()
        {
            //不是Catalog的时候
            if (IsCatalogList == false)
            {
                // Non-catalog lists hide the progress and path labels and move the top bar to the
                // origin. The list moves up under the bar and gains the path label's height.
                lab_progress.Visible = lab_rootPath.Visible = false;
                pl_top.Location = new Point(0, 0);
                pl_list.Location = new Point(pl_list.Left, pl_top.Bottom);
                pl_list.Height += lab_rootPath.Height;
            }
            pl_top.Invalidate();
        }

        /// <summary>
        /// 显示catalog ,App folder没有app信息时，直接显示
        /// </summary>
        private void SetLabRootPath()
        {
            string txt;
            // An empty catalog shows the no-applications text with the path in red. Otherwise the
            // catalog label text is followed by the path.
            if (list_discover.Count == 0)
            {
                txt = string.Format(ECTDLanguages.GetShowInfo(STR_labNoAppInfo), discoverInfo.path);
                lab_rootPath.ForeColor = Color.Red;
            }
            else
            {
                txt = ECTDLanguages.GetShowInfo(STR_CatalogPath) + discoverInfo.path;
                lab_rootPath.ForeColor = SystemColors.ControlDarkDark;
            }

            // The text is shortened to fit the label width. The full text becomes the tooltip only
            // when shortening changed it.
            string txtFinal = ListViewApi.StringFormat(lab_rootPath, txt, lab_rootPath.Font, lab_rootPath.Width);
            lab_rootPath.Text = txtFinal;
            if (txt != txtFinal)
            {
                toolTip.SetToolTip(lab_rootPath, txt);
            }
        }

        private void pl_top_SizeChanged(object sender, EventArgs e)
        {
            // For non-catalog lists, keeps the search box 2 px from the top bar's left edge after
            // resizing.
            if (IsCatalogList == false)
                pl_search.Location = new Point(pl_top.Left + 2, pl_search.Location.Y);
        }

        /// <summary>
        /// 搜索不到的文字居中，拖动大小也需要调整
        /// </summary>
        private void CenterChildControl()
        {
            // For example, a 786×295 client area and a 776×23 label place the label at (5, 136).
            int containerWidth = ClientSize.Width;
            int containerHeight = ClientSize.Height;
            int childWidth = lab_notKeyword.Width;
            int childHeight = lab_notKeyword.Height;
            int x = (containerWidth - childWidth) / 2;
            int y = (containerHeight - childHeight) / 2;
            lab_notKeyword.Location = new Point(x, y);
        }
        private void DBListControl_SizeChanged(object sender, EventArgs e)
        {
            CenterChildControl();
        }

        private void text_Search_MouseEnter(object sender, EventArgs e)
        {
            // The tooltip text is localized each time the mouse enters, so it follows language
            // changes.
            toolTip.SetToolTip((Control)sender, ECTDLanguages.GetShowInfo(STR_SEARCH_TIP));
        }
        protected override void Dispose(bool disposing)
        {
            // The container owns the tooltip, so disposing it releases the tooltip too.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls. pl_top holds the search box, labels and buttons, and pl_list
        /// is the autoscrolling list panel. The search box, clear icon, refresh and settings start
        /// hidden until SetType and SetSearchVisible show them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btn_operate = new System.Windows.Forms.Button();
            this.lab_progress = new System.Windows.Forms.Label();
            this.btn_setting = new System.Windows.Forms.Button();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.pl_search = new System.Windows.Forms.Panel();
            this.pic_clear = new System.Windows.Forms.PictureBox();
            this.text_Search = new System.Windows.Forms.TextBox();
            this.pic_search = new System.Windows.Forms.PictureBox();
            this.lab_rootPath = new System.Windows.Forms.Label();
            this.pl_top = new System.Windows.Forms.Panel();
            this.lab_time = new System.Windows.Forms.Label();
            this.lab_notKeyword = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pl_list = new eCTDViewer4.DBControls.DBPanel();
            this.pl_search.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_clear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_search)).BeginInit();
            this.pl_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_operate
            // 
            this.btn_operate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_operate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_operate.FlatAppearance.BorderSize = 0;
            this.btn_operate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_operate.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_operate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(71)))), ((int)(((byte)(42)))));
            this.btn_operate.Location = new System.Drawing.Point(707, 3);
            this.btn_operate.Margin = new System.Windows.Forms.Padding(2);
            this.btn_operate.Name = "btn_operate";
            this.btn_operate.Size = new System.Drawing.Size(70, 24);
            this.btn_operate.TabIndex = 3;
            this.btn_operate.TabStop = false;
            this.btn_operate.Tag = "homeClear";
            this.btn_operate.Text = "Clear";
            this.btn_operate.UseVisualStyleBackColor = true;
            this.btn_operate.Click += new System.EventHandler(this.btn_operate_Click);
            // 
            // lab_progress
            // 
            this.lab_progress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_progress.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lab_progress.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lab_progress.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lab_progress.Location = new System.Drawing.Point(468, 6);
            this.lab_progress.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.lab_progress.Name = "lab_progress";
            this.lab_progress.Size = new System.Drawing.Size(107, 15);
            this.lab_progress.TabIndex = 8;
            this.lab_progress.Text = "0m ago";
            this.lab_progress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_setting
            // 
            this.btn_setting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_setting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_setting.FlatAppearance.BorderSize = 0;
            this.btn_setting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_setting.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_setting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(71)))), ((int)(((byte)(42)))));
            this.btn_setting.Location = new System.Drawing.Point(633, 3);
            this.btn_setting.Margin = new System.Windows.Forms.Padding(2);
            this.btn_setting.Name = "btn_setting";
            this.btn_setting.Size = new System.Drawing.Size(70, 24);
            this.btn_setting.TabIndex = 2;
            this.btn_setting.TabStop = false;
            this.btn_setting.Tag = "FrmConfig";
            this.btn_setting.Text = "Settings";
            this.btn_setting.UseVisualStyleBackColor = true;
            this.btn_setting.Visible = false;
            this.btn_setting.Click += new System.EventHandler(this.btn_setting_Click);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_refresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_refresh.FlatAppearance.BorderSize = 0;
            this.btn_refresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_refresh.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btn_refresh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(183)))), ((int)(((byte)(71)))), ((int)(((byte)(42)))));
            this.btn_refresh.Location = new System.Drawing.Point(577, 3);
            this.btn_refresh.Margin = new System.Windows.Forms.Padding(0);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(54, 24);
            this.btn_refresh.TabIndex = 1;
            this.btn_refresh.TabStop = false;
            this.btn_refresh.Tag = "btnRefresh";
            this.btn_refresh.Text = "Refresh";
            this.btn_refresh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Visible = false;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // pl_search
            // 
            this.pl_search.Controls.Add(this.pic_clear);
            this.pl_search.Controls.Add(this.text_Search);
            this.pl_search.Controls.Add(this.pic_search);
            this.pl_search.Location = new System.Drawing.Point(0, 1);
            this.pl_search.Margin = new System.Windows.Forms.Padding(2);
            this.pl_search.Name = "pl_search";
            this.pl_search.Size = new System.Drawing.Size(284, 27);
            this.pl_search.TabIndex = 4;
            this.pl_search.Visible = false;
            this.pl_search.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_search_Paint);
            // 
            // pic_clear
            // 
            this.pic_clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pic_clear.BackColor = System.Drawing.Color.Transparent;
            this.pic_clear.BackgroundImage = global::eCTDViewer4.Properties.Resources.search_close;
            this.pic_clear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_clear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_clear.Location = new System.Drawing.Point(260, 2);
            this.pic_clear.Margin = new System.Windows.Forms.Padding(0);
            this.pic_clear.Name = "pic_clear";
            this.pic_clear.Size = new System.Drawing.Size(22, 22);
            this.pic_clear.TabIndex = 5;
            this.pic_clear.TabStop = false;
            this.pic_clear.Visible = false;
            this.pic_clear.Click += new System.EventHandler(this.pic_clear_Click);
            // 
            // text_Search
            // 
            this.text_Search.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.text_Search.ForeColor = System.Drawing.Color.Gray;
            this.text_Search.Location = new System.Drawing.Point(30, 3);
            this.text_Search.Margin = new System.Windows.Forms.Padding(0);
            this.text_Search.Name = "text_Search";
            this.text_Search.Size = new System.Drawing.Size(253, 23);
            this.text_Search.TabIndex = 0;
            this.text_Search.TabStop = false;
            this.text_Search.Tag = "SearchBoxRecent";
            this.text_Search.Text = "Search Applications";
            this.text_Search.Visible = false;
            this.text_Search.Click += new System.EventHandler(this.text_Search_Click);
            this.text_Search.TextChanged += new System.EventHandler(this.text_Search_TextChanged);
            this.text_Search.MouseEnter += new System.EventHandler(this.text_Search_MouseEnter);
            // 
            // pic_search
            // 
            this.pic_search.BackgroundImage = global::eCTDViewer4.Properties.Resources.home_search;
            this.pic_search.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_search.Location = new System.Drawing.Point(2, 2);
            this.pic_search.Margin = new System.Windows.Forms.Padding(4);
            this.pic_search.Name = "pic_search";
            this.pic_search.Size = new System.Drawing.Size(28, 23);
            this.pic_search.TabIndex = 3;
            this.pic_search.TabStop = false;
            // 
            // lab_rootPath
            // 
            this.lab_rootPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_rootPath.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lab_rootPath.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lab_rootPath.Location = new System.Drawing.Point(288, 6);
            this.lab_rootPath.Name = "lab_rootPath";
            this.lab_rootPath.Size = new System.Drawing.Size(177, 18);
            this.lab_rootPath.TabIndex = 11;
            this.lab_rootPath.Text = "                  ";
            this.lab_rootPath.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pl_top
            // 
            this.pl_top.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_top.BackColor = System.Drawing.Color.Transparent;
            this.pl_top.Controls.Add(this.lab_progress);
            this.pl_top.Controls.Add(this.btn_refresh);
            this.pl_top.Controls.Add(this.lab_rootPath);
            this.pl_top.Controls.Add(this.pl_search);
            this.pl_top.Controls.Add(this.btn_operate);
            this.pl_top.Controls.Add(this.btn_setting);
            this.pl_top.Controls.Add(this.lab_time);
            this.pl_top.Location = new System.Drawing.Point(1, 0);
            this.pl_top.Margin = new System.Windows.Forms.Padding(0);
            this.pl_top.Name = "pl_top";
            this.pl_top.Size = new System.Drawing.Size(783, 28);
            this.pl_top.TabIndex = 12;
            this.pl_top.SizeChanged += new System.EventHandler(this.pl_top_SizeChanged);
            // 
            // lab_time
            // 
            this.lab_time.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_time.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.lab_time.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lab_time.Location = new System.Drawing.Point(549, 5);
            this.lab_time.Name = "lab_time";
            this.lab_time.Size = new System.Drawing.Size(114, 18);
            this.lab_time.TabIndex = 12;
            this.lab_time.Tag = "labPinnedLOT";
            this.lab_time.Text = "Last Opened      ";
            this.lab_time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lab_notKeyword
            // 
            this.lab_notKeyword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lab_notKeyword.BackColor = System.Drawing.Color.White;
            this.lab_notKeyword.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
            this.lab_notKeyword.ForeColor = System.Drawing.Color.Red;
            this.lab_notKeyword.Location = new System.Drawing.Point(5, 150);
            this.lab_notKeyword.Name = "lab_notKeyword";
            this.lab_notKeyword.Size = new System.Drawing.Size(776, 23);
            this.lab_notKeyword.TabIndex = 9;
            this.lab_notKeyword.Text = "Not Search";
            this.lab_notKeyword.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lab_notKeyword.Visible = false;
            // 
            // pl_list
            // 
            this.pl_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_list.AutoScroll = true;
            this.pl_list.BackColor = System.Drawing.Color.White;
            this.pl_list.Location = new System.Drawing.Point(2, 29);
            this.pl_list.Margin = new System.Windows.Forms.Padding(0);
            this.pl_list.Name = "pl_list";
            this.pl_list.Size = new System.Drawing.Size(782, 264);
            this.pl_list.TabIndex = 0;
            this.pl_list.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pl_list_Scroll);
            this.pl_list.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_list_Paint);
            this.pl_list.Resize += new System.EventHandler(this.pl_list_Resize);
            // 
            // DBListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lab_notKeyword);
            this.Controls.Add(this.pl_top);
            this.Controls.Add(this.pl_list);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "DBListControl";
            this.Size = new System.Drawing.Size(786, 295);
            this.Load += new System.EventHandler(this.DBListControl_Load);
            this.SizeChanged += new System.EventHandler(this.DBListControl_SizeChanged);
            this.pl_search.ResumeLayout(false);
            this.pl_search.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_clear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_search)).EndInit();
            this.pl_top.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
