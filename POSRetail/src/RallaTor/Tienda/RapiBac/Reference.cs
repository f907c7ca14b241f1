namespace RallaTor.Tienda.RapiBac {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService", ConfigurationName="RapiBac.IClientTerminalService")]
    public interface IClientTerminalService {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService/IClientTerminalService" +
            "/GetTransactions", ReplyAction="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService/IClientTerminalService" +
            "/GetTransactionsResponse")]
        PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.GetTransactionsResponse GetTransactions(PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.GetTransactionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService/IClientTerminalService" +
            "/ExcecuteTransaction", ReplyAction="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService/IClientTerminalService" +
            "/ExcecuteTransactionResponse")]
        PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.ExecuteTransactionsResponse ExcecuteTransaction(PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.ExecuteTransactionsRequest request);
    }
}
