/*
 * Edits one supervising-office reference record. It either creates a new record or loads one by id
 * on a background worker, wraps it in a view object bound to the view, and saves or deletes it
 * through the reference data service client. A save runs view validation, then domain validation,
 * then a search-hash duplicate check, and then creates or updates depending on whether the Id is
 * empty. Results go out through the event aggregator as updated, deleted or close-view events. The
 * save, delete and close paths all read the shared entity, view object and deleting flag.
 */
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core.Events;
using CYRETIX.Sequoia.Client.Core.Properties;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityLookup;
using CYRETIX.Sequoia.Client.Interface.Events;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client.ReferenceDataService;
using Microsoft.Practices.Composite.Events;
using SequoiaEntity=CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData.IQuasalixSupervisingOffice;

namespace CYRETIX.Sequoia.Client.Core.QuasalixSupervisingOfficeEditor
{
    public partial class QuasalixSupervisingOfficeEditorPresenter : IQuasalixSupervisingOfficeEditorPresenter
    {
        /// <summary>
        /// The entity being edited. Create replaces it with the instance the server returns, so
        /// always read it again after a save instead of keeping an earlier reference.
        /// </summary>
        private SequoiaEntity m_QuasalixSupervisingOffice;
        private readonly IQuasalixSupervisingOfficeEditorView m_View;
        private readonly IReferenceDataServiceClient m_ReferenceDataServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IValidationDialogService m_ValidationDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Wraps m_QuasalixSupervisingOffice for binding. It is built only once (see SetUp), and
        /// later entities are swapped in through WrappedEntity.
        /// </summary>
        private QuasalixSupervisingOfficeViewObject m_ViewObject;
        /// <summary>
        /// Set before the close-view event is published on delete, so that HostClosing skips the
        /// unsaved-changes prompt for a record that is being removed.
        /// </summary>
        private bool m_Deleting;
        private readonly SequoiaEntityCountryLookupManager m_CountryManager;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Holds the id passed to OpenEntity. The background load reads it, so a retry fetches the
        /// same record again.
        /// </summary>
        private System.Guid m_QuasalixSupervisingOfficeId;
        /// <summary>
        /// Once true, SetUp does nothing. This keeps the view object, the country lookup wiring and
        /// the view's presenter from being set up a second time.
        /// </summary>
        private bool m_IsViewSetToPresenter;

        public object View
        {
            get { return m_View; }
        }

        public object DataSource
        {
            get { return m_ViewObject; }
        }

        public Composite.WinForms.Events.ICommand NewCommand { get; set; }
        public Composite.WinForms.Events.ICommand SaveCommand { get; set; }
        public Composite.WinForms.Events.ICommand DeleteCommand { get; set; }
        public Composite.WinForms.Events.ICommand LookupCountryCommand { get; private set; }
        public Composite.WinForms.Events.ICommand RetryCommand { get; private set; }

        public QuasalixSupervisingOfficeEditorPresenter(
            IStaticDataPrivilegeProvider privilegeProvider,
            IQuasalixSupervisingOfficeEditorView view,
            IReferenceDataServiceClient referenceDataServiceClient,
            IDomainEntitiesProvider domainEntitiesProvider,
            IEventAggregator eventAggregator, 
            IMessageBoxService messageBoxService,
            IAuthorisationService authorisationService,
            IValidationDialogService validationDialogService,
            ISequoiaEntityLookupService lookupService,
            ILookupDialogService lookupDialogService,
            IDelegateCommandFactory delegateCommandFactory
            )
        {
            m_View = view;
            m_ReferenceDataServiceClient = referenceDataServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_AuthorisationService = authorisationService;
            m_ValidationDialogService = validationDialogService;
            m_LookupService = lookupService;
            // The country lookup manager is built here from the lookup services but is only bound
            // to the view object later, in SetupCountryLookups.
            m_CountryManager = new SequoiaEntityCountryLookupManager(lookupDialogService, lookupService);
            CreateCommands(privilegeProvider, delegateCommandFactory);
        }

