/*
 * Loads a DepHeader from its business object summary and reads the badge role from it. It fills in
 * a user id when none was set, then exposes the print client name and role name of that user's
 * first DepRole as output properties. Execute drives the whole path and calls GetUserRole for the
 * role outputs. Both fall back to "." and "Unknown Role" when the user or the role is missing. A
 * nested validator, attached through the class attribute, reports an error when the summary is
 * neither set nor bound, but only for activities that have a parent.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.ComponentModel;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    [System.Workflow.ComponentModel.Compiler.ActivityValidator(typeof(GetRoleConfigurationFromDepHeaderActivityValidator))]
    public partial class GetPrintConfigurationFromDepHeaderActivity : Activity, IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        #region Private Fields

        /// <summary>
        /// Created once and shared by every instance; the declaring type, found through reflection,
        /// names the log source.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Public Instance Properties

        /// <summary>
        /// A business object summary representing a <see cref="DepHeader"/> instance.
        /// </summary>
        [System.Workflow.ComponentModel.Compiler.ValidationOption(System.Workflow.ComponentModel.Compiler.ValidationOption.Required)]
        public BusinessObjectSummary DepHeaderBusinessObjectSummary
        {
            // The value lives in the dependency property store, so a workflow binding can supply
            // it instead of a direct assignment.
            get { return (BusinessObjectSummary) GetValue(DepHeaderBusinessObjectSummaryProperty); }
            set { SetValue(DepHeaderBusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// Get and set the user id.
        /// </summary>
        public Guid UserId
        {
            // Guid.Empty here means no user was supplied, and Execute then replaces it with one
            // taken from the DepHeader.
            get { return (Guid) GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        /// <summary>
        /// Gets the print client name.
        /// </summary>
        public string PrintClientName { get; private set; }

        /// <summary>
        /// Gets the user role.
        /// </summary>
        public string UserRole { get; private set; }

        /// <summary>
        /// Gets the badge role.
        /// </summary>
        public string Badge { get; private set; }

        #endregion
        #region Dependency properties

        /// <summary>
        /// The registered name is taken from the lambda, so it matches the property name above.
        /// </summary>
        public static readonly DependencyProperty DepHeaderBusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromDepHeaderActivity>(x => x.DepHeaderBusinessObjectSummary),
                typeof (BusinessObjectSummary), typeof (GetPrintConfigurationFromDepHeaderActivity));

        public static readonly DependencyProperty UserIdProperty = 
            DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromDepHeaderActivity>(x => x.UserId), 
            typeof(Guid), typeof(GetPrintConfigurationFromDepHeaderActivity));

        #endregion
        #region Constructors

        public GetPrintConfigurationFromDepHeaderActivity()
		{
			InitializeComponent();
		}

        #endregion

        #region Protected Override Instance Methods

        /// <summary>
        /// Perform the print link configuration executions.
        /// </summary>
        /// <param name="executionContext">The run time's execution context.</param>
        /// <returns>The status to return when the execution is completed.</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // This check runs before the try block, so its failure is not logged by the catch
            // below.
            Guard.Check.PropertyNotNull(DepHeaderBusinessObjectSummary, "DepHeaderBusinessObjectSummary");
            
            try
            {
                Logger.Debug("About to create persistence manager connection");
                // Each execution creates its own persistence manager and uses that one instance to
                // load both the DepHeader and the user.
                PersistenceManager localPersistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get dep header business object");
                // The cast assumes the summary refers to a DepHeader; any other object type throws
                // here, and the catch logs and rethrows it.
                var depHeader = (DepHeader)DepHeaderBusinessObjectSummary.GetBusinessObject(localPersistenceManager);
                
                // We can get the badge role now from the dep header instance.
                Badge = depHeader.Badge.Role;

                // If no user id suppied, use the one from the dep header instance
                if (UserId == Guid.Empty)
                {
                    // The last modifier is preferred, and the creator is used only when ModifiedBy
                    // is Guid.Empty. For example, with ModifiedBy empty and CreatedBy set to X,
                    // UserId becomes X. This is written back through the setter, so the dependency
                    // property itself now holds X.
                    UserId = depHeader.ModifiedBy != Guid.Empty 
                        ? depHeader.ModifiedBy
                        : depHeader.CreatedBy;
                }

                // Retrieve user role information
                Logger.Debug("About to get user information");
                User user = localPersistenceManager.GetEntity<User>(
                    UserQueries.GetUserByUserId(UserId));

                // With no matching user, both outputs get defaults and the method returns early,
                // skipping the role lookup. Badge keeps the value already read.
                if (user.IsBusinessObjectNull())
                {
                    Logger.Debug("Unable to identify user: Using defaults");
                    PrintClientName = ".";
                    UserRole = "Unknown Role";
                    return ActivityExecutionStatus.Closed;
                }

                // DepRole is fixed as the role type, so only DepRole entries on the user can
                // supply the outputs.
                GetUserRole<DepRole>(user);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }
			return ActivityExecutionStatus.Closed;
		}

        #endregion

        #region Private Methods

        /// <summary>
        /// Only the first role of type TRole returned by RolesOfType is used. If a user has
        /// several, the rest are ignored.
        /// </summary>
        void GetUserRole<TRole>(User user)
            where TRole : RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));

            var role = user.RolesOfType<TRole>().FirstOrDefault();

            // A missing role gets the same defaults as a missing user in Execute, so callers
            // always see both outputs set after a normal close.
            if (role.IsBusinessObjectNull())
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
                PrintClientName = ".";
                UserRole = "Unknown Role";
                return;
            }

            PrintClientName = role.PrintClientName;
            UserRole = role.RoleName;

            Logger.DebugFormat("PrintClientName is {0}", PrintClientName);
            Logger.DebugFormat("UserRole is {0}", UserRole);
        }

        #endregion
        private class GetRoleConfigurationFromDepHeaderActivityValidator : System.Workflow.ComponentModel.Compiler.ActivityValidator
        {
            public override System.Workflow.ComponentModel.Compiler.ValidationErrorCollection ValidateProperties(
                System.Workflow.ComponentModel.Compiler.ValidationManager manager, object obj)
            {
                // Being handed another activity type is treated as a programming error and thrown,
                // not reported as a validation error.
                var activity = obj as GetPrintConfigurationFromDepHeaderActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(CYRETIX.Sequoia.Common.Resources.
                        WorkflowStringResources.InvalidActivityType, 
                        obj.GetType(), typeof(GetPrintConfigurationFromDepHeaderActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // The summary check is skipped for a top-level activity with no parent; only the
                // base validation applies then.
                if (activity.Parent != null)
                {
                    CheckDepHeaderBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckDepHeaderBusinessObjectSummary(GetPrintConfigurationFromDepHeaderActivity activity, System.Workflow.ComponentModel.Compiler.ValidationErrorCollection errors)
            {
                // Either a direct value or a binding satisfies the rule, so an error is added only
                // when both are absent.
                if (activity.DepHeaderBusinessObjectSummary == null && activity.GetBinding(DepHeaderBusinessObjectSummaryProperty) == null)
                {
                    var summaryPropertyName =
                        activity.GetMemberName<GetPrintConfigurationFromDepHeaderActivity, BusinessObjectSummary>(
                            x => x.DepHeaderBusinessObjectSummary);
                    // Error number 5001, raised as an error rather than a warning, and tied to the
                    // summary property's name.
                    var error = new System.Workflow.ComponentModel.Compiler.ValidationError(
                        string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, 
                        summaryPropertyName), 5001, false, summaryPropertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
