/*
 * One consumption-history row listed in HistorialConsumoResponse.Records. Every field is a
 * non-nullable value or a string, so unset numbers read 0 and an unset Vencimiento reads
 * DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Models
{
    [DataContract]
    public class HistorialConsumoRecord
    {
        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public int Anio { get; set; }

        [DataMember]
        public int Periodo { get; set; }

        [DataMember]
        public string Factura { get; set; }

        [DataMember]
        public string Estado { get; set; }

        [DataMember]
        public decimal Consumo { get; set; }

        [DataMember]
        public decimal Importe { get; set; }

        [DataMember]
        public DateTime Vencimiento { get; set; }
    }
}
