namespace RallaTor.Tienda.cr.fi.bncr.wservices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSIConvenios/")]
    public partial class ConsultarComisionReq {
        
        private int nCodBancoField;
        
        private int nCodEmpresaField;
        
        private int nCodConvenioField;

        public int nCodBanco {
            get {
                return this.nCodBancoField;
            }
            set {
                this.nCodBancoField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSConvenios/")]
    public partial class PagarTarjetaCreditoRes {
        
        private string strReciboField;
        
        private int nTipoLlaveField;
        
        private string strNombreTitularField;
        
        private string strTipoPagoField;
        
        private decimal nMontoPagoField;
        
        private string strCodRespuestaField;
        
        private string strDescripcionRespuestaField;

        public string strRecibo {
            get {
                return this.strReciboField;
            }
            set {
                this.strReciboField = value;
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
        
        public string strNombreTitular {
            get {
                return this.strNombreTitularField;
            }
            set {
                this.strNombreTitularField = value;
            }
        }
        
        public string strTipoPago {
            get {
                return this.strTipoPagoField;
            }
            set {
                this.strTipoPagoField = value;
            }
        }
        
        public decimal nMontoPago {
            get {
                return this.nMontoPagoField;
            }
            set {
                this.nMontoPagoField = value;
            }
        }
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSConvenios/")]
    public partial class PagarTarjetaCreditoReq {
        
        private int nCodBancoField;
        
        private int nCodAgenciaField;
        
        private string strTipoCanalField;
        
        private int nCodEmpresaField;
        
        private int nCodConvenioField;
        
        private int nTipoLlaveField;
        
        private string strLlaveAccesoField;
        
        private string strCodMonedaField;
        
        private string strTipoPagoField;
        
        private decimal nMontoColField;
        
        private decimal nMontoDolField;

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
        
        public string strLlaveAcceso {
            get {
                return this.strLlaveAccesoField;
            }
            set {
                this.strLlaveAccesoField = value;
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
        
        public string strTipoPago {
            get {
                return this.strTipoPagoField;
            }
            set {
                this.strTipoPagoField = value;
            }
        }
        
        public decimal nMontoCol {
            get {
                return this.nMontoColField;
            }
            set {
                this.nMontoColField = value;
            }
        }
        
        public decimal nMontoDol {
            get {
                return this.nMontoDolField;
            }
            set {
                this.nMontoDolField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSConvenios/")]
    public partial class ConsultarTarjetaCreditoRes {
        
        private string strNumTarjetaField;
        
        private string strNombreTitularField;
        
        private System.DateTime dtFechaCorteField;
        
        private System.DateTime dtFechaPagoField;
        
        private decimal nPagoMinimoColField;
        
        private decimal nPagoMinimoDolField;
        
        private decimal nPagoContadoColField;
        
        private decimal nPagoContadoDolField;
        
        private decimal nPagoSaldoColField;
        
        private decimal nPagoSaldoDolField;
        
        private string strCodRespuestaField;
        
        private string strDescripcionRespuestaField;

        public string strNumTarjeta {
            get {
                return this.strNumTarjetaField;
            }
            set {
                this.strNumTarjetaField = value;
            }
        }
        
        public string strNombreTitular {
            get {
                return this.strNombreTitularField;
            }
            set {
                this.strNombreTitularField = value;
            }
        }
        
        public System.DateTime dtFechaCorte {
            get {
                return this.dtFechaCorteField;
            }
            set {
                this.dtFechaCorteField = value;
            }
        }
        
        public System.DateTime dtFechaPago {
            get {
                return this.dtFechaPagoField;
            }
            set {
                this.dtFechaPagoField = value;
            }
        }
        
        public decimal nPagoMinimoCol {
            get {
                return this.nPagoMinimoColField;
            }
            set {
                this.nPagoMinimoColField = value;
            }
        }
        
        public decimal nPagoMinimoDol {
            get {
                return this.nPagoMinimoDolField;
            }
            set {
                this.nPagoMinimoDolField = value;
            }
        }
        
        public decimal nPagoContadoCol {
            get {
                return this.nPagoContadoColField;
            }
            set {
                this.nPagoContadoColField = value;
            }
        }
        
        public decimal nPagoContadoDol {
            get {
                return this.nPagoContadoDolField;
            }
            set {
                this.nPagoContadoDolField = value;
            }
        }
        
        public decimal nPagoSaldoCol {
            get {
                return this.nPagoSaldoColField;
            }
            set {
                this.nPagoSaldoColField = value;
            }
        }
        
        public decimal nPagoSaldoDol {
            get {
                return this.nPagoSaldoDolField;
            }
            set {
                this.nPagoSaldoDolField = value;
            }
        }
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSConvenios/")]
    public partial class ConsultarTarjetasCreditoReq {
        
        private int nCodBancoField;
        
        private int nCodAgenciaField;
        
        private string strTipoCanalField;
        
        private int nCodEmpresaField;
        
        private int nCodConvenioField;
        
        private int nTipoLlaveField;
        
        private string strLlaveAccesoField;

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
        
        public string strLlaveAcceso {
            get {
                return this.strLlaveAccesoField;
            }
            set {
                this.strLlaveAccesoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSConvenios/")]
    public partial class PagarOperacionesCreditoRes {
        
        private string strReciboField;
        
        private string strNumOperacionField;
        
        private string strNombreClienteField;
        
        private System.DateTime dtFechaInicialIntField;
        
        private System.DateTime dtFechaFinalIntField;
        
        private System.DateTime dtFechaProxPagoField;
        
        private decimal nTasaInteresField;
        
        private string strMonedaField;
        
        private string strTipoPagoField;
        
        private string strCodRespuestaField;
        
        private string strDescripcionRespuestaField;
        
        private DesgloseSaldos[] arrDesgloseSaldosField;

        public string strRecibo {
            get {
                return this.strReciboField;
            }
            set {
                this.strReciboField = value;
            }
        }
        
        public string strNumOperacion {
            get {
                return this.strNumOperacionField;
            }
            set {
                this.strNumOperacionField = value;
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
        
        public System.DateTime dtFechaInicialInt {
            get {
                return this.dtFechaInicialIntField;
            }
            set {
                this.dtFechaInicialIntField = value;
            }
        }
        
        public System.DateTime dtFechaFinalInt {
            get {
                return this.dtFechaFinalIntField;
            }
            set {
                this.dtFechaFinalIntField = value;
            }
        }
        
        public System.DateTime dtFechaProxPago {
            get {
                return this.dtFechaProxPagoField;
            }
            set {
                this.dtFechaProxPagoField = value;
            }
        }
        
        public decimal nTasaInteres {
            get {
                return this.nTasaInteresField;
            }
            set {
                this.nTasaInteresField = value;
            }
        }
        
        public string strMoneda {
            get {
                return this.strMonedaField;
            }
            set {
                this.strMonedaField = value;
            }
        }
        
        public string strTipoPago {
            get {
                return this.strTipoPagoField;
            }
            set {
                this.strTipoPagoField = value;
            }
        }
        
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
        
        public DesgloseSaldos[] arrDesgloseSaldos {
            get {
                return this.arrDesgloseSaldosField;
            }
            set {
                this.arrDesgloseSaldosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSConvenios/")]
    public partial class DesgloseSaldos {
        
        private string strConceptoField;
        
        private decimal nMontoField;
        
        private decimal nTotalPagarField;

        public string strConcepto {
            get {
                return this.strConceptoField;
            }
            set {
                this.strConceptoField = value;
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
        
        public decimal nTotalPagar {
            get {
                return this.nTotalPagarField;
            }
            set {
                this.nTotalPagarField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSConvenios/")]
    public partial class PagarOperacionesCreditoReq {
        
        private int nCodBancoField;
        
        private int nCodAgenciaField;
        
        private string strTipoCanalField;
        
        private int nCodEmpresaField;
        
        private int nCodConvenioField;
        
        private int nTipoLlaveField;
        
        private string strLlaveAccesoField;
        
        private string strTipoPagoField;
        
        private int nCantCuotasField;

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
        
        public string strLlaveAcceso {
            get {
                return this.strLlaveAccesoField;
            }
            set {
                this.strLlaveAccesoField = value;
            }
        }
        
        public string strTipoPago {
            get {
                return this.strTipoPagoField;
            }
            set {
                this.strTipoPagoField = value;
            }
        }
        
        public int nCantCuotas {
            get {
                return this.nCantCuotasField;
            }
            set {
                this.nCantCuotasField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSConvenios/")]
    public partial class ConsultarOperacionesCreditoRes {
        
        private string strNumOperacionField;
        
        private string strNombreDeudorField;
        
        private System.DateTime dtFechaProximoPagoField;
        
        private decimal nTasaInteresField;
        
        private string strCodMonedaField;
        
        private string strTipoPagoField;
        
        private string strCodRespuestaField;
        
        private string strDescripcionRespuestaField;
        
        private decimal nMontoPagarField;
        
        private System.DateTime dtFechaInicialIntField;
        
        private System.DateTime dtFechaFinalIntField;
        
        private System.DateTime dtFechaPagadoHastaField;
        
        private System.DateTime dtFechaVencimientoField;
        
        private DesgloseSaldos[] arrDesgloseSaldosField;

        public string strNumOperacion {
            get {
                return this.strNumOperacionField;
            }
            set {
                this.strNumOperacionField = value;
            }
        }
        
        public string strNombreDeudor {
            get {
                return this.strNombreDeudorField;
            }
            set {
                this.strNombreDeudorField = value;
            }
        }
        
        public System.DateTime dtFechaProximoPago {
            get {
                return this.dtFechaProximoPagoField;
            }
            set {
                this.dtFechaProximoPagoField = value;
            }
        }
        
        public decimal nTasaInteres {
            get {
                return this.nTasaInteresField;
            }
            set {
                this.nTasaInteresField = value;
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
        
        public string strTipoPago {
            get {
                return this.strTipoPagoField;
            }
            set {
                this.strTipoPagoField = value;
            }
        }
        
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
        
        public decimal nMontoPagar {
            get {
                return this.nMontoPagarField;
            }
            set {
                this.nMontoPagarField = value;
            }
        }
        
        public System.DateTime dtFechaInicialInt {
            get {
                return this.dtFechaInicialIntField;
            }
            set {
                this.dtFechaInicialIntField = value;
            }
        }
        
        public System.DateTime dtFechaFinalInt {
            get {
                return this.dtFechaFinalIntField;
            }
            set {
                this.dtFechaFinalIntField = value;
            }
        }
        
        public System.DateTime dtFechaPagadoHasta {
            get {
                return this.dtFechaPagadoHastaField;
            }
            set {
                this.dtFechaPagadoHastaField = value;
            }
        }
        
        public System.DateTime dtFechaVencimiento {
            get {
                return this.dtFechaVencimientoField;
            }
            set {
                this.dtFechaVencimientoField = value;
            }
        }
        
        public DesgloseSaldos[] arrDesgloseSaldos {
            get {
                return this.arrDesgloseSaldosField;
            }
            set {
                this.arrDesgloseSaldosField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSConvenios/")]
    public partial class ConsultarOperacionesCreditoReq {
        
        private int nCodBancoField;
        
        private int nCodAgenciaField;
        
        private string strTipoCanalField;
        
        private int nCodEmpresaField;
        
        private int nCodConvenioField;
        
        private int nTipoLlaveField;
        
        private string strLlaveAccesoField;
        
        private string strTipoPagoField;
        
        private int nNumCuotasField;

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
        
        public string strLlaveAcceso {
            get {
                return this.strLlaveAccesoField;
            }
            set {
                this.strLlaveAccesoField = value;
            }
        }
        
        public string strTipoPago {
            get {
                return this.strTipoPagoField;
            }
            set {
                this.strTipoPagoField = value;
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSIConvenios/")]
    public partial class ConceptosPago {
        
        private int nCodConceptoField;
        
        private string strDescripcionConceptoField;
        
        private decimal nMontoConceptoField;

        public int nCodConcepto {
            get {
                return this.nCodConceptoField;
            }
            set {
                this.nCodConceptoField = value;
            }
        }
        
        public string strDescripcionConcepto {
            get {
                return this.strDescripcionConceptoField;
            }
            set {
                this.strDescripcionConceptoField = value;
            }
        }
        
        public decimal nMontoConcepto {
            get {
                return this.nMontoConceptoField;
            }
            set {
                this.nMontoConceptoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSIConvenios/")]
    public partial class ConceptosInformativos {
        
        private int nCodConceptoField;
        
        private string strDescripcionConceptoField;
        
        private string strValorConceptoField;

        public int nCodConcepto {
            get {
                return this.nCodConceptoField;
            }
            set {
                this.nCodConceptoField = value;
            }
        }
        
        public string strDescripcionConcepto {
            get {
                return this.strDescripcionConceptoField;
            }
            set {
                this.strDescripcionConceptoField = value;
            }
        }
        
        public string strValorConcepto {
            get {
                return this.strValorConceptoField;
            }
            set {
                this.strValorConceptoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSIConvenios/")]
    public partial class EjecutarPagoServicioRes {
        
        private int nCodBancoField;
        
        private int nCodAgenciaField;
        
        private string strTipoCanalField;
        
        private string strCodRespuestaField;
        
        private string strDescripcionRespuestaField;
        
        private System.DateTime dtFechaField;
        
        private int nCantConceptosInformativosField;
        
        private int nCantConceptosPagoField;
        
        private ConceptosInformativos[] arrConceptosInformativosField;
        
        private ConceptosPago[] arrConceptosPagoField;
        
        private string strNumTransaccionPagoField;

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
        
        public System.DateTime dtFecha {
            get {
                return this.dtFechaField;
            }
            set {
                this.dtFechaField = value;
            }
        }
        
        public int nCantConceptosInformativos {
            get {
                return this.nCantConceptosInformativosField;
            }
            set {
                this.nCantConceptosInformativosField = value;
            }
        }
        
        public int nCantConceptosPago {
            get {
                return this.nCantConceptosPagoField;
            }
            set {
                this.nCantConceptosPagoField = value;
            }
        }
        
        public ConceptosInformativos[] arrConceptosInformativos {
            get {
                return this.arrConceptosInformativosField;
            }
            set {
                this.arrConceptosInformativosField = value;
            }
        }
        
        public ConceptosPago[] arrConceptosPago {
            get {
                return this.arrConceptosPagoField;
            }
            set {
                this.arrConceptosPagoField = value;
            }
        }
        
        public string strNumTransaccionPago {
            get {
                return this.strNumTransaccionPagoField;
            }
            set {
                this.strNumTransaccionPagoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSIConvenios/")]
    public partial class EjecutarPagoServicioReq {
        
        private int nCodBancoField;
        
        private int nCodAgenciaField;
        
        private string strTipoCanalField;
        
        private int nCodEmpresaField;
        
        private int nCodConvenioField;
        
        private string strValorServicioField;
        
        private string strPeriodoField;
        
        private decimal nMontoTotalField;
        
        private System.DateTime dtFechaVtoField;
        
        private string strNumFacturaField;
        
        private int nSelfVerificacionField;
        
        private string strCodMonedaField;
        
        private int nNumComprobanteField;
        
        private int nNumCuotasField;
        
        private TiposPago[] arrTiposPagoField;
        
        private string strReciboField;
        
        private int nTipoLlaveField;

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
        
        public string strValorServicio {
            get {
                return this.strValorServicioField;
            }
            set {
                this.strValorServicioField = value;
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
        
        public decimal nMontoTotal {
            get {
                return this.nMontoTotalField;
            }
            set {
                this.nMontoTotalField = value;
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
        
        public string strNumFactura {
            get {
                return this.strNumFacturaField;
            }
            set {
                this.strNumFacturaField = value;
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
        
        public string strCodMoneda {
            get {
                return this.strCodMonedaField;
            }
            set {
                this.strCodMonedaField = value;
            }
        }
        
        public int nNumComprobante {
            get {
                return this.nNumComprobanteField;
            }
            set {
                this.nNumComprobanteField = value;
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
        
        public TiposPago[] arrTiposPago {
            get {
                return this.arrTiposPagoField;
            }
            set {
                this.arrTiposPagoField = value;
            }
        }
        
        public string strRecibo {
            get {
                return this.strReciboField;
            }
            set {
                this.strReciboField = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSIConvenios/")]
    public partial class TiposPago {
        
        private string strTipoPagoField;
        
        private int nCodBancoField;
        
        private int nNumChequeField;
        
        private int nNumCuentaField;
        
        private decimal nMontoTotalField;
        
        private string strNumCuentaField;

        public string strTipoPago {
            get {
                return this.strTipoPagoField;
            }
            set {
                this.strTipoPagoField = value;
            }
        }
        
        public int nCodBanco {
            get {
                return this.nCodBancoField;
            }
            set {
                this.nCodBancoField = value;
            }
        }
        
        public int nNumCheque {
            get {
                return this.nNumChequeField;
            }
            set {
                this.nNumChequeField = value;
            }
        }
        
        public int nNumCuenta {
            get {
                return this.nNumCuentaField;
            }
            set {
                this.nNumCuentaField = value;
            }
        }
        
        public decimal nMontoTotal {
            get {
                return this.nMontoTotalField;
            }
            set {
                this.nMontoTotalField = value;
            }
        }
        
        public string strNumCuenta {
            get {
                return this.strNumCuentaField;
            }
            set {
                this.strNumCuentaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://bncr.fi.cr/WSIConvenios/")]
    public partial class EjecutarPagoMunicipalidadSJRes {
        
        private int nCodBancoField;
        
        private int nCodAgenciaField;
        
        private string strTipoCanalField;
        
        private string strCodRespuestaField;
        
        private string strDescripcionRespuestaField;
        
        private System.DateTime dtFechaField;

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
        
        public System.DateTime dtFecha {
            get {
                return this.dtFechaField;
            }
            set {
                this.dtFechaField = value;
            }
        }
    }
}
