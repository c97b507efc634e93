/*
 * Lets the user search for declarations in a modal dialog and returns the declaration entities
 * they selected. GetDeclarations resolves a find-entities presenter from the Unity container,
 * hands it fixed view options and PageDeclarationReportDataSource as its paging callback, and
 * shows it modally. Each page comes from the declaration service client, which is created on first
 * use. Pages are mapped to view objects, skipping declarations whose ids were passed to
 * SetRecordsToIgnore. Confirmed selections are unwrapped to their entities; every other outcome
 * yields an empty list.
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
using CYRETIX.Sequoia.Server.Client.CdsService;

using Microsoft.Practices.Unity;

using GridBuilderNames = CYRETIX.Sequoia.Client.Ctc.Constants.GridBuilderNames;


// ReSharper disable PossibleMultipleEnumeration
namespace CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.LinkEntitiesToMovement
{
    public class AvailableCdsDeclaraionsProvider : IAvailableCdsDeclaraionsProvider
    {
        /// <summary>
        /// Static logger shared across instances, named after this type through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// Created lazily by the CdsDeclarationServiceClient property on the first page request,
        /// then reused.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Not set in the constructor, so it stays null until SetRecordsToIgnore runs; the null
        /// check during mapping treats that as excluding nothing.
        /// </summary>
        private IEnumerable<IEntityIdentifier> m_DeclarationsToIgnore;

        public AvailableCdsDeclaraionsProvider(IServiceClientFactory serviceClientFactory, IModalDialogService modalDialogService, IUnityContainer unityContainer, IMessageBoxService messageBoxService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_ModalDialogService = modalDialogService;
            m_UnityContainer = unityContainer;
            m_MessageBoxService = messageBoxService;
        }

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
        }

        /// <summary>
        /// Falls through to the empty list on cancel, on a null or non-list result, and after any
        /// exception.
        /// </summary>
        public IList<CdsDeclartionForCtcMovement> GetDeclarations()
        {
            try
            {
                var template = m_UnityContainer.Resolve<IFindEntitiesPresenter<AvailableCdsDeclarationForMovementViewObject>>();
                Logger.Debug(x => x.Message("About to setup the FindEntitiesPresenter"));
                // Pages are only requested once the dialog is shown, so the ignore list is read at
                // that point, not here.
                template.SetPresenter(SetViewOptions(), PageDeclarationReportDataSource);

                object entities;

                if (m_ModalDialogService.ShowDialog(template, out entities) == MessageDialogResult.OK)
                {
                    if (entities != null)
                    {
                        // The as cast gives null for any other result type, which leads to the
                        // empty list below.
                        var resultCollection = entities as IList<AvailableCdsDeclarationForMovementViewObject>;
                        if (resultCollection != null)
                            return resultCollection.Select(x => x.WrappedEntity).ToList();
                    }
                }
            }
            catch (Exception e)
            {
                // The failure is logged with its exception and reported in a message box instead
                // of propagating to the caller.
                Logger.Error(
                    x => x.Message("Unexpected error ocurred when GetAvailableCdsDeclarationsForCtcMovement invoked. See error logs")
                        .Exception(e));
                m_MessageBoxService.Alert(
                    Resources.AddCtcDeclarationToMovementMessageCaption,
                    Resources.AddCtcDeclarationToMovementMessageMainInstruction,
                    Resources.AddCtcDeclarationToMovementMessageMessageText);
            }

            return new List<CdsDeclartionForCtcMovement>();
        }

        public void SetRecordsToIgnore(IEnumerable<IEntityIdentifier> declarationIdentifiersToIgnore)
        {
            // Stores the reference as given; it is enumerated again for every page that is mapped.
            m_DeclarationsToIgnore = declarationIdentifiersToIgnore;
        }

        private FindEntityPageResult<AvailableCdsDeclarationForMovementViewObject> PageDeclarationReportDataSource(FindEntityPageRequestInfo arg)
        {
            Logger.Debug(x => x.Message("Invoking GetAvailableCdsDeclarationsForCtcMovement for page number {0}", arg.PageNumber));

            // Fetches one page of results for the dialog's query and requested page number.
            var availableCdsDeclarations = CdsDeclarationServiceClient.GetAvailableCdsDeclarationsForCtcMovement(arg.QueryToExecute, arg.PageNumber);

            // The server's IsLastPage flag is kept even if ignored declarations shrink this page's
            // row count.
            return new FindEntityPageResult<AvailableCdsDeclarationForMovementViewObject>(
                MapResultsToViewObject(availableCdsDeclarations),
                availableCdsDeclarations.IsLastPage);
        }

        private List<AvailableCdsDeclarationForMovementViewObject> MapResultsToViewObject(GetAvailableCdsDeclarationsForCtcMovementResult availableCdsDeclarations)
        {
            var resultList = new List<AvailableCdsDeclarationForMovementViewObject>();
            foreach (var cdsDeclartionForCtcMovement in availableCdsDeclarations.CdsDeclarations)
            {
                // Runs per record over the whole ignore sequence: a 25-record page checked against
                // 4 ignored ids makes up to 100 comparisons, and a match skips the record.
                if (m_DeclarationsToIgnore != null && m_DeclarationsToIgnore.Any(x => cdsDeclartionForCtcMovement.CdsDeclarationId == x.Id))
                    continue;

                var item = new AvailableCdsDeclarationForMovementViewObject(cdsDeclartionForCtcMovement);
                resultList.Add(item);
            }
            return resultList;
        }

        /// <summary>
        /// Fixed settings for the dialog: a 777 by 480 window, the grid builder and repository
        /// query to use, and the caption and title text.
        /// </summary>
        private FindEntitiesViewOptions SetViewOptions()
        {
            return new FindEntitiesViewOptions
                   {
                       DialogSize = new Size(777, 480),
                       GridBuilderName = GridBuilderNames.AvailableCdsDeclarationsForMovementGridBuilderName,
                       RepositoryName = "query:\\\\findUnassignedCdsDeclarationsForCtcMovement",
                       ViewCaption = "Add Declaration(s)",
                       ViewTitle = "Add Export Declarations",
                       TitlebarDescription = "Search for export declarations to add to this NCTS movement",
                       ViewName = "declarationsLinkedToMovement"
                   };
        }

    }
}
