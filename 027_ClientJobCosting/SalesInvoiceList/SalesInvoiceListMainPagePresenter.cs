/*
 * Presents a split page with a live-updating grid of sales invoices above a summary panel, both
 * bound to one binding source that a live-list manager fills from a query built from the
 * navigation node's parameters. List failures swap the grid for an error view with a retry command
 * that refreshes the manager, and the next successful update swaps the grid back and clears the
 * busy indicator. Grid context-menu commands act on a single selected row: they open the invoice
 * (checking the job costing cache lock first for some statuses), preview its stored PDF, or open
 * its parent entity through event-aggregator events. Service clients are created lazily and reused
 * for the presenter's lifetime.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection;
using CYRETIX.Sequoia.Client.Infrastructure.MultipleEntitySelection.Job;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.JobCosting.DataModel;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Regions;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Composite.WinForms.Views;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
#endregion

namespace CYRETIX.Sequoia.Client.JobCosting.SalesInvoiceList
{
    /// <summary>
    /// Acts as presenter for the split view and is notified when its hosting window closes so it
    /// can pass that on to the grid presenter.
    /// </summary>
    public class SalesInvoiceListMainPagePresenter : ISalesInvoiceListMainPagePresenter, INotifyWindowClosed
    {
        #region Fields

        /// <summary>
        /// One static logger is shared by all instances and is named after this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ISequoiaEntityGridPresenter<SalesInvoiceListViewObject> m_ListPresenter;

        private readonly IErrorView m_ErrorView;

        private readonly IMessageBoxService m_MessageBoxService;

        private readonly IEventAggregator m_EventAggregator;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly IUserInfoService m_UserInfoService;

        private readonly IPdfDocumentFileManager m_PdfDocumentFileManager;

        private readonly IUnityContainer m_UnityContainer;

        /// <summary>
        /// Owns the binding source that feeds both the grid and the summary, and raises the success
        /// and failure events that drive the error-view switching.
        /// </summary>
        private readonly ILiveListBindingSourceManager<ISalesInvoiceListItem, SalesInvoiceListViewObject> m_LiveListListManager;

        /// <summary>
        /// Holds the raw parameter string of the navigation node last passed to Initialise; it
        /// becomes the text of the list query.
        /// </summary>
        private string m_NavigationParameter;

        /// <summary>
        /// True while the error view is shown or about to be shown; it suppresses repeated failure
        /// handling and tells the success handler to restore the grid.
        /// </summary>
        private bool m_InError;

        /// <summary>
        /// This and the next two client fields start null and are filled on first use by the
        /// matching private properties.
        /// </summary>
        private IJobCostingServiceClient m_JobCostingServiceClient;

        private IUserServiceClient m_UserServiceClient;

        private IDocumentStoreServiceClient m_DocumentStoreServiceClient;

        #endregion

        #region Constructors

        /// <summary>
        /// The commands are created before the context menu items are added, because
        /// AddContextMenuItemsToList passes the current command references and would otherwise
        /// register nulls. Update events are subscribed here, before Initialise starts binding, so
        /// the first result or failure is not missed.
        /// </summary>
        public SalesInvoiceListMainPagePresenter(ISplitViewControl<ISalesInvoiceListMainPagePresenter> view,
                                                 ISalesInvoiceListSummaryPresenter summaryPresenter,
                                                 ISequoiaEntityGridPresenter<SalesInvoiceListViewObject> listPresenter,
                                                 IDelegateCommandFactory delegateCommandFactory,
                                                 IErrorView errorView,
                                                 IBindingSourceManagerFactory bindingSourceManagerFactory,
                                                 ILiveListBindingSourceManagerBehaviour<ISalesInvoiceListItem, SalesInvoiceListViewObject> liveListBindingManagerBehaviour,
                                                 IMessageBoxService messageBoxService,
                                                 IEventAggregator eventAggregator,
                                                 IDomainEntitiesProvider domainEntitiesProvider,
                                                 IServiceClientFactory serviceClientFactory,
                                                 IUserInfoService userInfoService,
                                                 IPdfDocumentFileManager pdfDocumentFileManager,
                                                 IUnityContainer unityContainer)
        {
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_UserInfoService = userInfoService;
            m_PdfDocumentFileManager = pdfDocumentFileManager;
            m_UnityContainer = unityContainer;
            CreateCommands(delegateCommandFactory);
            View = view;
            View.Presenter = this;
            View.ParentModule = "module://jobCosting";
            View.Title = Resources.SalesInvoiceListMainViewCaption;
            View.Text = Resources.SalesInvoiceListNavigationBarCaption;

            // The grid is the first pane and the summary the second; DisplayError and
            // DoOnListUpdatedSuccesfully later swap only the first pane.
            View.SetView1(m_ListPresenter.View);
            View.SetView2(summaryPresenter.View);
            m_ListPresenter.BuildGrid("grid://salesInvoiceListGridBuilder");
            // The manager is tied to the view, which is also used elsewhere to marshal work onto
            // the UI thread through SafeInvokeAsync.
            m_LiveListListManager = bindingSourceManagerFactory.GetNewManager<ISalesInvoiceListItem, SalesInvoiceListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour(liveListBindingManagerBehaviour);
            // Grid and summary share the same binding source, so both show the same rows and
            // follow the same updates.
            m_ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            summaryPresenter.DataSource = m_LiveListListManager.BindingSource;
            AddContextMenuItemsToList();
        }

        #endregion

        #region Public Properties

        public ISplitViewControl<ISalesInvoiceListMainPagePresenter> View { get; }

        public ICommand RetryCommand { get; private set; }

        public ICommand OpenSalesInvoiceCommand { get; private set; }

        public ICommand ViewInvoiceCommand { get; private set; }

        public ICommand OpenParentCommand { get; private set; }

        #endregion

        #region Private Properties

        /// <summary>
        /// Creates the job costing client on first access and returns the cached instance on later
        /// calls; the two properties below follow the same pattern.
        /// </summary>
        private IJobCostingServiceClient JobCostingServiceClient =>
            m_JobCostingServiceClient ?? (m_JobCostingServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingServiceClient>());

        private IUserServiceClient UserServiceClient =>
            m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());

        private IDocumentStoreServiceClient DocumentStoreServiceClient =>
            m_DocumentStoreServiceClient ?? (m_DocumentStoreServiceClient = m_ServiceClientFactory.GetServiceClient<IDocumentStoreServiceClient>());

        #endregion

        #region Public Methods

        /// <summary>
        /// Marks the grid busy until the first successful update clears it, retitles the view from
        /// the node's caption, and starts binding with a query built from the node's parameters.
        /// The lambda forwards each query, including polling queries flagged by isPollingQuery, to
        /// GetSalesInvoiceList on the source the manager supplies.
        /// </summary>
        public void Initialise(INavigationFolderNode targetNode)
        {
            m_ListPresenter.IsBusy = true;
            View.Title = targetNode.Caption;
            View.Text = targetNode.Caption;
            m_NavigationParameter = targetNode.Parameters;
            m_LiveListListManager.StartBinding(new SequoiaQuery(m_NavigationParameter),
                                               (listSource, query,
                                                isPollingQuery) =>
                                               listSource.GetSalesInvoiceList(query, isPollingQuery));
        }

        /// <summary>
        /// Forwards window closure to the grid presenter; the live-list manager is not stopped
        /// here.
        /// </summary>
        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
        }

        #endregion

        #region Private Methods

        private void AddContextMenuItemsToList()
        {
            // We are adding this context menu item to the presenter, but don't need to hold a reference as once added, we never need to change anything.
            m_ListPresenter.AddContextMenuItem(Resources.OpenSalesInvoiceCaption,
                                               Resources.OpenSalesInvoice,
                                               0f, OpenSalesInvoiceCommand);
            // The third argument rises in steps of ten across the three items.
            m_ListPresenter.AddContextMenuItem(Resources.ViewInvoiceCaption,
                                               Resources.viewDocument,
                                               10f, ViewInvoiceCommand);
            // This item has no image, so a null is cast to Image to pick the intended overload.
            m_ListPresenter.AddContextMenuItem("Open Parent",
                                               (Image)null,
                                               20f, OpenParentCommand);
            // Double-clicking a row runs the same command as the first context menu item.
            m_ListPresenter.DoubleClickCommand = OpenSalesInvoiceCommand;
        }

        /// <summary>
        /// May be raised off the UI thread, so the error view is shown through SafeInvokeAsync.
        /// </summary>
        private void OnListListUpdateFailed(object sender, Exception ex)
        {
            // We only want this error logged for the first occurrence.
            if (m_InError)
            {
                return;
            }
            // The flag is set before the UI call is queued, so failures arriving before the error
            // view appears are ignored as well.
            m_InError = true;
            View.SafeInvokeAsync(x => DisplayError(ex));
            Logger.Error("List update failed", ex);
        }

        /// <summary>
        /// Replaces the grid pane with the error view and wires its button to RetryCommand, whose
        /// handler refreshes the list manager; a later successful update puts the grid back.
        /// </summary>
        private void DisplayError(Exception error)
        {
            m_InError = true;
            m_ErrorView.ActivityName = "Sales Invoice Main Page";
            m_ErrorView.ErrorCode = "800008";
            m_ErrorView.ButtonText = "Retry";
            m_ErrorView.ErrorMessage = error.Message;
            m_ErrorView.RetryCommand = RetryCommand;
            View.SetView1(m_ErrorView);
        }

        /// <summary>
        /// Marshals the success handling onto the UI thread because the manager may raise this
        /// event from elsewhere.
        /// </summary>
        private void OnListListUpdatedSuccesfully(object sender, EventArgs args)
        {
            View.SafeInvokeAsync(DoOnListUpdatedSuccesfully);
        }

        /// <summary>
        /// Restores the grid pane only when an error had been shown, then clears the busy flag set
        /// by Initialise; on later updates both checks are false and nothing changes.
        /// </summary>
        private void DoOnListUpdatedSuccesfully(ISynchronizeInvoke obj)
        {
            if (m_InError)
            {
                View.SetView1(m_ListPresenter.View);
                m_InError = false;
            }
            if (m_ListPresenter.IsBusy)
            {
                m_ListPresenter.IsBusy = false;
            }
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<IEnumerable<object>>(RetryCommandHandler);

            OpenSalesInvoiceCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenSalesInvoiceCommandHandler);

            ViewInvoiceCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewInvoiceCommandHandler);

            OpenParentCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenParentCommandHandler);
        }

        /// <summary>
        /// Does nothing unless exactly one row is selected. A row with a job costing header is
        /// resolved through the entity-linking service; otherwise the invoice's parents are
        /// fetched. With no parents a warning is logged, with one it is opened directly, and with
        /// several a chooser window is shown.
        /// </summary>
        private void OpenParentCommandHandler(object obj)
        {
            var selectedViewObject = GetSelectedRecord();
            if (selectedViewObject == null)
            {
                return;
            }

            if (selectedViewObject.JobCostingHeaderId != Guid.Empty)
            {
                OpenJobCostingHeaderParentEntity(selectedViewObject);
                return;
            }


            // Unlike the header branch, this call and OpenEntity are not wrapped in a try block,
            // so their exceptions reach the command's caller.
            var parentIdentifiers = JobCostingServiceClient.GetParentsAssociatedToSalesInvoice(m_DomainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(selectedViewObject.SalesInvoiceId));
            if (!parentIdentifiers.Any())
            {
                Logger.Warn(logger => logger.Message("No parent identifier was returned for sales invoice ID: [{0}]. This could indicate that it has been archived", selectedViewObject.SalesInvoiceId));
                return;
            }

            if (parentIdentifiers.Count == 1)
            {
                OpenEntity(parentIdentifiers.First());
                return;
            }

            // Only parents whose EntityType is "IJobHeader" and whose job can be loaded become
            // entries; other types are skipped, so the chooser can show fewer entries than
            // parents, or none.
            var jobHeaderEntitiesToOpen = new List<JobHeaderEntityToOpen>();
            var jobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
            foreach (var parentIdentifier in parentIdentifiers)
            {
                if (parentIdentifier.EntityType != "IJobHeader")
                {
                    continue;
                }
                var associatedJob = jobServiceClient.GetJob(parentIdentifier.Id, m_DomainEntitiesProvider);
                if (associatedJob == null)
                {
                    continue;
                }
                // Each entry keeps its own associatedJob and, when picked, publishes
                // OpenJobByIdEvent with that job's identifier.
                jobHeaderEntitiesToOpen.Add(new JobHeaderEntityToOpen(associatedJob.JobReference, () => m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(associatedJob))));
            }

            var multipleEntityOpener = m_UnityContainer.Resolve<IMultipleEntityOpenerPresenter>();
            multipleEntityOpener.SetupPresenter(new MultipleEntityOpenerPresenterArgs { Caption = Resources.SalesInvoiceListMainPagePresenterOpenParentMultipleEntityOpenerCaption, Title = Resources.SalesInvoiceListMainPagePresenterOpenParentMultipleEntityOpenerTitle, Description = Resources.SalesInvoiceListMainPagePresenterOpenParentMultipleEntityOpenerDescription, GridBuilderName = "grid://jobEntityOpenerGridBuilderNameGridBuilder", Height = 200, Width = 300 }, jobHeaderEntitiesToOpen);
            var region = m_UnityContainer.Resolve<IRegionManager>().Regions["region://childForms"];
            region.Add(multipleEntityOpener.View);
            region.Activate(multipleEntityOpener.View);
        }

        /// <summary>
        /// Asks the entity-linking service for the header's parent and opens it; a null result logs
        /// a warning. Any exception, including an ArgumentException from OpenEntity for an unlisted
        /// type, is logged and swallowed.
        /// </summary>
        private void OpenJobCostingHeaderParentEntity(SalesInvoiceListViewObject selectedViewObject)
        {
            try
            {
                var entityLinkingClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                var parentEntityIdentifier = entityLinkingClient.GetParentAssociatedToJobCostingHeader(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(selectedViewObject.JobCostingHeaderId));
                if (parentEntityIdentifier == null)
                {
                    Logger.Warn(logger => logger.Message("No parent identifier was returned for job costing header ID: [{0}]. This could indicate that it has been archived", selectedViewObject.JobCostingHeaderId));
                    return;
                }
                OpenEntity(parentEntityIdentifier);
            }
            catch (Exception e)
            {
                Logger.Error(logger => logger.Message("An unexpected error occurred when attempting to GetParentAssociatedToJobCostingHeader. This could indicate that it has been archived").Exception(e));
            }
        }

        /// <summary>
        /// Maps the identifier's EntityType to one of four open-by-id events and publishes the
        /// identifier unchanged. Any other type throws ArgumentException carrying the type name.
        /// </summary>
        private void OpenEntity(IEntityIdentifier parentIdentifier)
        {
            switch (parentIdentifier.EntityType)
            {
                case "IJobHeader":
                    m_EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(parentIdentifier);
                    break;
                case "IShipment":
                    m_EventAggregator.GetEvent<OpenShipmentByIdEvent>().Publish(parentIdentifier);
                    break;
                case "IConsolidation":
                    m_EventAggregator.GetEvent<OpenConsolidationByIdEvent>().Publish(parentIdentifier);
                    break;
                case "IQuanebexInventory":
                    m_EventAggregator.GetEvent<OpenQuanebexInventoryByIdEvent>().Publish(parentIdentifier);
                    break;
                default:
                    throw new ArgumentException(parentIdentifier.EntityType);
            }
        }

        /// <summary>
        /// Needs exactly one selected row and a matching stored document; if either is missing it
        /// returns without any message. The match is opened in preview mode.
        /// </summary>
        private void ViewInvoiceCommandHandler(object obj)
        {
            var viewObject = GetSelectedRecord();
            if (viewObject == null)
            {
                return;
            }
            var documentToShow = GetDocumentToShow(viewObject);
            if (documentToShow == null)
            {
                return;
            }
            m_PdfDocumentFileManager.OpenDocumentFromMetaData(documentToShow, PrintAction.Preview);
        }

        /// <summary>
        /// Documents are stored against a job costing header. If the row has none, the header id is
        /// taken from the parent of the invoice's first charge line. The null-conditional chain
        /// yields null when the invoice is null, has no charge lines, or that parent is null, and
        /// the method then returns null. The header's document list is searched for a name equal to
        /// GetDocumentName's result, ignoring case; no match also gives null.
        /// </summary>
        private IDocumentMetaData GetDocumentToShow(SalesInvoiceListViewObject viewObject)
        {
            var rootEntityId = viewObject.JobCostingHeaderId;
            if (rootEntityId == Guid.Empty)
            {
                var salesInvoice = JobCostingServiceClient.GetSalesInvoice(m_DomainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(viewObject.SalesInvoiceId));
                var id = ((IEntityIdentifier)(salesInvoice?.ChargeLines.FirstOrDefault())?.Parent)?.Id;
                if (id == null)
                {
                    return null;
                }
                rootEntityId = (Guid)id;
            }
            var documentMetaDatas = DocumentStoreServiceClient.GetDocumentMetaData(new List<IEntityIdentifier> { m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(rootEntityId) });
            if (!documentMetaDatas.Any())
            {
                return null;
            }
            var documentName = GetDocumentName(viewObject);
            return documentMetaDatas.FirstOrDefault(x => x.Name.Equals(documentName, StringComparison.InvariantCultureIgnoreCase));
        }

        private string GetDocumentName(SalesInvoiceListViewObject viewObject)
        {
            var builder = new System.Text.StringBuilder();
            // A negative net amount marks a credit note: for NetAmount -12.50 and number CN123 the
            // name is "Credit Note_CN123"; zero or positive gives "Sales Invoice_CN123".
            builder.Append(viewObject.NetAmount < decimal.Zero ? "Credit Note" : "Sales Invoice");
            builder.Append($"_{viewObject.InvoiceCreditNoteNumber}");
            return builder.ToString();
        }

        /// <summary>
        /// Returns null both when no row is selected and when more than one is, so every command
        /// that uses it acts only on a single row.
        /// </summary>
        private SalesInvoiceListViewObject GetSelectedRecord()
        {
            if (m_ListPresenter.SelectedRows.Count > 1)
            {
                return null;
            }
            return m_ListPresenter.SelectedRows.FirstOrDefault();
        }

        /// <summary>
        /// For rows whose StatusId is one of the two parsed status ids, a job costing cache key is
        /// allocated for the row's header before opening. If the cache is locked, the invoice opens
        /// only when the current user holds the lock; otherwise an alert names the locking user and
        /// nothing opens. Rows with other statuses, or an unlocked cache, open with
        /// ShouldHandleCache set to true.
        /// </summary>
        private void OpenSalesInvoiceCommandHandler(object args)
        {
            var viewObject = GetSelectedRecord();
            if (viewObject == null)
            {
                return;
            }
            var approvedStatusGuid = Guid.Parse("7119C46E-6CD1-4AF2-B7E8-46DCA23A3B84");
            var postedStatusGuid = Guid.Parse("37F6101D-E3F7-411A-8C3B-EBD0A60A23FA");
            if (new[] { approvedStatusGuid, postedStatusGuid }.Contains(viewObject.StatusId))
            {
                var acquireReleaseJobCostingCache = JobCostingServiceClient.AllocateJobCostingCacheKey(m_DomainEntitiesProvider.MakeEntityIdentifier<IJobCostingHeader>(viewObject.JobCostingHeaderId));
                // When the allocation is not locked, control falls through to the publish below,
                // so the invoice opens with ShouldHandleCache set to true.
                if (acquireReleaseJobCostingCache.IsLocked)
                {
                    if (DoesCallingUserOwnCache(acquireReleaseJobCostingCache, viewObject))
                    {
                        return;
                    }
                    // In the case where the current logged in user is not the owner of the cache we pretend that it is still lock!
                    CachedLockedByUserWarming(acquireReleaseJobCostingCache);
                    return;
                }
            }
            // Opens the invoice through the event aggregator; ShouldHandleCache is true here and
            // false only in the path through DoesCallingUserOwnCache.
            m_EventAggregator.GetEvent<OpenSalesInvoiceEvent>().Publish(new OpenSalesInvoiceEventPayload { SalesInvoiceIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(viewObject.SalesInvoiceId), ShouldHandleCache = true});
        }

        /// <summary>
        /// Looks up the locking user only when LockingUser has a value; if there is no value or the
        /// lookup returns null, the message names "Unknown user", otherwise it shows "FullName
        /// [UserName]".
        /// </summary>
        private void CachedLockedByUserWarming(IJobCostingCacheAllocation cacheAllocation)
        {
            IUserInformation user = null;
            if (cacheAllocation.LockingUser.HasValue)
            {
                user = UserServiceClient.GetUserInformationById((Guid)cacheAllocation.LockingUser);
            }
            var locked = user == null ? "Unknown user" : $"{user.FullName} [{user.UserName}]";
            m_MessageBoxService.Alert(Resources.RecordLockedCaption, Resources.RecordLockedMessage, string.Format(Resources.SalesInvoiceAssociatedRecordLockedByUserXExplanation, locked));
        }

        /// <summary>
        /// Besides returning true, this method itself publishes the open event with
        /// ShouldHandleCache set to false when the lock belongs to the current user, so its caller
        /// just returns. A null LockingUser or a different user returns false without publishing.
        /// </summary>
        private bool DoesCallingUserOwnCache(IJobCostingCacheAllocation cacheAllocation, SalesInvoiceListViewObject selectedViewObject)
        {
            if (cacheAllocation.LockingUser.HasValue)
            {
                if (cacheAllocation.LockingUser.Equals(m_UserInfoService.UserId))
                {
                    m_EventAggregator.GetEvent<OpenSalesInvoiceEvent>().Publish(new OpenSalesInvoiceEventPayload { SalesInvoiceIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISalesInvoice>(selectedViewObject.SalesInvoiceId), ShouldHandleCache = false});
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The command's argument is ignored; refreshing the manager leads to either the success
        /// handler, which restores the grid, or the failure handler, which is skipped while
        /// m_InError is still set.
        /// </summary>
        private void RetryCommandHandler(IEnumerable<object> obj)
        {
            m_LiveListListManager.Refresh();
        }

        #endregion

    }
}
