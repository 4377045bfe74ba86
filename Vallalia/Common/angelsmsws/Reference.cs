namespace Vallalia.Common.angelsmsws {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="SendSmsSoap", Namespace="http://tempuri.org/")]
    public class SendSms : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public SendSms() {
            this.Url = System.Configuration.ConfigurationSettings.AppSettings["Vallalia.Common.angelsmsws.SendSms"];
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Send", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string Send(string name, string pwd, string dst, string msg) {
            object[] results = this.Invoke("Send", new object[] {
                        name,
                        pwd,
                        dst,
                        msg});
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLeft", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetLeft(string name, string pwd) {
            object[] results = this.Invoke("GetLeft", new object[] {
                        name,
                        pwd});
            return ((string)(results[0]));
        }
    }
}
