namespace eCTDConvert.DBBusiness;
/*
 * Holds the submission-level data read from dossier XML: submission unit, submission and
 * application codes, regulatory context, applicants, contacts, documents and keyword definitions.
 * Code and code system pairs are combined into lookup keys through ECTDInfo.GetCombinationKey. The
 * region decides which fields feed application_key and GetStrApplicant. GetCompanyName reads the
 * first contact party's organization and falls back to the applicant text.
 */
using eCTDConvert.DBBusiness;
using eCTDConvert.DBCommon;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 记录XML中submission相关内容
/// </summary>
public class INFO_submission
{
    public string submissionUnit_id;

    public INFO_general reviewProcedure = new INFO_general();

    public INFO_general categoryEvent = new INFO_general();

    public INFO_general initialSubmissionType = new INFO_general();

    public string submissionUnit_code;

    public string submissionUnitType_key
    {
        get
        {
            return ECTDInfo.GetCombinationKey(submissionUnit_code, submissionUnit_codeSystem);
        }
    }

    public string submissionUnit_codeSystem;

    public string submissionUnit_title;

    public string submissionUnit_statusCode;

    public string sequenceNumber;

    public string submissionUnit_path;

    public List<INFO_envelope> list_envelope = new List<INFO_envelope>();

    public string regulatoryActivity_id
    {
        get
        {
            // Alias for submission_id; no separate regulatory activity id is stored.
            return submission_id;
        }
    }

    public string submission_id_extension;

    public string submission_id;

    public string submission_raSequence;

    public string submission_root_id;

    public string submission_key_type;

    public string submission_code;

    public string title;

    public string submission_codeSystem;

    public string submission_extension;

    public string review_id;

    public string review_statusCode;

    public string effectiveTime;

    public string submission_key
    {
        get
        {
            // Built as "submission_id-sequenceNumber", the same form as INFO_contextOfUse.key.
            return ECTDInfo.GetCombinationKey(submission_id, sequenceNumber);
        }
    }

    /// <summary>
    /// Defaults to true, so IsForwardCompatible is false until this flag is cleared.
    /// </summary>
    public bool isNotForwardCompatible = true;

    public DATA_metadata oldMetadata = new DATA_metadata();

    public bool IsForwardCompatible
    {
        get
        {
            return !isNotForwardCompatible;
        }
    }

    public INFO_general submissionMode = new INFO_general();

    public string submissionGroup;

    public bool isNotSubmitSequence = false;

    public string application_id;

    public string application_extension;
    public string application_key
    {
        get
        {
            // Japan uses the submission extension as the application key; all other regions use
            // the application extension.
            if(RegionType.IsJapan())
            {
                return submission_extension;
            }
            return application_extension;
        }
    }


    public string application_code;

    public string application_des  //EU用
    {
        get
        {
            return application_extension;
        }
    }

    public string application_codeSystem;

    public string applicationType_key
    {
        get
        {
            return ECTDInfo.GetCombinationKey(application_code, application_codeSystem);
        }
    }


    public INFO_manufacturedProduct manufacturedProduct = new INFO_manufacturedProduct();

    public string application_displayName;

    public List<INFO_general> applicant_s = new List<INFO_general>(); //US申请人

    #region 数据存储

    /// <summary>
    /// 读取Submission相关信息
    /// </summary>
    /// <returns></returns>
    public string submissionType_key
    {
        get
        {
            // Pairs submission_code, which submissionType_code returns, with the submission code
            // system.
            return ECTDInfo.GetCombinationKey(submissionType_code, submission_codeSystem);
        }
    }

    public string submissionType_code
    {
        get
        {
            return submission_code;
        }
    }

    public List<string> list_submissionType = new List<string>();

    /// <summary>
    /// 返回形式为ans|nda的subtype
    /// </summary>
    public string submissionTypeList_code
    {
        get
        {
            // Several types are joined with "|", e.g. "ans" and "nda" give "ans|nda"; with one
            // entry or none, submission_code is returned instead of the list.
            if (list_submissionType.Count > 1)
            {
                return string.Join("|", list_submissionType);
            }
            return submission_code;
        }
    }

    public INFO_general territory = new INFO_general();

    public INFO_general governingAuthority = new INFO_general();

    public INFO_general productCategory = new INFO_general();

    public INFO_general regulatoryStatus = new INFO_general();

    public INFO_general mode = new INFO_general();

    public string DUNSNumber = "";

    public List<INFO_applicationId> applicationId_s = new List<INFO_applicationId>();

    /// <summary>
    /// 把申请者名称拼串
    /// </summary>
    /// <returns></returns>
    public string GetStrApplicant()
    {
        string result = string.Empty;

        // Japan takes the first name in applicant_s, while other regions read the sponsor
        // organization's list. EU joins every name with ", ", e.g. "A, B, C", and other regions
        // keep only the first name. An empty list gives an empty string.
        if (RegionType.IsJapan())
        {
            if (applicant_s.Count > 0)
            {
                result = applicant_s[0].value;
            }
        }
        else
        {
            if (sponsorOrganization.applicant_s.Count > 0)
            {
                //EU 会有多个的情况
                if (ECTDSettings.region == "EU")
                {
                    for (int j = 0; j < sponsorOrganization.applicant_s.Count; j++)
                    {
                        result += sponsorOrganization.applicant_s[j].value;
                        if (j < sponsorOrganization.applicant_s.Count - 1)
                        {
                            result += ", ";
                        }
                    }
                }
                else
                {
                    result = sponsorOrganization.applicant_s[0].value;
                }
            }
        }
        return result;
    }

    public INFO_sponsorOrganization sponsorOrganization = new INFO_sponsorOrganization();

    public List<INFO_informationRecipient> informationRecipient_s = new List<INFO_informationRecipient>();

    public Dictionary<string, INFO_document> document_s = new Dictionary<string, INFO_document>();

    public List<INFO_keywordDefinition> keywordDefinition_s = new List<INFO_keywordDefinition>();

    public Dictionary<string, INFO_contactParty> contactParty_s = new Dictionary<string, INFO_contactParty>();

    public List<INFO_reference> appReference = new List<INFO_reference>();


    /// <summary>
    /// 返回第1个contactParty
    /// </summary>
    /// <returns></returns>
    public INFO_contactParty GetFirstContactParty()
    {
        INFO_contactParty info = new INFO_contactParty();
        if (contactParty_s.Count > 0)
        {
            // Takes the first entry in the dictionary's enumeration order; with no entries a new
            // empty contact party is returned, so the result is never null.
            info = contactParty_s[contactParty_s.First().Key];
        }
        return info;
    }

    public string GetCompanyName()
    {
        var company = GetFirstContactParty().representedOrganization;
        // Falls back to the applicant text when the first contact party has no organization, which
        // includes the empty party returned when there are no contacts.
        if (string.IsNullOrEmpty(company))
        {
            company = this.GetStrApplicant();
        }
        return company;
    }

    #endregion
}

/// <summary>
/// Holds envelope fields, with lists for the values that can repeat.
/// </summary>
public class INFO_envelope
{
    public string Country = "";
    public string SubmissionNumber = "";
    public string Agency = "";
    public List<string> list_INN = new List<string>();
    public List<string> list_InventedName = new List<string>();
    public List<string> list_TrackingNumber = new List<string>();

    public string RelatedSequence = "";
}
