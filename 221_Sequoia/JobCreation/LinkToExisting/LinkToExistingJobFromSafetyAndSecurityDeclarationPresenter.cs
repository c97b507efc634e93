/*
 * Runs the job-creation page that links a safety and security declaration to an existing job, and
 * wraps unassigned job header entities for display. The presenter builds its grid and double-click
 * command on construction, then loads unlinked jobs in the background the first time the page is
 * set up for display. When the host asks for the job, the presenter reloads the first selected
 * row's header and validates the link. It then calls the job service to link the two and saves
 * through the host's persistence controller, returning null if any step fails. The view object
 * passes each property straight through to the entity it wraps.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.JobLinkValidation.JobDeclarationValidation;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Contracts.JobService.ServiceContracts;
using CYRETIX.Sequoia.Client.Infrastructure.CustomObjects.SafetyAndSecurity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence.Rdb;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.Client.Job.Properties;
using System.Diagnostics.CodeAnalysis;

namespace CYRETIX.Sequoia.Client.Job.JobCreation.LinkToExisting
{
   public class LinkToExistingJobFromSafetyAndSecurityDeclarationPresenter : IJobCreationPagePresenter
   {
      #region Class Members

      private readonly IUnityContainer m_UnityContainer;
      private IGridPresenter<UnassignedJobBySafetyAndSecurityDeclaration> m_GridPresenter;
      /// <summary>
      /// Set only after a load that raised no error, so a failed load can be retried by the next
      /// SetupForDisplay call.
      /// </summary>
      private bool m_HasJobsListAlreadyBeenGenerated;
      /// <summary>
      /// True while a background load is running; it stops overlapping calls from starting a second
      /// fetch.
      /// </summary>
      private bool m_IsJobsListGenerating;
      private BindingList<UnassignedJobBySafetyAndSecurityDeclaration> m_BindingList;
      private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
      /// <summary>
      /// Taken from the entity passed to SetupForDisplay and read later by ValidateAndSave; it is
      /// null when that entity is of another type.
      /// </summary>
      private SafetyAndSecurityJobOpenerDetailsWrapper m_SafetyAndSecurityDeclarationWrapper;
      private readonly IJobServiceClient m_JobServiceClient;
      private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

      #endregion

      #region [ IJobCreationPagePresenter members ]

      /// <summary>
      /// View that displays
      /// </summary>
      public System.Windows.Forms.Control PageView
      {
         get { return m_GridPresenter.View as System.Windows.Forms.Control; }
      }

      /// <summary>
      /// Owner
      /// </summary>
      public IJobCreationHostPresenter HostPresenter { get; set; }

      #endregion

      public ICommand DoubleClickCommand { get; private set; }

      /// <summary>
      /// constructor
      /// </summary>
      /// <param name="unityContainer"></param>
      /// <param name="serviceClientFactory"></param>
      /// <param name="domainEntitiesProvider"></param>
      public LinkToExistingJobFromSafetyAndSecurityDeclarationPresenter(IUnityContainer unityContainer, IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
      {
         m_UnityContainer = unityContainer;
         m_DomainEntitiesProvider = domainEntitiesProvider;
         // CreateCommands must run before BuildGrid, because BuildGrid hands DoubleClickCommand to
         // the grid presenter; in the other order the grid would receive null.
         m_JobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();
         CreateCommands();
         BuildGrid();
      }

      #region [ helper methods ]

      private void BuildGrid()
      {
         // The builder is resolved by its registration name, so the column layout comes from
         // whatever is registered under that name.
         var gridBuilder = m_UnityContainer.Resolve<IGridBuilder>(GridBuilderNames.LinkToExistingJobListName);
         m_GridPresenter = m_UnityContainer.Resolve<IGridPresenter<UnassignedJobBySafetyAndSecurityDeclaration>>();
         m_GridPresenter.DoubleClickCommand = DoubleClickCommand;
         m_GridPresenter.BuildGrid(gridBuilder);
         
         // The list starts empty and stays bound to the grid, so rows added later by the fetch's
         // completion handler show without rebinding.
         m_BindingList = new BindingList<UnassignedJobBySafetyAndSecurityDeclaration>();
         m_GridPresenter.DataSource = m_BindingList;

         // The caption is also the argument passed to the host's create-job command on
         // double-click.
         PageView.Text = Resources.LinkToExistingJobPageViewTabPageCaption;
      }

      private void CreateCommands()
      {
         var commandFactory = m_UnityContainer.Resolve<IDelegateCommandFactory>();
         DoubleClickCommand = commandFactory.CreateDelegateCommand<IEnumerable<UnassignedJobBySafetyAndSecurityDeclaration>>(DoubleClickCommandHandler);
      }

      private void DoubleClickCommandHandler(IEnumerable<UnassignedJobBySafetyAndSecurityDeclaration> obj)
      {
         // The selected rows passed in are not read; the host's command gets only the page
         // caption.
         HostPresenter.CreateNewJobCommand.Execute(PageView.Text);
      }

      #endregion

      #region [ IJobCreationPagePresenter members ]

      public void SetupForDisplay(TypeOfJob typeOfJob, object entityToCreateFrom)
      {
         // Guards against duplicate loads: it returns if a list is already loaded or a fetch is
         // still running.
         if (m_HasJobsListAlreadyBeenGenerated || m_IsJobsListGenerating)
         {
            return;
         }

         m_IsJobsListGenerating = true;

         // The 'as' cast gives null rather than throwing when the entity is not a declaration
         // wrapper.
         m_SafetyAndSecurityDeclarationWrapper = entityToCreateFrom as SafetyAndSecurityJobOpenerDetailsWrapper;

         // The grid stays busy until the completion handler clears the flag, on success or error.
         m_GridPresenter.IsBusy = true;
         FetchDataAysnc();
      }

      private void FetchDataAysnc()
      {
         // The first delegate does the service call as the work step and stores its list in
         // Result; the second handles completion.
         var bgWorker = new WrappedBackgroundWorkerProvider().GetBackgroundWorker(
            (obj, e) => e.Result = m_JobServiceClient.GetJobsNotAssociatedWithSafetyAndSecurityDeclarations(),
            (obj, e) => 
               {
                  // Result is read only when Error is null, because BackgroundWorker's completion
                  // arguments throw on Result after a failed run. A result of another type also
                  // gives null, and no rows are added.
                  var unassignedJobs = e.Error == null ? e.Result as IList<UnassignedJobBySafetyAndSecurityDeclaration> : null;

                  if (unassignedJobs != null)
                  {
                     foreach (var unassignedJob in unassignedJobs)
                     {
                        m_BindingList.Add(unassignedJob);
                     }
                  }
               
                  m_IsJobsListGenerating = false;
                  // A run without error counts as loaded even if it returned no rows, so an empty
                  // list is not fetched again.
                  m_HasJobsListAlreadyBeenGenerated = e.Error == null;

                  m_GridPresenter.IsBusy = false;
               }
            );
         
         bgWorker.RunWorkerAsync();
      }

      /// <summary>
      /// Return job header of selected row
      /// </summary>
      /// <returns>job header</returns>
      public JobHeader GetJob()
      {
         // With no selected rows there is nothing to link, so the host gets null.
         if (m_GridPresenter.SelectedRows == null || m_GridPresenter.SelectedRows.Count == 0)
         {
            return null;
         }
         
         // Only the first selected row is used, and its header is fetched again by ID so that the
         // header saved belongs to the host's persistence controller.
         var jobHeader = HostPresenter.PersistenceController.FetchEntities
            <JobHeader>(JobHeaderQueries.GetJobHeaderById(m_GridPresenter.SelectedRows.First().JobHeaderId)).FirstOrDefault();

         return jobHeader != null ? ValidateAndSave(jobHeader) : null;
      }

      public void HostClosed()
      {
         
      }

      /// <summary>
      /// Returns the header only if validation, the service link call and the save all succeed;
      /// each failure returns null with no further steps.
      /// </summary>
      private JobHeader ValidateAndSave(JobHeader jobHeader)
      {
         var isValid =
            m_UnityContainer.Resolve<IJobDeclarationLinkValidationPresenter>().ValidateJobDeclarationLink(jobHeader,
                                                                                                          m_SafetyAndSecurityDeclarationWrapper.SafetyAndSecurityDeclarationLocalDetail);
         
         if (!isValid)
         {
            return null;
         }

         // Both identifiers are built before the try block, so the catch can log their IDs.
         IEntityIdentifier jobHeaderIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(jobHeader.JobHeaderID);
         IEntityIdentifier safetyAndSecurrityDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(m_SafetyAndSecurityDeclarationWrapper.SafetyAndSecurityDeclarationLocalDetail.Id);

         try
         {
            {
               m_JobServiceClient.LinkSafetyAndSecurityDeclarationToJob(jobHeaderIdentifier, safetyAndSecurrityDeclarationIdentifier);
            }
         }
         catch (Exception ex)
         {
            // On a failed link call, the error is logged with both IDs and null is returned;
            // SaveChanges is not reached.
            Logger.Error(x => x.Message("Error occurred while linking safety and security declaration with declaration ID:[{0}] and job ID:[{1}]",
                        safetyAndSecurrityDeclarationIdentifier.Id,
                        jobHeaderIdentifier.Id)
                        .Exception(ex));
            return null;
         }

         if (!HostPresenter.PersistenceController.SaveChanges())
         {
            return null;
         }
         // The message to the server's update-job-links process goes out only after a successful
         // save.
         m_UnityContainer.Resolve<ISendMessageService>().Send(jobHeader, ServerProcesses.UpdateJobLinksProcessUri);
         return jobHeader;
      }

      #endregion
   }

   /// <summary>
   /// The view object holds a reference to an UnassignedJobHeader rather than a copy, so each
   /// setter writes straight into that entity. A null entity makes every property access throw.
   /// </summary>
   public class UnassignedJobHeaderViewObject
   {
      #region Instance Members

      private readonly UnassignedJobHeader m_WrappedEntity;

      #endregion

      #region Properties

      public Guid JobHeaderId
      {
         get { return m_WrappedEntity.JobHeaderId; }
         set { m_WrappedEntity.JobHeaderId = value; }
      }

      public string Consignee
      {
         get { return m_WrappedEntity.Consignee; }
         set { m_WrappedEntity.Consignee = value; }
      }

      public string Consignor
      {
         get { return m_WrappedEntity.Consignor; }
         set { m_WrappedEntity.Consignor = value; }
      }

      public string Customer
      {
         get { return m_WrappedEntity.Customer; }
         set { m_WrappedEntity.Customer = value; }
      }

      public string Origin
      {
         get { return m_WrappedEntity.Origin; }
         set { m_WrappedEntity.Origin = value; }
      }

      public string Destination
      {
         get { return m_WrappedEntity.Destination; }
         set { m_WrappedEntity.Destination = value; }
      }

      public int? Packages
      {
         get { return m_WrappedEntity.Packages; }
         set { m_WrappedEntity.Packages = value; }
      }

      public string Reference
      {
         get { return m_WrappedEntity.Reference; }
         set { m_WrappedEntity.Reference = value; }
      }

      #endregion

      #region Constructor

      public UnassignedJobHeaderViewObject(UnassignedJobHeader unassignedJobHeader)
      {
         m_WrappedEntity = unassignedJobHeader;
      }

      #endregion
   }
}
