/*
 * Holds one context-of-use record's attributes and turns them into tree grouping keys and display
 * titles. The key builders form a chain (section, territory, authority, PI document, study,
 * document type, site ID, group), each calling the previous one and appending a "#"-prefixed
 * segment when its attribute is valid. notSelectAttr decides which attributes become key segments,
 * so documents merge under one node, and which are shown instead as bracketed text in titles.
 * Lifecycle grouping follows related and appended links through the shared
 * ECTDInfo.all_contextOfUse map, and SetGroup may register the record in the shared
 * ECTDInfo.all_studyNodeExtension map.
 */
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.Linq;

namespace eCTDViewer4.DBBusiness
{
    public class INFO_contextOfUse
    {
        /// <summary>
        /// Combines id and sequenceNumber through ECTDInfo.GetCombinationKey on every read, so the
        /// key follows later changes to either field.
        /// </summary>
        public string key {get{ return ECTDInfo.GetCombinationKey(id, this.sequenceNumber); }}
        public string priorityNumber;
        public string priorityNumber_updateMode;
        public string sequenceNumber;
        public string submission_key;
        public string id;
        public string id_extension;
        public string appVersion;
        public string operation;
        public string modifiedFile;
        public string href;
        public string lang;
        public string code;
        public string codeSystem;
        public string path;
        public string specialSection;
        public string stf_path;
        public string targetCode;
        public string bkTagName;
        public string regulatoryKey;
        public string originalText;
        public string versionNumber;
        public string statusCode;
        public string documentReference_id;
        public string documentReference_extension;
        public string negationInd;
        public string appendContextOfUse;
        public List<string> submissionReference_id_s = new List<string>();
        public List<string> relatedContextOfUse_s = new List<string>();
        public Dictionary<string, string> dic_EAEU_INFO = new Dictionary<string, string>();
        public string formType = string.Empty;
        public ErrorReason errorReason;
        public bool isSPLXml = false;
        public bool isLifeCycle = false;
        public INFO_PromotionalMaterial promotionalMaterial = new INFO_PromotionalMaterial();
        public List<INFO_keyword> keyword_s = new List<INFO_keyword>();

        /// <summary>
        /// 查找文件刷新显示
        /// </summary>
        /// <param name="cou"></param>
        /// <param name="statusCode"></param>
        public void SetInfo(INFO_contextOfUse cou, string statusCode)
        {
            // A null cou leaves the record unchanged. Study keyword, codeSystem and promotional
            // material are copied only for an active statusCode, while keywords, code and formType
            // are always copied. Objects and lists are assigned by reference, so both records then
            // share the same keyword_s list. studyId and studyTitle keep their previous values
            // because SetStudyInfo is not called here.
            if (cou != null)
            {
                if (StatusCodeType.IsActive(statusCode))
                {
                    this.codeSystem = cou.codeSystem;
                    this.studyID_StudyTitle = cou.studyID_StudyTitle;
                    this.promotionalMaterial = cou.promotionalMaterial;
                }
                this.keyword_s = cou.keyword_s;
                this.code = cou.code;
                this.formType = cou.formType;
            }

        }
        public List<INFO_UpdateInfo> list_updateKeywords = new List<INFO_UpdateInfo>();
        /// <summary>
        /// True as soon as list_updateKeywords holds any entry.
        /// </summary>
        public bool IsUpdateKeyword { get { return list_updateKeywords.Count > 0; } }
        public List<string> list_lifeCycleShowKey = new List<string>();
        public List<string> list_lifeCycleShowKey_Regulatory = new List<string>();

        //保存modifyCodeS
        public List<string> list_modifyId = new List<string>();
        public LifecycleOperation lifecycleOperation = LifecycleOperation.Active;
        public LifecycleStatus lifecycleStatus = LifecycleStatus.NA;
        /// <summary>
        /// HasLifeCycleShowKey needs at least one entry in list_lifeCycleShowKey;
        /// HasMoreLifeCycleShowKey needs at least two.
        /// </summary>
        public bool HasLifeCycleShowKey { get { return this.list_lifeCycleShowKey.Count > 0; } }
        public bool HasMoreLifeCycleShowKey { get { return this.list_lifeCycleShowKey.Count > 1; } }
        public bool IsNoSpecialAdd { get { return !this.isLifeCycle; } }
        /// <summary>
        /// Current means status Current or Appended and operation not Suspended. For example,
        /// Appended with Active gives true, and Current with Suspended gives false.
        /// </summary>
        public bool IsCurrent { get { return (this.lifecycleStatus == LifecycleStatus.Current || this.lifecycleStatus == LifecycleStatus.Appended) && (this.lifecycleOperation != LifecycleOperation.Suspended); } }

