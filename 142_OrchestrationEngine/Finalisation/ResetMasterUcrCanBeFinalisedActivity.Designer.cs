using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq.Expressions;
using System.Resources;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Design;
using System.Workflow.ComponentModel.Serialization;

using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Finalisation
{
    [ActivityValidator(typeof(ResetMasterUcrCanBeFinalisedActivity.ResetMasterUcrCanBeFinalisedActivityValidator))]
    partial class ResetMasterUcrCanBeFinalisedActivity
    { 
        #region Designer generated code
        private class ResetMasterUcrCanBeFinalisedActivityValidator : ActivityValidator
        {
            public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
            {
                ResetMasterUcrCanBeFinalisedActivity curActivity = obj as ResetMasterUcrCanBeFinalisedActivity;
                if (curActivity == null)
                    throw new InvalidOperationException(String.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(ResetMasterUcrCanBeFinalisedActivity)));

                ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

                if (curActivity.Parent != null)
                {
                    CheckEntity(curActivity, errors);
                }

                return errors;
            }

            private static void CheckEntity(ResetMasterUcrCanBeFinalisedActivity activity, ValidationErrorCollection errors)
            {
                if (activity.Entity == null && activity.GetBinding(ResetMasterUcrCanBeFinalisedActivity.EntityProperty) == null)
                {
                    var propertyName = activity.GetMemberName(x => x.Entity);
                    var validationError = new ValidationError(String.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
                    errors.Add(validationError);
                }
            }
        }
        #endregion
    }
}
