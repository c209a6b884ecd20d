/*
 * Runs the start window of the viewer. At construction it checks the licence and shows either the
 * command column with the pinned, recent and catalogs views or an activation panel in their place.
 * Buttons open dialogs for folders, catalogs, settings and activation, or hand off to the Main
 * form, after which this window hides and its Return button appears. Other windows reach it
 * through private window messages handled in WndProc. Keyboard navigation is a state machine kept
 * in homeFocusType and homeListFocusType: ProcessCmdKey moves it with keys, and the public
 * Set...FocusType methods keep it in step with mouse clicks.
 */
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBControls;
using eCTDViewer4.DBForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace eCTDViewer4
{
	namespace HomePage
	{
		public class Home : Form
		{
			/// <summary>
			/// Private message numbers handled in WndProc; WM_COPYDATA is the standard Windows
			/// data-copy message.
			/// </summary>
			const int WM_CUSTOM_EXIT = 0x4001;
			const int WM_COPYDATA = 0x004A;
			const int WM_CUSTOM_SHOW = 0x4003;
			const int WM_CUSTOM_TARGETHANDLE = 0x4004;
			const int WM_CUSTOM_READCONFIG = 0x4005;
			const int WM_CUSTOM_HOMEHIDE = 0x4006;

			/// <summary>
			/// The recent list and the catalogs view share pl_info, and ShowBottom swaps which of
			/// the two is in it.
			/// </summary>
			DBListControl listcontrol_recnet = new DBListControl();
			DBListControl listcontrol_pin = new DBListControl();

			DBCatalogsList catalogs = new DBCatalogsList();
			HomeGuid guid = new HomeGuid();
			HomeActivate homeActivate = new HomeActivate();

			public Main mainForm;
			/// <summary>
			/// Set in the constructor and never cleared here, so HasHome stays true once the first
			/// Home exists.
			/// </summary>
			public static Home homePage = null;

			/// <summary>
			/// Name of the tab label that keeps its bold font when the mouse leaves it; ShowBottom
			/// updates it.
			/// </summary>
			string selectLabelName = "lab_recnet";
			/// <summary>
			/// True while the recent list is the visible tab; it starts true because ShowInfo
			/// leaves the recent list on top.
			/// </summary>
			bool selectRecent = true;
			private bool dragging = false;
			private Point dragCursorPoint;
			private Point dragFormPoint;
			/// <summary>
			/// Stays false until the first Shown event, so size, location and visibility changes
			/// before then are not persisted.
			/// </summary>
			bool isShown = false;
			/// <summary>
			/// Set from outside through SetLeftBtnAcvtive and SetAppItemAcvtive; Tab and Enter
			/// return to or activate these items.
			/// </summary>
			HomeButton actvieLeftBtn = null;
			DBListItem actvieAppItem = null;

			/// <summary>
			/// Default means keyboard navigation has not started, and the Set...FocusType methods
			/// then leave the focus state alone.
			/// </summary>
			HomeFocusType homeFocusType = HomeFocusType.Default;
			HomeListFocusType homeListFocusType = HomeListFocusType.Top;

			private IContainer components = null;
			private ToolTip toolTipMsg;
			private Panel pl_title;
			private Panel pl_back;
			private Label lab_title;
			private PictureBox pictureBox1;
			private DBPanel pl_left;
			private HomeButton btn_back;
			private HomeButton btn_open;
			private HomeButton btn_discover;
			private HomeButton btn_settings;
			private HomeButton btn_help;
			private HomeButton btn_activate;
			private Panel pl_right;
			private Button btn_min;
			private Button btn_max;
			private Button btn_close;
			private Button btn_help1;
			private Panel pl_recent;
			private Panel pl_Underlined;
			private Panel pl_info;
			private Label lab_catalogs;
			private Label lab_recnet;
			private Splitter splitter_right;
			private Panel pl_pin;
			private Panel pl_pinList;
			private Label lab_pined;
			private DBPanel pl_license;
			private Label lab_date;
			private Label lab_expiration;
			private Label lab_product;
			private Label lab_license;

			/// <summary>
			/// homePage is assigned before Main is built and before SetLicenseShow runs, so HasHome
			/// is already true for code reached from either.
			/// </summary>
			public Home()
			{
				InitializeComponent();
				homePage = this;
				mainForm = new Main(this);
				SetLicenseShow();
			}

			void Home_Load(object sender, EventArgs e)
			{
				try
				{
					InitForm();
					ECTDLanguages.UpdateDisplay(this, toolTipMsg);

					// The jump list is set only when isOpenCorrecInfo is false; any exception
					// during load is swallowed.
					if (!OpenApplicationApi.isOpenCorrecInfo)
					{
						JumpListApi.SetJumList();
					}
				}
				catch { }
			}


			void SetFormStyle()
			{
				SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
				UpdateStyles();
			}

			void InitForm()
			{
				lab_recnet.Visible = true;
				Text = ECTDSettings.showViewerTitle;
				BringToFront();
			}

			public static bool HasHome()
			{
				return homePage != null;
			}

			/// <summary>
			/// The recent list is added to pl_info before catalogs, and catalogs is then sent to
			/// the back, so the recent list starts on top, matching selectRecent.
			/// </summary>
			public void ShowInfo()
			{
				listcontrol_pin.SetType(HomeListType.Pin);
				listcontrol_pin.Dock = DockStyle.Fill;
				this.pl_pinList.Controls.Add(listcontrol_pin);
				ShowPinInfo();

				listcontrol_recnet.SetType(HomeListType.Recent);
				listcontrol_recnet.Dock = DockStyle.Fill;
				this.pl_info.Controls.Add(listcontrol_recnet);
				ShowRecent();

				catalogs.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pl_info.Controls.Add(this.catalogs);
				this.catalogs.SendToBack();
				ShowCatalog();
			}

			public void ShowPinInfo()
			{
				SetPinVisvible();
				// With no favorites the pin list is left unfilled, and SetPinVisvible has already
				// hidden its panel and the splitter.
				if (HistoryAndFavApi.favoritesList.Count > 0)
				{
					listcontrol_pin.ShowListInfo(HistoryAndFavApi.favoritesList);
				}
			}

			public void SetPinVisvible()
			{
				pl_pin.Visible = splitter_right.Visible = HistoryAndFavApi.favoritesList.Count > 0;
			}

			public async void ShowRecent()
			{
				if (HistoryAndFavApi.viewHistoryList.Count > 0)
				{
					// The list is filled on a thread-pool thread and awaited; with an empty
					// history nothing is refreshed.
					await System.Threading.Tasks.Task.Run(() =>
					{
						listcontrol_recnet.ShowListInfo(HistoryAndFavApi.viewHistoryList);
					});
				}
			}

			void ShowCatalog()
			{
				catalogs.ShowCatalogs();
			}

			void btn_open_Click(object sender, EventArgs e)
			{
				OpenApplication();
			}
			public void OpenApplication()
			{
				DBCommon.FolderSelectDialog openfile = new DBCommon.FolderSelectDialog();
				openfile.Title = ECTDLanguages.GetShowInfo("msg.mainunit.select.app.or.subm.folder");
				// The submission is read only when the dialog returns true, and the dialog is
				// given this window's handle as its owner.
				if (openfile.ShowDialog(this.Handle))
				{
					OpenApplicationApi.ReadSubmissionUnit(openfile.FileName);
				}
			}

			public void ShowMainForm()
			{
				// If OpenForwardCompatibleApp succeeds, another window is told to show itself;
				// otherwise the hidden Main form is shown. Home hides in both cases.
				if (CompatibilityViewApi.OpenForwardCompatibleApp())
				{
					CompatibilityViewApi.SendWinShow();
				}
				else
				{
					CommonApi.ShowHiddenForms(mainForm);
				}
				HideHome();
			}

			public void HideHome()
			{
				this.Hide();
				// Return becomes visible only after Home has been hidden once, since the designer
				// starts it hidden.
				btn_back.Visible = true;
			}

			void btn_back_Click(object sender, EventArgs e)
			{
				ShowMainForm();
			}

			void ReadUserSetting()
			{
				//加载历史数据
				HistoryAndFavApi.ReadViewHistory();
				//加载收藏数据
				HistoryAndFavApi.ReadFavorites();
			}

			public void SetLicenseShow()
			{

				// With a valid licence, history and favorites are loaded before ShowInfo because
				// ShowInfo reads those lists. Without one, pl_back is hidden and the activation
				// panel is docked over the whole form.
				if (LicenseApi.GetValidLicense)
				{
					//show app
					pl_back.Visible = true;
					ReadUserSetting();
					System.Threading.Thread.Sleep(10);
					ShowInfo();
					homeActivate.Visible = false;
					homeActivate.SendToBack();
					RiViewerApi.GetStartPath();
				}
				else
				{
					//show active
					pl_back.Visible = false;
					this.Controls.Add(homeActivate);
					homeActivate.Visible = true;
					homeActivate.Dock = DockStyle.Fill;
					homeActivate.BringToFront();
				}
				// Runs in both branches, but ShowGuide shows the guide only when the licence is
				// valid.
				ShowGuide();
			}

			public void ShowGuide()
			{
				try
				{
					// The guide is wanted only when there are no catalogs and GetNoVaildData is
					// true. The config is saved only when that result differs from the stored
					// flag, so unchanged starts do not rewrite it.
					bool showGuide = DiscoverApi.catalogList.Count == 0 && HistoryAndFavApi.GetNoVaildData;
					if (showGuide != ECTDSettings.configParam.ShowGuideForm)
					{
						ECTDSettings.configParam.ShowGuideForm = showGuide;
						CommonApi.SaveConfig();
					}
					if (ECTDSettings.configParam.ShowGuideForm && LicenseApi.GetValidLicense && Program.IsNormal())
					{
						pl_right.Controls.Add(guid);
						guid.Visible = true;
						guid.Dock = DockStyle.Fill;
						guid.BringToFront();
					}
				}
				catch (Exception e)
				{
					DBLog.WriteLog(DBLog.LogLevel.ERROR, "ShowGuide error", e.ToString());
				}
			}

			public void HideGuid()
			{
				if (HasHome() && guid.Visible)
				{
					guid.Visible = false;
					guid.SendToBack();
				}
			}

			/// <summary>
			/// isOpera also refreshes the text of every list control and catalog page; without it
			/// only the form, the visible guide and Main are updated.
			/// </summary>
			public void ChangeLange(bool isOpera)
			{
				ECTDLanguages.UpdateDisplay(this, toolTipMsg);
				if (guid.Visible)
				{
					ECTDLanguages.UpdateDisplay(guid, null);
				}
				Main.ChangeLanguage();
				if (isOpera)
				{
					ChangeListControl();
				}
			}

			public void ChangeListControl()
			{
				foreach (System.Collections.Generic.KeyValuePair<string, CatalogPage> pair in DiscoverApi.dic_catalogsPage)
				{
					pair.Value.catalog_list.RefreshLanguage();
				}
				catalogs.RefreshLanguage();
				listcontrol_pin.RefreshLanguage();
				listcontrol_recnet.RefreshLanguage();
			}

			void btn_activate_Click(object sender, EventArgs e)
			{
				OpenActiveApp();
			}

			void OpenActiveApp()
			{
				DBForms.ActivateApp ack = new DBForms.ActivateApp(true);
				ack.ShowDialog();
			}

			void btn_discover_Click(object sender, EventArgs e)
			{
				ShowApplicationCatalog();
			}

			public void ShowApplicationCatalog()
			{
				// Switches to the catalogs tab before the modal dialog opens, but only if catalogs
				// already exist.
				if (DiscoverApi.catalogList.Count > 0)
				{
					ShowBottom(false);
				}
				DBForms.AddCatalog catalog = new DBForms.AddCatalog(true);
				catalog.ShowDialog();		
			}

			public void AddDiscoverList(AutoDiscover auto)
			{
				try
				{
					// The catalog page is added on a thread-pool thread; ShowCatalogsList then
					// marshals the tab switch back to the UI thread.
					System.Threading.Tasks.Task.Run(() =>
					{
						catalogs.AddCatalogPage(auto, true, true);
						ShowCatalogsList();
					});
				}
				catch (Exception exp)
				{
					DBLog.WriteLog(DBLog.LogLevel.ERROR, "show auto list error", exp.ToString());
				}
			}

			public void DeleteInvalidList()
			{
				catalogs.DeleteInvalidList();
			}

			/// <summary>
			/// Returns to the recent tab, hides the catalogs tab label and checks again whether the
			/// guide should appear.
			/// </summary>
			public void DisableCatalog()
			{
				ShowBottom(true);
				lab_catalogs.Visible = false;
				ShowGuide();
			}

			public void FocusFavoritesItem(DBListItem item)
			{
				listcontrol_pin.DBListItem_Click(item);
			}

			private void Home_FormClosing(object sender, FormClosingEventArgs e)
			{
				CommonApi.FormClosing();
			}

			/// <summary>
			/// Product text is shortened to fit lab_product. When shortening changed it, a tooltip
			/// carries the full text. pl_license is made visible last, so a format failure or any
			/// exception, such as a key shorter than nine characters making Substring(5, 4) throw,
			/// leaves the panel as it was.
			/// </summary>
			public void ShowLicenseStr()
			{
				try
				{
					string key = LicenseApi.GetStrLicense();
					if (LicenseApi.GetValidFormat(key))
					{
						DateTime dt = LicenseApi.GetKeyDate(key.Substring(5, 4));
						string showDateStr = dt.ToShortDateString();
						lab_license.Text = ECTDLanguages.GetShowInfo("application.registered");
						lab_expiration.Text = ECTDLanguages.GetShowInfo("str.expiration.date");
						lab_date.Text = showDateStr;
						string format = ListViewApi.StringFormat(lab_product, LicenseApi.licenseDat.C1, lab_product.Font, lab_product.Width);
						if (format != LicenseApi.licenseDat.C1)
						{
							ToolTip licensT = new ToolTip();
							licensT.IsBalloon = false;
							licensT.ShowAlways = true;
							licensT.SetToolTip(lab_product, LicenseApi.licenseDat.C1);
						}

						lab_product.Text = format;
						pl_license.Visible = true;
					}
				}
				catch { }
			}

			//主页相关
			public void ShowCatalogLabel()
			{
				// Polls every 100 ms until the window handle exists, because Invoke needs it, then
				// runs the change on the UI thread; this lets background tasks call it.
				while (!this.IsHandleCreated)
				{
					System.Threading.Thread.Sleep(100);
				}
				this.Invoke(new Action(() =>
				{
					lab_catalogs.Visible = true;
				}));
			}

			/// <summary>
			/// Acts only on a real change of tab. It replaces pl_info's single child with the
			/// chosen view inside a suspended layout, then updates the bold label, the
			/// selected-label name and the underline. For example, choosing catalogs moves the
			/// underline to lab_catalogs.Left and gives it lab_catalogs.Width.
			/// </summary>
			void ShowBottom(bool isRecnet)
			{
				if (selectRecent != isRecnet)
				{
					pl_recent.SuspendLayout();
					pl_info.Controls.Clear();
					if (isRecnet)
					{
						pl_info.Controls.Add(listcontrol_recnet);
					}
					else
					{
						// FirstClickCatalogs runs each time the catalogs tab is selected, before
						// the view is added.
						catalogs.FirstClickCatalogs();
						pl_info.Controls.Add(catalogs);
					}
					selectRecent = isRecnet;
					CommonApi.ReplaceFont(lab_recnet, GetFont(lab_recnet.Font, isRecnet));
					CommonApi.ReplaceFont(lab_catalogs, GetFont(lab_recnet.Font, !isRecnet));
					selectLabelName = isRecnet ? lab_recnet.Name : lab_catalogs.Name;
					pl_Underlined.Location = new Point(isRecnet ? lab_recnet.Left : lab_catalogs.Left, pl_Underlined.Location.Y);
					pl_Underlined.Width = isRecnet ? lab_recnet.Width : lab_catalogs.Width;
					pl_recent.ResumeLayout();
				}
			}

			public void ShowCatalogsList()
			{
				while (!this.IsHandleCreated)
				{
					System.Threading.Thread.Sleep(100);
				}
				this.Invoke(new Action(() =>
				{
					ShowBottom(false);
				}));
			}

			void Label_MouseEnter(object sender, EventArgs e)
			{
				if (sender is Label)
				{
					Label lab = (Label)sender;
					CommonApi.ReplaceFont(lab, GetFont(lab.Font, true));
				}
			}

			/// <summary>
			/// The selected tab label keeps its bold font; other labels return to regular when the
			/// mouse leaves.
			/// </summary>
			void Label_MouseLeave(object sender, EventArgs e)
			{
				if (sender is Label)
				{
					Label lab = (Label)sender;
					if (selectLabelName != lab.Name)
					{
						CommonApi.ReplaceFont(lab, GetFont(lab.Font, false));
					}
				}
			}

			/// <summary>
			/// Builds a new Font from the given one with only its style changed, so size and family
			/// carry over.
			/// </summary>
			Font GetFont(Font font, bool isBold)
			{
				return new Font(font, isBold ? FontStyle.Bold : FontStyle.Regular);
			}

			void lab_recnet_Click(object sender, EventArgs e)
			{
				SetRightBottomFocusType(true);
			}

			void lab_catalogs_Click(object sender, EventArgs e)
			{
				SetRightBottomFocusType(false);
			}

			void Home_Resize(object sender, EventArgs e)
			{
			}

			void btn_settings_Click(object sender, EventArgs e)
			{
				OpenSettings();
			}

			public void OpenSettings()
			{
				DBForms.SettingsForm setting = new DBForms.SettingsForm();
				setting.ShowDialog();
			}

			void btn_help_Click(object sender, EventArgs e)
			{
				System.Diagnostics.Process.Start(ECTDSettings.help_url);
				Focus();
			}

			void btn_min_Click(object sender, EventArgs e)
			{
				WindowState = FormWindowState.Minimized;
			}

			void btn_max_Click(object sender, EventArgs e)
			{
				ToggleMaximize();
			}
			void ToggleMaximize()
			{
				// The max button's glyph is swapped to show the state the window is now in.
				if (WindowState == FormWindowState.Normal)
				{
					WindowState = FormWindowState.Maximized;
					btn_max.Text = "❐";
				}
				else
				{
					WindowState = FormWindowState.Normal;
					btn_max.Text = "□";
				}
			}
			void CloseButton_MouseEnter(object sender, EventArgs e)
			{
				btn_close.BackColor = Color.FromArgb(183, 71, 42);
				btn_close.ForeColor = Color.White;
			}
			void CloseButton_MouseLeave(object sender, EventArgs e)
			{
				btn_close.BackColor = SystemColors.Control;
				btn_close.ForeColor = Color.Black;
			}
			void btn_close_Click(object sender, EventArgs e)
			{
				Close();
			}

			void pl_title_MouseDoubleClick(object sender, MouseEventArgs e)
			{
				if (e.Button == MouseButtons.Left)
				{
					ToggleMaximize();
				}
			}

			/// <summary>
			/// The title panel and title label share these handlers, so dragging either moves the
			/// window.
			/// </summary>
			void pl_title_MouseDown(object sender, MouseEventArgs e)
			{
				dragging = true;
				//取得目前游标所在坐标
				dragCursorPoint = Cursor.Position;
				//取得应用程序窗体坐标
				dragFormPoint = this.Location;
			}

			void pl_title_MouseMove(object sender, MouseEventArgs e)
			{
				if (dragging)
				{
					//取得取前坐标与前次dragCursorPoint的坐标变量总和
					Point dif = Point.Subtract(Cursor.Position, new Size(dragCursorPoint));
					//将起始坐标与坐标变量相加的结果为，应用程序窗体目前所在的坐标
					this.Location = Point.Add(dragFormPoint, new Size(dif));
					//使用是窗体目前状态是：“最大化”时，使用鼠标拖动标题列时则会自动切回“一般化”
					if (WindowState == FormWindowState.Maximized)
					{
						WindowState = FormWindowState.Normal;
					}
				}
			}

			void pl_title_MouseUp(object sender, MouseEventArgs e)
			{
				dragging = false;
			}

			void pl_right_Resize(object sender, EventArgs e)
			{
				// Pinned height is the saved ratio times the left column's height, with a floor at
				// the splitter's MinSize. For example, 671 × 0.1 gives 67, which is raised to 150.
				int heigth = (int)(pl_left.Height * ECTDSettings.configParam.PinnedPanelRatio);
				pl_pin.Height = heigth;
				if (pl_pin.Height < splitter_right.MinSize)
				{
					pl_pin.Height = splitter_right.MinSize;
				}
			}

			void splitter_right_SplitterMoved(object sender, SplitterEventArgs e)
			{
				// Saves the pinned panel's share of the right area after each splitter drag. For
				// example, 184 / 665 gives about 0.277.
				ECTDSettings.configParam.PinnedPanelRatio = (float)pl_pin.Height / pl_right.Height;
				CommonApi.SaveConfig();
			}

			private void pl_pin_Paint(object sender, PaintEventArgs e)
			{
				using (Pen pen = new Pen(System.Drawing.Color.DarkGray, 1))
				{
					// Draws a gray separator along the bottom of the pinned panel, from just
					// inside the list's left edge to 22 pixels short of the right.
					e.Graphics.DrawLine(pen, pl_pinList.Left + 2, pl_pin.Height - 1, pl_pin.Width - 22, pl_pin.Height - 1);
				}
			}

			/// <summary>
			/// Only four buttons swap icons on hover; Help and Activate change just their text
			/// colour.
			/// </summary>
			void HomeButton_MouseEnter(object sender, EventArgs e)
			{
				Button btn = sender as Button;
				if (btn == btn_back)
				{
					btn.Image = Properties.Resources.home_return_b;
				}
				else if (btn == btn_open)
				{
					btn.Image = Properties.Resources.home_open_b;
				}
				else if (btn == btn_discover)
				{
					btn.Image = Properties.Resources.home_discovery_b;
				}
				else if (btn == btn_settings)
				{
					btn.Image = Properties.Resources.home_settings_b;
				}
				btn.ForeColor = Color.Black;
			}
			void HomeButton_MouseLeave(object sender, EventArgs e)
			{
				Button btn = sender as Button;
				if (btn == btn_back)
				{
					btn.Image = Properties.Resources.home_return;
				}
				else if (btn == btn_open)
				{
					btn.Image = Properties.Resources.home_open;
				}
				else if (btn == btn_discover)
				{
					btn.Image = Properties.Resources.home_discovery;
				}
				else if (btn == btn_settings)
				{
					btn.Image = Properties.Resources.home_settings;
				}
				btn.ForeColor = Color.White;
			}

			/// <summary>
			/// Custom messages are consumed here and never reach base.WndProc. WM_COPYDATA is also
			/// consumed without any action. Every other message goes to the default handling.
			/// </summary>
			protected override void WndProc(ref Message m)
			{
				switch (m.Msg)
				{
					case WM_CUSTOM_EXIT:
						{
							Close();
							break;
						}
					case WM_COPYDATA:
						{
							break;
						}
					case WM_CUSTOM_SHOW:
						{
							// Shows Home again and reloads the recent list so entries viewed
							// meanwhile appear.
							CommonApi.ShowHiddenForms(homePage);
							ShowRecent();
							break;
						}
					case WM_CUSTOM_TARGETHANDLE:
						{
							// The handle arrives in WParam and is stored for later calls to the
							// other window.
							CompatibilityViewApi.targetHandle = m.WParam;
							break;
						}
					case WM_CUSTOM_READCONFIG:
						{
							CompatibilityViewApi.ReadConfig(false);
							break;
						}
					case WM_CUSTOM_HOMEHIDE:
						{
							HideHome();
							break;
						}
					default:
						{
							base.WndProc(ref m);
							break;
						}
				}
			}

			void Home_Shown(object sender, EventArgs e)
			{
				pl_Underlined.Visible = true;
				isShown = true;
			}

			/// <summary>
			/// Advances keyboard focus one step. The order is Default, then the left buttons, then
			/// Pinned if visible, otherwise the current tab's title. The title is followed by its
			/// list. Inside a list, homeListFocusType cycles Top, List, Default, and reaching
			/// Default leaves the section. For example, Pinned with List moves to RecentTitle when
			/// recent is selected.
			/// </summary>
			void HomeKeyDown_Tab(HomeFocusType lastFocus, HomeListFocusType lastListFocus)
			{
				switch (lastFocus)
				{
					case HomeFocusType.Default:
						homeFocusType = HomeFocusType.LeftBtn;
						break;
					case HomeFocusType.LeftBtn:
						homeFocusType = pl_pin.Visible ? HomeFocusType.Pinned : selectRecent ? HomeFocusType.RecentTitle : HomeFocusType.Catalogs;
						break;
					case HomeFocusType.RecentTitle:
						homeFocusType = HomeFocusType.RecentList;
						break;
					case HomeFocusType.Catalogs:
						homeFocusType = HomeFocusType.CatalogsTilte;
						break;
					case HomeFocusType.CatalogsTilte:
						homeFocusType = HomeFocusType.CatalogsList;
						break;
					default:
						switch (lastListFocus)
						{
							case HomeListFocusType.Default:
								homeListFocusType = HomeListFocusType.Top;
								break;
							case HomeListFocusType.Top:
								homeListFocusType = HomeListFocusType.List;
								break;
							case HomeListFocusType.List:
								homeListFocusType = HomeListFocusType.Default;
								break;
						}
						if (homeListFocusType == HomeListFocusType.Default)
						{
							switch (lastFocus)
							{
								case HomeFocusType.Pinned:
									homeFocusType = selectRecent ? HomeFocusType.RecentTitle : HomeFocusType.Catalogs;
									break;
								case HomeFocusType.RecentList:
								case HomeFocusType.CatalogsList:
									homeFocusType = HomeFocusType.LeftBtn;
									break;
							}
						}
						break;
				}
				// True when the section changed, which tells the focus methods to do their entry
				// step, such as focusing the Pinned label or switching the tab.
				bool lastIsLabel = lastFocus != homeFocusType;
				switch (homeFocusType)
				{
					case HomeFocusType.LeftBtn:
						HomeFocus_LeftBtn();
						break;
					case HomeFocusType.Pinned:
						HomeFocus_Pinned(lastIsLabel);
						break;
					case HomeFocusType.RecentTitle:
					case HomeFocusType.Catalogs:
						listcontrol_pin.CancelFocus();
						SetRightBottomFocusType(homeFocusType == HomeFocusType.RecentTitle);
						break;
					case HomeFocusType.RecentList:
						HomeFocus_Recent(lastIsLabel);
						break;
					case HomeFocusType.CatalogsTilte:
						HomeFocus_CatalogsTitle(lastIsLabel);
						break;
					case HomeFocusType.CatalogsList:
						HomeFocus_CatalogsList();
						break;
				}
			}

			/// <summary>
			/// Escape clears all list focus and returns to Default, which also removes the label
			/// focus boxes on repaint. ProcessCmdKey still passes the key to the base class.
			/// </summary>
			void HomeKeyDown_Esc()
			{
				homeFocusType = HomeFocusType.Default;
				pl_left.Focus();
				Cancel_ListControlFocus();
				SetRightBottomInvalidate();
			}
			void Cancel_ListControlFocus()
			{
				listcontrol_pin.CancelFocus();
				listcontrol_recnet.CancelFocus();
				catalogs.CancelFocus();
			}

			/// <summary>
			/// Up and Left step backward (-1), Down and Right forward (+1). On the tab titles any
			/// arrow toggles between Recent and Catalogs. The method returns false for Default and
			/// the left buttons, so base handling applies there.
			/// </summary>
			bool HomeKeyDown_Direction(Keys keyData)
			{
				bool resBool = true;
				int type = (keyData == Keys.Up || keyData == Keys.Left) ? -1 : 1;
				switch (homeFocusType)
				{
					case HomeFocusType.Pinned:
						homeListFocusType = listcontrol_pin.DirectionMoveFocus(type, homeListFocusType);
						break;
					case HomeFocusType.RecentTitle:
						SetRightBottomFocusType(false);
						break;
					case HomeFocusType.Catalogs:
						SetRightBottomFocusType(true);
						break;
					case HomeFocusType.RecentList:
						homeListFocusType = listcontrol_recnet.DirectionMoveFocus(type, homeListFocusType);
						break;
					case HomeFocusType.CatalogsTilte:
					case HomeFocusType.CatalogsList:
						homeListFocusType = catalogs.DirectionMoveFocus(type, homeFocusType, homeListFocusType);
						break;
					default:
						resBool = false;
						break;
				}
				return resBool;
			}

			/// <summary>
			/// Space or Enter activates an item only in a list section, and only when the item last
			/// reported through SetAppItemAcvtive still holds focus.
			/// </summary>
			bool HomeKeyDown_Enter()
			{
				bool resBool = false;
				switch (homeFocusType)
				{
					case HomeFocusType.Pinned:
					case HomeFocusType.RecentList:
					case HomeFocusType.CatalogsList:
						if (actvieAppItem != null && actvieAppItem.isFocus)
						{
							actvieAppItem.HomeEnterToClick();
							resBool = true;
						}
						break;
				}
				return resBool;
			}

			/// <summary>
			/// Returns to the last reported left button. If none has been reported, it uses Return
			/// when visible, otherwise Open.
			/// </summary>
			void HomeFocus_LeftBtn()
			{
				if (actvieLeftBtn == null)
				{
					if (btn_back.Visible)
					{
						btn_back.Focus();
					}
					else
					{
						btn_open.Focus();
					}
				}
				else
				{
					actvieLeftBtn.Focus();
				}
				Cancel_ListControlFocus();
				SetRightBottomInvalidate();
			}

			void HomeFocus_Pinned(bool cancelLast)
			{
				if (cancelLast)
				{
					lab_pined.Focus();
				}
				homeListFocusType = listcontrol_pin.TabFocusItem(homeListFocusType);
			}

			void HomeFocus_Recent(bool cancelLast)
			{
				if (cancelLast)
				{
					ShowBottom(true);
				}
				homeListFocusType = listcontrol_recnet.TabFocusItem(homeListFocusType);
			}

			/// <summary>
			/// On entry it switches to the catalogs tab. When GetOnlyCatalog is true it skips the
			/// title and goes straight to the list, because HomeFocus_CatalogsList reads the
			/// updated homeFocusType.
			/// </summary>
			void HomeFocus_CatalogsTitle(bool cancelLast)
			{
				if (cancelLast)
				{
					listcontrol_recnet.CancelFocus();
					ShowBottom(false);
					if (catalogs.GetOnlyCatalog())
					{
						homeFocusType = HomeFocusType.CatalogsList;
					}
				}
				HomeFocus_CatalogsList();
			}

			void HomeFocus_CatalogsList()
			{
				homeListFocusType = catalogs.TabFocusItem(homeFocusType, homeListFocusType);
			}

			public void SetLeftBtnAcvtive(HomeButton btn)
			{
				actvieLeftBtn = btn;
			}

			public void SetAppItemAcvtive(DBListItem item)
			{
				actvieAppItem = item;
			}

			/// <summary>
			/// Tab is always consumed. Arrows, Space and Enter are consumed only when the
			/// navigation above handled them, and everything else falls through to the base class.
			/// </summary>
			protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
			{
				switch (keyData)
				{
					case Keys.Tab:
						HomeKeyDown_Tab(homeFocusType, homeListFocusType);
						return true;
					case Keys.Left:
					case Keys.Up:
					case Keys.Right:
					case Keys.Down:
						if (HomeKeyDown_Direction(keyData))
						{
							return true;
						}
						break;
					case Keys.Space:
					case Keys.Enter:
						if (HomeKeyDown_Enter())
						{
							return true;
						}
						break;
					case Keys.Escape:
						HomeKeyDown_Esc();
						break;
				}
				bool isBase = base.ProcessCmdKey(ref msg, keyData);
				return isBase;
			}

			public void SetLeftFocusType()
			{
				if (homeFocusType != HomeFocusType.Default)
				{
					homeFocusType = HomeFocusType.LeftBtn;
				}
			}

			/// <summary>
			/// Tab labels always switch the view. The focus box moves only once keyboard navigation
			/// is active.
			/// </summary>
			public void SetRightBottomFocusType(bool isRecnet)
			{
				if (homeFocusType != HomeFocusType.Default)
				{
					homeFocusType = isRecnet ? HomeFocusType.RecentTitle : HomeFocusType.Catalogs;
					SetRightBottomInvalidate();
				}
				ShowBottom(isRecnet);
			}

			public void SetRightBottomInvalidate()
			{
				lab_catalogs.Invalidate();
				lab_recnet.Invalidate();
			}

			/// <summary>
			/// Keeps keyboard state in step when a list reports focus, for example from a mouse
			/// click. On a change of section, focus on the other lists is cleared and the new
			/// section is entered without its label step.
			/// </summary>
			public void SetRightFocusType(HomeListType _homeListType, HomeListFocusType _homeListFocusType)
			{
				HomeFocusType focus = homeFocusType;
				if (focus != HomeFocusType.Default)
				{
					switch (_homeListType)
					{
						case HomeListType.Pin:
							focus = HomeFocusType.Pinned;
							break;
						case HomeListType.Recent:
							focus = HomeFocusType.RecentList;
							break;
						case HomeListType.Catalog:
							focus = HomeFocusType.CatalogsList;
							break;
					}
					homeListFocusType = _homeListFocusType;
					if (focus != homeFocusType)
					{
						homeFocusType = focus;
						Cancel_ListControlFocus();
						switch (homeFocusType)
						{
							case HomeFocusType.Pinned:
								SetRightBottomInvalidate();
								HomeFocus_Pinned(false);
								break;
							case HomeFocusType.RecentList:
								HomeFocus_Recent(false);
								break;
							case HomeFocusType.CatalogsList:
								HomeFocus_CatalogsList();
								break;
						}
					}
				}

			}

			void lab_recnet_Paint(object sender, PaintEventArgs e)
			{
				if (homeFocusType == HomeFocusType.RecentTitle)
				{
					LabelPaint(sender as Label, e);
				}
			}

			void lab_catalogs_Paint(object sender, PaintEventArgs e)
			{
				if (homeFocusType == HomeFocusType.Catalogs)
				{
					LabelPaint(sender as Label, e);
				}
			}

			/// <summary>
			/// DrawRectangle draws one pixel past width and height, so the rectangle is shrunk to
			/// keep its right and bottom edges visible inside the label.
			/// </summary>
			void LabelPaint(Label label, PaintEventArgs e)
			{
				using (Pen pen = new Pen(Color.Black, 1))
				{
					Rectangle rectangle = label.ClientRectangle;
					rectangle.Width -= 1;
					rectangle.Height -= 2;
					e.Graphics.DrawRectangle(pen, rectangle);
				}
			}

			private void Home_SizeChanged(object sender, EventArgs e)
			{
				if (isShown)
				{
					CommonApi.SetViewerSize(this);
				}
			}

			private void Home_LocationChanged(object sender, EventArgs e)
			{
				if (isShown)
				{
					CommonApi.SetViewerLocation(this);
				}
			}

			private void Home_VisibleChanged(object sender, EventArgs e)
			{
				// Refreshes catalog times each time Home becomes visible after its first showing.
				if (isShown && Visible)
				{
					catalogs.RefreshCatalogTime();
				}
			}

			protected override void Dispose(bool disposing)
			{
				if (disposing && (components != null))
				{
					components.Dispose();
				}
				base.Dispose(disposing);
			}

			/// <summary>
			/// Builds the layout: a 10-pixel title bar hidden by default, a 220-pixel left button
			/// column holding the licence panel, and a right area with the pinned panel, splitter
			/// and tabbed recent/catalogs panel. The pinned panel, tab labels, underline, Return
			/// button and licence panel start hidden and are shown by the code above.
			/// </summary>
			private void InitializeComponent()
			{
				this.components = new System.ComponentModel.Container();
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Home));
				this.toolTipMsg = new System.Windows.Forms.ToolTip(this.components);
				this.pl_title = new System.Windows.Forms.Panel();
				this.btn_help1 = new System.Windows.Forms.Button();
				this.btn_min = new System.Windows.Forms.Button();
				this.btn_max = new System.Windows.Forms.Button();
				this.btn_close = new System.Windows.Forms.Button();
				this.lab_title = new System.Windows.Forms.Label();
				this.pictureBox1 = new System.Windows.Forms.PictureBox();
				this.pl_back = new System.Windows.Forms.Panel();
				this.pl_right = new System.Windows.Forms.Panel();
				this.pl_recent = new System.Windows.Forms.Panel();
				this.pl_Underlined = new System.Windows.Forms.Panel();
				this.pl_info = new System.Windows.Forms.Panel();
				this.lab_catalogs = new System.Windows.Forms.Label();
				this.lab_recnet = new System.Windows.Forms.Label();
				this.splitter_right = new System.Windows.Forms.Splitter();
				this.pl_pin = new System.Windows.Forms.Panel();
				this.pl_pinList = new System.Windows.Forms.Panel();
				this.lab_pined = new System.Windows.Forms.Label();
				this.pl_left = new eCTDViewer4.DBControls.DBPanel();
				this.pl_license = new eCTDViewer4.DBControls.DBPanel();
				this.lab_date = new System.Windows.Forms.Label();
				this.lab_expiration = new System.Windows.Forms.Label();
				this.lab_product = new System.Windows.Forms.Label();
				this.lab_license = new System.Windows.Forms.Label();
				this.btn_help = new HomeButton();
				this.btn_settings = new HomeButton();
				this.btn_discover = new HomeButton();
				this.btn_open = new HomeButton();
				this.btn_back = new HomeButton();
				this.btn_activate = new HomeButton();
				this.pl_title.SuspendLayout();
				((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
				this.pl_back.SuspendLayout();
				this.pl_right.SuspendLayout();
				this.pl_recent.SuspendLayout();
				this.pl_pin.SuspendLayout();
				this.pl_left.SuspendLayout();
				this.pl_license.SuspendLayout();
				this.SuspendLayout();
				// 
				// pl_title
				// 
				this.pl_title.BackColor = System.Drawing.Color.White;
				this.pl_title.Controls.Add(this.btn_help1);
				this.pl_title.Controls.Add(this.btn_min);
				this.pl_title.Controls.Add(this.btn_max);
				this.pl_title.Controls.Add(this.btn_close);
				this.pl_title.Controls.Add(this.lab_title);
				this.pl_title.Controls.Add(this.pictureBox1);
				this.pl_title.Dock = System.Windows.Forms.DockStyle.Top;
				this.pl_title.Location = new System.Drawing.Point(0, 0);
				this.pl_title.Name = "pl_title";
				this.pl_title.Size = new System.Drawing.Size(984, 10);
				this.pl_title.TabIndex = 7;
				this.pl_title.Visible = false;
				this.pl_title.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseDoubleClick);
				this.pl_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseDown);
				this.pl_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseMove);
				this.pl_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseUp);
				// 
				// btn_help1
				// 
				this.btn_help1.BackgroundImage = global::eCTDViewer4.Properties.Resources.home_help;
				this.btn_help1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
				this.btn_help1.Cursor = System.Windows.Forms.Cursors.Default;
				this.btn_help1.Dock = System.Windows.Forms.DockStyle.Right;
				this.btn_help1.FlatAppearance.BorderSize = 0;
				this.btn_help1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_help1.Font = new System.Drawing.Font("Segoe UI", 9F);
				this.btn_help1.ForeColor = System.Drawing.Color.Black;
				this.btn_help1.Location = new System.Drawing.Point(834, 0);
				this.btn_help1.Name = "btn_help1";
				this.btn_help1.Size = new System.Drawing.Size(30, 10);
				this.btn_help1.TabIndex = 8;
				this.btn_help1.TabStop = false;
				this.btn_help1.UseVisualStyleBackColor = true;
				this.btn_help1.Click += new System.EventHandler(this.btn_help_Click);
				// 
				// btn_min
				// 
				this.btn_min.Cursor = System.Windows.Forms.Cursors.Default;
				this.btn_min.Dock = System.Windows.Forms.DockStyle.Right;
				this.btn_min.FlatAppearance.BorderSize = 0;
				this.btn_min.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_min.Font = new System.Drawing.Font("Segoe UI", 9F);
				this.btn_min.ForeColor = System.Drawing.Color.Black;
				this.btn_min.Location = new System.Drawing.Point(864, 0);
				this.btn_min.Name = "btn_min";
				this.btn_min.Size = new System.Drawing.Size(40, 10);
				this.btn_min.TabIndex = 7;
				this.btn_min.TabStop = false;
				this.btn_min.Text = "—";
				this.btn_min.UseVisualStyleBackColor = true;
				this.btn_min.Click += new System.EventHandler(this.btn_min_Click);
				// 
				// btn_max
				// 
				this.btn_max.Cursor = System.Windows.Forms.Cursors.Default;
				this.btn_max.Dock = System.Windows.Forms.DockStyle.Right;
				this.btn_max.FlatAppearance.BorderSize = 0;
				this.btn_max.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_max.Font = new System.Drawing.Font("Segoe UI", 9F);
				this.btn_max.ForeColor = System.Drawing.Color.Black;
				this.btn_max.Location = new System.Drawing.Point(904, 0);
				this.btn_max.Name = "btn_max";
				this.btn_max.Size = new System.Drawing.Size(40, 10);
				this.btn_max.TabIndex = 6;
				this.btn_max.TabStop = false;
				this.btn_max.Text = "❐";
				this.btn_max.UseVisualStyleBackColor = true;
				this.btn_max.Click += new System.EventHandler(this.btn_max_Click);
				// 
				// btn_close
				// 
				this.btn_close.Cursor = System.Windows.Forms.Cursors.Default;
				this.btn_close.Dock = System.Windows.Forms.DockStyle.Right;
				this.btn_close.FlatAppearance.BorderSize = 0;
				this.btn_close.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_close.Font = new System.Drawing.Font("Segoe UI", 9F);
				this.btn_close.ForeColor = System.Drawing.Color.Black;
				this.btn_close.Location = new System.Drawing.Point(944, 0);
				this.btn_close.Name = "btn_close";
				this.btn_close.Size = new System.Drawing.Size(40, 10);
				this.btn_close.TabIndex = 5;
				this.btn_close.TabStop = false;
				this.btn_close.Text = "Ⅹ";
				this.btn_close.UseVisualStyleBackColor = true;
				this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
				this.btn_close.MouseEnter += new System.EventHandler(this.CloseButton_MouseEnter);
				this.btn_close.MouseLeave += new System.EventHandler(this.CloseButton_MouseLeave);
				// 
				// lab_title
				// 
				this.lab_title.AutoSize = true;
				this.lab_title.Location = new System.Drawing.Point(33, 9);
				this.lab_title.Name = "lab_title";
				this.lab_title.Size = new System.Drawing.Size(212, 15);
				this.lab_title.TabIndex = 1;
				this.lab_title.Text = "PRIRAVEL eCTD Viewer Desktop Edition";
				this.lab_title.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseDoubleClick);
				this.lab_title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseDown);
				this.lab_title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseMove);
				this.lab_title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pl_title_MouseUp);
				// 
				// pictureBox1
				// 
				this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
				this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
				this.pictureBox1.Location = new System.Drawing.Point(7, 5);
				this.pictureBox1.Name = "pictureBox1";
				this.pictureBox1.Size = new System.Drawing.Size(20, 20);
				this.pictureBox1.TabIndex = 0;
				this.pictureBox1.TabStop = false;
				// 
				// pl_back
				// 
				this.pl_back.BackColor = System.Drawing.Color.FromArgb(183, 71, 42);
				this.pl_back.Controls.Add(this.pl_right);
				this.pl_back.Controls.Add(this.pl_left);
				this.pl_back.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pl_back.Location = new System.Drawing.Point(0, 10);
				this.pl_back.Name = "pl_back";
				this.pl_back.Size = new System.Drawing.Size(984, 671);
				this.pl_back.TabIndex = 8;
				// 
				// pl_right
				// 
				this.pl_right.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
				this.pl_right.AutoSize = true;
				this.pl_right.BackColor = System.Drawing.Color.White;
				this.pl_right.Controls.Add(this.pl_recent);
				this.pl_right.Controls.Add(this.splitter_right);
				this.pl_right.Controls.Add(this.pl_pin);
				this.pl_right.Location = new System.Drawing.Point(220, 3);
				this.pl_right.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
				this.pl_right.Name = "pl_right";
				this.pl_right.Size = new System.Drawing.Size(764, 665);
				this.pl_right.TabIndex = 1;
				this.pl_right.Resize += new System.EventHandler(this.pl_right_Resize);
				// 
				// pl_recent
				// 
				this.pl_recent.Controls.Add(this.pl_Underlined);
				this.pl_recent.Controls.Add(this.pl_info);
				this.pl_recent.Controls.Add(this.lab_catalogs);
				this.pl_recent.Controls.Add(this.lab_recnet);
				this.pl_recent.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pl_recent.Location = new System.Drawing.Point(0, 188);
				this.pl_recent.Name = "pl_recent";
				this.pl_recent.Size = new System.Drawing.Size(764, 477);
				this.pl_recent.TabIndex = 3;
				// 
				// pl_Underlined
				// 
				this.pl_Underlined.BackColor = System.Drawing.Color.FromArgb(183, 71, 42);
				this.pl_Underlined.Location = new System.Drawing.Point(23, 30);
				this.pl_Underlined.Name = "pl_Underlined";
				this.pl_Underlined.Size = new System.Drawing.Size(54, 4);
				this.pl_Underlined.TabIndex = 4;
				this.pl_Underlined.Visible = false;
				// 
				// pl_info
				// 
				this.pl_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
				this.pl_info.BackColor = System.Drawing.Color.White;
				this.pl_info.Location = new System.Drawing.Point(20, 39);
				this.pl_info.Name = "pl_info";
				this.pl_info.Size = new System.Drawing.Size(724, 426);
				this.pl_info.TabIndex = 3;
				// 
				// lab_catalogs
				// 
				this.lab_catalogs.AutoSize = true;
				this.lab_catalogs.Cursor = System.Windows.Forms.Cursors.Hand;
				this.lab_catalogs.Font = new System.Drawing.Font("Segoe UI", 12F);
				this.lab_catalogs.Location = new System.Drawing.Point(88, 7);
				this.lab_catalogs.Name = "lab_catalogs";
				this.lab_catalogs.Size = new System.Drawing.Size(70, 21);
				this.lab_catalogs.TabIndex = 7;
				this.lab_catalogs.Tag = "gbCatalog";
				this.lab_catalogs.Text = "Catalogs";
				this.lab_catalogs.Visible = false;
				this.lab_catalogs.Click += new System.EventHandler(this.lab_catalogs_Click);
				this.lab_catalogs.Paint += new System.Windows.Forms.PaintEventHandler(this.lab_catalogs_Paint);
				this.lab_catalogs.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
				this.lab_catalogs.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
				// 
				// lab_recnet
				// 
				this.lab_recnet.AutoSize = true;
				this.lab_recnet.Cursor = System.Windows.Forms.Cursors.Hand;
				this.lab_recnet.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
				this.lab_recnet.ForeColor = System.Drawing.Color.Black;
				this.lab_recnet.Location = new System.Drawing.Point(20, 7);
				this.lab_recnet.Name = "lab_recnet";
				this.lab_recnet.Size = new System.Drawing.Size(62, 21);
				this.lab_recnet.TabIndex = 6;
				this.lab_recnet.Tag = "str.recent";
				this.lab_recnet.Text = "Recent";
				this.lab_recnet.Visible = false;
				this.lab_recnet.Click += new System.EventHandler(this.lab_recnet_Click);
				this.lab_recnet.Paint += new System.Windows.Forms.PaintEventHandler(this.lab_recnet_Paint);
				this.lab_recnet.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
				this.lab_recnet.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
				// 
				// splitter_right
				// 
				this.splitter_right.BackColor = System.Drawing.Color.White;
				this.splitter_right.Dock = System.Windows.Forms.DockStyle.Top;
				this.splitter_right.Location = new System.Drawing.Point(0, 184);
				this.splitter_right.MinSize = 150;
				this.splitter_right.Name = "splitter_right";
				this.splitter_right.Size = new System.Drawing.Size(764, 4);
				this.splitter_right.TabIndex = 2;
				this.splitter_right.TabStop = false;
				this.splitter_right.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter_right_SplitterMoved);
				// 
				// pl_pin
				// 
				this.pl_pin.Controls.Add(this.pl_pinList);
				this.pl_pin.Controls.Add(this.lab_pined);
				this.pl_pin.Dock = System.Windows.Forms.DockStyle.Top;
				this.pl_pin.Location = new System.Drawing.Point(0, 0);
				this.pl_pin.Name = "pl_pin";
				this.pl_pin.Size = new System.Drawing.Size(764, 184);
				this.pl_pin.TabIndex = 1;
				this.pl_pin.Visible = false;
				this.pl_pin.Paint += new System.Windows.Forms.PaintEventHandler(this.pl_pin_Paint);
				// 
				// pl_pinList
				// 
				this.pl_pinList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
				this.pl_pinList.Location = new System.Drawing.Point(20, 28);
				this.pl_pinList.Name = "pl_pinList";
				this.pl_pinList.Size = new System.Drawing.Size(724, 154);
				this.pl_pinList.TabIndex = 47;
				// 
				// lab_pined
				// 
				this.lab_pined.AutoSize = true;
				this.lab_pined.Font = new System.Drawing.Font("Segoe UI", 12F);
				this.lab_pined.Location = new System.Drawing.Point(20, 7);
				this.lab_pined.Name = "lab_pined";
				this.lab_pined.Size = new System.Drawing.Size(58, 21);
				this.lab_pined.TabIndex = 0;
				this.lab_pined.Tag = "labPinned";
				this.lab_pined.Text = "Pinned";
				this.lab_pined.MouseEnter += new System.EventHandler(this.Label_MouseEnter);
				this.lab_pined.MouseLeave += new System.EventHandler(this.Label_MouseLeave);
				// 
				// pl_left
				// 
				this.pl_left.BackColor = System.Drawing.Color.FromArgb(183, 71, 42);
				this.pl_left.Controls.Add(this.pl_license);
				this.pl_left.Controls.Add(this.btn_help);
				this.pl_left.Controls.Add(this.btn_settings);
				this.pl_left.Controls.Add(this.btn_discover);
				this.pl_left.Controls.Add(this.btn_open);
				this.pl_left.Controls.Add(this.btn_back);
				this.pl_left.Controls.Add(this.btn_activate);
				this.pl_left.Dock = System.Windows.Forms.DockStyle.Left;
				this.pl_left.Location = new System.Drawing.Point(0, 0);
				this.pl_left.Name = "pl_left";
				this.pl_left.Padding = new System.Windows.Forms.Padding(1, 0, 1, 0);
				this.pl_left.Size = new System.Drawing.Size(220, 671);
				this.pl_left.TabIndex = 0;
				// 
				// pl_license
				// 
				this.pl_license.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.pl_license.Controls.Add(this.lab_date);
				this.pl_license.Controls.Add(this.lab_expiration);
				this.pl_license.Controls.Add(this.lab_product);
				this.pl_license.Controls.Add(this.lab_license);
				this.pl_license.Font = new System.Drawing.Font("Segoe UI", 9.75F);
				this.pl_license.Location = new System.Drawing.Point(1, 451);
				this.pl_license.Name = "pl_license";
				this.pl_license.Size = new System.Drawing.Size(217, 99);
				this.pl_license.TabIndex = 8;
				this.pl_license.Visible = false;
				// 
				// lab_date
				// 
				this.lab_date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.lab_date.ForeColor = System.Drawing.Color.Silver;
				this.lab_date.Location = new System.Drawing.Point(5, 74);
				this.lab_date.Name = "lab_date";
				this.lab_date.Size = new System.Drawing.Size(199, 20);
				this.lab_date.TabIndex = 3;
				// 
				// lab_expiration
				// 
				this.lab_expiration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
				this.lab_expiration.ForeColor = System.Drawing.Color.Silver;
				this.lab_expiration.Location = new System.Drawing.Point(5, 54);
				this.lab_expiration.Name = "lab_expiration";
				this.lab_expiration.Size = new System.Drawing.Size(199, 20);
				this.lab_expiration.TabIndex = 2;
				this.lab_expiration.Text = "Expiration Date:";
				// 
				// lab_product
				// 
				this.lab_product.ForeColor = System.Drawing.Color.Silver;
				this.lab_product.Location = new System.Drawing.Point(5, 28);
				this.lab_product.Name = "lab_product";
				this.lab_product.Size = new System.Drawing.Size(208, 20);
				this.lab_product.TabIndex = 1;
				// 
				// lab_license
				// 
				this.lab_license.ForeColor = System.Drawing.Color.Silver;
				this.lab_license.Location = new System.Drawing.Point(5, 8);
				this.lab_license.Name = "lab_license";
				this.lab_license.Size = new System.Drawing.Size(199, 20);
				this.lab_license.TabIndex = 0;
				this.lab_license.Text = "Licensed to";
				// 
				// btn_help
				// 
				this.btn_help.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
				this.btn_help.FlatAppearance.BorderSize = 0;
				this.btn_help.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(177, 55, 25);
				this.btn_help.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_help.Font = new System.Drawing.Font("Segoe UI", 9.75F);
				this.btn_help.ForeColor = System.Drawing.Color.White;
				this.btn_help.Location = new System.Drawing.Point(1, 567);
				this.btn_help.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
				this.btn_help.Name = "btn_help";
				this.btn_help.Size = new System.Drawing.Size(218, 35);
				this.btn_help.TabIndex = 4;
				this.btn_help.TabStop = false;
				this.btn_help.Tag = "homeHelp";
				this.btn_help.Text = "Help";
				this.btn_help.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
				this.btn_help.UseVisualStyleBackColor = true;
				this.btn_help.Click += new System.EventHandler(this.btn_help_Click);
				this.btn_help.MouseEnter += new System.EventHandler(this.HomeButton_MouseEnter);
				this.btn_help.MouseLeave += new System.EventHandler(this.HomeButton_MouseLeave);
				// 
				// btn_settings
				// 
				this.btn_settings.Dock = System.Windows.Forms.DockStyle.Top;
				this.btn_settings.FlatAppearance.BorderSize = 0;
				this.btn_settings.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(177, 55, 25);
				this.btn_settings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_settings.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
				this.btn_settings.ForeColor = System.Drawing.Color.White;
				this.btn_settings.Image = global::eCTDViewer4.Properties.Resources.home_settings;
				this.btn_settings.Location = new System.Drawing.Point(1, 330);
				this.btn_settings.Name = "btn_settings";
				this.btn_settings.Size = new System.Drawing.Size(218, 110);
				this.btn_settings.TabIndex = 3;
				this.btn_settings.TabStop = false;
				this.btn_settings.Tag = "rBtnSettings";
				this.btn_settings.Text = "Settings";
				this.btn_settings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
				this.btn_settings.UseVisualStyleBackColor = true;
				this.btn_settings.Click += new System.EventHandler(this.btn_settings_Click);
				this.btn_settings.MouseEnter += new System.EventHandler(this.HomeButton_MouseEnter);
				this.btn_settings.MouseLeave += new System.EventHandler(this.HomeButton_MouseLeave);
				// 
				// btn_discover
				// 
				this.btn_discover.Dock = System.Windows.Forms.DockStyle.Top;
				this.btn_discover.FlatAppearance.BorderSize = 0;
				this.btn_discover.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(177, 55, 25);
				this.btn_discover.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_discover.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
				this.btn_discover.ForeColor = System.Drawing.Color.White;
				this.btn_discover.Image = global::eCTDViewer4.Properties.Resources.home_discovery;
				this.btn_discover.Location = new System.Drawing.Point(1, 220);
				this.btn_discover.Name = "btn_discover";
				this.btn_discover.Size = new System.Drawing.Size(218, 110);
				this.btn_discover.TabIndex = 2;
				this.btn_discover.TabStop = false;
				this.btn_discover.Tag = "homeDiscovery";
				this.btn_discover.Text = "Discover Applications";
				this.btn_discover.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
				this.btn_discover.UseCompatibleTextRendering = true;
				this.btn_discover.UseVisualStyleBackColor = true;
				this.btn_discover.Click += new System.EventHandler(this.btn_discover_Click);
				this.btn_discover.MouseEnter += new System.EventHandler(this.HomeButton_MouseEnter);
				this.btn_discover.MouseLeave += new System.EventHandler(this.HomeButton_MouseLeave);
				// 
				// btn_open
				// 
				this.btn_open.Dock = System.Windows.Forms.DockStyle.Top;
				this.btn_open.FlatAppearance.BorderSize = 0;
				this.btn_open.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(177, 55, 25);
				this.btn_open.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_open.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
				this.btn_open.ForeColor = System.Drawing.Color.White;
				this.btn_open.Image = global::eCTDViewer4.Properties.Resources.home_open;
				this.btn_open.Location = new System.Drawing.Point(1, 110);
				this.btn_open.Name = "btn_open";
				this.btn_open.Size = new System.Drawing.Size(218, 110);
				this.btn_open.TabIndex = 1;
				this.btn_open.TabStop = false;
				this.btn_open.Tag = "homeOpen";
				this.btn_open.Text = "Open";
				this.btn_open.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
				this.btn_open.UseVisualStyleBackColor = true;
				this.btn_open.Click += new System.EventHandler(this.btn_open_Click);
				this.btn_open.MouseEnter += new System.EventHandler(this.HomeButton_MouseEnter);
				this.btn_open.MouseLeave += new System.EventHandler(this.HomeButton_MouseLeave);
				// 
				// btn_back
				// 
				this.btn_back.Dock = System.Windows.Forms.DockStyle.Top;
				this.btn_back.FlatAppearance.BorderSize = 0;
				this.btn_back.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(177, 55, 25);
				this.btn_back.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_back.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
				this.btn_back.ForeColor = System.Drawing.Color.White;
				this.btn_back.Image = global::eCTDViewer4.Properties.Resources.home_return;
				this.btn_back.Location = new System.Drawing.Point(1, 0);
				this.btn_back.Name = "btn_back";
				this.btn_back.Size = new System.Drawing.Size(218, 110);
				this.btn_back.TabIndex = 0;
				this.btn_back.TabStop = false;
				this.btn_back.Tag = "btnReturn";
				this.btn_back.Text = "Return";
				this.btn_back.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
				this.btn_back.UseVisualStyleBackColor = true;
				this.btn_back.Visible = false;
				this.btn_back.Click += new System.EventHandler(this.btn_back_Click);
				this.btn_back.MouseEnter += new System.EventHandler(this.HomeButton_MouseEnter);
				this.btn_back.MouseLeave += new System.EventHandler(this.HomeButton_MouseLeave);
				// 
				// btn_activate
				// 
				this.btn_activate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
				this.btn_activate.FlatAppearance.BorderSize = 0;
				this.btn_activate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(177, 55, 25);
				this.btn_activate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
				this.btn_activate.Font = new System.Drawing.Font("Segoe UI", 9.75F);
				this.btn_activate.ForeColor = System.Drawing.Color.White;
				this.btn_activate.Location = new System.Drawing.Point(1, 605);
				this.btn_activate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 13);
				this.btn_activate.Name = "btn_activate";
				this.btn_activate.Size = new System.Drawing.Size(218, 35);
				this.btn_activate.TabIndex = 5;
				this.btn_activate.TabStop = false;
				this.btn_activate.Tag = "btnActivate";
				this.btn_activate.Text = "Activate Software";
				this.btn_activate.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
				this.btn_activate.UseVisualStyleBackColor = true;
				this.btn_activate.Click += new System.EventHandler(this.btn_activate_Click);
				this.btn_activate.MouseEnter += new System.EventHandler(this.HomeButton_MouseEnter);
				this.btn_activate.MouseLeave += new System.EventHandler(this.HomeButton_MouseLeave);
				// 
				// Home
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.BackColor = System.Drawing.Color.FromArgb(183, 71, 42);
				this.ClientSize = new System.Drawing.Size(984, 681);
				this.Controls.Add(this.pl_back);
				this.Controls.Add(this.pl_title);
				this.DoubleBuffered = true;
				this.Font = new System.Drawing.Font("Segoe UI", 9F);
				this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				this.KeyPreview = true;
				this.Margin = new System.Windows.Forms.Padding(4);
				this.MinimumSize = new System.Drawing.Size(1000, 600);
				this.Name = "Home";
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
				this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
				this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Home_FormClosing);
				this.Load += new System.EventHandler(this.Home_Load);
				this.Shown += new System.EventHandler(this.Home_Shown);
				this.LocationChanged += new System.EventHandler(this.Home_LocationChanged);
				this.SizeChanged += new System.EventHandler(this.Home_SizeChanged);
				this.VisibleChanged += new System.EventHandler(this.Home_VisibleChanged);
				this.Resize += new System.EventHandler(this.Home_Resize);
				this.pl_title.ResumeLayout(false);
				this.pl_title.PerformLayout();
				((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
				this.pl_back.ResumeLayout(false);
				this.pl_back.PerformLayout();
				this.pl_right.ResumeLayout(false);
				this.pl_recent.ResumeLayout(false);
				this.pl_recent.PerformLayout();
				this.pl_pin.ResumeLayout(false);
				this.pl_pin.PerformLayout();
				this.pl_left.ResumeLayout(false);
				this.pl_license.ResumeLayout(false);
				this.ResumeLayout(false);
			}
		}
	}
}
