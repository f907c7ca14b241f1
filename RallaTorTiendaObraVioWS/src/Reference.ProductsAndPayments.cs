namespace RallaTor.Tienda.ObraVioWS {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://APS.Seller/")]
    public partial class ProductToBuy {
        
        private int productTypeIdField;
        
        private decimal quantityField;
        
        private string reloadIdField;
        
        public int ProductTypeId {
            get {
                return this.productTypeIdField;
            }
            set {
                this.productTypeIdField = value;
            }
        }
        
        public decimal Quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
            }
        }
        
        public string ReloadId {
            get {
                return this.reloadIdField;
            }
            set {
                this.reloadIdField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://APS.Seller/")]
    public partial class CompanySuscribe {
        
        private int companyIDField;
        
        private string companyNameField;
        
        private string companyContactNameField;
        
        private string companyPhoneNumberField;
        
        private int companyProvinciaIDField;
        
        private int companyCantonIDField;
        
        private int companyDistritoIDField;
        
        private string companyAddressField;
        
        private int companyIdICEField;
        
        private string companyIdToSubscribeField;
        
        public int CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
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
        
        public string CompanyContactName {
            get {
                return this.companyContactNameField;
            }
            set {
                this.companyContactNameField = value;
            }
        }
        
        public string CompanyPhoneNumber {
            get {
                return this.companyPhoneNumberField;
            }
            set {
                this.companyPhoneNumberField = value;
            }
        }
        
        public int CompanyProvinciaID {
            get {
                return this.companyProvinciaIDField;
            }
            set {
                this.companyProvinciaIDField = value;
            }
        }
        
        public int CompanyCantonID {
            get {
                return this.companyCantonIDField;
            }
            set {
                this.companyCantonIDField = value;
            }
        }
        
        public int CompanyDistritoID {
            get {
                return this.companyDistritoIDField;
            }
            set {
                this.companyDistritoIDField = value;
            }
        }
        
        public string CompanyAddress {
            get {
                return this.companyAddressField;
            }
            set {
                this.companyAddressField = value;
            }
        }
        
        public int CompanyIdICE {
            get {
                return this.companyIdICEField;
            }
            set {
                this.companyIdICEField = value;
            }
        }
        
        public string CompanyIdToSubscribe {
            get {
                return this.companyIdToSubscribeField;
            }
            set {
                this.companyIdToSubscribeField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WU_RecepcionPago {
        
        private string estadoTransferenciaField;
        
        private string tasaCambioField;
        
        private string tipoNombreWUField;
        
        private string tipoNombreWU_receptField;
        
        private string descEstadoTransWUField;
        
        private bool errorField;
        
        private string mensajeErrorField;
        
        private string mensajeRemitenteField;
        
        private System.DateTime fechaPago_RespuestaField;
        
        private int puntosGanados_RespuestaField;
        
        private string mTCN_EnvioField;
        
        private double comisionPridesInterField;
        
        private string tipoNombreRemitenteField;
        
        private string nombreRemitenteField;
        
        private string apellido1RemitenteField;
        
        private string apellido2RemitenteField;
        
        private string ciudadRemitenteField;
        
        private string estadoRemitenteField;
        
        private string idPaisOrigenField;
        
        private string codigoISOPaisRemitenteField;
        
        private string codigoISOMonedaRemitenteField;
        
        private string paisRemitenteField;
        
        private string codigoPostalRemitenteField;
        
        private string direccion1RemitenteField;
        
        private string direccion2RemitenteField;
        
        private string numeroTelefonoCelRemitenteField;
        
        private string numeroTelefonoContactoField;
        
        private System.DateTime fechaPresentacionField;
        
        private string tipoNombreReceptorField;
        
        private string nombreReceptorField;
        
        private string apellido1ReceptorField;
        
        private string apellido2ReceptorField;
        
        private string direccion1ReceptorField;
        
        private string direccion2ReceptorField;
        
        private string ciudadReceptorField;
        
        private string estadoReceptorField;
        
        private string codigoPostalReceptorField;
        
        private string codigoISOPaisReceptorField;
        
        private string codigoISOMonedaReceptorField;
        
        private string paisReceptorField;
        
        private string areaLocalField;
        
        private WU_PlantillaCumplimiento wU_PlantillaCumplimientoField;
        
        private string idPaisDestinoField;
        
        private System.DateTime fechaEnvioPagoField;
        
        private string sexoReceptorField;
        
        private string codigoISOPaisDestinoField;
        
        private string codigoISOMonedaDestinoField;
        
        private string indicacionesField;
        
        private int plantillaCumplimientoIDField;
        
        private string emailRemitenteField;
        
        private double montoTotalOperacionField;
        
        private double montoAPagarField;
        
        private double cantidadPrincipalField;
        
        private double cargosField;
        
        private string preguntaSecretaField;
        
        private string respuestaSecretaField;
        
        private decimal llaveTransferenciaField;
        
        private decimal mOCNField;
        
        private decimal mTCNField;
        
        private string indicadorPagoTransaccionField;
        
        private System.Nullable<int> transactionIDField;
        
        private System.Nullable<int> estadoField;
        
        private double priTipoCambioField;
        
        public string EstadoTransferencia {
            get {
                return this.estadoTransferenciaField;
            }
            set {
                this.estadoTransferenciaField = value;
            }
        }
        
        public string TasaCambio {
            get {
                return this.tasaCambioField;
            }
            set {
                this.tasaCambioField = value;
            }
        }
        
        public string TipoNombreWU {
            get {
                return this.tipoNombreWUField;
            }
            set {
                this.tipoNombreWUField = value;
            }
        }
        
        public string TipoNombreWU_recept {
            get {
                return this.tipoNombreWU_receptField;
            }
            set {
                this.tipoNombreWU_receptField = value;
            }
        }
        
        public string DescEstadoTransWU {
            get {
                return this.descEstadoTransWUField;
            }
            set {
                this.descEstadoTransWUField = value;
            }
        }
        
        public bool Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
        
        public string MensajeError {
            get {
                return this.mensajeErrorField;
            }
            set {
                this.mensajeErrorField = value;
            }
        }
        
        public string MensajeRemitente {
            get {
                return this.mensajeRemitenteField;
            }
            set {
                this.mensajeRemitenteField = value;
            }
        }
        
        public System.DateTime FechaPago_Respuesta {
            get {
                return this.fechaPago_RespuestaField;
            }
            set {
                this.fechaPago_RespuestaField = value;
            }
        }
        
        public int PuntosGanados_Respuesta {
            get {
                return this.puntosGanados_RespuestaField;
            }
            set {
                this.puntosGanados_RespuestaField = value;
            }
        }
        
        public string MTCN_Envio {
            get {
                return this.mTCN_EnvioField;
            }
            set {
                this.mTCN_EnvioField = value;
            }
        }
        
        public double ComisionPridesInter {
            get {
                return this.comisionPridesInterField;
            }
            set {
                this.comisionPridesInterField = value;
            }
        }
        
        public string TipoNombreRemitente {
            get {
                return this.tipoNombreRemitenteField;
            }
            set {
                this.tipoNombreRemitenteField = value;
            }
        }
        
        public string NombreRemitente {
            get {
                return this.nombreRemitenteField;
            }
            set {
                this.nombreRemitenteField = value;
            }
        }
        
        public string Apellido1Remitente {
            get {
                return this.apellido1RemitenteField;
            }
            set {
                this.apellido1RemitenteField = value;
            }
        }
        
        public string Apellido2Remitente {
            get {
                return this.apellido2RemitenteField;
            }
            set {
                this.apellido2RemitenteField = value;
            }
        }
        
        public string CiudadRemitente {
            get {
                return this.ciudadRemitenteField;
            }
            set {
                this.ciudadRemitenteField = value;
            }
        }
        
        public string EstadoRemitente {
            get {
                return this.estadoRemitenteField;
            }
            set {
                this.estadoRemitenteField = value;
            }
        }
        
        public string IdPaisOrigen {
            get {
                return this.idPaisOrigenField;
            }
            set {
                this.idPaisOrigenField = value;
            }
        }
        
        public string CodigoISOPaisRemitente {
            get {
                return this.codigoISOPaisRemitenteField;
            }
            set {
                this.codigoISOPaisRemitenteField = value;
            }
        }
        
        public string CodigoISOMonedaRemitente {
            get {
                return this.codigoISOMonedaRemitenteField;
            }
            set {
                this.codigoISOMonedaRemitenteField = value;
            }
        }
        
        public string PaisRemitente {
            get {
                return this.paisRemitenteField;
            }
            set {
                this.paisRemitenteField = value;
            }
        }
        
        public string CodigoPostalRemitente {
            get {
                return this.codigoPostalRemitenteField;
            }
            set {
                this.codigoPostalRemitenteField = value;
            }
        }
        
        public string Direccion1Remitente {
            get {
                return this.direccion1RemitenteField;
            }
            set {
                this.direccion1RemitenteField = value;
            }
        }
        
        public string Direccion2Remitente {
            get {
                return this.direccion2RemitenteField;
            }
            set {
                this.direccion2RemitenteField = value;
            }
        }
        
        public string NumeroTelefonoCelRemitente {
            get {
                return this.numeroTelefonoCelRemitenteField;
            }
            set {
                this.numeroTelefonoCelRemitenteField = value;
            }
        }
        
        public string NumeroTelefonoContacto {
            get {
                return this.numeroTelefonoContactoField;
            }
            set {
                this.numeroTelefonoContactoField = value;
            }
        }
        
        public System.DateTime FechaPresentacion {
            get {
                return this.fechaPresentacionField;
            }
            set {
                this.fechaPresentacionField = value;
            }
        }
        
        public string TipoNombreReceptor {
            get {
                return this.tipoNombreReceptorField;
            }
            set {
                this.tipoNombreReceptorField = value;
            }
        }
        
        public string NombreReceptor {
            get {
                return this.nombreReceptorField;
            }
            set {
                this.nombreReceptorField = value;
            }
        }
        
        public string Apellido1Receptor {
            get {
                return this.apellido1ReceptorField;
            }
            set {
                this.apellido1ReceptorField = value;
            }
        }
        
        public string Apellido2Receptor {
            get {
                return this.apellido2ReceptorField;
            }
            set {
                this.apellido2ReceptorField = value;
            }
        }
        
        public string Direccion1Receptor {
            get {
                return this.direccion1ReceptorField;
            }
            set {
                this.direccion1ReceptorField = value;
            }
        }
        
        public string Direccion2Receptor {
            get {
                return this.direccion2ReceptorField;
            }
            set {
                this.direccion2ReceptorField = value;
            }
        }
        
        public string CiudadReceptor {
            get {
                return this.ciudadReceptorField;
            }
            set {
                this.ciudadReceptorField = value;
            }
        }
        
        public string EstadoReceptor {
            get {
                return this.estadoReceptorField;
            }
            set {
                this.estadoReceptorField = value;
            }
        }
        
        public string CodigoPostalReceptor {
            get {
                return this.codigoPostalReceptorField;
            }
            set {
                this.codigoPostalReceptorField = value;
            }
        }
        
        public string CodigoISOPaisReceptor {
            get {
                return this.codigoISOPaisReceptorField;
            }
            set {
                this.codigoISOPaisReceptorField = value;
            }
        }
        
        public string CodigoISOMonedaReceptor {
            get {
                return this.codigoISOMonedaReceptorField;
            }
            set {
                this.codigoISOMonedaReceptorField = value;
            }
        }
        
        public string PaisReceptor {
            get {
                return this.paisReceptorField;
            }
            set {
                this.paisReceptorField = value;
            }
        }
        
        public string AreaLocal {
            get {
                return this.areaLocalField;
            }
            set {
                this.areaLocalField = value;
            }
        }
        
        public WU_PlantillaCumplimiento WU_PlantillaCumplimiento {
            get {
                return this.wU_PlantillaCumplimientoField;
            }
            set {
                this.wU_PlantillaCumplimientoField = value;
            }
        }
        
        public string IdPaisDestino {
            get {
                return this.idPaisDestinoField;
            }
            set {
                this.idPaisDestinoField = value;
            }
        }
        
        public System.DateTime FechaEnvioPago {
            get {
                return this.fechaEnvioPagoField;
            }
            set {
                this.fechaEnvioPagoField = value;
            }
        }
        
        public string SexoReceptor {
            get {
                return this.sexoReceptorField;
            }
            set {
                this.sexoReceptorField = value;
            }
        }
        
        public string CodigoISOPaisDestino {
            get {
                return this.codigoISOPaisDestinoField;
            }
            set {
                this.codigoISOPaisDestinoField = value;
            }
        }
        
        public string CodigoISOMonedaDestino {
            get {
                return this.codigoISOMonedaDestinoField;
            }
            set {
                this.codigoISOMonedaDestinoField = value;
            }
        }
        
        public string Indicaciones {
            get {
                return this.indicacionesField;
            }
            set {
                this.indicacionesField = value;
            }
        }
        
        public int PlantillaCumplimientoID {
            get {
                return this.plantillaCumplimientoIDField;
            }
            set {
                this.plantillaCumplimientoIDField = value;
            }
        }
        
        public string EmailRemitente {
            get {
                return this.emailRemitenteField;
            }
            set {
                this.emailRemitenteField = value;
            }
        }
        
        public double MontoTotalOperacion {
            get {
                return this.montoTotalOperacionField;
            }
            set {
                this.montoTotalOperacionField = value;
            }
        }
        
        public double MontoAPagar {
            get {
                return this.montoAPagarField;
            }
            set {
                this.montoAPagarField = value;
            }
        }
        
        public double CantidadPrincipal {
            get {
                return this.cantidadPrincipalField;
            }
            set {
                this.cantidadPrincipalField = value;
            }
        }
        
        public double Cargos {
            get {
                return this.cargosField;
            }
            set {
                this.cargosField = value;
            }
        }
        
        public string PreguntaSecreta {
            get {
                return this.preguntaSecretaField;
            }
            set {
                this.preguntaSecretaField = value;
            }
        }
        
        public string RespuestaSecreta {
            get {
                return this.respuestaSecretaField;
            }
            set {
                this.respuestaSecretaField = value;
            }
        }
        
        public decimal LlaveTransferencia {
            get {
                return this.llaveTransferenciaField;
            }
            set {
                this.llaveTransferenciaField = value;
            }
        }
        
        public decimal MOCN {
            get {
                return this.mOCNField;
            }
            set {
                this.mOCNField = value;
            }
        }
        
        public decimal MTCN {
            get {
                return this.mTCNField;
            }
            set {
                this.mTCNField = value;
            }
        }
        
        public string IndicadorPagoTransaccion {
            get {
                return this.indicadorPagoTransaccionField;
            }
            set {
                this.indicadorPagoTransaccionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TransactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        public double PriTipoCambio {
            get {
                return this.priTipoCambioField;
            }
            set {
                this.priTipoCambioField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WU_PlantillaCumplimiento {
        
        private int plantillaCumplimientoIDField;
        
        private string idPlantillaField;
        
        private string tipoDocumentoField;
        
        private string paisExtensionField;
        
        private string lugarExtensionField;
        
        private string numeroField;
        
        private string organizacionField;
        
        private System.DateTime fechaEmisionField;
        
        private System.DateTime fechaExpiracionField;
        
        private string direccion1Field;
        
        private string direccion2Field;
        
        private string ciudadField;
        
        private string codigoEstadoField;
        
        private string codigoPostalField;
        
        private string paisField;
        
        private string calleField;
        
        private string distritoField;
        
        private System.DateTime fechaNacimientoField;
        
        private string ocupacionField;
        
        private string telefonoField;
        
        private string paisNacimientoField;
        
        private string nacionalidadField;
        
        private string generoField;
        
        private string provinciaField;
        
        private string estadoCivilField;
        
        public int PlantillaCumplimientoID {
            get {
                return this.plantillaCumplimientoIDField;
            }
            set {
                this.plantillaCumplimientoIDField = value;
            }
        }
        
        public string IdPlantilla {
            get {
                return this.idPlantillaField;
            }
            set {
                this.idPlantillaField = value;
            }
        }
        
        public string TipoDocumento {
            get {
                return this.tipoDocumentoField;
            }
            set {
                this.tipoDocumentoField = value;
            }
        }
        
        public string PaisExtension {
            get {
                return this.paisExtensionField;
            }
            set {
                this.paisExtensionField = value;
            }
        }
        
        public string LugarExtension {
            get {
                return this.lugarExtensionField;
            }
            set {
                this.lugarExtensionField = value;
            }
        }
        
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        public string Organizacion {
            get {
                return this.organizacionField;
            }
            set {
                this.organizacionField = value;
            }
        }
        
        public System.DateTime FechaEmision {
            get {
                return this.fechaEmisionField;
            }
            set {
                this.fechaEmisionField = value;
            }
        }
        
        public System.DateTime FechaExpiracion {
            get {
                return this.fechaExpiracionField;
            }
            set {
                this.fechaExpiracionField = value;
            }
        }
        
        public string Direccion1 {
            get {
                return this.direccion1Field;
            }
            set {
                this.direccion1Field = value;
            }
        }
        
        public string Direccion2 {
            get {
                return this.direccion2Field;
            }
            set {
                this.direccion2Field = value;
            }
        }
        
        public string Ciudad {
            get {
                return this.ciudadField;
            }
            set {
                this.ciudadField = value;
            }
        }
        
        public string CodigoEstado {
            get {
                return this.codigoEstadoField;
            }
            set {
                this.codigoEstadoField = value;
            }
        }
        
        public string CodigoPostal {
            get {
                return this.codigoPostalField;
            }
            set {
                this.codigoPostalField = value;
            }
        }
        
        public string Pais {
            get {
                return this.paisField;
            }
            set {
                this.paisField = value;
            }
        }
        
        public string Calle {
            get {
                return this.calleField;
            }
            set {
                this.calleField = value;
            }
        }
        
        public string Distrito {
            get {
                return this.distritoField;
            }
            set {
                this.distritoField = value;
            }
        }
        
        public System.DateTime FechaNacimiento {
            get {
                return this.fechaNacimientoField;
            }
            set {
                this.fechaNacimientoField = value;
            }
        }
        
        public string Ocupacion {
            get {
                return this.ocupacionField;
            }
            set {
                this.ocupacionField = value;
            }
        }
        
        public string Telefono {
            get {
                return this.telefonoField;
            }
            set {
                this.telefonoField = value;
            }
        }
        
        public string PaisNacimiento {
            get {
                return this.paisNacimientoField;
            }
            set {
                this.paisNacimientoField = value;
            }
        }
        
        public string Nacionalidad {
            get {
                return this.nacionalidadField;
            }
            set {
                this.nacionalidadField = value;
            }
        }
        
        public string Genero {
            get {
                return this.generoField;
            }
            set {
                this.generoField = value;
            }
        }
        
        public string Provincia {
            get {
                return this.provinciaField;
            }
            set {
                this.provinciaField = value;
            }
        }
        
        public string EstadoCivil {
            get {
                return this.estadoCivilField;
            }
            set {
                this.estadoCivilField = value;
            }
        }
    }
}
