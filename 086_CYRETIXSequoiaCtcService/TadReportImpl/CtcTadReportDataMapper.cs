/*
 * Turns a TadReport and its nested Helios DTOs into a CtcDeclarationReportData, copying scalar
 * values directly and sending each nested list or object through a small private mapper. There are
 * two public entry points. MapCtcTadReportData fills the base header fields and items.
 * MapCtcPostTransitionTadReportData fills that same base set plus many extra header fields, and
 * maps its items through a variant that adds more item fields. The class holds no state, so the
 * entry points can be called in any order. Missing lists become empty lists, missing parties
 * become empty objects, and missing contacts, goods locations and places become null.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using Ncts5GoodsLocationHeliosDto = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Ncts5GoodsLocationHeliosDto;

namespace CYRETIX.Sequoia.CtcService.TadReportImpl
{
    /// <summary>
    /// The mapper holds no fields, so one instance can serve any number of reports. Every call
    /// returns newly built report objects rather than reusing earlier ones.
    /// </summary>
    public class CtcTadReportDataMapper
    {
        /// <summary>
        /// Builds the base report from a TadReport. Scalars such as masses, reference numbers and
        /// control results are copied as they are. Parties, transit offices, seals and items each
        /// go through their own mapper, so null nested lists become empty lists.
        /// ControlResultDateUtc is copied into ControlResultDate with no conversion. Items is the
        /// one nested list passed without a null guard, so from.Items must be non-null or the loop
        /// in MapItems throws.
        /// </summary>
        public CtcDeclarationReportData MapCtcTadReportData(TadReport from)
        {
            // Consignee, Exporter and Principal are never null in the result, because MapParty
            // substitutes an empty party object for a missing one.
            return new CtcDeclarationReportData
                       {
                           Consignee = MapParty(from.Consignee),
                           ControlResultCode = from.ControlResultCode,
                           ControlResultDate = from.ControlResultDateUtc,
                           ControlResultText = from.ControlResultText,
                           CustomsOfficeOfDeparture = from.CustomsOfficeOfDeparture,
                           CustomsOfficeOfDestination = from.CustomsOfficeOfDestination,
                           CustomsOfficesOfTransitDeclared = MapCustomsOfficeOfTransit(from.CustomsOfficesOfTransitDeclared),
                           DeclarationType = from.DeclarationType,
                           DepartureTransportMeansNationality = from.DepartureTransportMeansNationality,
                           DepartureTransportMeansIdentificationNumber = from.DepartureTransportMeansIdentificationNumber,
                           DestinationCountry = from.DestinationCountry,
                           DispatchCountry = from.DispatchCountry,
                           Exporter = MapParty(from.Exporter),
                           GrossMass = from.GrossMass,
                           GuaranteeType = from.GuaranteeType,
                           Items = MapItems(from.Items),
                           LocalReferenceNumber = from.LocalReferenceNumber,
                           MovementReferenceNumber = from.MovementReferenceNumber,
                           NetMass = from.NetMass,
                           NumberOfSeals = from.NumberOfSeals,
                           Principal = MapParty(from.Principal),
                           Seals = MapSeals(from.Seals),
                           TotalNumberOfHouseConsignmentItems = from.TotalNumberOfHouseConsignmentItems,
                           TotalPackages = from.TotalPackages,
                           IsFallbackProcedure = from.IsFallbackProcedure,
                           BusinessContinuityAuthNumber = from.BusinessContinuityAuthNumber,
                           SerialNumber = from.SerialNumber,
                           AuthorisedConsignor = from.AuthorisedConsignor
                       };
        }

        /// <summary>
        /// Maps every TAD item into a new list in source order, handing each element to MapItem,
        /// which appends to the shared result list. For example, three source items yield a
        /// three-element list in the same order. An empty list gives an empty result, but there is
        /// no null guard, so a null list throws as soon as the foreach starts.
        /// </summary>
        private List<CtcDeclarationReportItemReportData> MapItems(List<CtcDeclarationTadItemReportInformation> from)
        {
            var result = new List<CtcDeclarationReportItemReportData>();
            foreach (CtcDeclarationTadItemReportInformation item in from)
            {
                // MapItem adds to the result itself instead of returning a value, so the output
                // order follows the enumeration order of the source list.
                MapItem(item, result);
            }
            return result;
        }

        /// <summary>
        /// Creates one report item from a TAD item and appends it to the list supplied by the
        /// caller. Only the base item fields are filled; post-transition fields such as Consignor,
        /// Packaging and DangerousGoods are left unset.
        /// </summary>
        private void MapItem(CtcDeclarationTadItemReportInformation tadItemReportInformation, List<CtcDeclarationReportItemReportData> to)
        {
            // Nested lists go through mappers that return empty lists for null input. MapDocuments
            // serves both AdditionalReferences and TransportDocuments because both sources are
            // Ncts5DocumentHeliosDto lists. ContainerIdentificationNumbers becomes a new list
            // built by ToList, or an empty list when the source is null, so the report item never
            // holds the source collection object.
            var reportItem = new CtcDeclarationReportItemReportData
                                 {
                                     AdditionalInformation = MapAdditionalInformation(tadItemReportInformation.AdditionalInformation),
                                     AdditionalReferences = MapDocuments(tadItemReportInformation.AdditionalReferences),
                                     CommodityCode = tadItemReportInformation.CommodityCode,
                                     Consignee = MapParty(tadItemReportInformation.Consignee),
                                     CustomsOfficeOfDeparture = tadItemReportInformation.CustomsOfficeOfDeparture,
                                     MovementReferenceNumber = tadItemReportInformation.MovementReferenceNumber,
                                     DeclarationType = tadItemReportInformation.DeclarationType,
                                     DispatchCountry = tadItemReportInformation.DispatchCountry,
                                     DestinationCountry = tadItemReportInformation.DestinationCountry,
                                     GrossMass = tadItemReportInformation.GrossMass,
                                     NetMass = tadItemReportInformation.NetMass,
                                     DeclarationGoodsItemNumber = tadItemReportInformation.DeclarationGoodsItemNumber,
                                     GoodsDescription = tadItemReportInformation.GoodsDescription,
                                     GoodsItemNumber = tadItemReportInformation.GoodsItemNumber,
                                     NumberOfPackages = tadItemReportInformation.NumberOfPackages,
                                     PackageMarks = tadItemReportInformation.PackageMarks,
                                     PackageType = tadItemReportInformation.PackageType,
                                     PreperationDateTime = tadItemReportInformation.PreperationDateTimeUtc,
                                     PreviousDocuments = MapPreviousDocuments(tadItemReportInformation.PreviousDocuments),
                                     SupportingDocuments = MapSupportingDocuments(tadItemReportInformation.SupportingDocuments),
                                     TransportDocument = MapDocuments(tadItemReportInformation.TransportDocuments),
                                     ContainerIdentificationNumbers = tadItemReportInformation.ContainerIdentificationNumbers == null ? new List<string>() : tadItemReportInformation.ContainerIdentificationNumbers.ToList()
                                 };
            // The item is appended only after every field has been mapped. If a nested mapper
            // throws, the target list gets no partially built entry for this item.
            to.Add(reportItem);
        }

        /// <summary>
        /// Copies Code, SequenceNumber and Text of each additional information entry into a new
        /// report entry, keeping source order. It serves both header-level and item-level
        /// additional information.
        /// </summary>
        private List<CtcDeclarationAdditionalInformationReportData> MapAdditionalInformation(List<Ncts5AdditionalInformationHeliosDto> from)
        {
            // Null and empty input both return here with a newly created list, so the result is
            // never null and is never the source list itself.
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationAdditionalInformationReportData>();
            }
            // ToList runs the projection at once, so adding to or removing from the source list
            // afterwards does not change the returned list.
            return from.Select(dto => new CtcDeclarationAdditionalInformationReportData
                                          {
                                              Code = dto.Code,
                                              SequenceNumber = dto.SequenceNumber,
                                              Text = dto.Text
                                          }).ToList();
        }

        /// <summary>
        /// Maps supporting documents one to one in source order, returning an empty list for null
        /// or empty input. The same method serves the header SupportingDocuments in the
        /// post-transition report and the SupportingDocuments of every item in both item mappers.
        /// </summary>
        private List<CtcDeclarationSupportingDocumentReportData> MapSupportingDocuments(List<Ncts5SupportingDocumentHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationSupportingDocumentReportData>();
            }
            return from.Select(dto => new CtcDeclarationSupportingDocumentReportData                                        
                                        {
                                            ComplementOfInformation = dto.ComplementOfInformation,
                                            DocumentLineItemNumber = dto.DocumentLineItemNumber,
                                            ReferenceNumber = dto.ReferenceNumber,
                                            SequenceNumber = dto.SequenceNumber,
                                            Type = dto.Type
                                        }).ToList();
        }

        /// <summary>
        /// Maps item-level previous documents, which carry package, quantity and measurement
        /// details that the header-level MapHeaderPreviousDocuments does not. The two methods are
        /// not interchangeable because their source and target types differ. Null or empty input
        /// gives an empty list.
        /// </summary>
        private List<CtcDeclarationHouseItemPreviousDocumentReportData> MapPreviousDocuments(List<Ncts5HouseItemPreviousDocumentHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationHouseItemPreviousDocumentReportData>();
            }
            return from.Select(dto => new CtcDeclarationHouseItemPreviousDocumentReportData
                                          {
                                              ComplementOfInformation = dto.ComplementOfInformation,
                                              GoodsItemNumber = dto.GoodsItemNumber,
                                              MeasurementUnitAndQualifier = dto.MeasurementUnitAndQualifier,
                                              NumberOfPackages = dto.NumberOfPackages,
                                              Quantity = dto.Quantity,
                                              ReferenceNumber = dto.ReferenceNumber,
                                              SequenceNumber = dto.SequenceNumber,
                                              Type = dto.Type,
                                              TypeOfPackages = dto.TypeOfPackages
                                          }).ToList();
        }

        /// <summary>
        /// Maps generic documents to CtcDeclarationDocumentReportData, keeping only
        /// ReferenceNumber, SequenceNumber and Type. It feeds additional references and transport
        /// documents at both header and item level, so a field added here appears in all four
        /// places. Null or empty input gives an empty list.
        /// </summary>
        private List<CtcDeclarationDocumentReportData> MapDocuments(List<Ncts5DocumentHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationDocumentReportData>();
            }
            return from.Select(ncts5DocumentHeliosDto => new CtcDeclarationDocumentReportData
                                                             {
                                                                 ReferenceNumber = ncts5DocumentHeliosDto.ReferenceNumber,
                                                                 SequenceNumber = ncts5DocumentHeliosDto.SequenceNumber,
                                                                 Type = ncts5DocumentHeliosDto.Type
                                                             }).ToList();
        }

        /// <summary>
        /// Maps header seals into report seals in source order, with an empty list for null or
        /// empty input. Seals attached to transport equipment are mapped separately by
        /// MapEquipmentSeals into the same report seal type.
        /// </summary>
        private List<CtcDeclarationSealReportData> MapSeals(List<Ncts5SealHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationSealReportData>();
            }
            return from.Select(ncts5SealHeliosDto => new CtcDeclarationSealReportData
                                                         {
                                                             IdentificationNumber = ncts5SealHeliosDto.IdentificationNumber,
                                                             SequenceNumber = ncts5SealHeliosDto.SequenceNumber
                                                         }).ToList();
        }

        /// <summary>
        /// Maps declared transit offices, including EstimatedArrival, and is used by both entry
        /// points. Exit transit offices go through MapExitTransitOffices instead, which carries no
        /// arrival value. Null or empty input gives an empty list.
        /// </summary>
        private List<CtcDeclarationDeclaredTransitOfficeReportData> MapCustomsOfficeOfTransit(List<Ncts5DeclaredTransitOfficeHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationDeclaredTransitOfficeReportData>();
            }
            return from.Select(transitOfficeHeliosDto => new CtcDeclarationDeclaredTransitOfficeReportData
                                                             {
                                                                 EstimatedArrival = transitOfficeHeliosDto.EstimatedArrival,
                                                                 ReferenceNumber = transitOfficeHeliosDto.ReferenceNumber,
                                                                 SequenceNumber = transitOfficeHeliosDto.SequenceNumber
                                                             }).ToList();
        }

        /// <summary>
        /// Maps a party with its address, identity number and contact details. A null source gives
        /// an empty CtcDeclarationPartyReportData rather than null, so consignee, exporter,
        /// principal and item consignor are always present objects, even when the declaration has
        /// no such party.
        /// </summary>
        private CtcDeclarationPartyReportData MapParty(Ncts5PartyHeliosDto from)
        {
            if (from == null)
            {
                return new CtcDeclarationPartyReportData();
            }
            // The party itself is never null, but its ContactDetails can be, because
            // MapContactDetails returns null when the source contact is missing.
            return new CtcDeclarationPartyReportData
                       {
                           City = from.City,
                           ContactDetails = MapContactDetails(from.ContactDetails),
                           Country = from.Country,
                           Name = from.Name,
                           PostCode = from.PostCode,
                           ShortCode = from.ShortCode,
                           Street = from.Street,
                           TradersIdentityNumber = from.TradersIdentityNumber
                       };
        }

        /// <summary>
        /// Copies contact name, email and phone number. Unlike MapParty, it returns null for a null
        /// source, so code that reads ContactDetails or ContactPerson on the report must handle
        /// null. It is used for parties, the representative, the carrier and the goods location.
        /// </summary>
        private CtcDeclarationContactPersonReportData MapContactDetails(Ncts5ContactPersonHeliosDto from)
        {
            if (from == null)
            {
                return null;
            }
            return new CtcDeclarationContactPersonReportData
                       {
                           ContactEmail = from.ContactEmail,
                           ContactName = from.ContactName,
                           ContactPhoneNumber = from.ContactPhoneNumber
                       };
        }

        /// <summary>
        /// Builds the post-transition report. It sets every field that MapCtcTadReportData sets,
        /// except that Items are mapped through MapCtcPostTransitionItems. It also adds header
        /// fields such as transport means, carrier, representative, guarantees, places, goods
        /// location and exit transit offices. Both entry points read the same TadReport type, so
        /// the choice between them only decides which report fields get filled. As in the base
        /// mapper, from.Items must be non-null.
        /// </summary>
        public CtcDeclarationReportData MapCtcPostTransitionTadReportData(TadReport from)
        {
            // The first group holds fields that only this entry point fills. The second group
            // repeats the base mapping field for field, so a change to the base header mapping has
            // to be made in both methods to keep the two reports consistent. PlaceOfLoading and
            // PlaceOfUnloading share MapPlaceOfAction. Carrier is read from flat fields on the
            // whole report.
            return new CtcDeclarationReportData
                       {
                           UniqueConsignmentReference = from.UniqueConsignmentReference,
                           DeclarationAdditionalType = from.AdditionalDeclarationType,
                           SecurityIndicator = from.SecurityIndicator,
                           SpecificCircumstances = from.SpecificCircumstances,
                           CarnetNumber = from.CarnetNumber,
                           TransportChargesMethodOfPayment = from.TransportChargesMethodOfPayment,
                           DepartureTransportationMeans = MapDepartureTransportMeans(from.DepartureTransportationMeans),
                           MeansOfTransportAtBorder = MapMeansOfTransportAtBorder(from.MeansOfTransportAtBorder),
                           InlandTransportMode = from.InlandTransportMode,
                           BorderTransportMode = from.BorderTransportMode,
                           Representative = MapRepresentative(from.Representative),
                           Carrier = MapCarrier(from),
                           AdditionalSupplyChainActors = MapAdditionalSupplyChainActors(from.AdditionalSupplyChainActors),
                           TransportEquipment = MapTransportEquipment(from.TransportEquipment),
                           PreviousDocuments = MapHeaderPreviousDocuments(from.PreviousDocuments),
                           SupportingDocuments = MapSupportingDocuments(from.SupportingDocuments),
                           Guarantees = MapGuarantees(from.Guarantees),
                           PlaceOfLoading = MapPlaceOfAction(from.PlaceOfLoading),
                           PlaceOfUnloading = MapPlaceOfAction(from.PlaceOfUnloading),
                           BindingItinerary = from.BindingItinerary,
                           TransportDocument = MapDocuments(from.TransportDocuments),
                           AdditionalInformation = MapAdditionalInformation(from.AdditionalInformation),
                           AdditionalReferences = MapDocuments(from.AdditionalReferences),
                           RoutingCountries = MapRoutingCountries(from.RoutingCountries),
                           Authorisations = MapAuthorisations(from.Authorisations),
                           ReducedDatasetIndicator = from.ReducedDatasetIndicator,
                           GoodsLocation = MapGoodsLocation(from.GoodsLocation),
                           Items = MapCtcPostTransitionItems(from.Items),


                           Consignee = MapParty(from.Consignee),
                           ControlResultCode = from.ControlResultCode,
                           ControlResultDate = from.ControlResultDateUtc,
                           ControlResultText = from.ControlResultText,
                           CustomsOfficeOfDeparture = from.CustomsOfficeOfDeparture,
                           CustomsOfficeOfDestination = from.CustomsOfficeOfDestination,
                           CustomsOfficesOfTransitDeclared = MapCustomsOfficeOfTransit(from.CustomsOfficesOfTransitDeclared),
                           DeclarationType = from.DeclarationType,
                           DepartureTransportMeansNationality = from.DepartureTransportMeansNationality,
                           DepartureTransportMeansIdentificationNumber = from.DepartureTransportMeansIdentificationNumber,
                           DestinationCountry = from.DestinationCountry,
                           DispatchCountry = from.DispatchCountry,
                           Exporter = MapParty(from.Exporter),
                           GrossMass = from.GrossMass,
                           GuaranteeType = from.GuaranteeType,
                           LocalReferenceNumber = from.LocalReferenceNumber,
                           MovementReferenceNumber = from.MovementReferenceNumber,
                           NetMass = from.NetMass,
                           NumberOfSeals = from.NumberOfSeals,
                           Principal = MapParty(from.Principal),
                           Seals = MapSeals(from.Seals),
                           TotalNumberOfHouseConsignmentItems = from.TotalNumberOfHouseConsignmentItems,
                           TotalPackages = from.TotalPackages,
                           IsFallbackProcedure = from.IsFallbackProcedure,
                           BusinessContinuityAuthNumber = from.BusinessContinuityAuthNumber,
                           SerialNumber = from.SerialNumber,
                           AuthorisedConsignor = from.AuthorisedConsignor,
                           DeclaredExitTransitOffices = MapExitTransitOffices(from.CustomsOfficesOfTransitExitDeclared),
                       };
        }

        /// <summary>
        /// Maps exit transit offices with reference and sequence number only, returning an empty
        /// list for null or empty input. The source is the report's
        /// CustomsOfficesOfTransitExitDeclared list, and the result is stored on the report as
        /// DeclaredExitTransitOffices.
        /// </summary>
        private List<CtcDeclaredExitTransitOfficeReportData> MapExitTransitOffices(List<Ncts5DeclaredExitTransitOfficeHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclaredExitTransitOfficeReportData>();
            }
            return from.Select(transitExitDeclared => new CtcDeclaredExitTransitOfficeReportData
                                                          {
                                                              ReferenceNumber = transitExitDeclared.ReferenceNumber,
                                                              SequenceNumber = transitExitDeclared.SequenceNumber
                                                          }).ToList();
        }

        /// <summary>
        /// Runs the same loop as MapItems but calls MapCtcPostTransitionItem, so each item also
        /// gets the post-transition fields. An empty list gives an empty result, and a null list
        /// throws here as well.
        /// </summary>
        private List<CtcDeclarationReportItemReportData> MapCtcPostTransitionItems(List<CtcDeclarationTadItemReportInformation> from)
        {
            var result = new List<CtcDeclarationReportItemReportData>();
            foreach (CtcDeclarationTadItemReportInformation item in from)
            {
                MapCtcPostTransitionItem(item, result);
            }
            return result;
        }

        /// <summary>
        /// Fills the extra post-transition item fields, then the same base fields that MapItem
        /// fills, and appends the result to the caller's list. The base part duplicates MapItem
        /// field for field, so an edit to one must be mirrored in the other.
        /// </summary>
        private void MapCtcPostTransitionItem(CtcDeclarationTadItemReportInformation tadItemReportInformation, List<CtcDeclarationReportItemReportData> to)
        {
            // AdditionalSupplyChainActors and DepartureTransportationMeans reuse the header
            // mappers, so item and header lists share report types and the same empty-list rule.
            // Consignor goes through MapParty and is therefore never null.
            var reportItem = new CtcDeclarationReportItemReportData
                                 {
                                     HouseGrossMass = tadItemReportInformation.HouseGrossMass,
                                     Consignor = MapParty(tadItemReportInformation.Consignor),
                                     AdditionalSupplyChainActors = MapAdditionalSupplyChainActors(tadItemReportInformation.AdditionalSupplyChainActors),
                                     DepartureTransportationMeans = MapDepartureTransportMeans(tadItemReportInformation.DepartureTransportationMeans),
                                     DangerousGoods = MapDangerousGoods(tadItemReportInformation.DangerousGoods),
                                     CusCode = tadItemReportInformation.CusCode,
                                     TransportChargesMethodOfPayment = tadItemReportInformation.TransportChargesMethodOfPayment,
                                     TraderReferenceUcr = tadItemReportInformation.TraderReferenceUcr,
                                     SupplementaryUnits = tadItemReportInformation.SupplementaryUnits,
                                     Packaging = MapPackaging(tadItemReportInformation.Packaging),

                                     AdditionalInformation = MapAdditionalInformation(tadItemReportInformation.AdditionalInformation),
                                     AdditionalReferences = MapDocuments(tadItemReportInformation.AdditionalReferences),
                                     CommodityCode = tadItemReportInformation.CommodityCode,
                                     Consignee = MapParty(tadItemReportInformation.Consignee),
                                     CustomsOfficeOfDeparture = tadItemReportInformation.CustomsOfficeOfDeparture,
                                     MovementReferenceNumber = tadItemReportInformation.MovementReferenceNumber,
                                     DeclarationType = tadItemReportInformation.DeclarationType,
                                     DispatchCountry = tadItemReportInformation.DispatchCountry,
                                     DestinationCountry = tadItemReportInformation.DestinationCountry,
                                     GrossMass = tadItemReportInformation.GrossMass,
                                     NetMass = tadItemReportInformation.NetMass,
                                     DeclarationGoodsItemNumber = tadItemReportInformation.DeclarationGoodsItemNumber,
                                     GoodsDescription = tadItemReportInformation.GoodsDescription,
                                     GoodsItemNumber = tadItemReportInformation.GoodsItemNumber,
                                     NumberOfPackages = tadItemReportInformation.NumberOfPackages,
                                     PackageMarks = tadItemReportInformation.PackageMarks,
                                     PackageType = tadItemReportInformation.PackageType,
                                     PreperationDateTime = tadItemReportInformation.PreperationDateTimeUtc,
                                     PreviousDocuments = MapPreviousDocuments(tadItemReportInformation.PreviousDocuments),
                                     SupportingDocuments = MapSupportingDocuments(tadItemReportInformation.SupportingDocuments),
                                     TransportDocument = MapDocuments(tadItemReportInformation.TransportDocuments),
                                     ContainerIdentificationNumbers = tadItemReportInformation.ContainerIdentificationNumbers == null ? new List<string>() : tadItemReportInformation.ContainerIdentificationNumbers.ToList()
                                 };
            // As in MapItem, the item is added only once it is fully built.
            to.Add(reportItem);
        }

        /// <summary>
        /// Builds a new report packaging entry for each source entry in order, copying
        /// SequenceNumber, NumberOfPackages, ShippingMarks and Type. For example, two packaging
        /// entries give a two-element list in the same order.
        /// </summary>
        private List<CtcPackagingReportData> MapPackaging(List<Ncts5PackagingHeliosDto> fromPackaging)
        {
            var toPackaging = new List<CtcPackagingReportData>();
            // The null or empty case returns the same list created above, so both paths share one
            // creation point and the result is never null.
            if (fromPackaging == null || !fromPackaging.Any())
            {
                return toPackaging;
            }
            foreach (var packaging in fromPackaging)
            {
                var newPackage = new CtcPackagingReportData
                                     {
                                         SequenceNumber = packaging.SequenceNumber,
                                         NumberOfPackages = packaging.NumberOfPackages,
                                         ShippingMarks = packaging.ShippingMarks,
                                         Type = packaging.Type
                                     };
                toPackaging.Add(newPackage);
            }
            return toPackaging;
        }

        /// <summary>
        /// Maps each dangerous goods entry to a report entry holding its SequenceNumber and
        /// UNNumber, in source order. Null or empty input returns the still-empty list created at
        /// the start.
        /// </summary>
        private List<CtcDeclarationDangerousGoodsReportData> MapDangerousGoods(List<Ncts5DangerousGoodsHeliosDto> fromDangerousGoods)
        {
            var toDangerousGoods = new List<CtcDeclarationDangerousGoodsReportData>();
            if (fromDangerousGoods == null || !fromDangerousGoods.Any())
            {
                return toDangerousGoods;
            }
            foreach (var dangerousGood in fromDangerousGoods)
            {
                var newDangerousGood = new CtcDeclarationDangerousGoodsReportData
                                           {
                                               SequenceNumber = dangerousGood.SequenceNumber,
                                               UNNumber = dangerousGood.UNNumber
                                           };
                toDangerousGoods.Add(newDangerousGood);
            }
            return toDangerousGoods;
        }

        /// <summary>
        /// Copies every goods location field, including address, coordinates, identifiers and
        /// post-code address parts, into a new report object. ContactPerson goes through
        /// MapContactDetails and may be null. A null source returns null, so GoodsLocation on the
        /// report can be null, unlike parties, which are replaced by empty objects.
        /// </summary>
        private CtcGoodsLocationReportData MapGoodsLocation(Ncts5GoodsLocationHeliosDto fromGoodsLocation)
        {
            if (fromGoodsLocation == null)
            {
                return null;
            }
            var toGoodsLocation = new CtcGoodsLocationReportData
                                      {
                                          Name = fromGoodsLocation.Name,
                                          LocationType = fromGoodsLocation.LocationType,
                                          AdditionalIdentifier = fromGoodsLocation.AdditionalIdentifier,
                                          AddressCity = fromGoodsLocation.AddressCity,
                                          AddressCountry = fromGoodsLocation.AddressCountry,
                                          AddressPostCode = fromGoodsLocation.AddressPostCode,
                                          AddressStreet = fromGoodsLocation.AddressStreet,
                                          AuthorisationNumber = fromGoodsLocation.AuthorisationNumber,
                                          ContactPerson = MapContactDetails(fromGoodsLocation.ContactPerson),
                                          CustomsOfficeReferenceNumber = fromGoodsLocation.CustomsOfficeReferenceNumber,
                                          Eori = fromGoodsLocation.Eori,
                                          IdentificationQualifier = fromGoodsLocation.IdentificationQualifier,
                                          Latitude = fromGoodsLocation.Latitude,
                                          Longitude = fromGoodsLocation.Longitude,
                                          UNLocode = fromGoodsLocation.UNLocode,
                                          PostCodeAddressCountry = fromGoodsLocation.PostCodeAddressCountry,
                                          PostCodeAddressHouseNumber = fromGoodsLocation.PostCodeAddressHouseNumber,
                                          PostCodeAddressPostCode = fromGoodsLocation.PostCodeAddressPostCode,
                                      };
            return toGoodsLocation;
        }

        /// <summary>
        /// Maps authorisations, copying type, reference number and sequence number of each, in
        /// source order. Null or empty input gives the empty list created first.
        /// </summary>
        private List<CtcAuthorisationReportData> MapAuthorisations(List<Ncts5AuthorisationHeliosDto> fromAuthorisations)
        {
            var toAuthorisations = new List<CtcAuthorisationReportData>();
            if (fromAuthorisations == null || !fromAuthorisations.Any())
            {
                return toAuthorisations;
            }
            foreach (var authorisation in fromAuthorisations)
            {
                var newAuthorisation = new CtcAuthorisationReportData
                                           {
                                               SequenceNumber = authorisation.SequenceNumber,
                                               AuthorisationType = authorisation.AuthorisationType,
                                               ReferenceNumber = authorisation.ReferenceNumber
                                           };
                toAuthorisations.Add(newAuthorisation);
            }
            return toAuthorisations;
        }

        /// <summary>
        /// Maps routing countries to report entries holding Country and SequenceNumber, keeping
        /// source order. The list created first is returned unchanged when the source is null or
        /// empty.
        /// </summary>
        private List<CtcRoutingCountryReportData> MapRoutingCountries(List<Ncts5RoutingCountryHeliosDto> fromRoutingCountries)
        {
            var toRoutingCountries = new List<CtcRoutingCountryReportData>();
            if (fromRoutingCountries == null || !fromRoutingCountries.Any())
            {
                return toRoutingCountries;
            }
            foreach (var routingCountry in fromRoutingCountries)
            {
                var newRoutingCountry = new CtcRoutingCountryReportData
                                           {
                                               Country = routingCountry.Country,
                                               SequenceNumber = routingCountry.SequenceNumber
                                           };
                toRoutingCountries.Add(newRoutingCountry);
            }
            return toRoutingCountries;
        }

        /// <summary>
        /// Copies Country, Location and UNLocode from a place DTO, or returns null for a null
        /// source. The post-transition report calls it for both PlaceOfLoading and
        /// PlaceOfUnloading, so both sources use the Ncts5PlaceOfLoadingHeliosDto type and both
        /// results use CtcPlaceOfLoadingReportData.
        /// </summary>
        private CtcPlaceOfLoadingReportData MapPlaceOfAction(Ncts5PlaceOfLoadingHeliosDto fromPlaceOfAction)
        {
            if (fromPlaceOfAction == null)
            {
                return null;
            }
            var toPlaceOfAction = new CtcPlaceOfLoadingReportData
                                      {
                                          Country = fromPlaceOfAction.Country,
                                          Location = fromPlaceOfAction.Location,
                                          UNLocode = fromPlaceOfAction.UNLocode
                                      };
            return toPlaceOfAction;
        }

        /// <summary>
        /// Builds one report guarantee per source guarantee in order, copying type, other reference
        /// and sequence number. Nested references are mapped only when present. Null or empty input
        /// gives an empty list.
        /// </summary>
        private List<CtcGuaranteeReportData> MapGuarantees(List<Ncts5GuaranteesHeliosDto> from)
        {
            var to = new List<CtcGuaranteeReportData>();
            if (from == null || !from.Any())
            {
                return to;
            }
            foreach (var heliosGuaranteeDto in from)
            {
                var guarantee = new CtcGuaranteeReportData();
                guarantee.GuaranteeType = heliosGuaranteeDto.GuaranteeType;
                guarantee.OtherGuaranteeReference = heliosGuaranteeDto.OtherGuaranteeReference;
                guarantee.SequenceNumber = heliosGuaranteeDto.SequenceNumber;
                // The null check keeps MapGuaranteeReferences from calling Select on a null list.
                // When references are missing, GuaranteeReferences keeps whatever initial value
                // CtcGuaranteeReportData gives it and is not set to an empty list here. For
                // example, a guarantee with three references yields three report references, while
                // one with null references gets nothing assigned.
                if (heliosGuaranteeDto.GuaranteeReferences != null)
                {
                    MapGuaranteeReferences(guarantee, heliosGuaranteeDto);
                }
                to.Add(guarantee);
            }
            return to;
        }

        /// <summary>
        /// Replaces guarantee.GuaranteeReferences with a new list holding one report reference per
        /// source reference, in order, each with access code, amount, currency, reference number
        /// and sequence number. The caller must ensure the source reference list is non-null. An
        /// empty source list gives an empty result list.
        /// </summary>
        private static void MapGuaranteeReferences(CtcGuaranteeReportData guarantee, Ncts5GuaranteesHeliosDto heliosGuaranteeDto)
        {
            guarantee.GuaranteeReferences = heliosGuaranteeDto.GuaranteeReferences
                .Select(dto => new CtcGuaranteeReferenceReportData
                                   {
                                       AccessCode = dto.AccessCode,
                                       AmountToBeCovered = dto.AmountToBeCovered,
                                       Currency = dto.Currency,
                                       ReferenceNumber = dto.ReferenceNumber,
                                       SequenceNumber = dto.SequenceNumber
                                   }).ToList();
        }

        /// <summary>
        /// Maps header-level previous documents, which carry only complement, reference, sequence
        /// and type, unlike the item-level MapPreviousDocuments. Null or empty input returns an
        /// empty list.
        /// </summary>
        private List<CtcPreviousDocumentReportData> MapHeaderPreviousDocuments(List<Ncts5PreviousDocumentHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcPreviousDocumentReportData>();
            }
            return from.Select(dto => new CtcPreviousDocumentReportData
                                          {
                                              ComplementOfInformation = dto.ComplementOfInformation,
                                              ReferenceNumber = dto.ReferenceNumber,
                                              SequenceNumber = dto.SequenceNumber,
                                              Type = dto.Type
                                          }).ToList();
        }

        /// <summary>
        /// Builds one report entry per piece of transport equipment with its container number and
        /// sequence number. Seals and goods references are added only when the source has them.
        /// Null or empty input gives the empty list created first.
        /// </summary>
        private List<CtcTransportEquipmentReportData> MapTransportEquipment(List<Ncts5TransportEquipmentHeliosDto> fromTransportEquipment)
        {
            var toTransportEquipment = new List<CtcTransportEquipmentReportData>();
            if (fromTransportEquipment == null || !fromTransportEquipment.Any())
            {
                return toTransportEquipment;
            }
            foreach (var equipment in fromTransportEquipment)
            {
                var newEquipment = new CtcTransportEquipmentReportData();
                newEquipment.ContainerIdentificationNumber = equipment.ContainerIdentificationNumber;
                newEquipment.SequenceNumber = equipment.SequenceNumber;
                // Each nested list is checked on its own. For example, equipment with null Seals
                // but two goods references gets a two-element GoodsReferences list, while Seals
                // keeps the initial value from CtcTransportEquipmentReportData.
                if (equipment.Seals != null)
                {
                    MapEquipmentSeals(newEquipment, equipment);
                }
                if (equipment.GoodsReferences != null)
                {
                    MapEquipmentGoodsReferences(newEquipment, equipment);
                }
                toTransportEquipment.Add(newEquipment);
            }
            return toTransportEquipment;
        }

        /// <summary>
        /// Fills the target's GoodsReferences with one entry per source goods reference, keeping
        /// SequenceNumber and DeclarationGoodsItemNumber in source order. The caller checks the
        /// source list for null first, because iterating a null list would throw.
        /// </summary>
        private void MapEquipmentGoodsReferences(CtcTransportEquipmentReportData toData, Ncts5TransportEquipmentHeliosDto equipmentHeliosDto)
        {
            // A fresh list replaces any earlier value, so calling this twice on the same target
            // does not pile up duplicate references.
            toData.GoodsReferences = new List<CtcGoodsReferenceReportData>();
            foreach (var itemGoodsReference in equipmentHeliosDto.GoodsReferences)
            {
                var goodsReference = new CtcGoodsReferenceReportData();
                goodsReference.SequenceNumber = itemGoodsReference.SequenceNumber;
                goodsReference.DeclarationGoodsItemNumber = itemGoodsReference.DeclarationGoodsItemNumber;

                toData.GoodsReferences.Add(goodsReference);
            }
        }

        /// <summary>
        /// Assigns a new Seals list on the equipment and copies sequence and identification numbers
        /// for each source seal, in order, using the same report seal type as header seals. The
        /// source Seals list must be non-null, which MapTransportEquipment checks before the call.
        /// </summary>
        private static void MapEquipmentSeals(CtcTransportEquipmentReportData toData, Ncts5TransportEquipmentHeliosDto equipmentHeliosDto)
        {
            toData.Seals = new List<CtcDeclarationSealReportData>();
            foreach (var itemSeal in equipmentHeliosDto.Seals)
            {
                var seal = new CtcDeclarationSealReportData();
                seal.SequenceNumber = itemSeal.SequenceNumber;
                seal.IdentificationNumber = itemSeal.IdentificationNumber;

                toData.Seals.Add(seal);
            }
        }

        /// <summary>
        /// Maps supply chain actors to report entries with identification number, role and sequence
        /// number, in source order. It serves both the header and each post-transition item, and
        /// null or empty input gives an empty list.
        /// </summary>
        private List<CtcDeclarationSupplyChainActorReportData> MapAdditionalSupplyChainActors(List<Ncts5SupplyChainActorHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationSupplyChainActorReportData>();
            }
            return from.Select(borderTransportMeansHeliosDto => new CtcDeclarationSupplyChainActorReportData
                                                                    {
                                                                        IdentificationNumber = borderTransportMeansHeliosDto.IdentificationNumber,
                                                                        Role = borderTransportMeansHeliosDto.Role,
                                                                        SequenceNumber = borderTransportMeansHeliosDto.SequenceNumber
                                                                    }).ToList();
        }

        /// <summary>
        /// Builds the carrier from flat carrier fields on the report rather than from a nested
        /// party DTO, so there is no null guard. A carrier object is always created, holding only
        /// contact, name, short code and identification number, even when the report carries no
        /// carrier data. Address fields stay unset, and ContactDetails can be null.
        /// </summary>
        private CtcDeclarationPartyReportData MapCarrier(TadReport from)
        {
            return new CtcDeclarationPartyReportData
                       {
                           ContactDetails = MapContactDetails(from.CarrierContact),
                           Name = from.CarrierName,
                           ShortCode = from.CarrierShortCode,
                           TradersIdentityNumber = from.CarrierIdentificationNumber
                       };
        }

        /// <summary>
        /// Maps the representative into the party report type, filling contact details, name, short
        /// code, and the identification number stored as TradersIdentityNumber. As in MapParty, a
        /// null source gives an empty party object, so Representative is never null.
        /// </summary>
        private CtcDeclarationPartyReportData MapRepresentative(Ncts5RepresentativeHeliosDto from)
        {
            if (from == null)
            {
                return new CtcDeclarationPartyReportData();
            }
            return new CtcDeclarationPartyReportData
                       {
                           ContactDetails = MapContactDetails(from.ContactDetails),
                           Name = from.Name,
                           ShortCode = from.ShortCode,
                           TradersIdentityNumber = from.IdentificationNumber
                       };
        }

        /// <summary>
        /// Maps border transport means, copying identification number and type, conveyance and
        /// customs office references, nationality and sequence number, in source order. Null or
        /// empty input gives an empty list.
        /// </summary>
        private List<CtcDeclarationBorderTransportMeansReportData> MapMeansOfTransportAtBorder(List<Ncts5BorderTransportMeansHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationBorderTransportMeansReportData>();
            }
            return from.Select(borderTransportMeansHeliosDto => new CtcDeclarationBorderTransportMeansReportData
                                                                    {
                                                                        IdentificationNumber = borderTransportMeansHeliosDto.IdentificationNumber,
                                                                        IdentificationType = borderTransportMeansHeliosDto.IdentificationType,
                                                                        ConveyanceReferenceNumber = borderTransportMeansHeliosDto.ConveyanceReferenceNumber,
                                                                        CustomsOfficeReferenceNumber = borderTransportMeansHeliosDto.CustomsOfficeReferenceNumber,
                                                                        Nationality = borderTransportMeansHeliosDto.Nationality,
                                                                        SequenceNumber = borderTransportMeansHeliosDto.SequenceNumber
                                                                    }).ToList();
        }

        /// <summary>
        /// Maps departure transport means to report entries with identification number and type,
        /// nationality and sequence number, in source order. It serves the header and each
        /// post-transition item, and null or empty input gives an empty list.
        /// </summary>
        private List<CtcDeclarationTransportMeansReportData> MapDepartureTransportMeans(List<Ncts5TransportMeansHeliosDto> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationTransportMeansReportData>();
            }
            return from.Select(transportMeansHeliosDto => new CtcDeclarationTransportMeansReportData
                                                              {
                                                                  IdentificationNumber = transportMeansHeliosDto.IdentificationNumber,
                                                                  IdentificationType = transportMeansHeliosDto.IdentificationType,
                                                                  SequenceNumber = transportMeansHeliosDto.SequenceNumber,
                                                                  Nationality = transportMeansHeliosDto.Nationality
                                                              }).ToList();
        }
    }
}
