/*
 * Opens or creates the job for a safety and security declaration picked through a view object,
 * using remote services instead of a persistence controller. OpenJob fetches the locally stored
 * declaration by local reference number, turns its Id into an entity identifier, and asks the job
 * service for a linked job. A found job is opened by publishing OpenJobByIdEvent. Otherwise an
 * authorised user gets the job creation dialog for an OLE job.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Infrastructure.CustomObjects.SafetyAndSecurity;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Interface.Declaration;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.JobCreation;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.JobService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
  public class SafetyAndSecurityDeclarationJobOpener : IJobOpener
  {
    /// <summary>
    /// Inside a static initializer GetCurrentMethod().DeclaringType is this class, so the logger is
    /// named after it.
    /// </summary>
    private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

    private readonly IServiceClientFactory m_ServiceClientFactory;
    private readonly IUnityContainer m_UnityContainer;

    private IJobServiceClient m_JobServiceClient;
    private ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;

    private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
    private readonly IMessageBoxService m_MessageBoxService;

    private IJobServiceClient JobServiceClient
    {
      // Both service clients are created on first use and then reused for the life of the opener.
      get { return m_JobServiceClient ?? (m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>()); }
    }

    private ICdsDeclarationServiceClient CdsDeclarationService
    {
      get { return m_CdsDeclarationServiceClient ?? (m_CdsDeclarationServiceClient = m_ServiceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>()); }
    }

    private IAuthorisationService AuthorisationService
    {
      // These two services are resolved from the container on every access rather than stored.
      get { return m_UnityContainer.Resolve<IAuthorisationService>(); }
    }

    private IEventAggregator EventAggregator
    {
      get { return m_UnityContainer.Resolve<IEventAggregator>(); }
    }

    public SafetyAndSecurityDeclarationJobOpener(IServiceClientFactory serviceClientFactory, IUnityContainer unityContainer, IDomainEntitiesProvider domainEntitiesProvider, IMessageBoxService messageBoxService)
    {
      m_ServiceClientFactory = serviceClientFactory;
      m_UnityContainer = unityContainer;
      m_DomainEntitiesProvider = domainEntitiesProvider;
      m_MessageBoxService = messageBoxService;
    }

    public void OpenJob(object linkedObject)
    {
      var safetyAndSecurityViewObject = linkedObject as IIdentifierSafetyAndSecurityViewObject;

      // Any other object type returns quietly, with no message and no log entry.
      if (safetyAndSecurityViewObject == null)
      {
        return;
      }

      try
      {
        Logger.Debug(x => x.Message("Invoking CDS service to get locally stored S&S declaration data for LRN: [{0}]", safetyAndSecurityViewObject.LocalReferenceNumber));
        var safetyAndSecurityDeclaration = CdsDeclarationService.GetLocallyStoredSafetyAndSecurityDeclaration(safetyAndSecurityViewObject.LocalReferenceNumber);
        // A null result means no local copy exists for this LRN, so the user is alerted and no job
        // is created.
        if (safetyAndSecurityDeclaration == null)
        {
          Logger.Warn(x => x.Message("No local safety and security data found for LRN: [{0}]. This indicates the S&S declaration was not created using Sequoia",
                                     safetyAndSecurityViewObject.LocalReferenceNumber));
          m_MessageBoxService.Alert("Create Job",
                                    "Unable to locate Safety and Security declaration",
                                    "The Safety and Security declaration could not be found. Unable to create job.");
          return;
        }

        // The job lookup takes an entity identifier built from the stored declaration's Id.
        var safetyAndSecurityEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ISafetyAndSecurityDeclaration>(safetyAndSecurityDeclaration.Id);
        Logger.Debug(x => x.Message("Invoking Job service to get job linked to S&S declaration for LRN matching: [{0}]", safetyAndSecurityViewObject.LocalReferenceNumber));
        var jobLinkedToSafetyAndSecurityIdentifier = JobServiceClient.GetJobLinkedWithSafetyAndSecurityDeclaration(safetyAndSecurityEntityIdentifier);

        if (jobLinkedToSafetyAndSecurityIdentifier == null)
        {
          Logger.Debug(x => x.Message("No associated job found for S&S declaration for LRN matching: [{0}]", safetyAndSecurityViewObject.LocalReferenceNumber));

          if (!AuthorisationService.IsAuthorised("action://jobs/jobModule/createJob", safetyAndSecurityDeclaration))
          {
            return;
          }

          // A null presenter from the container ends the attempt without showing anything.
          var jobCreationHostPresenter = m_UnityContainer.Resolve<IJobCreationHostPresenter>();
          if (jobCreationHostPresenter == null)
          {
            return;
          }

          // The wrapper carries the declaration into the dialog, and a job created this way is
          // always typed OLE.
          var safetyAndSecurityJobOpenerDetailsWrapper = new SafetyAndSecurityJobOpenerDetailsWrapper(safetyAndSecurityDeclaration);
          jobCreationHostPresenter.ShowDialog(TypeOfJob.OLE, safetyAndSecurityJobOpenerDetailsWrapper);
          return;
        }

        // Opening is left to whatever handles OpenJobByIdEvent; this opener shows no view itself.
        EventAggregator.GetEvent<OpenJobByIdEvent>().Publish(jobLinkedToSafetyAndSecurityIdentifier);
      }
      catch (Exception e)
      {
        // Any failure, including service call errors, is logged and rethrown with its original
        // stack, so the caller still sees the exception.
        Logger.Error(x => x.Message("An unexpected error occurred while trying to open job. See error log").Exception(e));
        throw;
      }
    }

    /// <summary>
    /// Empty because this opener creates no persistence controller to release.
    /// </summary>
    public void Dispose()
    {
    }
  }
}
