/*
 * Lists jobs not yet assigned to a declaration for a Declaration entity and links the picked job
 * by setting the declaration's JobHeader. SetupForDisplay stores the declaration and fills the
 * grid's binding list once from a background query. GetJob takes the first selected row and hands
 * its job to ValidateAndSave, which validates, sets the link, rebuilds the job through a job
 * builder, saves and sends a job-links-updated message. Here the link is an entity change saved
 * through the persistence controller with the job, not a separate service call.
 */
namespace CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Composite.WinForms.Events;

    using FensaFen.Persistence;

    using Microsoft.Practices.Unity;

    using Properties;

    /// <summary>
    /// HostPresenter must be set before SetupForDisplay or GetJob, since both reach its
    /// PersistenceController.
    /// </summary>
    public class LinkToExistingJobFromDeclarationPresenter : IJobCreationPagePresenter
    {
        #region Dependencies

        /// <summary>
        /// Injected once rather than resolved per save, so one instance checks every link this page
        /// makes.
        /// </summary>
        private readonly IJobDeclarationLinkValidationPresenter m_ValidationPresenter;

        #endregion

        #region Private State

        /// <summary>
        /// Set by SetupForDisplay and read by ValidateAndSave, which writes its JobHeader.
        /// </summary>
        private Declaration m_Declaration;

        private readonly IGridPresenter<UnassignedJobsByDeclaration> m_GridPresenter;

        /// <summary>
        /// Set only once a non-empty list has been loaded; after that SetupForDisplay returns at
        /// once.
        /// </summary>
        private bool m_HasJobsListAlreadyBeenGenerated;

        /// <summary>
        /// True while the query runs, so overlapping calls return at once.
        /// </summary>
        private bool m_IsJobsListGenerating;

        private readonly BindingList<UnassignedJobsByDeclaration> m_BindingList;

        public ICommand DoubleClickCommand { get; set; }

        #endregion

        /// <summary>
        /// UnityContainer is assigned first because BindCommands resolves the command factory from
        /// it, and commands are bound before the grid is set up so it receives a non-null
        /// DoubleClickCommand.
        /// </summary>
        public LinkToExistingJobFromDeclarationPresenter(
            IUnityContainer unityContainer, 
            IJobDeclarationLinkValidationPresenter validationPresenter)
        {
            this.UnityContainer = unityContainer;

            this.BindCommands();
            var gridBuilder = this.UnityContainer.Resolve<IGridBuilder>(Constants.GridBuilderNames.LinkToExistingJobListName);

            this.m_GridPresenter = unityContainer.Resolve<IGridPresenter<UnassignedJobsByDeclaration>>();
            this.m_GridPresenter.DoubleClickCommand = this.DoubleClickCommand;
            this.m_GridPresenter.BuildGrid(gridBuilder);
            this.m_BindingList = new BindingList<UnassignedJobsByDeclaration>();
            this.m_GridPresenter.DataSource = this.m_BindingList;
            this.PageView.Text = Resources.LinkToExistingJobPageViewTabPageCaption;

            this.m_ValidationPresenter = validationPresenter;
        }

        #region Commands

        private void BindCommands()
        {
            var commandFactory = this.UnityContainer.Resolve<IDelegateCommandFactory>();
            this.DoubleClickCommand =
                commandFactory.CreateDelegateCommand<IEnumerable<UnassignedJobsByDeclaration>>(
                    this.DoubleClickCommandHandler);
        }

        /// <summary>
        /// The rows passed in are ignored; a double-click runs the host's create-new-job command
        /// with this page's caption as the parameter.
        /// </summary>
        private void DoubleClickCommandHandler(IEnumerable<UnassignedJobsByDeclaration> unassignedJobs)
        {
            this.HostPresenter.CreateNewJobCommand.Execute(this.PageView.Text);
        }

        #endregion

        #region ILinkToExistingJobPagePresenter Members

        public Control PageView
        {
            get
            {
                return this.m_GridPresenter.View as Control;
            }
        }
        protected IUnityContainer UnityContainer { get; set; }

        public IJobCreationHostPresenter HostPresenter { get; set; }

        public void HostClosed()
        {
        }

        /// <summary>
        /// An empty or failed fetch clears only the in-progress flag, so a later call queries
        /// again; a non-empty result is added to the grid and blocks further calls.
        /// </summary>
        public void SetupForDisplay(TypeOfJob typeOfJob, object declaration)
        {
            if (this.m_HasJobsListAlreadyBeenGenerated || this.m_IsJobsListGenerating)
            {
                return;
            }

            this.m_IsJobsListGenerating = true;

            this.m_Declaration = declaration as Declaration;
            this.m_GridPresenter.IsBusy = true;
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                    {
                        // The query is built from the declaration argument cast to Declaration,
                        // not from the stored field.
                        e.Result =
                            this.HostPresenter.PersistenceController.FetchEntities<UnassignedJobsByDeclaration>(
                                JobHeaderQueries.GetUnassignedJobListByDeclaration((Declaration)declaration));
                    },
                (obj, e) =>
                    {
                        // An error, or a result that is not an IList of these rows, counts as
                        // empty.
                        var result = e.Error == null ? e.Result as IList<UnassignedJobsByDeclaration> : null;
                        if (result == null || !result.Any())
                        {
                            this.m_IsJobsListGenerating = false;
                            this.m_GridPresenter.IsBusy = false;
                            return;
                        }

                        foreach (var unassignedJobsByDeclaration in result)
                        {
                            this.m_BindingList.Add(unassignedJobsByDeclaration);
                        }

                        this.m_IsJobsListGenerating = false;
                        this.m_HasJobsListAlreadyBeenGenerated = true;
                        this.m_GridPresenter.IsBusy = false;
                    });
            backgroundWorker.RunWorkerAsync();
        }

        #region Fetch Data

        private Declaration ImportEntity(Declaration declaration)
        {
            this.HostPresenter.PersistenceController.ImportEntities(new[] { declaration });
            declaration =
                this.HostPresenter.PersistenceController.FetchEntities<Declaration>(
                    new PrimaryKeyList(declaration.PrimaryKey))[0];
            return declaration;
        }

        #endregion

        #region Save

        /// <summary>
        /// Uses only the first selected row; null means no selection, a failed validation or a
        /// failed save.
        /// </summary>
        public JobHeader GetJob()
        {
            var jobHeader = this.m_GridPresenter.SelectedRows == null
                            || this.m_GridPresenter.SelectedRows.Count == 0
                                ? null
                                : ((UnassignedJobsByDeclarationDataRow)this.m_GridPresenter.SelectedRows.First())
                                      .JobHeader;
            if (jobHeader != null)
            {
                return this.ValidateAndSave(jobHeader);
            }

            return null;
        }

        /// <summary>
        /// Validation runs before the declaration's JobHeader is set, so a rejected link changes
        /// nothing. The job is then rebuilt from the declaration and saved, and the links-updated
        /// message goes out only after SaveChanges returns true.
        /// </summary>
        private JobHeader ValidateAndSave(JobHeader jobHeader)
        {
            if (!this.m_ValidationPresenter.ValidateJobDeclarationLink(jobHeader, this.m_Declaration))
            {
                return null;
            }

            this.m_Declaration.JobHeader = jobHeader;

            this.UpdateJobFromDeclaration(this.m_Declaration, jobHeader);

            if (!this.HostPresenter.PersistenceController.SaveChanges())
            {
                return null;
            }

            this.UnityContainer.Resolve<ISendMessageService>()
                .Send(jobHeader, "process://process.joblinksupdated.job");
            return jobHeader;
        }

        /// <summary>
        /// Looks up the builder by the job type's BuilderKey; when none comes back, the job is
        /// saved unchanged.
        /// </summary>
        private void UpdateJobFromDeclaration(Declaration declaration, JobHeader jobHeader)
        {
            var builder = this.UnityContainer.SafeResolve<IJobBuilder>(jobHeader.JobType.BuilderKey);
            if (builder == null)
            {
                return;
            }

            builder.BuildJob(jobHeader, this.HostPresenter.PersistenceController, declaration);
        }

        #endregion

        #endregion
    }
}
