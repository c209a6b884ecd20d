/*
 * Adds or edits one application catalog: a named folder that the start page scans for eCTD
 * applications. Opened with a bool it adds a new catalog through DiscoverApi.CreateAutoDiscover,
 * which also puts its page on the start page; DiscoverApi.addNewName is cleared on opening, so it
 * names a catalog only when this dialog created one. The bool tells whether the dialog may also
 * open the catalog list (Catalog). Opened with a catalog, or with the name and path of one, it
 * edits that catalog's folder and scan options in place (IsEdit), saves the catalog file and
 * rescans the catalog's page when the folder or a scan option changed. canRefresh tells the caller
 * that something was saved.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;

namespace eCTDViewer4.DBForms
{
    public class AddCatalog : Form
    {
        /// <summary>
        /// Set to true only after the save or creation has returned without an exception; it stays
        /// false on Cancel, when the catalog list is opened, and when saving throws.
        /// </summary>
        public bool canRefresh = false;
        /// <summary>
        /// True only when the catalog constructor gets a non-null catalog, so the bool constructor
        /// always adds and never edits.
        /// </summary>
        public bool IsEdit = false;
        /// <summary>
        /// The catalog edited; null while adding.
        /// </summary>
        private readonly AutoDiscover discover = null;

        private Label lab_msg;
        private Label lab_name;
        private TextBox text_name;
        private Label lab_path;
        private TextBox text_path;
        private Button btn_choice;
        private CheckBox ckb_refresh;
        private CheckBox ckb_findEAEU;
        private CheckBox ckb_findDeep;
        private CheckBox ckb_findReuse;
        private Button btn_catalogs;
        private Button btn_OK;
        private Button btn_Cancel;

        public AddCatalog(bool canOpenCatalogs)
        {
            InitializeComponent();
            DiscoverApi.ClearNewInfo();
            btn_catalogs.Visible = canOpenCatalogs;
        }

        /// <summary>
        /// If no catalog matches both the name and the path, Find returns null and the dialog opens
        /// in add mode, with the catalogs button hidden and ClearNewInfo not called.
        /// </summary>
        public AddCatalog(string name, string path) : this(DiscoverApi.catalogList.Find(t => t.name == name && t.path == path))
        {
        }

        public AddCatalog(AutoDiscover auto)
        {
            InitializeComponent();
            btn_catalogs.Visible = false;
            discover = auto;
            IsEdit = auto != null;
            if (IsEdit)
            {
                text_name.Text = auto.name;
                // Saving in edit mode never writes the name back, and both the page lookup and the
                // name check rely on it, so the box is made read-only.
                text_name.ReadOnly = true;
                text_path.Text = auto.path;
                ckb_refresh.Checked = auto.refresh;
                ckb_findEAEU.Checked = auto.findEAEU;
                ckb_findDeep.Checked = auto.findDeep;
                ckb_findReuse.Checked = auto.findReuse;
            }
        }

        private void AddCatalog_Load(object sender, EventArgs e)
        {
            ECTDLanguages.UpdateDisplay(this, null);
            if (IsEdit)
            {
                Text = ECTDLanguages.GetShowInfo("str.edit.catalog");
            }
            // KeyPreview is set in InitializeComponent, so this handler also sees keys pressed
            // while a text box has focus.
            KeyUp += CommonApi.FormEscKeyUp;
        }

        private void btn_choice_Click(object sender, EventArgs e)
        {
            FolderSelectDialog dlg = new FolderSelectDialog();
            dlg.Title = ECTDLanguages.GetShowInfo("msg.discover.choosefolder");
            if (Directory.Exists(text_path.Text))
            {
                dlg.InitialDirectory = text_path.Text;
            }
            if (dlg.ShowDialog(Handle))
            {
                text_path.Text = dlg.FileName;
                // A new catalog is named after its folder until the user types a name.
                if (!IsEdit && string.IsNullOrEmpty(text_name.Text))
                {
                    // Trailing separators are trimmed first, or GetFileName would return an empty
                    // name; for example, "D:\Apps\EU\" gives "EU".
                    text_name.Text = Path.GetFileName(dlg.FileName.TrimEnd('\\', '/'));
                }
            }
        }

        /// <summary>
        /// Returns the condition unchanged so that checks can be chained with ||; short-circuiting
        /// means only the first failed check shows a message.
        /// </summary>
        private static bool Check(bool condition, string languageKey)
        {
            if (!condition)
            {
                CommonApi.ShowMessageByLangauage(languageKey, MBIcon.Exclamation, MessageBoxButtons.OK);
            }
            return condition;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string name = text_name.Text.Trim();
            string path = text_path.Text.Trim();
            // The checks run in a fixed order: the name is present, the folder exists, the name is
            // unused (this is skipped when editing), and no other catalog has this path. The t !=
            // discover test lets an edited catalog keep its own path; in add mode discover is
            // null, so every catalog counts.
            if (!Check(name.Length > 0, "msg.discover.name.null")
                || !Check(Directory.Exists(path), "msg.discover.not.selected")
                || !Check(IsEdit || !DiscoverApi.catalogList.Exists(t => t.name == name), "msg.discover.name.exists")
                || !Check(!DiscoverApi.catalogList.Exists(t => t != discover && t.path == path), "msg.discover.path.exists"))
            {
                // On a failed check the dialog stays open, so the user can correct the input.
                return;
            }
            try
            {
                if (IsEdit)
                {
                    // This is computed before the fields are overwritten, after which every
                    // comparison would be equal. Changing only the refresh flag saves the catalog
                    // but does not rescan it.
                    bool rescan = discover.path != path || discover.findEAEU != ckb_findEAEU.Checked
                        || discover.findDeep != ckb_findDeep.Checked || discover.findReuse != ckb_findReuse.Checked;
                    discover.path = path;
                    discover.refresh = ckb_refresh.Checked;
                    discover.findEAEU = ckb_findEAEU.Checked;
                    discover.findDeep = ckb_findDeep.Checked;
                    discover.findReuse = ckb_findReuse.Checked;
                    DiscoverApi.SaveAutoAppList();
                    // A catalog with no page in dic_catalogsPage is still saved, but nothing is
                    // rescanned.
                    if (rescan && DiscoverApi.dic_catalogsPage.ContainsKey(discover.name))
                    {
                        DiscoverApi.dic_catalogsPage[discover.name].catalog_list.RefreshInfo();
                    }
                }
                else
                {
                    DiscoverApi.CreateAutoDiscover(name, path, ckb_refresh.Checked, ckb_findEAEU.Checked, ckb_findDeep.Checked, ckb_findReuse.Checked);
                }
                canRefresh = true;
            }
            catch (Exception ex)
            {
                // The error is only logged; the user sees no message, the dialog still closes, and
                // canRefresh stays false.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "save catalog error", ex.ToString());
            }
            Close();
        }

        private void btn_catalogs_Click(object sender, EventArgs e)
        {
            // canRefresh is left false on this path, so the caller sees nothing saved even if the
            // catalog list changes catalogs.
            Close();
            Catalog catalog = new Catalog(string.Empty);
            catalog.ShowDialog();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            lab_msg = new Label();
            lab_name = new Label();
            text_name = new TextBox();
            lab_path = new Label();
            text_path = new TextBox();
            btn_choice = new Button();
            ckb_refresh = new CheckBox();
            ckb_findEAEU = new CheckBox();
            ckb_findDeep = new CheckBox();
            ckb_findReuse = new CheckBox();
            btn_catalogs = new Button();
            btn_OK = new Button();
            btn_Cancel = new Button();
            SuspendLayout();
            // lab_msg
            lab_msg.Location = new Point(12, 12);
            lab_msg.Name = "lab_msg";
            lab_msg.Size = new Size(520, 40);
            lab_msg.Tag = "labGuide";
            lab_msg.Text = "Discover all eCTD submissions on your local drive or a network drive for quicker access. This step is essential to detect grouped submissions you may have.";
            // lab_name
            lab_name.Location = new Point(12, 65);
            lab_name.Name = "lab_name";
            lab_name.Size = new Size(100, 20);
            lab_name.Text = "Catalog Name:";
            // text_name
            text_name.Location = new Point(115, 62);
            text_name.Name = "text_name";
            text_name.Size = new Size(417, 24);
            text_name.TabIndex = 0;
            // lab_path
            lab_path.Location = new Point(12, 99);
            lab_path.Name = "lab_path";
            lab_path.Size = new Size(100, 20);
            lab_path.Text = "File Path:";
            // text_path
            text_path.Location = new Point(115, 96);
            text_path.Name = "text_path";
            text_path.Size = new Size(375, 24);
            text_path.TabIndex = 1;
            // btn_choice
            btn_choice.Location = new Point(496, 95);
            btn_choice.Name = "btn_choice";
            btn_choice.Size = new Size(36, 26);
            btn_choice.TabIndex = 2;
            btn_choice.Text = "...";
            btn_choice.Click += btn_choice_Click;
            // ckb_refresh
            ckb_refresh.AutoSize = true;
            ckb_refresh.Location = new Point(115, 132);
            ckb_refresh.Name = "ckb_refresh";
            ckb_refresh.TabIndex = 3;
            ckb_refresh.Text = "Scan the folder again every time the program starts";
            // ckb_findEAEU
            ckb_findEAEU.AutoSize = true;
            ckb_findEAEU.Location = new Point(115, 158);
            ckb_findEAEU.Name = "ckb_findEAEU";
            ckb_findEAEU.TabIndex = 4;
            ckb_findEAEU.Text = "Find EAEU submissions";
            // ckb_findDeep
            ckb_findDeep.AutoSize = true;
            ckb_findDeep.Location = new Point(115, 184);
            ckb_findDeep.Name = "ckb_findDeep";
            ckb_findDeep.TabIndex = 5;
            ckb_findDeep.Text = "Search the folders below sequence folders too";
            // ckb_findReuse
            ckb_findReuse.AutoSize = true;
            ckb_findReuse.Location = new Point(115, 210);
            ckb_findReuse.Name = "ckb_findReuse";
            ckb_findReuse.TabIndex = 6;
            ckb_findReuse.Text = "Find documents reused between applications";
            // btn_catalogs
            btn_catalogs.Location = new Point(12, 250);
            btn_catalogs.Name = "btn_catalogs";
            btn_catalogs.Size = new Size(180, 26);
            btn_catalogs.TabIndex = 9;
            btn_catalogs.Tag = "appCatalog";
            btn_catalogs.Text = "Application Catalogs";
            btn_catalogs.Click += btn_catalogs_Click;
            // btn_OK
            btn_OK.Location = new Point(356, 250);
            btn_OK.Name = "btn_OK";
            btn_OK.Size = new Size(85, 26);
            btn_OK.TabIndex = 7;
            btn_OK.Tag = "BtnOK";
            btn_OK.Text = "&OK";
            btn_OK.Click += btn_OK_Click;
            // btn_Cancel
            btn_Cancel.Location = new Point(447, 250);
            btn_Cancel.Name = "btn_Cancel";
            btn_Cancel.Size = new Size(85, 26);
            btn_Cancel.TabIndex = 8;
            btn_Cancel.Tag = "BtnCancel";
            btn_Cancel.Text = "&Cancel";
            btn_Cancel.Click += btn_Cancel_Click;
            // AddCatalog
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            ClientSize = new Size(544, 288);
            Controls.AddRange(new Control[] { lab_msg, lab_name, text_name, lab_path, text_path, btn_choice, ckb_refresh, ckb_findEAEU, ckb_findDeep, ckb_findReuse, btn_catalogs, btn_OK, btn_Cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AddCatalog";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Tag = "lblDiscoverName";
            Text = "Discover Applications";
            Load += AddCatalog_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
