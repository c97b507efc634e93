/*
 * Summarises a declaration for offline use, carrying its id, UCR, type, MRN, LRN and acceptance
 * date over WCF and protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract(SkipConstructor = true)]
    public class CdsOfflineDeclarationInformationDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid DeclarationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string MovementReferenceNumber { get; set; }		
		
        [DataMember]
        [ProtoMember(50)]
        public string LocalReferenceNumber { get; set; }
		
        /// <summary>
        /// Nullable, unlike the acceptance date in the calculated CFSP declaration, so a
        /// declaration not yet accepted can be sent with no date.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public DateTime? AcceptanceDate { get; set; }
    }
}
