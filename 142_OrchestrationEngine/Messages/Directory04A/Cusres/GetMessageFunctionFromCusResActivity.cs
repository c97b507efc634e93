/*
 * Reads the message function code out of an EDIFACT customs response during a workflow run. The
 * input message comes in through the bindable SourceMessage dependency property, and the result is
 * exposed through the read-only MessageFunctionCode property. Execute checks the message's runtime
 * type against three message classes and trims that class's MessageFunction value into the result.
 * A nested validator runs at design and compile time and flags an activity inside a workflow whose
 * SourceMessage has neither a value nor a binding.
 */
#region Using Directives

using System;
using System.CodeDom;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.Activities;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Runtime;

using Edi = CYRETIX.Sequoia.EdiMessages.Edifact;

using AopPatterns = CYRETIX.Sequoia.Common.AopPatterns;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Ukcres;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common.Resources;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    /// <summary>
    /// Ties the nested validator to this activity, so the workflow compiler and designer run its
    /// checks along with the base property checks.
    /// </summary>
    [ActivityValidator(typeof(GetMessageFunctionFromCusresActivity.GetMessageFunctionFromCusresValidator))]
    public class GetMessageFunctionFromCusresActivity : Activity
    {
        /// <summary>
        /// Backing store for the result. It lives on the activity instance, not in a dependency
        /// property, so it cannot be bound.
        /// </summary>
        string _MessageFunctionCode;

        public GetMessageFunctionFromCusresActivity()
        {
            InitializeComponent();
            // Starts the result as empty. If Execute gets a message of none of the three handled
            // types, the result keeps this value or whatever an earlier run set.
            MessageFunctionCode = string.Empty;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "GetMessageFunctionFromCusres";
        }

        /// <summary>
        /// The property name comes from a lambda over SourceMessage, so renaming the property keeps
        /// the registration in step.
        /// </summary>
        public static DependencyProperty SourceMessageProperty = System.Workflow.ComponentModel.DependencyProperty.Register(Utilities.GetMemberName<GetMessageFunctionFromCusresActivity>(x => x.SourceMessage), typeof(CYRETIX.Sequoia.EdiMessages.IEdiMessage), typeof(GetMessageFunctionFromCusresActivity));

        /// <summary>
        /// Marks the property as required to the workflow validation infrastructure.
        /// </summary>
        [System.Workflow.ComponentModel.Compiler.ValidationOption(System.Workflow.ComponentModel.Compiler.ValidationOption.Required)]
        public CYRETIX.Sequoia.EdiMessages.IEdiMessage SourceMessage
        {
            get
            {
                return ((CYRETIX.Sequoia.EdiMessages.IEdiMessage)(base.GetValue(GetMessageFunctionFromCusresActivity.SourceMessageProperty)));
            }
            set
            {
                base.SetValue(GetMessageFunctionFromCusresActivity.SourceMessageProperty, value);
            }
        }


        /// <summary>
        /// Other activities can read the result, but only the branches in Execute write it.
        /// </summary>
        public string MessageFunctionCode
        {
            get { return _MessageFunctionCode; }
            private set { _MessageFunctionCode = value; }
        }

        class GetMessageFunctionFromCusresValidator : System.Workflow.ComponentModel.Compiler.ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as GetMessageFunctionFromCusresActivity;

                // The validator only accepts this activity type, and passing any other type is
                // treated as a programming error rather than a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(GetMessageFunctionFromCusresActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                // The SourceMessage check runs only when the activity sits inside a parent
                // workflow. A lone activity definition is not flagged.
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                }
                return errors;
            }

            static void CheckSourceMessage(GetMessageFunctionFromCusresActivity activity, ValidationErrorCollection errors)
            {
                // Either condition is enough to pass: a literal value set at design time, or a
                // binding that supplies one at run time.
                if (activity.SourceMessage == null && activity.GetBinding(GetMessageFunctionFromCusresActivity.SourceMessageProperty) == null)
                {
                    var propName = activity.GetMemberName(x => x.SourceMessage);
                    // Error number 5001 with isWarning false, so an unbound, null SourceMessage
                    // blocks compilation instead of only warning.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propName), 5001, false, propName);
                    errors.Add(error);
                }
            }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            //first validate the source message is set.
            Check.PropertyNotNull(SourceMessage, this.GetMemberName(x => x.SourceMessage));
            // Type tests pick the branch. For example, a UkcresMessage whose MessageFunction is "9
            // " gives a MessageFunctionCode of "9".
            if(SourceMessage is CusresMessage)
                GetMessageFunctionCodeFromCusresMessage(SourceMessage as CusresMessage);
            else if (SourceMessage is CusresReportMessage)
                GetMessageFunctionCodeFromCusresReportMessage(SourceMessage as CusresReportMessage);
            else if (SourceMessage is UkcresMessage)
                GetMessageFunctionCodeFromUkcresMessage(SourceMessage as UkcresMessage);

            // All the work is synchronous, so the activity closes straight away.
            return ActivityExecutionStatus.Closed;
        }

        private void GetMessageFunctionCodeFromUkcresMessage(UkcresMessage message)
        {
            MessageFunctionCode = message.MessageFunction.Trim();
        }

        private void GetMessageFunctionCodeFromCusresReportMessage(CusresReportMessage message)
        {
            MessageFunctionCode = message.MessageFunction.Trim();
        }

        private void GetMessageFunctionCodeFromCusresMessage(CusresMessage message)
        {
            MessageFunctionCode = message.MessageFunction.Trim();
        }

        
    }
}
