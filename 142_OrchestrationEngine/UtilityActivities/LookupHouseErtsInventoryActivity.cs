/*
 * A Windows Workflow Foundation activity that loads the inventory records for one air waybill at a
 * given airport and shed. The three string inputs are dependency properties, so a workflow can
 * either set them or bind them to other activities. Execute checks the inputs, takes an
 * eight-character slice of the waybill number as the lookup key, runs the query through a new
 * persistence manager and stores the rows in HouseErtsInventories. It then closes at once, without
 * scheduling any further work. The nested validator, attached by the class attribute, reports
 * design-time errors for inputs that are neither set nor bound.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq.Expressions;

using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.Factory;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities.UtilityActivities
{
  [ActivityValidator(typeof (LookupHouseErtsInventoryActivity.LookUpHouseErtsInventoryValidator))]
  public class LookupHouseErtsInventoryActivity : Activity
  {
    /// <summary>
    /// Each registration reads the property name from a lambda, not a string literal, so renaming
    /// the CLR property renames the dependency property with it.
    /// </summary>
    public static readonly DependencyProperty AirportCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupHouseErtsInventoryActivity>((Expression<Func<LookupHouseErtsInventoryActivity, object>>) (thisActivity => (object) thisActivity.AirportCode)), typeof (string), typeof (LookupHouseErtsInventoryActivity));
    public static readonly DependencyProperty AirWaybillNumberProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupHouseErtsInventoryActivity>((Expression<Func<LookupHouseErtsInventoryActivity, object>>) (thisActivity => (object) thisActivity.AirWaybillNumber)), typeof (string), typeof (LookupHouseErtsInventoryActivity));
    public static readonly DependencyProperty ShedCodeProperty = DependencyProperty.Register(Utilities.GetMemberName<LookupHouseErtsInventoryActivity>((Expression<Func<LookupHouseErtsInventoryActivity, object>>) (thisActivity => (object) thisActivity.ShedCode)), typeof (string), typeof (LookupHouseErtsInventoryActivity));
    /// <summary>
    /// Holds the query result. It is an ordinary field, not a dependency property, and stays null
    /// until Execute has run.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private IList<ErtsInventory> houseErtsInventories;

    /// <summary>
    /// Workflow activities need a public parameterless constructor; InitializeComponent only
    /// assigns the activity's default Name.
    /// </summary>
    public LookupHouseErtsInventoryActivity()
    {
      this.InitializeComponent();
    }

    [ValidationOption(ValidationOption.Required)]
    public string AirportCode
    {
      [MethodInvocationLog]
      get
      {
        return (string) this.GetValue(LookupHouseErtsInventoryActivity.AirportCodeProperty);
      }
      [MethodInvocationLog]
      set
      {
        this.SetValue(LookupHouseErtsInventoryActivity.AirportCodeProperty, (object) value);
      }
    }

    [ValidationOption(ValidationOption.Required)]
    public string AirWaybillNumber
    {
      [MethodInvocationLog]
      get
      {
        return (string) this.GetValue(LookupHouseErtsInventoryActivity.AirWaybillNumberProperty);
      }
      [MethodInvocationLog]
      set
      {
        this.SetValue(LookupHouseErtsInventoryActivity.AirWaybillNumberProperty, (object) value);
      }
    }

    [ValidationOption(ValidationOption.Required)]
    public string ShedCode
    {
      [MethodInvocationLog]
      get
      {
        return (string) this.GetValue(LookupHouseErtsInventoryActivity.ShedCodeProperty);
      }
      [MethodInvocationLog]
      set
      {
        this.SetValue(LookupHouseErtsInventoryActivity.ShedCodeProperty, (object) value);
      }
    }

    /// <summary>
    /// Output of the activity, readable by later activities once this one has closed; only Execute
    /// assigns it.
    /// </summary>
    public IList<ErtsInventory> HouseErtsInventories
    {
      [MethodInvocationLog]
      get
      {
        return this.houseErtsInventories;
      }
      [MethodInvocationLog]
      private set
      {
        this.houseErtsInventories = value;
      }
    }

    [MethodInvocationLog]
    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      // These runtime checks repeat the validator's design-time rule for values that arrive
      // through bindings, which the validator cannot inspect.
      Check.PropertyNotNullString(this.ShedCode, this.GetMemberName<LookupHouseErtsInventoryActivity, string>((Expression<Func<LookupHouseErtsInventoryActivity, string>>) (x => x.ShedCode)));
      Check.PropertyNotNullString(this.AirportCode, this.GetMemberName<LookupHouseErtsInventoryActivity, string>((Expression<Func<LookupHouseErtsInventoryActivity, string>>) (x => x.AirportCode)));
      // The extra argument 12 goes with the next line. Substring(4, 8) throws
      // ArgumentOutOfRangeException unless the number has at least 12 characters.
      Check.PropertyNotNullString(this.AirWaybillNumber, this.GetMemberName<LookupHouseErtsInventoryActivity, string>((Expression<Func<LookupHouseErtsInventoryActivity, string>>) (x => x.AirWaybillNumber)), 12);
      // The key drops the first four characters and keeps the next eight. For a 12-character
      // number, the key is the characters at indexes 4 through 11; any characters after index 11
      // are ignored.
      string key = this.AirWaybillNumber.Substring(4, 8);
      RdbQuery query = ErtsInventoryQueries.GetHouseErtsInventory(this.ShedCode, this.AirportCode, key);
      // A new persistence manager is created for each execution, so no connection state is shared
      // between runs or between activity instances.
      PersistenceManager persistenceManager = new PersistenceManagerFactory().CreatePersistenceManager();
      EntityList<ErtsInventory> entities = persistenceManager.GetEntities<ErtsInventory>((IEntityQuery) query);
      // Copies the fetched entities into a plain List, so the exposed result is a list of its own
      // rather than the EntityList the persistence layer returned.
      this.HouseErtsInventories = (IList<ErtsInventory>) new List<ErtsInventory>((IEnumerable<ErtsInventory>) entities);
      // Returning Closed tells the runtime that the work finished synchronously. An empty result
      // still closes normally, with an empty list.
      return ActivityExecutionStatus.Closed;
    }

    [DebuggerNonUserCode]
    [MethodInvocationLog]
    private void InitializeComponent()
    {
      this.Name = "LookUpHouseErtsInventoryActivity";
    }

    /// <summary>
    /// Runs when a workflow containing the activity is compiled or validated, not while it
    /// executes.
    /// </summary>
    private class LookUpHouseErtsInventoryValidator : ActivityValidator
    {
      [MethodInvocationLog]
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        LookupHouseErtsInventoryActivity activity = obj as LookupHouseErtsInventoryActivity;
        // The validator is registered only for this activity type, so any other object reaching it
        // is treated as a programming error, not a validation error.
        if (activity == null)
          throw new InvalidOperationException(string.Format(WorkflowStringResources.InvalidActivityType, (object) obj.GetType(), (object) typeof (LookupHouseErtsInventoryActivity)));
        ValidationErrorCollection errors = base.ValidateProperties(manager, obj);
        // Input checks are skipped for an activity with no parent, such as the activity type being
        // validated on its own rather than placed inside a workflow.
        if (activity.Parent != null)
        {
          LookupHouseErtsInventoryActivity.LookUpHouseErtsInventoryValidator.CheckAirportCode(activity, errors);
          LookupHouseErtsInventoryActivity.LookUpHouseErtsInventoryValidator.CheckAirwayBillNumber(activity, errors);
          LookupHouseErtsInventoryActivity.LookUpHouseErtsInventoryValidator.CheckShedCode(activity, errors);
        }
        return errors;
      }

      [MethodInvocationLog]
      private static void CheckAirportCode(LookupHouseErtsInventoryActivity activity, ValidationErrorCollection errors)
      {
        // Passes when the property has a non-empty literal value or has any binding; the bound
        // value cannot be known until run time.
        if (!string.IsNullOrEmpty(activity.AirportCode) || activity.GetBinding(LookupHouseErtsInventoryActivity.AirportCodeProperty) != null)
          return;
        string memberName = activity.GetMemberName<LookupHouseErtsInventoryActivity, string>((Expression<Func<LookupHouseErtsInventoryActivity, string>>) (x => x.AirportCode));
        // The false argument marks the entry as an error rather than a warning, so it blocks
        // compilation of the workflow. All three checks share code 5001.
        ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, (object) memberName), 5001, false, memberName);
        errors.Add(validationError);
      }

      [MethodInvocationLog]
      private static void CheckAirwayBillNumber(LookupHouseErtsInventoryActivity activity, ValidationErrorCollection errors)
      {
        if (!string.IsNullOrEmpty(activity.AirWaybillNumber) || activity.GetBinding(LookupHouseErtsInventoryActivity.AirWaybillNumberProperty) != null)
          return;
        string memberName = activity.GetMemberName<LookupHouseErtsInventoryActivity, string>((Expression<Func<LookupHouseErtsInventoryActivity, string>>) (x => x.AirWaybillNumber));
        ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, (object) memberName), 5001, false, memberName);
        errors.Add(validationError);
      }

      [MethodInvocationLog]
      private static void CheckShedCode(LookupHouseErtsInventoryActivity activity, ValidationErrorCollection errors)
      {
        if (!string.IsNullOrEmpty(activity.ShedCode) || activity.GetBinding(LookupHouseErtsInventoryActivity.ShedCodeProperty) != null)
          return;
        string memberName = activity.GetMemberName<LookupHouseErtsInventoryActivity, string>((Expression<Func<LookupHouseErtsInventoryActivity, string>>) (x => x.ShedCode));
        ValidationError validationError = new ValidationError(string.Format(WorkflowStringResources.PropertyMustBeBoundOrAPopulatedString, (object) memberName), 5001, false, memberName);
        errors.Add(validationError);
      }
    }
  }
}
