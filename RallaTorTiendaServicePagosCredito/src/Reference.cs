namespace RallaTor.Tienda.ServicePagosCredito {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ServiceAplicacionPagosClient : System.ServiceModel.ClientBase<IServiceAplicacionPagos>, IServiceAplicacionPagos {
        
        public ServiceAplicacionPagosClient() {
        }
        
        public ServiceAplicacionPagosClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceAplicacionPagosClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceAplicacionPagosClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceAplicacionPagosClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public string AplicacionPago(string strNumeroOperacion, string strFechaCaulculo, 
                string strCodTipoAplicacion, string strFechaPago, string strCodMonedaPago, string strMonto, 
                string strNombreUsuario, string strCodUsuario, string strTipoRecibo, string strFechaPeriodoPagar, 
                string strCodigoCompaniaUsuario, string strConvenio, string strCodigoAliado, string strCodigoTienda, 
                string strClave) {
            return base.Channel.AplicacionPago(strNumeroOperacion, strFechaCaulculo, strCodTipoAplicacion, strFechaPago, strCodMonedaPago, strMonto, strNombreUsuario, strCodUsuario, strTipoRecibo, strFechaPeriodoPagar, strCodigoCompaniaUsuario, strConvenio, strCodigoAliado, strCodigoTienda, strClave);
        }
        
        public string ConsultaCuotas(string strConvenio, string strInstitucion, string strCriterioBusqueda, string strValorBusqueda) {
            return base.Channel.ConsultaCuotas(strConvenio, strInstitucion, strCriterioBusqueda, strValorBusqueda);
        }
        
        public string ReversionRecibos(string strConvenio, string strInstitucion, string strNumeroOperacion, string strPeriodoRecibo, string strMontoRecibo, string strNumeroRecibo) {
            return base.Channel.ReversionRecibos(strConvenio, strInstitucion, strNumeroOperacion, strPeriodoRecibo, strMontoRecibo, strNumeroRecibo);
        }
        
        public string AplicacionRecibos(string strConvenio, string strNumeroOperacion, string strFechaPeriodo, string strMontoRecibo, string strFechaVencimiento, string strNumeroRecibo, string strInstitucion, string strAliado, string strTienda) {
            return base.Channel.AplicacionRecibos(strConvenio, strNumeroOperacion, strFechaPeriodo, strMontoRecibo, strFechaVencimiento, strNumeroRecibo, strInstitucion, strAliado, strTienda);
        }
    }
}

namespace RallaTor.Tienda.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.prepaid-partner.example/ws/ws-consultasocket.php")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_com_comercialdigitalcr_pruebas1_consultasocket {
            get {
                return ((string)(this["Tienda_com_comercialdigitalcr_pruebas1_consultasocket"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://172.17.5.169/WS_RecargasH2HSkt/WS_RecargasH2HSkt.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_WSQCARGA_ws_consultasocket {
            get {
                return ((string)(this["Tienda_WSQCARGA_ws_consultasocket"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.prepaid-partner.example:11019/stxIntegraINTEGRACION/STXws")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_com_aloprepago_www_AloIntegraDESARROLLO {
            get {
                return ((string)(this["Tienda_com_aloprepago_www_AloIntegraDESARROLLO"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.10:8582/RecargasSW.svc")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_WSPAGOOL_RecargasLN {
            get {
                return ((string)(this["Tienda_WSPAGOOL_RecargasLN"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.prepaid-partner.example:5550/stxIntegraSP/STXws")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_Aloprepago_AloExpress_INTEGRACIONSP {
            get {
                return ((string)(this["Tienda_Aloprepago_AloExpress_INTEGRACIONSP"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://connect.credit-partner.example/webservices/ws/transactions")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_com_credix_qaconectividad_Webservices_Model_WsService {
            get {
                return ((string)(this["Tienda_com_credix_qaconectividad_Webservices_Model_WsService"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://wservices.bank-partner.example/WSConvenios/Convenios.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_cr_fi_bncr_wservices_Convenios {
            get {
                return ((string)(this["Tienda_cr_fi_bncr_wservices_Convenios"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://seller.topup-partner.example/ObraVioSecure/ObraVioServices.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_ObraVioWS_ObraVioWS {
            get {
                return ((string)(this["Tienda_ObraVioWS_ObraVioWS"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.voice-partner.example/webservice/wsbranch/service.php")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_LanmeTia_WSgenericRT {
            get {
                return ((string)(this["Tienda_LanmeTia_WSgenericRT"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.11/ConectividadExpertB/IxnorioBusinessActionWS.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_WSVelrivia_IxnorioBusinessActionWS {
            get {
                return ((string)(this["Tienda_WSVelrivia_IxnorioBusinessActionWS"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.12:9980/ConectividadExpertB/IxnorioBusinessActionWS.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_WSVelrivia1_IxnorioBusinessActionWS {
            get {
                return ((string)(this["Tienda_WSVelrivia1_IxnorioBusinessActionWS"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.13/ws_genesis/service.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_wsGenesis_Service {
            get {
                return ((string)(this["Tienda_wsGenesis_Service"]));
            }
        }
    }
}

namespace RallaTor.Tienda.ServicePagosCredito {
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ServicePagosCredito.IServiceAplicacionPagos")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IServiceAplicacionPagos {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceAplicacionPagos/AplicacionPago", ReplyAction="http://tempuri.org/IServiceAplicacionPagos/AplicacionPagoResponse")]
        string AplicacionPago(
                        string strNumeroOperacion, 
                        string strFechaCaulculo, 
                        string strCodTipoAplicacion, 
                        string strFechaPago, 
                        string strCodMonedaPago, 
                        string strMonto, 
                        string strNombreUsuario, 
                        string strCodUsuario, 
                        string strTipoRecibo, 
                        string strFechaPeriodoPagar, 
                        string strCodigoCompaniaUsuario, 
                        string strConvenio, 
                        string strCodigoAliado, 
                        string strCodigoTienda, 
                        string strClave);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceAplicacionPagos/ConsultaCuotas", ReplyAction="http://tempuri.org/IServiceAplicacionPagos/ConsultaCuotasResponse")]
        string ConsultaCuotas(string strConvenio, string strInstitucion, string strCriterioBusqueda, string strValorBusqueda);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceAplicacionPagos/ReversionRecibos", ReplyAction="http://tempuri.org/IServiceAplicacionPagos/ReversionRecibosResponse")]
        string ReversionRecibos(string strConvenio, string strInstitucion, string strNumeroOperacion, string strPeriodoRecibo, string strMontoRecibo, string strNumeroRecibo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IServiceAplicacionPagos/AplicacionRecibos", ReplyAction="http://tempuri.org/IServiceAplicacionPagos/AplicacionRecibosResponse")]
        string AplicacionRecibos(string strConvenio, string strNumeroOperacion, string strFechaPeriodo, string strMontoRecibo, string strFechaVencimiento, string strNumeroRecibo, string strInstitucion, string strAliado, string strTienda);
    }
}
