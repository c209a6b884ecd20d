/*
 * Describes one submission unit: identity, title, status, file locations and checksum, its
 * contexts of use keyed by string, the submissions it belongs to, empty-section and metadata
 * lists, and the primary application. The effective path prefers relativePath over unitPath. The
 * contexts of use split into ICH and regional sets by the "ich_" marker in their code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using eCTDConvert.DBBusiness;
using eCTDConvert.MelreBex;
namespace eCTDConvert.DBBusiness;

public class INFO_submissionUnit
{
        public string id;
        public string code;
        public string codeSystem;
        public string title;

        public string statusCode;

        public string unitPath;

        public string md5;
        public string relativePath;

        /// <summary>
        /// Falls back to unitPath only when relativePath is null or empty.
        /// </summary>
        public string path
        {
            get
            {
                return HasRelativePath ? relativePath : unitPath;
            }
        }

        public bool HasRelativePath
        {
            get
            {
                return (!string.IsNullOrEmpty(relativePath));
            }
        }
        /// <summary>
        /// cross sequence
        /// </summary>
        public bool IsGroupUnit
        {
            // True when the unit is linked to at least one submission in componentOf1_s.
            get
            {
                return componentOf1_s.Count > 0;
            }
        }


        /// <summary>
        /// Keeps contexts whose code lacks "ich_", including those with a null code. Together with
        /// GetICHCou, every entry of component_s lands in exactly one list; the test is
        /// case-sensitive.
        /// </summary>
        public List<INFO_contextOfUse> GetRegionCou()
        {
            return component_s.Values.Where(info => !(info.code?.Contains("ich_") ?? false)).ToList();
        }

        public List<INFO_contextOfUse> GetICHCou()
        {
            return component_s.Values.Where(info => info.code?.Contains("ich_") == true).ToList();
        }

        public Dictionary<string, INFO_contextOfUse> component_s = new Dictionary<string, INFO_contextOfUse>();
        public Dictionary<string, INFO_submission> componentOf1_s = new Dictionary<string, INFO_submission>();

        public List<string> list_emptySection = new List<string>();

        public List<string> list_metadaCou = new List<string>();

        public INFO_submission primaryApplication = null;

        public bool isNotSubmitSequence = false;
        public bool isGroupRealted = false;
}
