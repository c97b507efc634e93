/*
 * Hosts the editor for a single CDS declaration. The constructor stores the injected services,
 * builds the commands, subscribes to application-wide events and only then hands the presenter to
 * the view. Create sets the trader-test skin and the caption, records the job task status
 * identifier among the source entities, and starts creation, keeping the same call as the retry
 * action. Most service clients are requested from the factory on first use and cached. Event
 * handlers compare each event with the current view object, by declaration identifier or by unique
 * view id, so that only the editor showing that declaration reacts. The worksheet import handler
 * finds the job, then swaps the current item for one filled from a worksheet row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DeclarationControls.MessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationStateEditor;
using CYRETIX.Sequoia.Client.Customs.CDS.DeclarationValidation;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Constants;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration;
using CYRETIX.Sequoia.Client.Interface.CdsWorksheets;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.Mappers;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using CYRETIX.Sequoia.Server.Client.UserService;
using DevExpress.XtraEditors;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor
{
    public partial class CdsDeclarationEditorHostPresenter : ICdsDeclarationEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        #region Fields

        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ICdsDeclarationLrnManager m_LrnManager;
        /// <summary>
        /// Builds the typed entity identifiers that the transitional data controller and the
        /// linking service are given.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsDeclarationUcrManager m_CdsDeclarationUcrManager;
        private readonly ICdsDeclarationAccountAlerter m_CdsDeclarationAccountAlerter;
        private readonly ICdsPartyChangedManager m_CdsPartyChangedManager;
        private readonly IGuaranteeManager m_GuaranteeManager;
        private readonly IDefermentManager m_DefermentManager;
        /// <summary>
        /// Fetched once in the constructor, unlike the lazily cached clients further down.
        /// </summary>
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private IMessageLogViewerPresenter m_MessageLogViewerPresenter;
        private ICdsDeclarationStatePresenter m_CdsDeclarationStatePresenter;
        /// <summary>
        /// The declaration being edited. It is null until one is assigned, which is why each event
        /// handler checks it before doing anything else.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private ICdsDeclarationHeaderPresenter m_HeaderPresenter;
        private ICdsDeclarationItemPresenter m_ItemPresenter;
        /// <summary>
        /// Repeats the last creation request with its original arguments. Create stores it before
        /// starting the first attempt, so a retry after a failure makes the same call again.
        /// </summary>
        private Action m_RetryCommandAction;
        /// <summary>
        /// Holds the first identifier passed to Create whose entity type is IJobTaskStatus, or null
        /// if Create was given none.
        /// </summary>
        private IEntityIdentifier m_AssociatedJobTaskStatusIdentifier;
        private bool m_Deleting;
        /// <summary>
        /// This field and the client fields below it stay null until their matching property is
        /// first read; the property then fills and reuses them.
        /// </summary>
        private IReferenceDataServiceClient m_ReferenceDataServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IJobServiceClient m_JobServiceClient;
        private ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
        private IEntityIdentifier m_CdsDeclarationIdentifier;
        private ICdsMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;
        private ICdsDeclarationOptionalDataElementManager m_CdsDeclarationOptionalDataElementManager;
        /// <summary>
        /// Each subscription token, here and below, is assigned in BindEvents, one per event. A
        /// token is what Unsubscribe takes to detach that handler.
        /// </summary>
        private SubscriptionToken m_CdsDeclarationDeletedEventSubscriptionToken;
        private bool m_DeclarationLocked;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IKeyPressManager m_KeyPressManager;
        private readonly ICdsDeclarationCaptionFactory m_CaptionFactory;
        private readonly ICdsDeclarationViewObjectBuilderNameFactory m_ViewObjectBuilderNameFactory;
        private bool m_IsDeclarationReplicated;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly ICdsDeclarationCrmAdditionalInformationManager m_CrmAdditionalInformationManager;
        private readonly ICdsDeclarationCrmDocumentsManager m_CrmDocumentsManager;
        /// <summary>
        /// Resolved from the container the first time TransitionalDataController is read.
        /// </summary>
        private ICdsWorksheetTransitionalDataController m_TransitionalDataController;
        private SubscriptionToken m_ImportWorksheetIntoDeclarationItemEventSubscriptionToken;
        private SubscriptionToken m_ShowTransitionalDeclarationItemEventSubscriptionToken;
        private SubscriptionToken m_HideDeclarationStateViewEventSubscriptionToken;
        private SubscriptionToken m_CdsDeclarationArrivalMessageTransmittedEventToken;
        private readonly IUpdateCdsDeclarationFromJobManager m_CdsUpdateCdsDeclarationFromJobManager;
        private readonly IDocumentSelectionValidationHandler m_DocumentSelectionValidationHandler;
        private readonly ICdsDeclarationValidationController m_CdsDeclarationValidationController;
        private readonly IHeliosCdsDeclarationsMapper m_CdsDeclarationsMapper;
        private const int YesButton = 200;
        private const int NoButton = 201;
        private readonly IModalDialogService m_ModalDialogService;
        private readonly ICdsDeclarationViewBehaviourFactory m_CdsDeclarationViewBehaviourFactory;
        private ICdsDeclarationAmendmentPresenter m_AmendmentPresenter;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private IUserServiceClient m_UserServiceClient;
        private IIcsDeclarationServiceClient m_IcsDeclarationServiceClient;
        private IEntityIdentifier m_LinkedIcsEntityIdentifier;

        #endregion

        #region Properties

        /// <summary>
        /// Asks the factory for the client on the first read, stores it, and returns the stored
        /// instance on every later read. The other cached client properties work the same way.
        /// </summary>
        private IReferenceDataServiceClient ReferenceDataServiceClient
        {
            get { return m_ReferenceDataServiceClient ?? (m_ReferenceDataServiceClient = m_ServiceClientFactory.GetServiceClient<IReferenceDataServiceClient>()); }
        }

        /// <summary>
        /// Resolved from the Unity container rather than the service client factory, once, and then
        /// reused.
        /// </summary>
        private ICdsWorksheetTransitionalDataController TransitionalDataController
        {
            get { return m_TransitionalDataController ?? (m_TransitionalDataController = m_UnityContainer.Resolve<ICdsWorksheetTransitionalDataController>()); }
        }

        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        private IJobServiceClient JobServiceClient
        {
            get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
        }

        private ICdsWorksheetServiceClient CdsWorksheetServiceClient
        {
            get { return m_CdsWorksheetServiceClient ?? (m_CdsWorksheetServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>()); }
        }

        private IIcsDeclarationServiceClient IcsDeclarationServiceClient
        {
            get { return m_IcsDeclarationServiceClient ?? (m_IcsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>()); }
        }

        /// <summary>
        /// Commands with a private setter can only be assigned inside this class. Those with a
        /// public setter, such as ShowDeclarationDataElementsCommand, can also be replaced from
        /// outside.
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        public ICommand ShowErrorsCommand { get; private set; }

        public ICommand SendCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        public ICommand CopyToLiveCommand { get; private set; }

        public ICommand ViewMessagesCommand { get; private set; }

        public ICommand ShowDeclarationDataElementsCommand { get; set; }

        public ICommand ShowDeclarationRegimeInformationCommand { get; private set; }

        public ICommand SetDeclarationRegimeCommand { get; private set; }

        public ICommand UnlockDeclarationCommand { get; set; }

        public ICommand KeyCombinationPressedCommand { get; private set; }

        /// <summary>
        /// Get-only: the constructor assigns it once and it never changes after that.
        /// </summary>
        public ICdsDeclarationEditorHostView View { get; }

        public ICommand DisplayReportsCommand { get; set; }

        public ICommand DisplayRevenueDetailsCommand { get; set; }

        public ICommand RetryCommand { get; private set; }

        public ICommand ImportWorksheetIntoDeclarationCommand { get; set; }

        public ICommand ShowListAssociatedRemovalsCommand { get; set; }

        public ICommand ToggleLabelsCommand { get; set; }

        public ICommand ViewTransitionalDataCommand { get; set; }

        public ICommand CopyDeclarationToTemplateCommand { get; private set; }

        public ICommand ShowDeclarationStateCommand { get; private set; }

        public ICommand ValidateCommand { get; set; }

        public ICommand ValidateDeclarationCommand { get; set; }

        public ICommand CopyToTraderDressRehearsalCommand { get; private set; }

        public ICommand ShowCdsDeclarationDocumentsUploadCommand { get; set; }

        public ICommand ArriveCdsDeclarationCommand { get; set; }

        public ICommand RevertDeclarationToPreviouslyAcceptedCommand { get; private set; }

        public ICommand EnsDeclarationCommand { get; set; }

        public ICommand NewIcsDeclarationCommand { get; set; }

        public ICommand NewIcsDeclarationFromTemplateCommand { get; set; }

        public ICommand OpenIcsDeclarationCommand { get; set; }

        /// <summary>
        /// Unlike the cached clients, this property asks the factory again on every read.
        /// </summary>
        private ICdsDeclarationBuilderServiceClient CdsDeclarationBuilderServiceClient
        {
            get { return m_ServiceClientFactory.GetServiceClient<ICdsDeclarationBuilderServiceClient>(); }
        }

        private ICdsMessageProcessingServiceClient CdsMessageProcessingServiceClient
        {
            get { return m_CdsMessageProcessingServiceClient ?? (m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsMessageProcessingServiceClient>()); }
        }

        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Stores every dependency, then creates the commands and subscribes to events. It calls
        /// view.SetPresenter last, so the commands and subscriptions already exist by the time the
        /// view holds the presenter.
        /// </summary>
        public CdsDeclarationEditorHostPresenter(IMessageBoxService messageBoxService, IDelegateCommandFactory delegateCommandFactory, ICdsDeclarationEditorHostView view,
            IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, IValidationDialogService validationDialogService,
            IEventAggregator eventAggregator, ICdsDeclarationLrnManager lrnManager, IDomainEntitiesProvider domainEntitiesProvider, ICdsDeclarationUcrManager cdsDeclarationUcrManager,
            ICdsDeclarationAccountAlerter cdsDeclarationAccountAlerter, ICdsPartyChangedManager cdsPartyChangedManager, IUserInfoService userInfoService,
            IKeyPressManager keyPressManager, ICdsDeclarationCaptionFactory captionFactory, ICdsDeclarationViewObjectBuilderNameFactory viewObjectBuilderNameFactory,
            IAuthorisationService authorisationService, ICdsDeclarationCrmAdditionalInformationManager crmAdditionalInformationManager,
            ICdsDeclarationCrmDocumentsManager crmDocumentsManager, IUpdateCdsDeclarationFromJobManager cdsUpdateCdsDeclarationFromJobManager, IDocumentSelectionValidationHandler documentSelectionValidationHandler, ICdsDeclarationValidationController cdsDeclarationValidationController, IHeliosCdsDeclarationsMapper cdsDeclarationsMapper, IFileSystemFactory fileSystemFactory, IModalDialogService modalDialogService, ICdsDeclarationViewBehaviourFactory cdsDeclarationViewBehaviourFactory, IDefermentManager defermentManager, IGuaranteeManager guaranteeManager, ISequoiaEntityLookupService lookupService)            
        {
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
            m_ValidationDialogService = validationDialogService;
            m_EventAggregator = eventAggregator;
            m_LrnManager = lrnManager;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CdsDeclarationUcrManager = cdsDeclarationUcrManager;
            m_CdsDeclarationAccountAlerter = cdsDeclarationAccountAlerter;
            m_CdsPartyChangedManager = cdsPartyChangedManager;
            m_UserInfoService = userInfoService;
            m_KeyPressManager = keyPressManager;
            m_CaptionFactory = captionFactory;
            m_ViewObjectBuilderNameFactory = viewObjectBuilderNameFactory;
            m_DocumentSelectionValidationHandler = documentSelectionValidationHandler;
            m_CdsDeclarationValidationController = cdsDeclarationValidationController;
            m_CdsDeclarationsMapper = cdsDeclarationsMapper;
            m_ModalDialogService = modalDialogService;
            m_CdsDeclarationViewBehaviourFactory = cdsDeclarationViewBehaviourFactory;

            m_DefermentManager = defermentManager;
            m_GuaranteeManager = guaranteeManager;
            m_LookupService = lookupService;
            m_AuthorisationService = authorisationService;
            m_CrmAdditionalInformationManager = crmAdditionalInformationManager;
            m_CrmDocumentsManager = crmDocumentsManager;
            m_CdsUpdateCdsDeclarationFromJobManager = cdsUpdateCdsDeclarationFromJobManager;
            // The only service client requested during construction; the others wait until they
            // are first used.
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

            View = view;

            CreateCommands(delegateCommandFactory);

            BindEvents();

            view.SetPresenter(this);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Prepares the editor for a new declaration of the given type, built from the given source
        /// entities. The skin and caption are set first, and then the work passes to
        /// CreateDeclarationAsync.
        /// </summary>
        public void Create(ICdsInternalDeclarationTypeLookup typeOfDeclaration, IList<IEntityIdentifier> objectsToCreateFrom, bool isTraderDressRehearsal)
        {
            // The lambda captures all three arguments, so Retry repeats exactly this creation.
            m_RetryCommandAction = () => CreateDeclarationAsync(typeOfDeclaration, objectsToCreateFrom, isTraderDressRehearsal);

            // A trader dress rehearsal declaration gets the Office2007Green skin, which sets it
            // apart visually from live declarations.
            if (isTraderDressRehearsal)
            {
                View.SetupViewForTraderDressRehearsal(SkinNames.Office2007Green);
            }

            SetEditorCaption(typeOfDeclaration, isTraderDressRehearsal);

            // Matches on the type name as a string, so an identifier's EntityType must be exactly
            // "IJobTaskStatus". With no match, the field is set to null. objectsToCreateFrom must
            // not be null, because FirstOrDefault throws ArgumentNullException on a null source.
            m_AssociatedJobTaskStatusIdentifier = objectsToCreateFrom.FirstOrDefault(x => x.EntityType.Equals(typeof(IJobTaskStatus).Name));

            CreateDeclarationAsync(typeOfDeclaration, objectsToCreateFrom, isTraderDressRehearsal);
        }

        /// <summary>
        /// Looks up the localised caption by the declaration type's Id and appends the trader-test
        /// suffix when needed.
        /// </summary>
        private void SetEditorCaption(ICdsInternalDeclarationTypeLookup typeOfDeclaration, bool isTraderDressRehearsal)
        {
            string localisedCaption = m_CaptionFactory.GetCaptionForDeclarationType(typeOfDeclaration.Id);
            if (isTraderDressRehearsal)
            {
                // The suffix is concatenated directly, with no separator added here. For example,
                // a caption "C" with suffix "S" becomes "CS".
                localisedCaption += Resources.CdsDeclarationEditorHostPresenterTraderTestDeclarationCaptionSuffix;
            }

            View.SetViewCaption(localisedCaption);
        }

        /// <summary>
        /// These events are published application-wide, so every open editor receives them. Each
        /// handler therefore filters against its own view object.
        /// </summary>
        private void BindEvents()
        {
            m_CdsDeclarationDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<CdsDeclarationDeletedEvent>().Subscribe(CdsDeclarationDeletedEventHandler);
            m_ImportWorksheetIntoDeclarationItemEventSubscriptionToken = m_EventAggregator.GetEvent<ImportWorksheetIntoDeclarationItemEvent>().Subscribe(ImportWorksheetIntoDeclarationItemEventHandler);
            m_ShowTransitionalDeclarationItemEventSubscriptionToken = m_EventAggregator.GetEvent<ShowTransitionalDeclarationItemEvent>().Subscribe(ShowTransitionalDeclarationItemEventHandler);
            m_HideDeclarationStateViewEventSubscriptionToken = m_EventAggregator.GetEvent<CloseDeclarationStateViewEvent>().Subscribe(HideDeclarationStateViewEventHandler);
            m_CdsDeclarationArrivalMessageTransmittedEventToken = m_EventAggregator.GetEvent<CdsDeclarationArrivalMessageTransmittedEvent>().Subscribe(CdsDeclarationArrivalMessageTransmittedEventHandler);
        }

        /// <summary>
        /// Closes this editor when the arrival message was sent for the declaration it shows.
        /// Editors with no view object yet, or showing another declaration, ignore the event.
        /// </summary>
        private void CdsDeclarationArrivalMessageTransmittedEventHandler(IEntityIdentifier declarationIdentifier)
        {
            if (m_ViewObject != null && m_ViewObject.DeclarationIdentifier == declarationIdentifier.Id)
            {
                // Publishing CloseViewEvent with this view asks the host to close this editor.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        /// <summary>
        /// The reference number passed in is not compared, so the state view is turned off whenever
        /// the event is published.
        /// </summary>
        private void HideDeclarationStateViewEventHandler(string localReferenceNumber)
        {
            View.ToggleDeclarationStateViewOff();
        }

        /// <summary>
        /// Opens the transitional data for the item currently selected in this editor.
        /// </summary>
        private void ShowTransitionalDeclarationItemEventHandler(Guid uniqueIdentifier)
        {
            // The event carries the UniqueViewObjectId of the editor it targets. Other editors,
            // and an editor with nothing loaded, return here.
            if (m_ViewObject == null || m_ViewObject.UniqueViewObjectId != uniqueIdentifier)
            {
                return;
            }

            // The as-cast gives null both when no row is current and when the current row is not
            // an item view object; either way the handler stops.
            CdsDeclarationItemViewObject currentItem = m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject;

            if (currentItem == null)
            {
                return;
            }

            // The identifier is built from the wrapped declaration entity's Id, and the current
            // item's ItemNumber picks the item.
            IEntityIdentifier declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.WrappedEntity.Id);
            TransitionalDataController.ShowItemTransitionalData(declarationIdentifier, currentItem.ItemNumber);

            // The backing field is already set at this point, because reading the property on the
            // line above resolved it.
            if (m_TransitionalDataController.HasTransitionalRowsToRemove)
            {
                // Marks the declaration dirty, so that pending removal of transitional rows counts
                // as an unsaved change.
                m_ViewObject.IsDirty = true;
            }
        }

        /// <summary>
        /// Replaces the current item with one filled from a worksheet row, for the editor whose
        /// unique view id matches the event.
        /// </summary>
        private void ImportWorksheetIntoDeclarationItemEventHandler(Guid uniqueIdentifier)
        {
            if (m_ViewObject == null || m_ViewObject.UniqueViewObjectId != uniqueIdentifier)
            {
                return;
            }

            CdsDeclarationItemViewObject currentItem = m_ViewObject.DeclarationItemsBindingSource.Current as CdsDeclarationItemViewObject;

            if (currentItem == null)
            {
                return;
            }

            try
            {
                IEntityIdentifier jobIdentifier;
                // When the entity's Id is Guid.Empty there is no identifier to ask the linking
                // service with, so the job comes from the entity's Parent instead. A Parent that
                // is not an IEntityIdentifier gives a null job identifier.
                if (m_ViewObject.WrappedEntity.Id != Guid.Empty)
                {
                    IEntityIdentifier declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.WrappedEntity.Id);
                    jobIdentifier = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(declarationIdentifier);
                }
                else
                {
                    jobIdentifier = m_ViewObject.WrappedEntity.Parent as IEntityIdentifier;
                }

                // Builds the replacement from the current item's entity, the job identifier, the
                // declaration type and the two CRM managers.
                var importedItem = TransitionalDataController.GetCdsDeclarationItemPopulatedFromWorksheetRow(currentItem.WrappedEntity,
                    jobIdentifier,
                    m_ViewObject.InternalDeclarationType,
                    m_CrmDocumentsManager,
                    m_CrmAdditionalInformationManager);

                // No worksheet row selected.
                if (importedItem == null)
                {
                    return;
                }

                // Swaps the populated item into the view object where the current item was.
                m_ViewObject.ReplaceItem(currentItem, importedItem);
            }
            catch (Exception ex)
            {
                // Any failure while finding the job or importing the row is logged and shown in
                // the editor's error view with a refresh action, instead of propagating out of the
                // event handler.
                Logger.Error(x => x.Message("An unexpected error occurred when attempting to show transitional data")
                .Exception(ex));

                ((IBaseAsynchronousDataView)View).ShowError(Constants.ErrorCodes.CdsDeclarationEditorLoadErrorCode, "Import CDS Worksheet", Resources.ImportCdsWorksheetFailedMessage, Resources.RefreshCommandText);
            }
        }

        #endregion
    }
}
