/*
 * Turns a CTC unloading permission response into one of two kinds of report data. The first is a
 * flat UnloadingPermissionReportData of preformatted strings for the unloading permission
 * printout. The second is a CtcDeclarationReportData of typed values and nested lists for the
 * post-transition layout. Both public entry points return an empty report object when the response
 * has no unloading permission; otherwise they read the same header, party, house consignment and
 * transport equipment data. The flat path passes each goods item to
 * CtcUnloadingPermissionReportDataItemMapper and condenses seal numbers into a short printable
 * list, while the post-transition path merges house-level and item-level lists for each goods item
 * through SafeCombineLists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Notification;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Reports;
using CYRETIX.Sequoia.Common.Domain.Reports.CtcTad;
namespace CYRETIX.Sequoia.CtcService.UnloadingPermissionReport
{
    /// <summary>
    /// Holds no fields, so each call builds new report objects from the response it is given and
    /// nothing carries over between calls.
    /// </summary>
    internal class CtcUnloadingPermissionReportDataMapper
    {
        /// <summary>
        /// Builds the flat printout data, where every number is already a formatted string.
        /// pageIndicator is stored on the header and also passed to the item mapper for each goods
        /// item. When the response has no unloading permission, the returned object has no field
        /// set by this method, not even PageIndicator.
        /// </summary>
        public UnloadingPermissionReportData MapCtcUnloadingPermissionReportData(ICtcResponse ctcResponse, string pageIndicator)
        {
            var data = new UnloadingPermissionReportData();
            if (ctcResponse.UnloadingPermission == null)
            {
                return data;
            }

            // A single CtcReportPartyAddress instance formats the consignor, consignee and
            // principal blocks, and each party's TIN is assigned to its own field beside the
            // block.
            var cra = new CtcReportPartyAddress();


            data.PageIndicator = pageIndicator;
            data.MovementReferenceNumber = ctcResponse.MovementReferenceNumber;
            data.LocalReferenceNumber = ctcResponse.LocalReferenceNumber;
            data.DeclarationType = ctcResponse.UnloadingPermission.DeclarationType;
            data.ConsignorTin = ctcResponse.UnloadingPermission.Consignor?.TradersIdentityNumber;
            data.Consignor = cra.BuildWithoutTin(ctcResponse.UnloadingPermission.Consignor);

            // Counts goods items across all house consignments, with a house whose Items is null
            // counting as zero. GetItems below produces one report row per counted item.
            var numberOfItems = GetNumberOfItems(ctcResponse.UnloadingPermission);
            data.NumberOfItems = numberOfItems.ToString(CultureInfo.InvariantCulture);
            // FormNumber is "1" whenever there is more than one goods item, and "---" otherwise.
            // For example, 25 items give FormNumber "1" and NumberOfForms "3".
            data.FormNumber = numberOfItems > 1 ? "1" : "---";
            data.NumberOfForms = GetNumberOfForms(numberOfItems);
            data.NumberOfPackages = GetNumberOfPackages(ctcResponse.UnloadingPermission);
            // Gross mass is printed with two decimals in the invariant culture, so 1234.5 becomes
            // "1234.50". A missing value prints as "---".
            data.TotalGrossMass = ctcResponse.UnloadingPermission.GrossMass.HasValue
                ? ctcResponse.UnloadingPermission.GrossMass.Value.ToString("F2", CultureInfo.InvariantCulture)
                : "---";

            data.ConsigneeTin = ctcResponse.UnloadingPermission.Consignee?.TradersIdentityNumber;
            data.Consignee = cra.BuildWithoutTin(ctcResponse.UnloadingPermission.Consignee);
            data.CountryOfDestination = ctcResponse.UnloadingPermission.DestinationCountry;
            data.Principal = cra.BuildWithoutTin(ctcResponse.UnloadingPermission.HolderOfTheTransitProcedureAddress);
            // A non-empty TIR holder identification number takes precedence over the TIN of the
            // transit procedure holder's address.
            data.PrincipalTin = !string.IsNullOrEmpty(ctcResponse.UnloadingPermission.TirHolderIdentificationNumber)
                ? ctcResponse.UnloadingPermission.TirHolderIdentificationNumber
                : ctcResponse.UnloadingPermission.HolderOfTheTransitProcedureAddress?.TradersIdentityNumber;
            data.OfficeOfDestination = ctcResponse.UnloadingPermission.DestinationCustomsOffice;

            // Items are mapped before seals and transport means. GetItems, GetNumberOfItems and
            // GetNumberOfPackages all enumerate HouseConsignments directly, and LINQ Sum or
            // SelectMany on a null source throws.
            GetItems(data, ctcResponse, pageIndicator);

            // Without transport equipment, NumberOfSeals and Seals keep whatever the new report
            // object holds.
            if (ctcResponse.UnloadingPermission.TransportEquipment != null)
            {
                GetListOfSeals(data, ctcResponse.UnloadingPermission.TransportEquipment);
            }

            // Only the first departure transport means is printed, and any further entries are
            // ignored.
            if (ctcResponse.UnloadingPermission.DepartureTransportMeans != null && ctcResponse.UnloadingPermission.DepartureTransportMeans.Count > 0)
            {
                data.IdentityAtDeparture = ctcResponse.UnloadingPermission.DepartureTransportMeans[0].IdentificationNumber;
                data.NationalityAtDeparture = ctcResponse.UnloadingPermission.DepartureTransportMeans[0].Nationality;
            }

            return data;
        }

        /// <summary>
        /// Builds the post-transition report, which keeps typed values (ints, nullable masses,
        /// lists) rather than formatted strings. domainEntitiesProvider is used only to create
        /// item-level previous documents from house-level ones. Like the flat mapper, it returns an
        /// untouched object when there is no unloading permission.
        /// </summary>
        public CtcDeclarationReportData MapCtcPostTransitionUnloadingPermissionReportData(ICtcResponse ctcResponse,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            var data = new CtcDeclarationReportData();
            if (ctcResponse.UnloadingPermission == null)
            {
                return data;
            }

            var cra = new CtcReportPartyAddress();


            data.MovementReferenceNumber = ctcResponse.MovementReferenceNumber;
            data.LocalReferenceNumber = ctcResponse.LocalReferenceNumber;
            data.DeclarationType = ctcResponse.UnloadingPermission.DeclarationType;
            // The nullable security flag becomes 1 or 0 only when present; null leaves
            // SecurityIndicator as constructed.
            if (ctcResponse.UnloadingPermission.SecurityIndicator != null)
            {
                data.SecurityIndicator = ctcResponse.UnloadingPermission.SecurityIndicator.Value ? 1 : 0;
            }

            data.InlandTransportMode = ctcResponse.UnloadingPermission.InlandModeOfTransport;
            data.Exporter = MapParty(ctcResponse.UnloadingPermission.Consignor);
            data.Consignee = MapParty(ctcResponse.UnloadingPermission.Consignee);
            data.TotalNumberOfHouseConsignmentItems = GetNumberOfItems(ctcResponse.UnloadingPermission);
            if (int.TryParse(GetNumberOfPackages(ctcResponse.UnloadingPermission), out int packages))
            {
                data.TotalPackages = packages;
            }
            // Gives 1 only for a present and true flag, so both null and false produce 0.
            data.ReducedDatasetIndicator = ctcResponse.UnloadingPermission.ReducedDatasetIndicator.HasValue && ctcResponse.UnloadingPermission.ReducedDatasetIndicator.Value ? 1 : 0;
            data.DestinationCountry = ctcResponse.UnloadingPermission.DestinationCountry;
            data.CustomsOfficeOfDestination = ctcResponse.UnloadingPermission.DestinationCustomsOffice;
            data.ControlResultDate = ctcResponse.UnloadingPermission.AcceptanceDateUtc;
            data.GrossMass = ctcResponse.UnloadingPermission.GrossMass;
            // Adds NumberOfPackages over every packaging entry of every item and skips entries
            // without a value. For example, counts 2, 5 and null give 7. Sum over nullable ints
            // ignores nulls and returns 0 for an empty sequence, so the ?? 0 takes effect only
            // when HouseConsignments itself is null.
            data.TotalPackages = ctcResponse.UnloadingPermission.HouseConsignments?.Sum(house => house.Items?.Sum(item => item.PackagesAndMarks?.Where(package => package.NumberOfPackages.HasValue).Sum(package => package.NumberOfPackages.Value))) ?? 0;
            // With a TIR holder identification number, the principal carries only that number;
            // otherwise it is the full party mapped from the transit procedure holder's address.
            data.Principal = !string.IsNullOrEmpty(ctcResponse.UnloadingPermission.TirHolderIdentificationNumber)
                ? MapPrincipalPostTransition(ctcResponse.UnloadingPermission.TirHolderIdentificationNumber)
                : MapParty(ctcResponse.UnloadingPermission.HolderOfTheTransitProcedureAddress);
            cra.BuildWithoutTin(ctcResponse.UnloadingPermission.HolderOfTheTransitProcedureAddress);
            // Net mass is the sum of item NetMass values, skipping nulls, and is null only when
            // HouseConsignments is null.
            data.NetMass = ctcResponse.UnloadingPermission.HouseConsignments?.Sum(house => house.Items?.Sum(item => item.NetMass));
            data.TransportEquipment = MapTransportEquipment(ctcResponse.UnloadingPermission.TransportEquipment);
            data.DepartureTransportationMeans = MapDepartureTransportMeans(ctcResponse.UnloadingPermission.DepartureTransportMeans);
            data.SupportingDocuments = MapSupportingDocuments(ctcResponse.UnloadingPermission.SupportingDocuments);
            data.TransportDocument = MapTransportDocuments(ctcResponse.UnloadingPermission.TransportDocuments);
            data.AdditionalInformation = MapAdditionalInformation(ctcResponse.UnloadingPermission.AdditionalInformation);
            // Additional references use the same ICtcDocument type as transport documents, so both
            // go through MapTransportDocuments.
            data.AdditionalReferences = MapTransportDocuments(ctcResponse.UnloadingPermission.AdditionalReference);
            data.PreviousDocuments = MapHeaderPreviousDocuments(ctcResponse.UnloadingPermission.PreviousDocuments);
            // Runs after MovementReferenceNumber is set on the header, because each item row
            // copies it from there.
            MapItemsPostTransition(data, ctcResponse.UnloadingPermission.HouseConsignments, domainEntitiesProvider);
            data.UniqueConsignmentReference = ctcResponse.UnloadingPermission.ReferenceNumberUcr;
            data.RoutingCountries = MapHeaderRoutingDocuments(ctcResponse.UnloadingPermission.RoutingCountries);

            return data;
        }

        /// <summary>
        /// Like the other list mappers here, returns a new empty list for null or empty input, so
        /// the report property is never left null by this call.
        /// </summary>
        private List<CtcRoutingCountryReportData> MapHeaderRoutingDocuments(List<ICtcRoutingCountry> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcRoutingCountryReportData>();
            }

            return from.Select(dto => new CtcRoutingCountryReportData()
            {
                Country = dto.Country,
                SequenceNumber = dto.SequenceNumber,
            }).ToList();
        }

        /// <summary>
        /// Copies the four header-level previous document fields, keeping source order.
        /// </summary>
        private List<CtcPreviousDocumentReportData> MapHeaderPreviousDocuments(List<ICtcPreviousDocument> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcPreviousDocumentReportData>();
            }

            return from.Select(dto => new CtcPreviousDocumentReportData()
            {
                ComplementOfInformation = dto.ComplementOfInformation,
                ReferenceNumber = dto.ReferenceNumber,
                SequenceNumber = dto.SequenceNumber,
                Type = dto.Type
            }).ToList();
        }

        /// <summary>
        /// Copies code, sequence number and text for each additional information entry, keeping
        /// source order.
        /// </summary>
        private List<CtcDeclarationAdditionalInformationReportData> MapAdditionalInformation(List<ICtcAdditionalInformation> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationAdditionalInformationReportData>();
            }

            return from.Select(dto => new CtcDeclarationAdditionalInformationReportData
            {
                Code = dto.Code,
                SequenceNumber = dto.SequenceNumber,
                Text = dto.Text
            }).ToList();
        }

        /// <summary>
        /// Replaces Items with a fresh list and flattens houses into item rows in source order, so
        /// all rows of the first house come before those of the second. Houses whose Items is null
        /// add no rows. The house list is iterated without a null check. Each row is stamped with
        /// the header's movement reference number.
        /// </summary>
        private void MapItemsPostTransition(CtcDeclarationReportData reportData,
            List<ICtcHouseConsignment> unloadingPermissionHouseConsignments,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            reportData.Items = new List<CtcDeclarationReportItemReportData>();
            foreach (var house in unloadingPermissionHouseConsignments)
            {
                if (house.Items != null)
                {
                    foreach (var item in house.Items)
                    {
                        var reportItemData = MapHouseConsignmentItemToReportForPostTransition(item, house,
                            domainEntitiesProvider);
                        reportItemData.MovementReferenceNumber = reportData.MovementReferenceNumber;
                        reportData.Items.Add(reportItemData);
                    }
                }
            }
        }

        /// <summary>
        /// Builds one item row from an item and its parent house. In every combined list,
        /// house-level entries come first and item-level entries follow. For single values such as
        /// countries, the item's value is used when it is present and the house's value otherwise.
        /// </summary>
        private CtcDeclarationReportItemReportData MapHouseConsignmentItemToReportForPostTransition(ICtcHouseConsignmentItem currentItem,
            ICtcHouseConsignment currentHouseConsignment, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var data = new CtcDeclarationReportItemReportData();
            data.HouseGrossMass = currentHouseConsignment.GrossMass;
            data.GoodsItemNumber = currentItem.GoodsItemNumber;
            data.DeclarationGoodsItemNumber = currentItem.DeclarationGoodsItemNumber;
            // Consignor and consignee are set only when the house has them; otherwise they stay as
            // constructed rather than becoming the empty party that MapParty returns for null.
            if (currentHouseConsignment.Consignor != null)
            {
                data.Consignor = MapParty(currentHouseConsignment.Consignor);
            }

            if (currentHouseConsignment.Consignee != null)
            {
                data.Consignee = MapParty(currentHouseConsignment.Consignee);
            }
            data.AdditionalSupplyChainActors = MapSupplyChainActors(SafeCombineLists(currentHouseConsignment.AdditionalSupplyChainActors, currentItem.AdditionalSupplyChainActors));
            // House previous documents are first converted to the item-level type so that both
            // lists share one element type and can be combined. The converted entries carry only
            // sequence number, type, reference and complement of information.
            data.PreviousDocuments = MapPreviousDocuments(SafeCombineLists(
                ConvertPreviousDocumentsFromHouseTypeToItemType(currentHouseConsignment.PreviousDocuments, domainEntitiesProvider), currentItem.PreviousDocuments));
            data.SupportingDocuments = MapSupportingDocuments(SafeCombineLists(currentHouseConsignment.SupportingDocuments, currentItem.SupportingDocuments));
            data.AdditionalReferences = MapTransportDocuments(SafeCombineLists(currentHouseConsignment.AdditionalReferences, currentItem.AdditionalReferences));
            data.AdditionalInformation = MapAdditionalInformation(SafeCombineLists(currentHouseConsignment.AdditionalInformation, currentItem.AdditionalInformation));
            data.TransportDocument = MapTransportDocuments(SafeCombineLists(currentHouseConsignment.TransportDocuments, currentItem.TransportDocuments));
            // Departure transport means come only from the house, with no item-level contribution.
            data.DepartureTransportationMeans = MapDepartureTransportMeans(currentHouseConsignment.DepartureTransportationMeans);
            data.Packaging = MapPackages(currentItem.PackagesAndMarks);
            data.DangerousGoods = MapDangerousGoods(currentItem.DangerousGoods);
            data.TraderReferenceUcr = currentItem.TraderReferenceUcr;
            data.GrossMass = currentItem.GrossMass;
            data.NetMass = currentItem.NetMass;
            data.CommodityCode = currentItem.CommodityCode;
            data.DeclarationType = currentItem.Type;
            // Null or empty item values fall back to the house value; the same rule applies to
            // destination country and transport charges payment method below.
            data.DispatchCountry = !string.IsNullOrEmpty(currentItem.DispatchCountry)
                ? currentItem.DispatchCountry
                : currentHouseConsignment.DispatchCountry;
            data.DestinationCountry = !string.IsNullOrEmpty(currentItem.DestinationCountry) ? currentItem.DestinationCountry : currentHouseConsignment.DestinationCountry;
            data.SupplementaryUnits = currentItem.SupplementaryUnits;
            data.CusCode = currentItem.CusCode;
            data.GoodsDescription = currentItem.GoodsDescription;
            data.TransportChargesMethodOfPayment = !string.IsNullOrEmpty(currentItem.TransportChargesMethodOfPayment) ? currentItem.TransportChargesMethodOfPayment : currentHouseConsignment.TransportChargesMethodOfPayment;
            // Uses IsNullOrWhiteSpace, so an item UCR made only of spaces also falls back to the
            // house UCR.
            data.TraderReferenceUcr = !string.IsNullOrWhiteSpace(currentItem.TraderReferenceUcr) ? currentItem.TraderReferenceUcr : currentHouseConsignment.TraderReferenceUcr;

            return data;
        }

        /// <summary>
        /// Keeps only sequence number and UN number per entry. Null or empty input gives an empty
        /// list.
        /// </summary>
        private List<CtcDeclarationDangerousGoodsReportData> MapDangerousGoods(List<ICtcDangerousGoods> fromDangerousGoods)
        {
            List<CtcDeclarationDangerousGoodsReportData> reportList = new  List<CtcDeclarationDangerousGoodsReportData>();
            if (fromDangerousGoods == null || !fromDangerousGoods.Any())
            {
                return reportList;
            }

            foreach(var dangerousGoods in fromDangerousGoods)
            {
                CtcDeclarationDangerousGoodsReportData erreportData = new CtcDeclarationDangerousGoodsReportData()
                {
                    SequenceNumber = dangerousGoods.SequenceNumber,
                    UNNumber = dangerousGoods.UNNumber,
                };
                reportList.Add(erreportData);
            }

            return reportList;
        }

        /// <summary>
        /// Copies each packaging entry as it is, including a NumberOfPackages that may be null;
        /// totals are computed elsewhere.
        /// </summary>
        private List<CtcPackagingReportData> MapPackages(List<ICtcPackaging> fromPackaging)
        {
            List<CtcPackagingReportData> reportList = new List<CtcPackagingReportData>();
            if (fromPackaging == null || !fromPackaging.Any())
            {
                return reportList;
            }


            foreach(var packagin in fromPackaging)
            {
                CtcPackagingReportData paReportData = new CtcPackagingReportData()
                {
                    SequenceNumber = packagin.SequenceNumber,
                    NumberOfPackages = packagin.NumberOfPackages,
                    ShippingMarks = packagin.ShippingMarks,
                    Type = packagin.Type
                };
                reportList.Add(paReportData);
            }

            return reportList;
        }

        /// <summary>
        /// Maps item-level previous documents, including those converted from house level, into
        /// report rows with all nine fields. Fields that the conversion did not fill come through
        /// as the converted entity holds them.
        /// </summary>
        private List<CtcDeclarationHouseItemPreviousDocumentReportData> MapPreviousDocuments(List<ICtcHouseItemPreviousDocument> from)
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
        /// Returns null for null input, which SafeCombineLists then treats as empty; an empty input
        /// gives an empty list. Each document is a new entity from the provider, and only four
        /// fields are copied onto it. The item-specific fields such as quantity and goods item
        /// number stay as the provider created them.
        /// </summary>
        private static List<ICtcHouseItemPreviousDocument> ConvertPreviousDocumentsFromHouseTypeToItemType(List<ICtcPreviousDocument> housePreviousDocuments,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (housePreviousDocuments == null)
            {
                return null;
            }

            var ctcHouseItemPreviousDocuments = new List<ICtcHouseItemPreviousDocument>();

            foreach (var previousDocument in housePreviousDocuments)
            {
                var houseItemPreviousDocument = domainEntitiesProvider.CreateSequoiaEntity<ICtcHouseItemPreviousDocument>();
                houseItemPreviousDocument.SequenceNumber = previousDocument.SequenceNumber;
                houseItemPreviousDocument.Type = previousDocument.Type;
                houseItemPreviousDocument.ReferenceNumber = previousDocument.ReferenceNumber;
                houseItemPreviousDocument.ComplementOfInformation = previousDocument.ComplementOfInformation;
                ctcHouseItemPreviousDocuments.Add(houseItemPreviousDocument);
            }

            return ctcHouseItemPreviousDocuments;
        }

        /// <summary>
        /// Maps identification number, role and sequence number of each supply chain actor; house
        /// and item actors arrive here already combined.
        /// </summary>
        private List<CtcDeclarationSupplyChainActorReportData> MapSupplyChainActors(List<ICtcSupplyChainActor> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationSupplyChainActorReportData>();
            }

            return from.Select(borderTransportMeansHeliosDto => new CtcDeclarationSupplyChainActorReportData()
                {
                    IdentificationNumber = borderTransportMeansHeliosDto.IdentificationNumber,
                    Role = borderTransportMeansHeliosDto.Role,
                    SequenceNumber = borderTransportMeansHeliosDto.SequenceNumber,
                }
            ).ToList();
        }

        /// <summary>
        /// Always returns a new list and never modifies either input. A null input counts as empty,
        /// and the order is list1 then list2. For example, [a, b] with null gives [a, b], and null
        /// with [c] gives [c].
        /// </summary>
        private static List<TListType> SafeCombineLists<TListType>(List<TListType> list1, List<TListType> list2)
        {
            var result = list1 != null ? new List<TListType>(list1) : new List<TListType>();
            if (list2 != null)
            {
                result.AddRange(list2);
            }

            return result;
        }

        /// <summary>
        /// Serves transport documents, additional references and their house and item combinations,
        /// all of which share ICtcDocument.
        /// </summary>
        private List<CtcDeclarationDocumentReportData> MapTransportDocuments(List<ICtcDocument> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationDocumentReportData>();
            }

            return from.Select(ncts5DocumentHeliosDto => new CtcDeclarationDocumentReportData()
                {
                    ReferenceNumber = ncts5DocumentHeliosDto.ReferenceNumber,
                    SequenceNumber = ncts5DocumentHeliosDto.SequenceNumber,
                    Type = ncts5DocumentHeliosDto.Type
                })
                .ToList();
        }

        /// <summary>
        /// Copies the five supporting document fields, keeping source order.
        /// </summary>
        private List<CtcDeclarationSupportingDocumentReportData> MapSupportingDocuments(
            List<ICtcSupportingDocument> from)
        {
            if (from == null || !from.Any())
            {
                return new List<CtcDeclarationSupportingDocumentReportData>();
            }

            return from.Select(dto => new CtcDeclarationSupportingDocumentReportData()
                {
                    ComplementOfInformation = dto.ComplementOfInformation,
                    DocumentLineItemNumber = dto.DocumentLineItemNumber,
                    ReferenceNumber = dto.ReferenceNumber,
                    SequenceNumber = dto.SequenceNumber,
                    Type = dto.Type
                })
                .ToList();
        }

        /// <summary>
        /// Used both for header departure transport means and for house-level ones on each item
        /// row.
        /// </summary>
        private List<CtcDeclarationTransportMeansReportData> MapDepartureTransportMeans(
            List<ICtcTransportMeans> from)
        {
            if (from == null ||
                !from.Any())
            {
                return new List<CtcDeclarationTransportMeansReportData>();
            }

            return from.Select(transportMeansHeliosDto => new CtcDeclarationTransportMeansReportData()
                {
                    IdentificationNumber = transportMeansHeliosDto.IdentificationNumber,
                    IdentificationType = transportMeansHeliosDto.IdentificationType,
                    SequenceNumber = transportMeansHeliosDto.SequenceNumber,
                    Nationality = transportMeansHeliosDto.Nationality
                })
                .ToList();
        }

        /// <summary>
        /// Produces one entry per piece of equipment in source order. Seals and GoodsReferences are
        /// filled only when the source list is non-null; otherwise they stay as constructed.
        /// </summary>
        private List<CtcTransportEquipmentReportData> MapTransportEquipment(
            List<ICtcTransportEquipment> fromTransportEquipment)
        {
            List<CtcTransportEquipmentReportData> reportList = new List<CtcTransportEquipmentReportData>();
            if (fromTransportEquipment == null || !fromTransportEquipment.Any())
            {
                return reportList;
            }

            foreach (var transportEquipment in fromTransportEquipment)
            {
                var toData = new CtcTransportEquipmentReportData
                {
                    ContainerIdentificationNumber = transportEquipment.ContainerIdentificationNumber,
                    SequenceNumber = transportEquipment.SequenceNumber,
                };

                if (transportEquipment.Seals != null)
                {
                    MapEquipmentSeals(toData,transportEquipment);             
                }

                if (transportEquipment.GoodsReferences != null)
                {
                    MapEquipmentGoodsReferences(toData, transportEquipment);
                }

                reportList.Add(toData);
            }

            return reportList;
        }

        /// <summary>
        /// Overwrites GoodsReferences with a fresh list. The caller ensures the source list is not
        /// null.
        /// </summary>
        private void MapEquipmentGoodsReferences(CtcTransportEquipmentReportData toData, ICtcTransportEquipment equipmentHeliosDto)
        {
            toData.GoodsReferences = new List<CtcGoodsReferenceReportData>();
            foreach (var fromGoodsReference in equipmentHeliosDto.GoodsReferences)
            {
                var goodsReferenceReportData = new CtcGoodsReferenceReportData();
                goodsReferenceReportData.SequenceNumber = fromGoodsReference.SequenceNumber;
                goodsReferenceReportData.DeclarationGoodsItemNumber = fromGoodsReference.DeclarationGoodsItemNumber;
                toData.GoodsReferences.Add(goodsReferenceReportData);
            }
        }

        /// <summary>
        /// Overwrites Seals with a fresh list copying sequence and identification numbers. The
        /// caller ensures the source Seals list is not null.
        /// </summary>
        private void MapEquipmentSeals(CtcTransportEquipmentReportData toData,
            ICtcTransportEquipment fromEquipment)
        {
            toData.Seals = new List<CtcDeclarationSealReportData>();

            foreach (var seal in fromEquipment.Seals)
            {
                var sealReportData = new CtcDeclarationSealReportData();
                sealReportData.SequenceNumber = seal.SequenceNumber;
                sealReportData.IdentificationNumber = seal.IdentificationNumber;
                toData.Seals.Add(sealReportData);
            }
        }

        /// <summary>
        /// Builds a party that holds only the TIR holder identification number; name, address and
        /// contact fields stay unset.
        /// </summary>
        private CtcDeclarationPartyReportData MapPrincipalPostTransition(string unloadingPermissionTirHolderIdentificationNumber)
        {

            return new CtcDeclarationPartyReportData()
            {
                TradersIdentityNumber = unloadingPermissionTirHolderIdentificationNumber
            };
        }
        /// <summary>
        /// Returns an empty party object, not null, when the source party is missing. Contact
        /// details are the one nested value that can still be null.
        /// </summary>
        private CtcDeclarationPartyReportData MapParty(ICtcParty unloadingPermissionParty)
        {
            if (unloadingPermissionParty == null)
            {
                return new CtcDeclarationPartyReportData();
            }
            return new CtcDeclarationPartyReportData()
            {
                City = unloadingPermissionParty.City,
                ContactDetails = MapContactDetails(unloadingPermissionParty.ContactDetails),
                Country = unloadingPermissionParty.Country,
                Name = unloadingPermissionParty.Name,
                PostCode = unloadingPermissionParty.PostCode,
                ShortCode = unloadingPermissionParty.ShortCode,
                Street = unloadingPermissionParty.Street,
                TradersIdentityNumber = unloadingPermissionParty.TradersIdentityNumber
            };
        }

        /// <summary>
        /// Returns null when there are no contact details, unlike MapParty, which never returns
        /// null.
        /// </summary>
        private CtcDeclarationContactPersonReportData MapContactDetails(ICtcContactPerson from)
        {
            if (from == null)
            {
                return null;

            }

            return new CtcDeclarationContactPersonReportData()
            {
                ContactEmail = from.ContactEmail,
                ContactName = from.ContactName,
                ContactPhoneNumber = from.ContactPhoneNumber
            };
        }

        /// <summary>
        /// NumberOfSeals counts every seal on every piece of equipment, including seals left out of
        /// the condensed list. For example, containers with 3 and 2 seals give "5". When no seal
        /// list is produced, Seals is left unset.
        /// </summary>
        private void GetListOfSeals(UnloadingPermissionReportData reportData, List<ICtcTransportEquipment> transportEquipment)
        {
            if (transportEquipment == null)
            {
                return;
            }

            reportData.NumberOfSeals =
                transportEquipment.Where(ctcTransportEquipment => ctcTransportEquipment.Seals != null)
                    .Sum(ctcTransportEquipment => ctcTransportEquipment.Seals.Count)
                    .ToString(CultureInfo.InvariantCulture);

            var listOfSeals = new List<string>();
            DetermineSealsToPrint(transportEquipment, listOfSeals);

            if (listOfSeals.Count == 0)
            {
                return;
            }
            // Appends ", " after every seal and then cuts the final two characters. For example,
            // ["AB01", "AB07"] becomes "AB01, AB07". The count check above guarantees the length
            // is at least 2, so the cut cannot go negative.
            var sbSeals = new StringBuilder();
            foreach (var seal in listOfSeals)
            {
                sbSeals.Append(seal);
                sbSeals.Append(", ");
            }
            reportData.Seals = sbSeals.ToString(0, sbSeals.Length - 2);
        }

        /// <summary>
        /// Condenses all seals, ordered by SequenceNumber, into the boundaries of runs whose last
        /// two characters count up by one. Each run is written as its first and last seal. For
        /// example, AB01, AB02, AB03, AB07 gives indexes 102, 103, 104, 108 and yields AB01, AB03,
        /// AB07. Results are appended to listOfSeals.
        /// </summary>
        private void DetermineSealsToPrint(List<ICtcTransportEquipment> transportEquipment, List<string> listOfSeals)
        {
            var orderedSeals = transportEquipment
                .Where(equipment => equipment.Seals != null)
                .SelectMany(equipment => equipment.Seals)
                .OrderBy(seal => seal.SequenceNumber)
                .ToList();

            if (!orderedSeals.Any())
            {
                return;
            }

            // Identifiers of two characters or fewer are left-padded with spaces to three, so
            // GetIndex can always read two trailing characters. "7" becomes "  7", and that
            // padding is kept in the printed value.
            var numbers = orderedSeals
                .Select(orderedSeal => orderedSeal.IdentificationNumber.Length <= 2 
                    ? orderedSeal.IdentificationNumber.PadLeft(3)
                    : orderedSeal.IdentificationNumber)
                .ToList();

            if (numbers.Count == 0)
            {
                return;
            }

            // The first seal always starts the first run.
            listOfSeals.Add(numbers[0]);

            int previous = GetIndex(listOfSeals[0]);

            for (int i = 1; i < numbers.Count; i++)
            {
                var current = numbers[i];
                var currentIndex = GetIndex(current);

                // When the current index is exactly one above the previous one, the run continues
                // and nothing is added yet.
                if (currentIndex - 1 == previous)
                {
                    previous = currentIndex;
                }
                else
                {
                    // On a break, the previous run is closed by adding its last seal, unless that
                    // seal is already in the list as it is for a run of one, and then the current
                    // seal starts a new run.
                    if (!listOfSeals.Contains(numbers[i - 1]))
                    {
                        listOfSeals.Add(numbers[i - 1]);
                    }

                    listOfSeals.Add(current);
                    previous = currentIndex;
                }
            }

            // Closes the final run with the last seal. A single seal skips this, so it appears
            // only once.
            if (numbers.Count > 1 && !listOfSeals.Contains(numbers[numbers.Count - 1]))
            {
                listOfSeals.Add(numbers[numbers.Count - 1]);
            }
        }

        /// <summary>
        /// Ranks the last two characters of a seal by their position in the character table: space
        /// is 0, '0' to '9' are 1 to 10, and 'A' to 'Z' are 11 to 36. It returns the first times
        /// 100 plus the second. For example, "AB07" gives 1 * 100 + 8 = 108. Any character outside
        /// the table, lowercase letters included, counts as -1. The seal needs at least two
        /// characters.
        /// </summary>
        private static int GetIndex(string seal)
        {
            var charactersInSeal = seal.ToCharArray();
            var characters = " 0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

            const int Base = 100;
            var firstIndex = (characters.IndexOf(charactersInSeal[charactersInSeal.Length - 2]) * Base);
            var secondIndex = characters.IndexOf(charactersInSeal[charactersInSeal.Length - 1]);


            return firstIndex + secondIndex;
        }

        /// <summary>
        /// Flattens the items of all house consignments, in house order, into pairs with their
        /// parent house. A house whose Items is null adds nothing. One
        /// CtcUnloadingPermissionReportDataItemMapper instance, given the total item count and
        /// whether it exceeds one, then maps every item in that order.
        /// </summary>
        private void GetItems(UnloadingPermissionReportData reportData, ICtcResponse ctcResponse, string pageIndicator)
        {
            var unloadingPermissionItems = ctcResponse.UnloadingPermission.HouseConsignments
                .SelectMany(ctcHouseConsignment => ctcHouseConsignment.Items ?? Enumerable.Empty<ICtcHouseConsignmentItem>(), (ctcHouseConsignment, item) => new ItemWithParent
                {
                    Item = item,
                    ParentHouseConsignment = ctcHouseConsignment
                }).ToList();

            var hasMultipleItems = unloadingPermissionItems.Count > 1;

            var reportDataItemMapper = new CtcUnloadingPermissionReportDataItemMapper(ctcResponse.MovementReferenceNumber,
                ctcResponse.UnloadingPermission.AcceptanceDateUtc, pageIndicator, hasMultipleItems,
                unloadingPermissionItems.Count, ctcResponse.UnloadingPermission.TransportEquipment);

            reportData.Items = new List<UnloadingPermissionReportItemData>();

            foreach (var holderReference in unloadingPermissionItems)
            {
                var unloadingPermissionItem = holderReference.Item;

                var itemData = reportDataItemMapper.GetReportItemData(unloadingPermissionItem);

                reportData.Items.Add(itemData);
            }
        }

        /// <summary>
        /// A single item prints "---"; otherwise the result is count / 10 + 1 using integer
        /// division. For example, 10 items give "2", 25 give "3", and 0 gives "1".
        /// </summary>
        private static string GetNumberOfForms(int itemCount)
        {
            if (itemCount == 1)
            {
                return "---";
            }
            return ((itemCount / 10) + 1).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The result stays null until the first packaging entry that has a count, so the method
        /// returns an empty string when no entry has one, and the sum otherwise. For example,
        /// counts 3 and 4 give "7". Null Items or PackagesAndMarks lists count as empty. In the
        /// post-transition path, an empty result fails int.TryParse and leaves TotalPackages unset
        /// there.
        /// </summary>
        private string GetNumberOfPackages(ICtcResponse043 ctcResponseUnloadingPermission)
        {
            int? result = null;
            foreach (var packaging in ctcResponseUnloadingPermission.HouseConsignments.SelectMany(
                         ctcHouseConsignment => (ctcHouseConsignment.Items ?? Enumerable.Empty<ICtcHouseConsignmentItem>()).SelectMany(
                             item =>
                                 (item.PackagesAndMarks ?? Enumerable.Empty<ICtcPackaging>()).Where(packaging =>
                                     packaging.NumberOfPackages.HasValue))))
            {
                if (!result.HasValue)
                {
                    result = 0;
                }

                if (packaging.NumberOfPackages.HasValue)
                {
                    result = result + packaging.NumberOfPackages.Value;
                }
            }

            return result.HasValue ? result.Value.ToString(CultureInfo.InvariantCulture) : string.Empty;
        }

        /// <summary>
        /// Gets NumberOfItems from the unloading permission
        /// </summary>
        private int GetNumberOfItems(ICtcResponse043 ctcResponseUnloadingPermission)
        {
            // A house whose Items is null counts as zero, but a null HouseConsignments list makes
            // Sum throw.
            return ctcResponseUnloadingPermission.HouseConsignments.Sum(ctcHouseConsignment => ctcHouseConsignment.Items?.Count ?? 0);
        }

        /// <summary>
        /// Pairs a goods item with the house consignment it was flattened from.
        /// </summary>
        private class ItemWithParent
        {
            public ICtcHouseConsignmentItem Item { get; set; }

            public ICtcHouseConsignment ParentHouseConsignment { get; set; }
        }
    }
}
