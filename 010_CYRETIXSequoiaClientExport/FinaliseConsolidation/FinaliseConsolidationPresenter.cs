/*
 * Runs a modal dialog that finalises an export consolidation. The caller passes in a consolidation
 * and a persistence controller. The presenter opens a checkpoint, creates its commands, binds the
 * editor for air, ocean or road, and shows the dialog. Inside the dialog, the destination, shed
 * and transport-nationality lookups update a destination view object, and the finalise command
 * validates the view, the jobs and the consolidation before saving. When the dialog closes with
 * OK, the changes are saved, the consolidation service is asked to finalise, and for air the
 * carrier's FhlPimaAddress is checked; any other result rolls the checkpoint back.
 */
namespace CYRETIX.Sequoia.Client.Export.FinaliseConsolidation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Forms;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Core.FinaliseConsolidation;
    using CYRETIX.Sequoia.Client.Export.Constants;
    using CYRETIX.Sequoia.Client.Export.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Consolidation;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConsolidationService;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
    using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
    using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.DataContracts;
    using FensaFen.Persistence.Rdb;
    using Microsoft.Practices.Composite.Regions;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Implements IModalDialogPresenter as well, so the modal dialog service can show its View and
    /// ask it for output.
    /// </summary>
    public class FinaliseConsolidationPresenter : IFinaliseConsolidationPresenter, IModalDialogPresenter
    {
        /// <summary>
        /// One logger is shared by all instances and is named after the declaring type, found
        /// through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Consolidation being finalised; it is set at the start of FinaliseConsolidation and then
        /// read by command creation, editor setup, validation and the service call.
        /// </summary>
        private Consolidation m_Consolidation;
        /// <summary>
        /// Rows shown in the job grid, built in SetupJobListGrid; null until the editor is set up,
        /// and read by ValidateAllJobsFinalisable.
        /// </summary>
        private List<ConsolidationJobListDataRow> m_JobList;
        private BindingSource m_ConsolidationBindingSource;
        private BindingSource m_DestinationBindingSource;
        private IExportMessageProcessingServiceClient m_ExportMessageProcessingServiceClient;
        private IReferenceDataServiceClient m_ReferenceDataServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IValidationDialogService m_ValidationDialogService;
        private ISequoiaEntityLookupService m_EntityLookupService;

        /// <summary>
        /// Only stores the dependencies; nothing is bound or shown until FinaliseConsolidation is
        /// called.
        /// </summary>
        public FinaliseConsolidationPresenter(IUnityContainer container,
                                              IFinaliseConsolidationEditor finaliseConsolidationEditor,
                                              IMessageBoxService messageBoxService,
                                              IModalDialogService modalDialogService,
                                              IListConverterService listConverterService,
                                              ISendMessageService sendMessageService,
                                              ILookupDialogService lookupDialogService,
                                              IServiceClientFactory serviceClientFactory,
                                              IDomainEntitiesProvider domainEntitiesProvider,
                                              IValidationDialogService validationDialogService,
                                              ISequoiaEntityLookupService entityLookupService)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;
            m_EntityLookupService = entityLookupService;
            UnityContainer = container;
            FinaliseConsolidationView = finaliseConsolidationEditor;
            MessageBoxService = messageBoxService;
            ModalDialogService = modalDialogService;
            ListConverterService = listConverterService;
            SendMessageService = sendMessageService;
            LookupDialogService = lookupDialogService;

            // Make sure the reference data service is in memory for when we need it
            serviceClientFactory.GetServiceClient<IReferenceDataServiceClient>();
        }

        /// <summary>
        /// Assigned from outside this class; it is executed here only after the view checks, the
        /// job checks and the save have all succeeded.
        /// </summary>
        public ICommand AcceptCommand { get; set; }

        /// <summary>
        /// Assigned from outside this class; CancelDialogCommandHandler executes it.
        /// </summary>
        public ICommand CancelCommand { get; set; }

        public ICommand LookupDestinationCommand { get; private set; }

        public ICommand LookupShedCommand { get; private set; }

        public ICommand LookupTransportNationalityCommand { get; private set; }

        public ICommand OpenJobCommand { get; private set; }

        /// <summary>
        /// Handed to the job grid as its double-click command.
        /// </summary>
        public ICommand JobListDoubleClickCommand { get; set; }

        public ICommand FinaliseConsolidationCommand { get; private set; }

        public ICommand CancelDialogCommand { get; private set; }

        protected IUnityContainer UnityContainer { get; set; }

        protected IFinaliseConsolidationEditor FinaliseConsolidationView { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        protected IModalDialogService ModalDialogService { get; set; }

        protected IListConverterService ListConverterService { get; set; }

        protected ISendMessageService SendMessageService { get; set; }

        protected ILookupDialogService LookupDialogService { get; set; }

        protected IToolbarGridPresenter<ConsolidationJobListDataRow> ListPresenter { get; set; }

        /// <summary>
        /// Supplied on each call to FinaliseConsolidation; its checkpoint spans the whole life of
        /// the dialog.
        /// </summary>
        protected IPersistenceController PersistenceController { get; set; }

        /// <summary>
        /// Created in SetupEditor; it holds the destination, shed and country selections and the
        /// PreventLookup flag that gates the shed lookup.
        /// </summary>
        protected FinaliseConsolidationDestinationViewObject DestinationViewObject { get; set; }

        private IExportMessageProcessingServiceClient ExportMessageProcessingServiceClient
        {
            // Created on first use and kept in the field, so every later call reuses the same
            // client.
            get { return m_ExportMessageProcessingServiceClient ?? (m_ExportMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>()); }
        }

        private IReferenceDataServiceClient ReferenceDataServiceClient
        {
            // Lazily created and cached the same way as the export message processing client.
            get { return m_ReferenceDataServiceClient ?? (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>()); }
        }

        /// <summary>
        /// The dialog service displays this; it is the editor passed to the constructor.
        /// </summary>
        public object View { get { return FinaliseConsolidationView; } }

        public IRegionManager RegionManager { get; set; }

        private void CreateCommands()
        {
            // When no factory can be resolved, every command stays null and the method returns
            // without error.
            var commandFactory = UnityContainer.SafeResolve<IDelegateCommandFactory>();
            if (commandFactory == null)
            {
                return;
            }

            LookupDestinationCommand = commandFactory.CreateDelegateCommand<CYRETIX.Common.EventArgs<string>>(LookupDestinationCommandHandler, "action://export/consolidationEditor/lookupDestinationPort");
            LookupShedCommand = commandFactory.CreateDelegateCommand<object>(LookupShedCommandHandler, "action://export/exportModule/lookupShedCommand");
            LookupTransportNationalityCommand = commandFactory.CreateDelegateCommand<CYRETIX.Common.EventArgs<string>>(LookupTransportNationalityCommandHandler, "action://export/consolidationEditor/lookupTransportNationality");
            FinaliseConsolidationCommand = commandFactory.CreateDelegateCommand<object>(FinaliseConsolidationCommandHandler);
            CancelDialogCommand = commandFactory.CreateDelegateCommand<object>(CancelDialogCommandHandler);
            // Air consolidations open jobs through the air job action; ocean, road and any other
            // type use the ocean job action. This reads m_Consolidation, so it must be set before
            // this method runs.
            var openJobCommandName = m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager)
                ? "action://export/exportModule/openExportAirJob"
                : "action://export/exportModule/openExportOceanJob";
            OpenJobCommand = commandFactory.CreateDelegateCommand<IEnumerable<object>>(OpenJobCommandHandler, openJobCommandName);
            // Both open-job commands use the same action name; they differ only in the argument
            // type the grid passes to them.
            JobListDoubleClickCommand = commandFactory.CreateDelegateCommand<List<ConsolidationJobListDataRow>>(
                JobListDoubleClickCommandHandler, openJobCommandName);
        }

        private void CancelDialogCommandHandler(object obj)
        {
            // Set before cancelling so that a shed lookup fired while the dialog closes returns at
            // once in LookupShedCommandHandler.
            DestinationViewObject.PreventLookup = true;
            CancelCommand.Execute(null);
        }

        private void JobListDoubleClickCommandHandler(List<ConsolidationJobListDataRow> jobDataRows)
        {
            // Only a double click on exactly one row opens a job; null, empty and multi-row
            // selections are ignored.
            if (jobDataRows == null || jobDataRows.Count != 1)
            {
                return;
            }

            OpenJob(jobDataRows[0].JobHeader);
        }

        private void OpenJobCommandHandler(IEnumerable<object> jobDataRows)
        {
            // The context menu passes its selection as plain objects; anything other than a single
            // ConsolidationJobListDataRow is ignored.
            if (jobDataRows == null || jobDataRows.Count() != 1)
            {
                return;
            }

            var joBDataRow = jobDataRows.First() as ConsolidationJobListDataRow;
            if (joBDataRow == null)
            {
                return;
            }

            OpenJob(joBDataRow.JobHeader);
        }

        private void OpenJob(JobHeader jobToOpen)
        {
            // If no publication service is registered, the request is dropped silently; otherwise
            // the job header is sent as the payload of the open-job event.
            var eventPublicationService = UnityContainer.SafeResolve<IEventPublicationService>();
            if (eventPublicationService == null)
            {
                return;
            }

            eventPublicationService.PublishEvent("event://job/openJob", jobToOpen);
        }

        private void FinaliseConsolidationCommandHandler(object obj)
        {
            // The view's own field checks run first. Only if they pass are the jobs and the
            // consolidation checked and the changes saved, and only a successful save closes the
            // dialog through AcceptCommand.
            if (!FinaliseConsolidationView.Validate())
            {
                return;
            }

            if (!ValidateAndSave())
            {
                return;
            }

            AcceptCommand.Execute(null);
        }

        private bool ValidateAndSave()
        {
            // When the airline export fallback is enabled, both checks are skipped and the changes
            // are saved as they stand. When it is disabled, a single non-finalisable job stops the
            // save before the consolidation rules are evaluated.
            if (!ExportMessageProcessingServiceClient.GetIsAirlineExportFallbackEnabled())
            {
                if (!ValidateAllJobsFinalisable())
                {
                    return false;
                }

                if (!ValidateConsolidation())
                {
                    return false;
                }
            }

            // The result of the save decides whether the dialog may be accepted.
            return PersistenceController.SaveChanges();
        }

        private bool ValidateConsolidation()
        {
            // The rules run before the dialog service is resolved; if no service can be resolved,
            // the consolidation is treated as invalid whatever the results are.
            var validationResults = m_Consolidation.ValidateForFinalisation();

            var validationDialogService = UnityContainer.SafeResolve<IValidationDialogService>();
            if (validationDialogService == null)
            {
                return false;
            }

            return validationDialogService.CheckAndNotify(validationResults);
        }

        private bool ValidateAllJobsFinalisable()
        {
            // Passes when no row has IsFinalisable equal to false, so an empty job list passes.
            // For example, three rows with one false value fail and raise the alert below.
            if (m_JobList.Where(dataRow => dataRow.IsFinalisable == false).Any() == false)
            {
                return true;
            }

            MessageBoxService.Alert(Resources.FinaliseConsolidationValidationCaption,
                                    Resources.FinaliseUnableToFinaliseMessage,
                                    Resources.FinaliseConsolidationUnableToFinaliseText);

            return false;
        }

        private void LookupTransportNationalityCommandHandler(CYRETIX.Common.EventArgs<string> eventArgs)
        {
            // The text typed in the editor arrives in eventArgs.Data and seeds a lookup over all
            // countries, filtered by ISO code and name.
            var selectedCountry = LookupDialogService.Lookup<Country>(null,
                                                                      new Dictionary<string, object>
                                                                          {
                                                                              {
                                                                                  "Title",
                                                                                  Resources.
                                                                                  FinalisationTransportNationalityLookupTitle
                                                                              },
                                                                              {
                                                                                  "Description",
                                                                                  Resources.
                                                                                  FinalisationTransportNationalityLookupDescription
                                                                              },
                                                                              { "PersistenceController", PersistenceController },
                                                                              { "RdbQuery", CountryQueries.GetAllCountries() },
                                                                              {
                                                                                  "LookupText",
                                                                                  eventArgs.Data
                                                                              },
                                                                              {
                                                                                  "FilterColumns",
                                                                                  new[]
                                                                                    {
                                                                                        EntityPropertyDescriptors.Country.IsoCode.Name,
                                                                                        EntityPropertyDescriptors.Country.CountryName.Name
                                                                                    }
                                                                              }
                                                                          });

            DestinationViewObject.DeliveryTransportCountry = selectedCountry;
        }

        private void LookupShedCommandHandler(object obj)
        {
            // PreventLookup is false only while the destination's country is the UK, as set in
            // SetViewReadonlyStatus. Otherwise, or while the dialog is being cancelled, the lookup
            // does nothing.
            if (DestinationViewObject.PreventLookup)
            {
                return;
            }

            // Only a string argument seeds the search text; any other argument, including null,
            // starts an empty search.
            var lookupText = obj is string ? obj.ToString() : string.Empty;
            RdbQuery shedQuery;
            // With a destination chosen, the sheds are limited to that location's IATA port code;
            // without one, all UK sheds are offered.
            if (DestinationViewObject.DeliveryDestinationUnLocation.IsBusinessObjectNull() == false)
            {
                shedQuery = ShedQueries.GetShedsByIataPort(DestinationViewObject.DeliveryDestinationUnLocation.IataPortCode);
            }
            else
            {
                shedQuery = ShedQueries.GetAllUkSheds();
            }

            var selectedShed = LookupDialogService.Lookup<Shed>(null,
                                                                new Dictionary<string, object>
                                                                    {
                                                                        { "Title", Resources.FinalisationDestinationShedLookupTitle },
                                                                        { "Description", Resources.FinalisationDestinationShedLookupDescription },
                                                                        { "PersistenceController", PersistenceController },
                                                                        { "RdbQuery", shedQuery },
                                                                        { "LookupText", lookupText },
                                                                        { 
                                                                            "FilterColumns",
                                                                            new[]
                                                                                {
                                                                                    EntityPropertyDescriptors.Shed.Code.Name,
                                                                                    EntityPropertyDescriptors.Shed.Name_.Name
                                                                                }
                                                                        }
                                                                    });

            DestinationViewObject.SetShed(selectedShed);
        }

        private void LookupDestinationCommandHandler(CYRETIX.Common.EventArgs<string> eventArgs)
        {
            RdbQuery query;
            var properties = new string[2];
            // Air consolidations search IATA airports by IATA port code and name; every other type
            // searches all UN locations by code and name.
            if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
            {
                query = UnLocationQueries.GetIataAirports();
                properties[0] = EntityPropertyDescriptors.UnLocation.IataPortCode.Name;
                properties[1] = EntityPropertyDescriptors.UnLocation.Name_.Name;
            }
            else
            {
                query = UnLocationQueries.GetAllUnLocations();
                properties[0] = EntityPropertyDescriptors.UnLocation.Code.Name;
                properties[1] = EntityPropertyDescriptors.UnLocation.Name_.Name;
            }

            var selectedPort = LookupDialogService.Lookup<UnLocation>(null,
                                                                      new Dictionary<string, object>
                                                                          {
                                                                              { "Title", Resources.FinalisationDestinationLookupTitle },
                                                                              { "Description", Resources.FinalisationDestinationLookupDescription },
                                                                              { "PersistenceController", PersistenceController },
                                                                              { "RdbQuery", query },
                                                                              { "LookupText", eventArgs.Data },
                                                                              { "FilterColumns", properties }
                                                                          });

            // An empty selection leaves the current destination and the shed state untouched.
            if (selectedPort.IsBusinessObjectNull())
            {
                return;
            }

            DestinationViewObject.DeliveryDestinationUnLocation = selectedPort;

            // A new destination settles again whether a shed may be chosen.
            SetViewReadonlyStatus(selectedPort);
        }

        private void SetViewReadonlyStatus(UnLocation selectedPort)
        {
            // First throws if the UK country query returns no rows, so that reference row must
            // exist for any destination change or editor setup.
            var ukCountry = PersistenceController.FetchEntities<Country>(CountryQueries.GetUkCountry()).First();
            // A UK destination unlocks the shed field and its lookup. Any other destination locks
            // the field and resets the shed to the controller's null entity, so a shed picked for
            // an earlier UK destination cannot remain.
            if (selectedPort.Country == ukCountry)
            {
                DestinationViewObject.PreventLookup = false;
                FinaliseConsolidationView.ToggleShedReadOnlyStatus(false);
                return;
            }

            DestinationViewObject.PreventLookup = true;
            FinaliseConsolidationView.ToggleShedReadOnlyStatus(true);
            DestinationViewObject.DeliveryDestinationShed = PersistenceController.GetNullEntity<Shed>();
        }

        public bool FinaliseConsolidation(Consolidation consolidationToFinalise, IPersistenceController persistenceController)
        {
            // Order matters here: the checkpoint opens before anything is edited, so a cancel can
            // undo every change, and m_Consolidation must be set before CreateCommands reads its
            // type.
            PersistenceController = persistenceController;
            PersistenceController.BeginCheckpoint();

            m_Consolidation = consolidationToFinalise;

            // The commands must exist before SetupEditor runs, because it hands the open-job
            // commands to the job grid.
            CreateCommands();

            FinaliseConsolidationView.Presenter = this;

            SetupEditor();

            object dialogOutput;
            // Blocks until the dialog closes; GetDialogOutput always returns null, so dialogOutput
            // carries nothing.
            var result = ModalDialogService.ShowDialog(this, out dialogOutput);

            // Any result other than Ok rolls the checkpoint back, discarding every edit made in
            // the dialog, and the method then returns false at the end.
            if (result != MessageDialogResult.Ok)
            {
                PersistenceController.RollbackCheckpoint();
            }
            else
            {
                // Saves again after the save made inside the dialog by ValidateAndSave; if this
                // save fails, false is returned before the service is called.
                if (PersistenceController.SaveChanges() == false)
                {
                    return false;
                }

                // Errors from the service are shown to the user inside this call and are not
                // passed on, so the method still goes on to return true.
                FinaliseConsolidationViaConsolidationServiceClient();

                // Only air consolidations continue to the carrier check; ocean and road
                // consolidations return true here.
                if (consolidationToFinalise.ConsolidationType != ConsolidationTypeDataRow.AirExport(consolidationToFinalise.PersistenceManager))
                {
                    return true;
                }

                // Carrier details come from the reference data service, looked up by the
                // consolidation's air carrier code.
                var airline = ReferenceDataServiceClient.GetAirCarrier(m_Consolidation.AirCarrier.Code);

                // A carrier with SendFhl set but no FhlPimaAddress raises a warning with a single
                // OK button; the finalisation still counts as done and true is returned.
                if (airline.SendFhl && string.IsNullOrEmpty(airline.FhlPimaAddress))
                {
                    MessageBoxService.PromptCustom(new CustomDialogConfig
                                                       {
                                                           MainIcon = DialogIcon.Warning,
                                                           WindowTitle = Resources.UnableToSendFhlMessagesForCarrierCaption,
                                                           MainInstruction = string.Format(Resources.UnableToSendFhlMessagesForCarrierMessage, m_Consolidation.AirCarrier.Name),
                                                           MessageText = Resources.UnableToSendFhlMessagesForCarrierExplanation,
                                                           FooterIcon = DialogIcon.OperationalError,
                                                           FooterText = Resources.UnableToSendFhlMessagesForCarrierGuidance,
                                                           Buttons = new[]
                                                                         {
                                                                             new CustomDialogButton((int)MessageDialogResult.Ok, "OK")
                                                                         }
                                                       });
                }
            }

            // Reached only for a non-Ok dialog, which gives false, or for an air consolidation
            // after the carrier check, which gives true.
            return result == MessageDialogResult.Ok;
        }

        private void FinaliseConsolidationViaConsolidationServiceClient()
        {
            IEntityIdentifier consolidationEntityIdentifier;

            try
            {
                Logger.Debug(x => x.Message("Invoking Consolidation service to finalise consoldation [{0}]", m_Consolidation.ConsolidationReference));

                var consolidationService = m_ServiceClientFactory.GetServiceClient<IConsolidationServiceClient>();
                // The service is given an entity identifier built from the consolidation's ID, not
                // the client-side entity.
                consolidationEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IConsolidation>(m_Consolidation.ConsolidationID);

                consolidationService.FinaliseConsolidation(consolidationEntityIdentifier);
            }
            catch (System.ServiceModel.FaultException<ConsolidationStateDoesNotAllowFinalisationFault> faultException)
            {
                // A ConsolidationStateDoesNotAllowFinalisationFault carries its reasons as text
                // messages, which are shown to the user as validation errors.
                DisplayValidationErrors(faultException);
            }
            catch (Exception ex)
            {
                // Any other failure is logged together with the exception and reported with a
                // generic critical alert; nothing is rethrown to the caller.
                Logger.Error(x => x.Message("An unexpected error occurred when trying to finalise consolidation [{0}]. See error logs", m_Consolidation.ConsolidationReference).Exception(ex));

                MessageBoxService.Alert("Finalise consolidation", "An unexpected error occurred", "An unexpected error occurred when trying to finalise consolidation. If this problem persists, please contact the CYRETIX Helpdesk", DialogIcon.Critical);
            }
        }

        private void DisplayValidationErrors(System.ServiceModel.FaultException<ConsolidationStateDoesNotAllowFinalisationFault> faultException)
        {
            // Each message string becomes an error-typed FailedValidationResult, and the list is
            // cast to the interface type that the dialog service takes. For example, a fault with
            // two messages shows two error entries.
            var failedValidationResults = faultException.Detail.ValidationErrors
                .Select(validationResult => new FailedValidationResult
                {
                    ErrorMessage = validationResult,
                    ErrorType = FailedValidationType.Error
                })
                .Cast<IFailedValidationResult>()
                .ToList();

            m_ValidationDialogService.CheckAndNotify(failedValidationResults, "Unable finalise consolidation");
        }

        private void SetupEditor()
        {
            // The editor binds directly to the consolidation, so its edits go straight into the
            // entity under the open checkpoint.
            m_ConsolidationBindingSource = new BindingSource {DataSource = m_Consolidation};
            FinaliseConsolidationView.SetConsolidationBindingSource(m_ConsolidationBindingSource);

            // Destination fields are edited through a separate view object, bound with an empty
            // data member so the whole object is the data item.
            DestinationViewObject = new FinaliseConsolidationDestinationViewObject(m_Consolidation, PersistenceController, LookupDialogService);
            m_DestinationBindingSource = new BindingSource(DestinationViewObject, string.Empty);
            FinaliseConsolidationView.SetDestinationBindingSource(m_DestinationBindingSource, PersistenceController);

            // Transport mode choices come from the list converter service under a named list for
            // the DeliveryTransportMode property.
            FinaliseConsolidationView.ApplyListBuilder(ListConverterService.GetBuilder(PersistenceController,
                                                                                       EntityPropertyDescriptors.Consolidation.DeliveryTransportMode,
                                                                                       "listConverterService://finalisationTransportModes"));

            // Air and ocean are matched against their type rows; every other type, not only road,
            // gets the road setup.
            if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(m_Consolidation.PersistenceManager))
            {
                SetupForAirConsolidation();
            }
            else if (m_Consolidation.ConsolidationType == ConsolidationTypeDataRow.OceanExport(m_Consolidation.PersistenceManager))
            {
                SetupForOceanConsolidation();
            }
            else
            {
                SetupForRoadConsolidation();
            }
        }

        /// <summary>
        /// Each setup switches the editor layout, fills in a default transport mode, builds the job
        /// grid, and then applies the UK shed rule.
        /// </summary>
        private void SetupForRoadConsolidation()
        {
            FinaliseConsolidationView.SetEditorForRoad();

            // Road Export always has its transport mode reset to the road declaration mode, even
            // if one is already set; other types handled here get it only when none is set.
            if (m_Consolidation.DeliveryTransportMode.IsBusinessObjectNull() || m_Consolidation.ConsolidationType.Description == "Road Export")
            {
                m_Consolidation.DeliveryTransportMode = PersistenceController.FetchEntities<TransportMode>(TransportModeQueries.GetDeclarationRoadTransportMode()).First();
            }

            SetupJobListGrid(GridBuilderNames.RoadConsolidationJobListGridBuilderName);
            // Applies the UK shed rule to the destination already on the consolidation, so the
            // shed field opens in the matching state.
            SetViewReadonlyStatus(DestinationViewObject.DeliveryDestinationUnLocation);
        }

        /// <summary>
        /// Follows the same steps as the road setup with the ocean layout, grid and mode; here the
        /// mode is filled in only when it is empty.
        /// </summary>
        private void SetupForOceanConsolidation()
        {
            FinaliseConsolidationView.SetEditorForOcean();

            if (m_Consolidation.DeliveryTransportMode.IsBusinessObjectNull())
            {
                m_Consolidation.DeliveryTransportMode = PersistenceController.FetchEntities<TransportMode>(TransportModeQueries.GetDeclarationOceanTransportMode()).First();
            }

            SetupJobListGrid(GridBuilderNames.OceanConsolidationJobListGridBuilderName);
            SetViewReadonlyStatus(DestinationViewObject.DeliveryDestinationUnLocation);
        }

        /// <summary>
        /// Follows the same steps for air, filling in the air declaration mode only when none is
        /// set.
        /// </summary>
        private void SetupForAirConsolidation()
        {
            FinaliseConsolidationView.SetEditorForAir();

            if (m_Consolidation.DeliveryTransportMode.IsBusinessObjectNull())
            {
                m_Consolidation.DeliveryTransportMode = PersistenceController.FetchEntities<TransportMode>(TransportModeQueries.GetDeclarationAirTransportMode()).First();
            }

            SetupJobListGrid(GridBuilderNames.AirConsolidationJobListGridBuilderName);
            SetViewReadonlyStatus(DestinationViewObject.DeliveryDestinationUnLocation);
        }

        private void SetupJobListGrid(string gridBuilderName)
        {
            // Rows are rebuilt from the consolidation on each setup and kept in m_JobList for the
            // finalisable check.
            m_JobList = ConsolidationJobListDataRow.GetDataRows(m_Consolidation, m_EntityLookupService);

            var consolidationJobListBindingSource = new BindingSource(m_JobList, string.Empty);

            // Unlike the SafeResolve calls elsewhere, this call has no null fallback; a fresh grid
            // presenter is then built with the named grid layout.
            ListPresenter = UnityContainer.Resolve<IToolbarGridPresenter<ConsolidationJobListDataRow>>();
            ListPresenter.BuildGrid(gridBuilderName);
            ListPresenter.DataSource = consolidationJobListBindingSource;
            ListPresenter.ShowToolBarText = true;
            ListPresenter.AddStaticToolbarItem(Resources.ConsolidationJobListToolbarCaption);
            // The context menu item and the double click both open the selected job, using the
            // commands created in CreateCommands.
            ListPresenter.AddContextMenuItem(Resources.ConsolidationJobListOpenContextMenuCaption, Resources.exportEditJobImage, 100f, OpenJobCommand);
            ListPresenter.DoubleClickCommand = JobListDoubleClickCommand;

            // The grid's view is handed to the editor as a WinForms Control.
            FinaliseConsolidationView.AddJobList((ListPresenter.View) as Control);
        }

        #region IModalDialogPresenter Implementation

        /// <summary>
        /// The dialog yields no output; its results are held in the entities saved through the
        /// persistence controller.
        /// </summary>
        public object GetDialogOutput()
        {
            return null;
        }

        #endregion

        /// <summary>
        /// Public entry point that applies the UK shed rule again to whatever destination the view
        /// object now holds.
        /// </summary>
        public void HandleDestinationChanging()
        {
            SetViewReadonlyStatus(DestinationViewObject.DeliveryDestinationUnLocation);
        }
    }
}
