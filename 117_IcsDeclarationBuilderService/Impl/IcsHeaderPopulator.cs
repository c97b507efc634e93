/*
 * Fills the header of an ICS declaration from a shipment, a consolidation or a job header:
 * consignor, consignee, declarant, transport document reference and the four consignment places.
 * Each source has two entry points. The plain variant overwrites these fields. The "AndTemplate"
 * variant fills only the parties that IsPartySet reports as unset and the places that IsPlaceEmpty
 * reports as empty, so values already on a template survive. Parties are built from CRM accounts,
 * and each party also takes its communication details from the account's primary contact. Each
 * public populate method first stores its legalPersonType in m_LegalPersonType, and the party
 * conversions in that call read it, so one instance carries the last caller's value between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client.CrmService;
namespace CYRETIX.Sequoia.IcsDeclarationBuilderService.Impl
{
    /// <summary>
    /// Holds no per-declaration data beyond m_LegalPersonType; everything else it needs comes from
    /// the three injected services.
    /// </summary>
    public class IcsHeaderPopulator
    {
        private readonly ICrmServiceClient m_CrmServiceClient;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// One logger per class, named after the declaring type found through reflection; the
        /// populate methods use it only for debug messages with the declaration's LRN and the
        /// source entity's ID.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Person type passed as typeOfPerson when consignor and consignee accounts are converted;
        /// the declarant conversion does not use it.
        /// </summary>
        private int m_LegalPersonType;

        /// <summary>
        /// Only stores the collaborators: the CRM client for accounts and the primary declarant,
        /// the lookup service for contacts and UN locations, and the entity provider for creating
        /// blank parties, places and transport means.
        /// </summary>
        public IcsHeaderPopulator(ICrmServiceClient crmServiceClient, ISequoiaEntityLookupService lookupService,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_CrmServiceClient = crmServiceClient;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void PopulateFromShipment(IIcsDeclaration icsDeclaration, IShipment shipment, int legalPersonType)
        {
            Logger.Debug(x => x.Message("Populating ICS declaration with LRN: [{0}] from shipment with ID: [{1}]",
                icsDeclaration.LocalReferenceNumber, shipment.Id));
            m_LegalPersonType = legalPersonType;

            // A null consignor or consignee account yields a new blank party from the hierarchy
            // instantiator rather than null, so the Consignment never loses its party object here.
            icsDeclaration.Consignment.Consignor = ConvertAccountToIcsParty(shipment.Consignor, m_LegalPersonType);
            icsDeclaration.Consignment.Consignee = ConvertAccountToIcsParty(shipment.Consignee, m_LegalPersonType);
            // The declarant ignores the shipment; it is always the CRM's primary CDS declarant, or
            // a blank party if the CRM returns none.
            icsDeclaration.Declarant = GetPrimaryDeclarantIcsParty();
            icsDeclaration.Consignment.TransportDocumentType = "N730";
            // A null Master gives a null reference; otherwise surrounding whitespace is removed,
            // e.g. " MB123 " becomes "MB123".
            icsDeclaration.Consignment.TransportDocumentReferenceNumber = shipment.Master == null
                ? null
                : shipment.Master.Trim();
            // This method expects Consignment and all four place objects to exist already, because
            // it assigns UnLocode on them directly. Acceptance and loading both take the origin
            // code, while delivery and unloading both take the destination code.
            icsDeclaration.Consignment.PlaceOfAcceptance.UnLocode = shipment.Origin == null
                ? null
                : shipment.Origin.Code == null
                    ? null
                    : shipment.Origin.Code.Trim();
            icsDeclaration.Consignment.PlaceOfDelivery.UnLocode = shipment.Destination == null
                ? null
                : shipment.Destination.Code == null ? null : shipment.Destination.Code.Trim();
            icsDeclaration.Consignment.PlaceOfLoading.UnLocode = shipment.Origin == null
                ? null
                : shipment.Origin.Code == null
                    ? null
                    : shipment.Origin.Code.Trim();
            icsDeclaration.Consignment.PlaceOfUnloading.UnLocode = shipment.Destination == null
                ? null
                : shipment.Destination.Code == null ? null : shipment.Destination.Code.Trim();

            // UK ICS declarations are specified as F50 
            // The purpose of this is to identify whether goods are significantly altered (repackaged) during the onward journey to their final destination. This becomes important for Special Procedure processes for the inbound leg of a journey.
            icsDeclaration.SpecificCircumstanceIndicator = "F50";

            // Some EU based countries (such as France) require re-entry consignments to be marked as such.
            // Sequoia uses a zero (0) to indicate a standard consignment and a 1 to represent a re-entry consignment.
            icsDeclaration.ReEntryIndicator = 0;
        }

        public void PopulateFromShipmentAndTemplate(IIcsDeclaration icsDeclaration, IShipment shipment, int legalPersonType)
        {
            Logger.Debug(x => x.Message("Populating ICS declaration with LRN: [{0}] from shipment with ID: [{1}]", icsDeclaration.LocalReferenceNumber, shipment.Id));
            m_LegalPersonType = legalPersonType;
            // Template variant: a consignor counts as set if it has any identifying data, so only
            // a null or blank template party is replaced from the shipment.
            if (!IsPartySet(icsDeclaration.Consignment.Consignor))
            {
                icsDeclaration.Consignment.Consignor = ConvertAccountToIcsParty(shipment.Consignor, m_LegalPersonType);
            }

            if (!IsPartySet(icsDeclaration.Consignment.Consignee))
            {
                icsDeclaration.Consignment.Consignee = ConvertAccountToIcsParty(shipment.Consignee, m_LegalPersonType);
            }

            if (!IsPartySet(icsDeclaration.Declarant))
            {
                icsDeclaration.Declarant = GetPrimaryDeclarantIcsParty();
            }

            // Each place is filled only when IsPlaceEmpty says so; a template place with just a
            // Country keeps its blank UnLocode.
            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfAcceptance))
            {
                // The template may carry no place object at all, so one is created before UnLocode
                // is written to it.
                if (icsDeclaration.Consignment.PlaceOfAcceptance == null)
                {
                    icsDeclaration.Consignment.PlaceOfAcceptance =
                        IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfAcceptance.UnLocode = shipment.Origin == null
                    ? null
                    : shipment.Origin.Code == null
                        ? null
                        : shipment.Origin.Code.Trim();
            }

            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfDelivery))
            {
                if (icsDeclaration.Consignment.PlaceOfDelivery == null)
                {
                    icsDeclaration.Consignment.PlaceOfDelivery =
                        IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfDelivery.UnLocode = shipment.Destination == null
                    ? null
                    : shipment.Destination.Code == null ? null : shipment.Destination.Code.Trim();
            }

            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfLoading))
            {
                if (icsDeclaration.Consignment.PlaceOfLoading == null)
                {
                    icsDeclaration.Consignment.PlaceOfLoading =
                        IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfLoading.UnLocode = shipment.Origin == null
                    ? null
                    : shipment.Origin.Code == null
                        ? null
                        : shipment.Origin.Code.Trim();
            }

            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfUnloading))
            {
                if (icsDeclaration.Consignment.PlaceOfUnloading == null)
                {
                    icsDeclaration.Consignment.PlaceOfUnloading =
                        IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfUnloading.UnLocode = shipment.Destination == null
                    ? null
                    : shipment.Destination.Code == null ? null : shipment.Destination.Code.Trim();
            }

            // The transport document fields are overwritten even in this template variant. Unlike
            // the plain shipment method, it leaves SpecificCircumstanceIndicator and
            // ReEntryIndicator as they are.
            icsDeclaration.Consignment.TransportDocumentType = "N730";
            icsDeclaration.Consignment.TransportDocumentReferenceNumber = shipment.Master == null
                ? null
                : shipment.Master.Trim();
        }

        /// <summary>
        /// Same flow as PopulateFromShipment, but the accounts, master document and UN locations
        /// come from the consolidation's own properties.
        /// </summary>
        public void PopulateFromConsolidation(IIcsDeclaration icsDeclaration, IConsolidation consolidation,  int legalPersonType)
        {
            Logger.Debug(x => x.Message("Populating ICS declaration with LRN: [{0}] from consolidation with ID: [{1}]", icsDeclaration.LocalReferenceNumber, consolidation.Id));
            m_LegalPersonType = legalPersonType;
            icsDeclaration.Consignment.Consignor = ConvertAccountToIcsParty(consolidation.ConsignorAccount, m_LegalPersonType);
            icsDeclaration.Consignment.Consignee = ConvertAccountToIcsParty(consolidation.ConsigneeAccount, m_LegalPersonType);
            icsDeclaration.Declarant = GetPrimaryDeclarantIcsParty();
            icsDeclaration.Consignment.TransportDocumentType = "N730";
            icsDeclaration.Consignment.TransportDocumentReferenceNumber = consolidation.MasterDocument == null ? null : consolidation.MasterDocument.Trim();
            // Null location or null Code both give a null UnLocode; a present code is trimmed.
            // Origin feeds acceptance and loading, destination feeds delivery and unloading.
            icsDeclaration.Consignment.PlaceOfAcceptance.UnLocode = consolidation.OriginUnLocation == null ? null : consolidation.OriginUnLocation.Code == null ? null : consolidation.OriginUnLocation.Code.Trim();
            icsDeclaration.Consignment.PlaceOfDelivery.UnLocode = consolidation.DestinationUnLocation == null ? null : consolidation.DestinationUnLocation.Code == null ? null : consolidation.DestinationUnLocation.Code.Trim();
            icsDeclaration.Consignment.PlaceOfLoading.UnLocode = consolidation.OriginUnLocation == null ? null : consolidation.OriginUnLocation.Code == null ? null : consolidation.OriginUnLocation.Code.Trim();
            icsDeclaration.Consignment.PlaceOfUnloading.UnLocode = consolidation.DestinationUnLocation == null ? null : consolidation.DestinationUnLocation.Code == null ? null : consolidation.DestinationUnLocation.Code.Trim();

            // UK ICS declarations are specified as F50 
            // The purpose of this is to identify whether goods are significantly altered (repackaged) during the onward journey to their final destination. This becomes important for Special Procedure processes for the inbound leg of a journey.
            icsDeclaration.SpecificCircumstanceIndicator = "F50";

            // Some EU based countries (such as France) require re-entry consignments to be marked as such.
            // Sequoia uses a zero (0) to indicate a standard consignment and a 1 to represent a re-entry consignment.
            icsDeclaration.ReEntryIndicator = 0;
        }

        /// <summary>
        /// Template variant for consolidations: it fills only unset parties and empty places and
        /// always overwrites the transport document fields. It does not touch
        /// SpecificCircumstanceIndicator or ReEntryIndicator.
        /// </summary>
        public void PopulateFromConsolidationAndTemplate(IIcsDeclaration icsDeclaration, IConsolidation consolidation, int legalPersonType)
        {
            Logger.Debug(x => x.Message("Populating ICS declaration with LRN: [{0}] from consolidation with ID: [{1}]", icsDeclaration.LocalReferenceNumber, consolidation.Id));
            m_LegalPersonType = legalPersonType;
            if (!IsPartySet(icsDeclaration.Consignment.Consignor))
            {
                icsDeclaration.Consignment.Consignor = ConvertAccountToIcsParty(consolidation.ConsignorAccount, m_LegalPersonType);
            }

            if (!IsPartySet(icsDeclaration.Consignment.Consignee))
            {
                icsDeclaration.Consignment.Consignee = ConvertAccountToIcsParty(consolidation.ConsigneeAccount, m_LegalPersonType);
            }

            if (!IsPartySet(icsDeclaration.Declarant))
            {
                icsDeclaration.Declarant = GetPrimaryDeclarantIcsParty();
            }

            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfAcceptance))
            {
                if (icsDeclaration.Consignment.PlaceOfAcceptance == null)
                {
                    icsDeclaration.Consignment.PlaceOfAcceptance = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfAcceptance.UnLocode = consolidation.OriginUnLocation == null ? null : consolidation.OriginUnLocation.Code == null ? null : consolidation.OriginUnLocation.Code.Trim();
            }

            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfDelivery))
            {
                if (icsDeclaration.Consignment.PlaceOfDelivery == null)
                {
                    icsDeclaration.Consignment.PlaceOfDelivery = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfDelivery.UnLocode = consolidation.DestinationUnLocation == null ? null : consolidation.DestinationUnLocation.Code == null ? null : consolidation.DestinationUnLocation.Code.Trim();
            }

            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfLoading))
            {
                if (icsDeclaration.Consignment.PlaceOfLoading == null)
                {
                    icsDeclaration.Consignment.PlaceOfLoading = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfLoading.UnLocode = consolidation.OriginUnLocation == null ? null : consolidation.OriginUnLocation.Code == null ? null : consolidation.OriginUnLocation.Code.Trim();
            }

            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfUnloading))
            {
                if (icsDeclaration.Consignment.PlaceOfUnloading == null)
                {
                    icsDeclaration.Consignment.PlaceOfUnloading = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfUnloading.UnLocode = consolidation.DestinationUnLocation == null ? null : consolidation.DestinationUnLocation.Code == null ? null : consolidation.DestinationUnLocation.Code.Trim();
            }

            icsDeclaration.Consignment.TransportDocumentType = "N730";
            icsDeclaration.Consignment.TransportDocumentReferenceNumber = consolidation.MasterDocument == null ? null : consolidation.MasterDocument.Trim();
        }

        /// <summary>
        /// The job header carries only account and location IDs, so parties are fetched from the
        /// CRM and place codes from the UN location lookup.
        /// </summary>
        public void PopulateFromJob(IIcsDeclaration icsDeclaration, IJobHeader jobHeader, int legalPersonType)
        {
            Logger.Debug(x => x.Message("Populating ICS declaration with LRN: [{0}] from jobHeader with ID: [{1}]", icsDeclaration.LocalReferenceNumber, jobHeader.Id));
            m_LegalPersonType = legalPersonType;
            // A missing account ID, or an ID the CRM cannot resolve, gives a blank party.
            icsDeclaration.Consignment.Consignor = GetIcsPartyFromAccountId(jobHeader.ConsignorAccountId, m_LegalPersonType);
            icsDeclaration.Consignment.Consignee = GetIcsPartyFromAccountId(jobHeader.ConsigneeAccountId, m_LegalPersonType);
            icsDeclaration.Declarant = GetPrimaryDeclarantIcsParty();
            // Each location is looked up once and the result is reused for the two places that
            // share it.
            var originUnLocationLookup = GetUnLocationLookup(jobHeader.OriginLocationId);
            var destinationUnLocationLookup = GetUnLocationLookup(jobHeader.DestinationLocationId);
            // Unlike the shipment and consolidation paths, a missing lookup gives string.Empty
            // rather than null, and the Code is assigned untrimmed.
            icsDeclaration.Consignment.PlaceOfAcceptance.UnLocode = originUnLocationLookup == null ? string.Empty : originUnLocationLookup.Code;
            icsDeclaration.Consignment.PlaceOfDelivery.UnLocode = destinationUnLocationLookup == null ? string.Empty : destinationUnLocationLookup.Code;
            icsDeclaration.Consignment.PlaceOfLoading.UnLocode = originUnLocationLookup == null ? string.Empty : originUnLocationLookup.Code;
            icsDeclaration.Consignment.PlaceOfUnloading.UnLocode = destinationUnLocationLookup == null ? string.Empty : destinationUnLocationLookup.Code;

            // UK ICS declarations are specified as F50 
            // The purpose of this is to identify whether goods are significantly altered (repackaged) during the onward journey to their final destination. This becomes important for Special Procedure processes for the inbound leg of a journey.
            icsDeclaration.SpecificCircumstanceIndicator = "F50";

            // Some EU based countries (such as France) require re-entry consignments to be marked as such.
            // Sequoia uses a zero (0) to indicate a standard consignment and a 1 to represent a re-entry consignment.
            icsDeclaration.ReEntryIndicator = 0;
        }

        /// <summary>
        /// Template variant for jobs. Unlike the other two template variants, it also sets
        /// SpecificCircumstanceIndicator and ReEntryIndicator at the end.
        /// </summary>
        public void PopulateFromJobAndTemplate(IIcsDeclaration icsDeclaration, IJobHeader jobHeader, int legalPersonType)
        {
            Logger.Debug(x => x.Message("Populating ICS declaration with LRN: [{0}] from jobHeader with ID: [{1}]", icsDeclaration.LocalReferenceNumber, jobHeader.Id));
            m_LegalPersonType = legalPersonType;
            if (!IsPartySet(icsDeclaration.Consignment.Consignor))
            {
                icsDeclaration.Consignment.Consignor = GetIcsPartyFromAccountId(jobHeader.ConsignorAccountId, m_LegalPersonType);
            }

            if (!IsPartySet(icsDeclaration.Consignment.Consignee))
            {
                icsDeclaration.Consignment.Consignee = GetIcsPartyFromAccountId(jobHeader.ConsigneeAccountId, m_LegalPersonType);
            }

            if (!IsPartySet(icsDeclaration.Declarant))
            {
                icsDeclaration.Declarant = GetPrimaryDeclarantIcsParty();
            }
            
            // Both lookups run before the emptiness checks, so they hit the lookup service even
            // when the template already has all four places filled.
            var originUnLocationLookup = GetUnLocationLookup(jobHeader.OriginLocationId);
            var destinationUnLocationLookup = GetUnLocationLookup(jobHeader.DestinationLocationId);

            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfAcceptance))
            {
                if (icsDeclaration.Consignment.PlaceOfAcceptance == null)
                {
                    icsDeclaration.Consignment.PlaceOfAcceptance = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfAcceptance.UnLocode = originUnLocationLookup == null ? string.Empty : originUnLocationLookup.Code;
            }
            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfDelivery))
            {
                if (icsDeclaration.Consignment.PlaceOfDelivery == null)
                {
                    icsDeclaration.Consignment.PlaceOfDelivery = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfDelivery.UnLocode = destinationUnLocationLookup == null ? string.Empty : destinationUnLocationLookup.Code;
            }

            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfLoading))
            {
                if (icsDeclaration.Consignment.PlaceOfLoading == null)
                {
                    icsDeclaration.Consignment.PlaceOfLoading = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfLoading.UnLocode = originUnLocationLookup == null ? string.Empty : originUnLocationLookup.Code;
            }
            if (IsPlaceEmpty(icsDeclaration.Consignment.PlaceOfUnloading))
            {
                if (icsDeclaration.Consignment.PlaceOfUnloading == null)
                {
                    icsDeclaration.Consignment.PlaceOfUnloading = IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationPlace(m_DomainEntitiesProvider);
                }
                icsDeclaration.Consignment.PlaceOfUnloading.UnLocode = destinationUnLocationLookup == null ? string.Empty : destinationUnLocationLookup.Code;
            }
            
            // UK ICS declarations are specified as F50 
            // The purpose of this is to identify whether goods are significantly altered (repackaged) during the onward journey to their final destination. This becomes important for Special Procedure processes for the inbound leg of a journey.
            icsDeclaration.SpecificCircumstanceIndicator = "F50";

            // Some EU based countries (such as France) require re-entry consignments to be marked as such.
            // Sequoia uses a zero (0) to indicate a standard consignment and a 1 to represent a re-entry consignment.
            icsDeclaration.ReEntryIndicator = 0;
        }

        /// <summary>
        /// Attaches routing countries to the declaration's active border transport means. It is
        /// independent of the header populate methods.
        /// </summary>
        public void PopulateRoutingCountries(IIcsDeclaration icsDeclaration, IList<IIcsRoutingCountry> routingCountries)
        {
            // A null or empty list returns at once, leaving any existing routing countries in
            // place and creating no transport means.
            if (routingCountries == null || !routingCountries.Any())
            {
                return;
            }

            // Creates the transport means entity only when the declaration has none, so an
            // existing one keeps its other data.
            if (icsDeclaration.ActiveBorderTransportMeans == null)
            {
                icsDeclaration.ActiveBorderTransportMeans =
                    m_DomainEntitiesProvider.CreateSequoiaEntity<IIcsActiveBorderTransportMeans>();
            }

            // ToList copies the caller's items into a new list that replaces, not merges with, any
            // routing countries already present.
            icsDeclaration.ActiveBorderTransportMeans.RoutingCountries = routingCountries.ToList();
        }

        /// <summary>
        /// Asks the CRM for the primary CDS declarant account; with no such account the declarant
        /// is a blank party.
        /// </summary>
        private IIcsParty GetPrimaryDeclarantIcsParty()
        {
            var account = m_CrmServiceClient.GetPrimaryCdsDeclarant();
            // Calls ConvertAccountToIcsParty without a person type, so typeOfPerson is null for
            // the declarant whatever m_LegalPersonType holds.
            return account == null
                ? IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationParty(m_DomainEntitiesProvider)
                : ConvertAccountToIcsParty(account);
        }

        /// <summary>
        /// Central conversion used by every party path: a null account gives a blank party;
        /// otherwise the account extension builds the party and contacts are added afterwards.
        /// </summary>
        private IIcsParty ConvertAccountToIcsParty(IAccount account, int? typeOfPerson = null)
        {
            if (account == null)
            {
                return IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationParty(m_DomainEntitiesProvider);                
            }

            var icsParty = account.ConvertToIcsParty(typeOfPerson, m_DomainEntitiesProvider);
            // Must run after the party exists, because it writes into the new party's
            // Communication.
            PopulateIcsPartyContacts(account, icsParty);

            return icsParty;
        }

        /// <summary>
        /// Fetches all contacts of the account through the lookup service and maps only a primary
        /// one into Communication.
        /// </summary>
        private void PopulateIcsPartyContacts(IAccount account, IIcsParty icsParty)
        {
            var accountContacts = m_LookupService.Lookup(typeof(IAccountContactLookup), new SequoiaQuery("AccountID = '" + account.Id + "'")).Cast<IAccountContactLookup>().ToList();
            // With no contacts, or none marked primary, Communication is left as the conversion
            // set it.
            if (accountContacts.Any())
            {
                if (accountContacts.Any(x => x.IsPrimaryContact))
                {
                    // If several contacts are flagged primary, the first one the lookup returns
                    // wins.
                    icsParty.Communication = accountContacts.First(x => x.IsPrimaryContact).MapIcsContactDetails(m_DomainEntitiesProvider);
                }
            }
        }

        /// <summary>
        /// Turns a nullable account ID into a party; both a null ID and an ID the CRM does not
        /// resolve give a blank party instead of an error.
        /// </summary>
        private IIcsParty GetIcsPartyFromAccountId(Guid? accountId, int? typeOfPerson)
        {
            if (!accountId.HasValue)
            {
                return IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationParty(m_DomainEntitiesProvider);
            }

            // The CRM client takes an entity identifier rather than a raw Guid, so the ID is
            // wrapped first.
            var accountEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId.Value);
            var account = m_CrmServiceClient.GetAccount(accountEntityIdentifier);

            return account == null
                ? IcsDeclarationHierarchyInstantiator.InstantiateIcsDeclarationParty(m_DomainEntitiesProvider)
                : ConvertAccountToIcsParty(account, typeOfPerson);
        }

        /// <summary>
        /// Returns null for a null ID; otherwise the single UN location lookup whose Id matches,
        /// which the callers also treat as null when absent.
        /// </summary>
        private IUnLocationLookup GetUnLocationLookup(Guid? locationId)
        {
            if (locationId != null)
            {
                return m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", locationId));
            }
            return null;
        }

        private string GetUnLocode(Guid? locationId)
        {
            if (locationId == null)
            {
                return null;
            }
            IUnLocationLookup returnLookupProperty = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", locationId));
            return returnLookupProperty == null ? null : returnLookupProperty.Code;
        }

        /// <summary>
        /// A party is set if it exists and at least one field carries data: a non-empty Id, an
        /// associated account, a person type, or any non-blank text field. For example, a party
        /// whose only value is TypeOfPerson counts as set and will not be replaced. A party whose
        /// Name is only spaces and which has nothing else counts as unset.
        /// </summary>
        private static bool IsPartySet(IIcsParty party)
        {
            return party != null &&
                   (party.Id != Guid.Empty ||
                    party.AssociatedAccountId.HasValue ||
                    !string.IsNullOrWhiteSpace(party.IdentificationNumber) ||
                    !string.IsNullOrWhiteSpace(party.Name) ||
                    !string.IsNullOrWhiteSpace(party.Number) ||
                    !string.IsNullOrWhiteSpace(party.ShortCode) ||
                    !string.IsNullOrWhiteSpace(party.Street) ||
                    !string.IsNullOrWhiteSpace(party.StreetAdditionalLine) ||
                    !string.IsNullOrWhiteSpace(party.SubDivision) ||
                    !string.IsNullOrWhiteSpace(party.City) ||
                    !string.IsNullOrWhiteSpace(party.Country) ||
                    !string.IsNullOrWhiteSpace(party.PoBox) ||
                    !string.IsNullOrWhiteSpace(party.PostCode) ||
                    party.TypeOfPerson.HasValue);
        }
        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, this reads: null, or UnLocode, Country and
        /// Location all blank. Example: UnLocode "" with Country "FR" is not empty, so the place is
        /// kept.
        /// </summary>
        private bool IsPlaceEmpty(IIcsPlace place)
        {
            return place == null || string.IsNullOrWhiteSpace(place.UnLocode) &&
                   string.IsNullOrWhiteSpace(place.Country) &&
                   string.IsNullOrWhiteSpace(place.Location);
        }
    }
}
