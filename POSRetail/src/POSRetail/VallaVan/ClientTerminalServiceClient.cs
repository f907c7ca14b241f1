namespace POSRetail.VallaVan {
    using RallaTor.Tienda.RapiBac;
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
        
        public PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.GetTransactionsResponse GetTransactions(PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.GetTransactionsRequest request) {
            return base.Channel.GetTransactions(request);
        }
        
        public PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.ExecuteTransactionsResponse ExcecuteTransaction(PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.ExecuteTransactionsRequest request) {
            return base.Channel.ExcecuteTransaction(request);
        }
    }
}
