/*
 * Holds one row returned by a declaration search: job and declaration ids, MRN, UCR, job
 * reference, status, creation and modification times, and import clearance status.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract(SkipConstructor = true)]
    public class CdsOleDeclarationFindResultDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid JobId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid DeclarationId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string UniqueConsignmentReference { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string JobReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string Status { get; set; }

        /// <summary>
        /// Tags jump from 60 to 90, 110 and 120; protobuf-net reads fields by these numbers, so
        /// changing one makes previously serialised rows decode into the wrong property or be
        /// skipped.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public DateTime? CreatedOn { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public DateTime? ModifiedOn { get; set; }
        
        [DataMember]
        [ProtoMember(120)]
        public string ImportClearanceStatus { get; set; }
    }
}
