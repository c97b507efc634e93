/*
 * Hosts the editor for an account's CDS declaration defaults. SetAccount loads data once per
 * presenter: a background worker fetches representations, the account's stored default and the
 * available declaration types, then wraps them in a DeclarationDefaultViewObject and binds it to
 * the view. While the user edits, OnViewObjectPropertyChanged keeps dependent fields and control
 * editability consistent. Save and CanSave validate and persist through the declaration service
 * client, and HostClosed undoes the event and lookup-manager wiring. Most members return early
 * when no account has been set yet, so the page stays inert until SetAccount runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Customs.CDS.LookupManagement;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Client.Infrastructure;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Navigation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.Customs.CDS.Crm.DeclarationDefaults
{
    public partial class DeclarationDefaultsPresenter : IDeclarationDefaultsPresenter,
                                                        IAccountPagePresenter,
                                                        IBaseAsynchronousDataViewPresenter
    {
        #region Fields

        /// <summary>
        /// One logger is shared by all instances and is keyed to the declaring type found by
        /// reflection.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDeclarationDefaultsView m_View;
        private readonly IDelegateCommandFactory m_DelegateCommandFactory;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Stays null until a load succeeds. IsDirty, Save, CanSave and HostClosed all check it for
        /// null.
        /// </summary>
        private DeclarationDefaultViewObject m_ViewObject;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Backing field for the lazily created CdsDeclarationServiceClient property; do not read
        /// it directly.
        /// </summary>
        private ICdsDeclarationServiceClient m_DeclarationServiceClient;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly ISequoiaEntityCountryLookupManager m_DeclarationDefaultCountryLookupManager;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IValidationDialogService m_ValidationDialogService;
        /// <summary>
        /// Set only once, by the first SetAccount call. After that, later SetAccount calls do not
        /// reload, and the null checks in Save, CanSave and HostClosed treat the presenter as
        /// active.
        /// </summary>
        private Common.Domain.Events.IEntityIdentifier m_AccountIdentifier;
        private readonly IPackageTypeLookupManager m_PackageTypeLookupManager;
        private readonly ILookupHandler m_LookupHandler;
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Refreshed on every SetAccount call, even ones that skip loading, so it tracks the most
        /// recently supplied account record.
        /// </summary>
        private bool m_IsAccountVatSet;
        /// <summary>
        /// Becomes true only at the end of a successful load. It keeps the postponed VAT warning
        /// from firing while the view is still being populated.
        /// </summary>
        private bool m_DataLoaded;

        #endregion

        #region Public Properties

        public IPersistenceController PersistenceController { get; set; }

        #endregion

        #region IPanePresenter Implementation

        /// <summary>
        /// Fixed placement value reported to the hosting page.
        /// </summary>
        public int Position
        {
            get { return 2700; }
        }

        /// <summary>
        /// Fixed ordering value for this presenter's menu group.
        /// </summary>
        public int GroupOrder
        {
            get { return 200; }
        }

        public string GroupName
        {
            get { return Resources.CdsMenuGroupName; }
        }

        public string Name
        {
            get { return Resources.AccountSpecificDeclarationDefaultsPresenterNodeName; }
        }

        #endregion

        #region IControlHostPresenter Implementation

        public Control View
        {
            // The 'as' cast yields null if the view implementation is not a WinForms Control.
            get { return m_View as Control; }
        }

        #endregion

        #region IMasterDetailPresenter Implementation

        public bool IsDirty
        {
            // An unloaded or failed page counts as clean, so the host never asks to save it.
            get { return m_ViewObject == null ? false : m_ViewObject.IsDirty; }
        }

        #endregion

        #region Service Clients

        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                // Creates the client on first access and caches it for later calls. The first use
                // normally happens on the background worker thread in SetupPresenterAsync.
                return m_DeclarationServiceClient ??
                       (m_DeclarationServiceClient = m_ServiceClientFactory
                           .GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        #endregion

        #region Commands

        public ICommand LookupCountryCommand { get; private set; }
        public ICommand LookupPackageTypeCommand { get; private set; }
        public ICommand LookupGuaranteeTypeCommand { get; private set; }
        public ICommand ShowDefermentAuthorisationInformationDialogCommand { get; private set; }
        public ICommand PostponedVatEnabledCommand { get; private set; }

        /// <summary>
        /// Reassigned by HandleError on each load failure so the error view's retry can trigger
        /// another load.
        /// </summary>
        public ICommand RetryCommand { get; private set; }

        #endregion

        #region Constructor

        public DeclarationDefaultsPresenter(IDeclarationDefaultsView view,
                                            IDelegateCommandFactory delegateCommandFactory,
                                            ISequoiaEntityLookupService lookupService,
                                            IServiceClientFactory serviceClientFactory,
                                            IMessageBoxService messageBoxService,
                                            ISequoiaEntityCountryLookupManager declarationDefaultCountryLookupManager,
                                            IDomainEntitiesProvider domainEntitiesProvider,
                                            IValidationDialogService validationDialogService,
                                            IPackageTypeLookupManager packageTypeLookupManager,
                                            ILookupHandler lookupHandler,
                                            IEventAggregator eventAggregator)
        {
            m_View = view;
            m_DelegateCommandFactory = delegateCommandFactory;
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_MessageBoxService = messageBoxService;
            m_DeclarationDefaultCountryLookupManager = declarationDefaultCountryLookupManager;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ValidationDialogService = validationDialogService;
            m_PackageTypeLookupManager = packageTypeLookupManager;
            m_LookupHandler = lookupHandler;
            m_EventAggregator = eventAggregator;

            // CreateCommands runs before SetPresenter, so anything it assigns is in place when the
            // view first receives the presenter.
            CreateCommands();

            m_View.SetPresenter(this);
        }

        #endregion

        #region Guidance

        /// <summary>
        /// Reads VatNumber without a null check, so a null account record throws here before any
        /// other state is touched.
        /// </summary>
        public void SetAccount(Account accountRecordToDisplay)
        {
            // An account whose VAT number is null or empty counts as having no VAT number.
            m_IsAccountVatSet = !(string.IsNullOrEmpty(accountRecordToDisplay.VatNumber));

            // Only the first account starts a load. Later calls update the VAT flag but keep the
            // existing identifier and data.
            if (m_AccountIdentifier != null)
            {
                return;
            }

            m_AccountIdentifier =
                m_DomainEntitiesProvider
                    .MakeEntityIdentifier<Common.Domain.Entities.Crm.IAccount>(accountRecordToDisplay.AccountID);


            // Runs in the background and returns immediately. The view shows as busy until the
            // completion callback finishes.
            SetupPresenterAsync(m_AccountIdentifier);
        }

        /// <summary>
        /// The work delegate runs the three service calls in sequence and returns them together in
        /// a Requirements object through e.Result. The completion delegate either reports the error
        /// or builds and binds the view object. Each call, including a retry, builds a new view
        /// object and subscribes to it again.
        /// </summary>
        private void SetupPresenterAsync(Common.Domain.Events.IEntityIdentifier accountIdentifier)
        {
            IBackgroundWorker backgroundWorker =
                new WrappedBackgroundWorkerProvider().GetBackgroundWorker((obj, e) =>
                                                                          {
                                                                              // If any of these service calls throws, the
                                                                              // remaining ones are skipped and the exception comes
                                                                              // back as e.Error in the completion delegate.
                                                                              Requirements requirements = new Requirements
                                                                                                          {
                                                                                                              Representations =
                                                                                                                  CdsDeclarationServiceClient
                                                                                                                  .GetRepresentations
                                                                                                                  (),
                                                                                                              DeclarationDefault =
                                                                                                                  CdsDeclarationServiceClient
                                                                                                                  .
                                                                                                                  GetCrmDeclarationDefault
                                                                                                                  (accountIdentifier),
                                                                                                              DeclarationTypes =
                                                                                                                  CdsDeclarationServiceClient
                                                                                                                  .
                                                                                                                  GetAvailableDeclarationTypes
                                                                                                                  (m_DomainEntitiesProvider
                                                                                                                       .MakeEntityIdentifier
                                                                                                                       <Common.Domain.Entities.Lookup.ICdsInternalDeclarationTypeLookup
                                                                                                                       >
                                                                                                                       (new
                                                                                                                            Guid
                                                                                                                           ("55810589-0E65-4DCD-912C-A89A00882BC0"))),
                                                                                                              AccountIdentifier
                                                                                                                  =
                                                                                                                  accountIdentifier
                                                                                                          };

                                                                              e.Result = requirements;
                                                                          },
                                                                          (obj, e) =>
                                                                          {
                                                                              try
                                                                              {
                                                                                  // Worker exceptions are routed to the same error
                                                                                  // path as exceptions thrown while building the view
                                                                                  // object below.
                                                                                  if (e.Error != null)
                                                                                  {
                                                                                      HandleError(e.Error);
                                                                                  }
                                                                                  else
                                                                                  {
                                                                                      Requirements result =
                                                                                          (Requirements)e.Result;

                                                                                      var defaults =
                                                                                          result.DeclarationDefault;

                                                                                      // With no stored default for the account, a new
                                                                                      // entity is created and linked to the account, so
                                                                                      // Save inserts a record instead of failing on null.
                                                                                      if (defaults == null)
                                                                                      {
                                                                                          defaults =
                                                                                              m_DomainEntitiesProvider
                                                                                                  .CreateSequoiaEntity
                                                                                                  <ICdsCrmDeclarationDefault
                                                                                                  >();
                                                                                          defaults.Account =
                                                                                              m_AccountIdentifier;
                                                                                      }

                                                                                      // The view object wraps the entity, whether fetched
                                                                                      // or new. Save later sends
                                                                                      // m_ViewObject.WrappedEntity back to the service.
                                                                                      m_ViewObject = new
                                                                                          DeclarationDefaultViewObject(
                                                                                          defaults);

                                                                                      m_ViewObject.SetupRepresentations
                                                                                          (result.Representations);

                                                                                      m_ViewObject.SetupDeclarationTypes
                                                                                          (result.DeclarationTypes);

                                                                                      // Subscription happens before binding and setup, so
                                                                                      // property changes raised during SetBindingSource
                                                                                      // already reach the dependency logic. HostClosed
                                                                                      // removes this handler.
                                                                                      m_ViewObject.PropertyChanged +=
                                                                                          OnViewObjectPropertyChanged;

                                                                                      // Lookup managers need m_ViewObject to be assigned,
                                                                                      // so this must come after the view object is
                                                                                      // created.
                                                                                      SetupLookupManagers();

                                                                                      m_View
                                                                                          .SetBindingSource
                                                                                          (m_ViewObject);

                                                                                      // Cleared after binding and setup so the freshly
                                                                                      // loaded record starts clean no matter what the
                                                                                      // steps above changed. Without this, the page could
                                                                                      // look unsaved straight after loading.
                                                                                      m_ViewObject.IsDirty = false;

                                                                                      // These toggles are only called when the loaded
                                                                                      // flags are true. When a flag is false the view
                                                                                      // keeps whatever editability it already had.
                                                                                      if (m_ViewObject.IsDeclarant)
                                                                                      {
                                                                                          m_View
                                                                                              .
                                                                                              ToggleEditabilityOfDefaultDeclarationTypeControls
                                                                                              (true);
                                                                                      }

                                                                                      if (m_ViewObject.NoUccGuarantee)
                                                                                      {
                                                                                          m_View
                                                                                              .ToggleUccGuaranteeControlEditability
                                                                                              (true);
                                                                                      }

                                                                                      // IsBusy is cleared only on this success path. On
                                                                                      // failure, HandleError replaces the busy view with
                                                                                      // the error view instead.
                                                                                      m_DataLoaded = true;
                                                                                      m_View.IsBusy = false;
                                                                                  }
                                                                              }
                                                                              catch (Exception x)
                                                                              {
                                                                                  HandleError(x);
                                                                              }
                                                                          });

            // Set before the worker starts so the busy state is visible for the whole fetch.
            m_View.IsBusy = true;

            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Logs the failure, creates a fresh retry command that reloads using the stored account
        /// identifier, and then shows the error view.
        /// </summary>
        private void HandleError(Exception e)
        {
            Logger.Error(x => x.Message("An unexpected exception occured when setting up the CRM Declaration Default editor").Exception(e));

            RetryCommand = m_DelegateCommandFactory.CreateDelegateCommand<object>(RetryFetchInitialDataCommandHandler);
            ShowErrorView();
        }

        #endregion

        #region IBaseSynchronousDataViewPresenter

        /// <summary>
        /// Returns true when there is nothing to do: no account has been set, or the loaded data is
        /// clean. Returns false when view validation fails or any save exception is caught. On
        /// success the dirty flag is cleared so IsDirty reports false.
        /// </summary>
        public bool Save()
        {
            if (m_AccountIdentifier == null)
            {
                return true;
            }

            // View-level validation runs before the dirty check, so invalid input blocks saving
            // even if the view object reports no changes.
            if (m_View.Validate() == false)
            {
                return false;
            }

            if (m_ViewObject == null || m_ViewObject.IsDirty == false)
            {
                // Nothing to save, no operation is needed.
                return true;
            }

            try
            {
                CdsDeclarationServiceClient.SaveCrmDeclarationDefault(m_ViewObject.WrappedEntity);

                // Reset only after the service call returns. If the call throws, the edits stay
                // dirty and the user can try again.
                m_ViewObject.IsDirty = false;

                return true;
            }
            catch (FaultException<CdsCrmDeclarationDefaultValidationFault> e)
            {
                // Each server-side validation message becomes a failed result of type VoyageData,
                // and the validation dialog shows them. Execution then falls through to the final
                // return false.
                IList<IFailedValidationResult> results = e.Detail
                                                          .ValidationErrors.Select(validationError =>
                                                                                   new FailedValidationResult
                                                                                   {
                                                                                       ErrorMessage =
                                                                                           validationError,
                                                                                       ErrorType =
                                                                                           FailedValidationType.
                                                                                           VoyageData
                                                                                   })
                                                          .Cast<IFailedValidationResult>()
                                                          .ToList();

                m_ValidationDialogService.CheckAndNotify(results);
            }
            catch (FaultException<CdsDeclarantAlreadySetFault>)
            {
                // A declarant conflict gets its own warning and returns false directly.
                m_MessageBoxService.Alert(Resources.DeclarantAlreadySetCaption,
                                          Resources.DeclarantAlreadySetMainInstruction,
                                          Resources.DeclarantAlreadySetMessageText,
                                          DialogIcon.Warning);

                return false;
            }
            catch (Exception ex)
            {
                // Any other failure is logged and reported with a generic save-failed alert, then
                // falls through to return false.
                Logger.Error(x => x.Message("Unexpected error occurred on saving Crm Declaration Defaults").Exception(ex));

                m_MessageBoxService.Alert(Resources.SaveCrmDeclarationDefaultFailedCaption,
                                          Resources.SaveCrmDeclarationDefaultFailedInstruction,
                                          Resources.SaveCrmDeclarationDefaultFailedExplanation);
            }


            return false;
        }

        /// <summary>
        /// Returns an empty list when no account is set or the loaded data is clean. If an account
        /// is set but no view object exists yet, the null-conditional chain skips validation and
        /// ToList, so the method returns null instead of a list.
        /// </summary>
        public IEnumerable<IFailedValidationResult> CanSave()
        {
            if (m_AccountIdentifier == null)
            {
                return new List<IFailedValidationResult>();
            }

            // With a null view object, "null == false" evaluates to false, so that case does not
            // return here.
            if (m_ViewObject?.IsDirty == false)
            {
                return new List<IFailedValidationResult>();
            }

            // Commit-type validation up to Error level, with the view passed as context. Each
            // result keeps its message and rule name and is tagged VoyageData.
            return m_ViewObject?.Validate(new ValidationContext
                                          {
                                              ValidationLevel = ValidationLevel.Error,
                                              ValidationMode = ValidationMode.UpToSpecifiedLevel,
                                              ValidationType = ValidationType.Commit
                                          },
                                          m_View)
                              .Select(x => new FailedValidationResult
                                           {
                                               ErrorMessage = x.ErrorMessage,
                                               ErrorType = FailedValidationType.VoyageData,
                                               RuleName = x.RuleName
                                           })
                              .ToList();
        }

        /// <summary>
        /// Does nothing if no account was ever set. Otherwise it detaches the property-change
        /// handler and tears down both lookup managers that SetupLookupManagers configured.
        /// </summary>
        public void HostClosed()
        {
            if (m_AccountIdentifier == null)
            {
                return;
            }

            if (m_ViewObject != null)
            {
                m_ViewObject.PropertyChanged -= OnViewObjectPropertyChanged;
            }

            m_DeclarationDefaultCountryLookupManager?.TearDown();
            m_PackageTypeLookupManager?.TearDown();
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Warns only after a successful load and only when the account has no VAT number. The
        /// command itself does not change any postponed VAT value.
        /// </summary>
        private void PostponedVatEnabledCommandHandler(object obj)
        {
            if (!m_IsAccountVatSet && m_DataLoaded)
            {
                m_MessageBoxService
                    .Alert(Resources.DeclarationDefaultsPresenterMissingVATNumberDialogCaption,
                           Resources.DeclarationDefaultsPresenterMissingVATNumberDialogMessage,
                           Resources.DeclarationDefaultsPresenterMissingVATNumberDialogExplanation);
            }
        }

        /// <summary>
        /// Publishes a request for a 550 by 300 information dialog through the event aggregator, so
        /// something else subscribed to that event actually shows it.
        /// </summary>
        private void ShowDefermentAuthorisationInformationDialogCommandHandler(object obj)
        {
            m_EventAggregator.GetEvent<ShowInformationDialogEvent>()
                             .Publish(new ShowInformationDialogEventArgs
                                      (
                                          Resources.CdsDefermentAuthorisationInformationCaption,
                                          Resources.CdsDefermentAuthorisationInformationTitle,
                                          Resources.CdsDefermentAuthorisationInformationMessage,
                                          new Size(550, 300),
                                          null
                                      ));
        }

        /// <summary>
        /// The command parameter goes through only if it is a string; otherwise null is passed. The
        /// view object and the "GuaranteeType" and "Type" names tell the handler which property to
        /// fill.
        /// </summary>
        private void LookupGuaranteeCommandHandler(object obj)
        {
            m_LookupHandler.HandleLookup<Common.Domain.Entities.Lookup.ICdsGuaranteeTypeLookup>(obj as string,
                                                                                                m_ViewObject,
                                                                                                "GuaranteeType",
                                                                                                "Type",
                                                                                                null,
                                                                                                null);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Points each lookup manager at the current view object and the property names it should
        /// use. Country names come from expressions, so renaming those properties updates them;
        /// package type names are literal strings that must match the properties by hand.
        /// </summary>
        private void SetupLookupManagers()
        {
            m_DeclarationDefaultCountryLookupManager
                .Setup(m_ViewObject,
                       Utilities.GetMemberName<DeclarationDefaultViewObject>(x => x.Country),
                       Utilities.GetMemberName<DeclarationDefaultViewObject>(x => x.CountryCodeDisplayValue),
                       Utilities.GetMemberName<DeclarationDefaultViewObject>(x => x.CountryId));

            m_PackageTypeLookupManager.Setup(
                m_ViewObject,
                "PackageType",
                "PackageTypeDisplayValue",
                "PackageTypeId");
        }

        /// <summary>
        /// Keeps dependent fields in step with the property that just changed. Each branch checks
        /// its own property name, so an event for any other property does nothing. Some branches
        /// assign other view-object properties, and those assignments may raise further change
        /// events that come back into this handler.
        /// </summary>
        private void OnViewObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "DefaultNonInventoryLinkedIfdToUseImd")
            {
                // When the flag is on, the non-inventory-linked type is looked up by a fixed Id
                // through a filter string. When the flag is off, the type is cleared.
                m_ViewObject.NonInventoryLinkedDeclarationType = m_ViewObject.DefaultNonInventoryLinkedIfdToUseImd
                                                                     ? m_LookupService
                                                                         .GetSingleLookup
                                                                         <Common.Domain.Entities.Lookup.
                                                                             ICdsDeclarationTypeLookup>
                                                                         (string.Format("Id = '{0}'",
                                                                                        new Guid("75001CAF-4E3D-47CB-A2CF-A91900882914")))
                                                                     : null;
            }

            if (e.PropertyName == "SelectedInventoryLinkedDeclarationType")
            {
                // Clearing the selection clears the ocean declaration type too and skips the
                // lookup, which would otherwise dereference null.
                if (m_ViewObject.SelectedInventoryLinkedDeclarationType == null)
                {
                    m_ViewObject.InventoryLinkedOceanDeclarationType = null;
                    return;
                }

                // Looks up the full declaration type whose Id matches the selected item's
                // DeclarataionTypeId.
                m_ViewObject.
                    InventoryLinkedOceanDeclarationType = m_LookupService
                    .GetSingleLookup
                    <Common.Domain.Entities.Lookup.ICdsDeclarationTypeLookup>
                    (string.Format("Id = '{0}'",
                                   m_ViewObject.SelectedInventoryLinkedDeclarationType.DeclarataionTypeId));
            }

            if (e.PropertyName == "IsDeclarant")
            {
                // The view's editability follows the declarant flag in both directions.
                m_View.ToggleEditabilityOfDefaultDeclarationTypeControls(m_ViewObject.IsDeclarant);

                // Losing declarant status also clears the inventory-linked selection and the IMD
                // flag, which in turn clears the declaration types that depend on them.
                if (!m_ViewObject.IsDeclarant)
                {
                    m_ViewObject.SelectedInventoryLinkedDeclarationType = null;
                    m_ViewObject.DefaultNonInventoryLinkedIfdToUseImd = false;
                }
            }

            if (e.PropertyName == "NoUccGuarantee")
            {
                // Turning the flag on clears all four guarantee fields so no stale guarantee data
                // is saved. Turning it off leaves the fields empty for the user to fill in again.
                if (m_ViewObject.NoUccGuarantee)
                {
                    m_ViewObject.GuaranteeReference = null;
                    m_ViewObject.OtherGuaranteeReference = null;
                    m_ViewObject.CguAuthorisationNumber = null;
                    m_ViewObject.GuaranteeType = null;
                }

                m_View.ToggleUccGuaranteeControlEditability(m_ViewObject.NoUccGuarantee);
            }
        }

        #endregion

        #region Private Methods

        private void ShowErrorView()
        {
            // Passes fixed error identifiers and the label "Retry" to the view's error display.
            m_View.ShowError("810002",
                             Resources.DeclarationDefaultActivityName,
                             Resources.DeclarationDefaultErrorMessage,
                             "Retry");
        }

        /// <summary>
        /// Reloads using the stored identifier; SetAccount's early return would block a reload made
        /// through it.
        /// </summary>
        private void RetryFetchInitialDataCommandHandler(object obj)
        {
            SetupPresenterAsync(m_AccountIdentifier);
        }

        #endregion
        
        #region Needs

        /// <summary>
        /// Carries the worker's results to the completion delegate through e.Result; the completion
        /// delegate casts e.Result back to this type.
        /// </summary>
        private class Requirements
        {
            /// <summary>
            /// The completion delegate does not read this; new defaults are linked through
            /// m_AccountIdentifier instead.
            /// </summary>
            public Common.Domain.Events.IEntityIdentifier AccountIdentifier { get; set; }
            public IList<ICdsRepresentation> Representations { get; set; }
            public ICdsCrmDeclarationDefault DeclarationDefault { get; set; }
            public IList<ICdsDeclarationType> DeclarationTypes { get; set; }
        }

        #endregion
    }
}
