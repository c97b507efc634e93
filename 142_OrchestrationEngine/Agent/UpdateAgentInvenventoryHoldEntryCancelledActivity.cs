namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.AgentInventoryService;

    public class UpdateAgentInvenventoryHoldEntryCancelledActivity : Activity
    {
        /// <summary>
        /// Internal logger to hold the instance of LoggingService for the
        /// current type.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty AgentInventoryIdProperty = System.Workflow.ComponentModel.DependencyProperty.Register("AgentInventoryId", typeof(System.Guid), typeof(UpdateAgentInvenventoryHoldEntryCancelledActivity));

        public System.Guid AgentInventoryId
        {
            get
            {
                return ((System.Guid)(this.GetValue(AgentInventoryIdProperty)));
            }

            set
            {
                this.SetValue(AgentInventoryIdProperty, value);
            }
        }

        public UpdateAgentInvenventoryHoldEntryCancelledActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotEmptyGuid(AgentInventoryId, Utilities.GetMemberName<UpdateAgentInvenventoryHoldEntryCancelledActivity>(x => x.AgentInventoryId));

            var dbContext = executionContext.GetService<IDomainEntitiesProvider>();
            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var agentInventoryServiceClient = serviceClientFactory.GetServiceClient<IAgentInventoryServiceClient>();
            Logger.Debug(x => x.Message("Getting AgentInventory with ID [{0}]", AgentInventoryId));
            var agentInventory = agentInventoryServiceClient.GetAgentInventory(AgentInventoryId);
            if (agentInventory == null)
            {
                return ActivityExecutionStatus.Closed;
            }

            var sequoiaEntityLookupService = executionContext.GetService<ISequoiaEntityLookupService>();
            Logger.Debug(x => x.Message("Looking up Customs Status 'CX'"));
            var customsStatus = sequoiaEntityLookupService.GetSingleLookup<ICustomsStatusLookup>("Code = 'CX'");
            agentInventory.CustomsStatus = customsStatus;
            agentInventory.CustomsSummaryText = "HOLD ENTRY CANX";
            agentInventory.CustomsSummaryTime = DateTime.Now;
            var credential = dbContext.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Identity.ICredential>();
            credential.UserId = Guid.Empty;
            agentInventoryServiceClient.Credential = credential;
            Logger.Debug(x => x.Message("Updating AgentInventory record with ID [{0}]", AgentInventoryId));
            agentInventoryServiceClient.UpdateAgentInventory(agentInventory);

            return ActivityExecutionStatus.Closed;
        }

        #region Activity Designer generated code

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "UpdateAgentInvenventoryHoldEntryCancelledActivity";
        }
        #endregion
    }
}
