using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Code.Messages.Edifact.CukFsa;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Messages.Directory912.Cukfsa
{
    [ActivityValidator(typeof(CreateErtsInventoryFromInterShedTransferActivity.CreateErtsInventoryFromInterShedTransferActivityValidator))]
    public class CreateErtsInventoryFromInterShedTransferActivity : Activity
    {
        public static readonly DependencyProperty InventoryQueryResponseProperty =
          DependencyProperty.Register(Utilities.GetMemberName<CreateErtsInventoryFromInterShedTransferActivity>(x => x.InventoryQueryResponse), typeof(InventoryQueryResponse), typeof(CreateErtsInventoryFromInterShedTransferActivity));

        public CreateErtsInventoryFromInterShedTransferActivity()
        {
            InitializeComponent();
        }

        public InventoryQueryResponse InventoryQueryResponse
        {
            get
            {
                return (InventoryQueryResponse)GetValue(InventoryQueryResponseProperty);
            }
            set
            {
                SetValue(InventoryQueryResponseProperty, value);
            }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Check.PropertyNotNull(InventoryQueryResponse, this.GetMemberName(x => x.InventoryQueryResponse));

            MaintainErtsInventoryFromP5MessageProcessor maintainer = new MaintainErtsInventoryFromP5MessageProcessor();
            maintainer.UpdateErtsInventoryFromP5Message(InventoryQueryResponse);

            return ActivityExecutionStatus.Closed;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            this.Name = "CreateErtsInventoryFromInterShedTransferActivity";
        }


        #region Nested type: CreateErtsInventoryFromInterShedTransferActivityValidator

        private class CreateErtsInventoryFromInterShedTransferActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                CreateErtsInventoryFromInterShedTransferActivity activity = obj as CreateErtsInventoryFromInterShedTransferActivity;
                if (activity == null)
                {
                    throw (new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(CreateErtsInventoryFromInterShedTransferActivity))));
                }
                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
                if (activity.Parent != null)
                {
                    CheckInventoryQueryResponse(activity, errors);
                }
                return errors;
            }

            private static void CheckInventoryQueryResponse(CreateErtsInventoryFromInterShedTransferActivity activity, ValidationErrorCollection errors)
            {
                if (activity.InventoryQueryResponse == null && (activity.GetBinding(InventoryQueryResponseProperty) == null))
                {
                    string memberName = activity.GetMemberName(x => x.InventoryQueryResponse);
                    ValidationError error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName), 5001, false, memberName);
                    errors.Add(error);
                }                
            }

        }

        #endregion
    }
}
