namespace RallaTor.Tienda.ObraVioWS {
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PaymentTelephoneBills))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MASConectividadPagoRED))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Conectividad_Prod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AutoRecarga_Prod))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WU_EntregaDinero))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(WU_EnvioDinero))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TicoBingo))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BalanceTransferNoComm))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SellSimAndPayRED))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PaidRED))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PaymentTelephoneBillsNoChargeToCompany))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SellProductRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Sim))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AirTime))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BalanceTransferAccumulateToFlat))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(IBWIntegration))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SetTransactionRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BalanceTransfer))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PaymentAmnet))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransactionsByUserRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCompanyByUserRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReturnItemRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BuyProductRequest))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PaidRedNoChargeToCompany))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class BaseRequest {
        
        private int userIdField;

        /// <remarks/>
        public int UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://APS.Seller/")]
    public class BuyProductRequest : BaseRequest {
        
        private string timeField;
        
        private string tokenField;
        
        private ProductToBuy productField;
        
        private string companyIDField;
        
        private int channelIDField;
        
        private long transactionSequentField;
        
        /// <remarks/>
        public string Time {
            get {
                return this.timeField;
            }
            set {
                this.timeField = value;
            }
        }
        
        /// <remarks/>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        public ProductToBuy Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        public string companyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        /// <remarks/>
        public int channelID {
            get {
                return this.channelIDField;
            }
            set {
                this.channelIDField = value;
            }
        }
        
        /// <remarks/>
        public long TransactionSequent {
            get {
                return this.transactionSequentField;
            }
            set {
                this.transactionSequentField = value;
            }
        }
    }
}
