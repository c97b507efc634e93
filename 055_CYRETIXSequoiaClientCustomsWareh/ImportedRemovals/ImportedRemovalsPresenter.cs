/*
 * Loads one imported removal file (a header with its removal rows) on a background worker, binds
 * it to a grid view and lets the user edit, look up codes, hold, delete or restore rows, save the
 * file or delete the whole file. Open stores the header identifier and runs RetryCommand, which
 * calls GetDataAsync; the completion handler then calls SetupPresenter, which creates
 * m_ViewObject, binds it and subscribes to row and focus events. Row property changes and focus
 * changes feed DisplayRowValidation, which pushes the focused row's validation errors to the
 * view's popup. HostClosing asks to save when m_ViewObject is dirty, and HostClosed removes the
 * event handlers that SetupPresenter added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Interface;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Server.Client.UserService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using FensaFen.Util;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ImportedRemovals
{
    public class ImportedRemovalsPresenter : IImportedRemovalsPresenter
    {
        /// <summary>
        /// Service proxy used to fetch, save and delete the file; obtained from the factory in the
        /// constructor.
        /// </summary>
        private readonly ICustomsWarehousingServiceClient m_CustomsWarehousingService;
        /// <summary>
        /// Identifier of the file being edited; set by Open and reused by the fetch, its error log
        /// and DoDeleteFile.
        /// </summary>
        private IEntityIdentifier m_ExternalRemovalDataHeaderIdentifier;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        /// <summary>
        /// True after the user hides the validation popup; DisplayRowValidation then keeps the
        /// popup closed until OnRowChanged resets the flag on a focus change.
        /// </summary>
        private bool m_ValidationNotificationHidden;
        private readonly IUserServiceClient m_UserServiceClient;
        /// <summary>
        /// Stays null until the first successful load, so HostClosed and HostClosing check for null
        /// before using it.
        /// </summary>
        private ImportedRemovalsViewObject m_ViewObject;

        public IImportedRemovalsView View { get; }
        /// <summary>
        /// Each command is created by CreateCommands, which the constructor calls, and is never
        /// replaced afterwards.
        /// </summary>
        public ICommand SaveCommand { get; private set; }
        public ICommand DeleteFileCommand { get; private set; }
        public ICommand DeleteRestoreRowCommand { get; private set; }
        public ICommand ToggleHoldState { get; private set; }
        public ICommand LookupCustomerCommand { get; private set; }
        public ICommand LookupDestinationCountryCommand { get; private set; }
        public ICommand LookupCpcCommand { get; private set; }
        public ICommand LookupWarehouseCurrencyCommand { get; private set; }
        public ICommand RetryCommand { get; private set; }

        public ImportedRemovalsPresenter(IImportedRemovalsView view, IServiceClientFactory serviceClientFactory, IDelegateCommandFactory delegateCommandFactory, IMessageBoxService messageBoxService, 
                                        IEventAggregator eventAggregator, ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService)
        {
            View = view;
            m_MessageBoxService = messageBoxService;
            m_EventAggregator = eventAggregator;
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
            // Commands are created before SetPresenter so that they already exist when the view
            // receives this presenter.
            CreateCommands(delegateCommandFactory);
            View.SetPresenter(this);

            m_CustomsWarehousingService = serviceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        public void Open(IEntityIdentifier removalDataHeaderIdentifier)
        {
            m_ExternalRemovalDataHeaderIdentifier = removalDataHeaderIdentifier;
            // The first load takes the same path as a user retry, so both the initial fetch and
            // every retry go through GetDataAsync.
            RetryCommand.Execute(null);
        }

        private void GetDataAsync()
        {
            // IsBusy is cleared only on the success path below; the error path shows an error
            // panel instead.
            View.IsBusy = true;

            // The first delegate runs the work and the second handles completion; the fetched
            // header and its creator's user record travel between them inside e.Result.
            new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, e) =>
            {
                var externalRemovalHeader = m_CustomsWarehousingService.GetExternalRemovalData(m_ExternalRemovalDataHeaderIdentifier);
                e.Result = new ExternalRemovalDataWrapper
                                {
                                    ExternalRemovalHeader = externalRemovalHeader,
                                    CreatedByUser = m_UserServiceClient.GetUserInformationById(externalRemovalHeader.CreatedBy)
                                };
            },
            (obj, e) =>
            {
                // Any exception thrown by either service call arrives here as e.Error; it is
                // logged with the header id and the view shows an error with a "Retry" option.
                if (e.Error != null)
                {
                    Logger.Error(
                        x => x.Message("Failed to retrieve Imported Stock Removals for header [{0}]",
                            m_ExternalRemovalDataHeaderIdentifier.Id).Exception(e.Error));
                    View.ShowError("780009", Resources.ImportedRemovalsDataFetchActivityName,
                                    Resources.ImportedRemovalsDataFetchErrorMessage, "Retry");
                    return;
                }

                var result = (ExternalRemovalDataWrapper)e.Result;
                SetupPresenter(result);
                View.IsBusy = false;
            }).RunWorkerAsync();
        }

        private void SetupPresenter(ExternalRemovalDataWrapper gatheredData)
        {
            // The view object wraps the fetched header; CreatedBy uses ?. so a null user record
            // leaves the display name null rather than throwing.
            m_ViewObject = new ImportedRemovalsViewObject(gatheredData.ExternalRemovalHeader, m_LookupService)
                {
                    CreatedBy = gatheredData.CreatedByUser?.FullName
                };
            View.SetBindingSource(m_ViewObject);
            // Each row is subscribed individually so that edits to any row refresh the validation
            // popup through OnViewObjectPropertyChanged.
            foreach (var importedRemovalRowViewObject in m_ViewObject.RemovalRows)
            {
                importedRemovalRowViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            }
            // Shows the first row's errors straight after binding; with no rows FirstOrDefault
            // gives null and DisplayRowValidation returns without doing anything.
            DisplayRowValidation(m_ViewObject.RemovalRows.FirstOrDefault());
            // Reset after binding and subscribing, so a file that has only just been loaded does
            // not trigger the save prompt in HostClosing.
            m_ViewObject.IsDirty = false;
            View.FocusedRowChangedEvent += OnRowChanged;
        }

        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to IsValidated or ValidationErrors are ignored. The lookup and delete
            // handlers set these properties themselves while validating, and they refresh the
            // popup explicitly. Every other property change on a row refreshes the popup for that
            // row.
            if (new[]
            {
                Utilities.GetMemberName<ImportedRemovalRowViewObject>(x => x.IsValidated),
                Utilities.GetMemberName<ImportedRemovalRowViewObject>(x => x.ValidationErrors),
            }.Contains(e.PropertyName))
            {
                return;
            }

            DisplayRowValidation(sender as ImportedRemovalRowViewObject);
        }

        private void OnRowChanged(ImportedRemovalRowViewObject rowViewObject)
        {
            // Moving to another row shows the popup again even if the user hid it for the previous
            // row.
            m_ValidationNotificationHidden = false;
            DisplayRowValidation(rowViewObject);
        }

        /// <summary>
        /// Turns the row's ValidationErrors into popup messages, keeping their order. For example,
        /// two errors give messages with Order 0 and 1. The messages are always passed to the view,
        /// but the popup is shown only when at least one exists and the user has not hidden it.
        /// View.Validate is then run so the grid's own error display matches.
        /// </summary>
        private void DisplayRowValidation(ImportedRemovalRowViewObject rowViewObject)
        {
            // Null is passed when there are no rows or when the sender is not a row view object;
            // in both cases nothing is shown.
            if (rowViewObject == null)
            {
                return;
            }

            IList<PopupNotificationMessage> notificationMessages = new List<PopupNotificationMessage>();
            for (var i = 0; i < rowViewObject.ValidationErrors.Count; i++)
            {
                notificationMessages.Add(new PopupNotificationMessage
                {
                    Message = rowViewObject.ValidationErrors[i].ErrorMessage,
                    MessageLevel = MessageLevel.Error,
                    Order = i,
                });
            }
            View.SetValidationMessages(notificationMessages);
            View.ShowValidationMessages(notificationMessages.Any() && !m_ValidationNotificationHidden);
            View.Validate();
        }

        /// <summary>
        /// Unsubscribes the handlers that SetupPresenter attached and tears down the view object.
        /// An empty list stands in when loading never finished, so closing before data arrives does
        /// not throw.
        /// </summary>
        public void HostClosed()
        {
            var rows = m_ViewObject?.RemovalRows ?? new BindableList<ImportedRemovalRowViewObject>();
            foreach (var importedRemovalRowViewObject in rows)
            {
                importedRemovalRowViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }
            m_ViewObject?.TearDown();
            if (View != null)
            {
                View.FocusedRowChangedEvent -= OnRowChanged;
            }
        }

        public void NotificationHiddenByUser()
        {
            m_ValidationNotificationHidden = true;
        }

        /// <summary>
        /// Prompts only when data has loaded and is dirty. Cancel keeps the host open and No lets
        /// it close without saving. Yes closes only if DoSave returns true, so a failed validation
        /// or a failed save keeps the host open.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_ViewObject != null && m_ViewObject.IsDirty)
            {
                var result = m_MessageBoxService.PromptSave();
                switch (result)
                {
                    case PromptSaveResult.Cancel:
                        cancel = true;
                        break;
                    case PromptSaveResult.No:
                        cancel = false;
                        break;
                    case PromptSaveResult.Yes:
                        // DoSave returns false in its all-rows-deleted branch whatever the user
                        // picks there, so that branch also cancels the close here.
                        cancel = !DoSave();
                        break;
                }
            }
        }

        /// <summary>
        /// Row commands take the row view object as their parameter, and lookup commands take a
        /// GridRowData that carries the edited row and the text the user typed.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            DeleteFileCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteFileCommandHandler);
            DeleteRestoreRowCommand = delegateCommandFactory.CreateDelegateCommand<ImportedRemovalRowViewObject>(DeleteRestoreRowCommandHandler);
            ToggleHoldState = delegateCommandFactory.CreateDelegateCommand<ImportedRemovalRowViewObject>(ToggleHoldStateCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            LookupCpcCommand = delegateCommandFactory.CreateDelegateCommand<GridRowData>(LookupCpcCommandHandler);
            LookupCustomerCommand = delegateCommandFactory.CreateDelegateCommand<GridRowData>(LookupCustomerCommandHandler);
            LookupDestinationCountryCommand = delegateCommandFactory.CreateDelegateCommand<GridRowData>(LookupDestinationCountryCommandHandler);
            LookupWarehouseCurrencyCommand = delegateCommandFactory.CreateDelegateCommand<GridRowData>(LookupWarehouseCurrencyCommandHandler);
        }

        /// <summary>
        /// All four lookup handlers follow the same pattern. Row validation is suspended while the
        /// lookup dialog is open, and only a non-null result of the expected lookup type is copied
        /// into the row. The finally block then re-enables validation and revalidates the row at
        /// commit level up to Error, even when the dialog is cancelled or throws.
        /// </summary>
        private void LookupWarehouseCurrencyCommandHandler(GridRowData gridRowData)
        {
            if (gridRowData?.GridRow == null)
            {
                return;
            }
            gridRowData.GridRow.SuspendValidation = true;
            try
            {
                // The view is validated with the row's own validation suspended, so the rest of
                // the grid is checked before the dialog opens.
                View.Validate();

                // The typed text is passed as LookupText, and the query matches currency Code or
                // Name with Like; this lookup passes no GridBuilderName, unlike the country and
                // account lookups.
                var lookupParams = new Dictionary<string, object>
                                        {
                                            { "LookupText", gridRowData.ChangedText },
                                            { "Title", "Currency" },
                                            { "Description", "Lookup Currency by Code or Name" },
                                            { "ClientLookupService", m_LookupService },
                                            { "SequoiaQuery", new SequoiaQuery("([Code] Like '%{0}%' or [Name] Like '%{0}%')") },
                                            { "SequoiaEntityType", typeof(ICurrencyLookup) },
                                            { "FilterColumns", new[] { "Name", "Code" } },
                                            { "Width", 400 },
                                            { "Height", 600 },
                                        };

                // A cancelled dialog or a result of another type gives null through the as-cast,
                // and the row is then left unchanged.
                var currency = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", lookupParams) as ICurrencyLookup;
                if (currency != null)
                {
                    gridRowData.GridRow.SaleInWarehouseCurrencyCode = currency.Code;
                }
            }
            finally
            {
                gridRowData.GridRow.SuspendValidation = false;
                // IsValidated is cleared before Validate and set again afterwards, bracketing the
                // revalidation; OnViewObjectPropertyChanged ignores both changes.
                gridRowData.GridRow.IsValidated = false;
                gridRowData.GridRow.Validate(new ValidationContext
                                                {
                                                    ValidationLevel = ValidationLevel.Error,
                                                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                                    ValidationType = ValidationType.Commit
                                                }, View);
                gridRowData.GridRow.IsValidated = true;
            }
        }

        private void LookupDestinationCountryCommandHandler(GridRowData gridRowData)
        {
            if (gridRowData?.GridRow == null)
            {
                return;
            }
            gridRowData.GridRow.SuspendValidation = true;
            try
            {
                View.Validate();

                // Matches either IsoCode or CountryName and names a dedicated country grid builder
                // for the dialog's result list.
                var lookupParams = new Dictionary<string, object>
                                        {
                                            { "LookupText", gridRowData.ChangedText },
                                            { "Title", "Country" },
                                            { "Description", "Lookup Country by IsoCode or Name" },
                                            { "ClientLookupService", m_LookupService },
                                            { "SequoiaQuery", new SequoiaQuery("([IsoCode] Like '%{0}%' or [CountryName] Like '%{0}%')") },
                                            { "SequoiaEntityType", typeof(ICountryLookup) },
                                            { "FilterColumns", new[] { "CountryName", "IsoCode" } },
                                            { "GridBuilderName", "grid://ICountryLookupSequoiaEntityLookupGrid" },
                                            { "Width", 400 },
                                            { "Height", 600 },
                                        };

                var country = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", lookupParams) as ICountryLookup;
                if (country != null)
                {
                    // The country's IsoCode, not its name, is what gets stored on the row.
                    gridRowData.GridRow.DestinationCountryCode = country.IsoCode;
                }
            }
            finally
            {
                gridRowData.GridRow.SuspendValidation = false;
                gridRowData.GridRow.IsValidated = false;
                gridRowData.GridRow.Validate(new ValidationContext
                                                {
                                                    ValidationLevel = ValidationLevel.Error,
                                                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                                    ValidationType = ValidationType.Commit
                                                }, View);
                gridRowData.GridRow.IsValidated = true;
            }
        }

        private void LookupCustomerCommandHandler(GridRowData gridRowData)
        {
            if (gridRowData?.GridRow == null)
            {
                return;
            }
            gridRowData.GridRow.SuspendValidation = true;
            try
            {
                View.Validate();

                // Accounts are matched on ShortCode or Name and shown in the grid named by
                // GridBuilderName.
                var lookupParams = new Dictionary<string, object>
                                        {
                                            { "LookupText", gridRowData.ChangedText },
                                            { "Title", "Account" },
                                            { "Description", "Lookup Account by Shortcode or Name" },
                                            { "ClientLookupService", m_LookupService },
                                            { "SequoiaQuery", new SequoiaQuery("([ShortCode] Like '%{0}%' or [Name] Like '%{0}%')") },
                                            { "SequoiaEntityType", typeof(IAccountLookup) },
                                            { "FilterColumns", new[] { "Name", "ShortCode" } },
                                            { "GridBuilderName", "grid://PocoAccountLookupGrid" },
                                            { "Width", 400 },
                                            { "Height", 600 },
                                        };

                var account = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", lookupParams) as IAccountLookup;
                if (account != null)
                {
                    // Only the account's ShortCode is copied onto the row.
                    gridRowData.GridRow.RemovalCustomerShortCode = account.ShortCode;
                }
            }
            finally
            {
                gridRowData.GridRow.SuspendValidation = false;
                gridRowData.GridRow.IsValidated = false;
                gridRowData.GridRow.Validate(new ValidationContext
                                                {
                                                    ValidationLevel = ValidationLevel.Error,
                                                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                                    ValidationType = ValidationType.Commit
                                                }, View);
                gridRowData.GridRow.IsValidated = true;
            }
        }

        private void LookupCpcCommandHandler(GridRowData gridRowData)
        {
            if (gridRowData?.GridRow == null)
            {
                return;
            }
            gridRowData.GridRow.SuspendValidation = true;
            try
            {
                View.Validate();
                // Unlike the other lookups, the query also requires IsOutOfWarehouse = True, so
                // only codes with that flag can be picked, and it filters on Code alone.
                var lookupParams = new Dictionary<string, object>
                                        {
                                            { "LookupText", gridRowData.ChangedText },
                                            { "Title", "Customs Procedure Code" },
                                            { "Description", "Lookup 'out of warehouse' CPC by code" },
                                            { "ClientLookupService", m_LookupService },
                                            { "SequoiaQuery", new SequoiaQuery("([Code] Like '%{0}%' AND [IsOutOfWarehouse] = True)") },
                                            { "SequoiaEntityType", typeof(ICpcCodeLookup) },
                                            { "FilterColumns", new[] { "Code" } },
                                            { "Width", 400 },
                                            { "Height", 600 },
                                        };

                var cpcCode = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", lookupParams) as ICpcCodeLookup;
                if (cpcCode != null)
                {
                    gridRowData.GridRow.RemovalCpcCode = cpcCode.Code;
                }
            }
            finally
            {
                gridRowData.GridRow.SuspendValidation = false;
                gridRowData.GridRow.IsValidated = false;
                gridRowData.GridRow.Validate(new ValidationContext
                                                {
                                                    ValidationLevel = ValidationLevel.Error,
                                                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                                    ValidationType = ValidationType.Commit
                                                }, View);
                gridRowData.GridRow.IsValidated = true;
            }
        }

        /// <summary>
        /// Flips IsOnHold unless DetermineIfRowHoldStateCanBeToggled refuses; a refused toggle
        /// shows an alert and leaves the row unchanged.
        /// </summary>
        private void ToggleHoldStateCommandHandler(ImportedRemovalRowViewObject rowToToggle)
        {
            if (rowToToggle == null)
            {
                return;
            }
            if (!DetermineIfRowHoldStateCanBeToggled(rowToToggle))
            {
                return;
            }
            rowToToggle.IsOnHold = !rowToToggle.IsOnHold;
        }

        /// <summary>
        /// Deletes or restores a single row, and only when the whole view currently validates.
        /// </summary>
        private void DeleteRestoreRowCommandHandler(ImportedRemovalRowViewObject removalRow)
        {
            if (removalRow == null || !View.Validate())
            {
                return;
            }
            if (!DetermineIfRowCanBeDeleted(removalRow))
            {
                return;
            }

            // StateId 9720DC36 is the value the code treats as deleted. A row in that state is
            // offered "Restore", and a row in any other allowed state is offered "Delete".
            var isDeleted = removalRow.StateId == Guid.Parse("9720DC36-C269-440A-B088-123ACAF6A857");
            var deleteOrRestore = isDeleted ? "Restore" : "Delete";
            var result = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    WindowTitle = $"{deleteOrRestore} Row?",
                    MainInstruction = $"{deleteOrRestore} Row?",
                    MessageText = $"Are you sure you want to {deleteOrRestore} the selected row?",
                    MainIcon = DialogIcon.Question,
                    Buttons = new[] { new CustomDialogButton(0, deleteOrRestore), new CustomDialogButton(1, "Cancel") }
                });
            // Button id 1 is "Cancel". Any other result, including the delete or restore button
            // with id 0, goes on to change the state.
            if (result == 1)
            {
                return;
            }
            // Restoring always sets 27DBF2EF, and deleting always sets 9720DC36, whatever state
            // the row had before.
            removalRow.StateId = Guid.Parse(
                isDeleted
                ? "27DBF2EF-5C8C-4760-A41D-483E11A7D0F9"
                : "9720DC36-C269-440A-B088-123ACAF6A857");
            
            removalRow.IsValidated = false;
            // The row is revalidated after the state change because its errors may now be
            // different; this uses the same commit-level context as the lookups.
            removalRow.Validate(new ValidationContext
                                    {
                                        ValidationLevel = ValidationLevel.Error,
                                        ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                        ValidationType = ValidationType.Commit
                                    },
                                View);
            removalRow.IsValidated = true;
            // A restored row that still has errors is moved on to 54389F2E. For example, restoring
            // a row from 9720DC36 first gives 27DBF2EF, and one or more validation errors then
            // change it to 54389F2E. A deleted row keeps 9720DC36 even if it has errors.
            if (removalRow.StateId.Equals(
                Guid.Parse("27DBF2EF-5C8C-4760-A41D-483E11A7D0F9"))
                && (removalRow.ValidationErrors.Any()))
            {
                removalRow.StateId = Guid.Parse("54389F2E-7215-4A66-A3AC-EFA6215EC26C");
            }

            // The popup is refreshed directly, because the IsValidated and ValidationErrors
            // changes above are ignored by OnViewObjectPropertyChanged.
            DisplayRowValidation(removalRow);
        }

        /// <summary>
        /// Refuses the toggle for rows whose StateId is 2FD5A1A3, 9EA69E48 or 9720DC36, showing the
        /// toggle-state alert; all other states may be toggled.
        /// </summary>
        private bool DetermineIfRowHoldStateCanBeToggled(ImportedRemovalRowViewObject removalRow)
        {
            if (removalRow.StateId == Guid.Parse("2FD5A1A3-5AFE-4088-B33C-959F283E98E3")
                || removalRow.StateId == Guid.Parse("9EA69E48-325F-4736-9EC7-207A72474FA5")
                || removalRow.StateId == Guid.Parse("9720DC36-C269-440A-B088-123ACAF6A857"))
            {
                m_MessageBoxService.Alert(
                    Resources.ToggleRowStateTitle,
                    Resources.ToggleRowStateMessage,
                    Resources.ToggleRowStateExplaination);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refuses delete or restore for rows whose StateId is 2FD5A1A3 or 9EA69E48; unlike the
        /// toggle check, 9720DC36 is allowed here so a deleted row can be restored.
        /// </summary>
        private bool DetermineIfRowCanBeDeleted(ImportedRemovalRowViewObject removalRow)
        {
            if (removalRow.StateId == Guid.Parse("2FD5A1A3-5AFE-4088-B33C-959F283E98E3")
                || removalRow.StateId == Guid.Parse("9EA69E48-325F-4736-9EC7-207A72474FA5"))
            {
                m_MessageBoxService.Alert(
                    Resources.DeleteExternalRemovalDataTitle,
                    Resources.DeleteExternalRemovalDataMessage,
                    Resources.DeleteExternalRemovalDataExplaination);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Refuses before prompting if any row has StateId 2FD5A1A3; otherwise it asks for
        /// confirmation using the file's Reference and deletes only when the answer is not No.
        /// </summary>
        private void DeleteFileCommandHandler(object obj)
        {
            if (m_ViewObject.RemovalRows.Any(x => x.StateId == Guid.Parse("2FD5A1A3-5AFE-4088-B33C-959F283E98E3")))
            {
                AlertUnableToDeleteFileBecauseOneOrMoreRowsHaveAlreadyBeenProcessed();
                return;
            }

            if (m_MessageBoxService.PromptDelete(m_ViewObject.Reference) == PromptDeleteResult.No)
            {
                return;
            }
            DoDeleteFile();
        }

        /// <summary>
        /// Shared by DeleteFileCommandHandler and by DoSave's all-rows-deleted branch.
        /// </summary>
        private void DoDeleteFile()
        {
            try 
	        {	        
		        m_CustomsWarehousingService.DeleteExternalRemovalData(m_ExternalRemovalDataHeaderIdentifier);
                // Cleared before the close event, so a later HostClosing does not ask to save a
                // file that no longer exists.
                m_ViewObject.IsDirty = false;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
	        }
            catch (FaultException<ImportedRemovalRowHasAlreadyBeenProcessedFault>)
            {
                AlertUnableToDeleteFileBecauseOneOrMoreRowsHaveAlreadyBeenProcessed();
            }
	        catch (Exception ex)
	        {
                Logger.Error(x=>x.Message("An unexpected exception occured when attempting to delete the external removal data.").Exception(ex));
                m_MessageBoxService.Alert(Resources.ExternalRemovalDataDeleteCaption,
                                                Resources.ExternalRemovalDataDeleteFailedText,
                                                Resources.ExternalRemovalDataDeleteFailedMessage,
                                                DialogIcon.Warning);
	        }
        }

        private void AlertUnableToDeleteFileBecauseOneOrMoreRowsHaveAlreadyBeenProcessed()
        {
            m_MessageBoxService.Alert(
                Resources.DeleteExternalRemovalDataTitle,
                Resources.DeleteExternalRemovalDataMessage,
                Resources.DeleteExternalRemovalDataExplaination);
        }

        /// <summary>
        /// The view is closed only after a successful save; on any failure DoSave has already
        /// informed the user and the view stays open.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(View);
            }
        }

        private void RetryCommandHandler(object obj)
        {
            GetDataAsync();
        }

        /// <summary>
        /// Returns true only when the view validates and the service save succeeds. Every false
        /// path either leaves the user on the invalid grid, shows the delete-file prompt, or shows
        /// a save failure alert.
        /// </summary>
        private bool DoSave()
        {
            if (!View.Validate())
            {
                return false;
            }

            // When every row is in the deleted state, the file is not saved; the user is offered
            // deletion of the whole file instead. All returns true for an empty row list, so a
            // file with no rows also gets this prompt.
            if (m_ViewObject.RemovalRows.All(x => x.StateId == Guid.Parse("9720DC36-C269-440A-B088-123ACAF6A857")))
            {
                var result = m_MessageBoxService.PromptCustom(new CustomDialogConfig
                {
                    WindowTitle = Resources.ImportedRemovalsPresenterDeleteFileCaption,
                    MainInstruction = Resources.ImportedRemovalsPresenterDeleteFileInstruction,
                    MessageText = Resources.ImportedRemovalsPresenterDeleteFileDetail,
                    MainIcon = DialogIcon.Question,
                    Buttons =
                        new[]
                        {
                            new CustomDialogButton(0, "Delete File"),
                            new CustomDialogButton(1, "Cancel")
                        }
                });
                // Button 0 is "Delete File". Either way false is returned, so SaveCommandHandler
                // does not publish its own close, and DoDeleteFile publishes the close itself on
                // success.
                if (result == 0)
                {
                    DoDeleteFile();
                }

                return false;
            }

            try
            {
                // The wrapped header is sent as a whole, with every row included in its current
                // state.
                m_CustomsWarehousingService.SaveExternalRemovalData(m_ViewObject.WrappedEntity as IExternalRemovalHeader);
                // IsDirty is cleared only after the service call returns without throwing, so a
                // failed save leaves the data dirty and HostClosing prompts again.
                m_ViewObject.IsDirty = false;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to save the external removal data.").Exception(ex));
                m_MessageBoxService.Alert(Resources.ExternalRemovalHeaderPresenterSaveCaption,
                                                Resources.ExternalRemovalHeaderPresenterSaveFailedText,
                                                Resources.ExternalRemovalHeaderPresenterSaveFailedMessage,
                                                DialogIcon.Warning);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Carries the two results of the background fetch from the work delegate to the completion
        /// delegate through e.Result.
        /// </summary>
        private class ExternalRemovalDataWrapper
        {
            public IExternalRemovalHeader ExternalRemovalHeader { get; set; }
            public IUserInformation CreatedByUser { get; set; }
        }

        /// <summary>
        /// A single static logger is created for this presenter type and shared by all instances.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
    }
}
