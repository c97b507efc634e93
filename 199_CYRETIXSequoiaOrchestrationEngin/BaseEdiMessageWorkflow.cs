using System;
using System.Workflow.Activities;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows
{
    /// <summary>
    /// Provides a base workflow for all EDI message processing workflows
    /// </summary>
    [System.ComponentModel.Designer(typeof(System.Workflow.ComponentModel.Design.SequentialActivityDesigner))]
    public class BaseEdiMessageWorkflow : SequentialWorkflowActivity
    {
        public BaseEdiMessageWorkflow()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The EDi Message to process.
        /// </summary>
        public IEdiMessage MessageToProcess { get; set; }

        /// <summary>
        /// The gateway that sent this message.
        /// </summary>
        public string SourceGateway { get; set; }

        /// <summary>
        /// Gets or sets the message log id.  This is the entry in the EDI Message Log table in the database.
        /// </summary>
        /// <returns>The message log Id.</returns>
        public Guid MessageLogId { get; set; }

        /// <summary>
        /// This is a unique identifier for the message batch.
        /// </summary>
        public string MessageGroupIdentifier { get; set; }

        /// <summary>
        /// Initializes the service provider.
        /// </summary>
        /// <param name="provider">The <see cref="T:System.IServiceProvider" />.</param>
        /// <remarks>This should only be called by the workflow runtime engine</remarks>
        protected override void Initialize(IServiceProvider provider)
        {
            base.Initialize(provider);

            Check.PropertyNotNull(MessageToProcess, this.GetMemberName(x => x.MessageToProcess));
            Check.PropertyNotEmptyGuid(MessageLogId, this.GetMemberName(x => x.MessageLogId));
            Check.PropertyNotNullString(SourceGateway, this.GetMemberName(x => x.SourceGateway));
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "BaseEdiMessageWorkflow";
        }
    }
}
