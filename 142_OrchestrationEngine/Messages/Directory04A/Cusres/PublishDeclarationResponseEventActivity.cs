/*
 * Builds a workflow step that turns an EDI response message and a declaration summary into a
 * published event. The designer part passes SourceMessage and DeclarationSummary into a
 * payload-generating child. It then runs an if/else whose single branch starts the notification
 * child only when the CheckEventPayloadWasSet rule condition holds. That child takes its content
 * and event name from the generator's EventPayload and EventName. The children must run in this
 * order, because both the condition and the publish read what the generator produced.
 */
using System;
using System.CodeDom;
using System.Linq.Expressions;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory04A.Cusres
{
    [ActivityValidator(typeof(PublishDeclarationResponseEventActivity.PublishDeclarationResponseEventActivityValidator))]
    public partial class PublishDeclarationResponseEventActivity : SequenceActivity
    {
        /// <summary>
        /// The registered name is taken from the SourceMessage expression, so the name and the
        /// property stay in step on rename.
        /// </summary>
        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PublishDeclarationResponseEventActivity>(x => x.SourceMessage),
                                        typeof(IEdiMessage),
                                        typeof(PublishDeclarationResponseEventActivity));
        /// <summary>
        /// The generator child reads this through its CusresMessage binding when the sequence runs,
        /// so the enclosing workflow must set it or bind it.
        /// </summary>
        public IEdiMessage SourceMessage
        {
            get { return (IEdiMessage)GetValue(SourceMessageProperty); }
            set { SetValue(SourceMessageProperty, value); }
        }

        public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<PublishDeclarationResponseEventActivity>(x => x.DeclarationSummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(PublishDeclarationResponseEventActivity));
        /// <summary>
        /// A binding of the same kind forwards this to the generator child's DeclarationSummary
        /// input.
        /// </summary>
        public BusinessObjectSummary DeclarationSummary
        {
            get { return (BusinessObjectSummary)GetValue(DeclarationSummaryProperty); }
            set { SetValue(DeclarationSummaryProperty, value); }
        }

        public PublishDeclarationResponseEventActivity()
        {
            InitializeComponent();
        }

        private class PublishDeclarationResponseEventActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as PublishDeclarationResponseEventActivity;
                // Being handed any other type is a wiring mistake, so it throws instead of adding
                // a validation error.
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(PublishDeclarationResponseEventActivity)));

                var errors = base.ValidateProperties(manager, obj);
                // The property checks run only once the activity sits inside a parent; on its own,
                // as a root, it passes with just the base validation.
                if (activity.Parent != null)
                {
                    CheckSourceMessage(activity, errors);
                    CheckDeclarationSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckSourceMessage(PublishDeclarationResponseEventActivity activity, ValidationErrorCollection errors)
            {
                // Either a literal value or a binding satisfies the rule. Only when both are
                // missing is error 5001 added, as an error rather than a warning, keyed to the
                // property name.
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.SourceMessage);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckDeclarationSummary(PublishDeclarationResponseEventActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DeclarationSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
