/*
 * SOAP client of the review-status ("raacs") annotation web service, written by hand in the form
 * that wsdl.exe gives for a JAX-WS service: document/literal, wrapped, with unqualified arg0/arg1
 * parameters and an unqualified "return" element. The service's WSDL is not in the repository, so
 * ServiceNamespace is the one assumed here. The address defaults to the application setting
 * eCTDViewer4_Raacs_AnnotationWSImplService; RiViewerApi sets Url and Timeout before any call.
 * Every method sends an XML document as text and returns the service's XML answer as text.
 */
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace eCTDViewer4.Raacs
{
    [WebServiceBinding(Name = "AnnotationWSImplServiceSoapBinding", Namespace = ServiceNamespace)]
    public class AnnotationWSImplService : SoapHttpClientProtocol
    {
        public const string ServiceNamespace = "http://ws.raacs/";

        public AnnotationWSImplService()
        {
            this.Url = global::eCTDViewer4.Properties.Settings.Default.eCTDViewer4_Raacs_AnnotationWSImplService;
        }

        [SoapDocumentMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void test()
        {
            this.Invoke("test", new object[0]);
        }

        [SoapDocumentMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string getAllReviewStatusWS()
        {
            object[] results = this.Invoke("getAllReviewStatusWS", new object[0]);
            return (string)results[0];
        }

        [SoapDocumentMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string getSingleReviewStatus([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0)
        {
            object[] results = this.Invoke("getSingleReviewStatus", new object[] { arg0 });
            return (string)results[0];
        }

        [SoapDocumentMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string getReviewStatusIndicationWS([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0, [XmlElement(Form = XmlSchemaForm.Unqualified)] string arg1)
        {
            object[] results = this.Invoke("getReviewStatusIndicationWS", new object[] { arg0, arg1 });
            return (string)results[0];
        }

        [SoapDocumentMethod("", RequestNamespace = ServiceNamespace, ResponseNamespace = ServiceNamespace, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void updateReviewStatusListWS([XmlElement(Form = XmlSchemaForm.Unqualified)] string arg0)
        {
            this.Invoke("updateReviewStatusListWS", new object[] { arg0 });
        }
    }
}
