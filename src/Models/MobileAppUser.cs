/*
 * Two linked entity shapes. A MobileAppUser owns a collection of MobileAppUserContrato rows, and
 * each row points back through MobileAppUserId and its MobileAppUser reference. Only the contract
 * row is marked as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Models
{
    public class MobileAppUser
    {
        public int Id { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public int? Status { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string ContractNumber { get; set; }
        public string Password { get; set; }
        public string Player_Id { get; set; }
        public Guid? Token { get; set; }

        /// <summary>
        /// No constructor initializes this collection, so it is null until it is assigned.
        /// </summary>
        public ICollection<MobileAppUserContrato> Contratos { get; set; }
    }

    [DataContract]
    public class MobileAppUserContrato
    {
        public int Id { get; set; }
        public DateTime? CreatedDate { get; set; }
        public int? CreatedBy { get; set; }
        public DateTime? ModifiedDate { get; set; }
        public int? ModifiedBy { get; set; }
        public int? Status { get; set; }
        /// <summary>
        /// Under DataContract rules only the two DataMember properties are serialized. The audit
        /// fields and the MobileAppUser back reference are left out, so serializing a row never
        /// walks back into the user and its collection.
        /// </summary>
        [DataMember]
        public int MobileAppUserId { get; set; }
        [DataMember]
        public string ContractNumber { get; set; }

        public MobileAppUser MobileAppUser { get; set; }
    }
}
