namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq.Expressions;
    using System.Workflow.ComponentModel;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Job;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Server.Client;
    using Server.Client.JobService;

    public class RemoveApportionedChargeLinesActivity : Activity
    {
        /// <summary>
        /// Logging service.
        /// Ignore CA1800:DoNotCastUnnecessarily because this value is only referenced in the derived classes that are created at design time.
        /// </summary>
        #pragma warning disable 169, 414
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #pragma warning restore 169, 414

        /// <summary> 
        /// Dependency Property halding the id of  job related the job caluclation is running for.
        /// </summary>
        public static readonly DependencyProperty JobHeaderIdProperty = DependencyProperty.Register(Utilities.GetMemberName<RemoveApportionedChargeLinesActivity>(x => x.JobHeaderId), typeof(Guid), typeof(RemoveApportionedChargeLinesActivity));

        /// <summary> 
        /// Id of the Job holding Job Charges.
        /// </summary>
        public Guid JobHeaderId
        {
            get
            {
                return (Guid)GetValue(JobHeaderIdProperty);
            }

            set
            {
                SetValue(JobHeaderIdProperty, value);
            }
        }

        /// <summary>
        /// Initializes a new instance of the RemoveApportionedChargeLinesActivity class.
        /// </summary>
        public RemoveApportionedChargeLinesActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This member overrides System.Workflow.ComponentModel.Activity.Execute(System.Workflow.ComponentModel.ActivityExecutionContext).
        /// </summary>
        /// <param name="executionContext">A System.Workflow.ComponentModel.ActivityExecutionContext value that represents the execution context in which the activity executes.</param>
        /// <returns>A System.Workflow.ComponentModel.ActivityExecutionStatus value that represents the execution state of the current activity.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            CYRETIX.Common.Guard.Check.PropertyNotEmptyGuid(JobHeaderId, this.GetMemberName(x => x.JobHeaderId));

            try
            {                
                Logger.DebugFormat("Activity is: {0}", Name);

                var serviceClientFactory = executionContext.GetService<IServiceClientFactory>();

                var jobServiceClient = serviceClientFactory.GetServiceClient<IJobServiceClient>();

                var domainEntitiesProvider = executionContext.GetService<IDomainEntitiesProvider>();

                var jobHeaderIdentifier = domainEntitiesProvider.MakeEntityIdentifier<IJobHeader>(JobHeaderId);

                jobServiceClient.RemoveJobCostingHeaderApportionedChargeLines(jobHeaderIdentifier);
            }
            catch (Exception ex)
            {
                // Re-throwing the exception because otherwise the base framework makes the Workflow status as "Closed" in case of exception.
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }

            ActivityExecutionStatus activityStatus = ActivityExecutionStatus.Closed;
            return activityStatus;
        }

        /// <summary>
        /// InitializeComponent method.
        /// </summary>
        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "RemoveApportionedChargeLines";
        }
    }
}
