/*
 * Marks one agent inventory row as a local prearrival from inside a workflow. The row's Guid comes
 * from the AgentInventoryId dependency property, which can be set directly or bound to another
 * activity's value. Execute checks that the Guid is not empty, sets the prearrival flag on the row
 * through a direct data access context and saves. The nested validator runs at design or compile
 * time and reports an error when the id is neither set nor bound.
 */
using System;
using System.Linq.Expressions;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Common;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Agent
{
    [ActivityValidator(typeof (SetLocalPrearrivalFlagOnAgentInventoryActivity.SetLocalPrearrivalFlagOnAgentInventoryValidator))]
    public class SetLocalPrearrivalFlagOnAgentInventoryActivity : Activity
    {
        /// <summary>
        /// The property name comes from a lambda, so it stays in step with the AgentInventoryId CLR
        /// property if that property is renamed.
        /// </summary>
        public static DependencyProperty AgentInventoryIdProperty =
            DependencyProperty.Register(
                CYRETIX.Common.Utilities.GetMemberName(
                    (SetLocalPrearrivalFlagOnAgentInventoryActivity x) => x.AgentInventoryId),
                typeof (Guid),
                typeof (SetLocalPrearrivalFlagOnAgentInventoryActivity));

        public SetLocalPrearrivalFlagOnAgentInventoryActivity()
        {
            InitializeComponent();
        }

        [ValidationOption(ValidationOption.Required)]
        public Guid AgentInventoryId
        {
            get { return ((Guid) (base.GetValue(AgentInventoryIdProperty))); }

            set { base.SetValue(AgentInventoryIdProperty, value); }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // A bound value can still resolve to Guid.Empty at runtime, so this guard repeats the
            // validator's rule and throws before any data access is created.
            Check.PropertyNotEmptyGuid(AgentInventoryId, this.GetMemberName(x => AgentInventoryId));

            var dataContext = DirectDataAccessFactory.Create();

            // This has no deadlock retry, unlike the finalising activity, so an exception from
            // Update or SaveChanges leaves Execute.
            dataContext.AgentInventory(AgentInventoryId)
                       .IsAgentPrearrival(true)
                       .Update();
            dataContext.SaveChanges();

            ActivityExecutionStatus status = ActivityExecutionStatus.Closed;
            return status;
        }

        #region Activity Designer generated code

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "SetLocalPrearrivalFlagOnAgentInventoryActivity";
        }

        #endregion

        #region Nested type: SetLocalPrearrivalFlagOnAgentInventoryValidator

        private class SetLocalPrearrivalFlagOnAgentInventoryValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetLocalPrearrivalFlagOnAgentInventoryActivity;

                // Being handed another activity type is a wiring error, so it throws instead of
                // adding to the error list.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType,
                                                                      obj.GetType(),
                                                                      typeof (
                                                                          SetLocalPrearrivalFlagOnAgentInventoryActivity
                                                                          )));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                // An activity with no parent, such as one open on its own in the designer, skips
                // the id check.
                if (activity.Parent != null)
                {
                    CheckAgentInventoryId(activity, errors);
                }

                return errors;
            }

            private static void CheckAgentInventoryId(SetLocalPrearrivalFlagOnAgentInventoryActivity activity,
                                                      ValidationErrorCollection errors)
            {
                // An empty id that is bound passes, because the value arrives at runtime. An empty
                // id that is also unbound adds error 5001 as an error, not a warning, against the
                // AgentInventoryId property.
                if (activity.AgentInventoryId == Guid.Empty && activity.GetBinding(AgentInventoryIdProperty) == null)
                {
                    string memberName = activity.GetMemberName(x => x.AgentInventoryId);
                    var error = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                        5001,
                        false,
                        memberName);
                    errors.Add(error);
                }
            }
        }

        #endregion
    }
}
