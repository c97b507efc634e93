// Written for the build: the export jobs' main page (registered by ImportModule for the air, ocean and road export
// folders), the import page's twin: export job mode and the export job list grids.
using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Job;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Job.Constants;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Controls.WinForms;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using System;

namespace CYRETIX.Sequoia.Client.Job.JobMainPage
{
    public class ExportJobMainPagePresenter : JobMainPagePresenter
    {
        /// <summary>
        /// Public constructor of Export Job Main Page
        /// </summary>
        public ExportJobMainPagePresenter
            (ISplitViewControl<IJobMainPagePresenter> view, 
            IJobMainSummaryPresenter summaryPresenter, 
            IGridPresenter<JobListViewObject> listPresenter, 
            IPersistenceControllerService persistenceControllerService, 
            IEventAggregator eventAggregator, 
            IUnityContainer container, 
            IMessageBoxService messageBoxService, 
            IBindingSourceManagerFactory bindingSourceManagerFactory, 
            ILiveListBindingSourceManagerBehaviour<IJobListItem, JobListViewObject> liveListBindingManagerBehaviour) 
            : base(view, summaryPresenter, listPresenter, persistenceControllerService, eventAggregator, container, messageBoxService, bindingSourceManagerFactory, liveListBindingManagerBehaviour)
        {
        }

        #region overrides

        /// <summary>
        /// Gets the job mode which has been set.
        /// </summary>
        protected override JobMode JobMode { get { return JobMode.Exports; } }

        /// <summary>
        /// Builds the GridControl
        /// </summary>
        protected override void BuildGrid(INavigationFolderNode navigationFolderNode)
        {
            string builderKey = navigationFolderNode.Id.Equals(Guid.Parse(ModuleConstants.AirExportJobNavigationFolderId))
                                    ? GridBuilderNames.AirExportJobListGridBuilderName
                                    : (navigationFolderNode.Id.Equals(Guid.Parse(ModuleConstants.OceanExportJobNavigationFolderId))
                                           ? GridBuilderNames.OceanExportJobListGridBuilderName
                                           : GridBuilderNames.RoadExportJobListGridBuilderName);

            ListPresenter.BuildGrid(builderKey);
        }

        #endregion
    }
}
