/*
 * Client proxy for a remote SOAP web service with fourteen operations, each taking a user name and
 * password as its first two arguments and forwarding every value as a string or boolean without
 * local checks. The constructor chooses the endpoint, letting the executable's configuration file
 * override a built-in default. Every operation has a blocking form and a Begin/End pair; the pair
 * reuses the blocking method's SOAP metadata through the shared operation name. Some operations
 * take ref values that travel out in the request and are overwritten from the reply. The reply
 * array puts the return value first and those ref values after it, in the order the parameters are
 * declared.
 */
namespace PritaVia.validate {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
}
namespace PritaVia.validate {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The debugger steps over this class's members and the designer opens it as code. The binding
    /// name and namespace here must match those the service publishes, or the message shapes will
    /// not line up.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="KeyValidationKeyServiceSoap", Namespace="http://www.materials-service.example/")]
    public class KeyValidationKeyService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Url is read by the base class at each call, so a caller may still point an instance
        /// elsewhere after construction.
        /// </summary>
        public KeyValidationKeyService() {
            this.Url = "https://www.materials-service.example/KeyValidationKeyService.asmx";
            // Read from the file: in a test host's AppDomain, Mono's System.Web takes over ConfigurationManager.AppSettings.
            System.Configuration.KeyValueConfigurationElement address = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["PritaVia.validate.KeyValidationKeyService"];
            // With no entry the default address stays. Any entry present replaces it entirely, so
            // the value must be a full service address.
            this.Url = address == null ? this.Url : address.Value;
        }
        
        /// <summary>
        /// The string is the SOAPAction header. Wrapped style puts the arguments inside one element
        /// named after the operation, and Literal use writes them as plain XML in the request
        /// namespace.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/TestMethod", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string TestMethod(string userName, string password) {
            // Invoke finds this method's attribute by the name string, so the string must equal
            // the method name. The array order must match the declared parameter order, because
            // values are paired with parameters by position.
            object[] results = this.Invoke("TestMethod", new object[] {
                        userName,
                        password});
            // results[0] is the return value; the cast returns the deserialized string as is.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends the same request without blocking. The callback fires when the reply arrives, and
        /// asyncState rides along in the IAsyncResult for the caller.
        /// </summary>
        public System.IAsyncResult BeginTestMethod(string userName, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("TestMethod", new object[] {
                        userName,
                        password}, callback, asyncState);
        }
        
