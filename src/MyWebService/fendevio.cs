#pragma warning disable 1591

namespace VelreNex.MyWebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1038.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="fendevioBinding", Namespace="http://app3.offers-service.example/soap/fendevio")]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(offervarR))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(imagede))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(displayit))]
    [System.Xml.Serialization.SoapIncludeAttribute(typeof(offervar))]
    public class fendevio : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback userinfformerchantOperationCompleted;
        
        private System.Threading.SendOrPostCallback setclientauthOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkclientOperationCompleted;
        
        private System.Threading.SendOrPostCallback clientauthOperationCompleted;
        
        private System.Threading.SendOrPostCallback clientauth2OperationCompleted;
        
        private System.Threading.SendOrPostCallback offerinfOperationCompleted;
        
        private System.Threading.SendOrPostCallback offermethodOperationCompleted;
        
        private System.Threading.SendOrPostCallback offermethodROperationCompleted;
        
        private System.Threading.SendOrPostCallback offermethodnearbyOperationCompleted;
        
        private System.Threading.SendOrPostCallback offermethodnotificationROperationCompleted;
        
        private System.Threading.SendOrPostCallback offermethodnotificationOperationCompleted;
        
        private System.Threading.SendOrPostCallback distinctdisplayOperationCompleted;
        
        private System.Threading.SendOrPostCallback userregisterOperationCompleted;
        
        private System.Threading.SendOrPostCallback userregister_editOperationCompleted;
        
        private System.Threading.SendOrPostCallback authenticateOperationCompleted;
        
        private System.Threading.SendOrPostCallback authenticate1OperationCompleted;
        
        private System.Threading.SendOrPostCallback authenticatesocialOperationCompleted;
        
        private System.Threading.SendOrPostCallback logoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback userinfOperationCompleted;
        
        private System.Threading.SendOrPostCallback userinf1OperationCompleted;
        
        private System.Threading.SendOrPostCallback useractivityOperationCompleted;
        
        private System.Threading.SendOrPostCallback userpreferenceOperationCompleted;
        
        private System.Threading.SendOrPostCallback userpreference_langOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkuserpreference_langOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkuserpreference_lang_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback checkuserpreferencekol_langOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkuserpreferencekol_lang_2OperationCompleted;
        
        private System.Threading.SendOrPostCallback userpreferencesetOperationCompleted;
        
        private System.Threading.SendOrPostCallback userpreferenceset_langOperationCompleted;
        
        private System.Threading.SendOrPostCallback barcodeuserOperationCompleted;
        
        private System.Threading.SendOrPostCallback getindustryOperationCompleted;
        
        private System.Threading.SendOrPostCallback getindustry_langOperationCompleted;
        
        private System.Threading.SendOrPostCallback getindustry_lang1OperationCompleted;
        
        private System.Threading.SendOrPostCallback myofferOperationCompleted;

        private System.Threading.SendOrPostCallback myoffer2OperationCompleted;

        private System.Threading.SendOrPostCallback getmyofferOperationCompleted;
        
        private System.Threading.SendOrPostCallback getindustrydetail_langOperationCompleted;

        private System.Threading.SendOrPostCallback deleteitemmyofferOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkuserOperationCompleted;

        private System.Threading.SendOrPostCallback checkuser_arrayOperationCompleted;

        private System.Threading.SendOrPostCallback checkitemmyofferOperationCompleted;

        private System.Threading.SendOrPostCallback notificationOperationCompleted;

        private System.Threading.SendOrPostCallback notification1OperationCompleted;
        
        private System.Threading.SendOrPostCallback locationuserOperationCompleted;

        private System.Threading.SendOrPostCallback locationuser2OperationCompleted;

        private System.Threading.SendOrPostCallback sendemailOperationCompleted;

        private System.Threading.SendOrPostCallback sendemailredeeamOperationCompleted;
        
        private System.Threading.SendOrPostCallback sendemailredeeam2OperationCompleted;
        
        private System.Threading.SendOrPostCallback insertredeemOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertredeem2OperationCompleted;
        
        private System.Threading.SendOrPostCallback checkredeemOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkredeem2OperationCompleted;
        
        private System.Threading.SendOrPostCallback redeemagainOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public fendevio() {
            this.Url = "https://app3.offers-service.example/webservice/soap_server.php";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if (((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event userinfformerchantCompletedEventHandler userinfformerchantCompleted;
        
        public event setclientauthCompletedEventHandler setclientauthCompleted;
        
        public event checkclientCompletedEventHandler checkclientCompleted;
        
        public event clientauthCompletedEventHandler clientauthCompleted;
        
        public event clientauth2CompletedEventHandler clientauth2Completed;
        
        public event offerinfCompletedEventHandler offerinfCompleted;
        
        public event offermethodCompletedEventHandler offermethodCompleted;
        
        public event offermethodRCompletedEventHandler offermethodRCompleted;
        
        public event offermethodnearbyCompletedEventHandler offermethodnearbyCompleted;
        
        public event offermethodnotificationRCompletedEventHandler offermethodnotificationRCompleted;
        
        public event offermethodnotificationCompletedEventHandler offermethodnotificationCompleted;
        
        public event distinctdisplayCompletedEventHandler distinctdisplayCompleted;
        
        public event userregisterCompletedEventHandler userregisterCompleted;
        
        public event userregister_editCompletedEventHandler userregister_editCompleted;
        
        public event authenticateCompletedEventHandler authenticateCompleted;
        
        public event authenticate1CompletedEventHandler authenticate1Completed;
        
        public event authenticatesocialCompletedEventHandler authenticatesocialCompleted;
        
        public event logoutCompletedEventHandler logoutCompleted;
        
        public event userinfCompletedEventHandler userinfCompleted;
        
        public event userinf1CompletedEventHandler userinf1Completed;
        
        public event useractivityCompletedEventHandler useractivityCompleted;
        
        public event userpreferenceCompletedEventHandler userpreferenceCompleted;
        
        public event userpreference_langCompletedEventHandler userpreference_langCompleted;
        
        public event checkuserpreference_langCompletedEventHandler checkuserpreference_langCompleted;
        
        public event checkuserpreference_lang_2CompletedEventHandler checkuserpreference_lang_2Completed;
        
        public event checkuserpreferencekol_langCompletedEventHandler checkuserpreferencekol_langCompleted;
        
        public event checkuserpreferencekol_lang_2CompletedEventHandler checkuserpreferencekol_lang_2Completed;
        
        public event userpreferencesetCompletedEventHandler userpreferencesetCompleted;
        
        public event userpreferenceset_langCompletedEventHandler userpreferenceset_langCompleted;
        
        public event barcodeuserCompletedEventHandler barcodeuserCompleted;
        
        public event getindustryCompletedEventHandler getindustryCompleted;
        
        public event getindustry_langCompletedEventHandler getindustry_langCompleted;
        
        public event getindustry_lang1CompletedEventHandler getindustry_lang1Completed;
        
        public event myofferCompletedEventHandler myofferCompleted;

        public event myoffer2CompletedEventHandler myoffer2Completed;

        public event getmyofferCompletedEventHandler getmyofferCompleted;
        
        public event getindustrydetail_langCompletedEventHandler getindustrydetail_langCompleted;

        public event deleteitemmyofferCompletedEventHandler deleteitemmyofferCompleted;

        public event checkuserCompletedEventHandler checkuserCompleted;

        public event checkuser_arrayCompletedEventHandler checkuser_arrayCompleted;

        public event checkitemmyofferCompletedEventHandler checkitemmyofferCompleted;

        public event notificationCompletedEventHandler notificationCompleted;

        public event notification1CompletedEventHandler notification1Completed;
        
        public event locationuserCompletedEventHandler locationuserCompleted;

        public event locationuser2CompletedEventHandler locationuser2Completed;

        public event sendemailCompletedEventHandler sendemailCompleted;

        public event sendemailredeeamCompletedEventHandler sendemailredeeamCompleted;
        
        public event sendemailredeeam2CompletedEventHandler sendemailredeeam2Completed;
        
        public event insertredeemCompletedEventHandler insertredeemCompleted;
        
        public event insertredeem2CompletedEventHandler insertredeem2Completed;
        
        public event checkredeemCompletedEventHandler checkredeemCompleted;
        
        public event checkredeem2CompletedEventHandler checkredeem2Completed;
        
        public event redeemagainCompletedEventHandler redeemagainCompleted;
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/userinfformerchant", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string userinfformerchant(string offerid, out string email, out string num, out string namelastname, out string telnum) {
            object[] results = this.Invoke("userinfformerchant", new object[] {
                        offerid});
            email = ((string)(results[1]));
            num = ((string)(results[2]));
            namelastname = ((string)(results[3]));
            telnum = ((string)(results[4]));
            return ((string)(results[0]));
        }
        
        public void userinfformerchantAsync(string offerid) {
            this.userinfformerchantAsync(offerid, null);
        }
        
        public void userinfformerchantAsync(string offerid, object userState) {
            if ((this.userinfformerchantOperationCompleted == null)) {
                this.userinfformerchantOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserinfformerchantOperationCompleted);
            }
            this.InvokeAsync("userinfformerchant", new object[] {
                        offerid}, this.userinfformerchantOperationCompleted, userState);
        }
        
        private void OnuserinfformerchantOperationCompleted(object arg) {
            if ((this.userinfformerchantCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userinfformerchantCompleted(this, new userinfformerchantCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/setclientauth", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string setclientauth(string deviceid, string email, string str) {
            object[] results = this.Invoke("setclientauth", new object[] {
                        deviceid,
                        email,
                        str});
            return ((string)(results[0]));
        }
        
        public void setclientauthAsync(string deviceid, string email, string str) {
            this.setclientauthAsync(deviceid, email, str, null);
        }
        
        public void setclientauthAsync(string deviceid, string email, string str, object userState) {
            if ((this.setclientauthOperationCompleted == null)) {
                this.setclientauthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetclientauthOperationCompleted);
            }
            this.InvokeAsync("setclientauth", new object[] {
                        deviceid,
                        email,
                        str}, this.setclientauthOperationCompleted, userState);
        }
        
        private void OnsetclientauthOperationCompleted(object arg) {
            if ((this.setclientauthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.setclientauthCompleted(this, new setclientauthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkclient", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string checkclient(string deviceid, out string email, out string name, out string password, out string flname, out string enabled) {
            object[] results = this.Invoke("checkclient", new object[] {
                        deviceid});
            email = ((string)(results[1]));
            name = ((string)(results[2]));
            password = ((string)(results[3]));
            flname = ((string)(results[4]));
            enabled = ((string)(results[5]));
            return ((string)(results[0]));
        }
        
        public void checkclientAsync(string deviceid) {
            this.checkclientAsync(deviceid, null);
        }
        
        public void checkclientAsync(string deviceid, object userState) {
            if ((this.checkclientOperationCompleted == null)) {
                this.checkclientOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckclientOperationCompleted);
            }
            this.InvokeAsync("checkclient", new object[] {
                        deviceid}, this.checkclientOperationCompleted, userState);
        }
        
        private void OncheckclientOperationCompleted(object arg) {
            if ((this.checkclientCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkclientCompleted(this, new checkclientCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/clientauth", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string clientauth(string user, string pass, out string username, out string lastname, out string message) {
            object[] results = this.Invoke("clientauth", new object[] {
                        user,
                        pass});
            username = ((string)(results[1]));
            lastname = ((string)(results[2]));
            message = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void clientauthAsync(string user, string pass) {
            this.clientauthAsync(user, pass, null);
        }
        
        public void clientauthAsync(string user, string pass, object userState) {
            if ((this.clientauthOperationCompleted == null)) {
                this.clientauthOperationCompleted = new System.Threading.SendOrPostCallback(this.OnclientauthOperationCompleted);
            }
            this.InvokeAsync("clientauth", new object[] {
                        user,
                        pass}, this.clientauthOperationCompleted, userState);
        }
        
        private void OnclientauthOperationCompleted(object arg) {
            if ((this.clientauthCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.clientauthCompleted(this, new clientauthCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/clientauth2", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string clientauth2(string user, string pass, string deviceid, out string username, out string lastname, out string message) {
            object[] results = this.Invoke("clientauth2", new object[] {
                        user,
                        pass,
                        deviceid});
            username = ((string)(results[1]));
            lastname = ((string)(results[2]));
            message = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void clientauth2Async(string user, string pass, string deviceid) {
            this.clientauth2Async(user, pass, deviceid, null);
        }
        
        public void clientauth2Async(string user, string pass, string deviceid, object userState) {
            if ((this.clientauth2OperationCompleted == null)) {
                this.clientauth2OperationCompleted = new System.Threading.SendOrPostCallback(this.Onclientauth2OperationCompleted);
            }
            this.InvokeAsync("clientauth2", new object[] {
                        user,
                        pass,
                        deviceid}, this.clientauth2OperationCompleted, userState);
        }
        
        private void Onclientauth2OperationCompleted(object arg) {
            if ((this.clientauth2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.clientauth2Completed(this, new clientauth2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/offerinf", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("offers")]
        public offervar[] offerinf(string offerid, string desc) {
            object[] results = this.Invoke("offerinf", new object[] {
                        offerid,
                        desc});
            return ((offervar[])(results[0]));
        }
        
        public void offerinfAsync(string offerid, string desc) {
            this.offerinfAsync(offerid, desc, null);
        }
        
        public void offerinfAsync(string offerid, string desc, object userState) {
            if ((this.offerinfOperationCompleted == null)) {
                this.offerinfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnofferinfOperationCompleted);
            }
            this.InvokeAsync("offerinf", new object[] {
                        offerid,
                        desc}, this.offerinfOperationCompleted, userState);
        }
        
        private void OnofferinfOperationCompleted(object arg) {
            if ((this.offerinfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.offerinfCompleted(this, new offerinfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/offermethod", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("offers")]
        public offervar[] offermethod(string apikey, geo geolocation, filter offerfilter, string distance, string ipp) {
            object[] results = this.Invoke("offermethod", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        ipp});
            return ((offervar[])(results[0]));
        }
        
        public void offermethodAsync(string apikey, geo geolocation, filter offerfilter, string distance, string ipp) {
            this.offermethodAsync(apikey, geolocation, offerfilter, distance, ipp, null);
        }
        
        public void offermethodAsync(string apikey, geo geolocation, filter offerfilter, string distance, string ipp, object userState) {
            if ((this.offermethodOperationCompleted == null)) {
                this.offermethodOperationCompleted = new System.Threading.SendOrPostCallback(this.OnoffermethodOperationCompleted);
            }
            this.InvokeAsync("offermethod", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        ipp}, this.offermethodOperationCompleted, userState);
        }
        
        private void OnoffermethodOperationCompleted(object arg) {
            if ((this.offermethodCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.offermethodCompleted(this, new offermethodCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/offermethodR", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("offers")]
        public offervar[] offermethodR(string apikey, geo geolocation, filter offerfilter, string distance, string emails) {
            object[] results = this.Invoke("offermethodR", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        emails});
            return ((offervar[])(results[0]));
        }
        
        public void offermethodRAsync(string apikey, geo geolocation, filter offerfilter, string distance, string emails) {
            this.offermethodRAsync(apikey, geolocation, offerfilter, distance, emails, null);
        }
        
        public void offermethodRAsync(string apikey, geo geolocation, filter offerfilter, string distance, string emails, object userState) {
            if ((this.offermethodROperationCompleted == null)) {
                this.offermethodROperationCompleted = new System.Threading.SendOrPostCallback(this.OnoffermethodROperationCompleted);
            }
            this.InvokeAsync("offermethodR", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        emails}, this.offermethodROperationCompleted, userState);
        }
        
        private void OnoffermethodROperationCompleted(object arg) {
            if ((this.offermethodRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.offermethodRCompleted(this, new offermethodRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/offermethodnearby", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("offers")]
        public offervar[] offermethodnearby(string apikey, geo geolocation, filter offerfilter, string distance, string ipp) {
            object[] results = this.Invoke("offermethodnearby", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        ipp});
            return ((offervar[])(results[0]));
        }
        
        public void offermethodnearbyAsync(string apikey, geo geolocation, filter offerfilter, string distance, string ipp) {
            this.offermethodnearbyAsync(apikey, geolocation, offerfilter, distance, ipp, null);
        }
        
        public void offermethodnearbyAsync(string apikey, geo geolocation, filter offerfilter, string distance, string ipp, object userState) {
            if ((this.offermethodnearbyOperationCompleted == null)) {
                this.offermethodnearbyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnoffermethodnearbyOperationCompleted);
            }
            this.InvokeAsync("offermethodnearby", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        ipp}, this.offermethodnearbyOperationCompleted, userState);
        }
        
        private void OnoffermethodnearbyOperationCompleted(object arg) {
            if ((this.offermethodnearbyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.offermethodnearbyCompleted(this, new offermethodnearbyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/offermethodnotificationR", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("offers")]
        public offervar[] offermethodnotificationR(string apikey, geo geolocation, filter offerfilter, string distance, string deviceid, string email) {
            object[] results = this.Invoke("offermethodnotificationR", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        deviceid,
                        email});
            return ((offervar[])(results[0]));
        }
        
        public void offermethodnotificationRAsync(string apikey, geo geolocation, filter offerfilter, string distance, string deviceid, string email) {
            this.offermethodnotificationRAsync(apikey, geolocation, offerfilter, distance, deviceid, email, null);
        }
        
        public void offermethodnotificationRAsync(string apikey, geo geolocation, filter offerfilter, string distance, string deviceid, string email, object userState) {
            if ((this.offermethodnotificationROperationCompleted == null)) {
                this.offermethodnotificationROperationCompleted = new System.Threading.SendOrPostCallback(this.OnoffermethodnotificationROperationCompleted);
            }
            this.InvokeAsync("offermethodnotificationR", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        deviceid,
                        email}, this.offermethodnotificationROperationCompleted, userState);
        }
        
        private void OnoffermethodnotificationROperationCompleted(object arg) {
            if ((this.offermethodnotificationRCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.offermethodnotificationRCompleted(this, new offermethodnotificationRCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/offermethodnotification", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("offers")]
        public offervar[] offermethodnotification(string apikey, geo geolocation, filter offerfilter, string distance, string deviceid, string email) {
            object[] results = this.Invoke("offermethodnotification", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        deviceid,
                        email});
            return ((offervar[])(results[0]));
        }
        
        public void offermethodnotificationAsync(string apikey, geo geolocation, filter offerfilter, string distance, string deviceid, string email) {
            this.offermethodnotificationAsync(apikey, geolocation, offerfilter, distance, deviceid, email, null);
        }
        
        public void offermethodnotificationAsync(string apikey, geo geolocation, filter offerfilter, string distance, string deviceid, string email, object userState) {
            if ((this.offermethodnotificationOperationCompleted == null)) {
                this.offermethodnotificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnoffermethodnotificationOperationCompleted);
            }
            this.InvokeAsync("offermethodnotification", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        distance,
                        deviceid,
                        email}, this.offermethodnotificationOperationCompleted, userState);
        }
        
        private void OnoffermethodnotificationOperationCompleted(object arg) {
            if ((this.offermethodnotificationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.offermethodnotificationCompleted(this, new offermethodnotificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/distinctdisplay", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("offers")]
        public offervar[] distinctdisplay(string apikey, geo geolocation, filter offerfilter, string usersession) {
            object[] results = this.Invoke("distinctdisplay", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        usersession});
            return ((offervar[])(results[0]));
        }
        
        public void distinctdisplayAsync(string apikey, geo geolocation, filter offerfilter, string usersession) {
            this.distinctdisplayAsync(apikey, geolocation, offerfilter, usersession, null);
        }
        
        public void distinctdisplayAsync(string apikey, geo geolocation, filter offerfilter, string usersession, object userState) {
            if ((this.distinctdisplayOperationCompleted == null)) {
                this.distinctdisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OndistinctdisplayOperationCompleted);
            }
            this.InvokeAsync("distinctdisplay", new object[] {
                        apikey,
                        geolocation,
                        offerfilter,
                        usersession}, this.distinctdisplayOperationCompleted, userState);
        }
        
        private void OndistinctdisplayOperationCompleted(object arg) {
            if ((this.distinctdisplayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.distinctdisplayCompleted(this, new distinctdisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/userregister", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string userregister(string firstname, string lastname, string email, string phone, string latitude_user, string longititude_user, string login, string password, string enabled, string deviceid, string token, out string shortmessage, out string user, out string message) {
            object[] results = this.Invoke("userregister", new object[] {
                        firstname,
                        lastname,
                        email,
                        phone,
                        latitude_user,
                        longititude_user,
                        login,
                        password,
                        enabled,
                        deviceid,
                        token});
            shortmessage = ((string)(results[1]));
            user = ((string)(results[2]));
            message = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void userregisterAsync(string firstname, string lastname, string email, string phone, string latitude_user, string longititude_user, string login, string password, string enabled, string deviceid, string token) {
            this.userregisterAsync(firstname, lastname, email, phone, latitude_user, longititude_user, login, password, enabled, deviceid, token, null);
        }
        
        public void userregisterAsync(string firstname, string lastname, string email, string phone, string latitude_user, string longititude_user, string login, string password, string enabled, string deviceid, string token, object userState) {
            if ((this.userregisterOperationCompleted == null)) {
                this.userregisterOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserregisterOperationCompleted);
            }
            this.InvokeAsync("userregister", new object[] {
                        firstname,
                        lastname,
                        email,
                        phone,
                        latitude_user,
                        longititude_user,
                        login,
                        password,
                        enabled,
                        deviceid,
                        token}, this.userregisterOperationCompleted, userState);
        }
        
        private void OnuserregisterOperationCompleted(object arg) {
            if ((this.userregisterCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userregisterCompleted(this, new userregisterCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/userregister_edit", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string userregister_edit(string firstname, string lastname, string email, string phone) {
            object[] results = this.Invoke("userregister_edit", new object[] {
                        firstname,
                        lastname,
                        email,
                        phone});
            return ((string)(results[0]));
        }
        
        public void userregister_editAsync(string firstname, string lastname, string email, string phone) {
            this.userregister_editAsync(firstname, lastname, email, phone, null);
        }
        
        public void userregister_editAsync(string firstname, string lastname, string email, string phone, object userState) {
            if ((this.userregister_editOperationCompleted == null)) {
                this.userregister_editOperationCompleted = new System.Threading.SendOrPostCallback(this.Onuserregister_editOperationCompleted);
            }
            this.InvokeAsync("userregister_edit", new object[] {
                        firstname,
                        lastname,
                        email,
                        phone}, this.userregister_editOperationCompleted, userState);
        }
        
        private void Onuserregister_editOperationCompleted(object arg) {
            if ((this.userregister_editCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userregister_editCompleted(this, new userregister_editCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/authenticate", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string authenticate(string email, string password, string deviceid, out string username, out string lastname, out string message) {
            object[] results = this.Invoke("authenticate", new object[] {
                        email,
                        password,
                        deviceid});
            username = ((string)(results[1]));
            lastname = ((string)(results[2]));
            message = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void authenticateAsync(string email, string password, string deviceid) {
            this.authenticateAsync(email, password, deviceid, null);
        }
        
        public void authenticateAsync(string email, string password, string deviceid, object userState) {
            if ((this.authenticateOperationCompleted == null)) {
                this.authenticateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnauthenticateOperationCompleted);
            }
            this.InvokeAsync("authenticate", new object[] {
                        email,
                        password,
                        deviceid}, this.authenticateOperationCompleted, userState);
        }
        
        private void OnauthenticateOperationCompleted(object arg) {
            if ((this.authenticateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.authenticateCompleted(this, new authenticateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/authenticate1", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string authenticate1(string email, string password, string deviceid, out string username, out string lastname, out string phone, out string message) {
            object[] results = this.Invoke("authenticate1", new object[] {
                        email,
                        password,
                        deviceid});
            username = ((string)(results[1]));
            lastname = ((string)(results[2]));
            phone = ((string)(results[3]));
            message = ((string)(results[4]));
            return ((string)(results[0]));
        }
        
        public void authenticate1Async(string email, string password, string deviceid) {
            this.authenticate1Async(email, password, deviceid, null);
        }
        
        public void authenticate1Async(string email, string password, string deviceid, object userState) {
            if ((this.authenticate1OperationCompleted == null)) {
                this.authenticate1OperationCompleted = new System.Threading.SendOrPostCallback(this.Onauthenticate1OperationCompleted);
            }
            this.InvokeAsync("authenticate1", new object[] {
                        email,
                        password,
                        deviceid}, this.authenticate1OperationCompleted, userState);
        }
        
        private void Onauthenticate1OperationCompleted(object arg) {
            if ((this.authenticate1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.authenticate1Completed(this, new authenticate1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/authenticatesocial", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string authenticatesocial(string email, string username, string lastname, string latitude, string longititude, string deviceid, string token, out string firstname, out string message) {
            object[] results = this.Invoke("authenticatesocial", new object[] {
                        email,
                        username,
                        lastname,
                        latitude,
                        longititude,
                        deviceid,
                        token});
            firstname = ((string)(results[1]));
            message = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        public void authenticatesocialAsync(string email, string username, string lastname, string latitude, string longititude, string deviceid, string token) {
            this.authenticatesocialAsync(email, username, lastname, latitude, longititude, deviceid, token, null);
        }
        
        public void authenticatesocialAsync(string email, string username, string lastname, string latitude, string longititude, string deviceid, string token, object userState) {
            if ((this.authenticatesocialOperationCompleted == null)) {
                this.authenticatesocialOperationCompleted = new System.Threading.SendOrPostCallback(this.OnauthenticatesocialOperationCompleted);
            }
            this.InvokeAsync("authenticatesocial", new object[] {
                        email,
                        username,
                        lastname,
                        latitude,
                        longititude,
                        deviceid,
                        token}, this.authenticatesocialOperationCompleted, userState);
        }
        
        private void OnauthenticatesocialOperationCompleted(object arg) {
            if ((this.authenticatesocialCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.authenticatesocialCompleted(this, new authenticatesocialCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/logout", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string logout(string deviceid) {
            object[] results = this.Invoke("logout", new object[] {
                        deviceid});
            return ((string)(results[0]));
        }
        
        public void logoutAsync(string deviceid) {
            this.logoutAsync(deviceid, null);
        }
        
        public void logoutAsync(string deviceid, object userState) {
            if ((this.logoutOperationCompleted == null)) {
                this.logoutOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlogoutOperationCompleted);
            }
            this.InvokeAsync("logout", new object[] {
                        deviceid}, this.logoutOperationCompleted, userState);
        }
        
        private void OnlogoutOperationCompleted(object arg) {
            if ((this.logoutCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.logoutCompleted(this, new logoutCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/userinf", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("inf")]
        public infuser userinf(string deviceid) {
            object[] results = this.Invoke("userinf", new object[] {
                        deviceid});
            return ((infuser)(results[0]));
        }
        
        public void userinfAsync(string deviceid) {
            this.userinfAsync(deviceid, null);
        }
        
        public void userinfAsync(string deviceid, object userState) {
            if ((this.userinfOperationCompleted == null)) {
                this.userinfOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserinfOperationCompleted);
            }
            this.InvokeAsync("userinf", new object[] {
                        deviceid}, this.userinfOperationCompleted, userState);
        }
        
        private void OnuserinfOperationCompleted(object arg) {
            if ((this.userinfCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userinfCompleted(this, new userinfCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/userinf1", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("inf")]
        public infuser_new userinf1(string deviceid) {
            object[] results = this.Invoke("userinf1", new object[] {
                        deviceid});
            return ((infuser_new)(results[0]));
        }
        
        public void userinf1Async(string deviceid) {
            this.userinf1Async(deviceid, null);
        }
        
        public void userinf1Async(string deviceid, object userState) {
            if ((this.userinf1OperationCompleted == null)) {
                this.userinf1OperationCompleted = new System.Threading.SendOrPostCallback(this.Onuserinf1OperationCompleted);
            }
            this.InvokeAsync("userinf1", new object[] {
                        deviceid}, this.userinf1OperationCompleted, userState);
        }
        
        private void Onuserinf1OperationCompleted(object arg) {
            if ((this.userinf1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userinf1Completed(this, new userinf1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/useractivity", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string useractivity(string client, string offerid, string email, string datetime) {
            object[] results = this.Invoke("useractivity", new object[] {
                        client,
                        offerid,
                        email,
                        datetime});
            return ((string)(results[0]));
        }
        
        public void useractivityAsync(string client, string offerid, string email, string datetime) {
            this.useractivityAsync(client, offerid, email, datetime, null);
        }
        
        public void useractivityAsync(string client, string offerid, string email, string datetime, object userState) {
            if ((this.useractivityOperationCompleted == null)) {
                this.useractivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuseractivityOperationCompleted);
            }
            this.InvokeAsync("useractivity", new object[] {
                        client,
                        offerid,
                        email,
                        datetime}, this.useractivityOperationCompleted, userState);
        }
        
        private void OnuseractivityOperationCompleted(object arg) {
            if ((this.useractivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.useractivityCompleted(this, new useractivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/userpreference", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string userpreference(string email, string deviceid, string num_pref, string num_pref_cell, out string industry_id, out string industry, out string id) {
            object[] results = this.Invoke("userpreference", new object[] {
                        email,
                        deviceid,
                        num_pref,
                        num_pref_cell});
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            id = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void userpreferenceAsync(string email, string deviceid, string num_pref, string num_pref_cell) {
            this.userpreferenceAsync(email, deviceid, num_pref, num_pref_cell, null);
        }
        
        public void userpreferenceAsync(string email, string deviceid, string num_pref, string num_pref_cell, object userState) {
            if ((this.userpreferenceOperationCompleted == null)) {
                this.userpreferenceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserpreferenceOperationCompleted);
            }
            this.InvokeAsync("userpreference", new object[] {
                        email,
                        deviceid,
                        num_pref,
                        num_pref_cell}, this.userpreferenceOperationCompleted, userState);
        }
        
        private void OnuserpreferenceOperationCompleted(object arg) {
            if ((this.userpreferenceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userpreferenceCompleted(this, new userpreferenceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/userpreference_lang", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string userpreference_lang(string email, string deviceid, string num_pref, string num_pref_cell, string parent, string lang, out string industry_id, out string industry, out string id, out string in_lang, out string in_parent) {
            object[] results = this.Invoke("userpreference_lang", new object[] {
                        email,
                        deviceid,
                        num_pref,
                        num_pref_cell,
                        parent,
                        lang});
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            id = ((string)(results[3]));
            in_lang = ((string)(results[4]));
            in_parent = ((string)(results[5]));
            return ((string)(results[0]));
        }
        
        public void userpreference_langAsync(string email, string deviceid, string num_pref, string num_pref_cell, string parent, string lang) {
            this.userpreference_langAsync(email, deviceid, num_pref, num_pref_cell, parent, lang, null);
        }
        
        public void userpreference_langAsync(string email, string deviceid, string num_pref, string num_pref_cell, string parent, string lang, object userState) {
            if ((this.userpreference_langOperationCompleted == null)) {
                this.userpreference_langOperationCompleted = new System.Threading.SendOrPostCallback(this.Onuserpreference_langOperationCompleted);
            }
            this.InvokeAsync("userpreference_lang", new object[] {
                        email,
                        deviceid,
                        num_pref,
                        num_pref_cell,
                        parent,
                        lang}, this.userpreference_langOperationCompleted, userState);
        }
        
        private void Onuserpreference_langOperationCompleted(object arg) {
            if ((this.userpreference_langCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userpreference_langCompleted(this, new userpreference_langCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkuserpreference_lang", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string checkuserpreference_lang(string email, string parent, out string industry_id, out string industry, out string id, out string in_lang, out string in_parent) {
            object[] results = this.Invoke("checkuserpreference_lang", new object[] {
                        email,
                        parent});
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            id = ((string)(results[3]));
            in_lang = ((string)(results[4]));
            in_parent = ((string)(results[5]));
            return ((string)(results[0]));
        }
        
        public void checkuserpreference_langAsync(string email, string parent) {
            this.checkuserpreference_langAsync(email, parent, null);
        }
        
        public void checkuserpreference_langAsync(string email, string parent, object userState) {
            if ((this.checkuserpreference_langOperationCompleted == null)) {
                this.checkuserpreference_langOperationCompleted = new System.Threading.SendOrPostCallback(this.Oncheckuserpreference_langOperationCompleted);
            }
            this.InvokeAsync("checkuserpreference_lang", new object[] {
                        email,
                        parent}, this.checkuserpreference_langOperationCompleted, userState);
        }
        
        private void Oncheckuserpreference_langOperationCompleted(object arg) {
            if ((this.checkuserpreference_langCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkuserpreference_langCompleted(this, new checkuserpreference_langCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkuserpreference_lang_2", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string checkuserpreference_lang_2(string email, string parent, string deviceid, out string industry_id, out string industry, out string id, out string in_lang, out string in_parent) {
            object[] results = this.Invoke("checkuserpreference_lang_2", new object[] {
                        email,
                        parent,
                        deviceid});
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            id = ((string)(results[3]));
            in_lang = ((string)(results[4]));
            in_parent = ((string)(results[5]));
            return ((string)(results[0]));
        }
        
        public void checkuserpreference_lang_2Async(string email, string parent, string deviceid) {
            this.checkuserpreference_lang_2Async(email, parent, deviceid, null);
        }
        
        public void checkuserpreference_lang_2Async(string email, string parent, string deviceid, object userState) {
            if ((this.checkuserpreference_lang_2OperationCompleted == null)) {
                this.checkuserpreference_lang_2OperationCompleted = new System.Threading.SendOrPostCallback(this.Oncheckuserpreference_lang_2OperationCompleted);
            }
            this.InvokeAsync("checkuserpreference_lang_2", new object[] {
                        email,
                        parent,
                        deviceid}, this.checkuserpreference_lang_2OperationCompleted, userState);
        }
        
        private void Oncheckuserpreference_lang_2OperationCompleted(object arg) {
            if ((this.checkuserpreference_lang_2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkuserpreference_lang_2Completed(this, new checkuserpreference_lang_2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkuserpreferencekol_lang", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string checkuserpreferencekol_lang(string email, out string industry_id, out string industry, out string id, out string in_lang, out string in_parent) {
            object[] results = this.Invoke("checkuserpreferencekol_lang", new object[] {
                        email});
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            id = ((string)(results[3]));
            in_lang = ((string)(results[4]));
            in_parent = ((string)(results[5]));
            return ((string)(results[0]));
        }
        
        public void checkuserpreferencekol_langAsync(string email) {
            this.checkuserpreferencekol_langAsync(email, null);
        }
        
        public void checkuserpreferencekol_langAsync(string email, object userState) {
            if ((this.checkuserpreferencekol_langOperationCompleted == null)) {
                this.checkuserpreferencekol_langOperationCompleted = new System.Threading.SendOrPostCallback(this.Oncheckuserpreferencekol_langOperationCompleted);
            }
            this.InvokeAsync("checkuserpreferencekol_lang", new object[] {
                        email}, this.checkuserpreferencekol_langOperationCompleted, userState);
        }
        
        private void Oncheckuserpreferencekol_langOperationCompleted(object arg) {
            if ((this.checkuserpreferencekol_langCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkuserpreferencekol_langCompleted(this, new checkuserpreferencekol_langCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkuserpreferencekol_lang_2", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string checkuserpreferencekol_lang_2(string email, string deviceid, out string industry_id, out string industry, out string id, out string in_lang, out string in_parent) {
            object[] results = this.Invoke("checkuserpreferencekol_lang_2", new object[] {
                        email,
                        deviceid});
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            id = ((string)(results[3]));
            in_lang = ((string)(results[4]));
            in_parent = ((string)(results[5]));
            return ((string)(results[0]));
        }
        
        public void checkuserpreferencekol_lang_2Async(string email, string deviceid) {
            this.checkuserpreferencekol_lang_2Async(email, deviceid, null);
        }
        
        public void checkuserpreferencekol_lang_2Async(string email, string deviceid, object userState) {
            if ((this.checkuserpreferencekol_lang_2OperationCompleted == null)) {
                this.checkuserpreferencekol_lang_2OperationCompleted = new System.Threading.SendOrPostCallback(this.Oncheckuserpreferencekol_lang_2OperationCompleted);
            }
            this.InvokeAsync("checkuserpreferencekol_lang_2", new object[] {
                        email,
                        deviceid}, this.checkuserpreferencekol_lang_2OperationCompleted, userState);
        }
        
        private void Oncheckuserpreferencekol_lang_2OperationCompleted(object arg) {
            if ((this.checkuserpreferencekol_lang_2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkuserpreferencekol_lang_2Completed(this, new checkuserpreferencekol_lang_2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/userpreferenceset", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string userpreferenceset(string email, string deviceid, string num_pref, string num_pref_cell) {
            object[] results = this.Invoke("userpreferenceset", new object[] {
                        email,
                        deviceid,
                        num_pref,
                        num_pref_cell});
            return ((string)(results[0]));
        }
        
        public void userpreferencesetAsync(string email, string deviceid, string num_pref, string num_pref_cell) {
            this.userpreferencesetAsync(email, deviceid, num_pref, num_pref_cell, null);
        }
        
        public void userpreferencesetAsync(string email, string deviceid, string num_pref, string num_pref_cell, object userState) {
            if ((this.userpreferencesetOperationCompleted == null)) {
                this.userpreferencesetOperationCompleted = new System.Threading.SendOrPostCallback(this.OnuserpreferencesetOperationCompleted);
            }
            this.InvokeAsync("userpreferenceset", new object[] {
                        email,
                        deviceid,
                        num_pref,
                        num_pref_cell}, this.userpreferencesetOperationCompleted, userState);
        }
        
        private void OnuserpreferencesetOperationCompleted(object arg) {
            if ((this.userpreferencesetCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userpreferencesetCompleted(this, new userpreferencesetCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/userpreferenceset_lang", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string userpreferenceset_lang(string email, string deviceid, string num_pref, string num_pref_cell, string lang, string parent) {
            object[] results = this.Invoke("userpreferenceset_lang", new object[] {
                        email,
                        deviceid,
                        num_pref,
                        num_pref_cell,
                        lang,
                        parent});
            return ((string)(results[0]));
        }
        
        public void userpreferenceset_langAsync(string email, string deviceid, string num_pref, string num_pref_cell, string lang, string parent) {
            this.userpreferenceset_langAsync(email, deviceid, num_pref, num_pref_cell, lang, parent, null);
        }
        
        public void userpreferenceset_langAsync(string email, string deviceid, string num_pref, string num_pref_cell, string lang, string parent, object userState) {
            if ((this.userpreferenceset_langOperationCompleted == null)) {
                this.userpreferenceset_langOperationCompleted = new System.Threading.SendOrPostCallback(this.Onuserpreferenceset_langOperationCompleted);
            }
            this.InvokeAsync("userpreferenceset_lang", new object[] {
                        email,
                        deviceid,
                        num_pref,
                        num_pref_cell,
                        lang,
                        parent}, this.userpreferenceset_langOperationCompleted, userState);
        }
        
        private void Onuserpreferenceset_langOperationCompleted(object arg) {
            if ((this.userpreferenceset_langCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.userpreferenceset_langCompleted(this, new userpreferenceset_langCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/barcodeuser", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string barcodeuser(string email, string displayid, string couponcode, string offerid, string dates, string expiredate, string deviceid, string purchorsave) {
            object[] results = this.Invoke("barcodeuser", new object[] {
                        email,
                        displayid,
                        couponcode,
                        offerid,
                        dates,
                        expiredate,
                        deviceid,
                        purchorsave});
            return ((string)(results[0]));
        }
        
        public void barcodeuserAsync(string email, string displayid, string couponcode, string offerid, string dates, string expiredate, string deviceid, string purchorsave) {
            this.barcodeuserAsync(email, displayid, couponcode, offerid, dates, expiredate, deviceid, purchorsave, null);
        }
        
        public void barcodeuserAsync(string email, string displayid, string couponcode, string offerid, string dates, string expiredate, string deviceid, string purchorsave, object userState) {
            if ((this.barcodeuserOperationCompleted == null)) {
                this.barcodeuserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnbarcodeuserOperationCompleted);
            }
            this.InvokeAsync("barcodeuser", new object[] {
                        email,
                        displayid,
                        couponcode,
                        offerid,
                        dates,
                        expiredate,
                        deviceid,
                        purchorsave}, this.barcodeuserOperationCompleted, userState);
        }
        
        private void OnbarcodeuserOperationCompleted(object arg) {
            if ((this.barcodeuserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.barcodeuserCompleted(this, new barcodeuserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/getindustry", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getindustry(out string industry_id, out string industry) {
            object[] results = this.Invoke("getindustry", new object[0]);
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        public void getindustryAsync() {
            this.getindustryAsync(null);
        }
        
        public void getindustryAsync(object userState) {
            if ((this.getindustryOperationCompleted == null)) {
                this.getindustryOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetindustryOperationCompleted);
            }
            this.InvokeAsync("getindustry", new object[0], this.getindustryOperationCompleted, userState);
        }
        
        private void OngetindustryOperationCompleted(object arg) {
            if ((this.getindustryCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getindustryCompleted(this, new getindustryCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/getindustry_lang", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getindustry_lang(string lang, out string industry_id, out string industry, out string in_parent) {
            object[] results = this.Invoke("getindustry_lang", new object[] {
                        lang});
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            in_parent = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void getindustry_langAsync(string lang) {
            this.getindustry_langAsync(lang, null);
        }
        
        public void getindustry_langAsync(string lang, object userState) {
            if ((this.getindustry_langOperationCompleted == null)) {
                this.getindustry_langOperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetindustry_langOperationCompleted);
            }
            this.InvokeAsync("getindustry_lang", new object[] {
                        lang}, this.getindustry_langOperationCompleted, userState);
        }
        
        private void Ongetindustry_langOperationCompleted(object arg) {
            if ((this.getindustry_langCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getindustry_langCompleted(this, new getindustry_langCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/getindustry_lang1", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getindustry_lang1(string lang, out string industry_id, out string industry, out string in_parent) {
            object[] results = this.Invoke("getindustry_lang1", new object[] {
                        lang});
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            in_parent = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void getindustry_lang1Async(string lang) {
            this.getindustry_lang1Async(lang, null);
        }
        
        public void getindustry_lang1Async(string lang, object userState) {
            if ((this.getindustry_lang1OperationCompleted == null)) {
                this.getindustry_lang1OperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetindustry_lang1OperationCompleted);
            }
            this.InvokeAsync("getindustry_lang1", new object[] {
                        lang}, this.getindustry_lang1OperationCompleted, userState);
        }
        
        private void Ongetindustry_lang1OperationCompleted(object arg) {
            if ((this.getindustry_lang1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getindustry_lang1Completed(this, new getindustry_lang1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/myoffer", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("offers")]
        public offervarR[] myoffer(string offerid, string email) {
            object[] results = this.Invoke("myoffer", new object[] {
                        offerid,
                        email});
            return ((offervarR[])(results[0]));
        }
        
        public void myofferAsync(string offerid, string email) {
            this.myofferAsync(offerid, email, null);
        }
        
        public void myofferAsync(string offerid, string email, object userState) {
            if ((this.myofferOperationCompleted == null)) {
                this.myofferOperationCompleted = new System.Threading.SendOrPostCallback(this.OnmyofferOperationCompleted);
            }
            this.InvokeAsync("myoffer", new object[] {
                        offerid,
                        email}, this.myofferOperationCompleted, userState);
        }
        
        private void OnmyofferOperationCompleted(object arg) {
            if ((this.myofferCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.myofferCompleted(this, new myofferCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/myoffer2", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("offers")]
        public offervarR[] myoffer2(string offerid, string email, string latit, string longit) {
            object[] results = this.Invoke("myoffer2", new object[] {
                        offerid,
                        email,
                        latit,
                        longit});
            return ((offervarR[])(results[0]));
        }

        public void myoffer2Async(string offerid, string email, string latit, string longit) {
            this.myoffer2Async(offerid, email, latit, longit, null);
        }

        public void myoffer2Async(string offerid, string email, string latit, string longit, object userState) {
            if ((this.myoffer2OperationCompleted == null)) {
                this.myoffer2OperationCompleted = new System.Threading.SendOrPostCallback(this.Onmyoffer2OperationCompleted);
            }
            this.InvokeAsync("myoffer2", new object[] {
                        offerid,
                        email,
                        latit,
                        longit}, this.myoffer2OperationCompleted, userState);
        }

        private void Onmyoffer2OperationCompleted(object arg) {
            if ((this.myoffer2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.myoffer2Completed(this, new myoffer2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/getmyoffer", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getmyoffer(string email, string date, out string offerid) {
            object[] results = this.Invoke("getmyoffer", new object[] {
                        email,
                        date});
            offerid = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void getmyofferAsync(string email, string date) {
            this.getmyofferAsync(email, date, null);
        }
        
        public void getmyofferAsync(string email, string date, object userState) {
            if ((this.getmyofferOperationCompleted == null)) {
                this.getmyofferOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetmyofferOperationCompleted);
            }
            this.InvokeAsync("getmyoffer", new object[] {
                        email,
                        date}, this.getmyofferOperationCompleted, userState);
        }
        
        private void OngetmyofferOperationCompleted(object arg) {
            if ((this.getmyofferCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getmyofferCompleted(this, new getmyofferCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/getindustrydetail_lang", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string getindustrydetail_lang(string pare, out string industry_id, out string industry, out string in_parent) {
            object[] results = this.Invoke("getindustrydetail_lang", new object[] {
                        pare});
            industry_id = ((string)(results[1]));
            industry = ((string)(results[2]));
            in_parent = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void getindustrydetail_langAsync(string pare) {
            this.getindustrydetail_langAsync(pare, null);
        }
        
        public void getindustrydetail_langAsync(string pare, object userState) {
            if ((this.getindustrydetail_langOperationCompleted == null)) {
                this.getindustrydetail_langOperationCompleted = new System.Threading.SendOrPostCallback(this.Ongetindustrydetail_langOperationCompleted);
            }
            this.InvokeAsync("getindustrydetail_lang", new object[] {
                        pare}, this.getindustrydetail_langOperationCompleted, userState);
        }
        
        private void Ongetindustrydetail_langOperationCompleted(object arg) {
            if ((this.getindustrydetail_langCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getindustrydetail_langCompleted(this, new getindustrydetail_langCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/deleteitemmyoffer", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string deleteitemmyoffer(string email, string offerid) {
            object[] results = this.Invoke("deleteitemmyoffer", new object[] {
                        email,
                        offerid});
            return ((string)(results[0]));
        }
        
        public void deleteitemmyofferAsync(string email, string offerid) {
            this.deleteitemmyofferAsync(email, offerid, null);
        }
        
        public void deleteitemmyofferAsync(string email, string offerid, object userState) {
            if ((this.deleteitemmyofferOperationCompleted == null)) {
                this.deleteitemmyofferOperationCompleted = new System.Threading.SendOrPostCallback(this.OndeleteitemmyofferOperationCompleted);
            }
            this.InvokeAsync("deleteitemmyoffer", new object[] {
                        email,
                        offerid}, this.deleteitemmyofferOperationCompleted, userState);
        }
        
        private void OndeleteitemmyofferOperationCompleted(object arg) {
            if ((this.deleteitemmyofferCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.deleteitemmyofferCompleted(this, new deleteitemmyofferCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkuser", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("inf")]
        public infuser checkuser(string deviceid) {
            object[] results = this.Invoke("checkuser", new object[] {
                        deviceid});
            return ((infuser)(results[0]));
        }
        
        public void checkuserAsync(string deviceid) {
            this.checkuserAsync(deviceid, null);
        }
        
        public void checkuserAsync(string deviceid, object userState) {
            if ((this.checkuserOperationCompleted == null)) {
                this.checkuserOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckuserOperationCompleted);
            }
            this.InvokeAsync("checkuser", new object[] {
                        deviceid}, this.checkuserOperationCompleted, userState);
        }
        
        private void OncheckuserOperationCompleted(object arg) {
            if ((this.checkuserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkuserCompleted(this, new checkuserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkuser_array", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string checkuser_array(string deviceid, out string firstname, out string lastname, out string email) {
            object[] results = this.Invoke("checkuser_array", new object[] {
                        deviceid});
            firstname = ((string)(results[1]));
            lastname = ((string)(results[2]));
            email = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void checkuser_arrayAsync(string deviceid) {
            this.checkuser_arrayAsync(deviceid, null);
        }
        
        public void checkuser_arrayAsync(string deviceid, object userState) {
            if ((this.checkuser_arrayOperationCompleted == null)) {
                this.checkuser_arrayOperationCompleted = new System.Threading.SendOrPostCallback(this.Oncheckuser_arrayOperationCompleted);
            }
            this.InvokeAsync("checkuser_array", new object[] {
                        deviceid}, this.checkuser_arrayOperationCompleted, userState);
        }
        
        private void Oncheckuser_arrayOperationCompleted(object arg) {
            if ((this.checkuser_arrayCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkuser_arrayCompleted(this, new checkuser_arrayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkitemmyoffer", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string checkitemmyoffer(string email, string offerid, out string countoffer) {
            object[] results = this.Invoke("checkitemmyoffer", new object[] {
                        email,
                        offerid});
            countoffer = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void checkitemmyofferAsync(string email, string offerid) {
            this.checkitemmyofferAsync(email, offerid, null);
        }
        
        public void checkitemmyofferAsync(string email, string offerid, object userState) {
            if ((this.checkitemmyofferOperationCompleted == null)) {
                this.checkitemmyofferOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckitemmyofferOperationCompleted);
            }
            this.InvokeAsync("checkitemmyoffer", new object[] {
                        email,
                        offerid}, this.checkitemmyofferOperationCompleted, userState);
        }
        
        private void OncheckitemmyofferOperationCompleted(object arg) {
            if ((this.checkitemmyofferCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkitemmyofferCompleted(this, new checkitemmyofferCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/notification", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string notification(string deviceid, string regid, string type, string lang, string latit, string longit, string date, string mac) {
            object[] results = this.Invoke("notification", new object[] {
                        deviceid,
                        regid,
                        type,
                        lang,
                        latit,
                        longit,
                        date,
                        mac});
            return ((string)(results[0]));
        }
        
        public void notificationAsync(string deviceid, string regid, string type, string lang, string latit, string longit, string date, string mac) {
            this.notificationAsync(deviceid, regid, type, lang, latit, longit, date, mac, null);
        }
        
        public void notificationAsync(string deviceid, string regid, string type, string lang, string latit, string longit, string date, string mac, object userState) {
            if ((this.notificationOperationCompleted == null)) {
                this.notificationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnnotificationOperationCompleted);
            }
            this.InvokeAsync("notification", new object[] {
                        deviceid,
                        regid,
                        type,
                        lang,
                        latit,
                        longit,
                        date,
                        mac}, this.notificationOperationCompleted, userState);
        }
        
        private void OnnotificationOperationCompleted(object arg) {
            if ((this.notificationCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.notificationCompleted(this, new notificationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/notification1", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string notification1(string deviceid, string regid, string type, string lang, string latit, string longit, string date, string mac) {
            object[] results = this.Invoke("notification1", new object[] {
                        deviceid,
                        regid,
                        type,
                        lang,
                        latit,
                        longit,
                        date,
                        mac});
            return ((string)(results[0]));
        }
        
        public void notification1Async(string deviceid, string regid, string type, string lang, string latit, string longit, string date, string mac) {
            this.notification1Async(deviceid, regid, type, lang, latit, longit, date, mac, null);
        }
        
        public void notification1Async(string deviceid, string regid, string type, string lang, string latit, string longit, string date, string mac, object userState) {
            if ((this.notification1OperationCompleted == null)) {
                this.notification1OperationCompleted = new System.Threading.SendOrPostCallback(this.Onnotification1OperationCompleted);
            }
            this.InvokeAsync("notification1", new object[] {
                        deviceid,
                        regid,
                        type,
                        lang,
                        latit,
                        longit,
                        date,
                        mac}, this.notification1OperationCompleted, userState);
        }
        
        private void Onnotification1OperationCompleted(object arg) {
            if ((this.notification1Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.notification1Completed(this, new notification1CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/locationuser", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string locationuser(string deviceid, string latitude, string longititude, string date) {
            object[] results = this.Invoke("locationuser", new object[] {
                        deviceid,
                        latitude,
                        longititude,
                        date});
            return ((string)(results[0]));
        }
        
        public void locationuserAsync(string deviceid, string latitude, string longititude, string date) {
            this.locationuserAsync(deviceid, latitude, longititude, date, null);
        }
        
        public void locationuserAsync(string deviceid, string latitude, string longititude, string date, object userState) {
            if ((this.locationuserOperationCompleted == null)) {
                this.locationuserOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlocationuserOperationCompleted);
            }
            this.InvokeAsync("locationuser", new object[] {
                        deviceid,
                        latitude,
                        longititude,
                        date}, this.locationuserOperationCompleted, userState);
        }
        
        private void OnlocationuserOperationCompleted(object arg) {
            if ((this.locationuserCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.locationuserCompleted(this, new locationuserCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/locationuser2", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string locationuser2(string deviceid, string latitude, string longititude, string date, out string numoffer) {
            object[] results = this.Invoke("locationuser2", new object[] {
                        deviceid,
                        latitude,
                        longititude,
                        date});
            numoffer = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public void locationuser2Async(string deviceid, string latitude, string longititude, string date) {
            this.locationuser2Async(deviceid, latitude, longititude, date, null);
        }
        
        public void locationuser2Async(string deviceid, string latitude, string longititude, string date, object userState) {
            if ((this.locationuser2OperationCompleted == null)) {
                this.locationuser2OperationCompleted = new System.Threading.SendOrPostCallback(this.Onlocationuser2OperationCompleted);
            }
            this.InvokeAsync("locationuser2", new object[] {
                        deviceid,
                        latitude,
                        longititude,
                        date}, this.locationuser2OperationCompleted, userState);
        }
        
        private void Onlocationuser2OperationCompleted(object arg) {
            if ((this.locationuser2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.locationuser2Completed(this, new locationuser2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/sendemail", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string sendemail(string email) {
            object[] results = this.Invoke("sendemail", new object[] {
                        email});
            return ((string)(results[0]));
        }
        
        public void sendemailAsync(string email) {
            this.sendemailAsync(email, null);
        }
        
        public void sendemailAsync(string email, object userState) {
            if ((this.sendemailOperationCompleted == null)) {
                this.sendemailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendemailOperationCompleted);
            }
            this.InvokeAsync("sendemail", new object[] {
                        email}, this.sendemailOperationCompleted, userState);
        }
        
        private void OnsendemailOperationCompleted(object arg) {
            if ((this.sendemailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendemailCompleted(this, new sendemailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/sendemailredeeam", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string sendemailredeeam(string email, string user, string date, string latit, string longit, string offerid, string client, string deviceid, string display, string expiredate, string couponcode, out string numr, out string countnumclient, out string strreward, out string strgetdesc) {
            object[] results = this.Invoke("sendemailredeeam", new object[] {
                        email,
                        user,
                        date,
                        latit,
                        longit,
                        offerid,
                        client,
                        deviceid,
                        display,
                        expiredate,
                        couponcode});
            numr = ((string)(results[1]));
            countnumclient = ((string)(results[2]));
            strreward = ((string)(results[3]));
            strgetdesc = ((string)(results[4]));
            return ((string)(results[0]));
        }
        
        public void sendemailredeeamAsync(string email, string user, string date, string latit, string longit, string offerid, string client, string deviceid, string display, string expiredate, string couponcode) {
            this.sendemailredeeamAsync(email, user, date, latit, longit, offerid, client, deviceid, display, expiredate, couponcode, null);
        }
        
        public void sendemailredeeamAsync(string email, string user, string date, string latit, string longit, string offerid, string client, string deviceid, string display, string expiredate, string couponcode, object userState) {
            if ((this.sendemailredeeamOperationCompleted == null)) {
                this.sendemailredeeamOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsendemailredeeamOperationCompleted);
            }
            this.InvokeAsync("sendemailredeeam", new object[] {
                        email,
                        user,
                        date,
                        latit,
                        longit,
                        offerid,
                        client,
                        deviceid,
                        display,
                        expiredate,
                        couponcode}, this.sendemailredeeamOperationCompleted, userState);
        }
        
        private void OnsendemailredeeamOperationCompleted(object arg) {
            if ((this.sendemailredeeamCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendemailredeeamCompleted(this, new sendemailredeeamCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/sendemailredeeam2", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string sendemailredeeam2(string email, string user, string date, string latit, string longit, string offerid, string client, string deviceid, string display, string expiredate, string couponcode, out string numr, out string countnumclient, out string strreward, out string strgetdesc, out string type) {
            object[] results = this.Invoke("sendemailredeeam2", new object[] {
                        email,
                        user,
                        date,
                        latit,
                        longit,
                        offerid,
                        client,
                        deviceid,
                        display,
                        expiredate,
                        couponcode});
            numr = ((string)(results[1]));
            countnumclient = ((string)(results[2]));
            strreward = ((string)(results[3]));
            strgetdesc = ((string)(results[4]));
            type = ((string)(results[5]));
            return ((string)(results[0]));
        }
        
        public void sendemailredeeam2Async(string email, string user, string date, string latit, string longit, string offerid, string client, string deviceid, string display, string expiredate, string couponcode) {
            this.sendemailredeeam2Async(email, user, date, latit, longit, offerid, client, deviceid, display, expiredate, couponcode, null);
        }
        
        public void sendemailredeeam2Async(string email, string user, string date, string latit, string longit, string offerid, string client, string deviceid, string display, string expiredate, string couponcode, object userState) {
            if ((this.sendemailredeeam2OperationCompleted == null)) {
                this.sendemailredeeam2OperationCompleted = new System.Threading.SendOrPostCallback(this.Onsendemailredeeam2OperationCompleted);
            }
            this.InvokeAsync("sendemailredeeam2", new object[] {
                        email,
                        user,
                        date,
                        latit,
                        longit,
                        offerid,
                        client,
                        deviceid,
                        display,
                        expiredate,
                        couponcode}, this.sendemailredeeam2OperationCompleted, userState);
        }
        
        private void Onsendemailredeeam2OperationCompleted(object arg) {
            if ((this.sendemailredeeam2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.sendemailredeeam2Completed(this, new sendemailredeeam2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/insertredeem", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string insertredeem(string email, string user, string date, string latit, string longit, string offerid, string client) {
            object[] results = this.Invoke("insertredeem", new object[] {
                        email,
                        user,
                        date,
                        latit,
                        longit,
                        offerid,
                        client});
            return ((string)(results[0]));
        }
        
        public void insertredeemAsync(string email, string user, string date, string latit, string longit, string offerid, string client) {
            this.insertredeemAsync(email, user, date, latit, longit, offerid, client, null);
        }
        
        public void insertredeemAsync(string email, string user, string date, string latit, string longit, string offerid, string client, object userState) {
            if ((this.insertredeemOperationCompleted == null)) {
                this.insertredeemOperationCompleted = new System.Threading.SendOrPostCallback(this.OninsertredeemOperationCompleted);
            }
            this.InvokeAsync("insertredeem", new object[] {
                        email,
                        user,
                        date,
                        latit,
                        longit,
                        offerid,
                        client}, this.insertredeemOperationCompleted, userState);
        }
        
        private void OninsertredeemOperationCompleted(object arg) {
            if ((this.insertredeemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertredeemCompleted(this, new insertredeemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/insertredeem2", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string insertredeem2(string email, string user, string date, string latit, string longit, string offerid, string client) {
            object[] results = this.Invoke("insertredeem2", new object[] {
                        email,
                        user,
                        date,
                        latit,
                        longit,
                        offerid,
                        client});
            return ((string)(results[0]));
        }
        
        public void insertredeem2Async(string email, string user, string date, string latit, string longit, string offerid, string client) {
            this.insertredeem2Async(email, user, date, latit, longit, offerid, client, null);
        }
        
        public void insertredeem2Async(string email, string user, string date, string latit, string longit, string offerid, string client, object userState) {
            if ((this.insertredeem2OperationCompleted == null)) {
                this.insertredeem2OperationCompleted = new System.Threading.SendOrPostCallback(this.Oninsertredeem2OperationCompleted);
            }
            this.InvokeAsync("insertredeem2", new object[] {
                        email,
                        user,
                        date,
                        latit,
                        longit,
                        offerid,
                        client}, this.insertredeem2OperationCompleted, userState);
        }
        
        private void Oninsertredeem2OperationCompleted(object arg) {
            if ((this.insertredeem2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.insertredeem2Completed(this, new insertredeem2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkredeem", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string checkredeem(string email, string offerid, out string message, out string status, out string counter) {
            object[] results = this.Invoke("checkredeem", new object[] {
                        email,
                        offerid});
            message = ((string)(results[1]));
            status = ((string)(results[2]));
            counter = ((string)(results[3]));
            return ((string)(results[0]));
        }
        
        public void checkredeemAsync(string email, string offerid) {
            this.checkredeemAsync(email, offerid, null);
        }
        
        public void checkredeemAsync(string email, string offerid, object userState) {
            if ((this.checkredeemOperationCompleted == null)) {
                this.checkredeemOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckredeemOperationCompleted);
            }
            this.InvokeAsync("checkredeem", new object[] {
                        email,
                        offerid}, this.checkredeemOperationCompleted, userState);
        }
        
        private void OncheckredeemOperationCompleted(object arg) {
            if ((this.checkredeemCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkredeemCompleted(this, new checkredeemCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/checkredeem2", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string checkredeem2(string email, string offerid, out string message, out string status) {
            object[] results = this.Invoke("checkredeem2", new object[] {
                        email,
                        offerid});
            message = ((string)(results[1]));
            status = ((string)(results[2]));
            return ((string)(results[0]));
        }
        
        public void checkredeem2Async(string email, string offerid) {
            this.checkredeem2Async(email, offerid, null);
        }
        
        public void checkredeem2Async(string email, string offerid, object userState) {
            if ((this.checkredeem2OperationCompleted == null)) {
                this.checkredeem2OperationCompleted = new System.Threading.SendOrPostCallback(this.Oncheckredeem2OperationCompleted);
            }
            this.InvokeAsync("checkredeem2", new object[] {
                        email,
                        offerid}, this.checkredeem2OperationCompleted, userState);
        }
        
        private void Oncheckredeem2OperationCompleted(object arg) {
            if ((this.checkredeem2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkredeem2Completed(this, new checkredeem2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("http://app3.offers-service.example/webservice/soap_server.php/redeemagain", RequestNamespace="", ResponseNamespace="")]
        [return: System.Xml.Serialization.SoapElementAttribute("result")]
        public string redeemagain(string email, string offerid) {
            object[] results = this.Invoke("redeemagain", new object[] {
                        email,
                        offerid});
            return ((string)(results[0]));
        }
        
        public void redeemagainAsync(string email, string offerid) {
            this.redeemagainAsync(email, offerid, null);
        }
        
        public void redeemagainAsync(string email, string offerid, object userState) {
            if ((this.redeemagainOperationCompleted == null)) {
                this.redeemagainOperationCompleted = new System.Threading.SendOrPostCallback(this.OnredeemagainOperationCompleted);
            }
            this.InvokeAsync("redeemagain", new object[] {
                        email,
                        offerid}, this.redeemagainOperationCompleted, userState);
        }
        
        private void OnredeemagainOperationCompleted(object arg) {
            if ((this.redeemagainCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.redeemagainCompleted(this, new redeemagainCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
