/*
 * Consumption history result: a status code, a message and HistorialConsumoRecord rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class HistorialConsumoResponse
    {
        /// <summary>
        /// Records begins as an empty List, so code can add rows directly, and an empty history is
        /// an empty collection.
        /// </summary>
        public HistorialConsumoResponse()
        {
            Records = new List<HistorialConsumoRecord>();
        }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public ICollection<HistorialConsumoRecord> Records { get; set; }
    }
}
