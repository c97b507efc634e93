/*
 * Shapes the data for a TAD report. CtcDeclarationTadReportInformation wraps one TadReport. That
 * report holds declaration-level references, parties, transport, offices, guarantees, control
 * results and seals, plus a list of CtcDeclarationTadItemReportInformation entries at item level.
 * Most nested parts reuse the Ncts5 Helios DTOs directly instead of defining report-specific
 * types. Only Items is created by a constructor; every other list and nested object stays null
 * until filled.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using Ncts5GoodsLocationHeliosDto = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Ncts5GoodsLocationHeliosDto; // the fuller copy (name, contact person) that the TAD report reads

namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts
{
    /// <summary>
    /// The outer wrapper has the report as its only member, and that member is null until assigned.
    /// </summary>
    public class CtcDeclarationTadReportInformation
    {
        public TadReport TadReport { get; set; }
    }


    /// <summary>
    /// Nullable ints and decimals here can be absent. TotalNumberOfHouseConsignmentItems,
    /// TotalPackages and NumberOfSeals are plain ints, so they read 0 when unset and can't be told
    /// apart from a real zero.
    /// </summary>
    public class TadReport
    {
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationType { get; set; }
        public string AdditionalDeclarationType { get; set; }
        public string UniqueConsignmentReference { get; set; }
        /// <summary>
        /// Nullable, so "not supplied" (null) stays distinct from a code of 0.
        /// </summary>
        public int? SecurityIndicator { get; set; }
        public string SpecificCircumstances { get; set; }
        public string CarnetNumber { get; set; }
        public Ncts5PartyHeliosDto Exporter { get; set; }
        /// <summary>
        /// A list allows several departure means. DepartureTransportMeansNationality and
        /// DepartureTransportMeansIdentificationNumber further down hold single flattened values on
        /// their own.
        /// </summary>
        public List<Ncts5TransportMeansHeliosDto> DepartureTransportationMeans { get; set; }
        public List<Ncts5BorderTransportMeansHeliosDto> MeansOfTransportAtBorder { get; set; }
        public int? InlandTransportMode { get; set; }
        public int? BorderTransportMode { get; set; }
        public Ncts5RepresentativeHeliosDto Representative { get; set; }
        /// <summary>
        /// Carrier data is spread over separate identification, name, short code and contact fields
        /// rather than held in one party DTO.
        /// </summary>
        public string CarrierIdentificationNumber { get; set; }

        public string CarrierName { get; set; }
        public string CarrierShortCode { get; set; }
        public Ncts5ContactPersonHeliosDto CarrierContact { get; set; }
        public List<Ncts5SupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }
        public List<Ncts5TransportEquipmentHeliosDto> TransportEquipment { get; set; }

        public List<Ncts5PreviousDocumentHeliosDto> PreviousDocuments { get; set; }

        public List<Ncts5SupportingDocumentHeliosDto> SupportingDocuments { get; set; }

        public List<Ncts5GuaranteesHeliosDto> Guarantees { get; set; }

        /// <summary>
        /// Both places use Ncts5PlaceOfLoadingHeliosDto, so the unloading place is filled with the
        /// same DTO shape as the loading place.
        /// </summary>
        public Ncts5PlaceOfLoadingHeliosDto PlaceOfUnloading { get; set; }
        public Ncts5PlaceOfLoadingHeliosDto PlaceOfLoading { get; set; }
        public int? BindingItinerary { get; set; }

        public List<Ncts5DocumentHeliosDto> TransportDocuments { get; set; }
        public List<Ncts5AdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public List<Ncts5DocumentHeliosDto> AdditionalReferences { get; set; }
        public List<Ncts5RoutingCountryHeliosDto> RoutingCountries { get; set; }
        public List<Ncts5AuthorisationHeliosDto> Authorisations { get; set; }
        public int TotalNumberOfHouseConsignmentItems { get; set; }
        public int TotalPackages { get; set; }
        public Ncts5PartyHeliosDto Consignee { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public int? ReducedDatasetIndicator { get; set; }
        /// <summary>
        /// Typed through the alias at the top of the file.
        /// </summary>
        public Ncts5GoodsLocationHeliosDto GoodsLocation { get; set; }

        public string DepartureTransportMeansNationality { get; set; }

        public string DepartureTransportMeansIdentificationNumber { get; set; }

        /// <summary>
        /// Nullable like NetMass, so a missing mass stays null instead of becoming 0.
        /// </summary>
        public decimal? GrossMass { get; set; }

        /// <summary>
        /// Gets or sets the total net weight
        /// </summary>
        public decimal? NetMass { get; set; }
        public Ncts5PartyHeliosDto Principal { get; set; }

        public string CustomsOfficeOfDeparture { get; set; }

        public string CustomsOfficeOfDestination { get; set; }

        /// <summary>
        /// Declared transit offices and declared exit transit offices are kept as two separate
        /// lists with their own DTO types.
        /// </summary>
        public List<Ncts5DeclaredTransitOfficeHeliosDto> CustomsOfficesOfTransitDeclared { get; set; }

        public List<Ncts5DeclaredExitTransitOfficeHeliosDto> CustomsOfficesOfTransitExitDeclared { get; set; }

        /// <summary>
        /// GuaranteeType Code
        /// </summary>
        public string GuaranteeType { get; set; }
        /// <summary>
        /// The control result code, text and UTC date are separate fields. ControlResultDateUtc is
        /// nullable and stays null when unset.
        /// </summary>
        public string ControlResultCode { get; set; }

        public string ControlResultText { get; set; }

        /// <summary>
        /// Set independently of Seals; nothing here keeps it equal to Seals.Count.
        /// </summary>
        public int NumberOfSeals { get; set; }

        public List<Ncts5SealHeliosDto> Seals { get; set; }

        public DateTime? ControlResultDateUtc { get; set; }
        /// <summary>
        /// A plain bool, so it reads false unless set.
        /// </summary>
        public bool IsFallbackProcedure { get; set; }

        public string SerialNumber { get; set; }
        public string AuthorisedConsignor { get; set; }
        public string BusinessContinuityAuthNumber { get; set; }
        public List<CtcDeclarationTadItemReportInformation> Items { get; set; }

        /// <summary>
        /// Items is the only collection created here, so item entries can be added at once; the
        /// other lists must be assigned first.
        /// </summary>
        public TadReport()
        {
            Items = new List<CtcDeclarationTadItemReportInformation>();
        }
    }

    /// <summary>
    /// An item-level report entry that repeats some header fields, such as customs office of
    /// departure, movement reference number, declaration type and countries. It has no constructor,
    /// so all its lists start null.
    /// </summary>
    public class CtcDeclarationTadItemReportInformation
    {
        public decimal? HouseGrossMass { get; set; }

        public string CustomsOfficeOfDeparture { get; set; }

        public DateTime? PreperationDateTimeUtc { get; set; }

        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// GoodsItemNumber and DeclarationGoodsItemNumber are two separate nullable item numbers,
        /// and either may be null.
        /// </summary>
        public int? GoodsItemNumber { get; set; }

        public int? DeclarationGoodsItemNumber { get; set; }

        public string PackageMarks { get; set; }

        public int? NumberOfPackages { get; set; }

        public string PackageType { get; set; }

        public string GoodsDescription { get; set; }

        public string DeclarationType { get; set; }

        public string CommodityCode { get; set; }
        /// <summary>
        /// Uses the house-item variant of the previous-document DTO, unlike the header's
        /// Ncts5PreviousDocumentHeliosDto list.
        /// </summary>
        public List<Ncts5HouseItemPreviousDocumentHeliosDto> PreviousDocuments { get; set; }
        public string DispatchCountry { get; set; }

        public string DestinationCountry { get; set; }

        public decimal? GrossMass { get; set; }

        public decimal? NetMass { get; set; }

        public Ncts5PartyHeliosDto Consignee { get; set; }

        public Ncts5PartyHeliosDto Consignor { get; set; }

        public List<Ncts5SupportingDocumentHeliosDto> SupportingDocuments { get; set; }

        public List<Ncts5DocumentHeliosDto> TransportDocuments { get; set; }

        public List<Ncts5AdditionalInformationHeliosDto> AdditionalInformation { get; set; }

        public List<Ncts5DocumentHeliosDto> AdditionalReferences { get; set; }

        /// <summary>
        /// Container numbers are held as plain strings here, not as transport equipment DTOs as at
        /// header level.
        /// </summary>
        public List<string> ContainerIdentificationNumbers { get; set; }

        public List<Ncts5SupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }

        public List<Ncts5TransportMeansHeliosDto> DepartureTransportationMeans { get; set; }

        public List<Ncts5DangerousGoodsHeliosDto> DangerousGoods { get; set; }

        public string CusCode { get; set; }

        public string TransportChargesMethodOfPayment { get; set; }

        public string TraderReferenceUcr { get; set; }

        /// <summary>
        /// Nullable, like the item masses, so an absent quantity stays null.
        /// </summary>
        public decimal? SupplementaryUnits { get; set; }

        public List<Ncts5PackagingHeliosDto> Packaging { get; set; }
    }
}
