#pragma warning disable 1591

namespace RallaTor.Tienda.ObraVioWS {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TicoBingoInfo {
        
        private int ticoBingoIDField;
        
        private int ticoBingoNumSorteoField;
        
        private string ticoBingoCartonField;
        
        private int ticoBingoNumFacturaField;
        
        private string ticoBingoCodBarrasField;
        
        private string ticoBingoCodBarrasInferiorField;
        
        private int ticoBingoNumSuerteField;
        
        private string ticoBingoPatrocinadorField;
        
        private string ticoBingoSecuenciaNumerosField;
        
        private System.DateTime ticoBingoFechaSorteoField;
        
        private bool ticoBingoNoAvailableField;
        
        private string ticoBingoNombreClienteField;
        
        private string ticoBingoNumeroCedulaField;
        
        private System.Nullable<int> ticoBingoTransactionIDField;
        
        /// <remarks/>
        public int TicoBingoID {
            get {
                return this.ticoBingoIDField;
            }
            set {
                this.ticoBingoIDField = value;
            }
        }
        
        /// <remarks/>
        public int TicoBingoNumSorteo {
            get {
                return this.ticoBingoNumSorteoField;
            }
            set {
                this.ticoBingoNumSorteoField = value;
            }
        }
        
        /// <remarks/>
        public string TicoBingoCarton {
            get {
                return this.ticoBingoCartonField;
            }
            set {
                this.ticoBingoCartonField = value;
            }
        }
        
        /// <remarks/>
        public int TicoBingoNumFactura {
            get {
                return this.ticoBingoNumFacturaField;
            }
            set {
                this.ticoBingoNumFacturaField = value;
            }
        }
        
        /// <remarks/>
        public string TicoBingoCodBarras {
            get {
                return this.ticoBingoCodBarrasField;
            }
            set {
                this.ticoBingoCodBarrasField = value;
            }
        }
        
        /// <remarks/>
        public string TicoBingoCodBarrasInferior {
            get {
                return this.ticoBingoCodBarrasInferiorField;
            }
            set {
                this.ticoBingoCodBarrasInferiorField = value;
            }
        }
        
        /// <remarks/>
        public int TicoBingoNumSuerte {
            get {
                return this.ticoBingoNumSuerteField;
            }
            set {
                this.ticoBingoNumSuerteField = value;
            }
        }
        
        /// <remarks/>
        public string TicoBingoPatrocinador {
            get {
                return this.ticoBingoPatrocinadorField;
            }
            set {
                this.ticoBingoPatrocinadorField = value;
            }
        }
        
