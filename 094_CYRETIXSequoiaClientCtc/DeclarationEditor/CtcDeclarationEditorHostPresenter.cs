/*
 * Loads or builds a CTC declaration off the UI thread, wraps it in a view object and drives header
 * and item child presenters that edit it. Create (new from a movement and an optional template)
 * and Open (existing, by trader reference and local reference number) each set the trader
 * reference and a retry action, then start a background load. Its completion step resolves the
 * child presenters, attaches the managers and binds the view. Toolbar commands share m_ViewObject
 * and its IsDirty flag: DoSave, send, reports and closing all check it, and run sanitisers and
 * validation before calling the CTC, builder and message-processing service clients.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.CtcControls.MessageLogViewerEditor;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.ViewObjectPopulators;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Events;
using CYRETIX.Sequoia.Client.Ctc.Managers.Error;
using CYRETIX.Sequoia.Client.Ctc.Managers.PotentialGuaranteeAmount;
using CYRETIX.Sequoia.Client.Ctc.Managers.SecurityIndicator;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Client.Ctc.TransitMovementEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Validation;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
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
using CYRETIX.Sequoia.Server.Client.CtcBuilderService;
using CYRETIX.Sequoia.Server.Client.CtcService;
using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
using CYRETIX.Sequoia.Service.Contracts.CtcBuilderService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;
using IFluentLoggingExceptionDetail = CYRETIX.Common.Logging.IFluentLoggingExceptionDetail;

namespace CYRETIX.Sequoia.Client.Ctc.DeclarationEditor
{
    /// <summary>
    ///     Holds the child presenters that create and open a CTC declaration for editing
    /// </summary>
    public class CtcDeclarationEditorHostPresenter : ICtcDeclarationEditorHostPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// One logger shared by all instances of this presenter type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ISecurityIndicatorManager m_SecurityIndicatorManager;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IUnityContainer m_UnityContainer;
        private readonly ICtcDeclarationSanitiserFactory m_CtcDeclarationSanitiserFactory;
        private readonly IViewObjectPopulatorFactory m_ViewObjectPopulatorFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IShowCtcErrorDialogManager m_ShowErrorDialogManager;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IPotentailGuaranteeAmountManager m_PotentialGuaranteeAmountManager;

        /// <summary>
        /// The declaration being edited; it stays null until a background load completes, and every
        /// toolbar handler reads it.
        /// </summary>
        private CtcDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Set by Create or Open to repeat that same load, and called by RetryCommandHandler.
        /// </summary>
        private Action m_RetryCommandAction;
        private ICtcDeclarationItemPresenter m_CtcDeclarationItemPresenter;
        private ICtcDeclarationHeaderPresenter m_CtcDeclarationHeaderPresenter;
        /// <summary>
        /// Read it through the CtcMovement property, which fills it lazily on first access.
        /// </summary>
        private ICtcMovement m_CtcMovementDoNotUseDirectly;
        /// <summary>
        /// Set by Create or Open before the load starts; the CtcMovement property fetches the
        /// movement with it.
        /// </summary>
        private string m_TraderReference;
        private ICtcMessageLogViewerPresenter m_CtcMessageLogViewerPresenter;
        private readonly ICtcValidationController m_CtcValidationController;
        private ICtcDeclarationDeletionPresenter m_CtcDeclarationDeletionPresenter;
        private readonly IModalDialogService m_ModalDialogService;

        /// <summary>
        /// Resolved from the container each time a delete runs, so every delete gets the instance
        /// the container hands out at that moment.
        /// </summary>
        private IDeleteCtcDeclarationManager m_DeleteCtcDeclarationManager;

        #region Commands

        public ICommand RetryCommand { get; private set; }

        #endregion

        public ICtcDeclarationEditorHostView View { get; }

        public ICommand SaveCommand { get; private set; }

        public ICommand SendCommand { get; private set; }

        public ICommand ValidateDeclarationCommand { get; private set; }

        public ICommand DeleteCommand { get; private set; }

        public ICommand CopyDeclarationCommand { get; private set; }

        public ICommand CopyToTemplate { get; private set; }

        public ICommand ShowErrorsCommand { get; private set; }
        public ICommand DisplayReportsCommand { get; private set; }

        public ICommand ViewMessagesCommand { get; private set; }

        public ICommand DebugCommand { get; set; }

        #region Service Clients

        private ICtcServiceClient m_CtcServiceClient;
        private readonly IServiceClientFactory m_ServiceClientFactory;

        /// <summary>
        /// Created by the factory on first use and cached, so one client instance serves every
        /// later call from this presenter.
        /// </summary>
        private ICtcServiceClient CtcServiceClient
        {
            get { return m_CtcServiceClient ?? (m_CtcServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcServiceClient>()); }
        }

        private ICtcBuilderServiceClient m_CtcBuilderServiceClient;

        private ICtcBuilderServiceClient CtcBuilderServiceClient
        {
            get { return m_CtcBuilderServiceClient ?? (m_CtcBuilderServiceClient = m_ServiceClientFactory.GetServiceClient<ICtcBuilderServiceClient>()); }
        }

        private INctsMessageProcessingServiceClient m_NctsMessageProcessingServiceClient;

        private INctsMessageProcessingServiceClient NctsMessageProcessingServiceClient
        {
            get { return m_NctsMessageProcessingServiceClient ?? (m_NctsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<INctsMessageProcessingServiceClient>()); }
        }

        /// <summary>
        /// Fetches the movement for m_TraderReference on first access and then caches it, so Create
        /// or Open must have set the trader reference before this is read.
        /// </summary>
        public ICtcMovement CtcMovement
        {
            get { return m_CtcMovementDoNotUseDirectly ?? (m_CtcMovementDoNotUseDirectly = CtcServiceClient.GetCtcMovement(m_TraderReference).CtcMovement); }
        }

        #endregion

        #region Constructors

        public CtcDeclarationEditorHostPresenter(ICtcDeclarationEditorHostView view, IServiceClientFactory serviceClientFactory, IDelegateCommandFactory delegateCommand,
                                                 IMessageBoxService messageBoxService, IEventAggregator eventAggregator, IValidationDialogService validationDialogService,
                                                 IUnityContainer unityContainer,
                                                 IAuthorisationService authorisationService, ICtcDeclarationSanitiserFactory ctcDeclarationSanitiserFactory,
                                                 IViewObjectPopulatorFactory viewObjectPopulatorFactory, IDomainEntitiesProvider domainEntitiesProvider,
                                                 IShowCtcErrorDialogManager showErrorDialogManager,
                                                 ISequoiaEntityLookupService lookupService,
                                                 ISecurityIndicatorManager securityIndicatorManager,
                                                 IPotentailGuaranteeAmountManager potentailGuaranteeAmountManager,
                                                 ICtcValidationController ctcValidationController,
                                                 IModalDialogService modalDialogService)
        {
            View = view;
            m_PotentialGuaranteeAmountManager = potentailGuaranteeAmountManager;
            m_CtcValidationController = ctcValidationController;
            m_ModalDialogService = modalDialogService;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_UnityContainer = unityContainer;
            m_AuthorisationService = authorisationService;
            m_CtcDeclarationSanitiserFactory = ctcDeclarationSanitiserFactory;
            m_ViewObjectPopulatorFactory = viewObjectPopulatorFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ShowErrorDialogManager = showErrorDialogManager;
            m_LookupService = lookupService;
            m_SecurityIndicatorManager = securityIndicatorManager;

            // Commands are created before View.SetPresenter, so they already exist when the view
            // receives this presenter.
            CreateCommands(delegateCommand);

            View.SetPresenter(this);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            SendCommand = delegateCommandFactory.CreateDelegateCommand<object>(SendCommandHandler);
            // The second argument is an action string of the same form as the one passed to
            // IsAuthorised in CheckIfAuthorisedAndAlertUser.
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://ncts/declaration/delete");
            CopyDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(CopyDeclarationCommandHandler);
            ShowErrorsCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowErrorsCommandHandler);
            DisplayReportsCommand = delegateCommandFactory.CreateDelegateCommand<object>(DisplayReportsCommandHandler);
            ViewMessagesCommand = delegateCommandFactory.CreateDelegateCommand<object>(ViewMessagesCommandHandler);
            ValidateDeclarationCommand = delegateCommandFactory.CreateDelegateCommand<object>(ValidateDeclarationCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            CopyToTemplate = delegateCommandFactory.CreateDelegateCommand<object>(CopyToTemplateCommandHandler, "action://ncts/template/manage");
        }

        /// <summary>
        /// Publishes the current declaration entity so it can be copied to a template; it does
        /// nothing until a declaration is loaded and the view's own validation passes.
        /// </summary>
        private void CopyToTemplateCommandHandler(object obj)
        {

            if (m_ViewObject == null)
            {
                return;
            }

            if (!View.Validate())
            {
                return;
            }

            m_EventAggregator.GetEvent<CopyCtcDeclarationToTemplateEvent>().Publish(m_ViewObject.WrappedEntity);
        }

        private void RetryCommandHandler(object obj)
        {
            // Reruns whichever load Create or Open stored last, with the same arguments.
            m_RetryCommandAction.Invoke();
        }
        #endregion

        #region ICtcDeclarationEditorHostPresenter Implementation

        /// <summary>
        ///     Create a new declaration for the specified movement
        /// </summary>
        public void Create(CtcMovementViewObject ctcMovement, string templateName)
        {
            // Stored first so the lazy CtcMovement property can resolve the movement later.
            m_TraderReference = ctcMovement.TraderReference;

            // The closure captures the movement and template name, so a retry rebuilds from
            // exactly the same inputs.
            m_RetryCommandAction = () => CreateDeclarationAsync(ctcMovement, templateName);

            CreateDeclarationAsync(ctcMovement, templateName);
        }

        /// <summary>
        /// Builds a new declaration on a background worker, then sets up presenters and bindings in
        /// the completion handler; View.IsBusy is set before the worker starts and cleared on the
        /// success and validation-fault paths.
        /// </summary>
        private void CreateDeclarationAsync(CtcMovementViewObject ctcMovement, string templateName)
        {
            var workerArgs = new DoWorkEventHandler((obj, e) =>
            {
                var associatedEntities = new List<ICtcMovementAssociatedEntity>();

                // Only the wrapped entities are sent to the builder; with no associated entities
                // an empty list is passed rather than null.
                if(ctcMovement.AssociatedEntities.Any())
                    associatedEntities.AddRange(ctcMovement.AssociatedEntities.Select(ctcMovementAssociatedEntity => ctcMovementAssociatedEntity.WrappedEntity));

                // The builder service creates the declaration from the movement, its associated
                // entities and the template name.
                var buildResult = CtcBuilderServiceClient.BuildNewCtcDeclaration(ctcMovement.WrappedEntity, associatedEntities, templateName);

                // When a template was used, the built LimitDateUtc is cleared; a declaration with
                // no template keeps its value.
                if (!string.IsNullOrWhiteSpace(templateName))
                {
                    buildResult.CtcDeclaration.LimitDateUtc = null;
                }

                // Wrapping and populating happen in the worker, so populators that call services
                // do not block the UI thread.
                var viewObject = new CtcDeclarationViewObject(buildResult.CtcDeclaration);

                BuildViewObject(viewObject);

                // The data element condition lookups are loaded here in the worker and handed to
                // both child presenters in the completion handler.
                var ctcDataElementConditionLookups = m_LookupService.Lookup(typeof(ICtcDataElementConditionLookup), new SequoiaQuery("")).Cast<ICtcDataElementConditionLookup>().ToList();

                // An empty lookup list only logs a warning, and the declaration still opens with
                // no conditions.
                if (!ctcDataElementConditionLookups.Any())
                {
                    Logger.Warn(x =>
                                x.Message(
                                          "No CtcDataElementConditionLookup data found in lookup cache when creating CTC declaration matching Trader Reference: [{0}]",
                                          viewObject.TraderReference));
                }
                // The view object and the lookups travel together to the completion handler in one
                // result object.
                e.Result = new DeclarationEditorHostPresenterResult(viewObject, ctcDataElementConditionLookups);
            });
            var workerCompleted = new RunWorkerCompletedEventHandler((obj, e) =>
            {
                // e.Error holds any exception the work handler threw, and e.Result is read only
                // when it is null.
                if (e.Error == null)
                {
                    var results = (DeclarationEditorHostPresenterResult)e.Result;
                    m_ViewObject = results.ViewObject;
                    // Child presenters are set up before the managers and before binding, so they
                    // are already attached to m_ViewObject when the view binds to it.
                    SetupSubordinatePresenters(results.DataElementCondidions);

                    // Managers must get the view object before it is bound, because they work on
                    // that same instance.
                    SetupManagers(m_ViewObject);
                    View.SetBindingSource(m_ViewObject);
                    // A freshly built declaration has not been saved, so it is marked dirty;
                    // closing then prompts to save, and Send and DisplayReports save it first.
                    m_ViewObject.IsDirty = true;

                    View.IsBusy = false;

                    // The check runs after the view is bound and no longer busy, so the user sees
                    // the declaration together with the warning; a mismatch only alerts and the
                    // editor stays open.
                    if(!DoTotalNumberOfItemsPackagesMatchHeaderPackages())
                    {
                        m_MessageBoxService.Alert(Resources.TotalPackagesMissMatchCaption, Resources.TotalPackagesMissMatchInstructions, Resources.TotalPackagesMissMatchMessage);
                        return;
                    }
                }
                else
                {
                    // A build validation fault is shown as a list of validation errors and closes
                    // the editor; any other error leaves the editor open on an error screen with a
                    // Retry option.
                    var validationFault = e.Error as FaultException<CtcBuildDeclarationValidationFault>;

                    if (validationFault != null)
                    {
                        DisplayHeliosValidationResults(validationFault);
                        return;
                    }

                    // Unexpected failures are logged with the exception before the generic build
                    // error is shown.
                    Logger.Error(x => x.Message("An unexpected exception occurred when attempting to build a new CTC declaration").Exception(e.Error));
                    View.ShowError(Constants.ErrorCodes.CtcDeclarationBuildError, Resources.CtcDeclarationEditorHostPresenterCreateCtcDeclarationErrorActivityName,
                                   Resources.CtcDeclarationEditorHostPresenterCreateCtcDeclarationErrorMessage, "Retry");
                }
            });

            // The worker comes from a provider that wires the work and completion handlers passed
            // in.
            var backgroundWorker =
                new WrappedBackgroundWorkerProvider().GetBackgroundWorker(workerArgs, workerCompleted);

            // Busy is raised before the worker starts so the view blocks input while loading.
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Sums the packages of every item across all house consignments and compares the total
        /// with the consignment's TotalNumberOfPackages; for example, items with 3, null and 5
        /// packages give 8, which matches a total of 8.
        /// </summary>
        private bool DoTotalNumberOfItemsPackagesMatchHeaderPackages()
        {
            var packagesSum = 0;

            foreach (var houseConsignment in m_ViewObject.WrappedEntity.HouseConsignments)
            {
                foreach (var item in houseConsignment.Items)
                {
                    // Package entries whose NumberOfPackages is null are skipped rather than
                    // counted as zero.
                    packagesSum += item.PackagesAndMarks.Where(x => x.NumberOfPackages != null).Sum(y => y.NumberOfPackages.Value);
                }
            }

            // A header total that is set must equal the summed item packages exactly.
            if(m_ViewObject.WrappedEntity.Consignment.TotalNumberOfPackages != null)
            {
                return m_ViewObject.WrappedEntity.Consignment.TotalNumberOfPackages == packagesSum;
            }

            // With no header total, the check always passes whatever the item packages add up to.
            return true;
        }

        /// <summary>
        /// Turns each error string in the fault detail into an Error-type validation result and
        /// shows them in one dialog.
        /// </summary>
        private void DisplayHeliosValidationResults(FaultException<CtcBuildDeclarationValidationFault> ex)
        {
            var validationResults = ex.Detail.ValidationErrors.Select(validationError => new FailedValidationResult
                                                                                         {
                                                                                             ErrorMessage = validationError,
                                                                                             ErrorType = FailedValidationType.Error
                                                                                         }).Cast<IFailedValidationResult>().ToList();
            // This overload takes a caption and message specific to build faults.
            m_ValidationDialogService.CheckAndNotify(validationResults, Resources.CtcBuildDeclarationValidationFaultCaption, Resources.CtcBuildDeclarationValidationFaultMessage);

            // Busy is cleared before the view is closed, because a failed build leaves no
            // declaration to edit.
            View.IsBusy = false;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// The header presenter is set up first and the items presenter second; each gets the same
        /// view object and condition lookups.
        /// </summary>
        private void SetupSubordinatePresenters(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            SetupHeaderPresenter(ctcDataElementConditionLookups);
            SetupItemsPresenter(ctcDataElementConditionLookups);
        }

        /// <summary>
        /// A new items presenter is resolved from the container on every load, configured with
        /// m_ViewObject, and its view is placed on the item page.
        /// </summary>
        private void SetupItemsPresenter(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            m_CtcDeclarationItemPresenter = m_UnityContainer.Resolve<ICtcDeclarationItemPresenter>();
            m_CtcDeclarationItemPresenter.SetupPresenter(m_ViewObject);
            m_CtcDeclarationItemPresenter.SetupDataElementConditions(ctcDataElementConditionLookups);

            View.SetItemPage(m_CtcDeclarationItemPresenter.View);
        }

        /// <summary>
        /// Same setup as the items presenter, but its view goes to the header page.
        /// </summary>
        private void SetupHeaderPresenter(IList<ICtcDataElementConditionLookup> ctcDataElementConditionLookups)
        {
            m_CtcDeclarationHeaderPresenter = m_UnityContainer.Resolve<ICtcDeclarationHeaderPresenter>();
            m_CtcDeclarationHeaderPresenter.SetupPresenter(m_ViewObject);
            m_CtcDeclarationHeaderPresenter.SetupDataElementConditions(ctcDataElementConditionLookups);
            View.SetHeaderPage(m_CtcDeclarationHeaderPresenter.View);
        }

        #endregion

        #region IBaseAsynchronousDataViewPresenter Implementation

        /// <summary>
        /// Open an existing declaration for the given reference
        /// </summary>
        public void Open(string traderReference, string localReferenceNumber)
        {
            // Set before the fetch so the CtcMovement property can resolve the movement.
            m_TraderReference = traderReference;

            // Retry calls Open again, which resets the trader reference and the retry action
            // before fetching.
            m_RetryCommandAction = () => Open(traderReference, localReferenceNumber);

            FetchCtcDeclarationAsync(traderReference,localReferenceNumber);
        }

        /// <summary>
        /// Fetches an existing declaration on a background worker; any failure in the fetch or in
        /// the later setup shows the same opening error with Retry.
        /// </summary>
        private void FetchCtcDeclarationAsync(string traderReference, string localReferenceNumber)
        {
            var workerArgs = new DoWorkEventHandler((obj, e) =>
                                                    {
                                                        ICtcDeclaration ctcDeclaration = CtcServiceClient.GetCtcDeclaration(localReferenceNumber, traderReference);

                                                        // An empty Id means the service returned a
                                                        // declaration that has no local record yet, so one
                                                        // is created and its returned Id is stored on the
                                                        // entity.
                                                        if (ctcDeclaration.Id == Guid.Empty)
                                                        {
                                                            ctcDeclaration.Id = CtcServiceClient.CreateDeclarationLocally(traderReference, localReferenceNumber);
                                                        }
                                                        
                                                        var viewObject = new CtcDeclarationViewObject(ctcDeclaration);
                                                        BuildViewObject(viewObject);

                                                        // The same condition lookups as in the create path,
                                                        // loaded in the worker thread.
                                                        var ctcDataElementConditionLookups = m_LookupService.Lookup(typeof(ICtcDataElementConditionLookup), new SequoiaQuery("")).Cast<ICtcDataElementConditionLookup>().ToList();

                                                        if (!ctcDataElementConditionLookups.Any())
                                                        {
                                                            Logger.Warn(x =>
                                                                        x.Message("No CtcDataElementConditionLookup data found in lookup cache when opening CTC declaration matching Trader Reference: [{0}]",
                                                                                  viewObject.TraderReference));
                                                        }
                                                        // Passes the populated view object and lookups to
                                                        // the completion handler.
                                                        e.Result = new DeclarationEditorHostPresenterResult(viewObject,ctcDataElementConditionLookups);
                                                    });
            var workerCompleted = new RunWorkerCompletedEventHandler((obj, e) =>
                                                                     {
                                                                         try
                                                                         {
                                                                             // Any exception from the fetch worker shows the
                                                                             // generic opening error.
                                                                             if (e.Error != null)
                                                                             {
                                                                                 ShowErrorView("Opening");
                                                                             }
                                                                             else
                                                                             {
                                        var results = (DeclarationEditorHostPresenterResult)e.Result;
                                        m_ViewObject = results.ViewObject;
                                        SetupSubordinatePresenters(results.DataElementCondidions);

                                        // The show-messages button appears only when the
                                        // declaration has at least one message summary; a null or
                                        // empty summary leaves it hidden.
                                        if (m_ViewObject.WrappedEntity.MessagesSummary != null && m_ViewObject.WrappedEntity.MessagesSummary.Any())
                                        {
                                            View.DisplayShowMessagesButton();
                                        }

                                        // Managers and binding follow the child presenters, in the
                                        // same order as the create path.
                                        SetupManagers(m_ViewObject);
                                        View.SetBindingSource(m_ViewObject);
                                        // Refreshes the houses list binding once the view is bound
                                        // to the loaded object.
                                        ResetBindings();
                                        // A just-loaded declaration matches what is stored, so it
                                        // starts clean and closing will not prompt to save.
                                        m_ViewObject.IsDirty = false;
                                        View.IsBusy = false;
                                     }
                                                                         }
                                                                         catch (Exception ex)
                                                                         {


                                                                             // Exceptions thrown while setting up presenters or
                                                                             // binding are caught here and shown with the same
                                                                             // opening error as a failed fetch.
                                                                             Logger.Error(x => x.Message("An unexpected exception occured when setting up the CTC Declaration Editor Host View").Exception(ex));
                                                                             ShowErrorView("Opening");
                                                                         }


                                                                     });


            var backgroundWorker =
                new WrappedBackgroundWorkerProvider().GetBackgroundWorker(workerArgs, workerCompleted);

            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Only the houses collection gets a binding reset.
        /// </summary>
        private void ResetBindings()
        {
            m_ViewObject.Houses.ResetBindings();
        }

        #endregion

        /// <summary>
        /// The security indicator manager also receives this presenter; the guarantee amount
        /// manager receives only the view object.
        /// </summary>
        private void SetupManagers(CtcDeclarationViewObject ctcDeclarationViewObject)
        {
            m_SecurityIndicatorManager.SetupManager(ctcDeclarationViewObject, this);
            m_PotentialGuaranteeAmountManager.SetViewObject(ctcDeclarationViewObject);
        }

        /// <summary>
        /// Each populator the factory returns fills part of the view object in turn, in the
        /// factory's order.
        /// </summary>
        private void BuildViewObject(CtcDeclarationViewObject viewObject)
        {
            foreach (IViewObjectPopulator viewObjectPopulator in m_ViewObjectPopulatorFactory.GetViewObjectPopulators())
                viewObjectPopulator.PopulateViewObject(viewObject);
        }

        /// <summary>
        /// The action word is put into both the caption and the message; for example "Opening"
        /// gives the caption "Opening CTC Declaration".
        /// </summary>
        private void ShowErrorView(string action)
        {
            View.ShowError(Constants.ErrorCodes.CtcDeclarationFetchDataError, string.Format("{0} CTC Declaration", action), string.Format("An unexpected error occurred when {0} a CTC Declaration. If this problem persists, please contact the CYRETIX Helpdesk.", action), "Retry");
        }

        #region Toolbar Commands

        /// <summary>
        /// Prompts to save only when a declaration is loaded and dirty; otherwise cancel keeps the
        /// value the caller passed in.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            // m_ViewObject is null when loading never finished, and the null-conditional makes
            // that case skip the prompt.
            if (m_ViewObject?.IsDirty ?? false)
            {
                PromptUserToSaveAndProcess(out cancel);
            }
            // The payload carries the declaration's trader reference and the dashboard form type,
            // so related views for this declaration can be closed.
            m_EventAggregator.GetEvent<CloseRelatedViewEvent>().Publish(GetCloseReleatedEntitiesViewPayload());
        }

        /// <summary>
        /// Builds the payload with null checks, so it holds a null reference when no declaration
        /// was loaded.
        /// </summary>
        private CloseRelatedViewEventPayload GetCloseReleatedEntitiesViewPayload()
        {
            return new CloseRelatedViewEventPayload
                   {
                       UniquieReference = m_ViewObject?.WrappedEntity?.TraderReference,
                       ParentFormType = ParentFormType.CtcDashboard
                   };
        }

        /// <summary>
        /// Maps the save prompt onto cancel: No closes without saving, Cancel keeps the editor
        /// open, and any other answer saves with guarantee auto-population.
        /// </summary>
        private void PromptUserToSaveAndProcess(out bool cancel)
        {
            var promptUserResult = m_MessageBoxService.PromptSave();
            switch (promptUserResult)
            {
                // Closing without saving discards the unsaved changes.
                case PromptSaveResult.No:
                    cancel = false;
                    return;
                // Cancel keeps the editor open with the changes still in place.
                case PromptSaveResult.Cancel:
                    cancel = true;
                    return;
            }
            // A save that fails validation, is blocked or throws sets cancel, so the editor stays
            // open with the unsaved changes.
            var result = DoSave(true);
            if (!result)
            {
                cancel = true;
                return;
            }
            cancel = false;

        }

        /// <summary>
        /// Null-conditional calls skip the child presenters when they were never created, for
        /// example when loading failed.
        /// </summary>
        public void HostClosed()
        {
            m_CtcDeclarationHeaderPresenter?.TearDown();
            m_CtcDeclarationItemPresenter?.TearDown();
            m_PotentialGuaranteeAmountManager?.TearDown();
            m_SecurityIndicatorManager?.TearDown();
            m_CtcValidationController?.TearDown();
        }

        /// <summary>
        /// Runs the send-context rule validation on demand and confirms with an alert when it finds
        /// no errors; failures are shown through the published validation-results event instead.
        /// </summary>
        private void ValidateDeclarationCommandHandler(object obj)
        {
            // The "SendDeclaration" context matches the one used before sending, so this check
            // reports what Send would reject.
            if (!ValidateAndPublishShowCtcDeclarationValidationResultsEvent(validationRuleContext: "SendDeclaration"))
            {
                return;
            }
            m_MessageBoxService.Alert(Resources.DeclarationValidationMessageCaption, Resources.DeclarationValidationNoFailuresMessageInstruction, Resources.DeclarationValidationNoFailuresMessageText);
        }

        /// <summary>
        /// Resolves a new message log viewer each time and shows it in the view's message area.
        /// </summary>
        private void ViewMessagesCommandHandler(object obj)
        {
            m_CtcMessageLogViewerPresenter = m_UnityContainer.Resolve<ICtcMessageLogViewerPresenter>();
            // A null MessagesSummary is passed as null, not as an empty list.
            m_CtcMessageLogViewerPresenter.ShowMessages(m_ViewObject.WrappedEntity.MessagesSummary?.Cast<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcMessageSummary>().ToList(), m_ViewObject.WrappedEntity);
            View.SetMessageView(m_CtcMessageLogViewerPresenter.View);
        }

        /// <summary>
        /// Saves a dirty declaration before raising the reports dialog event, so reports are built
        /// from the stored declaration; a failed save stops the handler.
        /// </summary>
        private void DisplayReportsCommandHandler(object obj)
        {
            // A clean declaration goes straight to the reports event without saving.
            if (m_ViewObject.IsDirty)
            {
                if (!DoSave(true))
                {
                    return;
                }

                //If a new CTC was just created then it will have no status
                if (m_ViewObject.WrappedEntity.LatestStatus == null)
                {
                    // A new declaration has no status after its first save, so the status is set
                    // to Created locally and its description is looked up for display.
                    m_ViewObject.WrappedEntity.LatestStatus = CtcStatusCodes.Created;
                    m_ViewObject.Status = m_LookupService.GetSingleLookup<ICtcStatusLookup>("Code={0}", CtcStatusCodes.Created).Description;
                }

                // Cleared here after DoSave, which on success already leaves the object clean.
                m_ViewObject.IsDirty = false;
            }

            // The entity identifier is taken from the provider, so the reports dialog can be
            // linked to this declaration.
            IEntityIdentifier entityIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject?.WrappedEntity);

            var payload = new ShowCtcDeclarationReportDialogEventPayload
            {
                RelatedEntityIdentifier = entityIdentifier,
                LocalReferenceNumber = m_ViewObject?.WrappedEntity.LocalReferenceNumber,
                TraderReferenceNumber = m_ViewObject?.WrappedEntity.TraderReference,
                ShowNewTadButton = true
            };
            
            m_EventAggregator.GetEvent<ShowCtcDeclarationReportsDialogEvent>().Publish(payload);
        }

        /// <summary>
        /// Shows the most recent errors from the declaration's message summaries, treated as a
        /// Departure entity.
        /// </summary>
        private void ShowErrorsCommandHandler(object handlerArgs)
        {
            Logger.Debug(x => x.Message("About to invoke the Show Error Dialog Manager for CTC declaration matching Trader Reference: [{0}]", m_ViewObject.TraderReference));
            m_ShowErrorDialogManager.ShowMostRecentErrors(m_ViewObject.WrappedEntity.MessagesSummary?.Cast<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.ICtcMessageSummary>().ToList(), m_ViewObject.TraderReference, CtcEntityTypeEnum.Departure);
        }

        private void CopyDeclarationCommandHandler(object obj)
        {
            m_MessageBoxService.AlertNotImplemented();
        }

        /// <summary>
        /// Sanitises with the validating subset of sanitisers, then hands the declaration to a
        /// freshly resolved deletion manager.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {

            var declaration = GetSanitisedWrappedDomainObject(true);
            m_DeleteCtcDeclarationManager = m_UnityContainer.Resolve<IDeleteCtcDeclarationManager>();
            var ctcDeclarationDeletionResult = m_DeleteCtcDeclarationManager.ManageCtcDeclarationDeletion(declaration);
            // When the manager asks for validation results, they are published with the
            // cancellation rule context and the editor stays open.
            if (ctcDeclarationDeletionResult.ShouldPublishCtcDeclarationValidationResults)
            {
                m_EventAggregator.GetEvent<ShowCtcDeclarationValidationResultsEvent>().Publish(new ShowCtcDeclarationValidationResultsEventArgs
                {
                    ValidationErrorsDetected = true,
                    ViewObject = m_ViewObject,
                    RuleContext = "SendDeclarationCancellation"
                });
            }
            else
            {
                // After a deletion the object is marked clean, so HostClosing, which prompts only
                // for dirty objects, does not ask to save a deleted declaration.
                if (ctcDeclarationDeletionResult.IsDeclarationDeleted)
                {
                    m_ViewObject.IsDirty = false;
                    m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
            }


        }

        /// <summary>
        /// Send runs its checks in order and stops at the first one that fails: view validation,
        /// enabling date, permission, amendment block, domain and rule validation, guarantee
        /// population, guarantee amount, and a save if dirty.
        /// </summary>
        private void SendCommandHandler(object obj)
        {
            if (!View.Validate())
            {
                return;
            }

            // Sending is blocked until the distributed enabling setting holds a past date.
            if (!CheckPhase5Enabled())
            {
                return;
            }

            if (!CheckIfAuthorisedAndAlertUser())
            {
                return;
            }

            // A declaration that already has a movement reference number or a submitted-type
            // status is not sent again.
            if (ShouldPreventCtcDeclarationAmendment(m_ViewObject))
            {
                return;
            }

            // Runs domain validation first and rule validation second, so a declaration that fails
            // domain checks never reaches the rule controller.
            if (!CanTransmitDeclaration())
            {
                return;
            }

            // The guarantee is populated here, which is why the later save passes false and skips
            // auto-population.
            var guaranteeManager = m_UnityContainer.Resolve<IGuaranteeManager>();

            if (!guaranteeManager.PopulateGuaranteeIfPossible(m_ViewObject))
            {
                return;
            }

            // Populating can succeed while the amount is still rejected; both results must be true
            // to continue.
            if (!guaranteeManager.CanProceedWithGuaranteeAmount(m_ViewObject))
            {
                return;
            }

            //save unsaved changes
            if (m_ViewObject.IsDirty)
            {
                // Only a dirty declaration is saved first; a failed save stops the send.
                if (!DoSave(false))
                {
                    return;
                }
            }

            try
            {
                // The send is addressed by local and trader reference, so the stored declaration
                // is the one sent, not the in-memory object.
                NctsMessageProcessingServiceClient.SendCtcDeclaration(localReferenceNumber: m_ViewObject.LocalReferenceNumber, traderReference: m_ViewObject.TraderReference);
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            catch (FaultException<CtcDeclarationValidationFault> ex)
            {
                // Two validation fault types carry the same list of strings, and each string is
                // shown as an Error-type result.
                var validationResults = ex.Detail.ValidationErrors.Select(validationError => new FailedValidationResult
                {
                    ErrorMessage = validationError,
                    ErrorType = FailedValidationType.Error
                }).Cast<IFailedValidationResult>().ToList();
                m_ValidationDialogService.CheckAndNotify(validationResults);
            }
            catch (FaultException<CtcDeclarationSendValidationFault> ex)
            {
                var validationResults = ex.Detail.ValidationErrors.Select(validationError => new FailedValidationResult
                {
                    ErrorMessage = validationError,
                    ErrorType = FailedValidationType.Error
                }).Cast<IFailedValidationResult>().ToList();
                m_ValidationDialogService.CheckAndNotify(validationResults);
            }
            catch (FaultException<DeclarationCannotBeSentWhenAssociatedMovementInFallbackFault> ex)
            {
                // The fallback fault is logged at Info level, because it is an expected refusal
                // rather than a failure.
                Logger.Info(x => x.Message("Declarations cannot be submitted when fallback has been enabled. CTC declaration ID matching ID: {0} has fallback enabled", m_ViewObject.WrappedEntity.Id).Exception(ex));

                m_MessageBoxService.Alert("Unable to Send", "This transit movement is in fallback",
                    "Declarations cannot be submitted when fallback has been enabled. Please print the TAD report manually.");
            }
            catch (Exception ex)
            {
                // Any other error is logged with the declaration Id and shown as a generic send
                // failure; the editor stays open in every catch branch.
                Logger.Error(x => x.Message("An unexpected error occurred sending a CTC declaration ID matching ID: {0}", m_ViewObject.WrappedEntity.Id).Exception(ex));
                m_MessageBoxService.Alert(Resources.SendCtcDeclarationMessageCaption, Resources.SendCtcDeclarationMessageInstruction, Resources.SendCtcDeclarationMessageText);
            }
        }

        /// <summary>
        /// Allows sending only when the lookup has the enabling setting and its value parses as a
        /// date that is not after the local current time.
        /// </summary>
        private bool CheckPhase5Enabled()
        {
            // Pull a setting which dictates from which date the client can send declarations
            var enablePhase5Setting = m_LookupService.GetSingleLookup<IDistributedClientSettingLookup>("Key = 'EnableNctsPhase5Messaging'");

            // A missing setting counts as not enabled and shows the alert with no detail text.
            if (enablePhase5Setting == null)
            {
                m_MessageBoxService.Alert(Resources.Phase5NotYetEnabledCaption, Resources.Phase5DeclarationsNotYetEnabledMessage, null);
                return false;
            }

            DateTime actualValue;
            // A value that does not parse, or a date later than now, blocks sending; a date of
            // yesterday lets it through.
            if (!DateTime.TryParse(enablePhase5Setting.Value, out actualValue) || actualValue > DateTime.Now)
            {
                m_MessageBoxService.Alert(Resources.Phase5NotYetEnabledCaption, Resources.Phase5DeclarationsNotYetEnabledMessage, string.Format(Resources.Phase5DeclarationsNotYetEnabledDetail, actualValue.ToString("d")));
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false as soon as either validation step fails, and each step shows its own
        /// errors before returning.
        /// </summary>
        private bool CanTransmitDeclaration()
        {
            if (!ValidateInput())
            {
                return false;
            }

            if (!ValidateAndPublishShowCtcDeclarationValidationResultsEvent(validationRuleContext: "SendDeclaration"))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps the sanitised declaration to the gateway DTO, runs the rule controller for the
        /// given context, and publishes the results event only when an error is found.
        /// </summary>
        private bool ValidateAndPublishShowCtcDeclarationValidationResultsEvent(string validationRuleContext)
        {
            Logger.Debug(x => x.Message("Invoking CTC Declaration Validation Rule Controller for context of: [{0}], where declaration Trader Reference: [{1}] ", validationRuleContext, m_ViewObject.TraderReference));

            // Only sanitisers flagged to run while validating are applied before the mapping.
            var heliosDto = Ncts5DeclarationHeliosDtoMapper.ToHeliosContract(GetSanitisedWrappedDomainObject(true));

            // Results of any severity other than Error do not block, and an empty result set
            // passes.
            if (m_CtcValidationController.Validate(heliosDto, validationRuleContext).All(x => x.Severity != ValidationSeverity.Error))
            {
                return true;
            }

            // The event carries the view object and rule context, so its handler can show the
            // results for this declaration.
            m_EventAggregator.GetEvent<ShowCtcDeclarationValidationResultsEvent>().Publish(new ShowCtcDeclarationValidationResultsEventArgs
                {
                    ValidationErrorsDetected = true, 
                    ViewObject = m_ViewObject,
                    RuleContext = validationRuleContext
                });
            return false;
        }

        /// <summary>
        /// Checks permission for the send action and alerts the user when permission is denied.
        /// </summary>
        private bool CheckIfAuthorisedAndAlertUser()
        {
            if (m_AuthorisationService.IsAuthorised("action://ncts/declaration/send", null, true))
            {
                return true;
            }

            m_MessageBoxService.Alert("Send Declaration", Resources.PermissionDeniedMainInstruction, Resources.PermissionDeniedMessage);
            return false;
        }

        /// <summary>
        /// Closes the editor only after a successful save; a failed save keeps the editor open.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (!DoSave(true))
            {
                return;
            }
            // DoSave has already cleared IsDirty, so closing does not prompt again.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        /// <summary>
        /// Saves when the declaration is dirty and passes every check; it returns true without
        /// calling the service when nothing changed, and false after any failed check or error.
        /// </summary>
        private bool DoSave(bool autoPopulateGuarantee)
        {
            if (!View.Validate())
            {
                return false;
            }

            // View validation runs even for a clean object, so field-level errors still block a
            // save.
            if (!m_ViewObject.IsDirty)
            {
                return true;
            }

            if (!ValidateInput())
            {
                return false;
            }

            // Saving is blocked for declarations that already have a movement reference number or
            // a submitted-type status.
            if (ShouldPreventCtcDeclarationAmendment(m_ViewObject))
            {
                return false;
            }

            // When the flag is true and guarantee population fails, nothing is saved.
            if (autoPopulateGuarantee && !m_UnityContainer.Resolve<IGuaranteeManager>().PopulateGuaranteeIfPossible(m_ViewObject))
            {
                return false;
            }

            try
            {
                var ctcDeclaration = GetSanitisedWrappedDomainObject();

                // Stores the Id returned by the service on the wrapped entity, then marks the
                // object clean.
                m_ViewObject.WrappedEntity.Id = CtcServiceClient.SaveCtcDeclaration(ctcDeclaration);
                m_ViewObject.IsDirty = false;
            }
            catch (FaultException<CtcDeclarationValidationFault> ex)
            {
                // Server-side validation faults are shown as a list with a "Cannot save" caption,
                // and the object stays dirty.
                DisplayValidationErrors(ex,"save");
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occurred when saving an NCTS CTC Declaration").Exception(ex));
                m_MessageBoxService.Alert("Save NCTS Transit Declaration", "An unexpected error occurred", "An unexpected error occurred when trying to save an NCTS CTC declaration. If this problem persists, please contact the CYRETIX Helpdesk", DialogIcon.Exclamation);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sanitisers act on m_ViewObject in ascending Priority order, and the method then returns
        /// its WrappedEntity.
        /// </summary>
        private ICtcDeclaration GetSanitisedWrappedDomainObject(bool isValidating = false)
        {
            IList<ICtcDeclarationSanitiser> sanitisers = m_CtcDeclarationSanitiserFactory.GetDeclarationSanitisers();

            // When validating, only sanitisers with ExecuteSanitiserWhenValidating set are used; a
            // save runs the full list.
            if (isValidating)
            {
                sanitisers = sanitisers.Where(x => x.ExecuteSanitiserWhenValidating).ToList();
            }

            // OrderBy is stable, so sanitisers with equal Priority keep the factory's order.
            foreach (ICtcDeclarationSanitiser sanitiser in sanitisers.OrderBy(x => x.Priority))
                sanitiser.Sanitise(m_ViewObject);

            return m_ViewObject.WrappedEntity;
        }

        /// <summary>
        /// Commit-type validation up to Error level, used by ValidateInput.
        /// </summary>
        private static ValidationContext SetDeclarationValidationContext()
        {
            var context = new ValidationContext();
            context.ValidationLevel = ValidationLevel.Error;
            context.ValidationMode = ValidationMode.UpToSpecifiedLevel;
            context.ValidationType = ValidationType.Commit;
            return context;
        }

        /// <summary>
        /// Turns each domain validation error into an Error-type result; an empty list returns true
        /// without showing a dialog, and otherwise the dialog service's answer decides.
        /// </summary>
        private bool ValidateInput()
        {
            var result = m_ViewObject.WrappedEntity.Validate(SetDeclarationValidationContext()).Select(validationError => new FailedValidationResult { ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.Error }).Cast<IFailedValidationResult>().ToList();
            return result.Any() == false || m_ValidationDialogService.CheckAndNotify(result);
        }

        /// <summary>
        /// The action word goes into the caption; for example "save" gives "Cannot save NCTS
        /// declaration".
        /// </summary>
        private void DisplayValidationErrors(FaultException<CtcDeclarationValidationFault> ex, string actionCausedError)
        {
            var validationResults =
                ex.Detail.ValidationErrors.Select(validationResult => new FailedValidationResult { ErrorMessage = validationResult, ErrorType = FailedValidationType.Error }).Cast<IFailedValidationResult>().ToList();

            m_ValidationDialogService.CheckAndNotify(validationResults, $"Cannot {actionCausedError} NCTS declaration");
        }

        /// <summary>
        /// A declaration with no status is never blocked; with a status, either a movement
        /// reference number or a blocking status shows the alert and returns true.
        /// </summary>
        private bool ShouldPreventCtcDeclarationAmendment(CtcDeclarationViewObject viewObject)
        {
            if (viewObject.WrappedEntity.LatestStatus != null)
            {
                // For example, a declaration with status DeclarationSubmitted is blocked even if
                // its movement reference number is empty.
                if (!string.IsNullOrEmpty(viewObject.MovementReferenceNumber) || StatusPreventsAmendment(viewObject.WrappedEntity.LatestStatus.Value))
                {
                    m_MessageBoxService.Alert(Resources.CtcDeclarationAmendmentNotSupportedCaption, Resources.CtcDeclarationAmendmentNotSupportedMessage, Resources.CtcDeclarationAmendmentNotSupportedInstructions);
                    return true;
                }

            }
            return false;
        }

        /// <summary>
        /// Four status codes block amendment: acknowledged, arrival submitted, unloading remarks
        /// submitted and declaration submitted.
        /// </summary>
        private bool StatusPreventsAmendment(int status)
        {
            if (new[] { CtcStatusCodes.DeclarationAcknowledged, CtcStatusCodes.ArrivalSubmitted, CtcStatusCodes.UnloadingRemarksSubmitted, CtcStatusCodes.DeclarationSubmitted }.Contains(status))
            {
                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Carries the populated view object and condition lookups from the background work handler
        /// to the completion handler through e.Result.
        /// </summary>
        private class DeclarationEditorHostPresenterResult
        {
            public IList<ICtcDataElementConditionLookup> DataElementCondidions { get; }

            public CtcDeclarationViewObject ViewObject { get; }

            public DeclarationEditorHostPresenterResult(CtcDeclarationViewObject viewObject, IList<ICtcDataElementConditionLookup> dataElementCondidions)
            {
                ViewObject = viewObject;
                DataElementCondidions = dataElementCondidions;
            }
        }

    }
}
