/*
 * Handles a received CUSRES 912 message: the activity tree built in InitializeComponent resolves
 * the originating business object, and on the agent-removal branch this handler reads the
 * removal's agent inventory job link. The job header summary it sets is bound into the activities
 * that update and publish job links afterwards.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    /// <summary>
    ///   Workflow for the receipt of Erts CUSRES 912 messages.
    /// </summary>
    public sealed partial class ReceiveCusres912MessageHostedWorkflow : BaseEdiMessageWorkflow
    {
        public ReceiveCusres912MessageHostedWorkflow()
        {
            InitializeComponent();
        }

        #region Activity methods

        #region CheckJobAssociation methods

        /// <summary>
        /// Runs first in the OriginatingObjectFound branch, so GetOriginatingBusinessObject must
        /// already have filled OriginalBusinessObjectSummary.
        /// </summary>
        private void GetAgentInventoryFromRemoval(object sender, EventArgs e)
        {
            var factory = new Sequoia.BusinessObjectModel.Factory.PersistenceManagerFactory();
            var manager = factory.CreatePersistenceManager();
            Sequoia.BusinessObjectModel.Removal removal = GetOriginatingBusinessObject.OriginalBusinessObjectSummary.GetBusinessObject(manager) as Sequoia.BusinessObjectModel.Removal;
            Guard.Check.ValidBusinessObject<Sequoia.BusinessObjectModel.Removal>(removal);

            // With no job header, returns early and leaves IsJobAssociated false and
            // JobHeaderSummary unset.
            if (BusinessObjectFunctions.IsBusinessObjectNull(removal.AgentInventory.JobHeader))
            {
                return;
            }
            IsJobAssociated = true;
            // Bound to UpdateJobLinkedEntitiesModifiedOnDateTime and PublishJobLinksUpdate.
            JobHeaderSummary = BusinessObjectSummary.Create(removal.AgentInventory.JobHeader.JobHeaderID, typeof(JobHeader));
        }

        /// <summary>
        /// Property to hold the removal summary.
        /// </summary>
        public BusinessObjectSummary RemovalSummary { get; private set; }

        public bool IsJobAssociated { get; private set; }
        public BusinessObjectSummary JobHeaderSummary { get; private set; }
        #endregion
        #endregion


    }
}
