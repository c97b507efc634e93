#region Imports

using System;
using System.Collections.Generic;
using System.Linq;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.Shipment;

using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

#endregion

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Builders
{
    /// <summary>
    /// Implements a set of Extension methods for <see cref="IDictionary{TKey, TValue}"/> to provide easier
    /// retrieval of CDS Declaration data
    /// </summary>
    internal static class ContextExtensions
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Gets the declarant account defaults from the primary CDS declarant.
        /// </summary>
        /// <remarks>
        /// Retrieves the Declaration defaults for the CDS declarant.
        /// If there is a primary CDS declarant account, the declaration defaults associated with that account
        /// are retrieved.
        /// </remarks>
        /// <param name="context">The declaration context.</param>
        /// <param name="relatedEntities">The related entities of the builder being used.</param>
        /// <param name="unityContainer">The unity container being used.</param>
        /// <returns>An <see cref="ICdsCrmDeclarationDefault"/> instance that contains useful information about the
        /// declarant.</returns>
        internal static ICdsCrmDeclarationDefault GetDeclarantAccountDeclarationDefaults(this IDictionary<string, object> context, IList<IEntityIdentifier> relatedEntities, IUnityContainer unityContainer)
        {
            object cachedResult;
            if (context.TryGetValue("DeclarantDeclarationDefaultContextKey", out cachedResult))
            {
                return cachedResult as ICdsCrmDeclarationDefault;
            }

            var serviceFactory = unityContainer.Resolve<IServiceClientFactory>();
            var client = serviceFactory.GetServiceClient<ICrmServiceClient>();
            IAccount account = client.GetPrimaryCdsDeclarant();

            if (account == null)
            {
                context.Add("DeclarantDeclarationDefaultContextKey", null);
                return null;
            }

            var declarantId = unityContainer.Resolve<IDomainEntitiesProvider>().MakeEntityIdentifier<IAccount>(account.Id);
            var cdsClient = serviceFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            var declarantDefaults = cdsClient.GetCrmDeclarationDefault(declarantId);

            if (declarantDefaults == null)
            {
                context.Add("DeclarantDeclarationDefaultContextKey", null);
                return null;
            }

            context.Add("DeclarantDeclarationDefaultContextKey", declarantDefaults);
            return declarantDefaults;
        }

        /// <summary>
        /// Gets the importer declaration defaults from the importer linked to the Job.
        /// </summary>
        /// <remarks>
        /// Retrieves the Declaration defaults for the Importer account.
        /// If there is at least one associated Job header with an importer Account Id, the declaration defaults associated with that account
        /// are retrieved.
        /// </remarks>
        /// <param name="context">The declaration context.</param>
        /// <param name="relatedEntities">The related entities of the builder being used.</param>
        /// <param name="unityContainer">The unity container being used.</param>
        /// <returns>An <see cref="ICdsCrmDeclarationDefault"/> instance that contains useful information about the
        /// Importer Account.</returns>
        internal static ICdsCrmDeclarationDefault GetImporterAccountDeclarationDefaults(this IDictionary<string, object> context, IList<IEntityIdentifier> relatedEntities, IUnityContainer unityContainer)
        {
            object cachedResult;
            if (context.TryGetValue("ImporterDeclarationDefaultContextKey", out cachedResult))
            {
                return cachedResult as ICdsCrmDeclarationDefault;
            }

            var importer = GetImporterAccountFromJobheader(context, relatedEntities, unityContainer);
            if (importer == null)
            {
                context.Add("ImporterDeclarationDefaultContextKey", null);
                return null;
            }

            var serviceFactory = unityContainer.Resolve<IServiceClientFactory>();
            var importerId = unityContainer.Resolve<IDomainEntitiesProvider>().MakeEntityIdentifier<IAccount>(importer.Id);
            var cdsClient = serviceFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            var importerDefaults = cdsClient.GetCrmDeclarationDefault(importerId);

            if (importerDefaults == null)
            {
                context.Add("ImporterDeclarationDefaultContextKey", null);
                return null;
            }

            context.Add("ImporterDeclarationDefaultContextKey", importerDefaults);
            return importerDefaults;
        }

        /// <summary>
        /// Gets the exporter declaration defaults from the Exporter linked to the Job.
        /// </summary>
        /// <remarks>
        /// Retrieves the Declaration defaults for the Exporter account.
        /// If there is at least one associated Job header with an Exporter Account Id, the declaration defaults associated with that account
        /// are retrieved.
        /// </remarks>
        /// <param name="context">The declaration context.</param>
        /// <param name="relatedEntities">The related entities of the builder being used.</param>
        /// <param name="unityContainer">The unity container being used.</param>
        /// <returns>An <see cref="ICdsCrmDeclarationDefault"/> instance that contains useful information about the
        /// Exporter Account.</returns>
        internal static ICdsCrmDeclarationDefault GetExporterAccountDeclarationDefaults(this IDictionary<string, object> context, IList<IEntityIdentifier> relatedEntities, IUnityContainer unityContainer)
        {
            object cachedResult;
            if (context.TryGetValue("ExporterDeclarationDefaultContextKey", out cachedResult))
            {
                return cachedResult as ICdsCrmDeclarationDefault;
            }

            IAccountLookup exporter = GetExporterAccountFromJobheader(context, relatedEntities, unityContainer);
            if (exporter == null)
            {
                context.Add("ExporterDeclarationDefaultContextKey", null);
                return null;
            }

            var serviceFactory = unityContainer.Resolve<IServiceClientFactory>();
            var exporterId = unityContainer.Resolve<IDomainEntitiesProvider>().MakeEntityIdentifier<IAccount>(exporter.Id);
            var cdsClient = serviceFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            var exporterDefaults = cdsClient.GetCrmDeclarationDefault(exporterId);

            context.Add("ExporterDeclarationDefaultContextKey", exporterDefaults);
            return exporterDefaults;
        }

        internal static IAccountLookup GetImporterAccountFromJobheader(this IDictionary<string, object> context, IList<IEntityIdentifier> relatedEntities, IUnityContainer unityContainer)
        {
            object cachedResult;
            if (context.TryGetValue("JobHeaderConsignee", out cachedResult))
            {
                return cachedResult as IAccountLookup;
            }

            IJobHeader jobHeader = GetJobHeader(context, relatedEntities, unityContainer);
            if (jobHeader == null || (!jobHeader.ConsigneeAccountId.HasValue))
            {
                context.Add("JobHeaderConsignee", null);
                return null;
            }

            IAccountLookup importer = LookupAccount(unityContainer, jobHeader.ConsigneeAccountId);
            if (importer == null)
            {
                context.Add("JobHeaderConsignee", null);
                return null;
            }

            context.Add("JobHeaderConsignee", importer);
            return importer;
        }

        internal static IAccountLookup GetExporterAccountFromJobheader(this IDictionary<string, object> context, IList<IEntityIdentifier> relatedEntities, IUnityContainer unityContainer)
        {
            object cachedResult;
            if (context.TryGetValue("JobHeaderConsignor", out cachedResult))
            {
                return cachedResult as IAccountLookup;
            }

            IJobHeader jobHeader = GetJobHeader(context, relatedEntities, unityContainer);
            if (jobHeader == null || (!jobHeader.ConsignorAccountId.HasValue))
            {
                context.Add("JobHeaderConsignor", null);
                return null;
            }

            IAccountLookup importer = LookupAccount(unityContainer, jobHeader.ConsignorAccountId);
            context.Add("JobHeaderConsignor", importer);
            return importer;
        }

        private static IAccountLookup LookupAccount(IUnityContainer unityContainer, Guid? partyTypeId)
        {
            var lookupService = unityContainer.Resolve<ISequoiaEntityLookupService>();
            var accountLookup = lookupService.GetSingleLookup<IAccountLookup>("Id = '{0}'", partyTypeId);
            return accountLookup;
        }

        /// <summary>
        /// Gets the job header linked to the provided request.
        /// </summary>
        /// <param name="context">The declaration context.</param>
        /// <param name="relatedEntities">The related entities of the builder being used.</param>
        /// <param name="unityContainer">The unity container being used.</param>
        /// <returns>An <see cref="IJobHeader"/> instance that contains useful information about the
        /// Job.</returns>
        internal static IJobHeader GetJobHeader(this IDictionary<string, object> context, IList<IEntityIdentifier> relatedEntities, IUnityContainer unityContainer)
        {
            object cachedResult;
            if (context.TryGetValue("JobHeaderContextKey", out cachedResult))
            {
                return cachedResult as IJobHeader;
            }

            var jobHeaderIdentifier = relatedEntities.FirstOrDefault(x => x.EntityType == "IJobHeader");
            if (jobHeaderIdentifier == null)
            {
                context.Add("JobHeaderContextKey", null);
                return null;
            }

            var domainProvider = unityContainer.Resolve<IDomainEntitiesProvider>();
            var serviceFactory = unityContainer.Resolve<IServiceClientFactory>();
            var client = serviceFactory.GetServiceClient<IJobServiceClient>();

            var jobHeader = client.GetJob(jobHeaderIdentifier.Id, domainProvider);
            context.Add("JobHeaderContextKey", jobHeader);
            return jobHeader;
        }

        /// <summary>
        /// Gets the shipment linked to the provided request.
        /// </summary>
        /// <param name="context">The declaration context.</param>
        /// <param name="relatedEntities">The related entities of the builder being used.</param>
        /// <param name="unityContainer">The unity container being used.</param>
        /// <returns>An <see cref="IShipment"/> instance that contains useful information about the
        /// Shipment.</returns>
        internal static IShipment GetShipment(this IDictionary<string, object> context, IList<IEntityIdentifier> relatedEntities, IUnityContainer unityContainer)
        {
            object cachedResult;
            if (context.TryGetValue("ShipmentContextKey", out cachedResult))
            {
                return cachedResult as IShipment;
            }

            var serviceFactory = unityContainer.Resolve<IServiceClientFactory>();
            var shipmentIdentifier = relatedEntities.FirstOrDefault(x => x.EntityType == "IShipment");
            if (shipmentIdentifier != null)
            {
                Logger.Debug(x => x.Message("Identified an associated Shipment Identifier in the related entities with ID: [{0}]", shipmentIdentifier.Id));
                var shipment = GetShipmentByShipmentId(serviceFactory, shipmentIdentifier);
                Logger.Debug(x => x.Message("Adding Shipment to context and returning shipment"));
                context.Add("ShipmentContextKey", shipment);
                return shipment;
            }

            Logger.Debug(x => x.Message("No associated Shipment was found. Setting Shipment context to NULL."));
            context.Add("ShipmentContextKey", null);
            return null;
        }

        internal static IAgentInventory GetAgentInventory(this IDictionary<string, object> context, IList<IEntityIdentifier> relatedEntities, IUnityContainer unityContainer)
        {
            object cachedResult;
            if (context.TryGetValue("AgentInventoryContextKey", out cachedResult))
            {
                return cachedResult as IAgentInventory;
            }

            var serviceFactory = unityContainer.Resolve<IServiceClientFactory>();
            var agentInventoryServiceClient = serviceFactory.GetServiceClient<IAgentInventoryServiceClient>();
            var entityLinkingServiceClient = serviceFactory.GetServiceClient<IEntityLinkingServiceClient>();
            IAgentInventory agentInventory = null;
            var agentInventoryIdentifier = relatedEntities.FirstOrDefault(x => x.EntityType == "IAgentInventory");
            if (agentInventoryIdentifier != null)
            {
                Logger.Debug(x => x.Message(string.Format(@"Retrieving the agent inventory data using the identifier : {0}.", agentInventoryIdentifier.EntityType)));
                agentInventory = agentInventoryServiceClient.GetAgentInventory(agentInventoryIdentifier.Id);
                if (agentInventory != null)
                {
                    Logger.Debug(x => x.Message("Agent inventory data has found and storing the data."));
                    context.Add("AgentInventoryContextKey", agentInventory);
                    return agentInventory;
                }
            }

            Logger.Debug(x => x.Message("Retrieving the value of the Job header."));
            var jobHeader = GetJobHeader(context, relatedEntities, unityContainer);
            if (jobHeader == null)
            {
                Logger.Debug(x => x.Message("Job header key is null."));
                context.Add("AgentInventoryContextKey", null);
                return null;
            }

            agentInventory = entityLinkingServiceClient.GetAgentInventoryLinkedToJob(jobHeader.JobReference);
            context.Add("AgentInventoryContextKey", agentInventory);
            return agentInventory;
        }

        private static IShipment GetShipmentByShipmentId(IServiceClientFactory serviceClientFactory, IEntityIdentifier shipmentIdentifier)
        {
            var client = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();
            Logger.Debug(x => x.Message("Invoking Shipment service to Get Shipment with ID: [{0}]", shipmentIdentifier.Id));
            return client.GetShipment(shipmentIdentifier.Id);
        }
    }
}
