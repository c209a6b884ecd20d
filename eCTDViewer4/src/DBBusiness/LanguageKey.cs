/*
 * Defines constant strings that name entries in the viewer's language resources, so that captions,
 * menus, message boxes and log lines can fetch translated text by a fixed key instead of holding
 * the text themselves. Most values are dotted lower-case keys, and their first segment (str.,
 * msg., ectd., log.) groups them. A few values are bare property names, plain identifiers or whole
 * sentences. The class has no state and no methods, so there is no required order of use. Each
 * field is a C# const, so the compiler copies its value into every place that uses it.
 */
namespace eCTDViewer4.DBBusiness
{
	/// <summary>
	/// Multi-lingual constant key of ROSETTA eCTD Viewer Software.
	/// </summary>
	class LanguageKey
	{
		#region Key of Strings

		/// <summary>
		/// A key is matched as one whole string, and the dots only group it for readers. Renaming a
		/// constant leaves lookups unchanged. Editing a value means every language resource needs
		/// an entry under the new string, or no text is found for it.
		/// </summary>
		public const string STR_STF_FILES_ARE_DOWNLOADING = "str.stf.files.are.downloading";

		//File is deleted/is replaced/is suspended;
		public const string STR_OPEN_DELETED_DOCUMENT = "str.open.deleted.document";
		/// <summary>
		/// One key for each document state that can block a normal open: deleted, suspended and
		/// replaced. Each state has its own key, so each language can word the three cases
		/// differently.
		/// </summary>
		public const string STR_OPEN_SUSPENDED_DOCUMENT = "str.open.suspended.document";
		/// <summary>
		/// The value ends in .directly, so this is a separate entry from a plain replaced-document
		/// text and needs its own translation in every resource.
		/// </summary>
		public const string STR_OPEN_REPLACED_DOCUMENT_DIRECTLY = "str.open.replaced.document.directly";
		/// <summary>
		/// Refers to the application path that the viewer works from, as the value reads. Compare
		/// STR_PATH_NOT_FOUND and STR_PATH_NOT_EXIST, which are separate keys with their own
		/// wording.
		/// </summary>
		public const string STR_APPLICATION_PATH_NOT_EXIST = "str.application.path.not.exist";
		/// <summary>
		/// A key of its own for an orphaned file, kept apart from the deleted, suspended and
		/// replaced keys above.
		/// </summary>
		public const string STR_ORPHANED_FILE = "str.orphaned.file";

		/// <summary>
		/// Differs from MSG_NO_DOCUMENT_SELECTED further down. The two keys use different prefixes
		/// and are separate resource entries.
		/// </summary>
		public const string STR_NOTHING_SELECTED = "str.nothing.selected";

		/// <summary>
		/// Windows XP and IE 7/8
		/// </summary>
		public const string STR_XP_IE8 = "XP_IE8";

		/// <summary>
		/// This key sits in the string region, but its value carries the msg. prefix. The prefix
		/// comes from the value, not from the region the constant is placed in.
		/// </summary>
		public const string MSG_NO_REFERENCE_SAME_FILE = "msg.no.reference.same.file";

        public const string MSG_SUBJEC_MATTER_TURN_ON = "msg.subjec.matter.turn.on";
        #endregion

        #region Key of Control Properties

        /// <summary>
        /// The values in this region are single capitalised words with no dot prefix. Going by the
        /// region they sit in, they name a control property rather than a text, so they follow a
        /// different pattern from the dotted keys below.
        /// </summary>
        public const string CONTROL_CAPTION = "Caption";

		/// <summary>
		/// Same bare-word form as Caption. Do not give these values a str. or msg. prefix, because
		/// they follow a different naming pattern from the text keys.
		/// </summary>
		public const string CONTROL_HINT = "Hint";

		/// <summary>
		/// Text is one of the three single-word property values (Caption, Hint, Text) that this
		/// region defines.
		/// </summary>
		public const string CONTROL_TEXT = "Text";

		/// <summary>
		/// Property and Value are two bare words used with the value list editor, as the constant
		/// names indicate. Each is a separate constant.
		/// </summary>
		public const string CONTROL_VALUE_LIST_EDITOR_PROPERTY = "Property";

		public const string CONTROL_VALUE_LIST_EDITOR_VALUE = "Value";

		/// <summary>
		/// A plural bare word, in the same form as the other property values in this region.
		/// </summary>
		public const string CONTROL_LIST_STRINGS = "Strings";

		/// <summary>
		/// TitleCaptions in StingListEditor
		/// </summary>
		public const string CONTROL_VLE_TITLE_CAPTIONS = "TitleCaptions";

		#endregion

		#region Key of Dialog STRING_NAME


		/// <summary>
		/// The four application.* keys have no str. prefix, unlike the rest of this region. Search
		/// the resources for the value exactly as it is written.
		/// </summary>
		public const string STR_APPLICATION_TITLE = "application.title";

		/// <summary>
		/// Kept apart from STR_APPLICATION_TITLE, so the product name and the window title can
		/// differ in each language.
		/// </summary>
		public const string STR_APPLICATION_PRODUCT_NAME = "application.productname";

		/// <summary>
		/// Pairs with STR_APPLICATION_REGISTERED. The two states are separate keys, so each can be
		/// worded on its own.
		/// </summary>
		public const string STR_APPLICATION_UNREGISTERED = "application.unregistered";

		public const string STR_APPLICATION_REGISTERED = "application.registered";


		/// <summary>
		/// The value is str.enter.or.import, without the license and key words that the constant
		/// name has. Resource files list the entry under that shorter string.
		/// </summary>
		public const string STR_ENTER_LICENSE_KEY_OR_IMPORT = "str.enter.or.import";

		/// <summary>
		/// One of three sibling keys (licence key, serial number, e-mail address), each named for
		/// the single required field it refers to.
		/// </summary>
		public const string STR_LICENSE_KEY_REQUIRED = "str.license.key.required";

		public const string STR_SERIAL_NUMBER_REQUIRED = "str.serial.number.required";

		public const string STR_EMAIL_ADDR_REQUIRED = "str.email.addr.required";


		/// <summary>
		/// Not the same entry as the msg.chronology.report.* keys below. This str. key and those
		/// msg. keys are looked up independently.
		/// </summary>
		public const string STR_EXPORT_CHRONOLOGY_REPORT = "str.export.chronology.report";

		public const string STR_PATH_NOT_FOUND = "str.path.not.found";

		public const string STR_NO_SEARCH_RESULT = "str.no.search.result";

		/// <summary>
		/// A separate entry from STR_SELECT_VALID_LICENSE_FILE near the end of the class, even
		/// though both refer to licence files.
		/// </summary>
		public const string STR_INVALID_LICENSE_FILE = "str.invalid.license.file";


		/// <summary>
		/// For FrmSTFLeafInfoDetail Backword;
		/// </summary>
		public const string STR_BACK = "str.back";

		/// <summary>
		/// Counterpart of STR_BACK above. Both are plain str. keys with one word each.
		/// </summary>
		public const string STR_FORWARD = "str.forward";


		/// <summary>
		/// File Exists ...  
		/// </summary>
		public const string STR_FILE_EXISTS = "str.file.exists";


		/// <summary>
		/// For Supplement menu:
		/// </summary>
		public const string STR_VIEW_ALL_SECTIONS = "str.view.all.sections";

