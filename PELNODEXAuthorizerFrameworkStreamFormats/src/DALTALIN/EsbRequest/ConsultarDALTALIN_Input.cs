namespace PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbRequest
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [MessageContract(IsWrapped=false)]
    public class ConsultarDALTALIN_Input
    {
        
        [MessageBodyMember(Namespace="http://tempuri.org/FRM_WS_MS", Order=0)]
        public PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbRequest.Request SOAP_Domain_Msg;

        public ConsultarDALTALIN_Input()
        {
        }

        public ConsultarDALTALIN_Input(PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.EsbRequest.Request SOAP_Domain_Msg)
        {
            this.SOAP_Domain_Msg = SOAP_Domain_Msg;
        }
    }
}
