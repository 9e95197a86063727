/*
 * One pending-invoice row returned in FacturasPendientesResponse.Records, with the account, an
 * optional amount and several optional date fields.
 */
using System;
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Models
{
    [DataContract]
    public class FacturasPendientesData
    {
        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public decimal? Amount { get; set; }

        [DataMember]
        public DateTime? FechaVencimiento { get; set; }

        [DataMember]
        public DateTime? GESFVENTO { get; set; }

        [DataMember]
        public DateTime? FACFECVTO { get; set; }

        /// <summary>
        /// Non-nullable, so if it is never set it stays 0 and is serialized as 0.
        /// </summary>
        [DataMember]
        public int POCANNO { get; set; }

        [DataMember]
        public string FACSOCPRO { get; set; }
    }
}
