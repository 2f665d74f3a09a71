/*
 * A SOAP client for a remote scanning service: IntlScanning sends each operation as a
 * document-literal, wrapped request through SoapHttpClientProtocol and casts the first result back
 * to the declared reply type. AuthenticationToken is the serialized credential passed as the first
 * argument of every operation. Each operation has a blocking method plus a Begin/End pair. Each
 * Begin method passes the blocking method's name, so the protocol reuses that method's SOAP
 * attributes, and End must receive the IAsyncResult from the matching Begin. The Specified flags,
 * on the token and as dateSpecified parameters, decide whether an optional value is sent at all.
 */
namespace ScanLink.WebReference {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    using System.Web.Services;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IntlScanningSoapBinding", Namespace="http://services.scanning.example/")]
    public class IntlScanning : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public IntlScanning() {
            // Every call goes to this endpoint; assigning Url on an instance before a call
            // redirects it.
            this.Url = "http://scanner.example:8888/scanning/scanner";
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://services.scanning.example/", ResponseNamespace="http://services.scanning.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public Reply openUld(AuthenticationToken authToken, string sealNumber, string uldNumber, long movementId) {
            // The string must equal this method's own name, since Invoke looks up the method's
            // SOAP attributes by it, and the array order must follow the signature because
            // arguments are matched by position.
            object[] results = this.Invoke("openUld", new object[] {
                        authToken,
                        sealNumber,
                        uldNumber,
                        movementId});
            // results[0] is the deserialized return element; if it is not a Reply, the cast throws
            // InvalidCastException.
            return ((Reply)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginopenUld(AuthenticationToken authToken, string sealNumber, string uldNumber, long movementId, System.AsyncCallback callback, object asyncState) {
            // Passing the blocking method's name reuses its attributes, so this request has the
            // same shape; callback, if not null, runs when the call completes, with asyncState
            // carried on the IAsyncResult.
            return this.BeginInvoke("openUld", new object[] {
                        authToken,
                        sealNumber,
                        uldNumber,
                        movementId}, callback, asyncState);
        }
        
        /// <remarks/>
        public Reply EndopenUld(System.IAsyncResult asyncResult) {
            // EndInvoke blocks until the call started by BeginopenUld finishes, and it rethrows
            // any failure that call met.
            object[] results = this.EndInvoke(asyncResult);
            return ((Reply)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://services.scanning.example/", ResponseNamespace="http://services.scanning.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public Reply closeUld(AuthenticationToken authToken, long uldId, int pctFull) {
            // Arguments go in the order authToken, uldId, pctFull; pctFull is passed through as a
            // plain int with no range check on this side.
            object[] results = this.Invoke("closeUld", new object[] {
                        authToken,
                        uldId,
                        pctFull});
            // The close result is a single Reply, unlike the array returned by addToUld.
            return ((Reply)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincloseUld(AuthenticationToken authToken, long uldId, int pctFull, System.AsyncCallback callback, object asyncState) {
            // Built from the closeUld attributes; keep the argument order identical to the
            // blocking call.
            return this.BeginInvoke("closeUld", new object[] {
                        authToken,
                        uldId,
                        pctFull}, callback, asyncState);
        }
        
        /// <remarks/>
        public Reply EndcloseUld(System.IAsyncResult asyncResult) {
            // Pass only the IAsyncResult returned by BegincloseUld.
            object[] results = this.EndInvoke(asyncResult);
            return ((Reply)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://services.scanning.example/", ResponseNamespace="http://services.scanning.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://services.scanning.example")]
        public Reply[] addToUld(AuthenticationToken authToken, long uldId, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] string[] items) {
            // items is written as an array element that is sent as nil when null; the return is
            // also nullable, so the Reply[] may come back null.
            object[] results = this.Invoke("addToUld", new object[] {
                        authToken,
                        uldId,
                        items});
            return ((Reply[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginaddToUld(AuthenticationToken authToken, long uldId, string[] items, System.AsyncCallback callback, object asyncState) {
            // The same request as addToUld, sent in the background.
            return this.BeginInvoke("addToUld", new object[] {
                        authToken,
                        uldId,
                        items}, callback, asyncState);
        }
        
        /// <remarks/>
        public Reply[] EndaddToUld(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Reply[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://services.scanning.example/", ResponseNamespace="http://services.scanning.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ReplyWithCounts getCountsForUld(AuthenticationToken authToken, long uldId) {
            // Takes only the token and the id, and the cast below targets ReplyWithCounts rather
            // than Reply.
            object[] results = this.Invoke("getCountsForUld", new object[] {
                        authToken,
                        uldId});
            // A response of any other type throws InvalidCastException here.
            return ((ReplyWithCounts)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetCountsForUld(AuthenticationToken authToken, long uldId, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getCountsForUld", new object[] {
                        authToken,
                        uldId}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReplyWithCounts EndgetCountsForUld(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ReplyWithCounts)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://services.scanning.example/", ResponseNamespace="http://services.scanning.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public Reply closeMovement(AuthenticationToken authToken, long mvmtId) {
            // In the wrapped style each element name comes from the parameter name, so mvmtId is
            // sent under that name and renaming the parameter would change the request.
            object[] results = this.Invoke("closeMovement", new object[] {
                        authToken,
                        mvmtId});
            return ((Reply)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegincloseMovement(AuthenticationToken authToken, long mvmtId, System.AsyncCallback callback, object asyncState) {
            // The background form of closeMovement; its End method must receive the IAsyncResult
            // returned here.
            return this.BeginInvoke("closeMovement", new object[] {
                        authToken,
                        mvmtId}, callback, asyncState);
        }
        
        /// <remarks/>
        public Reply EndcloseMovement(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Reply)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://services.scanning.example/", ResponseNamespace="http://services.scanning.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlArrayAttribute("return", IsNullable=true)]
        [return: System.Xml.Serialization.XmlArrayItemAttribute(Namespace="http://services.scanning.example")]
        public Reply[] remFromUld(AuthenticationToken authToken, long uldId, [System.Xml.Serialization.XmlArrayAttribute(IsNullable=true)] string[] items) {
            // Mirrors addToUld: the same argument order and the same nullable array on both sides.
            object[] results = this.Invoke("remFromUld", new object[] {
                        authToken,
                        uldId,
                        items});
            // The array cast matches the XmlArray return attributes above.
            return ((Reply[])(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginremFromUld(AuthenticationToken authToken, long uldId, string[] items, System.AsyncCallback callback, object asyncState) {
            // The background form of remFromUld, built from its attributes.
            return this.BeginInvoke("remFromUld", new object[] {
                        authToken,
                        uldId,
                        items}, callback, asyncState);
        }
        
        /// <remarks/>
        public Reply[] EndremFromUld(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Reply[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://services.scanning.example/", ResponseNamespace="http://services.scanning.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ReplyWithUlds getOpenUlds(AuthenticationToken authToken, long locationId, System.DateTime date, [System.Xml.Serialization.XmlIgnoreAttribute()] bool dateSpecified) {
            // When dateSpecified is false, date is left out of the request and its value does not
            // matter; the flag itself is never sent because it is marked XmlIgnore.
            object[] results = this.Invoke("getOpenUlds", new object[] {
                        authToken,
                        locationId,
                        date,
                        dateSpecified});
            return ((ReplyWithUlds)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetOpenUlds(AuthenticationToken authToken, long locationId, System.DateTime date, bool dateSpecified, System.AsyncCallback callback, object asyncState) {
            // The flag carries no XmlIgnore here, but the request is built from the getOpenUlds
            // attributes, so it behaves the same way.
            return this.BeginInvoke("getOpenUlds", new object[] {
                        authToken,
                        locationId,
                        date,
                        dateSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReplyWithUlds EndgetOpenUlds(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            // Pass only the IAsyncResult from BegingetOpenUlds; EndInvoke blocks until that call
            // completes.
            return ((ReplyWithUlds)(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://services.scanning.example/", ResponseNamespace="http://services.scanning.example/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("return")]
        public ReplyWithMovements getMovements(AuthenticationToken authToken, long locationId, System.DateTime date, [System.Xml.Serialization.XmlIgnoreAttribute()] bool dateSpecified) {
            // Date handling is the same as in getOpenUlds: passing DateTime.MinValue with
            // dateSpecified false sends only the token and locationId.
            object[] results = this.Invoke("getMovements", new object[] {
                        authToken,
                        locationId,
                        date,
                        dateSpecified});
            return ((ReplyWithMovements)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BegingetMovements(AuthenticationToken authToken, long locationId, System.DateTime date, bool dateSpecified, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("getMovements", new object[] {
                        authToken,
                        locationId,
                        date,
                        dateSpecified}, callback, asyncState);
        }
        
        /// <remarks/>
        public ReplyWithMovements EndgetMovements(System.IAsyncResult asyncResult) {
            // Returns the ReplyWithMovements from the matching BegingetMovements call.
            object[] results = this.EndInvoke(asyncResult);
            return ((ReplyWithMovements)(results[0]));
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://services.scanning.example")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
	public class AuthenticationToken {
        
        /// <summary>
        /// Backs hhSerialNumber; because of IsNullable on the property, a null value is sent as an
        /// explicit nil element rather than being omitted.
        /// </summary>
        private string hhSerialNumberField;
        
        private long locationIdField;
        
        /// <summary>
        /// XmlSerializer writes locationId only while this is true, so a token built without
        /// setting locationIdSpecified sends no location, even when locationId is nonzero.
        /// </summary>
        private bool locationIdFieldSpecified;
        
        /// <summary>
        /// Sent as element content like the other fields; a null value becomes a nil element.
        /// </summary>
        private string passwordField;
        
        private long versionField;
        
        /// <summary>
        /// The same rule as locationIdFieldSpecified, applied to version.
        /// </summary>
        private bool versionFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string hhSerialNumber {
            get {
                return this.hhSerialNumberField;
            }
            set {
                this.hhSerialNumberField = value;
            }
        }
        
        /// <remarks/>
        public long locationId {
            get {
                // A long defaults to 0, and that 0 reaches the service only when
                // locationIdSpecified is true.
                return this.locationIdField;
            }
            set {
                this.locationIdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool locationIdSpecified {
            get {
                // Marked XmlIgnore, so the flag never appears in the XML; the serializer finds it
                // through the name pattern memberSpecified.
                return this.locationIdFieldSpecified;
            }
            set {
                this.locationIdFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        public long version {
            get {
                // Like locationId, this is written only when versionSpecified is true.
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool versionSpecified {
            get {
                // Must be set to true along with version for the value to be sent.
                return this.versionFieldSpecified;
            }
            set {
                this.versionFieldSpecified = value;
            }
        }
    }
}
