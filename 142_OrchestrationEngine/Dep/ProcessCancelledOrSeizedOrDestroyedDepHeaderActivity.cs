/* Target Framework: 4.0 */

using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Job;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep
{
    /// <summary>
    /// WorkflowLibrary - ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity
    /// Processes a Dep header that customs has reported as cancelled, seized or destroyed.
    /// </summary>
    [ActivityValidator(typeof(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity.ProcessCancelledOrSeizedOrDestroyedDepHeaderActivityValidator))]
    public partial class ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity : SequenceActivity
    {
        #region properties

        /// <summary>
        /// Gets or sets the Dependency Property DepHeaderSummaryProperty for the property DepHeaderSummary.
        /// </summary>
        public static DependencyProperty DepHeaderSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity>(x => x.DepHeaderSummary), typeof(BusinessObjectSummary), typeof(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity));

        /// <summary>
        /// Gets or sets the summary of the Dep header being processed.
        /// </summary>
        public BusinessObjectSummary DepHeaderSummary
        {
            // The getter goes through GetValue, so at run time it returns the value bound from the
            // parent activity. InitializeComponent binds GetJobHeader, each SetDepState and
            // SetCustomsStatus child, DeleteDepHeaderRecord (through DepHeaderSummary.Id) and the
            // Entity parameter of the invoked workflow to this property.
            get { return (BusinessObjectSummary)GetValue(DepHeaderSummaryProperty); }
            set { SetValue(DepHeaderSummaryProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Dependency Property DepResponseSummaryProperty for the property DepResponseSummary.
        /// </summary>
        public static DependencyProperty DepResponseSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity>(x => x.DepResponseSummary), typeof(BusinessObjectSummary), typeof(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity));

        /// <summary>
        /// Gets or sets the summary of the Dep response holding the ICS code.
        /// </summary>
        public BusinessObjectSummary DepResponseSummary
        {
            // Read only by GetIcsCode, whose result decides which branch of CheckIcsCode runs.
            get { return (BusinessObjectSummary)GetValue(DepResponseSummaryProperty); }
            set { SetValue(DepResponseSummaryProperty, value); }
        }
        /// <summary>
        /// Gets or sets the Dependency Property RequestingClientProperty for the property RequestingClient.
        /// </summary>
        public static DependencyProperty RequestingClientProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity>(x => x.RequestingClient), typeof(string), typeof(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity));

        /// <summary>
        /// Gets or sets the client who is requesting a change to the data associated with the Dep.
        /// </summary>
        public string RequestingClient
        {
            // Passed unchanged as the RequestingClient parameter of
            // InvokeSendDisassociationMessagesWorkflow.
            get { return (string)GetValue(RequestingClientProperty); }
            set { SetValue(RequestingClientProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Dependency Property UserIdProperty for the property UserId.
        /// </summary>
        public static DependencyProperty UserIdProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity>(x => x.UserId), typeof(Guid), typeof(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity));

        /// <summary>
        /// Gets or sets the GUID of the user who is requesting a change to the data associated with the Dep.
        /// </summary>
        public Guid UserId
        {
            // Passed as the UserId parameter of the invoked disassociation workflow; as a Guid it
            // can never be null, which is why its validator checks only for a binding.
            get { return (Guid)GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the Dependency Property GatewayNameProperty for the property GatewayName.
        /// </summary>
        public static DependencyProperty GatewayNameProperty = DependencyProperty.Register(Utilities.GetMemberName<ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity>(x => x.GatewayName), typeof(string), typeof(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity));

        /// <summary>
        /// Gets or sets the name of the gateway used to build the disassociation process uri.
        /// </summary>
        public string GatewayName
        {
            // Only GetDisassociationProcessUri reads it; a null or empty name makes the
            // destination URI null.
            get { return (string)GetValue(GatewayNameProperty); }
            set { SetValue(GatewayNameProperty, value); }
        }

        /// <summary>
        /// Starts false and becomes true only through SetDisaccociateMucrFlag, which the ICS 05,
        /// 07, 09 and 92 branches run; ICS 91 and the unexpected-code branch leave it false.
        /// Nothing in this class sets it back to false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool disassociationRequired;

        /// <summary>
        /// Gets a value indicating whether a disassociation message is to be sent to EACD
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "This warning is obtuse.  I am unsure what the workflow activities story is in relation to XML comments - but they are not normal design patterns.")]
        public bool DisassociationRequired
        {
            get { return disassociationRequired; }
            private set { disassociationRequired = value; }
        }

        /// <summary>
        /// Gets a <see cref="ProcessUri"/> that uniquely identifies the component to which the response message will be
        /// sent.
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "This warning is obtuse.  I am unsure what the workflow activities story is in relation to XML comments - but they are not normal design patterns.")]
        public ProcessUri DisassociationProcessuri
        {
            // Worked out again on every read rather than stored, so it reflects GatewayName at the
            // moment the invoke activity reads its DestinationProcessUri binding.
            get { return GetDisassociationProcessUri(); }
        }

        /// <summary>
        /// Becomes true only in the ICS 92 branch, through SetDepRecordToBeDeleted; the
        /// IsDeletionRequired branch that runs ExpungeTask sits inside the disassociation branch.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        bool depRecordRequiresDeletion;

        /// <summary>
        /// Gets a value indicating whether the Dep Record Requires deletion
        /// </summary>
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1600:ElementsMustBeDocumented", Justification = "This warning is obtuse.  I am unsure what the workflow activities story is in relation to XML comments - but they are not normal design patterns.")]
        public bool DepRecordRequiresDeletion
        {
            get { return depRecordRequiresDeletion; }
            private set { depRecordRequiresDeletion = value; }
        }

        #endregion

        /// <summary>
        /// Initializes a new instance of the activity.
        /// </summary>
        public ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity()
        {
            // Must run first: it creates InvokeSendDisassociationMessagesWorkflow with
            // DummyWorkflow as its target, which SetTargetWorkflow may then replace.
            InitializeComponent();
            // Any exception here, including the one raised when a host has no entry assembly and
            // GetEntryAssembly returns null, is swallowed and the activity keeps the DummyWorkflow
            // target.
            try
            {
                // Compares only the simple assembly name, the part of FullName before the first
                // comma, ignoring case. The real target is looked up only when the entry process
                // is the orchestration engine; in any other host DummyWorkflow stays.
                if (Assembly.GetEntryAssembly().FullName.Split(',')[0].Trim().Equals("CYRETIX.Sequoia.OrchestrationEngine", StringComparison.InvariantCultureIgnoreCase))
                {
                    SetTargetWorkflow();
                }
            }
            catch (Exception)
            {
            }
        }

        private void SetTargetWorkflow()
        {
            // Finds the send workflow by its full type name as a string rather than by a
            // compile-time reference; a null result leaves the existing target in place.
            var type = OrchestrationEngineTypeResolver.GetOrchestrationEngineType("CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send.SendDepDisassociationMessageWorkflow");
            if (type != null)
            {
                InvokeSendDisassociationMessagesWorkflow.TargetWorkflow = type;
            }
        }

        private ProcessUri GetDisassociationProcessUri()
        {
            return string.IsNullOrEmpty(GatewayName) ?
                null : new ProcessUri(string.Format("process://ukcinv.eacd.{0}", GatewayName.ToLower(CultureInfo.InvariantCulture)));
        }

        /// <summary>
        /// ExecuteCode handler shared by four code activities; sender and e are unused and it only
        /// raises DisassociationRequired.
        /// </summary>
        private void SetDisaccociateMucrFlag(object sender, EventArgs e)
        {
            DisassociationRequired = true;
        }

        /// <summary>
        /// Handler of IcsCode92SetDepRecordToBeDeleted, which runs in the same branch as the ICS 92
        /// disassociation flag step, so deletion is only requested when DisassociationRequired is
        /// also true.
        /// </summary>
        private void SetDepRecordToBeDeleted(object sender, EventArgs e)
        {
            DepRecordRequiresDeletion = true;
        }

        #region class definition

        /// <summary>
        /// Registered through the ActivityValidator attribute on the class, so the workflow tooling
        /// calls it whenever this activity is validated.
        /// </summary>
        private class ProcessCancelledOrSeizedOrDestroyedDepHeaderActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                // Only this activity type is accepted; any other object raises
                // InvalidOperationException instead of adding a validation error.
                var activity = obj as ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity;
                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity)));
                }

                // Errors from the base validator come first, and the checks below add to the same
                // collection.
                var errors = base.ValidateProperties(manager, obj);

                // A null Parent means the activity is being validated by itself rather than inside
                // a workflow, so the property checks are skipped and only the base errors are
                // returned.
                if (activity.Parent != null)
                {
                    // Each check adds at most one error, all numbered 5001 with PropertyName set,
                    // so an activity with none of its inputs configured gets five.
                    CheckDepHeaderSummary(activity, errors);
                    CheckDepResponseSummary(activity, errors);
                    CheckUserId(activity, errors);
                    CheckGatewayName(activity, errors);
                    CheckRequestingClient(activity, errors);
                }
                return errors;
            }

            private static void CheckRequestingClient(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity activity, ValidationErrorCollection errors)
            {
                // Passes if either a literal value or a binding is present; an empty string counts
                // as a value and passes.
                if (activity.RequestingClient == null && activity.GetBinding(RequestingClientProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.RequestingClient);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001) { PropertyName = propertyName };
                    errors.Add(error);
                }
            }

            private static void CheckGatewayName(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GatewayName == null && activity.GetBinding(GatewayNameProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.GatewayName);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001) { PropertyName = propertyName };
                    errors.Add(error);
                }
            }

            private static void CheckUserId(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity activity, ValidationErrorCollection errors)
            {
                // Only the binding is tested, because a Guid cannot be null, so a value assigned
                // directly, even Guid.Empty, still produces the error.
                if (activity.GetBinding(UserIdProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.UserId);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedGuid, propertyName), 5001) { PropertyName = propertyName };
                    errors.Add(error);
                }
            }

            private static void CheckDepHeaderSummary(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as the other reference-typed inputs: it passes when there is either a
                // non-null value or an ActivityBind.
                if (activity.DepHeaderSummary == null && activity.GetBinding(DepHeaderSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.DepHeaderSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001) { PropertyName = propertyName };
                    errors.Add(error);
                }
            }

            private static void CheckDepResponseSummary(ProcessCancelledOrSeizedOrDestroyedDepHeaderActivity activity, ValidationErrorCollection errors)
            {
                if (activity.DepResponseSummary == null && activity.GetBinding(DepResponseSummaryProperty) == null)
                {
                    // GetMemberName turns the lambda into the property name used in both the
                    // message and PropertyName, so the two stay in step if the property is
                    // renamed.
                    var propertyName = activity.GetMemberName(x => x.DepResponseSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001) { PropertyName = propertyName };
                    errors.Add(error);
                }
            }
        }
        #endregion
    }
}
