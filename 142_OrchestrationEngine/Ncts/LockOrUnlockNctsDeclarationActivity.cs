using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.DirectDataAccess;
using CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.DeclarationUk;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
  [ActivityValidator(typeof (LockOrUnlockNctsDeclarationValidator))]
  public class LockOrUnlockNctsDeclarationActivity : Activity
  {
    public static readonly DependencyProperty LockOrUnlockProperty
      = DependencyProperty.Register(Utilities.GetMemberName<LockOrUnlockNctsDeclarationActivity>(x => x.LockOrUnlock),
                                    typeof (LockDeclarationEnum), typeof (LockOrUnlockNctsDeclarationActivity));
    
    public static readonly DependencyProperty NctsDeclarationSummaryProperty
      = DependencyProperty.Register(Utilities.GetMemberName<LockOrUnlockNctsDeclarationActivity>(x => x.NctsDeclarationSummary),
                                    typeof (BusinessObjectSummary), typeof (LockOrUnlockNctsDeclarationActivity));
    
    [ValidationOption(ValidationOption.Required)]
    public LockDeclarationEnum LockOrUnlock
    {
      get
      {
        return (LockDeclarationEnum) GetValue(LockOrUnlockProperty);
      }
      set
      {
        SetValue(LockOrUnlockProperty, value);
      }
    }

    public BusinessObjectSummary NctsDeclarationSummary
    {
      get
      {
        return (BusinessObjectSummary) GetValue(NctsDeclarationSummaryProperty);
      }
      set
      {
        SetValue(NctsDeclarationSummaryProperty, value);
      }
    }
    
    public LockOrUnlockNctsDeclarationActivity()
    {
      InitializeComponent();
    }

    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      Check.PropertyNotNull(NctsDeclarationSummary, this.GetMemberName(x => x.NctsDeclarationSummary));

      var shouldLock = LockOrUnlock == LockDeclarationEnum.Lock;
      var dataContext = DirectDataAccessFactory.Create();
      ((IDirectDataRow) dataContext.NctsDeclaration(NctsDeclarationSummary.Id).IsLocked(shouldLock)).Update();
      dataContext.SaveChanges();

      return ActivityExecutionStatus.Closed;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("", "")]
    private void InitializeComponent()
    {
      Name = "LockOrUnlockNctsDeclarationActivity";
    }

    #region Validation Class

    private class LockOrUnlockNctsDeclarationValidator : ActivityValidator
    {
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        var activity = obj as LockOrUnlockNctsDeclarationActivity;
        if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof(LockOrUnlockNctsDeclarationActivity)));

        var errors = base.ValidateProperties(manager, obj);
        if (activity.Parent != null)
        {
          CheckNctsDeclaration(activity, errors);
        }
        return errors;
      }

      private static void CheckNctsDeclaration(LockOrUnlockNctsDeclarationActivity activity, ValidationErrorCollection errors)
      {
        if (activity.GetBinding(LockOrUnlockNctsDeclarationActivity.NctsDeclarationSummaryProperty) == null)
        {
          var propertyName = activity.GetMemberName(x => x.NctsDeclarationSummary);
          var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
          errors.Add(error);
        }
      }
    }

    #endregion
  }
}