        /// <summary>
        /// Tests code, not section_code, so a targetCode does not affect whether the record is
        /// treated as a study document.
        /// </summary>
        public bool IsStudyCode { get { return ECTDSettings.IsM5Code(this.code) || ECTDSettings.IsM4Code(this.code); } }
        //LifeCycle注册up、方法查找保存用到studyID、version
        private INFO_keyword studyID_StudyTitle = new INFO_keyword();
        /// <summary>
        /// Filled only by SetStudyInfo from the display name of studyID_StudyTitle.
        /// </summary>
        private string studyId = string.Empty, studyTitle = string.Empty;
        public Dictionary<string, INFO_keyword> otherStudyPro = new Dictionary<string, INFO_keyword>();

        //给studyGroup比大小
        public string studyOrder = "9999";
        /// <summary>
        /// Derived from section_code, so a non-empty targetCode wins over code.
        /// </summary>
        public string SectionNum { get { return ECTDInfo.GetSectionNum(this.section_code); } }

        /// <summary>
        /// Returns targetCode when it is non-empty and code otherwise. For example, code "X" with
        /// targetCode "" gives "X", and with targetCode "Y" gives "Y".
        /// </summary>
        public string section_code { get {string code = this.hasTargetCode? targetCode: this.code; return code; } }
        public bool hasTargetCode { get { return !string.IsNullOrEmpty(this.targetCode); } }


        /// <summary>
        /// Root of the key chain. The section code is taken as remapped by
        /// AnalyzeNodeTitle.GetMoveSectionCode for the tree view. When duplicate sections are
        /// allowed, each section attribute's dictionary key is appended. With an empty viewFlag,
        /// attributes whose attributeName is in notSelectAttr are left out, so records differing
        /// only in those merge into one node.
        /// </summary>
        public string GetSectionKey(string viewFlag,string treeviewName)
        {

            string key = this.section_code;
            key = DBBusiness.AnalyzeNodeTitle.GetMoveSectionCode(treeviewName, this.section_code);
            if (this.HasSectionAttr && ECTDSettings.CanShowDuplicateSections)
            {
                // Segments follow the dictionary's enumeration order; OrderSectionAttr rebuilds it
                // sorted by descending key so that equal attribute sets produce the same key.
                foreach (KeyValuePair<string, INFO_keyword> kv in this.dic_SectionAttr)
                {
                    if (!string.IsNullOrEmpty(viewFlag) || !notSelectAttr.Contains(kv.Value.attributeName))
                    {
                        key += "#" + kv.Key;
                    }
                }
            }
            // Example: viewFlag "V", section "S" and one included attribute keyed "k" give
            // "V-S#k"; with an empty viewFlag the result is "S#k".
            if (!string.IsNullOrEmpty(viewFlag)) { key = viewFlag + "-" + key; }
            return key;
        }

        public bool CanShowSpecialSection { get { return !string.IsNullOrEmpty(this.specialSection); } }

        public bool CanShowCross
        {
            get { return !string.IsNullOrEmpty(crossKey); }
        }

        /// <summary>
        /// CanShowCross is true only when crossKey is non-empty.
        /// </summary>
        public string crossKey;
        /// <summary>
        /// Read from the registered related record in GetLifeCycleKeyByRelated and preferred over
        /// walking the lifecycle links, so all members of one chain share a key.
        /// </summary>
        public string lifeCycleFirstKey;

        /// <summary>
        /// Builds a keyword from a general element, copying code and codeSystem into both the plain
        /// and value_ fields. The display name comes from general.value only when canSetDisplayName
        /// is false. The keyword is appended to keyword_s without a duplicate check.
        /// </summary>
        public void SetSpecialKeyword(INFO_general general, bool canSetDisplayName, bool canShowInvalidKeyword)
        {
            INFO_keyword keyword = new INFO_keyword();
            keyword.canShowInvalidKeyword = canShowInvalidKeyword; keyword.canSetDisplayName = canSetDisplayName;
            string value;
            keyword.code = keyword.value_code = value = general.code;
            keyword.codeSystem = keyword.value_codeSystem = value = general.codeSystem;
            if (!canSetDisplayName) { keyword.displayName = keyword.exact_displayName = value = general.value; }
            keyword_s.Add(keyword);
        }

