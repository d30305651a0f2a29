/*
 * Client proxy for a SOAP feedback service with two operations. One asks whether feedback should
 * be requested and returns related values; the other sends evaluation text to the server. Each
 * method sends its arguments through Invoke and, where the operation has ref outputs, copies them
 * back from the result array.
 */
namespace ClassLibraryOperation.Survey {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 用户评价（反馈）的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceSurveySoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceSurvey : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint comes from the application settings, and callers can overwrite Url before
        /// invoking.
        /// </summary>
        public WebServiceSurvey() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_Survey_WebServiceSurvey;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsShouldShowFeedback", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsShouldShowFeedback(string UserInfoString, ref bool IsShouldShow, ref int MonthAmount, ref string EvaluateID, ref string errorMessage) {
            // The ref values go to the server with their current contents and come back replaced.
            // Invoke returns the method result at index 0, followed by the ref parameters in
            // declaration order.
            object[] results = this.Invoke("IsShouldShowFeedback", new object[] {
                        UserInfoString,
                        IsShouldShow,
                        MonthAmount,
                        EvaluateID,
                        errorMessage});
            IsShouldShow = ((bool)(results[1]));
            MonthAmount = ((int)(results[2]));
            EvaluateID = ((string)(results[3]));
            errorMessage = ((string)(results[4]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveEvaluateContent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SaveEvaluateContent(string UserInfoString, string EvaluateID, string EvaluateContent) {
            // Nothing is returned and there is no error parameter, so a failure reaches the caller
            // only as an exception thrown by Invoke.
            this.Invoke("SaveEvaluateContent", new object[] {
                        UserInfoString,
                        EvaluateID,
                        EvaluateContent});
        }
    }
}
