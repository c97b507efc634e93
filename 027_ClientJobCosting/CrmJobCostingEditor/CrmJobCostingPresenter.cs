/*
 * Loads, edits and saves the CRM job-costing defaults for one account, shown as a page of that
 * account. The first account passed in starts a background load of its stored default, or a new
 * one if none comes back. The result is wrapped with terms of payment and VAT code lookups in a
 * view object, which is bound to the view. Typing an invoicee name searches accounts and opens a
 * lookup dialog when no single account matches. Save, CanSave and HostClosed do nothing until an
 * account has been set. Load failures are logged and shown with a Retry option that reruns the
 * whole load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;

namespace CYRETIX.Sequoia.Client.JobCosting.CrmJobCostingEditor
{
   public class CrmJobCostingPresenter : ICrmJobCostingPresenter, IAccountPagePresenter, IBaseAsynchronousDataViewPresenter
   {
      private readonly ICrmJobCostingView m_View;
      private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
      private readonly ILookupDialogService m_LookupDialogService;
      private readonly ISequoiaEntityLookupService m_LookupService;
      private readonly IValidationDialogService m_ValidationDialogService;
      private readonly IAuthorisationService m_AuthorisationService;
      private Account m_Account;
      private readonly IJobCostingServiceClient m_JobCostingService;
      private readonly IDelegateCommandFactory m_CommandFactory;
      /// <summary>
      /// One logger shared by all instances, named after the declaring type found through
      /// reflection.
      /// </summary>
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

      public IPersistenceController PersistenceController { get; set; }

      #region IAccountTab Implementation

      /// <summary>
      /// Gets the current tab position
      /// </summary>
      public int Position
      {
         get { return 1100; }
      }

      /// <summary>
      /// Gets the current tab category
      /// </summary>
      public int GroupOrder
      {
         get { return 0; }
      }

      /// <summary>
      /// Gets the current tab group name
      /// </summary>
      public string GroupName
      {
         get { return Resources.AccountGroupName; }
      }

      #endregion

      #region INavigationTreeElement Implementation

      /// <summary>
      /// Gets the associated tree node name
      /// </summary>
      public string Name
      {
         get { return Resources.CrmJobCostingDefaultEditorNodeName; }
      }

      /// <summary>
      /// Gets the associated tree node view
      /// </summary>
      public System.Windows.Forms.Control View
      {
         // The view passed to the constructor must also be a WinForms Control, or this cast throws
         // InvalidCastException.
         get { return (System.Windows.Forms.Control)m_View; }
      }
      #endregion

      public bool IsDirty
      {
         // Reports false until an account has been set, so a page that never received an account
         // never counts as having unsaved changes.
         get { return m_Account != null && ViewObject.IsDirty; }
      }

      public CrmJobCostingViewObject ViewObject { get; set; }

      public ICommand LookupInvoicee { get; set; }
      public ICommand RetryCommand { get; private set; }

      /// <summary>
      /// Commands are created before SetPresenter so LookupInvoicee already exists when the view
      /// attaches. SetupView then makes the view read-only if the user lacks the right.
      /// </summary>
      public CrmJobCostingPresenter(ICrmJobCostingView view, IDelegateCommandFactory commandFactory, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService, IValidationDialogService validationDialogService, IAuthorisationService authorisationService)
      {
         m_CommandFactory = commandFactory;
         m_View = view;
         m_DomainEntitiesProvider = domainEntitiesProvider;
         m_LookupDialogService = lookupDialogService;
         m_LookupService = lookupService;
         m_ValidationDialogService = validationDialogService;
         m_AuthorisationService = authorisationService;
         m_JobCostingService = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
         CreateCommands();
         m_View.SetPresenter(this);
         SetupView();
      }

      public void SetAccount(Account accountRecordToDisplay)
      {
         // Only the first account is kept; any later call is ignored, so this presenter instance
         // stays tied to one account.
         if (m_Account != null) return;
         m_Account = accountRecordToDisplay;
         SetupAccountAsync();
      }

      private void SetupAccountAsync()
      {
         // The identifier is built here on the calling thread and captured by both callbacks
         // below. The background work uses it and the completion step sets it as the parent.
         var accountIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(m_Account.AccountID);
         // The background step returns the stored default or, when the service returns null, a
         // newly created entity. A new account therefore gets a blank default instead of a null
         // result.
         var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
            (obj, e) => { e.Result = m_JobCostingService.GetCrmJobCostingDefault(accountIdentifier) ?? m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmJobCostingDefault>(); },
            (obj, e) =>
               {
                  try
                  {
                     // An exception thrown in the background step arrives here through e.Error
                     // rather than being thrown. It goes to the same error path as failures below.
                     if (e.Error != null)
                     {
                        HandleErrors(e.Error);
                        return;
                     }
                     var crmDefault = (ICrmJobCostingDefault)e.Result;
                     // The parent is set on every load, so a newly created default is linked to
                     // this account before it is first saved.
                     crmDefault.Parent = accountIdentifier;
                     // The VAT code and terms-of-payment calls run in this completion callback,
                     // not in the background step. Their exceptions are caught by the surrounding
                     // try.
                     var vatCodeLookups = GetVatCodeLookups(m_JobCostingService.GetVatCodes());
                     ViewObject = new CrmJobCostingViewObject(crmDefault, m_JobCostingService.GetAllTermsOfPayment(), vatCodeLookups);
                     ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                     m_View.SetBinding(ViewObject);
                     // Dirty is cleared after binding, so the freshly loaded data starts as
                     // unchanged.
                     ViewObject.IsDirty = false;
                     // Busy is cleared only on success. On any error the view stays busy while the
                     // error message with Retry is shown.
                     m_View.IsBusy = false;
                  }
                  catch (Exception ex)
                  {
                     HandleErrors(ex);
                  }
               });
         m_View.IsBusy = true;
         worker.RunWorkerAsync();
      }

      private void HandleErrors(Exception exception)
      {
         Logger.Error(message =>
                      message.Message("An unexpected exception occured when setting up CRM default data for account [{0}]", m_Account.ShortCode)
                         .Exception(exception));
         // A new retry command is created on every failure. It points back to RetryCommandHandler,
         // which reruns SetupAccountAsync.
         RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
         m_View.ShowError("800018", "Fetching CRM Defaults",
                          "An unexpected error occured when fetching CRM Defaults data. If this problem persists, please contact the CYRETIX Helpdesk.",
                          "Retry");
      }

      private void RetryCommandHandler(object obj)
      {
         SetupAccountAsync();
      }

      /// <summary>
      /// Runs one lookup query per VAT code, filtered by its Id. For example, three VAT codes
      /// produce three queries and a list of three results in the same order.
      /// </summary>
      private IList<IJobCostingVatCodeLookup> GetVatCodeLookups(IList<IVatCode> vatCodes)
      {
         return vatCodes.Select(x => m_LookupService.GetSingleLookup<IJobCostingVatCodeLookup>(string.Format("Id = '{0}'", x.Id))).ToList();
      }

      private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         if (e.PropertyName == "Invoicee")
         {
            // Nothing happens when the typed text already equals the selected lookup's name. This
            // is what stops the event from looping after the code below sets the name itself.
            if (ViewObject.InvoiceeDisplayName != (ViewObject.InvoiceeLookup == null ? null : ViewObject.InvoiceeLookup.Name))
            {
               if (string.IsNullOrEmpty(ViewObject.InvoiceeDisplayName))
               {
                  ViewObject.InvoiceeLookup = null;
                  ViewObject.InvoiceeDisplayName = string.Empty;
               }
               else
               {
                  // Single quotes are doubled so the text stays inside the quoted filter literal.
                  // For example, O'Neil becomes O''Neil.
                  var searchText = ViewObject.InvoiceeDisplayName.Replace("'", "''");
                  // Matches active accounts whose short code or name contains the text, and leaves
                  // out the current account so it can't be its own invoicee.
                  var filter = string.Format("([ShortCode] Like '%{0}%' or [Name] Like '%{1}%') AND ", searchText, searchText) + string.Format("[IsActive] = true AND Id <> '{0}'", m_Account.AccountID);
                  var lookup = m_LookupService.GetSingleLookup<IAccountLookup>(filter);

                  if (lookup != null)
                  {
                     // The display name is set to the lookup's name, so when the Invoicee change
                     // is raised again the comparison above finds them equal and stops.
                     ViewObject.InvoiceeLookup = lookup;
                     ViewObject.InvoiceeDisplayName = lookup.Name;
                  }
                  else
                  {
                     // With no single match from the search, the typed text is passed on as the
                     // starting text of the lookup dialog.
                     DoLookupInvoicee(ViewObject.InvoiceeDisplayName);
                  }
               }
            }
         }
      }

      private void CreateCommands()
      {
         LookupInvoicee = m_CommandFactory.CreateDelegateCommand<string>(LookupInvoiceeHandler);
      }

      private void SetupView()
      {
         // The page becomes read-only unless the user is authorised for maintaining CRM
         // job-costing data.
         if (!m_AuthorisationService.IsAuthorised("action://jobCosting/maintainCrmData", null))
            m_View.SetReadOnlyView();
      }

      private void LookupInvoiceeHandler(string obj)
      {
         DoLookupInvoicee(obj);
      }

      private void DoLookupInvoicee(string filter)
      {
         var accountID = m_Account.AccountID.ToString();
         // The account id is filled in here, but the {0} placeholder for the search text stays
         // unformatted in the query handed to the dialog. The typed text goes separately as
         // LookupText.
         var baseQueryString = "([ShortCode] Like '%{0}%' or [Name] Like '%{0}%') AND [IsActive] = true AND Id <> " + string.Format("'{0}'", accountID);

         var parameters = new Dictionary<string, object>
                          {
                             {"LookupText", filter},
                             {"Title", "Invoicee Account"},
                             {"Description", "Lookup Invoicee Account by Shortcode or Name"},
                             {"ClientLookupService", m_LookupService},
                             {"SequoiaQuery", new SequoiaQuery(baseQueryString)},
                             {"SequoiaEntityType", typeof (IAccountLookup)},
                             {"FilterColumns", new[] {"Name", "ShortCode"}},
                             {"GridBuilderName", "grid://PocoAccountLookupGrid"},
                             {"Width", 400},
                             {"Height", 600},
                          };

         var uri = "lookupDialog://sequoiaEntityLookupDefault";
         var result = m_LookupDialogService.Lookup(uri, parameters) as ISequoiaEntity;

         // A cancelled dialog, or a result that isn't an ISequoiaEntity, clears the invoicee.
         if (result == null)
         {
            ViewObject.InvoiceeLookup = null;
            ViewObject.InvoiceeDisplayName = string.Empty;
            return;
         }

         // The handler is detached while both values are set, so these assignments don't start
         // another invoicee search. It is reattached afterwards.
         ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
         ViewObject.InvoiceeLookup = (IAccountLookup)result;
         // Formatting through string.Format turns a null name into an empty string.
         ViewObject.InvoiceeDisplayName = string.Format("{0}", ViewObject.InvoiceeLookup.Name);
         ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
      }

      public bool Save()
      {
         // Returns true (nothing to save) when no account is set or nothing changed, and false
         // when view validation fails.
         if (m_Account == null) return true;
         if (!m_View.Validate()) return false;
         if (!ViewObject.IsDirty) return true;

         try
         {
            var entity = m_JobCostingService.SaveCrmJobCostingDefault(ViewObject.WrappedEntity);
            // The Id returned by the service is copied back onto the wrapped entity.
            ViewObject.WrappedEntity.Id = entity.Id;
         }
         catch (System.ServiceModel.FaultException<CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts.JobCostingCrmJobCostingDefaultValidationFault> ex)
         {
            //Just send it to the dialog, who'll check if it has errors (otherwise do nothing) and then just do their thing to show message
            m_ValidationDialogService.CheckAndNotify(ex.Detail.ValidationErrors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }));
            // Only this validation fault is handled here. Its messages go to the validation dialog
            // and the save reports failure; any other exception propagates to the caller.
            return false;
         }

         // Dirty is cleared only after the service call succeeds.
         ViewObject.IsDirty = false;
         return true;
      }

      /// <summary>
      /// This is a lazy iterator, so the checks and validation run only when the caller enumerates
      /// the result.
      /// </summary>
      public IEnumerable<IFailedValidationResult> CanSave()
      {
         if (m_Account == null) yield break;
         if (!ViewObject.IsDirty) yield break;

         //This will do a pre-casting "OnDemand" validation on validate rules only (not property rules)
         //  We need this to warn people about what's about to happen when it saves to backend
         var context = new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit };
         // Runs commit-level validation up to the error level, with the view control passed as
         // context. Each error is turned into an error-type FailedValidationResult that keeps its
         // message and rule name.
         var errors = ViewObject.Validate(context, View);
         if (!errors.Any()) yield break;

         foreach (var validationError in errors)
         {
            yield return new FailedValidationResult
                         {
                            ErrorMessage = validationError.ErrorMessage,
                            RuleName = validationError.RuleName,
                            ErrorType = FailedValidationType.Error
                         };
         }
      }

      public void HostClosed()
      {
         // Skipped when no account was set. Otherwise it detaches the view-object handler and asks
         // the view to unbind its events.
         if (m_Account == null) return;
         ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
         m_View.UnbindEvents();
      }
   }
}
