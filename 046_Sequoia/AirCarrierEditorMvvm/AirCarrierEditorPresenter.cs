/*
 * Drives an editor for one air carrier record. It keeps the current entity and a view object that
 * wraps it, binds that view object to the view, and routes the New, Save and Delete commands to
 * the reference data service. Saving runs view validation first, then the entity's rules, then a
 * create or an update depending on whether the entity has an ID yet, and finally publishes an
 * update event. OpenEntity fetches the record on a background worker and rebinds on the view's
 * thread. Closing the host asks about unsaved changes, except while a delete is in progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Core.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using EventAggregator = Microsoft.Practices.Composite.Events.IEventAggregator;
using IUnityContainer = Microsoft.Practices.Unity.IUnityContainer;
using Microsoft.Practices.Unity;
using ValidationContext = CYRETIX.Sequoia.Common.Domain.Validation.OnDemand.ValidationContext;


namespace CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm
{
    public class AirCarrierEditorPresenter : IAirCarrierEditorPresenter
    {
        private readonly IUnityContainer m_UnityContainer;
        private readonly IAirCarrierEditorView m_View;
        private readonly IClientReferenceDataService m_ClientReferenceDataService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly EventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Replaced every time the entity is replaced (new, open, after create), so IsDirty always
        /// belongs to the object currently bound to the view.
        /// </summary>
        private AirCarrierEditorViewObject m_ViewObject;
        private IAirCarrier m_AirCarrier;
        /// <summary>
        /// Set by the delete handler before it publishes CloseViewEvent, so that HostClosing skips
        /// the unsaved-changes prompt for a record being removed.
        /// </summary>
        private bool m_Deleting;

        public object View { get { return m_View; } }
        public ICommand NewCommand { get; set; }
        public ICommand SaveCommand { get; set; }
        public ICommand DeleteCommand { get; set; }

        public AirCarrierEditorPresenter(IUnityContainer unityContainer,
            IStaticDataPrivilegeProvider privilegeProvider,
            IAirCarrierEditorView view,
            IClientReferenceDataService clientReferenceDataService,
            IDomainEntitiesProvider domainEntitiesProvider,
            EventAggregator eventAggregator,
            IMessageBoxService messageBoxService,
            IAuthorisationService authorisationService,
            IValidationDialogService validationDialogService,
            ISequoiaEntityLookupService lookupService)
        {
            // Must be assigned before CreateCommands, which resolves the command factory from this
            // container.
            m_UnityContainer = unityContainer;
            CreateCommands(privilegeProvider);

            m_View = view;
            m_ClientReferenceDataService = clientReferenceDataService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_AuthorisationService = authorisationService;
            m_ValidationDialogService = validationDialogService;
            m_LookupService = lookupService;
            // Registered last, so the view can reach the presenter's commands once every
            // dependency is already in place.
            m_View.SetPresenter(this);
        }

        private void CreateCommands(IStaticDataPrivilegeProvider privilegeProvider)
        {
            var commandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();

            // Each command is tied to the privilege key for its action on AirCarrier;
            // CheckForChanges later checks SaveCommand.ActionUri against the entity before an
            // implicit save.
            NewCommand = commandFactory.CreateDelegateCommand<object>(NewCommandHandler, privilegeProvider.GetPrivilegeActionKey<AirCarrier>(StaticDataCommandActionNames.New));
            SaveCommand = commandFactory.CreateDelegateCommand<object>(SaveCommandHandler, privilegeProvider.GetPrivilegeActionKey<AirCarrier>(StaticDataCommandActionNames.Save));
            DeleteCommand = commandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, privilegeProvider.GetPrivilegeActionKey<AirCarrier>(StaticDataCommandActionNames.Delete));
        }

        /// <summary>
        /// Asks for confirmation using the carrier code and continues only on Yes.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            var result = m_MessageBoxService.PromptDelete(m_AirCarrier.Code);
            if (result != PromptDeleteResult.Yes) return;

            // An empty ID means the record was never created on the server, so there is nothing to
            // delete remotely and the view is simply closed.
            if (m_AirCarrier.AirCarrierID == Guid.Empty)
            {
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
            else
            {
                m_Deleting = true;
                // The summary is built from the ID before the delete call; subscribers of
                // StandingDataDeletedEvent receive it together with the type.
                var deletedItem = BusinessObjectSummary.Create(m_AirCarrier.AirCarrierID, typeof(AirCarrier));
                var saveResult = m_ClientReferenceDataService.DeleteAirCarrier(m_AirCarrier.Code);
                // The deleted event and the close only follow a successful delete; on failure the
                // view stays open.
                if (saveResult.Saved)
                {
                    m_EventAggregator.GetEvent<StandingDataDeletedEvent>().Publish(deletedItem);
                    m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
                }
            }
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }

        /// <summary>
        /// Returns true only when view validation, entity rule validation and the service call all
        /// succeed; CheckForChanges relies on this to decide whether closing or replacing the
        /// record may proceed.
        /// </summary>
        private bool DoSave()
        {
            Logger.Debug(x => x.Message("In DoSave()"));

            // Collects error messages from CreateAirCarrier or UpdateAirCarrier; any entry means
            // the save failed.
            var errors = new List<string>();

            if (!m_View.Validate())
            {
                return false;
            }

            Logger.Debug(x => x.Message("View is valid"));

            if (!ValidateAll())
            {
                return false;
            }

            // An empty ID selects create, any other ID selects update.
            if (m_AirCarrier.AirCarrierID == Guid.Empty)
            {
                Logger.Debug(x => x.Message("Creating a new Air Carrier"));
                CreateAirCarrier(errors);
            }
            else
            {
                Logger.Debug(x => x.Message("Updating an existing air carrier"));
                UpdateAirCarrier(errors);
            }

            if (errors.Any())
            {
                Logger.Info(x => x.Message("There are errors with the air carrier - save failed."));
                ShowErrorsReturnedFromService(errors);
                return false;
            }

            Logger.Debug(x => x.Message("No errors reportted - assumption is that server has been updated with air carrier details"));

            // Once saved, the natural key can no longer be edited, and clearing IsDirty stops the
            // next close or New from prompting again.
            m_View.DisableNaturalKeyFields();
            m_ViewObject.IsDirty = false;

            // After a create, m_AirCarrier is already the entity returned by the server, so this
            // summary carries the newly assigned ID.
            var savedItem = BusinessObjectSummary.Create(m_AirCarrier.AirCarrierID, typeof(AirCarrier));

            Logger.Debug(x => x.Message("About to send notification about new/updated air carrier - id: {0}", m_AirCarrier.AirCarrierID));
            m_EventAggregator.GetEvent<StandingDataUpdatedEvent>().Publish(savedItem);
            return true;
        }

        private void ShowErrorsReturnedFromService(IEnumerable<string> errors)
        {
            // Service messages carry no rule name, so each one is wrapped as a plain Error result
            // for the dialog.
            m_ValidationDialogService.CheckAndNotify(errors.Select(x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }));
        }

        private bool ValidateAll()
        {
            // Requests every rule in every mode, so the full rule set is evaluated against the
            // wrapped entity.
            var context = new ValidationContext
                              {
                                  ValidationLevel = Common.Domain.Validation.ValidationLevel.AllRules,
                                  ValidationMode = Common.Domain.Validation.ValidationMode.All
                              };


            var validationResults = m_ViewObject.WrappedEntity.Validate(context).Select(x => new FailedValidationResult
            {
                ErrorMessage = x.ErrorMessage,
                RuleName = x.RuleName,
                ErrorType = Common.Validation.FailedValidationType.Error
            }).ToList();

            // The dialog service's answer decides whether DoSave continues; a false return stops
            // the save before any service call.
            return m_ValidationDialogService.CheckAndNotify(validationResults);
        }

        private void UpdateAirCarrier(List<string> errors)
        {
            var result = m_ClientReferenceDataService.UpdateAirCarrier(m_AirCarrier);
            // Failure is read from the Saved flag, and the service's messages are passed back
            // through the shared list.
            if (!result.Saved)
            {
                errors.AddRange(result.ErrorMessages);
                return;
            }

            Logger.Debug(x => x.Message("Air carrier has been updated."));
        }

        private void CreateAirCarrier(List<string> errors)
        {
            var createResult = m_ClientReferenceDataService.CreateAirCarrier(m_AirCarrier);
            // For a create, failure is signalled by a null CreatedEntity rather than by a flag.
            if (createResult.CreatedEntity == null)
            {
                errors.AddRange(createResult.ErrorMessages);
                return;
            }

            Logger.Debug(x => x.Message("Air carrier has been created"));

            // The server's copy replaces the local one and the view is rebound to a fresh view
            // object, so later saves take the update path with the assigned ID.
            m_AirCarrier = createResult.CreatedEntity;
            m_ViewObject = new AirCarrierEditorViewObject(m_AirCarrier, m_LookupService, m_DomainEntitiesProvider);
            m_View.SetBindingSource(m_ViewObject);

            Logger.Debug(x => x.Message("View has been updated"));
            Logger.Debug(x => x.Message("New Air carrier ID is {0}", m_AirCarrier.AirCarrierID));
        }

        private void NewCommandHandler(object obj)
        {
            NewEntity();
        }

        /// <summary>
        /// Returns true when the caller should stop (cancel the close or the New). Not dirty gives
        /// false; Cancel gives true; No gives false and drops the edits; Yes saves and gives true
        /// if the user is not authorised or the save fails, otherwise false.
        /// </summary>
        private bool CheckForChanges()
        {
            if (m_ViewObject != null && m_ViewObject.IsDirty)
            {
                switch (m_MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        return true;

                    case PromptSaveResult.Yes:
                        if (!m_AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_AirCarrier)) return true;
                        if (!DoSave()) return true;
                        break;
                    case PromptSaveResult.No:
                        return false;
                }
            }
            return false;
        }

        /// <summary>
        /// While deleting, cancel keeps whatever value the caller passed in.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_Deleting)
            {
                cancel = CheckForChanges();
            }
        }

        public void HostClosed()
        {

        }

        /// <summary>
        /// Any unsaved edits are handled first; if the user cancels or the save fails, the current
        /// record stays bound.
        /// </summary>
        public void NewEntity()
        {
            var checkChanges = CheckForChanges();

            if (checkChanges) return;

            m_AirCarrier = m_DomainEntitiesProvider.CreateSequoiaEntity<IAirCarrier>();
            // IsNew is set only here and not on the view object rebuilt after a create.
            m_ViewObject = new AirCarrierEditorViewObject(m_AirCarrier, m_LookupService, m_DomainEntitiesProvider) { IsNew = true };
            m_View.SetBindingSource(m_ViewObject);
        }

        /// <summary>
        /// The identifier is passed to the service as its string form. IsBusy is set before the
        /// worker starts and cleared on both outcomes of the completion handler.
        /// </summary>
        public void OpenEntity(object uniqueIdentifier)
        {
            var backgroundWorker = BackgroundWorkerProvider.GetNewBackgroundWorker();

            backgroundWorker.DoWork += (obj, arg) =>
            {
                arg.Result = m_ClientReferenceDataService.GetAirCarrier(uniqueIdentifier.ToString());
            };

            backgroundWorker.RunWorkerCompleted += (obj, arg) =>
            {
                // When the work threw, the result is ignored; a result that is not an IFetchResult
                // also counts as failure.
                var fetchResult = arg.Error == null ? arg.Result as IFetchResult<IAirCarrier> : null;
                if (fetchResult != null && fetchResult.FetchedEntity != null)
                {
                    // The view's state is changed through SafeInvokeDelegate, which the view
                    // provides for running work from the completion handler.
                    m_View.SafeInvokeDelegate(() =>
                                                  {
                                                      m_AirCarrier = fetchResult.FetchedEntity;

                                                      m_ViewObject = new AirCarrierEditorViewObject(m_AirCarrier, m_LookupService, m_DomainEntitiesProvider);
                                                      m_View.SetBindingSource(m_ViewObject);

                                                      m_View.IsBusy = false;
                                                  });
                }
                else
                {
                    m_View.SafeInvokeDelegate(() =>
                                                  {
                                                      m_View.IsBusy = false;
                                                      // Shows the exception's message if the fetch threw,
                                                      // otherwise the error messages of the fetch result.
                                                      ShowErrorsReturnedFromService(arg.Error != null ? new[] { arg.Error.Message } : fetchResult.ErrorMessages);
                                                  });
                }
            };

            m_View.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// The static logger is created for the declaring type, found through reflection on the
        /// current method.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
