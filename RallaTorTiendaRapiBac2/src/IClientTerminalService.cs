namespace RallaTor.Tienda.RapiBac2 {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService", ConfigurationName="RapiBac2.IClientTerminalService")]
    public interface IClientTerminalService {
        [System.ServiceModel.OperationContractAttribute(Action="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService/IClientTerminalService" +
            "/GetTransactions", ReplyAction="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService/IClientTerminalService" +
            "/GetTransactionsResponse")]
        PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.GetTransactionsResponse GetTransactions(PELNODEX.Authorizer.Framework.StreamFormats.DALTALIN.GetTransactionsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService/IClientTerminalService" +
            "/ExcecuteTransaction", ReplyAction="https://pelnodex.credomatic.com/Services/DALTALIN/ClientTerminalService/IClientTerminalService" +
            "/ExcecuteTransactionResponse")]
        RallaTor.Tienda.RapiBac2.ClientTerminalServiceClient.ExecuteTransactionsResponse ExcecuteTransaction(RallaTor.Tienda.RapiBac2.ClientTerminalServiceClient.ExecuteTransactionsRequest request);
    }
}
