namespace RallaTor.Tienda.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default => defaultInstance;

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://www.aloprepago.com/ws/ws-consultasocket-cliente.php")]
        [DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        public string Tienda_com_comercialdigitalcr_pruebas1_consultasocket
        {
            get
            {
                return (string)this["Tienda_com_comercialdigitalcr_pruebas1_consultasocket"];
            }
        }

        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [ApplicationScopedSetting]
        [DefaultSettingValue("http://172.17.5.169/WS_RecargasH2HSkt/WS_RecargasH2HSkt.asmx")]
        [DebuggerNonUserCode]
        public string Tienda_WSQCARGA_ws_consultasocket
        {
            get
            {
                return (string)this["Tienda_WSQCARGA_ws_consultasocket"];
            }
        }

        [DebuggerNonUserCode]
        [DefaultSettingValue("http://www.aloprepago.com:11019/stxIntegraALOINTEGRACION/STXws")]
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        public string Tienda_com_aloprepago_www_AloIntegraDESARROLLO
        {
            get
            {
                return (string)this["Tienda_com_aloprepago_www_AloIntegraDESARROLLO"];
            }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://203.0.113.10:8582/RecargasSW.svc")]
        [DebuggerNonUserCode]
        public string Tienda_WSPAGOOL_RecargasLN
        {
            get
            {
                return (string)this["Tienda_WSPAGOOL_RecargasLN"];
            }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DebuggerNonUserCode]
        [DefaultSettingValue("http://www.aloprepago.com:5550/stxIntegraSP/STXws")]
        public string Tienda_Aloprepago_AloExpress_INTEGRACIONSP
        {
            get
            {
                return (string)this["Tienda_Aloprepago_AloExpress_INTEGRACIONSP"];
            }
        }

        [DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://conectividad.credix.com/webservices/ws/transactions")]
        public string Tienda_com_credix_qaconectividad_Webservices_Model_WsService
        {
            get
            {
                return (string)this["Tienda_com_credix_qaconectividad_Webservices_Model_WsService"];
            }
        }

        [DefaultSettingValue("https://wservices.bncr.fi.cr/WSConvenios/Convenios.asmx")]
        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DebuggerNonUserCode]
        public string Tienda_cr_fi_bncr_wservices_Convenios
        {
            get
            {
                return (string)this["Tienda_cr_fi_bncr_wservices_Convenios"];
            }
        }

        [DebuggerNonUserCode]
        [ApplicationScopedSetting]
        [DefaultSettingValue("https://adnobraviosecure.recargas.cr/ObraVioSecure/ObraVioServices.asmx")]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        public string Tienda_ObraVioWS_ObraVioWS
        {
            get
            {
                return (string)this["Tienda_ObraVioWS_ObraVioWS"];
            }
        }

        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [ApplicationScopedSetting]
        [DebuggerNonUserCode]
        [DefaultSettingValue("http://www.lanmetia.com/webservice/wsbranch/service.php")]
        public string Tienda_LanmeTia_WSgenericRT
        {
            get
            {
                return (string)this["Tienda_LanmeTia_WSgenericRT"];
            }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("http://203.0.113.11/ConectividadExpertB/IxnorioBusinessActionWS.asmx")]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DebuggerNonUserCode]
        public string Tienda_WSVelrivia_IxnorioBusinessActionWS
        {
            get
            {
                return (string)this["Tienda_WSVelrivia_IxnorioBusinessActionWS"];
            }
        }

        [DefaultSettingValue("http://203.0.113.12:9980/ConectividadExpertB/IxnorioBusinessActionWS.asmx")]
        [DebuggerNonUserCode]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [ApplicationScopedSetting]
        public string Tienda_WSVelrivia1_IxnorioBusinessActionWS
        {
            get
            {
                return (string)this["Tienda_WSVelrivia1_IxnorioBusinessActionWS"];
            }
        }

        [ApplicationScopedSetting]
        [SpecialSetting(SpecialSetting.WebServiceUrl)]
        [DefaultSettingValue("http://203.0.113.13/ws_genesis/service.asmx")]
        [DebuggerNonUserCode]
        public string Tienda_wsGenesis_Service
        {
            get
            {
                return (string)this["Tienda_wsGenesis_Service"];
            }
        }

        private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
    }
}
