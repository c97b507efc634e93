/*
 * Data for one goods item of a declaration report, held in the declaration's Items list. It
 * repeats some header fields at item level, such as MovementReferenceNumber, DeclarationType and
 * the countries. It also reuses the declaration's party, document, supply-chain and transport
 * record types. No constructor runs, so every list here starts null.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationReportItemReportData
    {
        /// <summary>
        /// HouseGrossMass is kept separate from the GrossMass field below.
        /// </summary>
        public decimal? HouseGrossMass { get; set; }
        public string CustomsOfficeOfDeparture { get; set; }
        public DateTime? PreperationDateTime { get; set; }
        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// The item keeps two separate item numbers, and nothing here ties GoodsItemNumber to
        /// DeclarationGoodsItemNumber.
        /// </summary>
        public int? GoodsItemNumber { get; set; }
        public int? DeclarationGoodsItemNumber { get; set; }
        public string PackageMarks { get; set; }
        public int? NumberOfPackages { get; set; }
        public string PackageType { get; set; }
        public string GoodsDescription { get; set; }
        public string DeclarationType { get; set; }
        public string CommodityCode { get; set; }
        public List<CtcDeclarationHouseItemPreviousDocumentReportData> PreviousDocuments { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public CtcDeclarationPartyReportData Consignee { get; set; }
        public CtcDeclarationPartyReportData Consignor { get; set; }
        public List<CtcDeclarationSupportingDocumentReportData> SupportingDocuments { get; set; }
        public List<CtcDeclarationDocumentReportData> TransportDocument { get; set; }
        public List<CtcDeclarationAdditionalInformationReportData> AdditionalInformation { get; set; }
        public List<CtcDeclarationDocumentReportData> AdditionalReferences { get; set; }
        /// <summary>
        /// Containers are plain identification strings, not records with a sequence number.
        /// </summary>
        public List<string> ContainerIdentificationNumbers { get; set; }
        public List<CtcDeclarationSupplyChainActorReportData> AdditionalSupplyChainActors { get; set; }
        public List<CtcDeclarationTransportMeansReportData> DepartureTransportationMeans { get; set; }
        public List<CtcDeclarationDangerousGoodsReportData> DangerousGoods { get; set; }
        public string CusCode { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public string TraderReferenceUcr { get; set; }
        public decimal? SupplementaryUnits { get; set; }
        /// <summary>
        /// Packaging records sit beside the flat NumberOfPackages, PackageType and PackageMarks
        /// fields, and both forms can be filled.
        /// </summary>
        public List<CtcPackagingReportData> Packaging { get; set; }
    }
}