        /// <remarks/>
        public string TicoBingoSecuenciaNumeros {
            get {
                return this.ticoBingoSecuenciaNumerosField;
            }
            set {
                this.ticoBingoSecuenciaNumerosField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime TicoBingoFechaSorteo {
            get {
                return this.ticoBingoFechaSorteoField;
            }
            set {
                this.ticoBingoFechaSorteoField = value;
            }
        }
        
        /// <remarks/>
        public bool TicoBingoNoAvailable {
            get {
                return this.ticoBingoNoAvailableField;
            }
            set {
                this.ticoBingoNoAvailableField = value;
            }
        }
        
        /// <remarks/>
        public string TicoBingoNombreCliente {
            get {
                return this.ticoBingoNombreClienteField;
            }
            set {
                this.ticoBingoNombreClienteField = value;
            }
        }
        
        /// <remarks/>
        public string TicoBingoNumeroCedula {
            get {
                return this.ticoBingoNumeroCedulaField;
            }
            set {
                this.ticoBingoNumeroCedulaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TicoBingoTransactionID {
            get {
                return this.ticoBingoTransactionIDField;
            }
            set {
                this.ticoBingoTransactionIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ICEEstado {
        
        private int idField;
        
        private int estadoField;
        
        private string descripcionField;
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        public int Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        public string Descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ICEConectividad {
        
        private int iCEConectividadIDField;
        
        private System.Nullable<int> rEDField;
        
        private System.Nullable<int> productTypeField;
        
        private System.Nullable<int> tipoTramaField;
        
        private string nombreClienteField;
        
        private System.Nullable<int> iDClienteField;
        
        private System.Nullable<int> estadoField;
        
        private System.Nullable<decimal> montoField;
        
        private string telefonoField;
        
        private System.Nullable<int> transaccionField;
        
        private System.Nullable<int> companyIDField;
        
        private System.DateTime fechaRegistroField;
        
        private ICEEstado iCEEstadoField;
        
        /// <remarks/>
        public int ICEConectividadID {
            get {
                return this.iCEConectividadIDField;
            }
            set {
                this.iCEConectividadIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RED {
            get {
                return this.rEDField;
            }
            set {
                this.rEDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TipoTrama {
            get {
                return this.tipoTramaField;
            }
            set {
                this.tipoTramaField = value;
            }
        }
        
        /// <remarks/>
        public string NombreCliente {
            get {
                return this.nombreClienteField;
            }
            set {
                this.nombreClienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDCliente {
            get {
                return this.iDClienteField;
            }
            set {
                this.iDClienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Monto {
            get {
                return this.montoField;
            }
            set {
                this.montoField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Transaccion {
            get {
                return this.transaccionField;
            }
            set {
                this.transaccionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaRegistro {
            get {
                return this.fechaRegistroField;
            }
            set {
                this.fechaRegistroField = value;
            }
        }
        
        /// <remarks/>
        public ICEEstado ICEEstado {
            get {
                return this.iCEEstadoField;
            }
            set {
                this.iCEEstadoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RespuestaTelefono {
        
        private int iCEConectividadIDField;
        
        private System.Nullable<int> tipoTramaField;
        
        private string nombreClienteField;
        
        private System.Nullable<int> estadoField;
        
        private System.Nullable<decimal> montoField;
        
        private string telefonoField;
        
        private string concepto1Field;
        
        private string concepto2Field;
        
        private string concepto3Field;
        
        private string concepto4Field;
        
        private string concepto5Field;
        
        private string concepto6Field;
        
        private string concepto7Field;
        
        private string concepto8Field;
        
        private string concepto9Field;
        
        private string concepto10Field;
        
        private string concepto11Field;
        
        private string concepto12Field;
        
        private string concepto13Field;
        
        private string concepto14Field;
        
        private string concepto15Field;
        
        private string concepto16Field;
        
        private string concepto17Field;
        
        private string concepto18Field;
        
        private string concepto19Field;
        
        private string concepto20Field;
        
        private string concepto21Field;
        
        private string concepto22Field;
        
        private System.Nullable<decimal> impuestoField;
        
        private System.Nullable<decimal> comisionField;
        
        private System.Nullable<int> recaudadorField;
        
        private System.Nullable<int> transaccionField;
        
        private string descripcionField;
        
        private int companyIDField;
        
        private string redField;
        
        private int cantidadRecibosField;
        
        private int iDClienteField;
        
        /// <remarks/>
        public int ICEConectividadID {
            get {
                return this.iCEConectividadIDField;
            }
            set {
                this.iCEConectividadIDField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TipoTrama {
            get {
                return this.tipoTramaField;
            }
            set {
                this.tipoTramaField = value;
            }
        }
        
        /// <remarks/>
        public string NombreCliente {
            get {
                return this.nombreClienteField;
            }
            set {
                this.nombreClienteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Monto {
            get {
                return this.montoField;
            }
            set {
                this.montoField = value;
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
        public string Concepto1 {
            get {
                return this.concepto1Field;
            }
            set {
                this.concepto1Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto2 {
            get {
                return this.concepto2Field;
            }
            set {
                this.concepto2Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto3 {
            get {
                return this.concepto3Field;
            }
            set {
                this.concepto3Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto4 {
            get {
                return this.concepto4Field;
            }
            set {
                this.concepto4Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto5 {
            get {
                return this.concepto5Field;
            }
            set {
                this.concepto5Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto6 {
            get {
                return this.concepto6Field;
            }
            set {
                this.concepto6Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto7 {
            get {
                return this.concepto7Field;
            }
            set {
                this.concepto7Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto8 {
            get {
                return this.concepto8Field;
            }
            set {
                this.concepto8Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto9 {
            get {
                return this.concepto9Field;
            }
            set {
                this.concepto9Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto10 {
            get {
                return this.concepto10Field;
            }
            set {
                this.concepto10Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto11 {
            get {
                return this.concepto11Field;
            }
            set {
                this.concepto11Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto12 {
            get {
                return this.concepto12Field;
            }
            set {
                this.concepto12Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto13 {
            get {
                return this.concepto13Field;
            }
            set {
                this.concepto13Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto14 {
            get {
                return this.concepto14Field;
            }
            set {
                this.concepto14Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto15 {
            get {
                return this.concepto15Field;
            }
            set {
                this.concepto15Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto16 {
            get {
                return this.concepto16Field;
            }
            set {
                this.concepto16Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto17 {
            get {
                return this.concepto17Field;
            }
            set {
                this.concepto17Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto18 {
            get {
                return this.concepto18Field;
            }
            set {
                this.concepto18Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto19 {
            get {
                return this.concepto19Field;
            }
            set {
                this.concepto19Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto20 {
            get {
                return this.concepto20Field;
            }
            set {
                this.concepto20Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto21 {
            get {
                return this.concepto21Field;
            }
            set {
                this.concepto21Field = value;
            }
        }
        
        /// <remarks/>
        public string Concepto22 {
            get {
                return this.concepto22Field;
            }
            set {
                this.concepto22Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Impuesto {
            get {
                return this.impuestoField;
            }
            set {
                this.impuestoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Comision {
            get {
                return this.comisionField;
            }
            set {
                this.comisionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Recaudador {
            get {
                return this.recaudadorField;
            }
            set {
                this.recaudadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Transaccion {
            get {
                return this.transaccionField;
            }
            set {
                this.transaccionField = value;
            }
        }
        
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
        public int CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        /// <remarks/>
        public string Red {
            get {
                return this.redField;
            }
            set {
                this.redField = value;
            }
        }
        
        /// <remarks/>
        public int CantidadRecibos {
            get {
                return this.cantidadRecibosField;
            }
            set {
                this.cantidadRecibosField = value;
            }
        }
        
        /// <remarks/>
        public int IDCliente {
            get {
                return this.iDClienteField;
            }
            set {
                this.iDClienteField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class RespuestaAmnet {
        
        private int conectividadIDField;
        
        private int transactionIDField;
        
        private int confirmacionField;
        
        private string paisField;
        
        private int clienteField;
        
        private string nombreField;
        
        private string apellidosField;
        
        private decimal montopagoField;
        
        private System.DateTime fechapagoField;
        
        private string respuestaField;
        
        private string recaudadorField;
        
        private decimal comisionField;
        
        private decimal impuestoField;
        
        /// <remarks/>
        public int ConectividadID {
            get {
                return this.conectividadIDField;
            }
            set {
                this.conectividadIDField = value;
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
        public int Confirmacion {
            get {
                return this.confirmacionField;
            }
            set {
                this.confirmacionField = value;
            }
        }
        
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
        public decimal Montopago {
            get {
                return this.montopagoField;
            }
            set {
                this.montopagoField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime Fechapago {
            get {
                return this.fechapagoField;
            }
            set {
                this.fechapagoField = value;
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
        
        /// <remarks/>
        public string Recaudador {
            get {
                return this.recaudadorField;
            }
            set {
                this.recaudadorField = value;
            }
        }
        
        /// <remarks/>
        public decimal Comision {
            get {
                return this.comisionField;
            }
            set {
                this.comisionField = value;
            }
        }
        
        /// <remarks/>
        public decimal Impuesto {
            get {
                return this.impuestoField;
            }
            set {
                this.impuestoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Channel {
        
        private int channelIdField;
        
        private string descriptionField;
        
        /// <remarks/>
        public int ChannelId {
            get {
                return this.channelIdField;
            }
            set {
                this.channelIdField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReloadItem))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class SellProducts {
        
        private ProductType productField;
        
        private decimal quantityField;
        
        /// <remarks/>
        public ProductType Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
            }
        }
        
        /// <remarks/>
        public decimal Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ProductType {
        
        private Instructions[] instructionsField;
        
        private int reOrderPDVField;
        
        private int reOrderCompanyField;
        
        private bool isHandHeldProductField;
        
        private int incrementIntervalField;
        
        private decimal commissionField;
        
        private int productTypeIdField;
        
        private string productNameField;
        
        private decimal productValueField;
        
        private Operator pinOperatorField;
        
        private CurrencyType currencyTypeField;
        
        private int validationDaysField;
        
        private string descriptionField;
        
        private string imageLocationField;
        
        private ProductFileType fileTypeField;
        
        private string additionalDescriptionField;
        
        private string shortCodeField;
        
        private System.Nullable<int> reOrderField;
        
        private System.Nullable<bool> enableField;
        
        private System.Nullable<bool> useStockField;
        
        private System.Nullable<int> reverseTimeIntervalField;
        
        private System.Nullable<int> reverseQuantityIntervalField;
        
        private System.Nullable<int> countryIdField;
        
        private bool isCreditField;
        
        private bool isSpecialProductField;
        
        /// <remarks/>
        public Instructions[] instructions {
            get {
                return this.instructionsField;
            }
            set {
                this.instructionsField = value;
            }
        }
        
        /// <remarks/>
        public int ReOrderPDV {
            get {
                return this.reOrderPDVField;
            }
            set {
                this.reOrderPDVField = value;
            }
        }
        
        /// <remarks/>
        public int ReOrderCompany {
            get {
                return this.reOrderCompanyField;
            }
            set {
                this.reOrderCompanyField = value;
            }
        }
        
        /// <remarks/>
        public bool IsHandHeldProduct {
            get {
                return this.isHandHeldProductField;
            }
            set {
                this.isHandHeldProductField = value;
            }
        }
        
        /// <remarks/>
        public int IncrementInterval {
            get {
                return this.incrementIntervalField;
            }
            set {
                this.incrementIntervalField = value;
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
        public int ProductTypeId {
            get {
                return this.productTypeIdField;
            }
            set {
                this.productTypeIdField = value;
            }
        }
        
        /// <remarks/>
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <remarks/>
        public decimal ProductValue {
            get {
                return this.productValueField;
            }
            set {
                this.productValueField = value;
            }
        }
        
        /// <remarks/>
        public Operator PinOperator {
            get {
                return this.pinOperatorField;
            }
            set {
                this.pinOperatorField = value;
            }
        }
        
        /// <remarks/>
        public CurrencyType CurrencyType {
            get {
                return this.currencyTypeField;
            }
            set {
                this.currencyTypeField = value;
            }
        }
        
        /// <remarks/>
        public int ValidationDays {
            get {
                return this.validationDaysField;
            }
            set {
                this.validationDaysField = value;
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
        public string ImageLocation {
            get {
                return this.imageLocationField;
            }
            set {
                this.imageLocationField = value;
            }
        }
        
        /// <remarks/>
        public ProductFileType FileType {
            get {
                return this.fileTypeField;
            }
            set {
                this.fileTypeField = value;
            }
        }
        
        /// <remarks/>
        public string AdditionalDescription {
            get {
                return this.additionalDescriptionField;
            }
            set {
                this.additionalDescriptionField = value;
            }
        }
        
        /// <remarks/>
        public string ShortCode {
            get {
                return this.shortCodeField;
            }
            set {
                this.shortCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ReOrder {
            get {
                return this.reOrderField;
            }
            set {
                this.reOrderField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> Enable {
            get {
                return this.enableField;
            }
            set {
                this.enableField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<bool> UseStock {
            get {
                return this.useStockField;
            }
            set {
                this.useStockField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ReverseTimeInterval {
            get {
                return this.reverseTimeIntervalField;
            }
            set {
                this.reverseTimeIntervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ReverseQuantityInterval {
            get {
                return this.reverseQuantityIntervalField;
            }
            set {
                this.reverseQuantityIntervalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CountryId {
            get {
                return this.countryIdField;
            }
            set {
                this.countryIdField = value;
            }
        }
        
        /// <remarks/>
        public bool IsCredit {
            get {
                return this.isCreditField;
            }
            set {
                this.isCreditField = value;
            }
        }
        
        /// <remarks/>
        public bool IsSpecialProduct {
            get {
                return this.isSpecialProductField;
            }
            set {
                this.isSpecialProductField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Instructions {
        
        private int instructionIDField;
        
        private string descriptionField;
        
        private int productTypeIDField;
        
        private int idField;
        
        /// <remarks/>
        public int instructionID {
            get {
                return this.instructionIDField;
            }
            set {
                this.instructionIDField = value;
            }
        }
        
        /// <remarks/>
        public string description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        /// <remarks/>
        public int productTypeID {
            get {
                return this.productTypeIDField;
            }
            set {
                this.productTypeIDField = value;
            }
        }
        
        /// <remarks/>
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Operator {
        
        private int operatorIdField;
        
        private string operatorNameField;
        
        private string countryField;
        
        private string imageField;
        
        private string shortImageField;
        
        /// <remarks/>
        public int OperatorId {
            get {
                return this.operatorIdField;
            }
            set {
                this.operatorIdField = value;
            }
        }
        
        /// <remarks/>
        public string OperatorName {
            get {
                return this.operatorNameField;
            }
            set {
                this.operatorNameField = value;
            }
        }
        
        /// <remarks/>
        public string Country {
            get {
                return this.countryField;
            }
            set {
                this.countryField = value;
            }
        }
        
        /// <remarks/>
        public string Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        /// <remarks/>
        public string ShortImage {
            get {
                return this.shortImageField;
            }
            set {
                this.shortImageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class CurrencyType {
        
        private int currencyTypeIdField;
        
        private string descriptionField;
        
        private string symbolField;
        
        /// <remarks/>
        public int CurrencyTypeId {
            get {
                return this.currencyTypeIdField;
            }
            set {
                this.currencyTypeIdField = value;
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
        public string Symbol {
            get {
                return this.symbolField;
            }
            set {
                this.symbolField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ProductFileType {
        
        private string additionalColumnField;
        
        private int fileTypeIdField;
        
        private string descriptionField;
        
        private string pinSerialPositionField;
        
        private string pinNumberPositionField;
        
        /// <remarks/>
        public string additionalColumn {
            get {
                return this.additionalColumnField;
            }
            set {
                this.additionalColumnField = value;
            }
        }
        
        /// <remarks/>
        public int FileTypeId {
            get {
                return this.fileTypeIdField;
            }
            set {
                this.fileTypeIdField = value;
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
        public string PinSerialPosition {
            get {
                return this.pinSerialPositionField;
            }
            set {
                this.pinSerialPositionField = value;
            }
        }
        
        /// <remarks/>
        public string PinNumberPosition {
            get {
                return this.pinNumberPositionField;
            }
            set {
                this.pinNumberPositionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class ReloadItem : SellProducts {
        
        private string reloadIdField;
        
        /// <remarks/>
        public string ReloadId {
            get {
                return this.reloadIdField;
            }
            set {
                this.reloadIdField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class TransactionState {
        
        private int transactionStateIDField;
        
        private string descriptionField;
        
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
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Distrito {
        
        private int idDistritoField;
        
        private int idCantonField;
        
        private string nameField;
        
        /// <remarks/>
        public int IdDistrito {
            get {
                return this.idDistritoField;
            }
            set {
                this.idDistritoField = value;
            }
        }
        
        /// <remarks/>
        public int IdCanton {
            get {
                return this.idCantonField;
            }
            set {
                this.idCantonField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Canton {
        
        private int idCantonField;
        
        private int idProvinciaField;
        
        private string nameField;
        
        /// <remarks/>
        public int IdCanton {
            get {
                return this.idCantonField;
            }
            set {
                this.idCantonField = value;
            }
        }
        
        /// <remarks/>
        public int IdProvincia {
            get {
                return this.idProvinciaField;
            }
            set {
                this.idProvinciaField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Provincia {
        
        private int idProvinciaField;
        
        private string nameField;
        
        /// <remarks/>
        public int IdProvincia {
            get {
                return this.idProvinciaField;
            }
            set {
                this.idProvinciaField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class IdentificationType {
        
        private int identificationTypeIDField;
        
        private string descriptionField;
        
        /// <remarks/>
        public int IdentificationTypeID {
            get {
                return this.identificationTypeIDField;
            }
            set {
                this.identificationTypeIDField = value;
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
    }
}

#pragma warning restore 1591
