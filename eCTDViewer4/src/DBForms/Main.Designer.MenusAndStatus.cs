/*
 * Sets up the main form's context menus, status strip, timer and ribbon tabs, and hooks each
 * item's click or opening event to a Main handler.
 */
using eCTDViewer4.Properties;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace eCTDViewer4.DBForms
{
    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// All six NeeS items share cms_NeeS_ctd_Click, so that handler must tell them apart by
        /// sender. timer_mouse starts enabled, with its interval read from showLoadingListNum.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.tsm_createShortcut.Image = global::eCTDViewer4.Properties.Resources.Shortcuts;
            this.tsm_createShortcut.Name = "tsm_createShortcut";
            this.tsm_createShortcut.Size = new System.Drawing.Size(242, 26);
            this.tsm_createShortcut.Tag = "mniShortCut1";
            this.tsm_createShortcut.Text = "Create a desktop shortcut";
            this.tsm_createShortcut.Click += new System.EventHandler(this.tsm_createShortcut_Click);
            // 
            // tss_locate
            // 
            this.tss_locate.Name = "tss_locate";
            this.tss_locate.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_toRegylatoryView
            // 
            this.tsm_toRegylatoryView.Image = global::eCTDViewer4.Properties.Resources.regulatory;
            this.tsm_toRegylatoryView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsm_toRegylatoryView.Name = "tsm_toRegylatoryView";
            this.tsm_toRegylatoryView.Size = new System.Drawing.Size(242, 26);
            this.tsm_toRegylatoryView.Tag = "ActivityView1";
            this.tsm_toRegylatoryView.Text = "Regulatory Activity View";
            this.tsm_toRegylatoryView.Click += new System.EventHandler(this.tsm_toRegylatoryView_Click);
            // 
            // tsm_mergeRepeatingSections
            // 
            this.tsm_mergeRepeatingSections.Name = "tsm_mergeRepeatingSections";
            this.tsm_mergeRepeatingSections.Size = new System.Drawing.Size(242, 26);
            this.tsm_mergeRepeatingSections.Tag = "MergeRepeatingSections";
            this.tsm_mergeRepeatingSections.Text = "Group Repeating Sections";
            this.tsm_mergeRepeatingSections.Click += new System.EventHandler(this.tsm_mergeRepeatingSections_Click);
            // 
            // tsm_revision
            // 
            this.tsm_revision.Image = global::eCTDViewer4.Properties.Resources.lifeCycle;
            this.tsm_revision.Name = "tsm_revision";
            this.tsm_revision.Size = new System.Drawing.Size(242, 26);
            this.tsm_revision.Tag = "miAVLifecycle";
            this.tsm_revision.Text = "Revision History";
            this.tsm_revision.Click += new System.EventHandler(this.viewRevisionsToolStripMenuItem_Click);
            // 
            // tsm_update
            // 
            this.tsm_update.Image = global::eCTDViewer4.Properties.Resources.history_new;
            this.tsm_update.Name = "tsm_update";
            this.tsm_update.Size = new System.Drawing.Size(242, 26);
            this.tsm_update.Tag = "btnUpdateHistory";
            this.tsm_update.Text = "Update History";
            this.tsm_update.Click += new System.EventHandler(this.tsm_update_Click);
            // 
            // tsm_crossF
            // 
            this.tsm_crossF.Image = global::eCTDViewer4.Properties.Resources.cross;
            this.tsm_crossF.Name = "tsm_crossF";
            this.tsm_crossF.Size = new System.Drawing.Size(242, 26);
            this.tsm_crossF.Tag = "btnReferenceList";
            this.tsm_crossF.Text = "View Cross-references";
            this.tsm_crossF.Click += new System.EventHandler(this.tsm_crossF_Click);
            // 
            // tss_viewRevisions
            // 
            this.tss_viewRevisions.Name = "tss_viewRevisions";
            this.tss_viewRevisions.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_setReview
            // 
            this.tsm_setReview.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsm_notReviewed, this.tsm_needAttention, this.tsm_qCPass, this.tsm_approved });
            this.tsm_setReview.Image = global::eCTDViewer4.Properties.Resources.status_filter;
            this.tsm_setReview.Name = "tsm_setReview";
            this.tsm_setReview.Size = new System.Drawing.Size(242, 26);
            this.tsm_setReview.Tag = "miSetReviewStatus";
            this.tsm_setReview.Text = "Set Review Status";
            // 
            // tsm_notReviewed
            // 
            this.tsm_notReviewed.Name = "tsm_notReviewed";
            this.tsm_notReviewed.Size = new System.Drawing.Size(168, 26);
            this.tsm_notReviewed.Text = "Not Reviewed";
            this.tsm_notReviewed.Click += new System.EventHandler(this.tsm_notReviewed_Click);
            // 
            // tsm_needAttention
            // 
            this.tsm_needAttention.Image = global::eCTDViewer4.Properties.Resources.needAttention;
            this.tsm_needAttention.Name = "tsm_needAttention";
            this.tsm_needAttention.Size = new System.Drawing.Size(168, 26);
            this.tsm_needAttention.Text = "Need Attention";
            this.tsm_needAttention.Click += new System.EventHandler(this.tsm_needAttention_Click);
            // 
            // tsm_qCPass
            // 
            this.tsm_qCPass.Image = global::eCTDViewer4.Properties.Resources.qcPass;
            this.tsm_qCPass.Name = "tsm_qCPass";
            this.tsm_qCPass.Size = new System.Drawing.Size(168, 26);
            this.tsm_qCPass.Text = "Q.C. Pass";
            this.tsm_qCPass.Click += new System.EventHandler(this.tsm_qCPass_Click);
            // 
            // tsm_approved
            // 
            this.tsm_approved.Image = global::eCTDViewer4.Properties.Resources.approved;
            this.tsm_approved.Name = "tsm_approved";
            this.tsm_approved.Size = new System.Drawing.Size(168, 26);
            this.tsm_approved.Text = "Approved";
            this.tsm_approved.Click += new System.EventHandler(this.tsm_approved_Click);
            // 
            // tss_review
            // 
            this.tss_review.Name = "tss_review";
            this.tss_review.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_copyLink
            // 
            this.tsm_copyLink.Image = global::eCTDViewer4.Properties.Resources.copyLink;
            this.tsm_copyLink.Name = "tsm_copyLink";
            this.tsm_copyLink.Size = new System.Drawing.Size(242, 26);
            this.tsm_copyLink.Tag = "miCopyLinkTab";
            this.tsm_copyLink.Text = "Copy Link";
            this.tsm_copyLink.Click += new System.EventHandler(this.tsm_copyLink_Click);
            // 
            // tsm_copy
            // 
            this.tsm_copy.Name = "tsm_copy";
            this.tsm_copy.Size = new System.Drawing.Size(242, 26);
            this.tsm_copy.Tag = "btnCopyClipboard";
            this.tsm_copy.Text = "Copy";
            this.tsm_copy.Click += new System.EventHandler(this.tsm_copy_Click);
            // 
            // tsm_addPrint
            // 
            this.tsm_addPrint.Image = global::eCTDViewer4.Properties.Resources.print;
            this.tsm_addPrint.Name = "tsm_addPrint";
            this.tsm_addPrint.Size = new System.Drawing.Size(242, 26);
            this.tsm_addPrint.Tag = "AddtoPrintJob1";
            this.tsm_addPrint.Text = "Add To Print Queue";
            this.tsm_addPrint.Click += new System.EventHandler(this.tsm_addPrint_Click);
            // 
            // tss_bookmark
            // 
            this.tss_bookmark.Name = "tss_bookmark";
            this.tss_bookmark.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_raReport
            // 
            this.tsm_raReport.Name = "tsm_raReport";
            this.tsm_raReport.Size = new System.Drawing.Size(242, 26);
            this.tsm_raReport.Tag = "btnRAReport";
            this.tsm_raReport.Text = "Regulatory Activities Report";
            this.tsm_raReport.Click += new System.EventHandler(this.tsm_raReport_Click);
            // 
            // tsm_raReportOne
            // 
            this.tsm_raReportOne.Name = "tsm_raReportOne";
            this.tsm_raReportOne.Size = new System.Drawing.Size(242, 26);
            this.tsm_raReportOne.Tag = "btnRAReportOne";
            this.tsm_raReportOne.Text = "Regulatory Activity";
            this.tsm_raReportOne.Click += new System.EventHandler(this.tsm_raReportOne_Click);
            // 
            // tsm_studyReport
            // 
            this.tsm_studyReport.Image = ((System.Drawing.Image)(resources.GetObject("tsm_studyReport.Image")));
            this.tsm_studyReport.Name = "tsm_studyReport";
            this.tsm_studyReport.Size = new System.Drawing.Size(242, 26);
            this.tsm_studyReport.Tag = "DisplayStudyList1";
            this.tsm_studyReport.Text = "Studies Report";
            this.tsm_studyReport.Click += new System.EventHandler(this.tsm_studyReport_Click);
            // 
            // tss_report
            // 
            this.tss_report.Name = "tss_report";
            this.tss_report.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_export
            // 
            this.tsm_export.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsm_exportToCAndFile, this.tsm_exportToCOnly });
            this.tsm_export.Image = ((System.Drawing.Image)(resources.GetObject("tsm_export.Image")));
            this.tsm_export.Name = "tsm_export";
            this.tsm_export.Size = new System.Drawing.Size(242, 26);
            this.tsm_export.Tag = "btnExport";
            this.tsm_export.Text = "Export";
            // 
            // tsm_exportToCAndFile
            // 
            this.tsm_exportToCAndFile.Name = "tsm_exportToCAndFile";
            this.tsm_exportToCAndFile.Size = new System.Drawing.Size(227, 22);
            this.tsm_exportToCAndFile.Tag = "ExportToCandtheFiles2";
            this.tsm_exportToCAndFile.Text = "Export ToC and the Files...";
            this.tsm_exportToCAndFile.Click += new System.EventHandler(this.tsm_exportToCAndFile_Click);
            // 
            // tsm_exportToCOnly
            // 
            this.tsm_exportToCOnly.Name = "tsm_exportToCOnly";
            this.tsm_exportToCOnly.Size = new System.Drawing.Size(227, 22);
            this.tsm_exportToCOnly.Tag = "ExportToCOnly2";
            this.tsm_exportToCOnly.Text = "Export ToC Only...";
            this.tsm_exportToCOnly.Click += new System.EventHandler(this.tsm_exportToCOnly_Click);
            // 
            // tsm_exportSection
            // 
            this.tsm_exportSection.Name = "tsm_exportSection";
            this.tsm_exportSection.Size = new System.Drawing.Size(242, 26);
            this.tsm_exportSection.Tag = "mniSaveSection";
            this.tsm_exportSection.Text = "Export Section";
            this.tsm_exportSection.Click += new System.EventHandler(this.tsm_exportSection_Click);
            // 
            // tss_export
            // 
            this.tss_export.Name = "tss_export";
            this.tss_export.Size = new System.Drawing.Size(239, 6);
            // 
            // tsm_subInfo
            // 
            this.tsm_subInfo.Name = "tsm_subInfo";
            this.tsm_subInfo.Size = new System.Drawing.Size(242, 26);
            this.tsm_subInfo.Tag = "tsSubmInfo";
            this.tsm_subInfo.Text = "Submission Information";
            this.tsm_subInfo.Click += new System.EventHandler(this.tsm_subInfo_Click);
            // 
            // tsm_verify
            // 
            this.tsm_verify.Name = "tsm_verify";
            this.tsm_verify.Size = new System.Drawing.Size(242, 26);
            this.tsm_verify.Tag = "MenuItem6";
            this.tsm_verify.Text = "Verify Checksum...";
            this.tsm_verify.Click += new System.EventHandler(this.tsm_verify_Click);
            // 
            // tsm_properties
            // 
            this.tsm_properties.Image = ((System.Drawing.Image)(resources.GetObject("tsm_properties.Image")));
            this.tsm_properties.Name = "tsm_properties";
            this.tsm_properties.Size = new System.Drawing.Size(242, 26);
            this.tsm_properties.Tag = "miAVProperties";
            this.tsm_properties.Text = "Properties";
            this.tsm_properties.Click += new System.EventHandler(this.tsm_Properties_Click);
            // 
            // cms_Filter
            // 
            this.cms_Filter.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_Filter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsm_administrative, this.tsm_quality, this.tsm_nonClinical, this.tsm_clinical, this.tsm_promotionalMaterials, this.toolStripSeparator8, this.tsm_showAll, this.toolStripSeparator7, this.tsm_filterSettings });
            this.cms_Filter.Name = "cms_Filter";
            this.cms_Filter.Size = new System.Drawing.Size(206, 170);
            this.cms_Filter.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cms_Filter_Closed);
            this.cms_Filter.Opening += new System.ComponentModel.CancelEventHandler(this.cms_Filter_Opening);
            // 
            // tsm_administrative
            // 
            this.tsm_administrative.Name = "tsm_administrative";
            this.tsm_administrative.Size = new System.Drawing.Size(205, 22);
            this.tsm_administrative.Tag = "mniAdministrative";
            this.tsm_administrative.Text = "Administrative";
            this.tsm_administrative.Click += new System.EventHandler(this.administrativeToolStripMenuItem_Click);
            // 
            // tsm_quality
            // 
            this.tsm_quality.Name = "tsm_quality";
            this.tsm_quality.Size = new System.Drawing.Size(205, 22);
            this.tsm_quality.Tag = "mniCMC";
            this.tsm_quality.Text = "Quality";
            this.tsm_quality.Click += new System.EventHandler(this.qualityToolStripMenuItem_Click);
            // 
            // tsm_nonClinical
            // 
            this.tsm_nonClinical.Name = "tsm_nonClinical";
            this.tsm_nonClinical.Size = new System.Drawing.Size(205, 22);
            this.tsm_nonClinical.Tag = "mniNonClinical";
            this.tsm_nonClinical.Text = "Non-Clinical";
            this.tsm_nonClinical.Click += new System.EventHandler(this.nonClinicalToolStripMenuItem_Click);
            // 
            // tsm_clinical
            // 
            this.tsm_clinical.Name = "tsm_clinical";
            this.tsm_clinical.Size = new System.Drawing.Size(205, 22);
            this.tsm_clinical.Tag = "mniClinical";
            this.tsm_clinical.Text = "Clinical ";
            this.tsm_clinical.Click += new System.EventHandler(this.clinicalToolStripMenuItem_Click);
            // 
            // tsm_promotionalMaterials
            // 
            this.tsm_promotionalMaterials.Name = "tsm_promotionalMaterials";
            this.tsm_promotionalMaterials.Size = new System.Drawing.Size(205, 22);
            this.tsm_promotionalMaterials.Tag = "PromotionalMaterial1";
            this.tsm_promotionalMaterials.Text = "Promotional Materials";
            this.tsm_promotionalMaterials.Visible = false;
            this.tsm_promotionalMaterials.Click += new System.EventHandler(this.tsm_promotionalMaterials_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(202, 6);
            // 
            // tsm_showAll
            // 
            this.tsm_showAll.Name = "tsm_showAll";
            this.tsm_showAll.Size = new System.Drawing.Size(205, 22);
            this.tsm_showAll.Tag = "mniSubjectMatterAll";
            this.tsm_showAll.Text = "Show All";
            this.tsm_showAll.Click += new System.EventHandler(this.showAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(202, 6);
            // 
            // tsm_filterSettings
            // 
            this.tsm_filterSettings.Name = "tsm_filterSettings";
            this.tsm_filterSettings.Size = new System.Drawing.Size(205, 22);
            this.tsm_filterSettings.Tag = "FilterSettings1";
            this.tsm_filterSettings.Text = "Filter Settings...";
            this.tsm_filterSettings.Click += new System.EventHandler(this.filterSettingsToolStripMenuItem_Click);
            // 
            // cms_NeeS
            // 
            this.cms_NeeS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.cms_NeeS_ctd, this.cms_NeeS_m1, this.cms_NeeS_m2, this.cms_NeeS_m3, this.cms_NeeS_m4, this.cms_NeeS_m5 });
            this.cms_NeeS.Name = "cms_document";
            this.cms_NeeS.Size = new System.Drawing.Size(130, 136);
            // 
            // cms_NeeS_ctd
            // 
            this.cms_NeeS_ctd.Name = "cms_NeeS_ctd";
            this.cms_NeeS_ctd.Size = new System.Drawing.Size(129, 22);
            this.cms_NeeS_ctd.Text = "CTD TOC";
            this.cms_NeeS_ctd.Click += new System.EventHandler(this.cms_NeeS_ctd_Click);
            // 
            // cms_NeeS_m1
            // 
            this.cms_NeeS_m1.Name = "cms_NeeS_m1";
            this.cms_NeeS_m1.Size = new System.Drawing.Size(129, 22);
            this.cms_NeeS_m1.Text = "M1 TOC";
            this.cms_NeeS_m1.Click += new System.EventHandler(this.cms_NeeS_ctd_Click);
            // 
            // cms_NeeS_m2
            // 
            this.cms_NeeS_m2.Name = "cms_NeeS_m2";
            this.cms_NeeS_m2.Size = new System.Drawing.Size(129, 22);
            this.cms_NeeS_m2.Text = "M2 TOC";
            this.cms_NeeS_m2.Click += new System.EventHandler(this.cms_NeeS_ctd_Click);
            // 
            // cms_NeeS_m3
            // 
            this.cms_NeeS_m3.Name = "cms_NeeS_m3";
            this.cms_NeeS_m3.Size = new System.Drawing.Size(129, 22);
            this.cms_NeeS_m3.Text = "M3 TOC";
            this.cms_NeeS_m3.Click += new System.EventHandler(this.cms_NeeS_ctd_Click);
            // 
            // cms_NeeS_m4
            // 
            this.cms_NeeS_m4.Name = "cms_NeeS_m4";
            this.cms_NeeS_m4.Size = new System.Drawing.Size(129, 22);
            this.cms_NeeS_m4.Text = "M4 TOC";
            this.cms_NeeS_m4.Click += new System.EventHandler(this.cms_NeeS_ctd_Click);
            // 
            // cms_NeeS_m5
            // 
            this.cms_NeeS_m5.Name = "cms_NeeS_m5";
            this.cms_NeeS_m5.Size = new System.Drawing.Size(129, 22);
            this.cms_NeeS_m5.Text = "M5 TOC";
            this.cms_NeeS_m5.Click += new System.EventHandler(this.cms_NeeS_ctd_Click);
            // 
            // cms_AppList
            // 
            this.cms_AppList.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_AppList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsm_open, this.tsm_openNewW, this.tsm_addToF, this.tsm_removeList, this.tsm_createDesktopShortcutToolStrip, this.tsm_local_app });
            this.cms_AppList.Name = "cms_Filter";
            this.cms_AppList.Size = new System.Drawing.Size(243, 160);
            // 
            // tsm_open
            // 
            this.tsm_open.Image = ((System.Drawing.Image)(resources.GetObject("tsm_open.Image")));
            this.tsm_open.Name = "tsm_open";
            this.tsm_open.Size = new System.Drawing.Size(242, 26);
            this.tsm_open.Tag = "btnOpenSelect";
            this.tsm_open.Text = "Open";
            // 
            // tsm_openNewW
            // 
            this.tsm_openNewW.Name = "tsm_openNewW";
            this.tsm_openNewW.Size = new System.Drawing.Size(242, 26);
            this.tsm_openNewW.Tag = "miOpenInNewWindow";
            this.tsm_openNewW.Text = "Open in New Window";
            // 
            // tsm_addToF
            // 
            this.tsm_addToF.Name = "tsm_addToF";
            this.tsm_addToF.Size = new System.Drawing.Size(242, 26);
            this.tsm_addToF.Tag = "mniAddAppToFavorites";
            this.tsm_addToF.Text = "Add to Favorites";
            // 
            // tsm_removeList
            // 
            this.tsm_removeList.Image = ((System.Drawing.Image)(resources.GetObject("tsm_removeList.Image")));
            this.tsm_removeList.Name = "tsm_removeList";
            this.tsm_removeList.Size = new System.Drawing.Size(242, 26);
            this.tsm_removeList.Tag = "Removefromlist1";
            this.tsm_removeList.Text = "Remove from this list";
            // 
            // tsm_createDesktopShortcutToolStrip
            // 
            this.tsm_createDesktopShortcutToolStrip.Image = ((System.Drawing.Image)(resources.GetObject("tsm_createDesktopShortcutToolStrip.Image")));
            this.tsm_createDesktopShortcutToolStrip.Name = "tsm_createDesktopShortcutToolStrip";
            this.tsm_createDesktopShortcutToolStrip.Size = new System.Drawing.Size(242, 26);
            this.tsm_createDesktopShortcutToolStrip.Tag = "mniShortCut1";
            this.tsm_createDesktopShortcutToolStrip.Text = "Create a desktop shortcut";
            // 
            // tsm_local_app
            // 
            this.tsm_local_app.Image = ((System.Drawing.Image)(resources.GetObject("tsm_local_app.Image")));
            this.tsm_local_app.Name = "tsm_local_app";
            this.tsm_local_app.Size = new System.Drawing.Size(242, 26);
            this.tsm_local_app.Tag = "mniLocateInWindowsExplore1";
            this.tsm_local_app.Text = "Locate in Windows Explorer";
            // 
            // otherImage
            // 
            this.otherImage.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("otherImage.ImageStream")));
            this.otherImage.TransparentColor = System.Drawing.Color.Transparent;
            this.otherImage.Images.SetKeyName(0, "PRIRAVEL_phoenix_Icon.ico");
            // 
            // cms_status_filter
            // 
            this.cms_status_filter.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_status_filter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsm_status_notReviewed, this.tsm_status_attention, this.tsm_status_pass, this.tsm_status_approved });
            this.cms_status_filter.Name = "cms_Filter";
            this.cms_status_filter.Size = new System.Drawing.Size(169, 108);
            this.cms_status_filter.Opening += new System.ComponentModel.CancelEventHandler(this.cms_status_filter_Opening);
            // 
            // tsm_status_notReviewed
            // 
            this.tsm_status_notReviewed.Name = "tsm_status_notReviewed";
            this.tsm_status_notReviewed.Size = new System.Drawing.Size(168, 26);
            this.tsm_status_notReviewed.Text = "Not Reviewed";
            this.tsm_status_notReviewed.Click += new System.EventHandler(this.tsm_status_notReviewed_Click);
            // 
            // tsm_status_attention
            // 
            this.tsm_status_attention.Image = global::eCTDViewer4.Properties.Resources.needAttention;
            this.tsm_status_attention.Name = "tsm_status_attention";
            this.tsm_status_attention.Size = new System.Drawing.Size(168, 26);
            this.tsm_status_attention.Tag = "";
            this.tsm_status_attention.Text = "Need Attention";
            this.tsm_status_attention.Click += new System.EventHandler(this.tsm_status_attention_Click);
            // 
            // tsm_status_pass
            // 
            this.tsm_status_pass.Image = global::eCTDViewer4.Properties.Resources.qcPass;
            this.tsm_status_pass.Name = "tsm_status_pass";
            this.tsm_status_pass.Size = new System.Drawing.Size(168, 26);
            this.tsm_status_pass.Tag = "";
            this.tsm_status_pass.Text = "Q.C. Pass";
            this.tsm_status_pass.Click += new System.EventHandler(this.tsm_status_pass_Click);
            // 
            // tsm_status_approved
            // 
            this.tsm_status_approved.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.tsm_status_approved.Image = global::eCTDViewer4.Properties.Resources.approved;
            this.tsm_status_approved.Name = "tsm_status_approved";
            this.tsm_status_approved.Size = new System.Drawing.Size(168, 26);
            this.tsm_status_approved.Tag = "";
            this.tsm_status_approved.Text = "Approved";
            this.tsm_status_approved.Click += new System.EventHandler(this.tsm_status_all_Click);
            // 
            // toolTipMsg
            // 
            this.toolTipMsg.BackColor = System.Drawing.Color.Yellow;
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsl_remind, this.tsBtn_remind });
            this.statusStrip.Location = new System.Drawing.Point(0, 681);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(984, 26);
            this.statusStrip.TabIndex = 0;
            // 
            // tsl_remind
            // 
            this.tsl_remind.ForeColor = System.Drawing.Color.Red;
            this.tsl_remind.Name = "tsl_remind";
            this.tsl_remind.Size = new System.Drawing.Size(936, 21);
            this.tsl_remind.Spring = true;
            this.tsl_remind.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tsBtn_remind
            // 
            this.tsBtn_remind.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsBtn_remind.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsBtn_remind.Image = global::eCTDViewer4.Properties.Resources.remind;
            this.tsBtn_remind.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsBtn_remind.Name = "tsBtn_remind";
            this.tsBtn_remind.Size = new System.Drawing.Size(33, 24);
            this.tsBtn_remind.Text = "toolStripDropDownButton1";
            this.tsBtn_remind.Click += new System.EventHandler(this.tsBtn_remind_Click);
            // 
            // cms_TitleList_app
            // 
            this.cms_TitleList_app.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cms_TitleList_app.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.tsm_title_refresh, this.tsm_title_remove });
            this.cms_TitleList_app.Name = "cms_TitleList_search";
            this.cms_TitleList_app.Size = new System.Drawing.Size(125, 56);
            this.cms_TitleList_app.Tag = "";
            this.cms_TitleList_app.Opening += new System.ComponentModel.CancelEventHandler(this.cms_TitleList_app_Opening);
            // 
            // tsm_title_refresh
            // 
            this.tsm_title_refresh.Image = ((System.Drawing.Image)(resources.GetObject("tsm_title_refresh.Image")));
            this.tsm_title_refresh.Name = "tsm_title_refresh";
            this.tsm_title_refresh.Size = new System.Drawing.Size(124, 26);
            this.tsm_title_refresh.Tag = "btnRefresh";
            this.tsm_title_refresh.Text = "Refresh";
            this.tsm_title_refresh.Click += new System.EventHandler(this.tsm_title_refresh_Click);
            // 
            // tsm_title_remove
            // 
            this.tsm_title_remove.Image = ((System.Drawing.Image)(resources.GetObject("tsm_title_remove.Image")));
            this.tsm_title_remove.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsm_title_remove.Name = "tsm_title_remove";
            this.tsm_title_remove.Size = new System.Drawing.Size(124, 26);
            this.tsm_title_remove.Tag = "sbtnClearAllResults";
            this.tsm_title_remove.Text = "Clear";
            this.tsm_title_remove.Click += new System.EventHandler(this.tsm_title_remove_Click);
            // 
            // timer_mouse
            // 
            this.timer_mouse.Enabled = true;
            this.timer_mouse.Interval = showLoadingListNum;
            this.timer_mouse.Tick += new System.EventHandler(this.timer_mouse_Tick);
            // 
            // web_active
            // 
            this.web_active.Location = new System.Drawing.Point(904, 4);
            this.web_active.MinimumSize = new System.Drawing.Size(20, 20);
            this.web_active.Name = "web_active";
            this.web_active.Size = new System.Drawing.Size(20, 20);
            this.web_active.TabIndex = 45;
            this.web_active.Visible = false;
            // 
            // panel_main
            // 
            this.panel_main.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_main.BackColor = System.Drawing.SystemColors.Control;
            this.panel_main.Controls.Add(this.panel_Back);
            this.panel_main.Controls.Add(this.web_active);
            this.panel_main.Location = new System.Drawing.Point(0, 108);
            this.panel_main.Name = "panel_main";
            this.panel_main.Size = new System.Drawing.Size(984, 603);
            this.panel_main.TabIndex = 46;
            // 
            // rTab_Settings
            // 
            this.rTab_Settings.AltKey = "S";
            this.rTab_Settings.Name = "rTab_Settings";
            this.rTab_Settings.Panels.Add(this.ribbonPanel11);
            this.rTab_Settings.Tag = "rBtnSettings";
            this.rTab_Settings.Text = "Settings";
            // 
            // ribbonPanel11
            // 
            this.ribbonPanel11.ButtonMoreVisible = false;
            this.ribbonPanel11.Items.Add(this.rBtn_Languages);
            this.ribbonPanel11.Items.Add(this.rBtn_Display);
            this.ribbonPanel11.Items.Add(this.rBtn_Bookmarks_Set);
            this.ribbonPanel11.Items.Add(this.rBtn_Ordering);
            this.ribbonPanel11.Items.Add(this.rBtn_PDF);
            this.ribbonPanel11.Items.Add(this.rBtn_Log);
            this.ribbonPanel11.Name = "ribbonPanel11";
            this.ribbonPanel11.Text = "";
            // 
            // rBtn_Languages
            // 
            this.rBtn_Languages.AltKey = "L";
            this.rBtn_Languages.Image = global::eCTDViewer4.Properties.Resources.rBtn_language;
            this.rBtn_Languages.LargeImage = global::eCTDViewer4.Properties.Resources.rBtn_language;
            this.rBtn_Languages.Name = "rBtn_Languages";
            this.rBtn_Languages.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Languages.SmallImage")));
            this.rBtn_Languages.Tag = "rBtnLanguage";
            this.rBtn_Languages.Text = "Languages";
            this.rBtn_Languages.Value = "ribbon.tip.settings.language";
            this.rBtn_Languages.Click += new System.EventHandler(this.rBtn_settings_Click);
            // 
            // rBtn_Display
            // 
            this.rBtn_Display.AltKey = "D";
            this.rBtn_Display.Image = global::eCTDViewer4.Properties.Resources.rBtn_Display;
            this.rBtn_Display.LargeImage = global::eCTDViewer4.Properties.Resources.rBtn_Display;
            this.rBtn_Display.Name = "rBtn_Display";
            this.rBtn_Display.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Display.SmallImage")));
            this.rBtn_Display.Tag = "rBtnDisplay";
            this.rBtn_Display.Text = "Display";
            this.rBtn_Display.Value = "ribbon.tip.settings.display";
            this.rBtn_Display.Click += new System.EventHandler(this.rBtn_settings_Click);
            // 
            // rBtn_Bookmarks_Set
            // 
            this.rBtn_Bookmarks_Set.AltKey = "B";
            this.rBtn_Bookmarks_Set.Image = global::eCTDViewer4.Properties.Resources.rBtn_Bookmarks_Set;
            this.rBtn_Bookmarks_Set.LargeImage = global::eCTDViewer4.Properties.Resources.rBtn_Bookmarks_Set;
            this.rBtn_Bookmarks_Set.Name = "rBtn_Bookmarks_Set";
            this.rBtn_Bookmarks_Set.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Bookmarks_Set.SmallImage")));
            this.rBtn_Bookmarks_Set.Tag = "rBtnBookmarks";
            this.rBtn_Bookmarks_Set.Text = "Bookmarks";
            this.rBtn_Bookmarks_Set.Value = "ribbon.tip.settings.bookmarks";
            this.rBtn_Bookmarks_Set.Click += new System.EventHandler(this.rBtn_settings_Click);
            // 
            // rBtn_Ordering
            // 
            this.rBtn_Ordering.AltKey = "O";
            this.rBtn_Ordering.Image = global::eCTDViewer4.Properties.Resources.sort;
            this.rBtn_Ordering.LargeImage = global::eCTDViewer4.Properties.Resources.sort;
            this.rBtn_Ordering.Name = "rBtn_Ordering";
            this.rBtn_Ordering.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Ordering.SmallImage")));
            this.rBtn_Ordering.Tag = "rBtnOrdering";
            this.rBtn_Ordering.Text = "Ordering";
            this.rBtn_Ordering.Value = "ribbon.tip.settings.ordering";
            this.rBtn_Ordering.Click += new System.EventHandler(this.rBtn_settings_Click);
            // 
            // rBtn_PDF
            // 
            this.rBtn_PDF.AltKey = "W";
            this.rBtn_PDF.Image = global::eCTDViewer4.Properties.Resources.pdf;
            this.rBtn_PDF.LargeImage = global::eCTDViewer4.Properties.Resources.pdf;
            this.rBtn_PDF.Name = "rBtn_PDF";
            this.rBtn_PDF.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_PDF.SmallImage")));
            this.rBtn_PDF.Tag = "rBtnPDF";
            this.rBtn_PDF.Text = "PDF Window";
            this.rBtn_PDF.Value = "ribbon.tip.settings.pdf";
            this.rBtn_PDF.Click += new System.EventHandler(this.rBtn_settings_Click);
            // 
            // rBtn_Log
            // 
            this.rBtn_Log.AltKey = "Y";
            this.rBtn_Log.Image = global::eCTDViewer4.Properties.Resources.log;
            this.rBtn_Log.LargeImage = global::eCTDViewer4.Properties.Resources.log;
            this.rBtn_Log.Name = "rBtn_Log";
            this.rBtn_Log.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Log.SmallImage")));
            this.rBtn_Log.Tag = "rBtnLog";
            this.rBtn_Log.Text = "System Log";
            this.rBtn_Log.Value = "ribbon.tip.settings.log";
            this.rBtn_Log.Click += new System.EventHandler(this.rBtn_settings_Click);
            // 
            // rTab_Tools
            // 
            this.rTab_Tools.AltKey = "T";
            this.rTab_Tools.Name = "rTab_Tools";
            this.rTab_Tools.Panels.Add(this.rPanel_Tools);
            this.rTab_Tools.Tag = "btnTool";
            this.rTab_Tools.Text = "Tools";
            // 
            // rPanel_Tools
            // 
            this.rPanel_Tools.ButtonMoreVisible = false;
            this.rPanel_Tools.Items.Add(this.rBtn_addSequence);
            this.rPanel_Tools.Items.Add(this.rBtn_Export);
            this.rPanel_Tools.Items.Add(this.rBtn_Shortcut);
            this.rPanel_Tools.Items.Add(this.rBtn_Extract);
            this.rPanel_Tools.Items.Add(this.rBtn_CleanupCache);
            this.rPanel_Tools.Items.Add(this.rBtn_PrintQueue);
            this.rPanel_Tools.Name = "rPanel_Tools";
            this.rPanel_Tools.Text = "";
            // 
            // rBtn_addSequence
            // 
            this.rBtn_addSequence.Image = global::eCTDViewer4.Properties.Resources.add1;
            this.rBtn_addSequence.LargeImage = global::eCTDViewer4.Properties.Resources.add1;
            this.rBtn_addSequence.MinimumSize = new System.Drawing.Size(110, 0);
            this.rBtn_addSequence.Name = "rBtn_addSequence";
            this.rBtn_addSequence.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_addSequence.SmallImage")));
            this.rBtn_addSequence.Tag = "AddInprogressSequence1";
            this.rBtn_addSequence.Text = "Add In-progress Sequence";
            this.rBtn_addSequence.Click += new System.EventHandler(this.tsm_addSequence_Click);
            // 
            // rBtn_Export
            // 
            this.rBtn_Export.AltKey = "X";
            this.rBtn_Export.DropDownItems.Add(this.rBtn_ExportTocAll);
            this.rBtn_Export.DropDownItems.Add(this.rBtn_ExportTocOnly);
            this.rBtn_Export.Image = global::eCTDViewer4.Properties.Resources.export;
            this.rBtn_Export.LargeImage = global::eCTDViewer4.Properties.Resources.export;
            this.rBtn_Export.Name = "rBtn_Export";
            this.rBtn_Export.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Export.SmallImage")));
            this.rBtn_Export.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
            this.rBtn_Export.Tag = "rBtnExport";
            this.rBtn_Export.Text = "Export";
            // 
            // rBtn_ExportTocAll
            // 
            this.rBtn_ExportTocAll.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rBtn_ExportTocAll.Image = ((System.Drawing.Image)(resources.GetObject("rBtn_ExportTocAll.Image")));
            this.rBtn_ExportTocAll.LargeImage = ((System.Drawing.Image)(resources.GetObject("rBtn_ExportTocAll.LargeImage")));
            this.rBtn_ExportTocAll.Name = "rBtn_ExportTocAll";
            this.rBtn_ExportTocAll.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_ExportTocAll.SmallImage")));
            this.rBtn_ExportTocAll.Tag = "ribbon.tip.export.all";
            this.rBtn_ExportTocAll.Text = "Export ToC and The Files";
            this.rBtn_ExportTocAll.Value = "";
            this.rBtn_ExportTocAll.Click += new System.EventHandler(this.tsm_exportTocAndFile_all_Click);
            // 
            // rBtn_ExportTocOnly
            // 
            this.rBtn_ExportTocOnly.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.rBtn_ExportTocOnly.Image = ((System.Drawing.Image)(resources.GetObject("rBtn_ExportTocOnly.Image")));
            this.rBtn_ExportTocOnly.LargeImage = ((System.Drawing.Image)(resources.GetObject("rBtn_ExportTocOnly.LargeImage")));
            this.rBtn_ExportTocOnly.Name = "rBtn_ExportTocOnly";
            this.rBtn_ExportTocOnly.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_ExportTocOnly.SmallImage")));
            this.rBtn_ExportTocOnly.Tag = "ribbon.tip.export.toc";
            this.rBtn_ExportTocOnly.Text = "Export ToC Only";
            this.rBtn_ExportTocOnly.Value = "";
            this.rBtn_ExportTocOnly.Click += new System.EventHandler(this.tsm_exportToc_all_Click);
            // 
            // rBtn_Shortcut
            // 
            this.rBtn_Shortcut.AltKey = "C";
            this.rBtn_Shortcut.Image = global::eCTDViewer4.Properties.Resources.Shortcuts;
            this.rBtn_Shortcut.LargeImage = global::eCTDViewer4.Properties.Resources.Shortcuts;
            this.rBtn_Shortcut.Name = "rBtn_Shortcut";
            this.rBtn_Shortcut.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Shortcut.SmallImage")));
            this.rBtn_Shortcut.Tag = "mniShortCut1";
            this.rBtn_Shortcut.Text = "Create Shortcut";
            this.rBtn_Shortcut.Value = "ribbon.tip.shortcut";
            this.rBtn_Shortcut.Click += new System.EventHandler(this.tsm_createDestop_Click);
            // 
            // rBtn_Extract
            // 
            this.rBtn_Extract.AltKey = "B";
            this.rBtn_Extract.Image = global::eCTDViewer4.Properties.Resources.extractBackbone;
            this.rBtn_Extract.LargeImage = global::eCTDViewer4.Properties.Resources.extractBackbone;
            this.rBtn_Extract.Name = "rBtn_Extract";
            this.rBtn_Extract.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Extract.SmallImage")));
            this.rBtn_Extract.Tag = "mniExtractBackbone1";
            this.rBtn_Extract.Text = "Extract Backbone";
            this.rBtn_Extract.Value = "ribbon.tip.extract";
            this.rBtn_Extract.Click += new System.EventHandler(this.tsm_ExtractBackbone_Click);
            // 
            // rBtn_CleanupCache
            // 
            this.rBtn_CleanupCache.AltKey = "L";
            this.rBtn_CleanupCache.Image = global::eCTDViewer4.Properties.Resources.clean;
            this.rBtn_CleanupCache.LargeImage = global::eCTDViewer4.Properties.Resources.clean;
            this.rBtn_CleanupCache.Name = "rBtn_CleanupCache";
            this.rBtn_CleanupCache.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_CleanupCache.SmallImage")));
            this.rBtn_CleanupCache.Tag = "btnClearupFW";
            this.rBtn_CleanupCache.Text = "Cleanup Cache";
            this.rBtn_CleanupCache.Value = "ribbon.tip.clean";
            this.rBtn_CleanupCache.Visible = false;
            this.rBtn_CleanupCache.Click += new System.EventHandler(this.tsm_clearFW_Click);
            // 
            // rBtn_PrintQueue
            // 
            this.rBtn_PrintQueue.AltKey = "P";
            this.rBtn_PrintQueue.Image = global::eCTDViewer4.Properties.Resources.rBtn_Print;
            this.rBtn_PrintQueue.LargeImage = global::eCTDViewer4.Properties.Resources.rBtn_Print;
            this.rBtn_PrintQueue.Name = "rBtn_PrintQueue";
            this.rBtn_PrintQueue.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_PrintQueue.SmallImage")));
            this.rBtn_PrintQueue.Tag = "rBtnPrint";
            this.rBtn_PrintQueue.Text = "Print";
            this.rBtn_PrintQueue.Value = "ribbon.tip.print";
            this.rBtn_PrintQueue.Click += new System.EventHandler(this.tsm_printJob_Click);
            // 
            // rTab_Report
            // 
            this.rTab_Report.AltKey = "R";
            this.rTab_Report.Name = "rTab_Report";
            this.rTab_Report.Panels.Add(this.ribbonPanel7);
            this.rTab_Report.Panels.Add(this.ribbonPanel8);
            this.rTab_Report.Tag = "Report1";
            this.rTab_Report.Text = "Report";
            // 
            // ribbonPanel7
            // 
            this.ribbonPanel7.ButtonMoreVisible = false;
            this.ribbonPanel7.Items.Add(this.rBtn_Studies);
            this.ribbonPanel7.Items.Add(this.rBtn_reg);
            this.ribbonPanel7.Items.Add(this.rBtn_Promo);
            this.ribbonPanel7.Items.Add(this.rBtn_Chronology);
            this.ribbonPanel7.Items.Add(this.rBtn_TrackingTable);
            this.ribbonPanel7.Name = "ribbonPanel7";
            this.ribbonPanel7.Text = "";
            // 
            // rBtn_Studies
            // 
            this.rBtn_Studies.AltKey = "S";
            this.rBtn_Studies.Image = global::eCTDViewer4.Properties.Resources.study;
            this.rBtn_Studies.LargeImage = global::eCTDViewer4.Properties.Resources.study;
            this.rBtn_Studies.Name = "rBtn_Studies";
            this.rBtn_Studies.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Studies.SmallImage")));
            this.rBtn_Studies.Tag = "DisplayStudyList1";
            this.rBtn_Studies.Text = "Studies";
            this.rBtn_Studies.Value = "ribbon.tip.studies";
            this.rBtn_Studies.Click += new System.EventHandler(this.studiesToolStripMenuItem_Click);
            // 
            // rBtn_reg
            // 
            this.rBtn_reg.AltKey = "G";
            this.rBtn_reg.Image = global::eCTDViewer4.Properties.Resources.regulatory_32;
            this.rBtn_reg.LargeImage = global::eCTDViewer4.Properties.Resources.regulatory_32;
            this.rBtn_reg.Name = "rBtn_reg";
            this.rBtn_reg.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_reg.SmallImage")));
            this.rBtn_reg.Tag = "DisplayRegulatoryActivityList1";
            this.rBtn_reg.Text = "Regulatory Activities";
            this.rBtn_reg.Value = "ribbon.tip.ra";
            this.rBtn_reg.Click += new System.EventHandler(this.tsm_regulatoryActivities_Click);
            // 
            // rBtn_Promo
            // 
            this.rBtn_Promo.AltKey = "m";
            this.rBtn_Promo.Image = global::eCTDViewer4.Properties.Resources.approved;
            this.rBtn_Promo.LargeImage = global::eCTDViewer4.Properties.Resources.approved;
            this.rBtn_Promo.Name = "rBtn_Promo";
            this.rBtn_Promo.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Promo.SmallImage")));
            this.rBtn_Promo.Tag = "mmPromotionalMaterial";
            this.rBtn_Promo.Text = "Promotional Materials";
            this.rBtn_Promo.Value = "ribbon.tip.pm";
            this.rBtn_Promo.Click += new System.EventHandler(this.promotionalMaterialsToolStripMenuItem_Click);
            // 
            // rBtn_Chronology
            // 
            this.rBtn_Chronology.Image = global::eCTDViewer4.Properties.Resources.history_new;
            this.rBtn_Chronology.LargeImage = global::eCTDViewer4.Properties.Resources.history_new;
            this.rBtn_Chronology.Name = "rBtn_Chronology";
            this.rBtn_Chronology.Tag = "msg.mainunit.mi.chronology";
            this.rBtn_Chronology.Text = "Chronology Report";
            this.rBtn_Chronology.Click += new System.EventHandler(this.chronologyToolStripMenuItem_Click);
            // 
            // rBtn_TrackingTable
            // 
            this.rBtn_TrackingTable.Image = global::eCTDViewer4.Properties.Resources.lifeCycle;
            this.rBtn_TrackingTable.LargeImage = global::eCTDViewer4.Properties.Resources.lifeCycle;
            this.rBtn_TrackingTable.Name = "rBtn_TrackingTable";
            this.rBtn_TrackingTable.Tag = "SubmissionMatrix1";
            this.rBtn_TrackingTable.Text = "Tracking Table";
            this.rBtn_TrackingTable.Click += new System.EventHandler(this.tsm_TrackingTable_Click);
            // 
            // ribbonPanel8
            // 
            this.ribbonPanel8.ButtonMoreVisible = false;
            this.ribbonPanel8.Items.Add(this.rBtn_SectionAttributes);
            this.ribbonPanel8.Items.Add(this.rBtn_Cross);
            this.ribbonPanel8.Items.Add(this.rBtn_Checksum);
            this.ribbonPanel8.Name = "ribbonPanel8";
            this.ribbonPanel8.Text = "";
            // 
            // rBtn_SectionAttributes
            // 
            this.rBtn_SectionAttributes.AltKey = "N";
            this.rBtn_SectionAttributes.Image = global::eCTDViewer4.Properties.Resources.setting;
            this.rBtn_SectionAttributes.LargeImage = global::eCTDViewer4.Properties.Resources.setting;
            this.rBtn_SectionAttributes.Name = "rBtn_SectionAttributes";
            this.rBtn_SectionAttributes.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_SectionAttributes.SmallImage")));
            this.rBtn_SectionAttributes.Tag = "ListofSectionAttributes1";
            this.rBtn_SectionAttributes.Text = "Section Attributes";
            this.rBtn_SectionAttributes.Value = "ribbon.tip.section";
            this.rBtn_SectionAttributes.Click += new System.EventHandler(this.sectionAttributesToolStripMenuItem_Click);
            // 
            // rBtn_Cross
            // 
            this.rBtn_Cross.AltKey = "C";
            this.rBtn_Cross.Image = global::eCTDViewer4.Properties.Resources.cross;
            this.rBtn_Cross.LargeImage = global::eCTDViewer4.Properties.Resources.cross;
            this.rBtn_Cross.Name = "rBtn_Cross";
            this.rBtn_Cross.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Cross.SmallImage")));
            this.rBtn_Cross.Tag = "LeafListreferrencedsamefile1";
            this.rBtn_Cross.Text = "Cross References";
            this.rBtn_Cross.Value = "ribbon.tip.cross";
            this.rBtn_Cross.Click += new System.EventHandler(this.crossreferencesToolStripMenuItem_Click);
            // 
            // rBtn_Checksum
            // 
            this.rBtn_Checksum.AltKey = "N";
            this.rBtn_Checksum.Image = global::eCTDViewer4.Properties.Resources.checksum;
            this.rBtn_Checksum.LargeImage = global::eCTDViewer4.Properties.Resources.checksum;
            this.rBtn_Checksum.Name = "rBtn_Checksum";
            this.rBtn_Checksum.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Checksum.SmallImage")));
            this.rBtn_Checksum.Tag = "ValidationReport1";
            this.rBtn_Checksum.Text = "Checksum Verification";
            this.rBtn_Checksum.Value = "ribbon.tip.checksum";
            this.rBtn_Checksum.Click += new System.EventHandler(this.checksumVerificationReportToolStripMenuItem_Click);
            // 
            // rTab_View
            // 
            this.rTab_View.AltKey = "V";
            this.rTab_View.Name = "rTab_View";
            this.rTab_View.Panels.Add(this.ribbonPanel3);
            this.rTab_View.Panels.Add(this.rPanel_Result);
            this.rTab_View.Panels.Add(this.ribbonPanel5);
            this.rTab_View.Tag = "ViewV1";
            this.rTab_View.Text = "View";
            // 
            // ribbonPanel3
            // 
            this.ribbonPanel3.ButtonMoreVisible = false;
            this.ribbonPanel3.Items.Add(this.rBtn_Left);
            this.ribbonPanel3.Items.Add(this.ribbonSeparator1);
            this.ribbonPanel3.Items.Add(this.rBtn_Current);
            this.ribbonPanel3.Items.Add(this.rBtn_Cumulative);
            this.ribbonPanel3.Name = "ribbonPanel3";
            this.ribbonPanel3.Text = null;
            // 
            // rBtn_Left
            // 
            this.rBtn_Left.AltKey = "L";
            this.rBtn_Left.Image = global::eCTDViewer4.Properties.Resources.left_panel;
            this.rBtn_Left.LargeImage = global::eCTDViewer4.Properties.Resources.left_panel;
            this.rBtn_Left.Name = "rBtn_Left";
            this.rBtn_Left.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Left.SmallImage")));
            this.rBtn_Left.Tag = "btnLeftPane";
            this.rBtn_Left.Text = "Left Pane";
            this.rBtn_Left.Value = "ribbon.tip.left";
            this.rBtn_Left.Click += new System.EventHandler(this.btn_fixed_Click);
            // 
            // ribbonSeparator1
            // 
            this.ribbonSeparator1.Name = "ribbonSeparator1";
            // 
            // rBtn_Current
            // 
            this.rBtn_Current.AltKey = "C";
            this.rBtn_Current.Image = global::eCTDViewer4.Properties.Resources.current_32;
            this.rBtn_Current.LargeImage = global::eCTDViewer4.Properties.Resources.current_32;
            this.rBtn_Current.Name = "rBtn_Current";
            this.rBtn_Current.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Current.SmallImage")));
            this.rBtn_Current.Tag = "CurrentView1";
            this.rBtn_Current.Text = "Cumulative View";
            this.rBtn_Current.Value = "ribbon.tip.current";
            this.rBtn_Current.Click += new System.EventHandler(this.currentViewMenuItem_Click);
            // 
            // rBtn_Cumulative
            // 
            this.rBtn_Cumulative.AltKey = "U";
            this.rBtn_Cumulative.Image = global::eCTDViewer4.Properties.Resources.cumulative_32;
            this.rBtn_Cumulative.LargeImage = global::eCTDViewer4.Properties.Resources.cumulative_32;
            this.rBtn_Cumulative.Name = "rBtn_Cumulative";
            this.rBtn_Cumulative.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Cumulative.SmallImage")));
            this.rBtn_Cumulative.Tag = "CumulativeView1";
            this.rBtn_Cumulative.Text = "Cumulative View";
            this.rBtn_Cumulative.Value = "ribbon.tip.cumulative";
            this.rBtn_Cumulative.Click += new System.EventHandler(this.cumulativeViewToolStripMenuItem_Click);
            // 
            // rPanel_Result
            // 
            this.rPanel_Result.ButtonMoreVisible = false;
            this.rPanel_Result.Items.Add(this.rBtn_SearchResults);
            this.rPanel_Result.Items.Add(this.rBtn_Bookmark);
            this.rPanel_Result.Name = "rPanel_Result";
            this.rPanel_Result.Text = null;
            // 
            // rBtn_SearchResults
            // 
            this.rBtn_SearchResults.AltKey = "e";
            this.rBtn_SearchResults.Image = global::eCTDViewer4.Properties.Resources.rBtn_Search;
            this.rBtn_SearchResults.LargeImage = global::eCTDViewer4.Properties.Resources.rBtn_Search;
            this.rBtn_SearchResults.Name = "rBtn_SearchResults";
            this.rBtn_SearchResults.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_SearchResults.SmallImage")));
            this.rBtn_SearchResults.Tag = "SearchResult1";
            this.rBtn_SearchResults.Text = "Search Results";
            this.rBtn_SearchResults.Value = "ribbon.tip.search.result";
            this.rBtn_SearchResults.Click += new System.EventHandler(this.tsm_searchResults_Click);
            // 
            // rBtn_Bookmark
            // 
            this.rBtn_Bookmark.AltKey = "B";
            this.rBtn_Bookmark.Image = global::eCTDViewer4.Properties.Resources.rBtn_Bookmarks;
            this.rBtn_Bookmark.LargeImage = global::eCTDViewer4.Properties.Resources.rBtn_Bookmarks;
            this.rBtn_Bookmark.Name = "rBtn_Bookmark";
            this.rBtn_Bookmark.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Bookmark.SmallImage")));
            this.rBtn_Bookmark.Tag = "OfflineWorkspace1";
            this.rBtn_Bookmark.Text = "Bookmarks Pane";
            this.rBtn_Bookmark.Value = "ribbon.tip.bookmarks";
            this.rBtn_Bookmark.Click += new System.EventHandler(this.Btn_OpenBK_Click);
            // 
            // ribbonPanel5
            // 
            this.ribbonPanel5.ButtonMoreVisible = false;
            this.ribbonPanel5.Items.Add(this.rBtn_Filters);
            this.ribbonPanel5.Name = "ribbonPanel5";
            this.ribbonPanel5.Text = null;
            // 
            // rBtn_Filters
            // 
            this.rBtn_Filters.AltKey = "I";
            this.rBtn_Filters.Image = global::eCTDViewer4.Properties.Resources.filter_new;
            this.rBtn_Filters.LargeImage = global::eCTDViewer4.Properties.Resources.filter_new;
            this.rBtn_Filters.Name = "rBtn_Filters";
            this.rBtn_Filters.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Filters.SmallImage")));
            this.rBtn_Filters.Tag = "Filters1";
            this.rBtn_Filters.Text = "Filter Settings";
            this.rBtn_Filters.Value = "ribbon.tip.filter";
            this.rBtn_Filters.Click += new System.EventHandler(this.filtersToolStripMenuItem_Click);
            // 
            // rTab_File
            // 
            this.rTab_File.AltKey = "";
            this.rTab_File.Name = "rTab_File";
            this.rTab_File.Panels.Add(this.rPanel_Open);
            this.rTab_File.Panels.Add(this.rPanel_NeeS);
            this.rTab_File.Tag = "rBtnFile";
            this.rTab_File.Text = "File";
            this.rTab_File.Visible = false;
            // 
            // rPanel_Open
            // 
            this.rPanel_Open.ButtonMoreVisible = false;
            this.rPanel_Open.Items.Add(this.rBtn_Open);
            this.rPanel_Open.Items.Add(this.rRtn_Home);
            this.rPanel_Open.Items.Add(this.rBtn_Exit);
            this.rPanel_Open.Name = "rPanel_Open";
            this.rPanel_Open.Text = null;
            // 
            // rBtn_Open
            // 
            this.rBtn_Open.AltKey = "O";
            this.rBtn_Open.Image = global::eCTDViewer4.Properties.Resources.openApp;
            this.rBtn_Open.LargeImage = global::eCTDViewer4.Properties.Resources.openApp;
            this.rBtn_Open.Name = "rBtn_Open";
            this.rBtn_Open.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Open.SmallImage")));
            this.rBtn_Open.Tag = "homeOpen";
            this.rBtn_Open.Text = "Open";
            this.rBtn_Open.TextAlignment = System.Windows.Forms.RibbonItem.RibbonItemTextAlignment.Center;
            this.rBtn_Open.Value = "ribbon.tip.open";
            this.rBtn_Open.Click += new System.EventHandler(this.btn_OpenApp_Click);
            // 
            // rRtn_Home
            // 
            this.rRtn_Home.AltKey = "H";
            this.rRtn_Home.Image = global::eCTDViewer4.Properties.Resources.home;
            this.rRtn_Home.LargeImage = global::eCTDViewer4.Properties.Resources.home;
            this.rRtn_Home.Name = "rRtn_Home";
            this.rRtn_Home.SmallImage = ((System.Drawing.Image)(resources.GetObject("rRtn_Home.SmallImage")));
            this.rRtn_Home.Text = "Home";
            this.rRtn_Home.Click += new System.EventHandler(this.rRtn_Home_Click);
            // 
            // rBtn_Exit
            // 
            this.rBtn_Exit.AltKey = "E";
            this.rBtn_Exit.Image = global::eCTDViewer4.Properties.Resources.exit;
            this.rBtn_Exit.LargeImage = global::eCTDViewer4.Properties.Resources.exit;
            this.rBtn_Exit.Name = "rBtn_Exit";
            this.rBtn_Exit.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_Exit.SmallImage")));
            this.rBtn_Exit.Text = "Exit";
            this.rBtn_Exit.Click += new System.EventHandler(this.rBtn_Exit_Click);
            // 
            // rPanel_NeeS
            // 
            this.rPanel_NeeS.ButtonMoreVisible = false;
            this.rPanel_NeeS.Items.Add(this.rBtn_NeeS);
            this.rPanel_NeeS.Name = "rPanel_NeeS";
            this.rPanel_NeeS.Text = "";
            // 
            // rBtn_NeeS
            // 
            this.rBtn_NeeS.AltKey = "N";
            this.rBtn_NeeS.Image = global::eCTDViewer4.Properties.Resources.rBtn_NeeS;
            this.rBtn_NeeS.LargeImage = global::eCTDViewer4.Properties.Resources.rBtn_NeeS;
            this.rBtn_NeeS.Name = "rBtn_NeeS";
            this.rBtn_NeeS.SmallImage = ((System.Drawing.Image)(resources.GetObject("rBtn_NeeS.SmallImage")));
            this.rBtn_NeeS.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            this.rBtn_NeeS.Text = "&NeeS";
            this.rBtn_NeeS.MouseDown += new System.Windows.Forms.MouseEventHandler(this.rBtn_NeeS_MouseDown);
            // 
            // ribbonBtn
            // 
            this.ribbonBtn.AltKey = "";
            this.ribbonBtn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(232)))), ((int)(((byte)(232)))));
            this.ribbonBtn.CaptionBarVisible = false;
            this.ribbonBtn.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ribbonBtn.ForeColor = System.Drawing.Color.Black;
            this.ribbonBtn.Location = new System.Drawing.Point(0, 0);
            this.ribbonBtn.Minimized = false;
            this.ribbonBtn.Name = "ribbonBtn";
            // 
            // ribbonBtn.OrbDropDown
            // 
            this.ribbonBtn.OrbDropDown.BorderRoundness = 2;
            this.ribbonBtn.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbonBtn.OrbDropDown.Name = "";
            this.ribbonBtn.OrbDropDown.Size = new System.Drawing.Size(527, 204);
            this.ribbonBtn.OrbDropDown.TabIndex = 0;
        }
    }
}
