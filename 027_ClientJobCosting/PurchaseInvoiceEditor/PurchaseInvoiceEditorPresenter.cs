/*
 * Edits one purchase invoice and reconciles it against accruals. Open loads the invoice and the
 * current user's job costing role on a background worker, wraps the invoice in a
 * PurchaseInvoiceViewObject bound to the view, and then claims a job costing cache key for the
 * invoice's supplier, renewing it each minute until HostClosed expires it. Property changes on the
 * view object drive the recalculation of GBP amounts, VAT and totals, and ticking or unticking
 * reconciliation complete changes the invoice status according to the user's authorisation. Save
 * and delete go through the job costing service client, and server faults are shown as validation
 * errors or alerts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Enums;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.Client.JobCosting.PurchaseInvoiceEditor
{
  /// <summary>
  /// Represents a presenter that co-ordinates the interactions between the <see cref="IPurchaseInvoiceEditorView"/>, <see cref="PurchaseInvoiceViewObject"/> 
  /// and <see cref="IPurchaseInvoice"/> entity.
  /// </summary>
  public class PurchaseInvoiceEditorPresenter : IPurchaseInvoiceEditorPresenter, IBaseAsynchronousDataViewPresenter
  {
    /// <summary>
    /// One logger is shared by every presenter instance and is named after the declaring type.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IMessageBoxService m_MessageBoxService;
    private readonly IValidationDialogService m_ValidationDialogService;
    private readonly IEventAggregator m_EventAggregator;
    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IAuthorisationService m_AuthorisationService;
    private readonly ILookupDialogService m_LookupDialogService;
    private readonly ISequoiaEntityLookupService m_LookupService;
    private readonly ITimerFactory m_TimerFactory;
    private readonly IJobCostingServiceClient m_JobCostingServiceClient;
    /// <summary>
    /// Set only when a load completes, so it stays null after construction and while the first load
    /// is running.
    /// </summary>
    private IPurchaseInvoice m_PurchaseInvoice;
    /// <summary>
    /// Set by Open and reused by every reload, save-related delete and lock log message, so Open
    /// must run before the retry or delete commands can work.
    /// </summary>
    private IEntityIdentifier m_PurchaseInvoiceIdentifier;
    /// <summary>
    /// Built from the loaded invoice's supplier in SetUpPresenter and used as the key for
    /// allocating, renewing and expiring the job costing cache and for fetching available accruals.
    /// </summary>
    private IEntityIdentifier m_SupplierIdentifier;
    private PurchaseInvoiceViewObject m_ViewObject;
    /// <summary>
    /// Created on the first successful cache claim and reused afterwards; HostClosed stops it and
    /// sets it to null.
    /// </summary>
    private IWrappedTimer m_Timer;

    /// <summary>
    /// True once this user holds the cache key, and the only thing that makes HostClosed stop the
    /// timer and expire the cache.
    /// </summary>
    private bool m_JobCostingCacheClaimed;
    private readonly IUserServiceClient m_UserServiceClient;
    /// <summary>
    /// Filled by HandleJobCostingRecordLocked just before PromptRecordLockedByThirdParty reads it.
    /// </summary>
    private string m_LockedByUsername;
    private readonly Guid m_CurrentUserId;
    /// <summary>
    /// Set only after a successful server delete so that HostClosing skips the unsaved changes
    /// prompt for an invoice that no longer exists.
    /// </summary>
    private bool m_Deleting;
    /// <summary>
    /// Loaded with the invoice and read by ValidateActualAmount for the allowed variance limits.
    /// </summary>
    private IJobCostingRoleInformation m_JobCostingRole;

    /// <summary>
    /// Gets the command used to re-retrieve the data for the presenter
    /// </summary>
    public ICommand RetryCommand { get; private set; }

    /// <summary>
    /// Encapsulates the UI for a purchase invoice.
    /// </summary>
    public IPurchaseInvoiceEditorView View { get; }

    /// <summary>
    /// Gets the view object which wraps the <see cref="IPurchaseInvoice"/>.
    /// </summary>
    /// <value>
    /// The view object.
    /// </value>
    public PurchaseInvoiceViewObject ViewObject
    {
      // Null until the first load completes, because it is created in SetUpPresenter.
      get { return m_ViewObject; }
    }

    /// <summary>
    /// Gets the save command.
    /// </summary>
    public ICommand SaveCommand
    {
      get;
      private set;
    }

    /// <summary>
    /// Gets the delete command.
    /// </summary>
    public ICommand DeleteCommand
    {
      get;
      private set;
    }

    /// <summary>
    /// Gets the show supplier command.
    /// </summary>
    public ICommand ShowSupplierCommand
    {
      get;
      private set;
    }

    /// <summary>
    /// Gets the lookup actual vat command.
    /// </summary>
    public ICommand LookupActualVatCommand
    {
      get;
      private set;
    }
    
    /// <summary>
    /// Initialises a new instance of the <see cref="PurchaseInvoiceEditorPresenter"/> class.
    /// </summary>
    /// <param name="view">The view.</param>
    /// <param name="delegateCommandFactory">The delegate command factory.</param>
    /// <param name="messageBoxService">The message box service.</param>
    /// <param name="serviceClientFactory">The service client factory.</param>
    /// <param name="validationDialogService">The validation dialog service.</param>
    /// <param name="eventAggregator">The event aggregator.</param>
    /// <param name="domainEntitiesProvider">The domain entities provider.</param>
    /// <param name="userInfoService">The user info service.</param>
    /// <param name="authorisationService">The authorisation service.</param>
    /// <param name="lookupDialogService">The lookup dialog service.</param>
    /// <param name="lookupService">The lookup service.</param>
    /// <param name="timerFactory">The timer factory.</param>
    public PurchaseInvoiceEditorPresenter(
      IPurchaseInvoiceEditorView view,
      IDelegateCommandFactory delegateCommandFactory,
      IMessageBoxService messageBoxService,
      IServiceClientFactory serviceClientFactory,
      IValidationDialogService validationDialogService,
      IEventAggregator eventAggregator,
      IDomainEntitiesProvider domainEntitiesProvider,
      IUserInfoService userInfoService,
      IAuthorisationService authorisationService,
      ILookupDialogService lookupDialogService,
      ISequoiaEntityLookupService lookupService,
      ITimerFactory timerFactory)
    {
      m_MessageBoxService = messageBoxService;
      m_ValidationDialogService = validationDialogService;
      m_EventAggregator = eventAggregator;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_AuthorisationService = authorisationService;
      m_LookupDialogService = lookupDialogService;
      m_LookupService = lookupService;
      m_TimerFactory = timerFactory;

      // Both service clients come from the factory once and are kept for the presenter's lifetime,
      // so every call made by the background workers uses these same instances.
      m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
      m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
      // The user id is read once here and compared later with the cache lock owner, so a lock held
      // by this same user still counts as claimed.
      m_CurrentUserId = userInfoService.UserId;

      View = view;
      CreateCommands(delegateCommandFactory);
      // The commands are created before the view gets its presenter, so the view can bind to them
      // as soon as it is given one.
      View.Presenter = this;
    }

    /// <summary>
    /// Opens the specified <paramref name="purchaseInvoiceIdentifier"/> in the view.
    /// </summary>
    /// <param name="purchaseInvoiceIdentifier">The purchase invoice identifier.</param>
    public void Open(IEntityIdentifier purchaseInvoiceIdentifier)
    {
      // The identifier must be stored before the fetch starts, because the worker reads the field
      // on its own thread.
      m_PurchaseInvoiceIdentifier = purchaseInvoiceIdentifier;
      GetDataAsync();
    }

    /// <summary>
    /// Creates the commands.
    /// </summary>
    /// <param name="delegateCommandFactory">The delegate command factory.</param>
    private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
    {
      // Only the save and delete commands are created with action strings; the retry, show
      // supplier and VAT lookup commands have none.
      RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
      ShowSupplierCommand = delegateCommandFactory.CreateDelegateCommand<object>(ShowSupplierCommandHandler);
      SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://jobCosting/maintainSupplierPurchaseInvoice");
      DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, "action://jobCosting/deletePurchaseInvoice");
      LookupActualVatCommand = delegateCommandFactory.CreateDelegateCommand<GridRowData>(LookupActualVatCommandHandler);
    }

    /// <summary>
    /// Handle the event raised when a lookup should be retrieved for the user typed text in the grid control.
    /// </summary>
    /// <param name="rowData">The data for the lookup form the row where the text was entered.</param>
    private void LookupActualVatCommandHandler(GridRowData rowData)
    {
      // A null row is ignored. Otherwise the typed text goes to the lookup manager of that grid
      // row, so each row resolves its own actual VAT code.
      rowData?.GridRow.ActualVatLookupManager.LookupJobCostingVatCodeCommandHandler(rowData.ChangedText);
    }

    /// <summary>
    /// Refuses to delete when any included reconciliation row has the fixed ActualCostStatus Id,
    /// asks the user to confirm, then deletes on the server and closes the view.
    /// </summary>
    private void DeleteCommandHandler(object args)
    {
      try
      {
        // Only rows with Include set are checked, so a row that has this status but is excluded
        // does not block the delete. The same Id also blocks unticking reconciliation complete in
        // HandleReconciliationUnTickedWithAuthorisedPrivilege.
        if (ViewObject.ReconciliationViewObjects.Where(reconciliationViewObject => reconciliationViewObject.Include).Select(includedViewObject => (IPurchaseInvoiceAccrual)includedViewObject.WrappedEntity).ToList()
                                                                                                                         .Any(x => x.ActualCostStatus != null && x.ActualCostStatus.Id.Equals(new Guid("6071A18D-50A7-4AE9-9DDF-D2B7B65557FA"))))
        {
          m_MessageBoxService.Alert(Resources.DeletePurchaseInvoiceCaption, Resources.UnableToDeletePurchaseInvoiceMessage, Resources.UnableToDeletePurchaseInvoiceExplanation);
          return;
        }

        PromptDeleteResult result = m_MessageBoxService.PromptDelete("purchase invoice");

        if (result == PromptDeleteResult.No)
        {
          return;
        }

        // m_Deleting is set only after the server call returns. If the call throws, the flag stays
        // false, the view stays open and HostClosing still guards unsaved changes.
        m_JobCostingServiceClient.DeletePurchaseInvoice(m_PurchaseInvoiceIdentifier);
        m_Deleting = true;
        // The close is published after the flag is set, so any HostClosing that the close triggers
        // sees m_Deleting and returns at once.
        m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
      }
      catch (FaultException<CostAlreadyTransferredFault> fex)
      {
        // The server's validation messages are joined one per line into the alert text.
        m_MessageBoxService.Alert(Resources.DeletePurchaseInvoiceCaption, Resources.FailedToDeletePurchaseInvoiceMessage, string.Join(Environment.NewLine, fex.Detail.ValidationErrors));
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("An unexpected exception occured when attempting to delete Purchase Invoice.").Exception(ex));
        m_MessageBoxService.Alert("Delete Purchase Invoice", "Unable To Delete Purchase Invoice", "An error occured when deleting", DialogIcon.Error);
      }
    }

    /// <summary>
    /// Handles the command raised when save is executed.
    /// </summary>
    /// <param name="args">The arguments.</param>
    private void SaveCommandHandler(object args)
    {
      // The view closes only when DoSave reports success; after any failure it stays open with the
      // user's edits.
      if (DoSave())
      {
        m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
      }
    }

    /// <summary>
    /// Runs the view's own validation first, then the entity rules at commit level, and only then
    /// contacts the server. It returns true only after SavePurchaseInvoice returns without
    /// throwing.
    /// </summary>
    private bool DoSave()
    {
      if (!View.Validate())
      {
        return false;
      }

      if (!DoValidate())
      {
        return false;
      }

      try
      {
        // Offered only when reconciliation is not yet complete and the difference total is exactly
        // 0.00; answering No saves the invoice without marking it complete.
        if (!ViewObject.IsReconciliationComplete && ViewObject.DifferenceTotalAmount == 0.00m)
        {
          if (m_MessageBoxService.PromptQuestion(Resources.MarkInvoiceCompleteCaption, Resources.MarkInvoiceCompleteTitle, Resources.MarkInvoiceCompleteMessage) == PromptQuestionResult.Yes)
          {
            // Assigning this property goes through OnViewObjectPropertyChanged, like a user tick,
            // whenever the setter raises PropertyChanged, so the status change and authorisation
            // checks in HandleReconciliationCompleteChanged run before the save.
            ViewObject.IsReconciliationComplete = true;
          }
        }

        var purchaseInvoice = (IPurchaseInvoice)m_ViewObject.WrappedEntity;
        
        // The entity's accrual list is replaced by the included rows only, so a row that was
        // unticked is dropped from the invoice that is sent to the server.
        purchaseInvoice.PurchaseInvoiceAccruals = m_ViewObject.ReconciliationViewObjects.Where(reconciliationViewObject => reconciliationViewObject.Include).Select(includedViewObject => (IPurchaseInvoiceAccrual)includedViewObject.WrappedEntity).ToList();

        m_JobCostingServiceClient.SavePurchaseInvoice(purchaseInvoice);
        // Cleared after a successful save so that HostClosing does not ask to save again.
        m_ViewObject.IsDirty = false;

        return true;
      }
      catch (FaultException<UnableToAllocateCostFault> uex)
      {
        // Both fault types carry a list of messages, and each message is shown as an error entry
        // in the validation dialog.
        ShowValidationErrors(uex.Detail.ValidationErrors);
      }
      catch (FaultException<PurchaseInvoiceValidationFault> vex)
      {
        ShowValidationErrors(vex.Detail.ValidationErrors);
      }
      catch (Exception ex)
      {
        Logger.Error(x => x.Message("an error occurred when attempting to save the Purchase Invoice").Exception(ex));
        m_MessageBoxService.Alert(
          Resources.PurchaseInvoiceSaveCaption, 
          Resources.PurchaseInvoiceSaveMessage, 
          Resources.PurchaseInvoiceSaveExplanation, 
          DialogIcon.Error);
      }

      // Reached only after one of the catch blocks has already told the user what went wrong.
      return false;
    }

    private void ShowValidationErrors(IEnumerable<string> errorMessages)
    {
      // Turns plain server messages into error-level FailedValidationResult entries so they appear
      // in the same dialog as local rule failures.
      m_ValidationDialogService.CheckAndNotify(errorMessages.Select(errorMessage => new FailedValidationResult { ErrorMessage = errorMessage, ErrorType = FailedValidationType.Error }));
    }

    /// <summary>
    /// Do local validation on the entity and display any errors.
    /// </summary>
    private bool DoValidate()
    {
      // Runs the commit-time rules up to the Error level, and DoSave continues only when
      // CheckAndNotify returns true for the resulting list.
      var context = new ValidationContext
      {
        ValidationLevel = ValidationLevel.Error,
        ValidationMode = ValidationMode.UpToSpecifiedLevel,
        ValidationType = ValidationType.Commit
      };

      // The view is passed to the view object's Validate, and each failure is copied with its
      // message and rule name and marked as an error.
      List<FailedValidationResult> errors = ViewObject.Validate(context, View)
        .Select(x =>
          new FailedValidationResult
          {
            ErrorMessage = x.ErrorMessage,
            RuleName = x.RuleName,
            ErrorType = FailedValidationType.Error
          }).ToList();

      return m_ValidationDialogService.CheckAndNotify(errors);
    }

    private void ShowSupplierCommandHandler(object args)
    {
      // Does nothing before the invoice has loaded or when it has no supplier.
      if (m_PurchaseInvoice?.Supplier != null)
      {
        m_EventAggregator.GetEvent<OpenAccountByIdEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_PurchaseInvoice.Supplier.Id));
      }
    }

    private void RetryCommandHandler(object args)
    {
      // Retry repeats the whole load, including the role lookup and the cache claim that follows a
      // successful load.
      GetDataAsync();
    }
    /// <summary>
    /// Fetches the invoice and the role information on a background worker, then sets up the
    /// presenter in the completion callback. The view shows as busy from the start until either
    /// outcome.
    /// </summary>
    private void GetDataAsync()
    {
      View.IsBusy = true;
      var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
        (obj, e) =>
        {
          // Both service calls run in the same work step and are returned together in one
          // PurchaseInvoiceData through e.Result. If either call throws, the whole load goes down
          // the error branch.
          e.Result =
            new PurchaseInvoiceData
            {
              PurchaseInvoice = m_JobCostingServiceClient.GetPurchaseInvoice(m_PurchaseInvoiceIdentifier),
              JobCostingRoleInformation = m_UserServiceClient.GetJobCostingRoleInformation(m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(m_CurrentUserId))
            };
        },
        (obj, e) =>
        {
          if (e.Error == null)
          {
            m_PurchaseInvoice = ((PurchaseInvoiceData) e.Result).PurchaseInvoice;
            m_JobCostingRole = ((PurchaseInvoiceData)e.Result).JobCostingRoleInformation;
            // SetUpPresenter must run first because it creates m_ViewObject and sets
            // m_SupplierIdentifier, which the next lines and AllocateJobCostingCacheKey use.
            SetUpPresenter();
            // Clears any dirty state that the setup assignments may have set, so a freshly loaded
            // invoice does not ask to be saved on close.
            m_ViewObject.IsDirty = false;
            View.IsBusy = false;
            // The cache key is claimed only after a successful load; a failed load never claims
            // it, so HostClosed has nothing to expire.
            AllocateJobCostingCacheKey();
          }
          else
          {
            // These view fields feed the error display, and RetryCommand is the way back from it.
            View.ActivityName = "Fetching Purchase Invoice";
            View.ErrorMessage = "Failure retrieving Purchase Invoice";
            View.ErrorCode = "800010";
            View.IsBusy = false;
            View.IsError = true;
            Logger.Error(x => x.Message("Failed to retreive Purchase Invoice").Exception(e.Error));
          }
        });
      worker.RunWorkerAsync();
    }

    /// <summary>
    /// Asks the server for the supplier's job costing cache key on a background worker. The
    /// completion callback either claims the key and arms the renewal timer or reports who holds
    /// the lock and closes the view.
    /// </summary>
    private void AllocateJobCostingCacheKey()
    {
      var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
        (obj, e) => { e.Result = m_JobCostingServiceClient.AllocateJobCostingCacheKey(m_SupplierIdentifier); },
        (obj, e) =>
        {
          try
          {
            IJobCostingCacheAllocation jobCostingCacheAllocated = (IJobCostingCacheAllocation)e.Result;

            // A lock held by the current user counts as free, so renewals from this presenter keep
            // succeeding.
            if (!jobCostingCacheAllocated.IsLocked || jobCostingCacheAllocated.LockingUser == m_CurrentUserId)
            {
              m_JobCostingCacheClaimed = true;
              StartTimer();
            }
            else
            {
              // The lock holder is described to the user first, and the close is published only
              // after that alert.
              HandleJobCostingRecordLocked(jobCostingCacheAllocated.LockingUser);
              m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
          }
          catch (Exception ex)
          {
            // Any failure here, including a failed server call surfacing when e.Result is read, is
            // only logged; the view stays open and no renewal is scheduled.
            Logger.Error(x => x.Message(string.Format("Unexpected error occurred locking cache for Purchase Invoice ID [{0}]", m_PurchaseInvoiceIdentifier.Id)).Exception(ex));
          }
        });

      worker.RunWorkerAsync();
    }

    /// <summary>
    /// A null locking user, or a user the service cannot find, is shown as "Unknown User";
    /// otherwise the text reads "FullName [UserName]".
    /// </summary>
    private void HandleJobCostingRecordLocked(Guid? lockingUser)
    {
      IUserInformation userInformation = null;

      if (lockingUser != null)
      {
        userInformation = m_UserServiceClient.GetUserInformationById(lockingUser.GetValueOrDefault());
      }

      m_LockedByUsername = userInformation == null ? "Unknown User" : string.Format("{0} [{1}]", userInformation.FullName, userInformation.UserName);

      PromptRecordLockedByThirdParty();
    }


    private void PromptRecordLockedByThirdParty()
    {
      m_MessageBoxService.Alert(Resources.SupplierPurchaseInvoiceLockedCaption, Resources.SupplierPurchaseInvoiceLockedMessage, string.Format("A purchase invoice for {0} is currently being edited by {1}", m_ViewObject.Supplier, m_LockedByUsername));
    }

    /// <summary>
    /// Stops any running timer before starting it again, so only one schedule is ever active. The
    /// first tick comes one minute after the start.
    /// </summary>
    private void StartTimer()
    {
      m_Timer?.Stop();

      if (m_Timer == null)
      {
        m_Timer = m_TimerFactory.GetTimer();
      }
      m_Timer.Start(Elapsed, new object(), TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1));
    }

    /// <summary>
    /// The timer is stopped before the renewal, and the renewal restarts it on success. So renewals
    /// do not overlap, and the next one is timed from the end of the last one.
    /// </summary>
    private void Elapsed(object state)
    {
      m_Timer.Stop();

      AllocateJobCostingCacheKey();
    }

    /// <summary>
    /// Builds the view object from the loaded invoice, binds it, subscribes to its changes, applies
    /// the authorisation and read-only state, and computes the initial totals.
    /// </summary>
    private void SetUpPresenter()
    {
      m_SupplierIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_PurchaseInvoice.Supplier.Id);
      m_ViewObject = new PurchaseInvoiceViewObject(m_PurchaseInvoice, m_LookupDialogService, m_LookupService, m_DomainEntitiesProvider);

      View.SetBindingSource(m_ViewObject);

      // The subscription is made after binding, and it is the only one apart from the temporary
      // removal in UndoReconciliationCompleteClick.
      m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

      var invoice = (IPurchaseInvoice)m_ViewObject.WrappedEntity;

      // Users without the reconciliation action cannot use the reconciliation control while the
      // invoice has the same fixed status Id that
      // HandleReconciliationTickedWithUnAuthorisedPrivilege assigns.
      if(!m_AuthorisationService.IsAuthorised("action://jobCosting/allowReconciliation", null))
      {
        if (invoice?.PurchaseInvoiceStatus != null)
        {
          if (invoice.PurchaseInvoiceStatus.Id.Equals(new Guid("43D1E923-4207-4F97-AD5B-E58FDB405AF5")))
          {
            View.ToggleReconciliationAbility(false);
          }
        }
      }

      // An invoice flagged IsReconciled opens read only, and any other invoice opens editable.
      if (invoice != null && invoice.IsReconciled)
      {
        View.ToggleEditability(ReadOnlyState.ReadOnly);
      }
      else
      {
        View.ToggleEditability(ReadOnlyState.Editable);
      }

      // The totals are computed from the loaded rows at once, so the summary figures are right
      // before the user edits anything.
      RecalculateReconciledTotals();
    }

    /// <summary>
    /// Dispatches on the changed property name. The sender is cast to a reconciliation row with
    /// "as", so for a change raised by the invoice-level object the row handlers receive null. The
    /// view is revalidated after every change, whatever the property.
    /// </summary>
    private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName.Equals(Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.Include)))
      {
        // Ticking or unticking Include fills or clears the row's actual values. If those
        // assignments come back through this handler, the amount change goes on to the GBP and VAT
        // recalculations.
        DefaultActualDataElements(sender as PurchaseInvoiceReconciliationViewObject);
      }

      if(e.PropertyName.Equals(Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.ActualAmount)))
      {
        // The chain runs from ActualAmount to ActualGbpAmount to ActualVatAmount, with the totals
        // recomputed along the way.
        RecalculateActualAmountInGbp(sender as PurchaseInvoiceReconciliationViewObject);
      }

      if (e.PropertyName.Equals(Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.ActualGbpAmount)))
      {
        RecalculateVatAmount(sender as PurchaseInvoiceReconciliationViewObject);
      }

      // A new VAT code recomputes the VAT from the existing GBP amount.
      if (e.PropertyName.Equals(Utilities.GetMemberName<PurchaseInvoiceReconciliationViewObject>(x => x.ActualVatCode)))
      {
        RecalculateVatAmount(sender as PurchaseInvoiceReconciliationViewObject);
      }

      if (e.PropertyName.Equals(Utilities.GetMemberName<PurchaseInvoiceViewObject>(x => x.IsReconciliationComplete)))
      {
        HandleReconciliationCompleteChanged();
      }

      View.Validate();
    }

    /// <summary>
    /// Recalculates the actual VAT amount for a purchase invoice reconciliation view object based upon the actual GBP amount.
    /// </summary>
    /// <param name="reconciliationViewObject">The reconciliation view object.</param>
    private void RecalculateVatAmount(PurchaseInvoiceReconciliationViewObject reconciliationViewObject)
    {
      // Nothing changes until the row has both a VAT code and a GBP amount, so a previously
      // computed VAT amount is kept.
      if (reconciliationViewObject.ActualVat == null || reconciliationViewObject.ActualGbpAmount == null)
      {
        return;
      }

      // This is a service call made on each qualifying change.
      var vatCode = m_JobCostingServiceClient.GetVatCode(m_DomainEntitiesProvider.MakeEntityIdentifier<IVatCode>(reconciliationViewObject.ActualVat.Id));

      // Picks the first rate whose date range contains the invoice date. The comparison uses dates
      // only, and a missing ValidTo means the rate is still open.
      var vatCodeRate = vatCode?.VatCodeRates.FirstOrDefault(x => x.ValidFrom.Date <= ViewObject.InvoiceDate.Date && (!x.ValidTo.HasValue || x.ValidTo.Value.Date >= ViewObject.InvoiceDate.Date));

      if (vatCodeRate == null)
      {
        // There is no vat for the selected date.
        return;
      }

      // The rate is a percentage, rounded to two places with halves rounded away from zero. For
      // example, 0.50 at 5 gives 0.025, which becomes 0.03 rather than 0.02.
      var appTotalGbpVatAmount = Math.Round(reconciliationViewObject.ActualGbpAmount.Value * (vatCodeRate.Rate / 100.000m), 2, MidpointRounding.AwayFromZero);

      reconciliationViewObject.ActualVatAmount = appTotalGbpVatAmount;

      RecalculateReconciledTotals();
    }

    /// <summary>
    /// Recalculates the actual amount in GBP for a puchase invoice based upon the acutal amount and exchange rate.
    /// </summary>
    /// <param name="reconciliationViewObject">The reconciliation view object.</param>
    private void RecalculateActualAmountInGbp(PurchaseInvoiceReconciliationViewObject reconciliationViewObject)
    {
      // A zero amount always gives a zero GBP amount, even when there is no usable exchange rate.
      if (reconciliationViewObject.ActualAmount != null && reconciliationViewObject.ActualAmount == 0.00m)
      {
        reconciliationViewObject.ActualGbpAmount = 0.00m;
        RecalculateReconciledTotals();
        return;
      }

      // When the exchange rate is missing or not positive, the GBP amount is left as it was, but
      // the totals are still recomputed.
      if (reconciliationViewObject.ActualAmount != null && (ViewObject.ExchangeRate != null && ViewObject.ExchangeRate > 0.00m))
      {
        // Foreign amount divided by the rate, not rounded. For example, 150.00 at a rate of 1.50
        // gives 100.00.
        reconciliationViewObject.ActualGbpAmount = reconciliationViewObject.ActualAmount/ViewObject.ExchangeRate;
      }

      RecalculateReconciledTotals();
    }

    /// <summary>
    /// Defaults the actual data elements.
    /// </summary>
    /// <param name="reconciliationViewObject">The reconciliation view object.</param>
    private void DefaultActualDataElements(PurchaseInvoiceReconciliationViewObject reconciliationViewObject)
    {
      if (reconciliationViewObject == null)
      {
        return;
      }

      // Unticking clears every actual field, so an excluded row adds nothing to the totals.
      if (!reconciliationViewObject.Include)
      {
        ResetActualDataElements(reconciliationViewObject);
        return;
      }

      // The currency and VAT code are looked up by the accrual's codes placed inside a query
      // string. If a lookup finds nothing, the actual field holds whatever the lookup service
      // returns.
      reconciliationViewObject.ActualCurrency = m_LookupService.GetSingleLookup<ICurrencyLookup>($"Code = '{reconciliationViewObject.AccrualCurrency}'");
      reconciliationViewObject.ActualVat = m_LookupService.GetSingleLookup<IJobCostingVatCodeLookup>($"Code = '{reconciliationViewObject.AccrualVatCode}'");
      // The actual amount starts equal to the accrued amount, so a newly included row begins with
      // no variance.
      reconciliationViewObject.ActualAmount = reconciliationViewObject.AccrualAmount;
    }


    /// <summary>
    /// Recalculates the reconciled totals.
    /// </summary>
    private void RecalculateReconciledTotals()
    {
      // Only included rows count, and Sum over nullable decimals skips rows without a value.
      ViewObject.ReconciledAmount = ViewObject.ReconciliationViewObjects.Where(y => y.Include).Sum(x => x.ActualAmount) ?? 0.00m;
      ViewObject.ReconciledVatAmount = ViewObject.ReconciliationViewObjects.Where(y => y.Include).Sum(x => x.ActualVatAmount) ?? 0.00m;
      // "??" binds more loosely than "-", so the fallback applies to the whole difference. For
      // example, a reconciled 95.00 against an invoiced 100.00 gives -5.00.
      ViewObject.DifferenceAmount = ViewObject.ReconciledAmount - ViewObject.InvoicedAmount ?? 0.00m;
      ViewObject.DifferenceVatAmount = ViewObject.ReconciledVatAmount - ViewObject.InvoicedVatAmount ?? 0.00m;
    }

    /// <summary>
    /// Resets the actual data elements on the reconciliation view object.
    /// </summary>
    /// <param name="reconciliationViewObject">The reconciliation view object.</param>
    private void ResetActualDataElements(PurchaseInvoiceReconciliationViewObject reconciliationViewObject)
    {
      // All five actual fields are cleared together, so a row that is included again is filled
      // afresh by DefaultActualDataElements.
      reconciliationViewObject.ActualVatAmount = null;
      reconciliationViewObject.ActualAmount = null;
      reconciliationViewObject.ActualCurrency = null;
      reconciliationViewObject.ActualGbpAmount = null;
      reconciliationViewObject.ActualVat = null;
    }

    /// <summary>
    /// Hosts the closing.
    /// </summary>
    /// <param name="cancel">if set to <c>true</c> [cancel].</param>
    public void HostClosing(ref bool cancel)
    {
      // After a delete there is nothing to save, so the close goes ahead without a prompt.
      if (m_Deleting)
      {
        return;
      }

      // No prompt is shown before the first load completes, because ViewObject is still null then.
      if (View != null && ViewObject != null && ViewObject.IsDirty)
      {
        PromptSaveResult result = m_MessageBoxService.PromptSave();

        if (result == PromptSaveResult.Cancel)
        {
          cancel = true;
          return;
        }

        if (result == PromptSaveResult.No)
        {
          cancel = false;
          return;
        }

        // Yes saves, and the close is cancelled if the save fails, so unsaved edits are not lost.
        cancel = !DoSave();
      }
      else
      {
        cancel = false;
      }
    }

    /// <summary>
    /// Occurs when the host closed.
    /// </summary>
    public void HostClosed()
    {
      // The cache is expired only if this presenter claimed it, so a presenter that found another
      // user's lock does not release that lock.
      if (m_JobCostingCacheClaimed)
      {
        m_Timer.Stop();
        m_Timer = null;
        m_JobCostingServiceClient.ExpireJobCostingCache(m_SupplierIdentifier);
      }
      // Null-conditional because the view can close before a load has completed.
      m_ViewObject?.TearDown();
    }

    /// <summary>
    /// Validates the actual amount in the view object compared to the amount in the purchase invoice accrual.
    /// </summary>
    /// <param name="actualAmountEntered">The actual amount to validate.</param>
    /// <param name="reconciliationViewObject">The reconciliation view object.</param>
    /// <returns>
    /// A value indicating true if validation passed.
    /// </returns>
    public bool ValidateActualAmount(string actualAmountEntered, PurchaseInvoiceReconciliationViewObject reconciliationViewObject)
    {
      /*
       - If neither the max amount variance nor the max % variance has been set, any amount is allowed.
       - If the max % variance has been set, and if the max amount has not been set, then the amount entered
         will have to be within the calculated max %. Calculated like so percentageAmount = X * (N / 1000)
         this allows the user to put a value of 25 and it will give a 2.5% margin.
       - If both have been set, the larger of the two is allowed.
       */

      if (string.IsNullOrEmpty(actualAmountEntered))
      {
        m_MessageBoxService.Alert(Resources.PurchaseInvoiceSpecifyActualCostCaption, Resources.PurchaseInvoiceSpecifyActualCostMessage, Resources.PurchaseInvoiceSpecifyActualCostExplanation);
        return false;
      }

      // When no limits are set, any non-empty entry passes without being parsed.
      if (m_JobCostingRole.MaximumVarianceAllowed == null && m_JobCostingRole.MaximumVarianceAllowedPercentage == null)
      {
        return true;
      }

      // Text that does not parse counts as 0.00 and is then checked against the limits like any
      // other amount.
      decimal actualAccrualCost = decimal.TryParse(actualAmountEntered, out actualAccrualCost) ? actualAccrualCost : 0.0m;
      decimal accrualAmount = reconciliationViewObject.AccrualAmount;

      // Both sides are converted with the same rate and rounded to two places before comparing.
      // For example, an actual of 110 and an accrual of 100 at a rate of 1.25 become 88.00 and
      // 80.00, a variance of 8.00.
      if (ViewObject.ExchangeRate != null && ViewObject.ExchangeRate > 0.00m)
      {
        actualAccrualCost = Math.Round(actualAccrualCost / ViewObject.ExchangeRate.Value, 2, MidpointRounding.AwayFromZero);
        accrualAmount = Math.Round(reconciliationViewObject.AccrualAmount / ViewObject.ExchangeRate.Value, 2, MidpointRounding.AwayFromZero);
      }

      decimal maxAmt = m_JobCostingRole.MaximumVarianceAllowed ?? 0.00m;

      decimal maxPercent = 0.00m;
      if (m_JobCostingRole.MaximumVarianceAllowedPercentage != null)
      {
        maxPercent = accrualAmount * (m_JobCostingRole.MaximumVarianceAllowedPercentage.Value / 1000.00m);
      }

      // Worked case: an accrual of 200.00 with a percentage setting of 25 allows 200.00 × 0.025 =
      // 5.00. With a fixed limit of 3.00 the larger value, 5.00, applies, so an actual of 204.00
      // (variance 4.00) passes.
      decimal maxAllowed = maxAmt > maxPercent ? maxAmt : maxPercent;

      decimal calculatedTolerance = Math.Abs(accrualAmount - actualAccrualCost);

      if (calculatedTolerance <= maxAllowed)
      {
        return true;
      }

      IMessageBoxService messageBoxService = m_MessageBoxService;
      // The dialog shows the variance and the allowed maximum to two decimals, and the entry is
      // rejected whatever button is pressed.
      CustomDialogConfig customConfig = new CustomDialogConfig
      {
        MainIcon = DialogIcon.Error,
        WindowTitle = Resources.PurchaseInvoiceMaximumVarianceExceededCaption,
        MainInstruction = string.Format(Resources.PurchaseInvoiceMaximumVarianceExceededMessage, calculatedTolerance.ToString("F2"), maxAllowed.ToString("F2")),
        MessageText = Resources.PurchaseInvoiceMaximumVarianceExceededExplanation,
        Buttons = new[] { new CustomDialogButton(0, "OK")}
      };

      messageBoxService.PromptCustom(customConfig);

      return false;
    }

    /// <summary>
    /// Disables the reconciliation control while the tick is handled, then takes one of four
    /// branches, chosen by the tick state and the allowReconciliation action.
    /// </summary>
    private void HandleReconciliationCompleteChanged()
    {
      View.ToggleReconciliationAbility(false);
      var hasAuthorisationToChangeToReconciled = m_AuthorisationService.IsAuthorised("action://jobCosting/allowReconciliation", null);

      // Authorised tick: the invoice gets the status looked up as reconciledStatus, the displayed
      // description is updated, and the control is enabled again.
      if (m_ViewObject.IsReconciliationComplete & hasAuthorisationToChangeToReconciled)
      {
        var purchaseInvoice = (IPurchaseInvoice)m_ViewObject.WrappedEntity;
        var reconciledStatus = m_LookupService.GetSingleLookup<IPurchaseInvoiceStatusLookup>($"Id = '{new Guid("660716F5-1BE6-4286-BBA7-5D97D7EFCD5F")}'");
        purchaseInvoice.PurchaseInvoiceStatus = reconciledStatus;
        m_ViewObject.PurchaseInvoiceStatus = reconciledStatus.Description;
        View.ToggleReconciliationAbility(true);
      }
      else if (m_ViewObject.IsReconciliationComplete && !hasAuthorisationToChangeToReconciled)
      {
        HandleReconciliationTickedWithUnAuthorisedPrivilege();
      }
      else if (!m_ViewObject.IsReconciliationComplete & hasAuthorisationToChangeToReconciled)
      {
        HandleReconciliationUnTickedWithAuthorisedPrivilege();
      }
      else if (!m_ViewObject.IsReconciliationComplete && !hasAuthorisationToChangeToReconciled)
      {
        // An unauthorised untick is refused and reverted, and the control is not enabled again in
        // this branch.
        m_MessageBoxService.Alert(Resources.JobCostingPermissionDeniedCaption, Resources.JobCostingPermissionDeniedMainInstruction, Resources.JobCostingPermissionDeniedMessage);
        UndoReconciliationCompleteClick();
      }
    }

    /// <summary>
    /// Reverts the tick first, so the box never shows complete for a user without the right, then
    /// offers to move the invoice to a waiting status instead.
    /// </summary>
    private void HandleReconciliationTickedWithUnAuthorisedPrivilege()
    {
      var purchaseInvoice = (IPurchaseInvoice)m_ViewObject.WrappedEntity;

      var dialogConfig = new CustomDialogConfig
      {
        MainIcon = DialogIcon.Warning,
        WindowTitle = "Purchase Invoice",
        MainInstruction = "You are not authorised to reconcile purchase invoices",
        MessageText = "Would you like to set the purchase invoice state as Awaiting Reconciliation Authorisation?",
        Buttons = new[] { new CustomDialogButton(0, "Update Status"), new CustomDialogButton(1, "Cancel Update Status Request") },
      };

      UndoReconciliationCompleteClick();

      // Button 1 cancels the request, leaves the status unchanged and enables the control again.
      if (m_MessageBoxService.PromptCustom(dialogConfig) == 1)
      {
        View.ToggleReconciliationAbility(true);
        return;
      }

      // The status with this Id is also the one that SetUpPresenter uses to lock the control for
      // unauthorised users on later opens.
      var awaitingReconciliationAuthorisaion = m_LookupService.GetSingleLookup<IPurchaseInvoiceStatusLookup>($"Id = '{new Guid("43D1E923-4207-4F97-AD5B-E58FDB405AF5")}'");
      purchaseInvoice.PurchaseInvoiceStatus = awaitingReconciliationAuthorisaion;
      m_ViewObject.PurchaseInvoiceStatus = awaitingReconciliationAuthorisaion.Description;
      // The status change is marked dirty so that closing the view asks to save it.
      m_ViewObject.IsDirty = true;
    }

    /// <summary>
    /// Un-completing is refused if any included row has the fixed actual cost status. Otherwise the
    /// invoice gets the returnedToSupplierStatus, becomes editable, and gains rows for any further
    /// accruals available from the supplier.
    /// </summary>
    private void HandleReconciliationUnTickedWithAuthorisedPrivilege()
    {
      var purchaseInvoice = (IPurchaseInvoice)m_ViewObject.WrappedEntity;

      if (ViewObject.ReconciliationViewObjects.Where(reconciliationViewObject => reconciliationViewObject.Include).Select(includedViewObject => (IPurchaseInvoiceAccrual)includedViewObject.WrappedEntity).ToList()
        .Any(x => x.ActualCostStatus != null && x.ActualCostStatus.Id.Equals(new Guid("6071A18D-50A7-4AE9-9DDF-D2B7B65557FA"))))
      {
        // The box is ticked again without re-entering HandleReconciliationCompleteChanged, and the
        // alert then explains why.
        UndoReconciliationCompleteClick();
        m_MessageBoxService.Alert("Purchase Invoice", "Unable to uncomplete reconciliation for this Purchase Invoice", "You cannot uncomplete reconciliation if actual record data has been transferred to Accounting system");
        View.ToggleReconciliationAbility(true);
        return;
      }

      var returnedToSupplierStatus = m_LookupService.GetSingleLookup<IPurchaseInvoiceStatusLookup>($"Id = '{new Guid("4CFFA82C-90D3-4134-BCEA-394C718594FA")}'");
      purchaseInvoice.PurchaseInvoiceStatus = returnedToSupplierStatus;
      m_ViewObject.PurchaseInvoiceStatus = returnedToSupplierStatus.Description;
      View.ToggleEditability(ReadOnlyState.Editable);
      // Only accruals in the invoice's own currency are offered, which keeps the exchange rate
      // calculations consistent.
      var currencyToMatch = m_DomainEntitiesProvider.MakeEntityIdentifier<ICurrencyLookup>(m_PurchaseInvoice.Currency.Id);
      var availableAccruals = m_JobCostingServiceClient.GetAvailableAccruals(m_SupplierIdentifier, currencyToMatch);

      foreach (var availableAccrual in availableAccruals)
      {
        // Accruals already present as rows are matched by AccrualId and skipped, so repeated
        // unticks do not add duplicates.
        if (!ViewObject.ReconciliationViewObjects.Any(x => ((IPurchaseInvoiceAccrual)x.WrappedEntity).AccrualId == availableAccrual.AccrualId))
        {
          ViewObject.AddReconciliationRecord(availableAccrual, m_LookupDialogService, m_LookupService);
        }
      }
      View.ToggleReconciliationAbility(true);
    }

    /// <summary>
    /// Flips the tick back with the handler unsubscribed, so the reverting assignment does not run
    /// HandleReconciliationCompleteChanged again and loop.
    /// </summary>
    private void UndoReconciliationCompleteClick()
    {
      m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
      m_ViewObject.IsReconciliationComplete = !m_ViewObject.IsReconciliationComplete;
      m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
    }

    /// <summary>
    /// Holds the data retrieved for the presenter.
    /// </summary>
    private class PurchaseInvoiceData
    {
      public IPurchaseInvoice PurchaseInvoice { get; set; }

      public IJobCostingRoleInformation JobCostingRoleInformation { get; set; }
    }
  }
}