        public bool hasStudyID_StudyTitle { get { return this.studyID_StudyTitle.isValid; } }
        /// <summary>
        /// True with either a valid study-title keyword or a group that SetGroup flagged as a study
        /// node extension.
        /// </summary>
        public bool hasStudyInfo { get { return hasStudyID_StudyTitle || this.HasStudyNodeExtension; } }

        /// <summary>
        /// Use this instead of assigning the field, so studyId and studyTitle are split again from
        /// the new display name.
        /// </summary>
        public void SetStudyID_StudyTitle(INFO_keyword keyword)
        {
            this.studyID_StudyTitle = keyword;
            this.SetStudyInfo();
        }

        public string GetStudyKeywordCode()
        {
            return studyID_StudyTitle.value_code;
        }

        public string GetStudyKey(string viewFlag,string treeviewName)
        {
            // Extends the PI document key with the study keyword's value_code, placing documents
            // of different studies under separate nodes.
            string key = this.GetPIDocumentKey(viewFlag, treeviewName);
            if (this.hasStudyID_StudyTitle)
            {
                key += "#" + this.studyID_StudyTitle.value_code;
            }
            return key;
        }

        /// <summary>
        /// Does nothing unless the study keyword is valid. It splits the display name at the first
        /// entry of ECTDInfo.StudySeparator that occurs in it, so the array order decides which
        /// separator wins. For example, if a separator were " - ", "S1 - Title" would give studyId
        /// "S1" and studyTitle "Title". With no separator present, studyTitle is the whole display
        /// name and studyId stays empty.
        /// </summary>
        private void SetStudyInfo()
        {
            this.studyId = string.Empty;
            this.studyTitle = string.Empty;
            if (this.hasStudyID_StudyTitle)
            {
                this.studyTitle = this.studyID_StudyTitle.displayName;
                for (int i = 0; i < ECTDInfo.StudySeparator.Length; i++)
                {
                    string separator = ECTDInfo.StudySeparator[i];
                    if (this.studyTitle.Contains(separator))
                    {
                        int index = this.studyTitle.IndexOf(separator);
                        // After Contains succeeded the index is never negative. The break stops
                        // the search at the first matching separator.
                        if (index > -1)
                        {
                            this.studyId = this.studyTitle.Substring(0, index);
                            this.studyTitle = this.studyTitle.Substring(index + separator.Length);
                        }
                        break;
                    }
                }
            }
        }
        public bool HasStudyNodeExtension = false;
        /// <summary>
        /// Returns "&lt;S1&gt; Title" when a study ID was split off and only the title otherwise.
        /// </summary>
        public string GetStudyIdAndStudyTitle()
        {
            if (!string.IsNullOrEmpty(this.studyId))
            {
                return "<" + this.studyId + "> " + this.studyTitle;
            }
            return this.studyTitle;
        }

        public string GetStudyId { get { return this.studyId; } }
        public string GetStudyTitle { get { return this.studyTitle; } }

        /// <summary>
        /// HasMoreDocumentType counts dic_documentType, while keys and titles built without an
        /// explicit docType use only the single DocumentType keyword.
        /// </summary>
        public Dictionary<string, INFO_keyword> dic_documentType = new Dictionary<string, INFO_keyword>();
        public INFO_keyword DocumentType = new INFO_keyword();
        public bool HasDocumentType { get { return this.DocumentType.isValid; } }
        public bool HasBookmarkTag { get { return !string.IsNullOrEmpty(this.bkTagName); } }
        public bool HasMoreDocumentType { get { return this.dic_documentType.Count > 1; } }

        public INFO_keyword SiteID = new INFO_keyword();
        public bool HasSiteID { get { return this.SiteID.isValid; } }

        /// <summary>
        /// Appends the DocumentType value_code to the study key when that keyword is valid.
        /// </summary>
        public string GetDocumentTypeKey(string viewFlag, string treeviewName)
        {
            string key = this.GetStudyKey(viewFlag, treeviewName);
            //续展申请对比增加DocumentType
            if (this.HasDocumentType)
            {
                key += "#" + this.DocumentType.value_code;
            }
            return key;
        }

        /// <summary>
        /// Same as the overload above, but keys the record under the docType the caller passes
        /// rather than this.DocumentType.
        /// </summary>
        public string GetDocumentTypeKey(string viewFlag,INFO_keyword docType, string treeviewName)
        {
            string key = this.GetStudyKey(viewFlag, treeviewName);
            if (docType.isValid)
            {
                key += "#" + docType.value_code;
            }
            return key;
        }

