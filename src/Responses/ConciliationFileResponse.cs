/*
 * Returns a conciliation file as bytes, with a second byte array for Saneamiento data, plus the
 * file id, name and status.
 */
using System;
using System.Runtime.Serialization;

namespace Evsatia.PagoDataTypes.Responses
{
    [DataContract]
    public class ConciliationFileResponse
    {
        [DataMember]
        public Guid FileId { get; set; }

        /// <summary>
        /// FileData and FileDataSaneamiento are independent arrays, and each stays null if it is
        /// not assigned.
        /// </summary>
        [DataMember]
        public byte[] FileData { get; set; }

        [DataMember]
        public byte[] FileDataSaneamiento { get; set; }

        [DataMember]
        public int StatusCode { get; set; }

        [DataMember]
        public string StatusMessage { get; set; }

        [DataMember]
        public string FileName { get; set; }
    }
}
