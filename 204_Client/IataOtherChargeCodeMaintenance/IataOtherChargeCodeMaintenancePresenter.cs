/*
 * Runs the editor for a single IATA other charge code maintenance record. OpenEntity loads an
 * existing record by id, or NewEntity creates an empty one; either must run before any command,
 * property handler or host callback, because those all use the view object they set up.
 * Property-change notifications from the view object drive the code lookup, the default
 * description and the mirroring of the two due fields. Saving creates or updates the record
 * through the transportation service client and announces the result on the event aggregator.
 * Deleting only publishes a request, and the view closes when the matching deleted event comes
 * back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Client.Transportation.Events;
using CYRETIX.Sequoia.Client.Transportation.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.TransportationService.DataContracts;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Transportation.IataOtherChargeCodeMaintenance
{
    /// <summary>
    /// Both presenter interfaces are implemented here: commands for the editor view, and the hooks
    /// a static data host uses to open, close and expose the view.
    /// </summary>
    public class IataOtherChargeCodeMaintenancePresenter : IIataOtherChargeCodeMaintenancePresenter, IStaticDataEditorPresenter
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Replaced by each OpenEntity or NewEntity call and left untouched when OpenEntity finds
        /// no record; holds the IsDirty flag that HostClosing and the deleted handler depend on.
        /// </summary>
        private IataOtherChargeCodeMaintenanceViewObject m_ViewObject;
        private readonly IIataOtherChargeCodeMaintenanceView m_View;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IValidationDialogService m_ValidationDialogService;
        /// <summary>
        /// Created lazily on first use by either OpenEntity or DoSave, then reused for later calls.
        /// </summary>
        private ITransportationServiceClient m_TransportationServiceClient;
        /// <summary>
        /// True while the presenter itself is assigning Code, so ValidateIataCode ignores those
        /// changes instead of running a second lookup.
        /// </summary>
        private bool m_CodeChanging;
        /// <summary>
        /// Kept so HostClosed can unsubscribe the handler registered in BindToEvents.
        /// </summary>
        private SubscriptionToken m_RecordDeletedToken;

        #region IIataOtherChargeCodeMaintenancePresenter Members

        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand SaveCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand DeleteCommand { get; set; }
        public CYRETIX.Sequoia.Composite.WinForms.Events.ICommand LookupIataOtherChargeCodeCommand { get; set; }

        #endregion

        #region IStaticDataEditorPresenter Members

        public object View
        {
            get { return m_View; }
        }

        #endregion

        public IataOtherChargeCodeMaintenancePresenter(IIataOtherChargeCodeMaintenanceView view, IDelegateCommandFactory delegateCommandFactory, IStaticDataPrivilegeProvider privilegeProvider, ISequoiaEntityLookupService lookupService, ILookupDialogService lookupDialogService, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService, IServiceClientFactory serviceClientFactory, IEventAggregator eventAggregator, IValidationDialogService validationDialogService)
        {
            m_View = view;
            m_LookupService = lookupService;
            m_LookupDialogService = lookupDialogService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_ServiceClientFactory = serviceClientFactory;
            m_EventAggregator = eventAggregator;
            m_ValidationDialogService = validationDialogService;

            SetupCommands(delegateCommandFactory, privilegeProvider);
            BindToEvents();
        }

        private void SetupCommands(IDelegateCommandFactory delegateCommandFactory, IStaticDataPrivilegeProvider privilegeProvider)
        {
            // Save and Delete carry privilege action keys for the charge code summary type; the
            // lookup command is created without one.
            SaveCommand = delegateCommandFactory.CreateDelegateCommand<object>(SaveCommandHandler, privilegeProvider.GetPrivilegeActionKey<IIataOtherChargeCodeSummary>(StaticDataCommandActionNames.Save));
            DeleteCommand = delegateCommandFactory.CreateDelegateCommand<object>(DeleteCommandHandler, privilegeProvider.GetPrivilegeActionKey<IIataOtherChargeCodeSummary>(StaticDataCommandActionNames.Delete));
            LookupIataOtherChargeCodeCommand = delegateCommandFactory.CreateDelegateCommand<object>(LookupIataOtherChargeCodeCommandHandler);
        }

        private void BindToEvents()
        {
            // The subscription is made in the constructor, before any record is loaded, and lasts
            // until HostClosed.
            m_RecordDeletedToken = m_EventAggregator.GetEvent<IataOtherChargeCodeDeletedEvent>().Subscribe(IataOtherChargeCodeDeletedHandler);
        }

        private void IataOtherChargeCodeDeletedHandler(IEntityIdentifier entityIdentifier)
        {
            // Deleted events for any other record are ignored; only a match on the loaded record's
            // Id closes this editor.
            if (!entityIdentifier.Id.Equals(m_ViewObject.IataOtherChargeCodeMaintenance.Id))
            {
                return;
            }

            //We need to set this flag, to prevent the cancel confirmation to display, since we just deleted the record
            m_ViewObject.IsDirty = false;

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }

        private void SaveCommandHandler(object obj)
        {
            // The view closes only after a successful save; on any failure DoSave has already
            // shown the reason and the editor stays open with its edits.
            if (!DoSave())
            {
                return;
            }

            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }

        private void DeleteCommandHandler(object obj)
        {
            // A record that was never saved has nothing on the server, so deleting it just closes
            // the view.
            if (m_ViewObject.IsNew)
            {
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
                return;
            }

            IEntityIdentifier entityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IIataOtherChargeCodeMaintenance>(m_ViewObject.IataOtherChargeCodeMaintenance.Id);

            // Deletion is only requested here; the view closes later, when
            // IataOtherChargeCodeDeletedHandler receives the matching deleted event.
            m_EventAggregator.GetEvent<DeleteIataOtherChargeCodeEvent>().Publish(entityIdentifier);
        }

        private bool DoSave()
        {
            // Two stages must pass before the server is called: the view's own checks first, then
            // the entity's rules.
            if (!m_View.Validate())
            {
                return false;
            }

            if (!ValidateIataOtherChargeCodeMaintenance())
            {
                return false;
            }

            try
            {
                if (m_TransportationServiceClient == null)
                {
                    m_TransportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>();
                }

                // IsNew picks create or update, and the matching added or modified event carries
                // the record's identifier to listeners. For a create, the identifier comes from
                // the entity the service returns.
                if (m_ViewObject.IsNew)
                {
                    IIataOtherChargeCodeMaintenance createdIataOtherChargeCodeMaintenance = m_TransportationServiceClient.CreateIataOtherChargeCodeMaintenance(m_ViewObject.IataOtherChargeCodeMaintenance);
                    m_EventAggregator.GetEvent<IataOtherChargeCodeAddedEvent>().Publish(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(createdIataOtherChargeCodeMaintenance));
                }
                else
                {
                    m_TransportationServiceClient.UpdateIataOtherChargeCodeMaintenance(m_ViewObject.IataOtherChargeCodeMaintenance);
                    m_EventAggregator.GetEvent<IataOtherChargeCodeModifiedEvent>().Publish(m_DomainEntitiesProvider.MakeEntityIdentifier<IIataOtherChargeCodeMaintenance>(m_ViewObject.IataOtherChargeCodeMaintenance.Id));
                }

                // Reached only when the service call and event publish did not throw, so a failed
                // save leaves the record dirty and HostClosing will prompt again.
                m_ViewObject.IsDirty = false;
            }
            catch (System.ServiceModel.FaultException<CreateIataOtherChargeCodeMaintenanceFault> fsx)
            {
                // Each validation message the server returned becomes an error-level result, and
                // the same validation dialog used for local checks shows them all.
                IList<IFailedValidationResult> failedValidationResults = fsx.Detail.ValidationErrors
                                                                                  .Select(validationError => new FailedValidationResult {ErrorMessage = validationError, ErrorType=FailedValidationType.Error })
                                                                                  .Cast<IFailedValidationResult>()
                                                                                  .ToList();
                m_ValidationDialogService.CheckAndNotify(failedValidationResults);
                return false;
            }
            catch (System.ServiceModel.FaultException<UpdateIataOtherChargeCodeMaintenanceFault> fsx)
            {
                IList<IFailedValidationResult> failedValidationResults = fsx.Detail.ValidationErrors
                                                                                        .Select(validationError => new FailedValidationResult {ErrorMessage = validationError, ErrorType=FailedValidationType.Error })
                                                                                        .Cast<IFailedValidationResult>()
                                                                                        .ToList();
                m_ValidationDialogService.CheckAndNotify(failedValidationResults);
                return false;
            }
            catch (Exception ex)
            {
                // Any other failure is logged with its exception and reported as a generic save
                // warning instead of being rethrown.
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to create/update Iata other charge code maintenance record.").Exception(ex));
                m_MessageBoxService.Alert(Resources.SaveCaption, Resources.UnableToSaveIataOtherChargeCodeMessage, Resources.UnableToSaveIataOtherChargeCodeExplanation, DialogIcon.Warning);
                return false;
            }

            return true;
        }

        private bool ValidateIataOtherChargeCodeMaintenance()
        {
            // Rules are checked up to error level, and every failure is reported as an error
            // whatever its original level.
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel
            };

            var failureResults = m_ViewObject.IataOtherChargeCodeMaintenance.Validate(context).Select(x => new FailedValidationResult { ErrorMessage = x.ErrorMessage, RuleName = x.RuleName, ErrorType=FailedValidationType.Error }).ToList();

            // The dialog service's answer decides whether DoSave carries on to the server.
            return m_ValidationDialogService.CheckAndNotify(failureResults);
        }

        private void LookupIataOtherChargeCodeCommandHandler(object obj)
        {
            // The query matches the placeholder against Code or Description, and the same two
            // columns are given as filter columns. The text passed with the command is handed over
            // as the starting lookup text.
            var dialogParameters = new Dictionary<string, object>
                                   {
                                       {"LookupText", obj},
                                       {"Title", "IATA Charge Code"},
                                       {"Description","Lookup IATA charge code by code or description"},
                                       {"ClientLookupService", m_LookupService},
                                       {"SequoiaQuery", new SequoiaQuery("([Code] Like '%{0}%' or [Description] Like '%{0}%')")},
                                       {"SequoiaEntityType", typeof(IIataOtherChargeCodeLookup)},
                                       {"FilterColumns", new[] {CYRETIX.Common.Utilities.GetMemberName<IIataOtherChargeCodeLookup>(x => x.Code), CYRETIX.Common.Utilities.GetMemberName<IIataOtherChargeCodeLookup>(x => x.Description)}},
                                       {"GridBuilderName", "grid://IOtherChargeCodeLookupSequoiaEntityLookupGrid"},
                                       {"Width", 400},
                                       {"Height", 600}
                                   };

            // Anything the dialog returns that is not a charge code lookup, including a cancel, is
            // treated as no selection.
            var entity = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", dialogParameters) as IIataOtherChargeCodeLookup;

            if (entity == null)
            {
                return;
            }

            //Since the code is not bound to the textbox directly, we need to explicitly set the value
            m_CodeChanging = true;
            // With m_CodeChanging set, the Code notification reaches ValidateIataCode and returns
            // at once, so no server lookup repeats the one just made in the dialog.
            m_ViewObject.Code = entity.Code;

            //NOTE: Setting the Code does not seem to set the IataOtherChargeCodeDescription, so we forcibly set it here
            m_ViewObject.IataOtherChargeCodeDescription = entity.Description;
            // The description assignment above still raises its notification, so
            // HandleIataCodeDescriptionSet may fill an empty Description from it.
            m_CodeChanging = false;
        }

        public void OpenEntity(object uniqueIdentifier)
        {
            var entityIdentifier = uniqueIdentifier as IEntityIdentifier;

            if (entityIdentifier == null)
            {
                return;
            }

            // An empty id means there is nothing to load, and the call returns without touching
            // the view.
            if (entityIdentifier.Id == Guid.Empty)
            {
                return;
            }

            var filter = string.Format("IataOtherChargeCodeMaintenanceID = '{0}'", entityIdentifier.Id);
            if (m_TransportationServiceClient == null)
            {
                m_TransportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>();
            }
            var entities = m_TransportationServiceClient.GetIataOtherChargeCodeMaintenance(new SequoiaQuery(filter));
            // When no record matches the id, the view is not set up and any earlier view object
            // stays in place.
            if (!entities.Any())
            {
                return;
            }

            m_ViewObject = new IataOtherChargeCodeMaintenanceViewObject(entities.FirstOrDefault());

            m_View.Setup(this, m_ViewObject);

            // The handler is attached only after Setup, so values the view sets while binding do
            // not trigger lookups or due-field mirroring.
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        /// <summary>
        /// Dispatches by property name; changes to any other property are ignored here.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<IataOtherChargeCodeMaintenanceViewObject>(x => x.Code))
            {
                ValidateIataCode();
            }
            else if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<IataOtherChargeCodeMaintenanceViewObject>(x => x.IataOtherChargeCodeDescription))
            {
                HandleIataCodeDescriptionSet();
            }
            else if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<IataOtherChargeCodeMaintenanceViewObject>(x => x.MasterDue))
            {
                HandleMasterDueChanged();
            }
            else if (e.PropertyName == CYRETIX.Common.Utilities.GetMemberName<IataOtherChargeCodeMaintenanceViewObject>(x => x.HouseDue))
            {
                HandleHouseDueChanged();
            }
        }

        private void HandleHouseDueChanged()
        {
            // HouseDue is copied into MasterDue only while MasterDue is still null, so a value the
            // user already chose is never overwritten.
            if (m_ViewObject.MasterDue != null)
            {
                return;
            }

            // The handler is detached during the copy, otherwise setting MasterDue would call
            // HandleMasterDueChanged, which would in turn write back to HouseDue.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.MasterDue = m_ViewObject.HouseDue;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void HandleMasterDueChanged()
        {
            // Mirror of HandleHouseDueChanged: for example, with HouseDue null, setting MasterDue
            // copies its value into HouseDue, while a HouseDue that is already set stays as it is.
            if (m_ViewObject.HouseDue != null)
            {
                return;
            }

            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            m_ViewObject.HouseDue = m_ViewObject.MasterDue;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        private void HandleIataCodeDescriptionSet()
        {
            // Only fills an empty Description, and only from a non-empty charge code description,
            // so text the user typed is kept.
            if (!string.IsNullOrEmpty(m_ViewObject.Description) || string.IsNullOrEmpty(m_ViewObject.IataOtherChargeCodeDescription))
            {
                return;
            }

            // Upper-cased and cut to at most 20 characters; for example, "Airport terminal
            // handling fee" (29 characters) becomes "AIRPORT TERMINAL HAN".
            m_ViewObject.Description = m_ViewObject.IataOtherChargeCodeDescription.Length <= 20 ? m_ViewObject.IataOtherChargeCodeDescription.ToUpper() : m_ViewObject.IataOtherChargeCodeDescription.Substring(0, 20).ToUpper();
        }

        private void ValidateIataCode()
        {
            if (m_CodeChanging)
            {
                return;
            }

            // Clearing the code clears the charge code description too; Description itself is left
            // as it was.
            if (string.IsNullOrEmpty(m_ViewObject.Code))
            {
                m_ViewObject.IataOtherChargeCodeDescription = string.Empty;
                return;
            }

            // The flag stays set for the whole lookup-and-assign sequence, so a Code notification
            // raised during it does not start another lookup.
            m_CodeChanging = true;
            // The lookup compares against the upper-cased input; for example, typing "ab" searches
            // for "AB".
            var code = m_LookupService.GetSingleLookup<IIataOtherChargeCodeLookup>("Code = '{0}'", m_ViewObject.Code.ToUpper());

            //We must change the code of the viewobject to the actual value since the code is uppercased.
            m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            // An unknown code is cleared to null, and a known one is replaced by the value the
            // lookup stored. The handler is detached here, so this assignment does not re-enter
            // ValidateIataCode.
            m_ViewObject.Code = code == null ? null : code.Code;
            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;

            // The handler is attached again here, so this assignment runs
            // HandleIataCodeDescriptionSet. A null description makes that method return without
            // change.
            m_ViewObject.IataOtherChargeCodeDescription = code == null ? null : code.Description;
            m_CodeChanging = false;
        }

        public void NewEntity()
        {
            // A fresh entity gives IsNew to the view object, so a later save creates the record
            // and Delete just closes the view.
            var iataOtherChargeCodeMaintenance = m_DomainEntitiesProvider.CreateSequoiaEntity<IIataOtherChargeCodeMaintenance>();
            m_ViewObject = new IataOtherChargeCodeMaintenanceViewObject(iataOtherChargeCodeMaintenance);

            m_View.Setup(this, m_ViewObject);

            m_ViewObject.PropertyChanged += OnViewObjectPropertyChanged;
        }

        public void HostClosing(ref bool cancel)
        {
            // A clean record closes without a prompt.
            if (m_ViewObject.IsDirty)
            {
                PromptSaveResult result = m_MessageBoxService.PromptSave();

                // Cancel keeps the host open, No closes without saving, and any other answer
                // saves. In that last case the close is cancelled if the save fails.
                if (result == PromptSaveResult.Cancel)
                {
                    cancel = true;
                    return;
                }

                if (result == PromptSaveResult.No)
                {
                    cancel = false;
                    return;
                }

                cancel = !DoSave();
            }
            else
            {
                cancel = false;
            }
        }

        /// <summary>
        /// Both guards cover a host closed before any record was loaded or subscription made; after
        /// this the presenter no longer reacts to view object changes or deleted events.
        /// </summary>
        public void HostClosed()
        {
            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }

            if (m_RecordDeletedToken != null)
            {
                m_EventAggregator.GetEvent<IataOtherChargeCodeDeletedEvent>().Unsubscribe(m_RecordDeletedToken);
            }
        }

        /// <summary>
        /// An empty or null code counts as valid, since it is a cleared field rather than a wrong
        /// code. Any other input is looked up upper-cased and is valid only if the lookup returns a
        /// match.
        /// </summary>
        public bool IsIataCodeValid(string potentialCode)
        {
            if (string.IsNullOrEmpty(potentialCode))
            {
                return true;
            }

            var code = m_LookupService.GetSingleLookup<IIataOtherChargeCodeLookup>("Code = '{0}'", potentialCode.ToUpper());
            return code != null;
        }
    }
}
