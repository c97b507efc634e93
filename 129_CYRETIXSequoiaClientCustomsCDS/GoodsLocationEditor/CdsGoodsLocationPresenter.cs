/*
 * Drives an editor for one CDS goods location, either loading an existing one by identifier or
 * creating a new one, and binds it to the view through a CdsGoodsLocationViewObject. Loading runs
 * on an asynchronous worker that calls the CDS declaration service client for the goods location,
 * the available types and the available qualifiers. It caches those in m_GoodsLocationData so
 * later new entities can skip the types and qualifiers calls. Saving validates the view and then
 * the view object before calling the service, and publishes a saved event on success. Deleting
 * publishes a request event, and the view closes when a matching deleted event arrives. The shared
 * m_Deleting flag lets HostClosing skip the unsaved-changes prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Customs.CDS.Events;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.GoodsLocationEditor
{
    public partial class CdsGoodsLocationPresenter : ICdsGoodsLocationPresenter
    {
        /// <summary>
        /// One logger shared by all instances, keyed to the declaring type found by reflection.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ICdsGoodsLocationView m_View;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private CdsGoodsLocationViewObject m_ViewObject;
        /// <summary>
        /// Set just before closing the view for a deleted or discarded record, so HostClosing does
        /// not offer to save it.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Set only by OpenEntity; while it is null FetchDataAsync returns at once, so an editor
        /// opened for a new entity has nothing to reload.
        /// </summary>
        private IEntityIdentifier m_CdsGoodsLocationIdentifier;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        private readonly ISequoiaEntityLookupService m_SequoiaEntityLookupService;
        private SubscriptionToken m_GoodsLocationDeletedSubscriptionToken;
        private readonly SequoiaEntityCountryLookupManager m_CountryLookupManager;
        /// <summary>
        /// Becomes true after the first successful fetch, after which NewEntity builds the entity
        /// straight from the cached m_GoodsLocationData.
        /// </summary>
        private bool m_InitialDataFetched;
        /// <summary>
        /// Holds the last fetched types, qualifiers and, for an opened record, the goods location
        /// itself.
        /// </summary>
        private GoodsLocationData m_GoodsLocationData;
        private readonly IDelegateCommandFactory m_CommandFactory;

        public object View
        {
            get { return m_View; }
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand NewCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SaveCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand GoodsLocationCountryLookupCommand { get; private set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DefaultShedLookupCommand { get; private set; }

        public object ViewObject
        {
            get { return m_ViewObject; }
        }

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand RetryCommand { get; private set; }

        public ILookupDialogService LookupDialogService { get; set; }

        /// <summary>
        /// The service client is obtained once here and reused by every fetch and save. Events are
        /// bound and commands created before the presenter is handed to the view.
        /// </summary>
        public CdsGoodsLocationPresenter(ICdsGoodsLocationView view, IDelegateCommandFactory delegateCommandFactory, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider, IEventAggregator eventAggregator, IMessageBoxService messageBoxService, IValidationDialogService validationDialogService, ISequoiaEntityLookupService sequoiaEntityLookupService, ILookupDialogService lookUpDialogService)
        {
            m_View = view;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_ValidationDialogService = validationDialogService;
            m_SequoiaEntityLookupService = sequoiaEntityLookupService;
            LookupDialogService = lookUpDialogService;
            // The country lookup manager keeps the dialog service passed in here. Reassigning
            // LookupDialogService later changes only the shed lookup.
            m_CountryLookupManager = new SequoiaEntityCountryLookupManager(lookUpDialogService, sequoiaEntityLookupService);
            m_CommandFactory = delegateCommandFactory;

            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();

            BindEvents();
            CreateCommands(delegateCommandFactory);
            m_View.SetPresenter(this);
        }

        private void BindEvents()
        {
            // The token is kept so HostClosed can unsubscribe this handler.
            m_GoodsLocationDeletedSubscriptionToken = m_EventAggregator.GetEvent<CdsGoodsLocationDeletedEvent>().Subscribe(GoodsLocationDeletedEventHandler);
        }

        /// <summary>
        /// Compares ids only, so the event's identifier must carry the same Id as the wrapped
        /// entity. m_Deleting is set before publishing the close so the save prompt is skipped for
        /// a record that no longer exists.
        /// </summary>
        private void GoodsLocationDeletedEventHandler(IEntityIdentifier identifier)
        {
            //Is this presenter currently editing the deleted goods location.
            if (m_ViewObject != null && identifier.Id == m_ViewObject.WrappedEntity.Id)
            {
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
            }
        }

        private void RetryCommandHandler(object obj)
        {
            FetchDataAsync();
        }

        /// <summary>
        /// There are three cases. An unsaved record (empty Guid) is simply closed, a default goods
        /// location is refused with an alert, and any other record is only requested for deletion.
        /// The view closes later, in GoodsLocationDeletedEventHandler.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            if (m_ViewObject.Id == Guid.Empty)
            {
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
                return;
            }

            if (m_ViewObject.IsDefault)
            {
                m_MessageBoxService.Alert(Resources.DeleteGoodsLocationCaption, Resources.DefaultGoodsLocationMessage, Resources.DefaultGoodsLocationExplanation);
                return;
            }

            IEntityIdentifier identifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity);

            m_EventAggregator
                .GetEvent<DeleteCdsGoodsLocationEvent>()
                .Publish(identifier);
        }

        /// <summary>
        /// Before replacing the current record, the user may keep it (Cancel), save it (Yes) or
        /// drop it (No). If a Yes save fails, the current record stays in place.
        /// </summary>
        private void NewCommandHandler(object obj)
        {
            m_View.Validate();
            if (m_ViewObject != null && m_ViewObject.IsDirty)
            {
                PromptSaveResult processUserResponseForChanges = m_MessageBoxService.PromptSave();

                if (processUserResponseForChanges == PromptSaveResult.Cancel)
                {
                    return;
                }
                if (processUserResponseForChanges == PromptSaveResult.Yes)
                {
                    if (!DoSave())
                    {
                        return;
                    }
                }
            }

            NewEntity();
        }

        /// <summary>
        /// A default goods location is neither saved nor closed, so edits to it stay local. Other
        /// records close only after DoSave succeeds.
        /// </summary>
        private void SaveCommandHandler(object obj)
        {
            //You are saving the default goodslocation. You can make any changes to it for it to be alright in the local machine
            //But, that info will be discarded at time of saving
            if (m_ViewObject.IsDefault)
            {
                return;
            }
            if (!DoSave())
            {
                return;
            }

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }

        /// <summary>
        /// Rebinds RetryCommand to the new-entity flow, so after a failed fetch from this path
        /// Retry repeats NewEntity rather than FetchDataAsync.
        /// </summary>
        public void NewEntity()
        {
            RetryCommand = m_CommandFactory
                .CreateDelegateCommand<object>(NewCommandHandler);

            if (!m_InitialDataFetched)
            {
                FetchInitialData();
            }
            else
            {
                SetupNewEntity();
            }
        }

        /// <summary>
        /// Needs m_GoodsLocationData to be filled first, which FetchInitialData or an earlier fetch
        /// guarantees. IsDirty is cleared after binding and lookup setup, so that setup alone does
        /// not count as a user change.
        /// </summary>
        private void SetupNewEntity()
        {
            ICdsGoodsLocation newEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsGoodsLocation>();

            m_ViewObject = new CdsGoodsLocationViewObject(newEntity);
            m_ViewObject.SetupAvailableGoodsLocationTypes(m_GoodsLocationData.GoodsLocationTypes);
            m_ViewObject.SetupAvailableGoodsLocationQualifiers(m_GoodsLocationData.GoodsLocationQualifiers);

            m_View.SetBindingSource(m_ViewObject);
            m_View.SetEditMode(EditMode.Update);
            SetupPresenter();

            m_ViewObject.IsDirty = false;
            m_View.IsBusy = false;
        }

        /// <summary>
        /// Uses cached data when present and calls the service only on the first need. On success
        /// it sets the busy flag false and marks the data as fetched. On error it shows the error
        /// view and leaves m_InitialDataFetched false, so the next NewEntity fetches again.
        /// </summary>
        private void FetchInitialData()
        {
            IBackgroundWorkerProvider backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            IBackgroundWorker worker = backgroundWorkerProvider.GetBackgroundWorker((obj, arg) =>
            {
                if (m_GoodsLocationData != null)
                {
                    // The cached object may still hold a record opened earlier; a new entity never
                    // uses it.
                    m_GoodsLocationData.GoodsLocation = null; //Set to null since it won't be used.
                    arg.Result = m_GoodsLocationData;
                    return;
                }

                arg.Result = new GoodsLocationData
                {
                    GoodsLocationTypes = m_CdsDeclarationServiceClient
                        .GetAvailableGoodsLocationTypes(),
                    GoodsLocationQualifiers = m_CdsDeclarationServiceClient
                        .GetAvailableGoodsLocationQualifiers()
                };
            }, (obj, arg) =>
            {
                // Result is unpacked only when the work delegate did not throw. Otherwise
                // arg.Error carries its exception.
                if (arg.Error == null)
                {
                    m_GoodsLocationData = (GoodsLocationData)arg.Result;
                    SetupNewEntity();
                }
                else
                {
                    ShowErrorView();
                    return;
                }
                m_InitialDataFetched = true;
                m_View.IsBusy = false;
            });
            // Busy is raised before the worker starts, so the view is marked busy for the whole
            // fetch.
            m_View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        private void SetupPresenter()
        {
            BindLookupManagers();
        }

        private void BindLookupManagers()
        {
            // Passes the view object's country, code and id property names as strings built from
            // lambdas, so they follow any rename of those properties.
            m_CountryLookupManager.Setup(m_ViewObject,
                CYRETIX.Common.Utilities.GetMemberName((CdsGoodsLocationViewObject x) => x.GoodsLocationCountry), 
                CYRETIX.Common.Utilities.GetMemberName((CdsGoodsLocationViewObject x) => x.CountryCode),
                CYRETIX.Common.Utilities.GetMemberName((CdsGoodsLocationViewObject x) => x.CountryId));
        }

        /// <summary>
        /// Opens the shed lookup dialog and stores the chosen shed as the default. A cancelled or
        /// non-matching result clears DefaultShed.
        /// </summary>
        private void LookupShedCommandHandler(ShedLookupArgs args)
        {
            // Matches sheds whose Code or Name contains the placeholder text; the filter itself
            // travels separately as LookupText.
            var query = @"([Code] Like '%{0}%' or [Name] Like '%{0}%')";

            //If default shed was set from auto complete then the lookup should not be invoked since an exact match was chosen
            //If this was set to default by the lookup then we need to invoke it again since all the information has yet to
            //be filled in
            if (!args.IsManualInvoke && args.Filter.Length == 7)
            {
                var defaultShed = m_ViewObject.DefaultShed;
                if(defaultShed != null && defaultShed.Code == args.Filter.Substring(0,3) && defaultShed.IataPortCode == args.Filter.Substring(4,3))
                    return;
            }

            Dictionary<string, object> lookUpParams = new Dictionary<string, object>
            {
                { "LookupText", args.Filter },
                { "Title", "Shed" },
                { "Description", "Lookup Shed by Code or Name" },      
                { "ClientLookupService", m_SequoiaEntityLookupService },
                { "SequoiaQuery", new SequoiaQuery(query) },
                { "SequoiaEntityType", typeof(IShedLookup)},
                { "FilterColumns", new[] { "Code", "Name" } },
                { "GridBuilderName", "grid://IShedLookupSequoiaEntityLookupGrid"},
                { "Width", 400},
                { "Height", 600}                
            };

            const string uri = "lookupDialog://sequoiaEntityLookupDefault";

            // The "as" cast turns any result that is not an IShedLookup into null, which falls
            // into the clearing branch below.
            var lookUpResult = LookupDialogService.Lookup(uri, lookUpParams) as IShedLookup;
            if (lookUpResult is null)
            {
                m_ViewObject.DefaultShed = null;
                return;
            }
            m_ViewObject.DefaultShed = lookUpResult;
        }

        /// <summary>
        /// An argument that is not an IEntityIdentifier leaves the identifier null, and then
        /// nothing is fetched.
        /// </summary>
        public void OpenEntity(object uniqueIdentifier)
        {
            m_CdsGoodsLocationIdentifier = uniqueIdentifier as IEntityIdentifier;
            FetchDataAsync();
        }

        private void FetchDataAsync()
        {
            if (m_CdsGoodsLocationIdentifier is null)
            {
                return;
            }
            IBackgroundWorkerProvider backgroundWorkerProvider = new WrappedBackgroundWorkerProvider();
            // Three service calls run in sequence inside the work delegate. If any of them throws,
            // the whole result is lost and the completion delegate sees arg.Error.
            IBackgroundWorker worker = backgroundWorkerProvider.GetBackgroundWorker((obj, arg) =>
            {
                arg.Result = new GoodsLocationData
                {
                    GoodsLocation = m_CdsDeclarationServiceClient.GetGoodsLocation(m_CdsGoodsLocationIdentifier),
                    GoodsLocationQualifiers = m_CdsDeclarationServiceClient.GetAvailableGoodsLocationQualifiers(),
                    GoodsLocationTypes = m_CdsDeclarationServiceClient.GetAvailableGoodsLocationTypes()
                };
            },
            (obj, arg) =>
            {
                // Building the view object can throw too; such exceptions are logged and shown
                // through the same error view as fetch failures.
                try
                {
                    if (arg.Error == null)
                    {
                        // The fetched types and qualifiers are cached here as well, so a later
                        // NewEntity need not fetch them.
                        m_GoodsLocationData = (GoodsLocationData) arg.Result;

                        m_ViewObject = new CdsGoodsLocationViewObject(m_GoodsLocationData.GoodsLocation);
                        m_ViewObject.SetupAvailableGoodsLocationTypes(m_GoodsLocationData.GoodsLocationTypes);
                        m_ViewObject.SetupAvailableGoodsLocationQualifiers(m_GoodsLocationData.GoodsLocationQualifiers);
                        SetupPresenter();

                        m_ViewObject.IsDirty = false;
                        m_View.SetBindingSource(m_ViewObject);
                        // A default goods location opens read-only, which matches
                        // SaveCommandHandler refusing to save it.
                        m_View.SetEditMode(m_ViewObject.IsDefault ? EditMode.Readonly : EditMode.Update);
                        m_InitialDataFetched = true;
                        m_View.IsBusy = false;
                    }
                    else
                    {
                        ShowErrorView();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(x => x
                        .Message("An unexpected exception occured when fetching Cds Goods location data")
                        .Exception(ex));

                    ShowErrorView();
                }
            });
            m_View.IsBusy = true;
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Shows the view's error panel; its last argument labels the action that goes with
        /// RetryCommand.
        /// </summary>
        private void ShowErrorView()
        {
            m_View.ShowError(
                "810005",
                "Fetching Cds Goods Location",
                "An unexpected error occured when fetching Cds Goods Location data. See error log for details",
                "Retry");
        }

        /// <summary>
        /// Returns true only when the record reached the service and was saved. The first stage is
        /// the view's own validation. The second is a commit validation of the view object, up to
        /// error level. Service faults for validation errors and for amending a default goods
        /// location are shown as warnings and return false. Any other exception propagates to the
        /// caller.
        /// </summary>
        private bool DoSave()
        {
            Logger.Debug(x => x.Message("In DoSave()"));
            if (!m_View.Validate())
            {
                return false;
            }

            Logger.Debug(x => x.Message("View is valid"));
            IList<IValidationError> validationErrors = m_ViewObject.Validate
            (
                new ValidationContext
                {
                    ValidationLevel = ValidationLevel.Error,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                    ValidationType = ValidationType.Commit
                },
                m_View
            );

            // Only the messages are kept; each is shown again as a warning in ShowErrors.
            List<string> errors = validationErrors.Select(x => x.ErrorMessage).ToList();

            if (errors.Any())
            {
                ShowErrors(errors);
                return false;
            }

            try
            {
                m_CdsDeclarationServiceClient.SaveGoodsLocation((ICdsGoodsLocation)m_ViewObject.WrappedEntity);
            }
            catch (FaultException<CdsGoodsLocationValidationFault> faultException)
            {
                ShowErrors(faultException.Detail.ValidationErrors);
                return false;
            }
            catch (FaultException<UnableToAmendDefaultGoodsLocationFault> faultException)
            {
                ShowErrors(faultException.Detail.ValidationErrors);
                return false;
            }

            // Publishes the saved event before clearing IsDirty, so other views learn of the
            // change only after the service call succeeded.
            m_EventAggregator
                .GetEvent<CdsGoodsLocationSavedEvent>()
                .Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity));

            m_ViewObject.IsDirty = false;

            return true;
        }

        /// <summary>
        /// Shows every message as a warning-level failed validation result in the validation
        /// dialog.
        /// </summary>
        private void ShowErrors(IEnumerable<string> errors)
        {
            m_ValidationDialogService.CheckAndNotify(errors.Select(x => new FailedValidationResult
            {
                ErrorMessage = x,
                ErrorType = FailedValidationType.Warning
            }));
        }

        /// <summary>
        /// Setting cancel to true keeps the host open. While a delete or discard is in progress no
        /// prompt is shown and cancel is left untouched.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_Deleting)
            {
                cancel = CheckForChanges();
            }
        }

        /// <summary>
        /// Returns true when closing should be cancelled. Example: the user answers Yes, DoSave
        /// fails validation and returns false, so this returns true and the editor stays open. A
        /// clean or null view object returns false at once.
        /// </summary>
        private bool CheckForChanges()
        {
            if (m_ViewObject != null && m_ViewObject.IsDirty)
            {
                PromptSaveResult processUserResponseForChanges = m_MessageBoxService.PromptSave();
                switch (processUserResponseForChanges)
                {
                    case PromptSaveResult.Cancel:
                        {
                            return true;
                        }
                    case PromptSaveResult.Yes:
                        {
                            return !DoSave();
                        }
                    case PromptSaveResult.No:
                        {
                            return false;
                        }
                }
            }
            return false;
        }

        /// <summary>
        /// Tears down the country lookup bindings and, when a subscription was made, removes the
        /// deleted-event handler so this closed presenter no longer reacts.
        /// </summary>
        public void HostClosed()
        {
            m_CountryLookupManager?.TearDown();

            if (m_EventAggregator is null)
            {
                return;
            }
            if (m_GoodsLocationDeletedSubscriptionToken != null) 
                m_EventAggregator.GetEvent<CdsGoodsLocationDeletedEvent>().Unsubscribe(m_GoodsLocationDeletedSubscriptionToken);
        }
    }

    /// <summary>
    /// Carries the shed lookup text and whether the lookup was started explicitly by the user
    /// rather than by auto-complete.
    /// </summary>
    class ShedLookupArgs
    {
        internal string Filter { get; set; }
        
        internal bool IsManualInvoke { get; set; }
    }

    /// <summary>
    /// Moves fetched data from the worker's work delegate to its completion delegate. GoodsLocation
    /// is null on the new-entity path.
    /// </summary>
    class GoodsLocationData
    {
        internal IList<ICdsGoodsLocationType> GoodsLocationTypes;

        internal IList<ICdsGoodsLocationQualifier> GoodsLocationQualifiers;

        internal ICdsGoodsLocation GoodsLocation;
    }
}
