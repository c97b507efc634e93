using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.Ncts
{
  [ActivityValidator(typeof (FindNctsDeclarationAndMovementFromMrnActivityValidator))]
  public class FindNctsDeclarationAndMovementFromMrnActivity : Activity
  {
    public static readonly DependencyProperty MovementReferenceNumberProperty
      = DependencyProperty.Register(Utilities.GetMemberName<FindNctsDeclarationAndMovementFromMrnActivity>(x => x.MovementReferenceNumber), typeof (string),
                                    typeof (FindNctsDeclarationAndMovementFromMrnActivity));

    public string MovementReferenceNumber
    {
      get
      {
        return (string) GetValue(MovementReferenceNumberProperty);
      }
      set
      {
        SetValue(MovementReferenceNumberProperty, value);
      }
    }

    private BusinessObjectSummary _nctsDeclarationSummary;

    /// <summary>
    /// No declaration binding due to one movement may have multiple relationship of declarations
    /// </summary>
    public BusinessObjectSummary NctsDeclarationSummary
    {
      get
      {
        return _nctsDeclarationSummary;
      }
      private set
      {
        _nctsDeclarationSummary = value;
      }
    }
    
    private BusinessObjectSummary _nctsMovementSummary;

    public BusinessObjectSummary NctsMovementSummary
    {
      get
      {
        return _nctsMovementSummary;
      }
      private set
      {
        _nctsMovementSummary = value;
      }
    }

    public FindNctsDeclarationAndMovementFromMrnActivity()
    {
      InitializeComponent();
    }

    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      Check.PropertyNotNull(MovementReferenceNumber, this.GetMemberName(x => x.MovementReferenceNumber));

      var persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
      var nctsMovementQuery = NctsMovementQueries.GetGlobalSearchNctsMovementListByMrn(MovementReferenceNumber);
      var result = persistenceManager.GetEntities<NctsMovement>(nctsMovementQuery);
      if (result.Count != 1) throw new InvalidOperationException(String.Format("Unable to find NctsMovement for MRN [{0}]", MovementReferenceNumber));

      var nctsMovement = result.First();
      NctsMovementSummary = BusinessObjectSummary.Create(nctsMovement);

      if (nctsMovement.NctsDeclarations.Count == 1)
        NctsDeclarationSummary = BusinessObjectSummary.Create(nctsMovement.NctsDeclarations[0]);
      else if (nctsMovement.NctsDeclarations.Count > 1)
      {
        var activeDeclaration = nctsMovement.NctsDeclarations.Where(nctsDeclaration => !nctsDeclaration.IsDeleted).FirstOrDefault();
        if (!activeDeclaration.IsBusinessObjectNull()) NctsDeclarationSummary = BusinessObjectSummary.Create(activeDeclaration);
      }
      return ActivityExecutionStatus.Closed;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("", "")]
    private void InitializeComponent()
    {
      Name = "FindNctsDeclarationAndMovementFromMrnActivity";
    }

    #region Validation Class

    private class FindNctsDeclarationAndMovementFromMrnActivityValidator : ActivityValidator
    {
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        var activity = obj as FindNctsDeclarationAndMovementFromMrnActivity;
        if (activity == null) throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, obj.GetType(), typeof (FindNctsDeclarationAndMovementFromMrnActivity)));

        var errors = base.ValidateProperties(manager, obj);
        if (activity.Parent != null)
        {
          CheckLrn(activity, errors);
        }
        return errors;
      }

      private static void CheckLrn(FindNctsDeclarationAndMovementFromMrnActivity activity, ValidationErrorCollection errors)
      {
        if (activity.GetBinding(FindNctsDeclarationAndMovementFromMrnActivity.MovementReferenceNumberProperty) == null)
        {
          var propertyName = activity.GetMemberName(x => x.MovementReferenceNumber);
          var error = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName), 5001, false, propertyName);
          errors.Add(error);
        }
      }
    }

    #endregion
  }  
}
