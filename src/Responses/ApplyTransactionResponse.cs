/*
 * Result of applying a transaction: status code and message, the Evsatia id, date and reference, a
 * TransactionModel, and a list of references.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class ApplyTransactionResponse
    {
        /// <summary>
        /// References starts as an empty list, so callers can add to it without a null check.
        /// Transaction is left null until it is assigned.
        /// </summary>
        public ApplyTransactionResponse()
        {
            References = new List<Reference>();
        }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public Guid EvsatiaTransactionId { get; set; }

        [DataMember]
        public DateTime EvsatiaTransactionDate { get; set; }

        [DataMember]
        public string EvsatiaTransactionReference { get; set; }

        [DataMember]
        public TransactionModel Transaction { get; set; }

        [DataMember]
        public List<Reference> References { get; set; }
    }
}
