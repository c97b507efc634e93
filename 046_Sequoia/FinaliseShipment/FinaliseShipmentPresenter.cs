/*
 * Runs a modal dialog that finalises an export shipment. FinaliseShipment opens a persistence
 * checkpoint, wraps the shipment in a binding view object and sets up the editor by shipment type
 * (air, ocean, or road for any other type). It then shows the dialog, and any result other than Ok
 * rolls the checkpoint back. The finalise command checks the editor, validates and saves, asks the
 * shipment service to finalise, and can also send a print message before it accepts. The lookup
 * commands fill in the destination, transport nationality and shed, and the shed editor is locked
 * whenever the destination's country is not the UK country row.
 */
namespace CYRETIX.Sequoia.Client.Core.FinaliseShipment
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Core.Properties;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
    using CYRETIX.Sequoia.Server.Client.Shipment;
    using CYRETIX.Sequoia.Service.Contracts.ShipmentService.DataContracts;
    using FensaFen.Persistence.Rdb;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    public class FinaliseShipmentPresenter : IFinaliseShipmentPresenter, IModalDialogPresenter
    {
        #region Fields

        /// <summary>
        /// Shipment being finalised. It is set only by FinaliseShipment and read by every handler,
        /// so no command may run before FinaliseShipment has been called.
        /// </summary>
        private CYRETIX.Sequoia.BusinessObjectModel.Shipment m_ShipmentRecord;
        private BindingSource m_BindingSource;
        /// <summary>
        /// True when the shipment was in the unfinalised state on entry. After a successful
        /// finalisation this flag causes the print message to be sent.
        /// </summary>
        private bool m_ManualPrintAdsReport;
        /// <summary>
        /// Outcome of the last FinaliseShipmentViaShipmentServiceClient call. That method resets it
        /// to false first, so a call that fails never leaves a true value from an earlier call.
        /// </summary>
        private bool m_ShipmentFinalised;
        /// <summary>
        /// Used only to ask whether the airline export fallback is enabled. When it is, the local
        /// finalisation validation is skipped.
        /// </summary>
        private readonly CYRETIX.Sequoia.Server.Client.MessageProcessingService.IExportMessageProcessingServiceClient m_ExportMessageProcessingServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IShipmentServiceClient m_ShipmentServiceClient;
        private readonly IValidationDialogService m_ValidationDialogService;

        #endregion

        #region Constructors

        /// <summary>
        /// Logger keyed to this class, found through reflection on the current method's declaring
        /// type.
        /// </summary>
        private readonly CYRETIX.Common.Logging.ILoggingService m_Logger = new CYRETIX.Common.Logging.LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Stores the services and resolves the two service clients from the factory. It then
        /// builds the commands and registers itself as the editor's presenter. UnityContainer must
        /// be assigned before CreateCommands, because that method resolves the command factory from
        /// it.
        /// </summary>
        public FinaliseShipmentPresenter(IUnityContainer unityContainer,
            IFinaliseShipmentEditor finaliseShipmentEditor,
            IMessageBoxService messageBoxService,
            IModalDialogService modalDialogService,
            IListConverterService listConverterService,
            ISendMessageService sendMessageService,
            ILookupDialogService lookupDialogService,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            IValidationDialogService validationDialogService)
        {
            UnityContainer = unityContainer;
            FinaliseShipmentEditor = finaliseShipmentEditor;
            ModalDialogService = modalDialogService;
            MessageBoxService = messageBoxService;
            SendMessageService = sendMessageService;
            ListConverterService = listConverterService;
            LookupDialogService = lookupDialogService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;


            m_ExportMessageProcessingServiceClient = serviceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>();
            m_ShipmentServiceClient = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();

            CreateCommands();
            FinaliseShipmentEditor.Presenter = this;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Exposes the editor as the view for IModalDialogPresenter.
        /// </summary>
        public object View
        {
            get { return FinaliseShipmentEditor; }
        }

        public IRegionManager RegionManager { get; set; }

        /// <summary>
        /// AcceptCommand and CancelCommand have public setters and are never assigned in this
        /// class. The finalise and cancel handlers call Execute on them, so they must be set before
        /// either handler runs.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        public ICommand CancelCommand { get; set; }

        public ICommand LookupDestinationCommand { get; private set; }

        public ICommand LookupTransportNationalityCommand { get; private set; }

        public ICommand LookupShedCommand { get; private set; }

        public ICommand CancelDialogCommand { get; private set; }

        public ICommand FinaliseShipmentCommand { get; private set; }

        protected IUnityContainer UnityContainer { get; set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        protected IListConverterService ListConverterService { get; set; }

        protected ISendMessageService SendMessageService { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IModalDialogService ModalDialogService { get; set; }

        protected IFinaliseShipmentEditor FinaliseShipmentEditor { get; set; }

        /// <summary>
        /// Replaced on each FinaliseShipment call. The editor setup, the lookups and the save all
        /// share it.
        /// </summary>
        protected IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Binding wrapper over the shipment, rebuilt by SetupEditor. It holds the destination,
        /// shed and nationality values and the PreventLookup flag.
        /// </summary>
        protected FinaliseShipmentDestinationViewObject DestinationViewObject { get; set; }

        #endregion

        #region Methods

        /// <summary>
        /// If the container yields no command factory, the method returns and every command
        /// property stays null. Only the three lookup commands are registered under action
        /// addresses; cancel and finalise are plain delegate commands.
        /// </summary>
        private void CreateCommands()
        {
            IDelegateCommandFactory commandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (commandFactory == null)
                return;

            LookupDestinationCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupDestinationCommandHandler, "action://export/consolidationEditor/lookupDestinationPort");
            LookupShedCommand = commandFactory.CreateDelegateCommand<object>(LookupShedCommandHandler, "action://export/exportModule/lookupShedCommand");
            LookupTransportNationalityCommand = commandFactory.CreateDelegateCommand<EventArgs<string>>(LookupTransportCountryCommandHandler, "action://export/consolidationEditor/lookupTransportNationality");

            CancelDialogCommand = commandFactory.CreateDelegateCommand<object>(CancelDialogCommandHandler);
            FinaliseShipmentCommand = commandFactory.CreateDelegateCommand<object>(FinaliseShipmentCommandHandler);
        }

        /// <summary>
        /// Blocks until the dialog closes. The checkpoint is begun before SetupEditor, so the
        /// default transport mode written by the SetupFor methods is also undone if the user
        /// cancels.
        /// </summary>
        public void FinaliseShipment(Shipment shipmentToFinalise, IPersistenceController persistenceController)
        {
            // If the record is unfinalised, then the ads doc needs printing after that process, in its own method (not from a service) in order for the doc
            // to be added to the print dialog
            m_ManualPrintAdsReport = ReferenceEquals(shipmentToFinalise.ShipmentState, ShipmentStateDataRow.ShipmentUnfinalised(shipmentToFinalise.PersistenceManager));
            PersistenceController = persistenceController;
            // Start transaction so we can cancel
            PersistenceController.BeginCheckpoint();

            m_ShipmentRecord = shipmentToFinalise;
            SetupEditor();

            // The dialog output is discarded; GetDialogOutput always returns null.
            object o;
            if (ModalDialogService.ShowDialog(this, out o) != MessageDialogResult.Ok)
                // revert checkpoint so no changes made
                PersistenceController.RollbackCheckpoint();
        }

        /// <summary>
        /// Builds a fresh view object and binding source for each call; the empty data member binds
        /// the view object itself. The transport mode list builder is applied before the
        /// type-specific setup, and that setup may then assign a default mode.
        /// </summary>
        private void SetupEditor()
        {
            DestinationViewObject = new FinaliseShipmentDestinationViewObject(m_ShipmentRecord, PersistenceController, LookupDialogService);
            m_BindingSource = new BindingSource(DestinationViewObject, string.Empty);
            FinaliseShipmentEditor.SetBindingSource(m_BindingSource, PersistenceController);

            FinaliseShipmentEditor.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController,
                                                                                    EntityPropertyDescriptors.Shipment.DeliveryTransportMode,
                                                                                    "listConverterService://finalisationTransportModes"));

            // Air export goes to SetupForAir and ocean export to SetupForOcean. Every other
            // shipment type, whatever it is, gets the road layout.
            if (ReferenceEquals(m_ShipmentRecord.ShipmentType, ShipmentTypeDataRow.AirExport(m_ShipmentRecord.PersistenceManager)))
                SetupForAir();
            else if (ReferenceEquals(m_ShipmentRecord.ShipmentType, ShipmentTypeDataRow.OceanExport(m_ShipmentRecord.PersistenceManager)))
                SetupForOcean();
            else
                SetupForRoad();
        }

        /// <summary>
        /// A default transport mode is assigned only when the shipment has none. Indexing [0]
        /// requires the road mode query to return at least one row. Readonly status is then derived
        /// from the destination already on the view object.
        /// </summary>
        private void SetupForRoad()
        {
            FinaliseShipmentEditor.SetEditorForRoad();
            if (m_ShipmentRecord.DeliveryTransportMode.IsBusinessObjectNull())
                m_ShipmentRecord.DeliveryTransportMode = PersistenceController.FetchEntities<TransportMode>(TransportModeQueries.
                                                                                                 GetDeclarationRoadTransportMode())[0];

            SetViewReadonlyStatus(DestinationViewObject.DeliveryDestinationUnLocation);
        }

        /// <summary>
        /// Same pattern as road, using the ocean layout and the ocean declaration transport mode.
        /// </summary>
        private void SetupForOcean()
        {
            FinaliseShipmentEditor.SetEditorForOcean();
            if (m_ShipmentRecord.DeliveryTransportMode.IsBusinessObjectNull())
                m_ShipmentRecord.DeliveryTransportMode = PersistenceController.FetchEntities<TransportMode>(TransportModeQueries.
                                                                                                 GetDeclarationOceanTransportMode())[0];

            SetViewReadonlyStatus(DestinationViewObject.DeliveryDestinationUnLocation);
        }

        /// <summary>
        /// Same pattern as road, using the air layout and the air declaration transport mode.
        /// </summary>
        private void SetupForAir()
        {
            FinaliseShipmentEditor.SetEditorForAir();
            if (m_ShipmentRecord.DeliveryTransportMode.IsBusinessObjectNull())
                m_ShipmentRecord.DeliveryTransportMode = PersistenceController.FetchEntities<TransportMode>(TransportModeQueries.
                                                                                                 GetDeclarationAirTransportMode())[0];

            SetViewReadonlyStatus(DestinationViewObject.DeliveryDestinationUnLocation);
        }

        /// <summary>
        /// The steps run strictly in order: editor validation, shipment validation and save, the
        /// service finalisation, then the optional print. Any failing step returns and leaves the
        /// dialog open. The save runs before the service call, so the server finalises the
        /// persisted state. AcceptCommand runs only when every step succeeds, including the print
        /// send for shipments that started unfinalised.
        /// </summary>
        private void FinaliseShipmentCommandHandler(object obj)
        {
            if (!FinaliseShipmentEditor.Validate())
                return;

            if (!ValidateAndSave())
                return;

            FinaliseShipmentViaShipmentServiceClient();

            if (!m_ShipmentFinalised)
                return;

            if (m_ManualPrintAdsReport && !SendMessageService.Send(m_ShipmentRecord, "process://print.shipmentadsreport.report"))
                return;

            AcceptCommand.Execute(null);
        }

        private void FinaliseShipmentViaShipmentServiceClient()
        {
            // Reset first so that the handler's check reflects only this attempt.
            m_ShipmentFinalised = false;
            try
            {
                 m_Logger.Debug(x => x.Message("Invoking Shipment service to finalise shipment [{0}]", m_ShipmentRecord.ShipmentReference));

                // Converts the shipment's ID into the domain identifier that the shipment service
                // expects.
                var shipmentId = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Shipment.IShipment>(m_ShipmentRecord.ShipmentID);


                m_ShipmentServiceClient.FinaliseShipment(shipmentId);
                // Reached only if FinaliseShipment returned without throwing.
                m_ShipmentFinalised = true;
            }
            catch (FaultException<ShipmentStateDoesNotAllowFinalisationFault> faultException)
            {
                DisplayValidationErrors(faultException);
            }
            catch (System.Exception ex)
            {
                     m_Logger.Error(x => x.Message("An unexpected error occurred when trying to finalise a shipment matching shipment reference [{0}]. See error logs", m_ShipmentRecord.ShipmentReference)
                         .Exception(ex));
                MessageBoxService.Alert("Finalise shipment",
                  "An unexpected error occurred",
                  "An unexpected error occurred when trying to finalise a shipment. If this problem persists, please contact the CYRETIX Helpdesk");
            }
        }

        /// <summary>
        /// Each string in the fault's ValidationErrors becomes one error-level result, so a fault
        /// with two messages shows two errors under the given title. The CheckAndNotify return
        /// value is ignored here.
        /// </summary>
        private void DisplayValidationErrors(FaultException<ShipmentStateDoesNotAllowFinalisationFault> faultException)
        {
            var validationResults = faultException.Detail.ValidationErrors.Select(validationResult => new FailedValidationResult
                                                                                                          {
                                                                                                              ErrorMessage = validationResult,
                                                                                                              ErrorType = FailedValidationType.Error
                                                                                                          }).Cast<IFailedValidationResult>().ToList();

            m_ValidationDialogService.CheckAndNotify(validationResults, "Unable to finalise shipment");
        }


        /// <summary>
        /// Saves only when validation passes, and returns the result of SaveChanges so a failed
        /// save also stops finalisation.
        /// </summary>
        private bool ValidateAndSave()
        {
            if (!ValidateShipment())
                return false;

            return PersistenceController.SaveChanges();
        }

        /// <summary>
        /// When the airline export fallback is enabled, validation is skipped and true is returned.
        /// Otherwise the shipment's finalisation rules are checked and shown through a dialog
        /// service resolved from the container, not the injected one. If none can be resolved, the
        /// result is false, which blocks finalisation.
        /// </summary>
        private bool ValidateShipment()
        {
            if (m_ExportMessageProcessingServiceClient.GetIsAirlineExportFallbackEnabled())
                return true;

            IEnumerable<IFailedValidationResult> failedValidationResults = m_ShipmentRecord.ValidateForFinalisation();

            var validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();
            if (validationDialogService == null)
                return false;

            return validationDialogService.CheckAndNotify(failedValidationResults);
        }

        /// <summary>
        /// PreventLookup is set before cancelling, so LookupShedCommandHandler returns without
        /// opening a lookup from then on.
        /// </summary>
        private void CancelDialogCommandHandler(object obj)
        {
            DestinationViewObject.PreventLookup = true;
            CancelCommand.Execute(null);
        }

        /// <summary>
        /// Does nothing while PreventLookup is set, which SetViewReadonlyStatus does for non-UK
        /// destinations and the cancel handler does on close.
        /// </summary>
        private void LookupShedCommandHandler(object obj)
        {
            if (DestinationViewObject.PreventLookup)
                return;

            // Any non-string parameter, including null, yields empty lookup text.
            string shedLookupText = obj is string ? obj.ToString() : string.Empty;
            RdbQuery queryToUse;
            // With a destination chosen, only the sheds at that destination's IATA port are
            // offered; without one, all UK sheds are offered.
            if (!DestinationViewObject.DeliveryDestinationUnLocation.IsBusinessObjectNull())
                queryToUse = ShedQueries.GetShedsByIataPort(DestinationViewObject.DeliveryDestinationUnLocation.IataPortCode);
            else
                queryToUse = ShedQueries.GetAllUkSheds();

            string[] filterColumns = new[]
                                         {
                                             EntityPropertyDescriptors.Shed.Code.Name,
                                             EntityPropertyDescriptors.Shed.Name_.Name
                                         };

            Shed shed = LookupDialogService.Lookup<Shed>(
                null,
                new Dictionary<string, object>
                    {
                        {"Title", Resources.FinalisationDestinationShedLookupTitle},
                        {"Description", Resources.FinalisationDestinationShedLookupDescription},
                        {"PersistenceController", PersistenceController},
                        {"RdbQuery", queryToUse},
                        {"LookupText", shedLookupText},
                        {"FilterColumns", filterColumns}
                    });

            // The lookup result is passed on without a null check, so SetShed must cope with no
            // selection.
            DestinationViewObject.SetShed(shed);
        }

        /// <summary>
        /// The selected country is assigned directly with no null-entity check, unlike the
        /// destination lookup.
        /// </summary>
        private void LookupTransportCountryCommandHandler(EventArgs<string> eventArgs)
        {
            Country country = LookupDialogService.Lookup<Country>(
                null,
                new Dictionary<string, object>
                    {
                        {"Title", Resources.FinalisationTransportNationalityLookupTitle},
                        {"Description", Resources.FinalisationTransportNationalityLookupDescription},
                        {"PersistenceController", PersistenceController},
                        {"RdbQuery", CountryQueries.GetAllCountries()},
                        {"LookupText", eventArgs.Data},
                        {"FilterColumns", new[]
                                              {
                                                  EntityPropertyDescriptors.Country.IsoCode.Name,
                                                  EntityPropertyDescriptors.Country.CountryName.Name
                                              }}
                    });

            DestinationViewObject.DeliveryTransportCountry = country;
        }

        /// <summary>
        /// Air exports search IATA airports, filtered by IATA code and name. Every other type
        /// searches all UN locations, filtered by UN code and name.
        /// </summary>
        private void LookupDestinationCommandHandler(EventArgs<string> eventArgs)
        {
            RdbQuery queryToUse;
            string[] filterColumns = new string[2];

            if (ReferenceEquals(m_ShipmentRecord.ShipmentType, ShipmentTypeDataRow.AirExport(m_ShipmentRecord.PersistenceManager)))
            {
                queryToUse = UnLocationQueries.GetIataAirports();
                filterColumns[0] = EntityPropertyDescriptors.UnLocation.IataPortCode.Name;
                filterColumns[1] = EntityPropertyDescriptors.UnLocation.Name_.Name;
            }
            else
            {
                queryToUse = UnLocationQueries.GetAllUnLocations();
                filterColumns[0] = EntityPropertyDescriptors.UnLocation.Code.Name;
                filterColumns[1] = EntityPropertyDescriptors.UnLocation.Name_.Name;
            }

            UnLocation unLocation = LookupDialogService.Lookup<UnLocation>(
                null,
                new Dictionary<string, object>
                    {
                        {"Title", Resources.FinalisationDestinationLookupTitle},
                        {"Description", Resources.FinalisationDestinationLookupDescription},
                        {"PersistenceController", PersistenceController},
                        {"RdbQuery", queryToUse},
                        {"LookupText", eventArgs.Data},
                        {"FilterColumns", filterColumns}
                    });

            // If the lookup returns no location, the current destination and shed state are left
            // unchanged.
            if (unLocation.IsBusinessObjectNull())
                return;

            DestinationViewObject.DeliveryDestinationUnLocation = unLocation;

            // The readonly status is recomputed immediately so that the shed editor matches the
            // new destination.
            SetViewReadonlyStatus(unLocation);
        }

        /// <summary>
        /// Fetches the UK country each time and takes the first row, so that query must return a
        /// row. The port counts as UK only if its Country is that same instance. For example,
        /// choosing a destination in another country locks the shed editor, blocks shed lookups and
        /// replaces any chosen shed with the null entity.
        /// </summary>
        private void SetViewReadonlyStatus(UnLocation selectedPort)
        {
            var ukCountry = PersistenceController.FetchEntities<Country>(CountryQueries.GetUkCountry())[0];

            if (ReferenceEquals(selectedPort.Country, ukCountry))
            {
                // Destination is UK so set up our typical ukness
                DestinationViewObject.PreventLookup = false;
                FinaliseShipmentEditor.ToggleShedReadOnlyStatus(false);
                return;
            }

            DestinationViewObject.PreventLookup = true; // flag to stop people re-enabling the editors
            FinaliseShipmentEditor.ToggleShedReadOnlyStatus(true);
            DestinationViewObject.DeliveryDestinationShed = PersistenceController.GetNullEntity<Shed>();
        }

        /// <summary>
        /// Lets the editor request the same readonly re-evaluation when the destination changes
        /// outside the lookup command.
        /// </summary>
        public void HandleDestinationChanging()
        {
            SetViewReadonlyStatus(DestinationViewObject.DeliveryDestinationUnLocation);
        }

        /// <summary>
        /// No output is produced, and FinaliseShipment ignores the dialog output anyway.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        #endregion

    }
}
