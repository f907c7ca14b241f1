#pragma warning disable 1591

namespace RallaTor.Tienda.LanmeTia {
    
    // The client of the LanmeTia recharge web service (rpc/encoded, namespace urn:WSgenericRT):
    // user and subscriber checks, balance and phone recharge. ExisteSubscriptorReq and
    // ExisteUserRes stand in Reference.cs.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WSgenericRTBinding", Namespace="urn:WSgenericRT")]
    public partial class WSgenericRT : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public WSgenericRT() {
            this.Url = global::RallaTor.Tienda.Properties.Settings.Default.Tienda_LanmeTia_WSgenericRT;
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
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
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
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:WSgenericRT#GetExisteUser", RequestNamespace="urn:WSgenericRT", ResponseNamespace="urn:WSgenericRT")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ExisteUserRes GetExisteUser(EsisteUserReq request) {
            object[] results = this.Invoke("GetExisteUser", new object[] {
                        request});
            return ((ExisteUserRes)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:WSgenericRT#GetExisteSubscriptor", RequestNamespace="urn:WSgenericRT", ResponseNamespace="urn:WSgenericRT")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public ExisteSubscriptorRes GetExisteSubscriptor(ExisteSubscriptorReq request) {
            object[] results = this.Invoke("GetExisteSubscriptor", new object[] {
                        request});
            return ((ExisteSubscriptorRes)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:WSgenericRT#GetSaldo", RequestNamespace="urn:WSgenericRT", ResponseNamespace="urn:WSgenericRT")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public SaldoRes GetSaldo(SaldoReq request) {
            object[] results = this.Invoke("GetSaldo", new object[] {
                        request});
            return ((SaldoRes)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapRpcMethodAttribute("urn:WSgenericRT#SendRecharge", RequestNamespace="urn:WSgenericRT", ResponseNamespace="urn:WSgenericRT")]
        [return: System.Xml.Serialization.SoapElementAttribute("return")]
        public RechargeRes SendRecharge(RechargeReq request) {
            object[] results = this.Invoke("SendRecharge", new object[] {
                        request});
            return ((RechargeRes)(results[0]));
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:WSgenericRT")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    public partial class EsisteUserReq {
        
        private string userCodeField;
        
        private string userAccessKeyField;

        public string UserCode {
            get {
                return this.userCodeField;
            }
            set {
                this.userCodeField = value;
            }
        }
        
        public string UserAccessKey {
            get {
                return this.userAccessKeyField;
            }
            set {
                this.userAccessKeyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:WSgenericRT")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    public partial class ExisteSubscriptorRes {
        
        private bool valueField;

        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:WSgenericRT")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    public partial class SaldoReq {
        
        private string userCodeField;
        
        private string userAccessKeyField;

        public string UserCode {
            get {
                return this.userCodeField;
            }
            set {
                this.userCodeField = value;
            }
        }
        
        public string UserAccessKey {
            get {
                return this.userAccessKeyField;
            }
            set {
                this.userAccessKeyField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:WSgenericRT")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    public partial class SaldoRes {
        
        private decimal valueField;

        public decimal Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:WSgenericRT")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    public partial class RechargeReq {
        
        private string userCodeField;
        
        private string userAccessKeyField;
        
        private string numberPhoneTargetField;
        
        private string numberPhoneSourceField;
        
        private int amountField;
        
        private string iDAccountBranchField;

        public string UserCode {
            get {
                return this.userCodeField;
            }
            set {
                this.userCodeField = value;
            }
        }
        
        public string UserAccessKey {
            get {
                return this.userAccessKeyField;
            }
            set {
                this.userAccessKeyField = value;
            }
        }
        
        public string NumberPhoneTarget {
            get {
                return this.numberPhoneTargetField;
            }
            set {
                this.numberPhoneTargetField = value;
            }
        }
        
        public string NumberPhoneSource {
            get {
                return this.numberPhoneSourceField;
            }
            set {
                this.numberPhoneSourceField = value;
            }
        }
        
        public int Amount {
            get {
                return this.amountField;
            }
            set {
                this.amountField = value;
            }
        }
        
        public string IDAccountBranch {
            get {
                return this.iDAccountBranchField;
            }
            set {
                this.iDAccountBranchField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:WSgenericRT")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    public partial class RechargeRes {
        
        private string codStateField;
        
        private string numberTransField;
        
        private string numberPhoneTargetField;

        public string CodState {
            get {
                return this.codStateField;
            }
            set {
                this.codStateField = value;
            }
        }
        
        public string NumberTrans {
            get {
                return this.numberTransField;
            }
            set {
                this.numberTransField = value;
            }
        }
        
        public string NumberPhoneTarget {
            get {
                return this.numberPhoneTargetField;
            }
            set {
                this.numberPhoneTargetField = value;
            }
        }
    }
}

#pragma warning restore 1591
