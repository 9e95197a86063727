/*
 * Lists transactions for a single date. Fecha is non-nullable, so an omitted date arrives as
 * DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class TransactionListByDateRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public DateTime Fecha { get; set; }
    }
}
