namespace PELNODEX.Authorizer.Framework.StreamFormats {
    /// <summary>
    /// Service-side response; the parameterless constructor leaves every field null.
    /// </summary>
    public class clsWSResponseData : clsPelnodexResponse {
        public clsWSResponseData () : base () {
        }

        /// <summary>
        /// With instance true, every field starts as an empty string, so a serializer or a string
        /// concatenation never meets a null; with false, the fields stay null just as with the
        /// parameterless constructor.
        /// </summary>
        public clsWSResponseData (bool instance) : base() {
            if(instance) {
                this.responseCode = "";
                this.responseCodeDescription = "";
                this.hostTime = "";
                this.hostDate = "";
                this.referenceNumber = "";
                this.authorizationNumber = "";
                this.systemTraceNumber = "";
                this.securityCodeValidation = "";
                this.zipCodeValidation = "";
                this.addressValidation = "";
                this.avsValidation = "";
                this.giftMessage = "";
                this.clientName = "";
                this.balanceAmount = "";
                this.confirmNumber = "";
                this.fraudScore = "";
                this.transactionId = "";
                this.invoice = "";
                this.detResponseCodeDescription = "";
                this.detResponseCode = "";

                this.iccHostTags = "";
                this.cardHolderName = "";
                this.taxDiscount = "";

                this.salesAmount="";   // Monto de todas las transacciones con tarjeta que recibieron aprobación
                this.refundsAmount="";  //Monto total de los reembolsos parciales y completos
                this.salesTransactions="";  // Cantidad total de ventas con tarjeta que recibieron aprobación
                this.refundsTransactions="";  // Total de reembolsos parciales y completos 
                this.salesTax="";  // Total impuestos cobrados en las ventas
                this.salesTip="";  // Propinas totales cobradas en todas las ventas aprobadas
                this.salesTaxDiscount="";  // Descuento total de impuesto sobre la venta cobrado en todas las ventas aprobadas 


                this.inquiryType="";  // Tipo de consulta (Mínimo o total) 
                this.inquiryCurrency1="";  // Tipo de moenda cantidad 1
                this.inquiryCurrency2="";  // Tipo de moenda cantidad 2
                this.inquiryMinPayDate="";  // Fecha de pago mínimo 
                this.inquiryCashPayDate="";  // Fecha de paga de contado 
                this.inquiryAmount1="";  // Cantidad 1   
                this.inquiryAmount2="";  // Cantidad 2   
                this.inquiryAmount3="";  // Cantidad 3    
                this.inquiryAmount4="";  // Cantidad 4    
                this.inquiryAmount5="";  // Cantidad 5    
                this.inquiryAmount6="";  // Cantidad 6    
                this.inquiryAmount7="";  // Cantidad 7    
                this.inquiryAmount8="";  // Cantidad 8   
            }
        }
    }
}
