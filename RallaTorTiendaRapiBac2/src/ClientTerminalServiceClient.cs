namespace RallaTor.Tienda.RapiBac2 {
    using System.Runtime.Serialization;
    
    
    // The client of the terminal service that IClientTerminalService (beside it) describes, in the form of
    // the RapiBac client: GetTransactions carries the DALTALIN contracts, ExcecuteTransaction carries the
    // nested contracts below, which the screens build. They keep the DALTALIN names, member order and
    // namespace, so that they go over the wire as the DALTALIN ExecuteTransactions contracts do. As generated
    // data contracts they keep the members they do not know (ExtensionData, first): the screens read an
    // answer through its XmlSerializer text as a DataSet, where those elements give the table and column
    // positions they read (Tables[1] the header, its column 1 the status; Tables[4] the fields, column 3 the value).
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ClientTerminalServiceClient : System.ServiceModel.ClientBase<IClientTerminalService>, IClientTerminalService {
        
        private const string DaltalinNamespace = "http://schemas.datacontract.org/2004/07/PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN";
        
        public ClientTerminalServiceClient() {
        }
        
        public ClientTerminalServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ClientTerminalServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ClientTerminalServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ClientTerminalServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.GetTransactionsResponse GetTransactions(PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.GetTransactionsRequest request) {
            return base.Channel.GetTransactions(request);
        }
        
        public ExecuteTransactionsResponse ExcecuteTransaction(ExecuteTransactionsRequest request) {
            return base.Channel.ExcecuteTransaction(request);
        }
        
        [DataContract(Name = "ExecuteTransactionsRequest", Namespace = DaltalinNamespace)]
        public class ExecuteTransactionsRequest : IExtensibleDataObject {
            
            public ExtensionDataObject ExtensionData { get; set; }
            
            [DataMember(Name = "Header", Order = 0, IsRequired = true)]
            public ExecuteTransactionsRequestHeader Header { get; set; }
            
            [DataMember(Name = "Content", Order = 1, IsRequired = false, EmitDefaultValue = false)]
            public ExecuteTransactionsRequestContent Content { get; set; }
        }
        
        [DataContract(Name = "ExecuteTransactionsRequestHeader", Namespace = DaltalinNamespace)]
        public class ExecuteTransactionsRequestHeader : IExtensibleDataObject {
            
            public ExtensionDataObject ExtensionData { get; set; }
            
            [DataMember]
            public Detalle Transaction { get; set; }
            
            [DataMember]
            public string TerminalNumber { get; set; }
            
            [DataMember]
            public clsDaltalinCredentials Credentials { get; set; }
        }
        
        [DataContract(Name = "ExecuteTransactionsRequestContent", Namespace = DaltalinNamespace)]
        public class ExecuteTransactionsRequestContent : IExtensibleDataObject {
            
            public ExtensionDataObject ExtensionData { get; set; }
            
            [DataMember(Order = 0, IsRequired = true)]
            public Field[] RequestFields { get; set; }
        }
        
        [DataContract(Name = "ExecuteTransactionsResponse", Namespace = DaltalinNamespace)]
        public class ExecuteTransactionsResponse : IExtensibleDataObject {
            
            public ExtensionDataObject ExtensionData { get; set; }
            
            [DataMember(Order = 0)]
            public ExcecuteTransactionsResponseHeader Header { get; set; }
            
            [DataMember(EmitDefaultValue = false, IsRequired = false, Order = 1)]
            public ExcetuteTransactionsResponseContent Content { get; set; }
        }
        
        [DataContract(Name = "ExcecuteTransactionsResponseHeader", Namespace = DaltalinNamespace)]
        public class ExcecuteTransactionsResponseHeader : IExtensibleDataObject {
            
            public ExtensionDataObject ExtensionData { get; set; }
            
            [DataMember(IsRequired = true, Order = 0)]
            public ResponseType Status { get; set; }
            
            [DataMember(EmitDefaultValue = false, Order = 1)]
            public string Description { get; set; }
            
            [DataMember(IsRequired = true, Order = 2)]
            public string SystemTraceNumber { get; set; }
        }
        
        [DataContract(Name = "ExcetuteTransactionsResponseContent", Namespace = DaltalinNamespace)]
        public class ExcetuteTransactionsResponseContent : IExtensibleDataObject {
            
            public ExtensionDataObject ExtensionData { get; set; }
            
            [DataMember(Order = 0, EmitDefaultValue = false)]
            public Field[] ResponseFields { get; set; }
        }
        
        [DataContract(Name = "Field", Namespace = DaltalinNamespace)]
        public class Field : IExtensibleDataObject {
            
            public ExtensionDataObject ExtensionData { get; set; }
            
            [DataMember]
            public int Id { get; set; }
            
            [DataMember]
            public string Name { get; set; }
            
            [DataMember]
            public string Value { get; set; }
        }
        
        [DataContract(Name = "Detalle", Namespace = DaltalinNamespace)]
        public class Detalle : IExtensibleDataObject {
            
            public ExtensionDataObject ExtensionData { get; set; }
            
            [DataMember]
            public int Id { get; set; }
            
            [DataMember]
            public string Name { get; set; }
            
            [DataMember]
            public string Integrated { get; set; }
            
            [DataMember]
            public int Sequence { get; set; }
            
            [DataMember]
            public string Invoice { get; set; }
        }
        
        [DataContract(Name = "clsDaltalinCredentials", Namespace = DaltalinNamespace)]
        public class clsDaltalinCredentials : IExtensibleDataObject {
            
            public ExtensionDataObject ExtensionData { get; set; }
            
            [DataMember]
            public string Username { get; set; }
            
            [DataMember]
            public string Password { get; set; }
        }
        
        // Success is the answer the screens look for; any other status takes their error branch.
        [DataContract(Name = "ResponseType", Namespace = DaltalinNamespace)]
        public enum ResponseType {
            [EnumMember]
            Success,
            [EnumMember]
            Error,
        }
    }
}
