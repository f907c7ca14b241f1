#pragma warning disable 1591

namespace RallaTor.Tienda.LanmeTia {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:WSgenericRT")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    public partial class ExisteSubscriptorReq {
        
        private string userCodeField;
        
        private string userAccessKeyField;

        private string numberPhoneField;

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
        
        public string NumberPhone {
            get {
                return this.numberPhoneField;
            }
            set {
                this.numberPhoneField = value;
            }
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="urn:WSgenericRT")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    public partial class ExisteUserRes {
        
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
}
