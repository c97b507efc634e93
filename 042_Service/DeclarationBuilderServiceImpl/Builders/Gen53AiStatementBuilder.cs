/*
 * Adds a GEN53 AI statement to items of IFD and ISD declarations, driven by a settings lookup. The
 * lookup value is XML for Gen53StatementRequirements, which supplies customs procedure codes and a
 * validity window. The builder does nothing when the setting is missing, cannot be parsed, the
 * declaration type is not of interest, or the current time is outside the window. Otherwise each
 * declaration gets one statement text, a short date string, which is shared by every statement it
 * adds. That text is the acceptance date for ISD declarations. For other types it is the linked
 * agent inventory flight date, or failing that the linked shipment's date, found through the
 * entity linking and shipment services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.LookupService;
using CYRETIX.Sequoia.Server.Client.Shipment;
using CYRETIX.Sequoia.Service.Common.Extensions;

namespace CYRETIX.Sequoia.DeclarationBuilderService.DeclarationBuilderServiceImpl.Builders
{
    public class Gen53AiStatementBuilder : IDeclarationBuilder, IDeclarationBuildup
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IXmlSerialization m_XmlSerialization;
        /// <summary>
        /// Both service clients are created lazily, and the credential is taken from the operation
        /// context current at first use. They are then reused with that credential for later calls
        /// on this instance.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IShipmentServiceClient m_ShipmentServiceClient;

        public int Priority
        {
            get
            {
                return 1500;
            }
        }

        IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClient != null)
                    return m_EntityLinkingServiceClient;

                m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                m_EntityLinkingServiceClient.Credential = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);
                return m_EntityLinkingServiceClient;
            }
        }

        IShipmentServiceClient ShipmentServiceClient
        {
            get
            {
                if (m_ShipmentServiceClient != null)
                    return m_ShipmentServiceClient;

                m_ShipmentServiceClient = m_ServiceClientFactory.GetServiceClient<IShipmentServiceClient>();
                m_ShipmentServiceClient.Credential = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);
                return m_ShipmentServiceClient;
            }
        }

        public Gen53AiStatementBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, IXmlSerialization xmlSerialization)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_XmlSerialization = xmlSerialization;
        }

        public IList<IBuildDeclarationResponse> BuildUpDeclaration(IList<IBuildDeclarationResponse> declarationDetails, IDeclarationBuilderInformation builderInformation, IDictionary<string, object> context)
        {
            // The requirements are read and parsed again on every call, so changes to the setting
            // take effect on the next build.
            var gen53AiStatementRequirements = GetGen53AiStatmentRequirements();
            if (!ShouldPopulateGen53AiStatements(builderInformation, gen53AiStatementRequirements))
                return declarationDetails;

            // The null-conditional filter skips both null responses and responses without a
            // declaration.
            foreach (var buildDeclarationResponse in declarationDetails.Where(x => x?.Declaration != null))
                AddGen53AiStatment(buildDeclarationResponse.Declaration, gen53AiStatementRequirements);

            return declarationDetails;
        }

        private void AddGen53AiStatment(IGbDeclaration declaration, Gen53StatementRequirements requirements)
        {
            // All is true for an empty item list as well, so declarations with no items, or with
            // no CPC on any item, return before any remote lookup for the text is made.
            if (declaration.Items.All(x => string.IsNullOrEmpty(x.CustomsProcedureCode)))
                return;

            // Computed once per declaration even if no item ends up matching; it may be null, in
            // which case the statements are added with null text.
            var aiStatementText = GetGen53AiStatementText(declaration);

            foreach (var item in declaration.Items)
            {
                if (string.IsNullOrEmpty(item.CustomsProcedureCode))
                    continue;

                // CPC codes are matched ignoring case, so "abc" in the settings matches "ABC" on
                // an item.
                if (requirements.CpcCodes.Any(x => x.Equals(item.CustomsProcedureCode, StringComparison.InvariantCultureIgnoreCase)))
                {
                    // An existing GEN53 statement prevents a duplicate, which keeps repeated
                    // builds from stacking statements. Statements with no code are ignored by this
                    // check.
                    if (item.AiStatements.Any(x => !string.IsNullOrEmpty(x.Code?.Code) && x.Code.Code.Equals("GEN53", StringComparison.InvariantCultureIgnoreCase)))
                        continue;

                    item.AiStatements.Add(MakeGen53AiStatement(aiStatementText));
                }
            }
        }

        private IGbDeclarationAiStatement MakeGen53AiStatement(string aiStatementText)
        {
            var aiStatment = m_DomainEntitiesProvider.CreateSequoiaEntity<IGbDeclarationAiStatement>();
            aiStatment.Code = m_LookupService.GetSingleLookup<IAiStatementCodeLookup>("Code = '{0}'", "GEN53");
            aiStatment.Text = aiStatementText;
            return aiStatment;
        }

        private bool ShouldPopulateGen53AiStatements(
            IDeclarationBuilderInformation builderInformation,
            Gen53StatementRequirements requirements)
        {
            if (requirements == null)
                return false;

            // Contains here compares exactly, so the builder type code must be "IFD" or "ISD" in
            // that case; "ifd" is rejected.
            var declarationsOfInterest = new[] { "IFD", "ISD" };
            if (!declarationsOfInterest.Contains(builderInformation.DeclarationType.Code))
                return false;

            var currentDate = DateTime.Now;
            // Both bounds are inclusive and are compared with local time. A setting whose ValidTo
            // is before its ValidFrom never passes.
            if (currentDate >= requirements.ValidFrom && requirements.ValidTo >= currentDate)
                return true;

            return false;
        }

        private Gen53StatementRequirements GetGen53AiStatmentRequirements()
        {
            // Selects the distributed client setting whose Key equals
            // "Gen53StatementRequirements".
            var lookup = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = '{0}'", "Gen53StatementRequirements");
            if (lookup == null)
                return null;

            try
            {
                // A parse failure is logged as a warning and falls through to return null, which
                // turns the builder off for this call instead of failing the build.
                return m_XmlSerialization.DeserializeFromXml<Gen53StatementRequirements>(lookup.Value);
            }
            catch (Exception exception)
            {
                Logger.Warn(x => x.Message("Unable to deserialise Gen53StatementRequirements. The generated declaration might need to have a Gen53 AI Statement added.").Exception(exception));
            }

            return null;
        }

        private string GetGen53AiStatementText(IGbDeclaration declaration)
        {
            // The branch is chosen from the declaration's own type code, ignoring case. "d" is the
            // short date pattern of the current culture, and a missing acceptance date gives null.
            if (declaration.DeclarationType.Code.Equals("ISD", StringComparison.InvariantCultureIgnoreCase))
            {
                return declaration.AcceptanceDate?.ToString("d");
            }

            // A declaration with an empty Id cannot be looked up in the linking services, so it
            // gets no text.
            if (declaration.Id == Guid.Empty)
                return null;

            string aiStatementText;

            aiStatementText = GetGen53AiStatementTextFromAgentInventoryFlightDate(declaration.Id);
            // The flight date is preferred; only a null or empty result falls back to the shipment
            // date, which needs up to three more service calls.
            return string.IsNullOrEmpty(aiStatementText) ? GetGen53AiStatementTextFromAssociatedShipmentShipmentDate(declaration.Id) : aiStatementText;
        }

        private string GetGen53AiStatementTextFromAssociatedShipmentShipmentDate(Guid declarationId)
        {
            // Follows the chain declaration, then job, then shipment link, then full shipment. A
            // missing link at any step yields null.
            var associatedJob = EntityLinkingServiceClient.GetJobLinkedToDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(declarationId));
            if (associatedJob == null)
                return null;

            var associatedShipment = EntityLinkingServiceClient.GetShipmentAssociatedToJob(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(associatedJob));
            if (associatedShipment == null)
                return null;

            var shipment = ShipmentServiceClient.GetShipment(associatedShipment.Id);
            if (shipment == null)
                return null;

            return shipment.ShipmentDate?.ToString("d");
        }

        private string GetGen53AiStatementTextFromAgentInventoryFlightDate(Guid declarationId)
        {
            // This lookup takes the raw Guid, while the job lookup takes an entity identifier
            // built from it.
            var agentInvetoryItem = EntityLinkingServiceClient.GetAgentInventoryLinkedToDeclaration(declarationId);
            if (agentInvetoryItem == null)
                return null;
            
            return agentInvetoryItem.FlightDate?.ToString("d");
            
        }
    }
}
