/*
 * Specialises the job main page for import jobs. It reports the Imports job mode, so the base
 * presenter's new-job event carries that mode. It also picks which grid layout to build when the
 * base presenter initialises a navigation folder.
 */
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
    /// <summary>
    /// All constructor arguments pass straight to the base presenter, which wires the view,
    /// commands and live list. This class only overrides the two hooks below.
    /// </summary>
    public class ImportJobMainPagePresenter : JobMainPagePresenter
    {
        /// <summary>
        /// Public constructor of Import Job Main Page
        /// </summary>
        public ImportJobMainPagePresenter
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
        protected override JobMode JobMode { get { return JobMode.Imports; } }

        /// <summary>
        /// Builds the GridControl
        /// </summary>
        protected override void BuildGrid(INavigationFolderNode navigationFolderNode)
        {
            // The folder Id is compared with two fixed GUIDs. A match on the first selects the air
            // import grid builder and a match on the second the ocean one. Any other Id, including
            // an unrecognised folder, falls through to the road builder.
            string builderKey = navigationFolderNode.Id.Equals(Guid.Parse("36948798-3746-4F7D-941C-9E9A00D2E36D"))
                                    ? GridBuilderNames.AirImportJobListGridBuilderName
                                    : (navigationFolderNode.Id.Equals(Guid.Parse("32EE2039-864C-49AA-8CFF-9E9A00D5CB2E"))
                                           ? GridBuilderNames.OceanImportJobListGridBuilderName
                                           : GridBuilderNames.RoadImportJobListGridBuilderName);

            // Runs from the base Initialise before the data source is attached, so the grid layout
            // exists when the list binds.
            ListPresenter.BuildGrid(builderKey);
        }

        #endregion
    }
}
