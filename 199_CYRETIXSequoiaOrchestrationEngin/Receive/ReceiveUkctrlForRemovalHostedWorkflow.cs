using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Ukctrl;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Removals;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.EdiMessages;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using System.ComponentModel.Design;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.Runtime;
using System.Workflow.Activities;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Receive
{
    /// <summary>
    /// Hosts the process of receiving a UKCTRL for Removal interchange
    /// </summary>
    public sealed partial class ReceiveUkctrlForRemovalHostedWorkflow : SequentialWorkflowActivity
    {

        #region Properties and Fields

        /// <summary>The removal the received message relates to</summary>
        public static readonly DependencyProperty RemovalSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkctrlForRemovalHostedWorkflow>(x => x.RemovalSummary), typeof(BusinessObjectSummary), typeof(ReceiveUkctrlForRemovalHostedWorkflow));

        /// <summary>The removal the received message relates to</summary>
        public BusinessObjectSummary RemovalSummary { get => (BusinessObjectSummary) GetValue(RemovalSummaryProperty); set => SetValue(RemovalSummaryProperty, value); }

        /// <summary>the agent inventory this removal is for</summary>
        public BusinessObjectSummary AgentInventorySummary { get; private set; }

        /// <summary>Whether or not the associated Agent Inventory is linked to a job</summary>
        public bool IsJobAssociatedToAgentInventory { get; private set; }

        /// <summary>the Job linked to the source Agent Inventory</summary>
        public BusinessObjectSummary JobSummary { get; private set; }

        /// <summary>The message to be processed</summary>
        /// <remarks>We are passing a partialy abstracted message wrapper so rules conditions in the workflow can make decisions based upon it.</remarks>
        public static readonly DependencyProperty MessageToProcessProperty = DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkctrlForRemovalHostedWorkflow>(x => x.MessageToProcess), typeof(IEdiMessage), typeof(ReceiveUkctrlForRemovalHostedWorkflow));
        /// <summary>The message to be processed</summary>
        /// <remarks>We are passing a partialy abstracted message wrapper so rules conditions in the workflow can make decisions based upon it.</remarks>
        public IEdiMessage MessageToProcess { get => (IEdiMessage) GetValue(MessageToProcessProperty); set => SetValue(MessageToProcessProperty, value); }

        /// <summary>The source Gateway of the message</summary>
        public static readonly DependencyProperty SourceGatewayProperty = DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkctrlForRemovalHostedWorkflow>(x => x.SourceGateway), typeof(string), typeof(ReceiveUkctrlForRemovalHostedWorkflow));

        /// <summary>The source Gateway of the message</summary>
        public string SourceGateway { get => (string) GetValue(SourceGatewayProperty); set => SetValue(SourceGatewayProperty, value); }

        /// <summary>The Id of the message log to be updated with the actions of this workflow</summary>
        public static readonly DependencyProperty MessageLogIdProperty = DependencyProperty.Register(Utilities.GetMemberName<ReceiveUkctrlForRemovalHostedWorkflow>(x => x.MessageLogId), typeof(Guid), typeof(ReceiveUkctrlForRemovalHostedWorkflow));

        /// <summary>The Id of the message log to be updated with the actions of this workflow</summary>
        public Guid MessageLogId { get => (Guid) GetValue(MessageLogIdProperty); set => SetValue(MessageLogIdProperty, value); }

        #endregion

        #region Constructors

        public ReceiveUkctrlForRemovalHostedWorkflow()
        {
            this.InitializeComponent();
        }

        #endregion

        #region Methods

        private void GetAgentInventoryFromRemoval(object sender, EventArgs e)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var intRemoval = RemovalSummary.GetBusinessObject(persistenceManager) as Removal;
            Guard.Check.ValidBusinessObject<Removal>(intRemoval);

            var intAgentInventory = intRemoval.AgentInventory;
            Guard.Check.ValidBusinessObject<AgentInventory>(intAgentInventory);

            AgentInventorySummary = BusinessObjectSummary.Create(((AgentInventoryDataRow)intAgentInventory).AgentInventoryID, typeof(AgentInventory));

            if (BusinessObjectFunctions.IsBusinessObjectNull(intAgentInventory.JobHeader)) return;

            IsJobAssociatedToAgentInventory = true;
            JobSummary = BusinessObjectSummary.Create(((JobHeaderDataRow) intAgentInventory.JobHeader).JobHeaderID, typeof(JobHeader));
        }

        private void GetErtsInventoryFromRemoval(object sender, EventArgs e)
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            var intRemoval = RemovalSummary.GetBusinessObject(persistenceManager) as Removal;
            Guard.Check.ValidBusinessObject<Removal>(intRemoval);
        }

        #endregion

    }
}
