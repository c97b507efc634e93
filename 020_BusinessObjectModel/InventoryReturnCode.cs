/*
 * Typed row for inventory return codes, which the data table creates via the row-builder
 * constructor.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {

  [System.Serializable]
  public sealed class InventoryReturnCode : InventoryReturnCodeDataRow {
    private InventoryReturnCode() : this((System.Data.DataRowBuilder) null) {
    }

    public InventoryReturnCode(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
  }
}
