namespace Vallalia.Common.cn.yfdx {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ISmsServiceSoap", Namespace="http://tempuri.org/")]
    public class ISmsService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ISmsService() {
            this.Url = System.Configuration.ConfigurationSettings.AppSettings["Vallalia.Common.cn.yfdx.ISmsService"];
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/smsSend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string smsSend(string orgCode, string subCode, string userName, string passWord, string mobiles, string content, string sendTime, string extCode, string reserve) {
            object[] results = this.Invoke("smsSend", new object[] {
                        orgCode,
                        subCode,
                        userName,
                        passWord,
                        mobiles,
                        content,
                        sendTime,
                        extCode,
                        reserve});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/account", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string account(string orgCode, string userName, string passWord) {
            object[] results = this.Invoke("account", new object[] {
                        orgCode,
                        userName,
                        passWord});
            return ((string)(results[0]));
        }
    }
}
