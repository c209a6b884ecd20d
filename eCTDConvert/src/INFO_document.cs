/*
 * Describes one document of a submission. It holds its ICH leaf attributes (sequence, id, title,
 * language, checksum, media type, reference and base path), the update history of its title and
 * language, an MHLW document type and an EAEU cache path. Derived properties resolve a display
 * title, a backslash path relative to the sequence, the containing folder and the absolute file
 * location. For EAEU documents the location comes from ForwardCompatible_EAEU.GetEaeuCachePath, so
 * reading GetFullPath may write the decoded file to disk.
 */
using System;
using System.Collections.Generic;
using eCTDConvert.DBCommon;
using System.IO;
using eCTDConvert.MelreBex;
namespace eCTDConvert.DBBusiness;
public class INFO_document
{
        //-------------------------------ICH-------------------------------
        public string sequenceNumber = "";
        public string submission_key = "";

        public string document_id = "";

        public string document_title = "";


        public string language = "";

        public string thumbnail = "";

        public string description = "";

        public string integrityCheckAlgorithm = "";

        /// <summary>
        /// Exact, case-sensitive match, so "sha256" gives false.
        /// </summary>
        public bool IsSHA256
        {
            get
            {
                return integrityCheckAlgorithm == "SHA256";
            }
        }

        public string mediaType = "";

        public string reference = "";


        public string charset = "";


        public string path = "";

        public string integrityCheck = "";

        /// <summary>
        /// Falls back to reference when document_title is null or empty.
        /// </summary>
        public string GetTitle
        {
            get
            {
                return string.IsNullOrEmpty(document_title) ? reference : document_title;
            }
        }
        private const string crossFlag = "./";

        /// <summary>
        /// Builds a backslash path relative to the submission folder. An empty reference gives just
        /// sequenceNumber, a reference containing "./" keeps the text after its last occurrence,
        /// and any other reference is prefixed with sequenceNumber.
        /// </summary>
        public string GetSeqReference
        {
            get
            {
                string path = "";
                if (string.IsNullOrEmpty(reference))
                {
                    return sequenceNumber;
                }

                // E.g. "../../0000/m1/a.pdf" has its last "./" at index 4, leaving
                // "0000\m1\a.pdf". With sequenceNumber "0001", "m1/b.pdf" becomes "0001\m1\b.pdf".
                int index = reference.LastIndexOf(crossFlag);
                if (index > -1)
                {
                    path = reference.Substring(index + crossFlag.Length);
                }
                else
                {
                    path = sequenceNumber + "\\" + reference;
                }
                return path.Replace("/", "\\");
            }
        }
        public string updateMode = string.Empty;

        public string updateMode_language = string.Empty;
        public List<INFO_UpdateInfo> list_updateTitle = new List<INFO_UpdateInfo>();
        public List<INFO_UpdateInfo> list_updateLanguage = new List<INFO_UpdateInfo>();
        //-------------------------------MHLW-------------------------------
        public string docType = "";

          /// <summary>
          /// Directory part of path with a backslash appended.
          /// </summary>
          public string GetApplicationPath
        {
            get
            {
                return Path.GetDirectoryName(path) + "\\";
            }
        }
        //-------------------------------EAEU-------------------------------
        public string EAEUCachePath = "";
        /// <summary>
        /// A set EAEU cache path takes priority; GetEaeuCachePath can decode and write the file on
        /// first access. Otherwise path and reference are combined and normalized, and "" is
        /// returned when either is missing.
        /// </summary>
        public string GetFullPath
        {
            get
            {
                if (!string.IsNullOrEmpty(EAEUCachePath))
                {
                    return ForwardCompatible_EAEU.GetEaeuCachePath(EAEUCachePath, reference);
                }
                if (!string.IsNullOrEmpty(path)&&!string.IsNullOrEmpty(reference))
                {
                    return Path.GetFullPath(Path.Combine(path, reference));
                }
                return "";

            }
        }

        public bool IsValid
        {
            get
            {
                // Valid only when document_id is non-empty; a null id makes this throw.
                return document_id.Length > 0;
            }
        }

        public bool IsUpdateTitle
        {
            get
            {
                return list_updateTitle.Count > 0;
            }
        }
        public bool IsUpdateLanguage
        {
            get
            {
                return list_updateLanguage.Count > 0;
            }
        }
        public bool IsUpdate
        {
            get
            {
                return IsUpdateTitle || IsUpdateLanguage;
            }
        }

        /// <summary>
        /// Uses only the first title update; call it only when IsUpdateTitle is true, since an
        /// empty list makes the index throw.
        /// </summary>
        public string GetUpdateTitleStr()
        {
            return "< Formerly: " + list_updateTitle[0].value + "... >";
        }

        public INFO_general commercialConfidential = new INFO_general();
}
