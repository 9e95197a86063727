/*
 * Lists transactions by contract string rather than by date; they are returned as TransactionModel
 * items in TransactionListResponse.
 */
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class TransactionListRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public string Contrato { get; set; }
    }
}
