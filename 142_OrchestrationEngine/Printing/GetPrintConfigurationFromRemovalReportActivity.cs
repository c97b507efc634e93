namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Resources;
    using FensaFen.Common;
    using FensaFen.Persistence;
    using Sequoia.BusinessObjectModel.Factory;
    using Sequoia.BusinessObjectModel.RdbLibrary;

    /// <summary>
    /// This activity will retrieve the associated print client from the provided removal report.
    /// </summary>
    [ActivityValidator(typeof(GetPrintConfigurationFromRemovalReportActivity.GetPrintConfigurationFromRemovalReportActivityValidator))]
    public class GetPrintConfigurationFromRemovalReportActivity : Activity, IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        /// <summary>
        /// The logger.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Dependency property for the removal report summary property.
        /// </summary>
        public static readonly DependencyProperty RemovalReportBusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromRemovalReportActivity>(x => x.RemovalReportBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(GetPrintConfigurationFromRemovalReportActivity));

        /// <summary>
        /// Dependency property for the user id.
        /// </summary>
        public static readonly DependencyProperty UserIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromRemovalReportActivity>(x => x.UserId), typeof(Guid), typeof(GetPrintConfigurationFromRemovalReportActivity));

        /// <summary>
        /// Gets or sets the removal report summary.
        /// </summary>
        /// <value>The removal report business object summary.</value>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary RemovalReportBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)base.GetValue(RemovalReportBusinessObjectSummaryProperty);
            }
            
            set
            {
                base.SetValue(RemovalReportBusinessObjectSummaryProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the user id.
        /// </summary>
        /// <value>The user id.</value>
        public Guid UserId
        {
            get
            {
                return (Guid)base.GetValue(UserIdProperty);
            }
            
            set
            {
                base.SetValue(UserIdProperty, value);
            }
        }

        /// <summary>
        /// Gets the name of the print client where the print job will be configured to be executed.
        /// </summary>
        /// <value>The name of the print client.</value>
        public string PrintClientName { get; private set; }
        
        /// <summary>
        /// Gets the user role.
        /// </summary>
        /// <value>The user role.</value>
        public string UserRole { get; private set; }

        /// <summary>
        /// Gets the badge.
        /// </summary>
        /// <value>The badge.</value>
        public string Badge { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetPrintConfigurationFromRemovalReportActivity"/> class.
        /// </summary>
        public GetPrintConfigurationFromRemovalReportActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Executes the specified execution context.
        /// </summary>
        /// <param name="executionContext">The execution context.</param>
        /// <returns>New execution status.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(this.RemovalReportBusinessObjectSummary, "JobHeaderBusinessObjectSummary");

            try
            {
                Logger.Debug("About to create persistence manager connection");

                PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to set removal report business object");

                RemovalReport removalReport = (RemovalReport)this.RemovalReportBusinessObjectSummary.GetBusinessObject(persistenceManager);

                // Resolve the UserId used to look up the user's name and role.
                if (this.UserId == Guid.Empty)
                {
                    this.UserId = removalReport.Removal.ModifiedBy != null && removalReport.Removal.ModifiedBy != Guid.Empty ?
                        removalReport.Removal.ModifiedBy.Value :
                        removalReport.Removal.CreatedBy;
                }

                Logger.Debug("About to get user information");

                User user = persistenceManager.GetEntity<User>(UserQueries.GetUserByUserId(this.UserId));

                if (user.IsBusinessObjectNull())
                {
                    Logger.Debug("Unable to identify user: Using defaults");

                    // Set the default.
                    this.PrintClientName = ".";
                    this.UserRole = "Unknown Role";
                    return ActivityExecutionStatus.Closed;
                }

                // Check the user's role.
                this.GetUserRole<ImportAirRole>(user);
            }
            catch (Exception error)
            {
                Logger.Error("Unexpected error occurred {0}", error);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Determines the correct printer and printer type for the current user's role.
        /// </summary>
        /// <typeparam name="TRole">The type of the user's role.</typeparam>
        /// <param name="user">The user.</param>
        private void GetUserRole<TRole>(User user)
            where TRole : RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));

            // Get the user's role of the passed in type.
            TRole role = user.RolesOfType<TRole>().FirstOrDefault();

            if (role.IsBusinessObjectNull())
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);

                // Set the default.
                this.PrintClientName = ".";
                this.UserRole = "Unknown Role";
            }
            else
            {
                this.PrintClientName = role.PrintClientName;
                this.UserRole = role.RoleName;

                Logger.DebugFormat("PrintClientName is {0}", this.PrintClientName);
                Logger.DebugFormat("UserRole is {0}", this.UserRole);
            }
        }

        /// <summary>
        /// Initializes the activity's designer settings.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetPrintConfigurationFromRemovalReportActivity";
        }

        /// <summary>
        /// A validator for the removal report activity.
        /// </summary>
        private class GetPrintConfigurationFromRemovalReportActivityValidator : ActivityValidator
        {
            /// <summary>
            /// The validator method for the removal report activity.
            /// </summary>
            /// <param name="manager">The manager.</param>
            /// <param name="obj">The object.</param>
            /// <returns>The validation error collection.</returns>
            [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Validation rules")]
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetPrintConfigurationFromRemovalReportActivity activity = obj as GetPrintConfigurationFromRemovalReportActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.InvariantCulture, WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetPrintConfigurationFromRemovalReportActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckRemovalReportBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks the removal report business object summary.
            /// </summary>
            /// <param name="activity">The activity.</param>
            /// <param name="errors">The errors.</param>
            private static void CheckRemovalReportBusinessObjectSummary(GetPrintConfigurationFromRemovalReportActivity activity, ValidationErrorCollection errors)
            {
                if (activity.RemovalReportBusinessObjectSummary == null && activity.GetBinding(GetPrintConfigurationFromRemovalReportActivity.RemovalReportBusinessObjectSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.RemovalReportBusinessObjectSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), (int)ErrorNumbers.Error_InvalidActivationPropertyBinding, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
