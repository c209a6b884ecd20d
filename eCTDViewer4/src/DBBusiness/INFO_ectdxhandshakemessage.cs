/*
 * Maps the server's handshake XML, rooted at ectdxhandshakemessage, into a license element and a
 * list of named callback functions, each with a callback address and named parameters. Each
 * read-only property is a shortcut to one value. It either fetches one function's address through
 * getCallbackFnUrl or one parameter of one function through GetParamByName. Several values come
 * from the same function entry: application number, type, contents version and referenced
 * sequences all come from the parameters of get-toc. A missing function or parameter reads as an
 * empty string.
 */
using eCTDViewer4.DBCommon;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace eCTDViewer4.DBBusiness
{
    [Serializable]
    [XmlRoot(ElementName = "ectdxhandshakemessage")]
    public class INFO_ectdxhandshakemessage
    {
        [XmlElement("license")]
        public INFO_license license { get; set; }

        [XmlArray("callbackfunctions")]
        public List<INFO_fn> callbackfunctions { get; set; }

        #region Get Function

        /// <summary>
        /// Every value below is recomputed on each read by a linear search of callbackfunctions.
        /// Nothing is cached, so a read made after the list changes sees the new data.
        /// </summary>
        public string GetTocUrl
        {
            get
            {
                return getCallbackFnUrl("get-toc");
            }
        }
        public string GetDocumentByUuidUrl
        {
            get
            {
                return getCallbackFnUrl("get-document-by-uuid");
            }
        }
        public string GetDocumentUrl
        {
            get
            {
                return getCallbackFnUrl("get-document");
            }
        }
        public string GetKeepAliveUrl
        {
            get
            {
                return getCallbackFnUrl("keep-alive");
            }
        }
        public string GetApplicationNumber
        {
            get
            {
                return GetParamByName("get-toc", "application-number");
            }
        }
        public string GetApplicationType
        {
            get
            {
                return GetParamByName("get-toc", "asType");
            }
        }
        public string GetTocVersion
        {
            get
            {
                return GetParamByName("get-toc", "toc-version");
            }
        }
        public string GetTocRefSequences
        {
            get
            {
                return GetParamByName("get-toc", "refSequences");
            }
        }
        public string GetEctdPath
        {
            get
            {
                return GetParamByName("get-raacs-webservice", "ectd-path");
            }
        }
        public string GetRaacsUrl
        {
            get
            {
                return getCallbackFnUrl("get-raacs-webservice");
            }
        }
        /// <summary>
        /// The timeout arrives as text and is returned unparsed, so any caller that needs a number
        /// must convert it.
        /// </summary>
        public string GetKeepAliveTimeOut
        {
            get
            {
                return GetParamByName("keep-alive", "timeout");
            }
        }

        public string GetUserName
        {
            get
            {
                return GetParamByName("get-user-servlet", "current-user");
            }
        }

        public string GetUserServlet
        {
            get
            {
                return getCallbackFnUrl("get-user-servlet");
            }
        }

        public string GetStfUrl
        {
            get
            {
                return getCallbackFnUrl("get-stf");
            }
        }
        public string GetStfVersion
        {
            get
            {
                return GetParamByName("get-stf", "stf-version");
            }
        }

        public string CreateChecksumUrl
        {
            get
            {
                return getCallbackFnUrl("create-checksum-task");
            }
        }

        public string GetChecksumStatusUrl
        {
            get
            {
                return getCallbackFnUrl("get-checksum-task-status");
            }
        }

        public string GetChecksumResultUrl
        {
            get
            {
                return getCallbackFnUrl("get-checksum-task-result");
            }
        }

        public string GetDocumentReusedUrl
        {
            get
            {
                return getCallbackFnUrl("find-document-info-by-uuids");
            }
        }

        #endregion

        #region public function

        /// <summary>
        /// Returns the text of the callback-fn element of the first function whose name equals name
        /// exactly, using ordinal, case-sensitive ==, or string.Empty when none does.
        /// callbackfunctions must already be filled, and the matched function must carry a
        /// callback-fn element, since both are dereferenced without a check.
        /// </summary>
        public string getCallbackFnUrl(string name)
        {
            string ret = string.Empty;
            INFO_fn fn = callbackfunctions.Find(t => t.name == name);
            if (fn != null)
            {
                ret = fn.callback_fn.innerText;
            }
            return ret;
        }

        /// <summary>
        /// Does a two-level lookup: first the function by fnName, then the first parameter in its
        /// parameters list by paramName. A miss at either level yields string.Empty. E.g. if the
        /// keep-alive function has a parameter named timeout whose text is 30,
        /// GetParamByName("keep-alive", "timeout") returns "30". The matched function's parameters
        /// list is used without a null check.
        /// </summary>
        public string GetParamByName(string fnName, string paramName)
        {
            string ret = string.Empty;
            INFO_fn fn = callbackfunctions.Find(t => t.name == fnName);
            if (fn != null)
            {
                INFO_param param = fn.parameters.Find(t => t.name == paramName);
                if (param != null)
                {
                    ret = param.innerText;
                }
            }
            return ret;
        }

        #endregion

    }


    /// <summary>
    /// Only the license-key attribute of the license element is read.
    /// </summary>
    public class INFO_license
    {
        [XmlAttribute(AttributeName = "license-key")]
        public string licenseKey { get; set; }
    }

    /// <summary>
    /// One fn element, whose name is the key the handshake accessors search by. Because of the
    /// XmlArray attributes, parameters and callback-parameters are wrapper elements whose children
    /// are param and param-order elements.
    /// </summary>
    [Serializable]
    [XmlType(TypeName = "fn")]
    public class INFO_fn
    {
        [XmlAttribute(AttributeName = "name")]
        public string name { get; set; }

        [XmlAttribute(AttributeName = "callback-encoding")]
        public string callback_encoding { get; set; }

        [XmlAttribute(AttributeName = "protocoltype")]
        public string protocoltype { get; set; }

        [XmlElement("callback-fn")]
        public INFO_callback_fn callback_fn { get; set; }

        [XmlArray("parameters")]
        public List<INFO_param> parameters { get; set; }

        [XmlArray("callback-parameters")]
        public List<INFO_param_order> callback_parameters { get; set; }
    }

    /// <summary>
    /// The element text is the callback address that getCallbackFnUrl returns; the property named
    /// url holds the url-encoding attribute, not the address.
    /// </summary>
    public class INFO_callback_fn
    {
        [XmlAttribute(AttributeName = "url-encoding")]
        public string url { get; set; }

        [XmlText]
        public string innerText { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "param")]
    public class INFO_param
    {
        [XmlAttribute(AttributeName = "name")]
        public string name { get; set; }

        [XmlAttribute(AttributeName = "datatype")]
        public string datatype { get; set; }

        [XmlText]
        public string innerText { get; set; }
    }

    [Serializable]
    [XmlType(TypeName = "param-order")]
    public class INFO_param_order
    {
        [XmlText]
        public string innerText { get; set; }
    }
}
