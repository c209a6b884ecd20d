/*
 * English display names of ISO language and country codes, taken from the framework's culture
 * data. A code the framework does not know is returned as given.
 */
using System;
using System.Globalization;

namespace eCTDViewer4.DBCommon
{
    class ISO_INFO
    {
        public static string GetLanguageName(string code)
        {
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    return CultureInfo.GetCultureInfo(code).EnglishName;
                }
            }
            catch (ArgumentException)
            {
            }
            return code;
        }

        public static string GetCountryName(string code)
        {
            try
            {
                if (!string.IsNullOrEmpty(code))
                {
                    return new RegionInfo(code).EnglishName;
                }
            }
            catch (ArgumentException)
            {
            }
            return code;
        }
    }
}