        public string DocumentTypeTitle(string treeViewName,ref bool isShowRed)
        {
            return DocumentTypeTitle(treeViewName, this.DocumentType,ref isShowRed);
        }

        /// <summary>
        /// When the display name carries the "ich_document_type_" prefix and the codeSystem
        /// contains "ForwardCompatible", isShowRed is set to true and the stripped name is
        /// title-cased; for example "ich_document_type_study report" becomes "Study Report".
        /// Otherwise isShowRed keeps the caller's value. TextInfo.ToTitleCase leaves words written
        /// entirely in capitals unchanged.
        /// </summary>
        public string DocumentTypeTitle(string treeViewName, INFO_keyword docType,ref bool isShowRed)
        {
            if (docType.displayName.Contains("ich_document_type_")&&docType.codeSystem.Contains("ForwardCompatible"))
            {isShowRed = true;
                string show = docType.displayName.Replace("ich_document_type_", "");
                return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(show);
            }
            return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(ECTDInfo.GetKeywordDisplayName(docType, treeViewName));
        }

        public string GetSiteIDKey(string viewFlag, string treeviewName)
        {
            // Appends the site keyword's value_code when that keyword is valid, after the
            // document-type segment.
            string key = this.GetDocumentTypeKey(viewFlag, treeviewName);
            if (this.HasSiteID)
            {
                key += "#" + this.SiteID.value_code;
            }
            return key;
        }

        public string GetSiteIDKeywordCode()
        {
            return SiteID.value_code;
        }

        public string SiteIDTitle(string treeViewName)
        {
            // Prefixes "Site ID: " to the display name that ECTDInfo resolves for the tree view.
            return siteIdFlag+ECTDInfo.GetKeywordDisplayName(this.SiteID, treeViewName);
        }
        private const string siteIdFlag = "Site ID: ";
        public INFO_keyword PIDocType = new INFO_keyword();
        public bool HasPIDocType { get { return this.PIDocType.isValid; } }

        /// <summary>
        /// Defaults an empty attributeName to "PI Document Type", the name matched against
        /// notSelectAttr. The caller's keyword object is changed in place.
        /// </summary>
        public void SetPIDocType(INFO_keyword keyword)
        {
            if (string.IsNullOrEmpty(keyword.attributeName)) { keyword.attributeName = "PI Document Type"; }
            this.PIDocType = keyword;
        }

        /// <summary>
        /// When duplicate sections are allowed, the PI document type, Country and Lauguage value
        /// codes are appended in that order. With an empty viewFlag, any of them whose attribute
        /// name is in notSelectAttr is skipped. Otherwise every record with a PI document type gets
        /// the fixed segment "#PIDOC", so all PI documents of a section merge regardless of type,
        /// country or language.
        /// </summary>
        public string GetPIDocumentKey(string viewFlag, string treeviewName)
        {
            string key = this.GetTerritorialAuthorityKey(viewFlag, treeviewName);
            if (ECTDSettings.CanShowDuplicateSections)
            {
                if (this.HasPIDocType && (!string.IsNullOrEmpty(viewFlag) || !notSelectAttr.Contains(this.PIDocType.GetAttributeName)))
                {
                    key += "#" + this.PIDocType.value_code;
                }
                if (this.HasCountry && (!string.IsNullOrEmpty(viewFlag) || !notSelectAttr.Contains(this.Country.GetAttributeName)))
                {
                    key += "#" + this.Country.value_code;
                }
                if (this.HasLauguage && (!string.IsNullOrEmpty(viewFlag) || !notSelectAttr.Contains(this.Lauguage.GetAttributeName)))
                {
                    key += "#" + this.Lauguage.value_code;
                }
            }
            else
            {
                if (this.HasPIDocType)
                {
                    key += "#PIDOC";
                }
            }
            return key;
        }

        /// <summary>
        /// Appends all three PI segments whenever they are valid, ignoring both the
        /// duplicate-section setting and notSelectAttr.
        /// </summary>
        public string GetPIDocumentKeyNoMerge(string viewFlag, string treeviewName)
        {
            string key = this.GetTerritorialAuthorityKey(viewFlag, treeviewName);
            if (this.HasPIDocType)
            {
                key += "#" + this.PIDocType.value_code;
            }
            if (this.HasCountry)
            {
                key += "#" + this.Country.value_code;
            }
            if (this.HasLauguage)
            {
                key += "#" + this.Lauguage.value_code;
            }
            return key;
        }

