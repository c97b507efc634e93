/*
 * Shows a declaration's validation results in a grid dialog and keeps them in step with edits to
 * the declaration. ShowValidationResults stores the view object, hooks its PropertyChanged event
 * and runs a first validation on a background worker. When the worker completes, it either builds
 * the grid or shows an error view whose retry repeats that fetch. To validate, the sanitisers run
 * over the view object, the entity is mapped to a Helios DTO and the controller is called with the
 * object's current validation context. Each result's JSON message is then turned into a grid row,
 * ordered by severity. Subscribed events close the view, and HostClosed releases the grid and the
 * subscriptions.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ics.Constants;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.DeclarationSanitization.Factories;
using CYRETIX.Sequoia.Client.Ics.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ics.Enum;
using CYRETIX.Sequoia.Client.Ics.Events;
using CYRETIX.Sequoia.Client.Ics.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics;
using CYRETIX.Sequoia.ValidationRulesEngine;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using Microsoft.Practices.Composite.Events;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Client.Ics.Validation
{
    public class IcsDeclarationValidationPresenter : IIcsDeclarationValidationPresenter, IBaseAsynchronousDataViewPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #region Private Instance Variables

        private IcsDeclarationViewObject m_ViewObject;

        private readonly ISequoiaEntityGridPresenter<IcsDeclarationValidationViewObject> m_GridPresenter;
        private readonly IIcsDeclarationValidationController m_ValidationController;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IIcsDeclarationSanitiserFactory m_SanitiserFactory;
        private readonly BindingList<IcsDeclarationValidationViewObject> m_BindingList;
        private Action m_RetryCommandAction;
        private SubscriptionToken m_CloseIcsDeclarationRelatedViewEventSubscription;
        private SubscriptionToken m_CloseIcsDeclarationValidationViewEventSubscription;
        #endregion  
        #region Public Instance Properties

        /// <summary>
        /// The Delegate Command for the retry command
        /// </summary>
        public ICommand RetryCommand { get; private set; }
        public IIcsDeclarationValidationView View { get; }
        /// <summary>
        /// The Delegate Command for the close command
        /// </summary>
        public ICommand CloseViewCommand { get; private set; }

        #endregion


        #region Constructors
        /// <summary>
        /// Default constructor used to do the inital setup of the IcsDeclaration VAlidations presenter
        /// </summary>
        /// <param name="gridPresenter"></param>
        /// <param name="validationController"></param>
        /// <param name="eventAggregator"></param>
        /// <param name="delegateCommandFactory"></param>
        /// <param name="view"></param>
        public IcsDeclarationValidationPresenter(
            ISequoiaEntityGridPresenter<IcsDeclarationValidationViewObject> gridPresenter,
            IIcsDeclarationValidationController validationController,            
            IEventAggregator eventAggregator,
            IDelegateCommandFactory delegateCommandFactory, 
            IIcsDeclarationValidationView view,
            IIcsDeclarationSanitiserFactory sanitiserFactory)
        {
            m_GridPresenter = gridPresenter;
            m_ValidationController = validationController;
            View = view;
            m_SanitiserFactory = sanitiserFactory;
            m_EventAggregator = eventAggregator;
            m_BindingList = new BindingList<IcsDeclarationValidationViewObject>();
            view.SetPresenter(this);
            CreateCommands(delegateCommandFactory);
            BindEvents();
        }

        #endregion  
        #region Public Instance Methods

        public void ShowValidationResults(IcsDeclarationViewObject viewObject)
        {
            m_ViewObject = viewObject;
            m_RetryCommandAction = FetchDeclarationValidationRulesAsync;
            // Removing the handler before adding it keeps repeated calls with the same view object
            // from subscribing the handler twice.
            m_ViewObject.PropertyChanged -= OnPropertyChanged;
            m_ViewObject.PropertyChanged += OnPropertyChanged;
            FetchDeclarationValidationRulesAsync();

            View.SetDialogCaptionAndDescription(new IcsDeclarationValidationDialogArgs
            {
                Caption = Resources.IcsDeclarationValidationCaption,
                Description = Resources.IcsDeclarationValidationDialogDescription,
                Title = Resources.IcsDeclarationValidationDialogTitle
            });
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // PopulateBindingListFromValidationResults only appends rows, so the old rows are
            // removed first to avoid duplicates.
            m_BindingList.Clear();

            IList<IValidationResult> validationResults = new List<IValidationResult>();

            // When no entity is wrapped, the empty list leaves the grid cleared instead of running
            // validation.
            if (m_ViewObject?.WrappedEntity != null)
                validationResults = GetIcsDeclarationValidationResults();

            PopulateBindingListFromValidationResults(validationResults);
        }

        /// <summary>
        /// Builds one grid row from the message text and field decoded from the JSON message,
        /// together with the result's own severity.
        /// </summary>
        private IcsDeclarationValidationViewObject SetViewObject(IcsDeclarationDeserializedValidationResult deserializedValidationResult, ValidationSeverity validationResultSeverity)
        {
            return new IcsDeclarationValidationViewObject(deserializedValidationResult.ErrorMessage, validationResultSeverity, deserializedValidationResult.Field);
        }

        #endregion  
        #region Private Instance Methods
        private void FetchDeclarationValidationRulesAsync()
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate (object obj, DoWorkEventArgs e)
                {
                    // This runs on the worker thread. An exception thrown here is reported to the
                    // completion delegate through e.Error rather than thrown.
                    e.Result = GetIcsDeclarationValidationResults();
                }, delegate (object obj, RunWorkerCompletedEventArgs e)
                {
                    try
                    {
                        if (e.Error != null)
                        {
                            // A failed validation shows the error view, whose retry action repeats
                            // this fetch.
                            ShowErrorView();
                        }
                        else
                        {
                            var result = (IList<IValidationResult>)e.Result;
                            SetupGrid(result);
                            // The busy state is cleared only once the grid has been set up from
                            // the results.
                            View.IsBusy = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x => x.Message("An unexpected exception occurred when setting up the IcsDeclaration validation result").Exception(ex));
                        ShowErrorView();
                    }
                });
            // The busy state is set before the worker starts, so the completion delegate cannot
            // clear it ahead of time.
            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private IList<IValidationResult> GetIcsDeclarationValidationResults()
        {
            // Passing true limits the run to the sanitisers flagged for validation. They change
            // m_ViewObject in place before the entity is mapped.
            var helisoIcsDeclarationDto = IcsDeclarationHeliosDtoMapper.ToHeliosContract(GetSanitisedWrappedDomainObject(true));

            return m_ValidationController.Validate(helisoIcsDeclarationDto, m_ViewObject.CurrentValidationContext);
        }


        private IIcsDeclaration GetSanitisedWrappedDomainObject(bool isValidating)
        {
            var sanitisers = m_SanitiserFactory.GetDeclarationSanitisers();

            if (isValidating)
            {
                // With isValidating false, every sanitiser from the factory runs.
                sanitisers = sanitisers.Where(x => x.ExecuteSanitiserWhenValidating).ToList();
            }
            // Sanitisers run in ascending Priority order. LINQ's OrderBy is stable, so sanitisers
            // with equal priority keep the factory's order.
            foreach (var sanitiser in sanitisers.OrderBy(x => x.Priority))
            {
                sanitiser.Sanitise(m_ViewObject);
            }
            return m_ViewObject.WrappedEntity;
        }

        private void SetupGrid(IList<IValidationResult> validationResults)
        {
            // A null or empty result still leads to an empty grid being built, rather than to an
            // exception.
            if (validationResults == null || !validationResults.Any())
            {
                Logger.Debug("No validation result found. Showing an empty grid");
                validationResults = new List<IValidationResult>();
            }

            // The grid is built before the binding list is filled, because
            // PopulateBindingListFromValidationResults calls MoveFirst on the grid presenter's
            // view.
            m_GridPresenter.BuildGrid(GridBuilderNames.IcsDeclarationValidationGridBuilder);
            PopulateBindingListFromValidationResults(validationResults);
            m_GridPresenter.DataSource = m_BindingList;
            View.SetValidationGridControl(m_GridPresenter.View);
        }

        private void PopulateBindingListFromValidationResults(IList<IValidationResult> validationResults)
        {
            // The array is indexed by the severity's integer value to give its sort key, so
            // severities must be 0 to 3. Severity 2 maps to key 0 and sorts first, then 1, then 0,
            // and 3 sorts last.
            var priorityOrder = new[] { 2, 1, 0, 3 };

            foreach (var result in validationResults.OrderBy(x => priorityOrder[(int)x.Severity]))
            {
                Logger.Debug(x => x.Message("Deserializing a validation result message into a DeserializedValidationResult object"));
                // Each result's Message must be a JSON object with ErrorMessage and Field
                // properties, matching IcsDeclarationDeserializedValidationResult.
                var deserializedValidationResult = JsonConvert.DeserializeObject<IcsDeclarationDeserializedValidationResult>(result.Message);
                var validationResultViewObject = SetViewObject(deserializedValidationResult, result.Severity);

                m_BindingList.Add(validationResultViewObject);
            }
            // After filling, the grid moves to the first row, which holds the highest-ranked
            // severity.
            m_GridPresenter.View.MoveFirst();
        }
        /// <summary>
        /// Shows the error view, as the service is in a faulted state we need to display a error because something unexpected happened fetching the result/setting up the grid etc.
        /// </summary>
        private void ShowErrorView()
        {
            View.ShowError("810002",
                           "Opening IcsDeclaration Validation",
                           "An unexpected error occurred when opening IcsDeclaration Validation results. If this problem persists, please contact the CYRETIX Helpdesk.",
                           "Retry");
        }
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }
        private void RetryCommandHandler(object obj)
        {
            // The list is cleared before the retry because the retried fetch appends new rows to
            // it.
            m_BindingList.Clear();
            // The action is set by ShowValidationResults to the background fetch.
            m_RetryCommandAction.Invoke();
        }
        private void CloseViewCommandHandler(object obj)
        {
            // Publishes this presenter's view on CloseViewEvent, which also handles the
            // close-validation event below.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }
        private void BindEvents()
        {
            m_CloseIcsDeclarationRelatedViewEventSubscription = m_EventAggregator.GetEvent<CloseIcsDeclarationRelatedViewEvent>().Subscribe(CloseIcsDeclarationRelatedViewEventHandler);
            m_CloseIcsDeclarationValidationViewEventSubscription = m_EventAggregator.GetEvent<CloseIcsDeclarationValidationViewEvent>().Subscribe(CloseIcsDeclarationValidationViewEventHandler);
        }

        private void CloseIcsDeclarationValidationViewEventHandler(object obj)
        {
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
        }

        private void CloseIcsDeclarationRelatedViewEventHandler(CloseIcsDeclarationRelatedViewEventPayload payload)
        {
            // Only the dialog for the matching declaration reacts. When no declaration is shown,
            // only a payload with a null LocalReferenceNumber matches.
            if (payload.LocalReferenceNumber != m_ViewObject?.WrappedEntity?.LocalReferenceNumber)
                return;

            // A payload without a parent form type is ignored.
            if (payload.ParentFormTypeEnum == ParentFormType.NotSet)
                return;

            try
            {
                // Errors from publishing are logged and not rethrown, so they do not reach the
                // code that raised the event.
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unexpected error occurred closing the IcsDeclaration validation results view").Exception(ex));
            }
        }

        /// <summary>
        /// Releases the grid, drops both event subscriptions and detaches the PropertyChanged
        /// handler, so the declaration no longer triggers revalidation.
        /// </summary>
        public void HostClosed()
        {
            m_GridPresenter.HostClosed();

            if (m_CloseIcsDeclarationRelatedViewEventSubscription != null)
                m_EventAggregator.GetEvent<CloseIcsDeclarationRelatedViewEvent>().Unsubscribe(m_CloseIcsDeclarationRelatedViewEventSubscription);

            if (m_CloseIcsDeclarationValidationViewEventSubscription != null)
                m_EventAggregator.GetEvent<CloseIcsDeclarationValidationViewEvent>().Unsubscribe(m_CloseIcsDeclarationValidationViewEventSubscription);

            m_ViewObject.PropertyChanged -= OnPropertyChanged;
        }

        #endregion

        /// <summary>
        /// Holds the two fields decoded from the JSON text in a validation result's Message, which
        /// become the row's text and field.
        /// </summary>
        internal class IcsDeclarationDeserializedValidationResult
        {
            public string ErrorMessage { get; set; }
            public string Field { get; set; }
        }
    }
}
