/*
 * Drives the pre-arrival editor for an agent inventory record. CreatePrearrival creates the record
 * through a per-presenter persistence controller, wraps it for data binding, and points the grid
 * of house records at the record's child inventories. Commands then act on that shared record: the
 * shed and origin lookups assign to it directly and raise change notifications on the wrapper, and
 * Send validates, authorises, saves, sends and then closes the view. Closing sets IsFormClosing to
 * turn validation off and prompts when unsaved changes exist. CreatePrearrival must run before
 * HostClosing or the lookup commands, because they use the wrapped record it creates.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsValidation;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.TorroVik.Constants;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using CYRETIX.Common;
using AgentInventory = CYRETIX.Sequoia.BusinessObjectModel.AgentInventory;

namespace CYRETIX.Sequoia.Client.TorroVik.Prearrival
{
    public class AgentPrearrivalPresenter : IAgentPrearrivalPresenter
    {
        AgentInventory m_AgentInventory;
        /// <summary>
        /// The same grid presenter as the GridPresenter property, assigned once in SetupGridView;
        /// RemoveHouseCommandHandler reads its selected rows.
        /// </summary>
        IGridPresenter<AgentInventory> m_GridPresenter;
        bool m_IsFormClosing;
        /// <summary>
        /// Binding wrapper around m_AgentInventory, created anew on each CreatePrearrival; the
        /// lookups and IsFormClosing go through it.
        /// </summary>
        PreArrivalNotifiableDataObject m_WrappedAgentInventoryRecord;
        /// <summary>
        /// Master number the user already chose to keep despite a failed check digit, so
        /// ValidateMasterCheckDigit does not ask again for that same value.
        /// </summary>
        string m_LastMasterAwb;

        public ICommand SendCommand { get; private set; }
        public ICommand AddHouseRecord { get; private set; }
        public ICommand RemoveHouseRecord { get; private set; }
        public ICommand LookupOriginAirportCommand { get; private set; }
        public ICommand LookupShedCommand { get; private set; }
        public IAgentPrearrivalView View { get; private set; }

        protected ILookupDialogService LookupDialogService { get; set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        protected IUnityContainer Container { get; set; }
        protected IListConverterService ListConverterService { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected IEventAggregator EventAggregator { get; set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected IGridPresenter<AgentInventory> GridPresenter { get; private set; }

        /// <summary>
        /// Setting this also sets DoNotValidate on the wrapped record, so the wrapped record must
        /// already exist when it is set.
        /// </summary>
        protected bool IsFormClosing
        {
            get { return m_IsFormClosing; }
            set
            {
                m_IsFormClosing = value;
                m_WrappedAgentInventoryRecord.DoNotValidate = value;
            }
        }

        public IPersistenceController PersistenceController { get; private set; }

        public AgentPrearrivalPresenter(IUnityContainer container,
                                        IPersistenceControllerService persistenceControllerService,
                                        IListConverterService listConverterService,
                                        IMessageBoxService messageBoxService,
                                        IEventAggregator eventAggregator,
                                        ISendMessageService sendMessageService,
                                        IAgentPrearrivalView view,
                                        ILookupDialogService lookupDialogService,
                                        IAuthorisationService authorisationService)
        {
            Container = container;
            // Each presenter owns its own persistence controller, which HostClosed disposes.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            ListConverterService = listConverterService;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            View = view;
            LookupDialogService = lookupDialogService;
            AuthorisationService = authorisationService;
            CreateCommands();

            SetupPersistenceBehaviours();
            View.Presenter = this;
        }

        /// <summary>
        /// The record is created first because the binding source and the grid data source both
        /// read it; the view is validated only after all bindings are in place.
        /// </summary>
        public void CreatePrearrival()
        {
            m_AgentInventory = CreateNewPreArrivalRecord();
            SetViewBindingSource();
            SetViewListSources();
            SetupGridView();
            View.Validate();
        }

        void SetViewListSources()
        {
            View.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController, "AgentInventoryRecord.Agent", "listConverterService://agentUsersAgents"));
        }

        /// <summary>
        /// Returns without doing anything when no validation dialog service can be resolved; the
        /// delete prompt appears only if CheckAndNotify accepts the validation results.
        /// </summary>
        public void DeletePreArrival(AgentInventory inventoryRecordToDelete)
        {
            IList<IFailedValidationResult> validationResult = inventoryRecordToDelete.CanDeletePreArrival();
            var validationDialogService = Container.SafeResolve<IValidationDialogService>();
            if (validationDialogService == null) return;
            if (validationDialogService.CheckAndNotify(validationResult, String.Format(Properties.Resources.DeletePreArrivalPromptCaption, inventoryRecordToDelete.AirWaybillMasterFull)))
            {
                PromptAndSendDeletionMessage(inventoryRecordToDelete);
            }
        }

        void PromptAndSendDeletionMessage(AgentInventory inventoryRecordToDelete)
        {
            // A record with no child inventories gets the single-record message; one with any
            // children gets the consolidation message.
            string messageFormat = inventoryRecordToDelete.AgentInventories.Count == 0
                                       ? Resources.DeleteSinglePreArrivalMessage
                                       : Resources.DeleteConsolidationPreArrivalMessage;

            if (MessageBoxService.PromptDelete(messageFormat) == PromptDeleteResult.Delete)
            {
                // The deletion event is published after Send whatever Send returns.
                SendMessageService.Send(inventoryRecordToDelete, "process://send.agentdeletion.ccsuk");
                EventAggregator.GetEvent<ObjectDeletedEvent<AgentInventory>>().Publish(inventoryRecordToDelete);
            }
        }

        public void HostClosed()
        {
            PersistenceController.Dispose();
        }

        void SetupPersistenceBehaviours()
        {
            // A unique-index violation on the consignment index is shown as the air waybill number
            // not unique message; business object validation is also run when saving.
            PersistenceController.Behaviours.Attach(new ErrorMessageHandlerBehaviour(MessageBoxService).AddMessage(new UniqueIndexViolationErrorMessage {IndexName = "IX_UniqueAgentInventoryConsignment", AlertMessage = new AlertMessage {MessageText = Resources.AirWaybillNumberNotUniqueMessage}}));
            PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<AgentInventory>());
        }

        void SetViewBindingSource()
        {
            m_WrappedAgentInventoryRecord = new PreArrivalNotifiableDataObject(m_AgentInventory, PersistenceController, LookupDialogService);
            // An empty data member binds the BindingSource to the wrapper object itself.
            View.SetBindingSource(new System.Windows.Forms.BindingSource(m_WrappedAgentInventoryRecord, String.Empty));
        }

        AgentInventory CreateNewPreArrivalRecord()
        {
            return PersistenceController.CreateEntity(persistenceManager => AgentInventory.CreatePrearrival(persistenceManager));
        }

        void SetupGridView()
        {
            // The grid is resolved and built only on the first call; later calls just repoint
            // DataSource at the current record's house list.
            if (GridPresenter == null)
            {
                GridPresenter = Container.Resolve<IGridPresenter<AgentInventory>>();
                GridPresenter.BuildGrid(GridBuilderNames.PrearrivalGridBuilderName);
                View.SetListView((GridPresenter.View) as System.Windows.Forms.Control);

                m_GridPresenter = GridPresenter;
            }

            GridPresenter.DataSource = m_AgentInventory.AgentInventories;
        }

        void CreateCommands()
        {
            IDelegateCommandFactory delegateCommandFactory = Container.Resolve<IDelegateCommandFactory>();
            SendCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler, "action://imports/preArrivalEditor/sendPreArrival");
            AddHouseRecord = delegateCommandFactory.CreateDelegateCommand<object>(AddHouseCommandHandler, "action://imports/preArrivalEditor/addHouse");
            RemoveHouseRecord = delegateCommandFactory.CreateDelegateCommand<AgentInventory>(RemoveHouseCommandHandler, "action://imports/preArrivalEditor/removeHouse");
            LookupOriginAirportCommand = delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOriginAirportCommandHandler, "action://imports/preArrivalEditor/lookupAirPort");
            LookupShedCommand = delegateCommandFactory.CreateDelegateCommand<string>(LookupShedCommandHandler, "action://imports/preArrivalEditor/lookupShed");
        }

        void LookupShedCommandHandler(string eventArgs)
        {
            string lookupText;
            // Null or empty gives empty lookup text; otherwise the trimmed text is cut to 3
            // characters, e.g. " ABCD " becomes "ABC" and "AB" stays "AB".
            if (string.IsNullOrEmpty(eventArgs))
            {
                lookupText = string.Empty;
            }
            else
            {
                var lookup = eventArgs.Trim();
                lookupText = lookup.Length > 3 ? lookup.Substring(0, 3) : lookup;
            }
            var chosenShed = m_WrappedAgentInventoryRecord.PromptUserToChooseShed(lookupText);

            // The shed is set on the raw record, not through the wrapper, so the ShedCode
            // notification is raised by hand to refresh bound controls; nothing changes if the
            // user chose no shed.
            if (!chosenShed.IsBusinessObjectNull())
            {
                m_AgentInventory.Shed = chosenShed;
                m_WrappedAgentInventoryRecord.RaisePropertyChangedNotification(m_WrappedAgentInventoryRecord.GetMemberName(x => x.ShedCode));
            }
        }

        void LookupOriginAirportCommandHandler(EventArgs<string> eventArgs)
        {
            // Airport of origin lookup, filtered on the UnLocation code and name columns and
            // seeded with the text carried by the command.
            var result = LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>
                                                                                                     {{"Title", Resources.OriginLookupTitle},
                                                                                                      {"Description", Resources.OriginLookupDescription},
                                                                                                      {"PersistenceController", PersistenceController},
                                                                                                      {"RdbQuery", UnLocationQueries.GetAirportOfOriginForErts()},
                                                                                                      {"LookupText", eventArgs.Data},
                                                                                                      {"FilterColumns", new[] {EntityPropertyDescriptors.UnLocation.Code.Name, EntityPropertyDescriptors.UnLocation.Name_.Name}}
                                                                                                     });

            if (!result.IsBusinessObjectNull())
            {
                m_AgentInventory.OriginUnLocation = result;
                // Notifies the whole AgentInventoryRecord property because the origin was set on
                // the raw record.
                m_WrappedAgentInventoryRecord.RaisePropertyChangedNotification(m_WrappedAgentInventoryRecord.GetMemberName(x => x.AgentInventoryRecord));
            }
        }

        /// <summary>
        /// Each step stops the chain on failure, so nothing is saved unless view validation and
        /// authorisation pass, and nothing is sent unless the save succeeds; the result is the
        /// result of the send.
        /// </summary>
        bool DoSaveAndSend()
        {
            if (!View.Validate()) return false;
            if (!AuthorisationService.IsAuthorised("action://imports/preArrivalEditor/sendPreArrival", m_AgentInventory)) return false;

            if (!PersistenceController.SaveChanges()) return false;

            return SendMessageService.Send(m_AgentInventory, "process://agent.cuscarfri.ccsuk");
        }

        void CloseView()
        {
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        void RemoveHouseCommandHandler(AgentInventory agentInventory)
        {
            // Removal needs exactly one selected grid row; the command parameter is not used.
            if (m_GridPresenter.SelectedRows.Count != 1) return;

            m_GridPresenter.SelectedRows[0].Delete();
        }

        void AddHouseCommandHandler(object obj)
        {
            m_AgentInventory.AddHouseBill();
        }

        void SendCommandHandler(object obj)
        {
            // The view closes only when the whole save-and-send succeeds.
            if (!DoSaveAndSend()) return;

            CloseView();
        }

        /// <summary>
        /// IsFormClosing is set before CheckForChanges so validation stays off while the close is
        /// decided; it is turned back on when the close is cancelled.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            IsFormClosing = true;

            cancel = CheckForChanges();

            if (cancel)
                IsFormClosing = false;
        }

        bool CheckForChanges()
        {
            // Returns true to cancel the close. No closes without saving, Yes turns validation
            // back on and cancels the close only if save-and-send fails, and Cancel keeps the form
            // open; without changes, or for any other prompt result, the close goes ahead.
            if (PersistenceController.HasChanges)
            {
                switch (MessageBoxService.PromptSend())
                {
                    case PromptSendResult.No:
                        return false;

                    case PromptSendResult.Yes:
                        IsFormClosing = false;
                        return !DoSaveAndSend();

                    case PromptSendResult.Cancel:
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns true to accept the value. Checking is skipped while closing and for any length
        /// other than 12, and a value already kept after a failed check is accepted at once.
        /// </summary>
        public bool ValidateMasterCheckDigit(string master)
        {
            if (IsFormClosing || master.Length != 12) return true;

            if (m_LastMasterAwb == master) return true;

            // Only the characters after the first four are checked; for a 12-character value that
            // is its last 8.
            if (WaybillCheckSumRule.ValidateMasterNumber(master.Substring(4))) return true;

            // notify user that the last character (check digit) does not validate
            var cancel = MessageBoxService.PromptQuestion(Resources.ConsignmentEditorPresenterNotifyCheckDigitValidationFailedCaption, Resources.ConsignmentEditorPresenterNotifyCheckDigitValidationFailedMessage,
                                                          Resources.ConsignmentEditorPresenterNotifyCheckDigitValidationFailedText) == PromptQuestionResult.Yes;

            // if proceed - then don't prompt again
            if (cancel)
                m_LastMasterAwb = master;

            // True only when the user answered Yes to keep the value; any other answer rejects it.
            return cancel;
        }
    }
}