        /// <summary>
        /// Uses the territory code when valid. Otherwise Country.code is used, but only when
        /// HasShowCountry holds (a country without a PI document type), so a country on a PI
        /// document stays in the PI segment instead.
        /// </summary>
        public string GetTerritoryKey(string viewFlag, string treeViewName)
        {
            string key = this.GetSectionKey(viewFlag, treeViewName);
            if (this.HasTerritory)
            {
                key += "#" + this.primaryInformationRecipient.territory.code;
            }
            else if (this.HasShowCountry)
            {
                key += "#" + this.Country.code;
            }
            return key;
        }

        /// <summary>
        /// In section-attribute views, all valid PI document type, country and language names are
        /// listed. Otherwise, when duplicates are allowed, the TOC view omits those whose attribute
        /// is in notSelectAttr and other views list all of them. Trailing commas and spaces are
        /// trimmed, so "P, C, " becomes "P, C", and no valid attribute gives "".
        /// </summary>
        public string PIDocumentTitle(string treeViewName)
        {
            string strName = string.Empty;
            if (TreeViewName.IsSectionAttrView(treeViewName))
            {
                if (this.HasPIDocType)
                {
                    strName += ECTDInfo.GetKeywordDisplayName(this.PIDocType, treeViewName) + ", ";
                }
                if (this.HasCountry)
                {
                    strName += ECTDInfo.GetKeywordDisplayName(this.Country, treeViewName) + ", ";
                }
                if (this.HasLauguage)
                {

                    strName += ECTDInfo.GetKeywordDisplayName(this.Lauguage, treeViewName) + ",";
                }
            }
            else if (ECTDSettings.CanShowDuplicateSections)
            {
                if (this.HasPIDocType)
                {
                    if (!TreeViewName.IsTocView(treeViewName) || !notSelectAttr.Contains(this.PIDocType.attributeName))
                    {
                        strName += ECTDInfo.GetKeywordDisplayName(this.PIDocType, treeViewName) + ",";
                    }
                }
                if (this.HasCountry)
                {
                    if (!TreeViewName.IsTocView(treeViewName) || !notSelectAttr.Contains(this.Country.attributeName))
                    {
                        strName += ECTDInfo.GetKeywordDisplayName(this.Country, treeViewName) + ",";
                    }
                }
                if (this.HasLauguage)
                {
                    if (!TreeViewName.IsTocView(treeViewName) || !notSelectAttr.Contains(this.Lauguage.attributeName))
                    {
                        strName += " " + ECTDInfo.GetKeywordDisplayName(this.Lauguage, treeViewName) + ",";
                    }

                }

            }
            strName = strName.TrimEnd(new[] { ',', ' ' });
            return strName;
        }

        /// <summary>
        /// SetCountry and SetLauguage default an empty attributeName to "Country" and "Lauguage",
        /// the names compared with notSelectAttr.
        /// </summary>
        public INFO_keyword Country = new INFO_keyword(),
                        Lauguage = new INFO_keyword();
        public void SetCountry(INFO_keyword keyword)
        {
            if (string.IsNullOrEmpty(keyword.attributeName)) { keyword.attributeName = "Country"; }
            this.Country = keyword;
        }
        public bool HasCountry { get { return this.Country.isValid; } }

        public void SetLauguage(INFO_keyword keyword)
        {

            if (string.IsNullOrEmpty(keyword.attributeName)) { keyword.attributeName = "Lauguage"; }
            this.Lauguage = keyword;
        }
        public bool HasLauguage { get { return this.Lauguage.isValid; } }

        /// <summary>
        /// Neither keyword enters any key; they appear only through the bracketed GetShow getters.
        /// SetStrength always overwrites attributeName with "EU Strength".
        /// </summary>
        private INFO_keyword Strength = new INFO_keyword(),
                             ManufacturedProduct = new INFO_keyword();
        public void SetStrength(INFO_keyword keyword)
        {
            this.Strength = keyword;
            this.Strength.attributeName = "EU Strength";
        }
        public bool HasStrength { get { return this.Strength.isValid; } }
        /// <summary>
        /// For example, a display name "10 mg" gives "[10 mg] ", and an empty one gives "".
        /// </summary>
        public string GetShowStrength { get { return AddParentheses(this.Strength.displayName); } }
        public void SetManufacturedProduct(INFO_keyword keyword){ this.ManufacturedProduct = keyword; }
        public bool HasManufacturedProduct { get { return this.ManufacturedProduct.isValid; } }
        public string GetShowManufacturedProduct { get { return AddParentheses(this.ManufacturedProduct.displayName); } }

