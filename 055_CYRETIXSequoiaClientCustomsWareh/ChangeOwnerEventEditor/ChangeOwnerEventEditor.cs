/*
 * Edits a change-owner stock event: Open shows an existing event read-only, and Create builds a
 * new one against a stock lot, saves it through the customs warehousing service and copies the new
 * owner back onto the parent item. The edit mode and the saved flag are set by Open, Create and
 * DoSave, and they decide whether Save is enabled and whether closing prompts. The host is
 * expected to call HostClosing, then HostClosed, which tears down the owner lookup and drops the
 * view.
 */
using System;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation.Creators;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Commands;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
using IEventAggregator = Microsoft.Practices.Composite.Events.IEventAggregator;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.ChangeOwnerEventEditor
{
    public partial class ChangeOwnerEventPresenter : IChangeOwnerEventPresenter, IStockEventEditorPresenter
    {
        /// <summary>
        /// Set to null by HostClosed, so StockEventEditorView returns null after the host has
        /// closed.
        /// </summary>
        private IChangeOwnerEventView m_View;
        /// <summary>
        /// None after Open and Add after Create; only Add enables Save and makes HostClosing offer
        /// a save prompt.
        /// </summary>
        private EditMode m_EditMode;
        private readonly ICustomsWarehousingServiceClient m_CustomsWarehousingService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Only Create assigns this, and DoSave re-attaches it to the event, so saving relies on
        /// Create having run.
        /// </summary>
        private IStockRecordItem m_ParentStockItem;
        /// <summary>
        /// Create resets this to false and a successful DoSave sets it to true; once true, closing
        /// no longer prompts.
        /// </summary>
        private bool m_StockEventSaved;
        private ChangeOwnerEventViewObject m_ChangeOwnerEventViewObject;
        private IStockRecordEvent m_StockRecordEvent;
        private SequoiaEntityAccountLookupManager m_OwnerAccountManager;

        /// <summary>
        /// One static logger for the whole class, keyed by the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public object StockEventEditorView
        {
            get { return m_View; }
        }

        public ICommand SaveCommand { get; set; }
        public ICommand LookupOwnerCommand { get; set; }

        public ChangeOwnerEventPresenter(IChangeOwnerEventView view,
            IServiceClientFactory serviceClientFactory,
            IEventAggregator eventAggregator,
            IValidationDialogService validationDialogService,
            ISequoiaEntityLookupService lookupService,
            IMessageBoxService messageBoxService,
            IDomainEntitiesProvider domainEntitiesProvider,
            IDelegateCommandFactory commandFactory,
            ILookupDialogService lookupDialogService)
        {
            m_View = view;
            m_CustomsWarehousingService = serviceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;
            m_LookupService = lookupService;
            m_MessageBoxService = messageBoxService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // Built once here, but wired to the view object only in Create, so the owner lookup
            // works only for new events.
            m_OwnerAccountManager = new SequoiaEntityAccountLookupManager(lookupDialogService, m_LookupService);
            SetupCommands(commandFactory);
            // Runs after SetupCommands, so the commands already exist when the view is handed its
            // presenter.
            m_View.Presenter = this;
        }

        public void Open(IEntityIdentifier stockEvent)
        {
            var stockRecordItem = m_CustomsWarehousingService.GetStockEvent(stockEvent);

            // If the service returns no item or an item with no events, nothing is bound and the
            // edit mode stays as it was.
            if (stockRecordItem == null || !stockRecordItem.StockEvents.Any()) return;

            // Only the first event is shown, and it is linked back to the item it was loaded with.
            m_StockRecordEvent = stockRecordItem.StockEvents[0];
            m_StockRecordEvent.StockItem = stockRecordItem;
            m_EditMode = EditMode.None;

            // Mode is set to None before this call, so Save turns disabled for opened events.
            RaiseCanExecuteChangedEvents();
            m_ChangeOwnerEventViewObject = new ChangeOwnerEventViewObject(m_StockRecordEvent, m_LookupService, m_DomainEntitiesProvider);
            m_View.SetBinding(m_ChangeOwnerEventViewObject);
            m_View.SetEditMode(m_EditMode);
        }

        public void Create(string stockLotNumber)
        {
            m_ParentStockItem = m_CustomsWarehousingService.GetStockRecordItem(stockLotNumber);
            // An unknown lot number leaves the presenter unchanged, with no binding and no mode
            // switch.
            if (m_ParentStockItem == null)
            {
                return;
            }
            m_EditMode = EditMode.Add;
            RaiseCanExecuteChangedEvents();
            var stockRecordEvent = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordEvent>();

            stockRecordEvent.StockItem = m_ParentStockItem;
            // The event type is looked up by the code "CO" through a formatted filter string.
            stockRecordEvent.StockRecordEventTypeLookup = m_LookupService.GetSingleLookup<IStockRecordEventTypeLookup>("Code = '{0}'", "CO");
            m_StockRecordEvent = stockRecordEvent;
            m_StockEventSaved = false;
            m_ChangeOwnerEventViewObject = new ChangeOwnerEventViewObject(m_StockRecordEvent, m_LookupService, m_DomainEntitiesProvider);
            m_View.SetBinding(m_ChangeOwnerEventViewObject);
            m_View.SetEditMode(m_EditMode);

            // The three property names come from lambda expressions, so they follow the properties
            // if they are renamed.
            m_OwnerAccountManager.Setup(m_ChangeOwnerEventViewObject,
                                         Utilities.GetMemberName<ChangeOwnerEventViewObject>(x => x.OwnerAccount),
                                         Utilities.GetMemberName<ChangeOwnerEventViewObject>(x => x.OwnerAccountDisplay),
                                         Utilities.GetMemberName<ChangeOwnerEventViewObject>(x => x.OwnerAccountId));
        }

        public void HostClosing(ref bool cancel)
        {
            // close without prompt when no changes are possible
            if (m_EditMode == EditMode.None || m_StockEventSaved)
            {
                cancel = false;
                return;
            }

            var promptResult = m_MessageBoxService.PromptSave();
            switch (promptResult)
            {
                case PromptSaveResult.Cancel:
                    cancel = true;
                    break;
                case PromptSaveResult.Save:
                    // For example, in Add mode with nothing saved, choosing Save and then failing
                    // validation makes DoSave return false, so cancel is true and the editor stays
                    // open.
                    cancel = !DoSave();
                    break;
                case PromptSaveResult.DontSave:
                    cancel = false;
                    break;
            }
        }

        public void HostClosed()
        {
            // The manager is assigned in the constructor, and TearDown also runs for opened
            // events, where Setup never ran.
            if (m_OwnerAccountManager != null)
            {
                m_OwnerAccountManager.TearDown();
            }

            m_View = null;
        }

        private bool CanExecuteSave()
        {
            return m_EditMode == EditMode.Add;
        }

        private void SaveCommandHandler(object obj)
        {
            // The view is only asked to close on success. If that close reaches HostClosing, the
            // saved flag stops a second prompt.
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        private bool DoSave()
        {
            // The view's own validation runs first, and it stops the save before domain validation
            // when it fails.
            if (!m_View.Validate()) return false;

            // Only error-level commit rules are checked; each failure is shown as an alert, and
            // nothing is sent to the service.
            var validationErrors = m_StockRecordEvent.Validate(new ValidationContext() { ValidationLevel = ValidationLevel.Error, ValidationType = ValidationType.Commit }).ToArray();
            if (validationErrors.Any())
            {
                var failed = (validationErrors.Select(x => new FailedValidationResult { ErrorMessage = x.ErrorMessage, RuleName = x.RuleName, ErrorType = FailedValidationType.Alert })).ToList();
                m_ValidationDialogService.CheckAndNotify(failed);
                return false;
            }

            try
            {
                // The event time is stamped with local time only after validation passes, so it
                // overwrites any earlier value.
                m_StockRecordEvent.EventTime = DateTime.Now;
                m_StockRecordEvent.StockItem = m_ParentStockItem;

                var newChangeOwnerStockEvent = m_CustomsWarehousingService.CreateChangeOwnerEvent(m_StockRecordEvent, m_StockRecordEvent.StockItem.ItemNumber);
                // Copies the owner from the event the service returns into the in-memory parent
                // item. Any exception from the service call or this copy is caught below.
                m_ParentStockItem.Owner = newChangeOwnerStockEvent.Owner;
                m_StockEventSaved = true;
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to update the stock record.").Exception(ex));

                m_MessageBoxService.Alert(Resources.ChangeOwnerEventPresenterSaveCaption,
                           Resources.ChangeOwnerEventSaveFailedText,
                           Resources.ChangeOwnerEventSaveFailedMessage,
                           DialogIcon.Error);
                // Failure returns false, so HostClosing cancels the close and the user can retry.
                return false;
            }
        }

        /// <summary>
        /// Needs SaveCommand to be a DelegateCommand&lt;object&gt;, since the cast throws
        /// otherwise; it is called after each mode change so Save's enabled state follows the mode.
        /// </summary>
        private void RaiseCanExecuteChangedEvents()
        {
            ((DelegateCommand<object>)SaveCommand).RaiseCanExecuteChanged();
        }
    }
}
