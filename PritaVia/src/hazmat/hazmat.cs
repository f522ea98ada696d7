/*
 * Client proxy for a remote SOAP web service with five operations: setting, retrieving and
 * deleting material records, each taking a user name and password as its first two arguments. The
 * constructor fixes the endpoint, using a built-in default unless the executable's configuration
 * file supplies another address. Each operation comes in three forms: a blocking call that sends
 * the request and unpacks the reply, and a Begin/End pair that starts the same request without
 * waiting and later collects its result. The Begin/End pair finds its SOAP metadata on the
 * blocking method by sharing the same operation name.
 */
namespace PritaVia.hazmat {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
}
namespace PritaVia.hazmat {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// The debugger steps over this class's members and the designer opens it as code. The binding
    /// name and namespace given here are the ones the SOAP messages are bound to.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="hazmatSoap", Namespace="http://www.materials-service.example/")]
    public class hazmat : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The base class sends every request to whatever Url holds at the moment of the call, so a
        /// caller can still change it after construction and later calls will use the new address.
        /// </summary>
        public hazmat() {
            this.Url = "https://www.materials-service.example/hazmat.asmx";
            // Read from the file: in a test host's AppDomain, Mono's System.Web takes over ConfigurationManager.AppSettings.
            System.Configuration.KeyValueConfigurationElement address = System.Configuration.ConfigurationManager.OpenExeConfiguration(System.Configuration.ConfigurationUserLevel.None).AppSettings.Settings["PritaVia.hazmat.hazmat"];
            // A missing key keeps the default set above. Any entry that is present replaces the
            // address wholesale, so the key must hold a complete service address.
            this.Url = address == null ? this.Url : address.Value;
        }
        
        /// <summary>
        /// The first argument is the SOAPAction header sent with the request. Wrapped style places
        /// the three arguments inside one element named after the operation in the request
        /// namespace, and Literal use writes them as plain XML.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/SetMaterial", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetMaterial(string userName, string password, string material) {
            // Invoke finds this method's attribute through the name string, so the string must
            // stay equal to the method name. It serializes the array in parameter order, posts the
            // message, blocks until the reply arrives and returns the reply values with the return
            // value first.
            object[] results = this.Invoke("SetMaterial", new object[] {
                        userName,
                        password,
                        material});
            // results[0] holds the operation's return value, and it is unboxed straight to bool.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Starts the SetMaterial request without blocking. The callback runs once the reply
        /// arrives, and asyncState is handed back untouched through the IAsyncResult.
        /// </summary>
        public System.IAsyncResult BeginSetMaterial(string userName, string password, string material, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("SetMaterial", new object[] {
                        userName,
                        password,
                        material}, callback, asyncState);
        }
        
        /// <summary>
        /// Expects the IAsyncResult from BeginSetMaterial. EndInvoke waits if the call is still
        /// running and rethrows any failure raised during it, such as a SOAP fault.
        /// </summary>
        public bool EndSetMaterial(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// RetrieveMaterial1 and RetrieveMaterial have the same signature but are separate
        /// operations, told apart only by their SOAPAction and wrapper element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/RetrieveMaterial1", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RetrieveMaterial1(string userName, string password, string refNumber) {
            object[] results = this.Invoke("RetrieveMaterial1", new object[] {
                        userName,
                        password,
                        refNumber});
            return ((string)(results[0]));
        }
        
        public System.IAsyncResult BeginRetrieveMaterial1(string userName, string password, string refNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveMaterial1", new object[] {
                        userName,
                        password,
                        refNumber}, callback, asyncState);
        }
        
        public string EndRetrieveMaterial1(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/DeleteMaterial", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMaterial(string userName, string password, string material) {
            // Has the same shape as SetMaterial: three strings go out and a boolean comes back in
            // results[0]. Only the operation name selects a different server action.
            object[] results = this.Invoke("DeleteMaterial", new object[] {
                        userName,
                        password,
                        material});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteMaterial(string userName, string password, string material, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteMaterial", new object[] {
                        userName,
                        password,
                        material}, callback, asyncState);
        }
        
        public bool EndDeleteMaterial(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/RetrieveMaterial", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string RetrieveMaterial(string userName, string password, string refNumber) {
            object[] results = this.Invoke("RetrieveMaterial", new object[] {
                        userName,
                        password,
                        refNumber});
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Both the operation name and the callback pairing follow the same pattern as the other
        /// Begin methods. The result must be collected with EndRetrieveMaterial, not
        /// EndRetrieveMaterial1.
        /// </summary>
        public System.IAsyncResult BeginRetrieveMaterial(string userName, string password, string refNumber, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RetrieveMaterial", new object[] {
                        userName,
                        password,
                        refNumber}, callback, asyncState);
        }
        
        public string EndRetrieveMaterial(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// date travels as a plain string, so its format is whatever the server accepts. The proxy
        /// neither parses nor checks it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.materials-service.example/DeleteMaterialByDate", RequestNamespace="http://www.materials-service.example/", ResponseNamespace="http://www.materials-service.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMaterialByDate(string userName, string password, string date) {
            object[] results = this.Invoke("DeleteMaterialByDate", new object[] {
                        userName,
                        password,
                        date});
            return ((bool)(results[0]));
        }
        
        public System.IAsyncResult BeginDeleteMaterialByDate(string userName, string password, string date, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("DeleteMaterialByDate", new object[] {
                        userName,
                        password,
                        date}, callback, asyncState);
        }
        
        /// <summary>
        /// Collects the boolean of a call started with BeginDeleteMaterialByDate and rethrows any
        /// failure from that call.
        /// </summary>
        public bool EndDeleteMaterialByDate(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((bool)(results[0]));
        }
    }
}
