/*
 * Drives a driver editing view. Commands, some tied to privilege keys, run handlers that change
 * m_ViewObject, the bindable wrapper around an IDriverDetail. Loading happens on background
 * workers: NewEntity fetches identification types once and caches them, and OpenEntity fetches the
 * driver and the types together. Both then bind a fresh view object to the view and mark it clean.
 * Saving runs view, name and entity validation, adds or updates through the transportation client,
 * then publishes an added event and asks the host to close the view. The m_Deleting and IsDirty
 * state decides whether closing prompts to save. NewEntity or OpenEntity must finish before the
 * handlers use m_ViewObject, and HostClosed ends the event subscription.
 */
namespace CYRETIX.Sequoia.Client.Transportation.DriverEditor
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;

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
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Common.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Composite.WinForms.Services;
    using CYRETIX.Sequoia.Server.Client.TransportationService;
    using Microsoft.Practices.Composite.Events;

    #endregion

    /// <summary>
    /// DriverEditorPresenter class
    /// </summary>
    public class DriverEditorPresenter : IDriverEditorPresenter
    {
        #region Fields

        /// <summary>
        /// Static, so one logger named after the declaring type is shared by every presenter
        /// instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDriverDetailsView m_DriverView;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IAuthorisationService m_AuthorisationService;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private readonly IValidationDialogService m_ValidationDialogService;
        /// <summary>
        /// Null until a load completes, and replaced on each new or open. Only
        /// DriverDeletedEventHandler and CheckForChanges check it for null before use.
        /// </summary>
        private DriverEditorViewObject m_ViewObject;
        private readonly ITransportationServiceClient m_TransportationServiceClient;
        private readonly ILookupDialogService m_LookupDialogService;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Kept so HostClosed can unsubscribe this instance from DriverDeletedEvent.
        /// </summary>
        private SubscriptionToken m_DriverDeletedSubscriptionToken;
        /// <summary>
        /// Set when the view is closed because of a delete, so HostClosing skips the
        /// unsaved-changes prompt.
        /// </summary>
        private bool m_Deleting;
        /// <summary>
        /// Becomes true after a successful fetch, after which NewEntity reuses
        /// m_IdentificationTypes instead of calling the server.
        /// </summary>
        private bool m_InitialDataFetched;
        private IList<string> m_IdentificationTypes;
        /// <summary>
        /// Last summary passed to OpenEntity, kept so OpenEntityRetryCommandHandler can repeat the
        /// same load.
        /// </summary>
        private object driverDetailSummary;

        #endregion

        #region Properties

        //Commands
        public ICommand NewCommand { get; set; }
        public ICommand SaveCommand { get; set; }
        public ICommand DeleteCommand { get; set; }
        /// <summary>
        /// Reassigned by NewEntity and OpenEntity, so a retry repeats whichever load started last.
        /// It is created without a privilege key.
        /// </summary>
        public ICommand RetryCommand { get; private set; }
        public ICommand AddImageCommand { get; set; }
        public ICommand LookupVehicleCommand { get; private set; }
        public ICommand LookupTransportCompanyCommand { get; private set; }

        #endregion

        #region IDriverEditorPresenter Members


        public object View
        {
            get
            {
                return m_DriverView;
            }
        }

        /// <summary>
        /// Commands are assigned before SetPresenter, so any command the view reads from the
        /// presenter during that call already exists.
        /// </summary>
        public DriverEditorPresenter(
            IDriverDetailsView driverView,
            IDomainEntitiesProvider domainEntitiesProvider,
            IEventAggregator eventAggregator,
            IMessageBoxService messageBoxService,
            IAuthorisationService authorisationService,
            IDelegateCommandFactory commandFactory,
            IStaticDataPrivilegeProvider staticDataPrivilegeProvider,
            IValidationDialogService validationDialogService,
            ITransportationServiceClient transportationServiceClient,
            ILookupDialogService lookupDialogService,
            ISequoiaEntityLookupService lookupService)
        {
            m_DriverView = driverView;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_EventAggregator = eventAggregator;
            m_MessageBoxService = messageBoxService;
            m_AuthorisationService = authorisationService;
            m_CommandFactory = commandFactory;
            m_ValidationDialogService = validationDialogService;
            m_TransportationServiceClient = transportationServiceClient;
            m_LookupDialogService = lookupDialogService;
            m_LookupService = lookupService;

            BindEvents();
            CreateCommands(commandFactory, staticDataPrivilegeProvider);

            m_DriverView.SetPresenter(this);
        }

        private void BindEvents()
        {
            m_DriverDeletedSubscriptionToken =
                m_EventAggregator.GetEvent<DriverDeletedEvent>()
                                 .Subscribe(DriverDeletedEventHandler);
        }

        /// <summary>
        /// Ignores events that arrive before a driver is loaded, and events for other drivers. On a
        /// match it sets m_Deleting before publishing CloseViewEvent, so no save prompt appears for
        /// a driver that no longer exists.
        /// </summary>
        private void DriverDeletedEventHandler(IEntityIdentifier identifier)
        {
            if (m_ViewObject != null && identifier.Id == m_ViewObject.WrappedEntity.Id)
            {
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_DriverView);
            }
        }
        /// <summary>
        /// New, Save and Delete are bound to privilege action keys for IDriverDetailSummary. The
        /// image and lookup commands get no key. CheckForChanges reads SaveCommand.ActionUri for
        /// its authorisation check.
        /// </summary>
        private void CreateCommands(IDelegateCommandFactory commandFactory, IStaticDataPrivilegeProvider staticDataPrivilegeProvider)
        {
            NewCommand =
                commandFactory.CreateDelegateCommand<object>(
                    NewCommandHandler,
                    staticDataPrivilegeProvider.GetPrivilegeActionKey<IDriverDetailSummary>(StaticDataCommandActionNames.New));
            SaveCommand =
                commandFactory.CreateDelegateCommand<object>(
                    SaveCommandHandler,
                    staticDataPrivilegeProvider.GetPrivilegeActionKey<IDriverDetailSummary>(StaticDataCommandActionNames.Save));
            DeleteCommand =
                commandFactory.CreateDelegateCommand<object>(
                    DeleteCommandHandler,
                    staticDataPrivilegeProvider.GetPrivilegeActionKey<IDriverDetailSummary>(StaticDataCommandActionNames.Delete));
            AddImageCommand = commandFactory.CreateDelegateCommand<object>(AddImageCommandHandler);
            LookupVehicleCommand = commandFactory.CreateDelegateCommand<object>(LookupVehicleCommandHandler);
            LookupTransportCompanyCommand = commandFactory.CreateDelegateCommand<object>(LookupTransportCompanyCommandHandler);
        }

        /// <summary>
        /// Opens the generic entity lookup dialog set up for accounts. Any string parameter
        /// pre-fills the lookup text, and a non-string gives null.
        /// </summary>
        private void LookupTransportCompanyCommandHandler(object obj)
        {
            var arguments = new Dictionary<string, object>()                      
                                {
                                    {"LookupText", obj as string},
                                    {"Title", "Account"},
                                    {"Description", "Lookup Account by Shortcode or Name"},
                                    {"ClientLookupService", m_LookupService},
                                    {"SequoiaQuery", new SequoiaQuery("([ShortCode] Like '%{0}%' or [Name] Like '%{0}%')")},
                                    {"SequoiaEntityType", typeof(IAccountLookup)},
                                    {"FilterColumns", new string[]{"Name", "ShortCode"}},
                                    {"GridBuilderName", "grid://PocoAccountLookupGrid"},
                                    { "Width", 400 },
                                    { "Height", 600 }
                                };
            
            // Only an IAccountLookup result changes the view object, and only its Name is kept. A
            // cancelled or other result leaves TransportCompany as it was.
            var transportCompanyToReturn = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", arguments) as IAccountLookup;
            if (transportCompanyToReturn != null)
            {
                m_ViewObject.TransportCompany = transportCompanyToReturn.Name;
            }
        }
        /// <summary>
        /// Same lookup pattern as the transport company, but for vehicle registrations. Only the
        /// Registration string of the chosen item is copied into DefaultVehicle.
        /// </summary>
        private void LookupVehicleCommandHandler(object obj)
        {
            var arguments = new Dictionary<string, object>()                      
                                {
                                    {"LookupText", obj as string},
                                    {"Title", "Vehicle"},
                                    {"Description", "Lookup Vehicle by Registration"},
                                    {"ClientLookupService", m_LookupService},
                                    {"SequoiaQuery", new SequoiaQuery("([Registration] Like '%{0}%')")},
                                    {"SequoiaEntityType", typeof(IVehicleRegistrationLookup)},
                                    {"FilterColumns", new string[]{"Registration"}},
                                    {"GridBuilderName", "grid://vehicleRegistrationLookupGridBuilderName"},
                                    { "Width", 400 },
                                    { "Height", 600 }
                                };
            
            var carrierToReturn = m_LookupDialogService.Lookup("lookupDialog://sequoiaEntityLookupDefault", arguments) as IVehicleRegistrationLookup;
            if (carrierToReturn != null)
            {
                m_ViewObject.DefaultVehicle = carrierToReturn.Registration;
            }
        }

        /// <summary>
        /// Keeps showing the file dialog until the user cancels or picks a file with a supported
        /// extension.
        /// </summary>
        private void AddImageCommandHandler(object obj)
        {
            // These are the file types we support uploading
            var fileTypes = new []{ ".BMP", ".JPG", ".GIF", ".PNG" };

            using (var openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                // Set the filter options so the user can see the file types we support uploading
                openFileDialog.Filter = "Image Files|*.BMP;*.JPG;*.GIF;*.PNG;";

                // A rejected extension loops back to the dialog. Cancel ends the loop with no
                // change.
                while (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The comparison below ignores case, so "photo.jpg" gives ".jpg", which
                    // matches ".JPG".
                    string extension = Path.GetExtension(openFileDialog.FileName);
                    
                    // If we've found one of the files we know how to manage, process it
                    if (fileTypes.Any(x => x.Equals(extension, StringComparison.InvariantCultureIgnoreCase)))
                    {
                        try
                        {
                            // Read the stream and cache it locally.
                            using (Stream readStream = openFileDialog.OpenFile())
                            {
                                var tempBitmap = new System.Drawing.Bitmap(readStream);
                                // The photo is always rescaled to 132 by 170 pixels whatever its
                                // aspect ratio. A 264x340 image is halved, while a 400x400 image
                                // is squashed.
                                m_ViewObject.DisplayPhoto = new System.Drawing.Bitmap(tempBitmap, new System.Drawing.Size(132, 170));
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(x => x.Message("An unexpected error occured while trying to create a bitmap from stream").Exception(ex));
                            m_MessageBoxService.Alert(Resources.ImageErrorCaption, Resources.ImageErrorInstruction, Resources.ImageErrorText, DialogIcon.Error);
                        }

                        // Returns after any file with a supported extension, whether decoding
                        // worked or not, so a decode error does not reopen the dialog.
                        return;
                    }
                    else
                    {
                        m_MessageBoxService.Alert(Resources.InvalidImageCaption, Resources.InvalidImageInstruction, Resources.InvalidImageText, DialogIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// A driver never saved, with an empty Id, is simply closed, with m_Deleting set so there
        /// is no prompt.
        /// </summary>
        private void DeleteCommandHandler(object obj)
        {
            if (m_ViewObject.WrappedEntity.Id == Guid.Empty)
            {
                m_Deleting = true;
                m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_DriverView);
            }
            else
            {
                
                // For a saved driver, a delete request is published instead. The view then closes
                // only when DriverDeletedEventHandler receives a matching identifier.
                var driverIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_ViewObject.WrappedEntity);
                
                m_EventAggregator.GetEvent<DeleteDriverEvent>().Publish(driverIdentifier);
            }
        }

        private void SaveCommandHandler(object obj)
        {
            DoSave();
        }
        private void NewCommandHandler(object obj)
        {
            NewEntity();
        }

        /// <summary>
        /// The first call loads identification types on a worker and sets up the entity when that
        /// finishes. Later calls set up the entity at once with the cached list.
        /// </summary>
        public void NewEntity()
        {
            RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(NewCommandHandler);
            if (!m_InitialDataFetched)
            {
                FetchInitialData();
            }
            else
            {
                SetupNewEntity();
            }
        }

        private void FetchInitialData()
        {
            IBackgroundWorker backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, arg) =>
                {
                    //Fetch Data
                    arg.Result = m_TransportationServiceClient.GetDriverIdentificationTypes();
                },
                (obj, arg) =>
                {
                    // On error the method returns early. m_InitialDataFetched stays false, so the
                    // next NewEntity or retry fetches again.
                    if (arg.Error == null)
                    {
                        // The "as" cast gives null if the result is not an IList<string>.
                        m_IdentificationTypes = arg.Result as IList<string>;
                        SetupNewEntity();
                    }
                    else
                    {
                        ShowErrorView();
                        return;
                    }
                    m_InitialDataFetched = true;
                    m_DriverView.IsBusy = false;
                });
            
            // The view is marked busy before the worker starts. Only the success path below clears
            // it.
            m_DriverView.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void ShowErrorView()
        {
            m_DriverView.ShowError("790015", "Fetching Driver data", "An error occured when setting up driver data", "Retry");
        }

        private void SetupNewEntity()
        {
            // A new, empty entity comes from the domain entities provider. Its Id stays Guid.Empty
            // until it is saved.
            IDriverDetail driverToReturn = m_DomainEntitiesProvider.CreateSequoiaEntity<IDriverDetail>();

            m_ViewObject = new DriverEditorViewObject(driverToReturn)
                                {
                                    IsDirty = true,
                                    IdentificationTypes = m_IdentificationTypes
                                };

            m_DriverView.SetBindingSource(m_ViewObject);
            // Whatever IsDirty becomes while the view binds, it is reset here. An untouched new
            // driver therefore causes no save prompt in CheckForChanges.
            m_ViewObject.IsDirty = false;
        }

        /// <summary>
        /// The summary is stored before loading so the retry command can pass the same object to
        /// DoOpenEntity again.
        /// </summary>
        public void OpenEntity(object driverDetailSummary)
        {
            this.driverDetailSummary = driverDetailSummary;
             RetryCommand = m_CommandFactory.CreateDelegateCommand<object>(OpenEntityRetryCommandHandler);
            DoOpenEntity(driverDetailSummary);
        }

        private void DoOpenEntity(object driverDetailSummary)
        {
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, arg) =>
                {
                    // The summary is cast to IDriverDetailSummary inside the worker, so callers
                    // must pass that type.
                    var driverIdentifier =
                     m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(
                         (IDriverDetailSummary)driverDetailSummary);
                    
                    // The driver and the identification types are fetched in one worker run, and
                    // DriverData carries both to the completion handler.
                    arg.Result = 
                        new DriverData
                            {
                                DriverDetail = m_TransportationServiceClient.GetDriver(driverIdentifier),
                                IdentificationTypes = m_TransportationServiceClient.GetDriverIdentificationTypes()
                            };
                },
                (obj, arg) =>
                {
                    if (arg.Error == null)
                    {
                        var result = (DriverData) arg.Result;
                        // Caching the types here, together with m_InitialDataFetched below, lets a
                        // later NewEntity skip its own fetch.
                        m_IdentificationTypes = result.IdentificationTypes;
                        m_ViewObject = new DriverEditorViewObject(result.DriverDetail)
                                           {
                                               IdentificationTypes = result.IdentificationTypes
                                           };
                        m_DriverView.SetBindingSource(m_ViewObject);
                        m_ViewObject.IsDirty = false;
                        m_DriverView.IsBusy = false;
                    }
                    else
                    {
                        ShowErrorView();
                        return;
                    }
                    m_InitialDataFetched = true;
                    m_DriverView.IsBusy = false;
                });
            
            m_DriverView.IsBusy = true;
            backgroundWorker.RunWorkerAsync();
        }

        private void OpenEntityRetryCommandHandler(object obj)
        {
            DoOpenEntity(driverDetailSummary);
        }

        /// <summary>
        /// Private carrier for the two results passed from the open worker to its completion
        /// handler through arg.Result.
        /// </summary>
        private class DriverData
        {
            public IDriverDetail DriverDetail { get; set; }
            public IList<string> IdentificationTypes { get; set; }
        }

        /// <summary>
        /// Returns true only when the driver was stored. CheckForChanges uses the result to decide
        /// whether to cancel closing.
        /// </summary>
        private bool DoSave()
        {
            Logger.Debug(x => x.Message("In DoSave()"));

            // View-level validation runs first, and a failure stops the save before any server
            // call.
            if (!m_DriverView.Validate())
            {
                return false;
            }

            Logger.Debug(x => x.Message("View is valid"));

            IList<string> errorsToReturn;
            try
            {
                // Custom validation calls the server, so an exception here is logged and shown as
                // one generic message rather than propagated.
                errorsToReturn = DoCustomValidation();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured while validating driver data").Exception(ex));
                ShowErrors(new[] { "An error occured when validating driver data" });
                return false;
            }

            // Entity validation at commit level, covering rules up to Error severity.
            IList<IValidationError> errorList =
                m_ViewObject.Validate(
                    new ValidationContext
                    {
                        ValidationLevel = ValidationLevel.Error,
                        ValidationMode = ValidationMode.UpToSpecifiedLevel,
                        ValidationType=ValidationType.Commit
                    },
                    m_DriverView);

            // Entity errors are added to the custom ones, so the user sees both kinds in one
            // dialog. This still happens when the name was empty.
            errorList.Select(x => x.ErrorMessage).ToList().ForEach(x => errorsToReturn.Add(x));

            if (errorsToReturn.Any())
            {
                ShowErrors(errorsToReturn);
                return false;
            }

            IDriverDetail returnedDriver;
            try
            {
                // An empty Id means the driver was never stored, so it is added. Otherwise it is
                // updated.
                returnedDriver = m_ViewObject.WrappedEntity.Id == Guid.Empty ? 
                    m_TransportationServiceClient.AddDriver((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IDriverDetail)m_ViewObject.WrappedEntity) :
                    m_TransportationServiceClient.UpdateDriver((CYRETIX.Sequoia.Common.Domain.Entities.Transportation.IDriverDetail)m_ViewObject.WrappedEntity);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured while saving driver data").Exception(ex));
                ShowErrors(new[] { "An error occured when saving driver data" });
                return false;
            }
            // The returned Id is copied back so a newly added driver now carries its server
            // identity in the published event.
            m_ViewObject.WrappedEntity.Id = returnedDriver.Id;
            // Published after both an add and an update.
            m_EventAggregator.GetEvent<DriverAddedEvent>().Publish(m_ViewObject.WrappedEntity);
            // Marked clean before closing, so if closing calls HostClosing, CheckForChanges has
            // nothing to prompt about.
            m_ViewObject.IsDirty = false;
            m_EventAggregator.GetEvent<CloseViewEvent>().Publish(m_DriverView);
            
            return true;
        }

        /// <summary>
        /// An empty or null name gives one error and no server call. Otherwise it looks up drivers
        /// by that name.
        /// </summary>
        private IList<string> DoCustomValidation()
        {
            IList<string> errorsToReturn = new List<string>();

            if (string.IsNullOrEmpty(m_ViewObject.Name))
            {
                errorsToReturn.Add("Driver's name is mandatory");

                return errorsToReturn;
            }

            IList<IDriverDetailSummary> drivers = m_TransportationServiceClient.GetDriversByName(m_ViewObject.Name);

            // Only the first match is checked. Suppose this driver has Id X and is named "Smith".
            // A result of [X] passes, while [Y] adds "A driver with the name Smith already
            // exists", using the returned name.
            if (drivers.Count == 0 ||
                drivers[0].Id == m_ViewObject.WrappedEntity.Id)
            {
                return errorsToReturn;
            }
            
            errorsToReturn.Add(string.Format("A driver with the name {0} already exists", drivers[0].Name));

            return errorsToReturn;
        }

        /// <summary>
        /// Setting cancel to true keeps the view open. While deleting, cancel is left as the host
        /// passed it.
        /// </summary>
        public void HostClosing(ref bool cancel)
        {
            if (!m_Deleting)
            {
                cancel = CheckForChanges();
            }
        }

        /// <summary>
        /// Each message becomes an Error-type failed result, passed to the validation dialog
        /// service together.
        /// </summary>
        private void ShowErrors(IEnumerable<string> errors)
        {
            // Display any validation errors
            m_ValidationDialogService.CheckAndNotify(
                errors.Select(
                    x => new FailedValidationResult { ErrorMessage = x, ErrorType = FailedValidationType.Error }));
        }

        /// <summary>
        /// Returns true to cancel closing. A null or clean view object allows the close without any
        /// prompt.
        /// </summary>
        private bool CheckForChanges()
        {
            if (m_ViewObject != null && m_ViewObject.IsDirty)
            {
                switch (m_MessageBoxService.PromptSave())
                {
                    case PromptSaveResult.Cancel:
                        return true;
                    case PromptSaveResult.Save:
                        // Without save authorisation the close is cancelled and nothing is saved.
                        // Otherwise a failed DoSave, such as a validation error, keeps the editor
                        // open.
                        return !m_AuthorisationService.IsAuthorised(SaveCommand.ActionUri, m_ViewObject.WrappedEntity) ? true : !DoSave();
                    case PromptSaveResult.DontSave:
                        return false;
                }
            }

            // Also reached for any PromptSave result not matched above, which allows the close.
            return false;
        }

        /// <summary>
        /// Unsubscribes only if BindEvents stored a token, so this instance no longer reacts to
        /// DriverDeletedEvent.
        /// </summary>
        public void HostClosed()
        {
            if (m_DriverDeletedSubscriptionToken != null)
            {
                m_EventAggregator.GetEvent<DriverDeletedEvent>().Unsubscribe(m_DriverDeletedSubscriptionToken);
            }
        }

        #endregion
    }
}
