using System;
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


namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Printing
{
    [ActivityValidator(typeof(GetPrintConfigurationFromJobHeaderActivityValidator))]
    public class GetPrintConfigurationFromJobHeaderActivity : Activity, IGetPrintClientConfigurationFromBusinessObjectActivity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty JobHeaderBusinessObjectSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromJobHeaderActivity>(x => x.JobHeaderBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(GetPrintConfigurationFromJobHeaderActivity));

        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<GetPrintConfigurationFromJobHeaderActivity>(x => x.UserId), typeof(Guid), typeof(GetPrintConfigurationFromJobHeaderActivity));

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary JobHeaderBusinessObjectSummary
        {
            get { return (BusinessObjectSummary) GetValue(JobHeaderBusinessObjectSummaryProperty); }
            set { SetValue(JobHeaderBusinessObjectSummaryProperty, value); }
        }

        public Guid UserId
        {
            get { return (Guid) GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        public string PrintClientName { get; private set; }

        public string UserRole { get; private set; }

        public string Badge { get; private set; }

        public GetPrintConfigurationFromJobHeaderActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(JobHeaderBusinessObjectSummary, "JobHeaderBusinessObjectSummary");

            try
            {
                Logger.Debug("About to create persistence manager connection");
                PersistenceManager pm = new PersistenceManagerFactory().CreatePersistenceManager();

                Logger.Debug("About to get job header business object");
                JobHeader jobHeader = (JobHeader) JobHeaderBusinessObjectSummary.GetBusinessObject(pm);

                if (UserId == Guid.Empty)
                    UserId = jobHeader.ModifiedBy != Guid.Empty ? jobHeader.ModifiedBy : jobHeader.CreatedBy;

                Logger.Debug("About to get user information");
                User user = pm.GetEntity<User>(UserQueries.GetUserByUserId(UserId));
                if (user.IsBusinessObjectNull())
                {
                    Logger.Debug("Unable to identify user: Using defaults");
                    PrintClientName = ".";
                    UserRole = "Unknown Role";
                    return ActivityExecutionStatus.Closed;
                }

                if (jobHeader.JobType == JobTypeDataRow.AirExport(pm))
                    GetUserRole<ExportAirRole>(user);
                else if (jobHeader.JobType == JobTypeDataRow.AirImport(pm))
                    GetUserRole<ImportAirRole>(user);
                else if (jobHeader.JobType == JobTypeDataRow.OceanExport(pm))
                    GetUserRole<ExportOceanRole>(user);
                else
                    GetUserRole<ImportOceanRole>(user);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private void GetUserRole<TRole>(User user) where TRole : RoleBase, IRole
        {
            Logger.DebugFormat("Looking for role of type: {0}", typeof(TRole));
            TRole userRole = user.RolesOfType<TRole>().FirstOrDefault();

            if (userRole.IsBusinessObjectNull())
            {
                Logger.DebugFormat("No role of type {0} configured for user {1}", typeof(TRole), user.UserName);

                PrintClientName = ".";
                UserRole = "Unknown Role";
            }
            else
            {
                PrintClientName = userRole.PrintClientName;
                UserRole = userRole.RoleName;

                Logger.DebugFormat("PrintClientName is {0}", PrintClientName);
                Logger.DebugFormat("UserRole is {0}", UserRole);
            }
        }

        #region Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "GetPrintConfigurationFromJobHeaderActivity";
        }

        #endregion

        private class GetPrintConfigurationFromJobHeaderActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                GetPrintConfigurationFromJobHeaderActivity activity =
                    obj as GetPrintConfigurationFromJobHeaderActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (
                                                                          GetPrintConfigurationFromJobHeaderActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent == null)
                    return errors;

                CheckJobHeaderBusinessObjectSummary(activity, errors);

                return errors;
            }

            private static void CheckJobHeaderBusinessObjectSummary(GetPrintConfigurationFromJobHeaderActivity activity,
                                                                    ValidationErrorCollection errors)
            {
                if (activity.JobHeaderBusinessObjectSummary == null &&
                    activity.GetBinding(JobHeaderBusinessObjectSummaryProperty) == null)
                {
                    var propertyName =
                        activity.GetMemberName<GetPrintConfigurationFromJobHeaderActivity, BusinessObjectSummary>(
                            x => x.JobHeaderBusinessObjectSummary);

                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false,
                        propertyName);

                    errors.Add(error);
                }
            }
        }
    }
}
