/*
 * Drives a stock adjustment editor view. Open loads an existing event in Edit mode, and Create
 * builds a new adjustment event for the stock item found by lot number in New mode; both bind that
 * event to the view. Saving is allowed only in New mode. It runs view validation, then
 * commit-level entity validation, then stamps the event time and sends the event to the customs
 * warehousing service. A successful save publishes CloseViewEvent. The shared fields m_EditMode,
 * m_StockEvent and m_StockEventSaved also decide whether closing the host prompts the user to
 * save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.CustomsWarehousing.Properties;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockEventCreation.Creators;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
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
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.StockAdjustmentEditor
{
   public class StockAdjustmentEventPresenter : IStockAdjustmentEventPresenter, IStockEventEditorPresenter
   {
      #region Fields

      /// <summary>
      /// One logger, named after the declaring type through reflection, is shared by all instances.
      /// </summary>
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
         System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

      private readonly IEventAggregator m_EventAggregator;
      private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
      private readonly IValidationDialogService m_ValidationDialogService;
      private readonly ICustomsWarehousingServiceClient m_WarehouseService;
      private readonly IMessageBoxService m_MessageBoxService;
      private readonly ISequoiaEntityLookupService m_LookupService;

      /// <summary>
      /// Open sets this to Edit and Create sets it to New; it enables Save and decides whether
      /// closing prompts.
      /// </summary>
      private EditMode m_EditMode;
      private IStockRecordEvent m_StockEvent;
      private IStockAdjustmentEventView m_View;
      private IStockRecordItem m_ParentStockItem;
      /// <summary>
      /// Becomes true only after CreateStockAdjustment returns without throwing, and Create resets
      /// it to false.
      /// </summary>
      private bool m_StockEventSaved;

      #endregion

      #region Constructor

      public StockAdjustmentEventPresenter(IStockAdjustmentEventView view, IServiceClientFactory serviceClientFactory,
         IEventAggregator eventAggregator, IDelegateCommandFactory commandFactory,
         IDomainEntitiesProvider domainEntitiesProvider, IValidationDialogService validationDialogService,
         IMessageBoxService messageBoxService,
         ISequoiaEntityLookupService lookupService)
      {
         m_View = view;
         m_EventAggregator = eventAggregator;
         m_DomainEntitiesProvider = domainEntitiesProvider;
         m_ValidationDialogService = validationDialogService;
         m_MessageBoxService = messageBoxService;
         m_LookupService = lookupService;
         m_WarehouseService = serviceClientFactory.GetServiceClient<ICustomsWarehousingServiceClient>();

         // Commands are built before the view gets the presenter, so SaveCommand already exists
         // when the view receives it.
         SetupCommands(commandFactory);

         m_View.Presenter = this;
      }

      #endregion

      #region IStockEventEditorPresenter Members

      public object StockEventEditorView
      {
         get { return m_View; }
      }

      #endregion

      #region IStockAdjustmentEventPresenter Members

      public ICommand SaveCommand { get; set; }

      private void SetupCommands(IDelegateCommandFactory commandFactory)
      {
         // Can-execute reads m_EditMode, so every mode change must be followed by
         // RaiseCanExecuteChanged.
         SaveCommand = commandFactory.CreateDelegateCommand<object>(o => SaveCommandHandler(o), o => CanExecuteSave());
      }

      private bool CanExecuteSave()
      {
         return m_EditMode == EditMode.New;
      }

      private void SaveCommandHandler(object obj)
      {
         if (DoSave())
         {
            // The view is closed only on a successful save, and any failure leaves the editor
            // open.
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
         }
      }

      private bool DoSave()
      {
         // If the view's own validation fails, entity validation is skipped and no dialog is shown
         // from here.
         if (!m_View.Validate())
         {
            return false;
         }

         // Only Error-level Commit rules are checked, and each error is copied into a
         // FailedValidationResult of type Error.
         IValidationError[] errors =
            m_StockEvent.Validate(
               new ValidationContext {ValidationLevel = ValidationLevel.Error,
                                      ValidationType = ValidationType.Commit }).ToArray();
         if (errors.Any())
         {
            List<FailedValidationResult> results =
               errors.Select(
                  x => new FailedValidationResult
                          {
                             ErrorMessage = x.ErrorMessage,
                             RuleName = x.RuleName,
                             ErrorType = FailedValidationType.Error
                          }).
                  ToList();

            m_ValidationDialogService.CheckAndNotify(results);

            // The save is abandoned whatever the user does in the validation dialog.
            return false;
         }

         try
         {
            // The time is stamped just before sending, so it records the save, not when the event
            // was created; if the call throws, the new time stays on the event.
            m_StockEvent.EventTime = DateTime.Now;
            m_WarehouseService.CreateStockAdjustment(m_StockEvent);
            m_StockEventSaved = true;
            return true;
         }
         catch (Exception ex)
         {
            // The exception is logged and shown in an alert but not rethrown, so callers such as
            // HostClosing just see false.
            Logger.Error(x => x.Message("An unexpected exception occured when attempting to update the stock record.")
                                .Exception(ex));

            m_MessageBoxService.Alert(Resources.StockAdjustmentEventPresenterSaveCaption,
                                      Resources.StockAdjustmentEventSaveFailedText,
                                      Resources.StockAdjustmentEventSaveFailedMessage,
                                      DialogIcon.Error);
         }

         return false;
      }

      public void Open(IEntityIdentifier stockEvent)
      {
         IStockRecordItem stockRecordItem = m_WarehouseService.GetStockEvent(stockEvent);
         // If there is no item or it has no events, the presenter keeps its previous event, mode
         // and binding.
         if (stockRecordItem == null || !stockRecordItem.StockEvents.Any())
         {
            return;
         }

         // Only the first event is edited, and it is linked back to its item.
         m_StockEvent = stockRecordItem.StockEvents[0];
         m_StockEvent.StockItem = stockRecordItem;

         m_EditMode = EditMode.Edit;

         // Switching to Edit disables Save before the view is bound.
         RaiseCanExecuteChangedEvents();

         m_View.SetBinding(m_StockEvent);
         m_View.SetEditMode(m_EditMode);
      }

      public void Create(string stockLotNumber)
      {
         m_ParentStockItem = m_WarehouseService.GetStockRecordItem(stockLotNumber);
         // A null result ends Create with no view binding and no mode change.
         if (m_ParentStockItem == null)
         {
            return;
         }

         m_EditMode = EditMode.New;

         RaiseCanExecuteChangedEvents();

         IStockRecordEvent stockRecordEvent = m_DomainEntitiesProvider.CreateSequoiaEntity<IStockRecordEvent>();

         stockRecordEvent.StockItem = m_ParentStockItem;
         stockRecordEvent.Currency = m_ParentStockItem.Currency;
         // The event type is looked up by its code; currency and owner come from the parent stock
         // item.
         stockRecordEvent.StockRecordEventTypeLookup = m_LookupService.GetSingleLookup<IStockRecordEventTypeLookup>("Code = '{0}'", "SA");
         stockRecordEvent.Owner = m_ParentStockItem.Owner;

         m_StockEvent = stockRecordEvent;
         // A fresh unsaved event makes HostClosing prompt again.
         m_StockEventSaved = false;

         m_View.SetBinding(stockRecordEvent);
         m_View.SetEditMode(m_EditMode);
      }

      public void HostClosing(ref bool cancel)
      {
         // Events opened in Edit mode, and new events already saved, close without a prompt.
         if (m_EditMode == EditMode.Edit || m_StockEventSaved)
         {
            cancel = false;
            return;
         }

         switch (m_MessageBoxService.PromptSave())
         {
            case PromptSaveResult.Cancel:
               cancel = true;
               break;
            case PromptSaveResult.Save:
               // Choosing Save closes only if DoSave returns true; for example, a validation
               // failure sets cancel to true and keeps the editor open.
               cancel = !DoSave();
               break;
            case PromptSaveResult.DontSave:
               cancel = false;
               break;
         }
      }

      public void HostClosed()
      {
         // Releases the view reference once the host has closed.
         m_View = null;
      }

      #endregion

      private void RaiseCanExecuteChangedEvents()
      {
         ((DelegateCommand<object>) SaveCommand).RaiseCanExecuteChanged();
      }
   }
}
