using System;
using System.Workflow.Activities;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows
{
    [System.ComponentModel.Designer(typeof(System.Workflow.ComponentModel.Design.SequentialActivityDesigner))]
    public class BaseBusinessObjectWorkflow : SequentialWorkflowActivity
    {
        /// <summary>
        /// Creates the Workflow
        /// </summary>
        public BaseBusinessObjectWorkflow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The entity to process.
        /// </summary>
        public BusinessObjectSummary Entity { get; set; }

        /// <summary>
        /// The <b>Id</b> of the user used in the <see cref="ProcessUri"/>.
        /// </summary>
        public Guid UserId { get; set; }

        /// <summary>
        /// Gets or sets the destination process URI to which to send the responses.
        /// </summary>
        /// <value>
        /// The destination process URI.
        /// </value>
        public ProcessUri DestinationProcessUri { get; set; }

        /// <summary>
        /// The name of the Endpoint in the <b>Orchestration Engine AppDomain</b> that this message came from.
        /// </summary>
        public string RequestingClient { get; set; }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "BusinessObjectBasedWorkflow";
        }
    }
}
