/*
 * Wraps a third remote SOAP service as a .NET client proxy, with the same operations and reply
 * classes as the cn.umob.dx namespace but its own default endpoint. Each operation puts its
 * arguments into an object array in declaration order and hands it, with the operation name, to
 * the SoapHttpClientProtocol base. The base sends the request to Url and returns an array whose
 * element 0 is cast to the result type. Its CSubmitState, CRemain and CSendState are separate
 * types from the same-named classes in cn.umob.dx, so values cannot be assigned across the two
 * namespaces.
 */
namespace Vallalia.Common.cn.umob.mobiledx {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="Service1Soap", Namespace="http://tempuri.org/")]
    public class Service1 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets a default endpoint that differs from the cn.umob.dx proxy. Callers can still change
        /// Url afterwards.
        /// </summary>
        public Service1() {
            this.Url = "http://203.0.113.10/submitdata/service.asmx";
        }
        
        /// <summary>
        /// The reply is read from the default g_SubmitResult element, since no return attribute
        /// names another. The parameter names are the request element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/g_Submit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CSubmitState g_Submit(string sname, string spwd, string scorpid, string sprdid, string sdst, string smsg) {
            // Invoke locates the operation by this string, so it must match the method name. It
            // blocks and throws on a fault.
            object[] results = this.Invoke("g_Submit", new object[] {
                        sname,
                        spwd,
                        scorpid,
                        sprdid,
                        sdst,
                        smsg});
            return ((CSubmitState)(results[0]));
        }
        
        /// <summary>
        /// Pairs only with Endg_Submit, which must receive this IAsyncResult.
        /// </summary>
        public System.IAsyncResult Beging_Submit(string sname, string spwd, string scorpid, string sprdid, string sdst, string smsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("g_Submit", new object[] {
                        sname,
                        spwd,
                        scorpid,
                        sprdid,
                        sdst,
                        smsg}, callback, asyncState);
        }
        
        public CSubmitState Endg_Submit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CSubmitState)(results[0]));
        }
        
        /// <summary>
        /// Inserts sbegindate between sprdid and sdst, and the array below must keep that position
        /// order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/g_SchedulerSubmit", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CSubmitState g_SchedulerSubmit(string sname, string spwd, string scorpid, string sprdid, string sbegindate, string sdst, string smsg) {
            object[] results = this.Invoke("g_SchedulerSubmit", new object[] {
                        sname,
                        spwd,
                        scorpid,
                        sprdid,
                        sbegindate,
                        sdst,
                        smsg});
            return ((CSubmitState)(results[0]));
        }
        
        public System.IAsyncResult Beging_SchedulerSubmit(string sname, string spwd, string scorpid, string sprdid, string sbegindate, string sdst, string smsg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("g_SchedulerSubmit", new object[] {
                        sname,
                        spwd,
                        scorpid,
                        sprdid,
                        sbegindate,
                        sdst,
                        smsg}, callback, asyncState);
        }
        
        public CSubmitState Endg_SchedulerSubmit(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CSubmitState)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VersionInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string VersionInfo() {
            // The empty array reflects an operation with no parameters.
            object[] results = this.Invoke("VersionInfo", new object[0]);
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginVersionInfo(System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("VersionInfo", new object[0], callback, asyncState);
        }
        
        public string EndVersionInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Needs only sname and a msgid string, the same type as CSubmitState.MsgID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/g_QuerySendState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CSendState g_QuerySendState(string sname, string msgid) {
            object[] results = this.Invoke("g_QuerySendState", new object[] {
                        sname,
                        msgid});
            return ((CSendState)(results[0]));
        }
        
        public System.IAsyncResult Beging_QuerySendState(string sname, string msgid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("g_QuerySendState", new object[] {
                        sname,
                        msgid}, callback, asyncState);
        }
        
        /// <summary>
        /// Faults from the server surface here, not in Beging_QuerySendState.
        /// </summary>
        public CSendState Endg_QuerySendState(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CSendState)(results[0]));
        }
        
        /// <summary>
        /// Sends the same four credential strings, in the same order, as the submit operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Sm_GetRemain", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CRemain Sm_GetRemain(string sname, string spwd, string scorpid, string sprdid) {
            object[] results = this.Invoke("Sm_GetRemain", new object[] {
                        sname,
                        spwd,
                        scorpid,
                        sprdid});
            return ((CRemain)(results[0]));
        }
        
        public System.IAsyncResult BeginSm_GetRemain(string sname, string spwd, string scorpid, string sprdid, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Sm_GetRemain", new object[] {
                        sname,
                        spwd,
                        scorpid,
                        sprdid}, callback, asyncState);
        }
        
        public CRemain EndSm_GetRemain(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CRemain)(results[0]));
        }
    }
    
    /// <summary>
    /// Every field is bound by element name, and missing int elements leave 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CSubmitState {
        
        public int State;
        
        public string MsgID;
        
        public string MsgState;
        
        public int Reserve;
    }
    
    /// <summary>
    /// Reply of Sm_GetRemain. Remain is an int, so a missing element reads as 0.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CRemain {
        
        public int State;
        
        public int Remain;
    }
    
    /// <summary>
    /// Reply of g_QuerySendState. Each int counter is deserialized on its own, with no field
    /// derived from another.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class CSendState {
        
        public int State;
        
        public int TelNum;
        
        public int SndNum;
        
        public int SndErr;
        
        public int OutFailedNum;
        
        public string MsgState;
        
        public int Reserve;
    }
}
