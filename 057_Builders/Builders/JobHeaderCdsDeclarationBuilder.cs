/*
 * Fills a list of CDS declarations from one job header. The header is taken from a shared context
 * dictionary, or fetched through the job service using the related identifiers and then stored
 * back in that dictionary. Each declaration then gets, in a fixed order, its parent, trader
 * reference, packages, transport mode, value build-up, countries, parties, gross mass and goods
 * description. Helpers resolve locations, countries, currencies and accounts through the lookup
 * service. For accounts the lookup does not return, they fall back to the CRM service.
 * Declarations are changed in place and the same list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Crm;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders
{
    /// <summary>
    /// Holds the CRM and entity-linking clients once created, so one instance reuses them across
    /// calls, while the job service client is fetched anew each time.
    /// </summary>
    public class JobHeaderCdsDeclarationBuilder : ICdsDeclarationBuilder
    {
        /// <summary>
        /// A single static logger for all instances, keyed by the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Matched case-sensitively against the declaration's DeclarationType string; a match makes
        /// PopulateCdsDeclarationDispatchAndDestinationCountry leave both dispatch and destination
        /// country untouched.
        /// </summary>
        private static readonly string[] m_FrontierDeclarationTypesWhereDestinationShouldNotBeMapped = new[] { "IMJ", "IMK", "COJ", "COK" };

        public JobHeaderCdsDeclarationBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Asked from the factory on every access rather than cached like the two clients below.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<IJobServiceClient>(); }
        }

        private ICrmServiceClient m_CrmService;
        private ICrmServiceClient CrmServiceClient
        {
            // Created on first use and kept in m_CrmService for the rest of this instance's life.
            get { return m_CrmService ?? (m_CrmService = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>()); }
        }

        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        /// <summary>
        /// Fixed priority value of 10 reported through the builder interface.
        /// </summary>
        public int Priority
        {
            get { return 10; }
        }

        /// <summary>
        /// The context key is the type name "IJobHeader". A value already stored under that key is
        /// cast to IJobHeader without fetching anything. If no header can be found, the input list
        /// is returned unchanged and nothing is stored, so a later call with the same dictionary
        /// tries the fetch again.
        /// </summary>
        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers, ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context)
        {
            object item;
            if (!context.TryGetValue(typeof(IJobHeader).Name, out item))
            {
                item = GetRelatedJobHeader(relatedIdentifiers);
                if (item == null)
                {
                    Logger.Debug(x => x.Message("No Job Header to populate CDS Declaration from"));
                    return declarationDetails;
                }

                // Reached only when TryGetValue failed, so Add cannot hit an existing key; later
                // calls sharing this dictionary skip the job service fetch.
                context.Add(typeof(IJobHeader).Name, item);
            }
            
            return PopulateCdsDeclarationsFromJobHeader(declarationDetails, (IJobHeader)item);
        }

        private IJobHeader GetRelatedJobHeader(IList<IEntityIdentifier> relatedIdentifiers)
        {
            // Only the first identifier whose EntityType equals "IJobHeader" is used; any others
            // are ignored.
            var jobHeaderIdentifier = relatedIdentifiers.FirstOrDefault(x => x.EntityType == typeof(IJobHeader).Name);
            if (jobHeaderIdentifier == null)
            {
                Logger.Debug(x => x.Message("No JobHeader Identifier found in related identifiers"));
                return null;
            }

            Logger.Debug(x => x.Message("Invoking Job Service Client to GetJob with JobHeaderID: [{0}]", jobHeaderIdentifier.Id));
            // GetJob may return null, which the caller treats as having no job header.
            return JobServiceClient.GetJob(jobHeaderIdentifier.Id, m_DomainEntitiesProvider);
        }

        private IList<IBuildCdsDeclarationResponse> PopulateCdsDeclarationsFromJobHeader(IList<IBuildCdsDeclarationResponse> declarationDetails, IJobHeader jobHeader)
        {
            // Computed once and set as Parent on every declaration in the list.
            var jobHeaderIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(jobHeader);
            foreach (var declarationResponse in declarationDetails)
            {
                var cdsDeclaration = declarationResponse.CdsDeclaration;
                cdsDeclaration.Parent = jobHeaderIdentifier;
                // Example: a reference " ab 12/3-x " is trimmed to "ab 12/3-x", then the space and
                // slash are dropped and the rest uppercased, giving "AB123-X".
                cdsDeclaration.TraderReference = FilterJobReference(jobHeader.JobReference.Trim());
                // Only overwritten when the job has a package count; otherwise the declaration
                // keeps its existing TotalPackages.
                if (jobHeader.Packages.HasValue)
                {
                    cdsDeclaration.TotalPackages = jobHeader.Packages;
                }
                
                // Mode is compared case-sensitively with "Air", "Ocean" and "Road". Air sets
                // transport mode 4, Ocean 1 and Road 3. Any other value leaves the transport mode
                // as it was, and only Ocean and Road try to add a MUCR.
                if (jobHeader.Mode == "Air")
                {
                    PopulateCdsDeclarationDispatchCountry(jobHeader.OriginLocationId, cdsDeclaration);

                    cdsDeclaration.BorderTransportMode = 4;
                }
                else if (jobHeader.Mode == "Ocean")
                {
                    cdsDeclaration.BorderTransportMode = 1;
                    PopulateMucrFromJobUcn(jobHeader, cdsDeclaration);
                }
                else if (jobHeader.Mode == "Road")
                {
                    PopulateCdsDeclarationDispatchCountry(jobHeader.OriginLocationId, cdsDeclaration);

                    cdsDeclaration.BorderTransportMode = 3;
                    PopulateMucrFromJobUcn(jobHeader, cdsDeclaration);
                }

                // The country step after this sets DispatchCountry again from the same origin
                // location unless the declaration type is excluded. For Ocean jobs it is the only
                // place the dispatch country is set.
                PopulateDeclarationValueBuildUpAndSetApportionedBy(jobHeader, cdsDeclaration);
                
                PopulateCdsDeclarationDispatchAndDestinationCountry(jobHeader, cdsDeclaration);

                PopulateParties(jobHeader, cdsDeclaration);

                //Only populate GrossMass for declaration of export type.

                if (cdsDeclaration.InternalDeclarationType.Id.IsDeclarationExportType())
                {
                    // GrossMass is set only when the declaration's internal type counts as an
                    // export type and the job has a gross weight; other declarations keep their
                    // value.
                    if (jobHeader.GrossWeight.HasValue)
                    {
                        cdsDeclaration.GrossMass = jobHeader.GrossWeight;
                    }
                }


                // Guarantees an item numbered 1 exists, so the goods description below always has
                // a target.
                if (cdsDeclaration.DeclarationItems.Any() == false)
                {
                    var item = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationItem>();
                    item.ItemNumber = 1;
                    cdsDeclaration.DeclarationItems.Add(item);
                }

                foreach (var declarationItem in cdsDeclaration.DeclarationItems)
                {
                    // Every item numbered 1 receives the description; an empty or null job
                    // description leaves all items unchanged.
                    if ((String.IsNullOrEmpty(jobHeader.GoodsDescription) == false) && (declarationItem.ItemNumber == 1))
                    {
                        declarationItem.GoodsDescription = jobHeader.GoodsDescription;
                    }
                }
            }
            // The same list instance is returned, with its declarations modified in place.
            return declarationDetails;
        }

        /// <summary>
        /// Keeps only letters, digits and hyphens, then uppercases using the current culture; null
        /// or empty input gives an empty string.
        /// </summary>
        private static string FilterJobReference(string input)
        {
            if (String.IsNullOrEmpty(input)) { return string.Empty; }

            return new string(input.Where(c => char.IsLetterOrDigit(c) || c == '-').ToArray()).ToUpper();
        }

        private void PopulateCdsDeclarationDispatchAndDestinationCountry(IJobHeader jobHeader, ICdsDeclaration declarationToPopulate)
        {
            // Both countries are skipped for the internal declaration type Id marked as Import
            // Declaration, and for DeclarationType values in the frontier list.
            if (declarationToPopulate.InternalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20") /*Import Declaration*/
                || m_FrontierDeclarationTypesWhereDestinationShouldNotBeMapped.Contains(declarationToPopulate.DeclarationType))
                return;
            if (declarationToPopulate.AssociatedAgentInventory != null) return; // We don't set the destination and dispatch country on agent inventories because they are always GB out
            if (jobHeader.OriginLocationId.HasValue)
            {
                // Filter strings take the form "Id = '<guid>'". Each country needs two lookups:
                // the UN location by Id gives a CountryId, and the country lookup for that Id
                // gives the ISO code.
                var originLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", jobHeader.OriginLocationId.Value));
                var dispatchCountry = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("Id = '{0}'", originLocation.CountryId));
                declarationToPopulate.DispatchCountry = dispatchCountry.IsoCode;
            }
            if (jobHeader.DestinationLocationId.HasValue)
            {
                var destinationLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", jobHeader.DestinationLocationId.Value));
                var destinationCountry = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("Id = '{0}'", destinationLocation.CountryId));
                declarationToPopulate.DestinationCountry = destinationCountry.IsoCode;
            }
        }

        /// <summary>
        /// Runs only for import job types, as decided by IsImportJobType, and not for the internal
        /// type Id marked as Import Declaration. When transport costs are present the first branch
        /// runs and returns; otherwise freight charges and currency are handled separately below.
        /// </summary>
        private void PopulateDeclarationValueBuildUpAndSetApportionedBy(IJobHeader jobHeader, ICdsDeclaration declarationToPopulate)
        {
            //Do not populate Import Frontier Type (e.g IDX, IEX, IMZ etc)
            if (declarationToPopulate.InternalDeclarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20")) { return; }

            //Only populated CDS Declaration Value when it's an import job.
            if (!IsImportJobType(jobHeader))
            {
                return;
            }

            //we already know that it's an import job as we checked it above. So no need to recheck it.

            if (jobHeader.TransportCosts.HasValue)
            {
                // Example: TransportCosts 100 and FreightCharges 250 give AirTransportCosts 100
                // with code AR, FreightCharges 250, and HandlingCharges 250 - 100 = 150 with code
                // AP.
                declarationToPopulate.ValueBuildUp.ApportionmentMode = "Value";
                declarationToPopulate.ValueBuildUp.AirTransportCosts = jobHeader.TransportCosts.Value;
                declarationToPopulate.ValueBuildUp.AirTransportCostsCode = "AR";

                if (jobHeader.FreightCharges.HasValue)
                {
                    declarationToPopulate.ValueBuildUp.FreightCharges = jobHeader.FreightCharges.Value;
                    declarationToPopulate.ValueBuildUp.HandlingCharges = (jobHeader.FreightCharges.Value - jobHeader.TransportCosts.Value);
                    declarationToPopulate.ValueBuildUp.HandlingChargesCode = "AP";
                }
                    

                // The one currency code is written to both the freight and handling charge
                // currencies.
                if (jobHeader.CurrencyId.HasValue)
                {
                    var currency = m_LookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Id = '{0}'", jobHeader.CurrencyId));
                    declarationToPopulate.ValueBuildUp.FreightChargesCurrency = currency.Code;
                    declarationToPopulate.ValueBuildUp.HandlingChargesCurrency = currency.Code;
                }
                // Returning here keeps the freight-only branch below from overwriting
                // HandlingCharges with the full freight amount.
                return;
            }

            // Without transport costs the whole freight amount is also recorded as handling:
            // FreightCharges 250 gives HandlingCharges 250.
            if (jobHeader.FreightCharges.HasValue)
            {
                declarationToPopulate.ValueBuildUp.ApportionmentMode = "Value";
                declarationToPopulate.ValueBuildUp.FreightCharges = jobHeader.FreightCharges.Value;
                declarationToPopulate.ValueBuildUp.HandlingCharges = (jobHeader.FreightCharges.Value);
                declarationToPopulate.ValueBuildUp.HandlingChargesCode = "AP";
            }
                
            if (jobHeader.CurrencyId.HasValue)
            {
                var currency = m_LookupService.GetSingleLookup<ICurrencyLookup>(string.Format("Id = '{0}'", jobHeader.CurrencyId));
                // ApportionmentMode is set here as well, so a currency alone, with no freight
                // charges, is enough to set the mode to "Value".
                declarationToPopulate.ValueBuildUp.ApportionmentMode = "Value";
                declarationToPopulate.ValueBuildUp.FreightChargesCurrency = currency.Code;
                declarationToPopulate.ValueBuildUp.HandlingChargesCurrency = currency.Code;
            }
        }

        /// <summary>
        /// Every check must pass, in this order: a non-empty UCN, a job type Id marked Rail or FPT,
        /// no frontier declarations linked to the job, and one of three allowed internal
        /// declaration types. Rail jobs also need no agent inventory linked to the job reference.
        /// The service calls run only after the local checks pass. Guid.Parse ignores case, so
        /// mixed-case literals compare equal to the same Id.
        /// </summary>
        private bool CanPopulateDeclarationMucrFromJobUcn(IJobHeader jobHeader, ICdsDeclaration declarationToPopulate)
        {
            // No UCN? No MUCR!
            if (string.IsNullOrEmpty(jobHeader.UniqueConsignmentReference))
            {
                return false;
            }

            // Is this an FPT or Rail job
            if (jobHeader.JobTypeId != Guid.Parse("6E8E5E62-5646-497A-BE01-A0CC99628EC4") // Rail
             && jobHeader.JobTypeId != Guid.Parse("ea5e49e6-3270-42ad-8c69-9e0700bd40fd")) // FPT
            {
                return false;
            }

            // Declaration must not have a massive IEF or DEF linked
            var frontierAssociatedToJob = JobServiceClient.GetFrontierTypeDeclarationsAssociatedToJob(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.Id));
            // A null or empty result from the job service both count as no linked frontier
            // declarations.
            if (frontierAssociatedToJob != null && frontierAssociatedToJob.Any())
            {
                return false;
            }

            // Declaration type must be 1X0, IMZ or IDZ
            var internalDeclarationTypesThatCanHaveMucrNos = new[]
            {
                Guid.Parse("55810589-0E65-4DCD-912C-A89A00882BC0"),//1X0
                Guid.Parse("53e23f3c-b7c8-494d-93ef-a89a0088406d"), /*IMZ*/
                Guid.Parse("1b004f1b-acc9-400d-9a40-a89a00884f2f"), /*IDZ*/
            };

            if (!internalDeclarationTypesThatCanHaveMucrNos.Contains(declarationToPopulate.InternalDeclarationType.Id))
            {
                return false;
            }

            // The agent inventory lookup applies only to the job type Id marked Rail; FPT jobs
            // skip it.
            if (jobHeader.JobTypeId == Guid.Parse("6E8E5E62-5646-497A-BE01-A0CC99628EC4")) // Rail
            {
                // Is there an agent inventory for this reference?
                if (EntityLinkingServiceClient.GetAgentInventoryLinkedToJob(jobHeader.JobReference) != null)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Each successful call appends one previous document of type "MCR" and category "Z"
        /// carrying the job's UCN. No existing entry is checked for.
        /// </summary>
        private void PopulateMucrFromJobUcn(IJobHeader jobHeader, ICdsDeclaration declarationToPopulate)
        {
            if (!CanPopulateDeclarationMucrFromJobUcn(jobHeader, declarationToPopulate))
            {
                return;
            }

            // Creates the list when it is null, so the Add below always has a target.
            if (declarationToPopulate.PreviousDocuments == null)
            {
                declarationToPopulate.PreviousDocuments = new List<ICdsPreviousDocument>();
            }

            var newPreviousDoc = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>();
            newPreviousDoc.Type = "MCR";
            newPreviousDoc.Category = "Z";
            newPreviousDoc.Reference = jobHeader.UniqueConsignmentReference;
            declarationToPopulate.PreviousDocuments.Add(newPreviousDoc);
        }

        /// <summary>
        /// Leaves DispatchCountry unchanged when there is no origin Id or the location is not
        /// found. It sets DispatchCountry to null when the location's country is not found.
        /// </summary>
        private void PopulateCdsDeclarationDispatchCountry(Guid? originLocationId, ICdsDeclaration declarationToPopulate)
        {
            if (!originLocationId.HasValue)
            {
                return;
            }

            //pick up the origin Location ID, look up the country for it, look up the dispatch country for it, pick up the ISO code

            IUnLocationLookup originLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", originLocationId));
            if (originLocation == null) return;

            var dispatchCountry = m_LookupService.GetSingleLookup<ICountryLookup>(string.Format("Id = '{0}'", originLocation.CountryId));
            declarationToPopulate.DispatchCountry = dispatchCountry != null ? dispatchCountry.IsoCode : null;
        }

        /// <summary>
        /// The parties depend on the job. For a UK-to-UK movement, Importer comes from the
        /// consignee with only the EORI, and Exporter from the consignor. For the job type Ids
        /// marked FCL, LCL and Sea Freight, Exporter and Consignee are filled. For all other jobs,
        /// Exporter and Importer are filled without length limits, and Exporter is left out for the
        /// Import Declaration internal type.
        /// </summary>
        private void PopulateParties(IJobHeader jobHeader, ICdsDeclaration declarationToPopulate)
        {
            // Passed to PopulateParty as the flag that limits name and street to 35 characters.
            var isExportDeclaration = declarationToPopulate.InternalDeclarationType.Id.IsDeclarationExportType();
            
            if (IsJobUkToUkMovement(jobHeader)) //These scenarios do not adhere to the job type consignor and consignee mapping. Both consignee and consignor are uk for the declarations that are of 15x types. In such cases the consignee is importer and consignor is exporter.
            {
                Logger.Debug(x => x.Message("Job is a UK to UK movement. Setting Consignee and Consignor accordingly "));

                Logger.Debug(x => x.Message("Job is a UK to UK movement. Setting Importer and Exporter accordingly "));
                // On a Guid?, comparison with null tests HasValue, so a job without a consignee
                // leaves Importer untouched.
                if (jobHeader.ConsigneeAccountId != null)
                {
                    declarationToPopulate.Importer = PopulatePartyWithJustEori(jobHeader.ConsigneeAccountId);
                }
                if (jobHeader.ConsignorAccountId != null)
                {
                    declarationToPopulate.Exporter = PopulateParty(jobHeader.ConsignorAccountId,isExportDeclaration);
                }
            }
            else if (jobHeader.JobTypeId.Equals(new Guid("d2b00043-d838-4d5c-8e39-9e0700bcae40") /*FCL*/) ||
                jobHeader.JobTypeId.Equals(new Guid("6d8611c7-ab74-4781-b78b-9e0700bd4e15")/*LCL*/) ||
                jobHeader.JobTypeId.Equals(new Guid("F99CE6B5-70BB-45A3-B909-04B782CA7331")/*Sea Freight*/)
                )
            {
                if (jobHeader.ConsignorAccountId != null)
                {
                    declarationToPopulate.Exporter = PopulateParty(jobHeader.ConsignorAccountId,isExportDeclaration);
                }

                if (jobHeader.ConsigneeAccountId != null)
                {
                    declarationToPopulate.Consignee = PopulateParty(jobHeader.ConsigneeAccountId,isExportDeclaration);
                }
            }
            else
            {
                var frontierTypeIEF = Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20");
                if (declarationToPopulate.InternalDeclarationType.Id != frontierTypeIEF)
                {
                    if (jobHeader.ConsignorAccountId != null)
                    {
                        declarationToPopulate.Exporter = PopulateParty(jobHeader.ConsignorAccountId, false);
                    }
                }

                if (jobHeader.ConsigneeAccountId != null)
                {
                    declarationToPopulate.Importer = PopulateParty(jobHeader.ConsigneeAccountId, false);
                }
            }
        }

        /// <summary>
        /// Returns a new party whose only fields are Id, IdentificationNumber set to the EORI, and
        /// AssociatedAccountId. Unlike PopulateParty there is no CRM fallback: an unknown account
        /// gives an empty party.
        /// </summary>
        private ICdsDeclarationParty PopulatePartyWithJustEori(Guid? accountId)
        {
            var result = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();

            if (accountId.HasValue)
            {
                var account = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", accountId.Value));
                if (account == null) return result;

                result.Id = account.Id;
                result.IdentificationNumber = account.Eori;
                result.AssociatedAccountId = account.Id;
            }
            return result;
        }

        /// <summary>
        /// All three conditions must hold: an import job type, both locations in the same fixed
        /// country Id, and identical consignee and consignor. Evaluation stops at the first
        /// failure, so the location lookups run only for import job types.
        /// </summary>
        private bool IsJobUkToUkMovement(IJobHeader jobHeader)
        {
            Logger.Debug(x => x.Message("About to determine if Job is of type Air"));
            if (!IsImportJobType(jobHeader)) return false;
            Logger.Debug(x => x.Message("Job tye is: [{0}] about to check if both origin and destination are UK ports", jobHeader.Type));
            if (!AreBothDestinationAndOriginPortsInUk(jobHeader)) return false;
            if (!AreConsigneeConsignorIdentical(jobHeader)) return false;
            return true;
        }

        private bool AreConsigneeConsignorIdentical(IJobHeader jobHeader)
        {
            Logger.Debug(x => x.Message("About to determine if Importer ID and Export ID match"));


            // Nullable comparison treats two missing account Ids as identical. The job then counts
            // as UK-to-UK, but PopulateParties sets no party because both null checks fail.
            if (jobHeader.ConsigneeAccountId != jobHeader.ConsignorAccountId) return false;

            Logger.Debug(x => x.Message("Importer ID: [{0}] and Exporter ID: [{1}] match", jobHeader.ConsigneeAccountId, jobHeader.ConsignorAccountId));

            return true;
        }

        /// <summary>
        /// Both location Ids are required. Each is resolved to a UN location, despite the variable
        /// names. Only if both locations carry the same fixed CountryId does the method return
        /// true; a missing location also gives false.
        /// </summary>
        private bool AreBothDestinationAndOriginPortsInUk(IJobHeader jobHeader)
        {
            if (!jobHeader.OriginLocationId.HasValue || !jobHeader.DestinationLocationId.HasValue)
            {
                Logger.Debug(x => x.Message("Unable to determine if both the Destination and Origin locations are UK ports"));
                return false;
            }
            var originCountry = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", jobHeader.OriginLocationId));
            var destinationCountry = m_LookupService.GetSingleLookup<IUnLocationLookup>(string.Format("Id = '{0}'", jobHeader.DestinationLocationId));
            if (originCountry == null || destinationCountry == null) return false;
            if (originCountry.CountryId == Guid.Parse("FC2FC923-F511-4FF6-A0A9-934539322749") &&
                destinationCountry.CountryId == Guid.Parse("FC2FC923-F511-4FF6-A0A9-934539322749"))
            {
                Logger.Debug(x => x.Message("Origin port ID: [{0}] and destination port ID: [{1}] match", originCountry.CountryId, destinationCountry.CountryId));
                return true;
            }

            return false;
        }

        /// <summary>
        /// True only for the three job type Ids marked Air, FPT and Rail.
        /// </summary>
        private static bool IsImportJobType(IJobHeader jobHeader)
        {
            return (jobHeader.JobTypeId.Equals(Guid.Parse("a851d7fb-e561-49a0-baf8-9e0700bc5c19") /*Air*/) ||
                    jobHeader.JobTypeId.Equals(Guid.Parse("ea5e49e6-3270-42ad-8c69-9e0700bd40fd") /*FPT*/) ||
                    jobHeader.JobTypeId.Equals(Guid.Parse("6e8e5e62-5646-497a-be01-a0cc99628ec4") /*Rail*/));
        }

        /// <summary>
        /// With no Id the result is an empty party. When the lookup misses, the CRM account is
        /// tried, and an empty party is used if that is also null. When the flag is set, name and
        /// street are limited to 35 characters during conversion.
        /// </summary>
        private ICdsDeclarationParty PopulateParty(Guid? accountId, bool populatePartyWithLengthRestrictions)
        {
            if (!accountId.HasValue)
            {
                return m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            }

            var account = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format("Id = '{0}'", accountId.Value));
            if (account == null)
            {
                return GetSingleUseAccount(accountId, populatePartyWithLengthRestrictions) ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();
            }

            if (populatePartyWithLengthRestrictions)
            {
                // Name = 35, Street = 35
                var args = new CdsPartyFieldLengthArgs
                    {
                        NameLength = 35, 
                        StreetLength = 35
                    };

                return account.ConvertToCdsDeclarationParty(m_DomainEntitiesProvider, args);
            }

            return account.ConvertToCdsDeclarationParty(m_DomainEntitiesProvider);
        }

        /// <summary>
        /// Returns null when there is no Id, logging a warning, or when CRM returns no account. It
        /// converts with ConvertToDeclarationParty, not the lookup path's
        /// ConvertToCdsDeclarationParty, but uses the same 35-character limits when requested.
        /// </summary>
        private ICdsDeclarationParty GetSingleUseAccount(Guid? accountId, bool populatePartyWithLengthRestrictions)
        {
            if (!accountId.HasValue)
            {
                Logger.Warn("Unable to determine the Account ID.");
                return null;
            }

            var account = CrmServiceClient.GetAccount(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId.Value));

            if (populatePartyWithLengthRestrictions)
            {
                // Name = 35, Street = 35
                var args = new CdsPartyFieldLengthArgs { NameLength = 35, StreetLength = 35 };
                return account == null ? null : account.ConvertToDeclarationParty(m_DomainEntitiesProvider, args);
            }

            return account == null ? null : account.ConvertToDeclarationParty(m_DomainEntitiesProvider);
        }
    }
}
