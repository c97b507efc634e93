/*
 * Shows and edits the stock items of one stock record in a toolbar grid, and routes grid lookups
 * and item actions to the right services. The constructor stores the services, resolves two named
 * lookup controllers and builds the commands, but the record itself is only supplied later by
 * SetupPresenter. SetupPresenter wraps the record's item list in a binding source, builds the
 * grid, wires menus, keys and the read-only rule, places the grid in the view and subscribes to
 * events. The add, remove and open commands act on the record or the grid's single selected row,
 * then refresh the grid with ResetBindings. HostClosed undoes the subscriptions made in
 * SetupPresenter and closes the grid presenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
using CYRETIX.Sequoia.Client.CustomsWarehousing.LookupController;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Constants;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.LookupManager;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRemoval;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using IC = CYRETIX.Sequoia.Client.CustomsWarehousing.Properties.Resources;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    /// <summary>
    /// Every member that reads the record needs SetupPresenter to have run first, because
    /// m_StockRecordViewObject stays null until then.
    /// </summary>
    public class StockDetailsPresenter : IStockDetailsPresenter
    {
        #region Private Fields

        private readonly IStockDetailsView m_View;
        /// <summary>
        /// Not readonly because HostClosed sets it to null, which is why OnStockRecordItemUpdated
        /// checks it before use.
        /// </summary>
        private IToolbarGridPresenter<StockRecordItemViewObject> m_ListPresenter;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        /// <summary>
        /// The owner and warehouse-site controllers are two instances of the same interface, told
        /// apart only by the names used to resolve them in the constructor.
        /// </summary>
        private readonly IStockRecordItemLookupController m_StockOwnerLookupController;
        private readonly IStockRecordItemLookupController m_WarehouseSiteLookupController;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly IStockItemRowLookupManager m_GridLookupManager;

        /// <summary>
        /// Assigned in SetupPresenter; CanExecuteMethod and every command handler dereference it.
        /// </summary>
        private StockRecordViewObject m_StockRecordViewObject;

        /// <summary>
        /// Kept so HostClosed can unsubscribe the handler that BindToEvents registered.
        /// </summary>
        private SubscriptionToken m_LookupSequoiaEventToken;
        /// <summary>
        /// Wraps the record's StockItems; after the list or its items change, ResetBindings(false)
        /// makes the grid re-read the values without treating the columns as changed.
        /// </summary>
        private BindingSource m_StockItemsBindingList;
        #endregion

        public ICommand AddCommand { get; private set; }
        public ICommand OpenStockItemCommand { get; set; }
 
        public IStockDetailsView View
        {
            get { return m_View; }
        }
        public ICommand RemoveStockCommand { get; private set; }

        public StockDetailsPresenter(
            IStockDetailsView stockDetailsView,
            IToolbarGridPresenter<StockRecordItemViewObject> listPresenter,
            IDelegateCommandFactory delegateCommandFactory,
            IEventAggregator eventAggregator,
            IUnityContainer unityContainer,
            IMessageBoxService messageBoxService,
            IModalDialogService modalDialogService,
            IStockItemRowLookupManager gridLookupManager
            )
        {
            m_DelegateCommandFactory = delegateCommandFactory;
            m_StockOwnerLookupController = unityContainer.Resolve<IStockRecordItemLookupController>("lookupController://stockItemOwner");
            m_WarehouseSiteLookupController = unityContainer.Resolve<IStockRecordItemLookupController>("lookupController://stockItemWarehouseSite");
            m_EventAggregator = eventAggregator;
            m_UnityContainer = unityContainer;
            m_MessageBoxService = messageBoxService;
            m_ModalDialogService = modalDialogService;
            m_GridLookupManager = gridLookupManager;

            m_View = stockDetailsView;
            // Gives the view a back-reference before the grid exists; the grid control is handed
            // over later, in SetupPresenter.
            m_View.Presenter = this;

            m_ListPresenter = listPresenter;

            CreateCommands();            
        }


        #region Private Methods

        private void CreateCommands()
        {
            // Add is enabled only while the record's stock details are not complete; Open gets no
            // can-execute predicate.
            AddCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(AddCommandHandler, this.CanExecuteMethod);
            RemoveStockCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RemoveStockCommandHandler, ActionCommandNames.RemoveStockRecord);
            OpenStockItemCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(OpenStockItemCommandHandler);
        }

        private bool CanExecuteMethod(object dataObject)
        {
            // Throws if called before SetupPresenter, since the record is still null then.
            return !m_StockRecordViewObject.StockDetailsComplete;
        }

        private void BindToEvents()
        {
            // Both controllers share one handler, so an update from either lookup revalidates the
            // whole grid.
            m_StockOwnerLookupController.StockRecordItemUpdated += OnStockRecordItemUpdated;
            m_WarehouseSiteLookupController.StockRecordItemUpdated += OnStockRecordItemUpdated;

            m_LookupSequoiaEventToken = m_EventAggregator.GetEvent<LookupUnboundEntityEvent>()
                                                            .Subscribe(OnLookupSequoiaEntityEvent);
        }

        private void OnLookupSequoiaEntityEvent(ILookupUnboundEntityEventArgs eventArgs)
        {
            // The handler receives every LookupUnboundEntityEvent published through the
            // aggregator, so events whose parent is a different record are dropped here.
            if (eventArgs.EntityIdentifier.ParentId != m_StockRecordViewObject.WrappedEntity.Id)
            {
                return;
            }


            if (eventArgs.LookupIdentifier.Equals("OwnerShortCode", System.StringComparison.CurrentCulture))
            {
                // FirstOrDefault passes null to the controller when no item in the record has the
                // event's entity id.
                m_StockOwnerLookupController.PerformLookup(eventArgs.LookupData,
                                                           m_StockRecordViewObject.StockItems.FirstOrDefault(
                                                               x =>
                                                               x.EntityId.Equals(eventArgs.EntityIdentifier.EntityId)),
                                                               m_StockRecordViewObject);
            }


            // This is a separate if, not an else-if, but a single identifier can only equal one of
            // the two strings.
            if (eventArgs.LookupIdentifier.Equals("WarehouseSiteShortCode", System.StringComparison.CurrentCulture))
            {
                // A warehouse site can only be looked up once the record has a warehouse
                // authorisation. Without one the user is alerted, the typed site code on the
                // matching item is cleared, and no lookup runs.
                if (string.IsNullOrEmpty(m_StockRecordViewObject.WarehouseAuthorisation))
                {
                    m_MessageBoxService.Alert(
                        IC.WarehouseSiteLookupTitle,
                        IC.WarehouseAuthorisationRequiredMessage,
                        IC.WarehouseAuthorisationRequiredExplanation);
                    StockRecordItemViewObject siteViewObject = m_StockRecordViewObject.StockItems.FirstOrDefault(
                        x =>
                        x.EntityId.Equals(eventArgs.EntityIdentifier.EntityId));
                    if (siteViewObject != null)
                    {
                        siteViewObject.WarehouseSiteShortCode = null;
                    }

                    return;
                }
                    
                m_WarehouseSiteLookupController.PerformLookup(eventArgs.LookupData,
                                                           m_StockRecordViewObject.StockItems.FirstOrDefault(
                                                               x =>
                                                               x.EntityId.Equals(eventArgs.EntityIdentifier.EntityId)),
                                                               m_StockRecordViewObject);
            }
        }

        private void AddCommandHandler(object obj)
        {
            // The handler checks the flag again and explains with an alert, so a call that
            // bypasses the can-execute state still adds nothing.
            if (m_StockRecordViewObject.StockDetailsComplete == true)
            {
                m_MessageBoxService.Alert(IC.AddStockCaption, IC.AddStockText, IC.AddStockInstruction);
                return;
            }

            m_StockRecordViewObject.AddStockItem();
            // The item is added to the underlying list, so the binding source has to be reset
            // before the grid shows the new row.
            m_StockItemsBindingList.ResetBindings(false);
        }

        private void RemoveStockCommandHandler(object obj)
        {
            List<StockRecordItemViewObject> itemsInGrid = m_ListPresenter.SelectedRows;
            // Nothing happens when no row or several rows are selected.
            if (itemsInGrid.Count != 1)
            {
                return;
            }
            StockRecordItemViewObject stockItemToRemove = itemsInGrid[0];
            if (stockItemToRemove.WrappedEntity.Id == Guid.Empty)
            {
                // can't remove stock that hasn't been created yet
                m_MessageBoxService.Alert(IC.RemoveStockErrorCaption, IC.RemoveStockErrorText, IC.RemoveStockErrorInstruction);
                return;
            }

            // Removal needs some stock left, so zero or negative remaining quantities stop here
            // with a warning.
            if (stockItemToRemove.QuantityRemaining <= 0)
            {
                m_MessageBoxService.Alert(
                    IC.RemoveStockMenuCaption,
                    IC.StockDetailsPresenterUnableToRemoveStock,
                    IC.StockDetailsPresenterQuantityRemainingMustBeGreaterThanZero,
                    DialogIcon.Warning);
                return;
            }

            // A fresh dialog presenter is resolved for each removal and prepared with the row's
            // lot number before it is shown.
            IRemoveFromSingleStockItemPresenter dialogPresenter = m_UnityContainer.Resolve<IRemoveFromSingleStockItemPresenter>();
            dialogPresenter.CreateEntity(stockItemToRemove.StockLotNumber);

            object result;
            MessageDialogResult dlgresult = m_ModalDialogService.ShowDialog(dialogPresenter, out result);
            // Any result other than Cancel is treated as confirmation, and the returned object is
            // cast to IStockRemoval, which throws if it is some other type.
            if (dlgresult == MessageDialogResult.Cancel)
            {
                return;
            }

            IStockRemoval removal = (IStockRemoval) result;
            // The dirty flag is saved here and put back after the three assignments below, so
            // copying the removal's results onto the row leaves the record's dirty state as it was
            // before.
            bool wasDirty = m_StockRecordViewObject.IsDirty;

            // For example, a remaining quantity of 10 with a removal of 3 leaves 7; the time and
            // value are copied from the removal's own stock item, not calculated here.
            stockItemToRemove.QuantityRemaining -= removal.Quantity;
            stockItemToRemove.TimeFinalised = removal.StockItem.TimeFinalised;
            stockItemToRemove.ValueRemaining = removal.StockItem.ValueRemaining;

            m_StockRecordViewObject.IsDirty = wasDirty;
            m_StockItemsBindingList.ResetBindings(false);
        }

        private void OpenStockItemCommandHandler(object obj)
        {
            // The same single-selection and saved-row rules as removal apply before the lot number
            // is published for another part of the application to open.
            List<StockRecordItemViewObject> itemsInGrid = m_ListPresenter.SelectedRows;
            if (itemsInGrid.Count != 1)
            {
                return;
            }

            if (itemsInGrid[0].WrappedEntity.Id == Guid.Empty)
            {
                // can't open stock that hasn't been created yet
                m_MessageBoxService.Alert(IC.OpenStockItemCaption, IC.OpenStockItemErrorText, IC.OpenStockItemErrorInstruction);
                return;
            }
            m_EventAggregator.GetEvent<OpenStockItemEvent>().Publish(itemsInGrid.First().StockLotNumber);
        }

        #endregion

        /// <summary>
        /// Call this once per presenter, before any command runs; each call runs BindToEvents again
        /// and adds another set of handlers.
        /// </summary>
        public void SetupPresenter(StockRecordViewObject stockRecord)
        {
            m_StockRecordViewObject = stockRecord;

            
            // The cast requires the record's StockItems to implement IBindingList and throws
            // otherwise.
            m_StockItemsBindingList = new BindingSourceFactory().MakeUpdatableBindingSource((System.ComponentModel.IBindingList)m_StockRecordViewObject.StockItems);

            m_ListPresenter.BuildGrid("grid://stockItemsList");
            m_ListPresenter.DataSource = m_StockItemsBindingList;

            m_ListPresenter.AddStaticToolbarItem(IC.StockItemsCaption);

            m_ListPresenter.AddContextMenuItem(IC.AddCaption, IC.add, 0, AddCommand);
            m_ListPresenter.AddContextMenuItem(IC.RemoveStockMenuCaption, IC.lorry_go, 20, RemoveStockCommand);
            m_ListPresenter.AddContextMenuItem(IC.OpenStockItemCaption, IC.Box, 30, OpenStockItemCommand);

            // The down arrow uses the same command as the Add menu item, so it is bound by the
            // same completion check.
            m_ListPresenter.DownArrowCommand = AddCommand;

            // The question-mark key runs the lookup manager's command, and the manager works on
            // the same binding source as the grid.
            m_ListPresenter.HandleQuestionMarkPressedCommand = m_GridLookupManager.StockItemRecordLookupCommand;

            m_GridLookupManager.SetupManager(m_StockItemsBindingList);

            m_ListPresenter.MakeReadOnlyRow = CheckRowIsReadOnly;

            m_View.SetControl(m_ListPresenter.View as Control);


            BindToEvents();

            // Re-queries Add's can-execute now that a record exists to evaluate.
            RaiseCanExecuteChangedEvent();
        }

        private void RaiseCanExecuteChangedEvent()
        {
            ((DelegateCommand<object>)AddCommand).RaiseCanExecuteChanged();
        }

        private bool CheckRowIsReadOnly(object rowDataSource)
        {
            // A row whose data is not a stock item is left editable.
            StockRecordItemViewObject stockRecordItemViewObject = rowDataSource as StockRecordItemViewObject;
            if (stockRecordItemViewObject == null)
            {
                return false;
            }

            if (stockRecordItemViewObject.WrappedEntity.Id == Guid.Empty)
            {
                // lot numbers can change until committed to the database
                return false;
            }
            
            // Items that already have a database id are read-only.
            return true;
        }

        public void RebuildItems()
        {
            // The record rebuilds its own item list; the reset then shows the result through the
            // existing binding source.
            m_StockRecordViewObject.RebuildItems();
            m_StockItemsBindingList.ResetBindings(false);
        }

        public void UpdateStockDetails(IList<StockRecordItemViewObject> recordItems)
        {
            // Only refreshes the grid from the item list it is already bound to.
            m_StockItemsBindingList.ResetBindings(false);
        }

        private void OnStockRecordItemUpdated(object sender, System.EventArgs args)
        {
            // Guards against calls after HostClosed has cleared the grid presenter.
            if (m_ListPresenter != null)
            {
                m_ListPresenter.Validate();
            }
        }


        public void HostClosed()
        {
            // Reverses everything BindToEvents registered. The grid presenter is closed and
            // dropped last, after which the command handlers can no longer reach a grid.
            m_EventAggregator.GetEvent<LookupUnboundEntityEvent>().Unsubscribe(m_LookupSequoiaEventToken);
            m_StockOwnerLookupController.StockRecordItemUpdated -= OnStockRecordItemUpdated;
            m_WarehouseSiteLookupController.StockRecordItemUpdated -= OnStockRecordItemUpdated;
            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
                m_ListPresenter = null;
            }
            
        }
    }
}
