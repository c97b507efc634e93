/*
 * Records, as one workflow step, whether a single job header is pending disassociation. The
 * workflow supplies the job header key and the flag value through two dependency properties.
 * Execute writes the flag through a direct data access context and then saves it. The nested
 * validator is attached by the attribute in the designer part, and it reports when the key is
 * neither set nor bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using CYRETIX.Common;
    using static CYRETIX.Common.Guard;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.DirectDataAccess;


    public partial class SetIsPendingDisassociationActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger = new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Identifies the job header row to update; it is held in a dependency property so that a
        /// workflow can bind it to another activity's output.
        /// </summary>
        public Guid JobHeaderPrimaryKey
        {
            get { return (Guid)GetValue(JobHeaderPrimaryKeyProperty); }
            set { SetValue(JobHeaderPrimaryKeyProperty, value); }
        }

        public static readonly DependencyProperty JobHeaderPrimaryKeyProperty = DependencyProperty.Register(Utilities.GetMemberName<SetIsPendingDisassociationActivity>(x => x.JobHeaderPrimaryKey), typeof(Guid), typeof(SetIsPendingDisassociationActivity));

        /// <summary>
        /// This value is copied as-is onto the job header, so the same activity can set the flag or
        /// clear it.
        /// </summary>
        public bool IsPendingDisassociation
        {
            get { return (bool)GetValue(IsPendingDisassociationProperty); }
            set { SetValue(IsPendingDisassociationProperty, value); }
        }

        public static readonly DependencyProperty IsPendingDisassociationProperty = DependencyProperty.Register(Utilities.GetMemberName<SetIsPendingDisassociationActivity>(x => x.IsPendingDisassociation), typeof(bool), typeof(SetIsPendingDisassociationActivity));

        public SetIsPendingDisassociationActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Checks the key, stages the update, then saves; any exception is logged and rethrown so
        /// the step faults instead of reporting Closed.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // This run-time check stops an empty key from reaching the data layer, which the
            // design-time validator allows as long as the property is bound.
            Check.PropertyNotEmptyGuid(JobHeaderPrimaryKey, this.GetMemberName(x => x.JobHeaderPrimaryKey));

            try
            {
                Logger.Debug("About to create data context");
                var dataContext = DirectDataAccessFactory.Create();

                Logger.Debug("About to update job header");
                // Targets the row by key and sets only the pending-disassociation field, on the
                // same context that is saved below.
                dataContext.JobHeader(JobHeaderPrimaryKey)
                           .IsPendingDisassociation(IsPendingDisassociation)
                           .Update();
                    
                Logger.Debug("About to save changes");
                dataContext.SaveChanges();
            }
            catch (Exception ex)
            {
                Logger.Error("Unexpected error occurred {0}", ex);
                // A bare throw keeps the original stack trace after logging.
                throw;
            }

            return ActivityExecutionStatus.Closed;
        }

        private class SetIsPendingDisassociationActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetIsPendingDisassociationActivity;
                // The as-cast yields null for any other activity type, and the message names both
                // the actual and the expected type.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetIsPendingDisassociationActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // An activity with no parent, such as one validated outside a workflow, skips the
                // property check.
                if (activity.Parent != null)
                {
                    CheckJobHeaderPrimaryKey(activity, errors);
                }

                return errors;
            }

            private static void CheckJobHeaderPrimaryKey(SetIsPendingDisassociationActivity activity, ValidationErrorCollection errors)
            {
                // Only both conditions together are an error: an empty key with a binding passes,
                // because the bound value is resolved at run time.
                if (activity.JobHeaderPrimaryKey == Guid.Empty && activity.GetBinding(SetIsPendingDisassociationActivity.JobHeaderPrimaryKeyProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.JobHeaderPrimaryKey);
                    // The error uses number 5001, its false argument marks it as an error rather
                    // than a warning, and it is attached to the property name.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
