/*
 * Undoes goods receipts inside a workflow by loading the inventory receipt behind each bound
 * receipt amendment record, zeroing its pieces received, and removing it from its parent receipt.
 * The parent receipt is deleted too once none of its inventory receipts remain undeleted. Before
 * each undo, release notes that drew stock from the same warehouse location and have no delivery
 * yet are gathered into RedundantReleaseNotes for the caller to handle. All work goes through the
 * ErtsInventory's persistence manager and is saved once, after every record is processed. A nested
 * validator reports an error for each of the two dependency properties left unbound, but only when
 * the activity sits inside a parent.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.ErtsReceiptAmendment;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using PostSharp.Aspects;
using FensaFen.Common.EntityModel;

#endregion

namespace CYRETIX.Sequoia.OrchestrationEngine.Workflows.Activities
{
  /// <summary>
  /// Ties the nested private validator to this activity so workflow validation runs it.
  /// </summary>
  [ActivityValidator(typeof (DeleteErtsReceiptActivityValidator))]
  public class DeleteErtsReceiptActivity : Activity
  {
    #region Constructor

    ///<summary>
    ///Creates an instance of the class.
    ///</summary>
    public DeleteErtsReceiptActivity()
    {
      InitializeComponent();
    }

    #endregion

    #region Workflow methods

    /// <summary>
    /// The empty-collection check comes before the inventory guard, so an empty run neither checks
    /// ErtsInventory nor calls SaveChanges.
    /// </summary>
    protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
    {
      if (ReceiptAmendmentRecords.Count == 0)
      {
        return ActivityExecutionStatus.Closed;
      }

      Guard.Check
        .PropertyIsValidBusinessObject<ErtsInventory>(
        ErtsInventory,
        this.GetMemberName(thisActivity => thisActivity.ErtsInventory));

      // This must be set before the loop, because GetInventoryReceiptRecord queries through this
      // field.
      m_PersistenceManager = ErtsInventory.PersistenceManager;

      foreach (ReceiptAmendment amendmentRecord in ReceiptAmendmentRecords)
      {
        ProcessReceiptAmendment(amendmentRecord);
      }

      // One save covers every amendment; if any record throws inside the loop, this line is not
      // reached.
      m_PersistenceManager.SaveChanges();

      return ActivityExecutionStatus.Closed;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Each read wraps the accumulated list in a new read-only view. Nothing in this class clears
    /// the list, so it grows across Execute calls on the same instance.
    /// </summary>
    public ReadOnlyCollection<ErtsReleaseNote> RedundantReleaseNotes
    {
      get
      {
        return new ReadOnlyCollection<ErtsReleaseNote>(m_ReleaseNotes);
      }
    } private readonly List<ErtsReleaseNote> m_ReleaseNotes = new List<ErtsReleaseNote>();

    public ErtsInventory ErtsInventory
    {
      get
      {
        return (ErtsInventory) GetValue(ErtsInventoryProperty);
      }
      set
      {
        SetValue(ErtsInventoryProperty, value);
      }
    }

    public ReadOnlyCollection<ReceiptAmendment> ReceiptAmendmentRecords
    {
      get
      {
        return (ReadOnlyCollection<ReceiptAmendment>) GetValue(ReceiptAmendmentRecordsProperty);
      }
      set
      {
        SetValue(ReceiptAmendmentRecordsProperty, value);
      }
    }

    #endregion

    #region Workflow methods

    /// <summary>
    /// Collects affected release notes first, then zeroes the receipt so UpdateGoodsReceived can
    /// recalculate, and only then removes it from its parent receipt.
    /// </summary>
    private void ProcessReceiptAmendment(ReceiptAmendment amendmentRecord)
    {
      // Find the inventory receipt record in the database.
      var inventoryReceipt = GetInventoryReceiptRecord(amendmentRecord.ErtsInventoryReceiptRecord);
      Guard.Check
        .ValidBusinessObject<ErtsInventoryReceipt>(inventoryReceipt);

      // Clear redundant pick tickets, if any were pending on this receipt's
      // warehouse location.
      CheckForAffectedReleaseNotes(inventoryReceipt.ErtsWarehouseLocation);

      // Set the inventory receipt pieces received to 0 
      // then call update goods received.
      inventoryReceipt.PiecesReceived = 0;
      inventoryReceipt.UpdateGoodsReceived();

      var receipt = inventoryReceipt.ErtsReceipt;
      receipt.DeleteInventoryReceipt(inventoryReceipt);
      // For example, a receipt holding two inventory receipts keeps existing after the first is
      // deleted (one undeleted left). Deleting the second leaves zero, so the receipt itself is
      // deleted.
      if (receipt.ErtsInventoryReceipts.Where(x => !x.IsDeleted).Count() == 0) 
      {
        receipt.Delete();
      }
    }

    /// <summary>
    /// Builds an equality query on the summary's primary key name and id, against the type named in
    /// the summary, and returns what the persistence manager finds. The caller's guard checks that
    /// the result is a valid business object.
    /// </summary>
    private ErtsInventoryReceipt GetInventoryReceiptRecord(BusinessObjectSummary businessObjectSummary)
    {
      Guard.Check
        .ObjectNotNull(businessObjectSummary, "inventoryReceiptBusinessObjectSummary");

      var inventoryType = Type.GetType(businessObjectSummary.BusinessObjectType);
      var query = new RdbQuery(
        inventoryType,
        businessObjectSummary.PrimaryKeyName,
        EntityQueryOp.EQ,
        businessObjectSummary.Id);

      var inventoryReceipt = m_PersistenceManager
        .GetEntity<ErtsInventoryReceipt>(query);

      return inventoryReceipt;
    }

    /// <summary>
    /// Finds release notes that will be affected if we undo a receipt 
    /// (also redundant, then).
    /// </summary>
    /// <param name="warehouseLocation">
    /// Warehouse location to find affected release notes.
    /// </param>
    private void CheckForAffectedReleaseNotes(
      ErtsWarehouseLocation warehouseLocation)
    {
      // Give me all the release notes that used the warehouse location
      var releaseNotes = from releaseNote in ErtsInventory.ErtsReleaseNotes
                         from inventoryRelease in releaseNote.ErtsInventoryReleases
                         where inventoryRelease.ErtsInventoryReceipt.ErtsWarehouseLocation == warehouseLocation
                         && releaseNote.ErtsDelivery.IsBusinessObjectNull()
                         select releaseNote;

      // For each of those release notes...
      foreach(var releaseNote in releaseNotes)
      {
        // Add to the list of redundant release notes (the caller
        // will handle deleting them).
        if (!m_ReleaseNotes.Contains(releaseNote))
        {
          // The Contains check keeps a note listed once, even if several of its releases match or
          // several amendments share its location.
          m_ReleaseNotes.Add(releaseNote);
        }
      }
    }

    #endregion

    #region Validation

    [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "Loaded at runtime.")]
    private class DeleteErtsReceiptActivityValidator : ActivityValidator
    {

      #region Activity validator methods

      /// <summary>
      /// Anything other than this activity type is a programming error and throws rather than
      /// adding a validation error.
      /// </summary>
      public override ValidationErrorCollection ValidateProperties(ValidationManager manager, object obj)
      {
        var activity = obj as DeleteErtsReceiptActivity;
        if (activity == null)
        {
          throw new InvalidOperationException(
              string.Format(
                  CultureInfo.CurrentCulture,
                  WorkflowStringResources.InvalidActivityType,
                  obj.GetType(),
                  typeof (DeleteErtsReceiptActivity)));
        }

        ValidationErrorCollection result = base.ValidateProperties(manager, obj);

        // Call additional validation help methods only if we are nested in a parent activity;
        // otherwise, only base validation to prevent compiler doubling-up on errors.
        if (activity.Parent != null)
        {
          // Each check adds its error independently, so both can be reported together.
          CheckReceiptAmendmentRecords(activity, result);
          CheckErtsInventory(activity, result);
        }

        return result;
      }

      private static void CheckReceiptAmendmentRecords(DeleteErtsReceiptActivity activity, ValidationErrorCollection errors)
      {
        // Any binding satisfies the check. A literal value set without a binding still produces
        // error 5001.
        if (activity.GetBinding(ReceiptAmendmentRecordsProperty) != null)
        {
          return;
        }

        string propertyName =
          activity.GetMemberName(x => x.ReceiptAmendmentRecords);

        var error = new ValidationError(
          string.Format(WorkflowStringResources.PropertyMustBeBound, propertyName),
          5001,
          false, // Not a warning.
          propertyName);
        errors.Add(error);
      }

      private static void CheckErtsInventory(DeleteErtsReceiptActivity activity, ValidationErrorCollection errors)
      {
        // Only a binding is checked here, even though the message text also allows a non-null
        // value.
        if (activity.GetBinding(ErtsInventoryProperty) != null)
        {
          return;
        }

        string propertyName = 
          activity.GetMemberName(x => x.ErtsInventory);
        var error = new ValidationError(
          string.Format(WorkflowStringResources.PropertyMustBeBoundOrNotNull, propertyName),
          5001,
          false, // Not a warning.
          propertyName);
        errors.Add(error);
      }

      #endregion

    }

    #endregion

    #region Activity dependency properties

    /// <summary>
    /// Registered under the property's own name, taken from the lambda, so renaming the property
    /// keeps the registration in step.
    /// </summary>
    public static readonly DependencyProperty ErtsInventoryProperty =
      DependencyProperty.Register(
      Utilities.GetMemberName<DeleteErtsReceiptActivity>(x => x.ErtsInventory),
      typeof (ErtsInventory),
      typeof (DeleteErtsReceiptActivity));

    /// <summary>
    /// Stored as a read-only collection; Execute reads its Count, so a bound value must be non-null
    /// at run time.
    /// </summary>
    public static readonly DependencyProperty ReceiptAmendmentRecordsProperty =
      DependencyProperty.Register(
      Utilities.GetMemberName<DeleteErtsReceiptActivity>(x => x.ReceiptAmendmentRecords),
      typeof (ReadOnlyCollection<ReceiptAmendment>),
      typeof (DeleteErtsReceiptActivity));

    #endregion

    #region InitializeComponent

    [DebuggerNonUserCode]
    private void InitializeComponent()
    {
      this.Name = "DeleteErtsReceiptActivity";
    }

    #endregion

    #region Fields

    /// <summary>
    /// Taken from ErtsInventory at the start of Execute and shared with GetInventoryReceiptRecord
    /// for loading, and with Execute for the final save.
    /// </summary>
    private PersistenceManager m_PersistenceManager;

    #endregion

  }
}
