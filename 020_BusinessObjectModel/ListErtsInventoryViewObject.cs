using System;
using System.Data;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    // Table: ListErtsInventoryView
    
    [Serializable()]
    public sealed class ListErtsInventoryViewObject : ListErtsInventoryViewObjectDataRow {
      
      private ListErtsInventoryViewObject() : this(null) {
      }

      public ListErtsInventoryViewObject(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
      }
      
      /// <summary>
      /// Returns a handle to the current object.
      /// </summary>
      public ListErtsInventoryViewObject Self { get { return this; } }
      
      /// <summary>
      /// Loads and returns the entity associated with the current row.
      /// </summary>
      public ErtsInventory GetErtsInventoryFromViewObject() {
        return this.PersistenceManager.GetEntity<ErtsInventory>(ErtsInventoryQueries.GetErtsInventoryById(this.ErtsInventoryID));
      }
  }
}