        private void NewCommandHandler(object obj)
        {
            NewEntity();
        }

        private void SaveCommandHandler(object obj)
        {
            // Default records cannot be saved. The user gets an explanatory alert instead, and
            // DoSave is never reached.
            if (m_ViewObject.IsDefault)
            {
                m_MessageBoxService.Alert(
                    Resources.QuasalixSupervisingOfficeCaption, 
                    Resources.QuasalixSupervisingOfficeSaveInstruction, 
                    Resources.QuasalixSupervisingOfficeSaveMessage);
            }
            else
            {
                DoSave();
            }
        }

        private void UpdateQuasalixSupervisingOffice()
        {
            m_ReferenceDataServiceClient.UpdateQuasalixSupervisingOffice(m_QuasalixSupervisingOffice);
        }

        private void CreateQuasalixSupervisingOffice()
        {
            // The server's returned entity replaces the local one so that its assigned Id is
            // picked up. Rewrapping then shows that Id through the view object.
            m_QuasalixSupervisingOffice = m_ReferenceDataServiceClient.CreateQuasalixSupervisingOffice(m_QuasalixSupervisingOffice);
            Logger.Debug(x => x.Message("Quasalix Supervising Office has been created"));
            m_ViewObject.WrappedEntity = m_QuasalixSupervisingOffice;
            Logger.Debug(x => x.Message("New Quasalix Supervising Office ID is {0}", m_QuasalixSupervisingOffice.Id));
        }

        private void DeleteCommandHandler(object obj)
        {
            // Any answer other than Delete, including a cancelled prompt, leaves the record
            // untouched.
            if (m_MessageBoxService.PromptDelete(m_QuasalixSupervisingOffice.Name) != PromptDeleteResult.Delete)
            {
                return;
            }
            
            // A record that was never saved still has an empty Id. There is nothing on the server
            // to remove, so the editor just closes.
            if (m_QuasalixSupervisingOffice.Id == System.Guid.Empty)
            {
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
                return;
            }

            m_Deleting = true;
            m_ReferenceDataServiceClient.DeleteQuasalixSupervisingOffice(m_QuasalixSupervisingOffice);
            // The summary is built from the Id after the delete call, so listeners receive the id
            // of the record that was removed.
            BusinessObjectSummary businessObjectSummary =
                BusinessObjectSummary.Create(m_QuasalixSupervisingOffice.Id,
                                             typeof(BusinessObjectModel.QuasalixSupervisingOffice));
            m_EventAggregator.GetEvent<StandingDataDeletedEvent>().Publish(businessObjectSummary);
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_View);
        }

        private bool DoSave()
        {
            Logger.Debug(x => x.Message("In DoSave()"));
            // Checks run cheapest first and each one can stop the save: default flag, view
            // validation, domain validation, then the duplicate prompt. Only after all of them
            // pass does the server get called.
            if (m_ViewObject.IsDefault)
            {
                return false;
            }

            if (!m_View.Validate())
            {
                return false;
            }
            Logger.Debug(x => x.Message("View is valid"));


            if (!ValidateData())
            {
                return false;
            }

            if (!CheckForDuplicates())
            {
                return false;
            }

            // An empty Id marks a record not yet stored, so it is created. Any other Id means an
            // update of the existing server record.
            if (m_QuasalixSupervisingOffice.Id == System.Guid.Empty)
            {
                Logger.Debug(x => x.Message("Creating a new Quasalix Supervising Office"));
                CreateQuasalixSupervisingOffice();
            }
            else
            {
                Logger.Debug(x => x.Message("Updating an existing Quasalix Supervising Office"));
                UpdateQuasalixSupervisingOffice();
            }
            Logger.Debug(x => x.Message("No errors reported - assumption is that server has been updated with quasalix supervising office details"));
            // Cleared before the update event is published, so a later close or new-entity request
            // will not prompt to save again.
            m_ViewObject.IsDirty = false;

            BusinessObjectSummary businessObjectSummary = BusinessObjectSummary.Create(m_QuasalixSupervisingOffice.Id,
                                                                                       typeof(
                                                                                           BusinessObjectModel.
                                                                                           QuasalixSupervisingOffice));
            Logger.Debug(x => x.Message("About to send notification about new/updated quasalix supervising office - id: {0}", m_QuasalixSupervisingOffice.Id));
            m_EventAggregator.GetEvent<StandingDataUpdatedEvent>().Publish(businessObjectSummary);
            return true;
        }

