/*
 * Edits one stock record in a host window: OpenEntity loads an existing record by reference
 * number, or CreateDutyPaidStock builds a new duty-paid one. Either way the record is wrapped in a
 * StockRecordViewObject that the view, the stock details presenter and, for non-duty-paid records,
 * the combined declaration presenter all share. One of those two methods must run first, because
 * the command handlers, HostClosing and the item-update handler all read m_StockRecord. Saving
 * runs view checks, entity validation and a commodity-code check on new items before calling the
 * warehousing service. Worksheet import turns CHIEF or CDS rows into stock items and marks the
 * record dirty, so closing the window prompts to save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Events;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Worksheet;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.CdsWorksheets;
using CYRETIX.Sequoia.Client.Interface.CustomsTariff;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CustomsWarehousing;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.DataContracts;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor
{
    public partial class StockRecordEditorHostPresenter : IStockRecordEditorHostPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IStockDetailsPresenter m_StockDetailsPresenter;
        private readonly ITransitionalDataController m_TransitionalDataController;
        private readonly ICustomsTariffServiceClientProxyFacade m_TariffServiceClientProxyFacade;
        private readonly ICustomsWarehousingServiceClient m_CustomsWarehousingService;
        /// <summary>
        /// Resolved only in OpenEntity and only for records that are not duty-paid, so it stays
        /// null for duty-paid records; DoSave and HostClosed check for null before using it.
        /// </summary>
        private IStockDeclarationCombinedDeclarationTypePresenter m_StockDeclarationCombinedDeclarationTypePresenter;
        /// <summary>
        /// The single view object shared with the view and the child presenters; it is replaced on
        /// each OpenEntity or CreateDutyPaidStock call.
        /// </summary>
        private StockRecordViewObject m_StockRecord;
        /// <summary>
        /// Depositor and owner each get their own lookup manager built from the same dialog and
        /// lookup services; HostClosed tears both down.
        /// </summary>
        private readonly ISequoiaEntityAccountLookupManager m_DepositorAccountManager;
        private readonly SequoiaEntityAccountLookupManager m_OwnerAccountManager;
        /// <summary>
        /// Kept so HostClosed can unsubscribe this exact handler from StockItemUpdatedEvent.
        /// </summary>
        private SubscriptionToken m_StockItemUpdatedToken;
        private readonly ICdsWorksheetTransitionalDataController m_CdsWorksheetTransitionalDataController;
        private readonly ICdsWorksheetServiceClient m_CdsWorksheetServiceClient;
        /// <summary>
        /// One static logger per type, named after the declaring class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// PromptCustom returns the id of the button the user pressed;
        /// GetWorksheetTypeToUseToCreateStockItems maps these ids back to a worksheet type.
        /// </summary>
        private const int ChiefButtonId = 100;
        private const int CdsButtonId = 200;
        private const int CancelButtonId = 300;

        public IStockRecordEditorHostView View { get; private set; }
        public ICommand Save { get; private set; }
        public ICommand Delete { get; private set; }
        public ICommand LookupDepositorCommand { get; set; }
        public ICommand LookupOwnerCommand { get; set; }
        public ICommand ImportWorksheet { get; set; }
        public ICommand OpenJobCommand { get; set; }
        public ICommand StockAuditReportCommand { get; set; }

        public StockRecordEditorHostPresenter(IUnityContainer unityContainer,
                                              IStockRecordEditorHostView view,
                                              IServiceClientFactory serviceClientFactory,
                                              IMessageBoxService messageBoxService,
                                              IDomainEntitiesProvider domainEntitiesProvider,
                                              IDelegateCommandFactory delegateCommandFactory,
                                              IValidationDialogService validationDialogService,
                                              IEventAggregator eventAggregator,
                                              ISequoiaEntityLookupService lookupService,
                                              ILookupDialogService lookupDialogService,
                                              IStockDetailsPresenter stockDetailsPresenter,
                                              ITransitionalDataController transitionalDataController,
                                              ICustomsTariffServiceClientProxyFacade tariffServiceClientProxyFacade,
                                              ICdsWorksheetTransitionalDataController cdsWorksheetTransitionalDataController)
        {
            m_UnityContainer = unityContainer;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_ValidationDialogService = validationDialogService;
            m_EventAggregator = eventAggregator;
            m_LookupService = lookupService;
            m_StockDetailsPresenter = stockDetailsPresenter;
            m_TransitionalDataController = transitionalDataController;
            m_TariffServiceClientProxyFacade = tariffServiceClientProxyFacade;
            m_CdsWorksheetTransitionalDataController = cdsWorksheetTransitionalDataController;
            View = view;

            // The account managers are built here rather than injected, so each presenter owns its
            // own pair and must tear them down itself.
            m_DepositorAccountManager = new SequoiaEntityAccountLookupManager(lookupDialogService, m_LookupService);
            m_OwnerAccountManager = new SequoiaEntityAccountLookupManager(lookupDialogService, m_LookupService);

            // Commands and the event subscription are set up in the constructor, so both exist
            // before SetupView hands this presenter to the view.
            SetupCommands();
            BindEvents();

            // Service clients come from the factory rather than from constructor injection.
            m_CustomsWarehousingService = serviceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
            m_CdsWorksheetServiceClient = serviceClientFactory.GetServiceClient<ICdsWorksheetServiceClient>();
        }

        private void BindEvents()
        {
            m_StockItemUpdatedToken =
                m_EventAggregator.GetEvent<StockItemUpdatedEvent>().Subscribe(UpdateStockItemHandler);
        }

        /// <summary>
        /// Runs for every StockItemUpdatedEvent. An event for an item that is not in this record is
        /// ignored, because the item is matched by its wrapped entity Id.
        /// </summary>
        private void UpdateStockItemHandler(IEntityIdentifier identifier)
        {
            var stockItemViewObject = m_StockRecord.StockItems.FirstOrDefault(x => x.WrappedEntity.Id == identifier.Id);
            if (stockItemViewObject == null)
                return;

            // The item is fetched again from the server by its lot number, and the new view object
            // replaces the old one so that server-side changes appear in the editor.
            var stockRecordItem = m_CustomsWarehousingService.GetStockRecordItem(stockItemViewObject.StockLotNumber);
            m_StockRecord.UpdateStockItem(new StockRecordItemViewObject(stockRecordItem, m_DomainEntitiesProvider, m_EventAggregator));
        }

        public bool OpenEntity(string stockReferenceNumber)
        {
            // GetStockRecord turns a service exception into null, so a failed fetch and a missing
            // record both land in the branch below.
            IStockRecord stockRecord = GetStockRecord(stockReferenceNumber);
            if (stockRecord == null)
            {
                NotifyUnableToFetchRecord(stockReferenceNumber);
                return false;
            }

            m_StockRecord = new StockRecordViewObject(stockRecord, m_DomainEntitiesProvider, m_LookupService, m_EventAggregator);
            m_StockDetailsPresenter.SetupPresenter(m_StockRecord);
            // Duty-paid records have no declaration tab. The declaration presenter must be
            // resolved before SetupView, because SetupView's non-duty-paid branch reads its View.
            if (!m_StockRecord.DutyPaid)
            {
                m_StockDeclarationCombinedDeclarationTypePresenter = m_UnityContainer.Resolve<IStockDeclarationCombinedDeclarationTypePresenter>();
                m_StockDeclarationCombinedDeclarationTypePresenter.SetPresenter(m_StockRecord);
            }
            SetupView();

            // Dirty flags are cleared after setup so that just opening a record does not make
            // HostClosing ask to save.
            m_StockRecord.IsDirty = false;
            if (m_StockRecord.CombinedStockDeclaration != null)
                m_StockRecord.CombinedStockDeclaration.IsDirty = false;

            return true;
        }

        public void CreateDutyPaidStock()
        {
            // A new record whose Id is still Guid.Empty counts as unsaved throughout this class.
            // That is how DoSave, SetupView and OnStockRecordPropertyChanged tell a new duty-paid
            // record from a saved one.
            IStockRecord stockRecord = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecord>();
            // Empty owner and depositor parties are created up front so the account lookups and
            // bindings have objects to work on.
            stockRecord.Owner = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
            stockRecord.Depositor = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockParty>();
            stockRecord.DutyPaid = true;
            stockRecord.IntoWarehouseDateTime = DateTime.Now;

            m_StockRecord = new StockRecordViewObject(stockRecord, m_DomainEntitiesProvider, m_LookupService, m_EventAggregator);
            m_StockDetailsPresenter.SetupPresenter(m_StockRecord);
            SetupView();

            // Subscribed after SetupView and before the warehouse authorisation is chosen below.
            // Any change notification from that choice therefore already reaches the site-loading
            // handler.
            m_StockRecord.PropertyChanged += OnStockRecordPropertyChanged;

            // Selects authorisations active at the current time. With {0} set to now, a row passes
            // when ActiveFromDate is on or before now and ActiveToDate is either null or later
            // than now.
            const string lookupFilter = "ActiveFromDate <= '{0}' AND (ActiveToDate Is Null OR ActiveToDate > '{0}')";
            m_StockRecord.WarehouseAuthorisations.AddRange(
                m_LookupService.Lookup(typeof(IWarehouseAuthorisationLookup), new SequoiaQuery(String.Format(lookupFilter, DateTime.Now))).Cast<IWarehouseAuthorisationLookup>());

            // When exactly one authorisation is active it is chosen automatically. With zero or
            // several, the user has to pick one.
            if (m_StockRecord.WarehouseAuthorisations.Count == 1)
            {
                m_StockRecord.WarehouseAuthorisationLookup = m_StockRecord.WarehouseAuthorisations[0];
            }
        }

        private void OnStockRecordPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Only new duty-paid records react. A saved record (non-empty Id) or a non-duty-paid
            // record returns at once.
            if (m_StockRecord.DutyPaid == false || m_StockRecord.WrappedEntity.Id.Equals(Guid.Empty) == false)
                return;

            // Only a change of the selected warehouse authorisation reloads the sites; every other
            // property change is ignored.
            if (eventArgs.PropertyName != Utilities.GetMemberName<StockRecordViewObject>(x => x.WarehouseAuthorisationLookup))
                return;

            // The old site list and selection are cleared first, so no site left from the previous
            // authorisation stays selected.
            m_StockRecord.WarehouseSites.Clear();
            m_StockRecord.WarehouseSiteLookup = null;

            // Sites are queried by the authorisation value of the newly selected lookup.
            string lookupFilter = String.Format("WarehouseAuthorisation = '{0}'", m_StockRecord.WarehouseAuthorisationLookup.WarehouseAuthorisation);
            m_StockRecord.WarehouseSites.AddRange(
                m_LookupService.Lookup(typeof(IWarehouseSiteLookup), new SequoiaQuery(lookupFilter)).Cast<IWarehouseSiteLookup>());

            // As with authorisations, a single matching site is selected automatically.
            if (m_StockRecord.WarehouseSites.Count == 1)
            {
                m_StockRecord.WarehouseSiteLookup = m_StockRecord.WarehouseSites[0];
            }

            View.EnableWarehouseSites();
        }

        /// <summary>
        /// Sets cancel to true to keep the window open. A clean record, including its combined
        /// declaration when there is one, closes without a prompt.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (m_StockRecord.IsDirty || (m_StockRecord.CombinedStockDeclaration != null && m_StockRecord.CombinedStockDeclaration.IsDirty))
            {
                PromptSaveResult saveResult = m_MessageBoxService.PromptSave();
                // Cancel keeps the window open and No closes it without saving. Any other answer
                // goes on to save.
                if (saveResult == PromptSaveResult.Cancel)
                {
                    cancel = true;
                    return;
                }

                if (saveResult == PromptSaveResult.No)
                {
                    cancel = false;
                    return;
                }

                // After a save attempt the window closes only if DoSave succeeded; a failed save
                // keeps it open with the user's edits intact.
                cancel = DoSave() == false;
            }
            else
            {
                cancel = false;
            }
        }

        /// <summary>
        /// Returns true only when all three stages pass in order: view validation, entity and
        /// commodity validation, then the service call.
        /// </summary>
        private bool DoSave()
        {
            if (!View.Validate())
                return false;

            if (!ValidateStockRecord())
                return false;

            try
            {
                // A duty-paid record that has never been saved (empty Id) is created through its
                // own service call; every other record is updated through SaveStockRecord.
                if (m_StockRecord.DutyPaid && m_StockRecord.WrappedEntity.Id.Equals(Guid.Empty))
                    m_CustomsWarehousingService.CreateDutyPaidStockRecord(m_StockRecord.WrappedEntity as IStockRecord);
                else
                    m_CustomsWarehousingService.SaveStockRecord(m_StockRecord.WrappedEntity as IStockRecord);

                // Only the main record's dirty flag is reset here. The declaration presenter, if
                // there is one, is torn down after a successful save.
                m_StockRecord.IsDirty = false;
                m_StockDeclarationCombinedDeclarationTypePresenter?.TearDown();
            }
            catch (Exception ex)
            {
                // Any service failure is logged and shown to the user, and false is returned so
                // HostClosing keeps the window open.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to update the stock record.")
                                   .Exception(ex));

                m_MessageBoxService.Alert(Resources.StockRecordPresenterSaveCaption,
                                            Resources.StockRecordPresenterSaveFailedText,
                                            Resources.StockRecordPresenterSaveFailedMessage,
                                            DialogIcon.Error);
                return false;
            }

            // Pending CDS worksheet headers are finalised only after the stock record has been
            // saved successfully.
            if (m_CdsWorksheetTransitionalDataController.HasWorksheetHeadersToFinalise)
                m_CdsWorksheetTransitionalDataController.FinaliseWorksheetHeadersAfterStockRecordSaved();

            return true;
        }

        /// <summary>
        /// Collects every failure into one list so the validation dialog can show them together.
        /// </summary>
        private bool ValidateStockRecord()
        {
            // Validation runs up to the Error level only, and every entity result is recorded as
            // an error.
            var vc = new ValidationContext
                     {
                         ValidationLevel = ValidationLevel.Error,
                         ValidationMode = ValidationMode.UpToSpecifiedLevel
                     };
            List<FailedValidationResult> failedValidationResults = m_StockRecord.WrappedEntity.Validate(vc)
                .Select(x => new FailedValidationResult
                {
                    ErrorMessage = x.ErrorMessage,
                    RuleName = x.RuleName,
                    ErrorType = FailedValidationType.Error
                })
                .ToList();

            // The tariff service checks commodity codes only for new items (empty Id) that have a
            // code. Items that already exist, and items with no code, are skipped. For example, a
            // new item whose code the tariff service rejects adds one CommodityCodeInvalidRule
            // error.
            failedValidationResults.AddRange(m_StockRecord.StockItems
                .Where(stockItemViewObject =>
                    stockItemViewObject.WrappedEntity.Id.Equals(Guid.Empty) &&
                    string.IsNullOrEmpty(stockItemViewObject.CommodityCode) == false &&
                    m_TariffServiceClientProxyFacade.IsValidCommodityCode(stockItemViewObject.CommodityCode) == false)
                .Select(stockItemViewObject =>
                    new FailedValidationResult
                    {
                        ErrorMessage = String.Format(Resources.CommodityCodeXIsInvalidErrorMessage, stockItemViewObject.CommodityCode),
                        ErrorType = FailedValidationType.Error,
                        RuleName = "CommodityCodeInvalidRule"
                    }));

            // The dialog service takes the combined list and its return value decides whether the
            // save goes ahead.
            return m_ValidationDialogService.CheckAndNotify(failedValidationResults);
        }

        /// <summary>
        /// Each step has a null guard. For example, m_StockRecord is still null if OpenEntity
        /// failed to fetch the record.
        /// </summary>
        public void HostClosed()
        {
            if (m_StockDetailsPresenter != null)
                m_StockDetailsPresenter.HostClosed();

            if (m_DepositorAccountManager != null)
                m_DepositorAccountManager.TearDown();

            if (m_OwnerAccountManager != null)
                m_OwnerAccountManager.TearDown();

            if (m_StockRecord != null)
                m_StockRecord.PropertyChanged -= OnStockRecordPropertyChanged;

            // Unsubscribing stops the event aggregator from calling UpdateStockItemHandler on a
            // closed editor.
            if (m_StockItemUpdatedToken != null)
                m_EventAggregator.GetEvent<StockItemUpdatedEvent>().Unsubscribe(m_StockItemUpdatedToken);

            if (m_StockDeclarationCombinedDeclarationTypePresenter != null)
                m_StockDeclarationCombinedDeclarationTypePresenter.TearDown();
        }

        private void SetupView()
        {
            // The view binds to the shared record, then embeds the stock details presenter's
            // control.
            View.Setup(this, m_StockRecord);
            View.SetStockDetailsControl(m_StockDetailsPresenter.View as System.Windows.Forms.Control);
            SetupAccountLookups(m_StockRecord);

            // Duty-paid records hide the declaration tab. The owner and warehouse authorisation
            // fields are enabled only while the record is still unsaved.
            if (m_StockRecord.DutyPaid)
            {
                View.HideDeclarationTab();
                if (m_StockRecord.WrappedEntity.Id.Equals(Guid.Empty))
                {
                    View.EnableOwner();
                    View.EnableWarehouseAuthorisation();
                }
            }
            else
            {
                // Relies on OpenEntity having resolved the declaration presenter for non-duty-paid
                // records.
                View.SetCombinedDeclarationControl(m_StockDeclarationCombinedDeclarationTypePresenter.View as System.Windows.Forms.Control);
            }

            // A record whose stock details are complete is shown read-only.
            if (m_StockRecord.StockDetailsComplete)
                View.SetReadOnly(EditMode.None);
        }

        private void AlertInactiveAccount(bool isDepositorActive, bool isOwnerActive, StockRecordViewObject stockRecord)
        {
            if (isDepositorActive && isOwnerActive)
                return;

            var sb = new StringBuilder();
            if (!isDepositorActive && !isOwnerActive)
            {
                if (stockRecord.Depositor.ShortCode == stockRecord.Owner.ShortCode)
                {
                    sb.Append(string.Format("The account specified for both Owner and Depsoitor [{0}] has been deactivated, you should reactivate this account before attempting to add or remove stock.", stockRecord.Owner.ShortCode));
                    m_MessageBoxService.Alert("Sequoia Warehousing", "Deactivated Account Detected", sb.ToString());
                }
                else
                {
                    sb.Append("The following accounts have been deactivated");
                    sb.Append(Environment.NewLine);
                    sb.Append(stockRecord.Depositor.ShortCode);
                    sb.Append(Environment.NewLine);
                    sb.Append(stockRecord.Owner.ShortCode);
                    sb.Append(Environment.NewLine);
                    sb.Append("You should reactivate the above accounts before attempting to add or remove stock.");
                    m_MessageBoxService.Alert("Sequoia Warehousing", "Deactivated Accounts Detected", sb.ToString());
                }
            }
            else
            {
                var deactivatedAccount = isDepositorActive ? string.Format("The Owner account [{0}] has been deactivated, you should reactivate this account before attempting to add or remove stock.", stockRecord.Owner.ShortCode)
                  : string.Format("The Depositor account [{0}] has been deactivated, you should reactivate this account before attempting to add or remove stock.", stockRecord.Depositor.ShortCode);
                sb.Append(deactivatedAccount);
                m_MessageBoxService.Alert("Sequoia Warehousing", "Deactivated Account Detected", sb.ToString());
            }
        }

        private void NotifyUnableToFetchRecord(string stockReferenceNumber)
        {
            // The alert includes the reference number the user tried to open.
            m_MessageBoxService.Alert(Resources.EditDialogTitle, Resources.UnableToEditMessage,
                                      string.Format(Resources.UnableToOpenInstruction, stockReferenceNumber));
        }

        /// <summary>
        /// Returns null rather than throwing, and logs the exception, so the caller has one failure
        /// path.
        /// </summary>
        private IStockRecord GetStockRecord(string stockReferenceNumber)
        {
            try
            {
                return m_CustomsWarehousingService.GetStockRecord(stockReferenceNumber);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Unable to fetch a stock record for editing")
                                .Exception(ex));
            }
            return null;
        }

        /// <summary>
        /// Publishes the record's entity identifier on AuditReportEvent for whatever subscriber
        /// produces the report.
        /// </summary>
        private void StockAuditReportCommandHandler(object obj)
        {
            var entityId = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_StockRecord.WrappedEntity);
            m_EventAggregator.GetEvent<AuditReportEvent>().Publish(entityId);
        }

        /// <summary>
        /// Publishes the record's entity identifier on OpenJobEvent.
        /// </summary>
        private void OpenJobCommandHandler(object obj)
        {
            var entityId = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_StockRecord.WrappedEntity);
            m_EventAggregator.GetEvent<OpenJobEvent>().Publish(entityId);
        }

        private void ImportWorksheetCommandHandler(object obj)
        {
            // Import is refused once the stock details are complete.
            if (m_StockRecord.StockDetailsComplete)
            {
                m_MessageBoxService.Alert(Resources.ImportWorksheetWindowCaption,
                    Resources.UnableToImportWorksheetMainInstruction,
                    Resources.UnableToImportWorksheetWhenStockDetailsCompleteExplanation);
                return;
            }

            // The depositor short code selects which worksheet rows belong to this record, so
            // import is refused when it is missing, or when the depositor itself is null.
            if (string.IsNullOrEmpty(m_StockRecord.Depositor?.ShortCode))
            {
                m_MessageBoxService.Alert(Resources.ImportWorksheetWindowCaption,
                    Resources.UnableToImportWorksheetMainInstruction,
                    Resources.DepositorShortCodeRequiredMessage);
                return;
            }

            switch (GetWorksheetTypeToUseToCreateStockItems())
            {
                case StockItemWorksheetType.Chief:
                    CreateStockItemsFromChiefWorksheet();
                    break;
                case StockItemWorksheetType.Cds:
                    CreateStockItemsFromCdsWorksheet();
                    break;
                // None means the user cancelled or closed the choice dialog, so nothing is
                // imported.
                case StockItemWorksheetType.None:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        private StockItemWorksheetType GetWorksheetTypeToUseToCreateStockItems()
        {
            // Asks the user to choose between CHIEF and CDS. The result is the id of the button
            // pressed, compared with the constants below.
            int chooseWorksheetTypeResult = m_MessageBoxService.PromptCustom(new CustomDialogConfig
            {
                Buttons = new[]
                {
                    new CustomDialogButton(ChiefButtonId, "CHIEF"),
                    new CustomDialogButton(CdsButtonId, "CDS"),
                    new CustomDialogButton(CancelButtonId, "Cancel")
                },
                WindowTitle = Resources.StockRecordEditorHostPresenterChooseWorksheetTypeTitle,
                MainInstruction = Resources.StockRecordEditorHostPresenterChooseWorksheetTypeInstructions,
                DefaultButtonId = 2
            });

            if (chooseWorksheetTypeResult == ChiefButtonId)
            {
                return StockItemWorksheetType.Chief;
            }

            if (chooseWorksheetTypeResult == CdsButtonId)
            {
                return StockItemWorksheetType.Cds;
            }

            // Cancel, or any other result that matches neither constant, maps to None.
            return StockItemWorksheetType.None;
        }

        private void CreateStockItemsFromCdsWorksheet()
        {
            // Fetches the CDS worksheet rows for this depositor's short code and passes them to
            // the entity, which builds stock items from them.
            var worksheetRowsForThisStockRecord = m_CdsWorksheetTransitionalDataController.GetWorksheetRowsToCreateStockItemsFor(m_StockRecord.Depositor.ShortCode);

            ((IStockRecord)m_StockRecord.WrappedEntity).CreateStockItemsFromCdsWorksheetRows(
                m_DomainEntitiesProvider, worksheetRowsForThisStockRecord);

            // The details presenter rebuilds its item list so the new items show up.
            m_StockDetailsPresenter.RebuildItems();

            // Dirty flags are set only when rows were actually imported, so an empty import does
            // not make HostClosing prompt to save.
            if (worksheetRowsForThisStockRecord != null && worksheetRowsForThisStockRecord.Any())
            {
                m_StockRecord.IsDirty = true;

                if (m_StockRecord.CombinedStockDeclaration != null)
                    m_StockRecord.CombinedStockDeclaration.IsDirty = true;

                // Invoice and purchase order numbers are copied only when every row comes from one
                // worksheet header. For example, rows from headers A, A, A give one distinct id
                // and the header is fetched; rows from A and B give two ids and nothing is copied.
                IList<Guid> distinctAssociatedWorksheetIds = worksheetRowsForThisStockRecord.Select(x => x.WorksheetHeader.Id).Distinct().ToList();
                if (distinctAssociatedWorksheetIds.Any() && distinctAssociatedWorksheetIds.Count <= 1)
                {
                    ICdsWorksheetHeader worksheetHeader = m_CdsWorksheetServiceClient.GetCdsWorksheet(
                        m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsWorksheetHeader>(distinctAssociatedWorksheetIds.First()));

                    // Only non-empty header values overwrite the record's invoice number and
                    // purchase order.
                    if (!string.IsNullOrEmpty(worksheetHeader.InvoiceNumber))
                        m_StockRecord.InvoiceNumber = worksheetHeader.InvoiceNumber;

                    if (!string.IsNullOrEmpty(worksheetHeader.PurchaseOrderNumber))
                        m_StockRecord.PurchaseOrder = worksheetHeader.PurchaseOrderNumber;
                }
            }
        }

        private void CreateStockItemsFromChiefWorksheet()
        {
            // The CHIEF import follows the same steps as the CDS one, except that no header fields
            // are copied onto the record.
            var worksheetRowsForThisStockRecord = m_TransitionalDataController.ImportToStockHeader(m_StockRecord.Depositor.ShortCode);

            ((IStockRecord)m_StockRecord.WrappedEntity).CreateStockItemsFromWorksheetRows(
                m_DomainEntitiesProvider, worksheetRowsForThisStockRecord);

            m_StockDetailsPresenter.RebuildItems();

            if (worksheetRowsForThisStockRecord != null && worksheetRowsForThisStockRecord.Any())
            {
                m_StockRecord.IsDirty = true;

                if (m_StockRecord.CombinedStockDeclaration != null)
                    m_StockRecord.CombinedStockDeclaration.IsDirty = true;
            }
        }

        private void DeleteCommandHandler(object obj)
        {
            // A record whose stock details are complete cannot be deleted.
            if (m_StockRecord.StockDetailsComplete)
            {
                m_MessageBoxService.Alert(Resources.DeleteStockRecordCaption,
                    Resources.UnableToDeleteStockRecordText,
                     Resources.UnableToDeleteStockRecordExplanation);
                return;
            }

            // Deletion is allowed only when the item list exists and is empty. A null list is
            // refused as well.
            if (m_StockRecord.StockItems == null || m_StockRecord.StockItems.Any())
            {
                NotifyUserUnableToDeleteStockRecord();
                return;
            }

            if (m_MessageBoxService.PromptDelete(m_StockRecord.StockNumber) == PromptDeleteResult.DontDelete)
                return;

            try
            {
                // Dirty flags are cleared before the CloseViewEvent, so the close that follows
                // does not ask to save a record that no longer exists.
                m_CustomsWarehousingService.DeleteStockRecord(m_StockRecord.WrappedEntity.Id);
                m_StockRecord.IsDirty = false;
                if (m_StockRecord.CombinedStockDeclaration != null)
                    m_StockRecord.CombinedStockDeclaration.IsDirty = false;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(this.View);
            }
            catch (FaultException<StockRecordPreventDeletingWhenStockItemsPresentFault>)
            {
                NotifyUserUnableToDeleteStockRecord();
            }
            catch (Exception ex)
            {
                // Any other failure is logged and reported, and the editor stays open.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to delete the stock record.")
                                    .Exception(ex));
                m_MessageBoxService.Alert(Resources.StockRecordPresenterDeleteCaption,
                                            Resources.StockRecordPresenterDeleteFailedText,
                                            Resources.StockRecordPresenterDeleteFailedMessage,
                                            DialogIcon.Error);
            }
        }

        private void NotifyUserUnableToDeleteStockRecord()
        {
            m_MessageBoxService.Alert(Resources.DeleteStockRecordPresetnerCaption,
                Resources.DeleteStockRecordPresetnerMainInstruction,
                Resources.DeleteStockRecordPresetnerMessageText);
        }

        /// <summary>
        /// The view is closed only when the save succeeded. On failure DoSave has already shown its
        /// messages and the editor stays open.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            var doSaveResult = DoSave();

            if (doSaveResult)
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(this.View);
        }

        /// <summary>
        /// None is the result of cancelling the worksheet-type choice.
        /// </summary>
        private enum StockItemWorksheetType
        {
            Chief = 1,
            Cds = 2,
            None = 3
        }
    }
}
