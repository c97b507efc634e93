/*
 * Request to generate a report for one job header, under tag 10, with a flag under tag 20 for
 * suppressing document store event publication.
 */
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GenerateJobReportRequest
    {
        [ProtoMember(10)]
        [DataMember]
        public EntityIdentifierDto JobHeaderIdentifier { get; set; }

        /// <summary>
        /// A bool reads as false when it is omitted.
        /// </summary>
        [ProtoMember(20)]
        [DataMember]
        public bool SuppressDocumentStoreEventPublication { get; set; }
    }
}
