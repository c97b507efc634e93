/*
 * Prepares the starting CDS declaration for each build response, either by copying a stored
 * declaration template or by creating a blank declaration of the requested internal type.
 * BuildUpCdsDeclaration first makes sure there is at least one response, then looks for a template
 * identifier among the related identifiers; if one is found, it takes precedence and the type
 * argument is ignored. Without a template, a missing type becomes a build error on each response,
 * and a given type yields a new declaration per response whose declarant is then filled from a
 * related CRM account. Service clients come from the factory on every property read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Constants;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.DeclarationReplicator;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders.PreProcess
{
    using System.Reflection;

    public class CdsDeclarationPreProcessBuilder : IPreProcessCdsDeclarationBuilder
    {
        /// <summary>
        /// Creates the empty domain entities (responses, declarations, parties) that this class
        /// then fills in.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Turns a template into a new declaration; it is called once per response.
        /// </summary>
        private readonly ICdsDeclarationReplicator m_DeclarationReplicator;
        private readonly ISequoiaEntityLookupService m_EntityLookupService;

        /// <summary>
        /// One static logger serves all instances; inside the type initializer the running method's
        /// declaring type is this class, so log entries are attributed to it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Resolved through the factory each time the property is read, so this class holds no
        /// client instance.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>(); }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>(); }
        }

        /// <summary>
        /// Constant 0 for every instance; nothing in this class reads it.
        /// </summary>
        public int Priority
        {
            get { return 0; }
        }

        public CdsDeclarationPreProcessBuilder(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory,
            ICdsDeclarationReplicator declarationReplicator, ISequoiaEntityLookupService entityLookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_DeclarationReplicator = declarationReplicator;
            m_EntityLookupService = entityLookupService;
        }

        /// <summary>
        /// Changes and returns the same list it receives. Example: an empty list with no template
        /// and a valid type comes back holding one response with a new declaration of that type.
        /// </summary>
        public IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(
            IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers,
            ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context)
        {
            // Makes sure there is one response, so each loop below has something to fill; a caller
            // passing an empty list gets that list back with one new response added.
            if (!declarationDetails.Any())
            {
                declarationDetails.Add(m_DomainEntitiesProvider.CreateSequoiaEntity<IBuildCdsDeclarationResponse>());
            }

            // Matches on the interface name as a string, so EntityType must equal
            // "ICdsDeclarationTemplate" exactly; only the first match is used.
            var templateIdentifier = relatedIdentifiers.FirstOrDefault(x => x.EntityType == typeof(ICdsDeclarationTemplate).Name);

            if (templateIdentifier != null)
            {
                // This path returns before the type check and before declarant mapping, so a null
                // internalDeclarationType is accepted here and no account is mapped onto the
                // declarant.
                return BuildCdsDeclarationResponsesFromTemplate(templateIdentifier, declarationDetails);
            }

            // Without a template a type is required; each response gets the error message and
            // keeps whatever CdsDeclaration it already had, because none is created.
            if (internalDeclarationType == null)
            {
                foreach (var response in declarationDetails)
                {
                    response.BuildErrors.Add(Resources.NoDeclarationTypeSpecifiedErrorMessage);
                }

                return declarationDetails;
            }

            // A separate entity is requested for each response and the given type is set on it.
            foreach (var response in declarationDetails)
            {
                var newDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclaration>();
                newDeclaration.InternalDeclarationType = internalDeclarationType;

                response.CdsDeclaration = newDeclaration;
            }

            // Must run after the loop above, because it reads CdsDeclaration and its
            // InternalDeclarationType from every response.
            TryMapDeclarantAccountDetails(relatedIdentifiers, declarationDetails);

            return declarationDetails;
        }

        /// <summary>
        /// Does nothing when no related identifier has EntityType "IAccount"; otherwise it
        /// overwrites the declarant on every response.
        /// </summary>
        private void TryMapDeclarantAccountDetails(IList<IEntityIdentifier> relatedIdentifiers,
            IList<IBuildCdsDeclarationResponse> declarationDetails)
        {
            var declarantIdentifier = relatedIdentifiers.FirstOrDefault(x => x.EntityType == typeof (IAccount).Name);

            if (declarantIdentifier == null)
            {
                return;
            }

            foreach (var response in declarationDetails)
            {
                // The account is fetched again for each response, so N responses cause N CRM calls
                // for the same identifier.
                response.CdsDeclaration.Declarant = MapAccountToCdsParty(declarantIdentifier,
                    response.CdsDeclaration.InternalDeclarationType);
            }
        }

        /// <summary>
        /// Never returns null: when the account is not found, it returns an empty party.
        /// </summary>
        private ICdsDeclarationParty MapAccountToCdsParty(IEntityIdentifier declarantIdentifier,
            ICdsInternalDeclarationTypeLookup declarationType)
        {
            var account = CrmServiceClient.GetAccount(declarantIdentifier);
            var party = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationParty>();

            if (account == null)
            {
                return party;
            }

            // Once the account is found, the account id and EORI are set for every declaration
            // type.
            party.AssociatedAccountId = account.Id;
            party.IdentificationNumber = account.Eori;

            // declarationType is non-null here, since BuildUpCdsDeclaration has already returned
            // when the type is null; for the type with this fixed Id, Name and address fields stay
            // unset.
            if (declarationType.Id == Guid.Parse("C1C67329-A098-4966-BC42-9F21A7ABBA20"))
            {
                return party;
            }

            party.Name = account.Name;

            // Only the first address flagged as primary is used; if none is flagged, Street, City,
            // PostCode and Country are all set to null while Name stays set.
            var primaryAddress = account.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);

            party.Street = primaryAddress == null ? null : primaryAddress.Street1;
            party.City = primaryAddress == null ? null : primaryAddress.City;
            party.PostCode = primaryAddress == null ? null : primaryAddress.PostCode;
            party.Country = primaryAddress == null ? null : primaryAddress.CountryCode;

            return party;
        }

        /// <summary>
        /// Fetches the template once and copies it for each response, so two responses receive two
        /// separate declarations built from the same template.
        /// </summary>
        private IList<IBuildCdsDeclarationResponse> BuildCdsDeclarationResponsesFromTemplate(
            IEntityIdentifier templateIdentifier, IList<IBuildCdsDeclarationResponse> buildCdsDeclarationResponses)
        {
            Logger.Debug(x => x.Message("Associated entities contains a related template. Fetching template from CDS Declaration service with TemplateID: [{0}]", templateIdentifier.Id));

            ICdsDeclarationTemplate template;

            try
            {
                template = CdsDeclarationServiceClient.GetCdsDeclarationTemplate(templateIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to fetch CDS Declaration Template with ID: [{0}]", templateIdentifier.Id).Exception(e));
                // Rethrows with the original stack trace after logging the template id; no
                // response has been changed yet, because the loop below has not started.
                throw;
            }

            foreach (var declarationResponse in buildCdsDeclarationResponses)
            {
                var declaration = m_DeclarationReplicator.ReplicateDeclaration(template);
                // BadgeCode is copied from the template explicitly after the copy is made.
                declaration.BadgeCode = template.BadgeCode;

                declarationResponse.CdsDeclaration = declaration;
            }

            return buildCdsDeclarationResponses;
        }
    }
}
