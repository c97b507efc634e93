/*
 * Adds a GEN53 AI statement without text to items of IFW and ISW declarations. It uses the same
 * pattern as the IFD/ISD builder but reads its own settings key,
 * "Gen53StatementExWarehouseRequirements". The setting is parsed from XML into CPC codes and a
 * validity window. The builder skips all work when the setting is absent or unparseable, the
 * builder type is not of interest, or the current time is outside the window. Within a
 * declaration, each item with a matching CPC and no existing GEN53 statement receives a new one.
 * The same list passed in is returned with its declarations changed in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.LookupService;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    public class Gen53ExWarehouseAiStatementBuilder : IDeclarationBuilder, IDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private ICustomsWarehousingServiceClient m_CustomsWarehouseServiceClient;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        public Gen53ExWarehouseAiStatementBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ICustomsWarehousingServiceClient customsWarehouseServiceClient, ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // The customs warehousing client is supplied ready-made by the caller, unlike the
            // lazily created clients in the other builders.
            m_CustomsWarehouseServiceClient = customsWarehouseServiceClient;
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
        }

        public int Priority
        {
            get
            {
                return 4600;
            }
        }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context)
        {
            // Requirements are read on every call, so an edited setting applies from the next
            // build.
            var gen53AiStatementRequirements = GetGen53AiStatementRequirements();
            if (!ShouldPopulateGen53AiStatements(builderInformation, gen53AiStatementRequirements))
                return declarationDetails;

            foreach (var buildDeclarationResponse in declarationDetails)
            {
                AddGen53AiStatement(buildDeclarationResponse.Declaration, gen53AiStatementRequirements);
            }

            return declarationDetails;
        }

        private void AddGen53AiStatement(IGbDeclaration declaration, Gen53StatementExWarehouseRequirements requirements)
        {
            // All returns true for an empty item list too, so a declaration with no items or no
            // CPCs returns at once.
            if (declaration.Items.All(x => string.IsNullOrEmpty(x.CustomsProcedureCode)))
                return;

            foreach (var item in declaration.Items)
            {
                if (string.IsNullOrEmpty(item.CustomsProcedureCode))
                    continue;

                // Both checks must pass, so running the builder twice leaves one GEN53 statement
                // per matching item.
                if (IsItemCpcCodeOfInterest(item.CustomsProcedureCode, requirements) && !DoesItemHaveExistingGen53AiStatement(item))
                {
                    item.AiStatements.Add(MakeGen53AiStatement());
                }
            }
        }

        private IGbDeclarationAiStatement MakeGen53AiStatement()
        {
            var aiStatment = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>();
            // Only the code is set; Text keeps whatever value CreateSequoiaEntity gives it.
            aiStatment.Code = m_LookupService.GetSingleLookup<IAiStatementCodeLookup>("Code = '{0}'", "GEN53");
            return aiStatment;
        }

        private bool DoesItemHaveExistingGen53AiStatement(IGbDeclarationItem item)
        {
            // Statements with no code or an empty code are ignored; a "gen53" code counts as
            // existing, since case is ignored.
            return item.AiStatements.Any(x => !string.IsNullOrEmpty(x.Code?.Code) && x.Code.Code.Equals("GEN53", StringComparison.InvariantCultureIgnoreCase));
        }

        private bool IsItemCpcCodeOfInterest(string itemCustomsProcedureCode, Gen53StatementExWarehouseRequirements requirements)
        {
            // Matches ignoring case against the configured codes.
            return requirements.CpcCodes.Any(x => x.Equals(itemCustomsProcedureCode,StringComparison.InvariantCultureIgnoreCase));
        }

        private bool ShouldPopulateGen53AiStatements(
            IDeclarationBuilderInformation builderInformation,
            Gen53StatementExWarehouseRequirements requirements)
        {
            if (requirements == null)
                return false;

            if (!IsDeclarationTypeofInterest(builderInformation.DeclarationType.Code))
                return false;

            var currentDate = DateTime.Now;
            // Inclusive at both ends and based on local time, the same rule as the IFD/ISD
            // builder.
            if (currentDate >= requirements.ValidFrom && requirements.ValidTo >= currentDate)
                return true;

            return false;
        }

        private bool IsDeclarationTypeofInterest(string declarationTypeToEvaluate)
        {
            // Contains compares exactly, so only "IFW" and "ISW" in that case qualify.
            var validDeclarationTypesofInterest = new[] { "IFW", "ISW" };

            return validDeclarationTypesofInterest.Contains(declarationTypeToEvaluate);
        }

        private Gen53StatementExWarehouseRequirements GetGen53AiStatementRequirements()
        {
            var lookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key='{0}'", "Gen53StatementExWarehouseRequirements");
            if (lookup == null)
                return null;

            try
            {
                // A parse failure is logged as a warning and yields null, which makes
                // ShouldPopulateGen53AiStatements return false.
                return m_XmlSerialization.DeserializeFromXml<Gen53StatementExWarehouseRequirements>(lookup.Value);
            }
            catch (Exception exception)
            {
                Logger.Warn(x => x.Message("Unable to deserialize Gen53StatementExWarehouseRequirements. The generated declaration might need to have a Gen53 AI Statement added.").Exception(exception));
            }

            return null;
        }
    }
}
