/*
 * Root data for one declaration report, joining scalar header fields with the nested party,
 * transport, office, guarantee, document and goods item records defined next to it. Only Items is
 * created by the constructor; every other list and nested record stays null until a caller assigns
 * it, so code that walks them must handle null. Non-nullable counters such as TotalPackages and
 * NumberOfSeals read as zero when never set, while nullable numbers and dates keep an unset value
 * apart from zero.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Reports.CtcTad
{
    [Serializable]
    public class CtcDeclarationReportData
    {
        public CtcDeclarationReportData()
        {
            // Items starts as an empty list so items can be added at once, but assigning null to
            // it later undoes this.
            Items = new List<CtcDeclarationReportItemReportData>();
        }

        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationType { get; set; }
        public string DeclarationAdditionalType { get; set; }
        public string UniqueConsignmentReference { get; set; }
        public int? SecurityIndicator { get; set; }
        public string SpecificCircumstances { get; set; }
        public CtcDeclarationPartyReportData Exporter { get; set; }
        /// <summary>
        /// This is a plain int, so an unset total reads as 0, unlike the nullable GrossMass and
        /// NetMass below.
        /// </summary>
        public int TotalNumberOfHouseConsignmentItems { get; set; }
        public int TotalPackages { get; set; }
        public string CarnetNumber { get; set; }
        public CtcDeclarationPartyReportData Consignee { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string DepartureTransportMeansNationality { get; set; }
        public string DepartureTransportMeansIdentificationNumber { get; set; }
        /// <summary>
        /// Nothing in this type links this list to the two flat departure transport fields above,
        /// so each must be filled on its own.
        /// </summary>
        public List<CtcDeclarationTransportMeansReportData> DepartureTransportationMeans { get; set; }
        public List<CtcDeclarationBorderTransportMeansReportData> MeansOfTransportAtBorder { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public int? InlandTransportMode { get; set; }
        public int? BorderTransportMode { get; set; }
        public CtcDeclarationPartyReportData Principal { get; set; }
        public CtcDeclarationPartyReportData Representative { get; set; }
        public CtcDeclarationPartyReportData Carrier { get; set; }
        public List<CtcDeclarationSupplyChainActorReportData> AdditionalSupplyChainActors { get; set; }
        public string CustomsOfficeOfDeparture { get; set; }
        public string CustomsOfficeOfDestination { get; set; }
        public List<CtcDeclarationDeclaredTransitOfficeReportData> CustomsOfficesOfTransitDeclared { get; set; }
        public List<CtcTransportEquipmentReportData> TransportEquipment { get; set; }
        public List<CtcPreviousDocumentReportData> PreviousDocuments { get; set; }
        public List<CtcDeclarationSupportingDocumentReportData> SupportingDocuments { get; set; }
        public string GuaranteeType { get; set; }
        public List<CtcGuaranteeReportData> Guarantees { get; set; }
        public List<CtcDeclarationReportItemReportData> Items { get; set; }
        /// <summary>
        /// Unloading and loading places share the CtcPlaceOfLoadingReportData type, so a change to
        /// that type alters both.
        /// </summary>
        public CtcPlaceOfLoadingReportData PlaceOfUnloading { get; set; }
        public CtcPlaceOfLoadingReportData PlaceOfLoading { get; set; }
        public string ControlResultCode { get; set; }
        public string ControlResultText { get; set; }
        /// <summary>
        /// NumberOfSeals is set on its own and is not derived from the count of the Seals list.
        /// </summary>
        public int NumberOfSeals { get; set; }
        public int? BindingItinerary { get; set; }
        public List<CtcDeclarationSealReportData> Seals { get; set; }
        /// <summary>
        /// TransportDocument and AdditionalReferences use the same document record type, so an
        /// entry's meaning depends only on which list holds it.
        /// </summary>
        public List<CtcDeclarationDocumentReportData> TransportDocument { get; set; }
        public List<CtcDeclarationAdditionalInformationReportData> AdditionalInformation { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public List<CtcDeclarationDocumentReportData> AdditionalReferences { get; set; }
        public List<CtcRoutingCountryReportData> RoutingCountries { get; set; }
        public List<CtcAuthorisationReportData> Authorisations { get; set; }
        public DateTime? ControlResultDate { get; set; }
        /// <summary>
        /// This is a plain bool, so a report built without setting it shows the non-fallback case.
        /// </summary>
        public bool IsFallbackProcedure { get; set; }
        public int? ReducedDatasetIndicator { get; set; }
        public CtcGoodsLocationReportData GoodsLocation { get; set; }
        public string SerialNumber { get; set; }
        public string AuthorisedConsignor { get; set; }
        public string BusinessContinuityAuthNumber { get; set; }
        public List<CtcDeclaredExitTransitOfficeReportData> DeclaredExitTransitOffices { get; set; }
    }
}
