/*
 * Wraps a remote SOAP web service as a .NET client proxy with blocking and Begin/End asynchronous
 * forms, plus the plain classes its XML replies are deserialized into. Each operation puts its
 * arguments into an object array in declaration order and passes it, with the operation name, to
 * the SoapHttpClientProtocol base. The base serializes the call, posts it to Url and returns an
 * object array whose first element is cast to the declared result type. The proxy keeps no session
 * state. UserLogin's RetLoginInfo carries a Token string, and most other operations take a Token
 * argument on every call, while DirectSend and DirectFetchSMS take UserID, Account and Password
 * instead.
 */
namespace Vallalia.Common.cn.net.mxtong.www {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    /// <summary>
    /// DebuggerStepThrough makes the debugger step over these members, and the binding attribute
    /// names the SOAP binding whose operations the methods below call.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServicesSoap", Namespace="http://tempuri.org/")]
    public class Services : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Sets only the default endpoint. The base reads Url on each request, so callers can
        /// assign another Url after construction to reach a different server without changing any
        /// operation method.
        /// </summary>
        public Services() {
            this.Url = "http://www.mxtong.net.cn/GateWay/Services.asmx";
        }
        
        /// <summary>
        /// The action string is sent as the SOAPAction header. Literal with Wrapped makes the body
        /// one element named after the operation, with one child per parameter named exactly like
        /// the C# parameter, so renaming a parameter changes the XML the server receives. The reply
        /// is read from an element named ROOT in the CommonReturn namespace, and IsNullable lets an
        /// explicit nil come back as null.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/HeartBeating", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", Namespace="CommonReturn", IsNullable=true)]
        public CommonReturn HeartBeating(string Token) {
            // Invoke looks up this operation's metadata by the name string, so the string must
            // stay equal to the C# method name. It blocks until the reply arrives and throws on a
            // SOAP fault or transport error instead of returning.
            object[] results = this.Invoke("HeartBeating", new object[] {
                        Token});
            // Element 0 holds the deserialized return value, and the cast passes a nil ROOT
            // through as null.
            return ((CommonReturn)(results[0]));
        }
        
