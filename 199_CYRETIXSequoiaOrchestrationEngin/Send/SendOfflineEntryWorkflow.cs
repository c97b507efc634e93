using CYRETIX.Common;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages.CodeLookup;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send {
    /// <summary>
    /// Activity which manages the sending of an offline entry to the CHIEF system
    /// </summary>
    public sealed partial class SendOfflineEntryWorkflow : BaseBusinessObjectWorkflow {

        /// <summary>
        /// Gets or sets a value indicating whether this instance is job associated.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is job associated; otherwise, <c>false</c>.
        /// </value>
        public bool IsJobAssociated { get; private set; }

        /// <summary>
        /// Gets or sets the job header summary.
        /// </summary>
        /// <value>
        /// Job header summary.
        /// </value>
        public BusinessObjectSummary JobHeaderSummary { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SendOfflineEntryWorkflow"/> class.
        /// </summary>
        public SendOfflineEntryWorkflow() {
            InitializeComponent();
        }

        /// <summary>
        /// Checks whether the incoming declaration is associated to a job.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Workflow.Activities.ConditionalEventArgs"/> instance containing the event data.</param>
        private void CheckIsDeclarationAssociatedToJob(object sender, ConditionalEventArgs e) {

            var persistenceManager = new BusinessObjectModel.Factory.PersistenceManagerFactory().CreatePersistenceManager();
            var declarationObject = Entity.GetBusinessObject(persistenceManager) as Declaration;
            Guard.Check.ValidBusinessObject<Declaration>(declarationObject);

            if (!BusinessObjectFunctions.IsBusinessObjectNull(declarationObject.JobHeader)) {
                IsJobAssociated = true;
                JobHeaderSummary = BusinessObjectSummary.Create(((JobHeaderDataRow) declarationObject.JobHeader).JobHeaderID , typeof (JobHeader));

            }
            e.Result = IsJobAssociated;
        }
    }
}
