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
}
