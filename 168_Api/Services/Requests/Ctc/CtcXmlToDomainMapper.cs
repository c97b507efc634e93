/*
 * Turns a deserialized transit declaration payload (nctsDeclaration) into the domain's CTC
 * entities. MapCtcMovement builds a summary movement, and MapCtcDeclaration builds the full
 * declaration tree through a chain of private Map helpers. Every entity comes from the injected
 * entities provider. Each repeating payload list is projected into entities numbered 1..n in list
 * order; a null list gives null and an empty list gives an empty list. Parties, carrier,
 * representative and goods-location operators that carry a CRM account identifier are resolved
 * through the lookup service, and a matched account's data replaces the payload's own values.
 * Small helpers turn optional payload values into nullable ones, either through their paired
 * "Specified" flags or by parsing strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Api.Common.Domain.Ctc;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using ICtcSeal = CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcSeal;
using ICtcGoodsReference = CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcGoodsReference;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Api.Services.Requests.Ctc
{
    /// <summary>
    /// Holds no per-call state beyond the two injected services. Every sequence counter is a local,
    /// so one instance can map many payloads one after another without numbers carrying over
    /// between calls.
    /// </summary>
    public class CtcXmlToDomainMapper
    {
        /// <summary>
        /// Source of every entity this class returns. No Map method constructs an entity directly;
        /// each one calls CreateSequoiaEntity&lt;T&gt; for the interface it needs.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Used only by LookupCustomerAccountFromCrm, which resolves CRM account identifiers into
        /// account lookups.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Static and shared by all instances. GetCurrentMethod runs inside the static initializer,
        /// so DeclaringType is this class and the logger is named after it.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Stores both services without null checks. A null provider fails on the first Map call. A
        /// null lookup service fails only when a payload actually carries a CRM identifier.
        /// </summary>
        public CtcXmlToDomainMapper(IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Builds a light movement record that holds parties, places and transport identity, not
        /// the full declaration tree. Its movement type is always Declaration, whatever the payload
        /// contains.
        /// </summary>
        public ICtcMovement MapCtcMovement(nctsDeclaration payload)
        {
            var movement = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovement>();
            movement.MovementType = CtcMovementType.Declaration;
            movement.TraderReference = payload.traderReference;

            // Falls back to the trader reference when the LRN is null or empty. For example,
            // localReferenceNumber "" and traderReference "TR1" give "TR1"; if both are null, the
            // result is null.
            movement.LocalReferenceNumber =
                !string.IsNullOrEmpty(payload.localReferenceNumber)
                ? payload.localReferenceNumber
                : payload.traderReference;

            // Parties are mapped before the consignment null check. The ?. operator passes null
            // for a missing consignment, and MapParty then returns null, so the consignee and
            // consignor come out null rather than throwing.
            movement.Customer = MapParty(payload.movementCustomer);
            movement.Consignee = MapParty(payload.consignment?.consignee);
            movement.Consignor = MapParty(payload.consignment?.consignor);

            // TransportDateTime is assigned only when the flag is set; otherwise the property
            // keeps whatever value the created entity holds.
            if (payload.transportDateSpecified)
                movement.TransportDateTime = payload.transportDate;
            
            // Without a consignment, the loading places, transport identity and external
            // references are all skipped. This includes the external references, even though they
            // sit on the payload root rather than on the consignment.
            if (payload.consignment == null)
                return movement;

            // The property is assigned only for a non-null place, so a missing place leaves it
            // untouched instead of writing null. The declaration path, by contrast, writes null.
            if (payload.consignment.placeOfLoading != null)
                movement.PlaceOfLoading = MapLoadingPlace(payload.consignment.placeOfLoading);

            if (payload.consignment.placeOfUnLoading != null)
                movement.PlaceOfUnLoading = MapLoadingPlace(payload.consignment.placeOfUnLoading);

            // Only the first departure transport entry feeds the movement, and any further entries
            // are ignored here. An empty or null list yields null, and then the three transport
            // fields are left unset.
            var transportDetail = payload.consignment.departureTransportDetails?.FirstOrDefault();

            if (transportDetail != null)
            {
                // The raw type string is copied as it stands; MapDepartureTransportMeans parses
                // the same field to an int for the declaration.
                movement.TransportType = transportDetail.type;
                movement.TransportCountry = transportDetail.nationality;
                movement.TransportIdentity = transportDetail.identificationNumber;
            }

            // A null payload list leaves ExternalReferences null. Unlike most other lists in this
            // class, external references get no sequence numbers.
            movement.ExternalReferences =
                payload.externalReferences?.Select(x =>
                    {
                        var externalReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcMovementExternalReference>();
                        externalReference.Code = x.code;
                        externalReference.Reference = x.reference;
                        return externalReference;
                    }
                ).ToList();

            return movement;
        }

        /// <summary>
        /// Builds the full declaration. Its steps must run in order: the UCR fallback below reads
        /// the consignment that MapConsignment has just produced.
        /// </summary>
        public ICtcDeclaration MapCtcDeclaration(nctsDeclaration payload)
        {
            var declaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaration>();
            declaration.TraderReference = payload.traderReference;

            declaration.LocalReferenceNumber =
                !string.IsNullOrEmpty(payload.localReferenceNumber)
                ? payload.localReferenceNumber
                : payload.traderReference;

            // Codes and office references are copied verbatim without validation; only the fields
            // passed through Safe* helpers are converted.
            declaration.DeclarationType = payload.declarationType;
            declaration.DeclarationTypeAdditional = payload.additionalDeclarationType;
            declaration.DepartureCustomsOffice = payload.officeOfDeparture;
            declaration.DestinationCustomsOffice = payload.officeOfDestination;
            // MapTirHolder always returns an entity, so TirHolder is never null. Representative is
            // null when the payload has none.
            declaration.TirHolder = MapTirHolder(payload);
            declaration.Representative = MapRepresentative(payload);
            declaration.CarnetNumber = payload.tirCarnet;
            // The security indicator arrives as a string. A non-numeric or empty value becomes
            // null rather than failing.
            declaration.SecurityIndicator = SafeParseInt(payload.security);
            declaration.SpecificCircumstances = payload.specificCircumstances;
            // For example, reducedDatasetSpecified true with reducedDataset false gives 0, true
            // with true gives 1, and a false flag gives null whatever the value is.
            declaration.ReducedDatasetIndicator = SafeParseBooleanToIntegar(payload.reducedDatasetSpecified, payload.reducedDataset);
            declaration.BindingItinerary = SafeParseBooleanToIntegar(payload.bindingItinerarySpecified, payload.bindingItinerary);
            // Unspecified dates become null instead of DateTime.MinValue.
            declaration.PresentationOfGoodsUtc = SafeMapDateTime(payload.presentationDateTimeSpecified, payload.presentationDateTime);
            declaration.LimitDateUtc = SafeMapDateTime(payload.limitDateSpecified, payload.limitDate);
            // Each call returns null for a null payload list, so absent sections stay null on the
            // declaration rather than becoming empty lists.
            declaration.Authorisations = MapAuthorsations(payload.authorisations);
            declaration.DeclaredTransitOffices = MapTransitOffices(payload.officesOfTransit);
            declaration.DeclaredExitTransitOffices = MapExitTransitOffices(payload.officesOfExitForTransit);
            declaration.Guarantees = MapGuarantees(payload.guarantees);
            declaration.Consignment = MapConsignment(payload.consignment);

            // MapConsignment set the UCR from consignment.traderReference. When that is null or
            // empty, the declaration-level trader reference is used instead; for example, a
            // consignment reference of null with a payload reference "TR9" gives UCR "TR9". With
            // no consignment, nothing is set.
            if (declaration.Consignment != null && string.IsNullOrEmpty(declaration.Consignment.UniversalConsignmentReference))
                declaration.Consignment.UniversalConsignmentReference = payload.traderReference;

            // House consignments are read from the payload consignment but stored on the
            // declaration itself, not inside Consignment. A missing consignment gives null.
            declaration.HouseConsignments = MapHouseConsignments(payload.consignment?.houseConsignments);

            return declaration;
        }

        /// <summary>
        /// Numbers the houses 1..n and threads one goods item counter through every house by ref,
        /// so each item gets both a per-house number and a declaration-wide number.
        /// </summary>
        private List<ICtcHouseConsignment> MapHouseConsignments(List<houseConsignment> payloadHouseConsignments)
        {
            // Lives outside the loop on purpose: it carries the declaration-wide goods item number
            // from one house to the next instead of restarting at zero.
            var goodsItemNumber = 0;

            if (payloadHouseConsignments == null)
                return null;

            var houseConsignments = new List<ICtcHouseConsignment>();

            var houseConsignmentSequenceNumber = 0;

            foreach (var payloadHouseConsignment in payloadHouseConsignments)
            {
                var house = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignment>();
                // The pre-increment makes numbering start at 1 for the first house.
                house.SequenceNumber = ++houseConsignmentSequenceNumber;
                house.DispatchCountry = payloadHouseConsignment.dispatchCountry;
                house.DestinationCountry = payloadHouseConsignment.destinationCountry;
                house.TraderReferenceUcr = payloadHouseConsignment.referenceNumber;

                // GrossMass is assigned only when specified, so an unspecified mass leaves the
                // property untouched. Items, by contrast, go through SafeMapDecimal and get an
                // explicit null.
                if (payloadHouseConsignment.grossMassSpecified)
                    house.GrossMass = payloadHouseConsignment.grossMass;

                house.Consignor = MapParty(payloadHouseConsignment.consignor);
                house.Consignee = MapParty(payloadHouseConsignment.consignee);
                house.AdditionalSupplyChainActors = MapSupplyChainActors(payloadHouseConsignment.supplyChainActors);
                house.DepartureTransportationMeans = MapDepartureTransportMeans(payloadHouseConsignment.departureTransportDetails);
                house.PreviousDocuments = MapPreviousDocuments(payloadHouseConsignment.previousDocuments);
                house.SupportingDocuments = MapSupportingDocuments(payloadHouseConsignment.supportingDocuments);
                house.TransportDocuments = MapTransportDocuments(payloadHouseConsignment.transportDocuments);
                house.AdditionalReferences = MapAdditionalReferences(payloadHouseConsignment.additionalReferences);
                house.AdditionalInformation = MapAdditionalInformation(payloadHouseConsignment.additionalInformation);
                house.TransportChargesMethodOfPayment = payloadHouseConsignment.transportChargesMethodOfPayment;
                // Afterwards goodsItemNumber holds the last declaration number used. For example,
                // house 1 with two items gets declaration numbers 1 and 2; house 2 with three
                // items gets 3, 4 and 5, while its per-house GoodsItemNumber runs 1, 2, 3. A house
                // with a null item list leaves the counter unchanged.
                house.Items = MapItems(payloadHouseConsignment.items, ref goodsItemNumber);

                houseConsignments.Add(house);
            }

            return houseConsignments;
        }

        /// <summary>
        /// Gives each item two numbers: GoodsItemNumber restarts at 1 within this house, while
        /// DeclarationGoodsItemNumber advances the shared counter owned by MapHouseConsignments.
        /// </summary>
        private List<ICtcHouseConsignmentItem> MapItems(List<houseConsignmentItem> payloadItems, ref int goodsItemNumber)
        {
            // Returns before touching the counter, so the next house continues from the same
            // declaration number.
            if (payloadItems == null)
                return null;

            var items = new List<ICtcHouseConsignmentItem>();

            var itemSequenceNumber = 0;

            foreach (var payloadItem in payloadItems)
            {
                var item = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignmentItem>();
                item.GoodsItemNumber = ++itemSequenceNumber;
                item.DeclarationGoodsItemNumber = ++goodsItemNumber;
                // The item's Type is taken from the payload item's declarationType field.
                item.Type = payloadItem.declarationType;
                item.DispatchCountry = payloadItem.dispatchCountry;
                item.DestinationCountry = payloadItem.destinationCountry;
                item.TraderReferenceUcr = payloadItem.traderReference;
                item.AdditionalSupplyChainActors = MapSupplyChainActors(payloadItem.supplyChainActors);
                item.GoodsDescription = payloadItem.goodsDescription;
                item.CusCode = payloadItem.cusCode;
                item.CommodityCode = payloadItem.commodityCode;
                item.DangerousGoods = MapDangerousGoods(payloadItem.dangerousGoods);
                // Each mass or quantity becomes null when its Specified flag is false, so an
                // absent value is not mistaken for zero.
                item.GrossMass = SafeMapDecimal(payloadItem.grossMassSpecified, payloadItem.grossMass);
                item.NetMass = SafeMapDecimal(payloadItem.netMassSpecified, payloadItem.netMass);
                item.SupplementaryUnits = SafeMapDecimal(payloadItem.supplementaryUnitsSpecified, payloadItem.supplementaryUnits);
                item.PackagesAndMarks = MapPackagesAndMarks(payloadItem.packages);
                // Item-level previous documents use their own mapper, which also carries goods
                // item number, packages and quantity; the consignment-level mapper does not.
                item.PreviousDocuments = MapItemPreviousDocuments(payloadItem.previousDocuments);
                item.SupportingDocuments = MapSupportingDocuments(payloadItem.supportingDocuments);
                item.AdditionalReferences = MapAdditionalReferences(payloadItem.additionalReferences);
                item.AdditionalInformation = MapAdditionalInformation(payloadItem.additionalInformation);

                items.Add(item);
            }
            return items;
        }

        /// <summary>
        /// Maps item-level previous documents, numbered 1..n, including the package and quantity
        /// details that the consignment-level version omits.
        /// </summary>
        private List<ICtcHouseItemPreviousDocument> MapItemPreviousDocuments(List<itemPreviousDocument> payloadItemPreviousDocuments)
        {
            if (payloadItemPreviousDocuments == null)
                return null;

            // The lambda captures the counter. ToList runs the projection exactly once, in list
            // order, so the sequence numbers come out 1..n matching the payload order.
            var sequenceNumber = 0;
            return payloadItemPreviousDocuments.Select(
                payloadItemPreviousDocument =>
                {
                var itemPreviousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcHouseItemPreviousDocument>();
                itemPreviousDocument.SequenceNumber = ++sequenceNumber;
                itemPreviousDocument.Type = payloadItemPreviousDocument.type;
                itemPreviousDocument.ReferenceNumber = payloadItemPreviousDocument.reference;
                itemPreviousDocument.ComplementOfInformation = payloadItemPreviousDocument.complementOfInformation;
                // Goods item number and package count arrive as strings. Empty or unparsable
                // values become null instead of throwing.
                itemPreviousDocument.GoodsItemNumber = SafeParseInt(payloadItemPreviousDocument.goodsItemNumber);
                itemPreviousDocument.MeasurementUnitAndQualifier = payloadItemPreviousDocument.measurementUnitAndQualifier;
                itemPreviousDocument.NumberOfPackages = SafeParseInt(payloadItemPreviousDocument.numberOfPackages);
                itemPreviousDocument.TypeOfPackages = payloadItemPreviousDocument.typeOfPackages;

                    // Quantity is assigned only when its flag is set; otherwise it keeps the
                    // entity's initial value.
                    if (payloadItemPreviousDocument.quantitySpecified)
                        itemPreviousDocument.Quantity = payloadItemPreviousDocument.quantity;

                return itemPreviousDocument;
            }).ToList();
        }

        /// <summary>
        /// Maps packages to packaging entities numbered in payload order.
        /// </summary>
        private List<ICtcPackaging> MapPackagesAndMarks(List<package> payloadItemPackages)
        {
            if (payloadItemPackages == null)
                return null;
            var sequenceNumber = 0;
            return payloadItemPackages.Select(
                payloadPackage =>
                {
                    var packAndMarks = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcPackaging>();
                    packAndMarks.SequenceNumber = ++sequenceNumber;
                    packAndMarks.Type = payloadPackage.type;
                    // The package count is a string; for example "5" gives 5, while "five" or an
                    // empty string gives null.
                    packAndMarks.NumberOfPackages = SafeParseInt(payloadPackage.number);
                    packAndMarks.ShippingMarks = payloadPackage.marks;
                    return packAndMarks;
                }
                ).ToList();
        }

        /// <summary>
        /// Each UN number string becomes one dangerous goods entity. The string is stored as it
        /// stands and is not checked.
        /// </summary>
        private List<ICtcDangerousGoods> MapDangerousGoods(IList<string> payloadItemDangerousGoods)
        {
            if (payloadItemDangerousGoods == null)
                return null;

            var sequenceNumber = 0;

            return payloadItemDangerousGoods.Select(
                unNumber =>
                {
                    var dangerousGood = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDangerousGoods>();
                    dangerousGood.SequenceNumber = ++sequenceNumber;
                    dangerousGood.UNNumber = unNumber;
                    return dangerousGood;
                }
            ).ToList();
        }

        /// <summary>
        /// Maps the master consignment. A null payload gives null, which also turns off the UCR
        /// fallback in MapCtcDeclaration.
        /// </summary>
        private ICtcConsignment MapConsignment(consignment payloadConsignment)
        {
            if (payloadConsignment == null)
                return null;

            var consignment = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcConsignment>();
            consignment.DispatchCountry = payloadConsignment.dispatchCountry;
            consignment.DestinationCountry = payloadConsignment.destinationCountry;
            // Both transport modes arrive as strings and are parsed to int?; non-numeric text
            // becomes null.
            consignment.InlandTransportMode = SafeParseInt(payloadConsignment.inlandModeOfTransport);
            consignment.BorderTransportMode = SafeParseInt(payloadConsignment.borderTransportMode);
            consignment.GrossMass = SafeMapDecimal(payloadConsignment.grossMassSpecified, payloadConsignment.grossMass);
            // This initial UCR may be replaced by the declaration-level trader reference when it
            // is null or empty.
            consignment.UniversalConsignmentReference = payloadConsignment.traderReference;

            // The carrier's EORI is taken from the payload first and can be overridden below by a
            // matched CRM account.
            if (payloadConsignment.carrier != null)
            {
                consignment.CarrierIdentificationNumber = payloadConsignment.carrier.eori;

                consignment.CarrierContact = MapPartyContact(payloadConsignment.carrier.carrierContactDetails);

                // When no account matches, or no identifier is given, only the payload EORI and
                // contact remain; short code and account id are left unset.
                var account = LookupCustomerAccountFromCrm(payloadConsignment.carrier.crmAccountIdentifier);

                if (account != null)
                {
                    consignment.CarrierShortCode = account.ShortCode;
                    consignment.CarrierAccountId = account.Id;

                    // The CRM EORI wins only when it is non-empty. For example, an account whose
                    // Eori is "" keeps the payload's eori.
                    if(!string.IsNullOrEmpty(account.Eori))
                        consignment.CarrierIdentificationNumber = account.Eori;
                }
            }

            consignment.Consignor = MapParty(payloadConsignment.consignor);
            consignment.Consignee = MapParty(payloadConsignment.consignee);
            consignment.AdditionalSupplyChainActors = MapSupplyChainActors(payloadConsignment.supplyChainActors);
            consignment.TransportEquipment = MapTransportEquipment(payloadConsignment.containersAndSeals);
            consignment.GoodsLocation = MapGoodsLocation(payloadConsignment.goodsLocation);
            consignment.DepartureTransportationMeans = MapDepartureTransportMeans(payloadConsignment.departureTransportDetails);
            consignment.RoutingCountries = MapRoutingCountries(payloadConsignment.routingCountries);
            consignment.MeansOfTransportAtBorder = MapBorderTransportMeans(payloadConsignment.activeBorderTransportMeans);
            // MapLoadingPlace handles null itself, so absent places write null here, unlike the
            // guarded assignments in MapCtcMovement.
            consignment.PlaceOfLoading = MapLoadingPlace(payloadConsignment.placeOfLoading);
            consignment.PlaceOfUnloading = MapLoadingPlace(payloadConsignment.placeOfUnLoading);
            consignment.PreviousDocuments = MapPreviousDocuments(payloadConsignment.previousDocuments);
            consignment.SupportingDocuments = MapSupportingDocuments(payloadConsignment.supportingDocuments);
            consignment.TransportDocuments = MapTransportDocuments(payloadConsignment.transportDocuments);
            consignment.AdditionalReferences = MapAdditionalReferences(payloadConsignment.additionalReferences);
            consignment.AdditionalInformation = MapAdditionalInformation(payloadConsignment.additionalInformation);
            consignment.TransportChargesMethodOfPayment = payloadConsignment.transportChargesMethodOfPayment;
            return consignment;
        }

        /// <summary>
        /// Maps free-text additional information (code plus text), numbered in payload order.
        /// </summary>
        private List<ICtcAdditionalInformation> MapAdditionalInformation(List<additionalInformation> payloadAdditionalInformationList)
        {
            if (payloadAdditionalInformationList == null)
                return null;

            var sequenceNumber = 0;
            return payloadAdditionalInformationList.Select(
                payloadAdditionalInformation =>
                {
                    var icoAdditionalInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcAdditionalInformation>();
                    icoAdditionalInformation.SequenceNumber = ++sequenceNumber;
                    icoAdditionalInformation.Code = payloadAdditionalInformation.code;
                    icoAdditionalInformation.Text = payloadAdditionalInformation.text;
                    return icoAdditionalInformation;
                }
                ).ToList();
        }
        
        /// <summary>
        /// Additional references map to ICtcDocument, the same type used for transport documents.
        /// The two are told apart only by the property that holds them.
        /// </summary>
        private List<ICtcDocument> MapAdditionalReferences(List<additionalReference> payloadAdditionalReferences)
        {
            if (payloadAdditionalReferences == null)
                return null;

            var sequenceNumber = 0;
            return payloadAdditionalReferences.Select(
                payloadAdditionalReference =>
                {
                    var reference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDocument>();
                    reference.SequenceNumber = ++sequenceNumber;
                    reference.Type = payloadAdditionalReference.type;
                    reference.ReferenceNumber = payloadAdditionalReference.reference;
                    return reference;
                }
                ).ToList();
        }

        /// <summary>
        /// Maps transport documents with type and reference only, numbered in payload order.
        /// </summary>
        private List<ICtcDocument> MapTransportDocuments(List<transportDocument> payloadTransportDocuments)
        {
            if (payloadTransportDocuments == null)
                return null;
            
            var sequenceNumber = 0;
            return payloadTransportDocuments.Select(
                payloadTransportDocument =>
                {
                    var document = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDocument>();
                    document.SequenceNumber = ++sequenceNumber;
                    document.Type = payloadTransportDocument.type;
                    document.ReferenceNumber = payloadTransportDocument.reference;
                    return document;
                }
                ).ToList();
        }

        /// <summary>
        /// Maps supporting documents. The line item number is parsed from a string and becomes null
        /// when it is not numeric.
        /// </summary>
        private List<ICtcSupportingDocument> MapSupportingDocuments(List<supportingDocument> payloadSupportingDocuments)
        {
            if (payloadSupportingDocuments == null)
                return null;

            var sequenceNumber = 0;
            return payloadSupportingDocuments.Select(
                payloadSupportingDocument =>
                {
                    var icoDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSupportingDocument>();
                    icoDocument.SequenceNumber = ++sequenceNumber;
                    icoDocument.Type = payloadSupportingDocument.type;
                    icoDocument.ReferenceNumber = payloadSupportingDocument.reference;
                    icoDocument.DocumentLineItemNumber = SafeParseInt(payloadSupportingDocument.documentLineItemNumber);
                    icoDocument.ComplementOfInformation = payloadSupportingDocument.complementOfInformation;
                    return icoDocument;
                }
                ).ToList();
        }

        /// <summary>
        /// Consignment- and house-level previous documents carry only type, reference and
        /// complement of information, unlike the item-level version.
        /// </summary>
        private List<ICtcPreviousDocument> MapPreviousDocuments(List<previousDocument> payloadPreviousDocuments)
        {
            if (payloadPreviousDocuments == null)
                return null;

            var sequenceNumber = 0;

            return payloadPreviousDocuments.Select(
                payloadPreviousDocument =>
                {
                    var previousDocument = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcPreviousDocument>();
                    previousDocument.SequenceNumber = ++sequenceNumber;
                    previousDocument.Type = payloadPreviousDocument.type;
                    previousDocument.ReferenceNumber = payloadPreviousDocument.reference;
                    previousDocument.ComplementOfInformation = payloadPreviousDocument.complementOfInformation;
                    return previousDocument;
                }
                ).ToList();
        }

        /// <summary>
        /// Maps active border transport means. Each entry's transport means and customs office are
        /// optional sub-objects.
        /// </summary>
        private List<ICtcBorderTransportMeans> MapBorderTransportMeans(List<consignmentBorderTransportMeans> payloadActiveBorderTransportMeans)
        {
            if (payloadActiveBorderTransportMeans == null)
                return null;

            var sequenceNumber = 0;

            return payloadActiveBorderTransportMeans.Select(
                payloadBorderTransportMeans =>
                {
                    var borderTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcBorderTransportMeans>();
                    borderTransportMeans.SequenceNumber = ++sequenceNumber;
                    // When transportMeans is null, all three identity fields become null;
                    // SafeParseInt(null) returns null.
                    borderTransportMeans.IdentificationType = SafeParseInt(payloadBorderTransportMeans.transportMeans?.type);
                    borderTransportMeans.IdentificationNumber = payloadBorderTransportMeans.transportMeans?.identificationNumber;
                    borderTransportMeans.Nationality = payloadBorderTransportMeans.transportMeans?.nationality;
                    borderTransportMeans.ConveyanceReferenceNumber = payloadBorderTransportMeans.conveyanceReferenceNumber;
                    // A missing customs office gives a null reference number.
                    borderTransportMeans.CustomsOfficeReferenceNumber = payloadBorderTransportMeans.customsOffice?.referenceNumber;
                    return borderTransportMeans;
                }
                ).ToList();
        }

        /// <summary>
        /// Routing country codes keep their payload order as sequence numbers 1..n; duplicate codes
        /// are kept as separate entries.
        /// </summary>
        private List<ICtcRoutingCountry> MapRoutingCountries(List<string> payloadRoutingCountries)
        {
            if (payloadRoutingCountries == null)
                return null;

            var sequenceNumber = 0;
            return payloadRoutingCountries.Select(
                payloadRoutingCountry =>
                {
                    var icoRoutingCountry = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcRoutingCountry>();
                    icoRoutingCountry.SequenceNumber = ++sequenceNumber;
                    icoRoutingCountry.Country = payloadRoutingCountry;
                    return icoRoutingCountry;
                }
                ).ToList();
        }

        /// <summary>
        /// Maps every departure transport entry, not just the first as MapCtcMovement does. The
        /// identification type is parsed to int?.
        /// </summary>
        private List<ICtcTransportMeans> MapDepartureTransportMeans(List<transportMeans> payloadDepartureTransportDetails)
        {
            if (payloadDepartureTransportDetails == null)
                return null;

            var sequenceNumber = 0;
            return payloadDepartureTransportDetails.Select(
                payloadDepartureTransportDetail =>
                {
                    var icoTransportMeans = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcTransportMeans>();
                    icoTransportMeans.SequenceNumber = ++sequenceNumber;
                    icoTransportMeans.IdentificationType = SafeParseInt(payloadDepartureTransportDetail.type);
                    icoTransportMeans.IdentificationNumber = payloadDepartureTransportDetail.identificationNumber;
                    icoTransportMeans.Nationality = payloadDepartureTransportDetail.nationality;
                    return icoTransportMeans;
                }
                ).ToList();
        }

        /// <summary>
        /// Maps where the goods are located. The operator details come either from a matched CRM
        /// account or from the payload operator fields.
        /// </summary>
        private ICtcGoodsLocation MapGoodsLocation(locationOfGoods payloadGoodsLocation)
        {
            if (payloadGoodsLocation == null)
                return null;

            var goodsLocation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsLocation>();
            goodsLocation.LocationType = payloadGoodsLocation.locationType;
            goodsLocation.IdentificationQualifier = payloadGoodsLocation.qualifier;
            goodsLocation.AuthorisationNumber = payloadGoodsLocation.authorisationNumber;
            goodsLocation.AdditionalIdentifier = payloadGoodsLocation.authorisationIdentifier;
            goodsLocation.UNLocode = payloadGoodsLocation.unLocationCode;
            goodsLocation.CustomsOfficeReferenceNumber = payloadGoodsLocation.customsOffice;
            goodsLocation.Latitude = payloadGoodsLocation.latitude;
            goodsLocation.Longitude = payloadGoodsLocation.longitude;
            // All identity and address fields below are set only when an economic operator is
            // present; otherwise they are left unset.
            if (payloadGoodsLocation.economicOperator != null)
            {
                // A matched account replaces every payload value. Name and street are cut to 70
                // characters, city to 35 and post code to 9; EORI and country are copied
                // untruncated.
                var account = LookupCustomerAccountFromCrm(payloadGoodsLocation.economicOperator.crmAccountIdentifier);

                if (account != null)
                {
                    goodsLocation.Eori = account.Eori;
                    goodsLocation.Name = TruncateField(account.Name, 70);
                    goodsLocation.AddressStreet = TruncateField(account.Street, 70);
                    goodsLocation.AddressCity = TruncateField(account.City, 35);
                    goodsLocation.AddressPostCode = TruncateField(account.PostCode, 9);
                    goodsLocation.AddressCountry = account.CountryCode;
                }
                else
                {
                    // The payload fallback copies values without truncation, so overlong payload
                    // text passes through unchanged.
                    goodsLocation.Eori = payloadGoodsLocation.economicOperator.eori;
                    goodsLocation.Name = payloadGoodsLocation.economicOperator.name;
                    goodsLocation.AddressStreet = payloadGoodsLocation.economicOperator.street;
                    goodsLocation.AddressCity = payloadGoodsLocation.economicOperator.city;
                    goodsLocation.AddressPostCode = payloadGoodsLocation.economicOperator.postCode;
                    goodsLocation.AddressCountry = payloadGoodsLocation.economicOperator.countryCode;
                }

                // The contact always comes from the payload operator, whether or not a CRM account
                // matched.
                goodsLocation.ContactPerson = MapPartyContact(payloadGoodsLocation.economicOperator.contact);
            }

            return goodsLocation;
        }

        /// <summary>
        /// Maps containers. Each container's seals and goods references are numbered independently,
        /// restarting at 1 for every container.
        /// </summary>
        private List<ICtcTransportEquipment> MapTransportEquipment(List<transportEquipment> payloadContainersAndSeals)
        {
            if (payloadContainersAndSeals == null)
                return null;

            var sequenceNumber = 0;

            return payloadContainersAndSeals.Select(
                payloadContainerAndSeal =>
                {
                    var icoTransportEquipment = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcTransportEquipment>();
                    icoTransportEquipment.SequenceNumber = ++sequenceNumber;
                    icoTransportEquipment.ContainerIdentificationNumber = payloadContainerAndSeal.containerNumber;
                    icoTransportEquipment.GoodsReferences = MapTransportEquipmentGoodsReferences(payloadContainerAndSeal.goodsReferences);
                    icoTransportEquipment.Seals = MapTransportEquipmentSeals(payloadContainerAndSeal.seals);
                    return icoTransportEquipment;
                }
                ).ToList();
        }

        /// <summary>
        /// Each seal string becomes a seal entity, numbered in payload order.
        /// </summary>
        private List<ICtcSeal> MapTransportEquipmentSeals(List<string> payloadSeals)
        {
            if (payloadSeals == null)
                return null;

            var sequenceNumber = 0;
            return payloadSeals.Select(
                payloadSeal =>
                {
                    var daSeal = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSeal>();
                    daSeal.SequenceNumber = ++sequenceNumber;
                    daSeal.IdentificationNumber = payloadSeal;
                    return daSeal;
                }
                ).ToList();
        }

        /// <summary>
        /// Uses a loop instead of Select, with the same numbering rule: sequence numbers 1..n in
        /// payload order.
        /// </summary>
        private List<ICtcGoodsReference> MapTransportEquipmentGoodsReferences(List<string> payloadGoodsReferences)
        {
            if (payloadGoodsReferences == null)
                return null;

            var goodsReferences = new List<ICtcGoodsReference>();

            var sequenceNumber = 0;

            foreach (var payloadGoodsReference in payloadGoodsReferences)
            {
                var goodsReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcGoodsReference>();
                goodsReference.SequenceNumber = ++sequenceNumber;
                // Each string is parsed as a declaration goods item number, the same-named
                // property MapItems fills on items. Non-numeric text becomes null.
                goodsReference.DeclarationGoodsItemNumber = SafeParseInt(payloadGoodsReference);

                goodsReferences.Add(goodsReference);
            }

            return goodsReferences;
        }

        /// <summary>
        /// Maps additional supply chain actors with role and identification number, numbered in
        /// payload order. This is shared by consignment, house and item levels.
        /// </summary>
        private List<ICtcSupplyChainActor> MapSupplyChainActors(List<supplyChainActor> payloadSupplyChainActors)
        {
            if(payloadSupplyChainActors == null)
                return null;

            var supplyChainActorSequenceNo = 0;

            return payloadSupplyChainActors.Select(
                payloadSupplyChainActor =>
                {
                    var icoSupplyChainActor = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcSupplyChainActor>();
                    icoSupplyChainActor.SequenceNumber = ++supplyChainActorSequenceNo;
                    icoSupplyChainActor.Role = payloadSupplyChainActor.role;
                    icoSupplyChainActor.IdentificationNumber = payloadSupplyChainActor.identificationNumber;
                    return icoSupplyChainActor;
                }
                ).ToList();
        }

        /// <summary>
        /// Each payload guarantee becomes one guarantee entity holding exactly one guarantee
        /// reference.
        /// </summary>
        private List<ICtcGuarantees> MapGuarantees(List<guaranteeDetails> payloadGuarantees)
        {
            if (payloadGuarantees == null)
                return null;

            var guaranteeSequenceNo = 0;

            return payloadGuarantees.Select(
                payloadGuarantee =>
                {
                    var guarantee = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcGuarantees>();
                    guarantee.SequenceNumber = ++guaranteeSequenceNo;
                    
                    var guaranteeReference = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcGuaranteeReference>();
                    // Fixed at 1, because each payload guarantee yields a single reference.
                    guaranteeReference.SequenceNumber = 1;

                    // The type and the other-guarantee reference belong on the guarantee itself,
                    // while the reference number, access code, currency and amount go on its
                    // single reference.
                    guarantee.GuaranteeType = payloadGuarantee.type;
                    guaranteeReference.ReferenceNumber = payloadGuarantee.guaranteeReference;
                    guarantee.OtherGuaranteeReference = payloadGuarantee.otherGuaranteeReference;
                    guaranteeReference.AccessCode = payloadGuarantee.accessCode;
                    guaranteeReference.Currency = payloadGuarantee.currency;
                    // The amount becomes null when amountSpecified is false, so an unspecified
                    // amount is not recorded as 0.
                    guaranteeReference.AmountToBeCovered = SafeMapDecimal(payloadGuarantee.amountSpecified, payloadGuarantee.amount);


                    guarantee.GuaranteeReferences = new List<ICtcGuaranteeReference> { guaranteeReference };
                    return guarantee;
                }
                ).ToList();
        }

        /// <summary>
        /// The payload pairs each optional value type with a Specified flag. When the flag is false
        /// the value field holds its default of 0, so null is returned to keep "absent" distinct
        /// from zero.
        /// </summary>
        private decimal? SafeMapDecimal(bool valueSpecified, decimal value)
        {
            if (!valueSpecified)
                return null;

            return value;
        }

        /// <summary>
        /// Maps offices of exit for transit, keeping only each office's reference number.
        /// </summary>
        private List<ICtcDeclaredExitTransitOffice> MapExitTransitOffices(List<customsOffice> payloadOfficesOfExitForTransit)
        {
            if (payloadOfficesOfExitForTransit == null)
                return null;

            var sequenceNumber = 0;
            return payloadOfficesOfExitForTransit.Select(
                payloadOfficeOfExitForTransit =>
                {
                    var exitTransitOffice = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredExitTransitOffice>();
                    exitTransitOffice.SequenceNumber = ++sequenceNumber;
                    exitTransitOffice.ReferenceNumber = payloadOfficeOfExitForTransit.referenceNumber;
                    return exitTransitOffice;
                }
                ).ToList();
        }

        /// <summary>
        /// Maps offices of transit. A missing transitOffice sub-object gives a null reference
        /// number, and the estimated arrival is null unless its flag is set.
        /// </summary>
        private List<ICtcDeclaredTransitOffice> MapTransitOffices(List<nctsDeclarationOfficeOfTransit> payloadOfficesOfTransit)
        {
            if (payloadOfficesOfTransit == null)
                return null;

            var sequenceNumber = 0;

            return payloadOfficesOfTransit.Select(
                payloadOfficeOfTransit =>
                {
                    var transitOffice = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcDeclaredTransitOffice>();
                    transitOffice.SequenceNumber = ++sequenceNumber;
                    transitOffice.ReferenceNumber = payloadOfficeOfTransit.transitOffice?.referenceNumber;
                    transitOffice.EstimatedArrival = SafeMapDateTime(payloadOfficeOfTransit.arrivalDateTimeSpecified, payloadOfficeOfTransit.arrivalDateTime);

                    return transitOffice;
                }
                ).ToList();
        }

        /// <summary>
        /// Maps authorisations with type and reference number, numbered in payload order.
        /// </summary>
        private List<ICtcAuthorisation> MapAuthorsations(List<authorisation> payloadAuthorisations)
        {
            if (payloadAuthorisations == null)
                return null;

            var sequenceNumber = 0;

            return payloadAuthorisations.Select(
                payloadAuthorisation =>
                {
                    var authorisation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcAuthorisation>();
                    authorisation.SequenceNumber = ++sequenceNumber;
                    authorisation.AuthorisationType = payloadAuthorisation.type;
                    authorisation.ReferenceNumber = payloadAuthorisation.referenceNumber;
                    return authorisation;
                }
                ).ToList();
        }

        /// <summary>
        /// Returns null instead of the default DateTime when the payload flag marks the date as
        /// absent.
        /// </summary>
        private DateTime? SafeMapDateTime(bool dateSpecified, DateTime dateTime)
        {
            if (!dateSpecified)
                return null;

            return dateTime;
        }

        /// <summary>
        /// Converts a flagged boolean to an int?: absent gives null, true gives 1, false gives 0.
        /// </summary>
        private int? SafeParseBooleanToIntegar(bool valueSpecified, bool value)
        {
            if (!valueSpecified)
                return null;

            return value ? 1 : 0;
        }

        /// <summary>
        /// Parses an optional numeric string. For example, "12" gives 12, while null, "", "A1" and
        /// "99999999999" (int overflow) give null. int.TryParse uses the current culture and
        /// integer style, so " 7" and "-3" also parse.
        /// </summary>
        private int? SafeParseInt(string valueToParse)
        {
            if (string.IsNullOrEmpty(valueToParse))
                return null;

            int response;

            return int.TryParse(valueToParse, out response) ? response : (int?)null;
        }
        
        /// <summary>
        /// Returns null when the payload has no representative. Otherwise it maps EORI, status and
        /// contact, then enriches them from a matched CRM account.
        /// </summary>
        private ICtcRepresentative MapRepresentative(nctsDeclaration payload)
        {
            if (payload.representative == null)
                return null;

            var representative = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcRepresentative>();
            representative.IdentificationNumber = payload.representative.eori;
            // The status arrives as a string; non-numeric values become null.
            representative.Status = SafeParseInt(payload.representative.status);
            representative.ContactDetails = MapPartyContact(payload.representative.contactDetails);

            var account = LookupCustomerAccountFromCrm(payload.representative.crmAccountIdentifier);

            if (account != null)
            {
                representative.ShortCode = account.ShortCode;
                // A matched account adds its short code and id, and its EORI replaces the
                // payload's only when non-empty.
                representative.AssociatedAccountId = account.Id;

                if (!string.IsNullOrEmpty(account.Eori))
                    representative.IdentificationNumber = account.Eori;
            }

            return representative;
        }

        /// <summary>
        /// Always creates a holder entity, even when the payload holder and EORI are both absent;
        /// PartyInformation is then null.
        /// </summary>
        private ICtcTirHolder MapTirHolder(nctsDeclaration payload)
        {
            var tirHolder = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcTirHolder>();
            tirHolder.PartyInformation = MapParty(payload.holderOfTheTransitProcedure);
            tirHolder.TirHolderIdentificationNumber = payload.tirHolderEori;
            return tirHolder;
        }

        /// <summary>
        /// Shared by places of loading and unloading; both map to the same entity type.
        /// </summary>
        private ICtcPlaceOfLoading MapLoadingPlace(place place)
        {
            if (place == null)
                return null;

            var loadingPlace = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcPlaceOfLoading>();
            loadingPlace.UNLocode = place.unLocode;
            loadingPlace.Country = place.countryCode;
            loadingPlace.Location = place.location;
            return loadingPlace;
        }

        /// <summary>
        /// Maps a party that may carry contact details. A matched CRM account replaces all of the
        /// payload's identity and address fields; otherwise they are copied verbatim without
        /// truncation.
        /// </summary>
        protected ICtcParty MapParty(party party)
        {
            if (party == null)
                return null;

            var account = LookupCustomerAccountFromCrm(party.crmAccountIdentifier);

            ICtcParty ctcParty;

            if (account != null)
            {
                ctcParty = MapFromMatchedCrmAccountLookup(account);
            }
            else
            {
                ctcParty = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
                ctcParty.TradersIdentityNumber = party.eori;
                ctcParty.Name = party.name;
                ctcParty.Street = party.street;
                ctcParty.City = party.city;
                ctcParty.PostCode = party.postCode;
                ctcParty.Country = party.countryCode;
            }

            // The contact always comes from the payload, even when the party itself came from CRM.
            ctcParty.ContactDetails = MapPartyContact(party.contact);

            return ctcParty;
        }

        /// <summary>
        /// Copies email, name and phone as given; a null payload contact gives null.
        /// </summary>
        private ICtcContactPerson MapPartyContact(contactDetails payloadContact)
        {
            if (payloadContact == null)
                return null;

            var contact = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcContactPerson>();
            contact.ContactEmail = payloadContact.email;
            contact.ContactName = payloadContact.contactName;
            contact.ContactPhoneNumber = payloadContact.phoneNumber;
            return contact;
        }
        
        /// <summary>
        /// Overload for party payloads without contact details. The lookup and fallback work as in
        /// the other overload, but ContactDetails is never set.
        /// </summary>
        protected ICtcParty MapParty(noContactParty party)
        {
            if (party == null)
                return null;

            var account = LookupCustomerAccountFromCrm(party.crmAccountIdentifier);

            ICtcParty ctcParty;

            if (account != null)
            {
                ctcParty = MapFromMatchedCrmAccountLookup(account);
            }
            else
            {
                ctcParty = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();
                ctcParty.TradersIdentityNumber = party.eori;
                ctcParty.Name = party.name;
                ctcParty.Street = party.street;
                ctcParty.City = party.city;
                ctcParty.PostCode = party.postCode;
                ctcParty.Country = party.countryCode;
            }

            return ctcParty;
        }

        /// <summary>
        /// Builds a party entirely from CRM data. Name and street are cut to 70 characters, city to
        /// 35 and post code to 9; for example, an 80-character name keeps its first 70.
        /// </summary>
        private ICtcParty MapFromMatchedCrmAccountLookup(IAccountLookup matchingAccountLookup)
        {
            var icoTraderInformation = m_DomainEntitiesProvider.CreateSequoiaEntity<ICtcParty>();

            icoTraderInformation.AssociatedAccountId = matchingAccountLookup.Id;
            icoTraderInformation.ShortCode = matchingAccountLookup.ShortCode;
            icoTraderInformation.TradersIdentityNumber = matchingAccountLookup.Eori;
            icoTraderInformation.Name = TruncateField(matchingAccountLookup.Name, 70);
            icoTraderInformation.Street = TruncateField(matchingAccountLookup.Street, 70); 
            icoTraderInformation.City = TruncateField(matchingAccountLookup.City, 35);
            icoTraderInformation.PostCode = TruncateField(matchingAccountLookup.PostCode, 9);
            icoTraderInformation.Country = matchingAccountLookup.CountryCode;

            return icoTraderInformation;
        }

        /// <summary>
        /// Null or empty input is returned as is. For example, "ABCDEFGHIJ" with size 9 gives
        /// "ABCDEFGHI"; strings at or under the size are unchanged.
        /// </summary>
        private static string TruncateField(string field, int size)
        {
            return !string.IsNullOrEmpty(field) && field.Length > size
                ? field.Substring(0, size)
                : field;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside the single-quoted literal of the
        /// lookup filter; for example "AB'C" becomes "AB''C". Callers pass only non-empty values.
        /// </summary>
        private static string EscapeQuotes(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Resolves a CRM identifier to an account lookup by short code or external id. Callers
        /// treat null as "no match" and fall back to payload data.
        /// </summary>
        private IAccountLookup LookupCustomerAccountFromCrm(crmAccountIdentity accountIdentifier)
        {
            // A missing identifier or an empty Item skips the lookup entirely, so payload values
            // are used.
            if (accountIdentifier == null || string.IsNullOrEmpty(accountIdentifier.Item))
                return null;

            if (accountIdentifier.ItemElementName == ItemChoiceType.shortcode)
            {
                Logger.Debug(x => x.Message("Invoking lookup service to find matching account with shortcode: [{0}]", accountIdentifier.Item));
                // The filter text and the escaped value are passed separately as format string and
                // argument.
                var foundAccount = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", EscapeQuotes(accountIdentifier.Item));
                return foundAccount;
            }

            if (accountIdentifier.ItemElementName == ItemChoiceType.externalId)
            {
                Logger.Debug(x => x.Message("Invoking lookup service to find matching account with shortcode: [{0}]", accountIdentifier.Item));
                // Same lookup pattern, filtering on ExternalId instead of ShortCode.
                var foundAccount = m_LookupService.GetSingleLookup<IAccountLookup>("ExternalId = '{0}'", EscapeQuotes(accountIdentifier.Item));
                return foundAccount;
            }

            // Any other identifier kind yields null, which callers handle as no match.
            return null;
        }
    }
}
