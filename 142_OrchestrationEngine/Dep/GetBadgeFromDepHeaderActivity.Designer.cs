namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Runtime.Hosting;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;

    [ActivityValidator(typeof(GetBadgeFromDepHeaderActivity.GetBadgeFromDepHeaderActivityValidator))]
    public class GetBadgeFromDepHeaderActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty DepHeaderBusinessObjectSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<GetBadgeFromDepHeaderActivity>(x => x.DepHeaderBusinessObjectSummary),
                typeof(BusinessObjectSummary),
                typeof(GetBadgeFromDepHeaderActivity));

        public BusinessObjectSummary DepHeaderBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)this.GetValue(DepHeaderBusinessObjectSummaryProperty);
            }

            set
            {
                this.SetValue(DepHeaderBusinessObjectSummaryProperty, value);
            }
        }

        private string senderDepCode;

        public string SenderDepCode
        {
            get { return this.senderDepCode; }
            private set { this.senderDepCode = value; }
        }

        private string gatewayName;

        public string GatewayName
        {
            get { return this.gatewayName; }
            private set { this.gatewayName = value; }
        }

        public GetBadgeFromDepHeaderActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// This method is the main 'do the work' entry point for the
        /// business logic embedded in this a workflow process.
        /// </summary>
        /// <param name="executionContext">
        /// An <see cref="ActivityExecutionContext"/> that represents the
        /// workflow execution environment for this activity.
        /// </param>
        /// <returns>The status of the workflow activity execution.</returns>
        protected override ActivityExecutionStatus Execute(
            ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(this.DepHeaderBusinessObjectSummary, "DepHeaderBusinessObjectSummary");

            try
            {
                Logger.Debug("About to create persistence manager connection");
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug("About to get depHeader business object");
                var depHeader =
                    this.DepHeaderBusinessObjectSummary.GetBusinessObject(persistenceManager) as DepHeader;
                Check.ValidBusinessObject<DepHeader>(depHeader);
                Check.ValidBusinessObject<Badge>(depHeader.Badge);
                var gateway = depHeader.Badge.BadgeGateways.First().Gateway;
                Check.ValidBusinessObject<Gateway>(gateway);
                Logger.Debug("About to set Gateway");
                this.GatewayName = gateway.GatewayName;
                Logger.Debug("About to set dep code");
                this.SenderDepCode = depHeader.Badge.UnLocation.IataPortCode +
                                     depHeader.Badge.Role;
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetBadgeFromDepHeaderActivity";
        }

        #region Nested type: GetBadgeFromDepHeaderActivityValidator

        private class GetBadgeFromDepHeaderActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetBadgeFromDepHeaderActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(GetBadgeFromDepHeaderActivity)));
                }

                ValidationErrorCollection validationErrors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDepHeaderSummary(activity, validationErrors);
                }

                return validationErrors;
            }

            private static void CheckDepHeaderSummary(GetBadgeFromDepHeaderActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DepHeaderBusinessObjectSummary == null && activity.GetBinding(DepHeaderBusinessObjectSummaryProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.DepHeaderBusinessObjectSummary);

                    var validationError =
                        new ValidationError(
                            string.Format(
                                WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                name),
                                5001,
                            false,
                            name);

                    errors.Add(validationError);
                }
            }
        }

        #endregion
    }
}
