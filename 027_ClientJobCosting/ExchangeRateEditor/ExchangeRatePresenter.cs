/*
 * Edits one exchange rate. It either creates a new entity or loads an existing one from the job
 * costing service on a background worker, then wraps it in a view object that is bound to the view
 * and feeds a hosted grid of buying and selling rates. Saving validates the view and then the view
 * object, adds or updates the rate through the service depending on whether its Id is empty,
 * publishes a saved event and closes the view. An updated event for the same entity closes the
 * view without a save prompt. HostClosing prompts about unsaved changes, and HostClosed releases
 * the lookup manager, the grid presenter and the event subscription.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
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

namespace CYRETIX.Sequoia.Client.JobCosting.ExchangeRateEditor
{
    public partial class ExchangeRatePresenter : IExchangeRatePresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IExchangeRateView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IValidationDialogService m_ValidationDialogService;
        /// <summary>
        /// Not readonly because HostClosed releases it and sets it to null.
        /// </summary>
        private IToolbarGridPresenter<ExchangeRateBuyingSellingRateViewObject> m_ListPresenter;
        private readonly IAuthorisationService m_AuthorisationService;
        private ExchangeRateViewObject m_ViewObject;
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        private readonly SequoiaEntityCurrencyLookupManager m_CurrencyLookupManager;
        /// <summary>
        /// SetupPresenter runs on every create and load, including Retry. This flag limits the
        /// toolbar item, the context menu, the down-arrow command and the hosting of the grid
        /// control to the first call, so they are not added twice.
        /// </summary>
        private bool m_SetupCalled;
        private SubscriptionToken m_ExchangeRateUpdatedEventSubscriptionToken;
        /// <summary>
        /// Set when an updated event arrives for the entity being shown. HostClosing then lets the
        /// view close without asking to save.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Kept so that RetryCommand can fetch the same rate again after a failed load.
        /// </summary>
        private IEntityIdentifier m_ExchangerateIdentifier;

        public object View { get { return m_View; } }

        public ICommand NewCommand { get; private set; }
        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Private because it is only reached through the grid's context menu item and its
        /// down-arrow command, which are wired in SetupPresenter.
        /// </summary>
        private ICommand AddBuyingSellingRate { get; set; }

        public ICommand LookupCurrencyCode { get; private set; }
        public object ViewObject { get { return m_ViewObject; } }
        public ICommand RetryCommand { get; private set; }

        public ExchangeRatePresenter(IExchangeRateView view, IDelegateCommandFactory delegateCommandFactory,
            IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator,
            IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, IToolbarGridPresenter<ExchangeRateBuyingSellingRateViewObject> listPresenter,
            ILookupDialogService lookupDialogService, ISequoiaEntityLookupService lookupService, IAuthorisationService authorisationService)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_ListPresenter = listPresenter;
            m_AuthorisationService = authorisationService;

            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();
            m_CurrencyLookupManager = new SequoiaEntityCurrencyLookupManager(lookupDialogService, lookupService);

            // The event subscription and the commands are created before the view receives the
            // presenter. Anything the view reads from the presenter inside SetPresenter is
            // therefore already assigned.
            BindEvents();
            CreateCommands(delegateCommandFactory);
            m_View.SetPresenter(this);
        }

        private void BindEvents()
        {
            m_ExchangeRateUpdatedEventSubscriptionToken = m_EventAggregator.GetEvent<ExchangeRateUpdatedEvent>().Subscribe(ExchangeRateUpdatedEventHandler);
        }

        private void ExchangeRateUpdatedEventHandler(IEntityIdentifier exchangeRateIdentifier)
        {
            // Ignores events that arrive before any rate is bound, and events for other rates.
            if (m_ViewObject == null || m_ViewObject.WrappedEntity == null || exchangeRateIdentifier.Id != m_ViewObject.WrappedEntity.Id)
            {
                return;    
            }

            // The flag must be set before the close is published, because closing goes through
            // HostClosing, which checks it.
            m_Deleting = true;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler);
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            AddBuyingSellingRate = delegateCommandFactory.CreateDelegateCommand<object>(AddBuyingSellingRateCommandHandler);
            // Handled directly by the currency lookup manager, which BindLookupManagers points at
            // the current view object.
            LookupCurrencyCode = delegateCommandFactory.CreateDelegateCommand<object>(m_CurrencyLookupManager.LookupCurrencyCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            // Reuses the stored identifier. It does nothing if OpenEntity was never given an
            // IEntityIdentifier.
            FetchDataAsync();
        }

        private void AddBuyingSellingRateCommandHandler(object obj)
        {
            m_ViewObject.AddBuyingSellingExchangeRate();
        }

        private void NewCommandHandler(object obj)
        {
            NewEntity();
        }

        private void SaveCommandHandler(object obj)
        {
            // The view closes only after a successful save. On failure the errors have been shown
            // and the view stays open.
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        public void NewEntity()
        {
            var newExchangeRate = m_DomainEntitiesProvider.CreateSequoiaEntity<IExchangeRate>();
            // A new rate defaults to being valid from the current local date and time.
            newExchangeRate.ValidFrom = DateTime.Now;
            m_ViewObject = new ExchangeRateViewObject(m_DomainEntitiesProvider );
            m_ViewObject.WrapEntity(newExchangeRate);

            SetupPresenter();
            m_View.SetBindingSource(m_ViewObject);
            // Clearing the flag after binding means an untouched new rate closes without a save
            // prompt.
            m_ViewObject.IsDirty = false;
        }

        private void SetupPresenter()
        {
            // The view object is replaced on every create and load, so the grid is rebuilt and
            // given the new rate collection each time.
            m_ListPresenter.BuildGrid("grid://exchangeRateBuyingSellingRateGridBuilder");
            m_ListPresenter.DataSource = m_ViewObject.ExchangeRateBuyingSellingRates;

            if (!m_SetupCalled)
            {
                m_ListPresenter.AddStaticToolbarItem(Properties.Resources.ExchangeRateToolbarCaption, null, 0);
                m_ListPresenter.AddContextMenuItem(Properties.Resources.ExchangeRatesContextMenuCaption, Properties.Resources.add, 0, AddBuyingSellingRate);
                m_ListPresenter.DownArrowCommand = AddBuyingSellingRate;
                m_View.HostBuyingSellingRates(m_ListPresenter.View as Control);
                m_SetupCalled = true;
            }

            BindLookupManagers();
        }

        private void BindLookupManagers()
        {
            // Binds the lookup manager to the current view object by the member names of Currency,
            // CurrencyCode and CurrencyId. It is repeated each time the view object is replaced.
            m_CurrencyLookupManager.Setup(m_ViewObject, CYRETIX.Common.Utilities.GetMemberName<ExchangeRateViewObject>(x => x.Currency), CYRETIX.Common.Utilities.GetMemberName<ExchangeRateViewObject>(x => x.CurrencyCode), CYRETIX.Common.Utilities.GetMemberName<ExchangeRateViewObject>(x => x.CurrencyId));
        }

        public void OpenEntity(object uniqueIdentifier)
        {
            // Any argument that is not an IEntityIdentifier becomes null here, so the fetch below
            // returns without loading anything.
            m_ExchangerateIdentifier = uniqueIdentifier as IEntityIdentifier;

            FetchDataAsync();
        }

        private void FetchDataAsync()
        {
            if(m_ExchangerateIdentifier == null)
            {
                return;
            }

            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                 (obj, arg) =>
                 {
                     // Runs off the UI thread. An exception thrown by the service call reaches
                     // RunWorkerCompleted as arg.Error instead of being thrown here.
                     arg.Result = m_JobCostingServiceClient.GetExchangeRate(m_ExchangerateIdentifier);
                 },
                 RunWorkerCompleted);

            // Busy is cleared only on the success path in RunWorkerCompleted. On failure the error
            // view replaces the busy state.
            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void RunWorkerCompleted(object obj, RunWorkerCompletedEventArgs arg)
        {
            try
            {
                if (arg.Error == null)
                {
                    m_ViewObject = new ExchangeRateViewObject(m_DomainEntitiesProvider);
                    m_ViewObject.WrapEntity(arg.Result as IExchangeRate);
                    SetupPresenter();

                    m_ViewObject.IsDirty = false;
                    m_View.SetBindingSource(m_ViewObject);

                    // Only a loaded rate is checked here. NewEntity makes no authorisation check,
                    // so new rates always open editable.
                    if (!m_AuthorisationService.IsAuthorised("action://jobCosting/maintainExchangeRates", null))
                    {
                        m_ListPresenter.ReadOnly = true;
                        m_View.SetEditMode(EditMode.ReadOnly);
                    }

                    m_View.IsBusy = false;
                }
                else
                {
                    ShowErrorView();
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while wrapping, binding or setting up the loaded rate is
                // logged and gets the same error view as a failed service call.
                Logger.Error(x => x.Message("An unexpected exception occured when fetching Exchange Rate data").Exception(ex));
                ShowErrorView();
            }
        }

        private void ShowErrorView()
        {
            m_View.ShowError("800014", "Fetching Exchange Rate", "An unexpected error occured when fetching Exchange Rate data. See error log for details", "Retry");
        }

        private bool DoSave()
        {
            Logger.Debug(x => x.Message("In DoSave()"));

            // Validation happens in two stages: the view's own controls first, then commit-level
            // validation of the view object up to Error level. The second stage is skipped if the
            // first fails.
            if (!m_View.Validate())
            {
                return false;
            }
            Logger.Debug(x => x.Message("View is valid"));

            var issues = m_ViewObject.Validate(
                new ValidationContext
                {
                    ValidationLevel = ValidationLevel.Error,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                    ValidationType = ValidationType.Commit
                }, m_View).Select(x => x.ErrorMessage).ToList();

            // Only the error messages are kept, so they can be shown through the same dialog as
            // the service's validation faults.
            if (issues.Any())
            {
                ShowErrors(issues);
                return false;
            }

            try
            {
                // An empty Id marks a rate that has never been saved. The Id assigned by the
                // service is copied back, so later saves take the update path instead of adding a
                // duplicate.
                if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
                {
                    var newExchangeRate = m_JobCostingServiceClient.AddExchangeRate((IExchangeRate)m_ViewObject.WrappedEntity);
                    m_ViewObject.WrappedEntity.Id = newExchangeRate.Id;
                }
                else
                {
                    m_JobCostingServiceClient.UpdateExchangeRate((IExchangeRate)m_ViewObject.WrappedEntity);
                }
            }
            catch (FaultException<JobCostingExchangeRateValidationFault> ex)
            {
                ShowErrors(ex.Detail.ValidationErrors);
                return false;
            }

            // Published only after a successful add or update, carrying the saved rate's
            // identifier.
            m_EventAggregator.GetEvent<ExchangeRateSavedEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity));
            m_ViewObject.IsDirty = false;
            return true;
        }

        private void ShowErrors(IEnumerable<string> errors)
        {
            m_ValidationDialogService.CheckAndNotify(errors.Select(x => new FailedValidationResult
            { ErrorMessage = x, ErrorType = FailedValidationType.Error }));
        }

        public void HostClosing(ref bool cancel)
        {
            if (m_Deleting)
            {
                return;
            }
            // Setting cancel to true keeps the host open.
            cancel = CheckForChanges();
        }

        private bool CheckForChanges()
        {
            // With no view object, or no unsaved edits, closing goes ahead without a prompt.
            if (m_ViewObject != null && m_ViewObject.IsDirty)
            {
                switch (m_MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel: 
                        return true;
                    case PromptSaveResult.Save: 
                        // A failed save cancels the close, so the user's edits stay on screen
                        // together with the shown errors.
                        return !DoSave();
                    case PromptSaveResult.DontSave: 
                        return false;
                }
            }
            // Any prompt result not matched above also falls through here and allows the close.
            return false;
        }

        public void HostClosed()
        {
            if (m_CurrencyLookupManager != null)
            {
                // Releases the lookup manager's binding to the view object.
                m_CurrencyLookupManager.TearDown();
            }

            if (m_ListPresenter != null)
            {
                m_ListPresenter.HostClosed();
                // Set to null after HostClosed so that a repeated call does not close the grid
                // presenter twice.
                m_ListPresenter = null;
            }

            if (m_EventAggregator == null)
            {
                return;
            }

            if (m_ExchangeRateUpdatedEventSubscriptionToken != null)
            {
                // Removes the subscription so that the aggregator no longer calls into this closed
                // presenter.
                m_EventAggregator.GetEvent<ExchangeRateUpdatedEvent>().Unsubscribe(m_ExchangeRateUpdatedEventSubscriptionToken);
            }
        }
    }
}
