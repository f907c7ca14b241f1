#pragma warning disable 1591

namespace RallaTor.Tienda.cr.fi.bncr.wservices {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    // The operations of the BN service-payment web service (Convenios.asmx) that the water and
    // utility panel of frmPagoServicios runs: the pending receipts of a service key and the payment
    // of a receipt; with the pending-receipt types and the convention data the panel keeps.
    public partial class Convenios {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bncr.fi.cr/WSConvenios/ConsultarRecibosPendientes", RequestNamespace="http://bncr.fi.cr/WSConvenios/", ResponseNamespace="http://bncr.fi.cr/WSConvenios/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ConsultarRecibosPendientesRes ConsultarRecibosPendientes(ConsultarRecibosPendientesReq req) {
            object[] results = this.Invoke("ConsultarRecibosPendientes", new object[] {
                        req});
            return ((ConsultarRecibosPendientesRes)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://bncr.fi.cr/WSConvenios/EjecutarPagoServicio", RequestNamespace="http://bncr.fi.cr/WSConvenios/", ResponseNamespace="http://bncr.fi.cr/WSConvenios/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public EjecutarPagoServicioRes EjecutarPagoServicio(EjecutarPagoServicioReq req) {
            object[] results = this.Invoke("EjecutarPagoServicio", new object[] {
                        req});
            return ((EjecutarPagoServicioRes)(results[0]));
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSIConvenios/")]
    public partial class ConsultarRecibosPendientesReq {

        private int nCodBancoField;

        private int nCodAgenciaField;

        private string strTipoCanalField;

        private int nCodEmpresaField;

        private int nCodConvenioField;

        private int nTipoLlaveField;

        private string strValorServicioField;

        public int nCodBanco {
            get {
                return this.nCodBancoField;
            }
            set {
                this.nCodBancoField = value;
            }
        }

        public int nCodAgencia {
            get {
                return this.nCodAgenciaField;
            }
            set {
                this.nCodAgenciaField = value;
            }
        }

        public string strTipoCanal {
            get {
                return this.strTipoCanalField;
            }
            set {
                this.strTipoCanalField = value;
            }
        }

        public int nCodEmpresa {
            get {
                return this.nCodEmpresaField;
            }
            set {
                this.nCodEmpresaField = value;
            }
        }

        public int nCodConvenio {
            get {
                return this.nCodConvenioField;
            }
            set {
                this.nCodConvenioField = value;
            }
        }

        public int nTipoLlave {
            get {
                return this.nTipoLlaveField;
            }
            set {
                this.nTipoLlaveField = value;
            }
        }

        public string strValorServicio {
            get {
                return this.strValorServicioField;
            }
            set {
                this.strValorServicioField = value;
            }
        }
    }
    
    // The members of ConsultarRecibosPendientesRes (its attributes stand in Convenios.cs).
    public partial class ConsultarRecibosPendientesRes {

        private string strCodRespuestaField;

        private string strDescripcionRespuestaField;

        private string strNombreClienteField;

        private string strCodMonedaField;

        private Recibos[] arrRecibosField;

        public string strCodRespuesta {
            get {
                return this.strCodRespuestaField;
            }
            set {
                this.strCodRespuestaField = value;
            }
        }

        public string strDescripcionRespuesta {
            get {
                return this.strDescripcionRespuestaField;
            }
            set {
                this.strDescripcionRespuestaField = value;
            }
        }

        public string strNombreCliente {
            get {
                return this.strNombreClienteField;
            }
            set {
                this.strNombreClienteField = value;
            }
        }

        public string strCodMoneda {
            get {
                return this.strCodMonedaField;
            }
            set {
                this.strCodMonedaField = value;
            }
        }

        public Recibos[] arrRecibos {
            get {
                return this.arrRecibosField;
            }
            set {
                this.arrRecibosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSIConvenios/")]
    public partial class Recibos {

        private string strReciboField;

        private string strNumFacturaField;

        private string strPeriodoField;

        private decimal nMontoField;

        private System.DateTime dtFechaVtoField;

        private int nSelfVerificacionField;

        private int nNumCuotasField;

        public string strRecibo {
            get {
                return this.strReciboField;
            }
            set {
                this.strReciboField = value;
            }
        }

        public string strNumFactura {
            get {
                return this.strNumFacturaField;
            }
            set {
                this.strNumFacturaField = value;
            }
        }

        public string strPeriodo {
            get {
                return this.strPeriodoField;
            }
            set {
                this.strPeriodoField = value;
            }
        }

        public decimal nMonto {
            get {
                return this.nMontoField;
            }
            set {
                this.nMontoField = value;
            }
        }

        public System.DateTime dtFechaVto {
            get {
                return this.dtFechaVtoField;
            }
            set {
                this.dtFechaVtoField = value;
            }
        }

        public int nSelfVerificacion {
            get {
                return this.nSelfVerificacionField;
            }
            set {
                this.nSelfVerificacionField = value;
            }
        }

        public int nNumCuotas {
            get {
                return this.nNumCuotasField;
            }
            set {
                this.nNumCuotasField = value;
            }
        }
    }
    
    // The members of Convenios1 (its attributes stand in Convenios.cs).
    public partial class Convenios1 {

        private int nCodEmpresaField;

        private int nCodConvenioField;

        private string strDescripcionField;

        public int nCodEmpresa {
            get {
                return this.nCodEmpresaField;
            }
            set {
                this.nCodEmpresaField = value;
            }
        }

        public int nCodConvenio {
            get {
                return this.nCodConvenioField;
            }
            set {
                this.nCodConvenioField = value;
            }
        }

        public string strDescripcion {
            get {
                return this.strDescripcionField;
            }
            set {
                this.strDescripcionField = value;
            }
        }
    }
}

#pragma warning restore 1591
