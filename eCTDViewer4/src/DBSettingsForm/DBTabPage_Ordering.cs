/*
 * Mirrors the shared ordering settings in ECTDSettings.configParam onto grouped radio
 * buttons and writes the user's choices back. InitConfig copies each stored enum or flag into its
 * radio pair or trio. SaveConfig reads the radios and assigns only the values that differ, raising
 * refreshOrderOfLeaf on any change. DisableSubitems runs from InitConfig and from the
 * CheckedChanged handler, and keeps each Ascending/Descending panel enabled only while its sort
 * mode is selected. Until InitConfig runs, the radios show the designer defaults.
 */
#region Imports

using System;
using System.Windows.Forms;

#endregion

namespace eCTDViewer4.DBSettingsForm
{
    public partial class DBTabPage_Ordering : UserControl
    {
        /// <summary>
        /// SaveConfig sets this to true whenever any stored ordering value changes. Nothing in this
        /// class sets it back to false, so once raised it stays true for this instance, even across
        /// later saves that change nothing.
        /// </summary>
        public bool refreshOrderOfLeaf = false;

        public DBTabPage_Ordering()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Setting Checked on a radio clears its siblings in the same container and raises
        /// CheckedChanged for the wired ones, so DisableSubitems may already run several times in
        /// here.
        /// </summary>
        public void InitConfig()
        {
            if (ECTDSettings.configParam.OrderOfDocument == DBBusiness.OrderOfDocument.Default)
            {
                rb_OrderDefault.Checked = true;
            }
            else if (ECTDSettings.configParam.OrderOfDocument == DBBusiness.OrderOfDocument.FileName)
            {
                rb_OrderbyFileName.Checked = true;
            }
            else
            {
                // Any OrderOfDocument value other than Default or FileName lands here, so the
                // title radio is the fallback.
                rb_OrderbyLeafTitle.Checked = true;
            }
            if (ECTDSettings.configParam.OrderOfDefault == DBBusiness.OrderByType.Ascending)
            {
                rb_Ascending_Default.Checked = true;
            }
            else
            {
                rb_Descending_Default.Checked = true;
            }
            if (ECTDSettings.configParam.OrderOfFileName == DBBusiness.OrderByType.Ascending)
            {
                rb_Ascending_FileName.Checked = true;
            }
            else
            {
                rb_Descending_FileName.Checked = true;
            }
            if (ECTDSettings.configParam.OrderOfDocumentTitle == DBBusiness.OrderByType.Ascending)
            {
                rb_Ascending_DocTitle.Checked = true;
            }
            else
            {
                rb_Descending_DocTitle.Checked = true;
            }

            if (ECTDSettings.configParam.OrderOfStudy == DBBusiness.OrderOfStudy.Default)
            {
                rb_OrderStudyByDefault.Checked = true;
            }
            else
            {
                rb_OrderStudyByTitle.Checked = true;
            }
            if (ECTDSettings.configParam.OrderOfStudyTitle == DBBusiness.OrderByType.Ascending)
            {
                rb_Ascending_StudyTitle.Checked = true;
            }
            else
            {
                rb_Descending_StudyTitle.Checked = true;
            }

            if (ECTDSettings.configParam.OrderOfDocType == DBBusiness.OrderOfDocType.Default)
            {
                rb_OrderDocTypeDefault.Checked = true;
            }
            else
            {
                rb_OrderDocTypeName.Checked = true;
            }
            if (ECTDSettings.configParam.OrderOfDocTypeName == DBBusiness.OrderByType.Ascending)
            {
                rb_Ascending_DocTypeName.Checked = true;
            }
            else
            {
                rb_Descending_DocTypeName.Checked = true;
            }

            if (ECTDSettings.configParam.OrderOfKeyword == DBBusiness.OrderByType.Ascending)
            {
                rb_Ascending_Keywords.Checked = true;
            }
            else
            {
                rb_Descending_Keywords.Checked = true;
            }

            if (ECTDSettings.configParam.SubsectionsFirst)
            {
                rb_subsectionsFirst.Checked = true;
            }
            else
            {
                rb_documentsFirst.Checked = true;
            }

            // The designer starts with rb_OrderDefault checked but panel_OrderbyLeafTitle enabled.
            // If the stored mode is Default, no CheckedChanged fires, and without this call the
            // title panel would stay enabled.
            DisableSubitems();
        }

