/*
 * Drives the stock removal exceptions page: a split view with a grid of exception rows in one pane
 * and a summary in the other, both bound to one live-list binding source. Initialise starts the
 * live list from the navigation node's query. Update events from the manager are passed through
 * the view's ISynchronizeInvoke, where they swap between the grid and an error view with a retry
 * command. The context-menu commands act on a single selected row and mostly publish events (open
 * removal, open declaration, reset state, delete), so other modules do the actual work.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptionsMainPage
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using CYRETIX.Common.Winforms;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.DataModel;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
    using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemovalExceptions;
    using CYRETIX.Sequoia.Client.Data.Contracts;
    using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
    using CYRETIX.Sequoia.Client.Data.Contracts.ServiceContracts;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Views;
    using CYRETIX.Sequoia.Controls.WinForms;

    using Microsoft.Practices.Composite.Events;

    public class StockRemovalExceptionsMainPagePresenter : IStockRemovalExceptionsMainPagePresenter,
                                                           INotifyWindowClosed
    {
        private readonly ISequoiaEntityGridPresenter<StockRemovalExceptionsListViewObject> m_ListPresenter;

        private readonly IErrorView m_ErrorView;

        private readonly IMessageBoxService m_MessageBoxService;

        private readonly IEventAggregator m_EventAggregator;

        private readonly IEventPublicationService m_EventPublicationService;

        private readonly ILiveListBindingSourceManager<IStockRemovalListItem, StockRemovalExceptionsListViewObject>
            m_LiveListListManager;

        /// <summary>
        /// True while the error view replaces the grid. It suppresses further error displays and
        /// tells the next successful update to put the grid back.
        /// </summary>
        private bool m_InError;

        private string m_NavigationParameter;

        public ISplitViewControl<IStockRemovalExceptionsMainPagePresenter> View { get; private set; }

        public ICommand RetryCommand { get; private set; }

        public ICommand OpenStockRemovalCommand { get; private set; }

        public ICommand OpenDeclarationCommand { get; private set; }

        public ICommand DeleteStockRemovalCommand { get; private set; }

        public ICommand ResetRemovalStateCommand { get; private set; }

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public StockRemovalExceptionsMainPagePresenter(
            ISplitViewControl<IStockRemovalExceptionsMainPagePresenter> view,
            IStockRemovalExceptionsSummaryPresenter summaryPresenter,
            ISequoiaEntityGridPresenter<StockRemovalExceptionsListViewObject> listPresenter,
            IDelegateCommandFactory delegateCommandFactory,
            IErrorView errorView,
            IMessageBoxService messageBoxService,
            IBindingSourceManagerFactory bindingSourceManagerFactory,
            IEventAggregator eventAggregator,
            ILiveListBindingSourceManagerBehaviour<IStockRemovalListItem, StockRemovalExceptionsListViewObject>
                liveListBindingManagerBehaviour,
            IDomainEntitiesProvider domainEntitiesProvider,
            IEventPublicationService eventPublicationService  )
        {
            m_ListPresenter = listPresenter;
            m_ErrorView = errorView;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventPublicationService = eventPublicationService;
            // Commands must exist before AddContextMenuItemsToList runs at the end of the
            // constructor, because the menu items and the double-click action are given these
            // command properties.
            CreateCommands( delegateCommandFactory );
            View = view;
            View.Presenter = this;
            View.ParentModule = "module://customsWarehousing";
            View.Title = "Stock Removal Exceptions";
            View.Text = "Stock Removal Exceptions";
            View.SetView1( m_ListPresenter.View );
            View.SetView2( summaryPresenter.View );
            m_ListPresenter.BuildGrid( "grid://stockRemovalExceptionsList" );
            // The manager is created against the view, and both presenters share its
            // BindingSource, so the grid and the summary show the same list. Its update handlers
            // are attached here, before Initialise calls StartBinding.
            m_LiveListListManager =
                bindingSourceManagerFactory
                    .GetNewManager<IStockRemovalListItem, StockRemovalExceptionsListViewObject>(View);
            m_LiveListListManager.ListUpdatedSuccesfully += OnListListUpdatedSuccesfully;
            m_LiveListListManager.ListUpdateFailed += OnListListUpdateFailed;
            m_LiveListListManager.AddBehaviour( liveListBindingManagerBehaviour );
            m_ListPresenter.DataSource = m_LiveListListManager.BindingSource;
            summaryPresenter.DataSource = m_LiveListListManager.BindingSource;
            AddContextMenuItemsToList();
        }

        /// <summary>
        /// Must be called after construction to load any data. The grid is marked busy until the
        /// first successful update, and the node caption becomes the title. The node's Parameters
        /// string becomes the SequoiaQuery. The manager calls the supplied lambda to fetch the list
        /// and passes its isPollingQuery flag straight through.
        /// </summary>
        public void Initialise( INavigationFolderNode targetNode )
        {
            m_ListPresenter.IsBusy = true;
            View.Title = targetNode.Caption;
            View.Text = targetNode.Caption;
            m_NavigationParameter = targetNode.Parameters;
            m_LiveListListManager.StartBinding(
                new SequoiaQuery( m_NavigationParameter ),
                ( listSource, query, isPollingQuery ) => listSource.GetStockRemovalExceptionsList( query, isPollingQuery ) );
        }

        private void AddContextMenuItemsToList()
        {
            m_ListPresenter.AddContextMenuItem(
                Resources.OpenStockRemovalCaption,
                null,
                10,
                OpenStockRemovalCommand );
            m_ListPresenter.AddContextMenuItem(
                Resources.OpenDeclarationOfStockDeclarationCaption,
                null,
                20,
                OpenDeclarationCommand );
            m_ListPresenter.AddContextMenuItem(Resources.ResetRemovalStateCaption, null, 30, ResetRemovalStateCommand);
            m_ListPresenter.AddContextMenuItem( Resources.DeleteCaption, null, 40, DeleteStockRemovalCommand );
            // Double-clicking a row runs the same command as the Open menu entry.
            m_ListPresenter.DoubleClickCommand = OpenStockRemovalCommand;
        }

        private void OnListListUpdateFailed( object sender, Exception ex )
        {
            // The flag is set here, before the async call, so a burst of failures queues only one
            // DisplayError. Later failures are ignored until a successful update clears the flag,
            // so the message shown stays that of the first failure.
            if ( m_InError )
            {
                return;
            }
            m_InError = true;
            ( (ISynchronizeInvoke)View ).SafeInvokeAsync( x => { DisplayError( ex ); } );
        }

        /// <summary>
        /// Replaces the grid pane with the error view and wires its button to RetryCommand.
        /// DoOnListUpdatedSuccesfully puts the grid back.
        /// </summary>
        private void DisplayError( Exception error )
        {
            m_InError = true;
            m_ErrorView.ActivityName = "Stock Removal Exceptions Main Page";
            m_ErrorView.ErrorCode = "780001";
            m_ErrorView.ButtonText = "Retry";
            m_ErrorView.ErrorMessage = error.Message;
            m_ErrorView.RetryCommand = RetryCommand;
            View.SetView1( m_ErrorView );
        }

        private void OnListListUpdatedSuccesfully( object sender, EventArgs args )
        {
            ( (ISynchronizeInvoke)View ).SafeInvokeAsync( DoOnListUpdatedSuccesfully );
        }

        /// <summary>
        /// Runs through SafeInvokeAsync on the view. It restores the grid only after an error and
        /// clears the busy flag set by Initialise, so repeated successful updates change nothing.
        /// </summary>
        private void DoOnListUpdatedSuccesfully( ISynchronizeInvoke obj )
        {
            if ( m_InError )
            {
                View.SetView1( m_ListPresenter.View );
                m_InError = false;
            }
            if ( m_ListPresenter.IsBusy )
            {
                m_ListPresenter.IsBusy = false;
            }
        }

        private void CreateCommands( IDelegateCommandFactory delegateCommandFactory )
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>( RetryCommandHandler );
            OpenStockRemovalCommand = delegateCommandFactory.CreateDelegateCommand<object>( OpenStockRemovalCommandHandler );
            OpenDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>( OpenDeclarationCommandHandler );
            DeleteStockRemovalCommand =
                delegateCommandFactory.CreateDelegateCommand<object>( DeleteStockRemovalCommandHandler );
            ResetRemovalStateCommand = delegateCommandFactory.CreateDelegateCommand<object>( ResetRemovalStateCommandHandler );
        }

        /// <summary>
        /// Unlike the other handlers, this one reads the selection from the command parameter
        /// rather than m_ListPresenter.SelectedRows. It does nothing unless the parameter is an
        /// IList&lt;object&gt; holding exactly one exceptions row, and other item types in that
        /// list are ignored.
        /// </summary>
        private void ResetRemovalStateCommandHandler(object obj)
        {
            var selection = obj as IList<object>;
            if(selection == null)
            {
                return;
            }
            var objs = selection.OfType<StockRemovalExceptionsListViewObject>().ToList();
            if(objs.Count != 1)
            {
                return;
            }
            StockRemovalExceptionsListViewObject stockRemovalExceptionsListViewObject = objs.First();
            // Publishes the removal state id, the stock removal id and both declaration ids,
            // either of which may be null, for a subscriber to act on.
            m_EventAggregator.GetEvent<RequestResetStockRemovalStateEvent>().Publish(
                new RequestRemovalStateChangePayload()
                {
                    RemovalStateId = stockRemovalExceptionsListViewObject.RemovalStateId,
                    StockRemovalId = stockRemovalExceptionsListViewObject.StockRemovalId,
                    AssoicatedCdsDeclarationId = stockRemovalExceptionsListViewObject.CdsDeclarationId,
                    AssociatedDeclarationId = stockRemovalExceptionsListViewObject.DeclarationId
                });
        }

        /// <summary>
        /// Opens the declaration of one selected row. A CDS declaration id takes precedence and is
        /// opened through the event publication service. Only when it is null is DeclarationId
        /// tried, and if that is also null the user gets an alert instead.
        /// </summary>
        private void OpenDeclarationCommandHandler( object obj )
        {
            var selectedObjects = m_ListPresenter.SelectedRows;
            if ( selectedObjects.Count != 1 )
            {
                return;
            }

            var cdsDeclarationId = selectedObjects.First().CdsDeclarationId;
            if (cdsDeclarationId != null)
            {
                OpenCdsDeclaration( cdsDeclarationId.Value );
                return;
            }

            var declarationId = selectedObjects.First().DeclarationId;

            if ( declarationId == null)
            {
                m_MessageBoxService.Alert( Resources.OpenDeclarationOfStockDeclarationCaption, Resources.UnableToOpenDeclarationMainInstructionText, Resources.UnableToOpenDeclarationMessageText );
                return;
            }

            m_EventAggregator.GetEvent<OpenDeclarationEvent>().Publish( declarationId.Value );

        }

        /// <summary>
        /// Uses the URI-based event publication service rather than the event aggregator, and wraps
        /// the id as an ICdsDeclaration identifier.
        /// </summary>
        private void OpenCdsDeclaration( Guid cdsDeclarationId )
        {
            IEntityIdentifier declarationIdentity = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(cdsDeclarationId);
            m_EventPublicationService.PublishEvent("event://cds/openDeclaration", new OpenCdsDeclarationEventPayload{DeclarationIdentifier = declarationIdentity});
        }

        /// <summary>
        /// Open and delete both require exactly one selected row. With zero or several rows the
        /// command does nothing and shows no message.
        /// </summary>
        private void OpenStockRemovalCommandHandler( object obj )
        {
            var selectedObjects = m_ListPresenter.SelectedRows;
            if (selectedObjects.Count != 1)
            {
                return;
            }

            var identity = CreateStockRemovalIdentifier(selectedObjects.First());
            m_EventAggregator.GetEvent<OpenStockRemovalEvent>().Publish(identity);

        }

        /// <summary>
        /// Only asks the manager to refresh. The error view stays until a refresh succeeds and
        /// DoOnListUpdatedSuccesfully swaps the grid back.
        /// </summary>
        private void RetryCommandHandler( object obj )
        {
            m_LiveListListManager.Refresh();
        }

        /// <summary>
        /// Deletes nothing itself. It publishes a delete request for the single selected removal
        /// and shows no confirmation here.
        /// </summary>
        private void DeleteStockRemovalCommandHandler( object obj )
        {
            var selectedObjects = m_ListPresenter.SelectedRows;
            if ( selectedObjects.Count != 1 )
            {
                return;
            }
            var identity = CreateStockRemovalIdentifier( selectedObjects.First() );
            m_EventAggregator.GetEvent<RequestDeleteStockRemovalEvent>().Publish( identity );
        }

        /// <summary>
        /// The identifier is typed as IStockRemoval and built from the row's StockRemovalId. Both
        /// open and delete use it.
        /// </summary>
        private IEntityIdentifier CreateStockRemovalIdentifier(StockRemovalExceptionsListViewObject viewObject)
        {
            return m_DomainEntitiesProvider.MakeEntityIdentifier<IStockRemoval>(viewObject.StockRemovalId);
        }

        /// <summary>
        /// Only the list presenter is told the host closed. The summary presenter and the live-list
        /// manager are not called here.
        /// </summary>
        public void HostClosed()
        {
            m_ListPresenter.HostClosed();
        }
    }
}
