#pragma warning disable 1591

namespace BRASATEC.Application.Licensing {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LicenseSubscriptionServiceSoap", Namespace="http://vendor.example/")]
    public class LicenseSubscriptionService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private BRASATEC.Application.Licensing.AuthHeader authHeaderValueField;
        
        private System.Threading.SendOrPostCallback GetSubscriptionInfoOperationCompleted;
        
        public LicenseSubscriptionService() {
            this.Url = "http://services.example/LicenseSubscriptionService.asmx";
        }
        
        public AuthHeader AuthHeaderValue {
            get {
                return this.authHeaderValueField;
            }
            set {
                this.authHeaderValueField = value;
            }
        }
        
        public event GetSubscriptionInfoCompletedEventHandler GetSubscriptionInfoCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/GetSubscriptionInfo", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSubscriptionInfo(string strProductID, string strSerial) {
            object[] results = this.Invoke("GetSubscriptionInfo", new object[] {
                        strProductID,
                        strSerial});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetSubscriptionInfo(string strProductID, string strSerial, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetSubscriptionInfo", new object[] {
                        strProductID,
                        strSerial}, callback, asyncState);
        }
        
        public string EndGetSubscriptionInfo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void GetSubscriptionInfoAsync(string strProductID, string strSerial) {
            this.GetSubscriptionInfoAsync(strProductID, strSerial, null);
        }
        
        public void GetSubscriptionInfoAsync(string strProductID, string strSerial, object userState) {
            if ((this.GetSubscriptionInfoOperationCompleted == null)) {
                this.GetSubscriptionInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSubscriptionInfoOperationCompleted);
            }
            this.InvokeAsync("GetSubscriptionInfo", new object[] {
                        strProductID,
                        strSerial}, this.GetSubscriptionInfoOperationCompleted, userState);
        }
        
        private void OnGetSubscriptionInfoOperationCompleted(object arg) {
            if ((this.GetSubscriptionInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSubscriptionInfoCompleted(this, new GetSubscriptionInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ProductRegistrationServiceSoap", Namespace="http://vendor.example/")]
    public class ProductRegistrationService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private BRASATEC.Application.Licensing.AuthHeader authHeaderValueField;
        
        private System.Threading.SendOrPostCallback DoesUserExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUserInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateUserInformationOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterUserOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegisterOperationCompleted;
        
        public ProductRegistrationService() {
            this.Url = "http://services.example/ProductRegistrationService.asmx";
        }
        
        public AuthHeader AuthHeaderValue {
            get {
                return this.authHeaderValueField;
            }
            set {
                this.authHeaderValueField = value;
            }
        }
        
        public event DoesUserExistCompletedEventHandler DoesUserExistCompleted;
        
        public event GetUserInformationCompletedEventHandler GetUserInformationCompleted;
        
        public event UpdateUserInformationCompletedEventHandler UpdateUserInformationCompleted;
        
        public event RegisterUserCompletedEventHandler RegisterUserCompleted;
        
        public event RegisterCompletedEventHandler RegisterCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/DoesUserExist", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DoesUserExist(string strEmail) {
            object[] results = this.Invoke("DoesUserExist", new object[] {
                        strEmail});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginDoesUserExist(string strEmail, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DoesUserExist", new object[] {
                        strEmail}, callback, asyncState);
        }
        
        public string EndDoesUserExist(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void DoesUserExistAsync(string strEmail) {
            this.DoesUserExistAsync(strEmail, null);
        }
        
        public void DoesUserExistAsync(string strEmail, object userState) {
            if ((this.DoesUserExistOperationCompleted == null)) {
                this.DoesUserExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDoesUserExistOperationCompleted);
            }
            this.InvokeAsync("DoesUserExist", new object[] {
                        strEmail}, this.DoesUserExistOperationCompleted, userState);
        }
        
        private void OnDoesUserExistOperationCompleted(object arg) {
            if ((this.DoesUserExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DoesUserExistCompleted(this, new DoesUserExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/GetUserInformation", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetUserInformation(string strEmail, ref string strFirstName, ref string strLastName, out string strOrganization, out string strPhone, out string strAddress1, out string strAddress2, out string strCity, out string strState, out string strPostalCode, out string strCountry, out bool bUpdates, out bool bENews, out bool bNewsletter) {
            object[] results = this.Invoke("GetUserInformation", new object[] {
                        strEmail,
                        strFirstName,
                        strLastName});
            strFirstName = ((string)(results[1]));
            strLastName = ((string)(results[2]));
            strOrganization = ((string)(results[3]));
            strPhone = ((string)(results[4]));
            strAddress1 = ((string)(results[5]));
            strAddress2 = ((string)(results[6]));
            strCity = ((string)(results[7]));
            strState = ((string)(results[8]));
            strPostalCode = ((string)(results[9]));
            strCountry = ((string)(results[10]));
            bUpdates = ((bool)(results[11]));
            bENews = ((bool)(results[12]));
            bNewsletter = ((bool)(results[13]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetUserInformation(string strEmail, string strFirstName, string strLastName, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetUserInformation", new object[] {
                        strEmail,
                        strFirstName,
                        strLastName}, callback, asyncState);
        }
        
        public string EndGetUserInformation(System.IAsyncResult asyncResult, out string strFirstName, out string strLastName, out string strOrganization, out string strPhone, out string strAddress1, out string strAddress2, out string strCity, out string strState, out string strPostalCode, out string strCountry, out bool bUpdates, out bool bENews, out bool bNewsletter) {
            object[] results = this.EndInvoke(asyncResult);
            strFirstName = ((string)(results[1]));
            strLastName = ((string)(results[2]));
            strOrganization = ((string)(results[3]));
            strPhone = ((string)(results[4]));
            strAddress1 = ((string)(results[5]));
            strAddress2 = ((string)(results[6]));
            strCity = ((string)(results[7]));
            strState = ((string)(results[8]));
            strPostalCode = ((string)(results[9]));
            strCountry = ((string)(results[10]));
            bUpdates = ((bool)(results[11]));
            bENews = ((bool)(results[12]));
            bNewsletter = ((bool)(results[13]));
            return ((string)(results[0]));
        }
        
        public void GetUserInformationAsync(string strEmail, string strFirstName, string strLastName) {
            this.GetUserInformationAsync(strEmail, strFirstName, strLastName, null);
        }
        
        public void GetUserInformationAsync(string strEmail, string strFirstName, string strLastName, object userState) {
            if ((this.GetUserInformationOperationCompleted == null)) {
                this.GetUserInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUserInformationOperationCompleted);
            }
            this.InvokeAsync("GetUserInformation", new object[] {
                        strEmail,
                        strFirstName,
                        strLastName}, this.GetUserInformationOperationCompleted, userState);
        }
        
        private void OnGetUserInformationOperationCompleted(object arg) {
            if ((this.GetUserInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUserInformationCompleted(this, new GetUserInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/UpdateUserInformation", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateUserInformation(string strEmail, string strFirstName, string strLastName, string strOrganization, string strPhone, string strAddress1, string strAddress2, string strCity, string strState, string strPostalCode, string strCountry, bool bUpdates, bool bENews, bool bNewsletter) {
            object[] results = this.Invoke("UpdateUserInformation", new object[] {
                        strEmail,
                        strFirstName,
                        strLastName,
                        strOrganization,
                        strPhone,
                        strAddress1,
                        strAddress2,
                        strCity,
                        strState,
                        strPostalCode,
                        strCountry,
                        bUpdates,
                        bENews,
                        bNewsletter});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateUserInformation(string strEmail, string strFirstName, string strLastName, string strOrganization, string strPhone, string strAddress1, string strAddress2, string strCity, string strState, string strPostalCode, string strCountry, bool bUpdates, bool bENews, bool bNewsletter, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateUserInformation", new object[] {
                        strEmail,
                        strFirstName,
                        strLastName,
                        strOrganization,
                        strPhone,
                        strAddress1,
                        strAddress2,
                        strCity,
                        strState,
                        strPostalCode,
                        strCountry,
                        bUpdates,
                        bENews,
                        bNewsletter}, callback, asyncState);
        }
        
        public string EndUpdateUserInformation(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void UpdateUserInformationAsync(string strEmail, string strFirstName, string strLastName, string strOrganization, string strPhone, string strAddress1, string strAddress2, string strCity, string strState, string strPostalCode, string strCountry, bool bUpdates, bool bENews, bool bNewsletter) {
            this.UpdateUserInformationAsync(strEmail, strFirstName, strLastName, strOrganization, strPhone, strAddress1, strAddress2, strCity, strState, strPostalCode, strCountry, bUpdates, bENews, bNewsletter, null);
        }
        
        public void UpdateUserInformationAsync(string strEmail, string strFirstName, string strLastName, string strOrganization, string strPhone, string strAddress1, string strAddress2, string strCity, string strState, string strPostalCode, string strCountry, bool bUpdates, bool bENews, bool bNewsletter, object userState) {
            if ((this.UpdateUserInformationOperationCompleted == null)) {
                this.UpdateUserInformationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateUserInformationOperationCompleted);
            }
            this.InvokeAsync("UpdateUserInformation", new object[] {
                        strEmail,
                        strFirstName,
                        strLastName,
                        strOrganization,
                        strPhone,
                        strAddress1,
                        strAddress2,
                        strCity,
                        strState,
                        strPostalCode,
                        strCountry,
                        bUpdates,
                        bENews,
                        bNewsletter}, this.UpdateUserInformationOperationCompleted, userState);
        }
        
        private void OnUpdateUserInformationOperationCompleted(object arg) {
            if ((this.UpdateUserInformationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateUserInformationCompleted(this, new UpdateUserInformationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/RegisterUser", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RegisterUser(string strFirstName, string strLastName, string strOrganization, string strEmail, string strPhone, string strAddress1, string strAddress2, string strCity, string strState, string strPostalCode, string strCountry, bool bUpdates, bool bENews, bool bNewsletter, ProductRegInfo[] aoProducts) {
            object[] results = this.Invoke("RegisterUser", new object[] {
                        strFirstName,
                        strLastName,
                        strOrganization,
                        strEmail,
                        strPhone,
                        strAddress1,
                        strAddress2,
                        strCity,
                        strState,
                        strPostalCode,
                        strCountry,
                        bUpdates,
                        bENews,
                        bNewsletter,
                        aoProducts});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginRegisterUser(string strFirstName, string strLastName, string strOrganization, string strEmail, string strPhone, string strAddress1, string strAddress2, string strCity, string strState, string strPostalCode, string strCountry, bool bUpdates, bool bENews, bool bNewsletter, ProductRegInfo[] aoProducts, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RegisterUser", new object[] {
                        strFirstName,
                        strLastName,
                        strOrganization,
                        strEmail,
                        strPhone,
                        strAddress1,
                        strAddress2,
                        strCity,
                        strState,
                        strPostalCode,
                        strCountry,
                        bUpdates,
                        bENews,
                        bNewsletter,
                        aoProducts}, callback, asyncState);
        }
        
        public string EndRegisterUser(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        public void RegisterUserAsync(string strFirstName, string strLastName, string strOrganization, string strEmail, string strPhone, string strAddress1, string strAddress2, string strCity, string strState, string strPostalCode, string strCountry, bool bUpdates, bool bENews, bool bNewsletter, ProductRegInfo[] aoProducts) {
            this.RegisterUserAsync(strFirstName, strLastName, strOrganization, strEmail, strPhone, strAddress1, strAddress2, strCity, strState, strPostalCode, strCountry, bUpdates, bENews, bNewsletter, aoProducts, null);
        }
        
        public void RegisterUserAsync(string strFirstName, string strLastName, string strOrganization, string strEmail, string strPhone, string strAddress1, string strAddress2, string strCity, string strState, string strPostalCode, string strCountry, bool bUpdates, bool bENews, bool bNewsletter, ProductRegInfo[] aoProducts, object userState) {
            if ((this.RegisterUserOperationCompleted == null)) {
                this.RegisterUserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterUserOperationCompleted);
            }
            this.InvokeAsync("RegisterUser", new object[] {
                        strFirstName,
                        strLastName,
                        strOrganization,
                        strEmail,
                        strPhone,
                        strAddress1,
                        strAddress2,
                        strCity,
                        strState,
                        strPostalCode,
                        strCountry,
                        bUpdates,
                        bENews,
                        bNewsletter,
                        aoProducts}, this.RegisterUserOperationCompleted, userState);
        }
        
        private void OnRegisterUserOperationCompleted(object arg) {
            if ((this.RegisterUserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterUserCompleted(this, new RegisterUserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("AuthHeaderValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://vendor.example/Register", RequestNamespace="http://vendor.example/", ResponseNamespace="http://vendor.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public BRASATEC.Application.Licensing.RegistrationRequestResponse Register(RegistrationRequest request) {
            object[] results = this.Invoke("Register", new object[] {
                        request});
            return ((BRASATEC.Application.Licensing.RegistrationRequestResponse)(results[0]));
        }
        
        public System.IAsyncResult BeginRegister(RegistrationRequest request, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("Register", new object[] {
                        request}, callback, asyncState);
        }
        
        public BRASATEC.Application.Licensing.RegistrationRequestResponse EndRegister(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((BRASATEC.Application.Licensing.RegistrationRequestResponse)(results[0]));
        }
        
        public void RegisterAsync(RegistrationRequest request) {
            this.RegisterAsync(request, null);
        }
        
        public void RegisterAsync(RegistrationRequest request, object userState) {
            if ((this.RegisterOperationCompleted == null)) {
                this.RegisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegisterOperationCompleted);
            }
            this.InvokeAsync("Register", new object[] {
                        request}, this.RegisterOperationCompleted, userState);
        }
        
        private void OnRegisterOperationCompleted(object arg) {
            if ((this.RegisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegisterCompleted(this, new RegisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ProductRegInfo {
        
        private string productIDField;
        
        private string serialField;
        
        public string ProductID {
            get {
                return this.productIDField;
            }
            set {
                this.productIDField = value;
            }
        }
        
        public string Serial {
            get {
                return this.serialField;
            }
            set {
                this.serialField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetUserInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetUserInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
        
        public string strFirstName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
        
        public string strLastName {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[2]));
            }
        }
        
        public string strOrganization {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[3]));
            }
        }
        
        public string strPhone {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[4]));
            }
        }
        
        public string strAddress1 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[5]));
            }
        }
        
        public string strAddress2 {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[6]));
            }
        }
        
        public string strCity {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[7]));
            }
        }
        
        public string strState {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[8]));
            }
        }
        
        public string strPostalCode {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[9]));
            }
        }
        
        public string strCountry {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[10]));
            }
        }
        
        public bool bUpdates {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[11]));
            }
        }
        
        public bool bENews {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[12]));
            }
        }
        
        public bool bNewsletter {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[13]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://vendor.example/", IsNullable=false)]
    public class AuthHeader : System.Web.Services.Protocols.SoapHeader {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class DoesUserExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DoesUserExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetSubscriptionInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSubscriptionInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class UpdateUserInformationCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal UpdateUserInformationCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterUserCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterUserCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RegisterCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegisterCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public BRASATEC.Application.Licensing.RegistrationRequestResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((BRASATEC.Application.Licensing.RegistrationRequestResponse)(this.results[0]));
            }
        }
    }
}

#pragma warning restore 1591
