using System;
using System.Diagnostics;
using System.Linq;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.CodeDom;
using System.Globalization;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv
{
    /// <summary>
    /// Workflow activity to set process urls for UKCINV association messages
    /// </summary>
    [ActivityValidator(typeof(SetProcessUriForAssociationMessagesActivity.SetProcessUriForAssociationMessagesActivityValidator))]
    public class SetProcessUriForAssociationMessagesActivity : Activity
    {
        /// <summary>
        /// Name of the gateway to use
        /// </summary>
        public string GatewayName
        {
            get { return (string)GetValue(SetProcessUriForAssociationMessagesActivity.GatewayNameProperty); }
            set { SetValue(SetProcessUriForAssociationMessagesActivity.GatewayNameProperty, value); }
        }

        /// <summary>
        /// Uri of process to call for associations
        /// </summary>
        public ProcessUri AssociationUri { get; private set; }

        /// <summary>
        /// Uri of process to call for closures
        /// </summary>
        public ProcessUri ClosureUri { get; private set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public SetProcessUriForAssociationMessagesActivity()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Execute activity logic
        /// </summary>
        /// <param name="executionContext"></param>
        /// <returns>Execution status of the activity</returns>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));

            AssociationUri = new ProcessUri(string.Concat("process://ukcinv.eac.", GatewayName.ToLower(CultureInfo.InvariantCulture).Trim()));
            ClosureUri = new ProcessUri(string.Concat("process://ukcinv.cst.", GatewayName.ToLower(CultureInfo.InvariantCulture).Trim()));

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode()]
        [System.CodeDom.Compiler.GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "SetProcessUriForAssociationMessagesActivity";
        }

        // Dependency properties.
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<SetProcessUriForAssociationMessagesActivity>(x => x.GatewayName), typeof(string), typeof(SetProcessUriForAssociationMessagesActivity));

        private class SetProcessUriForAssociationMessagesActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SetProcessUriForAssociationMessagesActivity;

                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SetProcessUriForAssociationMessagesActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, errors);
                }

                return errors;
            }

            private static void CheckGatewayName(SetProcessUriForAssociationMessagesActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GatewayName == null && activity.GetBinding(SetProcessUriForAssociationMessagesActivity.GatewayNameProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.GatewayName);
                    var validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }
    }
}
