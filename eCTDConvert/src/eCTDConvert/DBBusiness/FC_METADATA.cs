/*
 * Defines the metadata key names shared by all regions and turns those keys into display labels.
 * It also keeps a process-wide registry of which metadata names may hold several values in each
 * region. The registry is static, so names added by AddMetadataList last for the whole process and
 * every caller of HasMetadataList sees them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace eCTDConvert.DBBusiness
{
    /// <summary>
    /// Metadata关键字
    /// </summary>
    public class FC_METADATA
    {
        /// <summary>
        /// Fallback key for version-keyed rule tables, the same "default" entry that
        /// INFO_RULE_region.GetMetadata falls back to.
        /// </summary>
        public const string DefaultVersion = "default";
        public const string ApplicationNumber = "ApplicationNumber";
        public const string ApplicationNumber2 = "ApplicationNumber2";
        public const string ApplicationType = "ApplicationType";

        public const string SequenceNumber = "SequenceNumber";
        public const string SubmissionID = "SubmissionID";
        public const string SubmissionType = "SubmissionType";
        public const string SubmissionMode = "SubmissionMode";
        public const string SubmissionUnitType = "SubmissionUnitType";
        public const string SubmissionUnitDescription = "SubmissionUnitDescription";

        public const string Applicant = "Applicant";
        public const string CompanyName = "CompanyName";
        public const string ApplicationReference = "ApplicationReference";
        public const string ApplicationReferenceType = "ApplicationReferenceType";
        public const string DrugName = "DrugName";
        public const string ProcedureType = "ProcedureType";
        public const string Country = "Country";
        public const string AgencyName = "AgencyName";
        public const string Agency = "Agency"; // 这是AgencyName的老版本 为了兼容老版本M1中Agency
        public const string INN = "INN";
        public const string InventedName = "InventedName";
        public const string DUNSNumber = "DUNSNumber";
        public const string TWInventedName = "TWInventedName";
        public const string ATC = "ATC";
        public const string SubmissionNumber = "SubmissionNumber";
        public const string TrackingNumber = "TrackingNumber";
        public const string TrackingNumber2 = "TrackingNumber2";
        public const string BrandName = "BrandName";
        public const string GenericName = "GenericName";
        public const string GalenicForm = "GalenicForm";
        public const string GalenicLang = "GalenicLang";
        public const string AAN = "AAN";
        public const string ProductName = "ProductName";
        public const string Submission = "Submission";

        //新可能多值metadata
        public const string MultipleApplication = "MultipleApplication";
        public const string ProprietaryName = "ProprietaryName";
        public const string ProductType = "ProductType";
        public const string ProductNumber = "ProductNumber";


        // EAEU m1 xml值
        public const string UnifiedCountryCode = "UnifiedCountryCode";
        public const string Number = "Number";

        public static string GetShowName(string name)
        {
            // All-capital names such as "INN" or "ATC" are returned as they are. An empty name
            // also passes this test and comes back empty.
            if(name.All(char.IsUpper)) return name;

            //A regex that will cause a split on a lower followed by upper letter
            string results = Regex.Replace(name, @"(?<=[a-z])(?=[A-Z])|(?<!^)(?=[A-Z][a-z])", " ");

            return results;
        }

        public static string GetShowName_s(string name)
        {
            // Plural label, e.g. "DrugName" gives "Drug Names".
            return GetShowName(name) + "s";
        }

        private static Dictionary<string, List<string>> dic_many = new Dictionary<string, List<string>>();

        // 原始可能多值部分
        public static Dictionary<string, List<string>> dic_old = new Dictionary<string, List<string>>();

        /// <summary>
        /// False for an unknown region as well as an unknown name. Names are compared exactly, with
        /// case sensitivity.
        /// </summary>
        public static bool HasMetadataList(string region, string name)
        {
            if (dic_many.ContainsKey(region))
            {
                if (dic_many[region].Contains(name))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Creates the region's list on first use. Adding the same name twice stores it twice,
        /// which HasMetadataList does not notice.
        /// </summary>
        public static void AddMetadataList(string region, string name)
        {
            if (!dic_many.ContainsKey(region))
            {
                dic_many.Add(region, new List<string>());
            }

            dic_many[region].Add(name);
        }

    }
}
