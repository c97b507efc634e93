/*
 * Drives a dialog in which the user picks a new shed for one inventory record, then records that
 * inter shed removal, saves it and sends it as a message. Remove must be called first: it reloads
 * the record into this presenter's own persistence controller, wraps it in view data, listens for
 * changes and binds the view. A shed comes either from typing a code, which is checked against the
 * record's port, or from the lookup command. The send command validates, saves and sends, then
 * closes the view. HostClosing may prompt about an unsent removal, and HostClosed disposes the
 * persistence controller.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using static CYRETIX.Sequoia.BusinessObjectModel.EntityPropertyDescriptors;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Erts.Properties;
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
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Erts.InterShedRemoval
{
    /// <summary>
    /// Concrete class to handle an inter shed removal.
    /// </summary>
    public class InterShedRemovalPresenter : IInterShedRemovalPresenter
    {
        /// <summary>
        /// Copy of the record loaded by Remove into this presenter's controller; the removal is
        /// created, saved and sent on this copy, not on the caller's instance.
        /// </summary>
        private ErtsInventory m_ErtsRecord;
        private InterShedRemovalData m_ViewData;
        /// <summary>
        /// True only while the lookup handler writes the chosen shed into the view data, so the
        /// change handler skips its code query for those writes.
        /// </summary>
        private bool m_LookingUpShedData;
        /// <summary>
        /// Set after a successful send so that closing does not prompt again.
        /// </summary>
        private bool m_RemovalSent;

        #region Properties
        public ICommand SendCommand { get; private set; }

        public ICommand LookupShedCommand { get; private set; }

        public IInterShedRemovalView View { get; private set; }

        protected IUnityContainer Container { get; set; }

        protected IPersistenceController PersistenceController { get; private set; }

        protected IMessageBoxService MessageBoxService { get; private set; }

        protected IEventAggregator EventAggregator { get; private set; }

        protected ISendMessageService SendMessageService { get; set; }

        protected IValidationDialogService ValidateBusinessObjectDialogService { get; set; }

        protected ILookupDialogService LookupDialogService { get; set; }
        #endregion

        /// <summary>
        /// Constructor. 
        /// </summary>
        /// <param name="container">unity container</param>
        /// <param name="view">ierts view</param>
        /// <param name="persistenceControllerService">persistence controller</param>
        /// <param name="messageBoxService">message box</param>
        /// <param name="eventAggregator">event aggregator</param>
        /// <param name="sendMessageService">send message service</param>
        /// <param name="lookupDialogService">lookup dialog service</param>
        /// <param name="validateBusinessObjectDialogService">validate busines object dialog</param>
        public InterShedRemovalPresenter(IUnityContainer container, IInterShedRemovalView view, IPersistenceControllerService persistenceControllerService,
            IMessageBoxService messageBoxService, IEventAggregator eventAggregator, ISendMessageService sendMessageService,
            ILookupDialogService lookupDialogService, IValidationDialogService validateBusinessObjectDialogService)
        {
            // Each presenter gets its own controller, disposed in HostClosed, so every entity
            // fetched here belongs to this dialog's session.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            Container = container;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            LookupDialogService = lookupDialogService;
            ValidateBusinessObjectDialogService = validateBusinessObjectDialogService;
            // Container must already be assigned because CreateCommands resolves the command
            // factory from it; if no factory resolves, both commands stay null.
            CreateCommands();

            View = view;
            View.Presenter = this;
        }

        private void CreateCommands()
        {
            var factory = Container.SafeResolve<IDelegateCommandFactory>();
            if (factory == null) return;
            SendCommand = factory.CreateDelegateCommand<object>(SendCommandHandler, "action://erts/removal/createInterShedRemoval");
            LookupShedCommand = factory.CreateDelegateCommand<object>(LookupShedCommandHandler, "action://erts/removal/lookupRemovalShed");
        }

        private void LookupShedCommandHandler(object obj)
        {
            // An argument that is not a string, or is empty, becomes empty lookup text.
            var lookupText = obj as string;
            if (string.IsNullOrEmpty(lookupText)) lookupText = string.Empty;
            ShedPropertyDescriptor property = EntityPropertyDescriptors.Shed;
            ILookupDialogService lookupDialogService = LookupDialogService;

            // Lists every shed, filtered on its code and name columns, through this presenter's
            // controller so the shed comes from the same session as the record.
            Shed shed = lookupDialogService.Lookup<Shed>(null, new Dictionary<string, object>
            {
                    { "Title", Resources.ShedLookupCaption },
                    { "Description", Resources.ShedLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", ShedQueries.GetAllSheds() },
                    { "LookupText", lookupText },
                    { "FilterColumns", new[] { property.Code.Name, property.Name_.Name } }
                });
            // A null business object means nothing was chosen, so the view data is left as it was.
            if (shed.IsBusinessObjectNull()) return;

            // Without the flag, writing NewShed would re-query by code and the record's port,
            // which could replace or clear the shed just picked from the full list.
            m_LookingUpShedData = true;
            m_ViewData.SelectedShed = shed;
            m_ViewData.NewShed = shed.Code;
            m_LookingUpShedData = false;
        }

        private void SendCommandHandler(object obj)
        {
            if (!ValidateSaveAndSend()) return;
            // Only reached after save and send both succeed, so the close prompt is skipped from
            // here on.
            m_RemovalSent = true;
            CloseForm();
        }

        private void CloseForm()
        {
            var closeView = EventAggregator.GetEvent<CloseViewEvent>();
            closeView.Publish(View);
        }

        public void Remove(ErtsInventory recordToRemove)
        {
            // The view data and the record are null until this runs, so the commands and
            // HostClosing depend on Remove having been called.
            m_ErtsRecord = ImportRecord(recordToRemove);
            m_ViewData = new InterShedRemovalData(m_ErtsRecord);
            m_ViewData.PropertyChanged += OnViewDataPropertyChanged;
            SetupView();
        }

        private void OnViewDataPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only user edits of NewShed go on; other properties and the lookup's own writes are
            // ignored.
            if (e.PropertyName != m_ViewData.GetMemberName(removalData => removalData.NewShed)
                || m_LookingUpShedData) return;

            // A code of any other length, for example a partial entry such as "AB", clears the
            // selected shed and returns focus without querying.
            if (m_ViewData.NewShed.Length != 3)
            {
                m_ViewData.SelectedShed = GetNullShedEntity();
                View.SelectFirstControl();
                return;
            }
            FetchAndSetShed();

        }

        private Shed GetNullShedEntity()
        {
            return PersistenceController.GetNullEntity<Shed>();
        }

        private void FetchAndSetShed()
        {
            // Matches on both the code and the IATA port of the record's badge location, so a code
            // is only recognised at the record's own port.
            IList<Shed> shedEntities = PersistenceController.FetchEntities<Shed>(
                    ShedQueries.GetShedByCodeAndIataPort(m_ViewData.NewShed, m_ErtsRecord.Badge.UnLocation.IataPortCode));

            // Zero matches and several matches are both treated as unrecognised: the code and the
            // shed are cleared and focus returns for a new entry.
            if (shedEntities.Count != 1)
            {
                MessageBoxService.Alert(Resources.InterShedRemovalCaption, Resources.InterShedRemovalShedNotRecognisedMessage);
                m_ViewData.NewShed = string.Empty;
                m_ViewData.SelectedShed = GetNullShedEntity();
                View.SelectFirstControl();
                return;
            }
            m_ViewData.SelectedShed = shedEntities[0];
        }

        private void SetupView()
        {
            View.SetDataObject(m_ViewData);
            View.SelectFirstControl();
        }

        private ErtsInventory ImportRecord(ErtsInventory inventory)
        {
            var list = new PrimaryKeyList(
                new PrimaryKey(typeof(ErtsInventory), inventory.ErtsInventoryID)
            );

            // DataSourceOnly reads the stored row rather than any cached copy; taking the first
            // element assumes the key exists.
            return PersistenceController.FetchEntities<ErtsInventory>(list, QueryStrategy.DataSourceOnly)[0];
        }

        private bool ValidateSaveAndSend()
        {
            // Steps run in order and stop at the first failure: view checks, business rules,
            // creating the removal, saving, sending. A failed send returns false after the save
            // has already been made.
            if (!View.Validate()) return false;
            if (!CanSaveAndSend()) return false;
            m_ErtsRecord.CreateInterShedRemoval(m_ViewData.SelectedShed);
            if (!PersistenceController.SaveChanges()) return false;
            return SendMessageService.Send(m_ErtsRecord, "process://cusdec.isr.ccsuk");
        }

        private bool CanSaveAndSend()
        {
            IList<IFailedValidationResult> failedValidationResults = m_ErtsRecord.CanCreateInterShedRemoval(m_ViewData.SelectedShed);
            // An empty result means the record allows a removal to the selected shed; otherwise
            // the failures are shown and nothing is saved.
            if (failedValidationResults.Count == 0) return true;
            ValidateBusinessObjectDialogService.CheckAndNotify(failedValidationResults, Resources.ValidationError);
            return false;
        }

        public void HostClosing(ref bool cancel)
        {
            // Setting cancel to true keeps the host open.
            cancel = CheckForChanges();
        }

        private bool CheckForChanges()
        {           
            // The result is ignored here; the call only runs the view's validation before the
            // checks below.
            View.Validate();

            // With the removal already sent, or no shed code entered, there is nothing to lose, so
            // the host closes without a prompt.
            if (m_RemovalSent || string.IsNullOrEmpty(m_ViewData.NewShed)) return false;


            switch (MessageBoxService.PromptSend())
            {
                case PromptSendResult.Send:
                    // If no authorisation service resolves, sending goes ahead unchecked; a user
                    // not authorised for the send action keeps the dialog open.
                    var authorisationService = Container.SafeResolve<IAuthorisationService>();
                    if (authorisationService != null && !authorisationService.IsAuthorised(SendCommand.ActionUri, null))
                        return true;
                    // Closing is cancelled when any step of the send fails, leaving the user in
                    // the dialog to correct it.
                    return !ValidateSaveAndSend();
                case PromptSendResult.DontSend:
                    return false;
                case PromptSendResult.Cancel:
                    return true;
                default:
                    return false;
            }
        }

        public void HostClosed()
        {
            // Runs after HostClosing has allowed the close; the controller and the entities it
            // holds cannot be used afterwards.
            PersistenceController.Dispose();
        }
    }
}
