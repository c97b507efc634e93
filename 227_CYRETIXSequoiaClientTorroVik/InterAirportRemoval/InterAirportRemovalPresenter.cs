/*
 * Edits an inter-airport removal for an agent inventory record. Remove re-fetches the inventory
 * from the data source and adds an IAR removal if there is none. It then binds both the inventory
 * and a view object wrapping the removal to the view. The commands drive lookups of destination
 * port, onward carrier and shed, which write into the view object, and they also handle sending
 * and C1 report printing. One persistence controller per presenter serves every lookup, save and
 * the view object, and HostClosed disposes it. Remove must run before any command handler or
 * HostClosing, because they all dereference m_AgentInventory and ViewObject.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.TorroVik.C1ReportList;
using CYRETIX.Sequoia.Client.TorroVik.Controllers;
using CYRETIX.Sequoia.Client.TorroVik.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.PersistenceController;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.TorroVik.InterAirportRemoval
{
    public class InterAirportRemovalPresenter : IInterAirportRemovalPresenter
    {
        #region private fields

        /// <summary>
        /// Holds the re-fetched inventory set in Remove; it stays null until Remove runs, so
        /// handlers that dereference it cannot be used before then.
        /// </summary>
        private AgentInventory m_AgentInventory;
        /// <summary>
        /// Supplies the CanExecute predicates for Send and PrintC1Report; SetupView tells it which
        /// removal to manage.
        /// </summary>
        private RemovalButtonStateController m_ButtonStateController;
        /// <summary>
        /// Holds the result of the last send; once it is true, HostClosing skips the change check
        /// and the save prompt.
        /// </summary>
        private bool m_MessageSent;
        private BindingSource m_AgentBindingSource;
        private BindingSource m_RemovalBindingSource;
        /// <summary>
        /// True only when a removal already existed at Remove time and the inventory's customs
        /// status equals the CW row. It makes the view read-only and suppresses the save prompt on
        /// close.
        /// </summary>
        private bool m_ShowAcceptedRemoval;
        /// <summary>
        /// Captured in Remove; if it is not null when the close goes ahead, its summary is
        /// published with CancelTaskButtonEvent.
        /// </summary>
        private JobTaskStatus m_JobTaskStatus;
        #endregion

        #region properties
        public IInterAirportRemovalView View { get; private set; }
        public ICommand SendCommand { get; private set; }
        public ICommand LookupAirportCommand { get; private set; }
        public ICommand LookupShedCommand { get; private set; }
        public ICommand LookupAirCarrierCommand { get; private set; }
        public ICommand PrintC1ReportCommand { get; private set; }

        protected IUnityContainer Container { get; set; }
        protected IPersistenceController PersistenceController { get; private set; }
        protected IMessageBoxService MessageBoxService { get; private set; }
        protected IEventAggregator EventAggregator { get; private set; }
        protected ISendMessageService SendMessageService { get; set; }
        protected ILookupDialogService LookupDialogService { get; private set; }
        protected IPrintReportService PrintReportService { get; set; }
        protected IModalDialogService DialogService { get; set; }
        protected IAuthorisationService AuthorisationService { get; private set; }
        public InterAirportRemovalViewObject ViewObject { get; private set; }
        #endregion

        #region constructors
        public InterAirportRemovalPresenter(IUnityContainer container,
                                         IInterAirportRemovalView view,
                                         IPersistenceControllerService persistenceControllerService,
                                         IMessageBoxService messageBoxService,
                                         IEventAggregator eventAggregator,
                                         ISendMessageService sendMessageService,
                                         ILookupDialogService lookupDialogService,
                                         IPrintReportService printReportService,
                                         IModalDialogService modalDialogService,
                                         IAuthorisationService authorisationService)
        {
            // The controller created here belongs to this presenter instance alone; HostClosed
            // disposes it.
            PersistenceController = persistenceControllerService.CreatePersistenceController();
            // The default save order writes the inventory, declaration and link rows before the
            // Removal when several are saved together.
            PersistenceController.SetDefaultSaveOrder(typeof (AgentInventory),
                                                      typeof (Declaration),
                                                      typeof (AgentInventoryDeclaration),
                                                      typeof (Removal));
            // Every save through this controller runs business object validation on Removal
            // entities.
            PersistenceController.Behaviours.Attach(new BusinessObjectValidationPersistenceBehaviour<Removal>());

            Container = container;
            MessageBoxService = messageBoxService;
            EventAggregator = eventAggregator;
            SendMessageService = sendMessageService;
            LookupDialogService = lookupDialogService;
            PrintReportService = printReportService;
            DialogService = modalDialogService;
            AuthorisationService = authorisationService;
            // Runs after Container is assigned above, because CreateCommands resolves its command
            // factory from the container.
            CreateCommands();

            View = view;
            // The back-reference lets the view route its user actions to this presenter.
            View.Presenter = this;
        }

        #endregion

        /// <summary>
        /// This method sets up the commands required for the Presenter and View
        /// </summary>
        private void CreateCommands()
        {
            var factory = Container.Resolve<IDelegateCommandFactory>();
            m_ButtonStateController = new RemovalButtonStateController();
            // Only Send and PrintC1Report get a CanExecute predicate; the lookup commands are
            // always enabled. The same action key is checked again by AuthorisationService in
            // ValidateSaveAndSend.
            SendCommand = factory.CreateDelegateCommand<object>(SendCommandHandler,
                                                        m_ButtonStateController.SendButtonEnabled,
                                                        "action://imports/interAirportRemovalEditor/sendIar");
            LookupShedCommand = factory.CreateDelegateCommand<object>(LookupShedCommandHandler, "action://imports/interAirportRemovalEditor/lookupShed");

            LookupAirCarrierCommand = factory.CreateDelegateCommand<object>(LookupAirCarrierCommandHandler,
                                                                    "action://imports/interAirportRemovalEditor/lookupCarrier");
            LookupAirportCommand = factory.CreateDelegateCommand<object>(LookupAirportCommandHandler,
                                                                 "action://imports/interAirportRemovalEditor/lookupPort");
            // Its enabled state comes from the button state controller, which is refreshed by
            // UpdateCommandCanExecute.
            PrintC1ReportCommand = factory.CreateDelegateCommand<object>(PrintC1ReportCommandHandler,
                                                                 m_ButtonStateController.PrintC1ReportButtonEnabled,
                                                                 "action://imports/removalsEditor/printC1Report");
        }

        /// <summary>
        /// Either display the report list, or if no available pieces to report with, display a message
        /// </summary>
        /// <param name="obj"></param>
        private void PrintC1ReportCommandHandler(object obj)
        {
            // With zero pieces received, the handler shows an alert and stops, so no report is
            // prepared, saved or printed.
            if (m_AgentInventory.PiecesRecieved == 0)
            {
                MessageBoxService.Alert(Resources.C1ReportCaption, Resources.NoAvailablePiecesToCreateReportMessage,
                   Resources.NoAvailablePiecesToCreateReportText);
                return;
            }
            RemovalReport report;
            // Runs before ShowReportList so that the removal's report collection is prepared
            // before it is bound to the list.
            m_AgentInventory.Declaration.Removal.CheckAndAddRemovalReport(out report);
            // Null when the user cancels the list dialog; in that case nothing is printed or
            // saved.
            var reportToPrint = ShowReportList();
            if (!reportToPrint.IsBusinessObjectNull())
                PrintC1Report(reportToPrint);
        }

        /// <summary>
        /// Displays the C1 report list
        /// </summary>
        /// <returns>The Report selected if the user selects a report and clicks ok, otherwise null</returns>
        private RemovalReport ShowReportList()
        {
            // A fresh report list presenter is resolved from the container on each print, bound to
            // the removal's RemovalReports.
            IC1ReportPresenter presenter = Container.Resolve<IC1ReportPresenter>();
            presenter.SetRemovalReports(new BindingSource() { DataSource = m_AgentInventory.Declaration.Removal.RemovalReports });
            object returnObject;
            // Any dialog result other than OK yields null. On OK, the returned object is cast with
            // as, so a non-RemovalReport value also yields null.
            if (DialogService.ShowDialog(presenter, out returnObject) != MessageDialogResult.OK)
            {
                return null;
            }
            return returnObject as RemovalReport;
        }

        /// <summary>
        /// Print the C1 report
        /// </summary>
        /// <param name="reportToPrint"></param>
        private void PrintC1Report(RemovalReport reportToPrint)
        {
            // Trace: a report with ReportDate set and IsReprint null or false is marked as a
            // reprint and keeps its date. A report with no ReportDate is stamped with the current
            // time and its IsReprint stays unchanged. A report that has a date and IsReprint
            // already true changes nothing.
            if (reportToPrint.ReportDate.HasValue && (!reportToPrint.IsReprint.HasValue || reportToPrint.IsReprint.Value == false))
            {
                reportToPrint.IsReprint = true;
            }
            else if (!reportToPrint.ReportDate.HasValue)
            {
                reportToPrint.ReportDate = DateTime.Now;
            }
            // Pending changes, including the reprint flag or report date just set, are saved
            // before the print call.
            if (PersistenceController.HasChanges)
            {
                PersistenceController.SaveChanges();
            }
            // Passes the selected report to the print service under the report name "C1".
            PrintReportService.PrintReport(reportToPrint, "C1");
        }

        /// <summary>
        /// This method performs the lookup for Airports
        /// </summary>
        /// <param name="obj">object to use as the lookup filter text</param>
        private void LookupAirportCommandHandler(object obj)
        {
            // HostClosing sets PreventLookup while it checks for changes, so any lookup triggered
            // during that check returns at once.
            if (ViewObject.PreventLookup)
                return;
            // A non-string or empty argument becomes an empty string, so the dialog opens with
            // empty lookup text.
            string searchText = obj as string;
            if (string.IsNullOrEmpty(searchText))
                searchText = string.Empty;
            EntityPropertyDescriptors.UnLocationPropertyDescriptor unlocDescriptor = EntityPropertyDescriptors.UnLocation;

            // Options go in as an anonymous object converted to a dictionary. The query limits the
            // list to IAR destination ports, which are filterable by IATA port code and name.
            UnLocation port = LookupDialogService.Lookup<UnLocation>(null, new
                                                                           {
                                                                               Title = Resources.DestinationPortLookupCaption,
                                                                               Description = Resources.DestinationPortLookupDescription
                                                                               ,
                                                                               PersistenceController = PersistenceController,
                                                                               RdbQuery = UnLocationQueries.GetInterAirportRemovalDestinationPorts(),
                                                                               LookupText = searchText,
                                                                               FilterColumns =
                                                                                   new[]
                                                                                   {unlocDescriptor.IataPortCode.Name,unlocDescriptor.Name_.Name}
                                                                           }.ConvertToDictionary());
            // A cancelled lookup returns a null business object and leaves DestinationLocation
            // unchanged.
            if (!port.IsBusinessObjectNull())
                ViewObject.DestinationLocation = port;

        }

        /// <summary>
        /// This method performs the lookup for Air Carriers
        /// </summary>
        /// <param name="obj"></param>
        private void LookupAirCarrierCommandHandler(object obj)
        {
            if (ViewObject.PreventLookup)
                return;
            string searchText = obj as string;
            if (string.IsNullOrEmpty(searchText))
                searchText = string.Empty;
            EntityPropertyDescriptors.AirCarrierPropertyDescriptor airCarDescriptor = EntityPropertyDescriptors.AirCarrier;
            // Lists all air carriers, filterable by carrier code and name.
            var carrier = LookupDialogService.Lookup<AirCarrier>(null, new
                                                                           {
                                                                               Title = Resources.AirCarrierLookupCaption,
                                                                               Description = Resources.AirCarrierLookupDescription,
                                                                               PersistenceController = PersistenceController,
                                                                               RdbQuery = AirCarrierQueries.GetAllAirCarriers(),
                                                                               LookupText = searchText,
                                                                               FilterColumns =
                                                                                   new[]
                                                                                   { airCarDescriptor.Code.Name, airCarDescriptor.Name_.Name }
                                                                           }.ConvertToDictionary());
            // A cancelled lookup leaves OnwardCarrier unchanged.
            if (!carrier.IsBusinessObjectNull())
                ViewObject.OnwardCarrier = carrier;

        }

        /// <summary>
        /// This method performs the lookup for Sheds
        /// </summary>
        /// <param name="obj"></param>
        private void LookupShedCommandHandler(object obj)
        {
            if(ViewObject.PreventLookup)
                return;
            string searchText = obj as string;
            if (string.IsNullOrEmpty(searchText))
                searchText = string.Empty;
            // With no destination chosen, every IAR shed is offered. Otherwise only sheds at the
            // destination's IATA port are offered, so choosing the port first narrows this list.
            RdbQuery query = ViewObject.DestinationLocation.IsNullEntity ? ShedQueries.GetAllInterAirportRemovalSheds() : ShedQueries.GetInterAirportRemovalShedsByIataPort(ViewObject.DestinationLocation.IataPortCode);

            Shed shed = LookupDialogService.Lookup<Shed>(null, new
                                                                {
                                                                    Title = Resources.ShedLookupCaption,
                                                                    Description = Resources.ShedLookupDescription,
                                                                    PersistenceController = PersistenceController,
                                                                    RdbQuery = query,
                                                                    LookupText = searchText,
                                                                    FilterColumns = new[] {EntityPropertyDescriptors.Shed.Code.Name, EntityPropertyDescriptors.Shed.Name_.Name}
                                                                }.ConvertToDictionary());

            // Unlike the other lookups, the result goes to SetShed without a null check, so the
            // view object decides what a cancelled lookup does.
            ViewObject.SetShed(shed);
        }


        /// <summary>
        /// This method performs the save & send of the IAR Removal
        /// </summary>
        /// <param name="obj"></param>
        private void SendCommandHandler(object obj)
        {
            // The form closes only when authorisation, validation, save and send all succeed; any
            // failure leaves it open with the data as it stands.
            if (ValidateSaveAndSend())
            {
                CloseForm();
            }

        }

        /// <summary>
        /// This method fires the Close View Event for the View
        /// </summary>
        private void CloseForm()
        {

            // Publishes the view itself as the payload so that the subscriber knows which view to
            // close.
            EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }


        /// <summary>
        /// This method does the validate and save/send of the screen - returns true if successful, false otherwise.
        /// </summary>
        /// <returns></returns>

        private bool ValidateSaveAndSend()
        {
            // Each step short-circuits. If the user is not authorised, validation never runs; an
            // invalid view saves nothing; a failed save sends nothing.
            if (!AuthorisationService.IsAuthorised("action://imports/interAirportRemovalEditor/sendIar", m_AgentInventory))
            {
                return false;
            }
            if (!View.Validate())
            {
                return false;
            }
            if (!PersistenceController.SaveChanges())
            {
                return false;
            }
            // A send that fails after a successful save leaves m_MessageSent false, so closing
            // will still check for changes.
            m_MessageSent = SendMessageService.Send(m_AgentInventory.Declaration.Removal, "process://cusdec.iar.ccsuk");
            return m_MessageSent;
        }

        /// <summary>
        /// This method sets up the screen based on the existence of the supplied removal
        /// </summary>
        /// <param name="recordToRemove"></param>

        public void Remove(AgentInventory recordToRemove)
        {
            // Works on a freshly fetched copy rather than the passed instance, so this presenter's
            // persistence controller tracks all changes.
            var inventory = ImportRecord(recordToRemove);

            m_AgentInventory = inventory;
            m_JobTaskStatus = m_AgentInventory.JobTaskStatus;
            // Must be evaluated before AddRemoval below; afterwards a removal would always exist,
            // and a newly created removal could be treated as accepted.
            bool removalExists = !m_AgentInventory.Declaration.Removal.IsBusinessObjectNull();
            m_ShowAcceptedRemoval = removalExists &&
                                    m_AgentInventory.CustomsStatus ==
                                    CustomsStatusDataRow.CW(m_AgentInventory.PersistenceManager);
            if (!removalExists)
            {
                // An inventory without a removal gets a new one with the IAR declaration type, so
                // the rest of setup always has a removal to bind.
                inventory.AddRemoval(DeclarationTypeDataRow.IAR(inventory.PersistenceManager));
            }
            SetupView(inventory);
        }

        /// <summary>
        /// This method re-fetches the supplied manifest
        /// </summary>
        /// <param name="inventory">the manifest to fetch</param>
        /// <returns>The refetched manifest</returns>
        private AgentInventory ImportRecord(AgentInventory inventory)
        {
            // Fetches by primary key with DataSourceOnly so the data comes from the data source
            // rather than a cached copy, and takes the first result.
            var key = new PrimaryKeyList()
                          {new PrimaryKey(typeof (AgentInventory), inventory.AgentInventoryID)};
            var record = PersistenceController.FetchEntities<AgentInventory>(key, QueryStrategy.DataSourceOnly);
            return record[0];
        }

        /// <summary>
        /// This method performs the steps required to get the view ready for display to the user.
        /// </summary>
        /// <param name="data">The data to bind to the view</param>
        private void SetupView(AgentInventory data)
        {
            // The button state controller must know the removal before the CanExecute refresh at
            // the end of this method.
            m_ButtonStateController.SetRemovalToManage(data.Declaration.Removal);
            // The inventory and the view object are bound through separate sources: the first for
            // inventory fields and the second for removal fields exposed by ViewObject.
            m_AgentBindingSource = new BindingSource(data, string.Empty);
            ViewObject = new InterAirportRemovalViewObject(data.Declaration.Removal, PersistenceController, LookupDialogService);

            m_RemovalBindingSource = new BindingSource(ViewObject, string.Empty);

            View.SetViewData(m_AgentBindingSource, m_RemovalBindingSource);
            View.SelectFirstControl();

            // An accepted removal (customs status CW) is displayed read-only.
            if (m_ShowAcceptedRemoval)
            {
                View.SetControlReadOnly();
            }

            // Re-evaluates all five commands now that the removal and the view object exist.
            UpdateCommandCanExecute();
        }

        /// <summary>
        /// This method handles the procedure when the host is closing and performs checks for first-time save
        /// and data changes
        /// </summary>
        /// <param name="cancel"></param>
        public void HostClosing(ref bool cancel)
        {
            // Lookups are suppressed only while validation and the change check run, and are
            // enabled again afterwards whatever the outcome.
            ViewObject.PreventLookup = true;
            // After a successful send no check runs, and cancel keeps the value the caller passed
            // in.
            if (m_MessageSent == false)
            {
                cancel = !CheckForChanges();
            }
            ViewObject.PreventLookup = false;
            // Only when the close goes ahead and a job task status exists is the cancel-task event
            // published with that status's summary.
            if(!cancel)
            if(!m_JobTaskStatus.IsBusinessObjectNull())
                EventAggregator.GetEvent<CancelTaskButtonEvent>()
                    .Publish(BusinessObjectSummary.Create(m_JobTaskStatus));
        }

        /// <summary>
        /// This method checks to see if the removal has changed, and then, unless the removal has already been
        /// accepted, prompts the user to save changes.
        /// </summary>
        /// <returns>TRUE - if the screen can close</returns>
        private bool CheckForChanges()
        {
            // An invalid view blocks the close only if there are changes; an invalid view with no
            // changes closes without a prompt.
            if (!View.Validate() && ViewObject.HasChanges)
                return false;

            if (!ViewObject.HasChanges)
                return true;
            // For an accepted removal no prompt appears and the close goes ahead even with
            // changes.
            if (!m_ShowAcceptedRemoval)
            {
                PromptSendResult result = MessageBoxService.PromptSend();
                switch (result)
                {
                    case PromptSendResult.Cancel:
                        return false;
                    case PromptSendResult.Send:
                        return ValidateSaveAndSend();
                    // SaveOnly lets the close proceed; this method performs no save for it.
                    case PromptSendResult.SaveOnly:
                        return true;
                }
            }
            // Also reached for an accepted removal, or for any prompt result other than the three
            // handled cases.
            return true;
        }

        /// <summary>
        /// This method performs the final cleanup items before the host closes
        /// </summary>
        public void HostClosed()
        {
            // After disposal this presenter can no longer save, fetch or run lookups, so
            // HostClosed must be the last call.
            PersistenceController.Dispose();
        }

        /// <summary>
        /// This method updates all commands to ensure they have their CanExecute() methods evaluated against latest data
        /// </summary>
        private void UpdateCommandCanExecute()
        {
            ((DelegateCommand<Object>)SendCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<Object>)LookupShedCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<Object>)LookupAirCarrierCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<Object>)LookupAirportCommand).RaiseCanExecuteChanged();
            ((DelegateCommand<Object>)PrintC1ReportCommand).RaiseCanExecuteChanged();
        }
    }
}
