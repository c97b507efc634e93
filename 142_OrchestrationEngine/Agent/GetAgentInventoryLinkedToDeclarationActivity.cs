/*
 * Looks up, through the entity linking service client, the agent inventory linked to the
 * declaration in DeclarationId, and stores that inventory's Id in AgentInventoryId. DeclarationId
 * is a workflow dependency property, so it can be set directly or bound. AgentInventoryId is an
 * ordinary field-backed property that Execute writes after the lookup. When nothing is linked, the
 * activity still closes normally and leaves AgentInventoryId untouched, so on a fresh instance it
 * stays Guid.Empty.
 */
using System;
using System.ComponentModel.Design;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.Client.Service.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Common.Domain.Entities.AgentInventory;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    /// <summary> Gets the ID of the agent inventory linked to a declaration </summary>
    public class GetAgentInventoryLinkedToDeclarationActivity : Activity
    {
        /// <summary>
        /// Backing field for AgentInventoryId, written only by Execute and only when a linked
        /// inventory is found.
        /// </summary>
        private Guid agentInventoryId;
        /// <summary>
        /// One logger shared by every instance, named after this class through reflection on the
        /// declaring type of the static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(
            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered under the DeclarationId member name so that the workflow runtime stores and
        /// binds the value for the property below.
        /// </summary>
        public static readonly DependencyProperty DeclarationIdProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName< GetAgentInventoryLinkedToDeclarationActivity >(x => x.DeclarationId),
                                        typeof(Guid),
                                        typeof(GetAgentInventoryLinkedToDeclarationActivity));

        public Guid DeclarationId
        {
            get
            {
                return (Guid)GetValue(DeclarationIdProperty);
            }
            set
            {
                SetValue(DeclarationIdProperty, value);
            }
        }

        public Guid AgentInventoryId
        {
            get
            {
                return agentInventoryId;
            }
            set
            {
                agentInventoryId = value;
            }
        }
        /// <summary> Constructor </summary>
        public GetAgentInventoryLinkedToDeclarationActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The code to execute when this method is called.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Fails before any service call when DeclarationId is Guid.Empty, for example when it
            // was never set or its binding resolved to nothing.
            Check.PropertyNotEmptyGuid(this.DeclarationId, Utilities.GetMemberName<GetAgentInventoryLinkedToDeclarationActivity>(x => x.DeclarationId));

            // The factory comes from the execution context's services, so the hosting runtime must
            // have registered an IServiceClientFactory.
            var proxyFactory = executionContext.GetService<IServiceClientFactory>();
            var entityLinkingService = proxyFactory.GetServiceClient<CYRETIX.Sequoia.Server.Client.EntityLinkingService.IEntityLinkingServiceClient>();

            Logger.Debug(x => x.Message("Getting AgentInventory linked to Declaration with ID [{0}]", this.DeclarationId));

            var linkedAgentInventory = entityLinkingService.GetAgentInventoryLinkedToDeclaration(DeclarationId);

            // A null result means the declaration has no linked inventory. The activity still
            // returns Closed rather than faulting, and AgentInventoryId keeps whatever value it
            // already held.
            if (linkedAgentInventory == null)
            {
                Logger.Debug(x => x.Message("Declaration with ID [{0}] is not inventory linked", this.DeclarationId));
                return ActivityExecutionStatus.Closed;
            }

            Logger.Debug(x => x.Message("AgentInventory with ID [{0}] is linked to Declaration with ID [{1}]", linkedAgentInventory.Id, this.DeclarationId));

            // Only the Id of the returned inventory is kept; the rest of the object is discarded.
            this.AgentInventoryId = linkedAgentInventory.Id;

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetAgentInventoryLinkedToDeclarationActivity";
        }

    }
}
