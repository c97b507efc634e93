/*
 * Opens the job linked to an agent inventory record, or offers to create one when none is linked.
 * OpenJob imports the record into a persistence controller owned by this opener and re-reads it
 * from the data source. It then either starts an import air job creation dialog or opens the
 * linked job's editor through the shared BaseJobOpener helpers.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
  internal class AgentInventoryJobOpener : BaseJobOpener, IJobOpener
  {
    protected CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceController PersistenceController { get; private set; }

    public AgentInventoryJobOpener(IPersistenceControllerService persistenceControllerService, IUnityContainer unityContainer, IRegionManager regionManager, IAuthorisationService authorisationService, IFormRestorationController formRestorationController)
      : base(unityContainer, regionManager, authorisationService, formRestorationController)
    {
      // Each opener creates its own controller here and releases it in Dispose.
      PersistenceController = persistenceControllerService.CreatePersistenceController();
    }

    public void OpenJob(object linkedObject)
    {
      OpenJobFromAgentInventory(linkedObject as AgentInventory);
    }

    public void Dispose()
    {
      ((IDisposable)PersistenceController).Dispose();
    }

    private void OpenJobFromAgentInventory(AgentInventory agentInventory)
    {
      var importedAgentInventory = ImportInventoryRecord(agentInventory);

      // The job link is read from the freshly fetched copy, so a job attached since the caller
      // loaded the record is opened rather than created again.
      if (importedAgentInventory.JobHeader.IsBusinessObjectNull())
      {
        // Creation is gated on the create-job action; a refusal ends the call with nothing shown.
        if (AuthorisationService.IsAuthorised("action://jobs/jobModule/createJob", agentInventory))
        {
          CreateNewJobLinkedToBusinessObject(importedAgentInventory, TypeOfJob.ImportAir);
        }
      }
      else
      {
        OpenExistingJob(importedAgentInventory.JobHeader, "action://jobs/jobModule/openImportAirJob");
      }
    }

    private AgentInventory ImportInventoryRecord(AgentInventory agentInventory)
    {
      PersistenceController.ImportEntities(new[] { agentInventory });
      // DataSourceOnly skips the cache that ImportEntities just filled, and indexing [0] requires
      // a stored row with the same primary key.
      return PersistenceController.FetchEntities<AgentInventory>(new PrimaryKeyList(new[] { agentInventory.PrimaryKey }), QueryStrategy.DataSourceOnly)[0];
    }
  }
}
