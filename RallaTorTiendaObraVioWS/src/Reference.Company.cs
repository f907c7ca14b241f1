#pragma warning disable 1591

namespace RallaTor.Tienda.ObraVioWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    

    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Company {
        
        private int companyIdField;
        
        private string companyNameField;
        
        private string companyEmailField;
        
        private string contactNameField;
        
        private CompanyType companyTypeField;
        
        private float disccountPercentageField;
        
        private System.Nullable<decimal> creditAmountField;
        
        private System.Nullable<decimal> currentAmountField;
        
        private System.Nullable<decimal> sPCurrentAmountField;
        
        private System.Nullable<decimal> sellingAmountField;
        
        private string phoneNumberField;
        
        private string addressField;
        
        private Company parentCompanyField;
        
        private bool hasCompanyChildField;
        
        private int commissionTypeField;
        
        private string sellerField;
        
        private bool isActiveField;
        
        private System.Nullable<bool> isCommissionPaidField;
        
        private System.Nullable<decimal> commissionField;
        
        private System.Nullable<int> methodIdField;
        
        private System.Nullable<bool> isHubField;
        
        private System.Nullable<System.DateTime> createDateField;
        
        private EstadoCompania estadoCompaniaField;
        
        private System.Nullable<System.DateTime> ultimoBloqueoField;
        
        private decimal servicesPendingPaymentField;
        
        private decimal sIMCommissionField;
        
        private System.Nullable<int> idProvinciaField;
        
        private System.Nullable<int> idCantonField;
        
        private System.Nullable<int> idDistritoField;
        
        private System.Nullable<decimal> recolectionCommissionField;
        
        private string codSubDistributorField;
        
        private System.Nullable<int> catalogoIDField;
        
        private string identificationField;
        
        private System.Nullable<int> identificationTypeIDField;
        
        private decimal accumulatedBalanceField;
        
        private decimal balanceTransferMaxLimitField;
        
        private decimal balanceTransferMinLimitField;
        
        private System.Nullable<int> countryIdField;
        
        private System.Nullable<bool> isCreditField;
        
        private System.Nullable<double> maxCreditField;
        
        private System.Nullable<int> termCreditField;
        
        private System.Nullable<int> rutaIDField;
        
        private System.Nullable<int> secuenciaField;
        
        private string nombreRutaField;
        
        private string latitudeField;
        
        private string longitudeField;
        
        private bool iPRestrictionField;
        
        private bool cuentaClaveField;
        
        private System.Nullable<int> subDistribuidorIdField;
        
        private string subDistribuidorNameField;
        
        public int CompanyId {
            get {
                return this.companyIdField;
            }
            set {
                this.companyIdField = value;
            }
        }
        
        public string CompanyName {
            get {
                return this.companyNameField;
            }
            set {
                this.companyNameField = value;
            }
        }
        
        public string CompanyEmail {
            get {
                return this.companyEmailField;
            }
            set {
                this.companyEmailField = value;
            }
        }
        
        public string ContactName {
            get {
                return this.contactNameField;
            }
            set {
                this.contactNameField = value;
            }
        }
        
        public CompanyType CompanyType {
            get {
                return this.companyTypeField;
            }
            set {
                this.companyTypeField = value;
            }
        }
        
        public float DisccountPercentage {
            get {
                return this.disccountPercentageField;
            }
            set {
                this.disccountPercentageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CreditAmount {
            get {
                return this.creditAmountField;
            }
            set {
                this.creditAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> CurrentAmount {
            get {
                return this.currentAmountField;
            }
            set {
                this.currentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SPCurrentAmount {
            get {
                return this.sPCurrentAmountField;
            }
            set {
                this.sPCurrentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> SellingAmount {
            get {
                return this.sellingAmountField;
            }
            set {
                this.sellingAmountField = value;
            }
        }
        
        public string PhoneNumber {
            get {
                return this.phoneNumberField;
            }
            set {
                this.phoneNumberField = value;
            }
        }
        
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
        
        public Company ParentCompany {
            get {
                return this.parentCompanyField;
            }
            set {
                this.parentCompanyField = value;
            }
        }
        
        public bool HasCompanyChild {
            get {
                return this.hasCompanyChildField;
            }
            set {
                this.hasCompanyChildField = value;
            }
        }
        
        public int CommissionType {
            get {
                return this.commissionTypeField;
            }
            set {
                this.commissionTypeField = value;
            }
        }
        
        public string Seller {
            get {
                return this.sellerField;
            }
            set {
                this.sellerField = value;
            }
        }
        
        public bool IsActive {
            get {
                return this.isActiveField;
            }
            set {
                this.isActiveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsCommissionPaid {
            get {
                return this.isCommissionPaidField;
            }
            set {
                this.isCommissionPaidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Commission {
            get {
                return this.commissionField;
            }
            set {
                this.commissionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> MethodId {
            get {
                return this.methodIdField;
            }
            set {
                this.methodIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsHub {
            get {
                return this.isHubField;
            }
            set {
                this.isHubField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> CreateDate {
            get {
                return this.createDateField;
            }
            set {
                this.createDateField = value;
            }
        }
        
        public EstadoCompania EstadoCompania {
            get {
                return this.estadoCompaniaField;
            }
            set {
                this.estadoCompaniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> UltimoBloqueo {
            get {
                return this.ultimoBloqueoField;
            }
            set {
                this.ultimoBloqueoField = value;
            }
        }
        
        public decimal ServicesPendingPayment {
            get {
                return this.servicesPendingPaymentField;
            }
            set {
                this.servicesPendingPaymentField = value;
            }
        }
        
        public decimal SIMCommission {
            get {
                return this.sIMCommissionField;
            }
            set {
                this.sIMCommissionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> idProvincia {
            get {
                return this.idProvinciaField;
            }
            set {
                this.idProvinciaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> idCanton {
            get {
                return this.idCantonField;
            }
            set {
                this.idCantonField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> idDistrito {
            get {
                return this.idDistritoField;
            }
            set {
                this.idDistritoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> RecolectionCommission {
            get {
                return this.recolectionCommissionField;
            }
            set {
                this.recolectionCommissionField = value;
            }
        }
        
        public string CodSubDistributor {
            get {
                return this.codSubDistributorField;
            }
            set {
                this.codSubDistributorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CatalogoID {
            get {
                return this.catalogoIDField;
            }
            set {
                this.catalogoIDField = value;
            }
        }
        
        public string Identification {
            get {
                return this.identificationField;
            }
            set {
                this.identificationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IdentificationTypeID {
            get {
                return this.identificationTypeIDField;
            }
            set {
                this.identificationTypeIDField = value;
            }
        }
        
        public decimal AccumulatedBalance {
            get {
                return this.accumulatedBalanceField;
            }
            set {
                this.accumulatedBalanceField = value;
            }
        }
        
        public decimal BalanceTransferMaxLimit {
            get {
                return this.balanceTransferMaxLimitField;
            }
            set {
                this.balanceTransferMaxLimitField = value;
            }
        }
        
        public decimal BalanceTransferMinLimit {
            get {
                return this.balanceTransferMinLimitField;
            }
            set {
                this.balanceTransferMinLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CountryId {
            get {
                return this.countryIdField;
            }
            set {
                this.countryIdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> IsCredit {
            get {
                return this.isCreditField;
            }
            set {
                this.isCreditField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<double> MaxCredit {
            get {
                return this.maxCreditField;
            }
            set {
                this.maxCreditField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TermCredit {
            get {
                return this.termCreditField;
            }
            set {
                this.termCreditField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RutaID {
            get {
                return this.rutaIDField;
            }
            set {
                this.rutaIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Secuencia {
            get {
                return this.secuenciaField;
            }
            set {
                this.secuenciaField = value;
            }
        }
        
        public string NombreRuta {
            get {
                return this.nombreRutaField;
            }
            set {
                this.nombreRutaField = value;
            }
        }
        
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        public bool IPRestriction {
            get {
                return this.iPRestrictionField;
            }
            set {
                this.iPRestrictionField = value;
            }
        }
        
        public bool CuentaClave {
            get {
                return this.cuentaClaveField;
            }
            set {
                this.cuentaClaveField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> SubDistribuidorId {
            get {
                return this.subDistribuidorIdField;
            }
            set {
                this.subDistribuidorIdField = value;
            }
        }
        
        public string SubDistribuidorName {
            get {
                return this.subDistribuidorNameField;
            }
            set {
                this.subDistribuidorNameField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CompanyType {
        
        private int companyTypeIdField;
        
        private string descriptionField;
        
        public int CompanyTypeId {
            get {
                return this.companyTypeIdField;
            }
            set {
                this.companyTypeIdField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class EstadoCompania {
        
        private short idField;
        
        private string nombreField;
        
        public short Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public string Nombre {
            get {
                return this.nombreField;
            }
            set {
                this.nombreField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TransactionsByUserResponse : BaseResponse {
        
        private int userField;
        
        private int amountTransactionField;
        
        public int User {
            get {
                return this.userField;
            }
            set {
                this.userField = value;
            }
        }
        
        public int AmountTransaction {
            get {
                return this.amountTransactionField;
            }
            set {
                this.amountTransactionField = value;
            }
        }
    }
    
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://APS.Seller/")]
    public partial class PayTransactionResponse : BaseResponse {
        
        private decimal currentAmountField;
        
        private System.Nullable<decimal> comissionField;
        
        private BoughtProduct[] productDetailField;
        
        private decimal totalAmountField;
        
        private string referenceNumberField;
        
        private int transactionIdField;
        
        private string instructionsField;
        
        public decimal CurrentAmount {
            get {
                return this.currentAmountField;
            }
            set {
                this.currentAmountField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Comission {
            get {
                return this.comissionField;
            }
            set {
                this.comissionField = value;
            }
        }
        
        public BoughtProduct[] ProductDetail {
            get {
                return this.productDetailField;
            }
            set {
                this.productDetailField = value;
            }
        }
        
        public decimal TotalAmount {
            get {
                return this.totalAmountField;
            }
            set {
                this.totalAmountField = value;
            }
        }
        
        public string ReferenceNumber {
            get {
                return this.referenceNumberField;
            }
            set {
                this.referenceNumberField = value;
            }
        }
        
        public int TransactionId {
            get {
                return this.transactionIdField;
            }
            set {
                this.transactionIdField = value;
            }
        }
        
        public string Instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }
    }
}

#pragma warning restore 1591
