/*
 * Holds a cross-reference key and title, an other-application flag and its contexts of use.
 */
using System.Collections.Generic;
namespace eCTDConvert.DBBusiness;

public class INFO_CrossReference
{
        public string crossKey;
        public string title;
        public bool isOtherApplication = false;
        public List<INFO_contextOfUse> couList = new List<INFO_contextOfUse>();
}
