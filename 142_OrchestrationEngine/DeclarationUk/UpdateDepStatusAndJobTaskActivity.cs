using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using System.Linq;
using System.Workflow.Activities;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk
{
    /// <summary>
    /// The workflow activity that updates all associated dep headers and checks if
    /// their job tasks should complete.
    /// </summary>
    [ActivityValidator(typeof(UpdateDepStatusAndJobTaskActivityValidator))]
 public class UpdateDepStatusAndJobTaskActivity : SequenceActivity
{
    #region Private Class - UpdateDepStatusAndJobTaskActivityValidator.
    /// <summary>
    /// This class extends the base validation logic for the activity in order to enforce workflow construction constraints.
    /// </summary>
    private class UpdateDepStatusAndJobTaskActivityValidator : ActivityValidator
    {
        /// <summary>
        /// Runs the validator against the specified activity.
        /// </summary>
        /// <param name="manager">The activity executor.</param>
        /// <param name="obj">The activity being validated.</param>
        /// <returns>
        /// Returns a collection of validation errors.
        /// </returns>
        public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
        {
            var activity = obj as UpdateDepStatusAndJobTaskActivity;

            if (activity == null)
            {
                throw new InvalidOperationException(string.Format(Sequoia.Common.Resources.WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(UpdateDepStatusAndJobTaskActivity)));
            }

            ValidationErrorCollection errors = base.ValidateProperties(manager, obj);

            // Don't validate when performing the initial validation
            // against the gob.
            if (activity.Parent != null)
            {
                // Ensure that the DeclarationSummary is set to a non-null value or a value that is bound to a parent workflow
                // property.
                CheckDeclarationSummary(activity, errors);
            }
            return errors;
        }

        #region Validation Checks
        ///<summary>
        /// Ensures that there is a declaration summary that can be worked against.
        /// <param name="activity">UpdateDepStatusAndJobTaskActivity Workflow Activity</param>
        /// <param name="errors">A validation error collection to which validation errors that are detected will be added.</param>
        ///</summary>
        private static void CheckDeclarationSummary(UpdateDepStatusAndJobTaskActivity activity, ValidationErrorCollection errors)
        {
            // No value is present and no binding is present; this is an error.
            // If either are set, then we cannot adjudicate here, e.g. we are going to use the dependency property.        
            if (activity.DeclarationSummary == null && activity.GetBinding(DeclarationSummaryProperty) == null)
            {
                var propertyName = activity.GetMemberName(x => x.DeclarationSummary);
                var error = new ValidationError(string.Format(Sequoia.Common.Resources.WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), (int)GeneralErrors.GenericPropertyMustBePopulated, false, propertyName);
                errors.Add(error);
            }
        }
        #endregion
    }
    #endregion
# region Public Properties

    /// <summary>
    /// The <see cref="BusinessObjectSummary"/> that is the focus of this activity.
    /// This is the summary of the associated declaration on dep.
    /// </summary>
    public static readonly DependencyProperty DeclarationSummaryProperty =
            DependencyProperty.Register(Utilities.GetMemberName<UpdateDepStatusAndJobTaskActivity>(x => x.DeclarationSummary),
                                        typeof(BusinessObjectSummary),
                                        typeof(UpdateDepStatusAndJobTaskActivity));

    /// <summary>
    /// Declaration business object summary.
    /// </summary>
    /// <value>The declaration business object summary associated in dep.</value>
    public BusinessObjectSummary DeclarationSummary { get { return (BusinessObjectSummary)this.GetValue(DeclarationSummaryProperty); } set { this.SetValue(DeclarationSummaryProperty, value); } }

    /// <summary>
    /// The current dep header summary being worked against. 
    /// This determines which properties workflow binding to pass to the running activity.
    /// </summary>
    public BusinessObjectSummary CurrentDepHeaderSummary { get { return ced; } private set { ced = value; } }
    #endregion

    #region Constructors
    /// <summary>
    /// Initializes a new instance of the <see cref="UpdateDepStatusAndJobTaskActivity"/> class.
    /// </summary>
    public UpdateDepStatusAndJobTaskActivity()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Checks if there are any more DepHeaders to process for the given declaration
    /// </summary>
    private void CheckDepHeaderUpdated(object sender, ConditionalEventArgs e)
    {
        e.Result = ProcessNextDepHeader();
    }

    /// <summary>
    /// Switches the dep header and determines if there is another to process
    /// </summary>
    private bool ProcessNextDepHeader()
    {
        bool result = false;
        if (m_DepHeaderIndex != SetDepHeaderStatuses.DepHeaderSummaries.Count)
        {
            CurrentDepHeaderSummary = BusinessObjectSummary.Create(SetDepHeaderStatuses.DepHeaderSummaries[m_DepHeaderIndex].Id, typeof(DepHeader));
            ++m_DepHeaderIndex;
            result = true;
        }
        return result;

    }
    #endregion

# region Private Variables

    /// <summary>
    /// Underlying value holding the business object summary of the current dep header.
    /// </summary>
    [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
    private BusinessObjectSummary ced;
    private int m_DepHeaderIndex = 0;
# endregion

  #region Designer generated code

    private UpdateDepJobTaskStatusActivity UpdateDepJobTaskCompletionStatus;
    private SetAssociatedDepHeaderStatusActivity SetDepHeaderStatuses;
    private GetDepStateEquivalentToExportEntryStateActivity GetDepStateBasedOnExportDeclarationStatus;
    private IfElseBranchActivity DepStateDeduced;
    private IfElseActivity IfDepStateCanBeSet;
    private WhileActivity WhileDepHeadersUpdated;

    [System.Diagnostics.DebuggerNonUserCode]
    [System.CodeDom.Compiler.GeneratedCode("", "")]
    private void InitializeComponent()
    {
        this.CanModifyActivities = true;
        System.Workflow.ComponentModel.ActivityBind activitybind8 = new System.Workflow.ComponentModel.ActivityBind();
        System.Workflow.Activities.CodeCondition codecondition3 = new System.Workflow.Activities.CodeCondition();
        System.Workflow.ComponentModel.ActivityBind activitybind9 = new System.Workflow.ComponentModel.ActivityBind();
        System.Workflow.ComponentModel.ActivityBind activitybind10 = new System.Workflow.ComponentModel.ActivityBind();
        System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
        System.Workflow.ComponentModel.ActivityBind activitybind11 = new System.Workflow.ComponentModel.ActivityBind();
        this.UpdateDepJobTaskCompletionStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.UpdateDepJobTaskStatusActivity();
        this.WhileDepHeadersUpdated = new System.Workflow.Activities.WhileActivity();
        this.SetDepHeaderStatuses = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetAssociatedDepHeaderStatusActivity();
        this.DepStateDeduced = new System.Workflow.Activities.IfElseBranchActivity();
        this.IfDepStateCanBeSet = new System.Workflow.Activities.IfElseActivity();
        this.GetDepStateBasedOnExportDeclarationStatus = new CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDepStateEquivalentToExportEntryStateActivity();
        // 
        // UpdateDepJobTaskCompletionStatus
        // 
        activitybind8.Name = "UpdateDepStatusAndJobTaskActivity";
        activitybind8.Path = "CurrentDepHeaderSummary";
        this.UpdateDepJobTaskCompletionStatus.Name = "UpdateDepJobTaskCompletionStatus";
        this.UpdateDepJobTaskCompletionStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Dep.UpdateDepJobTaskStatusActivity.DepSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind8)));
        // 
        // WhileDepHeadersUpdated
        // 
        this.WhileDepHeadersUpdated.Activities.Add(this.UpdateDepJobTaskCompletionStatus);
        codecondition3.Condition += new System.EventHandler<System.Workflow.Activities.ConditionalEventArgs>(this.CheckDepHeaderUpdated);
        this.WhileDepHeadersUpdated.Condition = codecondition3;
        this.WhileDepHeadersUpdated.Name = "WhileDepHeadersUpdated";
        activitybind9.Name = "UpdateDepStatusAndJobTaskActivity";
        activitybind9.Path = "DeclarationSummary";
        activitybind10.Name = "GetDepStateBasedOnExportDeclarationStatus";
        activitybind10.Path = "DepState";
        // 
        // SetDepHeaderStatuses
        // 
        this.SetDepHeaderStatuses.Name = "SetDepHeaderStatuses";
        this.SetDepHeaderStatuses.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetAssociatedDepHeaderStatusActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind9)));
        this.SetDepHeaderStatuses.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.SetAssociatedDepHeaderStatusActivity.DepStateEnumProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind10)));
        // 
        // DepStateDeduced
        // 
        this.DepStateDeduced.Activities.Add(this.SetDepHeaderStatuses);
        this.DepStateDeduced.Activities.Add(this.WhileDepHeadersUpdated);
        ruleconditionreference1.ConditionName = "WasDepStateFound";
        this.DepStateDeduced.Condition = ruleconditionreference1;
        this.DepStateDeduced.Name = "DepStateDeduced";
        // 
        // IfDepStateCanBeSet
        // 
        this.IfDepStateCanBeSet.Activities.Add(this.DepStateDeduced);
        this.IfDepStateCanBeSet.Name = "IfDepStateCanBeSet";
        activitybind11.Name = "UpdateDepStatusAndJobTaskActivity";
        activitybind11.Path = "DeclarationSummary";
        // 
        // GetDepStateBasedOnExportDeclarationStatus
        // 
        this.GetDepStateBasedOnExportDeclarationStatus.Name = "GetDepStateBasedOnExportDeclarationStatus";
        this.GetDepStateBasedOnExportDeclarationStatus.SetBinding(CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk.GetDepStateEquivalentToExportEntryStateActivity.DeclarationSummaryProperty, ((System.Workflow.ComponentModel.ActivityBind)(activitybind11)));
   
        this.Activities.Add(this.GetDepStateBasedOnExportDeclarationStatus);
        this.Activities.Add(this.IfDepStateCanBeSet);
        this.Name = "UpdateDepStatusAndJobTaskActivity";
        this.CanModifyActivities = false;

    }

#endregion
}
}
