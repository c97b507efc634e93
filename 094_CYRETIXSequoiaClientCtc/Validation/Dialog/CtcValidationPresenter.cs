/*
 * Shows validation results for one of three kinds of document view object (declaration, arrival or
 * unloading remarks) in a grid dialog. A Show method stores the view object and rule context,
 * remembers how to fetch again for Retry, hooks the object's PropertyChanged event and starts a
 * background fetch. The fetch maps the wrapped entity to a contract and passes it to the
 * validation controller, then builds the grid over one shared binding list. Later property changes
 * re-run validation synchronously and refill that same list. Close commands and aggregator events
 * publish CloseViewEvent for this view, and HostClosed detaches every handler and subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Ctc.Constants;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Contracts;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.Factories.DeclarationSanitiserFactory;
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.ValidationRulesEngine.Repository;
using CYRETIX.Sequoia.ValidationRulesEngine.Validate;
using CYRETIX.Sequoia.Client.Ctc.Properties;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Arrival;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration;
using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.UnloadingRemarks;
using CYRETIX.Sequoia.Client.Ctc.ArrivalEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.UnloadingRemarksEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Ctc.Events;

namespace CYRETIX.Sequoia.Client.Ctc.Validation.Dialog
{
        /// <summary>
        /// A Show method sets only its own view-object field, so on a fresh instance the other two
        /// stay null, and the null checks in OnPropertyChanged, HostClosed and the related-view
        /// handler rely on that.
        /// </summary>
        public class CtcValidationPresenter : ICtcValidationPresenter, IBaseAsynchronousDataViewPresenter
        {
            /// <summary>
            /// Rebuilt on every successful fetch by SetupGrid and released in HostClosed.
            /// </summary>
            private readonly ISequoiaEntityGridPresenter<CtcValidationViewObject> m_GridPresenter;

            private readonly ICtcValidationController m_ValidationController;
            private readonly IEventAggregator m_EventAggregator;
            private readonly ICtcDeclarationSanitiserFactory m_CtcDeclarationSanitiserFactory;
            private CtcDeclarationViewObject m_DeclarationViewObject;
            private CtcArrivalViewObject m_ArrivalViewObject;
            private CtcUnloadingRemarksViewObject m_UnloadingRemarksViewObject;

            /// <summary>
            /// The one list instance the grid is bound to, so clearing and refilling it updates the
            /// grid in place without rebinding.
            /// </summary>
            private readonly BindingList<CtcValidationViewObject> m_BindingList;

            /// <summary>
            /// Subscription tokens are kept so HostClosed can unsubscribe each event it subscribed
            /// to in BindEvents.
            /// </summary>
            private SubscriptionToken m_CloseCtcDeclarationValidationViewEventSubscription;
            private SubscriptionToken m_CloseCtcArrivalValidationViewEventSubscription;
            private SubscriptionToken m_CloseCtcUnloadingRemarksValidationViewEventSubscription;
            /// <summary>
            /// Set by the Show methods and invoked by RetryCommandHandler, so a Show method must
            /// run before RetryCommand is executed.
            /// </summary>
            private Action m_RetryCommandAction;
            /// <summary>
            /// Passed to every Validate call, and the most recent Show call decides its value.
            /// </summary>
            private string m_RuleContext;
            
            /// <summary>
            /// Static, so every presenter instance logs through the same logging service.
            /// </summary>
            private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(CtcValidationPresenter));
            
            public ICommand RetryCommand { get; private set; }
            public ICtcValidationView View
            {
                get;
            }
            public ICommand CloseViewCommand { get; private set; }
            
           /// <summary>
           /// Event subscriptions start here, so a close event can reach this presenter before any
           /// Show method has supplied a document.
           /// </summary>
           public CtcValidationPresenter(ISequoiaEntityGridPresenter<CtcValidationViewObject> gridPresenter,
                ICtcValidationController validationController,
                ICtcValidationView view, 
                IEventAggregator eventAggregator,
                ICtcDeclarationSanitiserFactory ctcDeclarationSanitiserFactory,
                IDelegateCommandFactory delegateCommandFactory)
            {
                m_GridPresenter = gridPresenter;
                m_ValidationController = validationController;
                View = view;
                m_EventAggregator = eventAggregator;
                m_CtcDeclarationSanitiserFactory = ctcDeclarationSanitiserFactory;
                m_BindingList = new BindingList<CtcValidationViewObject>();

                // Registers this presenter with the view before the commands exist, so the view
                // must not read RetryCommand or CloseViewCommand inside SetPresenter.
                view.SetPresenter(this);
                CreateCommands(delegateCommandFactory);
                BindEvents();
            }

            private SubscriptionToken m_CloseRelatedViewEventSubscription;
            private void BindEvents()
            {
                // Each token returned by Subscribe is stored so the matching Unsubscribe in
                // HostClosed can remove exactly this handler.
                m_CloseRelatedViewEventSubscription = m_EventAggregator.GetEvent<CloseRelatedViewEvent>().Subscribe(CtcDeclarationEditorClosedEventHandler);
                m_CloseCtcDeclarationValidationViewEventSubscription = m_EventAggregator.GetEvent<CloseCtcDeclarationValidationViewEvent>().Subscribe(CloseCtcDeclarationValidationViewEventHandler);
                m_CloseCtcArrivalValidationViewEventSubscription = m_EventAggregator.GetEvent<CloseCtcArrivalValidationViewEvent>().Subscribe(CloseCtcArrivalValidationViewEventHandler);
                m_CloseCtcUnloadingRemarksValidationViewEventSubscription = m_EventAggregator.GetEvent<CloseCtcUnloadingRemarksValidationViewEvent>().Subscribe(CloseCtcUnloadingRemarksValidationViewEventHandler);
            }

            /// <summary>
            /// Closes this dialog when a related view for the same document is closed, matched by
            /// trader reference.
            /// </summary>
            private void CtcDeclarationEditorClosedEventHandler(CloseRelatedViewEventPayload payload)
            {
                // The payload must match the TraderReference of at least one shown document. Unset
                // view objects yield null through the null-conditional chain, so a payload with a
                // null reference counts as a match and does not return here.
                if (payload.UniquieReference != m_DeclarationViewObject?.WrappedEntity?.TraderReference &&
                    payload.UniquieReference != m_ArrivalViewObject?.WrappedEntity?.TraderReference &&
                    payload.UniquieReference != m_UnloadingRemarksViewObject?.WrappedEntity?.TraderReference)
                {
                    return;
                }

                // A closing view of type QUASALIXValidationResultsView leaves this dialog open
                // even when the reference matches.
                if (payload.ParentFormType == ParentFormType.QUASALIXValidationResultsView)
                {
                    return;
                }

                // Any failure while publishing is logged and swallowed, so it never propagates
                // back into the code that published CloseRelatedViewEvent.
                try
                {
                    m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
                }
                catch (Exception ex)
                {
                    Logger.Error(x=>x.Message("Unexpected error occurred closing the CDS Declaration error view").Exception(ex));
                }
            }

            /// <summary>
            /// The payload is ignored, so each live presenter closes its own view whenever this
            /// event is published, whatever document it shows.
            /// </summary>
            private void CloseCtcDeclarationValidationViewEventHandler(object obj)
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }

            /// <summary>
            /// Same as the declaration handler: the payload is not examined.
            /// </summary>
            private void CloseCtcArrivalValidationViewEventHandler(object obj)
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }

            /// <summary>
            /// Same as the declaration handler: the payload is not examined.
            /// </summary>
            private void CloseCtcUnloadingRemarksValidationViewEventHandler(object obj)
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }

            private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
            {
                CloseViewCommand = delegateCommandFactory.CreateDelegateCommand<object>(CloseViewCommandHandler);
                RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            }

            /// <summary>
            /// Clears the rows first, because the new fetch adds to the list rather than replacing
            /// it, and a refill without clearing would duplicate rows.
            /// </summary>
            private void RetryCommandHandler(object obj)
            {
                m_BindingList.Clear();
                m_RetryCommandAction.Invoke();
            }

            private void CloseViewCommandHandler(object obj)
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }

            /// <summary>
            /// Stores state before fetching, because the worker's work delegate reads
            /// m_DeclarationViewObject and m_RuleContext through GetDeclarationValidationResults.
            /// </summary>
            public void ShowDeclarationValidationResults(CtcDeclarationViewObject viewObject, ValidationDialogArgs dialogArgs, string ruleContext)
            {
                m_DeclarationViewObject = viewObject;
                m_RuleContext = ruleContext;

                // Captures this view object, so Retry repeats the fetch for the document from the
                // most recent Show call.
                m_RetryCommandAction = () => FetchDeclarationValidationRulesAsync(viewObject);

                // Removing before adding keeps exactly one subscription when Show is called again
                // with the same object; removing a handler that is not attached does nothing.
                m_DeclarationViewObject.PropertyChanged -= OnPropertyChanged;
                m_DeclarationViewObject.PropertyChanged += OnPropertyChanged;

                FetchDeclarationValidationRulesAsync(viewObject);
                // Runs straight after RunWorkerAsync, so the caption is set while validation is
                // still running.
                View.SetDialogCaptionAndDescription(dialogArgs);
            }

            /// <summary>
            /// Same sequence as ShowDeclarationValidationResults, but for an arrival.
            /// </summary>
            public void ShowArrivalValidationResults(CtcArrivalViewObject viewObject, ValidationDialogArgs dialogArgs, string ruleContext)
            {
                m_ArrivalViewObject = viewObject;
                m_RuleContext = ruleContext;

                m_RetryCommandAction = () => FetchValidationRulesForArrivalAsync(viewObject);

                m_ArrivalViewObject.PropertyChanged -= OnPropertyChanged;
                m_ArrivalViewObject.PropertyChanged += OnPropertyChanged;

                FetchValidationRulesForArrivalAsync(viewObject);
                View.SetDialogCaptionAndDescription(dialogArgs);
            }

            /// <summary>
            /// Same sequence as ShowDeclarationValidationResults, but for unloading remarks.
            /// </summary>
            public void ShowUnloadingRemarksValidationResults(CtcUnloadingRemarksViewObject viewObject, ValidationDialogArgs dialogArgs, string ruleContext)
            {
                m_UnloadingRemarksViewObject = viewObject;
                m_RuleContext = ruleContext;

                m_RetryCommandAction = () => FetchValidationRulesForUnloadingRemarksAsync(viewObject);

                m_UnloadingRemarksViewObject.PropertyChanged -= OnPropertyChanged;
                m_UnloadingRemarksViewObject.PropertyChanged += OnPropertyChanged;

                FetchValidationRulesForUnloadingRemarksAsync(viewObject);
                View.SetDialogCaptionAndDescription(dialogArgs);
            }

            /// <summary>
            /// Re-validates on the calling thread after any property change and refills the bound
            /// list; it does not rebuild the grid, so it depends on SetupGrid having bound
            /// m_BindingList already.
            /// </summary>
            private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                m_BindingList.Clear();

                IList<IValidationResult> validationResults = new List<IValidationResult>();
                // The checks run in order and each result overwrites the previous one. If both an
                // arrival and a declaration were shown on this instance, only the declaration
                // results are displayed.
                if (m_UnloadingRemarksViewObject?.WrappedEntity  != null)
                {
                    validationResults = GetUnloadingRemarksValidationResults();
                }

                if (m_ArrivalViewObject?.WrappedEntity != null)
                {
                    validationResults = GetArrivalValidationResults();
                }

                if (m_DeclarationViewObject?.WrappedEntity != null)
                {
                    validationResults = GetDeclarationValidationResults();
                }

                PopulateBindingListFromValidationResults(validationResults);
            }
            

            /// <summary>
            /// Called once per successful background fetch on the completion path; null and empty
            /// results both produce an empty but built grid.
            /// </summary>
            private void SetupGrid(IList<IValidationResult> validationResults)
            {
                if (validationResults == null || !validationResults.Any())
                {
                    Logger.Debug("No validation result found. Showing an empty grid");
                    validationResults = new List<IValidationResult>();
                }

                // The same fixed builder key is used for all three document kinds.
                m_GridPresenter.BuildGrid("grid://ctcDeclarationValidationGridBuilder");
                
                // Fills the list before it is assigned as DataSource. The list is empty at this
                // point on the first fetch, and RetryCommandHandler empties it before later
                // fetches.
                PopulateBindingListFromValidationResults(validationResults);
                
                m_GridPresenter.DataSource = m_BindingList;
                View.SetValidationGridControl(m_GridPresenter.View);
            }

            private void PopulateBindingListFromValidationResults(IList<IValidationResult>validationResults)
            {
                // Maps a severity's integer value to a sort rank, so results are ordered by
                // severity value 2, then 1, then 0, then 3. For example, severities 0, 3, 2 come
                // out as 2, 0, 3. A severity value outside 0–3 would index past the array.
                var priorityOrder = new[] { 2, 1, 0, 3 };

                // OrderBy is a stable sort, so results with equal severity keep the order the
                // controller returned them in.
                foreach (var validationResult in validationResults.OrderBy(x => priorityOrder[(int)x.Severity]))
                {
                    Logger.Debug(x=>x.Message("Deserializing a validation result message into a DeserializedValidationResult object"));
                    // Each Message is a JSON string; only its ErrorMessage reaches the grid row.
                    var deserializedValidationResult = JsonConvert.DeserializeObject<CtcDeclarationDeserializedValidationResult>(validationResult.Message);
                    var viewObject = SetViewObject(deserializedValidationResult, validationResult.Severity);
                    m_BindingList.Add(viewObject);
                }
            }

            /// <summary>
            /// Builds a grid row from the deserialised error text and the original severity. No
            /// other field of the deserialised result is used.
            /// </summary>
            private CtcValidationViewObject SetViewObject(CtcDeclarationDeserializedValidationResult deserializedValidationResult, ValidationSeverity validationResultSeverity)
            {
                return new CtcValidationViewObject(deserializedValidationResult.ErrorMessage, validationResultSeverity);

            }
            /// <summary>
            /// Shows an error with a Retry action in place of the grid. The fetch paths that call
            /// this do not reset View.IsBusy.
            /// </summary>
            private void ShowErrorView()
            {
                View.ShowError(ErrorCodes.FetchCtcDeclarationValidationResultsErrorCode, 
                    Resources.ErrorOpenValidationDialogCaption,
                    Resources.ErrorOpenValidationDialogMessage, 
                    "Retry");
                }
            
        /// <summary>
        /// Unlike arrival and unloading remarks, a declaration is sanitised first, and that changes
        /// m_DeclarationViewObject in place before it is mapped.
        /// </summary>
        private IList<IValidationResult> GetDeclarationValidationResults()
        {
            var heliosContract = Ncts5DeclarationHeliosDtoMapper.ToHeliosContract(GetSanitisedWrappedDomainObject(true));

            return m_ValidationController.Validate(heliosContract, m_RuleContext);
        }

        /// <summary>
        /// Maps the wrapped arrival entity directly without sanitising; the caller must already
        /// have set m_ArrivalViewObject.
        /// </summary>
        private IList<IValidationResult> GetArrivalValidationResults()
        {
            var heliosContract = Ncts5ArrivalHeliosDtoMapper.ToHeliosContract(m_ArrivalViewObject.WrappedEntity);
            return m_ValidationController.Validate(heliosContract, m_RuleContext);
        }
        
        /// <summary>
        /// Maps the wrapped unloading-remarks entity directly; the caller must already have set
        /// m_UnloadingRemarksViewObject.
        /// </summary>
        private IList<IValidationResult> GetUnloadingRemarksValidationResults()
        {
            var heliosContract = Ncts5UnloadingRemarksHeliosDtoMapper.ToHeliosContract(m_UnloadingRemarksViewObject.WrappedEntity);
            return m_ValidationController.Validate(heliosContract, m_RuleContext);
        }

       /// <summary>
       /// Runs each sanitiser against the shown declaration in ascending Priority and returns its
       /// wrapped entity. When isValidating is true, only sanitisers flagged
       /// ExecuteSanitiserWhenValidating run. From the fetch path this executes inside the
       /// background worker's work delegate.
       /// </summary>
       private CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcDeclaration GetSanitisedWrappedDomainObject(bool isValidating)
       {
           var declarationSanitisers = m_CtcDeclarationSanitiserFactory.GetDeclarationSanitisers();

           if (isValidating)
           {
               // Materialised with ToList so the filtered set is not re-evaluated when it is
               // ordered below.
               declarationSanitisers = declarationSanitisers.Where(x => x.ExecuteSanitiserWhenValidating).ToList();
           }

           foreach (var ctcDeclarationSanitiser in declarationSanitisers.OrderBy(x => x.Priority))
                {
                    ctcDeclarationSanitiser.Sanitise(m_DeclarationViewObject);
                }

                return m_DeclarationViewObject.WrappedEntity;
            }

            
            /// <summary>
            /// The first delegate runs on the worker and the second runs on completion. Any
            /// exception thrown by validation lands in e.Error rather than being thrown to the
            /// caller.
            /// </summary>
            private void FetchDeclarationValidationRulesAsync(CtcDeclarationViewObject declarationViewObject)
            {
                var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
                var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                    (obj, e) =>
                    {
                        e.Result = GetDeclarationValidationResults();
                    },
                    (obj, e) =>
                    {
                        try
                        {
                            // On failure the grid and list are left as they were, and the error
                            // view offers Retry.
                            if (e.Error != null)
                            {
                                ShowErrorView();
                            }
                            else
                            {
                                // The cast matches the IList<IValidationResult> returned by
                                // GetDeclarationValidationResults in the work delegate.
                                var validationResults = (IList<IValidationResult>)e.Result;
                                SetupGrid(validationResults);
                                // Busy is cleared only after the grid is set up; if SetupGrid
                                // throws, the catch below shows the error view instead.
                                View.IsBusy = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(x=>x.Message("An unexpected exception occurred when setting up the gCDS Declaration validation result").Exception(ex));
                            ShowErrorView();
                        }
                    });

                // Marks the view busy before starting, so the busy state is set before the
                // completion delegate can clear it.
                View.IsBusy = true;
                backgroundWorker.RunWorkerAsync();
                }

            /// <summary>
            /// Same worker pattern as the declaration fetch, but validates the arrival without
            /// sanitising.
            /// </summary>
            private void FetchValidationRulesForArrivalAsync(CtcArrivalViewObject viewObject)
            {
                var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
                var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                    (obj, e) =>
                    {
                        e.Result = GetArrivalValidationResults();
                    },
                    (obj, e) =>
                    {
                        try
                        {
                            if (e.Error != null)
                            {
                                ShowErrorView();
                            }
                            else
                            {
                                var validationResults = (IList<IValidationResult>)e.Result;
                                SetupGrid(validationResults);
                                View.IsBusy = false;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(x=>x.Message("An unexpected exception occurred when setting up the CTC arrival validation result").Exception(ex));
                            ShowErrorView();
                        }
                    });

                View.IsBusy = true;
                backgroundWorker.RunWorkerAsync();
            }
        
        /// <summary>
        /// Same worker pattern as the declaration fetch, for unloading remarks.
        /// </summary>
        private void FetchValidationRulesForUnloadingRemarksAsync(CtcUnloadingRemarksViewObject viewObject)
        {
            var backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            var backgroundWorker = backgroundWorkerProvider.GetBackgroundWorker(
                (obj, e) =>
                {
                    e.Result = GetUnloadingRemarksValidationResults();
                },
                (obj, e) =>
                {
                    try
                    {
                        if (e.Error != null)
                        {
                            ShowErrorView();
                        }
                        else
                        {
                            var validationResults = (IList<IValidationResult>)e.Result;
                            SetupGrid(validationResults);
                            View.IsBusy = false;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(x=>x.Message("An unexpected exception occurred when setting up the CTC UnloadingRemarks validation result").Exception(ex));
                        ShowErrorView();
                    }
                });

            View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

            /// <summary>
            /// Detaches from the shown view objects so that later edits no longer trigger
            /// OnPropertyChanged and the objects do not keep this presenter alive through their
            /// event. It also drops every aggregator subscription so closed dialogs stop reacting
            /// to close events.
            /// </summary>
            public void HostClosed()
            {
                m_GridPresenter.HostClosed();
                if (m_DeclarationViewObject != null)
                {
                    m_DeclarationViewObject.PropertyChanged -= OnPropertyChanged;
                }
                if (m_ArrivalViewObject != null)
                {
                    m_ArrivalViewObject.PropertyChanged -= OnPropertyChanged;
                }
                if (m_UnloadingRemarksViewObject != null)
                {
                    m_UnloadingRemarksViewObject.PropertyChanged -= OnPropertyChanged;
                }
                // Each Unsubscribe uses the token stored in BindEvents for the same event type.
                m_EventAggregator.GetEvent<CloseCtcDeclarationValidationViewEvent>().Unsubscribe(m_CloseCtcDeclarationValidationViewEventSubscription);
                m_EventAggregator.GetEvent<CloseCtcArrivalValidationViewEvent>().Unsubscribe(m_CloseCtcArrivalValidationViewEventSubscription);
                m_EventAggregator.GetEvent<CloseCtcUnloadingRemarksValidationViewEvent>().Unsubscribe(m_CloseCtcUnloadingRemarksValidationViewEventSubscription);
                m_EventAggregator.GetEvent<CloseRelatedViewEvent>().Unsubscribe(m_CloseRelatedViewEventSubscription);
            }
        }
    }
