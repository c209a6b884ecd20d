/*
 * Shows each configured catalog as a custom-drawn tab label above a panel of list controls, with
 * only the selected catalog's list visible. ShowCatalogs loads the catalog list in the background
 * and marshals each tab's creation onto the UI thread through AddCatalogPage, then starts
 * discovery for every page. All pages are kept in the shared DiscoverApi.dic_catalogsPage, keyed
 * by catalog name; each label's Tag holds that name, so clicks, the context menu and deletion can
 * find the page again. selectCatalog and selectLabelName track the current tab, and isActived
 * switches on a keyboard focus box that DrawLabel draws around the selected tab's text.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace eCTDViewer4.HomePage
{
    public partial class DBCatalogsList : UserControl
    {
        /// <summary>
        /// Set to the page added with isLast, so that FirstClickCatalogs can select it once if
        /// nothing has been selected yet.
        /// </summary>
        private CatalogPage lastPage;
        /// <summary>
        /// The page whose tab is shown as selected and whose list is visible; null until the first
        /// selection.
        /// </summary>
        private CatalogPage selectCatalog = null;
        /// <summary>
        /// Name of the tab the context menu was opened on, which can differ from the selected tab;
        /// OperateCatalog acts on this one.
        /// </summary>
        private string selectCatalogName;
        /// <summary>
        /// Name of the selected tab's label; DrawLabel uses it to pick the selected background, and
        /// Label_MouseLeave uses it to keep the selected tab bold.
        /// </summary>
        private string selectLabelName = string.Empty;
        /// <summary>
        /// True while keyboard focus is on this control; DrawLabel only draws the focus box on the
        /// selected tab when it is set.
        /// </summary>
        private bool isActived = false;

        public DBCatalogsList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Show catalogs
        /// </summary>
        public async void ShowCatalogs()
        {
            // The work runs off the UI thread, so AddCatalogPage must marshal its control work
            // back through Invoke.
            await System.Threading.Tasks.Task.Run(() =>
            {
                DiscoverApi.ReadCatalogsList();
                for (int i = 0; i < DiscoverApi.catalogList.Count; i++)
                {
                    // isStart is false, so no list starts discovery and no tab is selected here;
                    // only the last page is remembered in lastPage.
                    AddCatalogPage(DiscoverApi.catalogList[i], i == DiscoverApi.catalogList.Count - 1, false);
                }
                // Runs after every page is added, so each list in the dictionary gets its
                // discovery started once.
                StartAllDiscover();
            });
        }

        public void StartAllDiscover()
        {
            try
            {
                foreach (KeyValuePair<string, CatalogPage> pair in DiscoverApi.dic_catalogsPage)
                {
                    pair.Value.catalog_list.StartDiscover(pair.Value.auto);
                }
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "StartAllDiscover error", ex.ToString());
            }
        }

        /// <summary>
        /// Remove deleted catalog lists
        /// </summary>
        public void DeleteInvalidList()
        {
            try
            {
                // The removal is queued on a worker task that immediately Invokes back to the UI
                // thread, so the method returns before any tab is removed.
                System.Threading.Tasks.Task.Run(() =>
                {
                    this.Invoke(new Action(() =>
                    {
                        for (int i = 0; i < DiscoverApi.delCatalogList.Count; i++)
                        {
                            string name = DiscoverApi.delCatalogList[i];
                            if (DiscoverApi.dic_catalogsPage.ContainsKey(name))
                            {
                                pl_title.Controls.Remove(DiscoverApi.dic_catalogsPage[name].catalog_lab);
                                pl_listInfo.Controls.Remove(DiscoverApi.dic_catalogsPage[name].catalog_list);
                                CatalogPage removedPage = DiscoverApi.dic_catalogsPage[name];
                                if (selectCatalog == removedPage)
                                {
                                    selectCatalog = null;
                                }
                                removedPage.catalog_lab.Dispose();
                                // Each name is removed from both panels and the dictionary; names
                                // with no page are skipped, and the whole pending list is cleared
                                // afterwards.
                                DiscoverApi.dic_catalogsPage.Remove(DiscoverApi.delCatalogList[i]);
                            }
                        }

                        DiscoverApi.delCatalogList.Clear();
                        if (DiscoverApi.dic_catalogsPage.Count == 0)
                        {
                            Home.homePage.DisableCatalog();
                        }
                        else
                        {
                            // When pages remain, the last one in the dictionary's enumeration
                            // order is selected; SelectCatalogPage does nothing if it is already
                            // selected.
                            SelectCatalogPage(DiscoverApi.dic_catalogsPage.Last().Value);
                        }
                    }));
                });
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "show auto list error", ex.ToString());
            }
        }

        /// <summary>
        /// Add list
        /// </summary>
        /// <param name="auto">catalog info</param>
        /// <param name="isLast">is last catalog list</param>
        public void AddCatalogPage(AutoDiscover auto, bool isLast, bool isStart)
        {
            try
            {
                // Invoke needs a window handle, so a caller on a worker thread blocks here,
                // polling every 100 ms, until the control has been created.
                while (!IsHandleCreated)
                {
                    Thread.Sleep(100);
                }

                this.Invoke(new Action(() =>
                {
                    // A name that already has a page is ignored, so adding the same catalog twice
                    // changes nothing.
                    if (!DiscoverApi.dic_catalogsPage.ContainsKey(auto.name))
                    {
                        CatalogPage catalog = new CatalogPage();
                        catalog.auto = auto;
                        Label lab = new Label();
                        lab.Font = pl_title.Font;
                        lab.Name = "lab_" + auto.name;
                        lab.Tag = auto.name;
                        lab.TextAlign = ContentAlignment.MiddleLeft;
                        lab.Dock = DockStyle.Left;
                        lab.Cursor = Cursors.Hand;
                        lab.Click += Label_Click;
                        lab.MouseEnter += Label_MouseEnter;
                        lab.MouseLeave += Label_MouseLeave;
                        lab.Paint += Label_Paint;
                        lab.Margin = new Padding(0);
                        lab.ContextMenuStrip = cms_catalog;
                        lab.AutoSize = false;

                        // Text narrower than 108 pixels gets a fixed 120-pixel tab. Wider text
                        // gets a 200-pixel tab with ellipsis, and a tooltip only if it is wider
                        // than 190 (200 minus this 10). For example, text 150 wide shows in full
                        // without a tooltip, while text 195 wide is trimmed and gets one.
                        int width = 10;
                        int textWidth = GetTextWidth(lab, auto.name);
                        if (textWidth < 108)
                        {
                            lab.Size = new Size(120, 35);
                        }
                        else
                        {
                            lab.AutoEllipsis = true;
                            lab.UseCompatibleTextRendering = true;
                            lab.Size = new Size(200, 35);
                            //if has more width, add tooltip
                            if (textWidth > lab.Width - width)
                            {
                                ToolTip tip = new ToolTip();
                                tip.SetToolTip(lab, auto.name);
                                lab.Disposed += (s, ev) => tip.Dispose();
                            }
                        }

                        // The label is linked to its page before the page goes into the
                        // dictionary, because Label_Click and the context menu look the page up
                        // through the label's Tag.
                        catalog.catalog_lab = lab;
                        pl_title.Controls.Add(lab);

                        DBListControl listControl = new DBListControl();
                        listControl.SetType(HomeListType.Catalog);
                        listControl.Font = this.Font;
                        listControl.Location = new Point(0, 0);
                        listControl.Margin = new Padding(0);
                        listControl.Name = "list_" + auto.name;
                        listControl.Size = pl_listInfo.Size;
                        listControl.Dock = DockStyle.Fill;
                        catalog.catalog_list = listControl;

                        DiscoverApi.dic_catalogsPage.Add(auto.name, catalog);
                        pl_listInfo.Controls.Add(listControl);
                        // Every new list starts hidden; only SelectCatalogPage makes a list
                        // visible, so at most one shows at a time.
                        listControl.Visible = false;
                        if (isStart)
                        {
                            listControl.StartDiscover(auto);
                        }

                        if (isLast)
                        {
                            // When isStart is false (as from ShowCatalogs), the last page is only
                            // remembered, not selected.
                            lastPage = catalog;
                            if (isStart)
                            {
                                SelectCatalogPage(catalog);
                            }
                        }

                        // The guide flag is cleared and saved the first time any page is added, so
                        // the guide is hidden only once.
                        if (ECTDSettings.configParam.ShowGuideForm && Program.IsNormal())
                        {
                            ECTDSettings.configParam.ShowGuideForm = false;
                            CommonApi.SaveConfig();
                            Home.homePage.HideGuid();
                        }
                    }
                }));

                Home.homePage.ShowCatalogLabel();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "AddCatalogPage error", ex.ToString());
            }
        }

        /// <summary>
        /// Paint Label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Label_Paint(object sender, PaintEventArgs e)
        {
            Label label = sender as Label;
            var rectangle = label.ClientRectangle;
            DrawLabel(e.Graphics, rectangle, label);
        }

        private void DrawLabel(Graphics graphics, Rectangle rectangle, Label label)
        {
            graphics.SmoothingMode = SmoothingMode.HighQuality;
            graphics.InterpolationMode = InterpolationMode.HighQualityBilinear;
            graphics.TextRenderingHint = TextRenderingHint.AntiAlias;

            StringFormat format = new StringFormat();
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.FormatFlags = StringFormatFlags.NoWrap;
            // Text starts 10 pixels in from the left and top of the tab and is one font-height
            // tall; StringFormat trims it with an ellipsis on one line.
            Rectangle textRectangle = new Rectangle(rectangle.X + 10, rectangle.Y + 10, rectangle.Width - 10, label.Font.Height);
            Color color = pl_title.BackColor;
            // The selected tab is drawn in the Control color. Any other bold tab can only be
            // hovered, since MouseEnter makes it bold, and is drawn in ControlLight. Every other
            // tab uses the title panel's background.
            if (label.Name == selectLabelName)
            {
                color = SystemColors.Control;
            }
            else if (label.Font.Bold)
            {
                color = SystemColors.ControlLight;
            }

            using (SolidBrush fillBrush = new SolidBrush(color))
            using (GraphicsPath tabPath = CreateTabPath(rectangle))
            using (SolidBrush textBrush = new SolidBrush(Color.Black))
            {
                graphics.FillPath(fillBrush, tabPath);
                graphics.DrawString(label.Tag.ToString(), label.Font, textBrush, textRectangle, format);
            }
            format.Dispose();

            if (isActived)
            {
                if (label.Name == selectLabelName)
                {
                    using (Pen pen = new Pen(Color.Black, 1))
                    {
                        Rectangle rect = textRectangle.Copy();
                        // The focus box is 6 pixels narrower than the text area and only appears
                        // on the selected tab while isActived is set.
                        rect.Width -= 6;
                        graphics.DrawRectangle(pen, rect);
                    }
                }
            }
        }

        /// <summary>
        /// 获取label绘画区域
        /// </summary>
        /// <param name="tabBounds"></param>
        /// <returns></returns>
        private GraphicsPath CreateTabPath(Rectangle tabBounds)
        {
            // Builds a tab outline: a curve from the bottom-left corner up to 12 pixels in and 2
            // below the top, a straight top edge, and a mirrored curve down to the bottom-right
            // corner. For a 120×35 tab, the top edge runs from x=12 to x=108 at y=2.
            GraphicsPath path = new GraphicsPath();

            var w = 5;
            int hh = 2;
            int gap = 12;
            path.AddCurve(new[] {
                new Point(tabBounds.X, tabBounds.Bottom),
                new Point(tabBounds.X + 5, tabBounds.Bottom - w),
                new Point(tabBounds.X + 7, tabBounds.Y + w),
                new Point(tabBounds.X + gap, tabBounds.Y + hh),
            });
            path.AddLine(tabBounds.X + gap, tabBounds.Y + hh, tabBounds.Right - gap, tabBounds.Y + hh);
            path.AddCurve(new[] {
                new Point(tabBounds.Right - gap, tabBounds.Y + hh),
                new Point(tabBounds.Right - 7, tabBounds.Y + w),
                new Point(tabBounds.Right - 5, tabBounds.Bottom - w),
                new Point(tabBounds.Right, tabBounds.Bottom),
            });

            path.CloseFigure();

            return path;
        }

        /// <summary>
        /// 根据字号 算出长度
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private int GetTextWidth(Label label, string text)
        {
            using (var graphics = label.CreateGraphics())
            {
                // MeasureString uses the label's font, and the fractional width is truncated by
                // the int cast.
                SizeF sizef = graphics.MeasureString(text, label.Font);
                return (int)sizef.Width;
            }
        }

        private void Label_Click(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label != null)
            {
                if (DiscoverApi.dic_catalogsPage.ContainsKey(label.Tag.ToString()))
                {
                    SelectCatalogPage(DiscoverApi.dic_catalogsPage[label.Tag.ToString()]);
                }
            }
        }

        private void SelectCatalogPage(CatalogPage selectPage)
        {
            // Selecting the page that is already selected does nothing.
            if (selectCatalog == null || selectCatalog != selectPage)
            {
                // Set before SetLabelPage, because its Refresh repaints at once and DrawLabel must
                // already see the new selection when it picks colors.
                selectLabelName = selectPage.catalog_lab.Name;
                if (selectCatalog != null)
                {
                    SetLabelPage(selectCatalog.catalog_lab, false);
                    selectCatalog.catalog_list.Visible = false;
                }
                selectCatalog = selectPage;
                SetLabelPage(selectPage.catalog_lab, true);
                selectCatalog.catalog_list.Visible = true;
            }
        }

        /// <summary>
        /// Catalogs click first
        /// </summary>
        public void FirstClickCatalogs()
        {
            // Applies only when no tab has been chosen yet, and lastPage is cleared so this
            // happens at most once.
            if (selectCatalog == null && lastPage != null)
            {
                SelectCatalogPage(lastPage);
                lastPage = null;
            }
        }

        /// <summary>
        /// Set label page
        /// </summary>
        /// <param name="label"></param>
        /// <param name="isSelect"></param>
        private void SetLabelPage(Label label, bool isSelect)
        {
            // A new Font is built from the current one with only the style changed to bold or
            // regular.
            SetLabelFont(label, isSelect);
            label.Refresh();
        }

        private void SetLabelFont(Label label, bool isBold)
        {
            CommonApi.ReplaceFont(label, GetFont(label.Font, isBold), pl_title.Font);
        }

        /// <summary>
        /// Get font
        /// </summary>
        /// <param name="font"></param>
        /// <param name="isBold"></param>
        /// <returns></returns>
        private Font GetFont(Font font, bool isBold)
        {
            return new Font(font, (isBold) ? FontStyle.Bold : FontStyle.Regular);
        }

        private void Label_MouseEnter(object sender, EventArgs e)
        {
            if (sender is Label)
            {
                Label label = (Label)sender;
                // Bold doubles as the hover marker that DrawLabel turns into the ControlLight
                // background.
                SetLabelFont(label, true);
            }
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Label)
            {
                Label label = (Label)sender;
                // The selected tab stays bold when the mouse leaves, so it keeps its selected
                // look.
                if (selectLabelName != label.Name)
                {
                    SetLabelFont(label, false);
                }
            }
        }

        #region Catalog操作
        private void tsm_setting_Click(object sender, EventArgs e)
        {
            OperateCatalog("setting");
        }

        private void tsm_delete_Click(object sender, EventArgs e)
        {
            OperateCatalog("delete");
        }

        /// <summary>
        /// 操作catalog
        /// </summary>
        /// <param name="operate"></param>
        private void OperateCatalog(string operate)
        {
            // Does nothing unless the context menu has recorded a name that still has a page.
            if (!string.IsNullOrEmpty(selectCatalogName) && DiscoverApi.dic_catalogsPage.ContainsKey(selectCatalogName))
            {
                CatalogPage catalog = DiscoverApi.dic_catalogsPage[selectCatalogName];
                switch (operate)
                {
                    case "delete":
                        string str = string.Format(ECTDLanguages.GetShowInfo("msg.delete.catalog"), selectCatalogName);
                        DialogResult result = CommonApi.ShowMessage(str, MBIcon.Question, MessageBoxButtons.YesNo);
                        if (result == DialogResult.OK)
                        {
                            DiscoverApi.DelAutoList(catalog.auto);
                            Home.homePage.DeleteInvalidList();
                        }
                        break;

                    case "setting":
                        // Opened as a modal dialog, so this handler waits until the catalog
                        // settings form closes.
                        AddCatalog form = new AddCatalog(catalog.auto);
                        form.ShowDialog();
                        break;

                    case "refresh":
                        catalog.catalog_list.RefreshInfo();
                        break;
                }
            }
        }
        #endregion

        private void tsm_refresh_Click(object sender, EventArgs e)
        {
            OperateCatalog("refresh");
        }

        private void cms_catalog_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Records the tab the menu was opened on, through its Tag, before any menu item's
            // click handler runs.
            Control ctrl = (sender as ContextMenuStrip).SourceControl;
            selectCatalogName = ctrl.Tag.ToString();
        }

        /// <summary>
        /// 方向移动
        /// </summary>
        public HomeListFocusType DirectionMoveFocus(int direction, HomeFocusType _homeFocusType, HomeListFocusType _homeListFocusType)
        {
            // Arrow keys switch tabs while focus is on the tab titles; otherwise the selected list
            // moves its own focus and returns the updated list focus state.
            if (_homeFocusType == HomeFocusType.CatalogsTilte)
            {
                MoveFocusCatalogPage(direction);
            }
            else
            {
                if (selectCatalog != null)
                {
                    _homeListFocusType = selectCatalog.catalog_list.DirectionMoveFocus(direction, _homeListFocusType);
                }
            }

            return _homeListFocusType;
        }

        /// <summary>
        /// 跳格
        /// </summary>
        /// <param name="_homeListFocusType"></param>
        /// <returns></returns>
        public HomeListFocusType TabFocusItem(HomeFocusType _homeFocusType, HomeListFocusType _homeListFocusType)
        {
            if (selectCatalog != null)
            {
                // Turns on the focus box before the label is focused and invalidated, so its
                // repaint draws the box.
                isActived = true;
                if (_homeFocusType == HomeFocusType.CatalogsList)
                {
                    selectCatalog.catalog_list.TabFocusItem(_homeListFocusType);
                }
                else
                {
                    selectCatalog.catalog_lab.Focus();
                    selectCatalog.catalog_lab.Invalidate();
                }
            }

            return _homeListFocusType;
        }

        /// <summary>
        /// 取消焦点
        /// </summary>
        public void CancelFocus()
        {
            if (selectCatalog != null)
            {
                selectCatalog.catalog_list.CancelFocus();
                selectCatalog.catalog_lab.Invalidate();
            }

            // Cleared after the Invalidate calls; those repaints are queued, so when they run the
            // focus box is no longer drawn.
            isActived = false;
        }

        public bool GetOnlyCatalog()
        {
            // True when there are zero or one catalogs.
            return DiscoverApi.dic_catalogsPage.Count < 2;
        }

        /// <summary>
        /// 移动CatalogsPage页面焦点
        /// </summary>
        /// <param name="direction"></param>
        public void MoveFocusCatalogPage(int direction)
        {
            if (selectCatalog != null)
            {
                int index = DiscoverApi.dic_catalogsPage.Values.ToList().IndexOf(selectCatalog);
                // The new position is the current index minus direction, in the dictionary's
                // enumeration order. For example, at index 2, direction 1 moves to 1 and direction
                // -1 moves to 3. A position outside the range leaves the selection as it is.
                int toIndex = index - direction;
                if (toIndex >= 0 && toIndex < DiscoverApi.dic_catalogsPage.Count)
                {
                    var catalog = DiscoverApi.dic_catalogsPage.ElementAt(toIndex).Value;
                    SelectCatalogPage(catalog);
                }
            }
            else if (DiscoverApi.dic_catalogsPage.Count > 0)
            {
                // With nothing selected yet, any direction selects the first page.
                SelectCatalogPage(DiscoverApi.dic_catalogsPage.First().Value);
            }
        }

        private void DBCatalogsList_Load(object sender, EventArgs e)
        {
            RefreshLanguage();
        }

        /// <summary>
        /// 刷新表头catalogs
        /// </summary>
        internal void RefreshLanguage()
        {
            // Runs once when the control loads; can be called again later to update the display
            // text.
            ECTDLanguages.UpdateDisplay(this, null);
        }

        internal void RefreshCatalogTime()
        {
            var list = DiscoverApi.dic_catalogsPage.Values.ToList();
            for (int i = 0; i < list.Count; i++)
            {
                // Pages without a list control are skipped; every other list shows its last time.
                if (list[i].catalog_list != null)
                {
                    list[i].catalog_list.ShowLastTime();
                }
            }
        }
    }

    /// <summary>
    /// Groups one catalog's tab label, its list control and its discovery settings; stored in
    /// DiscoverApi.dic_catalogsPage under the catalog's name.
    /// </summary>
    public class CatalogPage
    {
        public Label catalog_lab;
        public DBListControl catalog_list;
        public AutoDiscover auto;
    }
}
