/*
 * Drives a WinForms page that loads account rows from a CSV file, checks each row against lookups
 * and domain rules, and creates the valid ones through CRM and declaration service clients.
 * Initialise creates the shared m_ViewObject, hooks row-selection changes, loads users and binds
 * the view; every command handler reads m_ViewObject, so Initialise has to run before any command.
 * Importing a file probes the lookup service, reads the lines, hands them to
 * CsvAccountDataFileImporter, resolves lookup ids, validates each row and subscribes to its edits
 * so changes revalidate. Importing data walks a snapshot of the rows, skips invalid or duplicate
 * short codes, creates each account and its optional declaration defaults inside one transaction,
 * and removes each imported row from the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Toolbox.Api;
using CYRETIX.Sequoia.Toolbox.DataImportingAddin.Properties;
using CYRETIX.Sequoia.Toolbox.MessageReprocessAddin.ServiceWrapper;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;

namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter
{
    public class AccountDataImporterPagePresenter : IAccountDataImporterPagePresenter
    {
        private readonly IDialogService m_DialogService;
        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Replaced by each Initialise call; holds the rows, their binding source, the selected
        /// user context, the data source path and the user list.
        /// </summary>
        private AccountDataImporterViewObject m_ViewObject;
        /// <summary>
        /// Holds the row that is current in the binding source once a file has been imported, so
        /// its messages can be shown straight away.
        /// </summary>
        private AccountDataViewObject m_FirstRowToValidate;
        /// <summary>
        /// True only while CsvAccountDataFileImporter fills AccountData, so OnCurrentChanged
        /// ignores the selection changes that adding rows raises.
        /// </summary>
        private bool m_ImportingData;

        /// <summary>
        /// One static logger for the type, resolved through reflection on the declaring type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public IQueryString QueryString { get; set; }

        /// <summary>
        /// Uses an "as" cast, so this is null when the view object is not a Control.
        /// </summary>
        public Control View
        {
            get { return AccountDataImporterPageView as Control; }
        }

        public IAccountDataImporterPageView AccountDataImporterPageView { get; set; }

        public ICommand ImportFileCommand { get; private set; }

        public ICommand ImportDataCommand { get; private set; }

        public ICommand ResetCommand { get; private set; }

        public ICommand LookupFileCommand { get; private set; }

        public ICommand FetchSequoiaUsersCommand { get; private set; }

        /// <summary>
        /// Creates the commands before handing the presenter to the view, so they already exist
        /// when SetPresenter runs.
        /// </summary>
        public AccountDataImporterPagePresenter(
            IAccountDataImporterPageView view,
            IDialogService dialogService,
            IFileSystemFactory fileSystemFactory,
            IDelegateCommandFactory commandFactory,
            IServiceClientFactory serviceClientFactory,
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupService lookupService)
        {
            m_DialogService = dialogService;
            m_FileSystemFactory = fileSystemFactory;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;

            CreateCommands(commandFactory);

            AccountDataImporterPageView = view;
            AccountDataImporterPageView.SetPresenter(this);
            AccountDataImporterPageView.Text = "Account Data Importer";
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            ImportFileCommand = delegateCommandFactory.CreateDelegateCommand<object>(ImportFileCommandHandler);
            ImportDataCommand = delegateCommandFactory.CreateDelegateCommand<object>(ImportDataCommandHandler);
            ResetCommand = delegateCommandFactory.CreateDelegateCommand<object>(ResetCommandHandler);
            LookupFileCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupFileCommandHandler);
            FetchSequoiaUsersCommand = delegateCommandFactory.CreateDelegateCommand<object>(FetchSequoiaUsersCommandHandler);
        }

        /// <summary>
        /// Unlike Initialise, this assigns the result even when it is null after a failed fetch, so
        /// a failure clears the user list; the view rebuilds its user controls only on success.
        /// </summary>
        private void FetchSequoiaUsersCommandHandler(object obj)
        {
            m_ViewObject.SequoiaUsers = GetAllSequoiaInUsers();

            if (m_ViewObject.SequoiaUsers != null)
                AccountDataImporterPageView.SetupUsers();
        }

        private void LookupFileCommandHandler(object obj)
        {
            Logger.Debug(x => x.Message("Invoking View to Set the DataSource Filename"));

            // The filter uses the WinForms "description|pattern" form, limiting the file picker to
            // .csv files.
            AccountDataImporterPageView.SetDataSourceFilename("CSV Files (*.csv)|*.csv");
        }

        /// <summary>
        /// Runs only after the user confirms with OK; it empties the rows and path, then re-enables
        /// Import File, which stays disabled while rows are loaded.
        /// </summary>
        private void ResetCommandHandler(object obj)
        {
            var dialogResult = m_DialogService.ShowMessageBox(Resources.ResetDataCaption, Resources.ResetDataDetailedQuestion, MessageBoxButtons.OKCancel);

            if (dialogResult != DialogResult.OK)
                return;

            m_ViewObject.ClearData();
            m_ViewObject.DataSource = string.Empty;
            AccountDataImporterPageView.ToggleImportFileButton(true);
        }

        private void ImportDataCommandHandler(object obj)
        {
            Logger.Debug(x => x.Message("Import Data invoked."));

            if (!CanImport())
                return;

            // This notice is shown before any row is processed, and the import starts only when it
            // is dismissed.
            m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterImportingDataCaption,
                                           Resources.AccountDataImporterPagePresenterImportingDataMessage);

            // Both clients carry the selected user's id; CanImport has already confirmed that a
            // user context is selected.
            var crmServiceClient = GetNewServiceClient<ICrmServiceClient>();
            var declarationServiceClient = GetNewServiceClient<IDeclarationServiceClient>();

            bool importFailure = false;

            // Iterates a copy because CreateAccount removes each imported row from AccountData
            // while the loop is still running.
            foreach (var accountDataViewObject in m_ViewObject.AccountData.ToList())
            {
                // A failure on one row is logged and flagged, and the loop goes on with the next
                // row; the failed row stays in the list.
                try
                {
                    if (!accountDataViewObject.IsValid)
                        continue;

                    if (DoesAccountExistWithMatchingShortCode(crmServiceClient, accountDataViewObject))
                        continue;

                    CreateAccount(crmServiceClient, accountDataViewObject, declarationServiceClient);
                }
                catch (Exception exception)
                {
                    Logger.Error(x => x.Message("An unexpected error occured when attempting to import CRM account with shortcode: [{0}]", accountDataViewObject.ShortCode).Exception(exception));
                    importFailure = true;
                }
            }

            // Any single failure replaces the completion message with the failure message,
            // although rows imported before and after it have already been created and removed.
            if (importFailure)
            {
                m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterFailedToImportCaption,
                                               Resources.AccountDataImporterPagePresenterFailedToImportMessage);
                return;
            }

            m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterImportingCompleteCaption,
                                           Resources.AccountDataImporterPagePresenterImportingCompleteMessage);
        }

        /// <summary>
        /// Asks the CRM service for an account with the trimmed short code, passing null when the
        /// row has none. On a match the row is appended a uniqueness error, marked invalid and
        /// given the warning icon; existing errors are kept, and the row remains in the list.
        /// </summary>
        private bool DoesAccountExistWithMatchingShortCode(ICrmServiceClient crmServiceClient, AccountDataViewObject accountDataViewObject)
        {
            var accountWithMatchingShortCode = crmServiceClient.GetAccountMatchingShortCode(accountDataViewObject.ShortCode != null ? accountDataViewObject.ShortCode.Trim() : null);

            if (accountWithMatchingShortCode == null)
                return false;

            accountDataViewObject.ValidationErrors.Add("ShortCode must be unique");
            accountDataViewObject.IsValid = false;
            accountDataViewObject.ValidationStatusIcon = Resources.validationWarning;

            return true;
        }

        /// <summary>
        /// Stamps the account with the site id of the selected user context, then creates the
        /// account and, when any default field is filled, its declaration defaults in the same
        /// transaction scope. Complete is reached only if both service calls return without
        /// throwing.
        /// </summary>
        private void CreateAccount(ICrmServiceClient crmServiceClient, AccountDataViewObject accountDataViewObject, IDeclarationServiceClient declarationServiceClient)
        {
            Logger.Debug(x => x.Message("About to import account with Account Name: [{0}]", accountDataViewObject.AccountName));

            Logger.Debug(x => x.Message("Setting SiteID: [{0}] from user context against account", m_ViewObject.SelectedUserContext.SiteId));
            accountDataViewObject.WrappedAccount.SiteId = m_ViewObject.SelectedUserContext.SiteId;

            Logger.Debug(x => x.Message("Beginning new transaction"));
            using (ITransaction transaction = new TransactionFactory().GetTransaction(TransactionType.WithTimeout))
            {
                Logger.Debug(x => x.Message("Invoking CRM Service to Create Account"));
                var createdAccount = crmServiceClient.CreateAccount(accountDataViewObject.WrappedAccount);

                Logger.Debug(x=>x.Message("Account created with ID: [{0}]", createdAccount.Id));
                // The defaults need the id the service assigned to the new account, so it is
                // copied across before they are created.
                accountDataViewObject.WrappedDeclarationDefaults.AccountId = createdAccount.Id;

                if (CrmDeclarationDefaultDataPopulated(accountDataViewObject))
                {
                    Logger.Debug(x => x.Message("Declaration defaults are populated. Invoking Declaration service to Create Declaration Defaults"));
                    declarationServiceClient.CreateDeclarationDefaults(accountDataViewObject.WrappedDeclarationDefaults);
                }

                Logger.Debug(x => x.Message("Completing transaction."));
                transaction.Complete();
            }

            // Removal comes after the transaction block, so a row whose creation threw stays
            // visible for correction.
            Logger.Debug(x => x.Message("Removing imported account from list."));
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.AccountData.Remove(accountDataViewObject);
        }

        /// <summary>
        /// Any one of the three values is enough; for example a row with only DefermentNumber
        /// "1234567" and both ids null still returns true.
        /// </summary>
        private bool CrmDeclarationDefaultDataPopulated(AccountDataViewObject accountDataViewObject)
        {
            return accountDataViewObject.DefaultRepresentationId != null ||
                   accountDataViewObject.DefermentPrefixId != null ||
                   !string.IsNullOrEmpty(accountDataViewObject.DefermentNumber);
        }

        /// <summary>
        /// Each call gets a client from the factory and gives it a fresh credential carrying the
        /// selected user's id, so it needs SelectedUserContext to be non-null.
        /// </summary>
        private TServiceClient GetNewServiceClient<TServiceClient>() where TServiceClient : IServiceClient
        {
            var crmServiceClient = m_ServiceClientFactory.GetServiceClient<TServiceClient>();
            crmServiceClient.Credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            crmServiceClient.Credential.UserId = m_ViewObject.SelectedUserContext.UserId;
            return crmServiceClient;
        }

        /// <summary>
        /// Checks in order: a user context must be chosen, then at least one row must be loaded;
        /// each failure shows its own message and returns false.
        /// </summary>
        private bool CanImport()
        {
            if (m_ViewObject.SelectedUserContext == null)
            {
                Logger.Debug(x => x.Message("No user context selected."));
                m_DialogService.ShowMessageBox(
                                                Resources.AccountDataImporterPagePresenterSetUserContextCaption, 
                                                Resources.AccountDataImporterPagePresenterSetUserContextMessage);
                return false;
            }

            if (!m_ViewObject.AccountData.Any())
            {
                Logger.Debug(x => x.Message("No account data to import."));
                m_DialogService.ShowMessageBox(
                                                Resources.AccountDataImporterPagePresenterNoDataImportedCaption, 
                                                Resources.AccountDataImporterPagePresenterNoDataImportedMessage);
                return false;
            }

            return true;
        }

        private void ImportFileCommandHandler(object obj)
        {
            // The button is disabled for the whole import and re-enabled on each early exit below.
            AccountDataImporterPageView.ToggleImportFileButton(false);

            try
            {
                // The returned country is discarded; the call only shows whether the lookup
                // service answers, so a failure is reported before the file is read.
                Logger.Debug(x=>x.Message("Invoking Lookup Service to lookup Country with IsoCode GB to ensure that the lookup service is started."));
                m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", "GB");
            }
            catch (Exception exception)
            {
                Logger.Error(x=>x.Message("An unexpected error occured when fetching country lookup").Exception(exception));
                m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterImportFileCommandHandlerLookupFailedCaption, Resources.AccountDataImporterPagePresenterImportFileCommandHandlerLookupFailedMessage);
                AccountDataImporterPageView.ToggleImportFileButton(true);
                return;    
            }

            Logger.Debug(x => x.Message("About to import CSV file data"));

            // Null means a problem was already reported to the user, while an empty array means
            // the file holds no lines; the two are handled separately below.
            var rowsToProcess = GetRowsToProcessFromCsv();

            if (rowsToProcess == null)
            {
                AccountDataImporterPageView.ToggleImportFileButton(true);
                return;
            }

            if (!rowsToProcess.Any())
            {
                m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterFileEmptyWindowCaption, Resources.AccountDataImporterPagePresenterFileEmptyMessageText);
                AccountDataImporterPageView.ToggleImportFileButton(true);
                return;
            }

            Logger.Debug(x => x.Message("Invoking CSV Account Data File Importer to process file lines."));

            // Raised around the bulk load so that OnCurrentChanged does not react to rows as they
            // are added.
            m_ImportingData = true;
            new CsvAccountDataFileImporter(m_ViewObject, m_DomainEntitiesProvider).ImportAccountData(rowsToProcess);
            m_ImportingData = false;

            // When rows were loaded the button stays disabled, so another file can be loaded only
            // after Reset clears the list.
            if (!m_ViewObject.AccountData.Any())
                AccountDataImporterPageView.ToggleImportFileButton(true);

            // Ids are resolved and the row validated before the handler is attached, so the
            // assignments made here do not start a revalidation for every property.
            foreach (var accountDataViewObject in m_ViewObject.AccountData)
            {
                SetupLookupValuesPriorToValidation(accountDataViewObject);

                ValidateViewObject(accountDataViewObject);
                accountDataViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            }

            // CurrentChanged events were ignored during the load, so if the current row is invalid
            // its messages are shown by calling the handler directly; a valid first row leaves the
            // message panel unchanged.
            m_FirstRowToValidate = m_ViewObject.AccountRowBindingSource.Current as AccountDataViewObject;

            if (m_FirstRowToValidate != null && !m_FirstRowToValidate.IsValid)
                OnCurrentChanged(null,null);     
        }

        private void SetupLookupValuesPriorToValidation(AccountDataViewObject accountDataViewObject)
        {
            SetDefermentPrefix(accountDataViewObject);
            SetDefaultRepresentation(accountDataViewObject);
            SetCountry(accountDataViewObject);
        }

        /// <summary>
        /// Reacts to an edit of a row: when one of the three code fields changes, its lookup id is
        /// resolved again, and then the row is revalidated and its messages refreshed.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var viewObject = (AccountDataViewObject)sender;

            if (e.PropertyName == "DefermentPrefix")
                SetDefermentPrefix(viewObject);
            else if (e.PropertyName == "DefaultRepresentation")
                SetDefaultRepresentation(viewObject);
            else if (e.PropertyName == "CountryCode")
                SetCountry(viewObject);

            // ValidateViewObject itself assigns these two properties, so reacting to them would
            // start validation again from inside validation.
            if (e.PropertyName == "IsValid" || 
                e.PropertyName == "ValidationStatusIcon")
                return;

            ValidateViewObject(viewObject);
            AccountDataImporterPageView.ShowValidationMessages(SetViewValidationMessages(viewObject) > 0);
        }

        /// <summary>
        /// Clears previous errors, runs the domain validation of the account and its address at
        /// Error level in Commit mode, then adds the custom rules. IsValid and the icon follow from
        /// whether any error remains.
        /// </summary>
        private void ValidateViewObject(AccountDataViewObject accountDataViewObject)
        {
            accountDataViewObject.ValidationErrors.Clear();

            var validationContext = new ValidationContext
                {
                    ValidationLevel = ValidationLevel.Error,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                    ValidationType = ValidationType.Commit
                };

            var validationErrors = new List<Common.Domain.Validation.IValidationError>();
            validationErrors.AddRange(accountDataViewObject.WrappedAccount.Validate(validationContext));
            validationErrors.AddRange(accountDataViewObject.WrappedAccountAddress.Validate(validationContext));

            accountDataViewObject.ValidationErrors.AddRange(validationErrors.Select(x => x.ErrorMessage));
            // Order matters: when PerformCustomValidation runs, ValidationErrors holds only the
            // domain errors, so its short code lookup runs only for rows that passed domain
            // validation.
            accountDataViewObject.ValidationErrors.AddRange(PerformCustomValidation(accountDataViewObject));

            accountDataViewObject.IsValid = !accountDataViewObject.ValidationErrors.Any();
            accountDataViewObject.ValidationStatusIcon = accountDataViewObject.IsValid ? null : Resources.validationWarning;
        }

        /// <summary>
        /// Builds a separate list of errors, which the caller appends to the row. A code field that
        /// has text but no resolved id is an error; for example, DefermentPrefix "D" gets a null id
        /// from SetDefermentPrefix and yields "Deferment Prefix is not valid".
        /// </summary>
        private IEnumerable<string> PerformCustomValidation(AccountDataViewObject accountDataViewObject)
        {
            IList<string> errorMessages = new List<string>();

            if (!string.IsNullOrEmpty(accountDataViewObject.DefaultRepresentation))
            {
                if (accountDataViewObject.DefaultRepresentationId == null || accountDataViewObject.DefaultRepresentationId.Value == Guid.Empty)
                    errorMessages.Add("Representation is not valid");
            }

            if (!string.IsNullOrEmpty(accountDataViewObject.DefermentPrefix))
            {
                if (accountDataViewObject.DefermentPrefixId == null || accountDataViewObject.DefermentPrefixId.Value == Guid.Empty)
                    errorMessages.Add("Deferment Prefix is not valid");
            }

            if (!string.IsNullOrEmpty(accountDataViewObject.CountryCode))
            {
                if (accountDataViewObject.CountryId == null || accountDataViewObject.CountryId.Value == Guid.Empty)
                    errorMessages.Add("Country Code is not valid");
            }

            // Checks only the domain errors, since this method's own messages are still in the
            // local list, so the lookup is skipped for rows that already fail domain validation.
            if (!accountDataViewObject.ValidationErrors.Any())
            {
                var existingAccount = m_LookupService.GetSingleLookup<IAccountLookup>("ShortCode = '{0}'", accountDataViewObject.ShortCode);
                if (existingAccount != null)
                    errorMessages.Add("ShortCode must be unique");
            }

            // The number must be exactly seven digits: "1234567" passes, while "123456" or
            // "12345A7" add this message.
            if (!string.IsNullOrEmpty(accountDataViewObject.DefermentNumber) && !Regex.IsMatch(accountDataViewObject.DefermentNumber, "^[0-9]{7}$"))
            {
                errorMessages.Add("Deferment Number contains invalid characters");
            }
            return errorMessages;
        }

        /// <summary>
        /// An empty code gives a null id; otherwise the id comes from the country lookup by
        /// IsoCode, and no match also gives null through the "?." operator.
        /// </summary>
        private void SetCountry(AccountDataViewObject accountDataViewObject)
        {
            accountDataViewObject.CountryId = string.IsNullOrEmpty(accountDataViewObject.CountryCode) ? 
                                                    null as Guid? : m_LookupService.GetSingleLookup<ICountryLookup>("IsoCode = '{0}'", accountDataViewObject.CountryCode)?.Id;
        }

        /// <summary>
        /// Maps "D" to lookup Value "2" and "I" to "3", ignoring case; any other text, or no match
        /// in the lookup, leaves the id null, which PerformCustomValidation reports.
        /// </summary>
        private void SetDefaultRepresentation(AccountDataViewObject accountDataViewObject)
        {
            if (string.IsNullOrEmpty(accountDataViewObject.DefaultRepresentation))
            {
                accountDataViewObject.DefaultRepresentationId = null;
                return;
            }

            string defaultRepresentationIdDatabaseValue = null;

            if (accountDataViewObject.DefaultRepresentation.Equals("D", StringComparison.InvariantCultureIgnoreCase))
                defaultRepresentationIdDatabaseValue = "2";
            else if(accountDataViewObject.DefaultRepresentation.Equals("I", StringComparison.InvariantCultureIgnoreCase))
                defaultRepresentationIdDatabaseValue = "3";

            if (string.IsNullOrEmpty(defaultRepresentationIdDatabaseValue))
            {
                accountDataViewObject.DefaultRepresentationId = null;
                return;
            }

            accountDataViewObject.DefaultRepresentationId = m_LookupService.GetSingleLookup<IRepresentationLookup>("Value = '{0}'", defaultRepresentationIdDatabaseValue)?.Id;
        }

        /// <summary>
        /// Only A, B or C, in either case, are looked up; the text is passed as typed, so "a"
        /// queries Value 'a'. Anything else gives a null id.
        /// </summary>
        private void SetDefermentPrefix(AccountDataViewObject accountDataViewObject)
        {
            if (string.IsNullOrEmpty(accountDataViewObject.DefermentPrefix))
            {
                accountDataViewObject.DefermentPrefixId = null;
                return;
            }

            if (accountDataViewObject.DefermentPrefix.Equals("A", StringComparison.InvariantCultureIgnoreCase) ||
                accountDataViewObject.DefermentPrefix.Equals("B", StringComparison.InvariantCultureIgnoreCase) ||
                accountDataViewObject.DefermentPrefix.Equals("C", StringComparison.InvariantCultureIgnoreCase))
                accountDataViewObject.DefermentPrefixId = m_LookupService.GetSingleLookup<IDanPrefixLookup>("Value = '{0}'", accountDataViewObject.DefermentPrefix)?.Id;
            else
                accountDataViewObject.DefermentPrefixId = null;
        }

        /// <summary>
        /// Reports each failure to the user itself and returns null; a missing path, a missing
        /// file, an IOException and any other exception each have their own message. On success the
        /// whole file is read into memory as lines.
        /// </summary>
        private string[] GetRowsToProcessFromCsv()
        {
            if (string.IsNullOrEmpty(m_ViewObject.DataSource))
            {
                m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterMissingDataSourceWindowCaption, Resources.AccountDataImporterPagePresenterMissingDataSourceMessageText);
                return null;
            }

            var fileWrapper = m_FileSystemFactory.GetFileWrapper(m_ViewObject.DataSource);
            if (fileWrapper == null || !fileWrapper.Exists)
            {
                m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterFileDoesNotExistWindowCaption, Resources.AccountDataImporterPagePresenterFileDoesNotExistMessageText);
                return null;
            }

            try
            {
                Logger.Debug(x => x.Message("About to read lines from file: [{0}]", fileWrapper.FullName));
                return fileWrapper.ReadAllLines();
            }
            catch (System.IO.IOException exception)
            {
                Logger.Error(x=>x.Message("Unexpected error when attempting to read csv file: [{0}]", fileWrapper.FullName).Exception(exception));
                m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterImportFileIoErrorWindowCaption, Resources.AccountDataImporterPagePresenterImportFileIoErrorMessageText);
                return null;
            }
            catch (Exception exception)
            {
                m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterImportFileGeneralErrorWindowCaption, Resources.AccountDataImporterPagePresenterImportFileGeneralErrorMessageText);
                Logger.Error(x => x.Message("Unexpected error when attempting to read csv file: [{0}]", fileWrapper.FullName).Exception(exception));
                return null;
            }
        }

        /// <summary>
        /// Builds a fresh view object, attaches the selection handler to its binding source, loads
        /// the users and binds the view. When the user fetch fails, SequoiaUsers is left as the new
        /// view object set it.
        /// </summary>
        public void Initialise()
        {
            Logger.Debug(x => x.Message("Initialise invoked. Creating a new AccountDataImporterViewObject"));
            m_ViewObject = new AccountDataImporterViewObject();
            m_ViewObject.AccountRowBindingSource.CurrentChanged -= OnCurrentChanged;
            m_ViewObject.AccountRowBindingSource.CurrentChanged += OnCurrentChanged;
            
            var sequoiaUsers = GetAllSequoiaInUsers();

            if (sequoiaUsers != null)
                m_ViewObject.SequoiaUsers = sequoiaUsers;

            Logger.Debug(x => x.Message("Invoking View to Set Data Source"));
            AccountDataImporterPageView.SetDataSource(m_ViewObject);
        }

        /// <summary>
        /// Shows the messages of the newly selected row, or hides the panel when nothing is
        /// selected, for example after the last row is removed.
        /// </summary>
        private void OnCurrentChanged(object sender, EventArgs e)
        {
            if (m_ImportingData)
                return;

            var accountDataViewObject = m_ViewObject.AccountRowBindingSource.Current as AccountDataViewObject;

            if (accountDataViewObject == null)
            {
                AccountDataImporterPageView.ShowValidationMessages(false);
                return;
            }

            AccountDataImporterPageView.ShowValidationMessages(SetViewValidationMessages(accountDataViewObject) > 0);
        }

        /// <summary>
        /// Turns each error string into an Error-level popup message, passes the list to the view
        /// and returns how many there are; callers show the panel only when the count is above
        /// zero.
        /// </summary>
        private int SetViewValidationMessages(AccountDataViewObject row)
        {
            var validationMessages = new List<PopupNotificationMessage>();
            IEnumerable<PopupNotificationMessage> errorMessages = from x in row.ValidationErrors
                                                                  select new PopupNotificationMessage
                                                                  {
                                                                      Message = x,
                                                                      MessageLevel = MessageLevel.Error
                                                                  };

            validationMessages.AddRange(errorMessages);

            AccountDataImporterPageView.SetValidationMessages(validationMessages);

            return validationMessages.Count();
        }

        /// <summary>
        /// Uses a factory client without setting a credential, unlike GetNewServiceClient. Any
        /// failure is logged and reported, and null is returned, which the callers check before
        /// using the list.
        /// </summary>
        private IList<UserViewObject> GetAllSequoiaInUsers()
        {
            try
            {
                Logger.Debug(x => x.Message("Invoking User Service to fetch Sequoia users"));
                var serviceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>();

                var activeInUsers = serviceClient.GetAllUsers();

                Logger.Debug(x => x.Message("Mapping users to view objects"));
                return activeInUsers.Select(x => new UserViewObject(x)).ToList();
            }
            catch (Exception error)
            {
                Logger.Error(x=>x.Message("An unexpected error occured when attempting to get logged in users.").Exception(error));
                m_DialogService.ShowMessageBox(Resources.AccountDataImporterPagePresenterGetLoggedInUsersFailedCaption, Resources.AccountDataImporterPagePresenterGetLoggedInUsersFailedMessage);
                return null;
            }
        }
    }
}
