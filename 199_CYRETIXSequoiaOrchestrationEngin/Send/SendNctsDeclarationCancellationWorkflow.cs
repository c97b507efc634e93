using System.Workflow.ComponentModel;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send
{
    /// <summary>
    /// The workflow for sending the cancellation
    /// of an ncts declaration (that has been previously transmitted) to Hermes
    /// </summary>
    public sealed partial class SendNctsDeclarationCancellationWorkflow : BaseBusinessObjectWorkflow
    {
        #region Public Constructors

        /// <summary>
        /// Constructs a new instance of the send ncts declaration cancellation workflow
        /// </summary>
        public SendNctsDeclarationCancellationWorkflow()
        {
            this.InitializeComponent();
        }
        #endregion
    }
}
