using System;
using System.Linq;
using System.Linq.Expressions;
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

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    [ActivityValidator(typeof(GetPrintConfigurationFromConsolidationActivity.GetPrintConfigurationFromConsolidationActivityValidator))]
    public class GetPrintConfigurationFromConsolidationActivity : Activity, IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        public GetPrintConfigurationFromConsolidationActivity()
        {
            InitializeComponent();
        }

        #region Overriden dependecy properties

        [NonSerialized] private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        public static readonly DependencyProperty ConsolidationBusinessObjectSummaryProperty =
           DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromConsolidationActivity>(x => x.ConsolidationBusinessObjectSummary), 
           typeof(BusinessObjectSummary), typeof(GetPrintConfigurationFromConsolidationActivity));
        
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary ConsolidationBusinessObjectSummary
        {
            get { return ((BusinessObjectSummary)(GetValue(ConsolidationBusinessObjectSummaryProperty))); }
            set { SetValue(ConsolidationBusinessObjectSummaryProperty, value); }
        }

        public static readonly DependencyProperty UserIdProperty =
           DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromConsolidationActivity>(x => x.UserId),
           typeof(Guid), typeof(GetPrintConfigurationFromConsolidationActivity));

        public Guid UserId
        {
            get { return ((Guid)(GetValue(UserIdProperty))); }
            set { SetValue(UserIdProperty, value); }
        }

        #endregion

        public string PrintClientName { get; private set; }
        public string UserRole { get; private set; }
        public string Badge { get; private set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            CYRETIX.Common.Guard.Check.PropertyNotNull(ConsolidationBusinessObjectSummary, "ConsolidationBusinessObjectSummary");

            try
            {
                Logger.Debug("About to create persistence manager connection");
                var pm = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get consolidation business object");
                var consolidation = (CYRETIX.Sequoia.BusinessObjectModel.Consolidation)ConsolidationBusinessObjectSummary.GetBusinessObject(pm);
                if (UserId == Guid.Empty) UserId = consolidation.ModifiedBy ?? consolidation.CreatedBy;

                Logger.Debug("About to get  user information");


                var user = pm.GetEntity<BusinessObjectModel.User>(UserQueries.GetUserByUserId(UserId));
                if (user.IsBusinessObjectNull())
                {
                    Logger.Debug("Unable to identify user: Using defaults");
                    PrintClientName = ".";
                    UserRole = "Unknown Role";
                    return ActivityExecutionStatus.Closed;
                }
                
                if (consolidation.ConsolidationType == ConsolidationTypeDataRow.AirExport(pm))
                {
                    GetUserRole<ExportAirRole>(user);
                }
                else if (consolidation.ConsolidationType == ConsolidationTypeDataRow.OceanExport(pm))
                {
                    GetUserRole<ExportOceanRole>(user);
                }
                else
                {
                    GetUserRole<BusinessObjectModel.ImportOceanRole>(user);
                }
            }
            catch (Exception exception)
            {
                Logger.Error("Unexpected error occurred {0}", exception);
                throw;
            }
            return ActivityExecutionStatus.Closed;
        }

        private void GetUserRole<TRole>(BusinessObjectModel.User user) where TRole : RoleBase  , IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}" , typeof(TRole));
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

                Logger.DebugFormat("PrintClientName is {0}" , PrintClientName);
                Logger.DebugFormat("UserRole is {0}" , UserRole);
            }
        }

        #region Validator

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetPrintConfigurationFromConsolidationActivity";
        }

        class GetPrintConfigurationFromConsolidationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties( ValidationManager manager, object obj)
            {
                var activity = obj as GetPrintConfigurationFromConsolidationActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(
                        WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetPrintConfigurationFromConsolidationActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckConsolidationBusinessObjectSummary(activity, errors);
                }
                return errors;
            }

            private static void CheckConsolidationBusinessObjectSummary(GetPrintConfigurationFromConsolidationActivity activity, ValidationErrorCollection errors)
            {
                if (activity.ConsolidationBusinessObjectSummary == null && activity.GetBinding(ConsolidationBusinessObjectSummaryProperty) == null)
                {
                    var parameterName = activity.GetMemberName((Expression<Func<GetPrintConfigurationFromConsolidationActivity, BusinessObjectSummary>>)(x => x.ConsolidationBusinessObjectSummary));

                    var propertyError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, parameterName), 5001, false, parameterName);

                    errors.Add(propertyError);
                }
            }
        }

        #endregion
    }
}
