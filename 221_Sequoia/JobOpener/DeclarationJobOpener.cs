/*
 * Opens the job linked to a customs declaration, or offers to create one when none is linked. The
 * declaration is imported into this opener's persistence controller and re-read from the data
 * source. For a new job the type comes from DetermineJobTypeFromDeclaration; for an existing one
 * the open action key comes from GetOpenJobActionKey.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Interface.Job;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Client.Job.JobOpener 
{
  internal class DeclarationJobOpener : BaseJobOpener, IJobOpener
  {
    protected IPersistenceController PersistenceController { get; private set; }

    public DeclarationJobOpener(IPersistenceControllerService persistenceControllerService, IUnityContainer unityContainer, IRegionManager regionManager, IAuthorisationService authorisationService, IFormRestorationController formRestorationController)
     : base(unityContainer, regionManager, authorisationService, formRestorationController)
    {
      PersistenceController = persistenceControllerService.CreatePersistenceController();
    }

    public void OpenJob(object linkedObject)
    {
      OpenJobFromDeclaration(linkedObject as Declaration);
    }

    public void Dispose()
    {
      ((IDisposable)PersistenceController).Dispose();
    }

    private void OpenJobFromDeclaration(Declaration declaration)
    {
      var importedDeclaration = ImportDeclarationRecord(declaration);

      // Reading the link from the refetched copy catches a job attached since the caller loaded
      // the declaration.
      if (importedDeclaration.JobHeader.IsBusinessObjectNull())
      {
        // Here the authorisation context is the refetched declaration rather than the object
        // passed in.
        if (AuthorisationService.IsAuthorised("action://jobs/jobModule/createJob", importedDeclaration))
        {
          CreateNewJobLinkedToBusinessObject(importedDeclaration, DetermineJobTypeFromDeclaration(importedDeclaration));
        }
      }
      else
      {
        OpenExistingJob(importedDeclaration.JobHeader, GetOpenJobActionKey(importedDeclaration.JobHeader));
      }
    }

    private Declaration ImportDeclarationRecord(Declaration declaration)
    {
      PersistenceController.ImportEntities(new[] { declaration} );

      // The fetch skips the cache just filled, and [0] requires a stored row with the same primary
      // key.
      return PersistenceController.FetchEntities<Declaration>(new PrimaryKeyList(new[] {declaration.PrimaryKey}), QueryStrategy.DataSourceOnly)[0];
    }
  }
}