		/// <summary>
		/// Pairs with STR_VIEW_ALL_SECTIONS as the other choice of the same menu described above
		/// it.
		/// </summary>
		public const string STR_VIEW_THIS_SECTION_ONLY = "str.view.this.section.only";
		

		/// <summary>
		/// License Expired
		/// </summary>
		public const string STR_LESS_SIXTY_DAYS = "str.less.than.60days";

		/// <summary>
		/// The 60 is written into the key string itself (str.60days), as it is in
		/// str.less.than.60days above. It is not a parameter, and the key stays the same whatever
		/// text the resources hold for it.
		/// </summary>
		public const string STR_SIXTY_DAYS = "str.60days";

		/// <summary>
		/// STR_EXPIRED is the short entry and STR_EXPIRED_INFO the longer one. They are two keys,
		/// not one key with variants.
		/// </summary>
		public const string STR_EXPIRED = "str.expired";

		public const string STR_EXPIRED_INFO = "str.expired.info";



		public const string STR_BUILD = "str.build";

		/// <summary>
		/// Information, warning, confirm and error are four distinct keys, one for each kind of
		/// message named in their values.
		/// </summary>
		public const string STR_INFORMATION = "str.information";

		public const string STR_WARNING = "str.warning";

		public const string STR_CONFIRM = "str.confirm";

		public const string STR_ERROR = "str.error";

		public const string STR_VERIFYING = "str.verifying";

		/// <summary>
		/// The short single-word keys from here on are generic labels shared by many screens.
		/// Changing one of their values affects every screen that uses it.
		/// </summary>
		public const string STR_LOADING = "str.loading";
		public const string STR_FILES = "str.files";
		public const string STR_PAGES = "str.pages";
		public const string STR_ALL = "str.all";
		/// <summary>
		/// The value is str.na. The letters are used as they stand in the key.
		/// </summary>
		public const string STR_NA = "str.na";
		/// <summary>
		/// Three keys for the same word in different letter cases: standard, lower and upper.
		/// </summary>
		public const string STR_DELETE_STANDARD = "str.delete.standard";
		public const string STR_DELETE_LOWER = "str.delete.lower";
		/// <summary>
		/// The value str.delete.Upper contains a capital U, unlike its neighbours. Keep that letter
		/// exactly when adding the entry to a resource.
		/// </summary>
		public const string STR_DELETE_UPPER = "str.delete.Upper";

		/// <summary>
		/// Attribute and value form a name-and-value pair of keys, like
		/// CONTROL_VALUE_LIST_EDITOR_PROPERTY and CONTROL_VALUE_LIST_EDITOR_VALUE, but these are
		/// dotted text keys.
		/// </summary>
		public const string STR_ATTRIBUTE = "str.attribute";

		public const string STR_VALUE = "str.value";

		/// <summary>
		/// STR_SHOW and STR_HIDE are opposite single-word keys. STR_SHOW_PANE and STR_HIDE_PANE
		/// further down are separate, longer entries.
		/// </summary>
		public const string STR_SHOW = "str.show";

		public const string STR_HIDE = "str.hide";

		public const string STR_PROPERTY = "str.property";

		public const string STR_VIEW = "str.view";


		public const string STR_STUDY = "str.study";

		public const string STR_PREPARE_VERIFY = "str.prepare.veryfing";

		public const string STR_CS_VERIFICATION_IN_PROGRESS = "str.cs.veryfication.in.progress";

		/// <summary>
		/// Refers to downloading the TOC, as the value reads. It is a different key from
		/// STR_STF_FILES_ARE_DOWNLOADING at the top of the class.
		/// </summary>
		public const string STR_DOWNLOADING_TOC = "str.downloading.toc";

		public const string STR_EXPIRATION_DATE = "str.expiration.date";

		public const string STR_EXPORT_TRACKING_TABLE = "str.export.tracking.table";

		/// <summary>
		/// Checks that a filter's to-date does not come before its from-date, as the value reads.
		/// MSG_CREATTODATE_BEFORE_CREATFROMDATE and MSG_DUETODATE_BEFORE_DUEFROMDATE use the msg.
		/// prefix for the same kind of check.
		/// </summary>
		public const string STR_FILTERTODATE_BEFORE_FILTERFROMDATE = "str.filtertodate.before.filterfromdate";


		//-------------------tracking library--------
		public const string STR_PAGE_NUMBER_REQUIRED = "str.page.number.is.required";

		/// <summary>
		/// Kept apart from STR_PAGE_NUMBER_REQUIRED, so an empty page number and an invalid one get
		/// different texts.
		/// </summary>
		public const string STR_INPUT_VALID_PAGE_NUMBER = "str.input.valid.page.number";

		/// <summary>
		/// Task category, job description and status each have their own required-field key, one
		/// for each field.
		/// </summary>
		public const string STR_TASK_CATEGORY_REQUIRED = "str.task.category.required";

		public const string STR_JOB_DESC_REQUIRED = "str.job.desc.required";

		public const string STR_STATUS_REQUIRED = "str.status.required";

		/// <summary>
		/// The key carries no length, so any limit that the text mentions lives in the translated
		/// wording, not in this string.
		/// </summary>
		public const string STR_EXCEED_MAX_LENGTH = "str.exceed.max.length";

		public const string STR_NEW_TASK = "str.new.task";

		public const string STR_POST_BY = "str.post.by";

		public const string STR_IN_PAGE = "str.in.page";

		public const string STR_CAN_NOT_DELETE_CLOSED_TASK = "str.can.not.delete.closed.task";

		/// <summary>
		/// Each of these three values includes confirm (str.confirm.delete.selected.task), although
		/// the constant names leave that word out. Search the resources by the value.
		/// </summary>
		public const string STR_DELETE_SELECTED_TASK = "str.confirm.delete.selected.task";

		public const string STR_DELETE_SELECTED_NOTE = "str.confirm.delete.selected.note";

		public const string STR_DELETE_SELECTED_ITEMS = "str.confirm.delete.selected.items";


		/// <summary>
		/// The four str.show.* keys are parallel options: QC pending, documents with notes,
		/// documents with tasks, and my items.
		/// </summary>
		public const string STR_SHOW_QC_PENDING = "str.show.qc.pending";

		public const string STR_SHOW_DOC_WITH_NOTES = "str.show.doc.with.notes";

		public const string STR_SHOW_DOC_WITH_TASKS = "str.show.doc.with.tasks";

		public const string STR_SHOW_MY_ITEMS = "str.show.my.items";

		public const string STR_REVIEWED_NOTES = "str.reviewed.notes";


		public const string STR_DOCUMENT_LEVEL = "str.document.level";

		/// <summary>
		/// Used when an annotated object is null, as the value reads. It is a text key only and
		/// does not carry the object itself.
		/// </summary>
		public const string STR_ANNOTATED_OBJECT_NULL = "str.annotated.object.null";

		public const string STR_TURN_OFF_FILTER = "str.turn.off.filter";
		#endregion

		#region Key of Dialog STRING_NAME_1 (begin with "ectd.")

		/// <summary>
		/// For ECTD view;
		/// </summary>
		public const string ECTD_ECTD = "ectd.ectd";

		/// <summary>
		/// This and the later *_JP constants add a .jp suffix to a base key. Each one is a separate
		/// entry, not a language variant of the base key.
		/// </summary>
		public const string ECTD_ECTD_JP = "ectd.ectd.jp";


