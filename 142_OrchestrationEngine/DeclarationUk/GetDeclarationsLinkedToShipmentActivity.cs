using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// This activity gets declaration from a shipment (through job) 
    /// </summary>
    public class GetDeclarationsLinkedToShipmentActivity : Activity
    {
        /// <summary>
        /// Logger of the current class.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Dependency property to represent shipment id
        /// </summary>
        public static DependencyProperty ShipmentIdProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<GetDeclarationsLinkedToShipmentActivity>(x => x.ShipmentId),
                typeof(Guid),
                typeof(GetDeclarationsLinkedToShipmentActivity));

        /// <summary>
        /// Gets or sets the id of shipment 
        /// </summary>
        public Guid ShipmentId
        {
            get
            {
                return (Guid)GetValue(ShipmentIdProperty);
            }
            set
            {
                SetValue(ShipmentIdProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the id of declarations
        /// </summary>
        public Guid[] DeclarationIds { get; private set; } 

        /// <summary>
        /// Initializes a new instance of the GetDeclarationsLinkedToShipmentActivity class.
        /// </summary>
        public GetDeclarationsLinkedToShipmentActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This method is executed, if the activity is executed.
        /// </summary>
        /// <param name="executionContext">The execution context</param>
        /// <returns>Execution result</returns>
        /// <exception cref="ArgumentException">Exception thrown when shipment Id is empty.</exception>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.GuidNotEmpty(ShipmentId, this.GetMemberName(x => x.ShipmentId));

            Logger.DebugFormat("Activity is: {0}", Name);

            var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();
            var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();
            var entityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();

            var declarationList = new List<Guid>();

            var shipmentId = domainEntitiesProvider.MakeEntityIdentifier<IShipment>(ShipmentId);
            var job = entityLinkingServiceClient.GetJobsLinkedToShipment(shipmentId);

            foreach (var entityIdentifier in job)
            {
                var declarations = entityLinkingServiceClient.GetDeclarationsLinkedToJob(entityIdentifier);
                if (declarations != null && declarations.Any())
                {
                    declarationList.AddRange(declarations.Select(x => x.Id).ToList());
                }
            }

            DeclarationIds = declarationList.ToArray();

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Initializes the activity's components.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "GetDeclarationsLinkedToShipmentActivity";
        }
    }
}
