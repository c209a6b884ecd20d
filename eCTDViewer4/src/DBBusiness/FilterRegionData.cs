#region using
using eCTDViewer4.DBBusiness;
using eCTDViewer4.DBCommon;
#endregion
namespace eCTDViewer4.DBBusiness
{ }
