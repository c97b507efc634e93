/*
 * Builds a domain INctsDeclaration from an NctsDeclaration business object, covering its movement,
 * parties, countries, transport modes, customs and transit offices, guarantees, seals, routing,
 * external references and items. ConvertToDomain creates the root entity with the business
 * object's ID, then calls one Map step after another, each writing into that same entity. Plain
 * values are copied with ValueInjecter's InjectFrom, which matches properties by name and type.
 * Reference data is fetched from the lookup service with small filter strings keyed on Id, IsoCode
 * or ShortCode. Child records become entities from the domain entities provider, keyed by their
 * source IDs and appended to lists the new domain entity already exposes.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using FensaFen.Persistence;
using Omu.ValueInjecter;
using INctsParty = CYRETIX.Sequoia.Common.Domain.Entities.Ncts.INctsParty;
using NctsPartyType = CYRETIX.Sequoia.Common.Domain.Enum.NctsPartyType;

namespace CYRETIX.Sequoia.NctsService.Mappers
{
    /// <summary>
    /// Holds only static extension and helper methods and keeps no state of its own; the only
    /// things shared between steps are the domain entity being filled and the two services that
    /// ConvertToDomain passes down.
    /// </summary>
    internal static class DeclarationDomainToDeclarationBusinessObjectMapper
    {
        /// <summary>
        /// Returns a new domain declaration whose ID equals NctsDeclarationID, passing both
        /// services to every step that creates child entities or resolves lookups. The steps
        /// dereference NctsDeclarationHeader, NctsMovement and the header's child lists without
        /// null checks, so the business object must arrive with all of these loaded.
        /// </summary>
        internal static INctsDeclaration ConvertToDomain(this NctsDeclaration nctsDeclarationBusinessObject, 
            IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            // Keying the domain entity by the business object's own ID lets the result be matched
            // back to the source declaration.
            var domainNctsDeclaration = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclaration>((
                nctsDeclarationBusinessObject).NctsDeclarationID);

            // Runs before every other step because its InjectFrom calls copy every matching
            // property at once; in this order, later steps that set a property of the same name
            // explicitly overwrite the injected value instead of being overwritten by it.
            MapSimpleProperties(domainNctsDeclaration, nctsDeclarationBusinessObject);
            MapNctsMovement(domainNctsDeclaration, nctsDeclarationBusinessObject, domainEntitiesProvider,
                            lookupService);

            // Parties come from the header, and MapParty can return null for any role, so each
            // domain party property may be null after this step.
            MapParties(
                domainNctsDeclaration, (
                nctsDeclarationBusinessObject).NctsDeclarationHeader, domainEntitiesProvider,
                lookupService);
            MapCountries(
                domainNctsDeclaration, (
                nctsDeclarationBusinessObject).NctsDeclarationHeader, lookupService);
            MapTransportModes(
                domainNctsDeclaration, (
                nctsDeclarationBusinessObject).NctsDeclarationHeader, lookupService);
            // From here the collection steps append to lists exposed by the new domain entity
            // instead of assigning new ones, so those lists must already exist when
            // CreateSequoiaEntity returns the entity.
            MapTransitOffices(
                domainNctsDeclaration.TransitOffices, (
                nctsDeclarationBusinessObject).NctsDeclarationHeader.NctsDeclarationHeaderTransitCustomsOffices,
                domainEntitiesProvider);
            MapCustomsOffices(domainNctsDeclaration, (
                                                        nctsDeclarationBusinessObject).NctsDeclarationHeader,
                              lookupService);
            MapGuarantees(domainNctsDeclaration.Guarantees,
                          ((
                               nctsDeclarationBusinessObject).
                               NctsDeclarationHeader).Guarantees,
                          domainEntitiesProvider, lookupService);
            // The declaration type ID is a non-nullable Guid, so unlike most lookups in this class
            // it is queried on every conversion.
            MapDeclarationType(domainNctsDeclaration, (
                                                          nctsDeclarationBusinessObject).NctsDeclarationTypeID,
                               lookupService);
            MapSeals(domainNctsDeclaration.Seals,  
                ((nctsDeclarationBusinessObject).NctsDeclarationHeader).NctsDeclarationSeals);
            MapProcedureType(domainNctsDeclaration, (
                                                        nctsDeclarationBusinessObject).NctsDeclarationHeader.ProcedureTypeID,
                             lookupService);
            MapRoutingCountries(domainNctsDeclaration.RoutingCountries, (
                                                                            nctsDeclarationBusinessObject).NctsDeclarationHeader.NctsItineraries,
                                lookupService);
            MapMethodOfPayment(domainNctsDeclaration, (
                                                          nctsDeclarationBusinessObject).NctsDeclarationHeader,
                               lookupService);
            // Unlike the other collection steps, this one assigns a brand-new list rather than
            // appending.
            MapExternalReferences(domainNctsDeclaration, 
                ((nctsDeclarationBusinessObject).NctsDeclarationHeader).NctsDeclarationExternalReferences);
            // Items come last; each one runs through its own chain of item-level steps inside
            // MapItems.
            MapItems(domainNctsDeclaration.Items, (
                                                      nctsDeclarationBusinessObject).NctsDeclarationHeader.NctsDeclarationItems,
                     domainEntitiesProvider, lookupService);

            return domainNctsDeclaration;
        }

        /// <summary>
        /// Projects each reference record to its Reference string and assigns the result as a new
        /// List, replacing whatever ExternalReferences held before; the source order is kept, and
        /// an empty source yields an empty list rather than null.
        /// </summary>
        private static void MapExternalReferences(INctsDeclaration nctsDeclarationDomain, ReadOnlyEntityList<NctsDeclarationExternalReference> nctsDeclarationExternalReferences)
        {
            nctsDeclarationDomain.ExternalReferences = nctsDeclarationExternalReferences.Select(x => x.Reference).ToList();
        }

        /// <summary>
        /// Copies all same-named, same-typed properties first from the declaration and then from
        /// its header, so where both declare such a property, the header's value is the one kept.
        /// The explicit lines after the copies handle properties whose names differ between the two
        /// models; for example, the header's ConveyanceReference becomes the domain
        /// ConveyanceReferenceNumber.
        /// </summary>
        private static void MapSimpleProperties(INctsDeclaration nctsDeclarationDomain, NctsDeclaration declarationBusinessObject)
        {
            nctsDeclarationDomain.InjectFrom(declarationBusinessObject);
            nctsDeclarationDomain.InjectFrom(declarationBusinessObject.NctsDeclarationHeader);
            nctsDeclarationDomain.AuthorisedConsignee = declarationBusinessObject.NctsDeclarationHeader.AuthorisedConsigneeEori;
            nctsDeclarationDomain.ConveyanceReferenceNumber = declarationBusinessObject.NctsDeclarationHeader.ConveyanceReference;
            nctsDeclarationDomain.PlaceOfLoading = declarationBusinessObject.NctsDeclarationHeader.PlaceOfLoadingCode;
            nctsDeclarationDomain.PlaceOfUnloading = declarationBusinessObject.NctsDeclarationHeader.PlaceOfUnloadingCode;
            // The status is stored as its description text; MapNctsMovement gives the same
            // StatusDescription to the movement's NctsStatus.
            nctsDeclarationDomain.DeclarationStatus = declarationBusinessObject.StatusDescription;
        }

        /// <summary>
        /// Builds the movement entity with the source NctsMovementID and attaches it to the
        /// declaration. Each optional foreign key is resolved only when it has a value. For
        /// example, a ConsigneeID holding a Guid becomes the filter Id = '&lt;that guid&gt;'
        /// against IAccountLookup, while a null ConsigneeID leaves Consignee null without calling
        /// the service.
        /// </summary>
        private static void MapNctsMovement(INctsDeclaration nctsDeclarationDomain, NctsDeclaration nctsBusinessObject, 
            IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            var nctsMovementObject = (nctsBusinessObject).NctsMovement;
            var nctsMovementDomain = domainEntitiesProvider.CreateSequoiaEntity<INctsMovement>((nctsMovementObject).NctsMovementID);

            // These two are assigned before InjectFrom, so a movement property with the same name
            // and type would overwrite them. The lookup assignments follow InjectFrom and
            // therefore always take effect.
            nctsMovementDomain.LocalReferenceNumber = (nctsMovementObject).LocalReference;
            // The movement's status is taken from the declaration's StatusDescription, not from
            // the movement object.
            nctsMovementDomain.NctsStatus = nctsBusinessObject.StatusDescription;
            nctsMovementDomain.InjectFrom(nctsMovementObject);
            nctsMovementDomain.Consignee = (nctsMovementObject).ConsigneeID.HasValue
                              ? lookupService.GetSingleLookup<IAccountLookup>(
                                  string.Format("Id = '{0}'", (nctsMovementObject).ConsigneeID.Value))
                              : null;
            nctsMovementDomain.Consignor = (nctsMovementObject).ConsignorID.HasValue
                              ? lookupService.GetSingleLookup<IAccountLookup>(
                                  string.Format("Id = '{0}'", (nctsMovementObject).ConsignorID.Value))
                              : null;
            nctsMovementDomain.DestinationCountry = (nctsMovementObject).DestinationCountryID.HasValue
                                      ? lookupService.GetSingleLookup<ICountryLookup>(
                                          string.Format("Id = '{0}'", (nctsMovementObject).DestinationCountryID.Value))
                                      : null;
            nctsMovementDomain.DispatchCountry = (nctsMovementObject).DispatchCountryID.HasValue
                                   ? lookupService.GetSingleLookup<ICountryLookup>(
                                       string.Format("Id = '{0}'", (nctsMovementObject).DispatchCountryID.Value))
                                   : null;
            nctsMovementDomain.TransportCountry = (nctsMovementObject).TransportCountryID.HasValue
                                    ? lookupService.GetSingleLookup<ICountryLookup>(
                                        string.Format("Id = '{0}'", (nctsMovementObject).TransportCountryID.Value))
                                    : null;
            nctsMovementDomain.TransportMode = (nctsMovementObject).TransportModeID.HasValue
                                 ? lookupService.GetSingleLookup<ITransportModeLookup>(
                                     string.Format("Id = '{0}'", (nctsMovementObject).TransportModeID.Value))
                                 : null;

            // The movement is attached only after every field on it has been filled.
            nctsDeclarationDomain.NctsMovement = nctsMovementDomain;
        }

        /// <summary>
        /// Creates a fresh party entity for each of the six header roles and hands it to MapParty
        /// together with that role. The role passed here, not any type stored on the source party,
        /// is what ends up in AccountType.
        /// </summary>
        private static void MapParties(INctsDeclaration nctsDeclarationDomain,
            NctsDeclarationHeader nctsDeclarationHeaderBusinessObject,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService)
        {
            nctsDeclarationDomain.Consignee = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(), 
                NctsPartyType.Consignee, nctsDeclarationHeaderBusinessObject.ConsigneeParty, lookupService);
            nctsDeclarationDomain.Consignor = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(),
                NctsPartyType.Consignor, nctsDeclarationHeaderBusinessObject.ConsignorParty, lookupService);
            nctsDeclarationDomain.Principal = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(),
                NctsPartyType.Principal, nctsDeclarationHeaderBusinessObject.PrincipalParty, lookupService);
            nctsDeclarationDomain.SecurityConsignee = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(),
                NctsPartyType.SecurityConsignee, nctsDeclarationHeaderBusinessObject.SecurityConsigneeParty, lookupService);
            nctsDeclarationDomain.SecurityConsignor = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(),
                NctsPartyType.SecurityConsignor, nctsDeclarationHeaderBusinessObject.SecurityConsignorParty, lookupService);
            nctsDeclarationDomain.SecurityCarrier = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(),
                NctsPartyType.SecurityCarrier, nctsDeclarationHeaderBusinessObject.SecurityCarrierParty, lookupService);
        }

        /// <summary>
        /// Fills partyToMapTo from partyToMapFrom and returns it, or returns null when the source's
        /// NctsPartyType is a null business object; in that case the entity the caller created is
        /// discarded. Account and AccountType are set before InjectFrom, so same-named, same-typed
        /// source properties would replace them. Country is set after InjectFrom, so it always
        /// comes from the lookup.
        /// </summary>
        private static INctsParty MapParty(INctsParty partyToMapTo, NctsPartyType partyType, BusinessObjectModel.INctsParty partyToMapFrom, ISequoiaEntityLookupService lookupService)
        {
            // Presence is judged only by the party type, so a source party that has other data but
            // no type is treated as absent.
            if (partyToMapFrom.NctsPartyType.IsBusinessObjectNull())
                return null;

            // The account is resolved by ShortCode rather than Id; a null or empty short code
            // leaves Account null without a service call. A short code ABC produces the filter
            // ShortCode = 'ABC'.
            partyToMapTo.Account = !string.IsNullOrEmpty(partyToMapFrom.ShortCode)
                                       ? lookupService.GetSingleLookup<IAccountLookup>(
                                           string.Format("ShortCode = '{0}'", partyToMapFrom.ShortCode))
                                       : null;
            partyToMapTo.AccountType = partyType;

            partyToMapTo.InjectFrom(partyToMapFrom);

            // The country is read through the source party's Country entity and its CountryID, and
            // the lookup is skipped when that entity reports IsNullEntity.
            partyToMapTo.Country = !partyToMapFrom.Country.IsNullEntity
                ? lookupService.GetSingleLookup<ICountryLookup>(
                    string.Format("Id = '{0}'", partyToMapFrom.Country.CountryID))
                : null;

            return partyToMapTo;
        }

        /// <summary>
        /// Resolves the four optional header country IDs to ICountryLookup values; each ID without
        /// a value yields a null property and makes no service call.
        /// </summary>
        private static void MapCountries(INctsDeclaration declarationDomain,
                                        NctsDeclarationHeader declarationHeaderBusinessObject,
                                        ISequoiaEntityLookupService lookupService)
        {
            declarationDomain.BorderTransportCountry = (declarationHeaderBusinessObject).BorderTransportCountryID.HasValue
                ? lookupService.GetSingleLookup<ICountryLookup>(
                    string.Format("Id = '{0}'", (declarationHeaderBusinessObject).BorderTransportCountryID.Value))
                : null;
            declarationDomain.DepartureTransportCountry = (declarationHeaderBusinessObject).DepartureTransportCountryID.HasValue
                ? lookupService.GetSingleLookup<ICountryLookup>(
                    string.Format("Id = '{0}'", (declarationHeaderBusinessObject).DepartureTransportCountryID.Value))
                : null;
            declarationDomain.DestinationCountry = (declarationHeaderBusinessObject).DestinationCountryID.HasValue
                ? lookupService.GetSingleLookup<ICountryLookup>(
                    string.Format("Id = '{0}'", (declarationHeaderBusinessObject).DestinationCountryID.Value))
                : null;
            declarationDomain.DispatchCountry = (declarationHeaderBusinessObject).DispatchCountryID.HasValue
                ? lookupService.GetSingleLookup<ICountryLookup>(
                    string.Format("Id = '{0}'", (declarationHeaderBusinessObject).DispatchCountryID.Value))
                : null;
        }

        /// <summary>
        /// Same pattern as MapCountries, applied to the three optional header transport-mode IDs
        /// and resolved against ITransportModeLookup.
        /// </summary>
        private static void MapTransportModes(INctsDeclaration declarationDomain,
                                              NctsDeclarationHeader declarationHeaderBusinessObject,
                                              ISequoiaEntityLookupService lookupService)
        {
            declarationDomain.BorderTransportMode = (declarationHeaderBusinessObject).BorderTransportModeID.HasValue
                ? lookupService.GetSingleLookup<ITransportModeLookup>(
                    string.Format("Id = '{0}'", (declarationHeaderBusinessObject).BorderTransportModeID.Value))
                : null;
            declarationDomain.InlandTransportMode = (declarationHeaderBusinessObject).InlandTransportModeID.HasValue
                ? lookupService.GetSingleLookup<ITransportModeLookup>(
                    string.Format("Id = '{0}'", (declarationHeaderBusinessObject).InlandTransportModeID.Value))
                : null;
            declarationDomain.CrossingBorderTransportMode = (declarationHeaderBusinessObject).CrossingBorderTransportModeID.HasValue
                ? lookupService.GetSingleLookup<ITransportModeLookup>(
                    string.Format("Id = '{0}'", (declarationHeaderBusinessObject).CrossingBorderTransportModeID.Value))
                : null;
        }

        /// <summary>
        /// The method of payment is optional; no ID means a null property and no service call.
        /// </summary>
        private static void MapMethodOfPayment(INctsDeclaration declarationDomain,
                                               NctsDeclarationHeader declarationHeaderBusinessObject,
                                               ISequoiaEntityLookupService lookupService)
        {
            declarationDomain.MethodOfPayment = (declarationHeaderBusinessObject).MethodOfPaymentID.HasValue
                ? lookupService.GetSingleLookup<IMethodOfPaymentLookup>(
                    string.Format("Id = '{0}'", (declarationHeaderBusinessObject).MethodOfPaymentID.Value))
                : null;
        }

        /// <summary>
        /// Visits the transit offices sorted by Order, so the domain list follows that sequence
        /// whatever order the source list has. Enumerable.OrderBy is stable, so rows with equal
        /// Order values keep their source order. Each entity is keyed by EuCustomsOfficeID, the
        /// office's ID rather than the row's, so two rows naming the same office produce two
        /// entities that carry the same ID.
        /// </summary>
        private static void MapTransitOffices(IList<INctsTransitOffice> transitOffices, ReadOnlyEntityList<NctsDeclarationHeaderTransitCustomsOffice> nctsDeclarationHeaderTransitCustomsOffices, IDomainEntitiesProvider domainEntitiesProvider)
        {
            foreach (var nctsDeclarationHeaderTransitCustomsOffice in nctsDeclarationHeaderTransitCustomsOffices.OrderBy(x => x.Order))
            {
                var transitOffice = domainEntitiesProvider.CreateSequoiaEntity<INctsTransitOffice>((nctsDeclarationHeaderTransitCustomsOffice).EuCustomsOfficeID);

                transitOffice.ArrivalTime = (nctsDeclarationHeaderTransitCustomsOffice).TransitArrivalTime;
                // Only the office's reference string is kept, read through the EuCustomsOffice
                // navigation property, which must be loaded.
                transitOffice.DestinationCustomsOffice = ((nctsDeclarationHeaderTransitCustomsOffice).EuCustomsOffice).
                    CustomsOfficeReference;
                // Order is copied as well, so consumers can re-sort the list or check the position
                // of each office.
                transitOffice.Order = (nctsDeclarationHeaderTransitCustomsOffice).Order;


                transitOffices.Add(transitOffice);
            }
        }

        /// <summary>
        /// Appends one country per itinerary in the list's existing order; no sorting is applied
        /// here. Countries are matched by IsoCode read from each itinerary's Country entity rather
        /// than by ID, so that navigation property must be populated.
        /// </summary>
        private static void MapRoutingCountries(IList<ICountryLookup> routingCountries, ReadOnlyEntityList<NctsItinerary> nctsItineraries, ISequoiaEntityLookupService lookupService)
        {
            foreach (var orderedItinerary in nctsItineraries)
            {
                routingCountries.Add(lookupService.GetSingleLookup<ICountryLookup>(string.Format("IsoCode = '{0}'",
                                                                                                 (orderedItinerary.
                                                                                                      Country).IsoCode)));
            }
        }

        /// <summary>
        /// Resolves the optional departure and destination office IDs against
        /// IEuCustomsOfficeLookup; an ID without a value gives null and makes no service call.
        /// </summary>
        private static void MapCustomsOffices(INctsDeclaration nctsDeclarationDomain,
                                              NctsDeclarationHeader nctsDeclarationHeader,
                                              ISequoiaEntityLookupService lookupService)
        {
            nctsDeclarationDomain.DestinationCustomsOffice = (nctsDeclarationHeader).DestinationCustomsOfficeID.HasValue
                                        ? lookupService.GetSingleLookup<IEuCustomsOfficeLookup>(
                                            string.Format("Id = '{0}'", (nctsDeclarationHeader).DestinationCustomsOfficeID.Value))
                                        : null;
            nctsDeclarationDomain.DepartureCustomsOffice = (nctsDeclarationHeader).DepartureCustomsOfficeID.HasValue
                                        ? lookupService.GetSingleLookup<IEuCustomsOfficeLookup>(
                                            string.Format("Id = '{0}'", (nctsDeclarationHeader).DepartureCustomsOfficeID.Value))
                                        : null;
        }

        /// <summary>
        /// For each guarantee, creates an entity keyed by GuaranteeID and queries its type for
        /// every guarantee. Only the first guarantee reference is read: its matching fields are
        /// injected, its null IsNotValidForEc becomes false, and each validity limitation adds a
        /// country looked up by IsoCode. A guarantee with no references keeps only its type, and
        /// one with three references maps only the first.
        /// </summary>
        private static void MapGuarantees(IList<INctsDeclarationGuarantee> domainGuarantees,
                                          ReadOnlyEntityList<Guarantee> businessObjectGuarantees,
                                          IDomainEntitiesProvider domainEntitiesProvider,
                                          ISequoiaEntityLookupService lookupService)
        {
            foreach (var guarantee in businessObjectGuarantees)
            {
                var nctsDeclarationGuarantee =
                        domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationGuarantee>(
                            (guarantee).GuaranteeID);

                nctsDeclarationGuarantee.GuaranteeType = lookupService.GetSingleLookup<INctsGuaranteeTypeLookup>(string.Format("Id = '{0}'", (guarantee).NctsGuaranteeTypeID));

                // Guards the index below, so a guarantee whose reference list is empty is still
                // added, just without reference data.
                if ((guarantee).GuaranteeReferences.Any())
                {
                    var guaranteeReference = (guarantee).GuaranteeReferences[0];

                    nctsDeclarationGuarantee.InjectFrom(guaranteeReference);
                    // The source flag is nullable and the target is not, so InjectFrom's
                    // name-and-type matching skips it; the explicit assignment maps null to false.
                    nctsDeclarationGuarantee.IsNotValidForEc = (guaranteeReference).IsNotValidForEc ?? false;

                    // Each limitation is appended to the new entity's ValidityLimitationNonEc
                    // list, which must already exist.
                    foreach (
                        var validityLimitationsNonEc in
                            (guaranteeReference).GuaranteeValidityLimitations)
                    {
                        nctsDeclarationGuarantee.ValidityLimitationNonEc.Add(lookupService.GetSingleLookup<ICountryLookup>(
                            string.Format("IsoCode = '{0}'", (validityLimitationsNonEc.
                                                                  Country).IsoCode)));
                    }
                }

                domainGuarantees.Add(nctsDeclarationGuarantee);
            }
        }

        /// <summary>
        /// The declaration type is looked up unconditionally because the header-level ID cannot be
        /// null.
        /// </summary>
        private static void MapDeclarationType(INctsDeclaration declarationDomain, System.Guid nctsDeclarationTypeId, ISequoiaEntityLookupService lookupService)
        {
            declarationDomain.DeclarationType =
                            lookupService.GetSingleLookup<INctsDeclarationTypeLookup>(
                                string.Format("Id = '{0}'", nctsDeclarationTypeId));
        }

        /// <summary>
        /// The procedure type is optional; a null ID leaves ProcedureType null and makes no service
        /// call.
        /// </summary>
        private static void MapProcedureType(INctsDeclaration declarationDomain, System.Guid? procedureTypeId, ISequoiaEntityLookupService lookupService)
        {
            declarationDomain.ProcedureType = procedureTypeId.HasValue
                                   ? lookupService.GetSingleLookup<INctsProcedureTypeLookup>(
                                       string.Format("Id = '{0}'", procedureTypeId.Value))
                                   : null;
        }

        /// <summary>
        /// Appends each seal number to the domain list in source order; an empty source adds
        /// nothing.
        /// </summary>
        private static void MapSeals(IList<string> seals, ReadOnlyEntityList<NctsDeclarationSeal> nctsDeclarationSeals)
        {
            foreach (var nctsDeclarationSeal in nctsDeclarationSeals)
            {
                seals.Add(nctsDeclarationSeal.SealNumber);
            }
        }

        /// <summary>
        /// Creates each item keyed by NctsDeclarationItemID and runs the item steps in a fixed
        /// order before adding it. MapSimpleItemProperties comes first, so the explicit assignments
        /// in the later steps override any injected property of the same name.
        /// </summary>
        private static void MapItems(IList<INctsDeclarationItem> items,
            ReadOnlyEntityList<NctsDeclarationItem> nctsDeclarationItems, IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService)
        {
            foreach (var nctsDeclarationItem in nctsDeclarationItems)
            {
                var item = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationItem>((
                                                                                                nctsDeclarationItem).
                                                                                                NctsDeclarationItemID);

                MapSimpleItemProperties(item, nctsDeclarationItem);
                MapItemParties(item, nctsDeclarationItem, domainEntitiesProvider, lookupService);
                MapItemCountries(item, nctsDeclarationItem, lookupService);
                MapItemDeclarationType(item, nctsDeclarationItem, lookupService);
                MapItemContainers(item.Containers, (
                                                       nctsDeclarationItem).NctsDeclarationItemContainers);
                MapItemPackages(item.Packages, (nctsDeclarationItem).NctsPackages, domainEntitiesProvider, lookupService);
                MapItemPreviousdocuments(item.PreviousDocuments, (
                                                                     nctsDeclarationItem).NctsPreviousDocuments,
                                             domainEntitiesProvider, lookupService);
                MapItemProducedDocuments(item.ProducedDocuments, (
                                                                     nctsDeclarationItem).NctsDocuments,
                                         domainEntitiesProvider, lookupService);
                MapItemSpecialMentions(item.SpecialMentions, (
                                                                 nctsDeclarationItem).SpecialMentions,
                                       domainEntitiesProvider, lookupService);
                MapItemSensitiveGoods(item.SensitiveGoods, (
                                                               nctsDeclarationItem).SensitiveGoodses);
                MapItemMethodOfPayment(item, nctsDeclarationItem, lookupService);

                items.Add(item);
            }
        }

        /// <summary>
        /// A blanket name-and-type copy from the business item; every differently named or
        /// reference-typed field is handled by the steps that follow.
        /// </summary>
        private static void MapSimpleItemProperties(INctsDeclarationItem declarationItemDomain,
                                                    NctsDeclarationItem businessObjectItem)
        {
            declarationItemDomain.InjectFrom(businessObjectItem);
        }

        /// <summary>
        /// Item-level parties cover four roles, without the header's Principal and SecurityCarrier;
        /// as at header level, any role with no typed source party is set to null.
        /// </summary>
        private static void MapItemParties(INctsDeclarationItem declarationItemDomain,
                                           NctsDeclarationItem businessObjectItem,
                                           IDomainEntitiesProvider domainEntitiesProvider,
                                           ISequoiaEntityLookupService lookupService)
        {
            declarationItemDomain.Consignee = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(), 
                NctsPartyType.Consignee, businessObjectItem.ConsigneeParty, lookupService);
            declarationItemDomain.Consignor = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(),
                NctsPartyType.Consignor, businessObjectItem.ConsignorParty, lookupService);
            declarationItemDomain.SecurityConsignee = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(),
                NctsPartyType.SecurityConsignee, businessObjectItem.SecurityConsigneeParty, lookupService);
            declarationItemDomain.SecurityConsignor = MapParty(domainEntitiesProvider.CreateSequoiaEntity<INctsParty>(),
                NctsPartyType.SecurityConsignor, businessObjectItem.SecurityConsignorParty, lookupService);
        }

        /// <summary>
        /// Resolves the item's optional destination and dispatch country IDs; an ID without a value
        /// gives null and makes no service call.
        /// </summary>
        private static void MapItemCountries(INctsDeclarationItem declarationItemDomain,
                                             NctsDeclarationItem businessObjectItem,
                                             ISequoiaEntityLookupService lookupService)
        {
            declarationItemDomain.DestinationCountry = (businessObjectItem).DestinationCountryID.HasValue
                ? lookupService.GetSingleLookup<ICountryLookup>(
                    string.Format("Id = '{0}'", (businessObjectItem).DestinationCountryID.Value))
                : null;

            declarationItemDomain.DispatchCountry = (businessObjectItem).DispatchCountryID.HasValue
                ? lookupService.GetSingleLookup<ICountryLookup>(
                    string.Format("Id = '{0}'", (businessObjectItem).DispatchCountryID.Value))
                : null;
        }

        /// <summary>
        /// The item-level method of payment is optional and follows the same null-skipping pattern
        /// as the header's.
        /// </summary>
        private static void MapItemMethodOfPayment(INctsDeclarationItem declarationItemDomain,
                                                   NctsDeclarationItem businessObjectItem,
                                                   ISequoiaEntityLookupService lookupService)
        {
            declarationItemDomain.MethodOfPayment = (businessObjectItem).MethodOfPaymentID.HasValue
                ? lookupService.GetSingleLookup<IMethodOfPaymentLookup>(
                    string.Format("Id = '{0}'", (businessObjectItem).MethodOfPaymentID.Value))
                : null;
        }

        /// <summary>
        /// At item level the declaration type ID is nullable, so unlike the header lookup this one
        /// can be skipped and leave DeclarationType null.
        /// </summary>
        private static void MapItemDeclarationType(INctsDeclarationItem declarationItemDomain,
                                                   NctsDeclarationItem businessObjectItem,
                                                   ISequoiaEntityLookupService lookupService)
        {
            declarationItemDomain.DeclarationType = (businessObjectItem).NctsDeclarationTypeID.HasValue
                ? lookupService.GetSingleLookup<INctsDeclarationTypeLookup>(string.Format("Id = '{0}'",
                                                                                          (businessObjectItem).NctsDeclarationTypeID.Value))
                : null;
        }

        /// <summary>
        /// Appends each container number to the item's list in source order.
        /// </summary>
        private static void MapItemContainers(
            IList<string> containers, ReadOnlyEntityList<NctsDeclarationItemContainer> nctsDeclarationItemContainers)
        {
            foreach (var container in nctsDeclarationItemContainers)
            {
                containers.Add((container).ContainerNumber);
            }
        }

        /// <summary>
        /// Creates one package entity per source package, keyed by NctsPackageID. A null
        /// NumberOfPackages is stored as 0, and PackageKind is queried for every package with no
        /// presence check on its ID.
        /// </summary>
        private static void MapItemPackages(IList<INctsDeclarationPackage> packages, ReadOnlyEntityList<NctsPackage> nctsPackages,
                                            IDomainEntitiesProvider domainEntitiesProvider,
                                            ISequoiaEntityLookupService lookupService)
        {
            foreach (var package in nctsPackages)
            {
                var businessObjectPackage = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationPackage>((
                                                                                                                    package).NctsPackageID);

                businessObjectPackage.Marks = (package).Marks;
                businessObjectPackage.NumberOfPackages = (package).NumberOfPackages ?? 0;
                businessObjectPackage.PackageKind = lookupService.GetSingleLookup<IPackageKindLookup>(
                    string.Format("Id = '{0}'", (package).PackageKindID));

                packages.Add(businessObjectPackage);
            }
        }

        /// <summary>
        /// Each previous document gets its Type from the lookup before InjectFrom runs, so a source
        /// property named Type with a matching type would replace the lookup result.
        /// </summary>
        private static void MapItemPreviousdocuments(IList<INctsDeclarationPreviousDocument> previousDocuments,
                                                     ReadOnlyEntityList<NctsPreviousDocument> nctsPreviousDocuments,
                                                     IDomainEntitiesProvider domainEntitiesProvider,
                                                     ISequoiaEntityLookupService lookupService)
        {
            foreach (var nctsPreviousDocument in (nctsPreviousDocuments))
            {
                var previousDocument =
                    domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationPreviousDocument>((nctsPreviousDocument).
                                                                                                     NctsPreviousDocumentID);

                previousDocument.Type = lookupService.GetSingleLookup<INctsPreviousDocumentTypeLookup>(
                    string.Format("Id = '{0}'", (nctsPreviousDocument).NctsPreviousDocumentTypeID));

                previousDocument.InjectFrom(nctsPreviousDocument);

                previousDocuments.Add(previousDocument);
            }
        }

        /// <summary>
        /// Same order as for previous documents: the Code lookup is assigned before InjectFrom, so
        /// the copy could replace it only through a same-named property of matching type.
        /// </summary>
        private static void MapItemProducedDocuments(IList<INctsDeclarationProducedDocument> domainDocuments, ReadOnlyEntityList<NctsDocument> businessObjectDocuments,
                                                     IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            foreach (var nctsDocument in businessObjectDocuments)
            {
                var producedDocument = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationProducedDocument>((nctsDocument).NctsDocumentID);

                producedDocument.Code = lookupService.GetSingleLookup<INctsProducedDocumentCodeLookup>(string.Format("Id = '{0}'", (nctsDocument).NctsProducedDocumentCodeID));

                producedDocument.InjectFrom(nctsDocument);

                domainDocuments.Add(producedDocument);
            }
        }

        /// <summary>
        /// Maps each special mention into an entity keyed by SpecialMentionID. A null
        /// IsExportFromEc becomes false, and ExportFromCountry is looked up only when CountryID has
        /// a value.
        /// </summary>
        private static void MapItemSpecialMentions(IList<INctsDeclarationSpecialMention> specialMentions,
                                                   ReadOnlyEntityList<SpecialMention> businessObjectSpecialMentions,
                                                   IDomainEntitiesProvider domainEntitiesProvider,
                                                   ISequoiaEntityLookupService lookupService)
        {
            foreach (var businessObjectSpecialMention in businessObjectSpecialMentions)
            {
                var domainSpecialMention = domainEntitiesProvider.CreateSequoiaEntity<INctsDeclarationSpecialMention>(businessObjectSpecialMention.SpecialMentionID);

                domainSpecialMention.SpecialMentionCode = businessObjectSpecialMention.SpecialMentionCode;
                domainSpecialMention.AdditionalInformation = (businessObjectSpecialMention).AdditionalInformation;
                domainSpecialMention.IsExportFromEc = (businessObjectSpecialMention).IsExportFromEc ?? false;
                domainSpecialMention.ExportFromCountry = (businessObjectSpecialMention).CountryID.HasValue
                    ? lookupService.GetSingleLookup<ICountryLookup>(string.Format("Id = '{0}'", (businessObjectSpecialMention).CountryID.Value))
                    : null;

                specialMentions.Add(domainSpecialMention);
            }
        }

        /// <summary>
        /// Sensitive goods are created with new rather than through the domain entities provider,
        /// so they carry no source ID. A null entry in the source list still adds an
        /// NctsSensitiveGoods that keeps its default Code and Quantity.
        /// </summary>
        private static void MapItemSensitiveGoods(IList<INctsSensitiveGoods> sensitiveGoods, ReadOnlyEntityList<SensitiveGoods> businessObjectSensitiveGoods)
        {
            foreach (var sensitiveGood in businessObjectSensitiveGoods)
            {
                var domainSensitiveGood = new NctsSensitiveGoods();

                if (sensitiveGood != null)
                {
                    if (sensitiveGood.Code != null)
                    {
                        // Code is copied only when present; otherwise the new object keeps its
                        // default Code.
                        domainSensitiveGood.Code = sensitiveGood.Code.Value;
                    }
                }

                if (sensitiveGood != null)
                {
                    domainSensitiveGood.Quantity = System.Convert.ToDouble((sensitiveGood).Quantity);
                }

                sensitiveGoods.Add(domainSensitiveGood);
            }
        }
    }
}
