#region using
using System.Windows.Forms;
using eCTDViewer4.DBForms;
using eCTDViewer4.DBCommon;
using eCTDViewer4.DBBusiness;

#endregion

namespace eCTDViewer4.DBBusiness
{ }
