/*
 * Client proxy for the data service's single SOAP RPC operation, which takes a session cookie and
 * an XML string and returns the reply XML as one string. The operation is offered in a blocking
 * form and in a Begin/End asynchronous form.
 */
namespace EVRINO.PSLinker2003.ProjectServer2003Synchronizer.Prj2003PDSService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="CMainSoapBinding", Namespace="http://tempuri.org/wsdl/")]
    public class PDS : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public PDS() {
            // Callers replace this address before invoking; the agent sets it from configuration.
            this.Url = "http://projectserver.example/ProjectServer/PDS.WSDL";
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://tempuri.org/action/CMain.SoapXMLRequest", RequestNamespace="http://tempuri.org/message/", ResponseNamespace="http://tempuri.org/message/")]
        [return: System.Xml.Serialization.SoapElementAttribute("Result")]
        public string SoapXMLRequest(string sCookie, string sXML) {
            // Invoke serializes both arguments in order under the attribute's action and
            // namespaces; the single return value, the Result element, comes back as element 0.
            object[] results = this.Invoke("SoapXMLRequest", new object[] {
                        sCookie,
                        sXML});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginSoapXMLRequest(string sCookie, string sXML, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SoapXMLRequest", new object[] {
                        sCookie,
                        sXML}, callback, asyncState);
        }
        
        /// <remarks/>
        public string EndSoapXMLRequest(System.IAsyncResult asyncResult) {
            // Only an IAsyncResult returned by BeginSoapXMLRequest on this proxy is valid here.
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
