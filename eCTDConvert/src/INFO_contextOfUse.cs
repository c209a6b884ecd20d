namespace eCTDConvert.DBBusiness;
/*
 * Records one context-of-use node from dossier XML: its section code, lifecycle state, keywords
 * and the attribute keywords shown in the tree views. Setter methods store single keywords (study,
 * PI document type, country, language, strength, product), and some of them fill in a default
 * attribute name. The matching Has properties test the stored keyword's code, and the Get
 * properties format it for display, often through AddParentheses. The study keyword is split into
 * an id and a title as soon as it is set, and InitPro clears keyword_code and list_InvalidKeyword
 * before they are rebuilt.
 */
using eCTDConvert.DBBusiness;
using eCTDConvert.DBCommon;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 记录XML中contextOfUse
/// </summary>
public class INFO_contextOfUse
{
    public string priorityNumber;
    public string priorityNumber_updateMode;
    public string sequenceNumber;
    public string submission_key;
    public string id;
    public string id_extension;
    public string code;
    public string codeSystem;
    public string path;
    public string specialSection;
    public string operationSequence;
    public string targetCode;
    public string bkTagName;
    public string regulatoryKey;
    public string originalText;  //ST与key对应
    public string versionNumber;
    public string statusCode;
    public List<string> submissionReference_id_s = new List<string>();  //存可用的submissionReference_id
    public List<string> relatedContextOfUse_s = new List<string>();
    public string documentReference_id;  //Module4生成HTML时用到
    public string documentReference_extension;   //online view Module4中实体pdf和HTML关系关系编辑需要用到
    public List<INFO_keyword> keyword_s = new List<INFO_keyword>();
    public List<INFO_UpdateInfo> list_updateKeywords = new List<INFO_UpdateInfo>();
    public string formType = string.Empty;
    public bool isSPLXml = false;
    public string negationInd;
    public string appendContextOfUse;
    public string crossKey;
    public string lifeCycleFirstKey;
    private const string siteIdFlag = "Site ID: ";
    public bool isLifeCycle = false;  //SequenceView中 同个key超过1个显示Revised Information
    public INFO_PromotionalMaterial promotionalMaterial = new INFO_PromotionalMaterial();
    /// <summary>
    /// A node counts as a region node when its code lacks "ich_"; this test is case-sensitive,
    /// unlike IsStudyCode.
    /// </summary>
    public bool IsRegion  //TOC View的Region节点
    {
        get
        {
            return !code.Contains("ich_");
        }
    }

    public string key
    {
        get
        {
            // Joins id and sequenceNumber as "id-sequenceNumber"; the key is empty when id is null
            // or empty.
            return ECTDInfo.GetCombinationKey(id, sequenceNumber);
        }
    }

    public bool IsNoSpecialAdd
    {
        get
        {
            return !isLifeCycle;
        }
    }

    public List<string> list_lifeCycleShowKey = new List<string>();  //记录各个Region的key

    public List<string> list_lifeCycleShowKey_Regulatory = new List<string>();  //记录各个Regulatory Activity的key

    public List<string> list_modifyId = new List<string>();  //记录修改的各个Regulatory Activity的ID

    public bool HasLifeCycleShowKey
    {
        get
        {
            return list_lifeCycleShowKey.Count > 0;
        }
    }

    public bool HasMoreLifeCycleShowKey
    {
        get
        {
            return list_lifeCycleShowKey.Count > 1;
        }
    }

    public LifecycleOperation lifecycleOperation = LifecycleOperation.Active;
    public LifecycleStatus lifecycleStatus = LifecycleStatus.NA;
    /// <summary>
    /// Current only when the status is Current or Appended and the operation is not Suspended; the
    /// default status NA makes a new object not current.
    /// </summary>
    public bool IsCurrent
    {
        get
        {
            return (lifecycleStatus == LifecycleStatus.Current
                || lifecycleStatus == LifecycleStatus.Appended)
                && lifecycleOperation != LifecycleOperation.Suspended;
        }
    }

    public string section_code
    {
        get
        {
            // A non-empty targetCode takes precedence over code, e.g. code "x" with targetCode "y"
            // gives "y".
            string str = hasTargetCode ? targetCode : code;
            return str;
        }
    }

    public bool hasTargetCode
    {
        get
        {
            return !string.IsNullOrEmpty(targetCode);
        }
    }

