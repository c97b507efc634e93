/*
 * Presenter behind a view that creates or edits a single terms-of-payment entity. New entities are
 * built locally, while existing ones are loaded through the job costing service client on a
 * background worker. Either way, the entity is wrapped in a PaymentTermsViewObject and bound to
 * the view, and saving sends it back with add or update according to its id. The constructor
 * obtains the client, subscribes to PaymentTermsUpdatedEvent, creates the commands and only then
 * hands itself to the view. m_ViewObject is the state shared by saving, change checks and the
 * update handler. m_Deleting lets HostClosing skip the save prompt when an update event closes the
 * view, and HostClosed removes the subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.PaymentTermsEditor
{
    public class PaymentTermsPresenter : IPaymentTermsPresenter
    {
        /// <summary>
        /// One logger for the class, named after the declaring type found through reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IPaymentTermsView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        /// <summary>
        /// Set only by the update handler just before it asks for the view to close, so HostClosing
        /// does not prompt to save a record that is being closed from outside.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Stays null until NewEntity runs or a fetch completes without error. Each of those
        /// replaces it with a fresh wrapper.
        /// </summary>
        private PaymentTermsViewObject m_ViewObject;
        private SubscriptionToken m_PaymentTermsUpdatedEventSubscriptionToken;
        /// <summary>
        /// Kept after OpenEntity so RetryCommand can fetch the same record again.
        /// </summary>
        private IEntityIdentifier m_PaymentTermsIdentifier;

        public object View
        {
            get { return m_View; }
        }

        public PaymentTermsPresenter(IPaymentTermsView view, IDelegateCommandFactory delegateCommandFactory, 
            IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, 
            IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, IAuthorisationService authorisationService
            )
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_AuthorisationService = authorisationService;
            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();

            // Subscription and commands are set up before SetPresenter, so both already exist when
            // the view receives the presenter.
            BindEvents();
            CreateCommands(delegateCommandFactory);

            m_View.SetPresenter(this);
        }

        public void NewEntity()
        {
            var paymentTerms = m_DomainEntitiesProvider.CreateSequoiaEntity<ITermsOfPayment>();
            // New terms default to the current local time as their start.
            paymentTerms.ValidFrom = DateTime.Now;
            m_ViewObject = new PaymentTermsViewObject();
            m_ViewObject.WrapEntity(paymentTerms);
            m_View.SetBindingSource(m_ViewObject);
            // Dirty is cleared after wrapping and binding, so the default ValidFrom and any
            // binding activity do not make an untouched new record prompt for save on close.
            m_ViewObject.IsDirty = false;
        }

        public void OpenEntity(object uniqueIdentifier)
        {
            // A value that is not an IEntityIdentifier becomes null, and the fetch then returns
            // without changing the view.
            m_PaymentTermsIdentifier = uniqueIdentifier as IEntityIdentifier;

            FetchDataAsync();
        }

        private void FetchDataAsync()
        {
            // if we have nothing to fetch then do not bother with the BackgroundWorker
            if (m_PaymentTermsIdentifier == null)
            {
                return;
            }

            // The service call runs inside the worker, and its result reaches FetchDataCompleted
            // through arg.Result.
            IBackgroundWorker backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, arg) =>
            {
                arg.Result = m_JobCostingServiceClient.GetTermsOfPayment(m_PaymentTermsIdentifier);
            }, FetchDataCompleted);

            // Busy is cleared only on a successful fetch. A failed fetch shows the error view
            // instead.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowErrorView()
        {
            // The error view offers a retry, and RetryCommand reruns FetchDataAsync with the
            // stored identifier.
            m_View.ShowError("800017", "Fetching Payment Terms", "An unexpected error occured when fetching Payment Term data. See error Log for more information.", "Retry");
        }

        private void BindEvents()
        {
            m_PaymentTermsUpdatedEventSubscriptionToken = m_EventAggregator.GetEvent<PaymentTermsUpdatedEvent>().Subscribe(ChargeCodeUpdatedEventHandler);
        }

        private void ChargeCodeUpdatedEventHandler(IEntityIdentifier termsOfPaymentIdentifier)
        {
            // Acts only when this editor holds the entity whose id was published. m_Deleting is
            // set before the close request so the closing check is skipped.
            if (m_ViewObject != null && termsOfPaymentIdentifier.Id == m_ViewObject.WrappedEntity.Id)
            {
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // New and Save are tied to the same action string that FetchDataCompleted checks for
            // edit rights, while Retry has no action attached.
            NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler, "action://jobCosting/maintainPaymentTerms");
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://jobCosting/maintainPaymentTerms");
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }

        private void NewCommandHandler(object obj)
        {
            NewEntity();
        }

        private void SaveCommandHandler(object obj)
        {
            // The view closes only after a successful save. On failure it stays open with the
            // errors shown.
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        /// <summary>
        /// Validation runs in two stages: first the view's own check, then the view object's
        /// commit-level validation up to Error. Only if both pass is the entity sent to the
        /// service. It returns true only after the save and the saved event, which
        /// SaveCommandHandler and CheckForChanges rely on.
        /// </summary>
        private bool DoSave()
        {
            Logger.Debug(x => x.Message("In DoSave()"));
            if (!m_View.Validate())
            {
                return false;
            }

            Logger.Debug(x => x.Message("View is valid"));

            var validationErrors = m_ViewObject.Validate(new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            }, m_View);

            // Any error message at all stops the save, and all messages are shown together in the
            // validation dialog.
            List<string> errors = validationErrors.Select(x => x.ErrorMessage).ToList();
            if (errors.Any())
            {
                ShowErrors(errors);
                return false;
            }

            // Only the service's terms-of-payment validation fault is caught here and shown as
            // errors. Any other exception from add or update passes to the caller.
            try
            {
                // An empty Guid marks a record never saved. The id returned by add is copied back,
                // so a second save goes to update instead of adding a duplicate.
                if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
                {
                    var retValue = m_JobCostingServiceClient.AddTermsOfPayment((ITermsOfPayment)m_ViewObject.WrappedEntity);
                    m_ViewObject.WrappedEntity.Id = retValue.Id;
                }
                else
                {
                    m_JobCostingServiceClient.UpdateTermsOfPayment((ITermsOfPayment)m_ViewObject.WrappedEntity);
                }
            }
            catch (System.ServiceModel.FaultException<JobCostingTermsOfPaymentValidationFault> fe)
            {
                ShowErrors(fe.Detail.ValidationErrors);
                return false;
            }

            // Other views learn of the save through the identifier built from the saved entity.
            m_EventAggregator.GetEvent<PaymentTermsSavedEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity));

            // Cleared last, so a save that failed validation or faulted leaves the record dirty
            // and the close prompt still appears.
            m_ViewObject.IsDirty = false;
            return true;
        }

        private void ShowErrors(IEnumerable<string> errors)
        {
            m_ValidationDialogService.CheckAndNotify(errors.Select(x =>
                                                                   new FailedValidationResult
                                                                       {
                                                                           ErrorMessage = x,
                                                                           ErrorType = FailedValidationType.Error
                                                                       }));
        }

        /// <summary>
        /// The return value means "cancel closing". Cancel gives true, and Save gives true only if
        /// DoSave fails. DontSave, a clean record, no view object or any other prompt result all
        /// give false.
        /// </summary>
        private bool CheckForChanges()
        {
            if (m_ViewObject != null && m_ViewObject.IsDirty == true)
            {
                switch (m_MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        return true;
                    case PromptSaveResult.Save:
                        return !DoSave();
                    case PromptSaveResult.DontSave:
                        return false;
                }
            }

            return false;
        }

        public void HostClosing(ref bool cancel)
        {
            // When the update handler triggered the close, cancel keeps whatever value the host
            // passed in.
            if (m_Deleting == false)
            {
                cancel = CheckForChanges();
            }
        }

        public void HostClosed()
        {
            if (m_EventAggregator == null)
            {
                return;
            }

            // The token is null only if subscribing did not return one. Unsubscribing releases the
            // aggregator's hold on this handler.
            if (m_PaymentTermsUpdatedEventSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<PaymentTermsUpdatedEvent>().
                    Unsubscribe(m_PaymentTermsUpdatedEventSubscriptionToken);
            }
        }

        public ICommand NewCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }

        private void FetchDataCompleted(object obj, RunWorkerCompletedEventArgs arg)
        {
            try
            {
                if (arg.Error == null)
                {
                    // Each successful fetch, including a retry, replaces the previous wrapper and
                    // binding.
                    m_ViewObject = new PaymentTermsViewObject();
                    m_ViewObject.WrapEntity((ITermsOfPayment)arg.Result);
                    m_ViewObject.IsDirty = false;

                    m_View.SetBindingSource(m_ViewObject);

                    // Users without the maintain action get a read-only view, though the record is
                    // still shown.
                    if (m_AuthorisationService.IsAuthorised("action://jobCosting/maintainPaymentTerms", null) == false)
                    {
                        m_View.SetEditMode(EditMode.ReadOnly);
                    }

                    m_View.IsBusy = false;
                }
                else
                {
                    ShowErrorView();
                }
            }
            catch (Exception e)
            {
                // Failures while casting, wrapping or updating the view are logged here and shown
                // through the same error view as a failed service call.
                Logger.Error(x => x.Message("An unexpected exception occured when fetching Terms of Payment data.").Exception(e));
                ShowErrorView();
            }
        }
    }
}