        /// <summary>
        /// Its territory and list_governingAuthority feed GetTerritoryKey and
        /// GetTerritorialAuthorityKey.
        /// </summary>
        public INFO_informationRecipient primaryInformationRecipient = new INFO_informationRecipient();
        public string setId = string.Empty;
        public bool HasTerritorialAuthority { get { return this.primaryInformationRecipient.list_governingAuthority.Count > 0; } }
        public bool HasTerritory { get { return this.primaryInformationRecipient.territory.isValid; } }
        public bool HasShowCountry { get { return HasCountry && !HasPIDocType; } }
        public bool HasMoreTerritorialAuthority { get { return this.primaryInformationRecipient.list_governingAuthority.Count > 1; } }
        /// <summary>
        /// Keys the record under the given authority code, which a caller can use for each entry
        /// when HasMoreTerritorialAuthority holds. An empty code adds no segment.
        /// </summary>
        public string GetTerritorialAuthorityKey(string viewFlag, string governingAuthority_code, string treeViewName)
        {
            string key = this.GetTerritoryKey(viewFlag, treeViewName);
            if (!string.IsNullOrEmpty(governingAuthority_code))
            {
                key += "#" + governingAuthority_code;
            }
            return key;
        }
        /// <summary>
        /// Appends only the first governing authority in the list.
        /// </summary>
        public string GetTerritorialAuthorityKey(string viewFlag, string treeViewName)
        {
            string key = this.GetTerritoryKey(viewFlag, treeViewName);
            if (this.HasTerritorialAuthority)
            {
                key += "#" + this.primaryInformationRecipient.list_governingAuthority.First().code;
            }
            return key;
        }

        /// <summary>
        /// Returns the given authority's value whenever this record has any authority; it does not
        /// check that the authority belongs to this record.
        /// </summary>
        public string TerritorialAuthorityTitle(INFO_general governingAuthority)
        {
            string strName = string.Empty;
            if (HasTerritorialAuthority)
            {
                strName = governingAuthority.value;
            }

            return strName;
        }
        /// <summary>
        /// Makes the same territory-or-country choice as GetTerritoryKey, so the title matches the
        /// node's key segment.
        /// </summary>
        public string TerritoryTitle()
        {
            string strName = string.Empty;
            if (HasTerritory)
            {
                strName = this.primaryInformationRecipient.territory.value;
            }
            else if(HasShowCountry)
            {
                strName = this.Country.displayName;
            }
            return strName;
        }
        //不在Section节点上显示的属性
        public List<string> notSelectAttr = new List<string>();
        /// <summary>
        /// Replaces the list with the distinct names in attr, in their first-seen order. A null
        /// attr throws on attr.Count.
        /// </summary>
        public void SetNotSelectAttr(List<string> attr)
        {
            notSelectAttr.Clear();
            for (int i = 0; i < attr.Count; i++)
            {
                if (!notSelectAttr.Contains(attr[i]))
                {
                    notSelectAttr.Add(attr[i]);
                }
            }

        }
        public Dictionary<string, INFO_keyword> dic_SectionAttr = new Dictionary<string, INFO_keyword>();
        /// <summary>
        /// Returns a new dictionary of the attributes not in notSelectAttr, which are the ones that
        /// become key segments under an empty viewFlag.
        /// </summary>
        public Dictionary<string,INFO_keyword> GetValidSectionAttr()
        {
            Dictionary<string,INFO_keyword> value=new Dictionary<string, INFO_keyword>();
            foreach (KeyValuePair<string, INFO_keyword> kv in dic_SectionAttr)
            {
                if (!notSelectAttr.Contains(kv.Value.attributeName))
                {
                    value.Add(kv.Key, kv.Value);
                }
            }
            return value;
        }
        /// <summary>
        /// Also true whenever ShowSectionInLogical is configured, even with an empty list.
        /// </summary>
        public bool HasNotSelectAttr { get { return ECTDSettings.configParam.ShowSectionInLogical||this.notSelectAttr.Count > 0; } }
        public bool HasSectionAttr { get { return this.dic_SectionAttr.Count > 0; } }