		public const string ECTD_SUBMISSION = "ectd.submission";

		/// <summary>
		/// ectd.sequence and ectd.sequence.number are two entries. The same holds for company and
		/// company.name, and for application and application.number.
		/// </summary>
		public const string ECTD_SEQUENCE = "ectd.sequence";

		public const string ECTD_SEQUENCE_NUMBER = "ectd.sequence.number";

		public const string ECTD_APPLICATION_NUMBER = "ectd.application.number";

		public const string ECTD_APPLICATION = "ectd.application";

		public const string ECTD_APPLICATION_TYPE = "ectd.application.type";

		public const string ECTD_COMPANY = "ectd.company";

		public const string ECTD_COMPANY_NAME = "ectd.company.name";

		public const string ECTD_APPLICANT = "ectd.applicant";


		/// <summary>
		/// For cross reference context menu;
		/// </summary>
		public const string ECTD_CURRENT = "ectd.current";

		/// <summary>
		/// Each view has three keys: a short word (ectd.current), a view caption
		/// (ectd.current.view), and an av. form (ectd.av.current.view).
		/// </summary>
		public const string ECTD_CURRENT_VIEW = "ectd.current.view";

		public const string ECTD_AV_CURRENT_VIEW = "ectd.av.current.view";

		public const string ECTD_CUMULATIVE = "ectd.cumulative";

		/// <summary>
		/// The cumulative counterpart of ectd.current.view. ECTD_AV_CUMULATIVE_VIEW below is its
		/// av. form.
		/// </summary>
		public const string ECTD_CUMULATIVE_VIEW = "ectd.cumulative.view";

		public const string ECTD_AV_CUMULATIVE_VIEW = "ectd.av.cumulative.view";

		public const string ECTD_FOLDER_VIEW = "ectd.folder.view";

		/// <summary>
		/// Folder view and study view each have a single key, with no av. or short-word form like
		/// the current and cumulative keys have.
		/// </summary>
		public const string ECTD_STUDY_VIEW = "ectd.study.view";


		/// <summary>
		/// For Export TOC;
		/// </summary>
		public const string ECTD_TOC = "ectd.toc";



		/// <summary>
		/// For History/Chronology View:
		/// </summary>
		public const string ECTD_ACTIVITY_VIEW = "ectd.activity.view";

		/// <summary>
		/// Implicit and explicit each have a bare key and a .mode key.
		/// MSG_SUBMISSION_HISTORY_IMPLICIT and MSG_SUBMISSION_HISTORY_EXPLICIT are msg. entries
		/// about the same pair.
		/// </summary>
		public const string ECTD_IMPLICIT = "ectd.implicit";

		public const string ECTD_EXPLICIT = "ectd.explicit";

		public const string ECTD_IMPLICIT_MODE = "ectd.implicit.mode";

		public const string ECTD_EXPLICIT_MODE = "ectd.explicit.mode";


		/// <summary>
		/// For Submission Info
		/// </summary>
		public const string ECTD_SUBM_INFO = "ectd.subm.info";

		public const string ECTD_SUBM_IDENTIFIER = "ectd.subm.identifier";

		/// <summary>
		/// ectd.subm.id and ectd.subm.identifier are two separate entries, so a short label and a
		/// long label can differ.
		/// </summary>
		public const string ECTD_SUBM_ID = "ectd.subm.id";

		public const string ECTD_DATA_TYPE = "ectd.data.type";

		public const string ECTD_SPONSOR = "ectd.sponsor";

		public const string ECTD_SUBM_TYPE = "ectd.subm.type";

		public const string ECTD_SUBM_DATE = "ectd.subm.date";

		public const string ECTD_LINK = "ectd.link";

		public const string ECTD_PRODUCT = "ectd.product";

		public const string ECTD_AGENCY = "ectd.agency";

		public const string ECTD_ATC = "ectd.atc";
		
		/// <summary>
		/// The operation keys name the lifecycle operation on a file. The status keys from
		/// ECTD_LIFECYCLE_STATUS_CURRENT on name a resulting state. ectd.lifecycle.operation.delete
		/// and ectd.lifecycle.status.deleted are different entries.
		/// </summary>
		public const string ECTD_LIFECYCLE_OPERATION_NEW = "ectd.lifecycle.operation.new";

		public const string ECTD_LIFECYCLE_OPERATION_APPEND = "ectd.lifecycle.operation.append";

		public const string ECTD_LIFECYCLE_OPERATION_REPLACE = "ectd.lifecycle.operation.replace";

		public const string ECTD_LIFECYCLE_OPERATION_DELETE = "ectd.lifecycle.operation.delete";

		public const string ECTD_LIFECYCLE_OPERATION_ACTIVE = "ectd.lifecycle.operation.active";

		public const string ECTD_LIFECYCLE_OPERATION_SUSPEND = "ectd.lifecycle.operation.suspend";

		/// <summary>
		/// The status keys are current, current.appended, replaced, deleted and suspended.
		/// current.appended is its own entry, separate from current.
		/// </summary>
		public const string ECTD_LIFECYCLE_STATUS_CURRENT = "ectd.lifecycle.status.current";

		public const string ECTD_LIFECYCLE_STATUS_CURRENT_APPENDED = "ectd.lifecycle.status.current.appended";

		public const string ECTD_LIFECYCLE_STATUS_REPLACED = "ectd.lifecycle.status.replaced";

		public const string ECTD_LIFECYCLE_STATUS_DELETED = "ectd.lifecycle.status.deleted";

		public const string ECTD_LIFECYCLE_STATUS_SUSPENDED = "ectd.lifecycle.status.suspended";

		/// <summary>
		/// The .jp counterparts of ECTD_PRODUCT, ECTD_COMPANY, ECTD_SUBM_DATE, ECTD_APPLICANT and
		/// ECTD_SPONSOR. Each pair needs both entries in every resource.
		/// </summary>
		public const string ECTD_PRODUCT_JP = "ectd.product.jp";

		public const string ECTD_COMPANY_JP = "ectd.company.jp";

		public const string ECTD_SUBM_DATE_JP = "ectd.subm.date.jp";

		public const string ECTD_APPLICANT_JP = "ectd.applicant.jp";

		public const string ECTD_SPONSOR_JP = "ectd.sponsor.jp";

		#endregion

		#region Key of Dialog STRING_NAME_2 (begin with "msg.")
		/// <summary>
		/// Project Settings
		/// </summary>
		public const string MSG_PROJECT_WARNING_FILENOTEXIST = "msg.project.warning.filenotexist";

		/// <summary>
		/// The value segment deleteoldphoenix is used as it stands. It also appears in the
		/// activation keys below.
		/// </summary>
		public const string MSG_PROJECT_CONFIRM_DELETEOLDPHOENIX = "msg.project.confirm.deleteoldphoenix";

		public const string MSG_PROJECT_WARNING_FILESNOTREMOVED = "msg.project.warning.filesnotremoved";


		/// <summary>
		/// Checksum Verify
		/// </summary>
		public const string MSG_CHECKSUM_VERIFIED_CAPTION = "msg.checksum.verified.caption";

		/// <summary>
		/// The caption has two forms: the plain verified caption and the .inprogress one.
		/// </summary>
		public const string MSG_CHECKSUM_VERIFIED_CAPTION_INPROGRESS = "msg.checksum.verified.caption.inprogress";

