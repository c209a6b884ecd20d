/*
 * Holds the parsed data of one dossier submission as plain field bags, and derives display strings
 * from them. INFO_submission gathers the reviews, contact parties, documents, keyword definitions,
 * references and recipients that a loader fills in. Its properties turn these into keys, company
 * names, drug names and addresses. Many results branch on global settings (RegionType.IsJapan,
 * ECTDSettings.region, ECTDSettings.currentAppPath), so those must be set before the values are
 * read. Most keys pair a code with its code system through ECTDInfo.GetCombinationKey. Collections
 * start out empty, so getters such as review, GetFirstContactParty and first_governingAuthority
 * return a blank object, not null, when nothing was loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using eCTDViewer4.MelreBex;
using eCTDViewer4.DBCommon;
namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// One submission sequence with its application, sponsor, review, contacts and documents.
    /// Fields are assigned directly by the loader, and the properties only compute from whatever
    /// has been assigned.
    /// </summary>
    public class INFO_submission
    {
        public String submissionUnit_id;
        public String submissionUnit_code;
        public String submissionUnit_codeSystem;
        public String submissionUnit_title;
        public String submissionUnit_statusCode;
        public String sequenceNumber;
        public String submissionUnit_path;
        /// <summary>
        /// Starts as true, so IsForwardCompatible is false until the loader clears this flag.
        /// GetShowDrugName reads oldMetadata only when it is false.
        /// </summary>
        public bool isNotForwardCompatible = true;
        public string submission_id_extension,
            submission_id,
            submission_root_id,
            submission_key_type,
            submission_code, submission_codeSystem,
            title, submission_extension;

        /// <summary>
        /// Pairing code with code system keeps the same code under two different code systems as
        /// separate keys.
        /// </summary>
        public string submissionUnitType_key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(submissionUnit_code, submissionUnit_codeSystem);
            }
        }

        public string regulatoryActivity_id 
        { 
            get {
                return submission_id;
            }
        }

        public bool IsForwardCompatible
        {
            get
            {
                return !isNotForwardCompatible;
            }
        }

        /// <summary>
        /// Combines submission_id with sequenceNumber, so each sequence of one submission gets its
        /// own key.
        /// </summary>
        public string submission_key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(submission_id, sequenceNumber);
            }
        }
        /// <summary>
        /// Metadata in the older layout. GetShowDrugName reads its envelopes and metadata list when
        /// the submission is forward compatible.
        /// </summary>
        public DATA_metadata oldMetadata = new DATA_metadata();

        public string regionXml_path, regionXml_checksum;
        public Dictionary<string, INFO_stfChecksum> dic_stf_checksum = new Dictionary<string, INFO_stfChecksum>();
        public List<string> list_submission_number = new List<string>();
        public string submissionGroup;
        public INFO_general submissionMode = new INFO_general();
        public bool isNotSubmitSequence = false;
        public List<INFO_review> list_review = new List<INFO_review>();
        /// <summary>
        /// Picks the review to show. With no reviews it returns a new empty INFO_review, which is
        /// rebuilt on every call and never stored, so callers never get null but any edits to it
        /// are lost. With one review, that review is returned. With several, the first whose
        /// statusCode is exactly "active" (case-sensitive) is returned; if none matches, the first
        /// in the list is used.
        /// </summary>
        public INFO_review review
        {
            get
            {
                INFO_review info = new INFO_review();
                if (list_review.Count > 0)
                {
                    if (list_review.Count > 1)
                    {
                        INFO_review tmpInfo = list_review.FirstOrDefault(x => x.statusCode == "active");
                        info = tmpInfo ?? list_review[0];
                    }
                    else
                    {
                        info = list_review[0];
                    }
                }
                return info;
            }
        }

        /// <summary>
        /// Returns the party stored under the dictionary's first enumerated key, or a fresh empty
        /// party when contactParty_s has no entries.
        /// </summary>
        public INFO_contactParty GetFirstContactParty()
        {
            INFO_contactParty info = new INFO_contactParty();
            if (contactParty_s.Count > 0)
            {
                info = contactParty_s[contactParty_s.Keys.First()];
            }
            return info;
        }

        /// <summary>
        /// The company name is the first contact party's representedOrganization. When that is null
        /// or empty, the name falls back to the applicant string from GetStrApplicant.
        /// </summary>
        public string GetCompanyName()
        {
            string name = GetFirstContactParty().representedOrganization;
            if (String.IsNullOrEmpty(name))
            {
                name = GetStrApplicant();
            }
            return name;
        }

        /// <summary>
        /// In Japan the applicant is the first applicant of the chosen review, or empty. In region
        /// "EU" a non-empty sponsor extension is appended in parentheses, e.g. value "Org" and
        /// extension "123" give "Org (123)". Everywhere else sponsorOrganization_value is returned
        /// as is, which may be null.
        /// </summary>
        public string GetStrApplicant()
        {
            string name = string.Empty;
            if (RegionType.IsJapan())
            {
                name = review.GetStrApplicant();
            }
            else
            {
                if (ECTDSettings.region == "EU" && !String.IsNullOrEmpty(sponsorOrganization_extension))
                {
                    name = sponsorOrganization_value + " (" + sponsorOrganization_extension + ")";
                }
                else
                {
                    name = sponsorOrganization_value;
                }
            }
            return name;
        }

        public string application_id, application_extension, 
            application_code, application_codeSystem, 
            application_displayName;
        public string sponsorOrganization_id, sponsorOrganization_extension, sponsorOrganization_value;
        public string TGAEvaluationArea;

        /// <summary>
        /// Japan identifies the application by submission_extension; other regions use
        /// application_extension.
        /// </summary>
        public string application_key
        {
            get
            {
                if (RegionType.IsJapan())
                {
                    return submission_extension;
                }
                else
                {
                    return application_extension;
                }
               
            }
        }
        public string application_des
        {
            get
            {
                return application_extension;
            }
        }
        public string applicationType_key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(application_code, application_codeSystem);
            }
        }
        /// <summary>
        /// Pairs submission_code, reached through submissionType_code, with submission_codeSystem.
        /// </summary>
        public string submissionType_key
        {
            get
            {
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
        /// <summary>
        /// With two or more entries in list_submissionType, all of them are joined with "|", e.g.
        /// ["a","b"] gives "a|b". With one entry or none, submission_code is returned instead, so a
        /// single listed type is not used.
        /// </summary>
        public string submissionTypeList_code
        {
            get
            {
                if (list_submissionType.Count > 1)
                {
                    return String.Join("|", list_submissionType);
                }
                else return submission_code;
            }
        }

        /// <summary>
        /// Starts from the review's product name. When forward compatible, the region decides which
        /// old metadata fields are collected into fieldList, and
        /// CompatibilityViewApi.GetShowDragName then combines them with that name. CN and EAEU
        /// replace the name directly and leave fieldList empty. Regions with no case, and
        /// submissions that are not forward compatible, keep the product name.
        /// </summary>
        public string GetShowDrugName()
        {
            string drugName = review.manufacturedProduct.name;
            if (IsForwardCompatible)
            {
                List<List<string>> fieldList = new List<List<string>>();
                switch (ECTDSettings.region) {
                    case "EU":
                    case "GCC":
                    case "BA":
                        // EU, GCC and BA read from the first envelope's info, and only when at
                        // least one envelope exists. Otherwise fieldList stays empty and the
                        // product name is kept.
                        if (oldMetadata.dic_envelope.Count > 0)
                        {
                            DATA_envelope env = oldMetadata.dic_envelope.Values.First();
                            CompatibilityViewApi.AddMetadataList("INN", env.dic_info, fieldList);
                            CompatibilityViewApi.AddMetadataList("InventedName", env.dic_info, fieldList);
                        }
                        break;
                    case "JP":
                        CompatibilityViewApi.AddMetadataList("BrandName", oldMetadata.dic_metadataList, fieldList);
                        CompatibilityViewApi.AddMetadataList("GenericName", oldMetadata.dic_metadataList, fieldList);
                        break;
                    case "CH":
                    case "UA":
                    case "JO":
                    case "TW":
                        CompatibilityViewApi.AddMetadataList("INN", oldMetadata.dic_metadataList, fieldList);
                        CompatibilityViewApi.AddMetadataList("InventedName", oldMetadata.dic_metadataList, fieldList);
                        break;
                    case "AU":
                        CompatibilityViewApi.AddMetadataList("AAN", oldMetadata.dic_metadataList, fieldList);
                        CompatibilityViewApi.AddMetadataList("ProductName", oldMetadata.dic_metadataList, fieldList);
                        break;
                    case "ZA":
                    case "SG":
                        CompatibilityViewApi.AddMetadataList("INN", oldMetadata.dic_metadataList, fieldList);
                        CompatibilityViewApi.AddMetadataList("ProprietaryName", oldMetadata.dic_metadataList, fieldList);
                        break;
                    case "WA":
                        CompatibilityViewApi.AddMetadataList("ApplicationNumber", oldMetadata.dic_metadataList, fieldList);
                        CompatibilityViewApi.AddMetadataList("INN", oldMetadata.dic_metadataList, fieldList);
                        CompatibilityViewApi.AddMetadataList("ProprietaryName", oldMetadata.dic_metadataList, fieldList);
                        break;
                    case "CN":
                        // Builds the code-list text for the ProductType metadata, then a space,
                        // then the ProductNumber metadata.
                        drugName = ECTDInfo.GetCodeListByCode(oldMetadata.GetMetadata("ProductType")) + " " + oldMetadata.GetMetadata("ProductNumber");
                        break;
                    case "TH":
                        CompatibilityViewApi.AddMetadataList("INN", oldMetadata.dic_metadataList, fieldList);
                        CompatibilityViewApi.AddMetadataList("ProductName", oldMetadata.dic_metadataList, fieldList);
                        break;
                    case "EAEU":
                        drugName = oldMetadata.GetMetadata("UnifiedCountryCode");
                        break;
                }
                // Skipped when no metadata field was added, so the current drugName is returned
                // unchanged.
                if (fieldList.Count > 0) {
                    drugName = CompatibilityViewApi.GetShowDragName(drugName, fieldList);
                }
            }
            return drugName;
        }
        public Dictionary<string, INFO_document> document_s = new Dictionary<string, INFO_document>();
        public List<INFO_general> list_categoryEvent = new List<INFO_general>();
        public List<INFO_keywordDefinition> keywordDefinition_s = new List<INFO_keywordDefinition>();
        /// <summary>
        /// Contact parties keyed by string. GetFirstContactParty and GetCompanyName read only the
        /// first enumerated entry.
        /// </summary>
        public Dictionary<string,INFO_contactParty> contactParty_s = new Dictionary<string,INFO_contactParty>();
        public List<INFO_reference> appReference = new List<INFO_reference>();
        public INFO_general reviewProcedure = new INFO_general();
        /// <summary>
        /// Read by submissionTypeList_code, which joins the entries only when there are two or
        /// more.
        /// </summary>
        public List<string> list_submissionType = new List<string>();
        public List<string> list_sequenceType = new List<string>();
        public INFO_general categoryEventCode = new INFO_general();
        public INFO_general mode = new INFO_general();
        public bool isPrimaryApplication = false;
        public List<INFO_applicationId> applicationId_s = new List<INFO_applicationId>();
        public List<INFO_informationRecipient> informationRecipient_s = new List<INFO_informationRecipient>();
    }
    /// <summary>
    /// Title and checksum of one study tagging file, stored in INFO_submission.dic_stf_checksum.
    /// </summary>
    public class INFO_stfChecksum
    {
        public String id;
        public String title;
        public String checksum;
    }
    /// <summary>
    /// A recipient of the submission, with its territory and governing authorities.
    /// </summary>
    public class INFO_informationRecipient 
    {
        public String governingAuthority_id;
        public INFO_general territory = new INFO_general();
        public List<INFO_general> list_governingAuthority = new List<INFO_general>();
        /// <summary>
        /// Returns the first governing authority, or a new empty INFO_general when the list is
        /// empty, so callers can read code and value without a null check.
        /// </summary>
        public INFO_general first_governingAuthority
        {
            get
            {
                if (list_governingAuthority.Count > 0)
                {
                    return list_governingAuthority.First();
                }
                else return new INFO_general();
            }
        }
    }
    /// <summary>
    /// Sponsor identifier with its applicants, telecom entries and addresses.
    /// </summary>
    public class INFO_sponsorOrganization
    {
        public String id, extension;
        public List<INFO_general> applicant_s = new List<INFO_general>();
        public List<INFO_telecom> telecom_s = new List<INFO_telecom>();
        public List<INFO_addr> addr_s = new List<INFO_addr>();
    }
    public class INFO_addr
    {
        public String value;
        public String type;//CTY or AL.
        //AL: address
        //CTY: country
    }
    /// <summary>
    /// The product under review, identified by code and code system, with its assigning territories
    /// and ingredient substances.
    /// </summary>
    public class INFO_manufacturedProduct
    {
        public String id;
        public String code, codeSystem, displayName, name, language;
        public List<INFO_assigningTerritory> assigningTerritory_s = new List<INFO_assigningTerritory>();
        public string key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(code, codeSystem);
            } 
        }

        /// <summary>
        /// Japan shows the product's name; other regions show its displayName.
        /// </summary>
        public string GetShowName
        {
            get {
                if (RegionType.IsJapan())
                {
                    return name;
                }
                else
                {
                    return displayName;
                }
            }
        }
        public List<INFO_general> ingredientSubstance_s = new List<INFO_general>();
        
    }
    public class INFO_assigningTerritory
    {
        public String code, codeSystem, displayName, name, language;
        public string key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(code, codeSystem);
            }
        }
    }
    /// <summary>
    /// One review of the application: territory, authority, product category, regulatory status,
    /// product and applicants. INFO_submission.review chooses among several of them by statusCode.
    /// </summary>
    public class INFO_review
    {
        public INFO_general territory = new INFO_general();
        public INFO_general governingAuthority = new INFO_general();
        public INFO_general productCategory = new INFO_general();
        public INFO_general regulatoryStatus = new INFO_general();
        public INFO_manufacturedProduct manufacturedProduct = new INFO_manufacturedProduct();
        public String id;
        public String statusCode;
        public String effectiveTime;
        /// <summary>
        /// Returns the value of the first applicant, or an empty string when there are no
        /// applicants.
        /// </summary>
        public string GetStrApplicant()
        {
            string name = string.Empty;
            if (applicant_s.Count > 0)
            {
                name = applicant_s[0].value;
            }
            return name;
        }
        public List<INFO_general> applicant_s = new List<INFO_general>();
    }
    /// <summary>
    /// A generic code, code system and value triple. code and value start empty, so isValid and
    /// string use work before assignment; codeSystem starts null.
    /// </summary>
    public class INFO_general
    {
        public string code = string.Empty;
        public string codeSystem;
        public string value = string.Empty;
        public string key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(code, codeSystem);
            }
        }

        /// <summary>
        /// True only when a non-empty code has been set.
        /// </summary>
        public bool isValid
        {
            get
            {
                return code.Length > 0;
            }

        }
    }
    public class INFO_applicationId
    {
        public String id,
            extension,
            country,
            number;
    }
    /// <summary>
    /// A reference to another application, with the reason given for it.
    /// </summary>
    public class INFO_reference
    {
        public string classCode,
            moodCode,
            applicationReference_id,
            extension;

        public INFO_general reason = new INFO_general();

        /// <summary>
        /// Japan reports applicationReference_id as the reference number; other regions report
        /// extension.
        /// </summary>
        public string GetReferenceNumber
        {
            get
            {
                if (RegionType.IsJapan())
                {
                    return applicationReference_id;
                }
                else
                {
                    return extension;
                }
            }
        }
        
    }
    /// <summary>
    /// One document entry: identity, title, file reference, base path, integrity data, and any
    /// recorded title or language updates.
    /// </summary>
    public class INFO_document
    {
        public INFO_general commercialConfidential = new INFO_general();
        /// <summary>
        /// Compares integrityCheckAlgorithm to the exact, case-sensitive text "SHA256".
        /// </summary>
        public bool IsSHA256 {
            get {
                return integrityCheckAlgorithm == "SHA256";
            }
        }
        /// <summary>
        /// Every string starts empty rather than null, which the Length check in IsValid and the
        /// IsNullOrEmpty checks below rely on.
        /// </summary>
        public String sequenceNumber = "",
            submission_key = "",
            document_id = "",
            documtent_url = "",
            document_title = "",
            language = "",
            thumbnail = "",
            description = "",
            integrityCheckAlgorithm = "",
            mediaType = "",
            reference = "",
            charset = "",
            serverDocPath = "",
            serverAppPath = "",
            path = "",
            integrityCheck = "";
        const string crossFlag = "./";
        /// <summary>
        /// When a sequence number is given and title updates exist,
        /// ECTDUpdateApi.GetValueBySequence chooses the title from list_updateTitle for that
        /// sequence. Otherwise the current title is returned.
        /// </summary>
        public string GetTitleBySequence(string sequenceNumber)
        {
            if (!String.IsNullOrEmpty(sequenceNumber) && IsUpdateTitle)
            {
                return ECTDUpdateApi.GetValueBySequence(sequenceNumber, list_updateTitle);
            }
            return GetTitle;
        }
        /// <summary>
        /// An empty document_title falls back to reference, so a document without a title is shown
        /// by its file reference.
        /// </summary>
        public string GetTitle
        {
            get
            {
                if (String.IsNullOrEmpty(document_title))
                {
                    return reference;
                }
                return document_title;
            }
        }


        /// <summary>
        /// True only when both document_id and reference are empty.
        /// </summary>
        public bool IsIDReused
        {
            get
            {
                return String.IsNullOrEmpty(document_id) && String.IsNullOrEmpty(reference);
            }
        }
        /// <summary>
        /// Makes the full path relative to the current application folder, then strips every "../"
        /// from the result, e.g. "../0001/a.pdf" becomes "0001/a.pdf".
        /// </summary>
        public string GetRelativePath
        {
            get
            {
                string str = GetFullPath;
                str = eCTDViewer4.DBCommon.CommonApi.GetRelativePath(str, ECTDSettings.currentAppPath + "//");
                return str.Replace("../", "");
            }
        }
        public String updateMode = "",
            updateMode_language = "";
        /// <summary>
        /// The folder of path with a trailing backslash, e.g. "C:\d\0001\index.xml" gives
        /// "C:\d\0001\". A path that names a folder without a trailing separator loses its last
        /// segment.
        /// </summary>
        public string GetApplicationPath
        {
            get
            {
                return Path.GetDirectoryName(path) + "\\";
            }
        }

        /// <summary>
        /// Checks in order. A non-empty EAEUCachePath takes priority and is resolved by
        /// ForwardCompatible_EAEU. Otherwise path and reference are combined and normalized, e.g.
        /// "C:\d\0001\" and "m1/a.pdf" give "C:\d\0001\m1\a.pdf". If either one is empty the result
        /// is "". If Path throws, for example on invalid characters, the raw reference is returned.
        /// </summary>
        public string GetFullPath
        {
           get
            {
                try
                {
                    if (!String.IsNullOrEmpty(EAEUCachePath))
                    {
                        return ForwardCompatible_EAEU.GetEaeuCachePath(EAEUCachePath, reference);
                    }
                    if (!String.IsNullOrEmpty(path) && !String.IsNullOrEmpty(reference))
                    {
                        return Path.GetFullPath(Path.Combine(path, reference));
                    }
                    return "";
                } catch {
                    return reference;
                }
            }
        }
        /// <summary>
        /// Depends on document_id being non-null, which holds from its empty-string default unless
        /// it is reassigned.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return document_id.Length > 0;
            }
        }

        public bool IsUpdateTitle
        {
            get { return list_updateTitle.Count > 0; }
        }

        public bool IsUpdateLanguage
        {
            get { return list_updateLanguage.Count > 0; }
        }


        /// <summary>
        /// True when either a title update or a language update has been recorded.
        /// </summary>
        public bool IsUpdate
        {
            get { return IsUpdateTitle || IsUpdateLanguage; }
        }

        /// <summary>
        /// Reads list_updateTitle[0], so call it only when IsUpdateTitle is true. For example, the
        /// value "Old" gives "&lt; Formerly: Old... &gt;".
        /// </summary>
        public string GetUpdateTitleStr()
        {
            return "< Formerly: " + list_updateTitle[0].value + "... >";
        }

        public List<INFO_UpdateInfo> list_updateTitle = new List<INFO_UpdateInfo>(),
           list_updateLanguage = new List<INFO_UpdateInfo>();
        public string docType = "";
        /// <summary>
        /// When non-empty, this makes GetFullPath resolve through the EAEU cache instead of path
        /// plus reference.
        /// </summary>
        public string EAEUCachePath = "";

      
    }
    /// <summary>
    /// A keyword with its code, display name, value code pair and version status.
    /// </summary>
    public class INFO_keyword
    {
        public string code = string.Empty;
        public string displayName = string.Empty;
        public string typeCode;
        public string codeSystem;
        public bool isDefinition = false;
        public string exact_displayName,
            value_code,
            value_codeSystem,
            attributeName;
        public INFO_keywordVersion keywordVersion = new INFO_keywordVersion();
        public bool canShowInvalidKeyword = true;
        public bool canSetDisplayName = true;

        /// <summary>
        /// Title-cases attributeName using the current thread culture, e.g. "dosage form" gives
        /// "Dosage Form". ToTitleCase leaves words that are already all uppercase as they are. A
        /// null or empty name gives "".
        /// </summary>
        public string GetAttributeName
        {
            get {
                if (String.IsNullOrEmpty(attributeName))
                {
                    return "";
                }
                return System.Threading.Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(attributeName);
            }
        }
        public string value_key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(value_code, value_codeSystem);
            }
        }
        public string key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(code, codeSystem);
            }
        }
       

        public bool isValid
        {
            get
            {
                return code.Length > 0;
            }
        }
    }
    /// <summary>
    /// A keyword definition as declared in a sequence, with its validity, update mode and any
    /// recorded updates.
    /// </summary>
    public class INFO_keywordDefinition
    {
        public string path;
        public string statusCode;
        public string code;
        public string codeSystem;
        public string value_code,
            value_codeSystem;
        public string displayName;
        public string validTimeLow;
        public string updateMode;
        public string sequenceNumber;
        public string attributeName;
        public string keywordDefinition_key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(code, codeSystem);
            }
        }
        public string value_key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(value_code, value_codeSystem);
            }
        }

        public bool IsUpdate
        {
            get { return list_update.Count > 0; }
        }

        public List<INFO_UpdateInfo> list_update = new List<INFO_UpdateInfo>();
    }
    /// <summary>
    /// Version status of a keyword; IsValid is true only when status is non-empty.
    /// </summary>
    public class INFO_keywordVersion
    {
        public string status = string.Empty;
        public string operation;
        public string previousCode;
        public string currentCode;
        public string lastVersion;
        public string revisionHistory;
        public bool IsValid
        {
            get
            {
                return status.Length > 0;
            }
        }
    }
    /// <summary>
    /// A contact party with its person names, telecom entries and addresses, plus per-part update
    /// modes.
    /// </summary>
    public class INFO_contactParty
    {
        public string id;
        public string code, codeSystem;
        public string statusCode;
        public string updateMode;

        public string representedOrganization;
        public string updateMode_name;
        public string updateMode_telecom;
        public string updateMode_addr;
        public string updateMode_organizationName;

        public string contactParty_key
        {
            get
            {
                return ECTDInfo.GetCombinationKey(code, codeSystem);
            }
        }

        public List<INFO_contactPerson_name> contactPerson_name_s = new List<INFO_contactPerson_name>();
        public List<INFO_telecom> contactPerson_telecom_s = new List<INFO_telecom>();
        public List<INFO_addr> addr_s = new List<INFO_addr>();

        /// <summary>
        /// Sorts addr_s in place with AddressTypeComparer, which changes the stored order. It then
        /// joins the non-empty values: a CTY entry is followed by ", " and any other entry by a
        /// space. Trailing spaces and then trailing commas are trimmed. For example, AL "1 Main St"
        /// sorted before CTY "JP" gives "1 Main St JP". The type is uppercased before it is
        /// compared.
        /// </summary>
        public string GetAddr()
        {
            string address = string.Empty;
            if (addr_s.Count > 0)
            {
                TreeViewApi.AddressTypeComparer myComparer = new TreeViewApi.AddressTypeComparer();
                addr_s.Sort(myComparer);
                for (int i = 0; i < addr_s.Count; i++)
                {
                    if (!string.IsNullOrEmpty(addr_s[i].value))
                    {
                        if (addr_s[i].type.ToUpper().Equals("CTY"))
                        {
                            address += addr_s[i].value + ", ";
                        }
                        else
                        {
                            address += addr_s[i].value + " ";
                        }
                    }
                }
                address = address.TrimEnd(' ');
                address = address.TrimEnd(',');
            }
            return address;
        }

        /// <summary>
        /// Untyped parts go into the first part with no separator. GIV parts go into the first
        /// part, or into the second part when they have a qualifier, each followed by "·". FAM
        /// parts are collected last, and only their trailing "·" is trimmed. For example, GIV "G"
        /// and FAM "F" give "G·F". Parts with any other type are ignored.
        /// </summary>
        public string GetName()
        {
            string name = string.Empty;
            string firstName = "", lastName = "", fallback = "";
            for (int i = 0; i < contactPerson_name_s.Count; i++)
            {
                if (String.IsNullOrEmpty(contactPerson_name_s[i].type))
                {
                    firstName += contactPerson_name_s[i].value;
                }
                else
                {
                    if (contactPerson_name_s[i].type == "GIV")
                    {
                        if (!String.IsNullOrEmpty(contactPerson_name_s[i].qualifier))
                        {
                            lastName += contactPerson_name_s[i].value + "·";
                        }
                        else
                        {
                            firstName += contactPerson_name_s[i].value + "·";
                        }
                    }
                    if (contactPerson_name_s[i].type == "FAM")
                    {
                        fallback += contactPerson_name_s[i].value + "·";
                    }
                }
            }
            fallback = fallback.TrimEnd('·');
            name = firstName + lastName + fallback;
            return name;
        }
    }
    public class INFO_contactPerson_name
    {
        public string type;
        public string value;
        public string qualifier;
    }
    public class INFO_telecom
    {
        public string value, use, capabilities;
        public bool IsEmail
        {
            get
            {
                if (MetadataShowApi.showFCMetadata && !string.IsNullOrEmpty(value))
                {
                    string pattern = @"^[a-zA-Z0-9._%+-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,}$";
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(pattern);
                    return regex.IsMatch(value);
                }
                else
                    return string.IsNullOrEmpty(use);
            }
        }

        /// <summary>
        /// Appends a label built from use and capabilities, e.g. value "123", use "WP" and
        /// capabilities "voice" give "123 (Work Place Phone Number)". With capabilities "fax" and
        /// no use, the result is "123 (Fax Number)". With use "WP" and no capabilities, the result
        /// is "123 (Work Place)".
        /// </summary>
        public string getAttributeValue()
        {
            string attr = value;
            string tmp = string.Empty;
            if (!String.IsNullOrEmpty(use))
            {
                if (CommonApi.ContainsString("WP", use))
                {
                    tmp += "Work Place";
                }
                else if (CommonApi.ContainsString("MC", use))
                {
                    tmp += "Mobile Contact";
                }
                tmp += " ";
            }
            if (!String.IsNullOrEmpty(capabilities))
            {
                if (CommonApi.ContainsString("voice", capabilities))
                {
                    tmp += "Phone Number";
                }
                else if (CommonApi.ContainsString("fax", capabilities))
                {
                    tmp += "Fax Number";
                }
            }

            if (!String.IsNullOrWhiteSpace(tmp))
            {
                attr += " (" + tmp.Trim() + ")";
            }
            return attr;
        }
    }
}
