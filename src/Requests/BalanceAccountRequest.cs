/*
 * Asks for the balance of an account. ClientTransactionId is nullable, so the request can be sent
 * without one.
 */
using System;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class BalanceAccountRequest
    {
        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public Guid? ClientTransactionId { get; set; }
    }
}
