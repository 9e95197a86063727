/*
 * Asks for pending invoices for one Periodo value, along with credentials. Results come back as
 * FacturasPendientesResponse records.
 */
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    [DataContract]
    public class FacturasPendientesRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }


        /// <summary>
        /// An omitted Periodo deserializes as FacturaCreada, the zero value of the enum.
        /// </summary>
        [DataMember]
        public Periodo Periodo { get; set; }

    }
    
    [DataContract]
    public enum Periodo
    {
        /// <summary>
        /// Each EnumMember value equals its member name, so the text sent on the wire matches the
        /// C# names. Reordering the members changes their numbers but not the serialized text.
        /// </summary>
        [EnumMember(Value = "FacturaCreada")]
        FacturaCreada,
        [EnumMember(Value = "Faltan5Dias")]
        Faltan5Dias,
        [EnumMember(Value = "Vence")]
        Vence,
        [EnumMember(Value = "Corte")]
        Corte,
        [EnumMember(Value = "AvisoCorte")]
        AvisoCorte,
        [EnumMember(Value = "Aviso2Corte")]
        Aviso2Corte
    }

}
