/*
 * Drives a transfer-batch editor that gathers sales and cost items, lets the user include or
 * exclude them, and sends the chosen item IDs to the job costing service for transfer to an
 * accounting system, or reverses or reprocesses a batch already sent. A new batch starts with
 * CreateBatch, which loads available items on a background worker and builds a view object from
 * the enterprise configuration; an existing batch starts with OpenBatch, which loads the batch and
 * its transferred items and shows them read-only. Both paths keep the full item list in
 * m_TransferBatchData and bind the view object's rows to the grid through m_RowBindingList; the
 * totals, date filters and lookup-update handlers all work on these two. Aggregator events for VAT
 * codes, charge codes and CRM defaults patch codes on loaded items and rows, and a one-minute
 * timer keeps re-allocating a shared cache key while a new batch is open. HostClosed stops that
 * timer, expires the key and drops the event subscriptions.
 */
using System.Globalization;
using System.ServiceModel;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Composite.WinForms;
using CYRETIX.Sequoia.Controls.WinForms.PopupNotification;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using MessageLevel = CYRETIX.Sequoia.Controls.WinForms.PopupNotification.MessageLevel;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;

namespace CYRETIX.Sequoia.Client.JobCosting.TransferBatch
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Interface.Views;
    using CYRETIX.Sequoia.Client.JobCosting.Constants;
    using CYRETIX.Sequoia.Client.JobCosting.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.JobCostingService;
    using CYRETIX.Sequoia.Server.Client.JobCostingService.TransferInvoice;
    using CYRETIX.Sequoia.Common.Validation;
    using Microsoft.Practices.Composite.Events;

    #endregion

    /// <summary>
    /// Presenter for the transfer batch view; it owns the view object, the grid binding and the
    /// cache-key timer, and all state changes go through its command and event handlers.
    /// </summary>
    public class TransferBatchPresenter : ITransferBatchPresenter, IBaseAsynchronousDataViewPresenter
    {
        #region Private Class

        /// <summary>
        /// Result carrier passed from a background worker's DoWork to its completion handler;
        /// TransferBatch is only filled when an existing batch is opened, and stays null on the
        /// new-batch path.
        /// </summary>
        private class TransferBatchData
        {
            public ITransferBatch TransferBatch { get; set; }
            public IList<ItemForTransfer> ItemsForTransfer { get; set; }
        }

        #endregion

        #region Private Readonly Fields

        private readonly IEventAggregator m_EventAggregator;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly ITransferBatchView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IToolbarGridPresenter<TransferBatchRowViewObject> m_GridPresenter;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ITimerFactory m_TimerFactory;
        private readonly IJobCostingServiceClient m_JobCostingService;
        private TransferBatchViewObject m_ViewObject;
        private IWrappedTimer m_Timer;
        private readonly Guid m_CurrentUserId;
        private IEntityIdentifier m_TransferBatchCacheKey;
        /// <summary>
        /// Holds the full item list from the last load. Rows can be removed from the grid and
        /// rebuilt from this list by the date and sales/costs filters, so it must not be trimmed to
        /// match the grid.
        /// </summary>
        private TransferBatchData m_TransferBatchData;
        /// <summary>
        /// Rebuilt by SetupGrid on every load; null until the first load completes, which
        /// IsBatchLoaded relies on.
        /// </summary>
        private BindingSource m_RowBindingList;
        private bool m_ValidationNotificationHidden;
        /// <summary>
        /// Set once a transfer succeeds; after that the Include All and Exclude All commands do
        /// nothing.
        /// </summary>
        private bool m_DataTransferred;
        private IJobCostingEnterpriseConfiguration m_Configuration;
        /// <summary>
        /// Identifies the batch on the server; set by OpenBatch or by a successful transfer, and
        /// used by the reverse call.
        /// </summary>
        private IEntityIdentifier m_ExistingTransferBatchIdentifier;
 
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Public Properties

        /// <summary>
        /// The public commands are bound by the view; IncludeAllCommand and ExcludeAllCommand are
        /// private because they are only handed to the grid toolbar in SetupGrid.
        /// </summary>
        public ICommand TransferData { get; set; }
        public ICommand RetryCommand { get; set; }
        private ICommand IncludeAllCommand { get; set; }
        private ICommand ExcludeAllCommand { get; set; }
        public ICommand ReverseBatch { get; set; }
        public ICommand ReprocessBatch { get; set; }
        public ITransferBatchView View
        {
            get
            {
                return m_View;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Only the user ID is read from userInfoService, once, and it is compared later with the
        /// cache lock owner.
        /// </summary>
        public TransferBatchPresenter(IDelegateCommandFactory commandFactory, IEventAggregator eventAggregator,
                                      ITransferBatchView view, IServiceClientFactory serviceClientFactory,
                                      IDomainEntitiesProvider domainEntitiesProvider,
                                      ISequoiaEntityLookupService lookupService, IUserInfoService userInfoService,
                                      IToolbarGridPresenter<TransferBatchRowViewObject> gridPresenter,
                                      IValidationDialogService validationDialogService,
                                      IMessageBoxService messageBoxService,
                                      ITimerFactory timerFactory)
        {
            m_CommandFactory = commandFactory;
            m_View = view;
            m_JobCostingService = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_LookupService = lookupService;
            m_GridPresenter = gridPresenter;
            m_ValidationDialogService = validationDialogService;
            m_MessageBoxService = messageBoxService;
            m_TimerFactory = timerFactory;
            m_EventAggregator = eventAggregator;
            m_CurrentUserId = userInfoService.UserId;
            
            // Commands are created before the view is given this presenter, so any binding the
            // view does in SetPresenter finds them already set.
            CreateCommands();
            m_View.SetPresenter(this);
            // The subscriptions made here are released in HostClosed.
            BindEvents();
        }

        private void CreateCommands()
        {
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            IncludeAllCommand = m_CommandFactory.CreateDelegateCommand<object>(IncludeAllCommandHandler);
            ExcludeAllCommand = m_CommandFactory.CreateDelegateCommand<object>(ExcludeAllCommandHandler);
            // The transfer, reverse and reprocess commands are all created with the same action
            // URI, so whatever the factory does with that URI applies equally to all three.
            TransferData = m_CommandFactory.CreateDelegateCommand<object>(TransferDataCommandHandler, 
                "action://jobCosting/transferToAccountingSystem");
            ReverseBatch = m_CommandFactory.CreateDelegateCommand<object>(ReverseBatchCommandHandler,
                "action://jobCosting/transferToAccountingSystem");
            ReprocessBatch = m_CommandFactory.CreateDelegateCommand<object>(ReprocessBatchCommandHandler, 
                "action://jobCosting/transferToAccountingSystem");
        }

        #region Reverse And ReProcess Batch
        /// <summary>
        /// Reverses the batch on the server after two status guards and a confirmation, then copies
        /// the returned status, history and reference onto the view object.
        /// </summary>
        private void ReverseBatchCommandHandler(object obj)
        {
            // A null status means the batch has not been transferred yet, so there is nothing to
            // reverse.
            if (m_ViewObject.Status == null)
            {
                m_MessageBoxService.Alert(
                    Properties.Resources.TransferBatchPresenterReverseBatchBatchNotTransferredCaption,
                    Properties.Resources.TransferBatchPresenterReverseBatchBatchNotTransferredInstruction,
                    Properties.Resources.TransferBatchPresenterReverseBatchBatchNotTransferredDetail,
                    DialogIcon.Error);
                return;
            }

            // A status whose Id equals this fixed GUID blocks the reversal with the error alert
            // below; the same GUID guards reprocessing.
            if (m_ViewObject.Status?.Id == new Guid("289FAEF0-B08C-4E34-8832-EDD8D93AAB50"))
            {
                m_MessageBoxService.Alert(
                    Properties.Resources.TransferBatchPresenterReverseBatchAlreadyReversedTitle,
                    Properties.Resources.TransferBatchPresenterReverseBatchAlreadyReversedInstruction,
                    Properties.Resources.TransferBatchPresenterReverseBatchAlreadyReversedDetail,
                    DialogIcon.Error);
                return;
            }

            if (!ConfirmReverseBatch())
                return;

            try
            {
                // Uses m_ExistingTransferBatchIdentifier, which OpenBatch or a successful
                // TransferDataCommandHandler set.
                var transferBatch = m_JobCostingService.ReverseTransferBatch(m_ExistingTransferBatchIdentifier);
                m_ViewObject.Status = transferBatch.TransferBatchStatus;
                m_ViewObject.TransferBatchHistory = transferBatch.TransferBatchHistory;
                m_ViewObject.Reference = transferBatch.BatchReference;
            }
            catch (FaultException<TransferBatchValidationFault> exception)
            {
                // Service-side validation failures arrive as a list of strings and are shown as
                // error-level results in the validation dialog; other exceptions fall to the next
                // catch and are logged and reported in a warning alert.
                m_ValidationDialogService.CheckAndNotify(exception.Detail.ValidationErrors
                    .Select(x=> new FailedValidationResult
                                    {
                                        ErrorMessage = x , ErrorType = FailedValidationType.Error
                                    }).ToList());
            }
            catch (Exception ex)
            {
                Logger.Error(x=> x.Message(@"an error occurred when attempting to reverse the TransferBatch").Exception(ex));

                m_MessageBoxService.Alert(
                    Properties.Resources.ReverseTransferBatchCaption,
                    Properties.Resources.ReverseTransferMessage,
                    Properties.Resources.ReverseTransferExplanation,
                    DialogIcon.Warning);
            }
        }

        /// <summary>
        /// Returns true only when the first button (ID 0, the reverse caption) is chosen; the
        /// cancel button, ID 1, or any other result gives false.
        /// </summary>
        private bool ConfirmReverseBatch()
        {
            return m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                MainIcon = DialogIcon.Information,
                WindowTitle = Properties.Resources.ReverseTransferBatchCaption,
                MainInstruction = Properties.Resources.ReverseTransferQuestion,
                MessageText = Properties.Resources.ReverseTransferText,
                Buttons = new[]
                              {
                                  new CustomDialogButton(0, Properties.Resources.ReverseTransferButtonCaption),
                                  new CustomDialogButton(1, Properties.Resources.CancelButtonCaption)
                              }
            }) == 0;
        }

        /// <summary>
        /// Sends the batch again with the rows currently included; on success only the history is
        /// updated, and on failure the status text changes and the exception is logged with no
        /// dialog.
        /// </summary>
        private void ReprocessBatchCommandHandler(object obj)
        {
            if (m_ViewObject.Status == null)
            {
                m_MessageBoxService.Alert(
                    Properties.Resources.TransferBatchPresenterReprocessBatchBatchNotTransferredCaption,
                    Properties.Resources.TransferBatchPresenterReprocessBatchBatchNotTransferredInstruction,
                    Properties.Resources.TransferBatchPresenterReprocessBatchBatchNotTransferredDetail,
                    DialogIcon.Error);
                return;
            }

            // Same status GUID as in ReverseBatchCommandHandler; a batch with that status cannot
            // be reprocessed.
            if (m_ViewObject.Status?.Id == Guid.Parse("289FAEF0-B08C-4E34-8832-EDD8D93AAB50"))
            {
                m_MessageBoxService.Alert(
                    Properties.Resources.TransferBatchDataReprocessedIsReversedCaption,
                    Properties.Resources.TransferBatchDataReprocessedIsReversedInstruction,
                    Properties.Resources.TransferBatchDataReprocessedIsReversedMessage);
                return;
            }

            if (PromptReprocessing())
            {
                try
                {
                    // The same service call as a first transfer, reusing the wrapped batch entity
                    // and the current include flags and sales/costs toggles.
                    var transferBatch = m_JobCostingService.TransferSalesToAccountingSystem(
                        (ITransferBatch)m_ViewObject.WrappedEntity, GetSalesToTransfer(), GetCostsToTransfer());

                    m_ViewObject.TransferBatchHistory = transferBatch.TransferBatchHistory;
                }
                catch (Exception exception)
                {
                    m_ViewObject.StatusDescription = "ReProcess Failed";
                    Logger.Error(x => x.Message(@"An unexpected exception occured whilst trying to Transfer Data").Exception(exception));
                }
            }
        }

        /// <summary>
        /// True only when button 0, "Re-process", is chosen.
        /// </summary>
        private bool PromptReprocessing()
        {
            var config = new CustomDialogConfig
                             {
                                 MainIcon = DialogIcon.Information,
                                 WindowTitle = Properties.Resources.TransferBatchPromptReprocessingWindowTitle,
                                 MainInstruction = Properties.Resources.TransferBatchPromptReprocessingMainInstruction,
                                 MessageText = Properties.Resources.TransferBatchPromptReprocessingMessageText,
                                 Buttons = new[]
                                               {
                                                   new CustomDialogButton(0, "Re-process"),
                                                   new CustomDialogButton(1, "Cancel")
                                               }
                             };

            return m_MessageBoxService.PromptCustom(config) == 0;
        }
        #endregion

        private void BindEvents()
        {
            m_EventAggregator.GetEvent<VatCodeUpdatedEvent>().Subscribe(VatCodeUpdatedEventHandler);
            m_EventAggregator.GetEvent<ChargeCodeUpdatedEvent>().Subscribe(ChargeCodeUpdatedEventHandler);
            m_EventAggregator.GetEvent<CrmJobCostingDefaultsUpdatedEvent>().Subscribe(CrmJobCostingDefaultsUpdatedEventHandler);
            m_EventAggregator.GetEvent<TransferBatchCheckChangedEvent>().Subscribe(OnTransferBatchCheckChanged);
        }

        /// <summary>
        /// Raised through the aggregator when a batch check changes; the view is revalidated and
        /// all four sale and cost totals are recomputed from the rows' Include flags.
        /// </summary>
        private void OnTransferBatchCheckChanged(object obj)
        {
            m_View.Validate();
            RecalculateCharges();
        }

        /// <summary>
        /// Whether the batch's items and rows have loaded, so that the update events can be applied to them.
        /// </summary>
        private bool IsBatchLoaded
        {
            get { return m_TransferBatchData?.ItemsForTransfer != null && m_RowBindingList != null; }
        }

        /// <summary>
        /// Fills an empty account code on loaded items and rows for one account once that account's
        /// CRM defaults have changed; items that already have a code are left alone.
        /// </summary>
        private void CrmJobCostingDefaultsUpdatedEventHandler(IEntityIdentifier accountIdentifier)
        {
            if (!IsBatchLoaded)
                return;

            // The list is taken now, before the worker starts, so the completion step updates
            // exactly the items that were missing a code when the event arrived.
            var itemsToUpdate =
                m_TransferBatchData.ItemsForTransfer.Where(
                    x => string.IsNullOrEmpty(x.AccountCode) && x.AccountId == accountIdentifier.Id).ToList();

            if (!itemsToUpdate.Any())
                return;

            // The defaults are fetched on a background worker; the completion step does the item
            // and row updates and refreshes the binding.
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, args) => args.Result = m_JobCostingService.GetCrmJobCostingDefault(accountIdentifier),
                (obj, args) =>
                {
                    if (args.Error == null)
                    {
                        var crmJobCostingDefault = args.Result as ICrmJobCostingDefault;

                        // A null result or empty account code leaves everything unchanged.
                        if (string.IsNullOrEmpty(crmJobCostingDefault?.AccountCode))
                            return;

                        UpdateTransferBatchRows(itemsToUpdate, crmJobCostingDefault.AccountCode);
                        // Row properties were changed in place, so the binding source is reset to
                        // make the grid redraw them.
                        m_RowBindingList.ResetBindings(false);
                    }
                    else
                        Logger.Error(x => x.Message(@"An unexpected error occured fetching CRM Job Costing Data").Exception(args.Error));
                });

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Sets the code on the given items and on every grid row whose ItemId matches one of them;
        /// rows are matched by ItemId, not by reference, because rows and items are separate
        /// objects.
        /// </summary>
        private void UpdateTransferBatchRows(IList<ItemForTransfer> itemsForTransfer, string accountCode)
        {
            foreach (var item in itemsForTransfer)
            {
                item.AccountCode = accountCode;
            }

            var itemIds = itemsForTransfer.Select(y => y.ItemId).ToList();

            foreach (
                var row in m_ViewObject.TransferBatchRows.Where(x => itemIds.Contains(x.ItemId)))
            {
                row.AccountCode = accountCode;
            }
        }

        /// <summary>
        /// Re-reads one charge code and pushes its code and nominal codes into loaded items and
        /// rows. Rows only receive a nominal when theirs is empty, so values already present are
        /// kept.
        /// </summary>
        private void ChargeCodeUpdatedEventHandler(IEntityIdentifier chargeCodeIdentifier)
        {
            if (!IsBatchLoaded)
                return;

            // The lookup is filtered by a string condition on the GUID, formatted with the
            // invariant culture; a null result ends the handler.
            var chargeCodeLookup =
                m_LookupService.GetSingleLookup<IJobCostingChargeCodeLookup>(
                    string.Format(CultureInfo.InvariantCulture, "Id = '{0}'", chargeCodeIdentifier.Id));

            if (chargeCodeLookup == null)
                return;

            var rowsToUpdate = new List<TransferBatchRowViewObject>();

            // Items are only updated when the lookup has a sale nominal code; each matching item
            // takes the charge code and the nominal for its own type, sale or cost.
            if (!string.IsNullOrEmpty(chargeCodeLookup.SaleNominalCode))
            {
                var itemsToUpdate =
                    m_TransferBatchData.ItemsForTransfer.Where(
                        item => item.ChargeCodeId == chargeCodeIdentifier.Id).ToList();

                foreach (var item in itemsToUpdate)
                {
                    item.ChargeCode = chargeCodeLookup.Code;

                    // Example: with sale nominal "S" and cost nominal "C", a sale item gets "S"
                    // and any other item type gets "C".
                    item.NominatedCode = item.ItemTransferType == ItemTransferType.Sale
                                             ? chargeCodeLookup.SaleNominalCode
                                             : chargeCodeLookup.CostNominalCode;
                }

                // Sale rows are only collected when at least one item used this charge code; cost
                // rows are collected below whenever a cost nominal exists.
                if (itemsToUpdate.Any())
                {
                    rowsToUpdate.AddRange(m_ViewObject.TransferBatchRows.Where(
                            x => x.Type == ItemTransferType.Sale && string.IsNullOrEmpty(x.Nominal) &&
                                 x.ChargeCodeId == chargeCodeLookup.Id));
                }
            }

            if (!string.IsNullOrEmpty(chargeCodeLookup.CostNominalCode))
            {
                rowsToUpdate.AddRange(
                        m_ViewObject.TransferBatchRows.Where(
                            x => x.Type == ItemTransferType.Cost && string.IsNullOrEmpty(x.Nominal) &&
                                 x.ChargeCodeId == chargeCodeLookup.Id));
            }

            // Each collected row takes the nominal for its type; a row is collected at most once
            // because the sale and cost filters select different types.
            foreach (var row in rowsToUpdate)
            {
                row.Nominal = row.Type == ItemTransferType.Sale
                                  ? chargeCodeLookup.SaleNominalCode
                                  : chargeCodeLookup.CostNominalCode;
            }

            m_RowBindingList.ResetBindings(false);
        }

        /// <summary>
        /// Copies a changed VAT code's accounts code into the tax code of items using it, and into
        /// rows using it whose tax code is empty.
        /// </summary>
        private void VatCodeUpdatedEventHandler(IEntityIdentifier vatCodeIdentifier)
        {
            if (!IsBatchLoaded)
                return;

            var itemsToUpdate =
                m_TransferBatchData.ItemsForTransfer.Where(x => x.VatCodeId == vatCodeIdentifier.Id).ToList();

            if (!itemsToUpdate.Any())
                return;

            var vatCodeLookup =
                m_LookupService.GetSingleLookup<IJobCostingVatCodeLookup>(
                    string.Format(CultureInfo.InvariantCulture, "Id = '{0}'", vatCodeIdentifier.Id));

            // Nothing is written when the lookup is missing or its accounts code is empty.
            if (string.IsNullOrEmpty(vatCodeLookup?.AccountsCode))
                return;

            foreach (var item in itemsToUpdate)
            {
                item.TaxCode = vatCodeLookup.AccountsCode;
            }


            foreach (
                var row in
                    m_ViewObject.TransferBatchRows.Where(
                        x => string.IsNullOrEmpty(x.TaxCode) && x.VatCodeId == vatCodeLookup.Id))
            {
                row.TaxCode = vatCodeLookup.AccountsCode;
            }

            m_RowBindingList.ResetBindings(false);
        }

        /// <summary>
        /// Sends the included sales and costs to the accounting system. On success the batch
        /// becomes read-only with excluded rows removed; on failure the view shows errors or a
        /// local failure history entry.
        /// </summary>
        private void TransferDataCommandHandler(object obj)
        {
            // A non-empty TransferBatchId means this view object has already been transferred, so
            // a second transfer is refused.
            if (m_ViewObject.TransferBatchId != Guid.Empty)
            {
                m_MessageBoxService.Alert(
                    Properties.Resources.TransferBatchPresenterDataAlreadyTransferredCaption,
                    Properties.Resources.TransferBatchPresenterDataAlreadyTransferredInstruction,
                    Properties.Resources.TransferBatchPresenterDataAlreadyTransferredMessage);
                return;
            }

            // View-level validation runs first; the view object's rules are checked only when it
            // passes.
            if (!m_View.Validate())
                return;

            if (!ValidateTransferBatch())
                return;

            try
            {
                var result = m_JobCostingService.TransferSalesToAccountingSystem(
                    (ITransferBatch)m_ViewObject.WrappedEntity, GetSalesToTransfer(), GetCostsToTransfer());

                // Kept so that a reverse from this same view targets the batch just created.
                m_ExistingTransferBatchIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ITransferBatch>(result.Id);
                m_ViewObject.TransferBatchId = result.Id;
                m_ViewObject.Reference = result.BatchReference;
                m_ViewObject.Status = result.TransferBatchStatus;
                m_ViewObject.TransferBatchHistory = result.TransferBatchHistory;

                // Excluded rows are dropped so the read-only grid shows only what was transferred.
                var itemsToRemove =
                    m_ViewObject.TransferBatchRows.Where(x => x.Include == false).ToList();

                m_ViewObject.RemoveItemsFromGrid(itemsToRemove);
                m_RowBindingList.ResetBindings(false);
                m_View.SetReadOnlyView();
                m_GridPresenter.ReadOnly = true;

                // From here the Include All and Exclude All commands stop changing rows.
                m_DataTransferred = true;
            }
            catch (FaultException<TransferBatchValidationFault> fex)
            {
                // Validation faults from the service go to the validation dialog and leave the
                // batch editable.
                ShowErrors(fex.Detail.ValidationErrors);
            }            
            catch (Exception exception)
            {
                // Any other failure replaces the history with one locally created entry stamped
                // with the current time, so the grid shows why nothing was transferred; the
                // exception itself goes to the log.
                var transferBatchHistory = m_DomainEntitiesProvider.CreateSequoiaEntity<ITransferBatchHistory>();
                transferBatchHistory.TimeStamp = DateTime.Now;
                transferBatchHistory.TransferInformation =
                    "Unable to transfer data to accounting system. See Job Costing error log for more details.";

                m_ViewObject.TransferBatchHistory = new List<ITransferBatchHistory> { transferBatchHistory };
                m_ViewObject.StatusDescription = "Transfer Failed";

                Logger.Error(
                    x => x.Message(@"Unable to transfer data to accounting system.").Exception(exception));
            }
        }

        /// <summary>
        /// Returns an empty list when cost transfer is switched off, otherwise the item IDs of
        /// included cost rows; GetSalesToTransfer does the same for sales.
        /// </summary>
        private IList<Guid> GetCostsToTransfer()
        {
            if (!m_ViewObject.TransferCosts)
                return new List<Guid>();
            
            return m_ViewObject.TransferBatchRows.Where(x => x.Include && x.Type == ItemTransferType.Cost).Select(x => x.ItemId).ToList();
        }

        private IList<Guid> GetSalesToTransfer()
        {
            if (!m_ViewObject.TransferSales)
                return new List<Guid>();

            return m_ViewObject.TransferBatchRows.Where(x => x.Include && x.Type == ItemTransferType.Sale).Select(x => x.ItemId).ToList();
        }
        
        /// <summary>
        /// Runs the view object's rules at error level and passes any failures to the validation
        /// dialog; the transfer handler stops when this returns false.
        /// </summary>
        private bool ValidateTransferBatch()
        {
            // Error level with UpToSpecifiedLevel limits the run to rules up to error level.
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel
            };

            var errors =
                m_ViewObject.Validate(context, m_View)
                    .Select(x => new FailedValidationResult
                    {
                        ErrorMessage = x.ErrorMessage,
                        RuleName = x.RuleName,
                        ErrorType = FailedValidationType.Error
                    }).ToList();

            return m_ValidationDialogService.CheckAndNotify(errors);
        }

        /// <summary>
        /// Wraps plain server messages as error-level results for the same dialog that
        /// ValidateTransferBatch uses.
        /// </summary>
        private void ShowErrors(IList<string> validationErrors)
        {
            var errors =
                validationErrors.Select(x => new FailedValidationResult
                {
                    ErrorMessage = x,
                    ErrorType = FailedValidationType.Error
                }).ToList();

            m_ValidationDialogService.CheckAndNotify(errors);
        }

        /// <summary>
        /// Marks every row included and recomputes totals once; it does nothing after a transfer
        /// has succeeded.
        /// </summary>
        private void IncludeAllCommandHandler(object obj)
        {
            if (m_DataTransferred)
                return;

            // The handler is detached during the loop so it does not run for each row's Include
            // change, and totals are recalculated once afterwards instead.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            
            foreach (var row in m_ViewObject.TransferBatchRows)
            {
                row.Include = true;
            }

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            RecalculateCharges();
            m_RowBindingList.ResetBindings(false);
        }

        /// <summary>
        /// Recomputes both totals from the current rows; rows with Include off are ignored.
        /// </summary>
        private void RecalculateCharges()
        {
            UpdateSaleTotals();
            UpdateCostTotals();
        }

        /// <summary>
        /// Example: included cost rows with net 100 and 50 and VAT 20 and 10 give net 150, VAT 30
        /// and a transfer total of 180. UpdateSaleTotals works the same way on sale rows.
        /// </summary>
        private void UpdateCostTotals()
        {
            var costs = m_ViewObject.TransferBatchRows.Where(x => x.Include && x.Type == ItemTransferType.Cost).ToList();
            m_ViewObject.TotalNetAmountCosts = costs.Sum(x => x.NetAmount);
            m_ViewObject.TotalVatCosts = costs.Sum(x => x.VatAmount);
            m_ViewObject.TransferTotalCosts = m_ViewObject.TotalNetAmountCosts + m_ViewObject.TotalVatCosts;
        }

        private void UpdateSaleTotals()
        {
            var sales = m_ViewObject.TransferBatchRows.Where(x => x.Include && x.Type == ItemTransferType.Sale).ToList();
            m_ViewObject.TotalNetAmountSales = sales.Sum(x => x.NetAmount);
            m_ViewObject.TotalVatSales = sales.Sum(x => x.VatAmount);
            m_ViewObject.TransferTotalSales = m_ViewObject.TotalNetAmountSales + m_ViewObject.TotalVatSales;
        }

        /// <summary>
        /// Mirror of IncludeAllCommandHandler: every row is excluded, after which all four totals
        /// become zero.
        /// </summary>
        private void ExcludeAllCommandHandler(object obj)
        {
            if (m_DataTransferred)
                return;

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            foreach (var row in m_ViewObject.TransferBatchRows)
            {
                row.Include = false;
            }

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            RecalculateCharges();
            m_RowBindingList.ResetBindings(false);
        }

        /// <summary>
        /// Reloads available items for a new batch; DoFetchExistingRecord replaces this command
        /// after a failed load of an existing batch.
        /// </summary>
        private void RetryCommandHandler(object obj)
        {
            FetchData();
        }

        /// <summary>
        /// Entry point for a new batch; the configuration is stored first because the worker's
        /// completion step maps it into the new batch entity.
        /// </summary>
        public void CreateBatch(IJobCostingEnterpriseConfiguration configuration)
        {
            m_Configuration = configuration;
            FetchData();
        }

        /// <summary>
        /// Entry point for an existing batch; the identifier is stored first because the worker
        /// reads it and the reverse command uses it later.
        /// </summary>
        public void OpenBatch(IEntityIdentifier transferBatchIdentifier)
        {
            m_ExistingTransferBatchIdentifier = transferBatchIdentifier;
            DoFetchExistingRecord();
        }

        /// <summary>
        /// Loads an existing batch and its transferred items on a background worker and shows them
        /// read-only. The view object's PropertyChanged is not hooked here, so the filters and
        /// per-row totals do not react.
        /// </summary>
        private void DoFetchExistingRecord()
        {
            // Both service calls run inside DoWork, off the completion step; an exception in
            // either one arrives as args.Error.
            var executionWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate(object sender, DoWorkEventArgs args)
                {
                    args.Result =
                        new TransferBatchData
                        {
                            TransferBatch = m_JobCostingService.GetTransferBatch(m_ExistingTransferBatchIdentifier),
                            ItemsForTransfer = m_JobCostingService.GetItemsTransferred(m_ExistingTransferBatchIdentifier)
                        };
                }, delegate(object sender, RunWorkerCompletedEventArgs args)
                {
                    if (args.Error == null)
                    {
                        try
                        {
                            m_TransferBatchData = (TransferBatchData)args.Result;
                            m_ViewObject = new TransferBatchViewObject(m_TransferBatchData.TransferBatch);
                            // Account codes are filled before the rows are built, so the rows pick
                            // up the looked-up codes.
                            UpdateAccountCodes();
                            m_ViewObject.SetupItemsForTransfer(m_TransferBatchData.ItemsForTransfer, true, true);
                            SetupGrid();
                            m_View.SetDataSource(m_ViewObject);
                            RecalculateCharges();
                            m_View.SetReadOnlyView();
                            m_GridPresenter.ReadOnly = true;
                            // IsBusy is set true just before the worker starts and cleared here or
                            // in ShowErrorView.
                            m_View.IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            // On failure the retry command is swapped to refetch this existing
                            // batch rather than load available items.
                            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RefetchExitingBatchCommandHandler);
                            ShowErrorView(ex);
                        }
                    }
                    else
                    {
                        RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(RefetchExitingBatchCommandHandler);
                        ShowErrorView(args.Error);
                    }
            });
            m_View.IsBusy = true;
            executionWorker.RunWorkerAsync();
        }

        private void RefetchExitingBatchCommandHandler(object obj)
        {
            DoFetchExistingRecord();
        }

        /// <summary>
        /// Loads all available items for a new batch on a background worker, then builds the view
        /// object from the stored configuration, binds the grid and starts the cache-key
        /// allocation.
        /// </summary>
        private void FetchData()
        {
            var executionWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                delegate(object sender, DoWorkEventArgs args)
                {
                    // Both arguments are passed as null to GetAvailableItemsForTransfer; any
                    // narrowing is done later on the client by the date and sales/costs filters.
                    args.Result =
                        new TransferBatchData
                        {
                            ItemsForTransfer = m_JobCostingService.GetAvailableItemsForTransfer(null, null)
                        }; 
                }, delegate(object sender, RunWorkerCompletedEventArgs args)
                {
                    if (args.Error == null)
                    {
                        try
                        {
                            m_TransferBatchData = (TransferBatchData) args.Result;
                            // The batch entity comes from the configuration stored by CreateBatch;
                            // with no configuration it only has DateTo set.
                            ITransferBatch transferBatch = MapTransferBatchFromConfiguration(m_Configuration);
                            UpdateAccountCodes();

                            m_ViewObject = new TransferBatchViewObject(transferBatch);
                            m_ViewObject.SetupItemsForTransfer(m_TransferBatchData.ItemsForTransfer, m_ViewObject.TransferSales, m_ViewObject.TransferCosts);

                            // Only the new-batch path listens for property changes, so toggles,
                            // date changes and Include changes update rows and totals.
                            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                            SetupGrid();

                            m_View.SetDataSource(m_ViewObject);
                            m_View.IsBusy = false;
                        }
                        catch (Exception ex)
                        {
                            ShowErrorView(ex);
                        }
                        // Runs whether or not building the view succeeded, but only when the
                        // worker itself did not fail.
                        AllocateJobCostingCacheKey();
                    }                    
                    else
                        ShowErrorView(args.Error);
                });

            m_View.IsBusy = true;
            executionWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Fills empty account codes on loaded items from each account's CRM defaults; nothing
        /// happens when the item list is null.
        /// </summary>
        private void UpdateAccountCodes()
        {
            if (m_TransferBatchData.ItemsForTransfer == null)
                return;

            // Accounts are deduplicated first, so items A, A and B with empty codes give two
            // service calls, not three.
            foreach (var accountId in m_TransferBatchData.ItemsForTransfer.Where(x=> string.IsNullOrEmpty(x.AccountCode)).Select(x=> x.AccountId).Distinct().ToList())
            {
                // This call is synchronous; it runs in the worker's completion step for both load
                // paths.
                var defaults = m_JobCostingService.GetCrmJobCostingDefault(m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(accountId));

                // Accounts with no defaults or an empty account code are skipped, and their items
                // keep an empty code.
                if (string.IsNullOrEmpty(defaults?.AccountCode)) continue;

                foreach (var item in m_TransferBatchData.ItemsForTransfer.Where(x => string.IsNullOrEmpty(x.AccountCode) && x.AccountId.Equals(accountId)))
                {
                    item.AccountCode = defaults.AccountCode;
                }
            }
        }

        /// <summary>
        /// Builds a fresh batch entity from the enterprise configuration: accounting system, file
        /// location, sales/costs toggles and roll-up flags.
        /// </summary>
        private ITransferBatch MapTransferBatchFromConfiguration(IJobCostingEnterpriseConfiguration configuration)
        {
            var transferBatch = m_DomainEntitiesProvider.CreateSequoiaEntity<ITransferBatch>();

            // With a null configuration none of these are set and only DateTo is filled below.
            if (configuration != null)
            {
                if (configuration.JobCostingAccountingSystem != null)
                {
                    transferBatch.AccountingSystem = m_LookupService.GetSingleLookup<IAccountingSystemLookup>(
                        string.Format(CultureInfo.InvariantCulture, "Id = '{0}'", configuration.JobCostingAccountingSystem?.Id));
                }

                transferBatch.TransferFileLocation = configuration.DefaultPathForBatchTransferFiles;
                transferBatch.TransferSales = configuration.TransferSalesInvoiceDataToAccountingSystem;
                transferBatch.TransferCosts = configuration.TransferPurchaseInvoiceDataToAccountingSystem;
                transferBatch.RollUpCostsByNominalCode = configuration.RollUpCostsByNominalCode;
                transferBatch.RollUpSalesByNominalCode = configuration.RollUpSalesByNominalCode;
            }

            // The date range ends at the current time; UpdateSales and UpdateCosts use it as an
            // inclusive upper bound.
            transferBatch.DateTo = DateTime.Now;

            return transferBatch;
        }
        
        /// <summary>
        /// Creates a new binding source over the view object's rows, builds the grid and its
        /// toolbar, and places the grid in the view.
        /// </summary>
        private void SetupGrid()
        {
            m_RowBindingList = new BindingSource
                                   {
                                       DataSource = m_ViewObject.TransferBatchRows
                                   };

            m_RowBindingList.CurrentChanged += OnCurrentChanged;
            m_RowBindingList.CurrentItemChanged += OnCurrentItemChanged;

            // The grid layout is chosen by this builder ID; the toolbar adds a static label and
            // the Include All and Exclude All buttons at positions 1 and 2.
            m_GridPresenter.BuildGrid(@"grid://transferBatchEditorGridBuilder");
            m_GridPresenter.DataSource = m_RowBindingList;
            m_GridPresenter.AddStaticToolbarItem("Costs / Sales");
            m_GridPresenter.AddToolbarItemOnly("Include All", Properties.Resources.SelectAll, 1, IncludeAllCommand);
            m_GridPresenter.AddToolbarItemOnly("Exclude All", Properties.Resources.Cancel, 2, ExcludeAllCommand);
            m_View.SetGrid(m_GridPresenter.View);
        }

        /// <summary>
        /// Asks the service for the shared transfer batch cache slot. When it is free or already
        /// held by the current user the refresh timer is (re)started; otherwise the user is warned
        /// and no timer is started.
        /// </summary>
        private void AllocateJobCostingCacheKey()
        {
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                {
                    // The identifier is built once from a module constant and reused, so every
                    // allocation and the expiry in HostClosed use the same key.
                    if (m_TransferBatchCacheKey == null)
                    {
                        m_TransferBatchCacheKey =
                            m_DomainEntitiesProvider.MakeEntityIdentifier<ITransferBatch>(
                                ModuleConstants.TransferBatchEditorCacheLockingId);
                    }

                    e.Result = m_JobCostingService.AllocateJobCostingCacheKey(m_TransferBatchCacheKey);
                },
                (obj, e) =>
                {
                    if (e.Error != null)
                    {
                        Logger.Error(x => x.Message(@"Unable to allocate the Transfer Batch cache key").Exception(e.Error));
                        // After a failed call the timer is only restarted if one already exists,
                        // so a first allocation that fails is not retried.
                        if (m_Timer != null)
                            StartTimer();
                        return;
                    }

                    var result = (IJobCostingCacheAllocation)e.Result;

                    // Example: if the slot is locked by a different user ID, only the warning is
                    // shown and the allocation is not repeated.
                    if ((result.IsLocked && result.LockingUser == m_CurrentUserId) || result.IsLocked == false)
                        StartTimer();
                    else
                        m_MessageBoxService.Alert(
                            "Transfer Batch",
                            "Cache is allocated to another user.",
                            "Another user is currently working with a transfer batch.",
                            DialogIcon.Warning);
                });

            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Restarts the shared timer with a one-minute due time and period, creating it from the
        /// factory on first use.
        /// </summary>
        private void StartTimer()
        {
            // The timer is stopped before Start so that an already running timer is not started
            // twice.
            m_Timer?.Stop();

            if (m_Timer == null)
            {
                m_Timer = m_TimerFactory.GetTimer();
            }

            // The state object passed to Elapsed is a new, empty object and Elapsed does not read
            // it.
            m_Timer.Start(Elapsed, new object(), TimeSpan.FromMinutes(1), TimeSpan.FromMinutes(1));
        }

        /// <summary>
        /// Each tick stops the timer and allocates again; the allocation's completion step starts
        /// it again if the slot is still ours, giving a refresh about every minute.
        /// </summary>
        private void Elapsed(object state)
        {
            m_Timer.Stop();
            AllocateJobCostingCacheKey();
        }

        /// <summary>
        /// Switches the view to its error state with fixed texts and code, clears the busy flag and
        /// logs the exception; used by both load paths.
        /// </summary>
        private void ShowErrorView(Exception ex)
        {
            m_View.ActivityName = @"Fetching Transfer Data";
            m_View.ErrorMessage = @"Failed to fetch Transfer data";
            m_View.ErrorCode = @"800012";
            m_View.IsBusy = false;
            m_View.IsError = true;

            Logger.Error(x => x.Message(@"Unable to transfer batch data to accounting system")
                .Exception(ex));
        }

        /// <summary>
        /// Reacts to the view object's property changes: the sales and costs toggles rebuild and
        /// re-total their row type, date changes rebuild both types, and a row's Include change
        /// re-totals only that row's type.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<TransferBatchViewObject>(x => x.TransferSales))
            {
                UpdateSales();
                UpdateSaleTotals();
            }

            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<TransferBatchViewObject>(x => x.TransferCosts))
            {
                UpdateCosts();
                UpdateCostTotals();
            }

            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<TransferBatchViewObject>(x => x.DateFrom) ||
                e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<TransferBatchViewObject>(x => x.DateTo))
            {
                UpdateSales();
                UpdateCosts();
                RecalculateCharges();
            }

            // This branch needs the sender to be a row; any other sender returns without a change.
            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<TransferBatchRowViewObject>(x => x.Include))
            {
                var row = sender as TransferBatchRowViewObject;

                if (row == null)
                    return;

                if(row.Type == ItemTransferType.Sale)
                    UpdateSaleTotals();
                else
                    UpdateCostTotals();
            }
        }

        /// <summary>
        /// Rebuilds the sale rows from the full item list using the current date range, or leaves
        /// none when sales transfer is off.
        /// </summary>
        private void UpdateSales()
        {
            m_RowBindingList.CurrentChanged -= OnCurrentChanged;
            m_RowBindingList.CurrentItemChanged -= OnCurrentItemChanged;
            // Handlers are detached while rows are removed and re-added so that grid current-row
            // events and property changes raised meanwhile are not handled; every path reattaches
            // them in the same order.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            m_ViewObject.RemoveItemsFromGrid(
                m_ViewObject.TransferBatchRows.Where(x => x.Type == ItemTransferType.Sale).ToArray());

            // With sales switched off the sale rows stay removed and only the handlers and binding
            // are restored.
            if(!m_ViewObject.TransferSales)
            {
                m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                m_RowBindingList.CurrentChanged += OnCurrentChanged;
                m_RowBindingList.CurrentItemChanged += OnCurrentItemChanged;
                m_RowBindingList.ResetBindings(false);
                return;
            }

            // Items come from m_TransferBatchData, not the grid, so rows removed earlier by a
            // narrower filter come back.
            var sales = m_TransferBatchData.ItemsForTransfer.Where(x => x.ItemTransferType == ItemTransferType.Sale).ToList();

            // DateFrom is optional and both bounds are inclusive. Example: with DateFrom empty and
            // DateTo now, every sale generated up to now is shown; with DateFrom set to the first
            // of a month, earlier sales drop out.
            m_ViewObject.SetupItemsForTransfer(m_ViewObject.DateFrom.HasValue
                                                   ? sales.Where(
                                                       x =>
                                                       x.GeneratedOn >= m_ViewObject.DateFrom.Value &&
                                                       x.GeneratedOn <= m_ViewObject.DateTo).ToList()
                                                   : sales.Where(x => x.GeneratedOn <= m_ViewObject.DateTo).ToList(),
                                               m_ViewObject.TransferSales, m_ViewObject.TransferCosts);

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            m_RowBindingList.CurrentChanged += OnCurrentChanged;
            m_RowBindingList.CurrentItemChanged += OnCurrentItemChanged;
            m_RowBindingList.ResetBindings(false);
        }

        /// <summary>
        /// Same steps as UpdateSales, applied to cost items and the costs toggle.
        /// </summary>
        private void UpdateCosts()
        {
            m_RowBindingList.CurrentChanged -= OnCurrentChanged;
            m_RowBindingList.CurrentItemChanged -= OnCurrentItemChanged;
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;

            m_ViewObject.RemoveItemsFromGrid(
                m_ViewObject.TransferBatchRows.Where(x => x.Type == ItemTransferType.Cost).ToArray());

            if (!m_ViewObject.TransferCosts)
            {
                m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
                m_RowBindingList.CurrentChanged += OnCurrentChanged;
                m_RowBindingList.CurrentItemChanged += OnCurrentItemChanged;
                m_RowBindingList.ResetBindings(false);
                return;
            }

            var costs = m_TransferBatchData.ItemsForTransfer.Where(x => x.ItemTransferType == ItemTransferType.Cost).ToList();

            m_ViewObject.SetupItemsForTransfer(m_ViewObject.DateFrom.HasValue ?
                                                    costs.Where(x => x.GeneratedOn >= m_ViewObject.DateFrom.Value && x.GeneratedOn <= m_ViewObject.DateTo).ToList() : 
                                                    costs.Where(x => x.GeneratedOn <= m_ViewObject.DateTo).ToList(),
                                               m_ViewObject.TransferSales, m_ViewObject.TransferCosts);

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
            m_RowBindingList.CurrentChanged += OnCurrentChanged;
            m_RowBindingList.CurrentItemChanged += OnCurrentItemChanged;
            m_RowBindingList.ResetBindings(false);
        }

        #region IHostCloseHandler Members

        /// <summary>
        /// Leaves cancel unchanged, so closing always goes ahead.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            
        }

        /// <summary>
        /// Releases what the presenter holds: the timer is stopped and dropped, the cache key is
        /// expired if one was allocated, and the four aggregator subscriptions from BindEvents are
        /// removed.
        /// </summary>
        public void HostClosed()
        {
            m_Timer?.Stop();
            m_Timer = null;

            // The key is only present after a new batch has tried an allocation, so opening an
            // existing batch expires nothing.
            if (m_TransferBatchCacheKey != null)
            {
                m_JobCostingService.ExpireJobCostingCache(m_TransferBatchCacheKey);
            }

            m_EventAggregator.GetEvent<VatCodeUpdatedEvent>().Unsubscribe(VatCodeUpdatedEventHandler);
            m_EventAggregator.GetEvent<ChargeCodeUpdatedEvent>().Unsubscribe(ChargeCodeUpdatedEventHandler);
            m_EventAggregator.GetEvent<CrmJobCostingDefaultsUpdatedEvent>().Unsubscribe(CrmJobCostingDefaultsUpdatedEventHandler);
            m_EventAggregator.GetEvent<TransferBatchCheckChangedEvent>().Unsubscribe(OnTransferBatchCheckChanged);
        }

        #endregion

        /// <summary>
        /// Pushes the row's validation errors to the view as error popups and returns their count.
        /// The Select is lazy and runs inside AddRange, so an exception while reading the errors is
        /// caught here too.
        /// </summary>
        private int SetViewValidationMessages(TransferBatchRowViewObject row)
        {
            var validationMessages = new List<PopupNotificationMessage>();

            try
            {
                var validationErrors =
                    row.ValidationErrors.Select(
                        x => new PopupNotificationMessage {Message = x.ErrorMessage, MessageLevel = MessageLevel.Error});
                validationMessages.AddRange(validationErrors);
            }
            catch (Exception ex)
            {
                // A failure is logged and shown as one warning message, so the return value is
                // then 1.
                Logger.Error(
                    x =>
                    x.Message(@"An unexpected error occured validating a BatchTransfer row.").Exception(
                        ex));
                validationMessages.Add(new PopupNotificationMessage
                                           {Message = ex.Message, MessageLevel = MessageLevel.Warning});
            }

            m_View.SetValidationMessages(validationMessages);
            return validationMessages.Count;
        }

        /// <summary>
        /// Fires when the current row's values change; messages are shown only when there are any
        /// and the hidden flag is not set.
        /// </summary>
        private void OnCurrentItemChanged(object sender, EventArgs e)
        {
            var current = m_RowBindingList.Current as TransferBatchRowViewObject;

            if (current == null)
                return;

            if(SetViewValidationMessages(current) > 0 && !m_ValidationNotificationHidden)
            {
                m_View.ShowValidationMessages(true);
            }
            else
                m_View.ShowValidationMessages(false);
        }

        /// <summary>
        /// Fires when a different row becomes current; with no current row the messages are hidden.
        /// </summary>
        private void OnCurrentChanged(object sender, EventArgs e)
        {
            var current = m_RowBindingList.Current as TransferBatchRowViewObject;

            if (current == null)
            {
                m_View.ShowValidationMessages(false);
                return;
            }

            m_View.ShowValidationMessages(SetViewValidationMessages(current) > 0);

            // Clears the hidden flag, so the next item change on this row can show its messages
            // again.
            m_ValidationNotificationHidden = false;
        }
        #endregion
    }
}