        private bool CheckForDuplicates()
        {
            // Finds duplicates by the entity's search hash rather than by Id. Any record the
            // service returns for that hash counts as a duplicate.
            string uniqueHash = m_ViewObject.WrappedEntity.GenerateSearchHash();
            bool hasDuplicates =
                m_ReferenceDataServiceClient.GetQuasalixSupervisingOfficesBySearchHash(uniqueHash).Any();

            if (!hasDuplicates)
            {
                return true;
            }

            // Button ids map to choices: 0 means save anyway and 1 means do not save. Button 1 is
            // the default, so simply confirming the dialog cancels the save.
            var result = m_MessageBoxService.PromptCustom(
                new CustomDialogConfig
                {
                    WindowTitle = Resources.QuasalixSupervisingOfficeCaption,
                    MainIcon = DialogIcon.Question,
                    MainInstruction = Resources.QuasalixSupervisingOfficeDuplicateRecordMessage,
                    MessageText = Resources.QuasalixSupervisingOfficeDuplicateRecordExplanation,
                    DefaultButtonId = 1,
                    Buttons = new[]
                                  {
                                      new CustomDialogButton(0, Resources.QuasalixSupervisingOfficeSaveAnywayCaption),
                                      new CustomDialogButton(1, Resources.QuasalixSupervisingOfficeDoNotSaveCaption)
                                  }
                });
            // Only an explicit choice of button 0 lets DoSave go on. Any other result, such as 1,
            // returns false and nothing is saved.
            return result == 0;
        }

        private bool ValidateData()
        {            
            // do domain validation
            var validationResults =
                from error in m_ViewObject.Validate(new ValidationContext
                {
                    ValidationLevel = ValidationLevel.Error,
                    ValidationMode = ValidationMode.UpToSpecifiedLevel,
                    ValidationType = ValidationType.Edit,
                }, m_View)
                select (IFailedValidationResult)new FailedValidationResult
                {
                    ErrorMessage = error.ErrorMessage,
                    ErrorType = FailedValidationType.Error
                };

            // The validation dialog service decides the result; this method's return value
            // controls whether DoSave continues.
            return m_ValidationDialogService.CheckAndNotify(validationResults.ToList());
        }

        public void NewEntity()
        {
            // CheckForChanges returns true when the user cancels or a requested save fails. In
            // those cases the current record stays in place.
            if (CheckForChanges())
            {
                return;
            }

            SetNewEntity();
        }

        private void SetNewEntity()
        {
            m_QuasalixSupervisingOffice = m_DomainEntitiesProvider.CreateSequoiaEntity<SequoiaEntity>();
            // A newly created record is never a default one, so CanModify and the save paths treat
            // it as editable.
            m_QuasalixSupervisingOffice.IsDefault = false;
            // New records start with the country lookup matching ISO code GB.
            m_QuasalixSupervisingOffice.Country = m_LookupService.GetSingleLookup<CYRETIX.Sequoia.Common.Domain.Entities.Lookup.ICountryLookup>("IsoCode='GB'");
            // SetUp only builds the view object on the first call. Assigning WrappedEntity on the
            // next line is what actually points an existing view object at the new entity.
            SetUp();
            m_ViewObject.WrappedEntity = m_QuasalixSupervisingOffice;
            m_View.SetViewMode(EditMode.New);
        }

        public void OpenEntity(object uniqueIdentifier)
        {
            // The identifier must be a boxed Guid; any other type makes this cast throw.
            m_QuasalixSupervisingOfficeId = (System.Guid)uniqueIdentifier;
            RetryCommand.Execute(null);
        }