    /// <summary>
    /// 设置属性并存入
    /// </summary>
    public void SetSpecialKeyword(INFO_general general, bool canSetDisplayName, bool canShowInvalidKeyword)
    {
        // Builds a keyword whose code and code system fill both the keyword pair and the value
        // pair, so key and value_key come out equal. The display name is copied from general.value
        // only when canSetDisplayName is false; otherwise it stays empty. The keyword is appended
        // to keyword_s with no duplicate check.
        INFO_keyword keyword = new INFO_keyword();
        keyword.canShowInvalidKeyword = canShowInvalidKeyword;
        keyword.canSetDisplayName = canSetDisplayName;
        string code;
        keyword.value_code = code = general.code;
        keyword.code = code;
        string codeSystem;
        keyword.value_codeSystem = codeSystem = general.codeSystem;
        keyword.codeSystem = codeSystem;
        if (!canSetDisplayName)
        {
            string value;
            keyword.exact_displayName = value = general.value;
            keyword.displayName = value;
        }
        keyword_s.Add(keyword);
    }

    /// <summary>
    /// The default empty keyword makes hasStudyID_StudyTitle false until SetStudyID_StudyTitle
    /// stores a keyword with a non-empty code.
    /// </summary>
    private INFO_keyword studyID_StudyTitle = new INFO_keyword();

    public bool hasStudyID_StudyTitle
    {
        get
        {
            return studyID_StudyTitle.isValid;
        }
    }

    public void SetStudyID_StudyTitle(INFO_keyword keyword)
    {
        // The keyword is kept by reference, and studyId and studyTitle are derived from it at
        // once, so later changes to its displayName show up only after this setter runs again.
        studyID_StudyTitle = keyword;

        //转换studyID和studyTitle信息
        SetStudyInfo();
    }

    private string studyId = string.Empty;

    private string studyTitle = string.Empty;

    private void SetStudyInfo()
    {
        studyId = string.Empty;
        studyTitle = string.Empty;
        if (hasStudyID_StudyTitle)
        {
            studyTitle = studyID_StudyTitle.displayName;

            // Splits the display name at the first occurrence of the first separator in
            // ECTDInfo.StudySeparator that it contains. With "S01_$Oral toxicity" and separator
            // "_$", studyId becomes "S01" and studyTitle becomes "Oral toxicity". Without any
            // separator the whole display name stays as the title and studyId stays empty.
            for (int i = 0; i < ECTDInfo.StudySeparator.Length; i++)
            {
                string seprator = ECTDInfo.StudySeparator[i];
                if (studyTitle.Contains(seprator))
                {
                    int index = studyTitle.IndexOf(seprator);
                    if (index > -1)
                    {
                        studyId = studyTitle.Substring(0, index);
                        studyTitle = studyTitle.Substring(index + seprator.Length);
                    }

                    // Stops after the first matching separator, so a title holding the separator
                    // several times is split only once, at its first occurrence.
                    break;
                }
            }
        }
    }

    public string GetStudyIdAndStudyTitle()
    {
        if (!string.IsNullOrEmpty(studyId))
        {
            // Formats as "<id> title", e.g. "<S01> Oral toxicity"; with no id, only the title is
            // returned.
            return "<" + studyId + "> " + studyTitle;
        }

        return studyTitle;
    }

    public string GetStudyId
    {
        get
        {
            return studyId;
        }
    }

    public string GetStudyTitle
    {
        get
        {
            return studyTitle;
        }
    }

    public List<INFO_keyword> otherStudyPro = new List<INFO_keyword>();

    public string studyOrder = "9999";
    //表8 document Type
    public Dictionary<string, INFO_keyword> dic_documentType = new Dictionary<string, INFO_keyword>();

    public INFO_keyword DocumentType = new INFO_keyword();

    public bool HasDocumentType
    {
        get
        {
            return DocumentType.isValid;
        }
    }

    public INFO_keyword SiteID = new INFO_keyword();

    public bool HasBookmarkTag
    {
        get
        {
            return !string.IsNullOrEmpty(bkTagName);
        }
    }

    /// <summary>
    /// True only when more than one document type entry is stored.
    /// </summary>
    public bool HasMoreDocumentType
    {
        get
        {
            return dic_documentType.Count > 1;
        }
    }


    public bool HasSiteID
    {
        get
        {
            return SiteID.isValid;
        }
    }
    /// <summary>
    /// 客户要求op0011_SiteType_02_SiteName这种类型
    /// 加个编码
    /// </summary>
    public string GetSiteIDKeywordCode()
    {
        // Returns the keyword's value code rather than its code; the two are equal when the
        // keyword was built by SetSpecialKeyword.
        return SiteID.value_code;
    }

    public INFO_keyword PIDocType = new INFO_keyword();

    public bool HasPIDocType
    {
        get
        {
            return PIDocType.isValid;
        }
    }

