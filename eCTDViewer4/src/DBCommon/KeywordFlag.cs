/*
 * Holds the string constants shared by the parsers and the UI: code-list short names, keyword type
 * prefixes and names, and column ids read from code-list rows. Sharing them keeps every comparison
 * on one spelling. Several EU categories have two alternative list names, and SaveEUType routes
 * both names of each pair to the same lookup table and value column. The column-id constants
 * DESCRIPTION, TERMNAME, SHORTNAME and CODE match the column ids that Analyze_CodeList stores in
 * each row dictionary.
 */
using System;
 
namespace eCTDViewer4.DBCommon
{
    /// <summary>
    /// Every member is a const string, so a switch case label matches a list name or column id only
    /// when it is exactly equal, including letter case, hyphens and underscores.
    /// </summary>
    public class KeywordFlag
    {
        /// <summary>
        /// ICH关键字
        /// </summary>
        public const string ICH_KEYWORD_FLAG = "ich_";
        /// <summary>
        /// context-of-use
        /// </summary>
        public const string CONTEXT_OF_USE = "context-of-use";
        /// <summary>
        /// US submission type
        /// </summary>
        public const string US_SUBMISSION_TYPE = "us_submission_type_";
        /// <summary>
        /// US submission unit type
        /// </summary>
        public const string US_US_SUBMISSION_UNIT_TYPE = "us_submission_unit_type_";
        /// <summary>
        /// ich_keyword_type_11 Group Title
        /// </summary>
        public const string GROUP_TITLE = "ich_keyword_type_11";
        /// <summary>
        /// ich_keyword_type_8 Study ID and Study Title
        /// </summary>
        public const string STUDY_ID_STUDY_TITLE = "ich_keyword_type_8";
        /// <summary>
        /// ich_species
        /// </summary>
        public const string SPECIES = "ich_species";
        /// <summary>
        /// ich_route
        /// </summary>
        public const string ROUTE = "ich_route";
        /// <summary>
        /// ich_type_of_control
        /// </summary>
        public const string TYPE_OF_CONTROL = "ich_type_of_control";
        /// <summary>
        /// ich_duration
        /// </summary>
        public const string DURATION = "ich_duration";
        /// <summary>
        /// ich_study_group_order_
        /// </summary>
        public const string STUDY_GROUP_ORDER = "ich_study_group_order_";
        /// <summary>
        /// ich_document_type_
        /// </summary>
        public const string DOCUMENT_TYPE = "ich_document_type_";
        /// <summary>
        /// US promotional materials
        /// </summary>
        public const string US_PROMOTIONAL_DOCUMENT_TYPE = "us-promotional-document-type";
        /// <summary>
        /// US promotional materials
        /// </summary>
        public const string US_PROMOTIONAL_MATERIAL_AUDIENCE_TYPE = "us-promotional-material-audience-type";
        /// <summary>
        /// US promotional materials
        /// </summary>
        public const string US_PROMOTIONAL_MATERIAL_TYPE = "us-promotional-material-type";
        /// <summary>
        /// US Material ID
        /// </summary>
        public const string MATERIAL_ID_14 = "us_keyword_definition type_1";
        /// <summary>
        /// US Material ID
        /// </summary>
        public const string MATERIAL_ID = "us_keyword_definition_type_1";
        /// <summary>
        /// US Issue Date
        /// </summary>
        public const string ISSUE_DATE_14 = "us_keyword_definition type_2";
        /// <summary>
        /// US Issue Date
        /// </summary>
        public const string ISSUE_DATE = "us_keyword_definition_type_2";
        /// <summary>
        /// description keyword
        /// </summary>
        public const string DESCRIPTION = "description";
        /// <summary>
        /// Column ids for localized descriptions. The Japanese one joins with a hyphen while the
        /// Chinese ones use an underscore, so each must be matched exactly as written.
        /// </summary>
        public const string DESCRIPTION_JPN = "description-jpn";
        public const string DESCRIPTION_CN = "description_zh-cn";
        public const string DESCRIPTION_TW = "description_zh-tw";
        /// <summary>
        /// termname keyword
        /// </summary>
        public const string TERMNAME = "termname";
        /// <summary>
        /// Column that SaveEUType prefers for the stored country value, falling back to description
        /// when a row lacks it.
        /// </summary>
        public const string SHORTNAME = "shortname";
        /// <summary>
        /// Same text as the literal "code" that Analyze_CodeList uses to find each row's
        /// identifying column.
        /// </summary>
        public const string CODE = "code";
        /// <summary>
        /// Form Type keyword
        /// </summary>
        public const string US_FORM_TYPE = "us_form_type";
        /// <summary>
        /// ich_keyword_type_10 Site ID keyword
        /// </summary>
        public const string SITE_ID = "ich_keyword_type_10";
        /// <summary>
        /// EU Product Information Document Type
        /// </summary>
        public const string EU_PIDOC_TYPE = "product-Information-document-type";
        /// <summary>
        /// Second accepted name for the PI document type list. Both names fill all_PIDocType,
        /// preferring the termname column.
        /// </summary>
        public const string EU_PIDOC_TYPE2 = "eu-pi-document-type";
        /// <summary>
        /// EU PLACE
        /// </summary>
        public const string EU_COUNTRY = "eu-place";
        /// <summary>
        /// Second accepted name for the country list. Both names fill all_country, preferring the
        /// shortname column.
        /// </summary>
        public const string EU_COUNTRY2 = "eu-territorial-country-code";
        /// <summary>
        /// EU Territorial Authority
        /// </summary>
        public const string EU_TERRITORAL = "eu-territorial";
        /// <summary>
        /// Second accepted territorial-authority list name. Both names fill
        /// all_eu_territorialAuthority from the description column.
        /// </summary>
        public const string EU_TERRITORAL2 = "eu-territorial-authority";
        /// <summary>
        /// EU LANGUAGE
        /// </summary>
        public const string EU_LANGUAGE = "language";
        /// <summary>
        /// Second accepted language list name. Both names fill all_language from termname, falling
        /// back to description.
        /// </summary>
        public const string EU_LANGUAGE2 = "eu-language-code";
        /// <summary>
        /// eu document type
        /// </summary>
        public const string EU_DOCUMENT_TYPE = "eu-document-type";
        /// <summary>
        /// eu manufactured product form
        /// </summary>
        public const string EU_MANUFACTURED_PRODUCT = "eu-manufactured-product-form";
        /// <summary>
        /// Product Name
        /// </summary>
        public const string EU_DEFINITION_PRODUCT_FORM = "eu_keyword_definition_type_1";
        /// <summary>
        /// Product Strength
        /// </summary>
        public const string EU_DEFINITION_STRENGTH = "eu_keyword_definition_type_2";
        /// <summary>
        /// Language
        /// </summary>
        public const string EU_DEFINITION_LANGUAGE = "eu_keyword_definition_type_3";
        /// <summary>
        /// Country
        /// </summary>
        public const string EU_DEFINITION_COUNTRY = "eu_keyword_definition_type_4";
        /// <summary>
        /// PIDocType
        /// </summary>
        public const string EU_DEFINITION_PIDOC_TYPE = "eu_keyword_definition_type_5";
        /// <summary>
        /// Document Type
        /// </summary>
        public const string EU_DEFINITION_DOC_TYPE = "eu_keyword_definition_type_6";
        /// <summary>
        /// status keyword
        /// </summary>
        public const string Version_Status = "status";
        /// <summary>
        /// jp_other
        /// </summary>
        public const string JAPAN_OTHER_CODE = "jp_other";
        /// <summary>
        /// jp_other-
        /// </summary>
        public const string JAPAN_OTHER_CODE_2 = "jp_other-";
        /// <summary>
        /// jp_other value
        /// </summary>
        public const string JAPAN_OTHER_VALUE = "その他";

        /// <summary>
        /// fc_node_extension
        /// </summary>
        public const string FC_NODE_EXTENSION = "fc_node_extension";
        /// <summary>
        /// AU: reg-act-lead-
        /// </summary>
        public const string AU_REG_ACT_LEAD = "reg-act-lead-";
    }
}
