/*
 * Handles a transhipment removal record: Remove refetches an agent inventory by ID, adds a
 * TSR-type removal to its declaration if none exists, binds that removal to the view and, unless
 * the record is at the accepted customs status, wires change tracking. Commands built in the
 * constructor drive the work. Send validates, authorises, saves, sends the removal and closes the
 * view. Print adds a report if needed, lets the user pick one, stamps its date or reprint flag and
 * prints it. Lookups fill removal fields. Every handler reaches the removal through
 * m_AgentInventory, so Remove must run first. HostClosing may prompt to send, and HostClosed
 * disposes the persistence controller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.TorroVik.C1ReportList;
using CYRETIX.Sequoia.Client.TorroVik.Controllers;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using ITranshipmentRemovalView = CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval.ITranshipmentRemovalView;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Client.TorroVik.TranshipmentRemoval
{
    public class TranshipmentRemovalPresenter : ITranshipmentRemovalPresenter 
    {
        /// <summary>
        /// Set only by Remove; until then every command handler would fail, since each one goes
        /// through Declaration.Removal on this field.
        /// </summary>
        private AgentInventory m_AgentInventory;
        /// <summary>
        /// Its methods are passed as the can-execute predicates of the send and print commands, and
        /// SetupView gives it the removal to judge.
        /// </summary>
        private RemovalButtonStateController m_ButtonStateController;
        /// <summary>
        /// Set by DataColumnChanged the first time a column receives a value, and never reset;
        /// CheckForChanges offers to send only when it is true.
        /// </summary>
        private bool m_HasChanges;
        /// <summary>
        /// True only when a removal already existed and the customs status equals CT; it makes the
        /// view read-only and skips both change tracking and the send prompt.
        /// </summary>
        private bool m_ShowAcceptedRemoval;  
        /// <summary>
        /// Holds the result of the last send; once true, HostClosing lets the view close without
        /// checking for changes.
        /// </summary>
        private bool m_MessageSent;
        /// <summary>
        /// Captured in Remove; on a close that goes ahead, a non-null status is published in a
        /// CancelTaskButtonEvent.
        /// </summary>
        private JobTaskStatus m_JobTaskStatus;
        protected IUnityContainer UnityContainer { get; set; }
        protected IPersistenceController PersistenceController { get; set; }
        protected IMessageBoxService MessageBoxService { get; set; }
        protected ILookupDialogService LookupDialogService { get; set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected IEventAggregator EventAggregator { get; set; }
        protected IPrintReportService PrintReportService { get; set; }
        protected IModalDialogService ModalDialogService { get; private set;  }
        protected IAuthorisationService AuthorisationService { get; private set; }
        public ITranshipmentRemovalView View { get; private set; }
        public ICommand SendCommand { get; set; }
        public ICommand PrintC1ReportCommand { get; private set; }
        public ICommand LookupOnwardCarrierCommand { get; set; }
        public ICommand LookupDestinationAirportCommand { get; set; }
        public ICommand LookupDestinationCountryCommand { get; set; }
        public ICommand LookupShipmentPortCommand { get; set; }
        public ICommand LookupCurrencyCommand { get; set; }

        public TranshipmentRemovalPresenter(ITranshipmentRemovalView transhipmentRemovalView, IUnityContainer unityContainer,
                                            IPersistenceControllerService persistenceControllerService, IMessageBoxService messageBoxService,
                                            ILookupDialogService lookupDialogService, ISendMessageService sendMessageService, IEventAggregator eventAggregator,
                                            IPrintReportService printReportService, IModalDialogService modalDialogService, IAuthorisationService authorisationService)
        {
            UnityContainer = unityContainer;
            // Each presenter creates its own persistence controller, and HostClosed disposes it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            MessageBoxService = messageBoxService;
            LookupDialogService = lookupDialogService;
            SendMessageService = sendMessageService;
            EventAggregator = eventAggregator;
            PrintReportService = printReportService;
            ModalDialogService = modalDialogService;
            AuthorisationService = authorisationService;
            // CreateCommands resolves the command factory from UnityContainer, so the container
            // must be assigned before this call.
            CreateCommands();
            View = transhipmentRemovalView;
            View.Presenter = this;
        }

        private void CreateCommands()
        {
            m_ButtonStateController = new RemovalButtonStateController();
            IDelegateCommandFactory delegateCommandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            // The send and print commands take a Removal and have can-execute predicates; the
            // lookup commands have none. The send action string is the same one checked by
            // AuthorisationService before sending.
            SendCommand =
                delegateCommandFactory.CreateDelegateCommand<Removal>(SendCommandHandler, m_ButtonStateController.SendButtonEnabled, "action://imports/transhipmentEditor/sendTsr");
            PrintC1ReportCommand =
                delegateCommandFactory.CreateDelegateCommand<Removal>(PrintC1ReportCommandHandler, m_ButtonStateController.PrintC1ReportButtonEnabled, "action://imports/removalsEditor/printC1Report");
            LookupDestinationAirportCommand =
                delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationAirportCommandHandler, "action://imports/transhipmentEditor/lookupDestinationPort");
            LookupDestinationCountryCommand =
                delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationCountryCommandHandler, "action://imports/transhipmentEditor/lookupDestinationCountry");
            LookupOnwardCarrierCommand =
                delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupOnwardCarrierCommandHandler, "action://imports/transhipmentEditor/lookupOnwardCarrier");
            // Unlike the other lookups, this one takes a plain string, and its handler accepts
            // null or empty text.
            LookupShipmentPortCommand =
                delegateCommandFactory.CreateDelegateCommand<string>(LookupShipmentPortCommandHandler, "action://imports/transhipmentEditor/lookupShipmentPort");
            LookupCurrencyCommand =
                delegateCommandFactory.CreateDelegateCommand<EventArgs<string>>(LookupCurrencyCommandHandler, "action://imports/transhipmentEditor/lookupCurrency");            
        }

        private void SendCommandHandler(object obj)
        {
            // If validation, authorisation, saving or sending fails, the form stays open.
            if (!ValidateSaveAndSend()) return;
            CloseForm();
        }

        private void CloseForm()
        {
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private bool ValidateSaveAndSend()
        {
            // The steps run in a fixed order: view validation, authorisation against the
            // inventory, save, then send. The first false result stops the chain, so nothing is
            // sent unless the save succeeded.
            View.Validate();
            if (!AuthorisationService.IsAuthorised("action://imports/transhipmentEditor/sendTsr", m_AgentInventory)) return false;
            if (!SaveChanges()) return false;
            // The result is kept so that HostClosing skips its prompt after a successful send.
            m_MessageSent = SendMessageService.Send(m_AgentInventory.Declaration.Removal, "process://cusdec.tsr.ccsuk");
            return m_MessageSent;
        }

        private bool SaveChanges()
        {
            //This save is required to move entities out of the detached state, the save order is set to stop cyclic dependency error
            PersistenceController.SetDefaultSaveOrder(typeof(AgentInventory), typeof(Declaration), typeof(AgentInventoryDeclaration), typeof(Removal));
            // A false save result makes ValidateSaveAndSend return before the send.
            return PersistenceController.SaveChanges();
        }

        private void PrintC1ReportCommandHandler(object obj)
        {
            // With zero pieces received, the user gets an alert, and no report is added or
            // printed.
            if (m_AgentInventory.PiecesRecieved == 0)
            {
                MessageBoxService.Alert(Resources.C1ReportCaption, Resources.NoAvailablePiecesToCreateReportMessage, Resources.NoAvailablePiecesToCreateReportText);
                return;
            }
            // A newly added report is saved before the list opens, so it is among the choices.
            AddNewRemovalReport();
            RemovalReport removalReport = ShowReportList();
            if (BusinessObjectFunctions.IsBusinessObjectNull(removalReport)) return;
            // A report without a date is stamped with the current time on its first print. A dated
            // report not yet flagged gets IsReprint set. An already flagged report prints
            // unchanged. Each change saves only that report.
            if (removalReport.ReportDate.HasValue)
            {
                if (removalReport.IsReprint != true)
                    SetReportAsReprint(removalReport);
            }
            else
                SetReportPrintDate(removalReport);
            PrintReportService.PrintReport(removalReport, "C1");
        }

        private RemovalReport ShowReportList()
        {
            IC1ReportPresenter c1ReportClearanceListPresenter = UnityContainer.Resolve<IC1ReportPresenter>();
            // The binding source wraps the removal's RemovalReports collection directly.
            c1ReportClearanceListPresenter.SetRemovalReports(new BindingSource{ DataSource = m_AgentInventory.Declaration.Removal.RemovalReports });
            object selectedRemovalReport;
            // Cancelling returns null, and so does any selection that isn't a RemovalReport,
            // through the as cast.
            if (ModalDialogService.ShowDialog(c1ReportClearanceListPresenter, out selectedRemovalReport) == MessageDialogResult.Cancel) return null;
            return selectedRemovalReport as RemovalReport;
        }

        private void SetReportAsReprint(RemovalReport reportToPrint)
        {
            reportToPrint.IsReprint = true;
            SaveRemovalReport(reportToPrint);
        }

        private void SetReportPrintDate(RemovalReport reportToPrint)
        {
            reportToPrint.ReportDate = DateTime.Now;
            SaveRemovalReport(reportToPrint);
        }
       
        private void SaveRemovalReport(RemovalReport removalReport)
        {
            // The save order is set to RemovalReport alone, and only this one entity is passed to
            // SaveChanges.
            PersistenceController.SetDefaultSaveOrder(typeof(RemovalReport));
            IList<Entity> entities = new List<Entity>{removalReport};
            PersistenceController.SaveChanges(entities);
        }

        private void AddNewRemovalReport()
        {
            Removal removal = m_AgentInventory.Declaration.Removal;
            RemovalReport removalReport;
            // CheckAndAddRemovalReport returns false when it added nothing; only a newly added
            // report is saved here.
            if (!removal.CheckAndAddRemovalReport(out removalReport)) return;
            SaveRemovalReport(removalReport);
        }

        private void LookupDestinationAirportCommandHandler(EventArgs<string> eventArgs)
        {
            EntityPropertyDescriptors.UnLocationPropertyDescriptor unLocation = EntityPropertyDescriptors.UnLocation;
            // Offered ports are limited by the country of the inventory's receipt location and
            // filtered on IATA code and name. Data is trimmed without a null check, so the text
            // must not be null.
            UnLocation selectedTranshipmentDestinationAirport =
                LookupDialogService.Lookup<UnLocation>(null, new Dictionary<string, object>{
                    { "Title", Resources.DestinationPortLookupCaption },
                    { "Description", Resources.DestinationPortLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", RdbLibrary.UnLocationQueries.GetTranshipmentRemovalDestinationPorts(m_AgentInventory.ReceiptUnLocation.Country) },
                    { "LookupText", eventArgs.Data.Trim() },
                    { "FilterColumns", new[] {unLocation.IataPortCode.Name, unLocation.Name_.Name}}
                });
            // A cancelled or empty lookup leaves the current value. A real selection is assigned,
            // which in editable mode fires RemovalPropertyChangedHandler.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedTranshipmentDestinationAirport))
                m_AgentInventory.Declaration.Removal.DestinationLocation = selectedTranshipmentDestinationAirport;
        }
        
        private void LookupDestinationCountryCommandHandler(EventArgs<string> eventArgs)
        {
            Country selectedDestinationCountry =
                LookupDialogService.Lookup<Country>(null, new Dictionary<string, object>{
                    { "Title", Resources.DestinationCountryLookupCaption },
                    { "Description", Resources.DestinationCountryLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", RdbLibrary.CountryQueries.GetTranshipmentRemovalDestinationCountries(m_AgentInventory.ReceiptUnLocation.Country) },
                    { "LookupText", eventArgs.Data.Trim() },
                    { "FilterColumns", new[] { EntityPropertyDescriptors.Country.IsoCode.Name, EntityPropertyDescriptors.Country.CountryName.Name}}
                });
            // Setting the country fires the property handler, which updates the destination port
            // control's state.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedDestinationCountry))
                m_AgentInventory.Declaration.Removal.TranshipmentDestinationCountry = selectedDestinationCountry;
        }
        
        private void LookupOnwardCarrierCommandHandler(EventArgs<string> eventArgs)
        {
            EntityPropertyDescriptors.AirCarrierPropertyDescriptor airCarrier = EntityPropertyDescriptors.AirCarrier;
            AirCarrier selectedOnwardCarrier =
                LookupDialogService.Lookup<AirCarrier>(null, new Dictionary<string, object>{
                    { "Title", Resources.AirCarrierLookupCaption },
                    { "Description", Resources.AirCarrierLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", RdbLibrary.AirCarrierQueries.GetAllAirCarriers() },
                    { "LookupText", eventArgs.Data.Trim() },
                    { "FilterColumns", new[] { airCarrier.Code.Name, airCarrier.Name_.Name}}
                });
            // Setting the carrier lets the property handler fill a blank air waybill prefix.
            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedOnwardCarrier))
                m_AgentInventory.Declaration.Removal.OnwardCarrier = selectedOnwardCarrier;
        }        

        private void LookupShipmentPortCommandHandler(string eventArgs)
        {
            LookupPortOfShipment(eventArgs);
        }

        private bool LookupPortOfShipment(string eventArgs)
        {
            // Null or empty input becomes an empty string; other input is trimmed.
            string searchValue = string.IsNullOrEmpty(eventArgs) ? string.Empty : eventArgs.Trim();
            // The named dialog yields a DynamicEntity row; a cancel or any other result type gives
            // null, and the method returns false.
            var entity = LookupDialogService.Lookup("lookupDialog://entityLookupPortOfShipment",
                new Dictionary<string, object>
                    {
                        {"PersistenceController", PersistenceController},
                        {"LookupText", searchValue}
                    }) as DynamicEntity;
            if (entity == null) return false;
            // The row's UnLocationID is used to fetch the full UnLocation; indexing [0] requires
            // that ID to match one.
            var unLocationId = (Guid) entity["UnLocationID"];
            UnLocation unLocation = PersistenceController.FetchEntities<UnLocation>(BusinessObjectModel.RdbLibrary.UnLocationQueries.GetUnLocationById(unLocationId))[0];
            m_AgentInventory.Declaration.Removal.TranshipmentShipmentPort = unLocation;
            // The TSR code comes from the chosen row and is stored apart from the location.
            m_AgentInventory.Declaration.Removal.TranshipmentShipmentPortCode = (string)entity["TsrCode"];
            return true;
        }

        private void LookupCurrencyCommandHandler(EventArgs<string> eventArgs)
        {
            EntityPropertyDescriptors.CurrencyPropertyDescriptor currency = EntityPropertyDescriptors.Currency;
            Currency selectedCurrency =
                LookupDialogService.Lookup<Currency>(null, new Dictionary<string, object>{
                    { "Title", Resources.CurrencyLookupCaption },
                    { "Description", Resources.CurrencyLookupDescription },
                    { "PersistenceController", PersistenceController },
                    { "RdbQuery", RdbLibrary.CurrencyQueries.GetAllCurrencies() },
                    { "LookupText", eventArgs.Data.Trim() },
                    { "FilterColumns", new[] { currency.Code.Name, currency.Name_.Name}}
                });
            if (!BusinessObjectFunctions.IsBusinessObjectNull(selectedCurrency))
                m_AgentInventory.Declaration.Removal.TranshipmentValueCurrency = selectedCurrency;
        }

        public void Remove(AgentInventory agentInventory)
        {
            // The passed entity supplies only its ID; the record is refetched through this
            // presenter's controller.
            AgentInventory removal = ImportRecord(agentInventory);
            m_AgentInventory = removal;
            m_JobTaskStatus = m_AgentInventory.JobTaskStatus;
            bool isRemovalPresent = !BusinessObjectFunctions.IsBusinessObjectNull(m_AgentInventory.Declaration.Removal);
            // An existing removal at status CT is shown read-only. A newly added removal is never
            // treated as accepted, because isRemovalPresent was false.
            m_ShowAcceptedRemoval = isRemovalPresent && m_AgentInventory.CustomsStatus == CustomsStatus.CT(m_AgentInventory.PersistenceManager);
            // After this line, Declaration.Removal is taken to exist by all later code.
            if (!isRemovalPresent)
                removal.AddRemoval(DeclarationType.TSR(removal.PersistenceManager));
            if (!m_ShowAcceptedRemoval)
            {
                // The handlers are wired only when editable, so in read-only mode m_HasChanges
                // stays false.
                m_AgentInventory.Declaration.Removal.PropertyChanged += RemovalPropertyChangedHandler;
                removal.Declaration.Removal.ColumnChanged += DataColumnChanged;
                // Column changes on both the removal and the inventory count as edits.
                removal.ColumnChanged += DataColumnChanged;
            }
            SetupValidation();
            SetupView();
        }

        private void DataColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // Once set, the flag stays set, so later changes are not examined.
            if (m_HasChanges) return;
            // Because && binds tighter than ||, any proposed value that is neither null nor DBNull
            // counts, including an empty string. Clearing a column to null or DBNull does not set
            // the flag.
            if (e.ProposedValue != null && e.ProposedValue != DBNull.Value ||
                e.ProposedValue is string && !string.IsNullOrEmpty(e.ProposedValue as string))
                m_HasChanges = true;
        }

        private void SetupValidation()
        {
            // Runs after the removal is certain to exist, attaching Removal validation to this
            // presenter's controller.
            PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<Removal>());
        }

        private void RemovalPropertyChangedHandler(object sender, PropertyChangedEventArgs e)
        {
            // Passes true when the new country's ISO code is empty, so the port control follows
            // whether a country is chosen; the location branch below does the same for the country
            // control.
            if (e.PropertyName == EntityPropertyDescriptors.Removal.TranshipmentDestinationCountry.Name)
            {
                View.EnableDisableDestinationPort(string.IsNullOrEmpty(m_AgentInventory.Declaration.Removal.TranshipmentDestinationCountry.IsoCode));
            }
            if (e.PropertyName == EntityPropertyDescriptors.Removal.DestinationLocation.Name)
            {
                View.EnableDisableDestinationCountry(string.IsNullOrEmpty(m_AgentInventory.Declaration.Removal.DestinationLocation.IataPortCode));
            }
            if (e.PropertyName == EntityPropertyDescriptors.Removal.OnwardCarrier.Name)
            {
                // The carrier's prefix is copied only when the prefix is blank, so a prefix the
                // user typed is kept.
                if (string.IsNullOrEmpty(m_AgentInventory.Declaration.Removal.OnwardAirWaybillPrefix))
                    m_AgentInventory.Declaration.Removal.OnwardAirWaybillPrefix = m_AgentInventory.Declaration.Removal.OnwardCarrier.AirWaybillPrefix;
            }
        }

        private AgentInventory ImportRecord(AgentInventory inventory)
        {
            // DataSourceOnly makes the fetch go to the data source; result[0] requires the record
            // to still exist.
            var priamryKeys = new PrimaryKeyList { new PrimaryKey(typeof(AgentInventory), inventory.AgentInventoryID) };
            IList<AgentInventory> result = PersistenceController.FetchEntities<AgentInventory>(priamryKeys, QueryStrategy.DataSourceOnly);
            return result[0];
        }

        private void SetupView()
        {
            // The view is bound to the removal, not to the inventory.
            View.SetBindingObject(m_AgentInventory.Declaration.Removal);
            View.SelectFirstControl();
            // Read-only mode is applied after binding and focusing the first control.
            if (m_ShowAcceptedRemoval)
                View.SetControlReadOnly();            
            // The button controller gets the removal before the commands re-query their
            // can-execute state.
            m_ButtonStateController.SetRemovalToManage(m_AgentInventory.Declaration.Removal);
            UpdateCommandCanExecute();
        }

        public void HostClosing(ref bool cancel)
        {
            // Unless a message was sent, the incoming cancel value is replaced by the result of
            // CheckForChanges.
            if (!m_MessageSent)
                cancel = CheckForChanges();
            // The job task is cancelled only when the close goes ahead and a status exists.
            if (!cancel && !BusinessObjectFunctions.IsBusinessObjectNull(m_JobTaskStatus))
                EventAggregator.GetEvent<CancelTaskButtonEvent>().Publish(BusinessObjectSummary.Create(m_JobTaskStatus));
        }

        private bool CheckForChanges()
        {
            View.Validate();
            // With nothing pending in the controller, the view closes without a prompt.
            if (!PersistenceController.HasChanges) return false;
            // A prompt needs both pending controller changes and a recorded column edit; read-only
            // records never prompt.
            if (!m_ShowAcceptedRemoval && m_HasChanges)
            {
                switch (MessageBoxService.PromptSend())
                {
                    case PromptSendResult.Cancel:
                        return true;
                    case PromptSendResult.Yes:
                        // Authorisation is checked here with no entity, then again inside
                        // ValidateSaveAndSend. A successful send returns false, so the close
                        // proceeds; a failure keeps the form open.
                        if(!AuthorisationService.IsAuthorised("action://imports/transhipmentEditor/sendTsr", null)) return true;
                        return !ValidateSaveAndSend();
                    case PromptSendResult.No:
                        // Answering No closes without saving.
                        return false;
                }
            }
            return false;
        }

        public void HostClosed()
        {
            ((IDisposable)PersistenceController).Dispose();
        }

        public bool OnPortOfShipmentValidated(string portCode)
        {
            // An empty code counts as valid and clears both the port and its code.
            if (string.IsNullOrEmpty(portCode))
            {
                m_AgentInventory.Declaration.Removal.TranshipmentShipmentPort = PersistenceController.GetNullEntity<UnLocation>();
                m_AgentInventory.Declaration.Removal.TranshipmentShipmentPortCode = string.Empty;
                return true;
            }
            // The typed code is stored before the lookup, so an unmatched code stays in the field.
            m_AgentInventory.Declaration.Removal.TranshipmentShipmentPortCode = portCode;
            IEntityQuery query = new StoredProcedureLibrary().GetListOfPortOfShipmentCodesByCodeForTranshipment(portCode);
            var list = PersistenceController.FetchEntities<DynamicEntity>(query);
            // Exactly one match is resolved directly. Zero or several matches go to
            // IdentifyPortCode.
            if (list.Count != 1) return IdentifyPortCode(list, portCode);
            var unLocation = (Guid) list[0]["UnLocationID"];
            UnLocation unLocations = PersistenceController.FetchEntities<UnLocation>(BusinessObjectModel.RdbLibrary.UnLocationQueries.GetUnLocationById(unLocation))[0];
            m_AgentInventory.Declaration.Removal.TranshipmentShipmentPort = unLocations;
            // An empty string clears any earlier error indicator.
            View.SetPortOfShipmentErrorIndicator(string.Empty);
            return true;
        }

        private bool IdentifyPortCode(IList<DynamicEntity> entities, string portCode)
        {
            if (entities.Count == 0)
            {
                m_AgentInventory.Declaration.Removal.TranshipmentShipmentPort = PersistenceController.GetNullEntity<UnLocation>();
                // With no match, the port is cleared and an error is shown.
                View.SetPortOfShipmentErrorIndicator(CYRETIX.Sequoia.Client.TorroVik.Properties.Resources.RemovalPortOfShipmentMustBeDomesticErrorMessage);
                return false;
            }
            // With several matches, the lookup dialog opens with the typed code, and the result is
            // true only if the user picks a row.
            return LookupPortOfShipment(portCode);
        }

        private void UpdateCommandCanExecute()
        {
            ((DelegateCommand<Removal>)SendCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<Removal>)PrintC1ReportCommand).RaiseCanExecuteChanged();
        }
    }
}