    public void SetPIDocType(INFO_keyword keyword)
    {
        // Fills in a default attribute name only when the caller left it empty, and does so on the
        // passed object itself, which is then stored by reference.
        if (string.IsNullOrEmpty(keyword.attributeName))
        {
            keyword.attributeName = "PI Document Type";
        }
        PIDocType = keyword;
    }

    public INFO_keyword Country = new INFO_keyword();

    public void SetCountry(INFO_keyword keyword)
    {
        // Same defaulting as SetPIDocType, using "Country".
        if (string.IsNullOrEmpty(keyword.attributeName))
        {
            keyword.attributeName = "Country";
        }
        Country = keyword;
    }

    public bool HasCountry
    {
        get
        {
            return Country.isValid;
        }
    }

    public INFO_keyword Lauguage = new INFO_keyword();

    public void SetLauguage(INFO_keyword keyword)
    {
        if (string.IsNullOrEmpty(keyword.attributeName))
        {
            keyword.attributeName = "Lauguage";
        }
        Lauguage = keyword;
    }

    public bool HasLauguage
    {
        get
        {
            return Lauguage.isValid;
        }
    }

    private INFO_keyword Strength = new INFO_keyword();

    /// <summary>
    /// 设置Strength
    /// EU标准会用到，切换标准的时候注意一下
    /// </summary>
    public void SetStrength(INFO_keyword keyword)
    {
        // Unlike the other setters, this always overwrites the attribute name with "EU Strength",
        // and does so on the caller's object too.
        Strength = keyword;
        Strength.attributeName = "EU Strength";
    }

    public bool HasStrength
    {
        get
        {
            return Strength.isValid;
        }
    }

    public string GetShowStrength
    {
        get
        {
            // Empty when no strength display name is set; otherwise "10 mg", for example, becomes
            // "[10 mg] ".
            return AddParentheses(Strength.displayName);
        }
    }


    private INFO_keyword ManufacturedProduct = new INFO_keyword();

    /// <summary>
    /// 设置ManufacturedProduct
    /// </summary>
    public void SetManufacturedProduct(INFO_keyword keyword)
    {
        ManufacturedProduct = keyword;
    }

    public bool HasManufacturedProduct
    {
        get
        {
            return ManufacturedProduct.isValid;
        }
    }


    public string GetShowManufacturedProduct
    {
        get
        {
            return AddParentheses(ManufacturedProduct.displayName);
        }
    }

    public string setId = string.Empty;

    public INFO_informationRecipient primaryInformationRecipient = new INFO_informationRecipient();

    public bool HasTerritorialAuthority
    {
        get
        {
            // Authorities come from primaryInformationRecipient, which starts empty, so these
            // checks stay false until its list is filled.
            return primaryInformationRecipient.list_governingAuthority.Count > 0;
        }
    }

    public bool HasTerritory
    {
        get
        {
            return primaryInformationRecipient.territory.isValid;
        }
    }



    public bool HasMoreTerritorialAuthority
    {
        get
        {
            return primaryInformationRecipient.list_governingAuthority.Count > 1;
        }
    }

    public string TerritorialAuthorityTitle(INFO_general governingAuthority)
    {
        // Returns the given authority's value whenever the recipient has at least one authority,
        // without checking that governingAuthority is one of them; with an empty list the result
        // is an empty string.
        string title = string.Empty;
        if (HasTerritorialAuthority)
        {
            title = governingAuthority.value;
        }
        return title;
    }

    public string TerritoryTitle()
    {
        // Empty unless the territory has a non-empty code; in that case its value is returned.
        string title = string.Empty;
        if (HasTerritory)
        {
            title = primaryInformationRecipient.territory.value;
        }
        return title;
    }



    public Dictionary<string, INFO_keyword> dic_SectionAttr = new Dictionary<string, INFO_keyword>();

    #region 移动到Category专属

    public List<string> notSelectAttr = new List<string>();  //不显示的属性

    public void SetNotSelectAttr(List<string> attr)
    {
        // Clears first so that the list mirrors attr exactly, keeping the first occurrence of each
        // name and dropping duplicates.
        notSelectAttr.Clear();
        for (int j = 0; j < attr.Count; j++)
        {
            if (!notSelectAttr.Contains(attr[j]))
            {
                notSelectAttr.Add(attr[j]);
            }
        }
    }

