/*
 * Reply to ValidContractRequest that carries the account with a status code and message.
 */
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class ValidContractResponse
    {
        /// <summary>
        /// Explicit empty constructor that sets nothing, so every field keeps its default value.
        /// </summary>
        public ValidContractResponse() { }

        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }
    }
}
