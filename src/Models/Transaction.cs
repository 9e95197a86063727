/*
 * Full transaction record with identity, payment codes, amounts, charge outcome, period and audit
 * fields. It is not a data contract. TransactionModel is the serialized shape used in responses
 * and repeats many of these fields.
 */
using System;

namespace Evsatia.PagoDataTypes.Models
{
    public class Transaction
    {
        public Guid TransactionId { get; set; }

        public Guid ClientId { get; set; }

        /// <summary>
        /// Nullable, unlike TransactionId and ClientId, so a transaction can be held without a
        /// process id.
        /// </summary>
        public Guid? ProcessId { get; set; }

        public string Account { get; set; }

        public string Rafaga { get; set; }

        public string RafagaSaneamiento { get; set; }

        public string EvsatiaNativeId { get; set; }

        public DateTime? ClientDate { get; set; }

        public DateTime? ServerDate { get; set; }

        /// <summary>
        /// CreatedDate is the only non-nullable date here, so it is the one date that always holds
        /// a value.
        /// </summary>
        public DateTime CreatedDate { get; set; }

        public Guid? CreatedBy { get; set; }

        public DateTime? ModifiedDate { get; set; }

        public Guid? ModifiedBy { get; set; }

        public int Status { get; set; }

        /// <summary>
        /// Agua, Saneamiento and Amount are nullable, so a missing amount can be told apart from a
        /// zero amount.
        /// </summary>
        public decimal? Agua { get; set; }

        public decimal? Saneamiento { get; set; }

        public decimal? Amount { get; set; }

        public string CargoAutorizacion { get; set; }

        public string CargoStatus { get; set; }

        public string CargoMensaje { get; set; }

        public string CargoFecha { get; set; }

        public string CargoHora { get; set; }

        public string Nombre { get; set; }

        public string FolioMedioPago { get; set; }

        public int PeriodoAnio { get; set; }

        public int PeriodoMes { get; set; }

        /// <summary>
        /// Named FechaVencimineto, while TransactionModel uses FechaVencimiento, so the two have to
        /// be matched explicitly when values are copied between the types.
        /// </summary>
        public DateTime? FechaVencimineto { get; set; }

        public string TransactionOrigin { get; set; }

        public string UserRef { get; set; }

    }
}