        /// <summary>
        /// Compares each choice with configParam before assigning it, so saving an unchanged form
        /// leaves refreshOrderOfLeaf as it was.
        /// </summary>
        public void SaveConfig()
        {
            // If neither Default nor FileName is checked, the mode becomes Title, matching the
            // fallback in InitConfig.
            var orderOfDocument = rb_OrderDefault.Checked ? DBBusiness.OrderOfDocument.Default : (rb_OrderbyFileName.Checked ? DBBusiness.OrderOfDocument.FileName : DBBusiness.OrderOfDocument.Title);
            var orderOfDefaultType = rb_Ascending_Default.Checked ? DBBusiness.OrderByType.Ascending : DBBusiness.OrderByType.Descending;
            var orderOfFileNameType = rb_Ascending_FileName.Checked ? DBBusiness.OrderByType.Ascending : DBBusiness.OrderByType.Descending;
            var orderOfDocTitleType = rb_Ascending_DocTitle.Checked ? DBBusiness.OrderByType.Ascending : DBBusiness.OrderByType.Descending;

            var orderOfStudy = rb_OrderStudyByDefault.Checked ? DBBusiness.OrderOfStudy.Default : DBBusiness.OrderOfStudy.Title;
            var orderOfStudyTitleType = rb_Ascending_StudyTitle.Checked ? DBBusiness.OrderByType.Ascending : DBBusiness.OrderByType.Descending;

            var orderDocumentType = rb_OrderDocTypeDefault.Checked ? DBBusiness.OrderOfDocType.Default : DBBusiness.OrderOfDocType.Name;
            var orderDocumentNameType = rb_Ascending_DocTypeName.Checked ? DBBusiness.OrderByType.Ascending : DBBusiness.OrderByType.Descending;

            var orderKeywordType = rb_Ascending_Keywords.Checked ? DBBusiness.OrderByType.Ascending : DBBusiness.OrderByType.Descending;

            var subsectionsFirst = rb_subsectionsFirst.Checked;

            if (ECTDSettings.configParam.OrderOfDocument != orderOfDocument)
            {
                ECTDSettings.configParam.OrderOfDocument = orderOfDocument;
                refreshOrderOfLeaf = true;
            }
            // A direction is stored only for the mode now selected. For example, with FileName
            // chosen and the Default pair switched to Descending, OrderOfDefault keeps its old
            // value and that choice is dropped. The test uses the new orderOfDocument, so
            // switching mode and direction in one save stores both.
            if (ECTDSettings.configParam.OrderOfDefault != orderOfDefaultType && orderOfDocument == DBBusiness.OrderOfDocument.Default)
            {
                ECTDSettings.configParam.OrderOfDefault = orderOfDefaultType;
                refreshOrderOfLeaf = true;
            }
            if (ECTDSettings.configParam.OrderOfDocumentTitle != orderOfDocTitleType && orderOfDocument == DBBusiness.OrderOfDocument.Title)
            {
                ECTDSettings.configParam.OrderOfDocumentTitle = orderOfDocTitleType;
                refreshOrderOfLeaf = true;
            }
            if (ECTDSettings.configParam.OrderOfFileName != orderOfFileNameType && orderOfDocument == DBBusiness.OrderOfDocument.FileName)
            {
                ECTDSettings.configParam.OrderOfFileName = orderOfFileNameType;
                refreshOrderOfLeaf = true;
            }

            if (ECTDSettings.configParam.OrderOfStudy != orderOfStudy)
            {
                ECTDSettings.configParam.OrderOfStudy = orderOfStudy;
                refreshOrderOfLeaf = true;
            }
            // The study title direction follows the same rule and is written only while Title is
            // the selected study mode.
            if (ECTDSettings.configParam.OrderOfStudyTitle != orderOfStudyTitleType && orderOfStudy == DBBusiness.OrderOfStudy.Title)
            {
                ECTDSettings.configParam.OrderOfStudyTitle = orderOfStudyTitleType;
                refreshOrderOfLeaf = true;
            }

            if (ECTDSettings.configParam.OrderOfDocType != orderDocumentType)
            {
                ECTDSettings.configParam.OrderOfDocType = orderDocumentType;
                refreshOrderOfLeaf = true;
            }
            // The doc-type name direction is likewise stored only while Name is the selected
            // doc-type mode.
            if (ECTDSettings.configParam.OrderOfDocTypeName != orderDocumentNameType && orderDocumentType == DBBusiness.OrderOfDocType.Name)
            {
                ECTDSettings.configParam.OrderOfDocTypeName = orderDocumentNameType;
                refreshOrderOfLeaf = true;
            }

            // Keyword direction and subsection placement have no mode gate, so they are always
            // compared and stored.
            if (ECTDSettings.configParam.OrderOfKeyword != orderKeywordType)
            {
                ECTDSettings.configParam.OrderOfKeyword = orderKeywordType;
                refreshOrderOfLeaf = true;
            }

            if (ECTDSettings.configParam.SubsectionsFirst != subsectionsFirst)
            {
                ECTDSettings.configParam.SubsectionsFirst = subsectionsFirst;
                refreshOrderOfLeaf = true;
            }
        }

        /// <summary>
        /// Wired to the three document-mode radios, rb_OrderStudyByTitle and rb_OrderDocTypeName.
        /// It fires on both check and uncheck, so picking an unwired Default radio still reaches it
        /// when its sibling unchecks.
        /// </summary>
        private void rb_CheckedChanged(object sender, EventArgs e)
        {
            DisableSubitems();
        }

        /// <summary>
        /// The study and doc-type Default modes, the keyword group and the subsection group have no
        /// direction panel to toggle.
        /// </summary>
        private void DisableSubitems()
        {
            panel_OrderbyDefault.Enabled = rb_OrderDefault.Checked;
            panel_OrderbyFileName.Enabled = rb_OrderbyFileName.Checked;
            panel_OrderbyLeafTitle.Enabled = rb_OrderbyLeafTitle.Checked;
            
            panel_OrderStudyByTitle.Enabled = rb_OrderStudyByTitle.Checked;

            panel_OrderDocTypeName.Enabled = rb_OrderDocTypeName.Checked;
        }

        /// <summary>
        /// Passes this control to ECTDLanguages.UpdateDisplay with a null second
        /// argument; no text is set here.
        /// </summary>
        public void ChangeFormLanguage()
        {
            ECTDLanguages.UpdateDisplay(this, null);
        }
    }
}
