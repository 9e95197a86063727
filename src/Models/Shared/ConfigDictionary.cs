/*
 * Serializable pair of key and value strings; both are exposed as data members.
 */
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Models.Shared
{
    [DataContract]
    public class ConfigDictionary
    {
        [DataMember]
        public string Key { get; set; }

        [DataMember]
        public string Value { get; set; }
    }
}
