/*
 * Fills in the supervising office on declaration items from the CRM CPC defaults of each
 * declaration's consignee. A declaration is processed only if its type code does not start with
 * "E" and its consignee has a short code. For those, the code finds the active account with that
 * short code, fetches its CRM CPC defaults through the declaration service client, and caches them
 * by short code for the rest of the call. Each item whose procedure code matches a default's CPC
 * code gets a new declaration party built from that default's supervising office. Declarations are
 * changed in place and the same list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using Omu.ValueInjecter;
using ValueInjecter = Omu.ValueInjecter.StaticValueInjecter;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    public class ImportConsigneeCpcBuilder : IDeclarationBuilder, IDeclarationBuildup
    {
        #region fields

        /// <summary>
        /// Created once per type, using the declaring type found by reflection as the logger's
        /// source.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IDeclarationServiceClient m_DeclarationServiceClient;

        #endregion

        #region .ctors

        public ImportConsigneeCpcBuilder(IServiceClientFactory serviceClientFactory,
                                         IDomainEntitiesProvider domainEntitiesProvider,
                                         ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            // The client is resolved once at construction, so the factory must be able to supply
            // it at that point.
            m_DeclarationServiceClient = serviceClientFactory.GetServiceClient<IDeclarationServiceClient>();
        }

        #endregion

        #region properties

        /// <summary>
        /// Returns the fixed value 1100 to callers of the builder interface; where this builder
        /// ranks depends on the values other builders return.
        /// </summary>
        public int Priority
        {
            get { return 1100; }
        }

        #endregion

        #region IDeclarationBuilder Members

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails,
                                                                   IDeclarationBuilderInformation builderInformation,
                                                                   IDictionary<string, object> context)
        {
            // The cache lives only for this call and is keyed by short code with the default
            // ordinal comparer. Several declarations for the same consignee therefore cost one
            // lookup and one service call.
            var consigneeToDefaults = new Dictionary<string, IList<ICrmCpcDefault>>();
            foreach (IBuildDeclarationResponse declarationResponse in declarationDetails)
            {
                Logger.Debug(x => x.Message("Populating declaration crm cpc defaults for Declaration Id: [{0}]",
                                            declarationResponse.Declaration.Id));

                // The "E" check ignores case, so "EX" and "ex" are both skipped. A null consignee
                // or an empty short code is also skipped.
                if (!declarationResponse.Declaration.DeclarationType.Code.StartsWith("E",
                                                                                     StringComparison.
                                                                                         InvariantCultureIgnoreCase) &&
                    (declarationResponse.Declaration.Consignee != null &&
                     !string.IsNullOrEmpty(declarationResponse.Declaration.Consignee.ShortCode)))
                {
                    IList<ICrmCpcDefault> crmCpcDefaults;
                    if (!consigneeToDefaults.TryGetValue(declarationResponse.Declaration.Consignee.ShortCode,
                                                         out crmCpcDefaults))
                    {
                        IAccountLookup matchingAccount = m_LookupService.GetSingleLookup<IAccountLookup>(
                            "ShortCode = '{0}' and IsActive={1}",
                            declarationResponse.Declaration.Consignee.
                                ShortCode, true);

                        // A short code with no active account is not cached, so a later
                        // declaration with the same short code repeats this lookup.
                        if (matchingAccount == null)
                            continue;

                        Logger.Debug(
                            x =>
                            x.Message(
                                "About to call DeclarationServiceClient to GetCrmCpcDefaults for account with ShortCode: [{0}]",
                                matchingAccount.ShortCode));

                        // An account entity is built from the lookup's id only to obtain the
                        // identifier the service call expects.
                        IAccount acmeDeclarationImporter =
                            m_DomainEntitiesProvider.CreateSequoiaEntity<IAccount>(matchingAccount.Id);


                        crmCpcDefaults = m_DeclarationServiceClient.GetCrmCpcDefaults(
                            m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(acmeDeclarationImporter),
                            m_DomainEntitiesProvider);

                        // This Add runs only after TryGetValue has missed, so the key cannot
                        // already be present.
                        consigneeToDefaults.Add(declarationResponse.Declaration.Consignee.ShortCode, crmCpcDefaults);
                    }

                    // An empty result is cached too, so later declarations for the same consignee
                    // only log this message and make no further call.
                    if (crmCpcDefaults.Any())
                    {
                        PopulateItems(declarationResponse.Declaration, crmCpcDefaults);
                    }
                    else
                    {
                        Logger.Debug(
                            x =>
                            x.Message("No CrmCpcDefaults found for Consignee with ShortCode: [{0}]",
                                      declarationResponse.Declaration.Consignee.
                                          ShortCode));
                    }
                }
            }
            return declarationDetails;
        }

        #endregion

        #region methods

        private void PopulateItems(IGbDeclaration declaration, IList<ICrmCpcDefault> crmCpcDefaults)
        {
            foreach (IGbDeclarationItem declarationItem in declaration.Items)
            {
                // Takes the first default whose CPC code equals the item's procedure code,
                // ignoring case. For example, item code "4000" matches a default with "4000", and
                // any later default with the same code is ignored.
                ICrmCpcDefault crmCpcDefault =
                    crmCpcDefaults.FirstOrDefault(
                        x => x.CpcCode.Equals(declarationItem.CustomsProcedureCode, StringComparison.InvariantCultureIgnoreCase));

                if (crmCpcDefault == null)
                {
                    Logger.Debug(
                        x =>
                        x.Message("Declaration Item number: [{0}] with Cpc: [{1}] did not find any matching CrmCpcDefaults",
                            declarationItem.ItemNumber, declarationItem.CustomsProcedureCode));
                }
                else
                {
                    Logger.Debug(
                        x =>
                        x.Message(
                            "Setting supervising office to [{0}] on declaration item [{1}] on declaration with Id: [{2}]",
                            crmCpcDefault.QuasalixSupervisingOffice.Name, declarationItem.ItemNumber, declaration.Id));

                    // Replaces any supervising office the item already had.
                    declarationItem.SupervisingOffice =
                        MapSupervisingOfficeLookupToGbDeclarationParty(crmCpcDefault.QuasalixSupervisingOffice);
                }
            }
        }

        private IGbDeclarationParty MapSupervisingOfficeLookupToGbDeclarationParty(
            IQuasalixSupervisingOfficeLookup quasalixSupervisingOffice)
        {
            Logger.Debug(x => x.Message("Mapping IQuasalixSupervisingOfficeLookup to IGbDeclarationParty"));

            // Each call creates a new party with a fresh comb Guid, so items matched to the same
            // default still get separate party instances.
            var instance =
                m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationParty>(GuidComb.NewComb());

            // Copies the properties whose names and types match from the office lookup onto the
            // new party.
            ValueInjecter.InjectFrom(instance, quasalixSupervisingOffice);

            // A null or empty ISO code on the office falls back to "GB".
            string isoCode = string.IsNullOrEmpty(quasalixSupervisingOffice.CountryIsoCode)
                                 ? "GB"
                                 : quasalixSupervisingOffice.CountryIsoCode;

            // The country is set after injection, so this lookup result is what the party keeps
            // for its country code.
            instance.CountryCode = m_LookupService.GetSingleLookup<ICountryLookup>(
                "IsoCode = '{0}'", isoCode);

            return instance;
        }

        #endregion
    }
}
