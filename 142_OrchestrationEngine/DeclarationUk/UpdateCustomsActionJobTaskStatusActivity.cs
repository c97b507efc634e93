using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Reflection;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Linq.Expressions;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [global::System.Workflow.ComponentModel.Compiler.ActivityValidatorAttribute(typeof(global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UpdateCustomsActionJobTaskStatusActivity.UpdateCustomsActionJobTaskStatusActivityValidator))]
    public class UpdateCustomsActionJobTaskStatusActivity : System.Workflow.ComponentModel.Activity
    {
        [NonSerialized]
        private static readonly global::CYRETIX.Common.Logging.ILoggingService Logger = new LoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public static DependencyProperty DeclarationBusinessObjectSummaryProperty = global::System.Workflow.ComponentModel.DependencyProperty.Register(
        Utilities.GetMemberName<UpdateCustomsActionJobTaskStatusActivity>(x => x.DeclarationBusinessObjectSummary),
            typeof(global::CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary),
            typeof(global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UpdateCustomsActionJobTaskStatusActivity));

        public global::CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary DeclarationBusinessObjectSummary
        {
            get
            {
                return ((global::CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary)(base.GetValue(global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UpdateCustomsActionJobTaskStatusActivity.DeclarationBusinessObjectSummaryProperty)));
            }
            set
            {
                base.SetValue(global::CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.UpdateCustomsActionJobTaskStatusActivity.DeclarationBusinessObjectSummaryProperty, value);
            }
        }

        public UpdateCustomsActionJobTaskStatusActivity()
        {
            this.InitializeComponent();
        }
        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            Guard.Check.PropertyNotNull(DeclarationBusinessObjectSummary, "DeclarationBusinessObjectSummary");
            Logger.DebugFormat("Activity is: {0}", Name);
            try{
            var persistenceManagerFactory = new PersistenceManagerFactory();
            
            var persistenceManager = persistenceManagerFactory.CreatePersistenceManager();

            Logger.DebugFormat("Fetching data for declaration id: {0}", DeclarationBusinessObjectSummary.Id);
            var declaration = DeclarationBusinessObjectSummary.GetBusinessObject(persistenceManager) as Declaration;

            Guard.Check.ValidBusinessObject<Declaration>(declaration);

            if (declaration.JobHeader.IsBusinessObjectNull() || !declaration.AgentInventory.IsBusinessObjectNull())
            {
                Logger.Debug("Non-inventory linked Declaration is not linked to a Job so nothing to update");
                return ActivityExecutionStatus.Closed;
            }  

            var jobTaskStatus = declaration.JobTaskStatus;
            
            if(jobTaskStatus.IsBusinessObjectNull())
            {
                return ActivityExecutionStatus.Closed;
            }

            var isJobTaskComplete = declaration.IsCustomsActionTaskComplete();
                 
            Logger.Debug("Getting Datacontext");
            var db = DirectDataAccessFactory.Create();

            Logger.DebugFormat("Updating IsCompleted on JobTask to {0} data for task id: {1}", isJobTaskComplete, jobTaskStatus.JobTaskStatusID);
            db.JobTaskStatus(jobTaskStatus.JobTaskStatusID).IsCompleted(isJobTaskComplete).Update();

            Logger.DebugFormat("Updating Modified On JobHeader id: {1}", isJobTaskComplete, declaration.JobHeader.JobHeaderID);
            db.JobHeader(declaration.JobHeader.JobHeaderID).ModifiedOn(System.DateTime.Now).Update();

            Logger.Debug("About to save changes");
            db.SaveChanges();
            }
            catch(Exception ex)
            {
                Logger.Error("Exception occured while executing activity", ex);
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
             this.Name = "UpdateCustomsActionJobTaskStatusActivity";

        }

        private class UpdateCustomsActionJobTaskStatusActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateCustomsActionJobTaskStatusActivity;

                if (activity == null)
                { 
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateCustomsActionJobTaskStatusActivity)));
                }

                    var validationErrorCollection = base.ValidateProperties(manager, obj);

                    if (activity.Parent != null /*Designer Check*/)
                    {
                        CheckBusinessObjectSummary(activity, validationErrorCollection);
                    }

                    return validationErrorCollection;

            }

            private static void CheckBusinessObjectSummary(UpdateCustomsActionJobTaskStatusActivity activity, ValidationErrorCollection errors)
            {
                if ((activity.DeclarationBusinessObjectSummary == null) && (activity.GetBinding(UpdateCustomsActionJobTaskStatusActivity.DeclarationBusinessObjectSummaryProperty) == null))
                {
                    string memberName = activity.GetMemberName<UpdateCustomsActionJobTaskStatusActivity, BusinessObjectSummary>(parentActivity => parentActivity.DeclarationBusinessObjectSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }
            }
        }
    }
}
