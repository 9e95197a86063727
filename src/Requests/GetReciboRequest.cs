/*
 * Requests the receipt for one contract and invoice number, both given as strings, together with
 * the caller's credentials.
 */
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class GetReciboRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public string Contrato { get; set; }

        [DataMember]
        public string Factura { get; set; }
    }
}
