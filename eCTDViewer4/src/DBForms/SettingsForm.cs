/*
 * Hosts six settings pages in one dialog. A click on a label in the left list, an arrow key, or a
 * ribbon name passed to the constructor all end in SelectConfigName, which highlights the label,
 * moves the accent bar beside it and swaps the matching page into the right panel. On Load every
 * page translates its text and reads its settings. SaveAllConfig has each page save, then
 * refreshes the main view with the change flags the Display and Ordering pages collected. The
 * isFocuseLeft flag decides whether keys drive the list or go to the page, and Label_Paint draws a
 * focus border only while it is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBSettingsForm;
using eCTDViewer4.DBCommon;
using System.Reflection;
using eCTDViewer4.DBControls;

namespace eCTDViewer4.DBForms
{
    public partial class SettingsForm : Form
    {
        /// <summary>
        /// Built in the constructors rather than here because the page takes the form itself as an
        /// argument, which a field initializer cannot pass. Every page lives as long as the form
        /// and is only re-parented, so edits on one page survive switching to another.
        /// </summary>
        private DBTabPage_Language tabPage_Language;
        private DBTabPage_Bookmarks tabPage_Bookmarks = new DBTabPage_Bookmarks();
        private DBTabPage_Display tabPage_Display = new DBTabPage_Display();
        private DBTabPage_Ordering tabPage_Ordering = new DBTabPage_Ordering();
        private DBTabPage_PDFWindow tabPage_PDFWindow = new DBTabPage_PDFWindow();
        private DBTabPage_Log tabPage_Log = new DBTabPage_Log();
        
        /// <summary>
        /// Label of the page on show. It is null until the first selection, and stays null when the
        /// constructor gets an unknown ribbon name.
        /// </summary>
        private Label selectLabel = null;
        /// <summary>
        /// True while keys drive the left list; ProcessCmdKey and Label_Paint read it. Selecting a
        /// label, Escape and Shown set it; tabbing into the page or focusing a hooked page control
        /// clears it.
        /// </summary>
        private bool isFocuseLeft = true;
        /// <summary>
        /// Maps each left label's TabIndex (0 to 5) to the label, so arrow keys step through the
        /// list by adding plus or minus one.
        /// </summary>
        private Dictionary<int, Label> dic_labelNum = new Dictionary<int, Label>();
        /// <summary>
        /// Rewritten on every key by ProcessCmdKey and true only for a bare Tab, so Cancel losing
        /// focus to a mouse click does not jump back to the list.
        /// </summary>
        private bool isTabPressed = false;

        public SettingsForm()
        {
            InitializeComponent();
            this.tabPage_Language = new DBTabPage_Language(this);
            SelectConfigName(this.lab_Language, this.tabPage_Language);
        }

        /// <summary>
        /// Opens on the page matching a ribbon button name. An unrecognised name leaves no label
        /// selected and the right panel empty until one is chosen.
        /// </summary>
        public SettingsForm(string name)
        {
            InitializeComponent();
            this.tabPage_Language = new DBTabPage_Language(this);
            GetLabNameByRibbonName(name);
        }

        private void GetLabNameByRibbonName(string ribbonName)
        {
            string labelName = "";
            switch (ribbonName)
            {
                case "rBtn_Languages":
                    labelName = this.lab_Language.Name;
                    break;
                case "rBtn_Display":
                    labelName = this.lab_Display.Name;
                    break;
                case "rBtn_Bookmarks_Set":
                    labelName = this.lab_Bookmarks.Name;
                    break;
                case "rBtn_Ordering":
                    labelName = this.lab_Ordering.Name;
                    break;
                case "rBtn_PDF":
                    labelName = this.lab_PDFWindow.Name;
                    break;
                case "rBtn_Log":
                    labelName = this.lab_Log.Name;
                    break;
            }
            if (!string.IsNullOrEmpty(labelName))
            {
                SelectByLabelName(labelName);
            }
        }

        /// <summary>
        /// Goes through the label's own Click handler, found by naming convention ("lab_Display"
        /// becomes "lab_Display_Click"), so renaming a label or its handler silently selects
        /// nothing. The handlers are private, hence NonPublic, and they ignore their arguments, so
        /// two nulls are passed.
        /// </summary>
        private void SelectByLabelName(string name)
        {
            string methodName = name + "_Click";
            MethodInfo mi = this.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
            if (mi != null)
            {
                mi.Invoke(this, new object[] { null, null });
            }
        }

        /// <summary>
        /// Order matters: pages are translated before InitConfig loads their values, and InitConfig
        /// hides the Ordering label before the form shows.
        /// </summary>
        private void Settings_Load(object sender, EventArgs e)
        {
            CommonApi.SetAutoSize(this);
            tabPage_Display.SetColorItem();
            this.ChangeFormLanguage();
            this.InitConfig();
        }

        private void Settings_Resize(object sender, EventArgs e)
        {
            CommonApi.SetAutoSize(this);
        }

        /// <summary>
        /// Only the Language page is called here; Cancel closes without calling any page.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            tabPage_Language.SetLanguages();
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void lab_Language_Click(object sender, EventArgs e)
        {
            SelectConfigName(this.lab_Language, tabPage_Language);
        }

        private void lab_Display_Click(object sender, EventArgs e)
        {
            SelectConfigName(this.lab_Display, tabPage_Display);
        }

        private void lab_Bookmarks_Click(object sender, EventArgs e)
        {
            SelectConfigName(this.lab_Bookmarks, tabPage_Bookmarks);
        }

        private void lab_Ordering_Click(object sender, EventArgs e)
        {
            SelectConfigName(this.lab_Ordering, tabPage_Ordering);
        }

        private void lab_PDFWindow_Click(object sender, EventArgs e)
        {
            SelectConfigName(this.lab_PDFWindow, tabPage_PDFWindow);
        }

        private void lab_Log_Click(object sender, EventArgs e)
        {
            SelectConfigName(this.lab_Log, tabPage_Log);
        }

        private void SelectConfigName(Label select, UserControl control)
        {
            try
            {
                // Any explicit selection hands the keys back to the list, even when the same label
                // is clicked again.
                isFocuseLeft = true;
                // Clicking the label already selected does nothing more, so the page is not
                // swapped again.
                if (selectLabel != select)
                {
                    if (selectLabel != null)
                    {
                        // The previous label goes back to the panel's plain font and black text.
                        CommonApi.ReplaceFont(selectLabel, pl_left.Font, pl_left.Font);
                        selectLabel.ForeColor = Color.Black;
                    }
                    selectLabel = select;
                    // One point larger and bold: a 9 pt panel font gives 10 pt bold.
                    using (Font bigFont = GetBigFont(pl_left.Font, true))
                    {
                        CommonApi.ReplaceFont(select, new Font(bigFont, FontStyle.Bold), pl_left.Font);
                    }
                    select.ForeColor = Color.FromArgb(183, 71, 42);
                    // Keeps the accent bar's column and sets its top 5 pixels below the label's
                    // top. For example, Bookmarks at Top 90 puts the bar at 95.
                    this.lab_underLine.Location = new Point(this.lab_underLine.Left, select.Top + 5);
                    // Clear removes but does not dispose the old page, so it can be added again
                    // later. After this the chosen page is pl_info's only child, which
                    // TabMoveFocusRight relies on.
                    this.pl_info.Controls.Clear();
                    control.Dock = DockStyle.Fill;
                    pl_info.Controls.Add(control);
                    selectLabel.Invalidate();
                }
            }
            catch
            {

            }
            
        }

        /// <summary>
        /// With isBig false the same font instance is returned, not a copy.
        /// </summary>
        private Font GetBigFont(Font font, bool isBig)
        {
            if (isBig)
            {
                return new Font(font.FontFamily, font.Size + 1, font.Style);
            }
            return font;
        }

        /// <summary>
        /// Hovering enlarges any label except the selected one by one point, which leaves the
        /// selected label's bold font alone. MouseLeave puts back the panel font.
        /// </summary>
        private void Label_MouseEnter(object sender, EventArgs e)
        {
            if (sender is Label)
            {
                Label label = (Label)sender;
                if (selectLabel != label)
                {
                    CommonApi.ReplaceFont(label, GetBigFont(pl_left.Font, true), pl_left.Font);
                }
            }
        }

        private void Label_MouseLeave(object sender, EventArgs e)
        {
            if (sender is Label)
            {
                Label label = (Label)sender;
                if (selectLabel != label)
                {
                    CommonApi.ReplaceFont(label, GetBigFont(pl_left.Font, false), pl_left.Font);
                }
            }
        }

        /// <summary>
        /// SetTabPage runs first. If any page throws, the error is logged and the pages after it
        /// are left uninitialised.
        /// </summary>
        private void InitConfig()
        {
            try
            {
                SetTabPage();
                tabPage_Language.InitConfig();
                tabPage_Display.InitConfig();
                tabPage_Bookmarks.InitConfig();
                tabPage_Ordering.InitConfig();
                tabPage_PDFWindow.InitConfig();
                tabPage_Log.InitConfig();
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "Settings init config  error", ex.ToString());
            }
        }

        /// <summary>
        /// The change flags are read only after every SaveConfig has run. An exception stops the
        /// remaining saves and the refresh, but the finally block still sets the loading value to
        /// 100 and saves the shared and compatibility-view settings.
        /// </summary>
        public void SaveAllConfig()
        {
            try
            {
                tabPage_Language.SaveConfig();
                tabPage_Display.SaveConfig();
                tabPage_Bookmarks.SaveConfig();
                tabPage_Ordering.SaveConfig();
                tabPage_PDFWindow.SaveConfig();
                tabPage_Log.SaveConfig();
                Main.RefreshByConfig(tabPage_Display.isChangeSectionLogicalOrder, tabPage_Display.isChangeEmptySections,
                    tabPage_Display.isChangeColor, tabPage_Display.isChangeCheck, tabPage_Ordering.refreshOrderOfLeaf);
            }
            catch (Exception ex)
            {
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save config  error", ex.ToString());
            }
            finally
            {
                ShowLoadingApi.SetLoadingValue(100);
                CommonApi.SaveConfig();
                CompatibilityViewApi.SaveConfig();
                CompatibilityViewApi.SetConfigSendClose();
            }

        }

        private void SetTabPage()
        {
            // Hides the Ordering label whenever NeeSApi.isNeeS is set.
            this.lab_Ordering.Visible = !NeeSApi.isNeeS;
        }

        public void ChangeFormLanguage()
        {
            // The form's own text is updated first, then each page's.
            ECTDLanguages.UpdateDisplay(this, null);
            tabPage_Language.ChangeFormLanguage();
            tabPage_Display.ChangeFormLanguage();
            tabPage_Bookmarks.ChangeFormLanguage();
            tabPage_Ordering.ChangeFormLanguage();
            tabPage_PDFWindow.ChangeFormLanguage();
            tabPage_Log.ChangeFormLanguage();
        }

        //按照TabIndex存储
        private void InitLabelFocus()
        {
            // Casts every child of pl_left to Label, so a child of another type would throw. Add
            // throws on a repeated TabIndex, which is why this runs only once, from Shown.
            foreach (Label label in this.pl_left.Controls)
            {
                this.dic_labelNum.Add(label.TabIndex, label);
                label.Paint += Label_Paint;
            }
            // Cancel has the highest TabIndex (101), so leaving it is the moment Cancel_LostFocus
            // uses to send focus back to the list.
            this.btn_Cancel.LostFocus += Cancel_LostFocus;
            SetControlGotFocus(this.tabPage_Language);
            SetControlGotFocus(this.tabPage_Display);
            SetControlGotFocus(this.tabPage_Bookmarks);
            SetControlGotFocus(this.tabPage_Ordering);
            SetControlGotFocus(this.tabPage_PDFWindow);
            SetControlGotFocus(this.tabPage_Log);
        }

        private void Cancel_LostFocus(object sender, EventArgs e)
        {
            // Only a Tab press while the page has focus returns to the list; a mouse click
            // elsewhere does not.
            if (!isFocuseLeft && isTabPressed)
            {
                SetLeftFocus();
            }
        }

        public void DirectionMoveFocus(Label label, int direction)
        {
            // With nothing selected, movement counts from Languages, so Down picks Display.
            if (label == null)
            {
                label = this.lab_Language;
            }
            // There is no wrap-around. Up on Languages gives -1 and Down on System Log gives 6;
            // neither is in the map, so nothing changes.
            int num = label.TabIndex + direction;
            if (this.dic_labelNum.ContainsKey(num) && !this.dic_labelNum[num].Visible)
            {
                num += direction;
            }
            if (this.dic_labelNum.ContainsKey(num))
            {
                this.SelectByLabelName(this.dic_labelNum[num].Name);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only a bare Tab matches; Shift+Tab carries a modifier flag and so gives false.
            isTabPressed = keyData == Keys.Tab;
            if (isFocuseLeft)
            {
                switch (keyData)
                {
                    case Keys.Up:
                    case Keys.Left:
                        DirectionMoveFocus(selectLabel, -1);
                        break;
                    case Keys.Right:
                    case Keys.Down:
                        DirectionMoveFocus(selectLabel, 1);
                        break;
                    case Keys.Tab:
                        TabMoveFocusRight();
                        break;
                }
                // While the list has focus, every key reaching here is consumed and never gets to
                // the focused control or the default dialog handling.
                return true;
            }
            else
            {
                // On the page side, Escape returns to the list but still falls through to base
                // processing.
                if (keyData == Keys.Escape)
                {
                    SetLeftFocus();
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void TabMoveFocusRight()
        {
            isFocuseLeft = false;
            if (this.selectLabel != null)
            {
                // Repaints so Label_Paint drops the border now that isFocuseLeft is false.
                this.selectLabel.Invalidate();
            }
            if (this.pl_info.Controls.Count > 0)
            {
                // Controls[0] is the page SelectConfigName added.
                this.pl_info.Controls[0].Focus();
            }
        }

        /// <summary>
        /// 遍历每种主要的control，使右侧控件获得焦点时取消左侧选中效果
        /// </summary>
        /// <param name="control"></param>
        public void SetControlGotFocus(Control control)
        {
            // Only fields declared on the page's own type are seen, and matching uses the exact
            // type-name string. A field whose type has another name, even a subclass, gets no
            // hook, and controls created after Shown are not hooked either.
            FieldInfo[] fieldInfos = control.GetType().GetFields(BindingFlags.NonPublic |
                                                                BindingFlags.Public | BindingFlags.Instance);
            for (int i = 0; i < fieldInfos.Length; i++)
            {
                Control rightControl;
                switch (fieldInfos[i].FieldType.Name)
                {
                    case "ComboBox":
                    case "RadioButton":
                    case "CheckBox":
                    case "Button":
                    case "TextBox":
                    case "NumericUpDown":
                    case "DBBookMarkTag":
                        rightControl = (Control)fieldInfos[i].GetValue(control);
                        if (rightControl != null)
                        {
                            rightControl.GotFocus += Right_GotFocus;
                        }
                        break;
                    case "Panel":
                        Panel panel = (Panel)fieldInfos[i].GetValue(control);
                        // Only this bookmark tag panel's children are hooked, and only through
                        // their text_bookmark box.
                        if (panel.Name == "panel_bkTag")
                        {
                            foreach (Control c in panel.Controls)
                            {
                                if (c is DBBookMarkTag)
                                {
                                    DBBookMarkTag bookmarkTag = (DBBookMarkTag)c;
                                    bookmarkTag.text_bookmark.GotFocus += Right_GotFocus;
                                }
                            }
                        }
                        break;
                }
            }
        }

        private void SetLeftFocus()
        {
            isFocuseLeft = true;
            if (selectLabel != null)
            {
                selectLabel.Focus();
                // Repaints so the border is drawn again now that isFocuseLeft is true.
                selectLabel.Invalidate();
            }
        }

        private void Label_Paint(object sender, PaintEventArgs e)
        {
            Label label = sender as Label;
            // The border marks keyboard focus on the list, so it appears only on the selected
            // label and only while isFocuseLeft is true.
            if (isFocuseLeft && this.selectLabel == label)
            {
                using (Pen pen = new Pen(Color.Black, 1))
                {
                    Rectangle rect = selectLabel.ClientRectangle;
                    // DrawRectangle covers one pixel more than the rectangle's width and height,
                    // so shrinking keeps the edges inside the label. A 140×45 label gets a 139×43
                    // rectangle.
                    rect.Width -= 1;
                    rect.Height -= 2;
                    e.Graphics.DrawRectangle(pen, rect);
                }
            }
        }

        /// <summary>
        /// SetControlGotFocus attaches this to page controls, so clicking into a page also hands
        /// the keys over to the page.
        /// </summary>
        private void Right_GotFocus(object sender, EventArgs e)
        {
            isFocuseLeft = false;
            if (this.selectLabel != null)
            {
                this.selectLabel.Invalidate();
            }
        }

        private void SettingsForm_Shown(object sender, EventArgs e)
        {
            // Runs here, after Load and only once, because the map entries and event hooks must
            // not be added twice, and the pages already exist at this point.
            InitLabelFocus();
            // Focus sits on OK, but with this flag set the arrow keys still move through the list
            // and Tab goes to the page.
            isFocuseLeft = true;
            this.btn_OK.Focus();
        }


    }
}
