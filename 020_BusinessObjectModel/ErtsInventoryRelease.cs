namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Common.EntityModel;
  
  
  [Serializable()]
  public sealed class ErtsInventoryRelease : ErtsInventoryReleaseDataRow {
    private ErtsInventoryRelease() : 
            this(null) {
    }
    
    /// <summary>
    /// Initializes an instance of the <see cref="ErtsInventoryRelease"/> class.
    /// </summary>
    public ErtsInventoryRelease(DataRowBuilder pRowBuilder) : 
            base(pRowBuilder) {
    }
    
    /// <summary>
    /// Creates a new <see cref="ErtsInventoryRelease"/> within the specified <see cref="ErtsReleaseNote"/>, <see cref="ErtsInventoryReceipt"/> amount.
    /// </summary>
    /// <returns>A new Entity whose PersistenceState is <see cref="PersistenceState.New"/>.</returns>
    internal static ErtsInventoryRelease Create(ErtsReleaseNote ertsReleaseNote, ErtsInventoryReceipt receiptRecord, int amountToRelease) {
      ErtsInventoryRelease entity = CYRETIXBusinessObject.Create<ErtsInventoryRelease>(receiptRecord.PersistenceManager);
      entity.ErtsInventoryReceipt = receiptRecord;
      entity.ErtsReleaseNote = ertsReleaseNote;
      entity.PiecesDelivered = amountToRelease;
      return entity;
    }
    
    public override void BeforeSave() {
      if (((this.RowState == System.Data.DataRowState.Added) 
                  || (this.RowState == System.Data.DataRowState.Modified))) {
        this.ModifiedBy = PersistenceManager.GetLoggedInUserId();
        this.ModifiedOn = System.DateTime.Now;
      }
    }
  }
}
