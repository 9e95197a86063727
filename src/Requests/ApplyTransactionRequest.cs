/*
 * Request body for applying a transaction. It carries credentials, the Evsatia id returned by
 * PrepareTransactionResponse, and charge outcome strings whose names match the Cargo fields of
 * Transaction.
 */
using System;
using System.Runtime.Serialization;
using Evsatia.PagoDataTypes.Models;

namespace Evsatia.PagoDataTypes.Requests
{
    /// <summary>
    /// Links the prepared transaction, by EvsatiaTransactionId, to the client's own id, date and
    /// reference.
    /// </summary>
    [DataContract]
    public class ApplyTransactionRequest
    {
        [DataMember]
        public AuthHeader AuthHeader { get; set; }

        [DataMember]
        public Guid ClientTransactionId { get; set; }

        /// <summary>
        /// Non-nullable, so a client that omits this value is read as DateTime.MinValue.
        /// </summary>
        [DataMember]
        public DateTime ClientTransactionDate { get; set; }

        [DataMember]
        public string ClientReference { get; set; }

        [DataMember]
        public string FolioMedioPago { get; set; }

        /// <summary>
        /// Expected to be the EvsatiaTransactionId from PrepareTransactionResponse. The default
        /// Guid fails HasValidValue.
        /// </summary>
        [DataMember]
        public Guid EvsatiaTransactionId { get; set; }

        [DataMember]
        public string TransactionOrigin { get; set; }

        [DataMember]
        public string UserRef { get; set; }

        [DataMember]
        public string CargoAutorizacion { get; set; }

        [DataMember]
        public string CargoMensaje { get; set; }

        [DataMember]
        public string CargoStatus { get; set; }

        /// <summary>
        /// CargoFecha and CargoHora are strings, not DateTime values, so their format is whatever
        /// the client sends.
        /// </summary>
        [DataMember]
        public string CargoFecha { get; set; }

        [DataMember]
        public string CargoHora { get; set; }
    }
}