        public void OrderSectionAttr()
        {
            if (this.HasSectionAttr)
            {
                // Rebuilds the dictionary sorted by descending key; an empty dictionary is left as
                // it is.
                this.dic_SectionAttr = this.dic_SectionAttr.OrderByDescending(r => r.Key).ToDictionary(r => r.Key, r => r.Value);
            }
        }
        public string GetNotMergeSectionAttr(string treeViewName)
        {
            string str = "";
            foreach (KeyValuePair<string, INFO_keyword> kv in this.dic_SectionAttr)
            {
                // Concatenates the bracketed text of every section attribute that GetNotMergeAttr
                // chooses to show.
                str += this.GetNotMergeAttr(treeViewName, kv.Value);
            }
            return str;
        }

        public string GetNotMergeAttr(string treeViewName, INFO_keyword keyword)
        {
            // && binds tighter than ||. With ShowSectionInLogical on, every keyword is bracketed
            // in any view; otherwise only in the TOC view and only for attributes listed in
            // notSelectAttr.
            if (ECTDSettings.configParam.ShowSectionInLogical|| TreeViewName.IsTocView(treeViewName) && notSelectAttr.Contains(keyword.attributeName))
            {
                return AddParentheses(keyword.displayName);
            }
            return "";
        }
        /// <summary>
        /// Country is considered only alongside a valid PI document type, matching GetTerritoryKey,
        /// where a country without one belongs to the territory level. Lauguage is considered on
        /// its own.
        /// </summary>
        public string GetNotMergePIAttr(string treeViewName)
        {
            string str = "";
            if (this.PIDocType.isValid)
            {
                str += this.GetNotMergeAttr(treeViewName, this.PIDocType);
                if (this.Country.isValid)
                {
                    str += this.GetNotMergeAttr(treeViewName, this.Country);
                }
            }
            if (this.Lauguage.isValid)
            {
                str += this.GetNotMergeAttr(treeViewName, this.Lauguage);
            }
            return str;
        }

        public string AddParentheses(string msg)
        {
            if (string.IsNullOrEmpty(msg)) { return ""; }
            return "[" + msg + "] ";
        }

        /// <summary>
        /// Set only through SetGroup; an empty keyword means no group segment.
        /// </summary>
        private INFO_keyword groupInfo = new INFO_keyword();
        /// <summary>
        /// Only the TOC view shows these, as the concatenated bracketed exact display names of
        /// every invalid keyword.
        /// </summary>
        public string GetInvalidKeywordStr(string treeViewName)
        {
            string str = "";
            if (TreeViewName.IsTocView(treeViewName))
            {
                for (int i = 0; i < this.list_InvalidKeyword.Count; i++)
                {
                    str += this.AddParentheses(this.list_InvalidKeyword[i].exact_displayName);
                }
            }
            return str;
        }
        /// <summary>
        /// Cleared by InitPro together with keyword_code.
        /// </summary>
        public List<INFO_keyword> list_InvalidKeyword = new List<INFO_keyword>();
        public bool HasInvalidKeyword { get { return this.list_InvalidKeyword.Count > 0; } }

        public bool HasGroup { get { return this.groupInfo.isValid; } }

        /// <summary>
        /// For M4 or M5 study codes whose group value_code contains "fc_node_extension", or in
        /// regions RegionType.IsShowStudyNodeExtension selects, the record is flagged and
        /// registered in the shared all_studyNodeExtension map under its group key. The first
        /// record registered under a key is kept. The key is computed at this moment, so attributes
        /// set later are not part of it.
        /// </summary>
        public void SetGroup(INFO_keyword keyword)
        {
            this.groupInfo = keyword;
            if (IsStudyCode&&( this.groupInfo.value_code.Contains("fc_node_extension")||RegionType.IsShowStudyNodeExtension(ECTDSettings.region)))
            {
                this.HasStudyNodeExtension = true;
                if (!ECTDInfo.all_studyNodeExtension.ContainsKey(this.GetGroupKey("", "")))
                {
                    ECTDInfo.all_studyNodeExtension.Add(this.GetGroupKey("", ""), this);
                }
            }
        }
        public string GetGroupKeywordCode()
        {
            return groupInfo.value_code;
        }

        public string GroupTitle { get { return this.groupInfo.displayName; } }

        /// <summary>
        /// End of the key chain. A fully populated key reads section[#attrs]#territory#authority#PI
        /// segments#study#docType#site#group, and each segment is present only when its attribute
        /// is valid.
        /// </summary>
        public string GetGroupKey(string viewFlag, string treeviewName)
        {
            string key = this.GetSiteIDKey(viewFlag, treeviewName);
            if (this.HasGroup)
            {
                key += "#" + this.groupInfo.value_code;
            }
            return key;
        }

