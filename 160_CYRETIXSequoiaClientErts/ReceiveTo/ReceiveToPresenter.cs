/*
 * Runs a modal dialog that receives goods for one ErtsInventory record into warehouse locations.
 * The constructor creates a persistence controller, the row commands and two message
 * subscriptions, then attaches itself to the view; CreateNewReceipt must be called next to load
 * the inventory, create an ErtsReceipt in the same controller, build the receipt grid and bind the
 * view. Receiving validates the receipt, applies it, saves and sends a message before accepting
 * the dialog. Status messages about the same inventory re-fetch it from the data source.
 * HostClosing may prompt to save, and HostClosed unsubscribes and disposes the controller or
 * rejects its changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows.Forms;

using CYRETIX.Common;

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Erts.Constants;
using CYRETIX.Sequoia.Client.Erts.GridBuilders;
using CYRETIX.Sequoia.Client.Erts.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;

using FensaFen.Common.EntityModel;
using FensaFen.Persistence;

using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.ReceiveTo
{
    public class ReceiveToPresenter : IReceiveToPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// Button ids for the custom dialog in CheckForMismatchPieces; the dialog's result is
        /// compared with YesButton to decide whether to go on.
        /// </summary>
        private const int YesButton = 200;
        private const int NoButton = 201;

        private ErtsInventory m_ErtsInventory;
        private ErtsReceipt m_ErtsReceipt;

        private Infrastructure.DevForce.GridBuilder.IGridPresenter<ErtsInventoryReceipt> m_ListPresenter;
        private BindingSource m_BindingSource;
        private IPersistenceController m_PersistenceController;

        /// <summary>
        /// Set only by the PersistenceController setter. It decides whether ImportEntity re-fetches
        /// the inventory and whether HostClosed disposes the controller or only rejects its
        /// changes.
        /// </summary>
        private bool m_CustomPersistenceControllerUsed;
        private readonly Server.Client.ClientSubscriptionService.ISubscriptionService m_SubscriptionService;
        private Server.Client.ClientSubscriptionService.SubscriptionServiceToken m_StatusChangedSubscriptionToken;
        private Server.Client.ClientSubscriptionService.SubscriptionServiceToken m_CimFsnReceivedSubscriptionToken;

        #region Public Properties

        public IReceiveToView View { get; private set; }

        object Client.Interface.Services.IModalDialogPresenter.View
        {
            get { return View; }
        }

        public IRegionManager RegionManager { get; set; }

        public ICommand AcceptCommand { get; set; }
        public ICommand CancelCommand { get; set; }
        public ICommand ReceiveCommand { get; set; }
        public ICommand CancelReceiveCommand { get; set; }
        public ICommand NewLocationCommand { get; set; }
        public ICommand DeleteLocationCommand { get; set; }

        protected IUnityContainer Container { get; set; }

        public IPersistenceController PersistenceController
        {
            get { return m_PersistenceController; }
            // The setter disposes the previous controller, including the one built in the
            // constructor, and marks the controller as custom. CreateNewReceipt fetches and
            // creates its entities through whichever controller is current at the time of that
            // call.
            set
            {
                if (m_PersistenceController != null)
                {
                    m_PersistenceController.Dispose();
                }
                m_PersistenceController = value;
                m_CustomPersistenceControllerUsed = true;
            }
        }

        protected IValidationDialogService ValidationDialogService { get; set; }

        protected ISendMessageService SendMessageService { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        #endregion

        /// <summary>
        /// Cleared by the Receive and CancelReceive paths so that HostClosing closes without asking
        /// to save.
        /// </summary>
        private bool m_PromptOnClose = true;


        #region Construction and Initialisation

        public ReceiveToPresenter(IUnityContainer container, IRegionManager regionManager, IReceiveToView view,
                                  IPersistenceControllerService persistenceControllerService, IValidationDialogService validationDialogService,
                                  ISendMessageService sendMessageService, IMessageBoxService messageBoxService, Server.Client.ClientSubscriptionService.ISubscriptionService subscriptionService)
        {
            m_SubscriptionService = subscriptionService;
            m_PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            RegionManager = regionManager;
            ValidationDialogService = validationDialogService;
            SendMessageService = sendMessageService;
            MessageBoxService = messageBoxService;
            
            CreateCommands();
            SubscribeToEvents();
            View = view;
            // m_ErtsInventory and m_ErtsReceipt stay null until CreateNewReceipt runs, and the
            // command handlers and FetchUpdatedEntity rely on both.
            View.Presenter = this;
        }

        public void CreateNewReceipt(ErtsInventory ertsInventory)
        {
            // The inventory is imported first because the receipt is built from it. The grid needs
            // both the receipt, as its data source, and the inventory's Badge. SetupView then
            // binds the receipt and shows the consignment details.
            m_ErtsInventory = ImportEntity(ertsInventory);
            
            m_ErtsReceipt = MakeNewReceiptRecord(m_ErtsInventory);

            DisplayInventoryReceiptList();

            SetupView();
        }

        private void CreateCommands()
        {
            // If the factory does not resolve, all four commands stay null. AcceptCommand and
            // CancelCommand are never created here; they must be assigned from outside.
            IDelegateCommandFactory delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();

            // can only continue if the command factory is resolved
            if (delegateCommandFactory == null)
            {
                return;
            }

            // ReceiveCommand's action URI is also used in HostClosing to authorise saving.
            // Deleting a row needs the amend URI instead.
            ReceiveCommand = delegateCommandFactory.CreateDelegateCommand<object>(ReceiveCommandHandler, "action://erts/goodsIn/receiveGoods");
            CancelReceiveCommand = delegateCommandFactory.CreateDelegateCommand<object>(CancelReceiveCommandHandler);
            NewLocationCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewLocationCommandHandler, "action://erts/goodsIn/receiveGoods");
            DeleteLocationCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteLocationCommandHandler, "action://erts/goodsIn/amendReceivedGoods");
        }

        private void SubscribeToEvents()
        {
            // The tokens are kept in fields so HostClosed can unsubscribe the same subscriptions.
            m_StatusChangedSubscriptionToken = new Server.Client.ClientSubscriptionService.SubscriptionServiceToken(SubscriptionMessageNames.ErtsStatusChangeName);
            m_CimFsnReceivedSubscriptionToken = new Server.Client.ClientSubscriptionService.SubscriptionServiceToken(SubscriptionMessageNames.CimfsnEventName);
            
            m_SubscriptionService.Subscribe(m_StatusChangedSubscriptionToken, StatusChangedEventHandler);
            m_SubscriptionService.Subscribe(m_CimFsnReceivedSubscriptionToken, CimfsnReceivedStatusChangedEventHandler);
        }

        private void StatusChangedEventHandler(object sender, Server.Client.PublicationService.MessageReceivedEventArgs e)
        {
            // The message content is a binary-serialised string holding XML, so it is unwrapped
            // twice. Only the inventory id is used.
            FreightStatusNotificationEvent freightStatusNotification = Utilities.DeserializeFromXml<FreightStatusNotificationEvent>(Utilities.BinaryDeserializeObject<string>(e.Content as byte[]));

            FetchUpdatedEntity(freightStatusNotification.QuanebexInventoryId);
        }

        private void CimfsnReceivedStatusChangedEventHandler(object sender, Server.Client.PublicationService.MessageReceivedEventArgs e)
        {
            // This message carries a binary-serialised BusinessObjectSummary directly, with no XML
            // layer.
            BusinessObjectSummary businessObjectSummary = Utilities.BinaryDeserializeObject<BusinessObjectSummary>(e.Content as byte[]);

            FetchUpdatedEntity(businessObjectSummary.Id);
        }

        private void FetchUpdatedEntity(Guid updatedEntityId)
        {
            // Messages about any other inventory record are ignored.
            if (m_ErtsInventory.ErtsInventoryID != updatedEntityId)
            {
                return;
            }

            // The current record is re-queried from the data source by its key.
            var primaryKeyList = new PrimaryKeyList(new PrimaryKey(typeof(ErtsInventory), m_ErtsInventory.ErtsInventoryID));
            FetchTheEntity(primaryKeyList);
        }
        #endregion

        #region Command Handlers

        private void NewLocationCommandHandler(object obj)
        {
            // Adds a row to the receipt's ErtsInventoryReceipts list, which the grid shows through
            // the BindingSource set in SetReceiptListDataSourceAndCommands.
            m_ErtsReceipt.AddInventoryReceipt(m_ErtsInventory);
        }

        private void DeleteLocationCommandHandler(object obj)
        {
            // Selected rows are not removed. Their pieces are set to zero and their location to
            // the null entity, so they add nothing to the total in CheckForMismatchPieces.
            foreach (var ertsReceiptRow in m_ListPresenter.SelectedRows)
            {
                ertsReceiptRow.PiecesReceived = 0;
                ertsReceiptRow.ErtsWarehouseLocation = PersistenceController.GetNullEntity<ErtsWarehouseLocation>();
            }
        }

        private void CancelReceiveCommandHandler(object obj)
        {
            // Closes without the save prompt and without saving. HostClosed then discards the
            // unsaved changes by disposing the controller or rejecting its changes.
            m_PromptOnClose = false;
            CancelCommand.Execute(obj);
        }

        private void ReceiveCommandHandler(object obj)
        {
            // On failure the dialog stays open and m_PromptOnClose stays set.
            if (ValidateAndSave() == false)
            {
                return;
            }

            m_PromptOnClose = false;
            AcceptCommand.Execute(EventArgs.Empty);
        }

        private bool ValidateAndSave()
        {
            View.Validate();
            
            // If the receipt is not valid, nothing is applied or saved.
            if (IsReceiptValid() == false)
            {
                return false; 
            }

            // The steps run in a fixed order: apply the goods, then save, then send. If the send
            // returns false, the dialog stays open even though the save has already gone through.
            m_ErtsReceipt.ReceiveGoods();
            if (PersistenceController.SaveChanges() == false)
            {
                return false;
            }
            
            return SendMessageService.Send(m_ErtsReceipt, "process://send.ertsreceipt.ccsuk");
        }

        #endregion

        private void DisplayInventoryReceiptList()
        {
            // The grid presenter is resolved anew for each call. Its location query is limited to
            // the inventory's Badge.
            m_ListPresenter = Container.Resolve<Infrastructure.DevForce.GridBuilder.IGridPresenter<ErtsInventoryReceipt>>();
            
            var receiveGoodsGridBuilder = Container.Resolve<IReceiveGoodsGridBuilder>();

            receiveGoodsGridBuilder.WarehouseLocationQuery = ErtsWarehouseLocationQueries.GetAllErtsWarehouseLocationForSpecificBadge(m_ErtsInventory.Badge);
            receiveGoodsGridBuilder.ErtsBadge = m_ErtsInventory.Badge;

            m_ListPresenter.BuildGrid(receiveGoodsGridBuilder);
            
            View.SetListView(m_ListPresenter.View as Control);
            SetReceiptListDataSourceAndCommands();
        }

        private void SetReceiptListDataSourceAndCommands()
        {
            // The grid is bound to the receipt's child list by property path, so rows added by
            // NewLocationCommandHandler show up in it.
            m_ListPresenter.DataSource = new BindingSource(m_ErtsReceipt, EntityPropertyDescriptors.ErtsReceipt.ErtsInventoryReceipts.PropertyPath);

            IDelegateCommandFactory delegateCommandFactory = Container.SafeResolve<IDelegateCommandFactory>();

            // can only continue if the command factory is resolved
            if (delegateCommandFactory == null)
            {
                return;
            }

            // The down arrow gets its own command, with the same handler and action URI as
            // NewLocationCommand.
            m_ListPresenter.DownArrowCommand = (ICommand)delegateCommandFactory.CreateDelegateCommand<object>(NewLocationCommandHandler, "action://erts/goodsIn/receiveGoods");
            // The numbers 0 and 10 order New before Delete in the context menu.
            m_ListPresenter.AddContextMenuItem(Resources.New, Resources.NewIcon, 0F, NewLocationCommand);
            m_ListPresenter.AddContextMenuItem(Resources.Delete, Resources.DeleteImage, 10F, DeleteLocationCommand);
        }

        private void SetupView()
        {
            m_BindingSource = new BindingSource
                                  {
                                      DataSource = m_ErtsReceipt
                                  };
            
            View.SetBindingSource(m_BindingSource);
            View.DisplayConsignmentInformation(
                GetFormattedShedDetails(),
                m_ErtsInventory.AirWaybillMasterFull,
                m_ErtsInventory.AirWaybillHouse,
                m_ErtsInventory.AirWaybillSplitReference,
                m_ErtsInventory.PiecesExpected.HasValue ? m_ErtsInventory.PiecesExpected.Value : 0,
                m_ErtsInventory.PiecesReceived);
        }

        private string GetFormattedShedDetails()
        {
            // With no Badge or an empty Role, the shed text is empty. Otherwise Role is joined to
            // the destination port code; for example, "AB" and "XYZ" give "ABXYZ", and a null
            // destination gives "AB" alone.
            if (m_ErtsInventory.Badge.IsBusinessObjectNull() || string.IsNullOrEmpty(m_ErtsInventory.Badge.Role))
            {
                return string.Empty;
            }

            return string.Format("{0}{1}", m_ErtsInventory.Badge.Role, m_ErtsInventory.DestinationUnLocation.IsBusinessObjectNull() ? string.Empty : m_ErtsInventory.DestinationUnLocation.IataPortCode).Trim();
        }

        private ErtsInventory ImportEntity(ErtsInventory recordToImport)
        {
            // With a custom controller the record is used as passed. Otherwise it is re-fetched by
            // key, so it belongs to this presenter's own controller.
            if (m_CustomPersistenceControllerUsed)
            {
                return recordToImport;
            }

            var primaryKeyList = new PrimaryKeyList(new PrimaryKey(typeof(ErtsInventory), recordToImport.ErtsInventoryID));
            return FetchTheEntity(primaryKeyList);
        }

        private ErtsInventory FetchTheEntity(PrimaryKeyList keyList)
        {
            // Goes only to the data source and takes the first result, so at least one row must
            // come back for the key.
            return PersistenceController.FetchEntities<ErtsInventory>(keyList, QueryStrategy.DataSourceOnly)[0];
        }

        private ErtsReceipt MakeNewReceiptRecord(ErtsInventory inventoryRecord)
        {
            // The receipt is created inside the controller through the factory lambda, which
            // passes the controller's manager to ErtsReceipt.Create.
            return PersistenceController.CreateEntity<ErtsReceipt>(pm => ErtsReceipt.Create(pm, inventoryRecord));
        }

        public object GetDialogOutput()
        {
            // The dialog returns no output; results reach the caller through the save and the sent
            // message.
            return null;
        }

        public void HostClosing(ref bool cancel)
        {
            if (m_PromptOnClose == false)
            {
                return;
            }

            // Cancel keeps the dialog open and DontSave closes it. Save needs the
            // IAuthorisationService to resolve and to approve ReceiveCommand's URI. If either
            // fails, the close is cancelled; otherwise the dialog closes only when ValidateAndSave
            // succeeds.
            PromptSaveResult userChoice = MessageBoxService.PromptSave();
            switch (userChoice)
            {
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;
                case PromptSaveResult.Save:
                    IAuthorisationService authorisationService = Container.SafeResolve<IAuthorisationService>();
                    if (authorisationService != null && authorisationService.IsAuthorised(ReceiveCommand.ActionUri, null))
                    {
                        cancel = !ValidateAndSave();
                    }
                    else
                    {
                        cancel = true;
                    }

                    break;
                case PromptSaveResult.DontSave:
                    cancel = false;
                    break;
            }
        }

        public void HostClosed()
        {
            // Runs after HostClosing has allowed the close.
            m_ListPresenter.HostClosed();
            if (m_SubscriptionService != null)
            {
                m_SubscriptionService.Unsubscribe(m_StatusChangedSubscriptionToken);
                m_SubscriptionService.Unsubscribe(m_CimFsnReceivedSubscriptionToken);
            }

            // A controller this presenter created is disposed. A custom one belongs to the caller,
            // so only its pending changes are rejected and it stays usable.
            if (m_CustomPersistenceControllerUsed == false)
            {
                PersistenceController.Dispose();
            }
            else
            {
                PersistenceController.RejectChanges();
            }
        }

        private bool IsReceiptValid()
        {
            // The mismatch check runs only when ValidateThis returns no failures as a non-empty
            // List. When there are failures, CheckAndNotify's result decides whether saving goes
            // on.
            if (m_ErtsReceipt.ValidateThis() is List<IFailedValidationResult> failedValidationResults &&
                failedValidationResults.Count != 0)
            {
                return ValidationDialogService.CheckAndNotify(failedValidationResults);
            }
            else
            {
                return CheckForMismatchPieces();
            }
        }

        private bool CheckForMismatchPieces()
        {
            // Rows whose PiecesReceived is null are skipped. For example, rows of 3, null and 2
            // give 5.
            int piecesRecieved = m_ErtsReceipt.ErtsInventoryReceipts.Where(ertsInventoryReceipt => ertsInventoryReceipt.PiecesReceived.HasValue).Sum(ertsInventoryReceipt => ertsInventoryReceipt.PiecesReceived.Value);

            // For example, with 10 expected and 4 already received, rows totalling 5 make 9, which
            // passes. Rows totalling 7 make 11, so the warning is shown, and only Yes lets the
            // receipt continue.
            if (m_ErtsInventory.PiecesExpected.GetValueOrDefault(0) >= m_ErtsInventory.PiecesReceived + piecesRecieved)
            {
                return true;
            }

            return MessageBoxService.PromptCustom(
                new CustomDialogConfig
                {
                    WindowTitle = Resources.ErtsReceiveGoodsCaption,
                    MainInstruction = Resources.NprExceedsNpxMessage,
                    MessageText = Resources.NprExceedsNpxText,
                    FooterText = Resources.NprExceedsNpxFooter,
                    FooterIcon = DialogIcon.Warning,
                    Buttons = new[]
                    {
                        new CustomDialogButton(YesButton, "Yes"),
                        new CustomDialogButton(NoButton, "No")
                    }
                }) == YesButton;
        }
    }
}
