using System.Collections.Generic;

namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// lifecycle sequence
    /// </summary>
    public class INFO_LifecycleSequence
    {
        /// <summary>
        /// key:parent cou code,value:tanscode list
        /// </summary>
        public Dictionary<string, List<INFO_contextOfUse>> dic_info = new Dictionary<string, List<INFO_contextOfUse>>();
    }
}