        /// <summary>
        /// Must be given the IAsyncResult from BeginTestMethod. EndInvoke blocks until completion
        /// if needed and rethrows any failure, such as a SOAP fault, raised during the call.
        /// </summary>
        public string EndTestMethod(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Seven inputs and a single string result, with no ref values, so the reply array carries
        /// only results[0].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/AddKey", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddKey(string userName, string password, string newKey, string versionType, string numOfValid, string email, string nameAddress) {
            // numOfValid, versionType and the contact fields all travel as text, so no numeric or
            // format check happens on this side. The server's answer is the only sign of success
            // or failure.
            object[] results = this.Invoke("AddKey", new object[] {
                        userName,
                        password,
                        newKey,
                        versionType,
                        numOfValid,
                        email,
                        nameAddress});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The argument array mirrors AddKey exactly, since BeginInvoke pairs values with the
        /// blocking method's parameters by position.
        /// </summary>
        public System.IAsyncResult BeginAddKey(string userName, string password, string newKey, string versionType, string numOfValid, string email, string nameAddress, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddKey", new object[] {
                        userName,
                        password,
                        newKey,
                        versionType,
                        numOfValid,
                        email,
                        nameAddress}, callback, asyncState);
        }
        
        public string EndAddKey(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The value comes back from the server in results[0]; nothing is created locally.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/CreateGuid", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateGuid(string userName, string password) {
            object[] results = this.Invoke("CreateGuid", new object[] {
                        userName,
                        password});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginCreateGuid(string userName, string password, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CreateGuid", new object[] {
                        userName,
                        password}, callback, asyncState);
        }
        
        public string EndCreateGuid(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// list is a ref parameter. It is sent in the request and then overwritten from the reply,
        /// so whatever the caller passed in is lost after the call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/RetrieveKey", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RetrieveKey(string userName, string password, string searchString, ref string list) {
            object[] results = this.Invoke("RetrieveKey", new object[] {
                        userName,
                        password,
                        searchString,
                        list});
            // With one ref parameter, the reply array has exactly two used slots: results[0] for
            // the return value and results[1] for list.
            list = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// list is taken by value here, because nothing can be written back until the reply is
        /// collected in EndRetrieveKey.
        /// </summary>
        public System.IAsyncResult BeginRetrieveKey(string userName, string password, string searchString, string list, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveKey", new object[] {
                        userName,
                        password,
                        searchString,
                        list}, callback, asyncState);
        }
        
        /// <summary>
        /// Hands list back through out, read from results[1] at the same index the blocking form
        /// uses.
        /// </summary>
        public string EndRetrieveKey(System.IAsyncResult asyncResult, out string list) {
            object[] results = this.EndInvoke(asyncResult);
            list = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// key and versionType are passed through unchanged alongside the credentials, and a string
        /// result is returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/DeleteKey", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string DeleteKey(string userName, string password, string key, string versionType) {
            object[] results = this.Invoke("DeleteKey", new object[] {
                        userName,
                        password,
                        key,
                        versionType});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteKey(string userName, string password, string key, string versionType, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteKey", new object[] {
                        userName,
                        password,
                        key,
                        versionType}, callback, asyncState);
        }
        
        public string EndDeleteKey(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// The first six arguments are only sent. The last five are ref values that go out in the
        /// request and are overwritten from the reply, so the call both reads and rewrites the
        /// caller's date, ip, numOfVal, serverDate and active.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/CheckCustomerIfValid", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CheckCustomerIfValid(string userName, string password, string numOfTries, string softwareType, string versionName, string key, ref string date, ref string ip, ref string numOfVal, ref string serverDate, ref string active) {
            object[] results = this.Invoke("CheckCustomerIfValid", new object[] {
                        userName,
                        password,
                        numOfTries,
                        softwareType,
                        versionName,
                        key,
                        date,
                        ip,
                        numOfVal,
                        serverDate,
                        active});
            // Reply slots map by position: results[1] to date, results[2] to ip, results[3] to
            // numOfVal, results[4] to serverDate and results[5] to active, following the order of
            // the ref parameters in the signature. Reordering those parameters would shift every
            // index.
            date = ((string)(results[1]));
            ip = ((string)(results[2]));
            numOfVal = ((string)(results[3]));
            serverDate = ((string)(results[4]));
            active = ((string)(results[5]));
            // results[0] is read last but is the operation's return value, separate from the five
            // ref values.
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// All eleven values are sent by value; the five that are ref in the blocking form come
        /// back only through EndCheckCustomerIfValid.
        /// </summary>
        public System.IAsyncResult BeginCheckCustomerIfValid(string userName, string password, string numOfTries, string softwareType, string versionName, string key, string date, string ip, string numOfVal, string serverDate, string active, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckCustomerIfValid", new object[] {
                        userName,
                        password,
                        numOfTries,
                        softwareType,
                        versionName,
                        key,
                        date,
                        ip,
                        numOfVal,
                        serverDate,
                        active}, callback, asyncState);
        }
        
        /// <summary>
        /// Uses the same index mapping as the blocking form, from results[1] through results[5].
        /// All five out values are assigned before returning, as C# requires.
        /// </summary>
        public string EndCheckCustomerIfValid(System.IAsyncResult asyncResult, out string date, out string ip, out string numOfVal, out string serverDate, out string active) {
            object[] results = this.EndInvoke(asyncResult);
            date = ((string)(results[1]));
            ip = ((string)(results[2]));
            numOfVal = ((string)(results[3]));
            serverDate = ((string)(results[4]));
            active = ((string)(results[5]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends only the key with the credentials and returns the server's string reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/ReActivateCustomer", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ReActivateCustomer(string userName, string password, string key) {
            object[] results = this.Invoke("ReActivateCustomer", new object[] {
                        userName,
                        password,
                        key});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginReActivateCustomer(string userName, string password, string key, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ReActivateCustomer", new object[] {
                        userName,
                        password,
                        key}, callback, asyncState);
        }
        
        public string EndReActivateCustomer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Ten inputs with no ref values. ActivateCustomer and AddCustomer share this exact
        /// parameter list but are distinct operations, told apart by SOAPAction and wrapper element
        /// name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/ActivateCustomer", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string ActivateCustomer(string userName, string password, string active, string key, string ip, string type, string verName, string numValidation, string email, string namedAddress) {
            // The array order has to match the ten declared parameters one for one; swapping two
            // string arguments would still compile and simply send the wrong values.
            object[] results = this.Invoke("ActivateCustomer", new object[] {
                        userName,
                        password,
                        active,
                        key,
                        ip,
                        type,
                        verName,
                        numValidation,
                        email,
                        namedAddress});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginActivateCustomer(string userName, string password, string active, string key, string ip, string type, string verName, string numValidation, string email, string namedAddress, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ActivateCustomer", new object[] {
                        userName,
                        password,
                        active,
                        key,
                        ip,
                        type,
                        verName,
                        numValidation,
                        email,
                        namedAddress}, callback, asyncState);
        }
        
        public string EndActivateCustomer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Same parameter list as ActivateCustomer. Only the operation name and SOAPAction differ,
        /// so the server decides what distinguishes the two.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/AddCustomer", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string AddCustomer(string userName, string password, string active, string key, string ip, string type, string verName, string numValidation, string email, string namedAddress) {
            object[] results = this.Invoke("AddCustomer", new object[] {
                        userName,
                        password,
                        active,
                        key,
                        ip,
                        type,
                        verName,
                        numValidation,
                        email,
                        namedAddress});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Reuses AddCustomer's metadata by name; pair it with EndAddCustomer.
        /// </summary>
        public System.IAsyncResult BeginAddCustomer(string userName, string password, string active, string key, string ip, string type, string verName, string numValidation, string email, string namedAddress, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("AddCustomer", new object[] {
                        userName,
                        password,
                        active,
                        key,
                        ip,
                        type,
                        verName,
                        numValidation,
                        email,
                        namedAddress}, callback, asyncState);
        }
        
        public string EndAddCustomer(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// ver is sent by value here, unlike GetZalbeRoVersion where the same name is a ref
        /// parameter rewritten by the reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/UpdateZalbeRoVersion", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string UpdateZalbeRoVersion(string userName, string password, string type, string ver) {
            object[] results = this.Invoke("UpdateZalbeRoVersion", new object[] {
                        userName,
                        password,
                        type,
                        ver});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginUpdateZalbeRoVersion(string userName, string password, string type, string ver, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("UpdateZalbeRoVersion", new object[] {
                        userName,
                        password,
                        type,
                        ver}, callback, asyncState);
        }
        
        public string EndUpdateZalbeRoVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// ver is a ref parameter. It is sent in the request and replaced by results[1] from the
        /// reply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/GetZalbeRoVersion", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetZalbeRoVersion(string userName, string password, string type, ref string ver) {
            object[] results = this.Invoke("GetZalbeRoVersion", new object[] {
                        userName,
                        password,
                        type,
                        ver});
            // With one ref parameter, the value for ver sits at results[1], right after the return
            // value in results[0].
            ver = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetZalbeRoVersion(string userName, string password, string type, string ver, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetZalbeRoVersion", new object[] {
                        userName,
                        password,
                        type,
                        ver}, callback, asyncState);
        }
        
        /// <summary>
        /// Pairs with BeginGetZalbeRoVersion. The returned ver is read from results[1], the same
        /// index the synchronous call uses.
        /// </summary>
        public string EndGetZalbeRoVersion(System.IAsyncResult asyncResult, out string ver) {
            object[] results = this.EndInvoke(asyncResult);
            ver = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// This is the one operation in this class with a boolean result; the other thirteen return
        /// strings.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/CheckVersion", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CheckVersion(string userName, string password, string version, string file) {
            object[] results = this.Invoke("CheckVersion", new object[] {
                        userName,
                        password,
                        version,
                        file});
            // results[0] is unboxed straight to bool.
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginCheckVersion(string userName, string password, string version, string file, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("CheckVersion", new object[] {
                        userName,
                        password,
                        version,
                        file}, callback, asyncState);
        }
        
        public bool EndCheckVersion(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes the same four arguments as CheckVersion but is a separate operation and returns a
        /// string instead of a boolean.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/GetMessages", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMessages(string userName, string password, string version, string file) {
            object[] results = this.Invoke("GetMessages", new object[] {
                        userName,
                        password,
                        version,
                        file});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginGetMessages(string userName, string password, string version, string file, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetMessages", new object[] {
                        userName,
                        password,
                        version,
                        file}, callback, asyncState);
        }
        
        public string EndGetMessages(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// to, subject and msg are passed through unchanged with the credentials, and the string
        /// reply is returned as is.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/SendMailFromInfoAtZalbeRo", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string SendMailFromInfoAtZalbeRo(string userName, string password, string to, string subject, string msg) {
            object[] results = this.Invoke("SendMailFromInfoAtZalbeRo", new object[] {
                        userName,
                        password,
                        to,
                        subject,
                        msg});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginSendMailFromInfoAtZalbeRo(string userName, string password, string to, string subject, string msg, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SendMailFromInfoAtZalbeRo", new object[] {
                        userName,
                        password,
                        to,
                        subject,
                        msg}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the string result of a call started with BeginSendMailFromInfoAtZalbeRo and
        /// rethrows any failure raised during that call.
        /// </summary>
        public string EndSendMailFromInfoAtZalbeRo(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
    }
}
