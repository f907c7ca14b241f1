namespace RallaTor.Tienda.ObraVioWS {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WU_Envios {
        
        private int envioIDField;
        
        private int transactionIDField;
        
        private string operacionIDField;
        
        private int paisOrigenField;
        
        private int paisDestinoField;
        
        private string nITRemitenteField;
        
        private string sERIEField;
        
        private string noFacturaField;
        
        private string nombreFacturaField;
        
        private string direccionFacturaField;
        
        private string wuCardField;
        
        private string nombreRemitenteField;
        
        private string primerApellidoRemitenteField;
        
        private string segundoApellidoRemitenteField;
        
        private string direccion1RemitenteField;
        
        private string direccion2RemitenteField;
        
        private string ciudadRemitenteField;
        
        private string estadoRemitenteField;
        
        private string codigoPostalRemitenteField;
        
        private string paisRemitenteField;
        
        private string codigoISOPaisRemitenteField;
        
        private string codigoISOMonedaRemitenteField;
        
        private string indicacionesRemitenteField;
        
        private string areaLocalRemitenteField;
        
        private RallaTor.Tienda.ObraVioWS.WU_PlantillaCumplimiento plantillaCumplimientoField;
        
        private string correoElectronicoRemitenteField;
        
        private string numeroTelefonoRemitenteField;
        
        private string sexoRemitenteField;
        
        private System.DateTime fechaNacimientoRemitenteField;
        
        private string tipoTelefonoRemitenteField;
        
        private string nombreBeneficiarioField;
        
        private string primerApellidoBeneficiarioField;
        
        private string segundoApellidoBeneficiarioField;
        
        private string direccion1DestinatarioField;
        
        private string direccion2DestinatarioField;
        
        private string ciudadDestinatarioField;
        
        private string estadoDestinatarioField;
        
        private string codigoPostalDestinatarioField;
        
        private string paisDestinatarioField;
        
        private string codigoISOPaisDestinatarioField;
        
        private string codigoISOMonedaDestinatarioField;
        
        private string indicacionesDireccionDestinatarioField;
        
        private string areaLocalDestinarioField;
        
        private string correoElectronicoDestinatarioField;
        
        private string numeroTelefonoDestinatarioField;
        
        private string razonEnvioField;
        
        private string notificacionMensajeTextoField;
        
        private string codigoISOPaisTransaccionField;
        
        private string codigoISOMonedaTransaccionField;
        
        private string codigoISOPaisOrigenField;
        
        private string codigoISOMonedaOrigenField;
        
        private string codigoISOPaisDestinoField;
        
        private string codigoISOMonedaDestinoField;
        
        private string tipoTransaccionField;
        
        private string tipoPagoField;
        
        private string impuestoMunicipalField;
        
        private string impuestoEstatalField;
        
        private string impuestoGubernamentalField;
        
        private string cantidadMonedaOrigenField;
        
        private string cantidadMonedaDestinoField;
        
        private string montoPagarField;
        
        private string cargosField;
        
        private string cargosMensajeField;
        
        private string tipoServicioField;
        
        private string mTCNField;
        
        private string mOCNField;
        
        private string mensajeField;
        
        private string preguntaSecretaField;
        
        private string respuestaSecretaField;
        
        private double tipoCambioField;
        
        private double priTipoCambioField;
        
        private string notificationNumberField;
        
        private decimal tC_ComisionField;
        
        public int EnvioID {
            get {
                return this.envioIDField;
            }
            set {
                this.envioIDField = value;
            }
        }
        
        public int TransactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
            }
        }
        
        public string OperacionID {
            get {
                return this.operacionIDField;
            }
            set {
                this.operacionIDField = value;
            }
        }
        
        public int PaisOrigen {
            get {
                return this.paisOrigenField;
            }
            set {
                this.paisOrigenField = value;
            }
        }
        
        public int PaisDestino {
            get {
                return this.paisDestinoField;
            }
            set {
                this.paisDestinoField = value;
            }
        }
        
        public string NITRemitente {
            get {
                return this.nITRemitenteField;
            }
            set {
                this.nITRemitenteField = value;
            }
        }
        
        public string SERIE {
            get {
                return this.sERIEField;
            }
            set {
                this.sERIEField = value;
            }
        }
        
        public string NoFactura {
            get {
                return this.noFacturaField;
            }
            set {
                this.noFacturaField = value;
            }
        }
        
        public string NombreFactura {
            get {
                return this.nombreFacturaField;
            }
            set {
                this.nombreFacturaField = value;
            }
        }
        
        public string DireccionFactura {
            get {
                return this.direccionFacturaField;
            }
            set {
                this.direccionFacturaField = value;
            }
        }
        
        public string WuCard {
            get {
                return this.wuCardField;
            }
            set {
                this.wuCardField = value;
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
        
        public string PrimerApellidoRemitente {
            get {
                return this.primerApellidoRemitenteField;
            }
            set {
                this.primerApellidoRemitenteField = value;
            }
        }
        
        public string SegundoApellidoRemitente {
            get {
                return this.segundoApellidoRemitenteField;
            }
            set {
                this.segundoApellidoRemitenteField = value;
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
        
        public string CodigoPostalRemitente {
            get {
                return this.codigoPostalRemitenteField;
            }
            set {
                this.codigoPostalRemitenteField = value;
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
        
        public string IndicacionesRemitente {
            get {
                return this.indicacionesRemitenteField;
            }
            set {
                this.indicacionesRemitenteField = value;
            }
        }
        
        public string AreaLocalRemitente {
            get {
                return this.areaLocalRemitenteField;
            }
            set {
                this.areaLocalRemitenteField = value;
            }
        }
        
        public RallaTor.Tienda.ObraVioWS.WU_PlantillaCumplimiento PlantillaCumplimiento {
            get {
                return this.plantillaCumplimientoField;
            }
            set {
                this.plantillaCumplimientoField = value;
            }
        }
        
        public string CorreoElectronicoRemitente {
            get {
                return this.correoElectronicoRemitenteField;
            }
            set {
                this.correoElectronicoRemitenteField = value;
            }
        }
        
        public string NumeroTelefonoRemitente {
            get {
                return this.numeroTelefonoRemitenteField;
            }
            set {
                this.numeroTelefonoRemitenteField = value;
            }
        }
        
        public string SexoRemitente {
            get {
                return this.sexoRemitenteField;
            }
            set {
                this.sexoRemitenteField = value;
            }
        }
        
        public System.DateTime FechaNacimientoRemitente {
            get {
                return this.fechaNacimientoRemitenteField;
            }
            set {
                this.fechaNacimientoRemitenteField = value;
            }
        }
        
        public string TipoTelefonoRemitente {
            get {
                return this.tipoTelefonoRemitenteField;
            }
            set {
                this.tipoTelefonoRemitenteField = value;
            }
        }
        
        public string NombreBeneficiario {
            get {
                return this.nombreBeneficiarioField;
            }
            set {
                this.nombreBeneficiarioField = value;
            }
        }
        
        public string PrimerApellidoBeneficiario {
            get {
                return this.primerApellidoBeneficiarioField;
            }
            set {
                this.primerApellidoBeneficiarioField = value;
            }
        }
        
        public string SegundoApellidoBeneficiario {
            get {
                return this.segundoApellidoBeneficiarioField;
            }
            set {
                this.segundoApellidoBeneficiarioField = value;
            }
        }
        
        public string Direccion1Destinatario {
            get {
                return this.direccion1DestinatarioField;
            }
            set {
                this.direccion1DestinatarioField = value;
            }
        }
        
        public string Direccion2Destinatario {
            get {
                return this.direccion2DestinatarioField;
            }
            set {
                this.direccion2DestinatarioField = value;
            }
        }
        
        public string CiudadDestinatario {
            get {
                return this.ciudadDestinatarioField;
            }
            set {
                this.ciudadDestinatarioField = value;
            }
        }
        
        public string EstadoDestinatario {
            get {
                return this.estadoDestinatarioField;
            }
            set {
                this.estadoDestinatarioField = value;
            }
        }
        
        public string CodigoPostalDestinatario {
            get {
                return this.codigoPostalDestinatarioField;
            }
            set {
                this.codigoPostalDestinatarioField = value;
            }
        }
        
        public string PaisDestinatario {
            get {
                return this.paisDestinatarioField;
            }
            set {
                this.paisDestinatarioField = value;
            }
        }
        
        public string CodigoISOPaisDestinatario {
            get {
                return this.codigoISOPaisDestinatarioField;
            }
            set {
                this.codigoISOPaisDestinatarioField = value;
            }
        }
        
        public string CodigoISOMonedaDestinatario {
            get {
                return this.codigoISOMonedaDestinatarioField;
            }
            set {
                this.codigoISOMonedaDestinatarioField = value;
            }
        }
        
        public string IndicacionesDireccionDestinatario {
            get {
                return this.indicacionesDireccionDestinatarioField;
            }
            set {
                this.indicacionesDireccionDestinatarioField = value;
            }
        }
        
        public string AreaLocalDestinario {
            get {
                return this.areaLocalDestinarioField;
            }
            set {
                this.areaLocalDestinarioField = value;
            }
        }
        
        public string CorreoElectronicoDestinatario {
            get {
                return this.correoElectronicoDestinatarioField;
            }
            set {
                this.correoElectronicoDestinatarioField = value;
            }
        }
        
        public string NumeroTelefonoDestinatario {
            get {
                return this.numeroTelefonoDestinatarioField;
            }
            set {
                this.numeroTelefonoDestinatarioField = value;
            }
        }
        
        public string RazonEnvio {
            get {
                return this.razonEnvioField;
            }
            set {
                this.razonEnvioField = value;
            }
        }
        
        public string NotificacionMensajeTexto {
            get {
                return this.notificacionMensajeTextoField;
            }
            set {
                this.notificacionMensajeTextoField = value;
            }
        }
        
        public string CodigoISOPaisTransaccion {
            get {
                return this.codigoISOPaisTransaccionField;
            }
            set {
                this.codigoISOPaisTransaccionField = value;
            }
        }
        
        public string CodigoISOMonedaTransaccion {
            get {
                return this.codigoISOMonedaTransaccionField;
            }
            set {
                this.codigoISOMonedaTransaccionField = value;
            }
        }
        
        public string CodigoISOPaisOrigen {
            get {
                return this.codigoISOPaisOrigenField;
            }
            set {
                this.codigoISOPaisOrigenField = value;
            }
        }
        
        public string CodigoISOMonedaOrigen {
            get {
                return this.codigoISOMonedaOrigenField;
            }
            set {
                this.codigoISOMonedaOrigenField = value;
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
        
        public string TipoTransaccion {
            get {
                return this.tipoTransaccionField;
            }
            set {
                this.tipoTransaccionField = value;
            }
        }
        
        public string TipoPago {
            get {
                return this.tipoPagoField;
            }
            set {
                this.tipoPagoField = value;
            }
        }
        
        public string ImpuestoMunicipal {
            get {
                return this.impuestoMunicipalField;
            }
            set {
                this.impuestoMunicipalField = value;
            }
        }
        
        public string ImpuestoEstatal {
            get {
                return this.impuestoEstatalField;
            }
            set {
                this.impuestoEstatalField = value;
            }
        }
        
        public string ImpuestoGubernamental {
            get {
                return this.impuestoGubernamentalField;
            }
            set {
                this.impuestoGubernamentalField = value;
            }
        }
        
        public string CantidadMonedaOrigen {
            get {
                return this.cantidadMonedaOrigenField;
            }
            set {
                this.cantidadMonedaOrigenField = value;
            }
        }
        
        public string CantidadMonedaDestino {
            get {
                return this.cantidadMonedaDestinoField;
            }
            set {
                this.cantidadMonedaDestinoField = value;
            }
        }
        
        public string MontoPagar {
            get {
                return this.montoPagarField;
            }
            set {
                this.montoPagarField = value;
            }
        }
        
        public string Cargos {
            get {
                return this.cargosField;
            }
            set {
                this.cargosField = value;
            }
        }
        
        public string CargosMensaje {
            get {
                return this.cargosMensajeField;
            }
            set {
                this.cargosMensajeField = value;
            }
        }
        
        public string TipoServicio {
            get {
                return this.tipoServicioField;
            }
            set {
                this.tipoServicioField = value;
            }
        }
        
        public string MTCN {
            get {
                return this.mTCNField;
            }
            set {
                this.mTCNField = value;
            }
        }
        
        public string MOCN {
            get {
                return this.mOCNField;
            }
            set {
                this.mOCNField = value;
            }
        }
        
        public string Mensaje {
            get {
                return this.mensajeField;
            }
            set {
                this.mensajeField = value;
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
        
        public double TipoCambio {
            get {
                return this.tipoCambioField;
            }
            set {
                this.tipoCambioField = value;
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
        
        public string NotificationNumber {
            get {
                return this.notificationNumberField;
            }
            set {
                this.notificationNumberField = value;
            }
        }
        
        public decimal TC_Comision {
            get {
                return this.tC_ComisionField;
            }
            set {
                this.tC_ComisionField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class TicoBingoInfo {
        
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

        public int TicoBingoID {
            get {
                return this.ticoBingoIDField;
            }
            set {
                this.ticoBingoIDField = value;
            }
        }
        
        public int TicoBingoNumSorteo {
            get {
                return this.ticoBingoNumSorteoField;
            }
            set {
                this.ticoBingoNumSorteoField = value;
            }
        }
        
        public string TicoBingoCarton {
            get {
                return this.ticoBingoCartonField;
            }
            set {
                this.ticoBingoCartonField = value;
            }
        }
        
        public int TicoBingoNumFactura {
            get {
                return this.ticoBingoNumFacturaField;
            }
            set {
                this.ticoBingoNumFacturaField = value;
            }
        }
        
        public string TicoBingoCodBarras {
            get {
                return this.ticoBingoCodBarrasField;
            }
            set {
                this.ticoBingoCodBarrasField = value;
            }
        }
        
        public string TicoBingoCodBarrasInferior {
            get {
                return this.ticoBingoCodBarrasInferiorField;
            }
            set {
                this.ticoBingoCodBarrasInferiorField = value;
            }
        }
        
        public int TicoBingoNumSuerte {
            get {
                return this.ticoBingoNumSuerteField;
            }
            set {
                this.ticoBingoNumSuerteField = value;
            }
        }
        
        public string TicoBingoPatrocinador {
            get {
                return this.ticoBingoPatrocinadorField;
            }
            set {
                this.ticoBingoPatrocinadorField = value;
            }
        }
        
        public string TicoBingoSecuenciaNumeros {
            get {
                return this.ticoBingoSecuenciaNumerosField;
            }
            set {
                this.ticoBingoSecuenciaNumerosField = value;
            }
        }
        
        public System.DateTime TicoBingoFechaSorteo {
            get {
                return this.ticoBingoFechaSorteoField;
            }
            set {
                this.ticoBingoFechaSorteoField = value;
            }
        }
        
        public bool TicoBingoNoAvailable {
            get {
                return this.ticoBingoNoAvailableField;
            }
            set {
                this.ticoBingoNoAvailableField = value;
            }
        }
        
        public string TicoBingoNombreCliente {
            get {
                return this.ticoBingoNombreClienteField;
            }
            set {
                this.ticoBingoNombreClienteField = value;
            }
        }
        
        public string TicoBingoNumeroCedula {
            get {
                return this.ticoBingoNumeroCedulaField;
            }
            set {
                this.ticoBingoNumeroCedulaField = value;
            }
        }
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ICEEstado {
        
        private int idField;
        
        private int estadoField;
        
        private string descripcionField;
        
        public int Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public int Estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        public string Descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class ICEConectividad {
        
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
        
        private RallaTor.Tienda.ObraVioWS.ICEEstado iCEEstadoField;

        public int ICEConectividadID {
            get {
                return this.iCEConectividadIDField;
            }
            set {
                this.iCEConectividadIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> RED {
            get {
                return this.rEDField;
            }
            set {
                this.rEDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> ProductType {
            get {
                return this.productTypeField;
            }
            set {
                this.productTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TipoTrama {
            get {
                return this.tipoTramaField;
            }
            set {
                this.tipoTramaField = value;
            }
        }
        
        public string NombreCliente {
            get {
                return this.nombreClienteField;
            }
            set {
                this.nombreClienteField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> IDCliente {
            get {
                return this.iDClienteField;
            }
            set {
                this.iDClienteField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Monto {
            get {
                return this.montoField;
            }
            set {
                this.montoField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Transaccion {
            get {
                return this.transaccionField;
            }
            set {
                this.transaccionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public System.DateTime FechaRegistro {
            get {
                return this.fechaRegistroField;
            }
            set {
                this.fechaRegistroField = value;
            }
        }
        
        public RallaTor.Tienda.ObraVioWS.ICEEstado ICEEstado {
            get {
                return this.iCEEstadoField;
            }
            set {
                this.iCEEstadoField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RespuestaTelefono {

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

        public int ICEConectividadID {
            get {
                return this.iCEConectividadIDField;
            }
            set {
                this.iCEConectividadIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> TipoTrama {
            get {
                return this.tipoTramaField;
            }
            set {
                this.tipoTramaField = value;
            }
        }
        
        public string NombreCliente {
            get {
                return this.nombreClienteField;
            }
            set {
                this.nombreClienteField = value;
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
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Monto {
            get {
                return this.montoField;
            }
            set {
                this.montoField = value;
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
        
        public string Concepto1 {
            get {
                return this.concepto1Field;
            }
            set {
                this.concepto1Field = value;
            }
        }
        
        public string Concepto2 {
            get {
                return this.concepto2Field;
            }
            set {
                this.concepto2Field = value;
            }
        }
        
        public string Concepto3 {
            get {
                return this.concepto3Field;
            }
            set {
                this.concepto3Field = value;
            }
        }
        
        public string Concepto4 {
            get {
                return this.concepto4Field;
            }
            set {
                this.concepto4Field = value;
            }
        }
        
        public string Concepto5 {
            get {
                return this.concepto5Field;
            }
            set {
                this.concepto5Field = value;
            }
        }
        
        public string Concepto6 {
            get {
                return this.concepto6Field;
            }
            set {
                this.concepto6Field = value;
            }
        }
        
        public string Concepto7 {
            get {
                return this.concepto7Field;
            }
            set {
                this.concepto7Field = value;
            }
        }
        
        public string Concepto8 {
            get {
                return this.concepto8Field;
            }
            set {
                this.concepto8Field = value;
            }
        }
        
        public string Concepto9 {
            get {
                return this.concepto9Field;
            }
            set {
                this.concepto9Field = value;
            }
        }
        
        public string Concepto10 {
            get {
                return this.concepto10Field;
            }
            set {
                this.concepto10Field = value;
            }
        }
        
        public string Concepto11 {
            get {
                return this.concepto11Field;
            }
            set {
                this.concepto11Field = value;
            }
        }
        
        public string Concepto12 {
            get {
                return this.concepto12Field;
            }
            set {
                this.concepto12Field = value;
            }
        }
        
        public string Concepto13 {
            get {
                return this.concepto13Field;
            }
            set {
                this.concepto13Field = value;
            }
        }
        
        public string Concepto14 {
            get {
                return this.concepto14Field;
            }
            set {
                this.concepto14Field = value;
            }
        }
        
        public string Concepto15 {
            get {
                return this.concepto15Field;
            }
            set {
                this.concepto15Field = value;
            }
        }
        
        public string Concepto16 {
            get {
                return this.concepto16Field;
            }
            set {
                this.concepto16Field = value;
            }
        }
        
        public string Concepto17 {
            get {
                return this.concepto17Field;
            }
            set {
                this.concepto17Field = value;
            }
        }
        
        public string Concepto18 {
            get {
                return this.concepto18Field;
            }
            set {
                this.concepto18Field = value;
            }
        }
        
        public string Concepto19 {
            get {
                return this.concepto19Field;
            }
            set {
                this.concepto19Field = value;
            }
        }
        
        public string Concepto20 {
            get {
                return this.concepto20Field;
            }
            set {
                this.concepto20Field = value;
            }
        }
        
        public string Concepto21 {
            get {
                return this.concepto21Field;
            }
            set {
                this.concepto21Field = value;
            }
        }
        
        public string Concepto22 {
            get {
                return this.concepto22Field;
            }
            set {
                this.concepto22Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Impuesto {
            get {
                return this.impuestoField;
            }
            set {
                this.impuestoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<decimal> Comision {
            get {
                return this.comisionField;
            }
            set {
                this.comisionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Recaudador {
            get {
                return this.recaudadorField;
            }
            set {
                this.recaudadorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<int> Transaccion {
            get {
                return this.transaccionField;
            }
            set {
                this.transaccionField = value;
            }
        }
        
        public string Descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
        
        public int CompanyID {
            get {
                return this.companyIDField;
            }
            set {
                this.companyIDField = value;
            }
        }
        
        public string Red {
            get {
                return this.redField;
            }
            set {
                this.redField = value;
            }
        }
        
        public int CantidadRecibos {
            get {
                return this.cantidadRecibosField;
            }
            set {
                this.cantidadRecibosField = value;
            }
        }
        
        public int IDCliente {
            get {
                return this.iDClienteField;
            }
            set {
                this.iDClienteField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class RespuestaAmnet {
        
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
        
        public int ConectividadID {
            get {
                return this.conectividadIDField;
            }
            set {
                this.conectividadIDField = value;
            }
        }
        
        public int TransactionID {
            get {
                return this.transactionIDField;
            }
            set {
                this.transactionIDField = value;
            }
        }
        
        public int Confirmacion {
            get {
                return this.confirmacionField;
            }
            set {
                this.confirmacionField = value;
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
        
        public int Cliente {
            get {
                return this.clienteField;
            }
            set {
                this.clienteField = value;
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
        
        public string Apellidos {
            get {
                return this.apellidosField;
            }
            set {
                this.apellidosField = value;
            }
        }
        
        public decimal Montopago {
            get {
                return this.montopagoField;
            }
            set {
                this.montopagoField = value;
            }
        }
        
        public System.DateTime Fechapago {
            get {
                return this.fechapagoField;
            }
            set {
                this.fechapagoField = value;
            }
        }
        
        public string Respuesta {
            get {
                return this.respuestaField;
            }
            set {
                this.respuestaField = value;
            }
        }
        
        public string Recaudador {
            get {
                return this.recaudadorField;
            }
            set {
                this.recaudadorField = value;
            }
        }
        
        public decimal Comision {
            get {
                return this.comisionField;
            }
            set {
                this.comisionField = value;
            }
        }
        
        public decimal Impuesto {
            get {
                return this.impuestoField;
            }
            set {
                this.impuestoField = value;
            }
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.6.1590.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ReloadItem))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SellProducts {
        
        private ProductType productField;
        
        private decimal quantityField;
        
        public ProductType Product {
            get {
                return this.productField;
            }
            set {
                this.productField = value;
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
    }
}
