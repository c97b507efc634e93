namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
 using System;
 using System.ComponentModel.Design;
 using System.Diagnostics;
 using System.Workflow.ComponentModel.Compiler;
 using System.Workflow.ComponentModel.Serialization;
 using System.Workflow.ComponentModel;
 using System.Workflow.ComponentModel.Design;
 using System.Workflow.Runtime;
 using System.Workflow.Activities;
 using System.Workflow.Activities.Rules;
 using CYRETIX.Common;
 using CYRETIX.Sequoia.BusinessObjectModel;
 using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
 using CYRETIX.Sequoia.Common.Resources;

 [ActivityValidator(typeof(CreateErtsInventoryFromInventoryQueryResponseActivity.CreateErtsInventoryFromInventoryQueryResponseActivityValidator))]
 public class CreateErtsInventoryFromInventoryQueryResponseActivity: Activity
 {
        [DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CreateErtsInventoryFromInventoryQueryResponseActivity";
        }

        #region Properties

        public static DependencyProperty InventoryQueryResponseProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateErtsInventoryFromInventoryQueryResponseActivity>(x => x.InventoryQueryResponse), typeof(CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.InventoryQueryResponse), typeof(CreateErtsInventoryFromInventoryQueryResponseActivity));

        [ValidationOption(ValidationOption.Required)]
        public InventoryQueryResponse InventoryQueryResponse
        {
            get
            {
                return (CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery.InventoryQueryResponse)base.GetValue(InventoryQueryResponseProperty);
            }
            set
            {
                base.SetValue(InventoryQueryResponseProperty, value);
            }
        }

        public static DependencyProperty BadgeBusinessObjectSummaryProperty = DependencyProperty.Register(Utilities.GetMemberName<CreateErtsInventoryFromInventoryQueryResponseActivity>(x => x.BadgeBusinessObjectSummary), typeof(BusinessObjectSummary), typeof(CreateErtsInventoryFromInventoryQueryResponseActivity));

        [ValidationOption(ValidationOption.Required)]
        public BusinessObjectSummary BadgeBusinessObjectSummary
        {
            get
            {
                return (BusinessObjectSummary)base.GetValue(BadgeBusinessObjectSummaryProperty);
            }
            set
            {
                base.SetValue(BadgeBusinessObjectSummaryProperty, value);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private BusinessObjectSummary ertsInventoryRecord;

        public BusinessObjectSummary ErtsInventoryRecord
        {
            get
            {
                return this.ertsInventoryRecord;
            }
            private set
            {
                this.ertsInventoryRecord = value;
            }
        }

        #endregion

        public CreateErtsInventoryFromInventoryQueryResponseActivity()
        {
            InitializeComponent();
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            var creator = new UpdateOrCreateErtsInventoryFromCukfsaMessage();
            var ertsInventoryRecordId = creator.InsertErtsInventoryFromResponseConsignment(BadgeBusinessObjectSummary.Id, InventoryQueryResponse.Consignments[0]);

            ErtsInventoryRecord = BusinessObjectSummary.Create(ertsInventoryRecordId, typeof(ErtsInventory));

            return ActivityExecutionStatus.Closed;
        }

        private class CreateErtsInventoryFromInventoryQueryResponseActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                var activity = obj as CreateErtsInventoryFromInventoryQueryResponseActivity;

                if (activity == null)
                {
                    throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateErtsInventoryFromInventoryQueryResponseActivity)));
                }

                var errorList = base.ValidateProperties(manager, obj);

                if (activity.Parent != null)
                {
                    CheckInventoryQueryResponse(activity, errorList);
                    CheckBadgeBusinessObjectSummary(activity, errorList);
                }

                return errorList;
            }

            private static void CheckInventoryQueryResponse(CreateErtsInventoryFromInventoryQueryResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(InventoryQueryResponseProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.InventoryQueryResponse);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }

            private static void CheckBadgeBusinessObjectSummary(CreateErtsInventoryFromInventoryQueryResponseActivity activity, ValidationErrorCollection errors)
            {
                if (activity.GetBinding(BadgeBusinessObjectSummaryProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.BadgeBusinessObjectSummary);
                    var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName), 5001, false, propertyName);
                    errors.Add(error);
                }
            }
        }
    }
}
