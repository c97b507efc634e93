/*
 * Drives an editor for offline import declarations. Create or Open builds a view object on a
 * background worker, and the completion callback binds it to the view, the warehouse manager and
 * the warehouse lookup behaviour. Property-change handling then keeps the warehouse controls, the
 * CFSP flag and the agent branch references in step with what the user edits. Saving and deleting
 * go through the declaration service client and the event aggregator. Create or Open must complete
 * before the other handlers run, since they dereference m_ViewObject without a null check. Each
 * load stores m_RetryDelegate, which the Retry command replays after ShowErrorView.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Xml.Serialization;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineImportDeclaration.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
    using CYRETIX.Sequoia.Client.Customs.CDS.Events;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Infrastructure.Events;
    using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

    using Microsoft.Practices.Composite.Events;

    /// <summary>
    /// Defines the presenter for CDS offline import declarations
    /// </summary>
    public class CdsOfflineImportDeclarationPresenter : ICdsOfflineImportDeclarationPresenter, IBaseAsynchronousDataViewPresenter
    {
        #region Fields

        /// <summary>
        /// Stores the Logger instance
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The <see cref="ICdsOfflineImportDeclarationView"/>.
        /// </summary>
        private readonly ICdsOfflineImportDeclarationView m_View;

        /// <summary>
        /// The domain entities provider.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// The <see cref="IServiceClientFactory"/>.
        /// </summary>
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// The <see cref="IEventAggregator"/>.
        /// </summary>
        private readonly IEventAggregator m_EventAggregator;

        /// <summary>
        /// The lookup service
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// The delegate command factory
        /// </summary>
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;

        /// <summary>
        /// The message box service
        /// </summary>
        private readonly IMessageBoxService m_MessageBoxService;

        /// <summary>
        /// The lookup handler.
        /// </summary>
        private readonly ILookupHandler m_LookupHandler;

        /// <summary>
        /// The <see cref="ICdsDeclarationServiceClient"/>.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        /// <summary>
        /// The <see cref="IOliImportDeclarationWarehouseManager"/>.
        /// </summary>
        private readonly IOliImportDeclarationWarehouseManager m_OliImportDeclarationWarehouseManager;

        /// <summary>
        /// The view object
        /// </summary>
        private CdsOfflineImportDeclarationViewObject m_ViewObject;
        /// <summary>
        /// The delegate to invoke when retrying.
        /// </summary>
        private Action m_RetryDelegate;

        /// <summary>
        /// Flag to indicate delete method being run.
        /// </summary>
        private bool m_Deleting;

        /// <summary>
        /// The customs confirm box service.
        /// </summary>
        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// The  user info service.
        /// </summary>
        private readonly IUserInfoService m_UserInfoService;

        /// <summary>
        /// The subscription token object for delete event for Offline import declaration
        /// </summary>
        private SubscriptionToken m_OliDeletedEventSubscriptionToken;

        /// <summary>
        /// The <see cref="ILookupBehaviour{CdsOfflineImportDeclarationViewObject}"/> for warehouse
        /// </summary>
        private readonly ILookupBehaviour<CdsOfflineImportDeclarationViewObject> m_WarehouseLookupHandler;

        /// <summary>
        /// The <see cref="IUserServiceClient"/>.
        /// </summary>
        private IUserServiceClient m_UserServiceClient;

        #endregion

        #region Ctors

        /// <summary>
        /// Initializes a new instance of the <see cref="CdsOfflineImportDeclarationPresenter" /> class.
        /// </summary>
        /// <param name="view"> The view. </param>
        /// <param name="domainEntitiesProvider"> The domain entities provider. </param>
        /// <param name="serviceClientFactory"> The service client factory. </param>
        /// <param name="eventAggregator"> The event aggregator. </param>
        /// <param name="lookupService"> The lookup service. </param>
        /// <param name="delegateCommandFactory"> The delegate command factory. </param>
        /// <param name="lookupBehaviourFactory"> The lookup behaviour factory. </param>
        /// <param name="oliImportDeclarationWarehouseManager"> The <see cref="IOliImportDeclarationWarehouseManager"/>. </param>
        /// <param name="lookupHandler"> The lookup handler. </param>
        /// <param name="messageBoxService"> The message box service. </param>
        /// <param name="validationDialogService">
        /// The customs confirm box service.
        /// </param>
        /// <param name="userInfoService"> The user info service. </param>
        public CdsOfflineImportDeclarationPresenter(
            ICdsOfflineImportDeclarationView view,
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory,
            IEventAggregator eventAggregator,
            ISequoiaEntityLookupService lookupService,
            IDelegateCommandFactory delegateCommandFactory,
            ILookupBehaviourFactory<CdsOfflineImportDeclarationViewObject> lookupBehaviourFactory,
            IOliImportDeclarationWarehouseManager oliImportDeclarationWarehouseManager,
            ILookupHandler lookupHandler,
            IMessageBoxService messageBoxService,
            IValidationDialogService validationDialogService,
            IUserInfoService userInfoService)
        {
            // Dependencies are stored as given, with no null checks, so a missing service only
            // fails at its first use.
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_LookupService = lookupService;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_MessageBoxService = messageBoxService;
            m_LookupHandler = lookupHandler;
            m_OliImportDeclarationWarehouseManager = oliImportDeclarationWarehouseManager;
            // The warehouse lookup behaviour is resolved by a composed key: the
            // IWarehousePremisesLookup type name followed by "-OliWarehouse". CreateCommands reads
            // its LookupCommand, so this assignment must come before that call.
            m_WarehouseLookupHandler = lookupBehaviourFactory.Resolve(
                $"{typeof(IWarehousePremisesLookup).Name}-OliWarehouse");
            m_ValidationDialogService = validationDialogService;
            m_UserInfoService = userInfoService;

            // The view receives its presenter before the commands are created and the events are
            // bound.
            m_View.SetPresenter(this);

            // CreateCommands relies on m_WarehouseLookupHandler already being assigned above.
            CreateCommands();
            BindToEvents();
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the <see cref="ICommand"/>.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        /// <summary>
        /// Gets the <see cref="ICdsOfflineImportDeclarationView"/>.
        /// </summary>
        public ICdsOfflineImportDeclarationView View => m_View;

        /// <summary>
        /// The save command
        /// </summary>
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// The delete command
        /// </summary>
        public ICommand DeleteCommand { get; private set; }

        /// <summary>
        /// The lookup authorised trader account command
        /// </summary>
        public ICommand LookupAuthorisedTraderCommand { get; private set; }

        /// <summary>
        /// The warehouse lookup command
        /// </summary>
        public ICommand WarehouseLookupCommand { get; private set; }

        /// <summary>
        /// Gets the CDS Declaration Service client.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient => m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
        /// <summary>
        /// Like CdsDeclarationServiceClient, the client is created on first access and then cached
        /// in its field. The label-name code calls it from inside the background workers.
        /// </summary>
        private IUserServiceClient UserServiceClient => m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>());

        #endregion

        #region Private Methods

        /// <summary>
        /// Binds to specific events of interest to this class.
        /// </summary>
        private void BindToEvents()
        {
            // The token is kept so that HostClosed can tell whether this subscription was made.
            m_OliDeletedEventSubscriptionToken = m_EventAggregator.GetEvent<CdsOfflineImportDeclarationDeletedEvent>().Subscribe(CdsOfflineImportDeclarationDeletedEventHandler);
        }

        /// <summary>
        /// The Cds Offline Import Declaration Deleted event handler
        /// </summary>
        /// <param name="offlineImportIdentifier">
        /// The Cds Offline Import Declaration identifier on which  deleted event is raised
        /// </param>
        private void CdsOfflineImportDeclarationDeletedEventHandler(IEntityIdentifier offlineImportIdentifier)
        {
            // Reacts only when the deleted identifier matches the loaded declaration. Deletions of
            // other declarations, and any deletion before a view object exists, are ignored.
            if (m_ViewObject != null && m_ViewObject.Id == offlineImportIdentifier.Id)
            {
                // The flag is set before the close is published so that HostClosing returns at
                // once, without offering to save a declaration that no longer exists.
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        /// <summary>
        /// Creates the commands.
        /// </summary>
        private void CreateCommands()
        {
            SaveCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            // Only the delete command is created with an action string; the factory receives it
            // unchanged.
            DeleteCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, @"action://declaration/cds/delete");
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            LookupAuthorisedTraderCommand = m_DelegateCommandFactory.CreateDelegateCommand<LookupAuthorisedTraderAccountArgs>(LookupAuthorisedTraderCommandHandler);
            // The warehouse lookup command is owned by the lookup behaviour and is only exposed
            // here.
            WarehouseLookupCommand = m_WarehouseLookupHandler.LookupCommand;

        }

        /// <summary>
        /// The lookup authorised trader command handler
        /// </summary>
        /// <param name="args">
        /// The args.
        /// </param>
        private void LookupAuthorisedTraderCommandHandler(LookupAuthorisedTraderAccountArgs args)
        {
            var filter = args.Filter;
            // For an automatic lookup, empty text clears the authorised trader and stops, so
            // blanking the field removes the trader without opening a dialog.
            if (!args.IsManualLookup && string.IsNullOrEmpty(filter))
            {
                m_ViewObject.AuthorisedTrader = null;
                return;
            }

            // The doubled braces leave literal {0} placeholders in the template. For example,
            // filter AB becomes ([ShortCode] Like '%AB%' or [Name] Like '%AB%') AND
            // [IsCdsCfspAuthorised] = true.
            string queryTemplate = $"([ShortCode] Like '%{{0}}%' or [Name] Like '%{{0}}%') AND [{nameof(IAccountLookup.IsCdsCfspAuthorised)}] = true";
            if (!args.IsManualLookup)
            {
                // An automatic lookup first tries for a single match. Single quotes are doubled so
                // that a filter such as A'B stays inside the quoted literal. A match is assigned
                // directly and no dialog is shown.
                var authorisedTrader = m_LookupService.GetSingleLookup<IAccountLookup>(string.Format(queryTemplate, filter.Replace("'", "''")));
                if (authorisedTrader != null)
                {
                    m_ViewObject.AuthorisedTrader = authorisedTrader;
                    return;
                }
            }

            // When there was no single match, or the lookup is manual, text shaped like "[CODE] -
            // Description" is reduced to CODE before the handler searches with it.
            if (!string.IsNullOrEmpty(filter) && filter.Contains("[") && filter.Contains("]"))
            {
                filter = RetrieveShortCodeFromFilterQuery(filter);
            }

            // Falls back to the lookup handler with the unformatted template, the filter and the
            // AuthorisedTrader property of the view object as the target.
            m_LookupHandler.HandleLookupWithCustomQuery<IAccountLookup>(
                filter,
                m_ViewObject,
                nameof(CdsOfflineImportDeclarationViewObject.AuthorisedTrader),
                "self",
                new SequoiaQuery(queryTemplate),
                null,
                null,
                false);
        }

        /// <summary>
        /// Retrieves the shortcode from filter query. This is a workaround since it appears that the validation mechanism presents the information in format [Code] - Description so we have to strip of the left hand side section and use it in the query.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>The short code between the last pair of square brackets, or the filter itself.</returns>
        private static string RetrieveShortCodeFromFilterQuery(string filter)
        {
            // Both characters are known to be present because the caller checks for them, so
            // neither index is -1 here.
            int startIndex = filter.LastIndexOf('[');
            int endIndex = filter.LastIndexOf(']');
            // When the last ']' comes before the last '[', as in "x] [y", the filter is returned
            // unchanged.
            if (endIndex < startIndex)
            {
                return filter;
            }

            // For "[AB1] - Name", startIndex is 0 and endIndex is 4, so Substring(1, 3) yields
            // "AB1".
            filter = filter.Substring(startIndex + 1, (endIndex - startIndex) - 1);

            return filter;
        }

        /// <summary>
        /// Performs a retry.
        /// </summary>
        /// <param name="obj">The command parameter.</param>
        private void RetryCommandHandler(object obj)
        {
            // Replays whichever operation last stored itself: Create, Open or
            // FetchBranchReferences. Nothing happens if none has been stored.
            m_RetryDelegate?.Invoke();
        }

        /// <summary>
        /// Performs a delete
        /// </summary>
        /// <param name="obj">The command parameter.</param>
        private void DeleteCommandHandler(object obj)
        {
            // A declaration that was never saved still has an empty Id. After confirmation it is
            // discarded by closing the view, with no service call.
            if (m_ViewObject.Id == Guid.Empty)
            {
                if (m_MessageBoxService.PromptDelete("this offline import declaration") == PromptDeleteResult.Cancel)
                {
                    return;
                }

                // Setting m_Deleting makes HostClosing skip the save prompt for the discarded
                // declaration.
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
                return;
            }

            // A saved declaration is deleted by publishing an event carrying its identifier. The
            // view closes here only if a CdsOfflineImportDeclarationDeletedEvent later arrives
            // with the same Id, through the subscribed handler.
            var payload = new DeleteCdsOfflineImportDeclarationEventPayload { DeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineImportDeclaration>(m_ViewObject.Id) };
            m_EventAggregator.GetEvent<DeleteCdsOfflineImportDeclarationEvent>().Publish(payload);
        }

        /// <summary>
        /// Performs a save.
        /// </summary>
        /// <param name="obj">The command parameter.</param>
        private void SaveCommandHandler(object obj)
        {
            // The view closes only when DoSave reports success; after a failure it stays open with
            // the errors shown.
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        /// <summary>
        /// Performs a save.
        /// </summary>
        /// <returns>true iff the save was successful, false otherwise.</returns>
        private bool DoSave()
        {
            // The checks run in a fixed order: view-level validation, then the dirty check, then
            // entity commit validation, and only then the service call.
            if (!m_View.Validate())
            {
                return false;
            }

            // A clean object counts as saved, so SaveCommandHandler closes the view without a
            // round trip to the service.
            if (!m_ViewObject.IsDirty)
            {
                return true;
            }

            if (!ValidateDeclaration(m_ViewObject.WrappedEntity))
            {
                return false;
            }

            try
            {
                // The client field was already filled when Create or Open read the
                // CdsDeclarationServiceClient property. Writing back the returned Id gives a new
                // declaration its server Id, so a later delete takes the event path instead of the
                // discard path.
                var saveResult = m_CdsDeclarationServiceClient.SaveOfflineImportDeclaration(m_ViewObject.WrappedEntity);
                m_ViewObject.WrappedEntity.Id = saveResult.Id;
                m_ViewObject.IsDirty = false;
                // Once saved, the customs procedure code is locked, in line with the server fault
                // handled just below.
                m_View.SetCustomsProcedureCodeReadOnly();
                return true;
            }
            catch (FaultException<CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.CdsOfflineImportDeclarationCpcCannotBeModifiedFault>)
            {
                // Each recognised fault becomes a single error entry in the validation dialog, and
                // the method then falls through to return false at the end.
                var validationResults = new List<IFailedValidationResult> { new FailedValidationResult { ErrorMessage = "Customs procedure code cannot be modified once an offline import declaration has been saved", ErrorType = FailedValidationType.Error } };
                m_ValidationDialogService.CheckAndNotify(validationResults);
            }
            catch (FaultException<IntoWarehouseOfflineImportRequiresJobConsigneeToBeSetFault>)
            {
                var validationResults = new List<IFailedValidationResult> { new FailedValidationResult { ErrorMessage = Resources.CdsOfflineImportDeclarationPresenteIntoWarehouseOfflineImportRequiresJobConsigneeToBeSetFaultMessage, ErrorType = FailedValidationType.Error } };
                m_ValidationDialogService.CheckAndNotify(validationResults);
            }
            catch (FaultException<DeclarationDuplicateMovementReferenceNumberFault>)
            {
                // The movement reference number shown in the message is read from the view object
                // as it was submitted.
                var validationResults = new List<IFailedValidationResult> { new FailedValidationResult { ErrorMessage = $"An offline import declaration already exists with movement reference number [{m_ViewObject.MovementReferenceNumber}]", ErrorType = FailedValidationType.Error } };
                m_ValidationDialogService.CheckAndNotify(validationResults);
            }
            catch (FaultException<CdsOfflineImportDeclarationValidationFault> validationFault)
            {
                //display errors via validation mechanism
                var validationResults =
                    validationFault.Detail.ValidationErrors.Select(
                        validationError =>
                        new FailedValidationResult
                        {
                            ErrorMessage = validationError,
                            ErrorType = FailedValidationType.Error
                        }).Cast<IFailedValidationResult>().ToList();
                // Every server-side validation message becomes its own error entry in one dialog.
                m_ValidationDialogService.CheckAndNotify(validationResults);
            }
            catch (FaultException<CdsOfflineImportDeclarationConflictFault>)
            {
                // A conflict fault is reported through a message box instead of the validation
                // dialog, and the method returns false straight away.
                m_MessageBoxService.Alert(
                    Resources.SaveCdsOfflineImportDeclarationMessageCaption,
                    Resources.SaveCdsDeclarationMessageInstruction,
                    Resources.SaveCdsOfflineImportDeclarationRecordAlreadyUpdatedMessageText);
                return false;
            }
            catch (Exception exception)
            {
                // Any other exception is logged and shown, not rethrown, so HostClosing and
                // SaveCommandHandler treat it as a failed save.
                Logger.Error(fluentLoggingMessage => fluentLoggingMessage.Message("Unexpected error occurred on save").Exception(exception));
                m_MessageBoxService.Alert(
                    Resources.SaveCdsOfflineImportDeclarationMessageCaption,
                    Resources.SaveCdsDeclarationUnexpectedErrorMessageInstruction,
                    Resources.SaveCdsOfflineImportDeclarationUnexpectedErrorMessageText);
            }

            // Reached only after one of the handled faults or exceptions above.
            return false;
        }

        /// <summary>
        /// Performs client side validation of interests on save.
        /// </summary>
        /// <param name="declarationToValidate">The declaration to validate.</param>
        /// <returns>true if the declaration is valid, false otherwise.</returns>
        private bool ValidateDeclaration(ICdsOfflineImportDeclaration declarationToValidate)
        {
            // Validates only up to Error level for a commit. Every result is mapped to an Error
            // entry, whatever its original level.
            var validationContext = new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit };
            var validationResults = declarationToValidate.Validate(validationContext).Select(
                    validationError =>
                    new FailedValidationResult { ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Error }).Cast<IFailedValidationResult>().ToList();

            // With no errors, the method returns true without showing the dialog.
            if (!validationResults.Any())
            {
                return true;
            }

            // Otherwise the value returned by the dialog service is passed back unchanged, so
            // whether the save goes on depends on that result.
            var validationDialogResult = m_ValidationDialogService.CheckAndNotify(validationResults);
            return validationDialogResult;
        }

        /// <summary>
        /// Called to get the view object.
        /// </summary>
        public void Create(IEntityIdentifier associatedJobHeader)
        {
            // The retry delegate is stored before the first attempt, so a failed attempt can be
            // retried with the same job header.
            m_RetryDelegate = () => CreateDeclarationAsync(associatedJobHeader);
            CreateDeclarationAsync(associatedJobHeader);
        }

        /// <summary>
        /// Create the ddeclaration async.
        /// </summary>
        private void CreateDeclarationAsync(IEntityIdentifier objectToCreateFrom)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    // The same fixed internal declaration type identifier is used in Open and in
                    // GetDataElementLabelsFromLookup. Changing it in only one place would let the
                    // declaration types and the label names refer to different types.
                    var internalDeclarationTypeIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsInternalDeclarationTypeLookup>(Guid.Parse("3012F8BC-681B-4C09-913F-59560ADBC0F3"));
                    // This delegate runs on the background worker; any exception here reaches the
                    // completion callback as e.Error.
                    var declarationTypeEntities = CdsDeclarationServiceClient.GetAvailableDeclarationTypes(internalDeclarationTypeIdentifier);

                    var offlineImportDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineImportDeclaration>();
                    // The cast requires the passed identifier to also be an ISequoiaEntity.
                    // Otherwise an InvalidCastException ends the worker and the error view is
                    // shown.
                    offlineImportDeclaration.Parent = (ISequoiaEntity)objectToCreateFrom;
                    var viewObject = new CdsOfflineImportDeclarationViewObject(offlineImportDeclaration)
                    {
                        AvailableDeclarationTypes = declarationTypeEntities.Select(x => new DeclarationTypeViewObject(x)).ToList(),
                    };

                    // This call rethrows on failure, so a problem reading the user setting fails
                    // the whole create.
                    UpdateViewObjectWithDataElementNamesRelatedToInternalType(viewObject);

                    e.Result = viewObject;
                },
                (obj, e) =>
                {
                    try
                    {
                        if (e.Error == null)
                        {
                            m_ViewObject = (CdsOfflineImportDeclarationViewObject)e.Result;
                            // Removing the handler before adding it keeps it attached at most
                            // once.
                            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                            // A new declaration starts with the warehouse controls disabled. They
                            // are enabled by SetWarehouseEditability when the customs procedure
                            // code changes to a qualifying value.
                            m_View.SetWarehouseControlsEditability(false);
                            // The warehouse manager and the lookup behaviour get the view object
                            // before it is bound to the view.
                            m_OliImportDeclarationWarehouseManager.ManageViewObject(m_ViewObject);
                            m_WarehouseLookupHandler.SetViewObject(m_ViewObject);
                            m_View.SetBindingSource(m_ViewObject);
                            if (m_ViewObject.UseDataElementLabelName)
                            {
                                m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
                            }

                            m_View.IsBusy = false;
                            // A new declaration is marked dirty so that closing prompts to save
                            // and DoSave does not skip the service call, even if nothing was
                            // edited.
                            m_ViewObject.IsDirty = true;
                        }
                        else
                        {
                            // A worker failure and an exception in this callback both lead to the
                            // same error view, whose retry runs the stored delegate.
                            Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsOfflineImportDeclarationPresenter").Exception(e.Error));
                            ShowErrorView("Creating");
                        }
                    }
                    catch (Exception error)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsOfflineImportDeclarationPresenter").Exception(error));
                        ShowErrorView("Creating");
                    }
                });

            // Branch reference controls stay hidden for a new declaration until an authorised
            // trader is chosen.
            m_View.ToggleAgentReferenceBranchControls(false);
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Shows the error view.
        /// </summary>
        /// <param name="action">The action that failed.</param>
        private void ShowErrorView(string action)
        {
            // The action word is placed in both the title and the message. For example, "Opening"
            // gives the title "Opening CDS Offline Import Declaration".
            View.ShowError("810018", $"{action} CDS Offline Import Declaration", $"An unexpected error occurred when {action} Offline Import Declaration. If this problem persists, please contact the CYRETIX Helpdesk.", "Retry");
        }

        /// <summary>
        /// Called to get the view object.
        /// </summary>
        public void Open(IEntityIdentifier cdsOfflineImportDeclarationIdentifier)
        {
            // The retry delegate calls Open itself, so a retry repeats the whole load and stores
            // the delegate again.
            m_RetryDelegate = () => Open(cdsOfflineImportDeclarationIdentifier);
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    var internalDeclarationTypeIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsInternalDeclarationTypeLookup>(Guid.Parse("3012F8BC-681B-4C09-913F-59560ADBC0F3"));
                    var declarationTypeEntities = CdsDeclarationServiceClient.GetAvailableDeclarationTypes(internalDeclarationTypeIdentifier);

                    var offlineImportDeclaration = CdsDeclarationServiceClient.GetOfflineImportDeclaration(cdsOfflineImportDeclarationIdentifier);
                    var viewObject = new CdsOfflineImportDeclarationViewObject(offlineImportDeclaration)
                    {
                        AvailableDeclarationTypes = declarationTypeEntities.Select(x => new DeclarationTypeViewObject(x)).ToList(),
                    };
                    // The selected type is the first available type whose Code equals SubType, as
                    // a string. It is null when no type matches.
                    viewObject.SelectedDeclarationType = viewObject.AvailableDeclarationTypes.FirstOrDefault(x => x.Code == viewObject.SubType)?.ToString();

                    // Branch references are loaded only for a declaration that already has an
                    // authorised trader.
                    if (offlineImportDeclaration.AuthorisedTrader != null)
                    {
                        // The client field was filled by the property access a few lines above, in
                        // this same worker.
                        var branchReferences = m_CdsDeclarationServiceClient.GetCrmCfspWarehouseDefault(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(offlineImportDeclaration.AuthorisedTrader));
                        // A null result or a null list gives an empty list, so the Any check later
                        // never sees null.
                        viewObject.AvailableAgentBranchReferences =
                            branchReferences?.BranchReferences?.Select(x => x.Code).ToList() ?? new List<string>();

                        if (!string.IsNullOrEmpty(viewObject.AgentBranchReference))
                        {
                            // A saved branch reference missing from the current list is appended
                            // so the bound control can still show it. For example, available [A,
                            // B] with saved C becomes [A, B, C].
                            if (viewObject.AvailableAgentBranchReferences.All(x => x != viewObject.AgentBranchReference))
                            {
                                viewObject.AvailableAgentBranchReferences.Add(viewObject.AgentBranchReference);
                            }
                        }
                    }

                    UpdateViewObjectWithDataElementNamesRelatedToInternalType(viewObject);

                    e.Result = viewObject;
                },
                (obj, e) =>
                {
                    try
                    {
                        if (e.Error == null)
                        {
                            m_ViewObject = (CdsOfflineImportDeclarationViewObject)e.Result;
                            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                            // An opened declaration has already been saved, so its movement
                            // reference number and customs procedure code are locked.
                            m_View.SetMovementReferenceNumberControlEditability(false);
                            m_View.SetCustomsProcedureCodeReadOnly();
                            // This may clear WarehouseAuthorisation when the code does not
                            // qualify. That happens before IsDirty is reset at the end, so the
                            // clearing does not count as a user edit.
                            SetWarehouseEditability();
                            // Runs after the editability check, so an authorisation cleared there
                            // means no site lookup is made.
                            SetWarehouseSites();
                            m_OliImportDeclarationWarehouseManager.ManageViewObject(m_ViewObject);
                            m_WarehouseLookupHandler.SetViewObject(m_ViewObject);
                            m_View.SetBindingSource(m_ViewObject);
                            // The branch reference controls are shown only when at least one
                            // reference is available.
                            m_View.ToggleAgentReferenceBranchControls(m_ViewObject.AvailableAgentBranchReferences.Any());
                            if (m_ViewObject.UseDataElementLabelName)
                            {
                                m_View.UpdateViewLabelCaptionsToUseDataElements(m_ViewObject.DataElementsLabelNames);
                            }

                            m_View.IsBusy = false;
                            // Dirty is reset after all of the setup above, so the save prompt
                            // reflects only the user's own edits.
                            m_ViewObject.IsDirty = false;
                        }
                        else
                        {
                            Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsOfflineImportDeclarationPresenter").Exception(e.Error));
                            ShowErrorView("Opening");
                        }
                    }
                    catch (Exception error)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsOfflineImportDeclarationPresenter").Exception(error));
                        ShowErrorView("Opening");
                    }
                });

            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Update View With data element names related to internal type.
        /// </summary>
        /// <param name="viewObject">The view object.</param>
        /// <exception cref="Exception">Rethrown when the user setting cannot be fetched or applied.</exception>
        private void UpdateViewObjectWithDataElementNamesRelatedToInternalType(CdsOfflineImportDeclarationViewObject viewObject)
        {
            try
            {
                var settingValue =
                    UserServiceClient.GetUserValue(m_UserInfoService.UserId, "view://useCdsDeclarationDataElementNames");

                // When no setting is stored, UseDataElementLabelName keeps its default and no
                // labels are loaded.
                if (string.IsNullOrEmpty(settingValue)) return;

                var dateElementNameSetting = (new XmlSerialization()).DeserializeFromXml<DataElementNameMetaData>(settingValue);
                bool useDataElement;
                // bool.TryParse accepts "true" in any letter case. A missing element, a null
                // result or an unparsable value all give false.
                viewObject.UseDataElementLabelName = bool.TryParse(dateElementNameSetting?.UseDataElementName, out useDataElement) && useDataElement;

                if (!viewObject.UseDataElementLabelName) return;

                foreach (var declarationDataElementNameLookup in GetDataElementLabelsFromLookup(viewObject))
                {
                    // Each lookup adds its Tag mapped to its ElementText, and the view later uses
                    // these as label captions.
                    viewObject.DataElementsLabelNames.Add(declarationDataElementNameLookup.Tag, declarationDataElementNameLookup.ElementText);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when fetching User sttings values").Exception(ex));
                // Rethrown so that the calling worker fails into the error view instead of
                // continuing with partial labels.
                throw;
            }
        }

        /// <summary>
        /// Queries the label lookups whose InternalCdsDeclarationTypeId equals the fixed identifier
        /// used elsewhere in the presenter, and returns all matches as a list.
        /// </summary>
        public IList<ICdsDeclarationDataElementNameLookup> GetDataElementLabelsFromLookup(CdsOfflineImportDeclarationViewObject viewObject)
        {
            var internalDeclarationTypeIdentifier = Guid.Parse("3012F8BC-681B-4C09-913F-59560ADBC0F3");
            var query = new SequoiaQuery($"[{nameof(ICdsDeclarationDataElementNameLookup.InternalCdsDeclarationTypeId)}] = '{internalDeclarationTypeIdentifier}'");

            return m_LookupService.Lookup(typeof(ICdsDeclarationDataElementNameLookup), query).Cast<ICdsDeclarationDataElementNameLookup>().ToList();
        }

        /// <summary>
        /// Sets the warehouse sites.
        /// </summary>
        private void SetWarehouseSites()
        {
            // An empty authorisation skips the lookup and leaves the available sites as they were.
            if (!string.IsNullOrEmpty(m_ViewObject.WarehouseAuthorisation))
            {
                m_ViewObject.SetAvailableWarehouseSites(GetWarehouseSitesForWarehouseAuthorisation(m_ViewObject.WarehouseAuthorisation));
            }
        }

        /// <summary>
        /// Gets the warehouse sites for warehouse authorisation.
        /// </summary>
        /// <returns>The active warehouse sites, or null when the lookup returns nothing.</returns>
        private List<IWarehouseSiteLookup> GetWarehouseSitesForWarehouseAuthorisation(string warehouseIdentityWarehouseAuthorisation)
        {
            // Matches the authorisation exactly, with quotes doubled, and keeps only sites active
            // today. That means ActiveFromDate is on or before today, and ActiveToDate is null or
            // on or after today. Both placeholders receive the same date, formatted with the
            // current culture.
            var queryService = new SequoiaQuery(string.Format("WarehouseAuthorisation = '{0}' AND ", warehouseIdentityWarehouseAuthorisation?.Replace("'", "''")) +
                                              string.Format("ActiveFromDate <= '{0}' AND (ActiveToDate IS NULL OR ActiveToDate >= '{1}')", DateTime.Now.Date, DateTime.Now.Date));
            var result = m_LookupService.Lookup(typeof(IWarehouseSiteLookup), queryService);
            // A null lookup result is passed on as null to SetAvailableWarehouseSites.
            return result?.Cast<IWarehouseSiteLookup>().ToList();
        }

        /// <summary>
        /// Handles the View object property changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(m_ViewObject.SubType))
            {
                if (!string.IsNullOrEmpty(m_ViewObject.SubType))
                {
                    // The third character of SubType decides the flag: C, Y or Z sets IsCfsp to
                    // true, and any other character sets it to false. An empty SubType leaves
                    // IsCfsp unchanged.
                    m_ViewObject.IsCfsp = (new[] { 'C', 'Y', 'Z' }).Contains(m_ViewObject.SubType[2]);
                }
            }
            else if (e.PropertyName == nameof(m_ViewObject.AuthorisedTrader))
            {
                // Any change of trader, including clearing it, resets and refetches the branch
                // references.
                FetchBranchReferences();
            }
            else if (e.PropertyName.Equals(nameof(m_ViewObject.CustomsProcedureCode)))
            {
                // A new customs procedure code re-evaluates whether the warehouse fields apply.
                SetWarehouseEditability();
            }
        }

        /// <summary>
        /// Sets the warehouse editability.
        /// </summary>
        private void SetWarehouseEditability()
        {
            // The warehouse fields are editable only for a seven-character code starting with
            // "71", in any letter case. A code such as "4000000", or one of any other length,
            // disables them.
            if (!string.IsNullOrEmpty(m_ViewObject.CustomsProcedureCode) && m_ViewObject.CustomsProcedureCode.Length == 7 && m_ViewObject.CustomsProcedureCode.StartsWith("71", StringComparison.InvariantCultureIgnoreCase))
            {
                m_View.SetWarehouseControlsEditability(true);
            }
            else
            {
                // The authorisation is cleared so that a non-qualifying code never keeps a
                // warehouse authorisation from earlier edits.
                m_ViewObject.WarehouseAuthorisation = string.Empty;
                m_View.SetWarehouseControlsEditability(false);
            }
        }

        #endregion

        #region ICdsOfflineImportDeclarationPresenter Members

        /// <summary>
        /// Called when the It host is closing.
        /// </summary>
        /// <param name="cancel">
        /// The cancel flag.
        /// </param>
        public void HostClosing(ref bool cancel)
        {
            // When closing follows a delete or a discard, no prompt is shown and cancel is left
            // untouched.
            if (m_Deleting)
            {
                return;
            }

            // A null view object, meaning the load never completed, or a clean one closes without
            // a prompt.
            if (m_ViewObject?.IsDirty == true)
            {
                var promptResult = m_MessageBoxService.PromptSave();
                if (promptResult == PromptSaveResult.Cancel)
                {
                    // Cancel keeps the view open, and No closes it without saving.
                    cancel = true;
                }
                else if (promptResult == PromptSaveResult.No)
                {
                    cancel = false;
                }
                else
                {
                    // Any other answer saves, and a failed save keeps the view open so the errors
                    // can be corrected.
                    cancel = !DoSave();
                }
            }
            else
            {
                cancel = false;
            }
        }

        /// <summary>
        /// Performs processing when the IT host is closed.
        /// </summary>
        public void HostClosed()
        {
            // The warehouse manager is torn down first, undoing the ManageViewObject call made
            // during loading.
            m_OliImportDeclarationWarehouseManager.TearDown();
            if (m_OliDeletedEventSubscriptionToken != null)
            {
                // The token is only checked for null; the unsubscribe itself is done by passing
                // the handler.
                m_EventAggregator.GetEvent<CdsOfflineImportDeclarationDeletedEvent>().Unsubscribe(CdsOfflineImportDeclarationDeletedEventHandler);
            }

            if (m_ViewObject != null)
            {
                // Detaching the handler stops the view object from calling back into a closed
                // presenter.
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }

        /// <summary>
        /// Fetches the branch references.
        /// </summary>
        private void FetchBranchReferences()
        {
            // The old branch reference is cleared first, so changing the trader always drops it,
            // even if the new trader offers the same code.
            m_ViewObject.AgentBranchReference = null;
            if (m_ViewObject.AuthorisedTrader == null)
            {
                m_View.ToggleAgentReferenceBranchControls(false);
                return;
            }

            // The worker reads AuthorisedTrader when it runs, on the background thread, and uses
            // the client field filled during Create or Open.
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
            (obj, e) => { e.Result = m_CdsDeclarationServiceClient.GetCrmCfspWarehouseDefault(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.AuthorisedTrader)); },
            (obj, e) =>
            {
                try
                {
                    if (e.Error == null)
                    {
                        var branchReferences = false;
                        var warehouseData = e.Result as ICdsCrmCfspWarehouseDefault;
                        // A null result or an empty list hides the controls and leaves
                        // AvailableAgentBranchReferences as it was.
                        if (warehouseData != null && warehouseData.BranchReferences.Any())
                        {
                            m_ViewObject.AvailableAgentBranchReferences = warehouseData.BranchReferences.Select(x => x.Code).ToList();
                            branchReferences = true;
                        }

                        m_View.ToggleAgentReferenceBranchControls(branchReferences);
                        // Busy is cleared only on success; on failure the error view replaces the
                        // busy state.
                        m_View.IsBusy = false;
                    }
                    else
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when fetching Agent Branch References on CdsOfflineImportDeclarationPresenter").Exception(e.Error));
                        // The retry delegate now points at this fetch, so Retry refetches branch
                        // references instead of reloading the declaration. The earlier Create or
                        // Open delegate is lost.
                        m_RetryDelegate = FetchBranchReferences;
                        ShowErrorView("Fetching branch references for");
                    }
                }
                catch (Exception error)
                {
                    Logger.Error(x => x.Message("An unexpected exception occurred when  fetching Agent Branch References on the CdsOfflineImportDeclarationPresenter").Exception(error));
                    m_RetryDelegate = FetchBranchReferences;
                    ShowErrorView("Fetching branch references for");
                }
            });

            // The view is marked busy before the worker starts, and the success path clears it.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        #endregion

        #region Inner Classes

        /// <summary>
        /// Data-element-names metadata class.
        /// </summary>
        [XmlRoot("DataElementNameMetaData")]
        public class DataElementNameMetaData
        {
            /// <summary>
            /// useDataElementName XML winforms node code
            /// </summary>
            [XmlElement("useDataElementName")]
            public string UseDataElementName { get; set; }

        }
        #endregion
    }
}
