/*
 * Hosts a set of scheduled-report tabs plus a history tab, loading saved search criteria on a
 * background worker and saving the changed tabs together. Setup fetches all saved search criteria
 * through the service client off the UI thread, groups them by query definition key and gives each
 * group to the container-resolved tab presenter whose report type matches, while unmatched
 * presenters get an empty list. Tabs are added to the view sorted by Order, and the history tab is
 * added after them. Save, save-and-close and the closing prompt all go through DoSave, which
 * validates the view and the collected reports before a single service call and clears the tabs'
 * dirty flags only when that call succeeds. HostClosed forwards to each hosted tab and to the
 * history tab if it was created.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Client.Crm.Properties;
using CYRETIX.Sequoia.Client.Crm.ScheduledReports.ScheduledReportHistory;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Common.Domain.Entities.Reporting;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.ScheduledReportService;
using CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.DataContacts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;
using System.Reflection;

namespace CYRETIX.Sequoia.Client.Crm.ScheduledReports.Host
{
   public class ScheduledReportHostPresenter : IScheduledReportHostPresenter
   {
      #region <Fields>

      private readonly IScheduledReportHostView m_View;
      private readonly IUnityContainer m_UnityContainer;
      private readonly IMessageBoxService m_MessageBoxService;
      private readonly IValidationDialogService m_ValidationDialogService;
      private readonly IScheduledReportServiceClient m_ScheduledReportServiceClient;
      /// <summary>
      /// Stays null until AddHistoryTab runs after a successful setup, which is why HostClosed
      /// checks it.
      /// </summary>
      private IScheduledReportHistoryPresenter m_ScheduledReportHistoryTab;
      /// <summary>
      /// Filled by SetupHostedTabControls; delete, save, closing and dirty checks all iterate this
      /// list, and the history tab is never part of it.
      /// </summary>
      private readonly IList<IScheduledReportPresenter> m_HostedTabPresenters = new List<IScheduledReportPresenter>();
      private readonly IEventAggregator m_EventAggregator;
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

	  #endregion

      #region <Commands>

      public ICommand RetryCommand { get; private set; }
      public ICommand SaveCommand { get; private set; }
      public ICommand SaveAndCloseCommand { get; set; }
      public ICommand DeleteCommand { get; set; }

	  #endregion

      #region <Cstor>

      public ScheduledReportHostPresenter(IScheduledReportHostView view, IDelegateCommandFactory commandFactory, IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, IEventAggregator eventAggregator)
      {
         m_View = view;
         m_UnityContainer = unityContainer;
         m_MessageBoxService = messageBoxService;
         m_ValidationDialogService = validationDialogService;
         // One client serves both the background fetch in Setup and the save in DoSave.
         m_ScheduledReportServiceClient = serviceClientFactory.GetServiceClient<IScheduledReportServiceClient>();
         m_EventAggregator = eventAggregator;

         CreateCommands(commandFactory);

         // Commands are created before the view receives the presenter, so they are already set
         // when it does.
         m_View.SetPresenter(this);
      }

	  #endregion

      #region <Properties>

      public object View
      {
         get { return m_View; }
      }

	  #endregion

      #region <Static>

      /// <summary>
      /// Carries the fetched criteria from the worker's DoWork handler to its completion handler
      /// through e.Result.
      /// </summary>
      private class ScheduledReportSetupData
      {
         public IList<ISavedSearchCriteria> SavedSearchCriteria { get; set; }
      }

	  #endregion

      #region <Command Handlers>

      private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
      {
         RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
         SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
         SaveAndCloseCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveAndCloseCommandHandler);
         // Delete is the only command that uses its parameter, the name of the active tab.
         DeleteCommand = delegateCommandFactory.CreateDelegateCommand<string>(DeleteCommandHandler);
      }

      private void DeleteCommandHandler(string activeTabName)
      {
         // Matched by TabName; if no hosted tab has that name, such as the history tab, nothing
         // happens.
         var activePresenter = m_HostedTabPresenters.FirstOrDefault(x => x.TabName == activeTabName);
         if (activePresenter != null)
         {
            activePresenter.DeactivateSelectedItem();
         }
      }

      private void SaveAndCloseCommandHandler(object obj)
      {
         if (!DoSave())
            return;

         // The close event is published only after a successful save, with the view as its
         // payload.
         m_EventAggregator.GetEvent<Interface.Events.CloseViewEvent>().Publish(m_View);
      }

      private void SaveCommandHandler(object obj)
      {
         // The result is ignored because DoSave has already shown any failure to the user.
         DoSave();
      }

      private bool DoSave()
      {
         if (!m_View.Validate())
            return false;

         var dirtyPresenters = m_HostedTabPresenters.Where(x => x.IsDirty).ToList();
         // With no dirty tabs the save counts as successful without a service call, so
         // save-and-close still closes.
         if (!dirtyPresenters.Any())
         {
            return true;
         }

         // Each dirty tab supplies its own reports, and they are flattened into one list so one
         // service call saves them all.
         var scheduledReportsToSave = dirtyPresenters.SelectMany(x => x.GetScheduledReportsToSave()).ToList();

         if (!ValidateScheduledReports(scheduledReportsToSave))
            return false;

         try
         {
            m_ScheduledReportServiceClient.SaveScheduledReports(scheduledReportsToSave);
         }
         catch (FaultException<ScheduledReportValidationFault> e)
         {
            // Each server-side validation message becomes an error-level result for the validation
            // dialog.
            m_ValidationDialogService.CheckAndNotify(e.Detail.ValidationErrors.Select(x => new FailedValidationResult
                                                                                               {
                                                                                                  ErrorMessage = x,
                                                                                                  ErrorType = FailedValidationType.Error
                                                                                               }));
            return false;
         }
         catch (FaultException<EmailConfigurationDoesNotExistFault>)
         {
            m_MessageBoxService.Alert(Resources.ScheduledReportHostPresenterCaption,
               Resources.ScheduledReportHostPresenterMessage,
               Resources.ScheduledReportHostPresenterDetail,
               DialogIcon.Warning);

            return false;
         }
         catch (Exception ex)
         {
            // Any other failure is logged and shown as a generic alert; the dirty flags stay set,
            // so the user can save again.
            Logger.Error(x => x.Message("An unexpected error occurred when attempting to save scheduled reports.").Exception(ex));
            m_MessageBoxService.Alert(Resources.ScheduledReportHostPresenterSaveFailedCaption, Resources.ScheduledReportHostPresenterSaveFailedInstruction,
               Resources.ScheduledReportHostPresenterSaveFailedErrorMessage);
            return false;
         }

         // Only reached after the service call succeeded; every hosted tab is reset, not just the
         // dirty ones.
         foreach (var presenter in m_HostedTabPresenters)
         {
            presenter.IsDirty = false;
         }

         return true;
      }

      private bool ValidateScheduledReports(IList<IScheduledReport> scheduledReportsToSave)
      {
         // Commit-type validation, reporting failures up to the Error level.
         IValidationContext validationContext = new ValidationContext()
         {
            ValidationLevel = ValidationLevel.Error,
            ValidationMode = ValidationMode.UpToSpecifiedLevel,
            ValidationType = ValidationType.Commit
         };

         // The query is deferred, so the reports are only validated when CheckAndNotify enumerates
         // the results; a false return makes DoSave stop before calling the service.
         var validationErrors = scheduledReportsToSave.SelectMany(x => x.Validate(validationContext));

         return m_ValidationDialogService.CheckAndNotify(validationErrors.Select(x =>
                                                                                 new FailedValidationResult
                                                                                 {
                                                                                    ErrorMessage = x.ErrorMessage,
                                                                                    ErrorType = FailedValidationType.Error,
                                                                                    RuleName = x.RuleName
                                                                                 }));
      }

	  #endregion

      #region <Logic>

      private void RetryCommandHandler(object obj)
      {
         Setup();
      }

      public void Setup()
      {
         // Only the service call runs on the worker thread; tab building and view updates happen
         // in the completion handler.
         var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
            new DoWorkEventHandler((obj, e) =>
            {
               e.Result = new ScheduledReportSetupData
               {
                  SavedSearchCriteria = m_ScheduledReportServiceClient.GetAllSavedSearchCriteria()
               };
            }),
            new RunWorkerCompletedEventHandler((obj, e) =>
            {
               try
               {
                  // e.Error is set when DoWork threw, and reading e.Result in that case would
                  // throw, so the result is only used on this branch.
                  if (e.Error == null)
                  {
                     var groupedSearchCriteria = ((ScheduledReportSetupData)e.Result).SavedSearchCriteria.GroupBy(x => x.QueryDefinitionKey).ToList();
                     SetupHostedTabControls(groupedSearchCriteria);
                     AddHistoryTab();
                     // IsBusy is cleared only on success; on the error paths the error view is
                     // shown instead.
                     m_View.IsBusy = false;
                  }
                  else
                  {
                     ShowErrorView(e.Error);
                  }
               }
               catch (Exception ex)
               {
                  ShowErrorView(ex);
               }
            }));

         // Marked busy before the worker starts, so the view shows loading while criteria are
         // fetched.
         m_View.IsBusy = true;
         backgroundWorker.RunWorkerAsync();
      }

      private void SetupHostedTabControls(IList<IGrouping<string, ISavedSearchCriteria>> groupedSearchCriteria)
      {
         var allPresenters = m_UnityContainer.ResolveAll<IScheduledReportPresenter>().ToList();

         foreach (var grouping in groupedSearchCriteria)
         {
            var presenter = allPresenters.FirstOrDefault(x => x.ScheduledReportType == GetScheduledReportTypeFromQueryDefinitionKey(grouping.Key));
            if (presenter == null)
            {
               continue;
            }

            presenter.Setup(grouping.ToList());
            m_HostedTabPresenters.Add(presenter);
         }

         // Presenters whose type was not produced by any group are set up with an empty list, so
         // their tabs still appear.
         var configuredQueryDefinitionKeys = groupedSearchCriteria.Select(x => GetScheduledReportTypeFromQueryDefinitionKey(x.Key)).ToList();
         foreach (var scheduledReportPresenter in allPresenters.Where(x => !configuredQueryDefinitionKeys.Contains(x.ScheduledReportType)))
         {
            scheduledReportPresenter.Setup(new List<ISavedSearchCriteria>());
            m_HostedTabPresenters.Add(scheduledReportPresenter);
         }

         // Order decides only the tab sequence in the view; the list itself keeps insertion order.
         foreach (var hostedTabPresenter in m_HostedTabPresenters.OrderBy(x => x.Order))
         {
            m_View.AddTabControl(hostedTabPresenter.View, hostedTabPresenter.TabName);
         }

         // Clearing the flags after Setup means changes raised while loading criteria do not count
         // as unsaved edits.
         foreach (var presenter in m_HostedTabPresenters)
         {
            presenter.IsDirty = false;
         }
     
      }

      private void AddHistoryTab()
      {
         // Resolved by name and added after the report tabs, so the history tab comes last.
         m_ScheduledReportHistoryTab = m_UnityContainer.Resolve<IScheduledReportHistoryPresenter>("presenter://scheduledReportHistoryPresenterUri");
         m_ScheduledReportHistoryTab.Setup();

         m_View.AddTabControl(m_ScheduledReportHistoryTab.View, m_ScheduledReportHistoryTab.TabName);
      }

      private string GetScheduledReportTypeFromQueryDefinitionKey(string queryDefinitionKey)
      {
         // Only this one key has a mapping; every other key yields null.
         if (queryDefinitionKey == "query:\\\\declarationFind")
         {
            return "type://declarationSearch";
         }

         return null;
      }

      private void ShowErrorView(Exception exception)
      {
         Logger.Error(x => x.Message("An unexpected error occurred when attempting to fetch saved search criteria").Exception(exception));
         // The error view offers "Retry", which runs RetryCommand and repeats Setup.
         m_View.ShowError("08796", Resources.ScheduledReportHostPresenterErrorActivityName,
            Resources.ScheduledReportHostPresenterErrorMessage, "Retry");
      }

      public void HostClosing(ref bool cancel)
      {
         // With nothing dirty the host closes without prompting.
         if (!m_HostedTabPresenters.Any(x => x.IsDirty))
         {
            cancel = false;
            return;
         }

         var result = m_MessageBoxService.PromptSave();

         switch (result)
         {
            case PromptSaveResult.Save:
               // Choosing Save cancels the close if the save fails, so the user keeps the unsaved
               // edits.
               cancel = !DoSave();
               break;
            case PromptSaveResult.DontSave:
               cancel = false;
               break;
            case PromptSaveResult.Cancel:
               cancel = true;
               break;
         }
      }

      public void HostClosed()
      {
         // Each hosted tab is told the host closed, then the history tab if it exists.
         foreach (var presenter in m_HostedTabPresenters)
         {
            presenter.HostClosed();
         }

         if (m_ScheduledReportHistoryTab != null)
         {
            m_ScheduledReportHistoryTab.HostClosed();
         }
      }

	  #endregion
   }
}
