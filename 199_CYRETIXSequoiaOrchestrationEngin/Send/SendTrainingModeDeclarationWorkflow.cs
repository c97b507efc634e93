namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    using System;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;

    /// <summary>
    /// Represents a workflow that creates a training mode copy of a declaration and sends it,
    /// or logs an error when the declaration type is not supported for training mode.
    /// </summary>
    public sealed partial class SendTrainingModeDeclarationWorkflow : BaseBusinessObjectWorkflow
    {
        /// <summary>
        /// A reference to the currently configured <see cref="ILoggingService"/>.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initialises a new instance of the SendTrainingModeDeclarationWorkflow
        /// workflow type.
        /// </summary>
        public SendTrainingModeDeclarationWorkflow()
        {
            InitializeComponent();
        }

        #region EventHandling
        /// <summary>
        /// Logs an error stating the declaration type is not a support type for training mode declaration
        /// </summary>
        /// <param name="sender">The object which sent the event.</param>
        /// <param name="e">Any arguments for the event.</param>
        private void DeclarationTypeNotApplicableForTrainingModeDeclaration(object sender, EventArgs e)
        {
            Logger.ErrorFormat("Declaration Type {0} is not supported for training mode declaration", this.GetDeclarationTypeFromDeclaration.DeclarationType.ToString());
        }
        #endregion
    }
}
