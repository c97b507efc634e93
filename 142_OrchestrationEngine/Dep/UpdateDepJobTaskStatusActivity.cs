using System;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    [ActivityValidator(typeof(UpdateDepJobTaskStatusActivity.UpdateDepJobTaskStatusActivityValidator))]
    public class UpdateDepJobTaskStatusActivity : Activity
    {
        [NonSerialized]
        static readonly ILoggingService Logger = new LoggingService(
                MethodBase.GetCurrentMethod().DeclaringType);

        [NonSerialized]
        private readonly Guid m_PermittedToProgressState = new System.Guid("8738f15b-4f12-43f2-8951-9e8400ea11fa");

        public static readonly DependencyProperty DepSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateDepJobTaskStatusActivity>(x => x.DepSummary),
                                                                                                   typeof(BusinessObjectSummary),
                                                                                                   typeof(UpdateDepJobTaskStatusActivity));

        public BusinessObjectSummary DepSummary
        {
            get { return (BusinessObjectSummary)GetValue(DepSummaryProperty); }
            set { SetValue(DepSummaryProperty, value); }
        }

        public UpdateDepJobTaskStatusActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(DepSummary, this.GetMemberName(x => x.DepSummary));

            try
            {
                Logger.Debug("About to create persistence manager connection");
                var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
                
                Logger.Debug("About to get dep header business objects");
                var depHeader = DepSummary.GetBusinessObject(persistenceManager) as DepHeader;
                Check.ValidBusinessObject(depHeader);

                if (depHeader.JobTaskStatus.IsBusinessObjectNull() || depHeader.Declaration.JobHeader.IsBusinessObjectNull() || depHeader.DepStateID == m_PermittedToProgressState)
                {
                    return ActivityExecutionStatus.Closed;
                }

                bool isDepTaskComplete = depHeader.IsDepTaskComplete();

                Logger.Debug("About to create data context");
                var sequoiaContext = DirectDataAccessFactory.Create();

                Logger.Debug("About to update job task status");
                sequoiaContext.JobTaskStatus(depHeader.JobTaskStatus.JobTaskStatusID)
                    .IsCompleted(isDepTaskComplete)
                    .ModifiedOn(DateTime.Now)
                    .CompletedOn(DateTime.Now)
                    .Update();

                Logger.Debug("About to update job header");
                sequoiaContext.JobHeader(depHeader.Declaration.JobHeader.JobHeaderID)
                    .ModifiedOn(DateTime.Now)
                    .Update();

                Logger.Debug("About to do save changes");
                sequoiaContext.SaveChanges();
            }
            catch (Exception e)
            {
                Logger.Error("Unexpected error occurred {0}", e);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private class
            UpdateDepJobTaskStatusActivityValidator :
                ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager,
                                                                         object obj)
            {
                var activity = obj as UpdateDepJobTaskStatusActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof(UpdateDepJobTaskStatusActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager,
                                                                           obj);

                if (activity.Parent != null)
                {
                    CheckDepSummary(activity,
                                          errors);
                }
                return errors;
            }

            private static void CheckDepSummary(UpdateDepJobTaskStatusActivity activity,
                                                      ValidationErrorCollection errors)
            {
                if (activity.DepSummary == null && activity.GetBinding(UpdateDepJobTaskStatusActivity.DepSummaryProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.DepSummary);

                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                                                  memberName),
                                                    5001,
                                                    false,
                                                    memberName);
                    errors.Add(error);
                }
            }                 
        }
       
        /// <summary>
        /// Initialize Component method for the workflow sequence
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("","")]
        private void InitializeComponent()
        {
            this.Name = "UpdateDepJobTaskStatusActivity";
        }
    }
}
