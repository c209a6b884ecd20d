/*
 * Shows one submission as a list row and turns mouse, keyboard and context-menu input into either
 * events for the owning list or actions on the submission folder. The four-argument constructor
 * stores the AppInfo, list type, first-row flag and catalog path, builds the child controls, wires
 * their input to the row's handlers, and then fills the labels through SetInfo. Selection and
 * focus are flags that the owner sets through SelectItem and SetFocusItem, and the row draws them
 * as background colour and a focus rectangle. Every menu action, double-click and Enter or Space
 * press goes through ItemOperation, and removal is left to the DeleteItem subscriber.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;

namespace eCTDViewer4.HomePage
{
    /// <summary>
    /// 可以放到Panel的用户控件，并带有ListItem下拉菜单
    /// </summary>
    public partial class DBListItem : UserControl
    {
        #region 变量
        /// <summary>
        /// Tag value given to the pin picture and the remove menu item when the row belongs to the
        /// Pin list.
        /// </summary>
        private const string STR_UNPIN = "btnUnpin";

        #endregion

        #region 属性方法
        /// <summary>
        /// Public and replaced by the four-argument constructor; the parameterless constructor
        /// keeps this empty instance and never calls SetInfo.
        /// </summary>
        public DBBusiness.AppInfo appInfo = new DBBusiness.AppInfo();

        /// <summary>
        /// Prefix removed from the shown path; an empty string leaves the full appPath visible.
        /// </summary>
        private string catalogPath = "";
        private HomeListType listType = HomeListType.Pin;
        /// <summary>
        /// When true, Paint also draws a top separator, so only the first row has one and the rows
        /// between share a single line.
        /// </summary>
        private bool isFirst = false;
        /// <summary>
        /// Drawn as a black rectangle by Paint and required by KeyDown before Enter or Space opens
        /// the submission.
        /// </summary>
        public bool isFocus = false;
        //选中状态
        public bool isSelected = false;
        #endregion

        #region 事件

        /// <summary>
        /// Raised on click, Enter and context-menu opening, so the owner can mark this row as the
        /// current one.
        /// </summary>
        public event ClickItem_ReceiveEventArgs ClickItem;
        public delegate void ClickItem_ReceiveEventArgs(DBListItem item);

        /// <summary>
        /// 鼠标在list上时传值过去，用于刷新其他list选中状态，pagesize>childcount时使用
        /// </summary>
        public event MoveItem_ReceiveEventArgs MoveItem;
        /// <summary>
        /// Raised from MouseEnter so the owner can reset the hover colour of the other rows.
        /// </summary>
        public delegate void MoveItem_ReceiveEventArgs(DBListItem item);

        /// <summary>
        /// Raised both for menu removal and for the pin picture in the Pin list; the subscriber
        /// carries out the removal.
        /// </summary>
        public event DelteItem_ReceiveEventArgs DeleteItem;
        public delegate void DelteItem_ReceiveEventArgs(DBListItem item);


        /// <summary>
        /// Raised by SetFocusItem(true) before the flag is set, so a subscriber can clear focus on
        /// the other rows first.
        /// </summary>
        public event FocusItem_ReceiveEventArgs FocusItem;
        public delegate void FocusItem_ReceiveEventArgs(DBListItem item);

        #endregion

        public DBListItem()
        {
            // InitializeComponent must run before InitializeEventHandlers, because the wiring
            // loops walk the child controls it creates.
            InitializeComponent();
            InitializeEventHandlers();
        }

        /// <summary>
        /// 通过此构造函数，生成用户控件对象，并初始化一些用户信息
        /// </summary>
        /// <param name="_appInfo"></param>
        /// <param name="_listType"></param>
        /// <param name="_isFirst"></param>
        /// <param name="_catalogPath"></param>
        public DBListItem(AppInfo _appInfo, HomeListType _listType, bool _isFirst, string _catalogPath)
        {
            // The fields are assigned before the controls exist, and SetInfo runs last because it
            // writes into those controls.
            listType = _listType;
            appInfo = _appInfo;
            isFirst = _isFirst;
            catalogPath = _catalogPath;
            InitializeComponent();

            InitializeEventHandlers();
            SetInfo();
        }
        /// <summary>
        /// 给用户控件赋值
        /// </summary>
        private void SetInfo()
        {
            // Any exception stops the remaining assignments and is swallowed, so the row still
            // appears, with only the labels set up to that point.
            try
            {
                lab_region.Text = appInfo.region;
                lab_time.Text = appInfo.modifyTime;
                // The Pin list hides the pin menu item, and the Catalog list hides both the time
                // label and the remove item.
                tsm_addToF.Visible = listType != HomeListType.Pin;
                lab_time.Visible = tsm_removeList.Visible = listType != HomeListType.Catalog;
                if (listType == HomeListType.Pin)
                {
                    pic_pin.Tag = tsm_removeList.Tag = STR_UNPIN;
                    tsm_removeList.Image = pic_pin.BackgroundImage = Properties.Resources.home_UnPin;
                }
                SetRegionImage(appInfo.region);
                // Replace removes every match, not only a leading one: appPath "D:\sub\0001" with
                // catalogPath "D:\sub" shows "\0001".
                if (catalogPath.Length > 0)
                {
                    lab_path.Text = appInfo.appPath.Replace(catalogPath, "");
                }
                else
                {
                    lab_path.Text = appInfo.appPath;
                }
                lab_appInfo.Text = ECTDInfo.GetApplicationText(appInfo, true);
                // By default the layout gives 98% and 2% to the summary and the description; a
                // description switches this to 70% and 30% and shows its label.
                if (!String.IsNullOrEmpty(appInfo.unitDescription))
                {
                    tableLayoutPanel1.ColumnStyles.Clear();
                    tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
                    tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
                    lab_des.Text = appInfo.unitDescription;
                    lab_des.Visible = true;
                }
            }
            catch { }
        }
        /// <summary>
        /// 根据类型设置icon
        /// </summary>
        /// <param name="type"></param>
        private void SetRegionImage(string type)
        {
            // Matching is exact and case-sensitive; a region not listed here leaves pic_region
            // without a background image.
            switch (type)
            {
                case "AU":
                    pic_region.BackgroundImage = Properties.Resources.region_au;
                    break;
                case "CA":
                    pic_region.BackgroundImage = Properties.Resources.region_ca;
                    break;
                case "CN":
                    pic_region.BackgroundImage = Properties.Resources.region_cn;
                    break;
          
                case "EAEU":
                    pic_region.BackgroundImage = Properties.Resources.region_eaeu;
                    break;
                case "EU":
                    pic_region.BackgroundImage = Properties.Resources.region_eu;
                    break;
                case "GCC":
                    pic_region.BackgroundImage = Properties.Resources.region_GCC;
                    break;
                case "JO":
                    pic_region.BackgroundImage = Properties.Resources.region_jo;
                    break;
                case "JP":
                    pic_region.BackgroundImage = Properties.Resources.region_jp;
                    break;
                case "KR":
                    pic_region.BackgroundImage = Properties.Resources.region_kr;
                    break;
                case "TH":
                    pic_region.BackgroundImage = Properties.Resources.region_th;
                    break;
                case "TW":
                    pic_region.BackgroundImage = Properties.Resources.region_tw;
                    break;
                case "US":
                    pic_region.BackgroundImage = Properties.Resources.region_us;
                    break;
                case "ZA":
                    pic_region.BackgroundImage = Properties.Resources.region_za;
                    break;
                case "CH":
                    pic_region.BackgroundImage = Properties.Resources.region_ch;
                    break;
                case "UA":
                    pic_region.BackgroundImage = Properties.Resources.region_ua;
                    break;
                case "WA":
                    pic_region.BackgroundImage = Properties.Resources.region_wa;
                    break;
                case "WHO":
                    pic_region.BackgroundImage = Properties.Resources.region_who;
                    break;
                case "SG":
                    pic_region.BackgroundImage = Properties.Resources.region_sg;
                    break;
                case "TN":
                    pic_region.BackgroundImage = Properties.Resources.region_tn;
                    break;
                case "BA":
                    pic_region.BackgroundImage = Properties.Resources.region_ba;
                    break;
      
            }
        }

        /// <summary>
        /// 选中状态
        /// </summary>
        /// <param name="select"></param>
        public void SelectItem(bool select)
        {
            isSelected = select;
            UpdateBackgroundColor(select);
        }

        /// <summary>
        /// 为item设置Focus值，传递到方法里
        /// </summary>
        public void SetFocusItem(bool focus)
        {
            // FocusItem is raised before isFocus changes, and Invalidate then repaints the row so
            // the focus rectangle appears or disappears.
            if (focus) { FocusItem(this); }
            SetIsFocusItem(focus);

            Invalidate();
        }

        /// <summary>
        /// Sets the flag only, with no event and no repaint, so an owner clearing focus on other
        /// rows must invalidate them itself.
        /// </summary>
        public void SetIsFocusItem(bool focus)
        {
            isFocus = focus;
        }

        /// <summary>
        /// 鼠标移入移出item时更新背景
        /// </summary>
        /// <param name="isMove"></param>
        public void MoveToItem(bool isMove)
        {
            // A selected row stays LightGray whatever isMove is, because UpdateBackgroundColor
            // checks isSelected first.
            UpdateBackgroundColor(isMove);
        }

        private void DBListItem_DoubleClick(object sender, EventArgs e)
        {
            ItemOperation(OperationType.Open);
        }

        /// <summary>
        /// 更新背景状态，移入移出，选中状态
        /// </summary>
        /// <param name="isEnter"></param>
        private void UpdateBackgroundColor(bool isEnter)
        {
            // Selection wins over hover: a selected row is LightGray even after the mouse leaves,
            // and an unselected row is LightGray only while hovered.
            this.SuspendLayout();
            if (isSelected)
            {
                this.BackColor = Color.LightGray;
            }
            else
            {
                this.BackColor = isEnter ? Color.LightGray : Color.White;
            }
            this.ResumeLayout();
        }

        private void InitializeEventHandlers()
        {
            // Child controls take their own mouse input, so their enter, click and double-click
            // are routed to the row's handlers. The controls inside tableLayoutPanel1 sit one
            // level deeper and need the second loop.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.Click += new System.EventHandler(Item_Click);
            foreach (Control cur in this.Controls)
            {
                cur.MouseEnter += new System.EventHandler(DBListItem_MouseEnter);
                cur.Click += new System.EventHandler(Item_Click);
                cur.DoubleClick += new EventHandler(DBListItem_DoubleClick);
            }
            foreach (Control cur in tableLayoutPanel1.Controls)
            {
                cur.MouseEnter += new System.EventHandler(DBListItem_MouseEnter);
                cur.Click += new System.EventHandler(Item_Click);
                cur.DoubleClick += new EventHandler(DBListItem_DoubleClick);
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            // A click anywhere on the row, including its children, only raises ClickItem; opening
            // needs a double-click, Enter or a menu item.
            ClickItem(this);
        }

        /// <summary>
        /// list上选中后按下enter键，相当于双击悬浮的item
        /// </summary>
        public void HomeEnterToClick()
        {
            // Raises ClickItem first so the owner marks this row before the submission opens.
            ClickItem(this);
            ItemOperation(OperationType.Open);
        }

        private void DBListItem_Paint(object sender, PaintEventArgs e)
        {
            using (Pen pen = new Pen(Color.DarkGray, 1))
            {
                if (isFirst)
                {
                    e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                }
                // The bottom line sits at Height - 1 so it stays inside the client area; at the
                // designer size of 70 it is drawn at y = 69.
                e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
            }

            if (isFocus)
            {
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    Rectangle rectangle = this.ClientRectangle;
                    // Shrinking by 1 and 2 keeps the rectangle's edges inside the client area and
                    // above the separator: on a 770 by 70 row it spans 0,0 to 769,68.
                    rectangle.Width -= 1;
                    rectangle.Height -= 2;
                    e.Graphics.DrawRectangle(pen, rectangle);
                }
            }
        }
        /// <summary>
        /// 鼠标移入item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DBListItem_MouseEnter(object sender, EventArgs e)
        {
            UpdateBackgroundColor(true);
            // Raised after the row colours itself, so the owner can then clear hover on the other
            // rows.
            MoveItem(this);
        }

        private void DBListItem_MouseLeave(object sender, EventArgs e)
        {
            UpdateBackgroundColor(false);
        }

        /// <summary>
        /// 所有下拉菜单的操作
        /// </summary>
        /// <param name="operation"></param>
        public void ItemOperation(OperationType operation)
        {
            try
            {
                // Delete never checks the folder, so a row can be removed even when its path no
                // longer exists.
                if (operation == OperationType.Delete)
                {
                    DeleteOneApp();
                }
                else if (Directory.Exists(appInfo.appPath))
                {
                    switch (operation)
                    {
                        case OperationType.Open:
                            OpenApplicationApi.ReadSubmissionUnit(appInfo.appPath);
                            break;
                        case OperationType.OpenNew:
                            CommonApi.OpenInNewWindow(appInfo);
                            UpdateAppByOpenNew();
                            break;
                        case OperationType.AddFav:
                            HistoryAndFavApi.AddFavorites(this);
                            break;
                        case OperationType.Locate:
                            CommonApi.LocalPath(appInfo.appPath, true);
                            break;
                        case OperationType.Shortcut:
                            ShellLinkApi.CreateDesktopShortcut(appInfo);
                            break;
                    }
                }
                else
                {
                    // For any other action, a missing folder shows a Yes/No warning in place of
                    // the action.
                    DialogResult ret = CommonApi.ShowMessage(ECTDLanguages.GetShowInfo("str.application.path.not.exist")
                            , MBIcon.Warning, MessageBoxButtons.YesNo);

                    if (ret == DialogResult.OK) { DeleteOneApp(); }
                }
            }
            catch { }
        }

        /// <summary>
        /// 使用新视图打开后，要覆盖history中的appinfo内容，否则无法使用正确的AAF
        /// </summary>
        private async void UpdateAppByOpenNew()
        {
            // The await resumes on the calling UI context one second after OpenInNewWindow has
            // returned; ItemOperation's try block does not cover this later history write.
            await System.Threading.Tasks.Task.Delay(TimeSpan.FromSeconds(1));
            HistoryAndFavApi.AddViewHistory(appInfo);
        }

        /// <summary>
        /// 删除多余的视图
        /// </summary>
        public void DeleteOneApp()
        {
            // Only raises DeleteItem; the subscriber decides how to remove the entry and this row.
            DeleteItem(this);
        }

        #region 菜单事件
        private void tsm_open_Click(object sender, EventArgs e)
        {
            ItemOperation(OperationType.Open);
        }
        private void tsm_openNewW_Click(object sender, EventArgs e)
        {
            ItemOperation(OperationType.OpenNew);
        }
        private void tsm_addToF_Click(object sender, EventArgs e)
        {
            ItemOperation(OperationType.AddFav);
        }
        private void tsm_removeList_Click(object sender, EventArgs e)
        {
            ItemOperation(OperationType.Delete);
        }
        private void tsm_Shortcut_Click(object sender, EventArgs e)
        {
            ItemOperation(OperationType.Shortcut);
        }

        private void tsm_local_app_Click(object sender, EventArgs e)
        {
            ItemOperation(OperationType.Locate);
        }

        private void cms_AppList_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Raises ClickItem so the right-clicked row becomes the current one before a menu item
            // acts on it.
            ClickItem(this);
        }
        #endregion

        /// <summary>
        /// catalog菜单，收藏其实是pin；pin菜单，撤销收藏
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_pin_Click(object sender, EventArgs e)
        {
            // In the Pin list the picture unpins at once through DeleteItem; in other lists it
            // adds the entry through ItemOperation, which first requires the folder to exist.
            if (listType == HomeListType.Pin)
            {
                DeleteItem(this);
            }
            else
            {
                ItemOperation(OperationType.AddFav);
            }
        }

        private void DBListItem_Load(object sender, EventArgs e)
        {
            // Runs on Load, after the constructor has filled the labels, so the display text is
            // refreshed once the control is first shown.
            RefreshLanguage();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds one extended window style bit to the parameters used when the row's window
                // handle is created.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        /// <summary>
        /// 刷新多语言
        /// </summary>
        public void RefreshLanguage()
        {
            ECTDLanguages.UpdateDisplay(this, toolTip1);
        }

        /// <summary>
        /// 相当于双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DBListItem_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys take effect only while the row holds the focus flag; Enter or Space opens the
            // submission and marks the key as handled.
            if (isFocus)
            {
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
                {
                    ItemOperation(OperationType.Open);
                    e.Handled = true;
                }
            }
        }
    }
}
