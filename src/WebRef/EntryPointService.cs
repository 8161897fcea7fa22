/*
 * SOAP RPC client proxy for the EntryPoint service, with six remote operations. Each is offered as
 * a blocking method and as a Begin/End pair. Every method packs its arguments into an object array
 * in declaration order and passes it to the base class's Invoke or BeginInvoke under the operation
 * name. It then casts the first element of the reply array to string. APQCLCommCls calls
 * answerClient, updateCode, ApplyAnswerResult and destroyApply on one shared instance, whose
 * address WebRefManager.GetWebRef sets.
 */
namespace module30.cscomm.WebRef {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EntryPointSoapBinding", Namespace="http://192.168.1.203/dzjws/services/EntryPoint")]
    public class EntryPointService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// This built-in endpoint holds only until Url is reassigned, and GetWebRef always
        /// reassigns it.
        /// </summary>
        public EntryPointService() {
            this.Url = "http://192.168.1.203/dzjws/services/EntryPoint";
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://192.168.1.203/dzjws/services/EntryPoint", ResponseNamespace="http://192.168.1.203/dzjws/services/EntryPoint")]
        [return: System.Xml.Serialization.SoapElementAttribute("queryStateByIDReturn")]
        public string queryStateByID(string applyTblSeqID, string securityStr) {
            // Values are matched to the operation's parameters by position, so swapping
            // applyTblSeqID and securityStr here would send each value under the other's name.
            object[] results = this.Invoke("queryStateByID", new object[] {
                        applyTblSeqID,
                        securityStr});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Starts the call without blocking. The callback, if given, runs when the reply arrives,
        /// and asyncState comes back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginqueryStateByID(string applyTblSeqID, string securityStr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("queryStateByID", new object[] {
                        applyTblSeqID,
                        securityStr}, callback, asyncState);
        }
        
        /// <summary>
        /// Blocks until the call started by BeginqueryStateByID completes. A server fault is thrown
        /// here, not at Begin.
        /// </summary>
        public string EndqueryStateByID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same pattern as queryStateByID, but keyed by applierNM instead of an apply ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://192.168.1.203/dzjws/services/EntryPoint", ResponseNamespace="http://192.168.1.203/dzjws/services/EntryPoint")]
        [return: System.Xml.Serialization.SoapElementAttribute("queryPwdByNMReturn")]
        public string queryPwdByNM(string applierNM, string securityStr) {
            object[] results = this.Invoke("queryPwdByNM", new object[] {
                        applierNM,
                        securityStr});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginqueryPwdByNM(string applierNM, string securityStr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("queryPwdByNM", new object[] {
                        applierNM,
                        securityStr}, callback, asyncState);
        }
        
        public string EndqueryPwdByNM(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Like queryPwdByNM, but keyed by applierID.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://192.168.1.203/dzjws/services/EntryPoint", ResponseNamespace="http://192.168.1.203/dzjws/services/EntryPoint")]
        [return: System.Xml.Serialization.SoapElementAttribute("queryPwdByIDReturn")]
        public string queryPwdByID(string applierID, string securityStr) {
            object[] results = this.Invoke("queryPwdByID", new object[] {
                        applierID,
                        securityStr});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginqueryPwdByID(string applierID, string securityStr, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("queryPwdByID", new object[] {
                        applierID,
                        securityStr}, callback, asyncState);
        }
        
        public string EndqueryPwdByID(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Takes three values, which APQCLCommCls.destroyApply passes through in this same order.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://192.168.1.203/dzjws/services/EntryPoint", ResponseNamespace="http://192.168.1.203/dzjws/services/EntryPoint")]
        [return: System.Xml.Serialization.SoapElementAttribute("destroyApplyReturn")]
        public string destroyApply(string applyTblSeqID, string userid, string password) {
            object[] results = this.Invoke("destroyApply", new object[] {
                        applyTblSeqID,
                        userid,
                        password});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BegindestroyApply(string applyTblSeqID, string userid, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("destroyApply", new object[] {
                        applyTblSeqID,
                        userid,
                        password}, callback, asyncState);
        }
        
        public string EnddestroyApply(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Called by APQCLCommCls.updateCode, which replaces a null return with an empty string.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://192.168.1.203/dzjws/services/EntryPoint", ResponseNamespace="http://192.168.1.203/dzjws/services/EntryPoint")]
        [return: System.Xml.Serialization.SoapElementAttribute("updateCodeReturn")]
        public string updateCode(string s) {
            object[] results = this.Invoke("updateCode", new object[] {
                        s});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginupdateCode(string s, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("updateCode", new object[] {
                        s}, callback, asyncState);
        }
        
        public string EndupdateCode(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The parameters are named s, s1 and s2. APQCLCommCls.GetResultStr fills them with applier
        /// ID, apply ID and password, and AnswerResult loads the returned string as XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://192.168.1.203/dzjws/services/EntryPoint", ResponseNamespace="http://192.168.1.203/dzjws/services/EntryPoint")]
        [return: System.Xml.Serialization.SoapElementAttribute("ApplyAnswerResultReturn")]
        public string ApplyAnswerResult(string s, string s1, string s2) {
            object[] results = this.Invoke("ApplyAnswerResult", new object[] {
                        s,
                        s1,
                        s2});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Each Begin method's IAsyncResult must later be passed to the matching End method to
        /// collect the reply.
        /// </summary>
        public System.IAsyncResult BeginApplyAnswerResult(string s, string s1, string s2, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ApplyAnswerResult", new object[] {
                        s,
                        s1,
                        s2}, callback, asyncState);
        }
        
        /// <summary>
        /// Once the asynchronous call finishes, returns the same string the blocking
        /// ApplyAnswerResult would.
        /// </summary>
        public string EndApplyAnswerResult(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Called by APQCLCommCls.AnswerApply, which passes the string through unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://192.168.1.203/dzjws/services/EntryPoint", ResponseNamespace="http://192.168.1.203/dzjws/services/EntryPoint")]
        [return: System.Xml.Serialization.SoapElementAttribute("answerClientReturn")]
        public string answerClient(string s) {
            object[] results = this.Invoke("answerClient", new object[] {
                        s});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginanswerClient(string s, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("answerClient", new object[] {
                        s}, callback, asyncState);
        }
        
        /// <summary>
        /// A null reply comes back as null here; only the AnswerApply wrapper maps it to an empty
        /// string.
        /// </summary>
        public string EndanswerClient(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
