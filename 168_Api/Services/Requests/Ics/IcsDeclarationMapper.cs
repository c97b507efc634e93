/*
 * Turns the header data of an incoming declaration request into a newly created declaration entity
 * graph, and can also copy such a mapping onto a declaration that already exists. Control enters
 * through CreateIcsDeclarationFromRequest or UpdateIcsDeclarationFromRequest. Both call
 * CreateMappedIcsDeclaration, which fills the header fields, parties, active border transport and
 * consignment. The consignment fans out to house consignments, items, packages, equipment, seals
 * and other child lists. Every entity is created through the shared domain entities provider.
 * Parties are first matched to customer accounts through the lookup service. List mappers return
 * null for null input, and house, goods item and routing country numbers are assigned by position,
 * starting at 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.Api.Common.Domain.Ics;
using CYRETIX.Sequoia.Api.Contracts.DataContracts;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Request;
using CYRETIX.Sequoia.Api.Contracts.DataContracts.Response;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using FensaFen.Persistence;
using Additional = CYRETIX.Sequoia.Api.Common.Domain.Ics.supplyChainActor;
using BorderTransportMeans = CYRETIX.Sequoia.Api.Common.Domain.Ics.borderTransportMeans;
using House = CYRETIX.Sequoia.Api.Common.Domain.Ics.houseConsignment;
using Item = CYRETIX.Sequoia.Api.Common.Domain.Ics.item;
using Package = CYRETIX.Sequoia.Api.Common.Domain.Ics.package;
using SupportingDocument = CYRETIX.Sequoia.Api.Common.Domain.Ics.supportingDocument;
using TransportEquipment = CYRETIX.Sequoia.Api.Common.Domain.Ics.transportEquipment;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ics
{
    /// <summary>
    /// Holds no per-request state; the only fields are the two injected services and a static
    /// logger, so every call builds new entities.
    /// </summary>
    internal class IcsDeclarationMapper
    {
        /// <summary>
        /// Used as the factory for every entity this mapper produces, from the declaration down to
        /// single seals.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Queried with filter strings to find customer accounts and their primary contacts while
        /// parties are mapped.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// The logger is keyed to the declaring type, which reflection takes from the static
        /// initializer that runs this line.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Constructs an IcsDeclarationMapper.
        /// </summary>
        /// <param name="domainEntitiesProvider">A domain entities provider.</param>
        /// <param name="lookupService">A lookup service.</param>
        public IcsDeclarationMapper(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // The services are stored exactly as given, with no null checks; a null here only
            // fails later, when a mapping first uses it.
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Generate a <see cref="IIcsDeclaration"/> from the generic <see cref="ics2Declaration"/>.
        /// </summary>
        /// <param name="icsDeclaration">The ICS2 ENS declaration request base.</param>
        /// <param name="localReferenceNumber">The LRN.</param>
        /// <param name="response">The response model.</param>
        internal IIcsDeclaration CreateIcsDeclarationFromRequest(ics2Declaration icsDeclaration, string localReferenceNumber, SequoiaApiResponse response)
        {
            // Only the header data of the request is read; the local reference number is passed
            // through unchanged.
            var headerData = icsDeclaration.headerData;
            return CreateMappedIcsDeclaration(localReferenceNumber, headerData);
        }

        /// <summary>
        /// Shared by the create and update paths, so any field added here also reaches updates, but
        /// only if the update method copies it across.
        /// </summary>
        private IIcsDeclaration CreateMappedIcsDeclaration(string localReferenceNumber, headerData headerData)
        {
            Logger.Debug(x => x.Message("Populating a new Ics declaration for LRN: [{0}] from request", localReferenceNumber));
            var icsDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDeclaration>();
            icsDeclaration.LocalReferenceNumber = localReferenceNumber;
            icsDeclaration.UniqueConsignmentReference = headerData.referenceUcr;
            icsDeclaration.CustomsOfficeOfFirstEntryReferenceNumber = headerData.customsOfficeOfFirstEntry;
            icsDeclaration.SpecificCircumstanceIndicator = headerData.specificCircumstances;
            // The declarant and representative objects are dereferenced directly, so both must be
            // present; MapParty itself copes with a null nameAndAddress. These two parties get no
            // type of person, so TypeOfPerson stays null on them.
            icsDeclaration.Declarant = MapParty(headerData.declarant.nameAndAddress, headerData.declarant.contacts);
            icsDeclaration.Representative = MapParty(headerData.representative.nameAndAddress, headerData.representative.contacts);
            // Optional values from the request carry a companion Specified flag; when it is false
            // the target property is not assigned at all. If set, true maps to 1 and false maps to
            // 0.
            if (headerData.reEntryIndicatorSpecified)
            {
                icsDeclaration.ReEntryIndicator = (headerData.reEntryIndicator) ? 1 : 0;
            }
            if (headerData.representationStatusSpecified)
            {
                // Only the Item2 enum value maps to 2; every other value of the enum maps to 3.
                icsDeclaration.RepresentationStatus = headerData.representationStatus == headerDataRepresentationStatus.Item2 ? 2 : 3;
            }
            // A missing active border transport section gives a null property here rather than an
            // empty entity.
            icsDeclaration.ActiveBorderTransportMeans = MapActiveBorderTransport(headerData.activeBorderTransportMeans);
            // The whole header is passed in because the consignment fields sit directly on the
            // header data.
            icsDeclaration.Consignment = MapConsignment(headerData);
            return icsDeclaration;
        }

        private IIcsDeclarationConsignment MapConsignment(headerData headerData)
        {
            var consignment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationConsignment>();
            consignment.TransportChargesMethodOfPayment = headerData.transportChargesMethodOfPayment;
            consignment.TransportDocumentReferenceNumber = headerData.transportDocumentReference;
            consignment.TransportDocumentType = headerData.transportDocumentType;
            // The consignee and consignor carry a type of person, resolved by GetPersonType, which
            // throws for an enum name it does not know. The carrier is mapped without one.
            consignment.Consignee = MapParty(headerData.consignee.nameAndAddress, headerData.consignee.contacts, GetPersonType(headerData.consignee.type, headerData.consignee.typeSpecified));
            consignment.Consignor = MapParty(headerData.consignor.nameAndAddress, headerData.consignor.contacts, GetPersonType(headerData.consignor.type, headerData.consignor.typeSpecified));
            consignment.Carrier = MapParty(headerData.carrier.nameAndAddress, headerData.carrier.contacts);
            // MapPlace returns an entity even when the place is absent, so these four properties
            // are never null.
            consignment.PlaceOfAcceptance = MapPlace(headerData.placeOfAcceptance);
            consignment.PlaceOfDelivery = MapPlace(headerData.placeOfDelivery);
            consignment.PlaceOfLoading = MapPlace(headerData.placeOfLoading);
            consignment.PlaceOfUnloading = MapPlace(headerData.placeOfUnloading);
            consignment.AdditionalSupplyChainActors = MapAdditionalSupplyChainActors(headerData.additionalSupplyChainActors);
            consignment.SupportingDocuments = MapSupportingDocuments(headerData.supportingDocuments);
            consignment.HouseConsignments = MapHouseConsignments(headerData.houseConsignments);
            return consignment;
        }

        /// <summary>
        /// Maps each house consignment to a new entity, numbering the houses by their position in
        /// the request list.
        /// </summary>
        private List<IIcsHouseConsignment> MapHouseConsignments(List<House> houseConsignments)
        {
            int houseNumber = 0;//To be incremented instance by instance due to the circumstance that the house number may not be existed
            // Select is lazy, but the immediate ToList runs it exactly once and in list order, so
            // the captured counter yields 1, 2, 3 for three houses. Enumerating the query a second
            // time would keep counting upward.
            return houseConsignments == null ? null : houseConsignments.Select(houseConsignment =>
            {
                var mappedHouseConsignment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignment>();
                // Pre-increment makes the first house number 1 rather than 0.
                mappedHouseConsignment.HouseNumber = ++houseNumber;
                mappedHouseConsignment.PlaceOfAcceptance = MapPlace(houseConsignment.placeOfAcceptance);
                mappedHouseConsignment.PlaceOfDelivery = MapPlace(houseConsignment.placeOfDelivery);
                mappedHouseConsignment.TransportChargesMethodOfPayment = houseConsignment.transportChargesMethodOfPayment;
                // Gross mass is only copied when the request flags it as present; otherwise
                // TotalGrossMass keeps whatever value the new entity starts with.
                if (houseConsignment.grossMassSpecified)
                {
                    mappedHouseConsignment.TotalGrossMass = houseConsignment.grossMass;
                }
                mappedHouseConsignment.AdditionalSupplyChainActors = MapAdditionalSupplyChainActors(houseConsignment.additionalSupplyChainActors);
                mappedHouseConsignment.SupportingDocuments = MapSupportingDocuments(houseConsignment.supportingDocuments);
                mappedHouseConsignment.AdditionalInformation = MapAdditionalInformation(houseConsignment.additionalInformation);
                // The goods shipment takes the whole house because it draws on several house
                // fields: document, UCR, buyer, seller, routing, transport means and equipment.
                mappedHouseConsignment.GoodsShipment = MapGoodsShipment(houseConsignment);
                // MapItems is called afresh for each house, so goods item numbering restarts at 1
                // within every house consignment.
                mappedHouseConsignment.Items = MapItems(houseConsignment.items);
                return mappedHouseConsignment;
            }).ToList();
        }

        private List<IIcsHouseConsignmentItem> MapItems(List<Item> houseConsignmentItems)
        {
            // Local to one call, so the numbers run 1..n within a single house's item list, for
            // example 1, 2 for a house with two items.
            var goodsItemNumber = 0;
            return houseConsignmentItems == null ? null : houseConsignmentItems.Select(houseConsignmentItem =>
               {
                   var mappedItem = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignmentItem>();
                   mappedItem.GoodsItemNumber = ++goodsItemNumber;
                   mappedItem.CommodityCode = houseConsignmentItem.commodityCode;
                   mappedItem.CusCode = houseConsignmentItem.cusCode;
                   mappedItem.DescriptionOfGoods = houseConsignmentItem.goodsDescription;
                   if (houseConsignmentItem.grossMassSpecified)
                   {
                       mappedItem.GrossMass = houseConsignmentItem.grossMass;
                   }
                   mappedItem.AdditionalInformation = MapAdditionalInformation(houseConsignmentItem.additionalInformation);
                   mappedItem.PassiveBorderTransportMeans = MapPassiveBorderTransportMeans(houseConsignmentItem.passiveBorderTransportMeans);
                   mappedItem.AdditionalSupplyChainActors = MapAdditionalSupplyChainActors(houseConsignmentItem.additionalSupplyChainActors);
                   mappedItem.SupportingDocuments = MapSupportingDocuments(houseConsignmentItem.supportingDocuments);
                   mappedItem.TransportEquipment = MapTransportEquipment(houseConsignmentItem.transportEquipment);
                   mappedItem.DangerousGoods = MapDangerousGoods(houseConsignmentItem.dangerousGoods);
                   mappedItem.Packages = MapPackages(houseConsignmentItem.packages);
                   return mappedItem;
               }).ToList();
        }

        /// <summary>
        /// Each package keeps its marks and type as given; its count arrives as a string and needs
        /// parsing.
        /// </summary>
        private List<IIcsPackage> MapPackages(List<Package> packages)
        {
            return packages == null ? null : packages.Select(pack =>
            {
                var mappedPackage = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPackage>();
                mappedPackage.ShippingMarks = pack.marks;
                int numberOfPackages;
                // The count is only set when the string parses as an integer: "12" gives 12, while
                // "12a" or an empty value leaves NumberOfPackages unassigned without raising an
                // error.
                if (!string.IsNullOrEmpty(pack.number) && int.TryParse(pack.number, out numberOfPackages))
                {
                    mappedPackage.NumberOfPackages = numberOfPackages;
                }
                mappedPackage.TypeOfPackages = pack.type;
                return mappedPackage;
            }).ToList();
        }

        /// <summary>
        /// Each string in the list becomes one dangerous goods entity holding that value as its UN
        /// number.
        /// </summary>
        private List<IIcsDangerousGoods> MapDangerousGoods(List<string> dangerousGoods)
        {
            return dangerousGoods == null ? null : dangerousGoods.Select(dangerousGood =>
            {
                var mappedDangerousGood = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsDangerousGoods>();
                mappedDangerousGood.UnNumber = dangerousGood;
                return mappedDangerousGood;
            }).ToList();
        }

        /// <summary>
        /// Builds the goods shipment from fields of the house consignment itself, as opposed to its
        /// items.
        /// </summary>
        private IIcsGoodsShipment MapGoodsShipment(House houseConsignment)
        {
            var goodsShipment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsGoodsShipment>();
            goodsShipment.TransportDocumentReferenceNumber = houseConsignment.transportDocumentReference;
            goodsShipment.TransportDocumentType = houseConsignment.transportDocumentType;
            goodsShipment.UniqueConsignmentReference = houseConsignment.referenceUcr;
            // The buyer and seller objects are dereferenced directly, so each house must include
            // both; their person type is resolved the same way as for the consignee.
            goodsShipment.Buyer = MapParty(houseConsignment.buyer.nameAndAddress, houseConsignment.buyer.contacts, GetPersonType(houseConsignment.buyer.type, houseConsignment.buyer.typeSpecified));
            goodsShipment.Seller = MapParty(houseConsignment.seller.nameAndAddress, houseConsignment.seller.contacts, GetPersonType(houseConsignment.seller.type, houseConsignment.seller.typeSpecified));
            // Routing countries get sequence numbers that start at 1 for each call.
            goodsShipment.RoutingCountries = MapRoutingCountries(houseConsignment.routingCountries);
            goodsShipment.PassiveBorderTransportMeans = MapPassiveBorderTransportMeans(houseConsignment.passiveBorderTransportMeans);
            goodsShipment.TransportEquipment = MapTransportEquipment(houseConsignment.transportEquipment);
            return goodsShipment;
        }

        /// <summary>
        /// Copies the container fields one to one and maps each container's seal strings into seal
        /// entities.
        /// </summary>
        private List<IIcsTransportEquipment> MapTransportEquipment(List<TransportEquipment> transportEquipments)
        {
            return transportEquipments == null ? null : transportEquipments.Select(transportEquipment =>
            {
                var mappedTransportEquipment = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsTransportEquipment>();
                mappedTransportEquipment.ContainerIdentificationNumber = transportEquipment.containerNumber;
                mappedTransportEquipment.ContainerPackedStatus = transportEquipment.containerPackedStatus;
                mappedTransportEquipment.ContainerSizeAndType = transportEquipment.containerSizeAndType;
                mappedTransportEquipment.ContainerSupplierType = transportEquipment.containerSupplierType;
                mappedTransportEquipment.Seals = MapSeals(transportEquipment.seals);
                return mappedTransportEquipment;
            }).ToList();
        }

        /// <summary>
        /// Each seal string becomes one seal entity with that string as its identifier; order is
        /// kept.
        /// </summary>
        private List<IIcsSeal> MapSeals(List<string> transportEquipmentSeals)
        {
            return transportEquipmentSeals == null ? null : transportEquipmentSeals.Select(transportEquipmentSeal =>
            {
                var mappedSeal = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsSeal>();
                mappedSeal.Identifier = transportEquipmentSeal;
                return mappedSeal;
            }).ToList();
        }

        /// <summary>
        /// Passive transport means are mapped per list and are used both on the goods shipment and
        /// on each item.
        /// </summary>
        private List<IIcsPassiveBorderTransportMeans> MapPassiveBorderTransportMeans(List<BorderTransportMeans> borderTransportMeans)
        {
            return borderTransportMeans == null ? null : borderTransportMeans.Select(borderTransportMean =>
            {
                var mappedTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPassiveBorderTransportMeans>();
                mappedTransportMeans.IdentificationNumber = borderTransportMean.identificationNumber;
                mappedTransportMeans.Nationality = borderTransportMean.nationalityOfTransport;
                mappedTransportMeans.TypeOfMeansOfTransport = borderTransportMean.transportType;
                int typeOfIdentitication;
                // The identification type arrives as a string; a non-numeric value leaves
                // TypeOfIdentification unassigned instead of failing the mapping.
                if (!string.IsNullOrEmpty(borderTransportMean.identificationType) && int.TryParse(borderTransportMean.identificationType, out typeOfIdentitication))
                {
                    mappedTransportMeans.TypeOfIdentification = typeOfIdentitication;
                }
                return mappedTransportMeans;
            }).ToList();
        }

        /// <summary>
        /// Resolves a party in one of two ways. If the request's short code or external id matches
        /// a customer account, the entity is built from that account and its primary contact, and
        /// the request's own name and address are ignored. Otherwise the address fields and
        /// contacts are copied from the request.
        /// </summary>
        private IIcsParty MapParty(ics2PartyType party, List<contactInformation> contacts, int? typeOfPerson = null)
        {
            var icsParty = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsParty>();
            // Starting with an empty communication list means a null party still yields an entity
            // whose Communication is an empty list, not null.
            icsParty.Communication = new List<IIcsPartyCommunication>();
            // This early return comes before TypeOfPerson is set, so a person type passed in for a
            // missing party is dropped.
            if (party == null)
                return icsParty;

            var account = LookupCustomerAccountId(party);
            if (account != null)
            {
                // The entity created above is discarded and replaced by one converted from the
                // matched account.
                icsParty = account.ConvertToIcsParty(m_DomainEntitiesProvider);
                // At most one contact is fetched: the account's primary contact, looked up by the
                // account's Id.
                var accountContact = m_LookupService.GetSingleLookup<IAccountContactLookup>("AccountId = '{0}' and IsPrimaryContact = {1}", account.Id, true);
                // An account with no primary contact gets an empty communication list.
                icsParty.Communication = accountContact != null ? accountContact.MapIcsContactDetails(m_DomainEntitiesProvider) : new List<IIcsPartyCommunication>();
            }
            else
            {
                icsParty.IdentificationNumber = party.eori;
                icsParty.Name = party.name;
                icsParty.Number = party.number;
                icsParty.Street = party.street;
                icsParty.City = party.city;
                icsParty.StreetAdditionalLine = party.street2;
                icsParty.SubDivision = party.state;
                icsParty.PoBox = party.poBoxAddress;
                icsParty.PostCode = party.postcode;
                icsParty.ShortCode = party.shortcode;
                icsParty.Country = party.countrycode;
                // Here null contacts give a null Communication, overwriting the empty list
                // assigned at the start.
                icsParty.Communication = MapCommunication(contacts);
            }
            // Applied in both branches, so an account-derived party still gets the person type the
            // caller resolved.
            icsParty.TypeOfPerson = typeOfPerson;
            return icsParty;
        }

        private List<IIcsPartyCommunication> MapCommunication(List<contactInformation> contacts)
        {
            return contacts == null ? null : contacts.Select(contact =>
            {
                var communication = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPartyCommunication>();
                communication.Type = contact.typeOfContact;
                communication.Identifier = contact.contactDetails;
                return communication;
            }).ToList();
        }

        /// <summary>
        /// Copies each code and text pair into a new entity, keeping list order; null input gives
        /// null.
        /// </summary>
        private List<IIcsAdditionalInformation> MapAdditionalInformation(List<additionalInformation> additionalConsignmentInformation)
        {
            if (additionalConsignmentInformation == null)
                return null;

            return additionalConsignmentInformation.Select(additionalInformation =>
            {
                var icsAdditionalInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalInformation>();
                icsAdditionalInformation.Code = additionalInformation.code;
                icsAdditionalInformation.Text = additionalInformation.text;
                return icsAdditionalInformation;
            }).ToList();
        }

        /// <summary>
        /// Each supporting document keeps its reference and type as given.
        /// </summary>
        private List<IIcsSupportingDocument> MapSupportingDocuments(List<SupportingDocument> supportingDocuments)
        {
            return supportingDocuments == null ? null : supportingDocuments.Select(supportingDocument =>
            {
                var mappedSupportingDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsSupportingDocument>();
                mappedSupportingDocument.ReferenceNumber = supportingDocument.reference;
                mappedSupportingDocument.Type = supportingDocument.type;
                return mappedSupportingDocument;
            }).ToList();
        }

        /// <summary>
        /// Each actor keeps its identification number and role as given, with no account lookup,
        /// unlike the main parties.
        /// </summary>
        private List<IIcsAdditionalSupplyChainActor> MapAdditionalSupplyChainActors(List<Additional> additionalSupplyChainActors)
        {
            return additionalSupplyChainActors == null ? null : additionalSupplyChainActors.Select(additionalSupplyChainActor =>
            {
                var mappedAdditionalSupplyChainActor = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalSupplyChainActor>();
                mappedAdditionalSupplyChainActor.IdentificationNumber = additionalSupplyChainActor.identificationNumber;
                mappedAdditionalSupplyChainActor.Role = additionalSupplyChainActor.role;
                return mappedAdditionalSupplyChainActor;
            }).ToList();
        }

        /// <summary>
        /// The place's Item holds either a plain string, stored as the UN/LOCODE, or a location
        /// description object carrying a location and a country code.
        /// </summary>
        private IIcsPlace MapPlace(placeDetail headerPlaceData)
        {
            var mappedPlaceData = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsPlace>();
            // The as-string cast turns any non-string Item, including a null place or a null Item,
            // into the null case; only a real string, even an empty one, reaches default.
            switch (headerPlaceData?.Item as string)
            {
                case null:
                    {
                        // In the null case only a location description is mapped; for a null place
                        // or any other type the entity is returned with nothing set.
                        if (headerPlaceData?.Item is placeDetailLocationDescription)
                        {
                            var location = (placeDetailLocationDescription)headerPlaceData.Item;
                            mappedPlaceData.Location = location.location;
                            mappedPlaceData.Country = location.countryCode;
                        }

                        break;
                    }
                default:
                    {
                        // The default case is reached only when Item is a string, so this cast
                        // cannot fail.
                        mappedPlaceData.UnLocode = (string)headerPlaceData.Item;
                        break;
                    }
            }
            return mappedPlaceData;
        }

        /// <summary>
        /// Maps the optional active border transport means; absent input gives null rather than an
        /// empty entity.
        /// </summary>
        private IIcsActiveBorderTransportMeans MapActiveBorderTransport(headerDataActiveBorderTransportMeans headerDataActiveBorderTransportMeans)
        {
            if (headerDataActiveBorderTransportMeans == null)
                return null;

            var mappedActiveBorderTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsActiveBorderTransportMeans>();
            mappedActiveBorderTransportMeans.IdentificationNumber = headerDataActiveBorderTransportMeans.identificationNumber;
            int typeOfIdentitication;
            // The identification type is a string in the request and is set only when it parses as
            // an integer.
            if (!string.IsNullOrEmpty(headerDataActiveBorderTransportMeans.identificationType) && int.TryParse(headerDataActiveBorderTransportMeans.identificationType, out typeOfIdentitication))
            {
                mappedActiveBorderTransportMeans.TypeOfIdentification = typeOfIdentitication;
            }
            // Each of the three timestamps is copied only when its Specified flag is set; the
            // value is assigned as received, with no conversion in this method.
            if (headerDataActiveBorderTransportMeans.actualDepartureDateTimeSpecified)
            {
                mappedActiveBorderTransportMeans.ActualDateAndTimeOfDepartureUtc = headerDataActiveBorderTransportMeans.actualDepartureDateTime;
            }
            if (headerDataActiveBorderTransportMeans.estimatedArrivalDateTimeSpecified)
            {
                mappedActiveBorderTransportMeans.EstimatedDateAndTimeOfArrivalUtc = headerDataActiveBorderTransportMeans.estimatedArrivalDateTime;
            }
            if (headerDataActiveBorderTransportMeans.estimatedDepartureDateTimeSpecified)
            {
                mappedActiveBorderTransportMeans.EstimatedDateAndTimeOfDepartureUtc = headerDataActiveBorderTransportMeans.estimatedDepartureDateTime;
            }
            int modeOfTransport;
            // The transport mode is parsed the same way: "4" gives 4, while a non-numeric value
            // leaves ModeOfTransport unassigned.
            if (!string.IsNullOrEmpty(headerDataActiveBorderTransportMeans.transportMode) && int.TryParse(headerDataActiveBorderTransportMeans.transportMode, out modeOfTransport))
            {
                mappedActiveBorderTransportMeans.ModeOfTransport = modeOfTransport;
            }
            mappedActiveBorderTransportMeans.Nationality = headerDataActiveBorderTransportMeans.nationality;
            mappedActiveBorderTransportMeans.TypeOfMeansOfTransport = headerDataActiveBorderTransportMeans.typeOfTransport;
            mappedActiveBorderTransportMeans.RoutingCountries = MapRoutingCountries(headerDataActiveBorderTransportMeans.routingCountries);
            return mappedActiveBorderTransportMeans;
        }

        /// <summary>
        /// Numbers routing countries in list order, so ["AA", "BB"] gives sequence numbers 1 and 2
        /// with those country codes.
        /// </summary>
        private List<IIcsRoutingCountry> MapRoutingCountries(IList<string> routingCountries)
        {
            int sequenceNumber = 0;//To be incremented instance by instance due to the circumstance that the sequence number may not be existed
            return routingCountries == null ? null : routingCountries.Select(countryCode =>
            {
                var mappedRoutingCountry = m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsRoutingCountry>();
                mappedRoutingCountry.SequenceNumber = ++sequenceNumber;
                mappedRoutingCountry.Country = countryCode;
                return mappedRoutingCountry;
            }).ToList();
        }

        /// <summary>
        /// Accepts any enum and matches on its member name. When the value is not flagged as
        /// specified the result is null. Item1, Item2 and Item3 map to 1, 2 and 3. Any other name
        /// throws ArgumentOutOfRangeException, which aborts the whole declaration mapping.
        /// </summary>
        private int? GetPersonType(Enum type, bool typeSpecified)
        {
            if (!typeSpecified)
                return null;

            switch (type.ToString())
            {
                case "Item1":
                    return 1;
                case "Item2":
                    return 2;
                case "Item3":
                    return 3;
                default:
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }
        /// <summary>
        /// Tries the short code first and only falls back to the external id when that gives no
        /// account. For example, a short code with no match plus an external id leads to a second
        /// query. With neither value, no query runs and the result is null.
        /// </summary>
        private IAccountLookup LookupCustomerAccountId(ics2PartyType party)
        {
            IAccountLookup account = null;
            if (!string.IsNullOrEmpty(party.shortcode))
            {
                // The value is escaped with QuoteLiteral because it is placed inside single quotes
                // in the filter string.
                account = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", QuoteLiteral(party.shortcode));
            }

            if (account == null && !string.IsNullOrEmpty(party.externalId))
            {
                account = m_LookupService.GetSingleLookup<IAccountLookup>("ExternalId = '{0}'", QuoteLiteral(party.externalId));
            }
            return account;
        }

        /// <summary>
        /// Doubles every single quote so the value stays inside its quoted filter literal: ab'c
        /// becomes ab''c. A null value stays null.
        /// </summary>
        private static string QuoteLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Update the existing <see cref="IIcsDeclaration"/> via the generic <see cref="ensDeclarationUpdate"/>.
        /// </summary>
        /// <param name="icsDeclarationUpdate">The ICS2 ENS declaration update request base.</param>
        /// <param name="existingDeclaration">The existing declaration.</param>
        /// <returns>The updated declaration.</returns>
        public IIcsDeclaration UpdateIcsDeclarationFromRequest(ensDeclarationUpdate icsDeclarationUpdate, IIcsDeclaration existingDeclaration)
        {
            // An update builds a complete new entity graph from the update's declaration, reusing
            // the existing LRN so both carry the same reference.
            Logger.Debug(x => x.Message("Creating new ICS2 ENS declaration with LRN: [{0}] with new declaration.", existingDeclaration.LocalReferenceNumber));
            var updatedIcsDeclaration = CreateMappedIcsDeclaration(existingDeclaration.LocalReferenceNumber, icsDeclarationUpdate.declaration);
            Logger.Debug(x => x.Message("Mapping the new ICS2 ENS declaration data to existing declaration with LRN: [{0}].", existingDeclaration.LocalReferenceNumber));
            // Top-level values are copied one by one, and the consignment, parties and transport
            // means are replaced by the newly built entities rather than merged. The existing
            // LocalReferenceNumber and any property not listed here are left untouched.
            // Unspecified indicators take whatever the new entity holds.
            existingDeclaration.UniqueConsignmentReference = updatedIcsDeclaration.UniqueConsignmentReference;
            existingDeclaration.ActiveBorderTransportMeans = updatedIcsDeclaration.ActiveBorderTransportMeans;
            existingDeclaration.Consignment = updatedIcsDeclaration.Consignment;
            existingDeclaration.Declarant = updatedIcsDeclaration.Declarant;
            existingDeclaration.Representative = updatedIcsDeclaration.Representative;
            existingDeclaration.CustomsOfficeOfFirstEntryReferenceNumber = updatedIcsDeclaration.CustomsOfficeOfFirstEntryReferenceNumber;
            existingDeclaration.SpecificCircumstanceIndicator = updatedIcsDeclaration.SpecificCircumstanceIndicator;
            existingDeclaration.ReEntryIndicator = updatedIcsDeclaration.ReEntryIndicator;
            existingDeclaration.RepresentationStatus = updatedIcsDeclaration.RepresentationStatus;
            // The same instance that was passed in is returned, now carrying the new values.
            return existingDeclaration;
        }
    }
}
