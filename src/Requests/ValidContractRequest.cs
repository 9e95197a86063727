/*
 * Checks an account together with a Consecutive string and credentials. ValidContractResponse
 * returns an Account with a status code and message.
 */
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class ValidContractRequest
    {
        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public string Consecutive { get; set; }

        [DataMember]
        public AuthHeader AuthHeader { get; set; }
    }
}
