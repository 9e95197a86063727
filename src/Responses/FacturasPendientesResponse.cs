/*
 * Pending-invoice result: a status code, a message and FacturasPendientesData rows.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class FacturasPendientesResponse
    {
        /// <summary>
        /// Records starts as an empty List, so a newly built response holds an empty collection
        /// rather than null.
        /// </summary>
        public FacturasPendientesResponse()
        {
            Records = new List<FacturasPendientesData>();
        }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public ICollection<FacturasPendientesData> Records { get; set; }
    }
}
