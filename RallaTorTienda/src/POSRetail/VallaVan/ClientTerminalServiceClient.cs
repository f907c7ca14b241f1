namespace POSRetail.VallaVan {
    using System.Diagnostics;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ClientTerminalServiceClient : System.ServiceModel.ClientBase<IClientTerminalService>, IClientTerminalService {
        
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
        
        public GetTransactionsResponse GetTransactions(GetTransactionsRequest request) {
            return base.Channel.GetTransactions(request);
        }
        
        public ExecuteTransactionsResponse ExcecuteTransaction(ExecuteTransactionsRequest request) {
            return base.Channel.ExcecuteTransaction(request);
        }
    }
}
