using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Validation;
using FensaFen.Util;
using FensaFen.Common.EntityModel;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// 
  /// </summary>
  [Serializable]
  public sealed class ErtsReceipt : ErtsReceiptDataRow 
  {
    #region Construction

    #region Private constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="ErtsReceipt" /> class without a row builder.
    /// </summary>
    private ErtsReceipt() : 
      this(null) 
    { 
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ErtsReceipt" /> class from the given row builder.
    /// </summary>
    public ErtsReceipt(DataRowBuilder pRowBuilder) 
      : base(pRowBuilder) 
    { 
    } 

    #endregion

    #endregion

    #region Public Properties

    /// <summary>
    /// Gets the user which created this instance.
    /// </summary>
    public User ReceivedByUser
    {
      get { return PersistenceManager.GetEntity<User>(new PrimaryKey(typeof(User), ReceivedBy)); }
    }

    #region Totals

    #region Total Pieces Expected

    /// <summary>
    /// Gets the sum of all ERT Inventory records on the ERT Receipt's PiecesExpected property. 
    /// </summary>
    /// <returns></returns>
    public int TotalPiecesExpected
    {
      get
      {
        return ErtsInventoryReceipts.Where(ertsInventoryReceipt => ertsInventoryReceipt.ErtsInventory.PiecesExpected.HasValue).Sum(ertsInventoryReceipt => ertsInventoryReceipt.ErtsInventory.PiecesExpected.Value);
      }
    }
    #endregion

    #region Total Pieces Received

    /// <summary>
    /// Gets the number of records received by an ERT Receipt.
    /// </summary>
    /// <returns></returns>
    public int TotalPiecesReceived
    {
      get
      {
        return ErtsInventoryReceipts.Sum(ertsInventoryReceipt => ertsInventoryReceipt.ErtsInventory.PiecesReceived);
      }
    }
    #endregion

    #region Total Non-Received Pieces

    /// <summary>
    /// Gets the total non-received pieces.
    /// </summary>
    public int TotalNonReceivedPieces
    {
      get
      {
        return ErtsInventoryReceipts.Sum(ertsInventoryReceipt => ertsInventoryReceipt.ErtsInventory.NonReceivedPieces);
      }
    }

    #endregion

    #endregion Totals
    #endregion Public Properties
    #region Public Methods

    /// <summary>
    /// Creates an instance of <see cref="ErtsReceipt" />.
    /// </summary>
    /// <returns></returns>
    public static ErtsReceipt Create(PersistenceManager manager)
    {
      var receiptRecord = Create<ErtsReceipt>(manager);
      receiptRecord.ReceivedBy = manager.GetLoggedInUserId();
      receiptRecord.ReceiveTime = DateTime.Now;
      TrySetShedCode(receiptRecord);

      var storedProcedureLibrary = new StoredProcedureLibrary();
      receiptRecord.Reference = storedProcedureLibrary.GetNextReferenceNumber(receiptRecord.PersistenceManager, ReferenceNumberType.Receipt);

      return receiptRecord;
    }

    /// <summary>
    /// Creates an instance of <see cref="ErtsReceipt" /> from a <see cref="User" />.
    /// </summary>
    /// <param name="receivedByUser">The user that is creating the <see cref="ErtsReceipt" />.</param>
    /// <returns></returns>
    public static ErtsReceipt Create(User receivedByUser)
    {
      var receiptRecord = Create<ErtsReceipt>(receivedByUser.PersistenceManager);
      receiptRecord.ReceivedBy = receivedByUser.UserID;
      receiptRecord.ReceiveTime = DateTime.Now;

      var storedProcedureLibrary = new StoredProcedureLibrary();
      receiptRecord.Reference = storedProcedureLibrary.GetNextReferenceNumber(receiptRecord.PersistenceManager, ReferenceNumberType.Receipt);

      return receiptRecord;
    }


    /// <summary>
    /// Creates an ERT Receipt, and an associated IRTS Receipt Link for an ERT Inventory record.
    /// </summary>
    /// <param name="manager">The <see cref="PersistenceManager" /> to create the <see cref="ErtsReceipt" /> on.</param>
    /// <param name="recordToReceive">The record that is being received.</param>
    /// <returns></returns>
    public static ErtsReceipt Create(PersistenceManager manager, ErtsInventory recordToReceive)
    {
      return Create(manager, new List<ErtsInventory> { recordToReceive });
    }

    /// <summary>
    /// Creates an ERT Receipt, and an associated IRTS Receipt Link for each ERT Inventory in the list.
    /// </summary>
    /// <param name="manager">The <see cref="PersistenceManager" /> to create the <see cref="ErtsReceipt" /> on.</param>
    /// <param name="recordsToReceive">The list of records to receive.</param>
    public static ErtsReceipt Create(PersistenceManager manager, IList<ErtsInventory> recordsToReceive)
    {
      var ertsInventories = new ErtsInventory[recordsToReceive.Count];
      recordsToReceive.CopyTo(ertsInventories, 0);

      Guard.Check.ArgumentArrayLengthNotZero(ertsInventories, "recordsToReceive");

      var ertsReceipt = Create(manager);

      // Create an ErtsInventoryReceipt for each record that is passed in.
      foreach (var ertsInventory in recordsToReceive)
      {
        ErtsInventoryReceipt.Create(ertsReceipt, ertsInventory);
      }

      if (recordsToReceive.Count > 0)
      {
        // Get the badge code from the first item, because we add all items to the <see cref="ErtsReceipt"/> to the same warehouse.
        ertsReceipt.Badge = recordsToReceive[0].Badge;
      }

      return ertsReceipt;

    }

    /// <summary>
    /// Tries to the set the shed code for the provided receipt record.
    /// Sets the shed code if the current user only has one assigned.
    /// </summary>
    /// <param name="receiptRecord">The receipt record.</param>
    private static void TrySetShedCode(ErtsReceipt receiptRecord)
    {
      var persistenceManager = receiptRecord.PersistenceManager;

      //Determine if ERTS shed is applicable - load all ERTS badge codes for the current user.
      var badgeCodes =
        persistenceManager.GetEntities<ErtsBadgeView>(BadgeQueries.GetAllErtsBadgeCodesForUserQuery(persistenceManager.GetLoggedInUser()));

      //Choose shed code, if only 1 is applicable.
      if (badgeCodes.Count != 1)
      {
        return;
      }

      receiptRecord.Badge = badgeCodes[0].Badge;
    }
  
    /// <summary>
    /// Indicates that all goods are to be received and updates the inventory receipt's ReceiveTime property.
    /// Updates the Pieces Received values of any parent RSD Inventory records.
    /// </summary>
    public void ReceiveAllGoods()
    {
      foreach (var ertsInventoryReceipt in ErtsInventoryReceipts)
      {
        if (ertsInventoryReceipt.IsDeleted) continue;

        ertsInventoryReceipt.ReceiveAllGoods(ReceiveTime);
      }

      var ertsInventories = ErtsInventoryReceipts.Select(inventoryReceipt => inventoryReceipt.ErtsInventory)
                                                 .Distinct()
                                                 .ToList();

      UpdateParentRecords(ertsInventories);
    }

    /// <summary>
    /// Update the given IRTS Inventory records parents using the given criteria.
    /// </summary>
    /// <param name="ertsInventoryRecords">The inventory records to update their parent records.</param>
    private void UpdateParentRecords(IEnumerable<ErtsInventory> ertsInventoryRecords)
    {
      // Find the parents of the given records.
      var parentRecords = ertsInventoryRecords.Where(ertsInventory => !ertsInventory.ParentErtsInventory.IsBusinessObjectNull())
                                              .Select(ertsInventory => ertsInventory.ParentErtsInventory)
                                              .Distinct()
                                              .ToList();

      // See if we have any parent records, if not the just exit.
      if (parentRecords.Count() == 0)
      {
        return;
      }

      // Update the PiecesReceieved value of all parent records.
      foreach (var parentRecord in parentRecords)
      {
        parentRecord.UpdatePiecesReceivedFromSubordinateRecords();
      }

      // Update any parent records of the parent records that we just updated.
      UpdateParentRecords(parentRecords);

    }

    /// <summary>
    /// Indicates that specified number of pieces have been received.
    /// The value of the PiecesReceived property of an ERT Inventory Receipt record must not exceed the PiecesExpected property 
    /// of its parent ERT Inventory record.
    /// </summary>
    public void ReceiveGoods()
    {
      foreach (var ertsInventoryReceipt in ErtsInventoryReceipts)
      {
        if (ertsInventoryReceipt.IsDeleted) continue;

        ertsInventoryReceipt.ReceiveGoods(ReceiveTime);
      }

      var ertsInventories = ErtsInventoryReceipts.Select(inventoryReceipt => inventoryReceipt.ErtsInventory)
                                                 .Distinct()
                                                 .ToList();

      UpdateParentRecords(ertsInventories);
    }

    /// <summary>
    /// Adds a new <see cref="IRTS_SD_Inventory" /> to the current <see cref="IRTS_Receipt" />.
    /// </summary>
    /// <param name="ertsInventory"></param>
    /// <returns></returns> 
    public ErtsInventoryReceipt AddInventoryReceipt(ErtsInventory ertsInventory)
    {
      return ErtsInventoryReceipt.Create(this, ertsInventory);
    }

    /// <summary>
    /// Deletes the matching <see cref="IRTS_SD_Inventory" /> from the current <see cref="IRTS_Receipt" />.
    /// </summary>
    /// <param name="ertsInventoryReceiptToDelete"></param>
    public void DeleteInventoryReceipt(ErtsInventoryReceipt ertsInventoryReceiptToDelete)
    {
      if (!ErtsInventoryReceipts.Contains(ertsInventoryReceiptToDelete))
      {
        throw new InvalidOperationException("The ErtsInventoryReceipt is not associated with this ErtsReceipt");
      }

      // Set the pieces received for the receipt record to 0.
      ertsInventoryReceiptToDelete.PiecesReceived = 0;

      // Recalculate the pieces received for all ertsInventoryReceipts.
      ReceiveGoods();

      // Mark this record as deleted.
      ertsInventoryReceiptToDelete.Delete();
    }

    public void DeleteInventoryReceipts(ErtsInventoryReceipt[] recordsToDelete)
    {
      for (int i = 0; i < recordsToDelete.Length; i++)
      {
        DeleteInventoryReceipt(recordsToDelete[i]);
      }
    }
    
    #region Validation

    /// <summary>
    /// Returns a collection of failed validation results. The collection will be empty if the object passes all validation rules.
    /// </summary>
    public override IEnumerable<IFailedValidationResult> ValidateThis()
    {
      var validationResults = new List<IFailedValidationResult>();

      ValidateWarehouseLocationSet(validationResults);
      ValidatePiecesReceived(validationResults);
      ValidateWarehouseLocationCompatible(validationResults);
      ValidateWarehouseLocationActive(validationResults);

      return validationResults;
    }

    private void ValidateWarehouseLocationActive(List<IFailedValidationResult> validationResults)
    {
      var nonDeletedInventoryReceipts = ErtsInventoryReceipts.Where(x => !x.IsDeleted);
      foreach (var inventoryReceipt in nonDeletedInventoryReceipts)
      {
        if (inventoryReceipt.ErtsWarehouseLocation.IsBusinessObjectNull()) continue;

        if (!inventoryReceipt.ErtsWarehouseLocation.IsActive)
        {
          validationResults.Add(new FailedValidationResult()
          {
            ErrorMessage = string.Format(
              Sequoia.BusinessObjectModel.Properties.Resources.ErtsReceiptWarehouseLocationIsInactiveErrorMessage,
              inventoryReceipt.ErtsWarehouseLocation.Location),
            ErrorType = FailedValidationType.Error,
            RuleName = "WarehouseLocationIsInactiveRule"
          });
        }
      }
    }

    private void ValidateWarehouseLocationCompatible(List<IFailedValidationResult> validationResults)
    {
        var nonDeletedInventoryReceipts = ErtsInventoryReceipts.Where(x => !x.IsDeleted);
        foreach (var inventoryReceipt in nonDeletedInventoryReceipts)
        {
            if (inventoryReceipt.ErtsWarehouseLocation.Badge != inventoryReceipt.ErtsInventory.Badge)
            {
                validationResults.Add(new FailedValidationResult()
                {
                    ErrorMessage = string.Format(
                        Sequoia.BusinessObjectModel.Properties.Resources.ErtsReceiptWarehouseLocationInvalidForShedErrorMessage,
                        inventoryReceipt.ErtsWarehouseLocation.Location, inventoryReceipt.ErtsInventory.Badge.Role),
                    ErrorType = FailedValidationType.Error,
                    RuleName = "WarehouseLocationNotValidForBadgeRule"
                });
            }
        }
    }

    /// <summary>
    /// Validates that a given validation type(s) are valid for the current object.
    /// </summary>
    /// <param name="validationType">List of validations for the current object</param>
    /// <returns>Collection of validation failures</returns>
    public override IEnumerable<IFailedValidationResult> ValidateThis(FailedValidationType validationType)
    {
      return (from failedValidationResult in ValidateThis()
              where failedValidationResult.ErrorType == validationType
              select failedValidationResult).ToList();
    }

    private void ValidatePiecesReceived(List<IFailedValidationResult> validationResults)
    {
      if (ErtsInventoryReceipts.Where(x => !x.IsDeleted).Where(inventoryReceipt => !inventoryReceipt.PiecesReceived.HasValue || inventoryReceipt.PiecesReceived.Value < 1).Count() > 0 ||
         !ErtsInventoryReceipts.Any(x => !x.IsDeleted))
      {
        validationResults.Add(new FailedValidationResult()
        {
          ErrorMessage = CYRETIX.Sequoia.Common.Resources.BusinessObjectStringResources.ErtsReceiptNumberOfPiecesIsMandatoryErrorMessage,
          ErrorType = FailedValidationType.Error,
          RuleName = "ErtsReceiptNumberOfPiecesIsMandatoryRule"
        });
      }
    }

    private void ValidateWarehouseLocationSet(List<IFailedValidationResult> validationResults)
    {
      if (ErtsInventoryReceipts.Where(x => !x.IsDeleted).Where(inventoryReceipt => string.IsNullOrEmpty(inventoryReceipt.ErtsWarehouseLocation.Location)).Count() > 0 ||
         !ErtsInventoryReceipts.Any(x => !x.IsDeleted))
      {
        validationResults.Add(new FailedValidationResult()
        {
          ErrorMessage = CYRETIX.Sequoia.Common.Resources.BusinessObjectStringResources.ErtsReceiptWarehouseLocationIsMandatoryErrorMessage,
          ErrorType = FailedValidationType.Error,
          RuleName = "ErtsReceiptWarehouseLocationIsMandatoryRule"
        });
      }
    }

    #endregion

    /// <summary>
    /// Deletes this instance.
    /// </summary>
    public override void Delete()
    {
      IsDeleted = true;
    }
    #endregion
  }
  /// <summary>
  /// Represents an in-memory table of ErtsReceipt entities with the same metadata.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ErtsReceiptDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
  {
    private DataColumn mErtsReceiptIDColumn;
    private DataColumn mReferenceColumn;
    private DataColumn mReceivedByColumn;
    private DataColumn mReceiveTimeColumn;
    private DataColumn mBadgeIDColumn;
    private DataColumn mNotesColumn;
    private DataColumn mIsDeletedColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Initializes a new instance of the <see cref="ErtsReceiptDataTable" /> class.
    /// </summary>
    public ErtsReceiptDataTable() 
    {
    }

    protected ErtsReceiptDataTable(SerializationInfo pInfo, StreamingContext pContext) 
      : base(pInfo, pContext) 
    {
    }

    // row creation method
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) 
    { 
      return new ErtsReceipt(pRowBuilder); 
    } 

    // lets IB determine the appropriate row type based on a metadata element
    protected override Type GetRowType() 
    { 
      return typeof(ErtsReceipt); 
    }

    #region Public Properties

    public override string DataSourceKeyName
    {
      get { return "default"; }
    }
    /// <summary> 
    /// Gets the ErtsReceiptID column exposed by this table.
    /// </summary> 
    public DataColumn ErtsReceiptIDColumn 
    { 
      get 
      { 
        if (mErtsReceiptIDColumn != null) 
        {
          return mErtsReceiptIDColumn; 
        } 
        mErtsReceiptIDColumn = GetColumn("ErtsReceiptID", true); 
        return mErtsReceiptIDColumn; 
      } 
    } 
    /// <summary> 
    /// Gets the Reference column exposed by this table.
    /// </summary> 
    public DataColumn ReferenceColumn 
    { 
      get 
      { 
        if (mReferenceColumn != null) 
        {
          return mReferenceColumn; 
        } 
        mReferenceColumn = GetColumn("Reference", true); 
        return mReferenceColumn; 
      } 
    } 
    /// <summary> 
    /// Gets the ReceivedBy column exposed by this table.
    /// </summary> 
    public DataColumn ReceivedByColumn 
    { 
      get 
      { 
        if (mReceivedByColumn != null) 
        {
          return mReceivedByColumn; 
        } 
        mReceivedByColumn = GetColumn("ReceivedBy", true); 
        return mReceivedByColumn; 
      } 
    } 
    /// <summary> 
    /// Gets the ReceiveTime column exposed by this table.
    /// </summary> 
    public DataColumn ReceiveTimeColumn 
    { 
      get 
      { 
        if (mReceiveTimeColumn != null) 
        {
          return mReceiveTimeColumn; 
        } 
        mReceiveTimeColumn = GetColumn("ReceiveTime", true); 
        return mReceiveTimeColumn; 
      } 
    } 
    /// <summary> 
    /// Gets the BadgeID column exposed by this table.
    /// </summary> 
    public DataColumn BadgeIDColumn 
    { 
      get 
      { 
        if (mBadgeIDColumn != null) 
        {
          return mBadgeIDColumn; 
        } 
        mBadgeIDColumn = GetColumn("BadgeID", true); 
        return mBadgeIDColumn; 
      } 
    } 
    /// <summary> 
    /// Gets the Notes column exposed by this table.
    /// </summary> 
    public DataColumn NotesColumn 
    { 
      get 
      { 
        if (mNotesColumn != null) 
        {
          return mNotesColumn; 
        } 
        mNotesColumn = GetColumn("Notes", true); 
        return mNotesColumn; 
      } 
    } 
    /// <summary> 
    /// Gets the isDeleted column exposed by this table.
    /// </summary> 
    public DataColumn IsDeletedColumn 
    { 
      get 
      { 
        if (mIsDeletedColumn != null) 
        {
          return mIsDeletedColumn; 
        } 
        mIsDeletedColumn = GetColumn("IsDeleted", true); 
        return mIsDeletedColumn; 
      } 
    } 
    /// <summary> 
    /// Gets the RowVersion column exposed by this table.
    /// </summary> 
    public DataColumn RowVersionColumn 
    { 
      get 
      { 
        if (mRowVersionColumn != null) 
        {
          return mRowVersionColumn; 
        } 
        mRowVersionColumn = GetColumn("RowVersion", true); 
        return mRowVersionColumn; 
      } 
    } 
    #endregion

    #region TableMapping

    protected override TableMappingInfo CreateTableMappingInfo() 
    {
      var mapInfo = new RdbTableMappingInfo(this) 
      { 
        SourceOwnerName = "Ccsuk", 
        SourceTableName = "ErtsReceipt", 
        ConcurrencyColumnName = "RowVersion",
        SourceColumnNames = "*" 
      }; 
      DataColumnMappingCollection mappings = mapInfo.TableMapping.ColumnMappings; 
      mappings.Clear(); 
      mappings.Add("ErtsReceiptID", "ErtsReceiptID"); 
      mappings.Add("Reference", "Reference"); 
      mappings.Add("ReceivedBy", "ReceivedBy"); 
      mappings.Add("ReceiveTime", "ReceiveTime"); 
      mappings.Add("BadgeID", "BadgeID"); 
      mappings.Add("Notes", "Notes"); 
      mappings.Add("IsDeleted", "IsDeleted"); 
      mappings.Add("RowVersion", "RowVersion"); 
      return mapInfo; 
    } 

    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();

      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }

    #endregion
    #region InitColumnProperties

    public override void InitColumnProperties() 
    {
      base.InitColumnProperties();

      ErtsReceiptIDColumn.Caption = "ErtsReceiptID"; 
      ReferenceColumn.Caption = "Reference"; 
      ReceivedByColumn.Caption = "ReceivedBy"; 
      ReceiveTimeColumn.Caption = "ReceiveTime"; 
      BadgeIDColumn.Caption = "BadgeID"; 
      NotesColumn.Caption = "Notes"; 
      IsDeletedColumn.Caption = "IsDeleted"; 
      RowVersionColumn.Caption = "RowVersion"; 
    } 

    #endregion
  }

}
