using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.Activities;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Common;
using System.Linq.Expressions;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    [ActivityValidator(typeof(NotifyDataWarehouseOfUpdatedDeclarationsActivity.NotifyDataWarehouseOfUpdatedDeclarationsActivityValidator))]
    public class NotifyDataWarehouseOfUpdatedDeclarationsActivity : SequenceActivity
    {
        public Guid[] DeclarationIds
        {
            get { return (Guid[])GetValue(DeclarationIdsProperty); }
            set { SetValue(DeclarationIdsProperty, value); }
        }

        public BusinessObjectSummary CurrentDeclarationSummary
        {
            get { return currentDeclarationSummary; }
            private set { currentDeclarationSummary = value; }
        }

        public NotifyDataWarehouseOfUpdatedDeclarationsActivity()
        {
            InitializeComponent();
        }

        private void DeclarationRequiresProcessing(object sender, ConditionalEventArgs e)
        {
            e.Result = ProcessNextDeclaration();
        }

        private bool ProcessNextDeclaration()
        {
            if (declarationIndex == DeclarationIds.Length)
                return false;

            CurrentDeclarationSummary = BusinessObjectSummary.Create(DeclarationIds[declarationIndex], typeof(CYRETIX.Sequoia.BusinessObjectModel.Declaration));
            declarationIndex++;
            return true;
        }

        [DebuggerNonUserCode]
        [GeneratedCode("", "")]
        private void InitializeComponent()
        {
            CanModifyActivities = true;
            this.NotifyDataWarehouseOfUpdatedDeclaration = new NotifyDataWarehouseServiceObjectUpdatedActivity();
            this.ForEachDeclaration = new WhileActivity();
            // 
            // NotifyDataWarehouseServiceOfUpdatedDeclaration
            // 
            this.NotifyDataWarehouseOfUpdatedDeclaration.Name = "NotifyDataWarehouseServiceOfUpdatedDeclaration";
            ActivityBind ForEachDeclaration_Activities_0_UpdatedBusinessObject_ActivityBind1 = new ActivityBind();
            ForEachDeclaration_Activities_0_UpdatedBusinessObject_ActivityBind1.Name = "NotifyDataWarehouseOfUpdatedDeclarationsActivity";
            ForEachDeclaration_Activities_0_UpdatedBusinessObject_ActivityBind1.Path = "CurrentDeclarationSummary";
            NotifyDataWarehouseOfUpdatedDeclaration.SetBinding(NotifyDataWarehouseServiceObjectUpdatedActivity.UpdatedBusinessObjectProperty, ForEachDeclaration_Activities_0_UpdatedBusinessObject_ActivityBind1);
            // 
            // ForEachDeclaration
            // 
            this.ForEachDeclaration.Activities.Add(this.NotifyDataWarehouseOfUpdatedDeclaration);
            CodeCondition codecondition1 = new CodeCondition();
            codecondition1.Condition += new EventHandler<ConditionalEventArgs>(this.DeclarationRequiresProcessing);
            this.ForEachDeclaration.Condition = codecondition1;
            this.ForEachDeclaration.Name = "ForEachDeclaration";
            // 
            // NotifyDataWarehouseOfUpdatedDeclarationsActivity
            // 
            this.Activities.Add(ForEachDeclaration);
            this.Name = "NotifyDataWarehouseOfUpdatedDeclarationsActivity";
            CanModifyActivities = false;

        }

        public static readonly DependencyProperty DeclarationIdsProperty = DependencyProperty.Register("DeclarationIds", typeof(Guid[]), typeof(NotifyDataWarehouseOfUpdatedDeclarationsActivity));
        private int declarationIndex;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private CYRETIX.Sequoia.BusinessObjectModel.BusinessObjectSummary currentDeclarationSummary;
        private NotifyDataWarehouseServiceObjectUpdatedActivity NotifyDataWarehouseOfUpdatedDeclaration;
        private WhileActivity ForEachDeclaration;

        private class NotifyDataWarehouseOfUpdatedDeclarationsActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, Object obj)
            {
                var theactivity = obj as NotifyDataWarehouseOfUpdatedDeclarationsActivity;

                if (theactivity == null)
                    throw new InvalidOperationException(
                        string.Format(
                            WorkflowStringResources.InvalidActivityType,
                            obj.GetType(),
                            typeof(NotifyDataWarehouseOfUpdatedDeclarationsActivity)));

                var errors = base.ValidateProperties(manager, obj);

                if (theactivity.Parent != null)
                {
                    CheckDeclarationIds(theactivity, errors);
                }

                return errors;
            }

            private static void CheckDeclarationIds(NotifyDataWarehouseOfUpdatedDeclarationsActivity activity, ValidationErrorCollection errors) {
                if (activity.DeclarationIds == null && activity.GetBinding(DeclarationIdsProperty) == null) {
                    var memberName = activity.GetMemberName(x => x.DeclarationIds);
                    var validationError = new ValidationError(
                        string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, memberName),
                        5001,
                        false, memberName);
                    errors.Add(validationError);
                }
            }
        }
    }
}
