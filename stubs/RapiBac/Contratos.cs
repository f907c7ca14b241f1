// The messages of the RapiBAC terminal service (ExcecuteTransaction), as the point-of-sale program's client
// sends and reads them (RallaTorTiendaRapiBac2): the same data-contract names, namespace and member order,
// so that the stand-in reads the request and writes the answer in the form the client's serializer takes.
using System.Runtime.Serialization;

namespace RapiBac
{
    public static class Espacios
    {
        public const string Datos = "http://schemas.datacontract.org/2004/07/PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN";
        public const string Servicio = "https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService";
    }

    [DataContract(Name = "ExecuteTransactionsRequest", Namespace = Espacios.Datos)]
    public class Solicitud
    {
        [DataMember(Name = "Header", Order = 0, IsRequired = true)]
        public Encabezado Header { get; set; }

        [DataMember(Name = "Content", Order = 1, IsRequired = false, EmitDefaultValue = false)]
        public Contenido Content { get; set; }
    }

    [DataContract(Name = "ExecuteTransactionsRequestHeader", Namespace = Espacios.Datos)]
    public class Encabezado
    {
        [DataMember] public Transaccion Transaction { get; set; }
        [DataMember] public string TerminalNumber { get; set; }
        [DataMember] public Credenciales Credentials { get; set; }
    }

    [DataContract(Name = "ExecuteTransactionsRequestContent", Namespace = Espacios.Datos)]
    public class Contenido
    {
        [DataMember(Order = 0, IsRequired = true)]
        public Campo[] RequestFields { get; set; }
    }

    [DataContract(Name = "ExecuteTransactionsResponse", Namespace = Espacios.Datos)]
    public class Respuesta
    {
        [DataMember(Order = 0)]
        public EncabezadoRespuesta Header { get; set; }

        [DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
        public ContenidoRespuesta Content { get; set; }
    }

    [DataContract(Name = "ExcecuteTransactionsResponseHeader", Namespace = Espacios.Datos)]
    public class EncabezadoRespuesta
    {
        [DataMember(IsRequired = true, Order = 0)] public Estado Status { get; set; }
        [DataMember(EmitDefaultValue = false, Order = 1)] public string Description { get; set; }
        [DataMember(IsRequired = true, Order = 2)] public string SystemTraceNumber { get; set; }
    }

    [DataContract(Name = "ExcetuteTransactionsResponseContent", Namespace = Espacios.Datos)]
    public class ContenidoRespuesta
    {
        [DataMember(Order = 0, EmitDefaultValue = false)]
        public Campo[] ResponseFields { get; set; }
    }

    [DataContract(Name = "Field", Namespace = Espacios.Datos)]
    public class Campo
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Value { get; set; }
    }

    [DataContract(Name = "Detalle", Namespace = Espacios.Datos)]
    public class Transaccion
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Integrated { get; set; }
        [DataMember] public int Sequence { get; set; }
        [DataMember] public string Invoice { get; set; }
    }

    [DataContract(Name = "clsDaltalinCredentials", Namespace = Espacios.Datos)]
    public class Credenciales
    {
        [DataMember] public string Username { get; set; }
        [DataMember] public string Password { get; set; }
    }

    [DataContract(Name = "ResponseType", Namespace = Espacios.Datos)]
    public enum Estado
    {
        [EnumMember] Success,
        [EnumMember] Error,
    }
}