		public const string MSG_CHECKSUM_VERIFIED_CANCELED = "msg.checksum.verified.canceled";

		/// <summary>
		/// Completion has a long and a short key, so the two lengths of text can be chosen
		/// separately.
		/// </summary>
		public const string MSG_CHECKSUM_VERIFIED_COMPLETED_LONG = "msg.checksum.verified.completed.long";

		public const string MSG_CHECKSUM_VERIFIED_COMPLETED_SHORT = "msg.checksum.verified.completed.short";


		/// <summary>
		/// Submission Register
		/// </summary>
		public const string MSG_SUBMISSION_REGISTER_SELECT_ONE_SUBMISSION = "msg.submission.register.selectonesubmission";

		/// <summary>
		/// Submission Matrix
		/// </summary>
		public const string MSG_SUBMISSION_MATRIX_EXPORT_SUCC = "msg.submission.matrix.export.succ";

		/// <summary>
		/// Success and error for the submission matrix export are separate keys, following the same
		/// .succ and .error suffix pattern as the chronology report keys below.
		/// </summary>
		public const string MSG_SUBMISSION_MATRIX_EXPORT_ERROR = "msg.submission.matrix.export.error";

		public const string MSG_SUBMISSION_MATRIX_CAPTION = "msg.submission.matrix.caption";


		/// <summary>
		/// Chronology Report
		/// </summary>
		public const string MSG_CHRONOLOGY_REPORT_CAPTION = "msg.chronology.report.caption";

		/// <summary>
		/// The value segment missexcel is used as it stands, and it is a separate entry from the
		/// Excel export success and error keys.
		/// </summary>
		public const string MSG_CHRONOLOGY_REPORT_MISSEXCEL = "msg.chronology.report.missexcel";

		public const string MSG_CHRONOLOGY_REPORT_EXPORT_EXCEL_SUCC = "msg.chronology.report.export.excel.succ";

		public const string MSG_CHRONOLOGY_REPORT_EXPORT_EXCEL_ERROR = "msg.chronology.report.export.excel.error";

		/// <summary>
		/// HTML and text exports each have their own success key, named by format in the value.
		/// </summary>
		public const string MSG_CHRONOLOGY_REPORT_EXPORT_HTML_SUCC = "msg.chronology.report.export.html.succ";

		public const string MSG_CHRONOLOGY_REPORT_EXPORT_TXT_SUCC = "msg.chronology.report.export.txt.succ";


		/// <summary>
		/// Submission History
		/// </summary>
		public const string MSG_SUBMISSION_HISTORY_IMPLICIT = "msg.submission.history.implicit";

		public const string MSG_SUBMISSION_HISTORY_EXPLICIT = "msg.submission.history.explicit";


		/// <summary>
		/// The config keys share the msg.config. prefix. The three offline-file keys tell apart
		/// deleting an old config file, copying a doc file and deleting an old doc file.
		/// </summary>
		public const string MSG_CONFIG_SELECT_NEW_MYBRIEFCASE_FOLDER = "msg.config.select.new.mybriefcase.folder";

		public const string MSG_CONFIG_MUST_SELECT_LOCALHELP = "msg.config.must.select.localhelp";

		public const string MSG_CONFIG_DELETE_OLD_OFFLINE_CONFIGFILE_ERROR = "msg.config.delete.old.offline.configfile.error";

		public const string MSG_CONFIG_COPY_OFFLINE_DOCFILE_ERROR = "msg.config.copy.offline.docfile.error";

		public const string MSG_CONFIG_DELETE_OLD_OFFLINE_DOCFILE_ERROR = "msg.config.delete.old.offline.docfile.error";


		/// <summary>
		/// The activation keys share msg.activate. and cover input checks, the licence agreement,
		/// and the resulting activation states.
		/// </summary>
		public const string MSG_ACTIVATE_INPUT_AUTH_NUMBER = "msg.activate.input.auth.number";

		public const string MSG_ACTIVATE_INPUT_VALID_KEY = "msg.activate.input.valid.key";

		/// <summary>
		/// The value is msg.activate.input.internet.off, with an input segment that the constant
		/// name does not have.
		/// </summary>
		public const string MSG_ACTIVATE_INTERNET_OFF = "msg.activate.input.internet.off";

		public const string MSG_ACTIVATE_AGREE_LICENSE = "msg.activate.agree.license";

		public const string MSG_ACTIVATE_PHOENIX_ACTIVATED = "msg.activate.phoenix.activated";

		public const string MSG_ACTIVATE_PHOENIX_NOT_ACTIVATED = "msg.activate.phoenix.not.activated";

		public const string MSG_ACTIVATE_PHOENIX_INVALID_ENTRY = "msg.activate.phoenix.invalid.entry";

		/// <summary>
		/// Separate from the activated, not activated and invalid entry keys above, so this case
		/// gets its own wording.
		/// </summary>
		public const string MSG_ACTIVATE_PHOENIX_ALREADY_INUSE = "msg.activate.phoenix.already.inuse";


		/// <summary>
		/// The search thread keys cover a caption and three run states: stopped, completed and
		/// running.
		/// </summary>
		public const string MSG_SEARCHTHREAD_SEARCHRESULT_CAPTION = "msg.searchthread.searchresult.caption";

		public const string MSG_SEARCHTHREAD_SEARCH_STOPPED = "msg.searchthread.search.stopped";

		public const string MSG_SEARCHTHREAD_SEARCH_COMPLETED = "msg.searchthread.search.completed";

		public const string MSG_SEARCHTHREAD_SEARCH_RUNNING = "msg.searchthread.search.running";

		public const string MSG_SEARCHUNIT_PDFSEARCH_ERROR = "msg.searchunit.pdfsearch.error";

		/// <summary>
		/// Each must.choose key names the single search setting left unset: module, submission,
		/// submission type, category, file tag or clinical option.
		/// </summary>
		public const string MSG_SEARCHUNIT_INPUT_SEARCHSTRING = "msg.searchunit.input.searchstring";

		public const string MSG_SEARCHUNIT_MUST_CHOOSE_MODULE = "msg.searchunit.must.choose.module";

		public const string MSG_SEARCHUNIT_MUST_CHOOSE_SUBMISSION = "msg.searchunit.must.choose.submission";

		public const string MSG_SEARCHUNIT_MUST_CHOOSE_SUBMISSIONTYPE = "msg.searchunit.must.choose.submissiontype";

		public const string MSG_SEARCHUNIT_PREPARING_SEARCH = "msg.searchunit.preparing.search";

		public const string MSG_SEARCHUNIT_MUST_CHOOSE_CATEGORY = "msg.searchunit.must.choose.category";

		public const string MSG_SEARCHUNIT_MUST_CHOOSE_FILETAG = "msg.searchunit.must.choose.filetag";

		public const string MSG_SEARCHUNIT_TOC_SEARCH = "msg.searchunit.toc.search";

		public const string MSG_SEARCHUNIT_STUDY_SEARCH = "msg.searchunit.study.search";

		public const string MSG_SEARCHUNIT_BUILDING_STUDY_VIEW = "msg.searchunit.building.study.view";

		/// <summary>
		/// This value uses the str. prefix although it sits among the msg.searchunit. keys. Its
		/// place in the file does not change its value.
		/// </summary>
		public const string STR_SEARCH_NODE_EXTENSION = "str.search.node.extension";

