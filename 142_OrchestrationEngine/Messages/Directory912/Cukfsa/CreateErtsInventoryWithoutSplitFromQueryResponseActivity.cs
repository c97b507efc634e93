/*
 * Windows Workflow activity that creates an inventory record from an inventory query response and
 * a badge business object, then exposes a summary of the new record. Execute passes the badge's Id
 * and the response's first consignment to UpdateOrCreateErtsInventoryFromCukfsaMessage, wraps the
 * returned Guid as an ErtsInventory summary in ErtsInventoryRecord, and finishes in a single pass.
 * A nested validator, attached by the class attribute, reports an error for each of the two inputs
 * that is not bound once the activity sits inside a parent.
 */
namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    using System;
    using System.Diagnostics;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Design;

    using CYRETIX.Common;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
    using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912;

    [ActivityValidator(typeof(CreateErtsInventoryWithoutSplitFromQueryResponseActivityValidator))]
    public class CreateErtsInventoryWithoutSplitFromQueryResponseActivity
        : Activity
    {
        public static DependencyProperty InventoryQueryResponseProperty
            = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<CreateErtsInventoryWithoutSplitFromQueryResponseActivity>(x => x.InventoryQueryResponse), typeof(InventoryQueryResponse), typeof(CreateErtsInventoryWithoutSplitFromQueryResponseActivity));

        /// <summary>
        /// Besides this option, the nested validator requires the property to be bound to another
        /// value, not merely assigned.
        /// </summary>
        [ValidationOption(ValidationOption.Required)]
        public InventoryQueryResponse InventoryQueryResponse
        {
            get { return (InventoryQueryResponse)GetValue(InventoryQueryResponseProperty); }
            set { SetValue(InventoryQueryResponseProperty, value); }
        }

        public static DependencyProperty BadgeBusinessObjectSummaryProperty
            = DependencyProperty.Register(CYRETIX.Common.Utilities.GetMemberName<CreateErtsInventoryWithoutSplitFromQueryResponseActivity>(x => x.BadgeBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(CreateErtsInventoryWithoutSplitFromQueryResponseActivity));
        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary BadgeBusinessObjectSummary
        {
            get
            {
                return ((BusinessObjectSummary)(base.GetValue(CreateErtsInventoryWithoutSplitFromQueryResponseActivity.BadgeBusinessObjectSummaryProperty)));
            }
            set
            {
                base.SetValue(CreateErtsInventoryWithoutSplitFromQueryResponseActivity.BadgeBusinessObjectSummaryProperty, value);
            }
        }

        /// <summary>
        /// A plain field rather than a dependency property; it stays null until Execute has run and
        /// is set nowhere else.
        /// </summary>
        private BusinessObjectSummary _ertsInventoryRecord;
        public BusinessObjectSummary ErtsInventoryRecord
        {
            get { return _ertsInventoryRecord; }
            private set { _ertsInventoryRecord = value; }
        }

        public CreateErtsInventoryWithoutSplitFromQueryResponseActivity()
        {
            this.InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var messageProcessor = new UpdateOrCreateErtsInventoryFromCukfsaMessage();
            // Only the first consignment is read, so the response must hold at least one and any
            // further consignments are ignored here; a null response or badge summary makes this
            // line throw a NullReferenceException.
            Guid recordGuid = messageProcessor.InsertErtsInventoryFromResponseConsignmentWithoutSplit(BadgeBusinessObjectSummary.Id, InventoryQueryResponse.Consignments[0]);

            // The new record's Guid is paired with the ErtsInventory type so later steps receive a
            // summary of the same shape as BadgeBusinessObjectSummary.
            ErtsInventoryRecord = BusinessObjectSummary.Create(recordGuid, typeof(ErtsInventory));

            // Returning Closed tells the runtime the work finished synchronously, so no child
            // activities or callbacks are awaited.
            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CreateErtsInventoryWithoutSplitFromQueryResponseActivity";
        }

        private class CreateErtsInventoryWithoutSplitFromQueryResponseActivityValidator
            : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateErtsInventoryWithoutSplitFromQueryResponseActivity;

                // Only reached if this validator is attached to another activity type; that is a
                // setup error, so it throws instead of adding a validation error.
                if (null == activity)
                {
                    throw new InvalidOperationException(
                        string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType,
                                      obj.GetType(),
                                      typeof(CreateErtsInventoryWithoutSplitFromQueryResponseActivity)));
                }

                var errors = base.ValidateProperties(manager, obj);

                // The binding checks are skipped for an activity with no parent, such as one
                // validated as a root on its own; inside a workflow both inputs must be bound.
                if (activity.Parent != null)
                {
                    CheckInventoryQueryResponse(activity, errors);

                    CheckBadgeBusinessObjectSummary(activity, errors);
                }

                return errors;
            }

            private static void CheckInventoryQueryResponse(CreateErtsInventoryWithoutSplitFromQueryResponseActivity activity, ValidationErrorCollection errors)
            {
                // GetBinding returns null when no ActivityBind is set, so a value assigned
                // directly, without a binding, still fails this check.
                if (activity.GetBinding(InventoryQueryResponseProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.InventoryQueryResponse);

                    // The false argument marks this as an error rather than a warning, so
                    // validation of the workflow fails.
                    var error = new ValidationError(
                        string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBound, propertyName),
                        (int)WorkflowValidationFailure.PropertyNotSet, false, propertyName);

                    errors.Add(error);
                }
            }

            /// <summary>
            /// Same rule as CheckInventoryQueryResponse, applied to the badge summary input.
            /// </summary>
            private static void CheckBadgeBusinessObjectSummary(CreateErtsInventoryWithoutSplitFromQueryResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(BadgeBusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.BadgeBusinessObjectSummary);

                    var error = new ValidationError(
                        string.Format(CYRETIX.Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBound, propertyName),
                        (int)WorkflowValidationFailure.PropertyNotSet, false, propertyName);

                    errors.Add(error);
                }
            }
        }
    }
}
