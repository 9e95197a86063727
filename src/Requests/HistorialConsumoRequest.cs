/*
 * Asks for the consumption history of one contract string, answered by HistorialConsumoResponse
 * with HistorialConsumoRecord rows.
 */
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class HistorialConsumoRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public string Contrato { get; set; }
    }
}
