/*
 * Holds the fields of a region that has no forward-compatible block, and the FC_STRING_FLAG keys
 * used to tag forward-compatible values.
 */
using System;
using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
{
    public class NoForwardCompatible_Region
    {
        public string regional_namespace_flag = "";
        public string regional_namespace_value = "";
        public string application_id = "";
        public string application_type = "";
        public string application_product = "";
        public string application_description = "";

        /// <summary>
        /// Starts empty, just as the string fields start as "", so no member of a new instance is
        /// null.
        /// </summary>
        public Dictionary<string, string> dic_types = new Dictionary<string, string>();

        public string application_aan = "";
        public string application_inn = "";
        public string application_product_type = "";
        public string application_invented_name = "";
        public string application_brand_name = "";
        public string application_general_name = "";
        public string application_id_2 = "";
        public string application_type_2 = "";
    }

    public class FC_STRING_FLAG
    {
        public const string LANG = "lang";
        public const string Type = "type";
        public const string COUNTRY = "country";

        /// <summary>
        /// Uses the same '#' separator as XmlXPathApi.FLAG_ATTR; for example, GetCountryFlag("de")
        /// returns country#de, and a null country gives country#.
        /// </summary>
        public static string GetCountryFlag(string country)
        {
            return FC_STRING_FLAG.COUNTRY + "#" + country;
        }

        public static string GetLangFlag(string lang)
        {
            return FC_STRING_FLAG.LANG + "#" + lang;
        }

        /// <summary>
        /// Takes the FORWARD_COMPATIBLE marker, with the '#' that follows it, out of a value.
        /// </summary>
        public static string RemoveForwardCompatibleFlag(string value)
        {
            return string.IsNullOrEmpty(value) ? value : value.Replace(FORWARD_COMPATIBLE + "#", "").Replace(FORWARD_COMPATIBLE, "");
        }


        public const string FORWARD_COMPATIBLE = "DB_eCTD_V3";
        public const string PI_DOCUMENT = "pi-doc";
        public const string FORWARD_COMPATIBLE_VALUE = "eCTD_V3_Value";
        public const string CH_M1_GALENIC_FORM = "m1-galenic-form";
        public const string CH_GALENIC_FORM = "galenic_form";
    }
}
