/*
 * Runs inside a Windows Workflow Foundation workflow and applies a received EDI message to a
 * stored DepHeader record before saving it. The workflow supplies the gateway name, a summary that
 * locates the DepHeader, and the source message, each through a dependency property so it can be
 * bound. Execute loads the DepHeader through a persistence manager, asks a facade chosen for the
 * message to translate the message into it, then saves through that same manager. A nested
 * validator reports any of the three properties that is neither set nor bound.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using static CYRETIX.Common.Guard;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Translators;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory00A.Ukcinv
{
    /// <summary>
    /// Attaching the validator here lets workflow validation call it for every instance of this
    /// activity.
    /// </summary>
    [ActivityValidator(typeof(UpdateDepHeaderFromResponseActivity.UpdateDepHeaderFromResponseActivityValidator))]
    public class UpdateDepHeaderFromResponseActivity : Activity
    {
        /// <summary>
        /// The registered name comes from a lambda selecting GatewayName, so it follows the
        /// property's own name rather than a separate string literal.
        /// </summary>
        public static readonly DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName((UpdateDepHeaderFromResponseActivity x) => x.GatewayName), typeof(string), typeof(UpdateDepHeaderFromResponseActivity));
        public string GatewayName
        {
            get
            {
                return (string)GetValue(GatewayNameProperty);
            }
            set
            {
                SetValue(GatewayNameProperty, value);
            }
        }

        /// <summary>
        /// Holds only a summary; the actual DepHeader is loaded from it in Execute.
        /// </summary>
        public static DependencyProperty DepHeaderSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName((UpdateDepHeaderFromResponseActivity x) => x.DepHeaderSummary), typeof(BusinessObjectSummary), typeof(UpdateDepHeaderFromResponseActivity));
        public BusinessObjectSummary DepHeaderSummary
        {
            get
            {
                return (BusinessObjectSummary)GetValue(DepHeaderSummaryProperty);
            }
            set
            {
                SetValue(DepHeaderSummaryProperty, value);
            }
        }

        /// <summary>
        /// The runtime type of this message decides which facade Execute gets from
        /// MessageFacadeFactory.
        /// </summary>
        public static DependencyProperty SourceMessageProperty = DependencyProperty.Register(Utilities.GetMemberName((UpdateDepHeaderFromResponseActivity x) => x.SourceMessage), typeof(IEdiMessage), typeof(UpdateDepHeaderFromResponseActivity));
        public IEdiMessage SourceMessage
        {
            get
            {
                return (IEdiMessage)GetValue(SourceMessageProperty);
            }
            set
            {
                SetValue(SourceMessageProperty, value);
            }
        }

        public UpdateDepHeaderFromResponseActivity()
	    {
		    InitializeComponent();
	    }

        /// <summary>
        /// Does all its work synchronously in one call: check inputs, load, translate, save, and
        /// close.
        /// </summary>
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // GatewayName and DepHeaderSummary are checked here; SourceMessage is required only by
            // the validator.
            Check.PropertyNotNullString(GatewayName, this.GetMemberName(x => x.GatewayName));
            Check.PropertyNotNull(DepHeaderSummary, this.GetMemberName(x => x.DepHeaderSummary));

            var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
            // The cast with as yields null when the summary resolves to some other business object
            // type, and that result is passed straight to the validity check.
            var depHeader = DepHeaderSummary.GetBusinessObject(persistenceManager) as DepHeader;
            Check.ValidBusinessObject(depHeader);

            var messageFacadeFactory = new MessageFacadeFactory();
            var messageFacade = messageFacadeFactory.Get(SourceMessage);
            // The facade writes the message data into depHeader, which was loaded through
            // persistenceManager, so the save below must follow this call.
            messageFacade.Translate(GatewayName, depHeader);

            // Commits through the same manager that loaded depHeader.
            persistenceManager.SaveChanges();

            // Returning Closed tells the runtime the activity is already finished and needs no
            // later callback.
            return ActivityExecutionStatus.Closed;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "UpdateDepHeaderFromResponseActivity";
        }

        /// <summary>
        /// Runs at validation time, when bound values are not yet known, so it can only check that
        /// each input is either set or bound.
        /// </summary>
        private class UpdateDepHeaderFromResponseActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as UpdateDepHeaderFromResponseActivity;
                if (activity == null)
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateDepHeaderFromResponseActivity)));

                var errors = base.ValidateProperties(manager, obj);

                // Properties are checked only once the activity sits inside a parent; an activity
                // with no parent yields just the base class errors.
                if (activity.Parent != null)
                {
                    CheckDepHeaderSummary(activity, errors);
                    CheckGatewayName(activity, errors);
                    CheckSourceMessage(activity, errors);
                }
                return errors;
            }

            private static void CheckGatewayName(UpdateDepHeaderFromResponseActivity activity, ValidationErrorCollection errors)
            {
                // An error is added only when both the value and the binding are missing; either
                // one is enough.
                if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.GatewayName);
                    // Error number 5001 is shared by all three checks; setting PropertyName ties
                    // each error to its property.
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001);
                    error.PropertyName = name;
                    errors.Add(error);
                }
            }

            private static void CheckDepHeaderSummary(UpdateDepHeaderFromResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DepHeaderSummary == null && activity.GetBinding(DepHeaderSummaryProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.DepHeaderSummary);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001);
                    error.PropertyName = name;
                    errors.Add(error);
                }
            }

            private static void CheckSourceMessage(UpdateDepHeaderFromResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.SourceMessage == null && activity.GetBinding(SourceMessageProperty) == null)
                {
                    string name = activity.GetMemberName(x => x.SourceMessage);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, name), 5001);
                    error.PropertyName = name;
                    errors.Add(error);
                }
            }
        }
    }
}
