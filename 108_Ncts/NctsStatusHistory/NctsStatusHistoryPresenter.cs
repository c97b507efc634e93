/*
 * Lets a user attach a hand-picked transit status to one NCTS movement.
 * CreateNewStatusForNctsMovement stores the movement id and starts a background fetch of the
 * statuses that may be set manually. The fetch result is bound to the view through a new
 * status-history view object. Saving checks authorisation, validates the view and then the view
 * object, and then calls the NCTS service to update the movement status and record the history
 * entry; the associated declaration may be updated first. A successful save publishes a saved
 * event and a request to close the view, and closing with unsaved changes prompts the user and can
 * cancel the close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Ncts.Constants;
using CYRETIX.Sequoia.Client.Ncts.Events;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.NctsService;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Client.Ncts.Properties;

namespace CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory
{
    public class NctsStatusHistoryPresenter : INctsStatusHistoryPresenter, IBaseAsynchronousDataViewPresenter
    {
        /// <summary>
        /// One logger shared by every instance, keyed to the declaring type found through
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger = (new LoggerFactory()).GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly INctsStatusHistoryView m_View;
        private readonly INctsServiceClient m_NctsServiceClient;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;

        public NctsStatusHistoryViewObject ViewObject { get; set; }
        public object View { get { return m_View; } }

        public ICommand SaveCommand { get; set; }
        public ICommand RetryCommand { get; set; }

        /// <summary>
        /// Set by CreateNewStatusForNctsMovement and reused by FetchData and DoSave, so it must be
        /// set before either runs.
        /// </summary>
        Guid m_NctsMovementId;

        protected IAuthorisationService AuthorisationService { get; private set; }

        public NctsStatusHistoryPresenter(INctsStatusHistoryView view, IDelegateCommandFactory delegateCommandFactory, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService, IAuthorisationService authorisationService)
        {
            m_View = view;
            m_NctsServiceClient = serviceClientFactory.GetServiceClient<INctsServiceClient>();
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            AuthorisationService = authorisationService;
            SetupCommands(delegateCommandFactory);
            // Commands are created before the view receives the presenter, so any binding the view
            // makes to SaveCommand or RetryCommand sees non-null commands.
            m_View.SetPresenter(this);
        }

        private void SetupCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler);
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            // Retry repeats the whole fetch for the movement id already stored, replacing
            // ViewObject if it succeeds.
            FetchData();
        }

        private void FetchData()
        {
            // IsBusy is cleared only on the success path below; both failure paths hand over to
            // ShowErrorView instead.
            m_View.IsBusy = true;

            (new WrappedBackgroundWorkerProvider()).GetBackgroundWorker(delegate(object obj, DoWorkEventArgs e)
                                                                        {
                                                                            // The service call runs in the work delegate; its
                                                                            // return value reaches the completion delegate
                                                                            // through e.Result.
                                                                            e.Result = m_NctsServiceClient.GetManuallySettableTransitStatuses();
                                                                        },
                                                                        (obj, e) =>
                                                                        {
                                                                            // A service exception arrives here as e.Error rather
                                                                            // than being thrown, so it is routed to the error
                                                                            // view with its Retry option.
                                                                            if (e.Error != null)
                                                                            {
                                                                                ShowErrorView();
                                                                            }
                                                                            else
                                                                            {
                                                                                try
                                                                                {
                                                                                    // If the result is not an IList<INctsStatusLookup>,
                                                                                    // the cast throws; if it is null, the query below
                                                                                    // throws. Either exception is caught below and shows
                                                                                    // the error view.
                                                                                    IList<INctsStatusLookup> availableStatuses = (IList<INctsStatusLookup>)e.Result;

                                                                                    // Each fetch builds a fresh history entity for the
                                                                                    // stored movement id, so a retry discards any
                                                                                    // earlier, unsaved selection.
                                                                                    var nctsMovementStatusHistory = m_DomainEntitiesProvider.CreateSequoiaEntity<IMovementStatusHistory>();
                                                                                    nctsMovementStatusHistory.NctsMovementId = m_NctsMovementId;

                                                                                    ViewObject = new NctsStatusHistoryViewObject(nctsMovementStatusHistory)
                                                                                    {
                                                                                        AvailableStatuses = (from x in availableStatuses
                                                                                                             select new NctsStatusViewObject(x)).ToList()
                                                                                    };

                                                                                    this.m_View.SetBindingSource(ViewObject);
                                                                                    
                                                                                    // The dirty flag is cleared after binding, so the
                                                                                    // close prompt in CheckForChanges reacts only to
                                                                                    // edits made after the data is shown.
                                                                                    ViewObject.IsDirty = false;
                                                                                    m_View.IsBusy = false;
                                                                                }
                                                                                catch (Exception ex)
                                                                                {
                                                                                    Logger.Error(x => x.Message("An unexpected exception occured when fetching Ncts Status history").Exception(ex));
                                                                                    ShowErrorView();
                                                                                }
                                                                            }
                                                                        }).RunWorkerAsync();
        }

        private void ShowErrorView()
        {
            m_View.ShowError(ErrorCodes.NctsMovementStatusHistorySetupError,
                                     "Fetching available NCTS Statuses",
                                     "An unexpected error occured when fetching available NCTS statuses. See error log for details",
                                     "Retry");
        }


        private void SaveCommandHandler(object obj)
        {
            // When the user is not authorised, the save is dropped with nothing further done here.
            if (!AuthorisationService.IsAuthorised("action://ncts/movement/setTransitStatus", null, false))
            {
                return;
            }
            DoSave();
        }

        public void CreateNewStatusForNctsMovement(IEntityIdentifier nctsMovementIdentifier)
        {
            m_NctsMovementId = nctsMovementIdentifier.Id;
            FetchData();
        }

        private bool DoSave()
        {
            Logger.Debug(x => x.Message("In DoSave()"));

            if (!m_View.Validate())
            { return false; }

            Logger.Debug(x => x.Message("View is valid"));

            // Runs only after the view's own validation passes. It checks the view object at
            // commit time, up to error level, and each failing check contributes its ErrorMessage.
            var checks = ViewObject.Validate(new ValidationContext()
                                 {
                                     ValidationLevel = ValidationLevel.Error,
                                     ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                     ValidationType = ValidationType.Commit
                                 }, m_View);

            var errors = checks.Select(x => x.ErrorMessage).ToList();

            // A single error message is enough to block the save; all messages are shown together
            // through the validation dialog.
            if (errors.Any())
            {
                ShowErrors(errors);
                return false;
            }

            // Uses local time and is stamped just before the service calls, so the recorded entry
            // carries the time of saving.
            ViewObject.Timestamp = DateTime.Now;

            IEntityIdentifier nctsMovementIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<INctsMovement>(m_NctsMovementId);

            try
            {
                // Picks the first associated entity whose EntityType equals "INctsDeclaration",
                // ignoring case; null if the movement has none.
                var declarationIdentifier = m_NctsServiceClient.GetNctsMovementAssociatedEntities(nctsMovementIdentifier).FirstOrDefault(x => x.EntityType.Equals("INctsDeclaration", StringComparison.InvariantCultureIgnoreCase));

                var reArriveGuidString = "C66E069C-FFE7-4025-9187-9FC000853EB2";
                // The declaration is updated only when one exists and the chosen status id equals
                // reArriveGuidString; otherwise only the movement itself changes.
                if (declarationIdentifier != null && ViewObject.NctsStatusLookup.WrappedEntity.Id == Guid.Parse(reArriveGuidString))
                {
                    m_NctsServiceClient.UpdateNctsDeclarationStatus(declarationIdentifier, Guid.Parse("AC0D39B0-3FB7-47E0-9EA0-9F8E00A8286E"));
                }

                // The movement status update is followed by recording the history entity created
                // in FetchData, which now carries the user's choice and the timestamp.
                m_NctsServiceClient.UpdateNctsMovementStatus(nctsMovementIdentifier, ViewObject.NctsStatusLookup.WrappedEntity);

                m_NctsServiceClient.RecordMovementStatusHistory((Common.Domain.Entities.Ncts.IMovementStatusHistory)ViewObject.WrappedEntity);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to create a movement status record.").Exception(ex));
                m_MessageBoxService.Alert(Resources.SaveCaption, Resources.UnableToSaveMovementStatusMessage, Resources.UnableToSaveMovementStatusExplanation, DialogIcon.Warning);
                return false;
            }
            // Listeners receive the movement identifier, then the dirty flag is cleared before the
            // close request, so the close prompt sees no pending changes.
            m_EventAggregator.GetEvent<MovementStatusSavedEvent>().Publish(nctsMovementIdentifier);
            ViewObject.IsDirty = false;

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            return true;
        }

        private void ShowErrors(IEnumerable<string> errors)
        {
            // Each message is wrapped as an error-type failed result so the validation dialog
            // shows it as blocking.
            m_ValidationDialogService.CheckAndNotify(errors.Select(x => new FailedValidationResult()
                                                                        {
                                                                            ErrorMessage = x,
                                                                            ErrorType = FailedValidationType.Error
                                                                        }));
        }

        public void HostClosing(ref bool cancel)
        {
            // Setting cancel to true keeps the host open; CheckForChanges decides it.
            cancel = CheckForChanges();
        }

        private bool CheckForChanges()
        {
            // With no ViewObject yet (fetch not finished or failed) or no edits, closing proceeds
            // without a prompt.
            if (ViewObject != null && ViewObject.IsDirty)
            {
                var promptResult = m_MessageBoxService.PromptSave();

                switch (promptResult)
                {
                    case PromptSaveResult.Cancel: return true;
                    // Yes cancels the close if the user lacks the right or the save fails. For
                    // example, when authorised and DoSave returns true, this yields false and the
                    // host closes.
                    case PromptSaveResult.Yes: return !AuthorisationService.IsAuthorised("action://ncts/movement/setTransitStatus", null, false) || !DoSave();
                    case PromptSaveResult.No: return false;
                }
            }
            return false;
        }

        /// <summary>
        /// No cleanup is needed after the host has closed.
        /// </summary>
        public void HostClosed()
        {
        }
    }
}