		public const string MSG_SEARCHUNIT_MUST_CHOOSE_CLINICAL_OPTION = "msg.searchunit.must.choose.clinical.option";

		public const string MSG_MAINUNIT_STF_DOWNLOAD_FINISHED = "msg.mainunit.stf.download.finished";

		/// <summary>
		/// The value reads stf.unavailable, which is the string the resources must hold.
		/// </summary>
		public const string MSG_MAINUNIT_STF_UNABAILABLE = "msg.mainunit.stf.unavailable";

		public const string MSG_MAINUNIT_CIRCULAR_RELATIONSHIP = "msg.mainunit.circular.relationship";

		public const string MSG_MAINUNIT_REMOVE_APPLICATIONS = "msg.mainunit.remove.applications";

		/// <summary>
		/// The hint is its own key next to MSG_MAINUNIT_REMOVE_APPLICATIONS, so the main message
		/// and its hint are translated separately.
		/// </summary>
		public const string MSG_MAINUNIT_REMOVE_APPLICATIONS_HINT = "msg.mainunit.remove.applications.hint";

		public const string MSG_MAINUNIT_CLOSE_OPENDED_DOCS = "msg.mainunit.close.opended.docs";

		public const string MSG_MAINUNIT_SELECT_APP_OR_SUBM_FOLDER = "msg.mainunit.select.app.or.subm.folder";

		/// <summary>
		/// The value is longer than the name suggests and ends in .all.regu.app. Match the
		/// resources to the value.
		/// </summary>
		public const string MSG_MAINUNIT_SELECT_FOLDER_CONTAINS_ALL = "msg.mainunit.select.folder.contains.all.regu.app";

		public const string MSG_MAINUNIT_SELECT_ANOTHER_FOLER = "msg.mainunit.select.another.foler";

		/// <summary>
		/// Filter on and filter off are two keys. Compare MSG_MAINUNIT_CHANGE_FILTER_SETTING and
		/// STR_TURN_OFF_FILTER, which are further separate entries.
		/// </summary>
		public const string MSG_MAINUNIT_FILTER_IS_ON = "msg.mainunit.filter.is.on";

		public const string MSG_MAINUNIT_FILTER_IS_OFF = "msg.mainunit.filter.is.off";

		public const string MSG_MAINUNIT_INIT_DATA = "msg.mainunit.init.data";

		public const string MSG_MAINUNIT_PROCESSING_DATA = "msg.mainunit.processing.data";

		/// <summary>
		/// Pin up and pin down are a pair of opposite keys.
		/// </summary>
		public const string MSG_MAINUNIT_PIN_UP = "msg.mainunit.pin.up";

		public const string MSG_MAINUNIT_PIN_DOWN = "msg.mainunit.pin.down";

		public const string MSG_MAINUNIT_CLEAR_MYBRIEFCASE = "msg.mainunit.clear.mybriefcase";

		public const string MSG_MAINUNIT_FILE_CANNOT_OPEN = "msg.mainunit.file.cannot.open";

		/// <summary>
		/// Failing to open a file has three keys: the message, the window title, and a timed-out
		/// form.
		/// </summary>
		public const string MSG_MAINUNIT_FILE_CANNOT_OPEN_WIN_TITLE = "msg.mainunit.file.cannot.open.window.title";

		public const string MSG_MAINUNIT_FILE_CANNOT_OPEN_TIMED_OUT = "msg.mainunit.file.cannot.open.timed.out";

		public const string MSG_MAINUNIT_FILE_OPEN_ZIP = "msg.mainunit.file.open.zip";

		public const string MSG_MAINUNIT_CLOSING_TABS = "msg.mainunit.closing.tabs";

		public const string MSG_MAINUNIT_LEAF_DOC_PROPERTIES = "msg.mainunit.leaf.doc.properties";

		public const string MSG_MAINUNIT_FILE_NOT_FOUND = "msg.mainunit.file.not.found";

		/// <summary>
		/// Five keys share the upper segment: title, sequence, status, path and size.
		/// </summary>
		public const string MSG_MAINUNIT_UPPER_TITLE = "msg.mainunit.upper.title";

		public const string MSG_MAINUNIT_UPPER_SEQUENCE = "msg.mainunit.upper.sequence";

		public const string MSG_MAINUNIT_UPPER_STATUS = "msg.mainunit.upper.status";

		public const string MSG_MAINUNIT_UPPER_PATH = "msg.mainunit.upper.path";

		public const string MSG_MAINUNIT_UPPER_SIZE = "msg.mainunit.upper.size";

		public const string MSG_MAINUNIT_PREPARING_FOR_FILTER = "msg.mainunit.preparing.for.filter";

		public const string MSG_MAINUNIT_DL_FILE_ERROR = "msg.mainunit.dl.file.error";

		public const string MSG_MAINUNIT_DL_FILE_TOLOGS_ERROR = "msg.mainunit.dl.file.tologs.error";

		/// <summary>
		/// The mi. keys (open, properties, chronology, the two view switches, subm info, save, save
		/// title and open in new window) each have their own entry.
		/// </summary>
		public const string MSG_MAINUNIT_MI_OPEN = "msg.mainunit.mi.open";

		public const string MSG_MAINUNIT_MI_PROPERTIES = "msg.mainunit.mi.properties";

		public const string MSG_MAINUNIT_MI_CHRONOLOGY = "msg.mainunit.mi.chronology";

		public const string MSG_MAINUNIT_MI_TO_CUMULATIVE_VIEW = "msg.mainunit.mi.to.cumulative.view";

		public const string MSG_MAINUNIT_MI_TO_CURRENT_VIEW = "msg.mainunit.mi.to.current.view";

		public const string MSG_MAINUNIT_MI_SUBM_INFO = "msg.mainunit.mi.subm.info";

		public const string MSG_MAINUNIT_MI_SAVE = "msg.mainunit.mi.save";

		public const string MSG_MAINUNIT_MI_SAVE_TITLE = "msg.mainunit.mi.save.title";

		public const string MSG_MAINUNIT_MI_OPEN_IN_NEW_WINDOW = "msg.mainunit.mi.open.in.new.window";

		/// <summary>
		/// Two separate keys for the submission matrix, ending in only.in.app and only.in.eu.
		/// </summary>
		public const string MSG_MAINUNIT_SUBM_MATRIX_ONLY_IN_APP = "msg.mainunit.subm.matrix.only.in.app";

		public const string MSG_MAINUNIT_SUBM_MATRIX_ONLY_IN_EU = "msg.mainunit.subm.matrix.only.in.eu";

		public const string MSG_MAINUNIT_NO_FILTER_SETTINGS_FILE = "msg.mainunit.no.filter.settings.file";

		/// <summary>
		/// Select and reselect sequence folder are separate entries from the keys about the
		/// selected sequence already existing or being in an incorrect region.
		/// </summary>
		public const string MSG_MAINUNIT_SELECT_SEQUENCE_FOLDER = "msg.mainunit.select.sequence.folder";

		public const string MSG_MAINUNIT_RESELECT_SEQUENCE_FOLDER = "msg.mainunit.reselect.sequence.folder";

		public const string MSG_MAINUNIT_SELECT_SEQUENCE_EXISTS = "msg.mainunit.select.sequence.exists";

