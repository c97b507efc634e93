/*
 * Loads the stock removals linked to a declaration on a background worker and shows them in the
 * view. The grid is a toolbar grid, or an empty-message control when there are none. Two public
 * entry points store either a declaration identifier or a CDS declaration identifier, and that
 * choice decides which service call and which grid layout are used. On success, the completion
 * delegate wraps the returned stock record in a RemovalListViewObject and places the list in the
 * view. On failure it switches the view into its error state, and RetryCommand reruns the load
 * that matches the stored identifier. The context-menu and double-click commands read the single
 * selected grid row and publish open events through the event aggregator.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockItemRecordEditor;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using IEventAggregator = Microsoft.Practices.Composite.Events.IEventAggregator;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.RemovalList
{
    public class RemovalListPresenter : IRemovalListPresenter
    {
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICustomsWarehousingServiceClient m_CustomsWarehousingService;
        /// <summary>
        /// SetupRemovalList builds and fills this grid presenter. The open-command handlers read
        /// its SelectedRows, and HostClosed is passed on to it.
        /// </summary>
        private readonly IToolbarGridPresenter<RemovalViewObject> m_RemovalListPresenter;
        private BindingSource m_RemovalBindingList;
        /// <summary>
        /// Only the declaration entry point sets this. RetryCommandHandler checks whether it is
        /// non-null to choose the declaration load over the CDS load.
        /// </summary>
        private IEntityIdentifier m_DeclarationEntityIdentifier;
        /// <summary>
        /// The logger is created once for the type, since the initializer's declaring type resolves
        /// to RemovalListPresenter.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This holds the last loaded result. It is replaced only when a load returns a non-null
        /// record, so a null result leaves the earlier value in place; on the first load that value
        /// is null.
        /// </summary>
        private RemovalListViewObject m_ViewObject;

        public IRemovalListView View { get; private set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand OpenStockRemovalCommand { get; set; }
        public ICommand OpenStockItemCommand { get; set; }
        public ICommand OpenStockHeaderCommand { get; set; }
        public ICommand DoubleClickCommand { get; set; }
        /// <summary>
        /// Only the CDS entry point sets this. It is checked for null and for an empty Guid before
        /// the CDS service call.
        /// </summary>
        private IEntityIdentifier m_CdsDeclarationEntityIdentifier;

        public RemovalListPresenter(IRemovalListView view, IServiceClientFactory serviceClientFactory, ISequoiaEntityLookupService lookupService, 
                                    IDelegateCommandFactory delegateCommandFactory, IEventAggregator eventAggregator, 
                                    IDomainEntitiesProvider domainEntitiesProvider, IToolbarGridPresenter<RemovalViewObject> removalListPresenter)
        {
            View = view;
            m_LookupService = lookupService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_RemovalListPresenter = removalListPresenter;

            // The commands are created in the constructor, before any load can run, so they
            // already exist when SetupRemovalList attaches them to the grid.
            SetupCommands(delegateCommandFactory);
            m_CustomsWarehousingService = serviceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
        }

        public void SetupToShowRemovalsAssociatedToDeclaration(IEntityIdentifier declarationId)
        {
            m_DeclarationEntityIdentifier = declarationId;
            // Busy is cleared only on the success path. The error path sets IsError instead and
            // returns.
            View.IsBusy = true;
            GetDataAsync();
        }

        public void SetupToShowRemovalsAssociatedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier)
        {
            m_CdsDeclarationEntityIdentifier = cdsDeclarationIdentifier;
            View.IsBusy = true;
            GetCdsDataAsync();
        }


        private void GetCdsDataAsync()
        {
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

            var getCdsDataWorker = backgroundWorkerProvider.GetBackgroundWorker(
                  delegate(object sender, DoWorkEventArgs e)
                  {
                      // A null identifier or one with an empty Guid skips the service call and
                      // gives a null result. That leads to the empty-message control, not to the
                      // error state.
                      if (m_CdsDeclarationEntityIdentifier != null && m_CdsDeclarationEntityIdentifier.Id != Guid.Empty)
                          e.Result = m_CustomsWarehousingService.GetRemovalsAssociatedToCdsDeclaration(m_CdsDeclarationEntityIdentifier);
                      else
                          e.Result = null;
                  },
                  delegate(object sender, RunWorkerCompletedEventArgs e)
                  {
                      // The presenter is attached before the error fields are set, and the method
                      // returns without building any list.
                      if (e.Error != null)
                      {
                          View.SetPresenter(this);
                          View.ActivityName = "fetching Stock Removals";
                          View.ErrorMessage = "Failure retrieving data";
                          View.ErrorCode = "780003";
                          View.IsError = true;
                          Logger.Error(x => x.Message("Failed to retrieve Stock Removals for declaration [{0}]", m_CdsDeclarationEntityIdentifier.Id).Exception(e.Error));
                          View.RetryText = "Retrying fetch stock removals";
                          return;
                      }

                      // The cast assumes the service returns an IStockRecord. A null result keeps
                      // the previous m_ViewObject.
                      if (e.Result != null)
                          m_ViewObject = new RemovalListViewObject((IStockRecord)e.Result, m_DomainEntitiesProvider, m_LookupService, m_EventAggregator);

                      // This places either the CDS grid or the empty message in the view, and only
                      // then is the presenter attached and busy cleared.
                      SetupPresenterForCds();
                      View.SetPresenter(this);
                      View.IsBusy = false;
                  });
            getCdsDataWorker.RunWorkerAsync();
        }

        public void HostClosed()
        {
            // The null guard protects against the grid presenter having been supplied as null.
            if (m_RemovalListPresenter != null)
                m_RemovalListPresenter.HostClosed();
        }

        /// <summary>
        /// Nothing here changes cancel, so this presenter never stops the host from closing.
        /// </summary>
        public void HostClosing(ref Boolean cancel)
        {
        }

        private void SetupPresenterForChief()
        {
            // This path is the non-CDS declaration layout. It shares SetupRemovalList with the CDS
            // path and differs only in the grid builder name.
            SetupRemovalList("grid://stockItemRecordRemovalList");
        }

        private void SetupPresenterForCds()
        {
            SetupRemovalList("grid://stockItemRecordRemovalForCdsList");
        }

        private void SetupRemovalList(String gridBuilderName)
        {
            // The empty message is shown when no result was ever loaded, when Removals is null, or
            // when it has no items. In each of these cases the grid is not built.
            if (m_ViewObject == null || m_ViewObject.Removals == null || m_ViewObject.Removals.Any() == false)
            {
                var emptyMessage = new EmptyRemovalsMessageControl();
                View.SetList(emptyMessage);
                return;
            }

            // The grid is built from its named layout before DataSource is assigned, and the
            // binding source wraps the current Removals.
            m_RemovalBindingList = new BindingSourceFactory().MakeUpdatableBindingSource(m_ViewObject.Removals);
            m_RemovalListPresenter.BuildGrid(gridBuilderName);
            m_RemovalListPresenter.DataSource = m_RemovalBindingList;
            // Each of the three context-menu entries is bound to a command that acts only when
            // exactly one row is selected.
            m_RemovalListPresenter.AddContextMenuOnly(Resources.OpenRemovalCaption, null, 0x0A, OpenStockRemovalCommand, true);
            m_RemovalListPresenter.AddContextMenuOnly(Resources.OpenStockItemCaption, null, 0x14, OpenStockItemCommand, true);
            m_RemovalListPresenter.AddContextMenuOnly(Resources.OpenStockHeaderCaption, null, 0x1E, OpenStockHeaderCommand, true);
            m_RemovalListPresenter.DoubleClickCommand = DoubleClickCommand;
            // The grid presenter's view is passed as a Control, and the view's SetList casts it
            // back to Control before docking it.
            View.SetList((m_RemovalListPresenter.View as Control));
        }

        private void GetDataAsync()
        {
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();

            var getTransactionsDataWorker = backgroundWorkerProvider.GetBackgroundWorker(
                delegate(object sender, DoWorkEventArgs e)
                {
                    // Unlike the CDS path, this call is made without any null or empty check on
                    // the stored identifier.
                    e.Result = m_CustomsWarehousingService.GetRemovalsAssociatedToDeclaration(m_DeclarationEntityIdentifier);
                },
                delegate(object sender, RunWorkerCompletedEventArgs e)
                {
                    if (e.Error != null)
                    {
                        View.SetPresenter(this);
                        View.ActivityName = "fetching Stock Removals";
                        View.ErrorMessage = "Failure retrieving data";
                        View.ErrorCode = "780003";
                        View.IsError = true;
                        Logger.Error(x => x.Message("Failed to retrieve Stock Removals for declaration [{0}]", m_DeclarationEntityIdentifier.Id).Exception(e.Error));
                        View.RetryText = "Retrying fetch stock removals";
                        return;
                    }

                    if (e.Result != null)
                        m_ViewObject = new RemovalListViewObject((IStockRecord)e.Result, m_DomainEntitiesProvider, m_LookupService, m_EventAggregator);

                    SetupPresenterForChief();
                    View.SetPresenter(this);
                    View.IsBusy = false;
                });
            getTransactionsDataWorker.RunWorkerAsync();
        }

        private void SetupCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            OpenStockRemovalCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenStockRemovalCommandHandler);
            OpenStockItemCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenStockItemCommandHandler);
            OpenStockHeaderCommand = delegateCommandFactory.CreateDelegateCommand<object>(OpenStockHeaderCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            DoubleClickCommand = delegateCommandFactory.CreateDelegateCommand<object>(DoubleClickCommandHandler);
        }

        private void DoubleClickCommandHandler(object obj)
        {
            // A double-click behaves the same as the Open Removal menu entry.
            OpenStockRemovalCommandHandler(obj);
        }

        private void OpenStockRemovalCommandHandler(object obj)
        {
            var selectedRows = m_RemovalListPresenter.SelectedRows;
            // Zero or several selected rows make this a silent no-op. The same guard is used in
            // each open handler.
            if (selectedRows.Count != 1) return;

            var stockRemovalIdentifier = CreateStockRemovalIdentifier(selectedRows.First());
            m_EventAggregator.GetEvent<OpenStockRemovalEvent>().Publish(stockRemovalIdentifier);
        }

        private void OpenStockItemCommandHandler(object obj)
        {
            var selectedRows = m_RemovalListPresenter.SelectedRows;
            if (selectedRows.Count != 1) return;

            int itemNumber = ((IStockRemoval)selectedRows.First().WrappedEntity).StockItem.ItemNumber;
            // The pad width is always the digit count plus 8, so eight zeros are added in front.
            // For example, 42 gives length 2, then format D10, then "L0000000042".
            var itemNumverAsString = "L" + itemNumber.ToString("D" + (itemNumber.ToString("D").Length + 8));
            m_EventAggregator.GetEvent<OpenStockItemEvent>().Publish(itemNumverAsString);
        }

        private void OpenStockHeaderCommandHandler(object obj)
        {
            var selectedRows = m_RemovalListPresenter.SelectedRows;
            if (selectedRows.Count != 1) return;

            // The stock item's parent is cast to IStockRecord, and its StockNumber is published
            // instead of an identifier.
            var stockRecord = (IStockRecord) ((IStockRemoval)selectedRows.First().WrappedEntity).StockItem.Parent;
            m_EventAggregator.GetEvent<OpenStockHeaderEvent>().Publish(stockRecord.StockNumber);
        }

        private void RetryCommandHandler(object obj)
        {
            View.IsBusy = true;
            // If both entry points have been used, the declaration load wins, because only a null
            // declaration identifier sends retry to the CDS load.
            if (m_DeclarationEntityIdentifier != null)
            {
                GetDataAsync();
            }
            else
            {
                GetCdsDataAsync();
            }
        }

        private IEntityIdentifier CreateStockRemovalIdentifier(RemovalViewObject viewObject)
        {
            // A stock removal entity is created from the row's EntityId alone. The provider then
            // turns that entity into the identifier that is published.
            var stockRemoval = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRemoval>(viewObject.EntityId);
            var entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(stockRemoval);
            return entityIdentifier;
        }
    }
}
