/*
 * Fills a safety and security declaration from the CDS declaration and the job header found
 * through the related identifiers. Most fields prefer the CDS value and fall back to the job, its
 * shipment or agent inventory, CRM accounts or lookups; border transport mode is the exception and
 * prefers the job. PopulateDeclaration stores the identifiers and entities provider in fields so
 * the job-based transport helpers can fetch related entities during the same call. When neither
 * source exists, only the lodging person is set. If the CDS declaration has items, they replace
 * the declaration's items, with large package counts split across several items, and the total
 * gross mass is then recomputed from those items.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.SafetyAndSecurityDeclaration
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CrmService;

    public class AssociatedEntitiesPopulator : ISafetyAndSecurityDeclarationPopulator
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public int Priority
        {
            get { return 10; }
        }

        /// <summary>
        /// Border transport modes from the CDS declaration that pass through unchanged; mode 6 is
        /// remapped to 3 in GetTransportModeFromCdsDeclaration, and any other value becomes null.
        /// </summary>
        private static readonly int[] ValidSafetyAndSecurityBorderTransportModes = { 1, 2, 3, 4, 8, 10, 11 };

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ICrmServiceClient m_CrmServiceClient;
        /// <summary>
        /// Set at the start of every PopulateDeclaration call and read by the transport helpers, so
        /// these two fields hold the state of the most recent call; the helpers must not run before
        /// it.
        /// </summary>
        private IList<IEntityIdentifier> m_RelatedIdentifiers;
        private ISafetyAndSecurityDeclarationRelatedEntitiesProvider m_RelatedEntitiesProvider;

        public AssociatedEntitiesPopulator(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            // The CRM client is obtained once here and reused for account and primary declarant
            // lookups on every call.
            m_CrmServiceClient = serviceClientFactory.GetServiceClient<ICrmServiceClient>();
        }

        public void PopulateDeclaration(
            ISafetyAndSecurityDeclaration declaration,
            IList<IEntityIdentifier> relatedIdentifiers,
            ISafetyAndSecurityDeclarationRelatedEntitiesProvider relatedEntitiesProvider)
        {
            Logger.Info(x => x.Message("About to attempt to map details from related entities"));

            m_RelatedEntitiesProvider = relatedEntitiesProvider;
            m_RelatedIdentifiers = relatedIdentifiers;

            var associatedCdsDeclaration = m_RelatedEntitiesProvider.GetAssociatedCdsDeclaration(m_RelatedIdentifiers);
            var associatedJobHeader = m_RelatedEntitiesProvider.GetAssociatedJobHeader(m_RelatedIdentifiers);

            // With neither source present, the CRM primary declarant is the only thing that can be
            // mapped, and every other field is left as the declaration already had it.
            if (associatedCdsDeclaration == null && associatedJobHeader == null)
            {
                Logger.Debug(x => x.Message("No job or CDS declaration available to map from"));
                declaration.LodgingSummaryDeclarationPerson = GetCdsPrimaryDeclarant();
                return;
            }

            Logger.Debug(x => x.Message("Commencing with entity mapping"));

            // Trimmed CDS trader reference if non-empty, otherwise the trimmed job reference.
            declaration.TraderReference = GetStringByPriority(associatedCdsDeclaration?.TraderReference, associatedJobHeader?.JobReference);

            // Past the early return at least one source exists, so when the CDS declaration is
            // null the job header is non-null and can be dereferenced here. A missing exporter or
            // a failed conversion leaves an empty party rather than null.
            declaration.Consignor = associatedCdsDeclaration == null
                                        ? MapAcccountFromCrm(associatedJobHeader.ConsignorAccountId)
                                        : associatedCdsDeclaration.Exporter?.ConvertToSafetyAndSecurityDeclarationParty(m_DomainEntitiesProvider) ??
                                          m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();

            declaration.Consignee = associatedCdsDeclaration == null
                                        ? MapAcccountFromCrm(associatedJobHeader.ConsigneeAccountId)
                                        : associatedCdsDeclaration.Importer?.ConvertToSafetyAndSecurityDeclarationParty(m_DomainEntitiesProvider) ??
                                          m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();

            // The CDS declarant is used only when it carries an identification number; otherwise
            // the primary CDS declarant from CRM takes its place.
            declaration.LodgingSummaryDeclarationPerson =
                string.IsNullOrEmpty(associatedCdsDeclaration?.Declarant?.IdentificationNumber)
                    ? GetCdsPrimaryDeclarant()
                    : associatedCdsDeclaration.Declarant.ConvertToSafetyAndSecurityDeclarationParty(m_DomainEntitiesProvider) ??
                      m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();

            declaration.TotalPackages = GetIntByPriority(associatedCdsDeclaration?.TotalPackages, associatedJobHeader?.Packages);

            declaration.BorderTransportMode = GetBorderTransportMode(associatedCdsDeclaration, associatedJobHeader);
            // The transport identity is cut to 27 characters whichever source supplies it; the
            // job-derived value can be a formatted carrier, flight and date string.
            declaration.TransportCountryAtBorder = !string.IsNullOrEmpty(associatedCdsDeclaration?.TransportCountryAtBorder)
                                                      ? associatedCdsDeclaration.TransportCountryAtBorder
                                                      : GetTransportCountryFromJob(associatedJobHeader);
            declaration.TransportIdentityAtBorder = !string.IsNullOrEmpty(associatedCdsDeclaration?.TransportIdentityOnArrival)
                                                       ? TruncateString(associatedCdsDeclaration.TransportIdentityOnArrival, 27)
                                                       : TruncateString(GetTransportIdentityFromJob(associatedJobHeader), 27);

            // Both loading and unloading places come from the same lookup helper; only the job's
            // location ID differs, so they are null without a job header.
            declaration.PlaceOfLoading = GetPlaceOfLoadingFromJob(associatedJobHeader?.JobTypeId, associatedJobHeader?.OriginLocationId);
            declaration.PlaceOfUnloading = GetPlaceOfLoadingFromJob(associatedJobHeader?.JobTypeId, associatedJobHeader?.DestinationLocationId);

            // Rounded to three places with halves away from zero, e.g. 12.3455 becomes 12.346. If
            // any CDS item later supplies a gross mass, this total is overwritten by the sum over
            // items.
            var totalGrossMass = GetDecimalByPriority(associatedCdsDeclaration?.GrossMass, associatedJobHeader?.GrossWeight);
            if (totalGrossMass.HasValue)
            {
                declaration.TotalGrossMass = Math.Round(totalGrossMass.Value, 3, MidpointRounding.AwayFromZero);
            }

            // Without CDS items, the existing items are kept and only the first one's description
            // is set from the job. This relies on the declaration already holding an item, because
            // First throws on an empty list.
            if (associatedCdsDeclaration?.DeclarationItems == null || !associatedCdsDeclaration.DeclarationItems.Any())
            {
                declaration.Items.First().GoodsDescription = TruncateString(associatedJobHeader?.GoodsDescription, 280);
                return;
            }

            Logger.Debug(x => x.Message("About to map items from CDS declaration: [{0}]", associatedCdsDeclaration.LocalReferenceNumber));

            // Existing items are discarded, so the output items come only from the CDS items,
            // ordered by their item number.
            declaration.Items.Clear();

            var grossMassSetFromCdsDeclaration = false;
            // Shared through ref with MapCdsDeclarationItem so numbering runs 1, 2, 3 across every
            // output item, including the extra items made by splitting one CDS item.
            var declarationItemNumber = 1;

            foreach (var cdsDeclarationItem in associatedCdsDeclaration.DeclarationItems.OrderBy(x => x.ItemNumber))
            {
                if (cdsDeclarationItem.Packages == null || !cdsDeclarationItem.Packages.Any())
                {
                    var declarationItemWithNoPackages = MapCdsDeclarationItem(cdsDeclarationItem, associatedCdsDeclaration, ref declarationItemNumber, ref grossMassSetFromCdsDeclaration);

                    declaration.Items.Add(declarationItemWithNoPackages);

                    continue;
                }

                var isInitialCdsPackageNumber = true;
                // Each pass takes up to 99999 from every package that still has a positive count
                // and emits one item, repeating until all counts reach zero. For example, 250000
                // packages gives items with 99999, 99999 and 50002. Packages used up earlier drop
                // out of later passes. An item with no positive package counts produces no item
                // here.
                while (cdsDeclarationItem.Packages.Any(x => x.Number > 0))
                {
                    var packages = new List<ISafetyAndSecurityPackage>();

                    foreach (var cdsPackage in cdsDeclarationItem.Packages.Where(x => x.Number > 0))
                    {
                        var package = m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityPackage>();
                        // Counts above 999999 are not split. The package gets a null count, and
                        // its source count is zeroed so the loop ends.
                        if (cdsPackage.Number > 999999)
                        {
                            package.NumberOfPackages = null;
                            cdsPackage.Number = 0;
                        }
                        else
                        {
                            int numberTruncated = Math.Min(99999, cdsPackage.Number);
                            // This writes back to the CDS package itself, so the source counts are
                            // consumed and left at zero after mapping.
                            cdsPackage.Number -= numberTruncated;
                            package.NumberOfPackages = numberTruncated;
                        }

                        package.Marks = cdsPackage.Marks;
                        package.Type = cdsPackage.Type;

                        packages.Add(package);
                    }

                    var declarationItem = MapCdsDeclarationItem(cdsDeclarationItem, associatedCdsDeclaration, ref declarationItemNumber, ref grossMassSetFromCdsDeclaration);
                    declarationItem.Packages = packages;

                    // Only the first item split from a CDS item keeps its gross mass. Later splits
                    // get 0, so the summed total counts each CDS item's mass once.
                    if (!isInitialCdsPackageNumber && cdsDeclarationItem.GrossMass != null)
                    {
                        declarationItem.GrossMass = 0;
                    }

                    declaration.Items.Add(declarationItem);

                    isInitialCdsPackageNumber = false;
                }
            }

            if (grossMassSetFromCdsDeclaration)
            {
                // Reached once any CDS item had a gross mass. The sum then replaces the
                // header-level total set above, and items without a mass add nothing to it.
                declaration.TotalGrossMass = declaration.Items.Sum(x => x.GrossMass);
            }
        }

        /// <summary>
        /// Builds one output item from a CDS item and advances the shared item number. The ref flag
        /// is only ever set to true, never reset, so it reports whether any item across the whole
        /// call had a gross mass.
        /// </summary>
        private ISafetyAndSecurityDeclarationItem MapCdsDeclarationItem(
            ICdsDeclarationItem cdsDeclarationItem,
            ICdsDeclaration associatedCdsDeclaration,
            ref int declarationItemNumber,
            ref bool itemGrossMassSetFromCdsDeclaration)
        {
            var declarationItemInitialiser = new SafetyAndSecurityDeclarationItemInitialiser(m_DomainEntitiesProvider);

            var declarationItemWithNoPackages = declarationItemInitialiser.CreateInitialisedItem();

            declarationItemWithNoPackages.ItemNumber = declarationItemNumber++;
            // Commodity codes longer than 8 characters keep their first 8; shorter, null or empty
            // codes pass through unchanged.
            declarationItemWithNoPackages.CommodityCode = !string.IsNullOrEmpty(cdsDeclarationItem.CommodityCode) && cdsDeclarationItem.CommodityCode.Length > 8
                                                              ? cdsDeclarationItem.CommodityCode.Substring(0, 8)
                                                              : cdsDeclarationItem.CommodityCode;
            declarationItemWithNoPackages.GoodsDescription = TruncateString(cdsDeclarationItem.GoodsDescription, 280);

            declarationItemWithNoPackages.Consignor = cdsDeclarationItem.Exporter?.ConvertToSafetyAndSecurityDeclarationParty(m_DomainEntitiesProvider) ??
                                                      m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();

            var documentPopulator = new SafetyAndSecurityDeclarationDocumentPopulator(m_LookupService, m_DomainEntitiesProvider);
            // Documents are built from the declaration-level previous documents together with this
            // CDS item, so each split item gets its own document set.
            documentPopulator.PopulateSafetyAndSecurityDocuments(associatedCdsDeclaration.PreviousDocuments, cdsDeclarationItem, declarationItemWithNoPackages);

            if (cdsDeclarationItem.GrossMass != null)
            {
                itemGrossMassSetFromCdsDeclaration = true;
                declarationItemWithNoPackages.GrossMass = Math.Round(cdsDeclarationItem.GrossMass.Value, 3, MidpointRounding.AwayFromZero);
            }

            return declarationItemWithNoPackages;
        }

        /// <summary>
        /// Returns the first length characters when the input is longer. Null, empty and shorter
        /// strings are returned as they are.
        /// </summary>
        private static string TruncateString(string input, int length)
        {
            if (!string.IsNullOrEmpty(input) && input.Length > length)
            {
                return input.Substring(0, length);
            }

            return input;
        }

        /// <summary>
        /// A job header, when present, decides the mode even if it yields null for an unrecognised
        /// job type. The CDS mode is used only without a job, and the caller guarantees the CDS
        /// declaration is non-null then.
        /// </summary>
        private int? GetBorderTransportMode(ICdsDeclaration associatedCdsDeclaration, IJobHeader associatedJobHeader)
        {
            if (associatedJobHeader == null)
            {
                return GetTransportModeFromCdsDeclaration(associatedCdsDeclaration);
            }

            return GetTransportModeFromJobType(associatedJobHeader);
        }

        private int? GetTransportModeFromCdsDeclaration(ICdsDeclaration associatedCdsDeclaration)
        {
            if (!associatedCdsDeclaration.BorderTransportMode.HasValue)
            {
                return null;
            }

            if (ValidSafetyAndSecurityBorderTransportModes.Contains(associatedCdsDeclaration.BorderTransportMode.Value))
            {
                return associatedCdsDeclaration.BorderTransportMode.Value;
            }

            // Mode 6 is not in the allowed list and is mapped to 3; for example, a CDS mode of 6
            // yields 3, while 5 yields null.
            if (associatedCdsDeclaration.BorderTransportMode == 6)
            {
                return 3;
            }

            return null;
        }

        private string GetTransportIdentityFromJob(IJobHeader associatedJobHeader)
        {
            if (associatedJobHeader == null)
            {
                return null;
            }

            if (associatedJobHeader.JobTypeId == new Guid("A851D7FB-E561-49A0-BAF8-9E0700BC5C19"))
            {
                // The identity is built from the agent inventory's carrier code, trimmed flight
                // number and flight date in the current culture's short date format. Missing parts
                // leave blanks, so the result can be only spaces.
                var agentInventory = m_RelatedEntitiesProvider.GetAssociatedAgentInventory(m_RelatedIdentifiers);
                if (agentInventory == null)
                {
                    return null;
                }

                return $"{agentInventory.Carrier?.Code} {agentInventory.FlightNumber?.Trim()} {agentInventory.FlightDate?.ToString("d")}";
            }
            else if (associatedJobHeader.JobTypeId == new Guid("EA5E49E6-3270-42AD-8C69-9E0700BD40FD"))
            {
                // For the other two recognised job types, the shipment's vessel or voyage,
                // trimmed, is the identity; job types outside these three give null.
                var shipment = m_RelatedEntitiesProvider.GetAssociatedShipment(m_RelatedIdentifiers);
                if (shipment == null)
                {
                    return null;
                }

                return shipment.Vessel?.Trim();
            }
            else if (associatedJobHeader.JobTypeId == new Guid("6E8E5E62-5646-497A-BE01-A0CC99628EC4"))
            {
                var shipment = m_RelatedEntitiesProvider.GetAssociatedShipment(m_RelatedIdentifiers);
                if (shipment == null)
                {
                    return null;
                }

                return shipment.Voyage?.Trim();
            }

            return null;
        }

        private string GetTransportCountryFromJob(IJobHeader associatedJobHeader)
        {
            if (associatedJobHeader == null)
            {
                return null;
            }

            if (associatedJobHeader.JobTypeId == new Guid("6E8E5E62-5646-497A-BE01-A0CC99628EC4"))
            {
                // no country transport required for road
                return null;
            }

            Guid? carrierCountryId;
            // Only the first job type reads the carrier country from the agent inventory. Every
            // other job type, including unrecognised ones, falls through to the shipment's ocean
            // carrier.
            if (associatedJobHeader.JobTypeId == new Guid("A851D7FB-E561-49A0-BAF8-9E0700BC5C19"))
            {
                var agentInventory = m_RelatedEntitiesProvider.GetAssociatedAgentInventory(m_RelatedIdentifiers);
                if (agentInventory == null)
                {
                    return null;
                }

                carrierCountryId = agentInventory.Carrier?.CountryId;
                return GetCountryCodeFromLookup(carrierCountryId);
            }

            var shipment = m_RelatedEntitiesProvider.GetAssociatedShipment(m_RelatedIdentifiers);
            if (shipment != null)
            {
                carrierCountryId = shipment.OceanCarrier?.CountryId;
                return GetCountryCodeFromLookup(carrierCountryId);
            }

            return null;
        }

        private string GetCountryCodeFromLookup(Guid? carrierCountryId)
        {
            if (!carrierCountryId.HasValue)
            {
                return null;
            }

            // Looks the country up by an ID filter expression and returns its ISO code, or null
            // when the ID is missing or no country is found.
            var country = m_LookupService.GetSingleLookup<ICountryLookup>($"Id = '{carrierCountryId.Value}'");

            return country?.IsoCode;
        }

        private string GetPlaceOfLoadingFromJob(Guid? jobTypeId, Guid? locationId)
        {
            if (!locationId.HasValue || !jobTypeId.HasValue)
            {
                return null;
            }

            // The result is the first two characters of the location code, a space and the
            // location name. Codes shorter than five characters give an empty prefix, so the
            // result starts with a space. A blank name gives null.
            var unLocationLookup = m_LookupService.GetSingleLookup<IUnLocationLookup>($"Id = '{locationId.Value}'");
            if (unLocationLookup == null)
            {
                return null;
            }

            var name = unLocationLookup.Name;
            var placeOfLocationCode = string.Empty;
            if (!string.IsNullOrWhiteSpace(unLocationLookup.Code) && unLocationLookup.Code.Length >= 5)
            {
                placeOfLocationCode = unLocationLookup.Code.Substring(0, 2);
            }

            if (!string.IsNullOrWhiteSpace(name))
            {
                return placeOfLocationCode + " " + name;
            }

            return null;
        }

        /// <summary>
        /// Returns the first argument that has a value, or null when neither has one.
        /// </summary>
        private decimal? GetDecimalByPriority(decimal? priority1, decimal? priority2)
        {
            if (priority1.HasValue)
            {
                return priority1.Value;
            }

            if (priority2.HasValue)
            {
                return priority2.Value;
            }

            return null;
        }

        /// <summary>
        /// The first value wins when it is non-empty, so a whitespace-only first value yields an
        /// empty string after trimming rather than falling back to the second.
        /// </summary>
        private static string GetStringByPriority(string priority1, string priority2)
        {
            if (!string.IsNullOrEmpty(priority1))
            {
                return priority1.Trim();
            }

            return priority2?.Trim();
        }

        private static int? GetIntByPriority(int? priority1, int? priority2)
        {
            if (priority1.HasValue)
            {
                return priority1.Value;
            }

            if (priority2.HasValue)
            {
                return priority2.Value;
            }

            return null;
        }

        /// <summary>
        /// A missing ID or an account not found in CRM gives an empty party rather than null.
        /// </summary>
        private ISafetyAndSecurityParty MapAcccountFromCrm(Guid? accountId)
        {
            if (!accountId.HasValue)
            {
                return m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
            }

            Logger.Debug(x => x.Message("Attempting to retrieve CRM account with ID: [{0}] from CRM service", accountId.Value));

            var account = m_CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId.Value));

            return account?.ConvertToSafetyAndSecurityDeclarationParty(m_DomainEntitiesProvider) ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
        }

        private ISafetyAndSecurityParty GetCdsPrimaryDeclarant()
        {
            Logger.Debug(x => x.Message("Attempting to get primary CDS declarant from CRM service"));

            // If no primary declarant is found, an empty party is returned. Otherwise the
            // conversion result is returned directly, without the empty-party fallback used
            // elsewhere.
            var declarant = m_CrmServiceClient.GetPrimaryCdsDeclarant();

            if (declarant == null)
            {
                Logger.Debug(x => x.Message("No primary declarant found. Not mapping lodging person"));
                return m_DomainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityParty>();
            }

            Logger.Debug(x => x.Message("Mapping person lodging from associated Primary CDS declarant CRM account"));

            return declarant.ConvertToSafetyAndSecurityDeclarationParty(m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Maps each of the three recognised job types to a fixed border transport mode (4, 1 or
        /// 3); any other job type gives null.
        /// </summary>
        private int? GetTransportModeFromJobType(IJobHeader associatedJobHeader)
        {
            if (associatedJobHeader == null)
            {
                return null;
            }

            if (associatedJobHeader.JobTypeId == new Guid("A851D7FB-E561-49A0-BAF8-9E0700BC5C19"))
            {
                return 4;
            }
            else if (associatedJobHeader.JobTypeId == new Guid("EA5E49E6-3270-42AD-8C69-9E0700BD40FD"))
            {
                return 1;
            }
            else if (associatedJobHeader.JobTypeId == new Guid("6E8E5E62-5646-497A-BE01-A0CC99628EC4"))
            {
                return 3;
            }

            return null;
        }
    }
}
