/*
 * Holds an account's default values for new declarations: country, representation, declaration
 * types for the non-inventory-linked and inventory-linked ocean cases, package type, deferment and
 * EORI usage flags, insurance percentage, guarantee details, authorisation numbers and postponed
 * VAT. The lookups are nested DTOs, so each may be null when no default is set.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract, ProtoContract]
    public class CdsCrmDeclarationDefaultDto
    {
        [DataMember, ProtoMember(10)]
        public Guid CdsCrmDeclarationDefaultId { get; set; }

        [DataMember, ProtoMember(20)]
        public EntityIdentifierDto Account { get; set; }

        [DataMember, ProtoMember(30)]
        public CountryLookupDto Country { get; set; }

        [DataMember, ProtoMember(40)]
        public CdsRepresentationDto Representation { get; set; }

        [DataMember, ProtoMember(60)]
        public CdsDeclarationTypeLookupDto NonInventoryLinkedDeclarationType { get; set; }

        [DataMember, ProtoMember(70)]
        public CdsDeclarationTypeLookupDto InventoryLinkedOceanDeclarationType { get; set; }

        [DataMember, ProtoMember(75)]
        public CdsPackageTypeLookupDto PackageType { get; set; }

        /// <summary>
        /// The bools default to false, so an account with no stored default reads as not a
        /// declarant and as using none of these options.
        /// </summary>
        [DataMember, ProtoMember(80)]
        public bool IsDeclarant { get; set; }

        [DataMember, ProtoMember(90)]
        public string DefermentNumber { get; set; }

        [DataMember, ProtoMember(100)]
        public bool UseDefermentOnImportDeclaration { get; set; }

        [DataMember, ProtoMember(110)]
        public bool UseEoriOnImportDeclaration { get; set; }

        [DataMember, ProtoMember(120)]
        public bool UseEoriOnExportDeclaration { get; set; }

        /// <summary>
        /// UseInsurancePercentage and the nullable InsurancePercentage are separate fields. Nothing
        /// here keeps them consistent, so a reader has to check both.
        /// </summary>
        [DataMember, ProtoMember(130)]
        public bool UseInsurancePercentage { get; set; }

        [DataMember, ProtoMember(140)]
        public decimal? InsurancePercentage { get; set; }

        /// <summary>
        /// The guarantee type and references are free strings with no checks here; NoUccGuarantee
        /// is a separate flag.
        /// </summary>
        [DataMember, ProtoMember(150)]
        public string GuaranteeReference { get; set; }

        [DataMember, ProtoMember(160)]
        public string GuaranteeType { get; set; }

        [DataMember, ProtoMember(170)]
        public string DpoAuthorisationNumber { get; set; }

        [DataMember, ProtoMember(180)]
        public bool NoUccGuarantee { get; set; }

        [DataMember, ProtoMember(190)]
        public string OtherGuaranteeReference { get; set; }

        [DataMember, ProtoMember(200)]
        public string CguAuthorisationNumber { get; set; }

        [DataMember, ProtoMember(210)]
        public bool UsePostponedVat { get; set; }
    }
}
