/*
 * Builds a two-step workflow sequence that takes a GenralMessage and a gateway name. It runs
 * CreateNewTextMessageFromGenralMessageActivity first, then
 * RecordBusinessObjectUpdatedInMessageLogActivity against the supplied message log summary. The
 * outer activity holds its inputs as workflow dependency properties, and InitializeComponent binds
 * each child property to them by activity name and path, so the children read whatever value or
 * binding the outer activity carries. The result is exposed as TextMessageSummary, read from the
 * first child. A nested validator reports an error when the activity has a parent and any input is
 * neither set nor bound.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Genral
{
    #region Using Directives

    using System;
    using System.Diagnostics;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.Runtime;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Resources;
    using CYRETIX.Sequoia.EdiMessages;
    using CYRETIX.Sequoia.EdiMessages.Edifact;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912;
    using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Genral;

    using FensaFen.Persistence;

    using Microsoft.Practices.Unity;


    #endregion

    /// <summary>
    /// Ties the nested validator to this type, so workflow validation calls its ValidateProperties
    /// for each instance.
    /// </summary>
    [ActivityValidator(typeof(CreateNewTextMessageActivityValidator))]
    public class CreateNewTextMessageActivity : SequenceActivity
    {
        /// <summary>
        /// The registered name comes from the property through the lambda, but the bindings in
        /// InitializeComponent use literal path strings, so renaming a property means updating
        /// both.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<CreateNewTextMessageActivity>(activity => activity.GatewayName),
                typeof(string),
                typeof(CreateNewTextMessageActivity));

        public static readonly DependencyProperty SourceMessageProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<CreateNewTextMessageActivity>(activity => activity.SourceMessage),
                typeof(GenralMessage),
                typeof(CreateNewTextMessageActivity));

        public static readonly DependencyProperty MessageLogSummaryProperty =
            DependencyProperty.Register(
                Utilities.GetMemberName<CreateNewTextMessageActivity>(activity => activity.MessageLogSummary),
                typeof(BusinessObjectSummary),
                typeof(CreateNewTextMessageActivity));

        /// <summary>
        /// Second child in the sequence; its MessageLogToUpdate property is bound to this
        /// activity's MessageLogSummary.
        /// </summary>
        private RecordBusinessObjectUpdatedInMessageLogActivity RecordBusinessObjectUpdatedInMessageLog;

        /// <summary>
        /// First child in the sequence; its GatewayName and SourceGenralMessage are bound to this
        /// activity's inputs, and its NewTextMessageSummary backs TextMessageSummary.
        /// </summary>
        private CreateNewTextMessageFromGenralMessageActivity CreateTextMessageFromGenral;

        public CreateNewTextMessageActivity()
        {
            this.InitializeComponent();
        }

        public string GatewayName
        {
            [Aspects.WfDependencyDebugging]
            get
            {
                return (string)this.GetValue(GatewayNameProperty);
            }

            [Aspects.WfDependencyDebugging]
            set
            {
                this.SetValue(GatewayNameProperty, value);
            }
        }

        public GenralMessage SourceMessage
        {
            [Aspects.WfDependencyDebugging]
            get
            {
                return (GenralMessage)this.GetValue(SourceMessageProperty);
            }

            [Aspects.WfDependencyDebugging]
            set
            {
                this.SetValue(SourceMessageProperty, value);
            }
        }

        public BusinessObjectSummary MessageLogSummary
        {
            [Aspects.WfDependencyDebugging]
            get
            {
                return (BusinessObjectSummary)this.GetValue(MessageLogSummaryProperty);
            }

            [Aspects.WfDependencyDebugging]
            set
            {
                this.SetValue(MessageLogSummaryProperty, value);
            }
        }

        /// <summary>
        /// Has no setter and no dependency property, so it cannot be a binding target; every read
        /// goes straight to the first child's NewTextMessageSummary.
        /// </summary>
        public BusinessObjectSummary TextMessageSummary
        {
            get
            {
                return this.CreateTextMessageFromGenral.NewTextMessageSummary;
            }
        }

        /// <summary>
        /// Adds error 5001, flagged as not a warning, only when GatewayName has neither a literal
        /// value nor a binding; either one satisfies the check.
        /// </summary>
        private static void CheckGatewayName(CreateNewTextMessageActivity activity, ValidationErrorCollection errors)
        {
            if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.GatewayName);
                var message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName);
                var error = new ValidationError(message, 5001, false, propertyName);
                errors.Add(error);
            }
        }

        /// <summary>
        /// Same rule and error number as CheckGatewayName, applied to SourceMessage.
        /// </summary>
        private static void CheckSourceMessage(CreateNewTextMessageActivity activity, ValidationErrorCollection errors)
        {
            if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.SourceMessage);
                var message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName);
                var error = new ValidationError(message, 5001, false, propertyName);
                errors.Add(error);
            }
        }

        /// <summary>
        /// Same rule again, applied to MessageLogSummary, which feeds the log-recording child.
        /// </summary>
        private static void CheckMessageLogSummary(CreateNewTextMessageActivity activity, ValidationErrorCollection errors)
        {
            if (activity.MessageLogSummary == null && activity.GetBinding(MessageLogSummaryProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.MessageLogSummary);
                var message = string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName);
                var error = new ValidationError(message, 5001, false, propertyName);
                errors.Add(error);
            }
        }

        /// <summary>
        /// Each ActivityBind names this activity and one property path, so the children resolve
        /// their inputs through this activity. Children are added create-first, record-second, and
        /// SequenceActivity runs them in that order. CanModifyActivities must be true while
        /// Activities changes and is set back to false afterwards.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind bind1 = new ActivityBind();
            ActivityBind bind2 = new ActivityBind();
            ActivityBind bind3 = new ActivityBind();
            this.RecordBusinessObjectUpdatedInMessageLog = new RecordBusinessObjectUpdatedInMessageLogActivity();
            this.CreateTextMessageFromGenral = new CreateNewTextMessageFromGenralMessageActivity();

            bind1.Name = "CreateNewTextMessageActivity";
            bind1.Path = "MessageLogSummary";

            // RecordBusinessObjectUpdatedInMessageLog
            this.RecordBusinessObjectUpdatedInMessageLog.Name = "RecordBusinessObjectUpdatedInMessageLog";
            this.RecordBusinessObjectUpdatedInMessageLog.SetBinding(RecordBusinessObjectUpdatedInMessageLogActivity.MessageLogToUpdateProperty, bind1);

            bind2.Name = "CreateNewTextMessageActivity";
            bind2.Path = "GatewayName";
            bind3.Name = "CreateNewTextMessageActivity";
            bind3.Path = "SourceMessage";

            // CreateTextMessageFromGenral
            this.CreateTextMessageFromGenral.Name = "CreateTextMessageFromGenral";
            this.CreateTextMessageFromGenral.SetBinding(CreateNewTextMessageFromGenralMessageActivity.GatewayNameProperty, bind2);
            this.CreateTextMessageFromGenral.SetBinding(CreateNewTextMessageFromGenralMessageActivity.SourceGenralMessageProperty, bind3);
            
            // CreateNewTextMessageActivity
            this.Activities.Add(this.CreateTextMessageFromGenral);
            this.Activities.Add(this.RecordBusinessObjectUpdatedInMessageLog);
            this.Name = "CreateNewTextMessageActivity";
            this.CanModifyActivities = false;
        }

        private class CreateNewTextMessageActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateNewTextMessageActivity;
                // Reached when the validator is given another activity type; a null obj would
                // instead throw on the GetType call.
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateNewTextMessageActivity)));
                }

                // The base errors are collected first, and the input checks append to that same
                // collection.
                var baseErrors = base.ValidateProperties(manager, obj);

                // An instance with no parent skips the input checks, so it validates on its own;
                // once it is placed inside another workflow, each input must be set or bound.
                if (activity.Parent != null)
                {
                    CheckGatewayName(activity, baseErrors);
                    CheckSourceMessage(activity, baseErrors);
                    CheckMessageLogSummary(activity, baseErrors);
                }

                var errors = baseErrors;
                return errors;
            }
        }
    }
}
