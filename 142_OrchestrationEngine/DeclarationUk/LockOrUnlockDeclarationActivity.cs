/*
 * Sets or clears the lock flag on one declaration as a step in a Windows Workflow Foundation
 * workflow. Execute reads the DeclarationId and LockOrUnlock dependency properties and turns the
 * enum into a boolean. It then updates the declaration through a newly created direct data access
 * context and calls SaveChanges on it. A nested validator checks that DeclarationId is bound once
 * the activity sits in a workflow.
 */
using System;
using System.CodeDom;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof (LockOrUnlockDeclarationActivity.LockOrUnlockDeclarationValidator))]
    public partial class LockOrUnlockDeclarationActivity : Activity
    {
        [NonSerialized]
        private static readonly ILoggingService Logger =
            new LoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The registered name is taken from the DeclarationId lambda, so renaming the property
        /// also renames the registration.
        /// </summary>
        public static DependencyProperty DeclarationIdProperty =
            DependencyProperty.Register(Utilities.GetMemberName<LockOrUnlockDeclarationActivity>(
                x => x.DeclarationId), typeof (Guid),
                                        typeof (LockOrUnlockDeclarationActivity));
        
        [ValidationOption(ValidationOption.Required)]
        public Guid DeclarationId
        {
            get { return (Guid) GetValue(DeclarationIdProperty); }
            set { SetValue(DeclarationIdProperty, value); }
        }

        public static DependencyProperty LockOrUnlockProperty =
            DependencyProperty.Register(Utilities.GetMemberName<LockOrUnlockDeclarationActivity>(
                x => x.LockOrUnlock), typeof (LockDeclarationEnum),
                                        typeof (LockOrUnlockDeclarationActivity));
        

        [ValidationOption(ValidationOption.Required)]
        public LockDeclarationEnum LockOrUnlock
        {
            get { return (LockDeclarationEnum) GetValue(LockOrUnlockProperty); }
            set { SetValue(LockOrUnlockProperty, value); }
        }

        public LockOrUnlockDeclarationActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // Guards DeclarationId before any logging or data access, passing the property name
            // for the failure message.
            Check.PropertyNotEmptyGuid(DeclarationId,
                                       this.GetMemberName(x => x.DeclarationId));

            Logger.DebugFormat("Activity is: {0}", Name);

            try
            {
                // Only LockDeclarationEnum.Lock gives true; every other value of the enum is
                // treated as an unlock.
                var lockDeclaration = LockOrUnlock == LockDeclarationEnum.Lock;

                Logger.Debug("Getting Datacontext");
                var context = DirectDataAccessFactory.Create();

                Logger.DebugFormat("Updating Lock Status to {0} data for declaration id: {1}", lockDeclaration, DeclarationId);
                context.Declaration(DeclarationId).Locked(lockDeclaration).Update();

                Logger.Debug("About to save changes");
                // Called on the same context that received the update and after it, so the lock
                // change is part of what gets saved.
                context.SaveChanges();

            } catch(Exception e)
            {
                Logger.Error("Exception occured while executing activity", e);
                // The bare throw keeps the original stack trace after logging, so the exception
                // still faults the activity and the workflow sees the failure.
                throw;
            }

            // The work completes synchronously, so the activity reports Closed at once rather than
            // Executing.
            return ActivityExecutionStatus.Closed;
        }

        #region Validator

/// <summary>
/// Attached through the ActivityValidator attribute on the class, so workflow validation calls it
/// for each instance.
/// </summary>
private class LockOrUnlockDeclarationValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as LockOrUnlockDeclarationActivity;
                // Any other object type throws instead of producing a validation error.
                if (activity == null)
                    throw new InvalidOperationException(
                        string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(),
                                      typeof (LockOrUnlockDeclarationActivity)));

                var result = base.ValidateProperties(manager, obj);

                // A parentless activity, such as one being designed on its own, is not checked;
                // the binding rule applies only once it is placed in a workflow.
                if (activity.Parent != null)
                {
                    CheckDeclarationId(activity, result);
                }


                return result;
            }

            private static void CheckDeclarationId(LockOrUnlockDeclarationActivity activity,
                                                   ValidationErrorCollection errors)
            {
                // Only the binding is tested; a DeclarationId value assigned directly on the
                // activity does not meet this rule.
                if (activity.GetBinding(DeclarationIdProperty) == null)
                {
                    var fieldName = activity.GetMemberName(x => x.DeclarationId);
                    // Error number 5001 with isWarning false, so validation fails, reported
                    // against the DeclarationId property name.
                    var error =
                        new ValidationError(
                            string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull,
                                          fieldName), 5001, false, fieldName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
