/*
 * Serialized transaction shape returned by GetTransactionResponse, TransactionListResponse and
 * ApplyTransactionResponse. It repeats many Transaction fields as data members and adds
 * StringStatus beside the numeric Status.
 */
using System;
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Models
{
    [DataContract]
    public class TransactionModel
    {
        [DataMember]
        public Guid TransactionId { get; set; }

        [DataMember]
        public Guid ClientId { get; set; }

        [DataMember]
        public string Account { get; set; }

        [DataMember]
        public string Rafaga { get; set; }

        [DataMember]
        public string EvsatiaNativeId { get; set; }

        [DataMember]
        public DateTime? ClientDate { get; set; }

        [DataMember]
        public DateTime? ServerDate { get; set; }

        /// <summary>
        /// Non-nullable, so an unset value is sent as DateTime.MinValue rather than left empty.
        /// </summary>
        [DataMember]
        public DateTime CreatedDate { get; set; }

        [DataMember]
        public DateTime? FechaVencimiento { get; set; }

        [DataMember]
        public DateTime? ModifiedDate { get; set; }

        [DataMember]
        public string CargoAutorizacion { get; set; }

        [DataMember]
        public string FolioMedioPago { get; set; }

        /// <summary>
        /// StringStatus is a separate string member, and nothing in this type derives either status
        /// from the other.
        /// </summary>
        [DataMember]
        public int Status { get; set; }

        [DataMember]
        public decimal? Agua { get; set; }

        [DataMember]
        public decimal? Saneamiento { get; set; }

        /// <summary>
        /// Nullable amounts allow "no value" to be told apart from zero.
        /// </summary>
        [DataMember]
        public decimal? Amount { get; set; }

        [DataMember]
        public string Nombre { get; set; }

        /// <summary>
        /// PeriodoAnio and PeriodoMes are plain ints and read 0 when never set.
        /// </summary>
        [DataMember]
        public int PeriodoAnio { get; set; }

        [DataMember]
        public int PeriodoMes { get; set; }

        [DataMember]
        public string TransactionOrigin { get; set; }

        [DataMember]
        public string StringStatus { get; set; }
    }
}
