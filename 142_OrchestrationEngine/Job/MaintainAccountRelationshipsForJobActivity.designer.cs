namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.Factory;
    using CYRETIX.Sequoia.Common.Resources;


    [ActivityValidator(typeof(MaintainAccountRelationshipsForJobActivity.MaintainAccountRelationshipsForJobActivityValidator))]
    public class MaintainAccountRelationshipsForJobActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        public static System.Workflow.ComponentModel.DependencyProperty JobHeaderSummaryProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<MaintainAccountRelationshipsForJobActivity>(x => x.JobHeaderSummary), typeof(CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary), typeof(MaintainAccountRelationshipsForJobActivity));
        
        public BusinessObjectSummary JobHeaderSummary
        {
            get
            {
                return ((CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)(base.GetValue(MaintainAccountRelationshipsForJobActivity.JobHeaderSummaryProperty)));
            }
            set
            {
                base.SetValue(MaintainAccountRelationshipsForJobActivity.JobHeaderSummaryProperty, value);
            }
        }
        
        public MaintainAccountRelationshipsForJobActivity()
        {
            this.InitializeComponent();
        }

        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            if (null == JobHeaderSummary)
            {
                return ActivityExecutionStatus.Closed;
            }

            try
            {
                var jobHeader = GetJobHeader();
                if(jobHeader.IsBusinessObjectNull())
                {
                    return ActivityExecutionStatus.Closed;
                }

                MaintainRelationships(jobHeader);
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        static void MaintainRelationships(JobHeader jobHeader)
        {
            try
            {
                Logger.Debug("About to create persistence manager connection");
                var persistenceManager = jobHeader.PersistenceManager;

                var relationship = AccountRelationship.CheckAndCreate(persistenceManager, jobHeader.Customer, jobHeader.Consignee, jobHeader.Consignor);

                Logger.Debug("About to do save changes to account relationship");
                
                if (!relationship.IsNullEntity)
                    persistenceManager.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                throw;
            }
        }

        JobHeader GetJobHeader()
        {
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            return JobHeaderSummary.GetBusinessObject(persistenceManager) as JobHeader;
        }

        #region Activity_InitializeComponent

        [System.Diagnostics.DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "MaintainAccountRelationshipsForJobActivity";
        }

        #endregion

        class MaintainAccountRelationshipsForJobActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as MaintainAccountRelationshipsForJobActivity;
                if (null == activity)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(MaintainAccountRelationshipsForJobActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (null != activity.Parent)
                {
                    CheckJobHeaderSummary(activity, errors);
                }

                return errors;
            }

            static void CheckJobHeaderSummary(MaintainAccountRelationshipsForJobActivity activity, ValidationErrorCollection errors)
            {
                if (null == activity.JobHeaderSummary && null == activity.GetBinding(JobHeaderSummaryProperty))
                {
                    var propertyName = activity.GetMemberName(x => x.JobHeaderSummary);
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), (int)ValidationErrorCode.PropertyMustBeBoundOrNotNull, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }

    }

}
