/*
 * Converts an ICS declaration domain object into the API `headerData` object graph. The public
 * entry point creates a fresh `headerData` and fills it in four steps: simple header fields,
 * declarant and representative, active border transport, then the consignment. The consignment's
 * house consignments fan out further into items, packages, transport equipment, seals and
 * dangerous goods. Most collection helpers return null for a null or empty list, so the API omits
 * the element rather than sending an empty one. Optional numbers and dates are copied together
 * with a matching `*Specified` flag, which is set only when the domain value is present.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ics.Mappers
{
    public class IcsDeclarationDomainToApiMapper
    {
        private readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns null for a null declaration; otherwise every helper writes into the same new
        /// `headerData` instance. When the consignment is null, `MapConsignment` leaves its
        /// parties, places and house consignments at their defaults.
        /// </summary>
        public headerData MapIcsDeclarationDomainToApi(IIcsDeclaration domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var icsHeaderData = new headerData();

            MapSimpleHeaderProperties(domainObject, icsHeaderData);
            MapHeaderParties(domainObject, icsHeaderData);
            MapActiveBorderTransport(domainObject.ActiveBorderTransportMeans, icsHeaderData);
            MapConsignment(domainObject.Consignment, icsHeaderData);

            return icsHeaderData;
        }

        /// <summary>
        /// Dereferences the `consignee`, `consignor` and `carrier` objects already held by
        /// `headerData` rather than creating them, so they must be non-null on a new instance. Each
        /// party is split into a name/address block and a separate contact list, both built from
        /// the same domain party.
        /// </summary>
        private void MapConsignment(IIcsDeclarationConsignment domainObjectConsignment, headerData icsHeaderData)
        {
            if (domainObjectConsignment == null)
            {
                return;
            }

            icsHeaderData.consignee.nameAndAddress = MapParty(domainObjectConsignment.Consignee);
            icsHeaderData.consignee.contacts = MapCommunication(domainObjectConsignment.Consignee);
            // The person type is mapped only when present, because `MapPersonType` throws on null;
            // otherwise `type` keeps its default and `typeSpecified` stays false.
            if (domainObjectConsignment.Consignee?.TypeOfPerson!=null)
            {
                icsHeaderData.consignee.type = MapPersonType<headerDataConsigneeType>(domainObjectConsignment.Consignee?.TypeOfPerson);
                // `MapPersonType` yields only `Item1`–`Item3` or throws, so this comparison comes
                // out true whenever the block runs. That tells the serializer to emit `type`.
                icsHeaderData.consignee.typeSpecified = icsHeaderData.consignee.type == headerDataConsigneeType.Item1 || icsHeaderData.consignee.type == headerDataConsigneeType.Item2 || icsHeaderData.consignee.type == headerDataConsigneeType.Item3;
            }

            icsHeaderData.consignor.nameAndAddress = MapParty(domainObjectConsignment.Consignor);
            icsHeaderData.consignor.contacts = MapCommunication(domainObjectConsignment.Consignor);
            if (domainObjectConsignment.Consignor?.TypeOfPerson != null)
            {
                icsHeaderData.consignor.type = MapPersonType<headerDataConsignorType>(domainObjectConsignment.Consignor?.TypeOfPerson);
                icsHeaderData.consignor.typeSpecified = icsHeaderData.consignor.type == headerDataConsignorType.Item1 || icsHeaderData.consignor.type == headerDataConsignorType.Item2 || icsHeaderData.consignor.type == headerDataConsignorType.Item3;
            }

            // Unlike consignee and consignor, the carrier gets no person type here.
            icsHeaderData.carrier.nameAndAddress = MapParty(domainObjectConsignment.Carrier);
            icsHeaderData.carrier.contacts = MapCommunication(domainObjectConsignment.Carrier);

            icsHeaderData.placeOfAcceptance = MapPlace(domainObjectConsignment.PlaceOfAcceptance);
            icsHeaderData.placeOfDelivery = MapPlace(domainObjectConsignment.PlaceOfDelivery);
            icsHeaderData.placeOfLoading = MapPlace(domainObjectConsignment.PlaceOfLoading);
            icsHeaderData.placeOfUnloading = MapPlace(domainObjectConsignment.PlaceOfUnloading);

            icsHeaderData.additionalSupplyChainActors = MapAdditionalSupplyChainActors(domainObjectConsignment.AdditionalSupplyChainActors);
            icsHeaderData.supportingDocuments = MapSupportingDocuments(domainObjectConsignment.SupportingDocuments);

            icsHeaderData.houseConsignments=MapHouseConsignments(domainObjectConsignment.HouseConsignments);
        }

        /// <summary>
        /// Projects each house consignment into an API object, keeping the input order.
        /// Goods-shipment fields are read through `?.`, so a house consignment with no goods
        /// shipment yields nulls for the reference, UCR, routing countries, passive transport and
        /// equipment, and null buyer/seller details.
        /// </summary>
        private List<houseConsignment> MapHouseConsignments(List<IIcsHouseConsignment> houseConsignments)
        {
            if (houseConsignments == null || houseConsignments.Count == 0)
            {
                return null;
            }

            return houseConsignments?.Select(houseConsignment =>
            {
                var apiHouseConsignment = new houseConsignment
                {
                    placeOfAcceptance = MapPlace(houseConsignment.PlaceOfAcceptance),
                    placeOfDelivery = MapPlace(houseConsignment.PlaceOfDelivery),
                    transportChargesMethodOfPayment = houseConsignment.TransportChargesMethodOfPayment,
                    grossMass = (houseConsignment.TotalGrossMass.HasValue ? houseConsignment.TotalGrossMass.Value : (decimal)0),
                    grossMassSpecified = houseConsignment.TotalGrossMass.HasValue ? true : false,
                    additionalSupplyChainActors = MapAdditionalSupplyChainActors(houseConsignment.AdditionalSupplyChainActors),
                    supportingDocuments = MapSupportingDocuments(houseConsignment.SupportingDocuments),
                    additionalInformation = MapAdditionalInformation(houseConsignment.AdditionalInformation),
                    transportDocumentReference = houseConsignment.GoodsShipment?.TransportDocumentReferenceNumber,
                    transportDocumentType = houseConsignment.GoodsShipment?.TransportDocumentType,
                    referenceUcr = houseConsignment.GoodsShipment?.UniqueConsignmentReference,
                    buyer =
                    {
                        nameAndAddress = MapParty(houseConsignment.GoodsShipment?.Buyer),
                        contacts = MapCommunication(houseConsignment.GoodsShipment?.Buyer),
                    },
                    seller =
                    {
                        nameAndAddress = MapParty(houseConsignment.GoodsShipment?.Seller),
                        contacts = MapCommunication(houseConsignment.GoodsShipment?.Seller),
                    },
                    routingCountries = MapRoutingCountries(houseConsignment.GoodsShipment?.RoutingCountries),
                    passiveBorderTransportMeans = MapPassiveBorderTransportMeans(houseConsignment.GoodsShipment?.PassiveBorderTransportMeans),
                    transportEquipment = MapTransportEquipment(houseConsignment.GoodsShipment?.TransportEquipment),
                    items = MapItems(houseConsignment.Items),
                };

                // Buyer and seller types are set after construction because they depend on a
                // nullable value that `MapPersonType` cannot accept as null.
                if (houseConsignment.GoodsShipment?.Buyer?.TypeOfPerson != null)
                {
                    apiHouseConsignment.buyer.type = MapPersonType<houseConsignmentBuyerType>(houseConsignment.GoodsShipment?.Buyer?.TypeOfPerson);
                    apiHouseConsignment.buyer.typeSpecified = apiHouseConsignment.buyer.type == houseConsignmentBuyerType.Item1 || apiHouseConsignment.buyer.type == houseConsignmentBuyerType.Item2 || apiHouseConsignment.buyer.type == houseConsignmentBuyerType.Item3;
                }

                if (houseConsignment.GoodsShipment?.Seller?.TypeOfPerson != null)
                {
                    apiHouseConsignment.seller.type = MapPersonType<houseConsignmentSellerType>(houseConsignment.GoodsShipment?.Seller?.TypeOfPerson);
                    apiHouseConsignment.seller.typeSpecified = apiHouseConsignment.seller.type == houseConsignmentSellerType.Item1 || apiHouseConsignment.seller.type == houseConsignmentSellerType.Item2 || apiHouseConsignment.seller.type == houseConsignmentSellerType.Item3;
                }

                return apiHouseConsignment;
            }).ToList();
        }

        /// <summary>
        /// Maps each goods item of a house consignment. Most nested lists go through the same
        /// helpers used at house-consignment level, so empty lists at either level become null.
        /// </summary>
        private List<item> MapItems(List<IIcsHouseConsignmentItem> houseConsignmentItems)
        {
            if (houseConsignmentItems == null || houseConsignmentItems.Count == 0)
            {
                return null;
            }

            return houseConsignmentItems?.Select(houseConsignmentItem => new item
            {
                commodityCode = houseConsignmentItem.CommodityCode,
                cusCode = houseConsignmentItem.CusCode,
                goodsDescription = houseConsignmentItem.DescriptionOfGoods,
                grossMass = (houseConsignmentItem.GrossMass.HasValue ? houseConsignmentItem.GrossMass.Value : 0),
                grossMassSpecified = houseConsignmentItem.GrossMass.HasValue ? true : false,
                additionalInformation = MapAdditionalInformation(houseConsignmentItem.AdditionalInformation),
                passiveBorderTransportMeans = MapPassiveBorderTransportMeans(houseConsignmentItem.PassiveBorderTransportMeans),
                additionalSupplyChainActors = MapAdditionalSupplyChainActors(houseConsignmentItem.AdditionalSupplyChainActors),
                supportingDocuments = MapSupportingDocuments(houseConsignmentItem.SupportingDocuments),
                transportEquipment = MapTransportEquipment(houseConsignmentItem.TransportEquipment),
                dangerousGoods = MapDangerousGoods(houseConsignmentItem.DangerousGoods),
                packages = MapPackages(houseConsignmentItem.Packages),

            }).ToList();
        }

        /// <summary>
        /// Each package becomes marks, count and type. The count is turned into text, for example 5
        /// becomes "5", and a missing count stays null rather than "0".
        /// </summary>
        private List<package> MapPackages(List<IIcsPackage> packages)
        {
            if (packages == null || packages.Count == 0)
            {
                return null;
            }

            return packages?.Select(pack => new package
            {
                marks = pack.ShippingMarks,
                number = pack.NumberOfPackages.HasValue ? pack.NumberOfPackages.Value.ToString() : null,
                type = pack.TypeOfPackages,
            }).ToList();
        }

        /// <summary>
        /// Reduces each dangerous-goods entry to its UN number alone, keeping order and duplicates;
        /// a null UN number stays as a null list entry.
        /// </summary>
        private List<string> MapDangerousGoods(List<IIcsDangerousGoods> dangerousGoods)
        {
            if (dangerousGoods == null || dangerousGoods.Count == 0)
            {
                return null;
            }
            return dangerousGoods?.Select(dangerousGood => dangerousGood.UnNumber).ToList();
        }

        /// <summary>
        /// Copies container identification, packed status, size/type and supplier type one to one.
        /// Seals are flattened into a list of identifier strings.
        /// </summary>
        private List<transportEquipment> MapTransportEquipment(List<IIcsTransportEquipment> goodsShipmentTransportEquipment)
        {
            if (goodsShipmentTransportEquipment == null || goodsShipmentTransportEquipment.Count == 0)
            {
                return null;
            }

            return goodsShipmentTransportEquipment?.Select(transportEquipment => new transportEquipment
            {
                containerNumber = transportEquipment.ContainerIdentificationNumber,
                containerPackedStatus = transportEquipment.ContainerPackedStatus,
                containerSizeAndType = transportEquipment.ContainerSizeAndType,
                containerSupplierType = transportEquipment.ContainerSupplierType,
                seals = MapSeals(transportEquipment.Seals),


            }).ToList();
        }

        /// <summary>
        /// Keeps only each seal's identifier, in input order, with no de-duplication.
        /// </summary>
        private List<string> MapSeals(List<IIcsSeal> transportEquipmentSeals)
        {
            if (transportEquipmentSeals == null || transportEquipmentSeals.Count == 0)
            {
                return null;
            }

            return transportEquipmentSeals?.Select(transportEquipmentSeal => transportEquipmentSeal.Identifier).ToList();
        }

        /// <summary>
        /// Passive border transport means keep number, nationality and transport type as they are.
        /// The identification type is converted to text: for example, 10 becomes "10", and a null
        /// value gives null.
        /// </summary>
        private List<borderTransportMeans> MapPassiveBorderTransportMeans(List<IIcsPassiveBorderTransportMeans> goodsShipmentPassiveBorderTransportMeans)
        {
            if (goodsShipmentPassiveBorderTransportMeans == null || goodsShipmentPassiveBorderTransportMeans.Count == 0)
            {
                return null;
            }

            return goodsShipmentPassiveBorderTransportMeans?.Select(borderTransportMean => new borderTransportMeans
            {
                identificationNumber = borderTransportMean.IdentificationNumber,
                nationalityOfTransport = borderTransportMean.Nationality,
                transportType = borderTransportMean.TypeOfMeansOfTransport,
                identificationType = borderTransportMean.TypeOfIdentification.HasValue?borderTransportMean.TypeOfIdentification.Value.ToString():null,
            }).ToList();
        }

        /// <summary>
        /// Pairs each code with its text; a list with entries maps one to one, and null or empty
        /// gives null.
        /// </summary>
        private List<additionalInformation> MapAdditionalInformation(List<IIcsAdditionalInformation> houseConsignmentAdditionalInformation)
        {
            if (houseConsignmentAdditionalInformation == null || houseConsignmentAdditionalInformation.Count == 0)
            {
                return null;
            }

            return houseConsignmentAdditionalInformation?.Select(additionalInformation => new additionalInformation
            {
                code = additionalInformation.Code,
                text = additionalInformation.Text
            }).ToList();
        }

        /// <summary>
        /// Each supporting document keeps only its reference number and type.
        /// </summary>
        private List<supportingDocument> MapSupportingDocuments(List<IIcsSupportingDocument> supportingDocuments)
        {
            if (supportingDocuments == null || supportingDocuments.Count == 0)
            {
                return null;
            }

            return supportingDocuments?.Select(supportingDocument => new supportingDocument
            {
                reference = supportingDocument.ReferenceNumber,
                type = supportingDocument.Type,
            }).ToList();
        }

        /// <summary>
        /// Each actor keeps only its identification number and role; name and address are not
        /// carried over here.
        /// </summary>
        private List<supplyChainActor> MapAdditionalSupplyChainActors(List<IIcsAdditionalSupplyChainActor> additionalSupplyChainActors)
        {
            if (additionalSupplyChainActors == null || additionalSupplyChainActors.Count == 0)
            {
                return null;
            }
            return additionalSupplyChainActors?.Select(additionalSupplyChainActor => new supplyChainActor
            {
                identificationNumber = additionalSupplyChainActor.IdentificationNumber,
                role = additionalSupplyChainActor.Role,
            }).ToList();
        }

        /// <summary>
        /// Fills the place's choice element `Item` with one of two shapes. A non-empty UN/LOCODE is
        /// sent on its own as a string; otherwise a description built from country and location is
        /// sent. For example, `UnLocode` "" with a country and location present yields the
        /// description form. The parameter is used for every place kind, not only acceptance.
        /// </summary>
        private placeDetail MapPlace(IIcsPlace placeOfAcceptance)
        {
            if (placeOfAcceptance == null)
            {
                return null;
            }

            var place = new placeDetail();
            if (!string.IsNullOrEmpty(placeOfAcceptance.UnLocode))
            {
                place.Item = placeOfAcceptance.UnLocode;
            }
            else
            {
                place.Item = new placeDetailLocationDescription
                {
                    countryCode = placeOfAcceptance.Country,
                    location = placeOfAcceptance.Location,
                };
            }

            return place;
        }

        /// <summary>
        /// Turns the numeric person type into an enum member by looking up its name: 1 gives
        /// "Item1", 2 gives "Item2", 3 gives "Item3". `Enum.Parse` throws `ArgumentException` if
        /// `TEnum` has no member of that name. Null or any other number, such as 0 or 4, falls
        /// through to `ArgumentOutOfRangeException`, which is why callers test for null first.
        /// </summary>
        private TEnum MapPersonType<TEnum>(int? typeOfPerson) where TEnum : struct
        {
            if (typeOfPerson.HasValue)
            {
                switch (typeOfPerson)
                {
                    case 1:
                        {
                            return (TEnum)Enum.Parse(typeof(TEnum), "Item1");
                        }
                    case 2:
                        {
                            return (TEnum)Enum.Parse(typeof(TEnum), "Item2");
                        }
                    case 3:
                        {
                            return (TEnum)Enum.Parse(typeof(TEnum), "Item3");
                        }
                }
            }

            throw new ArgumentOutOfRangeException(nameof(typeOfPerson), typeOfPerson, null);
        }

        /// <summary>
        /// Replaces any existing active border transport object with a new one built only when the
        /// domain value is present. Each of the three date/times is copied with its `*Specified`
        /// flag only when it has a value; otherwise the flag stays false and the serializer omits
        /// the date.
        /// </summary>
        private void MapActiveBorderTransport(IIcsActiveBorderTransportMeans domainObjectActiveBorderTransportMeans, headerData icsHeaderData)
        {
            if (domainObjectActiveBorderTransportMeans == null)
            {
                return;
            }

            icsHeaderData.activeBorderTransportMeans = new headerDataActiveBorderTransportMeans();
            // Calling `ToString` on a nullable that has a value returns the text of the underlying
            // value, so mode 1 becomes "1". The `HasValue` test keeps a missing mode as null
            // rather than an empty string.
            icsHeaderData.activeBorderTransportMeans.transportMode = domainObjectActiveBorderTransportMeans.ModeOfTransport.HasValue ? domainObjectActiveBorderTransportMeans.ModeOfTransport.ToString() : null;
            icsHeaderData.activeBorderTransportMeans.identificationType = domainObjectActiveBorderTransportMeans.TypeOfIdentification.HasValue ? domainObjectActiveBorderTransportMeans.TypeOfIdentification.ToString() : null;
            icsHeaderData.activeBorderTransportMeans.identificationNumber = domainObjectActiveBorderTransportMeans.IdentificationNumber;
            icsHeaderData.activeBorderTransportMeans.typeOfTransport = domainObjectActiveBorderTransportMeans.TypeOfMeansOfTransport;
            icsHeaderData.activeBorderTransportMeans.nationality = domainObjectActiveBorderTransportMeans.Nationality;
            if (domainObjectActiveBorderTransportMeans.ActualDateAndTimeOfDepartureUtc.HasValue)
            {
                icsHeaderData.activeBorderTransportMeans.actualDepartureDateTime = domainObjectActiveBorderTransportMeans.ActualDateAndTimeOfDepartureUtc.Value;
                icsHeaderData.activeBorderTransportMeans.actualDepartureDateTimeSpecified = true;
            }

            if (domainObjectActiveBorderTransportMeans.EstimatedDateAndTimeOfArrivalUtc.HasValue)
            {
                icsHeaderData.activeBorderTransportMeans.estimatedArrivalDateTime = domainObjectActiveBorderTransportMeans.EstimatedDateAndTimeOfArrivalUtc.Value;
                icsHeaderData.activeBorderTransportMeans.estimatedArrivalDateTimeSpecified = true;
            }

            if (domainObjectActiveBorderTransportMeans.EstimatedDateAndTimeOfDepartureUtc.HasValue)
            {
                icsHeaderData.activeBorderTransportMeans.estimatedDepartureDateTime = domainObjectActiveBorderTransportMeans.EstimatedDateAndTimeOfDepartureUtc.Value;
                icsHeaderData.activeBorderTransportMeans.estimatedDepartureDateTimeSpecified = true;
            }

            // Routing countries are flattened to country strings; a null or empty list leaves the
            // property null.
            icsHeaderData.activeBorderTransportMeans.routingCountries = MapRoutingCountries(domainObjectActiveBorderTransportMeans.RoutingCountries);
        }

        /// <summary>
        /// Shared by active border transport and goods shipments; order and duplicates are kept as
        /// given.
        /// </summary>
        private List<string> MapRoutingCountries(List<IIcsRoutingCountry> routingCountries)
        {
            if (routingCountries == null || routingCountries.Count == 0)
            {
                return null;
            }
            return routingCountries?.Select(x => x.Country).ToList();
        }

        /// <summary>
        /// Like `MapConsignment`, this writes into the `declarant` and `representative` objects
        /// already on `headerData` instead of creating them. A null domain party sets both
        /// `nameAndAddress` and `contacts` to null.
        /// </summary>
        private void MapHeaderParties(IIcsDeclaration domainObject, headerData icsHeaderData)
        {
            icsHeaderData.declarant.nameAndAddress = MapParty(domainObject.Declarant);
            icsHeaderData.declarant.contacts = MapCommunication(domainObject.Declarant);

            icsHeaderData.representative.nameAndAddress = MapParty(domainObject.Representative);
            icsHeaderData.representative.contacts = MapCommunication(domainObject.Representative);
        }

        /// <summary>
        /// Copies a domain party field by field into the API party shape. The identification number
        /// goes to `eori`, and the subdivision goes to `state`. The parameter serves every party,
        /// not only the declarant.
        /// </summary>
        private ics2PartyType MapParty(IIcsParty domainObjectDeclarant)
        {
            if (domainObjectDeclarant == null)
            {
                return null;
            }

            return new ics2PartyType
            {
                eori = domainObjectDeclarant.IdentificationNumber,
                name = domainObjectDeclarant.Name,
                number = domainObjectDeclarant.Number,
                street = domainObjectDeclarant.Street,
                street2 = domainObjectDeclarant.StreetAdditionalLine,
                state = domainObjectDeclarant.SubDivision,
                city = domainObjectDeclarant.City,
                postcode = domainObjectDeclarant.PostCode,
                countrycode = domainObjectDeclarant.Country,
                poBoxAddress = domainObjectDeclarant.PoBox,
                shortcode = domainObjectDeclarant.ShortCode,
            };
        }

        /// <summary>
        /// Returns null when either the party or its communication list is null. An empty
        /// communication list still produces an empty list, unlike the other collection helpers.
        /// </summary>
        private List<contactInformation> MapCommunication(IIcsParty domainObjectDeclarant)
        {
            if (domainObjectDeclarant == null)
            {
                return null;
            }

            var communication = domainObjectDeclarant.Communication;

            if (communication == null)
            {
                return null;
            }

            // Each contact becomes a type plus an identifier string such as a phone number or
            // e-mail, in input order.
            return communication?.Select(contact => new contactInformation
            {
                typeOfContact = contact.Type,
                contactDetails = contact.Identifier
            }).ToList();
        }

        /// <summary>
        /// Copies header values that need no nesting. Transport document type, document reference
        /// and charges payment method are taken from the consignment through `?.`, so a null
        /// consignment leaves them null.
        /// </summary>
        private void MapSimpleHeaderProperties(IIcsDeclaration domainObject, headerData icsHeaderData)
        {
            icsHeaderData.referenceUcr = domainObject.UniqueConsignmentReference;
            icsHeaderData.customsOfficeOfFirstEntry = domainObject.CustomsOfficeOfFirstEntryReferenceNumber;
            icsHeaderData.specificCircumstances = domainObject.SpecificCircumstanceIndicator;
            icsHeaderData.transportDocumentType = domainObject.Consignment?.TransportDocumentType;

            icsHeaderData.transportChargesMethodOfPayment = domainObject.Consignment?.TransportChargesMethodOfPayment;
            icsHeaderData.transportDocumentReference = domainObject.Consignment?.TransportDocumentReferenceNumber;

            // The re-entry flag is emitted only when the domain value exists. Only the value 1
            // maps to true; 0, 2 or any other number maps to false.
            if (domainObject.ReEntryIndicator.HasValue)
            {
                icsHeaderData.reEntryIndicatorSpecified = true;
                icsHeaderData.reEntryIndicator = ((domainObject.ReEntryIndicator.GetValueOrDefault() == 1) ? true : false);
            }

            // Representation status 2 maps to `Item2`, and every other present value, including 3
            // but also 1 or 0, maps to `Item3`. When the value is absent,
            // `representationStatusSpecified` stays false and the serializer omits the field.
            if (domainObject.RepresentationStatus.HasValue)
            {
                icsHeaderData.representationStatusSpecified = true;
                icsHeaderData.representationStatus = domainObject.RepresentationStatus.GetValueOrDefault() == 2 ? headerDataRepresentationStatus.Item2 : headerDataRepresentationStatus.Item3;
            }
        }
    }
}
