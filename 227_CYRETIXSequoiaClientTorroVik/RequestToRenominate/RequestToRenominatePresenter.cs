/*
 * Binds one AgentInventory record, copied into a persistence controller owned by this presenter,
 * to the renomination view and lets the user pick a new agent through a lookup dialog. Sending
 * runs a fixed chain of view validation, business validation, save and message send, and the view
 * is closed only if every step succeeds. When the host is closing, the same chain can run from a
 * send prompt. The controller is disposed once the host has closed. Renominate must be called
 * before the commands or the closing checks use the record.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.TorroVik.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.RequestToRenominate
{
    class RequestToRenominatePresenter : IRequestToRenominatePresenter
    {
        /// <summary>
        /// The record being edited. It belongs to PersistenceController, not to the caller's
        /// controller, and stays null until Renominate imports a non-null record.
        /// </summary>
        private AgentInventory m_AgentInventory;

        public IRequestToRenominateView View { get; private set; }

        protected IUnityContainer Container { get; set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        protected IModalDialogService DialogService { get; set; }
        protected IValidationDialogService ValidationDialogService { get; set; }

        public ICommand SendCommand { get; private set; }
        public ICommand LookupAgentCommand { get; private set; }

        public RequestToRenominatePresenter(IUnityContainer container, IPersistenceControllerService persistenceControllerService,
            IMessageBoxService messageBoxService, IEventAggregator eventAggregator,
            ISendMessageService sendMessageService, ILookupDialogService lookupDialogService, IModalDialogService modalDialogService,
            IValidationDialogService validationDialogService, IRequestToRenominateView view)
        {
            Container = container;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            LookupDialogService = lookupDialogService;
            DialogService = modalDialogService;
            ValidationDialogService = validationDialogService;
            View = view;

            // Each presenter creates its own controller, so saving here only touches the imported
            // record and the changes made through this view.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            // Runs after Container is assigned, because CreateCommands resolves its factory from
            // it.
            CreateCommands();
            view.Presenter = this;
        }

        private void CreateCommands()
        {
            var commandFactory = Container.Resolve<IDelegateCommandFactory>();
            // Both commands are tied to action URIs. The send handler does not read its argument,
            // and the lookup handler does not read its string argument.
            SendCommand = commandFactory.CreateDelegateCommand<Removal>(SendCommandHandler, "action://imports/requestRenominationEditor/sendRenomination");
            LookupAgentCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupAgentCommandHandler, "action://imports/requestRenominationEditor/lookupAgent");
        }

        public void Renominate(AgentInventory agentInventory)
        {
            // A null or business-null record leaves m_AgentInventory and the view unchanged.
            if (BusinessObjectFunctions.IsBusinessObjectNull(agentInventory))
                return;

            m_AgentInventory = ImportRecord(agentInventory);

            SetupView();
        }

        private AgentInventory ImportRecord(AgentInventory inventory)
        {
            // Importing copies the record into this controller. It is then fetched back by
            // AgentInventoryID with DataSourceThenCache, so the instance returned is the one this
            // controller tracks and the one the view binds to.
            PersistenceController.ImportEntities(new[] { inventory });

            var primaryKeys = new PrimaryKeyList { new PrimaryKey(typeof(AgentInventory), inventory.AgentInventoryID) };

            return PersistenceController.FetchEntities<AgentInventory>(primaryKeys, FensaFen.Persistence.QueryStrategy.DataSourceThenCache)[0];
        }

        private void SetupView()
        {
            View.SetBindingObject(m_AgentInventory);
        }

        private void LookupAgentCommandHandler(EventArgs<string> eventArgs)
        {
            var paramaters = new Dictionary<string, Object>
                             {
                                 { "Title", Properties.Resources.AgentCaption },
                                 { "Description", Properties.Resources.AgentLookupDescription },
                                 { "PersistenceController", PersistenceController },
                                 { "RdbQuery", AgentQueries.GetAllAgents() },
                                 { "GridBuilderName", GridBuilderNames.LookupAgentGridBuilderName },
                                 { "Width", 300},
                                 { "FilterColumns", new [] {EntityPropertyDescriptors.Agent.Code.Name, EntityPropertyDescriptors.Agent.AgentName.Name} }
                             };

            // The lookup lists agents from AgentQueries.GetAllAgents and filters them by code and
            // name. A result that is not an Agent casts to null.
            var result = LookupDialogService.Lookup(null, paramaters) as Agent;

            // Only a real Agent replaces RenominateToAgent. Otherwise the current choice is kept.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(result))
                m_AgentInventory.RenominateToAgent = result;
        }

        private void SendCommandHandler(object obj)
        {
            // The view closes only when validation, save and send all succeed. On any failure it
            // stays open with the user's edits.
            if (!ValidateSaveAndSend())
                return;
            CloseForm();
        }

        private void CloseForm()
        {
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private bool ValidateSaveAndSend()
        {
            // Each step stops the chain when it fails. Nothing is saved unless both validations
            // pass, and nothing is sent unless the save succeeds. The send result becomes the
            // result of the whole chain.
            if (!View.Validate())
                return false;

            if (!ValidateAgentInventory())
                return false;

            if (!SaveChanges())
                return false;

            return SendMessageService.Send(m_AgentInventory, "process://cimfrn.frn.ccsuk");
        }

        private bool ValidateAgentInventory()
        {
            var failedValidationResults = m_AgentInventory.ValidateRenomination();
            // An empty failure list means the record passes. Otherwise the failures are shown and
            // the chain stops before saving.
            if (failedValidationResults.Count == 0)
                return true;

            ValidationDialogService.CheckAndNotify(failedValidationResults);
            return false;
        }

        private bool SaveChanges()
        {
            return PersistenceController.SaveChanges();
        }

        #region Implementation of IDevExpressWorkflowClient

        public void HostClosed()
        {
            // The controller is disposed here, so Renominate and the commands should not run after
            // the host has closed.
            PersistenceController.Dispose();
        }

        public void HostClosing(ref bool cancel)
        {
            // Setting cancel to true keeps the host open.
            cancel = CheckForChanges();
        }

        private bool CheckForChanges()
        {
            // An invalid view with pending changes blocks closing at once, without a prompt.
            if (!View.Validate() && PersistenceController.HasChanges)
                return true;

            // With no pending changes the host closes without asking.
            if (!PersistenceController.HasChanges)
                return false;

            switch (MessageBoxService.PromptSend())
            {
                case PromptSendResult.Cancel:
                    return true;

                case PromptSendResult.Send:
                    // Choosing Send keeps the host open only when the chain fails, so a successful
                    // send lets it close.
                    return !ValidateSaveAndSend();

                case PromptSendResult.DontSend:
                    return false;
            }

            // Any other prompt result lets the host close.
            return false;
        }

        #endregion
    }
}
