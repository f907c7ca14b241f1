namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbResponse
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=false)]
    public class ConsultarDALTALIN_Output
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/FRM_WS_MS", Order=0)]
        public PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbResponse.Response SOAP_Response_Msg;

        public ConsultarDALTALIN_Output()
        {
        }

        public ConsultarDALTALIN_Output(PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbResponse.Response SOAP_Response_Msg)
        {
            this.SOAP_Response_Msg = SOAP_Response_Msg;
        }
    }
}
