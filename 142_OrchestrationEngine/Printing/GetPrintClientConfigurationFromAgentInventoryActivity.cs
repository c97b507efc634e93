/*
 * Windows Workflow activity that loads an agent inventory record from the summary it is given and
 * takes the agent's code as the badge. It then picks a user: the supplied UserId, or else the
 * record's last modifier, or else its creator. It loads that user and fills PrintClientName and
 * UserRole from the user's first ImportAirRole. When the user or that role is missing, it falls
 * back to "." and "Unknown Role". Execute does all of this in one call and closes, and a nested
 * validator rejects a summary property that is neither set nor bound.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    /// <summary>
    /// Attaches the nested validator, which workflow validation runs against each instance of this
    /// activity.
    /// </summary>
    [ActivityValidator(typeof(GetRoleConfigurationFromAgentInventoryActivityValidator))]
    public class GetPrintClientConfigurationFromAgentInventoryActivity : Activity, IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Registered as a dependency property so it can be bound to another activity's output; the
        /// validator accepts either a value or a binding here.
        /// </summary>
        public static readonly DependencyProperty AgentInventoryBusinessObjectSummaryProperty
            = DependencyProperty.Register(CYRETIX.Common.Utilities
                                              .GetMemberName<GetPrintClientConfigurationFromAgentInventoryActivity>(
                                                  x => x.AgentInventoryBusinessObjectSummary),
                                          typeof (BusinessObjectSummary),
                                          typeof (GetPrintClientConfigurationFromAgentInventoryActivity));

        /// <summary>
        /// Guid.Empty means no user was supplied, and Execute then derives one from the inventory
        /// record.
        /// </summary>
        public static readonly DependencyProperty UserIdProperty
            = DependencyProperty.Register(CYRETIX.Common.Utilities
                                              .GetMemberName<GetPrintClientConfigurationFromAgentInventoryActivity>(
                                                  x => x.UserId),
                                          typeof(Guid),
                                          typeof(GetPrintClientConfigurationFromAgentInventoryActivity));

        /// <summary>
        /// These backing fields are outputs; they stay null until Execute runs and are written only
        /// by Execute and GetUserRole.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string printClientName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string userRole;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string badge;

        public GetPrintClientConfigurationFromAgentInventoryActivity()
        {
            InitializeComponent();
        }

        #region IGetPrintClientConfigurationFromBusinessObjectActivity Members

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary AgentInventoryBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary) GetValue(AgentInventoryBusinessObjectSummaryProperty);
            }
            set
            {
                SetValue(AgentInventoryBusinessObjectSummaryProperty, value);
            }
        }

        public Guid UserId
        {
            get
            {
                return (Guid) GetValue(UserIdProperty);
            }
            set
            {
                SetValue(UserIdProperty, value);
            }
        }

        #endregion

        public string PrintClientName

        {
            get { return printClientName; }
            private set { printClientName = value; }
        }

        public string UserRole
        {
            get { return userRole; }
            private set { userRole = value; }
        }

        public string Badge
        {
            get { return badge; }
            private set { badge = value; }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Run-time precondition: the validator checks this property only when the activity has
            // a parent, so a null value is caught here too.
            Guard.Check.PropertyNotNull(AgentInventoryBusinessObjectSummary, "AgentInventoryBusinessObjectSummary");
            try
            {
                Logger.Debug("About to create persistence manager connection");
                // A new persistence manager is created on each execution and is used for both the
                // inventory load and the user query below.
                PersistenceManager persistenceManager = new PersistenceManagerFactory()
                    .CreatePersistenceManager();
                
                Logger.Debug("About to get agent inventory business object");
                // The cast throws if the summary points at some other business object type; the
                // catch below logs that and rethrows it.
                var agentInventory = (AgentInventory)AgentInventoryBusinessObjectSummary.GetBusinessObject(persistenceManager);
                Badge = agentInventory.Agent.Code;
                // Writing the derived id back into UserId makes it visible to anything bound to
                // this property. For example, ModifiedBy null and CreatedBy X gives UserId = X.
                if(UserId == Guid.Empty)
                {
                    UserId = agentInventory.ModifiedBy ?? agentInventory.CreatedBy;
                }
                Logger.Debug("About to get user information");
                var userFromAgentInventory = persistenceManager.GetEntity<User>(UserQueries.GetUserByUserId(UserId));
                // A missing user gets the same defaults as a user without a matching role, so
                // callers always receive non-null outputs.
                if(userFromAgentInventory.IsBusinessObjectNull())
                {
                    Logger.Debug("Unable to identify user: Using defaults");
                    PrintClientName = ".";
                    UserRole = "Unknown Role";
                }
                else
                {
                    // Only ImportAirRole is consulted, and roles of other types are ignored.
                    GetUserRole<ImportAirRole>(userFromAgentInventory);
                }
            }
            catch(Exception ex)
            {
                // The exception is logged and rethrown with its original stack, so the activity
                // still faults.
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
            // The work is synchronous, so the activity closes straight away and the workflow never
            // has to wait on it.
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Takes the first matching role in whatever order RolesOfType returns; a user with several
        /// roles of this type gets only the first one's print client and name.
        /// </summary>
        private void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof (TRole));
            var role = user.RolesOfType<TRole>().FirstOrDefault();
            if (role.IsBusinessObjectNull())
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
                PrintClientName = ".";
                UserRole = "Unknown Role";
            }
            else
            {
                PrintClientName = role.PrintClientName;
                UserRole = role.RoleName;
                Logger.DebugFormat("PrintClientName is {0}", PrintClientName);
                Logger.DebugFormat("UserRole is {0}", UserRole);
            }
        }

        /// <summary>
        /// Gives the activity its default name when it is constructed.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetPrintClientConfigurationFromAgentInventoryActivity";
        }

        #region Nested type: GetRoleConfigurationFromAgentInventoryActivityValidator

        /// <summary>
        /// Design-time checks for this activity, attached through the ActivityValidator attribute
        /// on the class.
        /// </summary>
        private class GetRoleConfigurationFromAgentInventoryActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetPrintClientConfigurationFromAgentInventoryActivity;
                // Being handed a different activity type is treated as a programming error and
                // throws, rather than being reported as a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (GetPrintClientConfigurationFromAgentInventoryActivity)));

                ValidationErrorCollection result = base.ValidateProperties(manager, obj);
                // The summary check is skipped for an activity without a parent, so the guard in
                // Execute is the only check in that case.
                if (activity.Parent != null)
                {
                    CheckAgentInventoryBusinessObjectSummary(activity,
                                                         result);
                }
                return result;
            }

            private static void CheckAgentInventoryBusinessObjectSummary(
                GetPrintClientConfigurationFromAgentInventoryActivity activity, ValidationErrorCollection errors)
            {
                // Either a value or a binding is enough, and the error is added only when both are
                // missing.
                if(activity.AgentInventoryBusinessObjectSummary == null &&
                    activity.GetBinding(GetPrintClientConfigurationFromAgentInventoryActivity.AgentInventoryBusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.AgentInventoryBusinessObjectSummary);
                    // The false argument marks this as an error rather than a warning, so the
                    // workflow fails validation.
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001,
                                                    false, propertyName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
