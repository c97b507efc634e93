/*
 * A Windows Workflow activity that loads a consolidation from its business object summary,
 * resolves a user and publishes the consolidation reference, author name, user role and print
 * client name as output properties. Execute takes the user from UserId, or from the
 * consolidation's ModifiedBy when UserId is empty. It then compares the consolidation type with
 * air export to choose between the air and ocean export roles, and GetUserRole fills the role
 * outputs. A nested validator reports the summary property when it is neither set nor bound, but
 * only for an activity that has a parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Consolidations
{
    #region USING DIRECTIVES

    #region SYSTEM

    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Reflection;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    #endregion SYSTEM

    using CYRETIX.Common;
    using CYRETIX.Common.Domain;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.OrchestrationEngine.Common;

    using FensaFen.Common.EntityModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    #endregion USING DIRECTIVES

    [ActivityValidator(typeof(GetUserDetailsFromConsolidationActivityValidator))]
    public class GetUserDetailsFromConsolidationActivity : Activity
    {
        #region STATIC FIELDS

        /// <summary>
        /// Shared by every instance and named after the declaring type, which is found by
        /// reflection.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion STATIC FIELDS

        #region PROPERTIES

        public BusinessObjectSummary ConsolidationBusinessObjectSummary
        {
            get { return (BusinessObjectSummary)GetValue(ConsolidationBusinessObjectSummaryProperty); }
            set { SetValue(ConsolidationBusinessObjectSummaryProperty, value); }
        }

        /// <summary>
        /// Registered under the name taken from the property expression, with BusinessObjectSummary
        /// as its value type.
        /// </summary>
        public static DependencyProperty ConsolidationBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<GetUserDetailsFromConsolidationActivity>(x => x.ConsolidationBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(GetUserDetailsFromConsolidationActivity));

        /// <summary>
        /// Guid.Empty, the default, means the consolidation's last modifier is used instead.
        /// </summary>
        public Guid UserId
        {
            get { return (Guid)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        public static DependencyProperty UserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<GetUserDetailsFromConsolidationActivity>(x => x.UserId), typeof(Guid), typeof(GetUserDetailsFromConsolidationActivity));

        /// <summary>
        /// This output and the three below it are set only while Execute runs, so they hold no
        /// value until then.
        /// </summary>
        public string UserRole { get; private set; }

        public string ReferenceNumber { get; private set; }

        public string Author { get; private set; }

        public string PrintClientName { get; private set; }

        #endregion PROPERTIES

        #region CONSTRUCTORS

        public GetUserDetailsFromConsolidationActivity()
        {
            this.InitializeComponent();
        }

        #endregion CONSTRUCTORS

        #region OVERRIDES

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Logger.DebugFormat("Activity is: {0}", Name);

            // This check sits outside the try block, so anything it raises skips the error logging
            // in the catch below.
            Guard.Check.PropertyNotNull(this.ConsolidationBusinessObjectSummary, "ConsolidationBusinessObjectSummary");

            try
            {
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug("Fetching Consolidation object");
                // `as` yields null when the loaded object is not a Consolidation, and the guard on
                // the next line checks the result before any member is read.
                var consolidation = this.ConsolidationBusinessObjectSummary.GetBusinessObject(persistenceManager) as Consolidation;
                Guard.Check.ValidBusinessObject(consolidation);

                ReferenceNumber = consolidation.ConsolidationReference;

                // An explicit UserId always wins. With an empty UserId, a set ModifiedBy is used,
                // and a null ModifiedBy gives Guid.Empty.
                var userId = this.UserId == Guid.Empty ? (consolidation.ModifiedBy ?? Guid.Empty) : this.UserId;

                Logger.DebugFormat("Fetching User object for UserId: {0}", userId);
                // An empty id gives the persistence manager's null entity instead of a lookup, so
                // the code below tests it with IsBusinessObjectNull rather than against null.
                User user = userId == Guid.Empty ? persistenceManager.GetNullEntity<User>() : persistenceManager.GetEntity<User>(new PrimaryKey(typeof(User), userId));

                // Without a real user, the author falls back to the literal "Author".
                if (BusinessObjectFunctions.IsBusinessObjectNull(user)) Author = "Author";
                else Author = user.UserName;

                // Any consolidation type other than air export, not only ocean, takes the ocean
                // role type.
                if (consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(persistenceManager))
                    this.GetUserRole<ExportAirRole>(user);
                else
                    this.GetUserRole<ExportOceanRole>(user);
            }
            catch (Exception e)
            {
                Logger.Error("Exception occured while executing activity", e);
                // The bare throw keeps the original stack trace and lets the exception leave the
                // activity after it is logged.
                throw;
            }


            // All the work is synchronous, so the activity closes at once.
            return ActivityExecutionStatus.Closed;
        }

        #endregion OVERRIDES

        #region METHODS

        /// <summary>
        /// Only the first role of the requested type is used, so when a user has several, the order
        /// from RolesOfType decides which one applies.
        /// </summary>
        void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));

            var activeRole = user.RolesOfType<TRole>().FirstOrDefault();
            if (BusinessObjectFunctions.IsBusinessObjectNull(activeRole))
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);
                // Placeholder values are used when no role of this type is found.
                PrintClientName = ".";
                UserRole = "Unknown Role";
            }
            else
            {
                PrintClientName = activeRole.PrintClientName;
                UserRole = activeRole.RoleName;

                Logger.DebugFormat("PrintClientName is {0}", PrintClientName);
                Logger.DebugFormat("UserRole is {0}", UserRole);
            }

        }


        #endregion METHODS

        #region Windows Workflow Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [DebuggerNonUserCode, GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetUserDetailsFromConsolidationActivity";
        }

        #endregion Windows Workflow Designer generated code

        #region NESTED TYPES

        private class GetUserDetailsFromConsolidationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetUserDetailsFromConsolidationActivity;

                // An object of the wrong type is treated as a misuse and throws, instead of being
                // added as a validation error.
                if (null == activity)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetUserDetailsFromConsolidationActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent skips the summary check.
                if (activity.Parent != null)
                {
                    CheckBusinessObject(activity, errors);
                }

                return errors;
            }

            private static void CheckBusinessObject(GetUserDetailsFromConsolidationActivity activity, ValidationErrorCollection errors)
            {
                // Either a direct value or a binding satisfies the rule. Error 5001 is raised only
                // when both are missing, and the false argument marks it as an error rather than a
                // warning.
                if (activity.ConsolidationBusinessObjectSummary == null && activity.GetBinding(GetUserDetailsFromConsolidationActivity.ConsolidationBusinessObjectSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.ConsolidationBusinessObjectSummary);
                    errors.Add(new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName));
                }
            }
        }

        #endregion NESTED TYPES
    }
}
