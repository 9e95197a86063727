/*
 * Receipt reply with a status code and message. Unlike GetReciboRequest, Factura here is the
 * document as a byte array, and the invoice number travels as NoFactura.
 */
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class GetReciboResponse
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public string Contrato { get; set; }

        [DataMember]
        public string NoFactura { get; set; }

        [DataMember]
        public byte[] Factura { get; set; }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }
    }
}