    /// <summary>
    /// 返回有效的ContextOfUse.SectionAttr
    /// </summary>
    public Dictionary<string, INFO_keyword> GetValidSectionAttr()
    {
        // Keeps the entries whose attributeName is not in notSelectAttr, matched case-sensitively.
        // The result is a new dictionary holding the same keyword objects, and dic_SectionAttr
        // itself is left unchanged.
        Dictionary<string, INFO_keyword> dicTemp = new Dictionary<string, INFO_keyword>();
        foreach (KeyValuePair<string, INFO_keyword> item in dic_SectionAttr)
        {
            if (!notSelectAttr.Contains(item.Value.attributeName))
            {
                dicTemp.Add(item.Key, item.Value);
            }
        }
        return dicTemp;
    }

    public bool HasSectionAttr
    {
        get
        {
            return dic_SectionAttr.Count > 0;
        }
    }

    public bool IsStudyCode
    {
        get
        {
            // Case-insensitive match on "ich_4" or "ich_5" anywhere in code; a null or empty code
            // gives false.
            return CommonApi.ContainsString(code, "ich_4") || CommonApi.ContainsString(code, "ich_5");
        }
    }

    public void OrderSectionAttr()
    {
        if (HasSectionAttr)
        {
            //Attribute属性按照字典序
            this.dic_SectionAttr = this.dic_SectionAttr.OrderByDescending(r => r.Key).ToDictionary(r => r.Key, r => r.Value);
        }
    }

    #endregion

    #region 移动到SequenceView中用

    /// <summary>
    /// TOC View中用到的Row
    /// </summary>
    /// <param name="msg"></param>
    /// <returns></returns>
    public string AddParentheses(string msg)
    {
        // Wraps text in brackets followed by one space so that several results can be
        // concatenated; null or empty input yields an empty string.
        if (string.IsNullOrEmpty(msg))
        {
            return "";
        }
        return "[" + msg + "] ";
    }

    /// <summary>
    /// 返回无效的keywordList
    /// </summary>
    /// <returns></returns>
    public string GetInvalidKeywordStr(string treeViewName)
    {
        string str = "";
        // Only the TOC view lists invalid keywords; any other view name gives an empty string. Two
        // invalid keywords with exact names "A" and "B" give "[A] [B] ", and keywords without an
        // exact name add nothing.
        if (TreeViewName.IsTocView(treeViewName))
        {
            for (int i = 0; i < this.list_InvalidKeyword.Count; i++)
            {
                //拼串
                str += AddParentheses(this.list_InvalidKeyword[i].exact_displayName);
            }
        }
        return str;
    }

    #endregion

    public List<INFO_keyword> list_InvalidKeyword = new List<INFO_keyword>();

    public bool HasInvalidKeyword
    {
        get
        {
            return list_InvalidKeyword.Count > 0;
        }
    }
    private INFO_keyword groupInfo = new INFO_keyword();

    public bool HasGroup
    {
        get
        {
            return groupInfo.isValid;
        }
    }

    public string GetGroupKeywordCode()
    {
        // Returns the value code, not the code, of the group keyword.
        return groupInfo.value_code;
    }

    public string GroupTitle
    {
        get
        {
            return groupInfo.displayName;
        }
    }

    public string nodeExtensionTitle = "";

    public bool HasNodeExtension
    {
        get
        {
            return !string.IsNullOrEmpty(nodeExtensionTitle);
        }
    }
    /// <summary>
    /// key为keywordVersion的Key
    /// </summary>
    public Dictionary<string, int> keyword_code = new Dictionary<string, int>();

    /// <summary>
    /// 检查keyword是否相同
    /// </summary>
    /// <param name="otherCode"></param>
    /// <returns></returns>
    public bool CheckKeyword(Dictionary<string, int> otherCode)
    {
        // Equal means the same number of keys and, for each key, the same integer in otherCode;
        // with equal counts, finding every own key present rules out extra keys in otherCode.
        // {a:1,b:2} against {a:1,b:3} gives false, and two empty dictionaries are equal. The loop
        // keeps going after a mismatch, but the result does not change.
        bool bsame = true;
        if (keyword_code.Count != otherCode.Count)
        {
            bsame = false;
        }
        else
        {
            if (keyword_code.Count > 0)
            {
                foreach (KeyValuePair<string, int> item in keyword_code)
                {
                    if (otherCode.ContainsKey(item.Key))
                    {
                        if (otherCode[item.Key] != item.Value)
                        {
                            bsame = false;
                        }
                    }
                    else
                    {
                        bsame = false;
                    }
                }
            }
        }
        return bsame;
    }

    #region 初始化变量相关操作

    public void InitPro()
    {
        // Resets only the keyword counts and the invalid keyword list; keywords, section
        // attributes and study data stay as they are.
        keyword_code.Clear();
        list_InvalidKeyword.Clear();
    }

    #endregion
}
