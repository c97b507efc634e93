/*
 * Drives an editor for a CDS declaration tied to an offline export declaration, keyed by a
 * movement reference number. Create builds a new declaration from the offline export record, and
 * Open loads the declaration already associated with that number. Each runs its service calls in a
 * background worker, and its completed handler stores the result in m_ViewObject, sets up the
 * header and item presenters, attaches the managers and binds the view. The command handlers then
 * act on that shared view object: saving through DoSave, deleting through events, importing
 * worksheet data and toggling label settings. HostClosing and HostClosed decide whether to prompt
 * for a save and then tear everything down, and m_Deleting suppresses the prompt once a deletion
 * has begun.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml.Serialization;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjectBuilder;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.CdsDeclaration;
using CYRETIX.Sequoia.Client.Interface.CdsWorksheets;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

#endregion
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ExportDeclaration.OfflineExportDeclarationData
{
    public class CdsOfflineExportDeclarationDataEditorHostPresenter : ICdsOfflineExportDeclarationDataEditorHostPresenter
    {
        /// <summary>
        /// One logger shared by all instances; the category is the declaring type, found through
        /// reflection on the current method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICdsDeclarationUcrManager m_CdsDeclarationUcrManager;
        private readonly ICdsPartyChangedManager m_CdsPartyChangedManager;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Stays null until a background load completes. Most command handlers dereference it
        /// without a check, so they expect Create or Open to have succeeded first.
        /// </summary>
        private CdsDeclarationViewObject m_ViewObject;
        private ICdsDeclarationHeaderPresenter m_HeaderPresenter;
        private ICdsDeclarationItemPresenter m_ItemPresenter;
        /// <summary>
        /// Set by a successful worksheet import or by viewing transitional data. DoSave checks it
        /// to choose between the transitional save path and the plain service save.
        /// </summary>
        private ICdsWorksheetTransitionalDataController m_TransitionalDataController;
        /// <summary>
        /// Stored by Create or Open before their first attempt so that Retry repeats the same
        /// operation with the same arguments. It stays null until one of them has been called.
        /// </summary>
        private Action m_RetryCommandAction;
        /// <summary>
        /// When true, HostClosing closes the editor without asking to save, so a declaration being
        /// deleted is not saved again.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Kept so that UnsubscribeFromEvents can detach exactly this subscription when the host
        /// closes.
        /// </summary>
        private SubscriptionToken m_CdsDeclarationDeletedEventSubscriptionToken;
        private readonly IUserInfoService m_UserInfoService;
        private readonly IKeyPressManager m_KeyPressManager;
        private readonly ICdsDeclarationViewObjectBuilderNameFactory m_ViewObjectBuilderNameFactory;
        private readonly ICdsDeclarationCrmAdditionalInformationManager m_CrmAdditionalInformationManager;
        private readonly ICdsDeclarationCrmDocumentsManager m_CrmDocumentsManager;
        private readonly IDocumentSelectionValidationHandler m_DocumentSelectionValidationHandler;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private IUserServiceClient m_UserServiceClient;
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private IJobServiceClient m_JobServiceClient;

        public ICommand SaveCommand { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand ShowDeclarationDataElementsCommand { get; set; }
        public ICommand KeyCombinationPressedCommand { get; private set; }
        public ICdsOfflineExportDeclarationDataEditorHostView View { get; }
        public ICommand RetryCommand { get; private set; }
        public ICommand ImportWorksheetIntoDeclarationCommand { get; set; }
        public ICommand ToggleLabelsCommand { get; set; }
        public ICommand ViewTransitionalDataCommand { get; set; }
        public ICommand ValidateCommand { get; set; }
        public ICommand ValidateDeclarationCommand { get; set; }

        /// <summary>
        /// Created on first use and then cached in the backing field. The job service property
        /// below works the same way.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient => m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
        private IJobServiceClient JobServiceClient => m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>());
        /// <summary>
        /// Not cached: each access asks the factory for a client again.
        /// </summary>
        private ICdsDeclarationBuilderServiceClient CdsDeclarationBuilderServiceClient => m_ServiceClientFactory.GetServiceClient<ICdsDeclarationBuilderServiceClient>();
        /// <summary>
        /// Assigns on every read but keeps an existing client, so the factory is called only while
        /// the field is null.
        /// </summary>
        private IUserServiceClient UserServiceClient => m_UserServiceClient = m_UserServiceClient ?? m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();

        public CdsOfflineExportDeclarationDataEditorHostPresenter(IMessageBoxService messageBoxService, IDelegateCommandFactory delegateCommandFactory, ICdsOfflineExportDeclarationDataEditorHostView view, 
            IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, IValidationDialogService validationDialogService,
            IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider, ICdsDeclarationUcrManager cdsDeclarationUcrManager,
            ICdsPartyChangedManager cdsPartyChangedManager, IUserInfoService userInfoService, IKeyPressManager keyPressManager, ICdsDeclarationViewObjectBuilderNameFactory viewObjectBuilderNameFactory, 
            ICdsDeclarationCrmAdditionalInformationManager crmAdditionalInformationManager,
            ICdsDeclarationCrmDocumentsManager crmDocumentsManager, IDocumentSelectionValidationHandler documentSelectionValidationHandler, ISequoiaEntityLookupService lookupService)
        {
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_UnityContainer = unityContainer;
            m_ValidationDialogService = validationDialogService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_CdsDeclarationUcrManager = cdsDeclarationUcrManager;
            m_CdsPartyChangedManager = cdsPartyChangedManager;
            m_UserInfoService = userInfoService;
            m_KeyPressManager = keyPressManager;
            m_ViewObjectBuilderNameFactory = viewObjectBuilderNameFactory;
            m_DocumentSelectionValidationHandler = documentSelectionValidationHandler;
            m_LookupService = lookupService;
            m_CrmAdditionalInformationManager = crmAdditionalInformationManager;
            m_CrmDocumentsManager = crmDocumentsManager;
            // Fetched eagerly, unlike the lazily created clients above, because both load paths
            // and the save path use it.
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
            View = view;
            // Commands are created before the view receives the presenter, so the command
            // properties are already set when SetPresenter runs.
            CreateCommands(delegateCommandFactory);
            BindEvents();
            view.SetPresenter(this);
        }

        public void Create(string movementReferenceNumber)
        {
            // Looks up the internal declaration type to create by a fixed Id. The filter is a
            // query string with the Guid in quotes.
            var typeOfCdsDeclarationToCreate = m_LookupService.GetSingleLookup<ICdsInternalDeclarationTypeLookup>($"Id = '{new Guid("5694AB74-9076-4291-91D1-F9AFC3F88D65")}'");

            // The retry delegate captures the already looked-up type, so a retry does not repeat
            // the lookup.
            m_RetryCommandAction = () => CreateDeclarationAsync(movementReferenceNumber, typeOfCdsDeclarationToCreate);
            CreateDeclarationAsync(movementReferenceNumber, typeOfCdsDeclarationToCreate);
        }

        private void BindEvents()
        {
            m_CdsDeclarationDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<CdsDeclarationDeletedEvent>().Subscribe(CdsDeclarationDeletedEventHandler);
        }

        private void UnsubscribeFromEvents()
        {
            // The token is only set after a subscription, so this guards against unsubscribing
            // without one.
            if (m_CdsDeclarationDeletedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<CdsDeclarationDeletedEvent>().Unsubscribe(m_CdsDeclarationDeletedEventSubscriptionToken);
            }
        }

        private void CdsDeclarationDeletedEventHandler(IEntityIdentifier cdsDeclarationIdentifier)
        {
            // Ignores deletions of other declarations, and any deletion that arrives before a view
            // object has loaded.
            if (m_ViewObject == null || m_ViewObject.WrappedEntity.Id != cdsDeclarationIdentifier.Id)
            {
                return;
            }

            // The flag is set before CloseViewEvent is published, so the HostClosing call that the
            // close triggers skips the save prompt.
            m_Deleting = true;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void CreateDeclarationAsync(string movementReferenceNumber, ICdsInternalDeclarationTypeLookup typeOfDeclaration)
        {
            var backgroundClient = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, e) =>
            {
                // Runs on the worker. If no offline export record matches the number, a null
                // result is returned, and the completed handler reports it as an error.
                var offlineExportDeclaration = m_CdsDeclarationServiceClient.GetCdsOfflineExportDeclarationByMovementReferenceNumber(movementReferenceNumber);
                if (offlineExportDeclaration == null)
                {
                    e.Result = null;
                    return;
                }

                // Builds a blank declaration of the chosen type with no linked entities. The
                // fields from the offline record are then copied onto it.
                IBuildCdsDeclarationResponse response = CdsDeclarationBuilderServiceClient.BuildNewCdsDeclaration(typeOfDeclaration, new List<IEntityIdentifier>());
                // The builder is a named container registration, and its name comes from the type
                // through GetViewObjectBuilderName. That method throws if no name is found, and
                // the exception surfaces as e.Error.
                var viewObjectBuilder = m_UnityContainer.Resolve<ICdsDeclarationViewObjectBuilder>(GetViewObjectBuilderName(typeOfDeclaration));
                var viewObject = viewObjectBuilder.CreateViewObject(response.CdsDeclaration);
                viewObject.MovementReferenceNumber = movementReferenceNumber;
                viewObject.WrappedEntity.MovementReferenceNumber = movementReferenceNumber;
                viewObject.WrappedEntity.InternalDeclarationType = typeOfDeclaration;
                viewObject.WrappedEntity.AssociatedOfflineExportDeclarationId = offlineExportDeclaration.Id;
                viewObject.WrappedEntity.DeclarationStatus = offlineExportDeclaration.DeclarationStatus;
                // StatusDateTime is only overwritten when the offline record has a creation time;
                // otherwise it keeps whatever value the builder gave it.
                if (offlineExportDeclaration.CreatedOn.HasValue)
                {
                    viewObject.WrappedEntity.StatusDateTime = offlineExportDeclaration.CreatedOn.Value;
                }
                viewObject.WrappedEntity.DeclarationUcr = offlineExportDeclaration.UniqueConsignmentReference;

                // Label names are loaded here on the worker. If this throws, the exception is
                // rethrown and reaches the completed handler as e.Error.
                UpdateViewObjectWithDataElementNamesRelatedToInternalType(viewObject);

                e.Result = viewObject;
            });

            backgroundClient.RunWorkerCompleted += (obj, e) =>
            {
                try
                {
                    // An exception thrown in the work delegate arrives here and is logged with the
                    // error view shown. The retry button can then re-run the creation.
                    if (e.Error != null)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsOfflineExportDeclarationDataEditorHostView").Exception(e.Error));
                        ShowErrorView("Creating");
                        return;
                    }

                    // A null result means no offline export record matched the reference number.
                    if (e.Result == null)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsOfflineExportDeclarationDataEditorHostView"));
                        ShowErrorView("Creating");
                        return;
                    }
                    // Presenters come first so their views exist before binding. The managers and
                    // the document validation handler then attach to the same view object before
                    // it becomes the view's binding source.
                    m_ViewObject = (CdsDeclarationViewObject)e.Result;
                    SetupSubordinatePresenters(m_ViewObject.WrappedEntity);
                    ShowWorksheetOptionsControl();
                    m_CdsDeclarationUcrManager.Manage(m_ViewObject);
                    m_CdsPartyChangedManager.Manage(m_ViewObject);
                    m_CrmAdditionalInformationManager.ManageViewObject(m_ViewObject);
                    m_CrmDocumentsManager.ManageViewObject(m_ViewObject);
                    m_DocumentSelectionValidationHandler.Setup(m_ViewObject);
                    View.SetBindingSource(m_ViewObject);
                    // Marked dirty because the new declaration has not been saved. Closing then
                    // prompts to save, and DoSave does not stop at its dirty check.
                    m_ViewObject.IsDirty = true;
                    View.IsBusy = false;
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsDeclarationEditorHostView").Exception(ex));
                    ShowErrorView("Creating");
                }
            };

            View.IsBusy = true;
            backgroundClient.RunWorkerAsync();
        }

        private void UpdateViewObjectWithDataElementNamesRelatedToInternalType(CdsDeclarationViewObject viewObject)
        {
            try
            {
                // Reads a per-user setting. When it is empty, the view object keeps its default
                // label mode and no label lookup is made.
                var userSettings = UserServiceClient.GetUserValue(m_UserInfoService.UserId, "view://useCdsDeclarationDataElementNames");
                if (string.IsNullOrEmpty(userSettings))
                {
                    return;
                }

                var xmlSerializer = new XmlSerialization();
                var setting = xmlSerializer.DeserializeFromXml<DataElementNameMetaData>(userSettings);
                // Only a value that bool.TryParse reads as true turns labels on. That parse
                // ignores case, so "True" gives true, while null, "yes" or any text it cannot
                // parse gives false.
                viewObject.UseDataElementLabelName = bool.TryParse(setting?.UseDataElementName, out var parsedValue) && parsedValue;
                if (!viewObject.UseDataElementLabelName)
                {
                    return;
                }

                // Each lookup row maps a tag to its display text for this declaration's internal
                // type.
                var lookupResults = GetDataElementLabelsFromLookup(viewObject);
                foreach (var result in lookupResults)
                {
                    viewObject.DataElementsLabelNames.Add(result.Tag, result.ElementText);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when fetching User sttings values").Exception(ex));
                // Rethrown after logging, so a failure here fails the whole load rather than
                // silently using default labels.
                throw;
            }
        }

        private string GetViewObjectBuilderName(ICdsInternalDeclarationTypeLookup typeOfDeclaration)
        {
            // The null-conditional call means a missing factory and an unknown type both give an
            // empty name. Either case ends in the ArgumentException below, which names the type's
            // description.
            var builderName = m_ViewObjectBuilderNameFactory?.GetDeclarationViewObjectBuilderNameByType(typeOfDeclaration.Id);
            if (!string.IsNullOrEmpty(builderName))
            {
                return builderName;
            }

            throw new ArgumentException($"Unable to load declaration type {typeOfDeclaration.Description}");
        }

        private void SetupSubordinatePresenters(ICdsDeclaration cdsDeclaration)
        { 
            // Only export declaration types get header and item presenters. For any other type, no
            // header or item page is set on the host view.
            if (!CdsDeclarationTypeFunctions.IsDeclarationExportType(cdsDeclaration.InternalDeclarationType.Id))
            {
                return;
            }

            // Both presenters are resolved from the container by named export registrations.
            m_HeaderPresenter = m_UnityContainer.Resolve<ICdsDeclarationHeaderPresenter>("presenter://cdsDeclaration/export");
            m_ItemPresenter = m_UnityContainer.Resolve<ICdsDeclarationItemPresenter>("presenter://cdsDeclarationItem/export");

            // Each presenter is set up before its view is configured for the offline export data
            // and handed to the host view. Each cast requires the resolved view to implement the
            // export view interface.
            m_HeaderPresenter.SetupPresenter(m_ViewObject);
            ((ICdsExportDeclarationHeaderView)m_HeaderPresenter.View).ConfigureViewForOleDeclarationData();
            View.SetHeaderPage(m_HeaderPresenter.View);

            m_ItemPresenter.SetupPresenter(m_ViewObject);
            ((ICdsExportDeclarationItemView)m_ItemPresenter.View).ConfigureViewForOleDeclarationData();
            View.SetItemPage(m_ItemPresenter.View);
        }

        public IList<ICdsDeclarationDataElementNameLookup> GetDataElementLabelsFromLookup(CdsDeclarationViewObject viewObject)
        {
            // Filters the data element name lookup to rows for this declaration's internal type
            // Id.
            ISequoiaQuery filteringQuery = new SequoiaQuery($@"[InternalCdsDeclarationTypeId] = '{viewObject.WrappedEntity.InternalDeclarationType.Id}'");
            var lookupResult = m_LookupService.Lookup(typeof(ICdsDeclarationDataElementNameLookup), filteringQuery);

            // Cast expects every returned row to implement the data element name lookup interface.
            return lookupResult.Cast<ICdsDeclarationDataElementNameLookup>().ToList();
        }

        private void ShowErrorView(string action)
        {
            // The action word is inserted into both the title and the message, for example
            // "Opening CDS Export Declaration (OLE) Data". The last argument is the text shown on
            // the retry button.
            View.ShowError("810032", $"{action} CDS Export Declaration (OLE) Data", $"An unexpected error occured when {action} Declaration. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }

        public void Open(string movementReferenceNumber)
        {
            // Retry re-runs the fetch for the same movement reference number.
            m_RetryCommandAction = () => FetchDeclarationAsync(movementReferenceNumber);
            FetchDeclarationAsync(movementReferenceNumber);
        }

        private void FetchDeclarationAsync(string movementReferenceNumber)
        {
            var backgroundClient = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, e) =>
            {
                // Loads the declaration already associated with this reference number. The
                // null-conditional passes a null type to the name lookup when nothing is returned.
                var cdsDeclaration = m_CdsDeclarationServiceClient.GetCdsOfflineExportAssociatedDeclaration(movementReferenceNumber);
                var viewObjectBuilder = m_UnityContainer.Resolve<ICdsDeclarationViewObjectBuilder>(GetViewObjectBuilderName(cdsDeclaration?.InternalDeclarationType));
                                
                var viewObject = viewObjectBuilder.CreateViewObject(cdsDeclaration);

                UpdateViewObjectWithDataElementNamesRelatedToInternalType(viewObject);

                e.Result = viewObject;
            });

            backgroundClient.RunWorkerCompleted += (obj, e) =>
            {
                try
                {
                    // Load errors on this path show the error view without logging; failures
                    // during setup are logged in the catch below.
                    if (e.Error != null)
                    {
                        ShowErrorView("Opening");
                        return;
                    }

                    // Follows the same setup as creation but leaves IsDirty as the builder set it,
                    // so an untouched opened declaration closes without a save prompt.
                    m_ViewObject = (CdsDeclarationViewObject)e.Result;

                    SetupSubordinatePresenters(m_ViewObject.WrappedEntity);
                    m_CdsDeclarationUcrManager.Manage(m_ViewObject);
                    m_CdsPartyChangedManager.Manage(m_ViewObject);
                    m_CrmAdditionalInformationManager.ManageViewObject(m_ViewObject);
                    m_CrmDocumentsManager.ManageViewObject(m_ViewObject);
                    m_DocumentSelectionValidationHandler.Setup(m_ViewObject);
                    ShowWorksheetOptionsControl();

                    View.SetBindingSource(m_ViewObject);
                    // Item bindings are refreshed after the binding source is set, so the item
                    // list shows the loaded rows.
                    ResetBindings();
                    View.IsBusy = false;
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when setting up the CdsOfflineExportDeclarationDataEditorHostPresenter").Exception(ex));
                    ShowErrorView("Opening");
                }
            };

            View.IsBusy = true;
            backgroundClient.RunWorkerAsync();
        }

        private void ResetBindings()
        {
            m_ViewObject.Items.ResetBindings();
        }

        private void ShowWorksheetOptionsControl()
        {
            // The worksheet options only appear when the worksheet module is enabled for the
            // current user.
            if (!m_UserInfoService.IsCdsWorksheetModuleEnabled())
            {
                return;
            }

            View.ShowWorksheetOptionsControl();
        }

        public void HostClosing(ref bool cancel)
        {
            // Prompts only when a declaration is loaded, has unsaved changes and is not being
            // deleted. In every other case closing goes ahead.
            if (m_ViewObject != null && m_ViewObject.IsDirty && !m_Deleting)
            {
                PromptUserToSaveAndProcess(out cancel);
                return;
            }
            cancel = false;
        }

        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            // Yes saves and cancels the close only if the save fails, keeping the editor open with
            // its data. Cancel keeps the editor open. Any other answer closes without saving.
            var promptResult = m_MessageBoxService.PromptSave();
            switch (promptResult)
            {
                case PromptSaveResult.Yes:
                    if (DoSave())
                    {
                        cancel = false;
                        break;
                    }
                    cancel = true;
                    break;
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;
                default:
                    cancel = false;
                    break;
            }
        }

        public void HostClosed()
        {
            // Null-conditional because the presenters exist only after an export-type load. The
            // managers are torn down before the event subscription is removed.
            m_HeaderPresenter?.TearDown();
            m_ItemPresenter?.TearDown();
            m_CdsDeclarationUcrManager?.TearDown();
            m_CdsPartyChangedManager?.TearDown();
            m_CrmAdditionalInformationManager?.TearDown();
            m_CrmDocumentsManager?.TearDown();
            UnsubscribeFromEvents();
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            // The delete command also receives an action key string, which the factory is given
            // along with the handler.
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://declaration/cds/delete");
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ShowDeclarationDataElementsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowDeclarationDataElementsCommandHandler);
            ImportWorksheetIntoDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(ImportWorksheetIntoDeclarationCommandHandler);
            ViewTransitionalDataCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewTransitionalDataCommandHandler);
            KeyCombinationPressedCommand = delegateCommandFactory.CreateDelegateCommand<KeyCombinationPressedArgs>(KeyCombinationPressedCommandHandler);
            ToggleLabelsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ToggleLabelsCommandHandler);
        }

        private void ToggleLabelsCommandHandler(object obj)
        {
            // Describes a change away from the current mode. With data element names active, the
            // text reads "from data elements to SAD box numbers".
            var alternateLabelType = m_ViewObject.UseDataElementLabelName ? "data elements to SAD box numbers" : "SAD box numbers to data elements";
            var buttonPressed = m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                WindowTitle = "Change Declaration Labels",
                MessageText = "The change will take effect the next time you load a declaration editor.",
                MainInstruction = $"Are you sure you want to change your declaration editor labels from showing {alternateLabelType}?",
                Buttons = new[]
                {
                    new CustomDialogButton(1, "Change Labels"),
                    new CustomDialogButton(0, "Cancel"),
                }
            });

            // Button id 0 is Cancel; any other returned id goes ahead with the change.
            if (buttonPressed == 0)
            {
                return;
            }

            // Only the stored user setting flips. The open view object keeps its current labels,
            // which matches the dialog text saying the change applies on the next load.
            var useDataElementNames = !m_ViewObject.UseDataElementLabelName;

            // The bool is formatted as "True" or "False" inside the same element that
            // DataElementNameMetaData deserializes, so the next load reads it back through
            // bool.TryParse.
            var useCdsDeclarationDataElementNamesDefaultSettings =
                $"<?xml version=\"1.0\"?>\r\n<DataElementNameMetaData>\r\n<useDataElementName>{useDataElementNames}</useDataElementName>\r\n</DataElementNameMetaData>";

            try
            {
                // Failures are logged and swallowed, and the user gets no message.
                m_UserServiceClient.SetUserValue(m_UserInfoService.UserId, "view://useCdsDeclarationDataElementNames", $"{useCdsDeclarationDataElementNamesDefaultSettings}");
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred while invoking SetUserValue on the UserServiceClient. See error logs").Exception(e));
            }
        }
        private void KeyCombinationPressedCommandHandler(KeyCombinationPressedArgs keysPressedArgs)
        {
            // The view object's unique id goes with the key press so the manager can tell which
            // editor the keys belong to.
            m_KeyPressManager.ManageKeyPress(keysPressedArgs.AltKeyPressed, keysPressedArgs.PressedKey, keysPressedArgs.FocusedTab, m_ViewObject.UniqueViewObjectId);
        }

        /// <summary>
        /// Mirrors the XML written by ToggleLabelsCommandHandler. The value is kept as a string so
        /// that a value which does not parse falls back to false instead of failing
        /// deserialization.
        /// </summary>
        [XmlRoot("DataElementNameMetaData")]
        public class DataElementNameMetaData
        {
            [XmlElement("useDataElementName")]
            public string UseDataElementName { get; set; }
        }

        private void ImportWorksheetIntoDeclarationCommandHandler(object obje)
        {
            // Declared outside the try so the completed handler's closure can read the declaration
            // built from the worksheet.
            ICdsDeclaration cdsDeclarationPopulatedFromWorksheet;

            try
            {
                View.IsBusy = true;
                // A fresh controller is resolved for each import. It is only kept in
                // m_TransitionalDataController when it returns a populated declaration, so DoSave
                // can later save its transitional data.
                var cdsWorksheetTransitionalDataController = m_UnityContainer.Resolve<ICdsWorksheetTransitionalDataController>();
                cdsDeclarationPopulatedFromWorksheet = cdsWorksheetTransitionalDataController.GetDeclarationPopulatedFromWorksheets(m_ViewObject.WrappedEntity, m_CrmDocumentsManager, m_CrmAdditionalInformationManager);
                // A null declaration means there is nothing to import, so the busy state is
                // cleared and nothing changes.
                if (cdsDeclarationPopulatedFromWorksheet == null)
                {
                    View.IsBusy = false;
                    return;
                }
                m_TransitionalDataController = cdsWorksheetTransitionalDataController;
            }
            catch (Exception)
            {
                // Any exception from the controller just clears the busy state. No message is
                // shown and the view object is not changed.
                View.IsBusy = false;
                return;
            }

            // The work delegate does nothing. All of the mapping below runs in the completed
            // handler.
            var backgroundClient = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, e) =>
            {
            });

            backgroundClient.RunWorkerCompleted += (obj, e) =>
            {
                try
                {
                    // Property, item-added, list-changed and manager notifications are paused
                    // during the bulk replacement. The finally block restores them even when the
                    // mapping throws.
                    m_ViewObject.PausePropertyChangedEvents(true);
                    m_ViewObject.RaiseDeclarationItemAddedEvent(false);
                    m_ViewObject.DeclarationItemsBindingSource.RaiseListChangedEvents = false;
                    m_ViewObject.PauseManagerBindings = true;

                    // Removes the first item until the list is empty, so every existing item is
                    // replaced by the worksheet's items.
                    while (m_ViewObject.Items.Any())
                    {
                        m_ViewObject.RemoveItem(m_ViewObject.Items[0]);
                    }

                    foreach (var cdsDeclarationItem in cdsDeclarationPopulatedFromWorksheet.DeclarationItems)
                    {
                        m_ViewObject.AddNewDeclarationItem(cdsDeclarationItem, false);
                    }

                    MapDeliveryTerms(cdsDeclarationPopulatedFromWorksheet);
                    MapTransportDetails(cdsDeclarationPopulatedFromWorksheet);

                    // The warehouse identity is overwritten only when the worksheet has one. The
                    // invoice currency and total are always overwritten, even with empty values.
                    if (!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.WarehouseIdentity))
                    {
                        m_ViewObject.WarehouseIdentity = cdsDeclarationPopulatedFromWorksheet.WarehouseIdentity;
                    }

                    m_ViewObject.InvoiceCurrency = cdsDeclarationPopulatedFromWorksheet.InvoiceCurrency;
                    m_ViewObject.InvoiceTotal = cdsDeclarationPopulatedFromWorksheet.InvoiceTotal;
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x.Message("An unexpected exception occured when importing the worksheet into the declaration").Exception(ex));
                    m_MessageBoxService.Alert("Import Worksheet", "An unexpected error occured", "An unexpected error occured when importing the worksheet into the declaration.");
                }
                finally
                {
                    m_ViewObject.PausePropertyChangedEvents(false);
                    m_ViewObject.RaiseDeclarationItemAddedEvent(true);
                    m_ViewObject.DeclarationItemsBindingSource.RaiseListChangedEvents = true;
                    // A single reset after events resume brings bound controls up to date with the
                    // whole replacement at once.
                    m_ViewObject.DeclarationItemsBindingSource.ResetBindings(false);
                    m_ViewObject.PauseManagerBindings = false;
                }

                // Validation runs after notifications are restored, so it sees the imported items.
                View.Validate();
                View.IsBusy = false;
            };

            backgroundClient.RunWorkerAsync();
        }

        /// <summary>
        /// When the view is a WinForms control, the action is queued with BeginInvoke and runs
        /// later on the control's thread; otherwise it runs at once on the calling thread.
        /// </summary>
        protected virtual void RunOnUiThread(Action action)
        {
            if (View is System.Windows.Forms.Control control)
            {
                control.BeginInvoke(action);

            }
            else
            {
                action();
            }
        }

        /// <summary>
        /// The transport identity is handled first. The transport type is only derived from a job
        /// when the worksheet supplied an identity.
        /// </summary>
        private void MapTransportDetails(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
        {
            PopulateTransportIdentity(cdsDeclarationPopulatedFromWorksheet);

            if (ShouldNotPopulateTransportTypeDetails(cdsDeclarationPopulatedFromWorksheet))
            {
                return;
            }

            // A declaration with an Id finds its job through the entity linking service. One
            // without an Id falls back to its parent, if that parent is a job header.
            if (m_ViewObject.DeclarationIdentifier != Guid.Empty)
            {
                Logger.Debug(x => x.Message(string.Format("Invoking Entity Linking Service Client to Get Job Identifier with CDS declaration ID: [{0}]", m_ViewObject.DeclarationIdentifier)));

                var cdsJobLink = EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.DeclarationIdentifier));
                if (cdsJobLink == null)
                {
                    return;
                }

                HandleTransportTypeDetails(cdsDeclarationPopulatedFromWorksheet, cdsJobLink);
            }
            else
            {
                var entityPrototype = m_ViewObject.WrappedEntity.Parent as IEntityIdentifier;

                // The entity type is compared as an exact, case-sensitive string.
                if (entityPrototype != null && entityPrototype.EntityType == "IJobHeader")
                {
                    HandleTransportTypeDetails(cdsDeclarationPopulatedFromWorksheet, entityPrototype);
                }
            }
        }

        private void PopulateTransportIdentity(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
        {
            // Fills the identity only when the editor has none and the worksheet has one, so an
            // identity already entered is never overwritten.
            if (string.IsNullOrEmpty(m_ViewObject.TransportIdentityOnDeparture) && !string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnDeparture))
            {
                m_ViewObject.TransportIdentityOnDeparture = cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnDeparture;
            }
        }

        private bool ShouldNotPopulateTransportTypeDetails(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
        {
            if (ShouldNotPopulateTransportTypeDetailsForExport(cdsDeclarationPopulatedFromWorksheet))
            {
                return true;
            }

            return false;
        }

        private bool ShouldNotPopulateTransportTypeDetailsForExport(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
        {
            // True when the worksheet gave no transport identity on departure; MapTransportDetails
            // then skips the job lookup.
            return string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnDeparture);
        }

        private void HandleTransportTypeDetails(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet, IEntityIdentifier parentIdentifier)
        {
            Logger.Debug(x => x.Message(string.Format("Invoking Job Service Client to GetJob with Job Header ID: [{0}]", parentIdentifier.Id)));

            // A missing job leaves the transport type unchanged.
            var jobHeader = JobServiceClient.GetJob(parentIdentifier.Id, m_DomainEntitiesProvider);
            if (jobHeader == null)
            {
                return;
            }

            Logger.Debug(x => x.Message(string.Format("Getting transport type from Job with Job Header ID: [{0}]", parentIdentifier.Id)));

            var transportType = GetTransportTypeFromJob(jobHeader.Mode);

            PopulateTransportTypeDetails(cdsDeclarationPopulatedFromWorksheet, transportType);
        }

        private int GetTransportTypeFromJob(string jobHeaderMode)
        {
            // Mode is compared ignoring case: "AIR" gives 40, "Road" gives 30, and any other mode,
            // for example "Sea", gives 10.
            if (jobHeaderMode.Equals("Air", StringComparison.OrdinalIgnoreCase))
            {
                return 40;
            }
            if (jobHeaderMode.Equals("Road", StringComparison.OrdinalIgnoreCase))
            {
                return 30;
            }

            return 10;
        }

        private void PopulateTransportTypeDetails(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet, int transportType)
        {
            Logger.Debug(x => x.Message(string.Format("Setting transport type on departure: [{0}] and transport identity on departure: [{1}] on CDS declaration with LRN: [{2}]",
                cdsDeclarationPopulatedFromWorksheet.TransportTypeOnDeparture, cdsDeclarationPopulatedFromWorksheet.TransportIdentityOnDeparture,
                m_ViewObject.LocalReferenceNumber)));
            // Only the transport type is set here; PopulateTransportIdentity has already handled
            // the identity.
            m_ViewObject.TransportTypeOnDeparture = transportType;
        }

        private void MapDeliveryTerms(ICdsDeclaration cdsDeclarationPopulatedFromWorksheet)
        {
            // When all three worksheet delivery fields are empty, nothing changes. Otherwise each
            // non-empty field overwrites its editor field separately, and empty ones leave the
            // editor's value alone.
            if (string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTerms) && string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTermsUnLocation) &&
                string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTermsLocation))
            {
                return;
            }

            if (!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTerms))
            {
                m_ViewObject.DeliveryTerms = cdsDeclarationPopulatedFromWorksheet.DeliveryTerms;
            }

            if (!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTermsUnLocation))
            {
                // The worksheet's UN location is stored in the view object's UN/LOCODE field.
                m_ViewObject.DeliveryTermsUnLocode = cdsDeclarationPopulatedFromWorksheet.DeliveryTermsUnLocation;
            }

            if (!string.IsNullOrEmpty(cdsDeclarationPopulatedFromWorksheet.DeliveryTermsLocation))
            {
                m_ViewObject.DeliveryTermsLocation = cdsDeclarationPopulatedFromWorksheet.DeliveryTermsLocation;
            }
        }

        private void ViewTransitionalDataCommandHandler(object obj)
        {
            // Reuses the controller kept by an import, so transitional data and pending removals
            // stay with the controller that DoSave later checks.
            if (m_TransitionalDataController == null)
            {
                m_TransitionalDataController = m_UnityContainer.Resolve<ICdsWorksheetTransitionalDataController>();
            }

            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.DeclarationIdentifier);
            m_TransitionalDataController.ShowDeclarationTransitionalData(declarationIdentifier);

            // Marking the declaration dirty means DoSave gets past its dirty check and removes the
            // rows the user marked.
            if (m_TransitionalDataController.HasTransitionalRowsToRemove)
            {
                m_ViewObject.IsDirty = true;
            }
        }

        private void ShowDeclarationDataElementsCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<ShowCdsDeclarationDataElementsEvent>().Publish(m_ViewObject.WrappedEntity.InternalDeclarationType);
        }

        private void RetryCommandHandler(object obj)
        {
            // Runs whichever of create or fetch was stored last, with its original arguments.
            m_RetryCommandAction();
        }

        private void DeleteCommandHandler(object obj)
        {
            // An unsaved declaration, whose Id is Guid.Empty, has nothing on the server. After
            // confirmation the editor just closes, with m_Deleting set so no save prompt appears.
            if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
            {
                // The unsaved path goes ahead on any answer other than No, while the saved path
                // below goes ahead only on Yes.
                if (m_MessageBoxService.PromptDelete("this declaration") == PromptDeleteResult.No)
                {
                    return;
                }

                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);

                return;
            }

            if (m_MessageBoxService.PromptDelete("this declaration") == PromptDeleteResult.Yes)
            {
                IEntityIdentifier declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(m_ViewObject.WrappedEntity.Id);
                // The deletion is handed off as an event with the declaration and its reference
                // number. This editor closes only when CdsDeclarationDeletedEventHandler later
                // receives a matching Id.
                m_EventAggregator.GetEvent<DeleteCdsOfflineExportDeclarationDataEvent>().Publish(new DeleteCdsOfflineExportDeclarationDataEventPayload { DeclarationIdentifier = declarationIdentifier, MovementReferenceNumber = m_ViewObject.WrappedEntity.MovementReferenceNumber });
            }
        }

        private void SaveCommandHandler(object obj)
        {
            // Closes only after a successful save, including the case where there was nothing to
            // save.
            if (!DoSave())
            {
                return;
            }

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private bool DoSave()
        {
            // Validation runs first, so a save is never attempted and nothing is tidied while the
            // view has errors.
            if (!View.Validate())
            {
                return false;
            }

            // Blank rows are removed and subordinates reordered before the dirty check, so this
            // happens even when nothing is sent.
            m_ViewObject.RemoveBlankRows();
            m_ViewObject.ReorderSubordinates();

            // A clean declaration counts as saved, so the Save command just closes the editor.
            if (!m_ViewObject.IsDirty)
            {
                return true;
            }

            if (m_TransitionalDataController != null)
            {
                // Existing transitional rows are deleted first. If there is no new transitional
                // data, the plain service save below still runs.
                if (m_TransitionalDataController.HasTransitionalRowsToRemove)
                {
                    m_TransitionalDataController.DeleteExistingTransitionalRows();
                }

                if (m_TransitionalDataController.HasTrasnsitionalDataToSave)
                {
                    // With transitional data, the controller saves the declaration and the data
                    // together, and the plain service save is skipped.
                    return TrySaveTransitionalDataAndCdsDeclaration();
                }
            }

            try
            {
                m_CdsDeclarationServiceClient.SaveCdsOfflineExportAssociatedDeclaration(m_ViewObject.WrappedEntity);
            }
            catch (System.ServiceModel.FaultException<CdsDeclarationValidationFault> cdsValidationException)
            {
                // Each validation message from the fault becomes an error-type failed result and
                // is shown in the validation dialog. The editor stays open and dirty.
                var failedValidationResults =
                    cdsValidationException.Detail.ValidationErrors.Select(validationError => new Common.Validation.FailedValidationResult { ErrorMessage = validationError, ErrorType = Common.Validation.FailedValidationType.Error })
                    .Cast<Common.Validation.IFailedValidationResult>()
                    .ToList();

                m_ValidationDialogService.CheckAndNotify(failedValidationResults);
                return false;
            }
            catch (System.ServiceModel.FaultException<CdsDeclarationUpdateConflictFault>)
            {
                m_MessageBoxService.Alert(Resources.SaveCdsOleDeclarationDataMessageCaption, Resources.SaveCdsDeclarationUnexpectedErrorMessageInstruction, Resources.SaveCdsDeclarationRecordAlreadyUpdatedMessageText);
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred on save").Exception(ex));
                m_MessageBoxService.Alert(Resources.SaveCdsOleDeclarationDataMessageCaption, Resources.SaveCdsDeclarationUnexpectedErrorMessageInstruction, Resources.SaveCdsOleDeclarationDataUnexpectedErrorMessageText);
                return false;
            }

            // Reached only after the service call succeeds, so a failed save leaves the
            // declaration dirty.
            m_ViewObject.IsDirty = false;
            return true;
        }

        private bool TrySaveTransitionalDataAndCdsDeclaration()
        {
            try
            {
                // A null result means the controller did not save, and DoSave reports failure.
                var saveResult = m_TransitionalDataController.SaveDeclarationAndTransitionalData(m_ViewObject.WrappedEntity);

                if (saveResult == null)
                {
                    return false;
                }
                // Server-assigned values from the save result are copied back, so later actions
                // work on the saved record.
                UpdateWrappedEntityAfterSave(saveResult.CdsDeclarationIdentifier.Id, saveResult.RowVersion, saveResult.DeclarationStatus, saveResult.CreatedOn, saveResult.CreatedBy, saveResult.StatusDateTime);
                return true;
            }
            catch (Exception ex)
            {
                // Logged only; no message is shown, and the caller just sees false.
                Logger.Error(x => x.Message("Unexpected error occurred on save").Exception(ex));
                return false;
            }
        }

        private void UpdateWrappedEntityAfterSave(Guid declarationId, int rowVersion, ICdsDeclarationStatusLookup declarationStatus, DateTime createdOn, Guid createdBy, DateTime statusDateTime)
        {
            // Once the Id holds the saved value, DeleteCommandHandler takes its saved-declaration
            // path instead of simply closing.
            m_ViewObject.WrappedEntity.Id = declarationId;
            m_ViewObject.WrappedEntity.RowVersion = rowVersion;
            m_ViewObject.WrappedEntity.DeclarationStatus = declarationStatus;
            m_ViewObject.WrappedEntity.CreatedOn = createdOn;
            m_ViewObject.WrappedEntity.CreatedBy = createdBy;
            m_ViewObject.WrappedEntity.StatusDateTime = statusDateTime;
            m_ViewObject.IsDirty = false;
        }
    }
}
