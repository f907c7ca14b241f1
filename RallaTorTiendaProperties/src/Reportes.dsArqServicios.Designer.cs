namespace RallaTor.Tienda.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0" +
        ".0")]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.aloprepago.com/ws/ws-consultasocket-ekono.php")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_com_comercialdigitalcr_pruebas1_consultasocket {
            get {
                return ((string)(this["Tienda_com_comercialdigitalcr_pruebas1_consultasocket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://172.17.5.169/WS_RecargasH2HSkt/WS_RecargasH2HSkt.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_WSQCARGA_ws_consultasocket {
            get {
                return ((string)(this["Tienda_WSQCARGA_ws_consultasocket"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.aloprepago.com:11019/stxIntegraALOINTEGRACION/STXws")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_com_aloprepago_www_AloIntegraDESARROLLO {
            get {
                return ((string)(this["Tienda_com_aloprepago_www_AloIntegraDESARROLLO"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.1:8582/RecargasSW.svc")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_WSPAGOOL_RecargasLN {
            get {
                return ((string)(this["Tienda_WSPAGOOL_RecargasLN"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.aloprepago.com:5550/stxIntegraSP/STXws")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_Aloprepago_AloExpress_INTEGRACIONSP {
            get {
                return ((string)(this["Tienda_Aloprepago_AloExpress_INTEGRACIONSP"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://conectividad.credix.com/webservices/ws/transactions")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_com_credix_qaconectividad_Webservices_Model_WsService {
            get {
                return ((string)(this["Tienda_com_credix_qaconectividad_Webservices_Model_WsService"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://wservices.bncr.fi.cr/WSConvenios/Convenios.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_cr_fi_bncr_wservices_Convenios {
            get {
                return ((string)(this["Tienda_cr_fi_bncr_wservices_Convenios"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://adnobraviosecure.recargas.cr/ObraVioSecure/ObraVioServices.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_ObraVioWS_ObraVioWS {
            get {
                return ((string)(this["Tienda_ObraVioWS_ObraVioWS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://www.lanmetia.com/webservice/wsbranch/service.php")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_LanmeTia_WSgenericRT {
            get {
                return ((string)(this["Tienda_LanmeTia_WSgenericRT"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.2/ConectividadExpertB/IxnorioBusinessActionWS.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_WSVelrivia_IxnorioBusinessActionWS {
            get {
                return ((string)(this["Tienda_WSVelrivia_IxnorioBusinessActionWS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.3:9980/ConectividadExpertB/IxnorioBusinessActionWS.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_WSVelrivia1_IxnorioBusinessActionWS {
            get {
                return ((string)(this["Tienda_WSVelrivia1_IxnorioBusinessActionWS"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://203.0.113.4/ws_genesis/service.asmx")]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        public string Tienda_wsGenesis_Service {
            get {
                return ((string)(this["Tienda_wsGenesis_Service"]));
            }
        }
    }
}
