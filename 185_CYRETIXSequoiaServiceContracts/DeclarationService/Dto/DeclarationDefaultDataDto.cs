/*
 * Holds an account's default settings for declarations: country, representation, deferment,
 * declarant and authorisation flags, default CPC codes, warehouse, insurance and several default
 * ids. Nullable members let "not set" stay distinct from a value, while plain bool members carry
 * only true or false. The single collection, BranchReferences, is created empty by the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class DeclarationDefaultDataDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid DeclarationDefaultId { get; set; }

        /// <summary>
        /// Unlike the optional ids below, AccountId is non-nullable and cannot express an absent
        /// value.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid AccountId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public Guid? DefaultCountryId { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public Guid? RepresentationId { get; set; }

        /// <summary>
        /// Deferment is split into a prefix id reference and a number kept as text, so the number
        /// is not parsed or reformatted here.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public Guid? DefermentPrefixId { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string DefermentNumber { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public bool AlwaysUseDeferment { get; set; }

        /// <summary>
        /// Three-state: null leaves the choice unset, which is distinct from false.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public bool? IsPrimaryDeclarant { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public bool UseEoriOnImportDeclarations { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public bool UseEoriOnExportDeclarations { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public bool CfspAuthorised { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public bool? RequiresSupplementaryDeclarations { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public bool? RequiresFsd { get; set; }

        /// <summary>
        /// The three Default...CpcCode members are plain strings, not CpcCodeLookupDto references.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public string DefaultSfdCpcCode { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string DefaultIsdCpcCode { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string DefaultIswCpcCode { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string DefaultWarehouseIdentity { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public string DefaultWarehouseSite { get; set; }

        /// <summary>
        /// A nullable decimal, so no percentage stays distinct from 0; AutoAddInsurancePercentage
        /// below is likewise three-state.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public decimal? InsurancePercentage { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public bool? AutoAddInsurancePercentage { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public Guid? DefaultRemovalCustomerId { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public Guid? DefaultIsdBadgeId { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public Guid? DefaultNonInventoryLinkedSubDivisionId { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public Guid? DefaultInventoryLinkedOceanSubDivisionId { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public bool IsPrimaryCfspDeclarant { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public bool UsePostponedVat { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public IList<CrmBranchReferenceDto> BranchReferences { get; set; }

        /// <summary>
        /// Makes BranchReferences an empty list, not null, for instances built in code;
        /// protobuf-net writes nothing for an empty list, so a receiver gets its empty list back
        /// from this constructor.
        /// </summary>
        public DeclarationDefaultDataDto()
        {
            BranchReferences = new List<CrmBranchReferenceDto>();
        }
    }
}
