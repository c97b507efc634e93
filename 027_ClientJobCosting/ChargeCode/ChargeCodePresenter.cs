/*
 * Presents a charge code editor: it either builds a new charge code or loads one by identifier on
 * a background worker, wraps it with its VAT code lookups in a ChargeCodeViewObject, and binds
 * that object to the view. Saving first checks the view, then the view object's commit rules, then
 * calls the job costing service to add or update. After a successful save it publishes a saved
 * event. Closing the host asks about unsaved changes, unless a ChargeCodeUpdatedEvent for the open
 * charge code caused the close. m_ViewObject is the shared state that NewEntity, the fetch
 * callback, saving and the close checks all read or replace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.JobCosting.ChargeCode
{
  public class ChargeCodePresenter : IChargeCodePresenter
  {
    #region Constructors

    public ChargeCodePresenter(IChargeCodeView view,
                               IDelegateCommandFactory delegateCommandFactory,
                               IServiceClientFactory serviceClientFactory,
                               IDomainEntitiesProvider domainEntitiesProvider,
                               IEventAggregator eventAggregator,
                               IMessageBoxService messageBoxService,
                               IValidationDialogService validationDialogService,
                               IAuthorisationService authorisationService,
                               ISequoiaEntityLookupService lookupService)
    {
      // All fields are assigned before BindEvents and CreateCommands run. The view gets the
      // presenter only at the end, once commands exist for it to bind to.
      m_View = view;
      // The service client is obtained once here and reused for every fetch, VAT code query and
      // save.
      m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_EventAggregator = eventAggregator;
      m_MessageBoxService = messageBoxService;
      m_ValidationDialogService = validationDialogService;
      m_AuthorisationService = authorisationService;
      m_LookupService = lookupService;

      BindEvents();
      CreateCommands(delegateCommandFactory);
      m_View.SetPresenter(this);
    }

    #endregion

    #region Implementation of IChargeCodePresenter

    public void NewEntity()
    {
      // The new entity starts with ValidFrom set to the current local time.
      var chargeCode = m_DomainEntitiesProvider.CreateSequoiaEntity<IChargeCode>();
      chargeCode.ValidFrom = DateTime.Now;

      var vatCodes = GetVatCodeLookups(m_JobCostingServiceClient.GetVatCodes());
      m_ViewObject = new ChargeCodeViewObject(chargeCode, vatCodes);
      m_ViewObject.RefreshViewObject();
      m_View.SetBindingSource(m_ViewObject);
      // Dirty is cleared after refresh and binding, so an untouched new entity does not trigger
      // the save prompt on close.
      m_ViewObject.IsDirty = false;
    }

    #endregion

    #region Implementation of IStaticDataEditorPresenter

    public object View
    {
      get { return m_View; }
    }

    public object ViewObject
    {
      get { return m_ViewObject; }
    }

    public ICommand NewCommand { get; private set; }

    public ICommand SaveCommand { get; private set; }

    public ICommand RetryCommand { get; private set; }

    #endregion

    #region Implementation of IStaticDataEditorPresenter

    public void OpenEntity(object uniqueIdentifier)
    {
      // A value that is not an IEntityIdentifier becomes null, so FetchDataAsync returns without
      // loading anything.
      m_ChargeCodeIdentifier = uniqueIdentifier as IEntityIdentifier;
      FetchDataAsync();
    }

    private void FetchDataAsync()
    {
      // With no identifier stored there is nothing to fetch, so Retry also does nothing in that
      // case.
      if (m_ChargeCodeIdentifier == null)
      {
        return;
      }

      // The first delegate loads the charge code off the UI path and stores it in arg.Result. The
      // second handles completion, where arg.Error reports a failure thrown by the load.
      var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, arg) => arg.Result =
                                                                                                     m_JobCostingServiceClient.GetChargeCode(m_ChargeCodeIdentifier),
                                                                                       (obj, arg) =>
                                                                                       {
                                                                                         try
                                                                                         {
                                                                                           if (arg.Error == null)
                                                                                           {
                                                                                             // VAT codes and their lookups are fetched
                                                                                             // synchronously inside the completion callback, not
                                                                                             // on the background work.
                                                                                             var vatCodes = GetVatCodeLookups(m_JobCostingServiceClient.GetVatCodes());
                                                                                             m_ViewObject = new ChargeCodeViewObject((IChargeCode)arg.Result, vatCodes);
                                                                                             m_ViewObject.RefreshViewObject();
                                                                                             // Here dirty is cleared before binding, while
                                                                                             // NewEntity clears it after binding.
                                                                                             m_ViewObject.IsDirty = false;

                                                                                             m_View.SetBindingSource(m_ViewObject);

                                                                                             // Users without the same action permission that
                                                                                             // gates New and Save get a read-only editor, but the
                                                                                             // data still loads.
                                                                                             if (!m_AuthorisationService.IsAuthorised("action://jobCosting/maintainChargeCodes", null, true))
                                                                                             {
                                                                                               m_View.SetEditMode(EditMode.ReadOnly);
                                                                                             }
                                                                                             // The busy state is cleared here on the success
                                                                                             // path; the error paths show the error view instead.
                                                                                             m_View.IsBusy = false;
                                                                                           }
                                                                                           else
                                                                                           {
                                                                                             ShowErrorView();
                                                                                           }
                                                                                         }
                                                                                         catch (Exception ex)
                                                                                         {
                                                                                           // Exceptions while building or binding the view
                                                                                           // object are logged and then shown through the same
                                                                                           // error view as a failed load.
                                                                                           Logger.Error(x => x.Message("An unexpected error occured when fetching Charge Code data. See error log for more information").Exception(ex));
                                                                                           ShowErrorView();
                                                                                         }
                                                                                       });
      
      // Busy is set before the worker starts, so the view shows it for the whole load.
      m_View.IsBusy = true;
      backgroundWorker.RunWorkerAsync();
    }

    private void ShowErrorView()
    {
      // The Retry button offered here maps to RetryCommand, which reruns FetchDataAsync with the
      // stored identifier.
      m_View.ShowError("800015", "Fetching Charge Code", "An unexpected error occured when fetching Charge Code data. See error log for more information","Retry");
    }

    #endregion
    #region Private Methods

    private void BindEvents()
    {
      // The token is kept so HostClosed can unsubscribe this handler.
      m_ChargeCodeUpdatedEventSubscriptionToken = m_EventAggregator.GetEvent<ChargeCodeUpdatedEvent>().Subscribe(ChargeCodeUpdatedEventHandler);
    }

    private void ChargeCodeUpdatedEventHandler(IEntityIdentifier chargeCodeIdentifier)
    {
      // Updates for other charge codes are ignored, as are updates when nothing is loaded yet. A
      // new unsaved entity still has Guid.Empty as Id, so it matches no identifier other than one
      // with that empty Id.
      if (m_ViewObject == null || chargeCodeIdentifier.Id != m_ViewObject.WrappedEntity.Id)
        return;

      // Setting m_Deleting makes HostClosing skip the unsaved-changes prompt for this close.
      m_Deleting = true;
      m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
    }

    private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
    {
      // New and Save carry the maintain-charge-codes action string; Retry is created without one.
      NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler, "action://jobCosting/maintainChargeCodes");
      SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://jobCosting/maintainChargeCodes");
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
      // The view closes only when DoSave reports success. Validation or service faults leave it
      // open showing errors.
      if (DoSave())
      {
        m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
      }
    }

    private bool DoSave()
    {
      Logger.Debug(x => x.Message("In DoSave()"));

      // View-level validation runs first; a failure returns false without building any error list
      // here.
      if (!m_View.Validate())
      {
        return false;
      }

      Logger.Debug(x => x.Message("View is valid"));

      // Commit validation runs up to Error level, and only the message text of each failure is
      // kept. Example: two failures become two strings passed to ShowErrors.
      var validationErrors = m_ViewObject.Validate(new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit }, m_View).Select(x => x.ErrorMessage).ToList();
      if (validationErrors.Any())
      {
        ShowErrors(validationErrors);
        return false;
      }

      try
      {
        // An empty Id marks an entity not yet stored. Add returns the stored entity, and its Id is
        // copied back so a later save takes the update branch.
        if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
        {
          var newChargeCode = m_JobCostingServiceClient.AddChargeCode((IChargeCode)m_ViewObject.WrappedEntity);
          m_ViewObject.WrappedEntity.Id = newChargeCode.Id;
        }
        else
        {
          m_JobCostingServiceClient.UpdateChargeCode((IChargeCode)m_ViewObject.WrappedEntity);
        }
      }
      catch (System.ServiceModel.FaultException<JobCostingChargeCodeValidationFault> exception)
      {
        ShowErrors(exception.Detail.ValidationErrors);
        return false;
      }

      // The saved event and the dirty reset happen only after the add or update returned.
      m_EventAggregator.GetEvent<ChargeCodeSavedEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity));
      m_ViewObject.IsDirty = false;
      return true;
    }

    private void ShowErrors(IEnumerable<string> errors)
    {
      // Each message becomes an Error-type failed validation result for the dialog service.
      m_ValidationDialogService.CheckAndNotify(errors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }));
    }

    /// <summary>
    /// Returns true when closing should be cancelled. Cancel gives true, Save gives true only if
    /// DoSave failed, and DontSave gives false. A clean or missing view object also gives false, as
    /// does any other prompt result.
    /// </summary>
    private bool CheckForChanges()
    {
      if (m_ViewObject != null && m_ViewObject.IsDirty)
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
      // When m_Deleting is set, cancel is left as the caller passed it.
      if (!m_Deleting)
      {
        cancel = CheckForChanges();
      }
    }

    public void HostClosed()
    {
      // Without an event aggregator there is no subscription to remove.
      if (m_EventAggregator == null)
        return;

      if (m_ChargeCodeUpdatedEventSubscriptionToken != null)
      {
        m_EventAggregator.GetEvent<ChargeCodeUpdatedEvent>().Unsubscribe(m_ChargeCodeUpdatedEventSubscriptionToken);
      }
    }

    #endregion

    /// <summary>
    /// One logger is shared by all instances, named after the declaring type.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IEventAggregator m_EventAggregator;
    private readonly IMessageBoxService m_MessageBoxService;
    private readonly IValidationDialogService m_ValidationDialogService;
    private readonly IAuthorisationService m_AuthorisationService;
    /// <summary>
    /// Replaced by NewEntity and by each successful fetch; null until one of them runs.
    /// </summary>
    private ChargeCodeViewObject m_ViewObject;
    private readonly IChargeCodeView m_View;
    private readonly IJobCostingServiceClient m_JobCostingServiceClient;
    private readonly ISequoiaEntityLookupService m_LookupService;
    private SubscriptionToken m_ChargeCodeUpdatedEventSubscriptionToken;
    /// <summary>
    /// Set only by ChargeCodeUpdatedEventHandler and read by HostClosing.
    /// </summary>
    private bool m_Deleting;
    /// <summary>
    /// Kept so RetryCommand can fetch the same charge code again.
    /// </summary>
    private IEntityIdentifier m_ChargeCodeIdentifier;

    private IList<IJobCostingVatCodeLookup> GetVatCodeLookups(IList<IVatCode> vatCodes)
    {
      // One lookup query per VAT code, filtered by that code's Id, keeping the input order. An
      // empty list gives an empty result.
      return vatCodes.Select(x => m_LookupService.GetSingleLookup<IJobCostingVatCodeLookup>(string.Format("Id = '{0}'", x.Id))).ToList();
    }
  }
}