        /// <summary>
        /// Starts the same call without blocking. The callback runs when the reply is ready, and
        /// asyncState is handed back through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginHeartBeating(string Token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("HeartBeating", new object[] {
                        Token}, callback, asyncState);
        }
        
        /// <summary>
        /// Must receive the IAsyncResult from BeginHeartBeating. It waits if the call has not
        /// finished, and a fault from the server surfaces here rather than in the Begin call.
        /// </summary>
        public CommonReturn EndHeartBeating(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CommonReturn)(results[0]));
        }
        
        /// <summary>
        /// The reply is read from ROOT in the LoginReturns namespace into RetLoginInfo, whose Token
        /// is a string of the same type that the token-based operations of this proxy take first.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", Namespace="LoginReturns", IsNullable=true)]
        public RetLoginInfo UserLogin(string UserID, string Account, string Password) {
            // Array slots are matched to parameter metadata by position, so reordering the array
            // without the signature would send values under the wrong element names.
            object[] results = this.Invoke("UserLogin", new object[] {
                        UserID,
                        Account,
                        Password});
            return ((RetLoginInfo)(results[0]));
        }
        
        /// <summary>
        /// Each Begin method packs the same array in the same order as its blocking twin, and only
        /// its own End method can finish it.
        /// </summary>
        public System.IAsyncResult BeginUserLogin(string UserID, string Account, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UserLogin", new object[] {
                        UserID,
                        Account,
                        Password}, callback, asyncState);
        }
        
        public RetLoginInfo EndUserLogin(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RetLoginInfo)(results[0]));
        }
        
        /// <summary>
        /// Shares the CommonReturn reply shape with HeartBeating, PasswordChange and CancelJob, so
        /// callers can read RetCode and Message the same way for all four.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserLogOff", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", Namespace="CommonReturn", IsNullable=true)]
        public CommonReturn UserLogOff(string Token) {
            object[] results = this.Invoke("UserLogOff", new object[] {
                        Token});
            return ((CommonReturn)(results[0]));
        }
        
        public System.IAsyncResult BeginUserLogOff(string Token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UserLogOff", new object[] {
                        Token}, callback, asyncState);
        }
        
        public CommonReturn EndUserLogOff(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CommonReturn)(results[0]));
        }
        
        /// <summary>
        /// The old and new values travel as separate elements in the request body, and this method
        /// sends them without comparing or checking them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PasswordChange", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", Namespace="CommonReturn", IsNullable=true)]
        public CommonReturn PasswordChange(string Token, string oldPSW, string newPSW) {
            object[] results = this.Invoke("PasswordChange", new object[] {
                        Token,
                        oldPSW,
                        newPSW});
            return ((CommonReturn)(results[0]));
        }
        
        public System.IAsyncResult BeginPasswordChange(string Token, string oldPSW, string newPSW, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("PasswordChange", new object[] {
                        Token,
                        oldPSW,
                        newPSW}, callback, asyncState);
        }
        
        public CommonReturn EndPasswordChange(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CommonReturn)(results[0]));
        }
        
        /// <summary>
        /// SmsType is an int, so it is boxed into the array and always sent, even when it is 0. The
        /// reply is read from ROOT in the JobDescription namespace into JobStatus, whose int JobID
        /// matches the type of MessSendSMS's JobID parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateJob", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", Namespace="JobDescription", IsNullable=true)]
        public JobStatus CreateJob(string Token, string Content, int SmsType, string PostFixNumber) {
            object[] results = this.Invoke("CreateJob", new object[] {
                        Token,
                        Content,
                        SmsType,
                        PostFixNumber});
            return ((JobStatus)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateJob(string Token, string Content, int SmsType, string PostFixNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateJob", new object[] {
                        Token,
                        Content,
                        SmsType,
                        PostFixNumber}, callback, asyncState);
        }
        
        public JobStatus EndCreateJob(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((JobStatus)(results[0]));
        }
        
        /// <summary>
        /// Phones and SendTime are passed as opaque strings, and nothing here parses or validates
        /// them. The reply shape is SendStatus, the same one DirectSend returns.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MessSendSMS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", Namespace="JobSendedDescription", IsNullable=true)]
        public SendStatus MessSendSMS(string Token, string Phones, int JobID, string SendTime) {
            object[] results = this.Invoke("MessSendSMS", new object[] {
                        Token,
                        Phones,
                        JobID,
                        SendTime});
            return ((SendStatus)(results[0]));
        }
        
        public System.IAsyncResult BeginMessSendSMS(string Token, string Phones, int JobID, string SendTime, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("MessSendSMS", new object[] {
                        Token,
                        Phones,
                        JobID,
                        SendTime}, callback, asyncState);
        }
        
        public SendStatus EndMessSendSMS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SendStatus)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DirectSend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", Namespace="JobSendedDescription", IsNullable=true)]
        public SendStatus DirectSend(string UserID, string Account, string Password, string Phones, string Content, string SendTime, int SendType, string PostFixNumber) {
            // The eight arguments keep this fixed order. Credentials are sent in place of a Token,
            // so no UserLogin result is involved in building this request.
            object[] results = this.Invoke("DirectSend", new object[] {
                        UserID,
                        Account,
                        Password,
                        Phones,
                        Content,
                        SendTime,
                        SendType,
                        PostFixNumber});
            return ((SendStatus)(results[0]));
        }
        
        public System.IAsyncResult BeginDirectSend(string UserID, string Account, string Password, string Phones, string Content, string SendTime, int SendType, string PostFixNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DirectSend", new object[] {
                        UserID,
                        Account,
                        Password,
                        Phones,
                        Content,
                        SendTime,
                        SendType,
                        PostFixNumber}, callback, asyncState);
        }
        
        public SendStatus EndDirectSend(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((SendStatus)(results[0]));
        }
        
        /// <summary>
        /// JobIDs is a single string, unlike the int JobID elsewhere, so any combining of
        /// identifiers happens in the caller before the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CancelJob", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", Namespace="CommonReturn", IsNullable=true)]
        public CommonReturn CancelJob(string Token, string JobIDs) {
            object[] results = this.Invoke("CancelJob", new object[] {
                        Token,
                        JobIDs});
            return ((CommonReturn)(results[0]));
        }
        
        public System.IAsyncResult BeginCancelJob(string Token, string JobIDs, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CancelJob", new object[] {
                        Token,
                        JobIDs}, callback, asyncState);
        }
        
        public CommonReturn EndCancelJob(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((CommonReturn)(results[0]));
        }
        
        /// <summary>
        /// Unlike the other operations, ROOT gets no explicit Namespace here, so matching the reply
        /// element falls to the serializer's default for this wrapped response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FetchSMS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", IsNullable=true)]
        public RepliedSMS FetchSMS(string Token) {
            object[] results = this.Invoke("FetchSMS", new object[] {
                        Token});
            return ((RepliedSMS)(results[0]));
        }
        
        public System.IAsyncResult BeginFetchSMS(string Token, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("FetchSMS", new object[] {
                        Token}, callback, asyncState);
        }
        
        public RepliedSMS EndFetchSMS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RepliedSMS)(results[0]));
        }
        
        /// <summary>
        /// Returns the same RepliedSMS shape as FetchSMS but authenticates with three credential
        /// strings instead of a Token.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DirectFetchSMS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("ROOT", IsNullable=true)]
        public RepliedSMS DirectFetchSMS(string UserID, string Account, string Password) {
            object[] results = this.Invoke("DirectFetchSMS", new object[] {
                        UserID,
                        Account,
                        Password});
            return ((RepliedSMS)(results[0]));
        }
        
        public System.IAsyncResult BeginDirectFetchSMS(string UserID, string Account, string Password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DirectFetchSMS", new object[] {
                        UserID,
                        Account,
                        Password}, callback, asyncState);
        }
        
        public RepliedSMS EndDirectFetchSMS(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((RepliedSMS)(results[0]));
        }
    }
    
    /// <summary>
    /// XmlSerializer fills the public fields of this reply class from child elements with the same
    /// names.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="CommonReturn")]
    public class CommonReturn {
        
        /// <summary>
        /// If the element is absent, this stays at the default value of RetType.
        /// </summary>
        public RetType RetCode;
        
        public string Message;
    }
    
    /// <summary>
    /// One item of RepliedSMS.Nodes. Three fields are read from XML attributes of the item element,
    /// and Value is read from its text content.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class SMSNode {
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Phone;
        
        /// <summary>
        /// Kept as a raw string, so no date parsing happens during deserialization and a malformed
        /// value does not fail the reply.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string RecDateTime;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string PostFixNumber;
        
        /// <summary>
        /// XmlText binds the element's character content here rather than a child element.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class RepliedSMS {
        
        public RetType4 RetCode;
        
        public string Message;
        
        /// <summary>
        /// Deserialized from its own element, independently of Nodes. Nothing in this class keeps
        /// it equal to Nodes.Length, so code looping over items should use the array.
        /// </summary>
        public int Count;
        
        /// <summary>
        /// Items must appear as SMSGroup elements inside a Nodes wrapper. Items under any other
        /// element name are not bound into the array.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("SMSGroup")]
        public SMSNode[] Nodes;
    }
    
    /// <summary>
    /// Reply shape for both MessSendSMS and DirectSend.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="JobSendedDescription")]
    public class SendStatus {
        
        public RetType3 RetCode;
        
        public string Message;
        
        /// <summary>
        /// Int fields such as this one default to 0 when their element is missing from the reply.
        /// </summary>
        public int JobID;
        
        public int OKPhoneCounts;
        
        public int StockReduced;
        
        /// <summary>
        /// A string, unlike the int OKPhoneCounts, so any per-number detail stays unparsed.
        /// </summary>
        public string ErrPhones;
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="JobDescription")]
    public class JobStatus {
        
        public RetType2 RetCode;
        
        public string Message;
        
        public int JobID;
        
        public int ContentCount;
        
        /// <summary>
        /// DateTime is a value type, so a missing element leaves DateTime.MinValue. Present text is
        /// parsed as xsd:dateTime during deserialization, and malformed text makes the whole reply
        /// fail.
        /// </summary>
        public System.DateTime SvrTime;
    }
    
    /// <summary>
    /// Reply of UserLogin. Every field is filled by name from the ROOT element's children.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="LoginReturns")]
    public class RetLoginInfo {
        
        public RetType1 RetCode;
        
        public string Message;
        
        public string UserID;
        
        public string Account;
        
        /// <summary>
        /// A plain string that this proxy does not keep. Callers hold it and pass it to each
        /// token-based operation themselves.
        /// </summary>
        public string Token;
        
        public string Alive;
        
        public string Version;
        
        public string SmsServerAddress;
        
        public int UserType;
        
        public int UserRight;
        
        public int AgentID;
        
        public int SegmentUpperLimit;
        
        public int LongSmsLen;
        
        public int ShortSmsLen;
        
        public int FetchSendStat;
        
        /// <summary>
        /// Declared long, unlike the int counts here, so it can hold values beyond int range.
        /// </summary>
        public long SmsStock;
    }
}
