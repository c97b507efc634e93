using System;
using System.Linq;
using System.Threading;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    [ActivityValidator(typeof(UpdateJobHeaderFinalisedStatusActivityValidator))]
    public class UpdateJobHeaderFinalisedStatusActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public static readonly DependencyProperty JobHeaderSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<UpdateJobHeaderFinalisedStatusActivity>(x => x.JobHeaderSummary), typeof (BusinessObjectSummary), typeof (UpdateJobHeaderFinalisedStatusActivity));

        public BusinessObjectSummary JobHeaderSummary
        {
            get { return ((BusinessObjectSummary)GetValue(JobHeaderSummaryProperty)); }
            set { SetValue(JobHeaderSummaryProperty, value); }
        }

        public UpdateJobHeaderFinalisedStatusActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(JobHeaderSummary, this.GetMemberName(x=>x.JobHeaderSummary));

            var attempts = 0;
            while (true)
            {
                try
                {
                    Logger.Debug("About to create persistence manager connection");
                    var persistenceManagerFactory = new PersistenceManagerFactory();
                    var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

                    Logger.Debug("About to get job header business object");
                    var jobHeader = JobHeaderSummary.GetBusinessObject(persistenceManager) as JobHeader;
                    Check.ValidBusinessObject(jobHeader);

                    var finalisingJob = jobHeader.CanJobBeFinalised();

                    // already finalised
                    if (finalisingJob && jobHeader.Finalised != null)
                    {
                        break;
                    }

                    Logger.Debug("About to create data context");
                    var dataContext = DirectDataAccessFactory.Create();

                    Logger.Debug("About to get job header data row");
                    var jobHeaderDataRow = dataContext.JobHeader(jobHeader.JobHeaderID);

                    Logger.Debug("About to update data row");
                    if (finalisingJob)
                        jobHeaderDataRow.Finalised((DateTime?) DateTime.Now);
                    else
                        jobHeaderDataRow.Finalised(null);

                    jobHeaderDataRow.ModifiedOn(DateTime.Now).Update();

                    Logger.Debug("About to do save changes");
                    dataContext.SaveChanges();
                    break;
                }
                catch (Exception ex)
                {
                    if(ex.Message.Contains("deadlock") && attempts < 3)
                    {
                        attempts++;
                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", attempts);
                        Thread.Sleep(1000);
                    }
                    else
                    { 
                        Logger.Error("Throwing the exception", ex);
                        throw;
                    }
                }
            }
            return ActivityExecutionStatus.Closed;
        }

        #region Designer generated code
        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "UpdateJobHeaderFinalisedStatusActivity";
        }
        #endregion

        private class UpdateJobHeaderFinalisedStatusActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateJobHeaderFinalisedStatusActivity;

                if (activity == null) throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateJobHeaderFinalisedStatusActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckJobHeaderSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckJobHeaderSummary(UpdateJobHeaderFinalisedStatusActivity activity, ValidationErrorCollection errors)
            {
                // Check that a job header summary is bound or was set directly
                if (activity.JobHeaderSummary == null && activity.GetBinding(JobHeaderSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.JobHeaderSummary);
                    var error = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
