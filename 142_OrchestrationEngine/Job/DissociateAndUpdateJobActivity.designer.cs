using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Common;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job {
    public partial class DissociateAndUpdateJobActivity {
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCodeAttribute("", "")]
        private void InitializeComponent() {
            this.CanModifyActivities = true;
			System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
			System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
			this.PublishJobUpdated = new PublishEntityIdentiferActivity();
			this.CreateJobSummary = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.CreateBusinessObjectSummaryFromIdActivity();
			this.SetIsPendingDisassociation = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetIsPendingDisassociationActivity();
			// 
			// activitybind1
			// 
			activitybind1.Name = "CreateJobSummary";
			activitybind1.Path = "BusinessObjectSummary";
			// 
			// PublishJobUpdated
			// 
			this.PublishJobUpdated.EventName = "jobUpdated";
			this.PublishJobUpdated.Name = "PublishJobUpdated";
			this.PublishJobUpdated.SetBinding(PublishEntityIdentiferActivity.ContentToSendProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind1)));
			// 
			// activitybind2
			// 
			activitybind2.Name = "DissociateAndUpdateJobActivity";
			activitybind2.Path = "JobId";
			// 
			// CreateJobSummary
			// 
			this.CreateJobSummary.BusinessObjectType = typeof(CYRETIX.Sequoia.BusinessObjectModel.JobHeader);
			this.CreateJobSummary.Name = "CreateJobSummary";
			this.CreateJobSummary.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.CreateBusinessObjectSummaryFromIdActivity.BusinessObjectIdProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind2)));
			// 
			// activitybind3
			// 
			activitybind3.Name = "DissociateAndUpdateJobActivity";
			activitybind3.Path = "JobId";
			// 
			// SetIsPendingDisassociation
			// 
			this.SetIsPendingDisassociation.IsPendingDisassociation = true;
			this.SetIsPendingDisassociation.Name = "SetIsPendingDisassociation";
			this.SetIsPendingDisassociation.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job.SetIsPendingDisassociationActivity.JobHeaderPrimaryKeyProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind3)));
			// 
			// DissociateAndUpdateJobActivity
			// 
			this.Activities.Add(this.SetIsPendingDisassociation);
			this.Activities.Add(this.CreateJobSummary);
			this.Activities.Add(this.PublishJobUpdated);
			this.Name = "DissociateAndUpdateJobActivity";
			this.CanModifyActivities = false;

		}

		#endregion

		private CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities.CreateBusinessObjectSummaryFromIdActivity CreateJobSummary;

		private PublishEntityIdentiferActivity PublishJobUpdated;

		private SetIsPendingDisassociationActivity SetIsPendingDisassociation;
    }
}
