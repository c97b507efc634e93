/*
 * Runs the editor for an offline export CDS declaration: it builds a new declaration or loads one
 * by unique consignment reference on a background worker, wraps it in a view object and binds that
 * to the view. Sending saves the declaration through the CDS declaration service and then asks the
 * export message processing service to send it by its reference. Each service client is created on
 * first use and then reused. m_ViewObject is assigned only when a worker completes without error,
 * so Send and a dirty-check on closing depend on Create or Open having finished first. Closing is
 * requested by publishing CloseViewEvent with the view.
 */
namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.ServiceModel;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.CdsOfflineExportDeclaration.Contracts;
    using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
    using CYRETIX.Sequoia.Client.Interface.Events;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Server.Client.MessageProcessingService;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

    using Microsoft.Practices.Composite.Events;

    public class CdsOfflineExportDeclarationPresenter : ICdsOfflineExportDeclarationPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// One static logger for the class, keyed by the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ICdsOfflineExportDeclarationView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IMessageBoxService m_MessageBoxService;
        /// <summary>
        /// Filled in on first use by the CdsDeclarationServiceClient property; null until then.
        /// </summary>
        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private IExportMessageProcessingServiceClient m_CdsMessageProcessingServiceClient;
        private CdsOfflineExportDeclarationViewObject m_ViewObject;
        /// <summary>
        /// Re-runs the last Create with the same job header. Only Create assigns it; when it is
        /// null the Retry command does nothing.
        /// </summary>
        private Action m_RetryDelegate;
        private readonly IValidationDialogService m_ValidationDialogService;

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                // Asks the factory for a client on the first access and caches it, so later calls
                // reuse the same instance.
                return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        private IExportMessageProcessingServiceClient ExportMessageProcessingServiceClient
        {
            get
            {
                return m_CdsMessageProcessingServiceClient ?? (m_CdsMessageProcessingServiceClient = m_ServiceClientFactory.GetServiceClient<IExportMessageProcessingServiceClient>());
            }
        }

        public ICommand RetryCommand { get; private set; }

        public ICdsOfflineExportDeclarationView View
        {
            get
            {
                return m_View;
            }
        }

        public ICommand SendCommand { get; private set; }

        public ICommand CloseViewCommand { get; private set; }

        public CdsOfflineExportDeclarationPresenter(
            ICdsOfflineExportDeclarationView view,
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory,
            IEventAggregator eventAggregator,
            IDelegateCommandFactory delegateCommandFactory,
            IMessageBoxService messageBoxService,
            IValidationDialogService validationDialogService)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            // Gives the view its back-reference to this presenter.
            m_View.SetPresenter(this);

            CreateCommands();
        }

        private void CreateCommands()
        {
            // Each command takes an object parameter that its handler ignores.
            SendCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(this.SendCommandHandler);
            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(this.RetryCommandHandler);
            CloseViewCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(this.CloseViewCommandHandler);
        }

        private void CloseViewCommandHandler(object obj)
        {
            // Publishes the view itself so whoever hosts it can identify which view to close.
            this.m_EventAggregator.GetEvent<CloseViewEvent>().Publish(this.View);
        }

        private void RetryCommandHandler(object obj)
        {
            m_RetryDelegate?.Invoke();
        }

        private void SendCommandHandler(object obj)
        {
            // The view closes only when both save and send succeed; on failure it stays open
            // behind the error dialog already shown.
            if (!DoSaveAndSendExportOfflineDeclaration())
            {
                return;
            }

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }

        /// <summary>
        /// Save runs first because the send uses the saved entity's reference; a failed save means
        /// nothing is sent. Returns true only when SendOleQuery returns without throwing.
        /// </summary>
        private bool DoSaveAndSendExportOfflineDeclaration()
        {
            if (!DoSave())
            {
                return false;
            }

            try
            {
                Logger.Debug(x => x.Message("Invoking Export Message Processing Service to Send a CDS offline export declaration"));
                // The server is passed only the unique consignment reference, not the entity.
                this.ExportMessageProcessingServiceClient.SendOleQuery(m_ViewObject.WrappedEntity.UniqueConsignmentReference);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred when sending an offline export declaration").Exception(ex));
                this.m_MessageBoxService.Alert(Resources.SendCdsOfflineExportDeclarationMessageCaption, Resources.SendCdsOfflineExportDeclarationMessageMainInstruction, Resources.SendCdsOfflineExportDeclarationMessageMessageText);
                return false;
            }
        }

        /// <summary>
        /// Checks run in order: view-level validation, dirty check, domain validation, then the
        /// server save. An unchanged declaration returns true with no server call. Every exception
        /// path returns false, so the caller never sends after a failed save.
        /// </summary>
        private bool DoSave()
        {
            if (!m_View.Validate())
            {
                return false;
            }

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
                CdsDeclarationServiceClient.SaveOfflineExportDeclaration(m_ViewObject.WrappedEntity);
                // Cleared only after the server accepts the save, so a failed save leaves the
                // object dirty and closing will prompt again.
                m_ViewObject.IsDirty = false;
                return true;
            }
            catch (FaultException<CdsOfflineExportUniqueConsignmentReferenceAlreadyExistsFault>)
            {
                // A duplicate reference is shown through the validation dialog as a customs rule
                // error; the dialog's return value is ignored and control falls to the final
                // return false.
                m_ValidationDialogService.CheckAndNotify(new List<IFailedValidationResult>()
                                                         {
                                                             new FailedValidationResult()
                                                             {
                                                                 ErrorMessage = "An offline export CDS declaration with this unique consignment reference already exists",
                                                                 ErrorType = FailedValidationType.CustomsRuleError
                                                             }
                                                         });
            }
            catch (FaultException<CdsOfflineExportDeclarationConflictFault>)
            {
                // The server's conflict fault is reported with a message box rather than the
                // validation dialog.
                m_MessageBoxService.Alert(Resources.SaveCdsOfflineExportDeclarationMessageCaption, Resources.SaveCdsDeclarationMessageInstruction, Resources.SaveCdsOfflineExportDeclarationRecordAlreadyUpdatedMessageText);
                return false;
            }
            catch (FaultException<CdsOfflineExportDeclarationValidationFault> faultException)
            {
                // Each error string from the fault becomes one failed result; Cast turns the
                // sequence into the interface type the dialog service expects.
                var validationResults = faultException.Detail.ValidationErrors
                    .Select(validationError => new FailedValidationResult { ErrorMessage = validationError, ErrorType = FailedValidationType.CustomsRuleError })
                    .Cast<IFailedValidationResult>().ToList();

                m_ValidationDialogService.CheckAndNotify(validationResults);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred on save").Exception(ex));
                m_MessageBoxService.Alert(Resources.SaveCdsOfflineExportDeclarationMessageCaption, Resources.SaveCdsDeclarationUnexpectedErrorMessageInstruction, Resources.SaveCdsOfflineExportDeclarationUnexpectedErrorMessageText);
            }

            return false;
        }

        private bool ValidateDeclaration(ICdsOfflineExportDeclaration declarationToValidate)
        {
            // Commit-type validation that stops at the Error level.
            var validationContext = new ValidationContext()
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = CYRETIX.Sequoia.Common.Domain.Validation.ValidationType.Commit
            };

            var failedValidationResults = declarationToValidate.Validate(validationContext)
                .Select(validationError => new FailedValidationResult { ErrorMessage = validationError.ErrorMessage, ErrorType = FailedValidationType.CustomsRuleError })
                .Cast<IFailedValidationResult>().ToList();

            // No failures returns true without showing any dialog.
            if (!failedValidationResults.Any())
            {
                return true;
            }

            // With failures, the outcome is whatever CheckAndNotify returns, so the save goes
            // ahead only when that call returns true.
            return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
        }

        public void Create(IEntityIdentifier associatedJobHeader)
        {
            // The closure captures associatedJobHeader, so Retry rebuilds from the same parent.
            m_RetryDelegate = delegate { CreateDeclarationAsync(associatedJobHeader); };
            CreateDeclarationAsync(associatedJobHeader);
        }

        private void CreateDeclarationAsync(IEntityIdentifier objectToCreateFrom)
        {
            // Run asynchronously so we can show busy control
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate(object obj, DoWorkEventArgs e)
                {
                    // Runs on the worker: creates an empty declaration entity and attaches it to
                    // the given parent.
                    var newDeclaration = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsOfflineExportDeclaration>();
                    // The cast throws if the identifier is not an ISequoiaEntity; that failure
                    // reaches the completed handler through e.Error and ends in the error view.
                    newDeclaration.Parent = (ISequoiaEntity)objectToCreateFrom;
                    var createBackgroundViewObject = new CdsOfflineExportDeclarationViewObject(newDeclaration);
                    e.Result = createBackgroundViewObject;
                },
                delegate(object obj, RunWorkerCompletedEventArgs e)
                {
                    try
                    {
                        if (e.Error == null)
                        {
                            // The completed handler is where the shared view object is replaced.
                            m_ViewObject = (CdsOfflineExportDeclarationViewObject)e.Result;
                            // Removing before adding keeps the handler attached once even if the
                            // same object is seen twice.
                            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                            m_View.SetBindingSource(m_ViewObject);
                            // The busy state is cleared only on success; on failure the error view
                            // is shown instead.
                            m_View.IsBusy = false;
                            // Set after binding so a brand-new declaration counts as unsaved: Send
                            // will save it and closing will prompt.
                            m_ViewObject.IsDirty = true;
                        }
                        else
                        {
                            Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsOfflineExportDeclarationPresenter").Exception(e.Error));
                            // The action word fills the error text, for example "Creating" gives
                            // the caption "Creating CDS Offline Export Declaration".
                            ShowErrorView("Creating");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsOfflineExportDeclarationPresenter").Exception(ex));
                        ShowErrorView("Creating");
                    }
                });

            // Busy is shown before the worker starts so the view is blocked while the entity is
            // being built.
            m_View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        private void ShowErrorView(string action)
        {
            // Shows a fixed error code, a caption and text built from the action word, and a Retry
            // button label.
            m_View.ShowError("810028", string.Format("{0} CDS Offline Export Declaration", action),
                string.Format("An unexpected error occurred when {0} Offline Export Declaration. If this problem persists, please contact the CYRETIX Helpdesk.", action), "Retry");
        }

        public void Open(string uniqueConsignmentReference)
        {
            // Run asynchronously so we can show busy control
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate(object obj, DoWorkEventArgs e)
                {
                    // Fetches the stored declaration by its reference on the worker; a service
                    // exception surfaces as e.Error in the completed handler.
                    var opendOfflineExportDeclaration = new CdsOfflineExportDeclarationViewObject(CdsDeclarationServiceClient.GetCdsOfflineExportDeclaration(uniqueConsignmentReference));
                    e.Result = opendOfflineExportDeclaration;
                },
                delegate(object obj, RunWorkerCompletedEventArgs e)
                {
                    try
                    {
                        if (e.Error == null)
                        {
                            m_ViewObject = (CdsOfflineExportDeclarationViewObject)e.Result;
                            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
                            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                            m_View.SetBindingSource(m_ViewObject);
                            m_View.IsBusy = false;
                            // Set to false after binding, so a declaration that was just loaded is
                            // treated as unchanged until the user edits it.
                            m_ViewObject.IsDirty = false;
                        }
                        else
                        {
                            Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsOfflineExportDeclarationPresenter").Exception(e.Error));
                            ShowErrorView("Opening");
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when setting up the CdsOfflineExportDeclarationPresenter").Exception(ex));
                        ShowErrorView("Opening");
                    }
                });

            m_View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        /// <summary>
        /// Sets cancel to keep the host open. When there is no view object or it is not dirty,
        /// closing is allowed without a prompt.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_ViewObject?.IsDirty ?? false)
            {
                PromptSaveResult promptResult = m_MessageBoxService.PromptSave();

                // Cancel keeps the view open and Discard closes it without saving.
                if (promptResult == PromptSaveResult.Cancel)
                {
                    cancel = true;
                }
                else if (promptResult == PromptSaveResult.Discard)
                {
                    cancel = false;
                }
                else
                {
                    // Any other answer saves and sends; for example, a validation failure makes
                    // the call return false, so cancel becomes true and the view stays open.
                    cancel = !DoSaveAndSendExportOfflineDeclaration();
                }
            }
            else
            {
                cancel = false;
            }
        }

        public void HostClosed()
        {
            // Detaches the handler attached when the view object was bound; skipped when no load
            // ever completed.
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
        }
    }
}
