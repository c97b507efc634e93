/*
 * Edits a single VAT code and its list of VAT rates. The constructor subscribes to
 * VatCodeUpdatedEvent, creates the commands and registers with the view. After that, either
 * NewEntity builds a fresh entity or OpenEntity loads one on a background worker. Both paths wrap
 * the entity in a new VatCodeViewObject, rebuild the rates grid through SetupPresenter and bind
 * the view. Saving checks the view, then the view object, then the server, before publishing
 * VatCodeSavedEvent. On close the user is asked to save unless the close came from the updated
 * event, and HostClosed releases the grid presenter and the subscription.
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
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.JobCosting.Events;
using CYRETIX.Sequoia.Client.JobCosting.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobCostingService;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using DevExpress.XtraEditors;

namespace CYRETIX.Sequoia.Client.JobCosting.VatCodesEditor
{
    public class VatCodeEditorPresenter : IVatCodeEditorPresenter
    {
        /// <summary>
        /// Replaced on every NewEntity or successful fetch. It stays null until the first of these,
        /// which is why CheckForChanges and VatCodeUpdatedEventHandler test it for null.
        /// </summary>
        private VatCodeViewObject m_ViewObject;

        private readonly IVatCodeView m_View;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IValidationDialogService m_ValidationDialogService;

        /// <summary>
        /// Set to null in HostClosed after its own HostClosed has been called.
        /// </summary>
        private IToolbarGridPresenter<VatRateViewObject> m_ListPresenter;
        private readonly IAuthorisationService m_AuthorisationService;
        /// <summary>
        /// Ensures the toolbar item, the context menu item and the hosting of the grid in the view
        /// happen only once, even when SetupPresenter runs again after a Retry or a NewEntity.
        /// </summary>
        private bool m_SetupCalled;
        private readonly IJobCostingServiceClient m_JobCostingServiceClient;
        /// <summary>
        /// Set when another party reports that this VAT code was updated. HostClosing then lets the
        /// view close without the save prompt.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Kept so that HostClosed can unsubscribe the handler.
        /// </summary>
        private SubscriptionToken m_VatCodeUpdatedEventSubscriptionToken;
        /// <summary>
        /// Kept so that RetryCommand can fetch the same VAT code again.
        /// </summary>
        private IEntityIdentifier m_VatCodeIdentifier;

        public object View
        {
            get { return m_View; }
        }

        public ICommand NewCommand { get; private set; }

        public ICommand SaveCommand { get; private set; }

        /// <summary>
        /// Private, but reaches the grid in SetupPresenter as its context menu command and its
        /// down-arrow command.
        /// </summary>
        private ICommand AddVatRate { get; set; }

        public ICommand RetryCommand { get; private set; }

        public VatCodeEditorPresenter(IVatCodeView view, IDelegateCommandFactory delegateCommandFactory, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, IToolbarGridPresenter<VatRateViewObject> listPresenter, IAuthorisationService authorisationService)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_ListPresenter = listPresenter;
            m_AuthorisationService = authorisationService;
            // One client is obtained here and reused for fetching, adding and updating.
            m_JobCostingServiceClient = serviceClientFactory.GetServiceClient<IJobCostingServiceClient>();

            BindEvents();

            CreateCommands(delegateCommandFactory);

            // Comes last, so the commands already exist when the view receives the presenter.
            m_View.SetPresenter(this);
        }

        private void BindEvents()
        {
            m_VatCodeUpdatedEventSubscriptionToken = m_EventAggregator.GetEvent<VatCodeUpdatedEvent>().Subscribe(VatCodeUpdatedEventHandler);
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            // New, Save and AddVatRate share the same action string. Retry is created without one.
            NewCommand = delegateCommandFactory.CreateDelegateCommand<object>(NewCommandHandler, "action://jobCosting/maintainVatCodes");
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, "action://jobCosting/maintainVatCodes");
            AddVatRate = delegateCommandFactory.CreateDelegateCommand<object>(AddVatRateCommandHandler, "action://jobCosting/maintainVatCodes");
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(n => FetchDataAsync());
        }

        private void AddVatRateCommandHandler(object obj)
        {
            m_ViewObject.AddVatRate();
        }

        private void SaveCommandHandler(object obj)
        {
            // The view is asked to close only when DoSave reports success.
            if (DoSave())
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        private void NewCommandHandler(object obj)
        {
            NewEntity();
        }

        public void NewEntity()
        {
            var dataEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<IVatCode>();
            // A new code is valid from the current local time by default.
            dataEntity.ValidFrom = DateTime.Now;

            m_ViewObject = new VatCodeViewObject(m_DomainEntitiesProvider);
            m_ViewObject.WrapEntity(dataEntity);
            SetupPresenter();
            m_View.SetBindingSource(m_ViewObject);

            // Cleared after wrapping and binding, so that closing an untouched new code does not
            // prompt to save.
            m_ViewObject.IsDirty = false;
        }

        public void OpenEntity(object uniqueIdentifier)
        {
            // The "as" cast yields null for any other type. FetchDataAsync then returns without
            // loading anything, and the same happens on later Retry calls.
            m_VatCodeIdentifier = uniqueIdentifier as IEntityIdentifier;
            FetchDataAsync();
        }

        private void FetchDataAsync()
        {
            if (m_VatCodeIdentifier == null)
            {
                return;
            }

            // The first delegate runs on the worker thread. The second runs when the work
            // completes and reads the outcome from its arguments.
            var worker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, arg) =>
                {
                    // Whatever GetVatCode returns reaches the completion delegate as arg.Result,
                    // and any exception it throws arrives as arg.Error instead.
                    arg.Result = m_JobCostingServiceClient.GetVatCode(m_VatCodeIdentifier);
                },
                (obj, arg) =>
                {
                    try
                    {
                        if (arg.Error == null)
                        {
                            m_ViewObject = new VatCodeViewObject(m_DomainEntitiesProvider);
                            m_ViewObject.WrapEntity((IVatCode)arg.Result);
                            SetupPresenter();
                            m_ViewObject.IsDirty = false;
                            m_View.SetBindingSource(m_ViewObject);
                            // Without authorisation the data is still shown, but both the rates
                            // grid and the view are switched to read-only.
                            if (!m_AuthorisationService.IsAuthorised("action://jobCosting/maintainVatCodes", null, true))
                            {
                                m_ListPresenter.ReadOnly = true;
                                m_View.SetEditMode(EditMode.ReadOnly);
                            }
                            // The busy state is cleared only on success. On failure the error view
                            // takes its place, and Retry can run the fetch again.
                            m_View.IsBusy = false;
                        }
                        else
                        {
                            ShowErrorView();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Exceptions thrown while wrapping or binding the result are logged and
                        // shown through the same error view as a failed fetch.
                        Logger.Error(x => x.Message("An unexpected exception occured when fetching Vat Code data").Exception(ex));
                        ShowErrorView();
                    }
                });
            // Marked busy before the worker starts, so the view shows its busy state until the
            // completion delegate runs.
            m_View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        private void ShowErrorView()
        {
            m_View.ShowError("800016", "Fetching Vat Code", "An unexpected error occured when fetching Vat Code data. See error Log for more information.", "Retry");
        }

        /// <summary>
        /// In a static field initializer the current method is the type initializer, so
        /// DeclaringType is this presenter class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private void SetupPresenter()
        {
            //Build Grid
            m_ListPresenter.BuildGrid("grid://vatRatesGridBuilder");
            // The grid is rebuilt and rebound on every call, because each load creates a new view
            // object with its own VatRates.
            m_ListPresenter.DataSource = m_ViewObject.VatRates;
            if (!m_SetupCalled)
            {
                // These one-time items stay attached to the grid presenter across reloads. Adding
                // them again would duplicate them.
                m_ListPresenter.AddStaticToolbarItem(Resources.VatRatesCaption, null, 0f);
                m_ListPresenter.AddContextMenuItem(Resources.AddVatRateCaption, Resources.add, 0f, AddVatRate, true);
                m_ListPresenter.DownArrowCommand = AddVatRate;

                m_View.HostVatRates(m_ListPresenter.View as Control);
                m_SetupCalled = true;
            }
        }

        private void VatCodeUpdatedEventHandler(IEntityIdentifier vatCodeIdentifier)
        {
            // Ignores events that arrive before any entity is loaded, and events about other
            // codes. For example, an update for a code whose Id differs from the wrapped entity's
            // Id does nothing.
            if (m_ViewObject == null || vatCodeIdentifier.Id != m_ViewObject.WrappedEntity.Id)
            {
                return;
            }

            // Must be set before publishing the close event, so that HostClosing skips the save
            // prompt for this close.
            m_Deleting = true;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }

        private bool DoSave()
        {
            Logger.Debug(x=>x.Message("In DoSave()"));
            // view validation
            if (!m_View.Validate())
            {
                return false;//not valid, do not save
            }
            Logger.Debug(x=>x.Message("View is valid"));

            // viewObject validation
            var validationErrors = m_ViewObject.Validate(new ValidationContext { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit }, m_View);

            var errors = validationErrors.Select(x => x.ErrorMessage).ToList();
            if (errors.Any())
            {
                ShowErrors(errors);
                return false;
            }

            try
            {
                // A Guid.Empty Id marks a code that has never been saved. The server assigns its
                // Id, which is copied back so that the next save calls UpdateVatCode instead.
                if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
                {
                    var result = m_JobCostingServiceClient.AddVatCode((IVatCode)m_ViewObject.WrappedEntity);
                    m_ViewObject.WrappedEntity.Id = result.Id;
                }
                else
                {
                    m_JobCostingServiceClient.UpdateVatCode((IVatCode)m_ViewObject.WrappedEntity);
                }
            }
            catch (FaultException<JobCostingVatCodeValidationFault> exception)
            {
                // Server-side validation failures are shown in the same dialog as local errors.
                // Other exceptions are not caught here and go back to the caller.
                ShowErrors(exception.Detail.ValidationErrors);
                return false;
            }
            // Reached only after a successful add or update. Clearing IsDirty means a later close
            // does not prompt again.
            m_EventAggregator.GetEvent<VatCodeSavedEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity));
            m_ViewObject.IsDirty = false;
            return true;
        }

        private void ShowErrors(IEnumerable<string> errors)
        {
            // Each message becomes a failed result of type Error before it is handed to the dialog
            // service.
            m_ValidationDialogService.CheckAndNotify(errors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }));
        }

        //called by view when it is closing.  PromptsUser with options to save
        public void HostClosing(ref bool cancel)
        {
            // A close caused by VatCodeUpdatedEventHandler skips the save prompt.
            if (m_Deleting)
            {
                return;
            }
            // Setting cancel to true keeps the view open.
            cancel = CheckForChanges();
        }

        private bool CheckForChanges()
        {
            if (m_ViewObject != null && m_ViewObject.IsDirty )
            {
                // Yes saves, and the close is cancelled if the save fails. Cancel keeps the view
                // open. Any other answer closes the view without saving.
                switch( m_MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Yes:
                        return !DoSave();
                    case PromptSaveResult.Cancel:
                        return true;//prevent closing
                    default:
                        return false;//allow closing
                }
            }
            return false;
        }

        public void HostClosed()
        {
            // The null checks let HostClosed run more than once without repeating the release of
            // the grid presenter.
            if(m_ListPresenter!= null)
            {
                m_ListPresenter.HostClosed();
                m_ListPresenter = null;
            }

            if(m_VatCodeUpdatedEventSubscriptionToken != null)
            {
                var eventAggregator = m_EventAggregator;
                // The event is looked up again here rather than stored, and Unsubscribe is skipped
                // when no event instance comes back.
                var events = eventAggregator == null ? null : eventAggregator.GetEvent<VatCodeUpdatedEvent>();
                if(events!=null)
                {
                    events.Unsubscribe(m_VatCodeUpdatedEventSubscriptionToken);
                }
            }
        }
    }
}