		public const string MSG_MAINUNIT_SELECT_SEQUENCE_INCORRECT_REGION = "msg.mainunit.select.sequence.incorrect.region";

		public const string MSG_MAINUNIT_CONFIRM_CLEAR_SEARCHRESULT = "msg.mainunit.confirm.clear.searchresult";

		public const string MSG_MAINUNIT_CONFIRM_CLEAR_MYBRIEFCASE = "msg.mainunit.confirm.clear.mybriefcase";

		public const string MSG_MAINUNIT_BUILDING_STUDY_VIEW = "msg.mainunit.building.study.view";

		public const string MSG_MAINUNIT_AV_WINDOW_CLOSED = "msg.mainunit.av.window.closed";


		/// <summary>
		/// ectd.m1.title to ectd.m5.title sit in the msg. region but carry the ectd. prefix. There
		/// is one key for each of m1 to m5.
		/// </summary>
		public const string ECTD_M1_TITLE = "ectd.m1.title";

		public const string ECTD_M2_TITLE = "ectd.m2.title";

		public const string ECTD_M3_TITLE = "ectd.m3.title";

		public const string ECTD_M4_TITLE = "ectd.m4.title";

		public const string ECTD_M5_TITLE = "ectd.m5.title";

		/// <summary>
		/// Five verify-status keys: not verified, empty URL, file not found, successful and failed.
		/// Each outcome has its own entry.
		/// </summary>
		public const string MSG_MAINUNIT_VERIFY_STATUS_NOTVERIFIED = "msg.mainunit.verify.status.notverified";

		public const string MSG_MAINUNIT_VERIFY_STATUS_EMPTYURL = "msg.mainunit.verify.status.emptyurl";

		public const string MSG_MAINUNIT_VERIFY_STATUS_FILENOTFOUND = "msg.mainunit.verify.status.filenotfound";

		public const string MSG_MAINUNIT_VERIFY_STATUS_SUCCESSFUL = "msg.mainunit.verify.status.successful";

		public const string MSG_MAINUNIT_VERIFY_STATUS_FAILED = "msg.mainunit.verify.status.failed";

		public const string MSG_MAINUNIT_STUDY_PROPERTIES = "msg.mainunit.study.properties";

		public const string MSG_MAINUNIT_BUTTON_CLOSE_CAPTION = "msg.mainunit.button.close.caption";

		public const string MSG_MAINUNIT_JPHEADER_CAPTION = "msg.mainunit.jpheader.caption";


		public const string MSG_OPEN_EXPORTED_FILE = "msg.open.exported.file";

		/// <summary>
		/// One file-open key for each file type named in the value: xpt, docx, xlsx and pdf, plus
		/// the zip key above.
		/// </summary>
		public const string MSG_MAINUNIT_FILE_OPEN_XPT = "msg.mainunit.file.open.xpt";

		public const string MSG_MAINUNIT_EXPORT_TOC_WITH_CONTENTS = "msg.mainunit.export.toc.with.contents";

		public const string MSG_MAINUNIT_FILE_OPEN_DOCX = "msg.mainunit.file.open.docx";

		public const string MSG_MAINUNIT_FILE_OPEN_XLSX = "msg.mainunit.file.open.xlsx";

		public const string MSG_MAINUNIT_FILE_OPEN_PDF = "msg.mainunit.file.open.pdf";

		public const string MSG_MAINUNIT_CHANGE_FILTER_SETTING = "msg.mainunit.change.filter.setting";

		public const string MSG_BOOKMARK_EXISTS = "msg.bookmark.exists";

		public const string MSG_FAVORITES_EXISTS = "msg.favorites.exists";

		public const string MSG_NO_SUBMISSIONS_DIR = "msg.no.submissions.dir";

		public const string MSG_DEACTIVATED_PHOENIX = "msg.deactivated.phoenix";

		public const string MSG_MAINUNIT_FILE_OPENING = "msg.mainunit.file.opening";

		public const string MSG_MAINUNIT_FILE_OPEN_FOLDER_VIEW = "msg.mainunit.file.open.folder.view";

		/// <summary>
		/// The china license and china email keys are two separate msg.mainunit. entries.
		/// </summary>
		public const string MSG_MAINUNIT_CHINA_LICENSE = "msg.mainunit.china.license";

		public const string MSG_MAINUNIT_CHINA_EMAIL = "msg.mainunit.china.email";

		/// <summary>
		/// The msg.error. keys name the item each one refers to: server URL, root path, relative
		/// path and timestamp.
		/// </summary>
		public const string MSG_ERROR_SERVERURL = "msg.error.serverurl";

		public const string MSG_ERROR_ROOTPATH = "msg.error.rootpath";

		public const string MSG_ERROR_RELATIVEPATH = "msg.error.relativepath";

		public const string MSG_ERROR_TIMESTAMP = "msg.error.timestamp";

		/// <summary>
		/// Authorized and not authorized are two keys for the region check.
		/// </summary>
		public const string MSG_REGION_AUTHORIZED ="msg.region.authorized";

		public const string MSG_REGION_NOT_AUTHORIZED ="msg.region.not.authorized";
		public const string MSG_FORM_NODE_NOT_EXIST = "msg.form.node.not.exist";
		public const string MSG_COVER_LETTER_NODE_NOT_EXIST = "msg.coverletter.node.not.exist";

        /*----------------------------------LogController--------------------*/

        public const string STR_LOADING_PLEASE = "str.loading.please";

		/// <summary>
		/// The log. keys from here on sit among msg. keys. MSG_OPEN_INDEX_FAILED and
		/// MSG_OPEN_REGIONAL_FAILED sit between them with their own prefix.
		/// </summary>
		public const string LOG_OPEN_MAIN_BB_SUCC = "log.open.main.bb.succ";

		public const string LOG_INDEX_XML_NOT_EXIST = "log.index.xml.not.exist";

		public const string LOG_BB_URL = "log.bb.url";

		public const string LOG_OPEN_MAIN_BB_ERROR ="log.open.main.bb.error";

		public const string LOG_ERROR_RAISED = "log.error.raised";

		/// <summary>
		/// The value includes an .xml segment (msg.open.index.xml.failed) that the constant name
		/// leaves out.
		/// </summary>
		public const string MSG_OPEN_INDEX_FAILED ="msg.open.index.xml.failed";

		public const string LOG_M1_FILE_NAME = "log.m1.file.name";

		public const string LOG_REGIONAL_XML_NOT_EXIST = "log.regional.xml.not.exist";

		public const string LOG_OPEN_REGIONAL_BB_ERROR = "log.open.main.bb.error";

		public const string MSG_OPEN_REGIONAL_FAILED = "msg.open.regional.xml.failed";

		public const string LOG_PVO_RAISE_EXCEPTION = "log.pvovalue.raise.exception";

		public const string MSG_HOME_PAGE_NOT_EXISTS ="msg.home.page.not.exists";

		public const string MSG_NO_SEARCH_RESULTS ="msg.no.search.results";

		public const string STR_CROSS_REFERENCE = "str.cross.reference";

		public const string STR_CROSS_REFERENCES = "str.cross.references";

		public const string STR_METADATA = "str.metadata";
		public const string STR_ADMIN_INFO = "str.admin.info";

		public const string STR_ENVELOPE = "str.envelope";

		public const string STR_NONE = "str.none";

