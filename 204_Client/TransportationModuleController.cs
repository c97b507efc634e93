using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Views;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Client.Transportation.AirWaybillStock;
using CYRETIX.Sequoia.Client.Transportation.BarCodeLabel;
using CYRETIX.Sequoia.Client.Transportation.BillOfLadingLabel;
using CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote;
using CYRETIX.Sequoia.Client.Transportation.Csd;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Client.Transportation.OceanDocumentation;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Transportation
{
    /// <summary>
    /// Implements IDisposable so that the subscriptions made in the constructor can be removed
    /// again through the tokens held in its fields.
    /// </summary>
    public class TransportationModuleController : IDisposable
    {
        /// <summary>
        /// Set at the end of Dispose(bool), so a second Dispose call returns at once instead of
        /// unsubscribing again.
        /// </summary>
        private bool m_Disposed;

        private readonly IUnityContainer m_UnityContainer;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IRegionManager m_RegionManager;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly ISubscriptionService m_SubscriptionService;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Tokens returned by the event aggregator. Dispose passes each one back to Unsubscribe on
        /// the same event type, and UnsubscribeEvent skips a null token.
        /// </summary>
        private SubscriptionToken m_DeleteDriverEventSubscriptionToken;
        private SubscriptionToken m_OpenDeliveryNoteSubscriptionToken;
        private SubscriptionToken m_OpenCollectionNoteSubscriptionToken;
        private SubscriptionToken m_CollectionNoteReportSubscriptionToken;
        private SubscriptionToken m_DeliveryNoteReportSubscriptionToken;
        private SubscriptionToken m_DeleteIataOtherChargesSubscriptionToken;
        private SubscriptionToken m_OpenBarcodeLabelTypeSubscriptionToken;
        private SubscriptionToken m_OpenConsignmentSecurityDeclarationSubscriptionToken;
        private SubscriptionToken m_DeleteAirWaybillStockEventSubscriptionToken;
        /// <summary>
        /// Tokens for server-side topics. Each is created with a topic name and registered with the
        /// subscription service, and the same instance is later handed to Unsubscribe.
        /// </summary>
        private SubscriptionServiceToken m_CsdGeneratedSubscriptionToken;
        private SubscriptionServiceToken m_HouseBillOfLadingReportGenerated;
        private SubscriptionServiceToken m_BillOfLadingInstructionsGenerated;
        private SubscriptionServiceToken m_StandardShippingNoteReportGenerated;
        private SubscriptionServiceToken m_OceanConsolidationManifiestReportGenerated;
        private SubscriptionToken m_OpenOceanDocumentEditorToken;
        private SubscriptionToken m_OpenHouseBillOfLadingLabelToken;
        private SubscriptionToken m_OpenAirWaybillStockToken;
        private SubscriptionToken m_DeleteAirWaybillTextSubscriptionToken;
        private SubscriptionToken m_CreateCollectionNoteSubscriptionToken;
        private SubscriptionToken m_CreateDeliveryNoteSubscriptionToken;
        private SubscriptionToken m_OpenDeliveryNoteSelectorEventSubscriptionToken;
        private SubscriptionToken m_OpenCollectionNoteSelectorEventSubscriptionToken;
        private SubscriptionToken m_DeleteVehicleRegistrationEventSubscriptionToken;

        /// <summary>
        /// Menu commands built in CreateCommands. Each pairs a list-opening handler with the
        /// privilege key for the Open action on one static data type.
        /// </summary>
        public ICommand ShowDriversListCommand { get; set; }
        public ICommand ShowAwbOtherChargeCodeListCommand { get; private set; }
        public ICommand ShowAirWaybillStockListCommand { get; set; }
        public ICommand ShowAirWaybillTextListCommand { get; set; }
        public ICommand ShowVehicleRegistrationListCommand { get; private set; }
        
        /// <summary>
        /// The fields are assigned before CreateCommands and BindToEvents run because the handlers
        /// registered there read them, and an event can be delivered as soon as its subscription
        /// exists.
        /// </summary>
        public TransportationModuleController(IUnityContainer unityContainer,
                                              IStaticDataPrivilegeProvider privilegeProvider,
                                              IDelegateCommandFactory commandFactory,
                                              IEventAggregator eventAggregator,
                                              IMessageBoxService messageBoxService,
                                              IValidationDialogService validationDialogService,
                                              IDomainEntitiesProvider domainEntitiesProvider,
                                              IRegionManager regionManager,
                                              IAuthorisationService authorisationService,
                                              ISubscriptionService subscriptionService,
                                              IServiceClientFactory serviceClientFactory)
        {
            m_UnityContainer = unityContainer;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_RegionManager = regionManager;
            m_AuthorisationService = authorisationService;
            m_SubscriptionService = subscriptionService;
            m_ServiceClientFactory = serviceClientFactory;
            m_ValidationDialogService = validationDialogService;

            // Set Delegate commands
            CreateCommands(privilegeProvider, commandFactory);

            // Wire EventAggregator Subscriptions
            BindToEvents();
        }

        /// <summary>
        /// Subscribes each handler and keeps its token. Every subscription added here needs a
        /// matching removal in Dispose(bool), otherwise the handler stays attached after the
        /// controller is disposed.
        /// </summary>
        private void BindToEvents()
        {
            m_DeleteDriverEventSubscriptionToken = m_EventAggregator.GetEvent<DeleteDriverEvent>().Subscribe(DeleteDriverEventHandler);
            m_OpenDeliveryNoteSubscriptionToken = m_EventAggregator.GetEvent<OpenDeliveryNoteEvent>().Subscribe(OpenDeliveryNoteEventHandler);
            m_OpenCollectionNoteSubscriptionToken = m_EventAggregator.GetEvent<OpenCollectionNoteEvent>().Subscribe(OpenCollectionNoteEventHandler);
            m_CollectionNoteReportSubscriptionToken = m_EventAggregator.GetEvent<CollectionNoteReportEvent>().Subscribe(CollectionNoteReportHandler);
            m_DeliveryNoteReportSubscriptionToken = m_EventAggregator.GetEvent<DeliveryNoteReportEvent>().Subscribe(DeliveryNoteReportHandler);
            m_DeleteIataOtherChargesSubscriptionToken = m_EventAggregator.GetEvent<DeleteIataOtherChargeCodeEvent>().Subscribe(DeleteIataOtherChargeCodeEventHandler);
            m_OpenBarcodeLabelTypeSubscriptionToken = m_EventAggregator.GetEvent<OpenBarCodeLabelTypeEvent>().Subscribe(OpenBarcodeLabelTypeEventHandler);
            m_OpenConsignmentSecurityDeclarationSubscriptionToken = m_EventAggregator.GetEvent<OpenConsignmentSecurityDeclarationEvent>().Subscribe(OpenConsignmentSecurityDeclarationEventHandler);
            m_DeleteAirWaybillStockEventSubscriptionToken = m_EventAggregator.GetEvent<DeleteAirWaybillStockEvent>().Subscribe(DeleteAirWaybillStockEventHandler);

            // The CSD topic has its own handler, while the four ocean document topics below share
            // UpdateOceanDocumentsGenerated. Both handlers do the same work and end in the same
            // ReportGeneratedEvent.
            m_CsdGeneratedSubscriptionToken = new SubscriptionServiceToken("transportationReportGenerated");
            m_SubscriptionService.Subscribe(m_CsdGeneratedSubscriptionToken, UpdateCsdReportGeneratedHandler);

            m_HouseBillOfLadingReportGenerated = new SubscriptionServiceToken("houseBillOfLadingReportGenerated");
            m_SubscriptionService.Subscribe(m_HouseBillOfLadingReportGenerated, UpdateOceanDocumentsGenerated);

            m_BillOfLadingInstructionsGenerated = new SubscriptionServiceToken("billOfLadingInstructionsReportGenerated");
            m_SubscriptionService.Subscribe(m_BillOfLadingInstructionsGenerated, UpdateOceanDocumentsGenerated);

            m_StandardShippingNoteReportGenerated = new SubscriptionServiceToken("standardShippingNoteReportGenerated");
            m_SubscriptionService.Subscribe(m_StandardShippingNoteReportGenerated, UpdateOceanDocumentsGenerated);

            m_OceanConsolidationManifiestReportGenerated = new SubscriptionServiceToken("oceanConsolidationManifestReportGenerated");
            m_SubscriptionService.Subscribe(m_OceanConsolidationManifiestReportGenerated, UpdateOceanDocumentsGenerated);
            
            m_OpenOceanDocumentEditorToken = m_EventAggregator.GetEvent<OpenOceanDocumentEditorEvent>().Subscribe(OpenOceanDocumentEditorHandler);
            m_OpenHouseBillOfLadingLabelToken = m_EventAggregator.GetEvent<OpenHouseBillOfLadingLabelEvent>().Subscribe(OpenHouseBillOfLadingLabelEventHandler);
            m_OpenAirWaybillStockToken = m_EventAggregator.GetEvent<OpenAirWaybillStockEvent>().Subscribe(OpenAirWaybillStockEventHandler);
            m_DeleteAirWaybillTextSubscriptionToken = m_EventAggregator.GetEvent<DeleteAirWaybillTextEvent>().Subscribe(DeleteAirWaybillTextEventHandler);

            m_CreateCollectionNoteSubscriptionToken = m_EventAggregator.GetEvent<CreateCollectionNoteEvent>().Subscribe(CreateCollectionNoteEventHandler);
            m_CreateDeliveryNoteSubscriptionToken = m_EventAggregator.GetEvent<CreateDeliveryNoteEvent>().Subscribe(CreateDeliveryNoteEventHandler);
            m_OpenDeliveryNoteSelectorEventSubscriptionToken = m_EventAggregator.GetEvent<OpenDeliveryNoteSelectorEvent>().Subscribe(OpenDeliveryNoteSelectorEventHandler);
            m_OpenCollectionNoteSelectorEventSubscriptionToken = m_EventAggregator.GetEvent<OpenCollectionNoteSelectorEvent>().Subscribe(OpenCollectionNoteSelectorEventHandler);

            m_DeleteVehicleRegistrationEventSubscriptionToken = m_EventAggregator.GetEvent<DeleteVehicleRegistrationEvent>().Subscribe(DeleteVehicleRegistrationEventHandler);
        }

        /// <summary>
        /// Both selector events funnel into ShowCollectionDeliveryNoteSelector and differ only in
        /// the note type passed on.
        /// </summary>
        private void OpenCollectionNoteSelectorEventHandler(IEntityIdentifier identifier)
        {
            ShowCollectionDeliveryNoteSelector(identifier, CollectionDeliveryNote.NoteTypeEnum.Collection);
        }

        private void OpenDeliveryNoteSelectorEventHandler(IEntityIdentifier identifier)
        {
            ShowCollectionDeliveryNoteSelector(identifier, CollectionDeliveryNote.NoteTypeEnum.Delivery);
        }

        private void ShowCollectionDeliveryNoteSelector(IEntityIdentifier parentIdentifier, CollectionDeliveryNote.NoteTypeEnum noteType)
        {
            var viewName = string.Format("{0}{1}", "view://collectionDeliveryNoteSelectorView", parentIdentifier.Id);

            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as ICollectionDeliveryNoteSelectionView;
            // A view found under this name is reused as it is, without calling
            // OpenSelectionPresenter again, so it keeps the note type it was first opened with.
            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<ICollectionDeliveryNoteSelectionPresenter>();

                // The presenter is opened before its view is added to the region, whereas most
                // editors below add the view first and open afterwards.
                presenter.OpenSelectionPresenter(parentIdentifier, noteType);

                region.Add(presenter.View, viewName);
                view = presenter.View;
            }

            // This check only matters if presenter.View itself is null, since a found view is
            // already non-null.
            if (view != null)
                region.Activate(view);
        }

        /// <summary>
        /// Each create event adds a new view with no name, so repeated events open separate editors
        /// rather than reusing one.
        /// </summary>
        private void CreateDeliveryNoteEventHandler(IEntityIdentifier parentIdentifier)
        {
            var region = m_RegionManager.Regions["region://childForms"];

            // The named registration is cast with 'as' to the concrete presenter, so a
            // registration of any other type makes the handler return without showing anything.
            var presenter = m_UnityContainer.Resolve<ICollectionDeliveryNotePresenter>("presenter://deliveryNote") as DeliveryNotePresenter;
            if (presenter == null) return;

            // The view is added before CreateDeliveryNote runs, so the presenter fills a view that
            // is already in the region.
            region.Add(presenter.View);
            presenter.CreateDeliveryNote(parentIdentifier);
        }

        private void CreateCollectionNoteEventHandler(IEntityIdentifier parentIdentifier)
        {
            var region = m_RegionManager.Regions["region://childForms"];

            var presenter = m_UnityContainer.Resolve<ICollectionDeliveryNotePresenter>("presenter://collectionNote") as CollectionNotePresenter;
            if (presenter == null) return;

            region.Add(presenter.View);
            presenter.CreateCollectionNote(parentIdentifier);
        }

        /// <summary>
        /// The payload is ignored and the view name is fixed, so this handler keeps a single stock
        /// editor and later events only activate it.
        /// </summary>
        private void OpenAirWaybillStockEventHandler(object obj)
        {
            var region = m_RegionManager.Regions["region://childForms"];

            // Formatting with one placeholder and no other text yields the prefix unchanged.
            var viewName = string.Format("{0}", "view://airWaybillStockEditor");
            var view = region.GetView(viewName) as IAirWaybillStockBatchView;

            if (view == null)
            {
                // No Open call is made on this presenter, so it is given no identifier.
                var presenter = m_UnityContainer.Resolve<IAirWaybillStockBatchPresenter>();
                region.Add(presenter.View, viewName);
                view = presenter.View;
            }

            region.Activate(view);
        }

        private void OpenHouseBillOfLadingLabelEventHandler(IEntityIdentifier identifier)
        {
            var region = m_RegionManager.Regions["region://childForms"];

            var viewName = string.Format("{0}/{1}", "view://billOfLadingLabelEditor", identifier.Id);
            var view = region.GetView(viewName) as IBillOfLadingLabelView;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IBillOfLadingLabelPresenter>();
                // The view is added to the region before Open loads the record into it.
                region.Add(presenter.View, viewName);
                presenter.Open(identifier);
                view = presenter.View;
            }

            region.Activate(view);
        }

        /// <summary>
        /// Handles the four ocean document topics. The message content is expected to be an XML
        /// string that deserializes to ReportInformation.
        /// </summary>
        private void UpdateOceanDocumentsGenerated(object sender, MessageReceivedEventArgs e)
        {
            // A Content value that is not a string becomes null here rather than throwing, and
            // that null is what DeserializeFromXml receives.
            var content = e.Content as string;

            var xmlSerialization = new XmlSerialization();
            // The publish is not raised directly on the thread that delivered the message. Instead
            // it is handed as a lambda to SafeInvokeAsync on the shell view, cast to
            // ISynchronizeInvoke, the WinForms interface for running work on a control's thread.
            var payLoad = xmlSerialization.DeserializeFromXml<ReportInformation>(content);

            (m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke).SafeInvokeAsync(x => m_EventAggregator.GetEvent<ReportGeneratedEvent>().Publish(payLoad));
        }

        /// <summary>
        /// The editor is keyed by the parent entity Id only, so one parent shares a single editor
        /// across document types, and DocumentType is applied only when that editor is first
        /// created.
        /// </summary>
        private void OpenOceanDocumentEditorHandler(OpenOceanDocumentEditorEventPayload payload)
        {
            var region = m_RegionManager.Regions["region://childForms"];

            var viewName = string.Format("{0}/{1}", "view://oceanDocumentationEditor", payload.ParentEntityIdentifier.Id);
            var view = region.GetView(viewName) as IOceanDocumentationEditorView;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IOceanDocumentationEditorPresenter>();
                region.Add(presenter.View, viewName);
                presenter.Open(payload.ParentEntityIdentifier, payload.DocumentType);
                view = presenter.View;
            }

            region.Activate(view);
        }

        /// <summary>
        /// Runs the same steps as UpdateOceanDocumentsGenerated for the
        /// "transportationReportGenerated" topic and publishes the same ReportGeneratedEvent.
        /// </summary>
        private void UpdateCsdReportGeneratedHandler(object sender, MessageReceivedEventArgs e)
        {
            var content = e.Content as string;

            var xmlSerialization = new XmlSerialization();
            var payLoad = xmlSerialization.DeserializeFromXml<ReportInformation>(content);

            (m_UnityContainer.Resolve<IShellView>() as ISynchronizeInvoke).SafeInvokeAsync(x => m_EventAggregator.GetEvent<ReportGeneratedEvent>().Publish(payLoad));
        }

        /// <summary>
        /// Ignores a null wrapper and any payload that is not an ICollectionNote. ReportAction.Open
        /// displays the note; every other action value emails it.
        /// </summary>
        private void CollectionNoteReportHandler(ReportEventWrapper payload)
        {
            if(payload == null) return;
            var note = payload.ReportPayload as ICollectionNote;
            if(note == null) return;
            // The report manager is resolved on each call, after the guards, so ignored events
            // resolve nothing.
            var reportManager = m_UnityContainer.Resolve<ICollectionDeliveryNoteReportManager>();
            if(payload.ReportAction == ReportAction.Open)
            {
                reportManager.DisplayCollectionNote(note);
            }
            else
            {
                reportManager.EmailCollectionNote(note);
            }
        }

        /// <summary>
        /// Delivery counterpart of CollectionNoteReportHandler, with the same guards, using
        /// IDeliveryNote and the delivery display and email calls.
        /// </summary>
        private void DeliveryNoteReportHandler(ReportEventWrapper payload)
        {
            if (payload == null) return;
            var note = payload.ReportPayload as IDeliveryNote;
            if (note == null) return;
            var reportManager = m_UnityContainer.Resolve<ICollectionDeliveryNoteReportManager>();
            if (payload.ReportAction == ReportAction.Open)
            {
                reportManager.DisplayDeliveryNote(note);
            }
            else
            {
                reportManager.EmailDeliveryNote(note);
            }
        }

        private void OpenCollectionNoteEventHandler(IEntityIdentifier identifier)
        {
            var viewName = string.Format("{0}{1}", "view://collectionNoteEditor", identifier.Id);
            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as ICollectionNoteView;
            if (view == null)
            {
                // A direct cast is used here, so a named registration that is not a
                // CollectionNotePresenter throws InvalidCastException out of this handler.
                var presenter = (CollectionNotePresenter)m_UnityContainer.Resolve<ICollectionDeliveryNotePresenter>("presenter://collectionNote");
                // OpenCollectionNote runs before the view is added to the region, which is the
                // reverse of the order on the create path.
                presenter.OpenCollectionNote(identifier);
                region.Add(presenter.View, viewName);
                view = presenter.View;
            }
            if (view != null)
                region.Activate(view);
        }

        private void OpenDeliveryNoteEventHandler(IEntityIdentifier identifier)
        {
            var viewName = string.Format("{0}{1}", "view://deliveryNoteEditor", identifier.Id);
            var region = m_RegionManager.Regions["region://childForms"];
            var view = region.GetView(viewName) as IDeliveryNoteView;
            if (view == null)
            {
                var presenter = (DeliveryNotePresenter)m_UnityContainer.Resolve<ICollectionDeliveryNotePresenter>("presenter://deliveryNote");
                presenter.OpenDeliveryNote(identifier);
                region.Add(presenter.View, viewName);
                view = presenter.View;
            }
            if (view != null)
                region.Activate(view);
        }

        /// <summary>
        /// Once the user confirms, the driver is deactivated through DeactivateDriver rather than
        /// deleted, and DriverDeletedEvent still carries the identifier the event arrived with.
        /// </summary>
        private void DeleteDriverEventHandler(IEntityIdentifier driverDetailIdentifier)
        {
            try
            {
                // A service client is resolved for each event. The lookup checks that the driver
                // is still returned and supplies the name shown in the prompt.
                var client = m_UnityContainer.Resolve<ITransportationServiceClient>();
                var driver = client.GetDriver(driverDetailIdentifier);
                // If the service returns no driver, the handler ends quietly, with no prompt and
                // no event.
                if (driver == null)
                    return;

                // Only an explicit No stops the action; any other PromptDeleteResult goes ahead.
                if (m_MessageBoxService.PromptDelete(driver.Name) == PromptDeleteResult.No)
                    return;

                client.DeactivateDriver(driver);
                // Published only after DeactivateDriver returns. An exception from the service
                // skips the publish and goes to the catch below.
                m_EventAggregator.GetEvent<DriverDeletedEvent>().Publish(driverDetailIdentifier);
            }
            catch (Exception ex)
            {
                // Any failure, whether from lookup, prompt or deactivation, is logged with its
                // exception and shown as an alert built from resources. Nothing is rethrown.
                Logger.Error(x => x.Message("An error occured when deleting a Driver record").Exception(ex));
                m_MessageBoxService.Alert(Resources.FailedToDeleteDriverCaption,
                    Resources.FailedToDeleteDriverMessage, Resources.FailedToDeleteDriverDescription);
            }
        }

        /// <summary>
        /// Follows the same confirm-then-act flow as drivers, but removes the record with
        /// DeleteVehicleRegistration and shows the Registration text in the prompt.
        /// </summary>
        private void DeleteVehicleRegistrationEventHandler(IEntityIdentifier vehicleRegistrationIdentifier)
        {
            try
            {
                var client = m_UnityContainer.Resolve<ITransportationServiceClient>();
                
                var vehicleRegistration = client.GetVehicleRegistration(vehicleRegistrationIdentifier);
                if (vehicleRegistration == null)
                    return;

                if (m_MessageBoxService.PromptDelete(vehicleRegistration.Registration) == PromptDeleteResult.No)
                    return;

                client.DeleteVehicleRegistration(vehicleRegistrationIdentifier);
                m_EventAggregator.GetEvent<VehicleRegistrationDeletedEvent>().Publish(vehicleRegistrationIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured when deleting a Vehicle Registration record").Exception(ex));
                // The alert text here is written inline rather than taken from Resources.
                m_MessageBoxService.Alert("Delete Vehicle Registration",
                    "Unable to delete the vehicle registration",
                    "An unexpected error occured while trying to delete the vehicle registration. See error log for details");
            }
        }

        /// <summary>
        /// Finds the record through a query rather than by identifier, then deletes it by
        /// identifier once the user confirms.
        /// </summary>
        private void DeleteIataOtherChargeCodeEventHandler(IEntityIdentifier iataOtherChargesIdentifier)
        {
            try
            {
                var client = m_UnityContainer.Resolve<ITransportationServiceClient>();

                // The Id is quoted inside a WHERE clause on IataOtherChargeCodeMaintenanceID. For
                // an Id that formats as 42 the text is WHERE IataOtherChargeCodeMaintenanceID =
                // '42'.
                var query = new SequoiaQuery(string.Format("WHERE IataOtherChargeCodeMaintenanceID = '{0}'",
                                                           iataOtherChargesIdentifier.Id));

                var iataOtherCharges = client.GetIataOtherChargeCodeMaintenance(query);

                // A null or empty result ends the handler with no prompt. If several rows come
                // back, only the first row's Description is shown.
                if (iataOtherCharges == null || !iataOtherCharges.Any())
                    return;

                if (m_MessageBoxService.PromptDelete(iataOtherCharges[0].Description) == PromptDeleteResult.No)
                    return;

                client.DeleteIataOtherChargeCodeMaintenance(iataOtherChargesIdentifier);
                m_EventAggregator.GetEvent<IataOtherChargeCodeDeletedEvent>()
                                 .Publish(iataOtherChargesIdentifier);
            }
            catch (Exception ex)
            {
                Logger.Error(
                    x => x.Message("An error occured when deleting an Iata Other Charge Maintenance record").Exception(ex));
                m_MessageBoxService.Alert(Resources.FailedToDeleteIataOtherChargeCaption,
                                          Resources.FailedToDeleteIataOtherChargeMessage,
                                          Resources.FailedToDeleteIataOtherChargeDescription);
            }
        }

        /// <summary>
        /// Follows the driver handler's flow but deletes by identifier. Its catch shows an
        /// inline-text alert and does not use the exception object.
        /// </summary>
        private void DeleteAirWaybillTextEventHandler(IEntityIdentifier airWaybillTextIdentifier)
        {
            try
            {
                var client = m_UnityContainer.Resolve<ITransportationServiceClient>();

                var airWaybillText = client.GetAirWaybillText(airWaybillTextIdentifier);

                if (airWaybillText == null)
                    return;

                if (m_MessageBoxService.PromptDelete(airWaybillText.Name) == PromptDeleteResult.No)
                    return;

                client.DeleteAirWaybillText(airWaybillTextIdentifier);
                m_EventAggregator.GetEvent<AirWaybillTextDeletedEvent>()
                                 .Publish(airWaybillTextIdentifier);
            }
            catch (Exception)
            {
                m_MessageBoxService.Alert("Delete Air Waybill Text", "Unable to delete the AirWaybill Text",
                                          "An unexpected error occured while trying to delete the AirWaybill Text. See error log for details");
            }
        }

        /// <summary>
        /// For each of the five commands, the factory receives the handler together with the
        /// privilege key for StaticDataCommandActionNames.Open on one entity type.
        /// </summary>
        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider, IDelegateCommandFactory commandFactory)
        {
            ShowDriversListCommand = commandFactory.CreateDelegateCommand<object>(ShowDriversListCommandHandler,
                privilegeProvider.GetPrivilegeActionKey<IDriverDetailSummary>(StaticDataCommandActionNames.Open));
            ShowAwbOtherChargeCodeListCommand = commandFactory.CreateDelegateCommand<object>(ShowAwbOtherChargeCodeListCommandHandler,
                privilegeProvider.GetPrivilegeActionKey<IIataOtherChargeCodeSummary>(StaticDataCommandActionNames.Open));
            ShowAirWaybillStockListCommand = commandFactory.CreateDelegateCommand<object>(ShowAirWaybillStockListCommandHandler,
                privilegeProvider.GetPrivilegeActionKey<IAirWaybillStockListItem>(StaticDataCommandActionNames.Open));
            ShowAirWaybillTextListCommand = commandFactory.CreateDelegateCommand<object>(ShowAirWaybillTextListCommandHandler,
                privilegeProvider.GetPrivilegeActionKey<IAirWaybillText>(StaticDataCommandActionNames.Open));
            ShowVehicleRegistrationListCommand = commandFactory.CreateDelegateCommand<object>(ShowVehicleRegistrationListCommandHandler,
                privilegeProvider.GetPrivilegeActionKey<IVehicleRegistration>(StaticDataCommandActionNames.Open));
        }

        /// <summary>
        /// Loads the list before adding the view. Because no view name is given, each invocation
        /// adds a new view.
        /// </summary>
        private void ShowVehicleRegistrationListCommandHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IStaticDataListPresenter<IVehicleRegistration>>();
            presenter.LoadStaticDataList();
            m_RegionManager.Regions["region://childForms"].Add(presenter.View);
        }

        private void ShowAwbOtherChargeCodeListCommandHandler(object obj)
        {
            if (m_AuthorisationService.IsAuthorised("action://export/createAirWaybill", null, false))
            {
                var presenter = m_UnityContainer.Resolve<IStaticDataListPresenter<IIataOtherChargeCodeSummary>>();
                presenter.LoadStaticDataList();
                m_RegionManager.Regions["region://childForms"].Add(presenter.View);
            }
        }

        private void ShowDriversListCommandHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IStaticDataListPresenter<IDriverDetailSummary>>();
            presenter.LoadStaticDataList();
            m_RegionManager.Regions["region://childForms"].Add(presenter.View);
        }

        /// <summary>
        /// Unlike the other list handlers, this one adds the view to the region before
        /// LoadStaticDataList runs.
        /// </summary>
        private void ShowAirWaybillStockListCommandHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IAirWaybillStockListPresenter<AirWaybillStockListItemViewObject>>();
            m_RegionManager.Regions["region://childForms"].Add(presenter.View);
            presenter.LoadStaticDataList();
        }

        private void ShowAirWaybillTextListCommandHandler(object obj)
        {
            var presenter = m_UnityContainer.Resolve<IStaticDataListPresenter<IAirWaybillText>>();
            presenter.LoadStaticDataList();
            m_RegionManager.Regions["region://childForms"].Add(presenter.View);
        }

        /// <summary>
        /// Only BarcodeLabelType.Master opens the master label editor; every other value goes to
        /// the house label editor.
        /// </summary>
        private void OpenBarcodeLabelTypeEventHandler(OpenBarCodeLabelRequest request)
        {
            if (request.BarcodeLabelType == BarcodeLabelType.Master)
            {
                OpenBarCodeLabelEventHandler(request.EntityIdentifier);
            }
            else 
            {
                OpenHouseBarCodeLabelEventHandler(request.EntityIdentifier);
            }
        }

        private void OpenBarCodeLabelEventHandler(IEntityIdentifier parentIdentifier)
        {
            var region = m_RegionManager.Regions["region://childForms"];

            var viewName = string.Format("{0}/{1}/{2}", "view://barCodeLabelEditor", parentIdentifier.Id, true);
            var view = region.GetView(viewName) as IBarCodeLabelView;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IBarCodeLabelPresenter>();
                region.Add(presenter.View, viewName);
                presenter.Open(parentIdentifier);
                view = presenter.View;
            }

            region.Activate(view);
        }

        private void OpenHouseBarCodeLabelEventHandler(IEntityIdentifier parentIdentifier)
        {
            var region = m_RegionManager.Regions["region://childForms"];

            // House labels use their own prefix, so the master and house label editors for the
            // same parent are separate views.
            var viewName = string.Format("{0}/{1}/{2}", "view://HouseBarCodeLabelEditor", parentIdentifier.Id, true);
            var view = region.GetView(viewName) as IHouseBarCodeLabelView;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IHouseBarCodeLabelPresenter>();
                region.Add(presenter.View, viewName);
                presenter.Open(parentIdentifier);
                view = presenter.View;
            }

            region.Activate(view);
        }

        private void OpenConsignmentSecurityDeclarationEventHandler(IEntityIdentifier parentIdentifier)
        {
            var region = m_RegionManager.Regions["region://childForms"];

            var viewName = string.Format("{0}/{1}", "view://consignmentSecurityDeclarationEditor", parentIdentifier.Id);
            var view = region.GetView(viewName) as IConsignmentSecurityDeclarationView;

            if (view == null)
            {
                var presenter = m_UnityContainer.Resolve<IConsignmentSecurityDeclarationPresenter>();
                region.Add(presenter.View, viewName);
                presenter.Open(parentIdentifier);
                view = presenter.View;
            }

            region.Activate(view);
        }

        /// <summary>
        /// Deletes a batch of stock items after one general confirmation that does not list them,
        /// then sends the whole identifier list to the service in a single call.
        /// </summary>
        private void DeleteAirWaybillStockEventHandler(IList<IEntityIdentifier> airWaybillStockIdentifiers)
        {
            try
            {
                var client = m_UnityContainer.Resolve<ITransportationServiceClient>();

                // Prompt the user for confirmation
                if (m_MessageBoxService.PromptDelete(Resources.DeleteAirWaybillStockCaption, Resources.DeleteAirWaybillStockMessage) == PromptDeleteResult.No)
                    return;

                // A CannotDeleteUsedBatchItemFault from this call is caught before the general
                // handler. Each of its ValidationErrors strings becomes one FailedValidationResult
                // of type Error for the validation dialog, so two messages give two entries, and
                // nothing is logged for this case.
                client.DeleteAirWaybillStock(airWaybillStockIdentifiers);
                // Published with the same list only when the delete call returns normally.
                m_EventAggregator.GetEvent<AirWaybillStockDeletedEvent>().Publish(airWaybillStockIdentifiers);
            }
            catch (FaultException<CannotDeleteUsedBatchItemFault> fe)
            {
                // The AWB batch was used - publish validation errors and allow user to see
                m_ValidationDialogService.CheckAndNotify(fe.Detail.ValidationErrors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }));
            }
            catch (Exception ex)
            {
                // Any other failure is logged and shown with the stock-specific resource texts.
                Logger.Error(x => x.Message("An error occured when deleting  AirWaybill Stock records").Exception(ex));
                m_MessageBoxService.Alert(Resources.FailedToDeleteAirWaybillStockCaption,
                    Resources.FailedToDeleteAirWaybillStockMessage, Resources.FailedToDeleteAirWaybillStockDescription);
            }
        }

        /// <summary>
        /// The work is done in Dispose(bool), and GC.SuppressFinalize removes the object from
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// When disposing is false, only the flag is set. The subscriptions are removed only on the
        /// disposing path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_Disposed)
                return;

            if (disposing)
            {
                // Unsubscribe from Events
                UnsubscribeEvent<DeleteDriverEvent, IEntityIdentifier>(m_DeleteDriverEventSubscriptionToken);
                // Each pair of type arguments must match the event and payload type used when
                // subscribing, so that GetEvent<TEvent> returns the event the token came from.
                UnsubscribeEvent<OpenCollectionNoteEvent, IEntityIdentifier>(m_OpenCollectionNoteSubscriptionToken);
                UnsubscribeEvent<OpenDeliveryNoteEvent, IEntityIdentifier>(m_OpenDeliveryNoteSubscriptionToken);
                UnsubscribeEvent<CollectionNoteReportEvent, ReportEventWrapper>(m_CollectionNoteReportSubscriptionToken);
                UnsubscribeEvent<DeliveryNoteReportEvent, ReportEventWrapper>(m_DeliveryNoteReportSubscriptionToken);
                UnsubscribeEvent<DeleteIataOtherChargeCodeEvent, IEntityIdentifier>(m_DeleteIataOtherChargesSubscriptionToken);
                UnsubscribeEvent<OpenBarCodeLabelTypeEvent, OpenBarCodeLabelRequest>(m_OpenBarcodeLabelTypeSubscriptionToken);
                UnsubscribeEvent<OpenConsignmentSecurityDeclarationEvent, IEntityIdentifier>(m_OpenConsignmentSecurityDeclarationSubscriptionToken);
                UnsubscribeEvent<OpenOceanDocumentEditorEvent, OpenOceanDocumentEditorEventPayload>(m_OpenOceanDocumentEditorToken);
                UnsubscribeEvent<OpenHouseBillOfLadingLabelEvent, IEntityIdentifier>(m_OpenHouseBillOfLadingLabelToken);
                UnsubscribeEvent<DeleteAirWaybillStockEvent, IList<IEntityIdentifier>>(m_DeleteAirWaybillStockEventSubscriptionToken);
                UnsubscribeEvent<OpenAirWaybillStockEvent, object>(m_OpenAirWaybillStockToken);
                UnsubscribeEvent<DeleteAirWaybillTextEvent, IEntityIdentifier>(m_DeleteAirWaybillTextSubscriptionToken);
                UnsubscribeEvent<CreateCollectionNoteEvent, IEntityIdentifier>(m_CreateCollectionNoteSubscriptionToken);
                UnsubscribeEvent<CreateDeliveryNoteEvent, IEntityIdentifier>(m_CreateDeliveryNoteSubscriptionToken);
                UnsubscribeEvent<OpenCollectionNoteSelectorEvent, IEntityIdentifier>(m_OpenCollectionNoteSelectorEventSubscriptionToken);
                UnsubscribeEvent<OpenDeliveryNoteSelectorEvent, IEntityIdentifier>(m_OpenDeliveryNoteSelectorEventSubscriptionToken);
                UnsubscribeEvent<DeleteVehicleRegistrationEvent, IEntityIdentifier>(m_DeleteVehicleRegistrationEventSubscriptionToken);

                // The server topic subscriptions are removed after the aggregator ones.
                UnsubscribeSubscriptionTokens();
            }


            // Set even when disposing is false, so any later call returns at once.
            m_Disposed = true;
        }

        private void UnsubscribeSubscriptionTokens()
        {
            // Returns without touching the tokens when the constructor was given no subscription
            // service.
            if (m_SubscriptionService == null)
                return;

            UnsubscribeSubscriptionToken(m_CsdGeneratedSubscriptionToken);
            UnsubscribeSubscriptionToken(m_HouseBillOfLadingReportGenerated);
            UnsubscribeSubscriptionToken(m_BillOfLadingInstructionsGenerated);
            UnsubscribeSubscriptionToken(m_StandardShippingNoteReportGenerated);
            UnsubscribeSubscriptionToken(m_OceanConsolidationManifiestReportGenerated);
        }

        private void UnsubscribeSubscriptionToken(SubscriptionServiceToken token)
        {
            // Skips a token that was never assigned, such as when BindToEvents did not reach that
            // subscription.
            if (token != null)
                m_SubscriptionService.Unsubscribe(token);
        }

        /// <summary>
        /// The constraint ties TEvent to its payload type so that GetEvent&lt;TEvent&gt; can be
        /// called and its Unsubscribe accepts the stored token.
        /// </summary>
        private void UnsubscribeEvent<TEvent, TPayload>(SubscriptionToken token) where TEvent : CompositeEvent<TPayload> 
        {
            if (token != null)
                m_EventAggregator.GetEvent<TEvent>().Unsubscribe(token);
        }

        /// <summary>
        /// Initialized once per type. GetCurrentMethod runs inside the type initializer here, so
        /// DeclaringType is TransportationModuleController and log entries carry that type.
        /// </summary>
        private static readonly ILoggingService Logger =
          new LoggerFactory().GetLoggingService(
          System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
