/*
 * Represents one line of a declaration: its own party records, country and valuation lookups,
 * commodity and mass values, and six child lists (previous documents, AI statements, documents,
 * packages, tax lines and containers). It is serialized inside GbDeclarationDto.Items with the
 * same dual DataContract/protobuf-net marking, and its ProtoMember numbers form their own tag
 * space, separate from the header's. Several fields repeat header names, such as Consignee,
 * DispatchCountry, NetMass and DestinationCountryFecFailure, but nothing here links an item value
 * to the header one.
 */
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    [DataContract]
    [ProtoContract]
    public class GbDeclarationItemDto
    {
        /// <summary>
        /// Every child list starts empty so builders can Add directly. Protobuf-net keeps these
        /// empty lists when nothing was sent, whereas DataContractSerializer skips the constructor
        /// and leaves missing lists null.
        /// </summary>
        public GbDeclarationItemDto()
        {
            PreviousDocuments = new List<GbDeclarationPreviousDocumentDto>();
            AiStatements = new List<GbDeclarationAiStatementDto>();
            Documents = new List<GbDeclarationDocumentDto>();
            Packages = new List<GbDeclarationPackageDto>();
            TaxLines = new List<GbDeclarationTaxlineDto>();
            Containers = new List<GbDeclarationContainerDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public Guid DeclarationItemId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public List<GbDeclarationPreviousDocumentDto> PreviousDocuments { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public List<GbDeclarationAiStatementDto> AiStatements { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public List<GbDeclarationDocumentDto> Documents { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public List<GbDeclarationPackageDto> Packages { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public List<GbDeclarationTaxlineDto> TaxLines { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public List<GbDeclarationContainerDto> Containers { get; set; }

        #region Parties

        /// <summary>
        /// Only three parties exist at item level: there is no Declarant or Premises here, unlike
        /// the header.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public GbDeclarationPartyDto Consignee { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public GbDeclarationPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public GbDeclarationPartyDto SupervisingOffice { get; set; }

        #endregion Parties

        #region Lookups

        /// <summary>
        /// Each lookup is a whole DTO reference that may be null. OriginCountry, DispatchCountry
        /// and DestinationCountry all use CountryLookupDto.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public CountryLookupDto OriginCountry { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public CountryLookupDto DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public CountryLookupDto DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public MethodOfPaymentLookupDto MethodOfPaymentCode { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public ValuationAdjustmentCodeLookupDto ValuationAdjustmentCode { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public ValuationMethodLookupDto ValuationMethod { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public PreferenceCodeLookupDto PreferenceCode { get; set; }

        #endregion Lookups

        #region Item Data

        /// <summary>
        /// ItemNumber is a plain int, so an unset item reads as 0. This class does not enforce
        /// uniqueness or ordering of numbers across a declaration's Items.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public int ItemNumber { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public string FirstAdditionalCode { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string SecondAdditionalCode { get; set; }

        /// <summary>
        /// The masses, units, price and values are decimal?, so "not supplied" (null) stays
        /// distinct from a supplied zero.
        /// </summary>
        [DataMember]
        [ProtoMember(230)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public string CustomsProcedureCode { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public decimal? NetMass { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public string QuotaNumber { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public decimal? SupplementaryUnits { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public decimal? ItemPrice { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public decimal? ThirdQuantity { get; set; }

        /// <summary>
        /// ValuationAdjustmentPercent is held as a raw decimal, and this class applies no range
        /// check to it.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public decimal? ValuationAdjustmentPercent { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public decimal? StatisticalValue { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public string UnDangerousGoods { get; set; }

        /// <summary>
        /// The four FecFailure flags are plain bools, so they cannot express "unknown".
        /// Protobuf-net omits false, so an untouched flag and a cleared one look the same to a
        /// reader.
        /// </summary>
        [DataMember]
        [ProtoMember(330)]
        public bool NetMassFecFailure { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public bool SupplementaryUnitsFecFailure { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public bool OriginCountryFecFailure { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public bool DestinationCountryFecFailure { get; set; }

        #endregion Item Data
    }
}
