/*
 * Carries a separate, smaller view of a declaration for DataContractSerializer and protobuf-net,
 * with its own tag numbering from 10 to 130. Several properties match CdsDeclarationDto by name
 * and type, but the two classes share no base type or conversion here, so nothing keeps their
 * values in step.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationInformationDto
    {
        /// <summary>
        /// This identifier has tag 10 here but tag 5 in CdsDeclarationDto, so data written as one
        /// type does not decode correctly as the other.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid CdsDeclarationId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public CdsInternalDeclarationTypeLookupDto InternalDeclarationType { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public CdsDeclarationStatusLookupDto DeclarationStatus { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public bool IsTraderDressRehearsal { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string  LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public DateTime? AcceptanceDate { get; set; }

        /// <summary>
        /// Nothing here creates this object, so it stays null unless a caller or deserialiser sets
        /// it.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public CdsFinalSupplementaryDeclarationDetailsDto FinalSupplementaryDeclarationDetails { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string MasterUcr { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public int? Packages { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public decimal? GrossMass { get; set; }

        /// <summary>
        /// CreatedOn is non-nullable and defaults to DateTime.MinValue when it is never set.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public DateTime CreatedOn { get; set; }
    }
}
