/*
 * Shared steps for job openers: opening an existing job's editor in the child forms region,
 * showing the creation dialog for a new job, and mapping a job header or customs declaration to an
 * action key or job type. Each step uses the container, region manager, authorisation service and
 * form restoration controller handed over by the subclass constructor.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Job.JobCreation;
using CYRETIX.Sequoia.Client.Job.JobEditor;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Job.JobOpener
{
  internal abstract class BaseJobOpener
  {
    private readonly IFormRestorationController m_FormRestorationController;

    protected IUnityContainer UnityContainer { get; private set; }

    protected IRegionManager RegionManager { get; private set; }

    protected IAuthorisationService AuthorisationService { get; private set; }

    protected BaseJobOpener(IUnityContainer unityContainer, IRegionManager regionManager, IAuthorisationService authorisationService, IFormRestorationController formRestorationController)
    {
      m_FormRestorationController = formRestorationController;
      UnityContainer = unityContainer;
      RegionManager = regionManager;
      AuthorisationService = authorisationService;
    }

    /// <summary>
    /// Authorisation is checked with no context object, and a refusal returns before any view is
    /// touched.
    /// </summary>
    protected void OpenExistingJob(JobHeader jobHeader, string actionUri)
    {
      if (!AuthorisationService.IsAuthorised(actionUri, null))
      {
        return;
      }

      string viewKey = "view://jobEditorView/" + jobHeader.JobHeaderID;

      var jobsRegion = RegionManager.Regions["region://childForms"];

      var existingView = jobsRegion.GetView(viewKey) as IJobEditorHostView;

      IJobEditorHostPresenter presenter;

      if (existingView == null)
      {
        presenter = UnityContainer.Resolve<IJobEditorHostPresenter>();
        presenter.OpenJob(jobHeader);

        jobsRegion.Add(presenter.View, viewKey);

        existingView = presenter.JobEditorHostView;
      }
      else
      {
        presenter = existingView.Presenter;
      }

      // New and reused views both go through form restoration and then activation, in that order.
      m_FormRestorationController.RestoreForm(existingView);

      jobsRegion.Activate(presenter.View);
    }

    protected void CreateNewJobLinkedToBusinessObject(CYRETIXBusinessObject businessObject, TypeOfJob typeOfJobToCreate)
    {
      var jobCreationHostPresenter = UnityContainer.Resolve<IJobCreationHostPresenter>();
      if (jobCreationHostPresenter == null)
      {
        return;
      }

      jobCreationHostPresenter.ShowDialog(typeOfJobToCreate, businessObject);
    }

    /// <summary>
    /// Job types are tested in order; a road import job yields the import ocean key, and any type
    /// not matched by the first three tests falls through to the export ocean key.
    /// </summary>
    protected string GetOpenJobActionKey(JobHeader jobHeader)
    {
      //currently the back-end do not know the difference between ocean import and road

      if (jobHeader.JobType == JobTypeDataRow.AirExport(jobHeader.PersistenceManager))
      {
         return "action://export/exportModule/openExportAirJob";
      }

      if(jobHeader.JobType == JobTypeDataRow.AirImport(jobHeader.PersistenceManager))
      {
        return "action://jobs/jobModule/openImportAirJob";
      }

      if (jobHeader.JobType == JobTypeDataRow.OceanImport(jobHeader.PersistenceManager) || jobHeader.JobType == JobTypeDataRow.RoadImport(jobHeader.PersistenceManager))
      {
        return "action://jobs/jobModule/openImportOceanJob";
      }

      return "action://export/exportModule/openExportOceanJob"; //otherwise it is ocean export
    }

    /// <summary>
    /// The OLE declaration type is checked first, then import or export with border transport mode
    /// code "1" or "4". For example, an export declaration with code "4" returns ExportAir, while
    /// any other code, or a declaration that is neither import nor export, falls through to OLE.
    /// </summary>
    protected TypeOfJob DetermineJobTypeFromDeclaration(Declaration declaration)
    {
      if (declaration.DeclarationType == DeclarationTypeDataRow.OLE(declaration.PersistenceManager))
      {
        return TypeOfJob.OLE;
      }

      if (declaration.DeclarationType.IsImport)
      {
        if (declaration.SadHeader.BorderTransportMode.Code == "1")
        {
          return TypeOfJob.ImportOcean;
        }
        if (declaration.SadHeader.BorderTransportMode.Code == "4")
        {
          return TypeOfJob.ImportAir;
        }
      }

      if (declaration.DeclarationType.IsExport)
      {
        if (declaration.SadHeader.BorderTransportMode.Code == "1")
        {
          return TypeOfJob.ExportOcean;
        }
        if (declaration.SadHeader.BorderTransportMode.Code == "4")
        {
          return TypeOfJob.ExportAir;
        }
      }

      return TypeOfJob.OLE;
    }
  }
}