		public const string MSG_NO_DOCUMENT_SELECTED ="msg.no.document.selected";

		public const string MSG_CREATTODATE_BEFORE_CREATFROMDATE ="msg.createtodate.before.createfromdate";

		public const string MSG_DUETODATE_BEFORE_DUEFROMDATE ="msg.duetodate.before.duefromdate";

		/// <summary>
		/// Unlike the keys around it, this value is a title in plain words with spaces, not a
		/// dotted key.
		/// </summary>
		public const string ROSETTA_MESSAGE_TITLE ="ROSETTA eCTD Viewer";



		/// <summary>
		/// The two PDF link status keys are not exist and valid.
		/// </summary>
		public const string STR_PDFLINKS_STATUS_NOT_EXIST = "str.pdflinks.status.not.exist";	

		public const string STR_PDFLINKS_STATUS_VALID = "str.pdflinks.status.valid";	

		public const string STR_PDF_LINKS = "str.pdf.links";

		public const string STR_NO_HYPERLINK_IN_PDF = "str.no.hyperlink.in.pdf";	

		/// <summary>
		/// Three export keys: study list, promotional material list, and section to folder.
		/// </summary>
		public const string STR_EXPORT_STUDY_LIST = "str.export.study.list";	

		public const string STR_EXPORT_PROMOTIONAL_MATERIAL_LIST = "str.export.promotional.material.list";	

		public const string STR_EXPORT_SECTION_TO_FOLDER = "str.export.section.to.folder";
		#endregion


		#region key of DiscoverSavedSearch.cs

		/// <summary>
		/// The discover keys cover choosing a folder, an empty name, a duplicate path or name,
		/// nothing selected, and deleting a path.
		/// </summary>
		public const string MSG_DISCOVER_CHOOSEFOLDER = "msg.discover.choosefolder";
		public const string MSG_DISCOVER_NAME_NULL = "msg.discover.name.null";
		public const string MSG_DISCOVER_PATH_EXISTS = "msg.discover.path.exists";
		public const string MSG_DISCOVER_NAME_EXISTS = "msg.discover.name.exists";
		public const string MSG_DISCOVER_NOT_SELECT = "msg.discover.not.selected";
		public const string MSG_DISCOVER_DEL_PATH = "msg.discover.del.path";

		#endregion
		#region FrmOpenExchangePackage

		/// <summary>
		/// The contact keys use str.contact. followed by the field: type, person name, telecom,
		/// extension and group submission.
		/// </summary>
		public const string STR_CONTACT = "str.contact";
        public const string STR_CONTACT_TYPE = "str.contact.type";
        public const string STR_CONTACT_PERSON_NAME = "str.contact.person.name";
        public const string STR_CONTACT_TELECOM = "str.contact.telecom";
        public const string STR_CONTACT_EXTENSION = "str.contact.extension";
        public const string STR_CONTACT_GROUP_SUBMISSION = "str.contact.group.submission";

        #endregion

        #region DiscoverApplicationTree,  SubmUnitNextView

        public const string STR_SPLIT_MERGED_SECTIONS = "str.split.merged.sections";
		/// <summary>
		/// View no info and view no current info are separate keys, so the two cases can be worded
		/// differently.
		/// </summary>
		public const string STR_VIEW_NO_INFO = "str.view.no.info";
		public const string STR_VIEW_NO_CURRENT_INFO = "str.view.no.current.info";
		public const string STR_EXPORT_TOC_TITLE = "str.export.toc.title";

		#endregion

		#region ReviewView

		/// <summary>
		/// The review keys share str.review. Each names one product or application detail in its
		/// value.
		/// </summary>
		public const string STR_REVIEW = "str.review";
		public const string STR_REVIEW_PODUCT_CATEGORY = "str.review.product.category";
		public const string STR_REVIEW_MANUFACTURE_PRODUCT = "str.review.manufacture.product";
		public const string STR_REVIEW_MANUFACTURE_PRODUCT_FORM = "str.review.manufacture.product.form";
		public const string STR_REVIEW_INGREDIENT_SUBSTANCE = "str.review.ingredient.substance";
		public const string STR_REVIEW_DRUG_NAME = "str.review.drug.name";
		public const string STR_REVIEW_REGULATORY_STATUS = "str.review.regulatory.status";
		public const string STR_REVIEW_EFFECTIVE_TIME = "str.review.effective.time";
		public const string STR_REVIEW_APPLICANT = "str.review.applicant";
		public const string STR_REVIEW_INFORMATION_RECIPIENT = "str.review.information.recipient";
		public const string STR_REVIEW_RECIPIENT = "str.review.recipient";
		/// <summary>
		/// Uses the str. prefix without the review segment, unlike its neighbours in this region.
		/// </summary>
		public const string STR_NOT_VALID_APPLICATION = "str.not.valid.application";

		#endregion

		#region Search

		/// <summary>
		/// The search keys cover selecting a type, selecting a value, a missing keyword, a
		/// duplicate item and no item.
		/// </summary>
		public const string STR_SEARCH_SELECT_TYPE = "str.search.select.type";

		public const string STR_SEARCH_SELECT_VALUE = "str.search.select.value";

		public const string STR_SEARCH_NOT_KEYWORD = "str.search.not.keyword";

		public const string STR_SEARCH_SAME_ITEM = "str.search.same.item";

		public const string STR_SEARCH_NO_ITEM = "str.search.no.item";

		#endregion

		#region DiscoverTree

		public const string STR_OPEN_SUBMISSION_ERROR = "str.open.submission.error";
		public const string STR_REVIEW_STATUS = "str.review.status";

		#endregion

		#region Submission

		/// <summary>
		/// The submission detail keys in this region use the ectd. prefix. Singular and plural
		/// forms, such as national.num and national.nums or app.reference and app.references, are
		/// separate entries.
		/// </summary>
		public const string ECTD_SUBM_UNIT_TYPE = "ectd.subm.unit.type";
		public const string ECTD_RELATED_SEQ = "ectd.related.seq";
		public const string ECTD_SUBM_UNIT_DES = "ectd.subm.unit.des";
		public const string ECTD_CONTACTS = "ectd.contacts";
		public const string ECTD_CONTACT_STATUS = "ectd.contact.status";
		public const string ECTD_APP_REFERENCE = "ectd.app.reference";
		public const string ECTD_GROUP_SUBMISSIONS = "ectd.group.submissions";
		public const string ECTD_CONTACT_ADDR = "ectd.contact.addr";
		public const string ECTD_CONTACT_TELEPHONE = "ectd.contact.telephone";
		public const string ECTD_CONTACT_EMAIL = "ectd.contact.email";
		public const string ECTD_PROCEDURE_NUM = "ectd.procedure.num";
		public const string ECTD_PROCEDURE_TYPE = "ectd.procedure.type";
		public const string ECTD_NATIONAL_NUMS = "ectd.national.nums";
		public const string ECTD_NATIONAL_NUM = "ectd.national.num";
		public const string ECTD_SUBM_MODE = "ectd.subm.mode";
		public const string ECTD_SUBM_GROUP = "ectd.subm.group";
		public const string ECTD_NUMBER = "ectd.number";
		public const string ECTD_APP_REFERENCES = "ectd.app.references";
		public const string ECTD_APP_REFERENCE_REASON = "ectd.app.reference.reason";
		public const string ECTD_APPLICATION_DES = "ectd.application.description";
		public const string ECTD_CATEGORY_EVENT = "ectd.category.event";
		public const string ECTD_INITIAL_SUBMISSION_TYPE = "ectd.initial.submission.type";

