/*
 * Email address and contract pair, with no status code or message fields.
 */
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class GetMailInfoResponse
    {
        [DataMember]
        public string Email { get; set; }

        [DataMember]
        public string Contract { get; set; }
    }
}
