/*
 * Resolves the print client, user role, badge role and reference text for a customs declaration,
 * as a Windows Workflow activity. Execute loads the declaration through a new persistence manager
 * and, when no user id was bound, takes it from the declaration's modifier or creator. It then
 * looks up the user. The badge role comes from the SAD header or else the offline entry. The
 * user's role is picked by import or export direction and by air or ocean badge mode through
 * GetUserRole, which supplies the print client name and role name. Results are kept in private-set
 * properties read through the interface, and a nested validator makes the declaration summary
 * required at design time.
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
using FensaFen.Common.EntityModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    /// <summary>
    /// Ties the nested validator to this type so workflow validation runs
    /// CheckDepHeaderBusinessObjectSummary.
    /// </summary>
    [ActivityValidator(typeof(GetPrintConfigurationFromDeclarationActivityValidator))]
    public class GetPrintConfigurationFromDeclarationActivity : Activity,
        IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        #region Constants

        /// <summary>
        /// One logger shared by all instances, named after the declaring type.
        /// </summary>
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Private Fields

        /// <summary>
        /// Backing fields for the output properties; they are plain fields rather than dependency
        /// properties and are written only while Execute runs.
        /// </summary>
        private string _printClientName;
        private string _userRole;
        private string _badge;
        private string _reference;


        #endregion

        #region Dependency properties

        /// <summary>
        /// Defines the dependency property for <see cref="DeclarationBusinessObjectSummary"/>
        /// </summary>
        public static readonly DependencyProperty DeclarationBusinessObjectSummaryProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<GetPrintConfigurationFromDeclarationActivity>(x => x.DeclarationBusinessObjectSummary)
                                        , typeof (BusinessObjectSummary), typeof (GetPrintConfigurationFromDeclarationActivity));

        /// <summary>
        /// Defines the dependency property for <see cref="UserId"/>.
        /// </summary>
        public static readonly DependencyProperty UserIdProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<GetPrintConfigurationFromDeclarationActivity>(x => x.UserId)
                                        , typeof (Guid), typeof (GetPrintConfigurationFromDeclarationActivity));

        #endregion

        /// <summary>
        /// The declaration business object summary
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DeclarationBusinessObjectSummaryProperty);
            }
            set
            {
                SetValue(DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        /// <summary>
        /// If still Guid.Empty when Execute runs, this is overwritten with the declaration's
        /// ModifiedBy, or CreatedBy when ModifiedBy has no value.
        /// </summary>
        public Guid UserId
        {
            get { return (Guid)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        #region IGetPrintClientConfigurationFromBusinessObjectActivity


        /// <summary>
        /// Holds "." whenever no matching role is found or no user can be identified.
        /// </summary>
        public string PrintClientName
        {
            get { return _printClientName; }
            private set
            {
                _printClientName = value;
            }
        }

        public string UserRole
        {
            get { return _userRole; }
            private set
            {
                _userRole = value;
            }
        }

        /// <summary>
        /// Set by GetBadgeFromDeclaration, and set again in the fallback branch of the two
        /// configuration methods when no air or ocean role applies.
        /// </summary>
        public string Badge
        {
            get { return _badge; }
            private set { _badge = value; }
        }

        /// <summary>
        /// Stays unset when Execute returns early, that is when the user is not found.
        /// </summary>
        public string Reference
        {
            get { return _reference; }
            private set { _reference = value; }
        }

        #endregion

        public GetPrintConfigurationFromDeclarationActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns Closed on every normal path; any exception is logged and rethrown, so the
        /// workflow sees the fault.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Throws before any database work if the summary is null.
            Guard.Check.PropertyNotNull(DeclarationBusinessObjectSummary, "DeclarationBusinessObjectSummary");
            try
            {
                Logger.Debug("About to create persistence manager connection");
                var manager = new PersistenceManagerFactory().CreatePersistenceManager();
                Logger.Debug("About to get declaration business object");
                var declaration = (Declaration)DeclarationBusinessObjectSummary.GetBusinessObject(manager);

                // Lets the activity run without a bound user by falling back to whoever last
                // touched the declaration.
                if (UserId == Guid.Empty) UserId = declaration.ModifiedBy ?? declaration.CreatedBy;

                Logger.Debug("About to get user information");
                var user = manager.GetEntity<User>(UserQueries.GetUserByUserId(UserId));
                // Defaults apply only when there is neither a user nor any badge source. Badge and
                // Reference are left unset on this path.
                if (user.IsBusinessObjectNull() && declaration.SadHeader.IsBusinessObjectNull() && declaration.OfflineEntry.IsBusinessObjectNull())
                {
                    Logger.Debug("Unable to identify user: Using defaults");
                    PrintClientName = ".";
                    UserRole = "Unknown Role";
                    return ActivityExecutionStatus.Closed;
                }
                Logger.Debug("About to get badge from declaration");
                // Runs before the user check so Badge is filled even when the user lookup fails
                // but a header or offline entry exists.
                GetBadgeFromDeclaration(declaration);

                // Without a user no role lookup is possible, so PrintClientName keeps the "."
                // written by GetBadgeFromDeclaration and UserRole is not set.
                if (user.IsBusinessObjectNull()) return ActivityExecutionStatus.Closed;

                Logger.Debug("Setting configuration from offline entry");
                // An offline entry takes priority here, while GetBadgeFromDeclaration prefers the
                // SAD header; the two choices agree only when one of the two sources is null.
                if (!declaration.OfflineEntry.IsBusinessObjectNull())
                    SetConfigurationFromOffLineEntry(user, manager, declaration);
                else
                    SetConfigurationFromSadHeader(user, manager, declaration);
            }
            catch (Exception ex)
            {
                // The bare throw keeps the original stack trace after logging.
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        /// <summary>
        /// Writes "." as the default print client, which GetUserRole may later replace.
        /// </summary>
        private void GetBadgeFromDeclaration(Declaration declaration)
        {
            PrintClientName = ".";
            Badge = declaration.SadHeader.IsBusinessObjectNull()
                         ? declaration.OfflineEntry.Badge.Role
                         : declaration.SadHeader.Badge.Role;
        }

        private void SetConfigurationFromOffLineEntry(User user, PersistenceManager manager, Declaration declaration)
        {
            // Branches are tried in order. For example, an export declaration with an ocean badge
            // fails the two air tests and matches the third, so ExportOceanRole is looked up. Any
            // other mode falls to the last branch, which only sets Badge and leaves
            // PrintClientName and UserRole unchanged.
            if (declaration.DeclarationType.IsExport && declaration.OfflineEntry.Badge.BadgeMode == BadgeMode.Air(manager))
                GetUserRole<ExportAirRole>(user);
            else if (declaration.DeclarationType.IsImport && declaration.OfflineEntry.Badge.BadgeMode == BadgeMode.Air(manager))
                GetUserRole<ImportAirRole>(user);
            else if (declaration.DeclarationType.IsExport && declaration.OfflineEntry.Badge.BadgeMode == BadgeMode.Ocean(manager))
                GetUserRole<ExportOceanRole>(user);
            else if (declaration.DeclarationType.IsImport && declaration.OfflineEntry.Badge.BadgeMode == BadgeMode.Ocean(manager))
                GetUserRole<ImportOceanRole>(user);
            else
                Badge = declaration.OfflineEntry.Badge.Role;

            // With ConsignmentReference "C1" and PartNumber "2", Reference becomes "C1 - 2". With
            // an empty or null part number it is just "C1".
            if (string.IsNullOrEmpty(declaration.OfflineEntry.PartNumber))
                Reference = declaration.OfflineEntry.ConsignmentReference;
            else
                Reference = string.Format("{0} - {1}", declaration.OfflineEntry.ConsignmentReference, declaration.OfflineEntry.PartNumber);

        }

        /// <summary>
        /// Mirrors SetConfigurationFromOffLineEntry, but reads the badge and the UCR from the SAD
        /// header.
        /// </summary>
        private void SetConfigurationFromSadHeader(User user, PersistenceManager manager, Declaration declaration)
        {
            if (declaration.DeclarationType.IsExport && declaration.SadHeader.Badge.BadgeMode == BadgeMode.Air(manager))
                GetUserRole<ExportAirRole>(user);
            else if (declaration.DeclarationType.IsImport && declaration.SadHeader.Badge.BadgeMode == BadgeMode.Air(manager))
                GetUserRole<ImportAirRole>(user);
            else if (declaration.DeclarationType.IsExport && declaration.SadHeader.Badge.BadgeMode == BadgeMode.Ocean(manager))
                GetUserRole<ExportOceanRole>(user);
            else if (declaration.DeclarationType.IsImport && declaration.SadHeader.Badge.BadgeMode == BadgeMode.Ocean(manager))
                GetUserRole<ImportOceanRole>(user);
            else
                Badge = declaration.SadHeader.Badge.Role;

            // The reference is the declaration UCR, with " - " and the part number appended when a
            // part number is present.
            if (string.IsNullOrEmpty(declaration.SadHeader.DeclartionUcrPartNumber))
                Reference = declaration.SadHeader.DeclarationUcr;
            else
                Reference = string.Format("{0} - {1}", declaration.SadHeader.DeclarationUcr, declaration.SadHeader.DeclartionUcrPartNumber);

        }

        /// <summary>
        /// Takes the first role of type TRole the user holds. Without one, it writes the same
        /// defaults that Execute uses for an unknown user.
        /// </summary>
        private void GetUserRole<TRole>(User user)
            where TRole : RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));
            var role = user.RolesOfType<TRole>().FirstOrDefault();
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

        /// <summary>
        /// Gives the activity its default name in the workflow.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            Name = "GetPrintConfigurationFromDeclarationActivity";
        }

        /// <summary>
        /// Design-time validator that reports a missing declaration summary as a validation error.
        /// </summary>
        private class GetPrintConfigurationFromDeclarationActivityValidator : ActivityValidator
        {
            /// <summary>
            /// Throws rather than reporting an error when handed an object of another type, because
            /// that means the attribute was applied to the wrong activity.
            /// </summary>
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetPrintConfigurationFromDeclarationActivity;
                if (activity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetPrintConfigurationFromDeclarationActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // Checks only when the activity sits inside a workflow, so validating the bare
                // activity type yields no error for an unbound summary.
                if (activity.Parent != null)
                {
                    CheckDepHeaderBusinessObjectSummary(activity, errors);
                }

                return errors;

            }

            private static void CheckDepHeaderBusinessObjectSummary(
                GetPrintConfigurationFromDeclarationActivity activity,
                ValidationErrorCollection errors)
            {
                // An error is added only when the property has neither a value nor a binding. It
                // uses code 5001, is not a warning, and is tied to the property name so designers
                // can highlight it.
                if (activity.DeclarationBusinessObjectSummary == null
                    && activity.GetBinding(DeclarationBusinessObjectSummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.DeclarationBusinessObjectSummary);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
                        5001, false, propertyName);

                    errors.Add(error);
                }
            }
        }
    }
}
