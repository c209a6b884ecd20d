#region using
using eCTDViewer4.DBCommon;

#endregion
namespace eCTDViewer4.DBBusiness
{
    /// <summary>
    /// The ribbon filter of the trees: ALL shows everything, Default a custom module selection,
    /// and the others one business area each. Saved as a number in filter.json.
    /// </summary>
    public enum BusinessType
    {
        ALL,
        Default,
        Administrative,
        Quality,
        NonClinical,
        Clinical,
        PromotionalMaterials,
    }
}
