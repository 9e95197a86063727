/*
 * Name, value and display-label triple, returned as lists in the apply, balance and prepare
 * responses.
 */
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Models
{
    [DataContract]
    public class Reference
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Value { get; set; }

        [DataMember]
        public string DisplayName { get; set; }
    }
}
