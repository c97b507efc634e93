/*
 * Shows the items of a declaration header in a grid hosted inside a DeclarationItemListControl,
 * with a position-of-count text. SetupPresenter keeps the caller's BindingSource rather than
 * building one, so the grid, the counter and the caller share one current position; it subscribes
 * to CurrentChanged to refresh the counter. The add and remove commands act on the header given
 * through SetHeaderRecord and return without action while it is unset. After a removal the
 * remaining items are renumbered from 1. Dispose unsubscribes from and disposes that shared
 * BindingSource.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Common.EntityModel;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ncts.DeclarationEditor.ListPresenter {
    public  class ItemsListPresenter : INctsListPresenter, IDisposable, IItemListPresenter {
        #region Fields...

        /// <summary>
        /// Set by the first Dispose(bool) call so repeated or finalizer calls do nothing.
        /// </summary>
        bool m_Disposed;
        /// <summary>
        /// Set only through SetHeaderRecord, separately from SetupPresenter; both commands check it
        /// with IsBusinessObjectNull before use.
        /// </summary>
        NctsDeclarationHeader m_HeaderRecord;

        #endregion

        #region Constructor

        /// <summary>
        /// Base constructor for the item presenter, accepting the container and instatiating the view...
        /// </summary>
        /// <param name="container"></param>
        /// <param name="messageBoxService"></param>
        public  ItemsListPresenter(IUnityContainer container, IMessageBoxService messageBoxService) {
            Container = container;
            MessageBoxService = messageBoxService;
        }

        #endregion

        #region Destructor
        /// <summary>
        /// Destructor of the presenter so its explicitly remove from memory
        /// </summary>
        ~ItemsListPresenter() {
            Dispose(false);
        }
        #endregion

        #region Properties...

        /// <summary>
        /// Property which returns the persistence controller
        /// </summary>
        protected IPersistenceController PersistenceController { get; private set; }


        protected BindingSource BindingSource {
            get; private set;
        }

        /// <summary>
        /// Gets the unity container...
        /// </summary>
        protected IUnityContainer Container {
            get; private set;
        }

        /// <summary>
        /// Property which returns a link to the <see cref="IMessageBoxService"/>
        /// </summary>
        protected IMessageBoxService MessageBoxService {
            get; set;
        }

         #region Membership of INctsListPresenter

        public Control View {
            get {
                // Null before SetupPresenter runs, or if the host control is not a Control.
                return HostControl as Control;
            }
        }

        protected IDeclarationItemListControl HostControl {
            get; private set;
        }

        public IToolbarGridPresenter<NctsDeclarationItem> ListPresenter {
            get; private set;
        }

        public ICommand AddCommand {
            get;
            private set;
        }

        public ICommand RemoveCommand {
            get;
            private set;
        }
        #endregion

        #endregion


        #region public Methods...

        /// <summary>
        /// itemToJumpTo is one-based, so 3 sets Position 2; zero or negative values leave the
        /// position unchanged, and the counter is refreshed in every case.
        /// </summary>
        public void JumpToItem(int itemToJumpTo) {
            if(itemToJumpTo > 0 && BindingSource.Count >= (itemToJumpTo - 1))
                BindingSource.Position = (itemToJumpTo - 1);
            UpdateViewItemCounts();
        }

        /// <summary>
        /// Shows a one-based position, so Position 0 of 5 items gives 1 and 5; an empty list shows
        /// 0 and 0.
        /// </summary>
        void UpdateViewItemCounts() {
            if(BindingSource.Count == 0) HostControl.UpdateItemCountText(0, 0);
            else HostControl.UpdateItemCountText(BindingSource.Position + 1, BindingSource.Count);
        }

        public void SetHeaderRecord(NctsDeclarationHeader headerRecord) {
            m_HeaderRecord = headerRecord;
        }

        /// <summary>
        /// Setup the presenter, defining the binding source of the list...
        /// </summary>
        /// <param name="bindingSource"></param>
        /// <param name="persistenceController"></param>
        /// <returns></returns>
        public INctsListPresenter SetupPresenter(BindingSource bindingSource, IPersistenceController persistenceController) {
            // Create the items view user control
            HostControl = new DeclarationItemListControl();

            // The toolbar grid presenter...
            ListPresenter = Container.Resolve<IToolbarGridPresenter<NctsDeclarationItem>>();

            // Build the grid...
            var gridBuilder = Container.Resolve<IGridBuilder>(GridBuilderNames.NctsDeclarationItemsGridBuilderName);

            ListPresenter.BuildGrid(gridBuilder);

            // Setup the binding source for the presenter...
            BindingSource = bindingSource;
            // The caller's BindingSource is used directly, so moving the grid's row moves the
            // caller's current item too.
            ListPresenter.DataSource = BindingSource;
            
            // Setup some listings..
            IDelegateCommandFactory delegateFactory = Container.Resolve<IDelegateCommandFactory>();

            // The handlers use BindingSource and Container, so these commands only work after this
            // setup.
            AddCommand = delegateFactory.CreateDelegateCommand<object>(AddNewRecord);
            RemoveCommand = delegateFactory.CreateDelegateCommand<object>(RemoveRecord);

            // Add the new links to the view dynamically...
            ListPresenter.AddContextMenuItem(Properties.Resources.ItemsListPresenterNewButtonCaption, 
                                             Resources.addImage,
                                             100,
                                             AddCommand, true);

            // Both menu items pass true as their last argument to AddContextMenuItem.
            ListPresenter.AddContextMenuItem(Properties.Resources.ItemsListPresenterDeleteButtonCaption, 
                                             Resources.deleteImage, 
                                             200,
                                             RemoveCommand, true);

            // Set the default button..
            ListPresenter.DownArrowCommand = AddCommand;

            // Signal the host view...
            HostControl.SetPresenter(this);
            
            // Host the view in the HostControl...
            HostControl.HostControl(ListPresenter.View as Control);

            // Removing before adding keeps a single subscription if setup runs again on the same
            // binding source.
            BindingSource.CurrentChanged -= OnCurrentItemChanged;
            BindingSource.CurrentChanged += OnCurrentItemChanged;

            // Shows the counter for the starting position before any CurrentChanged event fires.
            UpdateViewItemCounts();

            return this;
        }


        void OnCurrentItemChanged(object sender, EventArgs e) {
            UpdateViewItemCounts();
        }

        /// <summary>
        /// Returns silently when no header is set; the validation service shows any CanAddItem
        /// issues and returns false to stop. Only the header's AddItem is called; nothing is added
        /// to BindingSource here.
        /// </summary>
        void AddNewRecord(object obj) {
            NctsDeclarationHeader headerRecord = m_HeaderRecord;

            if(BusinessObjectFunctions.IsBusinessObjectNull(headerRecord)) return;

            IValidationDialogService validationService = Container.Resolve<IValidationDialogService>();

            if(!validationService.CheckAndNotify(headerRecord.CanAddItem(), 
                                                 Properties.Resources.ListPresenterAddNewRecordValidationCaption)) return;

            headerRecord.AddItem();
        }

        /// <summary>
        /// Each guard returns early in turn: no current item, current item not a declaration item,
        /// no header, failed CanRemoveItem validation, then a cancelled delete prompt.
        /// </summary>
        void RemoveRecord(object obj) {
            if (BindingSource.Current == null) return;
            NctsDeclarationItem itemToRemove = BindingSource.Current as NctsDeclarationItem;

            if(BusinessObjectFunctions.IsBusinessObjectNull(itemToRemove)) return;

            NctsDeclarationHeader headerRecord = m_HeaderRecord;

            if(BusinessObjectFunctions.IsBusinessObjectNull(headerRecord)) return;

            IValidationDialogService validationService = Container.Resolve<IValidationDialogService>();

            if(!validationService.CheckAndNotify(headerRecord.CanRemoveItem(itemToRemove), 
                                                 Properties.Resources.ListPresenterRemoveRecordValidationCaption)) return;

            if(MessageBoxService.PromptDelete(Properties.Resources.DeleteItemMessage) == PromptDeleteResult.Cancelled) return;

            headerRecord.RemoveItem(itemToRemove);

            // Renumbering runs only after a confirmed removal, so the remaining items keep a
            // gapless sequence.
            ResetItemNumbersAfterItemDeletion(headerRecord);
        }

        /// <summary>
        /// Numbers items from 1 in the header's enumeration order; removing the second of three
        /// leaves numbers 1 and 2. An empty list is left unchanged.
        /// </summary>
        static void ResetItemNumbersAfterItemDeletion(NctsDeclarationHeader header) {
            var count = 0;
            foreach (var item in header.NctsDeclarationItems) {
                count++;
                item.ItemNumber = count;
            }
        }
        #endregion


        #region Implement membership of INctsListPresenter...
        #region ListPresenter
        #region Host Management

        /// <summary>
        /// Called when the presenter is being hosted and its ready to close
        /// </summary>
        public void HostClosed() {
            // Closing the host ends this presenter's life.
            Dispose();
        }

        #endregion
        #endregion

        #endregion


        #region Membership of IDisposable...
     
        /// <summary>
        /// New dispose pattern, calls the overload method with param set to true
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Overload which implement the full dispose pattern...
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            // Check if presenter is disposed or not..
            if(!m_Disposed) {
                if(disposing) {
                    // Check if not already disposed...
                    if(ListPresenter != null) {
                        ListPresenter.HostClosed();
                        ListPresenter = null;
                    }

                    if (BindingSource != null) {
                        // The handler is detached before the shared BindingSource is disposed, so
                        // OnCurrentItemChanged no longer runs for it.
                        BindingSource.CurrentChanged -= OnCurrentItemChanged;
                        BindingSource.Dispose();
                        BindingSource = null;
                    }

                    PersistenceController = null;
                }

                m_Disposed = true;
            }
        }

        #endregion
    }
}
