/*
 * State kept while an application is read: the section codes met while the node titles are read,
 * and the submission unit document of the last unit read.
 */
using System.Collections.Generic;
using System.Xml.Linq;

namespace eCTDViewer4.DBBusiness
{
    public class CreateSampleApi
    {
        public static List<string> sectionCode = new List<string>();
        public static XDocument xmlDoc;
        public static XElement xmlRoot;
    }
}
