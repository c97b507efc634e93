/*
 * Describes one goods item of a CDS declaration as a data carrier that both DataContractSerializer
 * and protobuf-net can serialize. It holds scalar item values, five nested party records and
 * eleven child lists. No logic runs beyond the constructor, which allocates every collection so
 * code that builds an item can add to the lists straight away. The protobuf tag numbers, not the
 * order of the properties, define the binary wire layout shared with peers.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    /// <summary>
    /// Both attribute sets must stay on every property. [DataMember] drives DataContractSerializer,
    /// which orders members alphabetically because no Order is given. [ProtoMember] drives
    /// protobuf-net, and a property missing either attribute is silently left out of that format.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationItemDto
    {
        /// <summary>
        /// Tags mostly step by ten, and some properties sit in the gaps (75, 115, 243 to 249). A
        /// new property must take an unused number. An existing number must never be reassigned, or
        /// binary data from peers will be read into the wrong property.
        /// </summary>
        [DataMember]
        [ProtoMember( 10 )]
        public Guid CdsDeclarationItemId { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public int ItemNumber { get; set; }

        [DataMember]
        [ProtoMember( 30 )]
        public string CountryOfOrigin { get; set; }

        [DataMember]
        [ProtoMember( 40 )]
        public string Preference { get; set; }

        [DataMember]
        [ProtoMember( 50 )]
        public string Quota { get; set; }

        [DataMember]
        [ProtoMember( 60 )]
        public string GoodsDescription { get; set; }

        /// <summary>
        /// The nullable decimals let a value that was never supplied differ from zero. protobuf-net
        /// writes nothing for null, so a null price reads back as null, not 0.
        /// </summary>
        [DataMember]
        [ProtoMember( 70 )]
        public decimal? ItemPrice { get; set; }

        [DataMember]
        [ProtoMember( 75 )]
        public string StatisticalValueCurrency { get; set; }

        [DataMember]
        [ProtoMember( 80 )]
        public decimal? StatisticalValue { get; set; }

        [DataMember]
        [ProtoMember( 90 )]
        public decimal? NetMass { get; set; }

        [DataMember]
        [ProtoMember( 100 )]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember( 110 )]
        public decimal? SupplementaryUnits { get; set; }

        [DataMember]
        [ProtoMember( 115 )]
        public string SupplementaryUnitType { get; set; }

        [DataMember]
        [ProtoMember( 120 )]
        public string ValuationMethod { get; set; }

        [DataMember]
        [ProtoMember( 130 )]
        public string ValuationIndicators { get; set; }

        [DataMember]
        [ProtoMember( 140 )]
        public string DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember( 150 )]
        public string DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember( 160 )]
        public string NatureOfTransaction { get; set; }

        /// <summary>
        /// Each party reference may be null; when set, it is serialized as a nested
        /// CdsDeclarationPartyDto message.
        /// </summary>
        [DataMember]
        [ProtoMember( 180 )]
        public CdsDeclarationPartyDto Exporter { get; set; }

        [DataMember]
        [ProtoMember( 190 )]
        public CdsDeclarationPartyDto Seller { get; set; }

        [DataMember]
        [ProtoMember( 200 )]
        public CdsDeclarationPartyDto Buyer { get; set; }

        [DataMember]
        [ProtoMember( 210 )]
        public CdsDeclarationPartyDto Consignee { get; set; }

        [DataMember]
        [ProtoMember( 215 )]
        public CdsDeclarationPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember( 220 )]
        public string CommodityCode { get; set; }

        /// <summary>
        /// Unlike the IList properties below, this one is declared as the concrete List type, so
        /// callers can use List-only methods on it without a cast.
        /// </summary>
        [DataMember]
        [ProtoMember( 230 )]
        public List<CdsCommodityAdditionalCodeDto> CommodityAdditionalCodes { get; set; }

        [DataMember]
        [ProtoMember( 240 )]
        public string ProcedureCode { get; set; }

        [DataMember]
        [ProtoMember( 243 )]
        public string CountryPreferentialOrigin { get; set; }

        [DataMember]
        [ProtoMember( 246 )]
        public string CusCode { get; set; }

        [DataMember]
        [ProtoMember( 248 )]
        public string ItemPriceCurrency { get; set; }

        [DataMember]
        [ProtoMember( 249 )]
        public string UndgCode { get; set; }

        [DataMember]
        [ProtoMember( 250 )]
        public string TransportChargesMethodOfPayment { get; set; }

        [DataMember]
        [ProtoMember( 255 )]
        public IList<CdsProcedureCodeDto> AdditionalProcedureCodes { get; set; }

        [DataMember]
        [ProtoMember( 260 )]
        public IList<CdsPreviousDocumentDto> PreviousDocuments { get; set; }

        [DataMember]
        [ProtoMember( 270 )]
        public IList<CdsContainerDto> Containers { get; set; }

        [DataMember]
        [ProtoMember( 280 )]
        public IList<CdsFiscalReferenceDto> FiscalReferences { get; set; }

        [DataMember]
        [ProtoMember( 290 )]
        public IList<CdsSupplyChainActorDto> SupplyChainActors { get; set; }

        [DataMember]
        [ProtoMember( 300 )]
        public IList<CdsAdditionsDeductionsDto> AdditionsAndDeductions { get; set; }

        [DataMember]
        [ProtoMember( 310 )]
        public IList<CdsPackageDto> Packages { get; set; }

        [DataMember]
        [ProtoMember( 320 )]
        public IList<CdsAdditionalInformationDto> AdditionalInformation { get; set; }

        [DataMember]
        [ProtoMember( 330 )]
        public IList<CdsDocumentCertificateAuthorisationReferenceDto> DocumentCertificateAuthorisationReferences { get; set; }

        [DataMember]
        [ProtoMember( 340 )]
        public IList<CdsTaxlineDto> Taxlines { get; set; }

        /// <summary>
        /// protobuf-net runs this parameterless constructor when deserializing and appends incoming
        /// repeated elements to these lists. An item received with no elements therefore still has
        /// empty, non-null lists. DataContractSerializer does not call constructors, so under that
        /// format a collection whose member is missing from the input stays null.
        /// </summary>
        public CdsDeclarationItemDto()
        {
            // The lists are assigned through public setters, so a caller can still replace any of
            // them, including with null, after construction.
            CommodityAdditionalCodes = new List<CdsCommodityAdditionalCodeDto>();
            AdditionalProcedureCodes = new List<CdsProcedureCodeDto>();
            PreviousDocuments = new List<CdsPreviousDocumentDto>();
            Containers = new List<CdsContainerDto>();
            Packages = new List<CdsPackageDto>();
            FiscalReferences = new List<CdsFiscalReferenceDto>();
            SupplyChainActors = new List<CdsSupplyChainActorDto>();
            AdditionsAndDeductions = new List<CdsAdditionsDeductionsDto>();
            AdditionalInformation = new List<CdsAdditionalInformationDto>();
            DocumentCertificateAuthorisationReferences = new List<CdsDocumentCertificateAuthorisationReferenceDto>();
            Taxlines = new List<CdsTaxlineDto>();
        }

    }
}
