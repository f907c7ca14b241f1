using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace RallaTor.Tienda.WSQCARGA
{
    /// <summary>
    /// The client of the phone top-up web service (WS_RecargasH2HSkt) at the address of the setting
    /// Tienda_WSQCARGA_ws_consultasocket. verificatiempoaire asks the host for the air time of a top-up
    /// (phone, amount, operator) under the sequence number of its attempt and answers its state
    /// (estadorecarga, "00" when made) and detail; the same sequence asked again answers the same top-up.
    /// </summary>
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [WebServiceBindingAttribute(Name = "WS_RecargasH2HSktSoap", Namespace = "http://tempuri.org/")]
    public partial class ws_consultasocket : SoapHttpClientProtocol
    {
        public ws_consultasocket()
        {
            this.Url = global::RallaTor.Tienda.Properties.Settings.Default.Tienda_WSQCARGA_ws_consultasocket;
        }

        [SoapDocumentMethodAttribute("http://tempuri.org/verificatiempoaire", RequestNamespace = "http://tempuri.org/",
            ResponseNamespace = "http://tempuri.org/", Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Respuestaverificatiempoaire verificatiempoaire(string telefono, string monto, string operador, string secuencia)
        {
            object[] results = this.Invoke("verificatiempoaire", new object[] { telefono, monto, operador, secuencia });
            return ((Respuestaverificatiempoaire)(results[0]));
        }
    }
}
