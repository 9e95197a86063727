/*
 * Wraps one TransactionModel with a status code and message.
 */
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class GetTransactionResponse
    {
        /// <summary>
        /// Transaction is created up front, so a response that is never given a transaction still
        /// holds a non-null one with default fields.
        /// </summary>
        public GetTransactionResponse()
        {
            Transaction = new TransactionModel();
        }

        [DataMember]
        public TransactionModel Transaction { get; set; }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }
    }
}
