/*
 * Step that comes before ApplyTransactionRequest: it names the account, its Rafaga code, the due
 * date and an optional client id.
 */
using System;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class PrepareTransactionRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public string Rafaga { get; set; }

        /// <summary>
        /// Non-nullable, so an omitted due date arrives as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime FechaVencimiento { get; set; }

        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public Guid? ClientTransactionId { get; set; }
    }
}
