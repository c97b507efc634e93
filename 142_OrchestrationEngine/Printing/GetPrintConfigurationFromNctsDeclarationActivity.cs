namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
    using CYRETIX.Sequoia.Common.Resources;

    /// <summary>
    /// A workflow activity used to determine the print configuration based upon a nctsm declaration business object summary
    /// </summary>
    [ActivityValidator(typeof(GetPrintConfigurationFromNctsDeclarationActivity.GetRoleConfigurationFromDepHeaderActivityValidator))]
    public class GetPrintConfigurationFromNctsDeclarationActivity : Activity, IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        /// <summary>
        /// <see cref="NctsDeclarationBusinessObjectSummary"/>
        /// </summary>
        public static readonly DependencyProperty NctsDeclarationBusinessObjectSummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<GetPrintConfigurationFromNctsDeclarationActivity>(x => x.NctsDeclarationBusinessObjectSummary),
            typeof(BusinessObjectSummary), typeof(GetPrintConfigurationFromNctsDeclarationActivity));

        /// <summary>
        /// <see cref="UserId"/>
        /// </summary>
        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(
            Utilities.GetMemberName<GetPrintConfigurationFromNctsDeclarationActivity>(x => x.UserId),
            typeof(Guid), typeof(GetPrintConfigurationFromNctsDeclarationActivity));

        /// <summary>
        /// <see cref="PrintClientName"/>
        /// </summary>
        private string printClientName;

        /// <summary>
        /// <see cref="UserRole"/>
        /// </summary>
        private string userRole;

        /// <summary>
        /// <see cref="Badge"/>
        /// </summary>
        private string badge;

        /// <summary>
        /// Logger
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Initializes a new instance of the <see cref="GetPrintConfigurationFromNctsDeclarationActivity"/> class.
        /// </summary>
        public GetPrintConfigurationFromNctsDeclarationActivity()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets the summary of the NCTS declaration business object
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary NctsDeclarationBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)base.GetValue(NctsDeclarationBusinessObjectSummaryProperty);
            }

            set
            {
                base.SetValue(NctsDeclarationBusinessObjectSummaryProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the user id for whom the configuration should be determined
        /// </summary>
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
        /// Gets print client name.
        /// </summary>
        /// <value>The print client name.</value>
        public string PrintClientName
        {
            get
            {
                return this.printClientName;
            }

            private set
            {
                this.printClientName = value;
            }
        }

        /// <summary>
        /// Gets user role.
        /// </summary>
        /// <value>The user role.</value>
        public string UserRole
        {
            get
            {
                return this.userRole;
            }

            private set
            {
                this.userRole = value;
            }
        }

        /// <summary>
        /// Gets badge.
        /// </summary>
        /// <value>The badge.</value>
        public string Badge
        {
            get
            {
                return this.badge;
            }

            private set
            {
                this.badge = value;
            }
        }

        /// <summary>Called by the Windows Workflow runtime to execute an activity.</summary>
        /// <returns>
        /// A <see cref="T:System.Workflow.ComponentModel.ActivityExecutionStatus"/> that represents the control to return
        /// to the runtime.
        /// </returns>
        /// <param name="executionContext">The <see cref="T:System.Workflow.ComponentModel.ActivityExecutionContext"/> that is associated with this activity.</param>
        protected override ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(this.NctsDeclarationBusinessObjectSummary, "NctsDeclarationBusinessObjectSummary");
            try
            {
                Logger.Debug("About to create persistence manager connection");

                // Boilerplate code to establish database connectivity
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug("About to get ntcs declaration business object");
                var ncts = (NctsDeclaration)this.NctsDeclarationBusinessObjectSummary.GetBusinessObject(persistenceManager);

                // If the logged in user is unknown try to find it from the NCTS declaration
                if (this.UserId == Guid.Empty)
                {
                    this.UserId = (ncts.ModifiedBy.HasValue && ncts.ModifiedBy.Value != Guid.Empty) ? ncts.ModifiedBy.Value : ncts.CreatedBy;
                }

                Logger.Debug("About to get user information");
                User user = persistenceManager.GetEntity<User>(UserQueries.GetUserByUserId(this.UserId));
                if (user.IsBusinessObjectNull())
                {
                    Logger.Debug("Unable to identify user: Using defaults");
                    this.PrintClientName = ".";
                    this.UserRole = "Unknown Role";
                    return ActivityExecutionStatus.Closed;
                }

                this.GetUserRole<NctsRole>(user);
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error occurred {0}", e);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Gets the user role.
        /// </summary>
        /// <typeparam name="TRole">The type of the role.</typeparam>
        /// <param name="user">The user.</param>
        private void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));
            TRole role = user.RolesOfType<TRole>().FirstOrDefault();
            if (role.IsBusinessObjectNull())
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
                this.PrintClientName = ".";
                this.UserRole = "Unknown Role";
                return;
            }

            this.PrintClientName = role.PrintClientName;
            this.UserRole = role.RoleName;
            Logger.DebugFormat("PrintClientName is {0}", this.PrintClientName);
            Logger.DebugFormat("UserRole is {0}", this.UserRole);
        }

        /// <summary>
        /// Initializes the component.
        /// </summary>
        [GeneratedCode("", "")]
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetPrintConfigurationFromNctsDeclarationActivity";
        }

        /// <summary>
        /// A validator for GetPrintConfigurationFromNctsDeclarationActivity
        /// </summary>
        private class GetRoleConfigurationFromDepHeaderActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Validates the activity
            /// </summary>
            /// <param name="manager">The ValidationManager object to cache properties.</param>
            /// <param name="obj">The activity object to validate.</param>
            /// <returns>
            /// The validation errors.
            /// </returns>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetPrintConfigurationFromNctsDeclarationActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetPrintConfigurationFromNctsDeclarationActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckDepHeaderBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            /// <summary>
            /// Checks to ensure the NctsDeclarationBusinessObjectSummary property is not null if its not delegated via a binding
            /// </summary>
            /// <param name="activity">The instance of this activity</param>
            /// <param name="errors">A collection of validation errors</param>
            private static void CheckDepHeaderBusinessObjectSummary(GetPrintConfigurationFromNctsDeclarationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.NctsDeclarationBusinessObjectSummary == null && activity.GetBinding(NctsDeclarationBusinessObjectSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.NctsDeclarationBusinessObjectSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
