/*
 * A search result that opens the matching job in an editor inside the child forms region.
 * OpenResult reuses an editor view already registered for the same job, and creates and registers
 * one otherwise, so a job is never opened in two editor views.
 */
using FensaFen.Persistence;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.BusinessObjectModel;
using Microsoft.Practices.Composite.Regions;
using CYRETIX.Sequoia.Client.Job.JobEditor;

namespace CYRETIX.Sequoia.Client.Job.SearchProviders
{
    internal class JobReferenceSearchResult : ISearchProviderResult
    {
        protected IRegionManager RegionManager { get; set; }
        
        protected IUnityContainer Container { get; set; }

        public string Description { get; set; }

        public string Reference { get; set; }
        public string Comments { get; set; }

        public JobHeader Job { get; set; }


        public JobReferenceSearchResult(IUnityContainer container, IRegionManager regionManager)
        {
            RegionManager = regionManager;
            Container = container;
        }

        public void OpenResult()
        {
            // Results without a job are ignored, so a partly filled result does nothing when
            // opened.
            if (this.Job == null)
                return;

            // The view name is built from JobHeaderID, so every job maps to exactly one view name
            // in the region.
            string viewName = "view://jobEditorView/" + Job.JobHeaderID.ToString();
            IRegion region = RegionManager.Regions["region://childForms"];

            var jobEditorView = region.GetView(viewName);
            if (jobEditorView != null)
            {
                // An editor already open for this job is brought to the front instead of being
                // opened twice.
                region.Activate(jobEditorView);
                return;
            }

            var jobEditorHostPresenter = Container.Resolve<IJobEditorHostPresenter>();
            // The job is loaded into the presenter before its view is added. The view is added
            // under viewName so later calls find it through GetView.
            jobEditorHostPresenter.OpenJob(Job);
            region.Add(jobEditorHostPresenter.View, viewName);
        }
    }
}
