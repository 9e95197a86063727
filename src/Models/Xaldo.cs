/*
 * Serialized record that ties an amount to an account and a contract. The amount is split into
 * Agua and Saneamiento parts, each with its own Rafaga string, and the row links to a parent Guid
 * through ParentFile alongside FechaArchivo.
 */
using System;
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Models
{
    [DataContract]
    public class Xaldo
    {
        [DataMember]
        public Guid XaldoId { get; set; }

        [DataMember]
        public DateTime? Fecha { get; set; }

        [DataMember]
        public decimal Cantidad { get; set; }

        [DataMember]
        public string Cuenta { get; set; }

        [DataMember]
        public string Contrato { get; set; }

        [DataMember]
        public decimal Agua { get; set; }

        [DataMember]
        public decimal Saneamiento { get; set; }

        [DataMember]
        public DateTime? FechaArchivo { get; set; }

        [DataMember]
        public string RafagaAgua { get; set; }

        [DataMember]
        public string RafagaSaneamiento { get; set; }

        /// <summary>
        /// Non-nullable Guid, so an unlinked row carries the default Guid, and HasValidValue
        /// reports false for it.
        /// </summary>
        [DataMember]
        public Guid ParentFile { get; set; }

        /// <summary>
        /// ReferenceId is stored as a decimal, not an integer or a Guid.
        /// </summary>
        [DataMember]
        public decimal ReferenceId { get; set; }

        /// <summary>
        /// Cantidad, CantidadFile, Comision and Total are independent decimals; nothing in this
        /// type computes Total from the others.
        /// </summary>
        [DataMember]
        public decimal CantidadFile { get; set; }

        [DataMember]
        public decimal Comision { get; set; }

        [DataMember]
        public decimal Total { get; set; }

        [DataMember]
        public string Contracargo { get; set; }
    }
}
