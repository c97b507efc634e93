/*
 * Lists jobs not yet assigned to a declaration that match a CDS declaration's direction and
 * transport mode, and links the one the user picks. SetupForDisplay stores the declaration,
 * derives a CdsDeclarationModeAndType from it and runs the job query through a background worker,
 * filling the grid's binding list once with a non-empty result. GetJob then takes the first
 * selected grid row and passes its job to ValidateAndSave. That method checks the link, asks the
 * job service to link declaration and job, rebuilds the job from the declaration, saves, sends a
 * job-links-updated message and refreshes the data warehouse copy of the declaration.
 * SetupForDisplay must run before GetJob, since both the query and the save read the stored
 * declaration.
 */
namespace CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Client.Interface.ExtensionMethods;
    using CYRETIX.Sequoia.Client.Interface.Services;
    using CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Composite.WinForms.Events;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.CdsService;
    using CYRETIX.Sequoia.Server.Client.JobService;

    using FensaFen.Persistence;

    using Microsoft.Practices.Unity;

    using Properties;

    /// <summary>
    /// HostPresenter must be set before SetupForDisplay or GetJob, as both reach its
    /// PersistenceController.
    /// </summary>
    public class LinkToExistingJobFromCdsDeclarationPresenter : IJobCreationPagePresenter
    {
        #region Constructors and Destructors

        /// <summary>
        /// Commands are created before the grid is wired, so the grid receives a built
        /// DoubleClickCommand rather than null; the grid is then built, bound to an empty binding
        /// list and its view given the page caption.
        /// </summary>
        public LinkToExistingJobFromCdsDeclarationPresenter(
            IUnityContainer unityContainer, 
            IServiceClientFactory serviceClientFactory, 
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            this.m_UnityContainer = unityContainer;

            // The job service client is resolved once here, while the CDS declaration client is
            // created lazily by its property.
            this.m_JobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();

            this.CreateCommands();
            var gridBuilder = unityContainer.Resolve<IGridBuilder>(CYRETIX.Sequoia.Client.Job.Constants.GridBuilderNames.LinkToExistingJobListName);

            this.m_GridPresenter = unityContainer.Resolve<IGridPresenter<UnassignedJobsByDeclaration>>();
            this.m_GridPresenter.DoubleClickCommand = this.DoubleClickCommand;
            this.m_GridPresenter.BuildGrid(gridBuilder);
            this.m_BindingList = new BindingList<UnassignedJobsByDeclaration>();
            this.m_GridPresenter.DataSource = this.m_BindingList;
            this.PageView.Text = Resources.LinkToExistingJobPageViewTabPageCaption;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_ServiceClientFactory = serviceClientFactory;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Assigned to the grid once in the constructor, so a later assignment here does not change
        /// what the grid holds.
        /// </summary>
        public ICommand DoubleClickCommand { get; set; }

        /// <summary>
        /// The grid's view serves as the page; this is null if that view is not a Control.
        /// </summary>
        public Control PageView
        {
            get
            {
                return this.m_GridPresenter.View as Control;
            }
        }

        public IJobCreationHostPresenter HostPresenter { get; set; }

        #endregion

        #region Properties

        /// <summary>
        /// Created from the service client factory on first read and cached, so only a link that
        /// reaches the data warehouse update creates the client.
        /// </summary>
        private ICdsDeclarationServiceClient CdsDeclarationServiceClient
        {
            get
            {
                return this.m_CdsDeclarationServiceClient ??
                       (this.m_CdsDeclarationServiceClient =
                        this.m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>());
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs at most one query at a time and none after a non-empty result; an empty or failed
        /// fetch clears only the in-progress flag, so the next call retries.
        /// </summary>
        public void SetupForDisplay(TypeOfJob typeOfJob, object entityToCreateFrom)
        {
            if (this.m_HasJobsListAlreadyBeenGenerated || this.m_IsJobsListGenerating)
            {
                return;
            }

            this.m_IsJobsListGenerating = true;

            // Stored for the query flags and later read by ValidateAndSave.
            this.m_CdsDeclaration = entityToCreateFrom as ICdsDeclaration;
            // The grid shows busy until the completion delegate clears it, which it does on both
            // of its paths.
            this.m_GridPresenter.IsBusy = true;
            var backgroundWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
                (obj, e) =>
                    {
                        // The flags are derived inside the background delegate, so the declaration
                        // is read there.
                        var cdsDeclarationModeAndType = this.DetermineTypeAndModeFlagsToPassToQuery();
                        e.Result =
                            HostPresenter.PersistenceController.FetchEntities<UnassignedJobsByDeclaration>(
                                JobHeaderQueries.GetUnassignedJobListByCdsDeclaration(
                                    cdsDeclarationModeAndType.IsImport, 
                                    cdsDeclarationModeAndType.IsExport, 
                                    cdsDeclarationModeAndType.IsAir, 
                                    cdsDeclarationModeAndType.IsOcean, 
                                    cdsDeclarationModeAndType.IsRoad));
                    },
                (obj, e) =>
                    {
                        // A fetch error, or a result that is not an IList of these rows, is
                        // handled the same as an empty list.
                        var result = e.Error == null ? e.Result as IList<UnassignedJobsByDeclaration> : null;
                        if (result == null || !result.Any())
                        {
                            this.m_IsJobsListGenerating = false;
                            this.m_GridPresenter.IsBusy = false;
                            return;
                        }

                        // Rows are appended, not replaced; the already-generated guard keeps a
                        // second successful fetch from duplicating them.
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

        #endregion

        #region Implemented Interfaces

        #region IHostableCompositePresenter

        public void HostClosed()
        {
        }

        #endregion

        #region ILinkToExistingJobPagePresenter

        /// <summary>
        /// Only the first selected row is used, cast to UnassignedJobsByDeclarationDataRow; returns
        /// null when nothing is selected or when ValidateAndSave stops at any step.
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

        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Direction comes from the internal declaration type id: an import type sets IsImport and
        /// anything else sets IsExport, so exactly one is true. The border transport mode then
        /// picks the modes: 4 gives air only, 1 ocean only, 3 road only, and null or any other
        /// value all three. For example, an export declaration with mode 1 yields IsExport and
        /// IsOcean and no other flags.
        /// </summary>
        private CdsDeclarationModeAndType DetermineTypeAndModeFlagsToPassToQuery()
        {
            var declarationTypeModeFlagsToSet = new CdsDeclarationModeAndType();
            var declarationModeIndicator = this.m_CdsDeclaration.BorderTransportMode;
            if (CdsDeclarationTypeFunctions.IsDeclarationImportType(this.m_CdsDeclaration.InternalDeclarationType.Id))
            {
                declarationTypeModeFlagsToSet.IsImport = true;
            }
            else
            {
                declarationTypeModeFlagsToSet.IsExport = true;
            }

            if (!declarationModeIndicator.HasValue)
            {
                return this.SetModeValues(true, true, true, declarationTypeModeFlagsToSet);
            }

            switch (declarationModeIndicator.Value)
            {
                case 4:
                    return this.SetModeValues(true, false, false, declarationTypeModeFlagsToSet);
                case 1:
                    return this.SetModeValues(false, true, false, declarationTypeModeFlagsToSet);
                case 3:
                    return this.SetModeValues(false, false, true, declarationTypeModeFlagsToSet);
                default:
                    return this.SetModeValues(true, true, true, declarationTypeModeFlagsToSet);
            }
        }

        /// <summary>
        /// Uses the container's command factory; runs in the constructor before the grid takes the
        /// command.
        /// </summary>
        private void CreateCommands()
        {
            var commandFactory = this.m_UnityContainer.Resolve<IDelegateCommandFactory>();
            this.DoubleClickCommand =
                commandFactory.CreateDelegateCommand<IEnumerable<UnassignedJobsByDeclaration>>(
                    this.DoubleClickCommandHandler);
        }

        /// <summary>
        /// The rows passed in are ignored; it runs the host's create-new-job command with this
        /// page's caption as the parameter.
        /// </summary>
        private void DoubleClickCommandHandler(IEnumerable<UnassignedJobsByDeclaration> obj)
        {
            this.HostPresenter.CreateNewJobCommand.Execute(this.PageView.Text);
        }

        /// <summary>
        /// Overwrites the three mode flags on the given instance and returns that same instance,
        /// leaving the direction flags as they were.
        /// </summary>
        private CdsDeclarationModeAndType SetModeValues(
            bool airMode, 
            bool oceanMode, 
            bool roadMode, 
            CdsDeclarationModeAndType declarationTypeModeFlagsToSet)
        {
            declarationTypeModeFlagsToSet.IsAir = airMode;
            declarationTypeModeFlagsToSet.IsOcean = oceanMode;
            declarationTypeModeFlagsToSet.IsRoad = roadMode;
            return declarationTypeModeFlagsToSet;
        }

        /// <summary>
        /// Sends a one-element list, so each call refreshes only this declaration in the data
        /// warehouse.
        /// </summary>
        private void UpdateDataWarehouseDb(IEntityIdentifier cdsDeclarationIdentifier)
        {
            this.CdsDeclarationServiceClient.UpdateDataWarehouseCdsDeclarations(
                new List<IEntityIdentifier> { cdsDeclarationIdentifier });
        }

        /// <summary>
        /// The builder is looked up by the job type's BuilderKey; when none comes back the job is
        /// left as it is and the save still goes ahead.
        /// </summary>
        private void UpdateJobFromDeclaration(JobHeader jobHeader)
        {
            var builder = this.m_UnityContainer.SafeResolve<IJobBuilder>(jobHeader.JobType.BuilderKey);
            if (builder != null)
            {
                builder.BuildJob(jobHeader, this.HostPresenter.PersistenceController, this.m_CdsDeclaration);
            }
        }

        /// <summary>
        /// Identifiers are built first so the link call and the error log use the same ids.
        /// Validation runs before any change, and the service link comes before the job is rebuilt
        /// and saved. The message and the data warehouse update happen only after SaveChanges
        /// succeeds. A failed validation, a throwing link call or a failed save returns null.
        /// </summary>
        private JobHeader ValidateAndSave(JobHeader jobHeader)
        {
            var jobHeaderIdentifier =
                this.m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);
            var declarationIdentifier =
                this.m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(this.m_CdsDeclaration);

            if (!this.m_UnityContainer.Resolve<IJobDeclarationLinkValidationPresenter>()
                    .ValidateJobDeclarationLink(jobHeader, this.m_CdsDeclaration))
            {
                return null;
            }

            try
            {
                this.m_JobServiceClient.LinkCdsDeclarationToJob(declarationIdentifier, jobHeaderIdentifier);
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown; the caller of GetJob sees only null.
                Logger.Error(
                    x =>
                    x.Message(
                        string.Format(
                            "Error occurred while linking CDS declaration with declaration ID:[{0}] and job ID:[{1}]", 
                            declarationIdentifier.Id, 
                            jobHeaderIdentifier.Id)).Exception(ex));

                return null;
            }

            this.UpdateJobFromDeclaration(jobHeader);

            if (!this.HostPresenter.PersistenceController.SaveChanges())
            {
                return null;
            }

            this.m_UnityContainer.Resolve<ISendMessageService>()
                .Send(jobHeader, "process://process.joblinksupdated.job");

            this.UpdateDataWarehouseDb(declarationIdentifier);

            return jobHeader;
        }

        #endregion

        #region Fields

        /// <summary>
        /// One logger shared by all instances, named after this class.
        /// </summary>
        private static readonly ILoggingService Logger =
            new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly BindingList<UnassignedJobsByDeclaration> m_BindingList;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IGridPresenter<UnassignedJobsByDeclaration> m_GridPresenter;

        private readonly IJobServiceClient m_JobServiceClient;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly IUnityContainer m_UnityContainer;

        private ICdsDeclaration m_CdsDeclaration;

        private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

        private bool m_HasJobsListAlreadyBeenGenerated;

        private bool m_IsJobsListGenerating;

        #endregion
    }
}
