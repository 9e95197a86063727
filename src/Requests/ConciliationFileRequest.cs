/*
 * Carries only credentials; the request names no process, date or file.
 */
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class ConciliationFileRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }
    }
}