		#endregion
		#region Annotation

		/// <summary>
		/// The value is a full English sentence, not a dotted key, so its wording is edited in this
		/// line.
		/// </summary>
		public const string RAACS_WORK_FAILED = "The ROSETTA Phoneinx riViewer is unable to connect to the Annotation Service at this time.The Annotation Server may be down or there are network issues. Annotations, including comments and tasks,associated with the submissions will not be displayed in ROSETTA Phoneinx riViewer.";

		#endregion

		#region MD5 Report

		/// <summary>
		/// The MD5 checksum report error key is separate from the msg.checksum.verified. keys
		/// above.
		/// </summary>
		public const string MSG_CHECKSUM_REPORT_ERROR = "msg.checksum.report.error";

		#endregion

		#region Language

		/// <summary>
		/// str.Yes, str.No and str.Cancel keep a capital first letter after the prefix. Keep that
		/// case exactly when adding resource entries.
		/// </summary>
		public const string STR_YES = "str.Yes";
		public const string STR_NO = "str.No";

		public const string STR_Cancel = "str.Cancel";

		#endregion

		#region Main Window

		public const string STR_RECENT = "str.recent";

		public const string STR_FAVORITES = "str.favorites";

		public const string STR_CLOSE = "str.close";

		public const string STR_HIDE_PANE = "str.hide.pane";

		public const string STR_SHOW_PANE = "str.show.pane";
		/// <summary>
		/// The value is str.ingredient.name, without the review segment that the constant name has.
		/// </summary>
		public const string STR_REVIEW_SUBSTANCE_NAME = "str.ingredient.name";
		
		public const string STR_PRINT_QUEUE_COUNT ="str.print.queue.count";

		/// <summary>
		/// Kept apart from STR_EXPIRATION_DATE and the expiry keys near the top of the class.
		/// </summary>
		public const string STR_LICENSE_EXPIRES ="str.license.expires";

		#endregion

		#region TOC Tree content panel
        /// <summary>
        /// Original and recent are a pair of button keys, distinct from STR_RECENT in the main
        /// window region.
        /// </summary>
        public const string STR_BTN_ORIGINAL = "str.btn.original";

        public const string STR_BTN_RECENT = "str.btn.recent";

        #endregion

        #region STF Module

        /// <summary>
        /// Three loading keys: loading information, parsing data and building the tree view.
        /// </summary>
        public const string STR_LOADING_INFORMATION = "str.loading.information";

        public const string STR_LOADING_PARSING_DATA = "str.loading.parsing.data";

        public const string STR_LOADING_TREEVIEW = "str.loading.treeview";

        public const string STR_EDIT_CATALOG = "str.edit.catalog";
        public const string STR_NO_REVISIONS = "str.no.revisions";
        public const string STR_NO_BOOKMARKS = "str.no.bookmarks";
        public const string STR_APP_LIST_TOOLTIP = "str.app.list.tooltip";
        public const string STR_PATH_NOT_EXIST = "str.path.not.exist";
        /// <summary>
        /// The value ends in .folder, and MSG_OPEN_EXPORTED_BACKBONE below is its counterpart for
        /// the exported backbone.
        /// </summary>
        public const string MSG_OPEN_EXPORTED_DOLDER = "msg.open.exported.folder";
        public const string MSG_OPEN_EXPORTED_BACKBONE = "msg.open.exported.backbone";

        public const string MSG_REMOVE_CATALOG = "msg.remove.catalog";
        public const string MSG_DELETE_CATALOG = "msg.delete.catalog";
        public const string MSG_SELECT_ANOTHER_FOLDER = "msg.select.another.folder";
        public const string MSG_CLEARUP_FW = "msg.clearup.fw";
        public const string MSG_LOG_REMIND = "msg.log.remind";
        /// <summary>
        /// The values msg.tagName.exists and msg.tagName.delete contain a capital N. Keep it
        /// exactly when adding resource entries.
        /// </summary>
        public const string MSG_TAGNAME_EXISTS = "msg.tagName.exists";
        public const string MSG_TAGNAME_DELETE = "msg.tagName.delete";
        public const string MSG_SHORTCUT_SUCCESSFULLY = "msg.shortcut.successfully";
        /// <summary>
        /// Unlike the dotted keys, these four values are plain identifiers in the style of a form
        /// name and control names, with no prefix or dots.
        /// </summary>
        public const string STUDYINFO_HEAD = "FrmSTFLeafInfoDetail";
        public const string STUDYINFO_TITLE = "lbStudyTitle";
        public const string STUDYINFO_CATEGORY = "gbCategory";
        public const string STUDYINFO_LIST = "lvStudyInfo";

        public const string STR_SEARCH_APP = "str.search.app";
        public const string STR_FIX_PDF = "str.fix.pdf";
        #endregion

        #region key of ContentSearch.cs

        public const string STR_SEARCH_NOT_FOUND = "str.search.not.found";

        #endregion

        #region STR_PS_INFO  Start Page License Info2014/08/07

        /// <summary>
        /// str.ps.Activated and str.ps.Expired contain capital letters after the prefix. Keep them
        /// as written.
        /// </summary>
        public const string STR_PS_ACTIVATED = "str.ps.Activated";
        public const string STR_PS_EXPIRED = "str.ps.Expired";

        #endregion

        #region  Release EOV initial subsystem installer STR_FREE_TRIAL 2014/10/26

        public const string STR_FREE_TRIAL = "str.free.trial";

        #endregion

        #region MSG_SAVE_VIEWED_DOC   Start Page Save Last [number] Documents Searched  2015/03/12

        /// <summary>
        /// The ribbon expand and minimise keys that follow are a pair of separate entries.
        /// </summary>
        public const string MSG_SAVE_VIEWED_DOC = "msg.save.viewed.doc";
        public const string STR_RIBBON_EXPAND = "str.ribbon.expand";
        public const string STR_RIBBON_MIN = "str.ribbon.min";

        /// <summary>
        /// Three time keys: day and hour, hour and minute, and minute alone. The key text does not
        /// say how a caller fills in the numbers.
        /// </summary>
        public const string  STR_TIME_DAY_HOUR="str.time.day.hour"; 
        public const string STR_TIME_HOUR_MINUTE="str.time.hour.minute";
        public const string STR_TIME_MINUTE="str.time.minute";

        #endregion

        #region General

        /// <summary>
        /// Differs from STR_INVALID_LICENSE_FILE. That key reports an invalid licence file, while
        /// this one asks for a valid licence file to be selected.
        /// </summary>
        public const string STR_SELECT_VALID_LICENSE_FILE = "str.select.valid.license.file";

        #endregion

        #region odm

        /// <summary>
        /// These three constants start with STR_, but their values start with msg. Search the
        /// resources by the msg. value.
        /// </summary>
        public const string STR_OPEN_LONG_XML = "msg.open.long.xml";
        public const string STR_ODC_NOT_REFERENCED = "msg.doc.not.referenced";
        /// <summary>
        /// The value is msg.doc.ref.select. Its constant name uses the ODC form as it stands.
        /// </summary>
        public const string STR_ODC_REF_SELECT = "msg.doc.ref.select";

        #endregion

    }
}
