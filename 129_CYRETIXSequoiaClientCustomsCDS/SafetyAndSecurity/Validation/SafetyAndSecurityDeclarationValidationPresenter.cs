/*
 * Shows the rule-engine results for one safety and security declaration in a grid inside a dialog
 * view. ShowValidationResults stores the declaration view object and runs validation on a
 * background worker: sanitisers adjust the view object, the wrapped entity is mapped to the Helios
 * contract, and the validation controller returns broken rules. Those results are sorted by
 * severity, parsed from JSON messages and added to a binding list that backs the grid. Every
 * PropertyChanged on the view object repeats that validation synchronously to keep the grid
 * current. Close and retry commands, plus two aggregator events, drive closing and re-running;
 * HostClosed detaches these handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Enum;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Sanitizers.Factories;
using CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.SafetyAndSecurity;
using Microsoft.Practices.Composite.Events;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Client.Customs.CDS.SafetyAndSecurity.Validation
{
    public class SafetyAndSecurityDeclarationValidationPresenter : ISafetyAndSecurityDeclarationValidationPresenter, IBaseAsynchronousDataViewPresenter
    {
        private readonly ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationValidationViewObject> m_GridPresenter;
        private readonly ISafetyAndSecurityDeclarationValidationController m_ValidationController;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISafetyAndSecurityDeclarationSanitiserFactory m_SanitiserFactory;
        private SafetyAndSecurityDeclarationViewObject m_ViewObject;
        /// <summary>
        /// A single list is reused across runs and assigned as the grid's data source, so every
        /// refresh clears or appends to this same instance.
        /// </summary>
        private readonly BindingList<SafetyAndSecurityDeclarationValidationViewObject> m_BindingList;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Set by ShowValidationResults to the asynchronous fetch; RetryCommandHandler invokes it
        /// after clearing the list.
        /// </summary>
        private Action m_RetryCommandAction;
        private SubscriptionToken m_CloseSafetyAndSecurityDeclarationRelatedViewEventSubscription;
        private SubscriptionToken m_CloseSafetyAndsecurityDeclarationValidationViewEventSubscription;


        public ICommand RetryCommand { get; private set; }
        public ISafetyAndSecurityDeclarationValidationView View { get; }
        public ICommand CloseViewCommand { get; private set; }

        public SafetyAndSecurityDeclarationValidationPresenter(ISequoiaEntityGridPresenter<SafetyAndSecurityDeclarationValidationViewObject> gridPresenter, ISafetyAndSecurityDeclarationValidationController validationController,
                                                               IEventAggregator eventAggregator, IDelegateCommandFactory delegateCommandFactory, ISafetyAndSecurityDeclarationValidationView view,
                                                               ISafetyAndSecurityDeclarationSanitiserFactory sanitiserFactory)
        {
            m_GridPresenter = gridPresenter;
            m_ValidationController = validationController;
            View = view;
            m_SanitiserFactory = sanitiserFactory;
            m_EventAggregator = eventAggregator;
            m_BindingList = new BindingList<SafetyAndSecurityDeclarationValidationViewObject>();
            view.SetPresenter(this);
            CreateCommands(delegateCommandFactory);
            BindEvents();
        }

        public void ShowValidationResults(SafetyAndSecurityDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            m_RetryCommandAction = FetchDeclarationValidationRulesAsync;
            // Removing before adding keeps exactly one subscription when this method is called
            // again for the same view object.
            m_ViewObject.PropertyChanged -= OnPropertyChanged;
            m_ViewObject.PropertyChanged += OnPropertyChanged;
            FetchDeclarationValidationRulesAsync();
            // The dialog text is set right after the worker starts, while the view is in its busy
            // state.
            View.SetDialogCaptionAndDescription(new SafetyAndSecurityDeclarationValidationDialogArgs
                                                {
                                                    Caption = Properties.Resources.SafdetyAndDeclarationValidationCaption,
                                                    Description = Properties.Resources.SafdetyAndDeclarationValidationDialogDescription,
                                                    Title = Properties.Resources.SafdetyAndDeclarationValidationDialogTitle
                                                });
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs validation synchronously on the thread raising the event and replaces the list
            // contents; with no wrapped entity the grid is simply emptied.
            m_BindingList.Clear();

            IList<ValidationRulesEngine.Validate.IValidationResult> results = new List<ValidationRulesEngine.Validate.IValidationResult>();
            if (m_ViewObject?.WrappedEntity != null)
            {
                results = GetDeclarationValidationResults();
            }
            PopulateBindingListFromValidationResults(results);
        }

        private void FetchDeclarationValidationRulesAsync()
        {
            // DoWork sanitises, maps and validates in the worker. An exception thrown by the
            // controller, such as one for missing rules, arrives in the completion handler as
            // e.Error and shows the retryable error view.
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((sender, e) =>
                                                                                   {
                                                                                       e.Result = GetDeclarationValidationResults();
                                                                                   }, (sender, e) =>
                                                                                      {
                                                                                          try
                                                                                          {
                                                                                              if (e.Error != null)
                                                                                              {
                                                                                                  ShowErrorView();
                                                                                                  return;
                                                                                              }
                                                                                              // The cast matches the type DoWork stores in
                                                                                              // e.Result; any failure here or in SetupGrid is
                                                                                              // logged and routed to the error view.
                                                                                              var result = (IList<ValidationRulesEngine.Validate.IValidationResult>)e.Result;
                                                                                              SetupGrid(result);
                                                                                              View.IsBusy = false;
                                                                                          }
                                                                                          catch (Exception ex)
                                                                                          {
                                                                                              Logger.Error(l => l.Message("An unexpected exception occurred when setting up the S A S Declaration validation result")
                                                                                                                 .Exception(ex));
                                                                                              ShowErrorView();
                                                                                          }
                                                                                      });
            // Busy is set before the worker starts and is cleared only on the successful
            // completion path.
            View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        private void SetupGrid(IList<ValidationRulesEngine.Validate.IValidationResult> validationResults)
        {
            // A null or empty result becomes an empty list, so the grid is still built and shown
            // with no rows.
            if (validationResults == null || !validationResults.Any())
            {
				Logger.Debug("No validation result found. Showing an empty grid");
                validationResults = new List<ValidationRulesEngine.Validate.IValidationResult>();
            }
            // The grid is rebuilt from this builder key on every successful fetch, and the binding
            // list is filled before it is attached as the data source.
            m_GridPresenter.BuildGrid("grid://safetyAndSecurityDeclarationValidationGridBuilder");
            PopulateBindingListFromValidationResults(validationResults);
            m_GridPresenter.DataSource = m_BindingList;
            View.SetValidationGridControl(m_GridPresenter.View);
        }

        private void PopulateBindingListFromValidationResults(IList<ValidationRulesEngine.Validate.IValidationResult> validationResults)
        {
            // Maps a severity's integer value to its sort key: value 2 sorts first, then 1, then
            // 0, then 3. For example, severities 0, 2, 3, 1 get keys 2, 0, 3, 1 and are listed as
            // 2, 1, 0, 3. A severity whose integer value lies outside 0 to 3 indexes past the
            // array and throws.
            var priorityOrder = new[]
                                {
                                    2, 1, 0, 3
                                };

            // OrderBy is stable, so results of equal severity keep the order in which the rule
            // engine returned them.
            foreach (var validationResult in validationResults.OrderBy(x => priorityOrder[(int)x.Severity]))
            {
                Logger.Debug(l => l.Message("Deserializing a validation result message into a DeserializedValidationResult object"));
                // Each result's Message is expected to be JSON carrying ErrorMessage and
                // FriendlyPropertyName; a message that is not valid JSON throws out of this loop.
                var deserializedValidationResult = JsonConvert.DeserializeObject<SafetyAndSecurityDeclarationDeserializedValidationResult>(validationResult.Message);
                var x = SetViewObject(deserializedValidationResult, validationResult.Severity);
                m_BindingList.Add(x);
            }
        }

        private SafetyAndSecurityDeclarationValidationViewObject SetViewObject(SafetyAndSecurityDeclarationDeserializedValidationResult deserializedValidationResult,
                                                                               ValidationRulesEngine.Repository.ValidationSeverity validationResultSeverity)
        {
            // FriendlyPropertyName becomes the row's BoxId and ErrorMessage its Description.
            return new SafetyAndSecurityDeclarationValidationViewObject(deserializedValidationResult.ErrorMessage,
                                                                        validationResultSeverity,
                                                                        deserializedValidationResult.FriendlyPropertyName);
        }

        private void ShowErrorView()
        {
            // The Retry label pairs with RetryCommand, which clears the list and re-runs
            // m_RetryCommandAction.
            View.ShowError(Constants.ErrorCodes.FetchSafetyAndSecurityDeclarationValidationResultsErrorCode,
                           "Opening Safety and Security Declaration Validation",
                           "An unexpected error occurred when opening Safety and Security Declaration Validation results. If this problem persists, please contact the CYRETIX Helpdesk.",
                           "Retry");
        }

        private IList<ValidationRulesEngine.Validate.IValidationResult> GetDeclarationValidationResults()
        {
            // Sanitising changes m_ViewObject in place before mapping, and
            // CurrentValidationContext is passed as the purpose the rules run for.
            var helioDto = SafetyAndSecurityDeclarationHeliosDtoMapper.ToHeliosContract(GetSanitisedWrappedDomainObject(true));
            return m_ValidationController.Validate(helioDto, m_ViewObject.CurrentValidationContext);
        }

        private ISafetyAndSecurityDeclaration GetSanitisedWrappedDomainObject(bool isValidating)
        {
            // Sanitisers run against the view object in ascending Priority order. When validating,
            // only those flagged ExecuteSanitiserWhenValidating run, and the only caller here
            // passes true.
            var sanitisers = m_SanitiserFactory.GetDeclarationSanitisers();
            if (isValidating)
            {
                sanitisers = sanitisers.Where(x => x.ExecuteSanitiserWhenValidating).ToList();
            }
            foreach (var sanitiser in sanitisers.OrderBy(x => x.Priority))
            {
                sanitiser.Sanitise(m_ViewObject);
            }
            return m_ViewObject.WrappedEntity;
        }

        public void HostClosed()
        {
            // Assumes ShowValidationResults has stored a view object, because m_ViewObject is
            // dereferenced here without a null check.
            m_GridPresenter.HostClosed();
            m_EventAggregator.GetEvent<CloseSafetyAndSecurityRelatedViewEvent>().Unsubscribe(m_CloseSafetyAndSecurityDeclarationRelatedViewEventSubscription);
            m_EventAggregator.GetEvent<CloseSafetyAndSecurityDeclarationValidationViewEvent>().Unsubscribe(m_CloseSafetyAndsecurityDeclarationValidationViewEventSubscription);
            m_ViewObject.PropertyChanged -= OnPropertyChanged;
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            // Clearing first stops the retried fetch from appending a second copy of the rows,
            // since SetupGrid adds to the existing list.
            m_BindingList.Clear();
            m_RetryCommandAction();
        }

        private void CloseViewCommandHandler(object obj)
        {
            // The view is closed by publishing it on CloseViewEvent rather than by closing it
            // directly.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void BindEvents()
        {
            m_CloseSafetyAndSecurityDeclarationRelatedViewEventSubscription = m_EventAggregator.GetEvent<CloseSafetyAndSecurityRelatedViewEvent>()
                                                                                               .Subscribe(CloseSafetyAndSecurityRelatedViewEventHandler);


            m_CloseSafetyAndsecurityDeclarationValidationViewEventSubscription = m_EventAggregator.GetEvent<CloseSafetyAndSecurityDeclarationValidationViewEvent>()
                                                                                                  .Subscribe(CloseSafetyAndSecurityDeclarationValidationViewEventHandler);
        }

        private void CloseSafetyAndSecurityDeclarationValidationViewEventHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void CloseSafetyAndSecurityRelatedViewEventHandler(CloseSafetyAndSecurityRelatedViewEventPayload payload)
        {
            // Closes only for the declaration this dialog shows. The local reference numbers must
            // match, with a missing view object or entity comparing as null, and a NotSet parent
            // form type is ignored.
            if (payload.LocalReferenceNumber != m_ViewObject?.WrappedEntity?.LocalReferenceNumber)
            {
                return;
            }
            if (payload.ParentFormTypeEnum == ParentFormType.NotSet)
            {
                return;
            }
            try
            {
                // A failure while publishing the close is logged here rather than rethrown.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            catch (Exception ex)
            {
                Logger.Error(l => l.Message("Unexpected error occurred closing the Safety and Security Declaration validation results view")
                                   .Exception(ex));
            }
        }
    }

    /// <summary>
    /// Shape of the JSON held in each validation result's Message, as read by
    /// PopulateBindingListFromValidationResults.
    /// </summary>
    internal class SafetyAndSecurityDeclarationDeserializedValidationResult
    {
        public string ErrorMessage { get; set; }

        public string FriendlyPropertyName { get; set; }
    }
}
