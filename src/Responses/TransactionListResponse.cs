/*
 * List of TransactionModel items with a status code and message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class TransactionListResponse
    {
        /// <summary>
        /// Transactions starts as an empty List, so a query with no matches can be answered without
        /// creating a list.
        /// </summary>
        public TransactionListResponse()
        {
            Transactions = new List<TransactionModel>();
        }

        [DataMember]
        public List<TransactionModel> Transactions { get; set; }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }
    }
}