        public  string review_id = string.Empty;
        public  string review_status = "Not Reviewed";
        /// <summary>
        /// True only for a non-empty status other than the default "Not Reviewed".
        /// </summary>
        public bool ShowReviewStatus { get { return !string.IsNullOrEmpty(review_status) && review_status != "Not Reviewed"; } }
        /// <summary>
        /// True when no review_id has been assigned.
        /// </summary>
        public  bool GetReviewStatus{  get { return string.IsNullOrEmpty(review_id); }}
        /// <summary>
        /// key=关键字的code值
        /// value==0表示正常关键字；value==1表示蓝色关键字；value==2表示红色关键字
        /// </summary>
        public Dictionary<string, int> keyword_code = new Dictionary<string, int>();
        /// <summary>
        /// 比较关键字code信息相等
        /// </summary>
        /// <param name="otherCode"></param>
        /// <returns></returns>
        public bool CheckKeyword(Dictionary<string, int> otherCode)
        {
            // The maps are equal when their counts match and every key exists in otherCode with
            // the same value. The loop keeps running after a mismatch. Two empty maps compare
            // equal, and a null otherCode throws on Count.
            bool flag = true;
            if (this.keyword_code.Count != otherCode.Count)
            {
                flag = false;
            }
            else
            {
                if (this.keyword_code.Count > 0)
                {
                    foreach (KeyValuePair<string, int> kv in this.keyword_code)
                    {
                        if (otherCode.ContainsKey(kv.Key))
                        {
                            if (otherCode[kv.Key] != kv.Value)
                            {
                                flag = false;
                            }

                        }
                        else
                        {
                            flag = false;
                        }
                    }
                }
            }
            return flag;
        }
        /// <summary>
        /// Clears the maps read by CheckKeyword and GetInvalidKeywordStr, so keyword results from
        /// an earlier pass do not carry over.
        /// </summary>
        public void InitPro()
        {
            keyword_code.Clear();
            list_InvalidKeyword.Clear();
        }
        /// <summary>
        /// Starts from the related record's id. If that id differs from this.id and the keyword
        /// codes differ, this.id is returned so the records stay apart. Otherwise, when the related
        /// record is registered, its lifeCycleFirstKey is used if set. Failing that, the link it
        /// points to (first relatedContextOfUse, else appendContextOfUse) is followed.
        /// </summary>
        public string GetLifeCycleKeyByRelated(INFO_contextOfUse related_cou)
        {
            string returnKey = related_cou.id;
            try
            {
                if (related_cou.id != this.id)
                {
                    if (!this.CheckKeyword(related_cou.keyword_code))
                    {
                        returnKey = this.id;
                        return returnKey;
                    }
                }
                if (ECTDInfo.all_contextOfUse.ContainsKey(related_cou.id))
                {
                    if (!string.IsNullOrEmpty(ECTDInfo.all_contextOfUse[related_cou.id].lifeCycleFirstKey))
                    {//优先启继用lifeCycleFirstKey，保持一致
                        returnKey = ECTDInfo.all_contextOfUse[related_cou.id].lifeCycleFirstKey;
                    }
                    else
                    {
                        string key = related_cou.appendContextOfUse;
                        if (related_cou.relatedContextOfUse_s.Count > 0)
                        {
                            key = related_cou.relatedContextOfUse_s[0];
                        }
                        if (!string.IsNullOrEmpty(key) && ECTDInfo.all_contextOfUse.ContainsKey(key))
                        {
                            // Recurses only toward a later sequence. For example, related sequence
                            // "0001" and linked record "0003" give 1 < 3, so the walk continues;
                            // if the linked record is not later, the related id is kept.
                            if (CommonApi.GetIntParse(related_cou.sequenceNumber) < CommonApi.GetIntParse(ECTDInfo.all_contextOfUse[key].sequenceNumber))
                            {
                                // The recursive call compares this record with the linked record's
                                // keyword codes, so a keyword change anywhere along the chain ends
                                // the walk with this.id.
                                returnKey = GetLifeCycleKeyByRelated(ECTDInfo.all_contextOfUse[key]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and returnKey is returned as it stood when the exception
                // occurred.
                DBLog.WriteLog(DBLog.LogLevel.ERROR, "GetLifeCycleKeyByRelated error ", ex.ToString());
            }

            return returnKey;

        }
    }
}
