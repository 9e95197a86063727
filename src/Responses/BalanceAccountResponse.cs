/*
 * Balance for one account: the total with its Agua and Saneamiento parts and their Rafaga codes,
 * plus the due date, name, period, a nested PrepareTransactionResponse and references.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class BalanceAccountResponse
    {
        /// <summary>
        /// Only References is created here; PrepareTransactionData stays null until it is set.
        /// </summary>
        public BalanceAccountResponse()
        {
            References = new List<Reference>();
        }

        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public string Rafaga { get; set; }

        [DataMember]
        public string RafagaSaneamiento { get; set; }

        /// <summary>
        /// Amount, Agua and Saneamiento are nullable, but FechaVencimiento is not, so an unset due
        /// date shows DateTime.MinValue.
        /// </summary>
        [DataMember]
        public decimal? Amount { get; set; }

        [DataMember]
        public DateTime FechaVencimiento { get; set; }

        [DataMember]
        public decimal? Agua { get; set; }

        [DataMember]
        public decimal? Saneamiento { get; set; }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public string Nombre { get; set; }

        [DataMember]
        public int PeriodoAnio { get; set; }

        [DataMember]
        public int PeriodoMes { get; set; }

        /// <summary>
        /// Nests a whole PrepareTransactionResponse, with its own StatusCode and References,
        /// separate from the ones on this object.
        /// </summary>
        [DataMember]
        public PrepareTransactionResponse PrepareTransactionData { get; set; }

        [DataMember]
        public List<Reference> References { get; set; }
    }
}
