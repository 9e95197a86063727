/*
 * Result of preparing a transaction: the account, total and status, plus the Evsatia and client
 * ids that appear again as fields of ApplyTransactionRequest.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class PrepareTransactionResponse
    {
        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public decimal TotalAmount { get; set; }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public Guid EvsatiaTransactionId { get; set; }

        /// <summary>
        /// Non-nullable here, although the request's ClientTransactionId is nullable, so an absent
        /// client id can only appear as the default Guid.
        /// </summary>
        [DataMember]
        public Guid ClientTransactionId { get; set; }

        /// <summary>
        /// Unlike most of the other responses, References is not initialized here, so it is null
        /// until assigned.
        /// </summary>
        [DataMember]
        public List<Reference> References { get; set; }
    }
}
