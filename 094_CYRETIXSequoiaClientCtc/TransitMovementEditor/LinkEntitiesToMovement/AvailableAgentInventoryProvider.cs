/*
 * Lets the user pick agent inventory records in a modal search dialog and returns the entities
 * they chose. GetAgentInventories resolves a find-entities presenter from the Unity container,
 * configures it with fixed view options and with PageDeclarationReportDataSource as its page
 * source, and then shows it modally. Each page the dialog asks for is fetched from the agent
 * inventory service and mapped to view objects. Records whose id is in the list given earlier to
 * SetRecordsToIgnore are dropped. On OK the selected view objects are unwrapped back to their
 * entities.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Interface.FindEntities;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.AopPatterns;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.AgentInventoryService;

using Microsoft.Practices.Unity;

using GridBuilderNames = CYRETIX.Sequoia.Client.Ctc.Constants.GridBuilderNames;

// ReSharper disable PossibleMultipleEnumeration

namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    public class AvailableAgentInventoryProvider : IAvailableAgentInventoryProvider
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found by reflection
        /// when the type is initialized.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Null until the first page is requested; the AgentInventoryServiceClient property then
        /// creates it from the factory and reuses it for later pages.
        /// </summary>
        private IAgentInventoryServiceClient m_AgentInventoryServiceClient;

        /// <summary>
        /// Starts as an empty list, so filtering excludes nothing until SetRecordsToIgnore replaces
        /// it; a null replacement is also treated as ignoring nothing.
        /// </summary>
        private IEnumerable<IEntityIdentifier> m_AgentInventoriesToIgnore;

        public AvailableAgentInventoryProvider(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory, IMessageBoxService messageBoxService, IModalDialogService modalDialogService)
        {
            m_UnityContainer = unityContainer;
            m_ServiceClientFactory = serviceClientFactory;
            m_ModalDialogService = modalDialogService;
            m_MessageBoxService = messageBoxService;
            m_AgentInventoriesToIgnore = new List<IEntityIdentifier>();
        }

        private IAgentInventoryServiceClient AgentInventoryServiceClient
        {
            get { return m_AgentInventoryServiceClient ?? (m_AgentInventoryServiceClient = m_ServiceClientFactory.GetServiceClient<IAgentInventoryServiceClient>()); }
        }

        /// <summary>
        /// Returns an empty list when the dialog is not confirmed with OK, yields null, yields
        /// something other than a list of view objects, or when any step throws.
        /// </summary>
        public IList<AgentInventoryForCtcMovement> GetAgentInventories()
        {
            try
            {
                var template = m_UnityContainer.Resolve<IFindEntitiesPresenter<AvailableAgentInventoryForMovementViewObject>>();
                Logger.Debug(x => x.Message("About to setup the FindEntitiesPresenter"));
                // The presenter pulls pages through this callback while the dialog is open, so
                // SetRecordsToIgnore has to be called before this method for its ids to take
                // effect.
                template.SetPresenter(SetViewOptions(), PageDeclarationReportDataSource);

                object entities;

                if (m_ModalDialogService.ShowDialog(template, out entities) == MessageDialogResult.OK)
                {
                    if (entities != null)
                    {
                        var resultCollection = entities as IList<AvailableAgentInventoryForMovementViewObject>;
                        if (resultCollection != null)
                            return resultCollection.Select(x => x.WrappedEntity).ToList();
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and shown to the user rather than rethrown, so the caller
                // still gets a list back.
                Logger.Error(
                    x => x.Message("Unexpected error ocurred when GetAvailableAgentInventoryRecordsForCtcMovement invoked. See error logs").Exception(e));
                m_MessageBoxService.Alert(
                    Resources.AddAgentInventoryToMovementMessageCaption,
                    Resources.AddAgentInventoryToMovementMessageMainInstruction,
                    Resources.AddAgentInventoryToMovementMessageMessageText);
            }

            return new List<AgentInventoryForCtcMovement>();
        }

        public void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> agentInventoryIdentifiersToIgnore)
        {
            // Keeps the caller's sequence itself rather than a copy, so it is enumerated again
            // each time a page is mapped.
            m_AgentInventoriesToIgnore = agentInventoryIdentifiersToIgnore;
        }

        private FindEntityPageResult<AvailableAgentInventoryForMovementViewObject> PageDeclarationReportDataSource(FindEntityPageRequestInfo arg)
        {
            Logger.Debug(x => x.Message("Invoking GetAvailableAgentInventoryRecordsForCtcMovement for page number {0}", arg.PageNumber));

            // Each request runs the dialog's current query on the server for a single page number.
            var availableAgentInventoryRecords = AgentInventoryServiceClient.GetAvailableAgentInventoryRecordsForCtcMovement(arg.QueryToExecute, arg.PageNumber);

            // IsLastPage is passed through unchanged, so paging follows the server even when
            // filtering removed rows from this page.
            return new FindEntityPageResult<AvailableAgentInventoryForMovementViewObject>(
                MapResultsToViewObject(availableAgentInventoryRecords),
                availableAgentInventoryRecords.IsLastPage);
        }

        private List<AvailableAgentInventoryForMovementViewObject> MapResultsToViewObject(GetAvailableAgentInventoryRecordsForCtcMovementResult availableAgentInventoryRecords)
        {
            var resultList = new List<AvailableAgentInventoryForMovementViewObject>();
            foreach (var agentInventoryForCtcMovement in availableAgentInventoryRecords.AvailableAgentInventoryRecords)
            {
                // Filtering happens per page after the server returns it: with 20 records on a
                // page and 3 of their ids ignored, the grid shows 17 rows. The ignore sequence is
                // scanned once for each record.
                if (m_AgentInventoriesToIgnore != null && m_AgentInventoriesToIgnore.Any(x => x.Id == agentInventoryForCtcMovement.AgentInventoryId))
                    continue;

                var item = new AvailableAgentInventoryForMovementViewObject(agentInventoryForCtcMovement);
                resultList.Add(item);
            }
            return resultList;
        }

        /// <summary>
        /// Builds a fixed configuration: a 777 by 480 dialog bound to the named grid builder and
        /// repository query, together with its captions.
        /// </summary>
        private static FindEntitiesViewOptions SetViewOptions()
        {
            return new FindEntitiesViewOptions
                   {
                       DialogSize = new Size(777, 480),
                       GridBuilderName = GridBuilderNames.AvailableAgentInventoryForCtcMovementGridBuilderName,
                       RepositoryName = "query:\\\\findUnassignedAgentInventoryForCtcMovement",
                       ViewCaption = "Add Inventory Record(s)",
                       ViewTitle = "Add CCS-UK Inventory Records",
                       TitlebarDescription = "Search for Inventory records to add to this NCTS movement",
                       ViewName = "inventoryRecordsLinkedToMovement"
                   };
        }
    }
}
