/*
 * SOAP RPC client proxy for one remote operation, auditingApply, offered as a blocking call and as
 * a Begin/End pair for asynchronous use.
 */
namespace module30.cscomm.WebAudRef {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ApplyAuditingSoapBinding", Namespace="http://203.0.113.69:888/Audi/services/ApplyAuditing")]
    public class ApplyAuditingServiceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Sets a built-in endpoint, which WebRefManager.GetAudApplyWebRef replaces with the
        /// address read from the settings file.
        /// </summary>
        public ApplyAuditingServiceService() {
            this.Url = "http://203.0.113.69:888/Audi/services/ApplyAuditing";
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://webservice.dzj.example", ResponseNamespace="http://203.0.113.69:888/Audi/services/ApplyAuditing")]
        [return: System.Xml.Serialization.SoapElementAttribute("auditingApplyReturn")]
        public string auditingApply(string s) {
            // The first element of the reply array is the auditingApplyReturn value; a SOAP fault
            // throws SoapException instead of returning.
            object[] results = this.Invoke("auditingApply", new object[] {
                        s});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginauditingApply(string s, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("auditingApply", new object[] {
                        s}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult that BeginauditingApply returned; it blocks until that
        /// call completes.
        /// </summary>
        public string EndauditingApply(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
