using System;

    #pragma warning disable 1591

    namespace RallaTor.Tienda.ObraVioWS {
        using System.Diagnostics;
        using System.Web.Services;
        using System.Xml.Serialization;
        using System;

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class SIMCustomerInformation {
            
            private int customerInformationIDField;
            
            private IdentificationType identificationTypeField;
            
            private string identificationField;
            
            private string nameField;
            
            private string lastName1Field;
            
            private string lastName2Field;
            
            private int transactionIDField;
            
            private ProductType productTypeField;
            
            private string descriptionField;
            
            private string addressField;
            
            private Provincia provinciaField;
            
            private Canton cantonField;
            
            private Distrito distritoField;
            
            private bool privateField;
            
            private int internalUserField;
            
            private int rEDField;
            
            private System.Nullable<System.DateTime> fechaNacimientoField;
            
            private string correoField;
            
            private string telefonoReferenciaField;
            
            private string personaReferenciaField;
            
            private string serieField;
            
            /// <remarks/>
            public int CustomerInformationID {
                get {
                    return this.customerInformationIDField;
                }
                set {
                    this.customerInformationIDField = value;
                }
            }
            
            /// <remarks/>
            public IdentificationType IdentificationType {
                get {
                    return this.identificationTypeField;
                }
                set {
                    this.identificationTypeField = value;
                }
            }
            
            /// <remarks/>
            public string Identification {
                get {
                    return this.identificationField;
                }
                set {
                    this.identificationField = value;
                }
            }
            
            /// <remarks/>
            public string Name {
                get {
                    return this.nameField;
                }
                set {
                    this.nameField = value;
                }
            }
            
            /// <remarks/>
            public string LastName1 {
                get {
                    return this.lastName1Field;
                }
                set {
                    this.lastName1Field = value;
                }
            }
            
            /// <remarks/>
            public string LastName2 {
                get {
                    return this.lastName2Field;
                }
                set {
                    this.lastName2Field = value;
                }
            }
            
            /// <remarks/>
            public int TransactionID {
                get {
                    return this.transactionIDField;
                }
                set {
                    this.transactionIDField = value;
                }
            }
            
            /// <remarks/>
            public ProductType ProductType {
                get {
                    return this.productTypeField;
                }
                set {
                    this.productTypeField = value;
                }
            }
            
            /// <remarks/>
            public string Description {
                get {
                    return this.descriptionField;
                }
                set {
                    this.descriptionField = value;
                }
            }
            
            /// <remarks/>
            public string Address {
                get {
                    return this.addressField;
                }
                set {
                    this.addressField = value;
                }
            }
            
            /// <remarks/>
            public Provincia Provincia {
                get {
                    return this.provinciaField;
                }
                set {
                    this.provinciaField = value;
                }
            }
            
            /// <remarks/>
            public Canton Canton {
                get {
                    return this.cantonField;
                }
                set {
                    this.cantonField = value;
                }
            }
            
            /// <remarks/>
            public Distrito Distrito {
                get {
                    return this.distritoField;
                }
                set {
                    this.distritoField = value;
                }
            }
            
            /// <remarks/>
            public bool Private {
                get {
                    return this.privateField;
                }
                set {
                    this.privateField = value;
                }
            }
            
            /// <remarks/>
            public int InternalUser {
                get {
                    return this.internalUserField;
                }
                set {
                    this.internalUserField = value;
                }
            }
            
            /// <remarks/>
            public int RED {
                get {
                    return this.rEDField;
                }
                set {
                    this.rEDField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<System.DateTime> FechaNacimiento {
                get {
                    return this.fechaNacimientoField;
                }
                set {
                    this.fechaNacimientoField = value;
                }
            }
            
            /// <remarks/>
            public string Correo {
                get {
                    return this.correoField;
                }
                set {
                    this.correoField = value;
                }
            }
            
            /// <remarks/>
            public string TelefonoReferencia {
                get {
                    return this.telefonoReferenciaField;
                }
                set {
                    this.telefonoReferenciaField = value;
                }
            }
            
            /// <remarks/>
            public string PersonaReferencia {
                get {
                    return this.personaReferenciaField;
                }
                set {
                    this.personaReferenciaField = value;
                }
            }
            
            /// <remarks/>
            public string Serie {
                get {
                    return this.serieField;
                }
                set {
                    this.serieField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class DetailByProductType {
            
            private ProductType productTypeField;
            
            private TransactionDetail[] transactionDetailsField;
            
            /// <remarks/>
            public ProductType ProductType {
                get {
                    return this.productTypeField;
                }
                set {
                    this.productTypeField = value;
                }
            }
            
            /// <remarks/>
            public TransactionDetail[] TransactionDetails {
                get {
                    return this.transactionDetailsField;
                }
                set {
                    this.transactionDetailsField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class TransactionDetail {
            
            private int transactionDetailIdField;
            
            private Transaction transactionField;
            
            private SoldPin soldPinField;
            
            private ProductType productTypeField;
            
            private System.Nullable<decimal> amountField;
            
            private SaleReload saleReloadField;
            
            private System.Nullable<int> transactionDetailStateIdField;
            
            /// <remarks/>
            public int TransactionDetailId {
                get {
                    return this.transactionDetailIdField;
                }
                set {
                    this.transactionDetailIdField = value;
                }
            }
            
            /// <remarks/>
            public Transaction Transaction {
                get {
                    return this.transactionField;
                }
                set {
                    this.transactionField = value;
                }
            }
            
            /// <remarks/>
            public SoldPin SoldPin {
                get {
                    return this.soldPinField;
                }
                set {
                    this.soldPinField = value;
                }
            }
            
            /// <remarks/>
            public ProductType ProductType {
                get {
                    return this.productTypeField;
                }
                set {
                    this.productTypeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<decimal> Amount {
                get {
                    return this.amountField;
                }
                set {
                    this.amountField = value;
                }
            }
            
            /// <remarks/>
            public SaleReload SaleReload {
                get {
                    return this.saleReloadField;
                }
                set {
                    this.saleReloadField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<int> TransactionDetailStateId {
                get {
                    return this.transactionDetailStateIdField;
                }
                set {
                    this.transactionDetailStateIdField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class Transaction {
            
            private int transactionIdField;
            
            private System.DateTime transactionDateField;
            
            private User userField;
            
            private string referenceNumberField;
            
            private string customerPhoneField;
            
            private decimal totalCostField;
            
            private int transactionStateIDField;
            
            private TransactionDetail[] transactionDetailsField;
            
            private DetailByProductType[] detailByProductTypeField;
            
            private System.Nullable<int> transactionReferenceIdField;
            
            private string transactionSequenceField;
            
            private SIMCustomerInformation customerSimField;
            
            private System.Nullable<int> channelIdField;
            
            private User holdSimUserField;
            
            private System.DateTime holdSimDateField;
            
            private bool useCompanyCurrentAmountField;
            
            private TransactionState stateField;
            
            /// <remarks/>
            public int TransactionId {
                get {
                    return this.transactionIdField;
                }
                set {
                    this.transactionIdField = value;
                }
            }
            
            /// <remarks/>
            public System.DateTime TransactionDate {
                get {
                    return this.transactionDateField;
                }
                set {
                    this.transactionDateField = value;
                }
            }
            
            /// <remarks/>
            public User User {
                get {
                    return this.userField;
                }
                set {
                    this.userField = value;
                }
            }
            
            /// <remarks/>
            public string ReferenceNumber {
                get {
                    return this.referenceNumberField;
                }
                set {
                    this.referenceNumberField = value;
                }
            }
            
            /// <remarks/>
            public string CustomerPhone {
                get {
                    return this.customerPhoneField;
                }
                set {
                    this.customerPhoneField = value;
                }
            }
            
            /// <remarks/>
            public decimal TotalCost {
                get {
                    return this.totalCostField;
                }
                set {
                    this.totalCostField = value;
                }
            }
            
            /// <remarks/>
            public int TransactionStateID {
                get {
                    return this.transactionStateIDField;
                }
                set {
                    this.transactionStateIDField = value;
                }
            }
            
            /// <remarks/>
            public TransactionDetail[] TransactionDetails {
                get {
                    return this.transactionDetailsField;
                }
                set {
                    this.transactionDetailsField = value;
                }
            }
            
            /// <remarks/>
            public DetailByProductType[] DetailByProductType {
                get {
                    return this.detailByProductTypeField;
                }
                set {
                    this.detailByProductTypeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<int> TransactionReferenceId {
                get {
                    return this.transactionReferenceIdField;
                }
                set {
                    this.transactionReferenceIdField = value;
                }
            }
            
            /// <remarks/>
            public string TransactionSequence {
                get {
                    return this.transactionSequenceField;
                }
                set {
                    this.transactionSequenceField = value;
                }
            }
            
            /// <remarks/>
            public SIMCustomerInformation CustomerSim {
                get {
                    return this.customerSimField;
                }
                set {
                    this.customerSimField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<int> ChannelId {
                get {
                    return this.channelIdField;
                }
                set {
                    this.channelIdField = value;
                }
            }
            
            /// <remarks/>
            public User HoldSimUser {
                get {
                    return this.holdSimUserField;
                }
                set {
                    this.holdSimUserField = value;
                }
            }
            
            /// <remarks/>
            public System.DateTime HoldSimDate {
                get {
                    return this.holdSimDateField;
                }
                set {
                    this.holdSimDateField = value;
                }
            }
            
            /// <remarks/>
            public bool UseCompanyCurrentAmount {
                get {
                    return this.useCompanyCurrentAmountField;
                }
                set {
                    this.useCompanyCurrentAmountField = value;
                }
            }
            
            /// <remarks/>
            public TransactionState State {
                get {
                    return this.stateField;
                }
                set {
                    this.stateField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class User : BaseResponse {
            
            private UsuarioXCostoKilometrajePorAntiguedad usuarioXCostoField;
            
            private string facebookIDField;
            
            private string seedField;
            
            private System.Nullable<bool> useCompanyCurrentAmountField;
            
            private int userIdField;
            
            private string nameField;
            
            private string lastNameField;
            
            private string userNameField;
            
            private string passwordField;
            
            private UserType userTypeField;
            
            private UserState userStateField;
            
            private Company companyField;
            
            private string emailField;
            
            private System.Nullable<int> profilesIDField;
            
            private System.Nullable<int> periocityField;
            
            private System.Nullable<int> internalUserField;
            
            private System.Nullable<System.DateTime> expirationDateField;
            
            private System.Nullable<System.DateTime> creationDateField;
            
            private System.Nullable<System.DateTime> passwordChangeDateField;
            
            private System.Nullable<float> collectorBalanceField;
            
            private System.Nullable<float> collectorMaxLimitField;
            
            private string photoField;
            
            private string sellerIDField;
            
            private float cardAvailableAmountField;
            
            private float cardMaxAmountField;
            
            private float simAvailableAmountField;
            
            private float simMaxAmountField;
            
            private float maxGeneralLimitField;
            
            private float soldCalculatedField;
            
            private float creditAmountField;
            
            private float creditMaxLimitField;
            
            private bool isFilterJobField;
            
            private System.Nullable<System.DateTime> toleranceDateField;
            
            private System.Nullable<int> toleranceHoursSelectedField;
            
            private System.Nullable<decimal> availableMaxReloadAmountField;
            
            private System.Nullable<decimal> reloadAccumulatedAmountField;
            
            private System.Nullable<System.DateTime> reloadsLastConciliationField;
            
            private System.Nullable<decimal> cardOutputCommissionField;
            
            private System.Nullable<decimal> simOutputCommissionField;
            
            private System.Nullable<decimal> cardsBonusField;
            
            private string selftTopUpCompanyCodeField;
            
            private System.Nullable<byte> tipoAccesoField;
            
            private Seller sellerField;
            
            private string supervisorSellerIDField;
            
            /// <remarks/>
            public UsuarioXCostoKilometrajePorAntiguedad UsuarioXCosto {
                get {
                    return this.usuarioXCostoField;
                }
                set {
                    this.usuarioXCostoField = value;
                }
            }
            
            /// <remarks/>
            public string FacebookID {
                get {
                    return this.facebookIDField;
                }
                set {
                    this.facebookIDField = value;
                }
            }
            
            /// <remarks/>
            public string Seed {
                get {
                    return this.seedField;
                }
                set {
                    this.seedField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<bool> useCompanyCurrentAmount {
                get {
                    return this.useCompanyCurrentAmountField;
                }
                set {
                    this.useCompanyCurrentAmountField = value;
                }
            }
            
            /// <remarks/>
            public int UserId {
                get {
                    return this.userIdField;
                }
                set {
                    this.userIdField = value;
                }
            }
            
            /// <remarks/>
            public string Name {
                get {
                    return this.nameField;
                }
                set {
                    this.nameField = value;
                }
            }
            
            /// <remarks/>
            public string LastName {
                get {
                    return this.lastNameField;
                }
                set {
                    this.lastNameField = value;
                }
            }
            
            /// <remarks/>
            public string UserName {
                get {
                    return this.userNameField;
                }
                set {
                    this.userNameField = value;
                }
            }
            
            /// <remarks/>
            public string Password {
                get {
                    return this.passwordField;
                }
                set {
                    this.passwordField = value;
                }
            }
            
            /// <remarks/>
            public UserType UserType {
                get {
                    return this.userTypeField;
                }
                set {
                    this.userTypeField = value;
                }
            }
            
            /// <remarks/>
            public UserState UserState {
                get {
                    return this.userStateField;
                }
                set {
                    this.userStateField = value;
                }
            }
            
            /// <remarks/>
            public Company Company {
                get {
                    return this.companyField;
                }
                set {
                    this.companyField = value;
                }
            }
            
            /// <remarks/>
            public string Email {
                get {
                    return this.emailField;
                }
                set {
                    this.emailField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<int> ProfilesID {
                get {
                    return this.profilesIDField;
                }
                set {
                    this.profilesIDField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<int> Periocity {
                get {
                    return this.periocityField;
                }
                set {
                    this.periocityField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<int> InternalUser {
                get {
                    return this.internalUserField;
                }
                set {
                    this.internalUserField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<System.DateTime> ExpirationDate {
                get {
                    return this.expirationDateField;
                }
                set {
                    this.expirationDateField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<System.DateTime> CreationDate {
                get {
                    return this.creationDateField;
                }
                set {
                    this.creationDateField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<System.DateTime> PasswordChangeDate {
                get {
                    return this.passwordChangeDateField;
                }
                set {
                    this.passwordChangeDateField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<float> CollectorBalance {
                get {
                    return this.collectorBalanceField;
                }
                set {
                    this.collectorBalanceField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<float> CollectorMaxLimit {
                get {
                    return this.collectorMaxLimitField;
                }
                set {
                    this.collectorMaxLimitField = value;
                }
            }
            
            /// <remarks/>
            public string Photo {
                get {
                    return this.photoField;
                }
                set {
                    this.photoField = value;
                }
            }
            
            /// <remarks/>
            public string SellerID {
                get {
                    return this.sellerIDField;
                }
                set {
                    this.sellerIDField = value;
                }
            }
            
            /// <remarks/>
            public float CardAvailableAmount {
                get {
                    return this.cardAvailableAmountField;
                }
                set {
                    this.cardAvailableAmountField = value;
                }
            }
            
            /// <remarks/>
            public float CardMaxAmount {
                get {
                    return this.cardMaxAmountField;
                }
                set {
                    this.cardMaxAmountField = value;
                }
            }
            
            /// <remarks/>
            public float SimAvailableAmount {
                get {
                    return this.simAvailableAmountField;
                }
                set {
                    this.simAvailableAmountField = value;
                }
            }
            
            /// <remarks/>
            public float SimMaxAmount {
                get {
                    return this.simMaxAmountField;
                }
                set {
                    this.simMaxAmountField = value;
                }
            }
            
            /// <remarks/>
            public float MaxGeneralLimit {
                get {
                    return this.maxGeneralLimitField;
                }
                set {
                    this.maxGeneralLimitField = value;
                }
            }
            
            /// <remarks/>
            public float SoldCalculated {
                get {
                    return this.soldCalculatedField;
                }
                set {
                    this.soldCalculatedField = value;
                }
            }
            
            /// <remarks/>
            public float CreditAmount {
                get {
                    return this.creditAmountField;
                }
                set {
                    this.creditAmountField = value;
                }
            }
            
            /// <remarks/>
            public float CreditMaxLimit {
                get {
                    return this.creditMaxLimitField;
                }
                set {
                    this.creditMaxLimitField = value;
                }
            }
            
            /// <remarks/>
            public bool IsFilterJob {
                get {
                    return this.isFilterJobField;
                }
                set {
                    this.isFilterJobField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<System.DateTime> ToleranceDate {
                get {
                    return this.toleranceDateField;
                }
                set {
                    this.toleranceDateField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<int> ToleranceHoursSelected {
                get {
                    return this.toleranceHoursSelectedField;
                }
                set {
                    this.toleranceHoursSelectedField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<decimal> AvailableMaxReloadAmount {
                get {
                    return this.availableMaxReloadAmountField;
                }
                set {
                    this.availableMaxReloadAmountField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<decimal> ReloadAccumulatedAmount {
                get {
                    return this.reloadAccumulatedAmountField;
                }
                set {
                    this.reloadAccumulatedAmountField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<System.DateTime> ReloadsLastConciliation {
                get {
                    return this.reloadsLastConciliationField;
                }
                set {
                    this.reloadsLastConciliationField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<decimal> CardOutputCommission {
                get {
                    return this.cardOutputCommissionField;
                }
                set {
                    this.cardOutputCommissionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<decimal> SimOutputCommission {
                get {
                    return this.simOutputCommissionField;
                }
                set {
                    this.simOutputCommissionField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<decimal> CardsBonus {
                get {
                    return this.cardsBonusField;
                }
                set {
                    this.cardsBonusField = value;
                }
            }
            
            /// <remarks/>
            public string SelftTopUpCompanyCode {
                get {
                    return this.selftTopUpCompanyCodeField;
                }
                set {
                    this.selftTopUpCompanyCodeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<byte> TipoAcceso {
                get {
                    return this.tipoAccesoField;
                }
                set {
                    this.tipoAccesoField = value;
                }
            }
            
            /// <remarks/>
            public Seller Seller {
                get {
                    return this.sellerField;
                }
                set {
                    this.sellerField = value;
                }
            }
            
            /// <remarks/>
            public string SupervisorSellerID {
                get {
                    return this.supervisorSellerIDField;
                }
                set {
                    this.supervisorSellerIDField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class UsuarioXCostoKilometrajePorAntiguedad : BaseResponse {
            
            private int tipoVehiculoField;
            
            private int antiguedadField;
            
            /// <remarks/>
            public int TipoVehiculo {
                get {
                    return this.tipoVehiculoField;
                }
                set {
                    this.tipoVehiculoField = value;
                }
            }
            
            /// <remarks/>
            public int Antiguedad {
                get {
                    return this.antiguedadField;
                }
                set {
                    this.antiguedadField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReturnItemResponse))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(SellProductResponse))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(AmnetResponse))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(ApplyPaymentResponse))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(CurrentAmountsByCompanyResponse))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(GetCompanyByUserResponse))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransactionsByUserResponse))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(UsuarioXCostoKilometrajePorAntiguedad))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(User))]
        [System.Xml.Serialization.XmlIncludeAttribute(typeof(PayTransactionResponse))]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class BaseResponse {
            
            private string resultField;
            
            private string descriptionField;
            
            private int resultCodeField;
            
            /// <remarks/>
            public string Result {
                get {
                    return this.resultField;
                }
                set {
                    this.resultField = value;
                }
            }
            
            /// <remarks/>
            public string Description {
                get {
                    return this.descriptionField;
                }
                set {
                    this.descriptionField = value;
                }
            }
            
            /// <remarks/>
            public int ResultCode {
                get {
                    return this.resultCodeField;
                }
                set {
                    this.resultCodeField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class ReturnItemResponse : BaseResponse {
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class SellProductResponse : BaseResponse {
            
            private System.Nullable<decimal> comissionField;
            
            private int transactionIdField;
            
            private Pin[] boughtPinesField;
            
            private string referenceNumberField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<decimal> Comission {
                get {
                    return this.comissionField;
                }
                set {
                    this.comissionField = value;
                }
            }
            
            /// <remarks/>
            public int TransactionId {
                get {
                    return this.transactionIdField;
                }
                set {
                    this.transactionIdField = value;
                }
            }
            
            /// <remarks/>
            public Pin[] BoughtPines {
                get {
                    return this.boughtPinesField;
                }
                set {
                    this.boughtPinesField = value;
                }
            }
            
            /// <remarks/>
            public string ReferenceNumber {
                get {
                    return this.referenceNumberField;
                }
                set {
                    this.referenceNumberField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class Pin {
            
            private int pinIdField;
            
            private string pinNumberField;
            
            private string pinSerialField;
            
            private System.DateTime insertionDateField;
            
            private ProductType productTypeField;
            
            private System.Nullable<System.DateTime> holdDateField;
            
            private bool holdField;
            
            private bool isReversedField;
            
            /// <remarks/>
            public int PinId {
                get {
                    return this.pinIdField;
                }
                set {
                    this.pinIdField = value;
                }
            }
            
            /// <remarks/>
            public string PinNumber {
                get {
                    return this.pinNumberField;
                }
                set {
                    this.pinNumberField = value;
                }
            }
            
            /// <remarks/>
            public string PinSerial {
                get {
                    return this.pinSerialField;
                }
                set {
                    this.pinSerialField = value;
                }
            }
            
            /// <remarks/>
            public System.DateTime InsertionDate {
                get {
                    return this.insertionDateField;
                }
                set {
                    this.insertionDateField = value;
                }
            }
            
            /// <remarks/>
            public ProductType ProductType {
                get {
                    return this.productTypeField;
                }
                set {
                    this.productTypeField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
            public System.Nullable<System.DateTime> HoldDate {
                get {
                    return this.holdDateField;
                }
                set {
                    this.holdDateField = value;
                }
            }
            
            /// <remarks/>
            public bool Hold {
                get {
                    return this.holdField;
                }
                set {
                    this.holdField = value;
                }
            }
            
            /// <remarks/>
            public bool IsReversed {
                get {
                    return this.isReversedField;
                }
                set {
                    this.isReversedField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class AmnetResponse : BaseResponse {
            
            private string paisField;
            
            private int clienteField;
            
            private string nombreField;
            
            private string apellidosField;
            
            private string telefonoField;
            
            private string tipoField;
            
            private double saldoField;
            
            private System.DateTime fechaconsultaField;
            
            private string respuestaField;
            
            /// <remarks/>
            public string Pais {
                get {
                    return this.paisField;
                }
                set {
                    this.paisField = value;
                }
            }
            
            /// <remarks/>
            public int Cliente {
                get {
                    return this.clienteField;
                }
                set {
                    this.clienteField = value;
                }
            }
            
            /// <remarks/>
            public string Nombre {
                get {
                    return this.nombreField;
                }
                set {
                    this.nombreField = value;
                }
            }
            
            /// <remarks/>
            public string Apellidos {
                get {
                    return this.apellidosField;
                }
                set {
                    this.apellidosField = value;
                }
            }
            
            /// <remarks/>
            public string Telefono {
                get {
                    return this.telefonoField;
                }
                set {
                    this.telefonoField = value;
                }
            }
            
            /// <remarks/>
            public string Tipo {
                get {
                    return this.tipoField;
                }
                set {
                    this.tipoField = value;
                }
            }
            
            /// <remarks/>
            public double Saldo {
                get {
                    return this.saldoField;
                }
                set {
                    this.saldoField = value;
                }
            }
            
            /// <remarks/>
            public System.DateTime Fechaconsulta {
                get {
                    return this.fechaconsultaField;
                }
                set {
                    this.fechaconsultaField = value;
                }
            }
            
            /// <remarks/>
            public string Respuesta {
                get {
                    return this.respuestaField;
                }
                set {
                    this.respuestaField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class ApplyPaymentResponse : BaseResponse {
            
            private int paymeIdField;
            
            private string companyNameField;
            
            private decimal newBalanceField;
            
            private decimal commissionField;
            
            private decimal lastBalanceField;
            
            /// <remarks/>
            public int PaymeId {
                get {
                    return this.paymeIdField;
                }
                set {
                    this.paymeIdField = value;
                }
            }
            
            /// <remarks/>
            public string CompanyName {
                get {
                    return this.companyNameField;
                }
                set {
                    this.companyNameField = value;
                }
            }
            
            /// <remarks/>
            public decimal NewBalance {
                get {
                    return this.newBalanceField;
                }
                set {
                    this.newBalanceField = value;
                }
            }
            
            /// <remarks/>
            public decimal Commission {
                get {
                    return this.commissionField;
                }
                set {
                    this.commissionField = value;
                }
            }
            
            /// <remarks/>
            public decimal LastBalance {
                get {
                    return this.lastBalanceField;
                }
                set {
                    this.lastBalanceField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class CurrentAmountsByCompanyResponse : BaseResponse {
            
            private string descripcionField;
            
            private decimal currentAmountField;
            
            /// <remarks/>
            public string Descripcion {
                get {
                    return this.descripcionField;
                }
                set {
                    this.descripcionField = value;
                }
            }
            
            /// <remarks/>
            public decimal CurrentAmount {
                get {
                    return this.currentAmountField;
                }
                set {
                    this.currentAmountField = value;
                }
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
        public partial class GetCompanyByUserResponse : BaseResponse {
            
            private Company companyField;
            
            /// <remarks/>
            public Company Company {
                get {
                    return this.companyField;
                }
                set {
                    this.companyField = value;
                }
            }
        }
    }

    #pragma warning restore 1591
