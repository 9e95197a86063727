/*
 * Looks up one transaction by its EvsatiaNativeId Guid. Transaction and TransactionModel hold
 * EvsatiaNativeId as a string, so a lookup converts between the two forms.
 */
using System;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class GetTransactionRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public Guid EvsatiaNativeId { get; set; }
    }
}
