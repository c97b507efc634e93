/*
 * Presents a job's external references as an editable grid page. SetupPage records the job header
 * ID and creates the commands. RefreshPage then loads the references on a background worker, and
 * either refills the shared binding list and shows the grid, or shows an error view with a retry
 * button. Add and remove edit that list in place, while removed items are flagged and held aside
 * so Save sends them along with the current ones. Edits raised by any wrapped reference mark the
 * page dirty, and a successful save clears the flag and reloads the page.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Data.Contracts;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.DataModel;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Validation;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobPagePresenter {
    public class ExternalReferencePagePresenter: IJobPagePresenter {
        /// <summary>
        /// The logger is keyed to the declaring type of the method running the field initializer,
        /// which is this class.
        /// </summary>
        private readonly ILoggingService m_Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        private readonly IJobServiceFacade m_JobServiceFacade;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IExternalReferenceHostView m_HostView;
        /// <summary>
        /// A new value is generated on each RefreshPage, and the completion callbacks compare their
        /// marker with it before touching the page.
        /// </summary>
        private Guid m_QueryId;
        /// <summary>
        /// Created once in SetupGrid over m_JobReferences. Add and Remove call ResetBindings on it,
        /// so the grid must have been built before either runs.
        /// </summary>
        private BindingSource m_GridBindingSource;
        private IToolbarGridPresenter<ExternalJobReference> m_ListPresenter;
        /// <summary>
        /// One list instance is shared by the grid's binding source, Validate and Save. It is
        /// cleared and refilled rather than replaced, so the grid stays bound to it.
        /// </summary>
        private readonly BindingList<ExternalJobReference> m_JobReferences = new BindingList<ExternalJobReference>();
        /// <summary>
        /// Holds references removed from the grid, each with IsDeleted set. Save sends them and
        /// empties this list only after a successful save.
        /// </summary>
        private IList<ExternalJobReference> m_DeletedJobReferences = new List<ExternalJobReference>();
        private Guid m_JobHeaderId;
        /// <summary>
        /// Set when an item reports a modification or when an item is removed, and cleared only by
        /// a successful Save.
        /// </summary>
        private bool m_IsDirty;

        public string Title {
            get {
                return "External References";
            }
        }

        public Image Icon {
            get {
                return Properties.Resources.jobTasksImage;
            }
        }

        public Action RefreshJobEditor { get; set; }

        public Func<bool> SaveJob {
            get;
            set;
        }

        public bool IsDirty {
            get {
                return m_IsDirty;
            }
        }

        protected IUnityContainer UnityContainer { get; set; }

        protected IMessageBoxService MessageBoxService { get; set; }

        public ICommand RetryCommand { get; private set; }
        
        public ICommand AddJobReferenceCommand { get; private set; }
        
        public ICommand RemoveJobReferenceCommand { get; private set; }

        public ExternalReferencePagePresenter(IUnityContainer unityContainer, IMessageBoxService messageBoxService, IExternalReferenceHostView hostView, IJobServiceFacade jobServiceFacade, IDomainEntitiesProvider domainEntitiesProvider)
            {
            m_HostView = hostView;
            m_JobServiceFacade = jobServiceFacade;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            UnityContainer = unityContainer;
            MessageBoxService = messageBoxService;
        }

        /// <summary>
        /// Must run before RefreshPage, because the commands are needed when the grid's context
        /// menu is built and the header ID drives the fetch. The cast throws if the binding
        /// source's current item is not a JobHeader.
        /// </summary>
        public void SetupPage(BindingSource bindingSource, IPersistenceController persistenceController)
        {
            CreateCommands();
            m_JobHeaderId = ((JobHeader) bindingSource.Current).JobHeaderID;
        }
        
        private void CreateCommands() {
            IDelegateCommandFactory commandFactory = UnityContainer.Resolve<IDelegateCommandFactory>();
            RetryCommand = commandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            AddJobReferenceCommand = commandFactory.CreateDelegateCommand<object>(AddCommandHandler);
            RemoveJobReferenceCommand = commandFactory.CreateDelegateCommand<object>(RemoveCommandHandler);
        }

        public Control GetView() {
            return m_HostView as Control;
        }

        /// <summary>
        /// Each call starts a new fetch. The service call runs in DoWork, and the completion
        /// handler sends an error to the retry view or otherwise loads the list and shows the grid.
        /// </summary>
        public void RefreshPage() {
            m_QueryId = Guid.NewGuid();
            var worker = BackgroundWorkerProvider.GetNewBackgroundWorker();
            worker.DoWork += (obj, args) => {
                                 args.Result = m_JobServiceFacade.GetExternalJobReferences(m_JobHeaderId);
                             };
            worker.RunWorkerCompleted += (obj, args) => {
                                             if (args.Error != null) {
                                                 FetchJobReferencesFailed(args.Error, m_QueryId);
                                             }
                                             else {
                                                 SetupBindingSource(args.Result as IList<IExternalJobReference>, m_QueryId);
                                                 SetupGrid(m_QueryId);
                                             }
                                         };
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// A null result leaves the existing list untouched, and so does a result that is not an
        /// IList&lt;IExternalJobReference&gt;, since the as-cast yields null. Each item is wrapped
        /// anew and subscribed so that later edits set the dirty flag.
        /// </summary>
        private void SetupBindingSource(IEnumerable<IExternalJobReference> references, Guid marker) {
            if (marker != m_QueryId) return;
            if (references == null) return;
            m_JobReferences.Clear();
            foreach (var externalReference in references) {
                var extJobRef = new ExternalJobReference(externalReference);
                extJobRef.JobReferenceModified += JobReferenceModifiedHandler;
                m_JobReferences.Add(extJobRef);
            }
        }

        private void SetupGrid(Guid marker) {
            if (marker != m_QueryId) return;
            // The grid presenter, its binding source and its context menu are built only on the
            // first successful load. Later loads reuse them because m_JobReferences is refilled in
            // place.
            if (m_ListPresenter == null) {
                m_ListPresenter = UnityContainer.Resolve<IToolbarGridPresenter<ExternalJobReference>>();
                var sequoiaEntityGridBuilder = UnityContainer.Resolve<ISequoiaEntityGridBuilder>("grid://externalReferences");
                m_GridBindingSource = new BindingSource(m_JobReferences, string.Empty);
                m_ListPresenter.BuildGrid(sequoiaEntityGridBuilder);
                m_ListPresenter.DataSource = m_GridBindingSource;
                m_ListPresenter.AddStaticToolbarItem(Properties.Resources.ExternalReferencesCaption);
                m_ListPresenter.AddContextMenuItem(Properties.Resources.AddExternalJobReferenceCaption, Properties.Resources.jobAddImage, 0, AddJobReferenceCommand, true);
                m_ListPresenter.AddContextMenuItem(Properties.Resources.RemoveExternalJobReferenceCaption, Properties.Resources.jobDeleteImage, 10, RemoveJobReferenceCommand, true);
            }
            // Runs on every successful load, so the grid replaces any error view left by an
            // earlier failed fetch.
            m_HostView.SetView(m_ListPresenter.View as Control);
        }

        private void RetryCommandHandler(object obj) {
            RefreshPage();
        }
        
        /// <summary>
        /// Creates a new domain entity tied to this job header, then wraps and subscribes it like
        /// the fetched items and appends it to the grid list.
        /// </summary>
        private void AddCommandHandler(object obj) {
            var externalJobReference = m_DomainEntitiesProvider.CreateSequoiaEntity<IExternalJobReference>();
            externalJobReference.JobHeaderId = m_JobHeaderId;
            var extJobReference = new ExternalJobReference(externalJobReference);
            extJobReference.JobReferenceModified += JobReferenceModifiedHandler;
            m_JobReferences.Add(extJobReference);
            m_GridBindingSource.ResetBindings(false);
        }

        private void JobReferenceModifiedHandler(object sender, EventArgs e) {
            m_IsDirty = true;
        }

        private void RemoveCommandHandler(object obj)
        {
            // Only the first selected row is handled, and only after the user confirms deleting
            // its Code. The item leaves the grid list but stays, flagged IsDeleted, in the deleted
            // list so Save still sends it.
            var externalJobRefs = m_ListPresenter.SelectedRows;
            if(!externalJobRefs.Any()) return;
            var extJobRef = externalJobRefs.First();
            var dr = MessageBoxService.PromptDelete(extJobRef.Code);
            if (dr != PromptDeleteResult.Delete) return;
            m_IsDirty = true;
            m_JobReferences.Remove(extJobRef);
            m_GridBindingSource.ResetBindings(false);
            if (m_DeletedJobReferences == null) m_DeletedJobReferences = new List<ExternalJobReference>();
            extJobRef.IsDeleted = true;
            m_DeletedJobReferences.Add(extJobRef);
        }

        /// <summary>
        /// Swaps the page for an error view whose button runs RetryCommand, which calls RefreshPage
        /// again, and logs the exception.
        /// </summary>
        private void FetchJobReferencesFailed(Exception error, Guid marker) {
            if (marker != m_QueryId) return;
            var errorControl = UnityContainer.SafeResolve<IErrorView>();
            errorControl.ActivityName = "fetching Job References";
            errorControl.ErrorCode = Constants.ErrorCodes.JobReferencesReFetchDataError;
            errorControl.ButtonText = Properties.Resources.RetryButtonText;
            errorControl.ErrorMessage = error.Message;
            errorControl.RetryCommand = RetryCommand;
            m_HostView.SetView(errorControl as Control);
            m_Logger.Error(x => x.Message("Error occurred while fetching external references").Exception(error));
        }

        /// <summary>
        /// Validates only the items still in the grid list, not the deleted ones. Each domain error
        /// becomes one FailedValidationResult of type Error, so an empty list gives an empty
        /// result.
        /// </summary>
        public IEnumerable<IFailedValidationResult> Validate() {
            var validationContext = new Common.Domain.Validation.OnDemand.ValidationContext()
            {
                ValidationLevel = Common.Domain.Validation.ValidationLevel.Error,
                ValidationMode = Common.Domain.Validation.ValidationMode.UpToSpecifiedLevel,
                ValidationType = Common.Domain.Validation.ValidationType.Commit
            };
            var validationErrors = new List<Common.Domain.Validation.IValidationError>();
            foreach (var jobReference in m_JobReferences) 
                validationErrors.AddRange(jobReference.WrappedDomainObject.Validate(validationContext));
            return validationErrors.Select(validationError => new FailedValidationResult
                                                                  {
                                                                      ErrorMessage = validationError.ErrorMessage,
                                                                      ErrorType = FailedValidationType.Error
                                                                  }).Cast<IFailedValidationResult>().ToList();
        }

        public bool Save() {
            try {
                // Despite its name, this list holds the entities to persist: every current
                // reference plus every deleted one.
                var validationErrors = new List<IExternalJobReference>(m_JobReferences.Select(externalJobReference => externalJobReference.WrappedDomainObject));
                foreach (var deletedJobReference in m_DeletedJobReferences) 
                    validationErrors.Add(deletedJobReference.WrappedDomainObject);
                // When there is nothing to send, the method counts this as success and skips the
                // service call.
                if(!validationErrors.Any()) return true;
                var result = m_JobServiceFacade.SaveExternalReferences(validationErrors);
                // On success the deleted list is emptied, the dirty flag is reset and the page is
                // reloaded from the service. On a false result all three are left unchanged, so a
                // later save sends the same items again.
                if (result) {
                    m_DeletedJobReferences.Clear();
                    m_IsDirty = false;
                    RefreshPage();
                }
                m_ListPresenter.View.Validate();
                return result;
            }
            catch (Exception ex) {
                // The exception is logged under a new ID, and the alert shows the same ID so a
                // user's report can be matched to the log entry. The method then returns false.
                var exceptionId = Guid.NewGuid();
                m_Logger.Error(x => x.Message("Exception occured while saving external references ID [{0}]", exceptionId).Exception(ex));
                MessageBoxService.Alert(Properties.Resources.ExternalJobReferenceSaveFailedCaption, Properties.Resources.ExternalJobReferenceSaveFailedMessage, String.Format("Error detail logged with ID [{0}]", exceptionId));
                return false;
            }
        }

        public void HostClosed() {
        }
    }
}
