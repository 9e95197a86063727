/*
 * Credential triple attached to most service requests; all three strings are serialized data
 * members.
 */
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Models
{
    [DataContract]
    public class AuthHeader
    {
        [DataMember]
        public string User { get; set; }

        [DataMember]
        public string Password { get; set; }

        [DataMember]
        public string AppKey { get; set; }
    }
}
