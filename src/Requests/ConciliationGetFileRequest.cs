/*
 * Fetches a conciliation file by ProcessId. An omitted Aguas flag reads false, and an omitted
 * ProcessId reads as the default Guid.
 */
using System;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class ConciliationGetFileRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public Guid ProcessId { get; set; }

        [DataMember]
        public bool Aguas { get; set; }
    }
}
