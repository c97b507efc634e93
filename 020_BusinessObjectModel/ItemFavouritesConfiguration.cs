using System;
using System.Data;
using System.Data.SqlTypes;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  ///  ItemFavouritesConfiguration entity.
  /// </summary>
  [Serializable]
  public sealed class ItemFavouritesConfiguration : ItemFavouritesConfigurationDataRow {

    /// <summary>
    /// Prevent default construction.
    /// </summary>
    private ItemFavouritesConfiguration() : this(null) {
    }

    /// <summary>
    /// Please use the <see cref="System.Data.DataRow.Table">Table</see> property's
    /// <see cref="ItemFavouritesConfigurationDataTable.NewRow">NewRow()</see> method to construct instances of <see cref="ItemFavouritesConfiguration"/>.
    /// </summary>
    /// <param name="pRowBuilder">Used by ADO.NET internally - do not supply explicitly.</param>
    public ItemFavouritesConfiguration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

  }
}