        private void RefetchDataCommandHandler(object obj)
        {
            // The view stays busy until the load completes successfully. On failure the view is
            // switched into its error state with a retry text.
            m_View.IsBusy = true;
            IBackgroundWorker worker = BackgroundWorkerProvider.GetNewBackgroundWorker();
            worker.DoWork += (sender, arg) =>
                {
                    // Runs on the worker thread and only fetches the record. All view and field
                    // updates happen in the completion handler.
                    arg.Result = m_ReferenceDataServiceClient.GetQuasalixSupervisingOffice(m_QuasalixSupervisingOfficeId);
                };
            worker.RunWorkerCompleted += (sender, arg) =>
                {
                    // A fetch that throws and a result that is not an entity are both treated as a
                    // failed open.
                    SequoiaEntity result = arg.Error == null ? arg.Result as SequoiaEntity : null;
                    if (arg.Error != null || result == null)
                    {
                        m_View.ErrorCode = "7155699";
                        m_View.ActivityName = "Open Quasalix Supervising Office";
                        m_View.ErrorMessage = "Unable to Open Quasalix Supervising Office";
                        m_View.RetryText = "Retry";
                        m_View.IsError = true;
                    }
                    else
                    {
                        m_QuasalixSupervisingOffice = result;
                        SetUp();
                        m_ViewObject.WrappedEntity = m_QuasalixSupervisingOffice;
                        // Default records open read-only, matching the save and modify checks that
                        // reject them.
                        if (m_QuasalixSupervisingOffice.IsDefault)
                        {
                            m_View.SetViewMode(EditMode.ReadOnly);
                        }
                        m_View.IsBusy = false;
                    }
                };
            worker.RunWorkerAsync();
        }

        private void SetUp()
        {
            if(m_IsViewSetToPresenter)
            {
                return;
            }
            // Needs m_QuasalixSupervisingOffice to be set first, since the view object is created
            // around it.
            m_ViewObject = new QuasalixSupervisingOfficeViewObject(m_QuasalixSupervisingOffice);
            SetupCountryLookups();
            m_View.Presenter = this;
            m_IsViewSetToPresenter = true;
        }        

        private void SetupCountryLookups()
        {
            // Passes the member names of the Country, CountryDisplay and CountryId properties to
            // the manager instead of hard-coded strings.
            m_CountryManager.Setup(m_ViewObject, CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOfficeViewObject>(x => x.Country),
                                                CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOfficeViewObject>(x => x.CountryDisplay), 
                                                CYRETIX.Common.Utilities.GetMemberName<QuasalixSupervisingOfficeViewObject>(x => x.CountryId));
            // The country's ISO code is shown as its display text, and only when both the country
            // and its code are present.
            if (m_ViewObject.Country != null && m_ViewObject.Country.IsoCode != null)
            {
                m_ViewObject.CountryDisplay = m_ViewObject.Country.IsoCode;
            }
        }

        private bool CanModify(object command)
        {
            // True for any record that is not a default one.
            return !m_ViewObject.IsDefault;
        }

        private bool CheckForChanges()
        {
            m_View.Validate();
            // Only unsaved changes to a non-default record trigger a prompt. If no view object
            // exists yet, the answer is false and the caller goes ahead.
            if (m_ViewObject != null && m_ViewObject.IsDirty && !m_ViewObject.IsDefault)
            {
                // The return value means "stop": Cancel stops, an unauthorised or failed Save
                // stops, and Discard lets the caller continue.
                switch (m_MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        return true;

                    case PromptSaveResult.Save:
                        if (!m_AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_QuasalixSupervisingOffice))
                        {
                            return true;
                        }
                        return !DoSave();

                    case PromptSaveResult.Discard:
                        return false;
                }
            }
            return false;
        }

        public void HostClosing(ref bool cancel)
        {
            // During a delete the prompt is skipped and cancel keeps its incoming value.
            if (!m_Deleting)
            {
                cancel = CheckForChanges();
            }
        }

        public void HostClosed()
        {
        }
    }
}
