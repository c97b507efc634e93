/*
 * Decides, as a Windows Workflow Foundation sequence, whether an Erts inventory receipt needs an
 * update sent on. Its only child is an if/else whose first branch condition loads the inventory
 * and compares its stored PiecesReceived with OriginalPiecesReceived. On a difference, that
 * condition sets ProcessUri and the branch invokes a child workflow with values bound from this
 * activity's properties. Otherwise, the condition clears the FrcTransmissionRequired flag in
 * storage and the second branch publishes an "ErtsReceiptCommitted" global notification. The
 * constructor swaps the invoked workflow type for the real one only inside the engine host, and a
 * nested validator checks the inputs.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Workflow.Activities;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Common;
using CYRETIX.Sequoia.Service.Contracts;
using FensaFen.Persistence;
using PostSharp.Aspects;
using System.ComponentModel.Design;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Erts
{
    [ActivityValidator(typeof(SendReceiptChangesForErtsActivityValidator))]
    public class SendReceiptChangesForErtsActivity : SequenceActivity
    {
        /// <summary>
        /// Registered under the property's own member name so that the ActivityBind paths set in
        /// InitializeComponent, such as "ErtsInventorySummary", resolve to it.
        /// </summary>
        public static readonly DependencyProperty ErtsInventorySummaryProperty = DependencyProperty.Register(
            Utilities.GetMemberName<SendReceiptChangesForErtsActivity>(x => x.ErtsInventorySummary),
            typeof (BusinessObjectSummary), typeof (SendReceiptChangesForErtsActivity));

        public BusinessObjectSummary ErtsInventorySummary
        {
            get { return (BusinessObjectSummary) GetValue(ErtsInventorySummaryProperty); }
            set { SetValue(ErtsInventorySummaryProperty, value); }
        }

        public static readonly DependencyProperty OriginalPiecesReceivedProperty = DependencyProperty.Register(
            Utilities.GetMemberName<SendReceiptChangesForErtsActivity>(x => x.OriginalPiecesReceived),
            typeof (int), typeof (SendReceiptChangesForErtsActivity));

        /// <summary>
        /// The pieces-received count before the change; CheckPiecesReceivedHasChanged compares it
        /// with the value now stored.
        /// </summary>
        public int OriginalPiecesReceived
        {
            get { return (int) GetValue(OriginalPiecesReceivedProperty); }
            set { SetValue(OriginalPiecesReceivedProperty, value); }
        }

        public static readonly DependencyProperty UserIdProperty = DependencyProperty.Register(
            Utilities.GetMemberName<SendReceiptChangesForErtsActivity>(x => x.UserId), typeof (Guid),
            typeof (SendReceiptChangesForErtsActivity));

        public Guid UserId
        {
            get { return (Guid) GetValue(UserIdProperty); }
            set { SetValue(UserIdProperty, value); }
        }


        public static readonly DependencyProperty RequestingClientProperty = DependencyProperty.Register(
            Utilities.GetMemberName<SendReceiptChangesForErtsActivity>(x => x.RequestingClient),
            typeof (string), typeof (SendReceiptChangesForErtsActivity));

        public string RequestingClient
        {
            get { return (string) GetValue(RequestingClientProperty); }
            set { SetValue(RequestingClientProperty, value); }
        }

        /// <summary>
        /// Assigned only by CheckPiecesReceivedHasChanged on the changed path, which runs before
        /// the invoke, and bound to the child workflow's DestinationProcessUri parameter.
        /// </summary>
        public ProcessUri ProcessUri { get; private set; }

        private IfElseBranchActivity NoChangesToSend;
        private PublishGlobalNotificationActivity PublishErtsReceiptCommitted;
        private InvokeWorkflowActivity InvokeErtsReceiptsToCcsukWorkflow;
        private IfElseBranchActivity TotalPiecesReceivedHasChanged;
        private IfElseActivity CheckUpdateMessageRequired;

        public SendReceiptChangesForErtsActivity()
        {
            InitializeComponent();
            // Exceptions are swallowed so construction never fails, for example where there is no
            // entry assembly; the invoke then keeps DummyWorkflow. The first comma-separated token
            // of the full name is the simple assembly name, compared case-insensitively.
            try
            {
                // This is a practical work-around, since we only have 1 assembly for both the designer integration and the executing bits
                if (Assembly.GetEntryAssembly().FullName.Split(new[] { ',' })[0].Trim().Equals("CYRETIX.Sequoia.OrchestrationEngine", StringComparison.InvariantCultureIgnoreCase))
                    SetTargetWorkflow();
            }
            catch (Exception)
            {
                //Ignored
            }
        }

        private void SetTargetWorkflow()
        {
            // The type is looked up by full name; if it is not found, TargetWorkflow stays as the
            // DummyWorkflow set in InitializeComponent.
            var type = OrchestrationEngineTypeResolver.GetOrchestrationEngineType("CYRETIX.Sequoia.OrchestrationEngine.Workflows.Send.ErtsReceiptsToCcsukWorkflow");
            if (type != null)
                InvokeErtsReceiptsToCcsukWorkflow.TargetWorkflow = type;
        }

        /// <summary>
        /// Code condition of the first branch, so it also has side effects: it either prepares
        /// ProcessUri for the invoke or clears the transmission flag.
        /// </summary>
        private void CheckPiecesReceivedHasChanged(object sender, ConditionalEventArgs e)
        {
            // A new persistence manager is created on each evaluation to load the current stored
            // state of the inventory.
            var manager = new PersistenceManagerFactory().CreatePersistenceManager();
            var ertsInventory = ErtsInventorySummary.GetBusinessObject(manager) as ErtsInventory;
            Guard.Check.ValidBusinessObject(ertsInventory);

            // Example: OriginalPiecesReceived 10 and stored 12 gives true, so the invoke runs;
            // with 10 and 10 the flag is cleared, the result is false, and NoChangesToSend runs
            // instead.
            if (ertsInventory.PiecesReceived != OriginalPiecesReceived)
            {
                ProcessUri = new ProcessUri("process://send.ertsreceipt.ccsuk");
                e.Result = true;
            }
            else
            {
                // Direct data access writes the flag by inventory id, separately from the
                // persistence manager; SaveChanges commits the queued Update.
                var rowInventory = DirectDataAccessFactory.Create();
                rowInventory.ErtsInventory(ertsInventory.ErtsInventoryID).FrcTransmissionRequired(false).Update();
                rowInventory.SaveChanges();
                e.Result = false;
            }
        }

        #region Designer generated code

        /// <summary>
        /// An if/else evaluates its branches in the order added. TotalPiecesReceivedHasChanged is
        /// added first with the code condition. NoChangesToSend has no condition, so it runs when
        /// that condition is false.
        /// </summary>
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind activitybind1 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding1 = new WorkflowParameterBinding();
            ActivityBind activitybind2 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding2 = new WorkflowParameterBinding();
            ActivityBind activitybind3 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding3 = new WorkflowParameterBinding();
            ActivityBind activitybind4 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding4 = new WorkflowParameterBinding();
            ActivityBind activitybind5 = new ActivityBind();
            WorkflowParameterBinding workflowparameterbinding5 = new WorkflowParameterBinding();
            CodeCondition codecondition1 = new CodeCondition();
            this.PublishErtsReceiptCommitted = new PublishGlobalNotificationActivity();
            this.InvokeErtsReceiptsToCcsukWorkflow = new InvokeWorkflowActivity();
            this.NoChangesToSend = new IfElseBranchActivity();
            this.TotalPiecesReceivedHasChanged = new IfElseBranchActivity();
            this.CheckUpdateMessageRequired = new IfElseActivity();
            // 
            // PublishErtsReceiptCommitted
            // 
            activitybind1.Name = "SendReceiptChangesForErtsActivity";
            activitybind1.Path = "ErtsInventorySummary";
            this.PublishErtsReceiptCommitted.EventName = "ErtsReceiptCommitted";
            this.PublishErtsReceiptCommitted.Name = "PublishErtsReceiptCommitted";
            this.PublishErtsReceiptCommitted.SetBinding(PublishGlobalNotificationActivity.ContentToSendProperty, activitybind1);
            // 
            // InvokeErtsReceiptsToCcsukWorkflow
            // 
            this.InvokeErtsReceiptsToCcsukWorkflow.Name = "InvokeErtsReceiptsToCcsukWorkflow";
            workflowparameterbinding1.ParameterName = "CurrentRecordSummary";
            activitybind2.Name = "SendReceiptChangesForErtsActivity";
            activitybind2.Path = "ProcessUri";
            workflowparameterbinding2.ParameterName = "DestinationProcessUri";
            workflowparameterbinding2.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind2);
            activitybind3.Name = "SendReceiptChangesForErtsActivity";
            activitybind3.Path = "UserId";
            workflowparameterbinding3.ParameterName = "UserId";
            workflowparameterbinding3.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind3);
            activitybind4.Name = "SendReceiptChangesForErtsActivity";
            activitybind4.Path = "ErtsInventorySummary";
            workflowparameterbinding4.ParameterName = "Entity";
            workflowparameterbinding4.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind4);
            activitybind5.Name = "SendReceiptChangesForErtsActivity";
            activitybind5.Path = "RequestingClient";
            workflowparameterbinding5.ParameterName = "RequestingClient";
            workflowparameterbinding5.SetBinding(WorkflowParameterBinding.ValueProperty, activitybind5);
            this.InvokeErtsReceiptsToCcsukWorkflow.ParameterBindings.Add(workflowparameterbinding1);
            this.InvokeErtsReceiptsToCcsukWorkflow.ParameterBindings.Add(workflowparameterbinding2);
            this.InvokeErtsReceiptsToCcsukWorkflow.ParameterBindings.Add(workflowparameterbinding3);
            this.InvokeErtsReceiptsToCcsukWorkflow.ParameterBindings.Add(workflowparameterbinding4);
            this.InvokeErtsReceiptsToCcsukWorkflow.ParameterBindings.Add(workflowparameterbinding5);
            this.InvokeErtsReceiptsToCcsukWorkflow.TargetWorkflow = typeof(DummyWorkflow);
            // 
            // NoChangesToSend
            // 
            this.NoChangesToSend.Activities.Add(this.PublishErtsReceiptCommitted);
            this.NoChangesToSend.Name = "NoChangesToSend";
            // 
            // TotalPiecesReceivedHasChanged
            // 
            this.TotalPiecesReceivedHasChanged.Activities.Add(this.InvokeErtsReceiptsToCcsukWorkflow);
            codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.CheckPiecesReceivedHasChanged);
            this.TotalPiecesReceivedHasChanged.Condition = codecondition1;
            this.TotalPiecesReceivedHasChanged.Name = "TotalPiecesReceivedHasChanged";
            // 
            // CheckUpdateMessageRequired
            // 
            this.CheckUpdateMessageRequired.Activities.Add(this.TotalPiecesReceivedHasChanged);
            this.CheckUpdateMessageRequired.Activities.Add(this.NoChangesToSend);
            this.CheckUpdateMessageRequired.Name = "CheckUpdateMessageRequired";
            // 
            // SendReceiptChangesForErtsActivity
            // 
            this.Activities.Add(this.CheckUpdateMessageRequired);
            this.Name = "SendReceiptChangesForErtsActivity";
            this.CanModifyActivities = false;
        }

        #endregion

        #region Validator

        /// <summary>
        /// Attached to the activity through the ActivityValidator attribute on the class.
        /// </summary>
        class SendReceiptChangesForErtsActivityValidator : ActivityValidator
        {
            //Validation seems to broke when the workflows are done through composite activities (e.g. sequences). This check is disable if activity does not have a parent.
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as SendReceiptChangesForErtsActivity;
                // A validator applied to any other activity type is a usage error, so it throws
                // instead of returning errors.
                if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(SendReceiptChangesForErtsActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (activity.Parent == null)
                {
                    return errors;
                }

                CheckErtsInventorySummary(activity, errors);
                CheckOriginalPiecesReceived(activity, errors);
                CheckUserId(activity, errors);
                CheckRequestingClient(activity, errors);

                return errors;
            }

            private static void CheckErtsInventorySummary(SendReceiptChangesForErtsActivity activity, ValidationErrorCollection errors)
            {
                // Reference-typed inputs pass if they have either a direct value or a binding.
                if (activity.ErtsInventorySummary == null && activity.GetBinding(ErtsInventorySummaryProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.ErtsInventorySummary);
                    var result = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(result);
                }
            }

            private static void CheckOriginalPiecesReceived(SendReceiptChangesForErtsActivity activity, ValidationErrorCollection errors)
            {

                // int and Guid always hold a value, so only a binding counts here, and an unbound
                // OriginalPiecesReceived is reported even if set directly.
                if (activity.GetBinding(OriginalPiecesReceivedProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.OriginalPiecesReceived);
                    // Error number 5001, reported as an error and not a warning, and tied to the
                    // property name so the designer can point at it.
                    var result = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(result);
                }
            }

            private static void CheckUserId(SendReceiptChangesForErtsActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(UserIdProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.UserId);
                    var result = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(result);
                }
            }

            private static void CheckRequestingClient(SendReceiptChangesForErtsActivity activity, ValidationErrorCollection errors)
            {
                // Same rule as ErtsInventorySummary: either a non-null value or a binding
                // satisfies it.
                if (activity.RequestingClient == null && activity.GetBinding(RequestingClientProperty) == null)
                {
                    string propertyName = activity.GetMemberName(x => x.RequestingClient);
                    var result = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(result);
                }
            }
        }

        #endregion
    }
}
