#region

using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    [ActivityValidator(typeof (UpdateJobLinkedEntitiesModifiedOnActivityValidator))]
    public class UpdateJobLinkedEntitiesModifiedOnActivity : Activity
    {
        #region [ Fields ]

        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public static DependencyProperty JobHeaderSummaryProperty =
            DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<UpdateJobLinkedEntitiesModifiedOnActivity>(x => x.JobHeaderSummary),
                                        typeof (BusinessObjectSummary),
                                        typeof (UpdateJobLinkedEntitiesModifiedOnActivity));

        public static DependencyProperty PreventJobUpdateModifiedOnProperty =
            DependencyProperty.Register(
                CYRETIX.Common.Utilities.GetMemberName<UpdateJobLinkedEntitiesModifiedOnActivity>(x => x.PreventJobUpdateModifiedOn),
                typeof (bool), typeof (UpdateJobLinkedEntitiesModifiedOnActivity));

        #endregion

        #region [ Constructors ]

        public UpdateJobLinkedEntitiesModifiedOnActivity()
        {
            InitializeComponent();
        }

        #endregion

        #region [ Properties ]

        public BusinessObjectSummary JobHeaderSummary
        {
            get { return (BusinessObjectSummary) GetValue(JobHeaderSummaryProperty); }
            set { SetValue(JobHeaderSummaryProperty, value); }
        }

        public bool PreventJobUpdateModifiedOn
        {
            get { return (bool) GetValue(PreventJobUpdateModifiedOnProperty); }
            set { SetValue(PreventJobUpdateModifiedOnProperty, value); }
        }

        #endregion

        #region [ Methods - Protected ]

        protected override ActivityExecutionStatus Execute(
            ActivityExecutionContext executionContext)
        {
            if (JobHeaderSummary == null) return ActivityExecutionStatus.Closed;


            for (int i = 0; i < 4;)
            {
                try
                {
                    Logger.Debug("About to get job header");
                    JobHeader jobHeader = GetJobHeader();

                    if (BusinessObjectFunctions.IsBusinessObjectNull(jobHeader)) return ActivityExecutionStatus.Closed;

                    Logger.Debug("About to create data context");
                    DataContext context = DirectDataAccessFactory.Create();

                    Logger.Debug("About to update job header");

                    if (!PreventJobUpdateModifiedOn)
                        context.JobHeader(JobHeaderSummary.Id).ModifiedOn(DateTime.Now).Update();

                    Logger.Debug("About to update declarations");
                    foreach (var declaration in jobHeader.Declarations)
                    {
                        context.Declaration(declaration.DeclarationID).ModifiedOn(DateTime.Now).Update();
                    }

                    Logger.Debug("About to update agent inventory");
                    if (!BusinessObjectFunctions.IsBusinessObjectNull(jobHeader.AgentInventory))
                        context.AgentInventory(jobHeader.AgentInventory.AgentInventoryID).ModifiedOn(DateTime.Now).Update
                            ();

                    Logger.Debug("About to do save changes");
                    context.SaveChanges();
                    break;
                }
                catch (Exception exception)
                {
                    if (exception.Message.Contains("deadlock") && i < 3) //retry
                    {
                        i++;

                        Logger.WarnFormat("Retrying transaction after deadlock encountered. Attempt: {0}", i);
                        Thread.Sleep(1000);
                    }
                    else
                    {
                        Logger.Error("Throwing the exception", exception);
                        throw;
                    }
                }
            }


            return ActivityExecutionStatus.Closed;
        }

        #endregion

        #region [ Methods - Private ]

        private JobHeader GetJobHeader()
        {
            Logger.Debug("About to create persistence manager connection");
            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();

            Logger.Debug("About to get job header business object");
            var jobHeader = JobHeaderSummary.GetBusinessObject(persistenceManager) as JobHeader;

            return BusinessObjectFunctions.IsBusinessObjectNull(jobHeader)
                       ? persistenceManager.GetNullEntity<JobHeader>()
                       : jobHeader;
        }

        #endregion

        #region [ Methods - Initialization ]

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            Name = "UpdateJobLinkedEntitiesModifiedOnActivity";
        }

        #endregion

        #region Nested type: UpdateJobLinkedEntitiesModifiedOnActivityValidator

        private class UpdateJobLinkedEntitiesModifiedOnActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                UpdateJobLinkedEntitiesModifiedOnActivity activity = obj as UpdateJobLinkedEntitiesModifiedOnActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (UpdateJobLinkedEntitiesModifiedOnActivity)));
                }

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null) CheckDeclarationProperty(activity, errors);

                return errors;
            }

            private static void CheckDeclarationProperty(UpdateJobLinkedEntitiesModifiedOnActivity activity,
                                                         ValidationErrorCollection errors)
            {
                if (activity.GetBinding(JobHeaderSummaryProperty) != null) return;

                string propertyName = activity.GetMemberName(x => x.JobHeaderSummary);

                var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
                                                (int) JobEngineErrors.UnboundActivityProperty, false, propertyName);

                errors.Add(error);
            }
        }

        #endregion
    }
}
