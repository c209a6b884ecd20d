/*
 * Holds one contact party: its identifiers, status, update modes per part, represented
 * organization, and lists of name parts, telecom entries and addresses. It derives a lookup key
 * from code and code system, and a display name from the name parts.
 */
using System;
using System.Collections.Generic;
using eCTDConvert.DBBusiness;
namespace eCTDConvert.DBBusiness;

public class INFO_contactParty
{
        public string id;
        public string code;
        public string codeSystem;
        public string statusCode;
        public string updateMode;
        public string updateMode_name;
        public string updateMode_telecom;
        public string updateMode_addr;
        public string updateMode_organizationName;

        public string representedOrganization;
        public List<INFO_contactPerson_name> contactPerson_name_s = new List<INFO_contactPerson_name>();
        public List<INFO_telecom> contactPerson_telecom_s = new List<INFO_telecom>();
        public List<INFO_addr> addr_s = new List<INFO_addr>();

        public string contactParty_key
        {
            get
            {
                // Code and codeSystem are joined by the shared ECTDInfo helper, so parties with
                // the same pair share a key.
                return ECTDInfo.GetCombinationKey(code, codeSystem);
            }
        }

        /// <summary>
        /// Builds a name from the parts in list order. Untyped parts go into the leading text with
        /// no separator, and unqualified GIV parts join that same leading text followed by "·".
        /// Qualified GIV parts form a middle group and FAM parts a trailing group; parts of any
        /// other type are dropped.
        /// </summary>
        public string GetName()
        {
            string result = string.Empty;
            string family = "";
            string giv1 = "";
            string giv2 = "";
            string temp = "";
            for (int i = 0; i < contactPerson_name_s.Count; i++)
            {
                if (string.IsNullOrEmpty(contactPerson_name_s[i].type))
                {
                    family += contactPerson_name_s[i].value;
                }
                else
                {
                    if (contactPerson_name_s[i].type == "GIV")
                    {
                        if (!string.IsNullOrEmpty(contactPerson_name_s[i].qualifier))
                        {
                            giv2 = giv2 + contactPerson_name_s[i].value + "·";
                        }
                        else
                        {
                            family = family + contactPerson_name_s[i].value + "·";
                        }
                    }
                    if (contactPerson_name_s[i].type == "FAM")
                    {
                        temp = temp + contactPerson_name_s[i].value + "·";
                    }
                }
            }
            // Only the FAM group loses its trailing "·", so with no FAM part the result can end in
            // "·". E.g. GIV "Anna", GIV "Marie" with a qualifier and FAM "Smith" give
            // "Anna·Marie·Smith"; an empty list gives an empty string.
            temp = temp.TrimEnd('·');
            result = family + giv2 + temp;
            return result;
        }
}
