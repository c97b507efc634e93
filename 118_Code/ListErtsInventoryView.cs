using System;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  /// <summary>
  /// Middle-tier entity class for managing instances of ListErtsInventoryView entities.
  /// </summary>
  /// <remarks>
  /// <para>
  /// This class manages <see href="http://www.fensafen.com/documentation/sdk60/html/1033/N_FensaFen_Persistence_Rdb_.htm">row</see> data for <see href="http://www.fensafen.com/documentation/sdk60/html/1033/T_FensaFen_Persistence_Rdb_RdbEntity.htm">RdbEntity</see> instances of the <b>ListErtsInventoryView</b> class.
  /// ListErtsInventoryView instances correspond exactly to rows of the <b>ListErtsInventoryView</b> data table.
  /// </para>
  /// <para>
  /// ListErtsInventoryView instances are created by the framework and should NOT be created directly (do not use the <tt>new</tt> keyword to create them).  
  /// </para>
  /// </remarks>
  [System.SerializableAttribute()]
  public sealed class ListErtsInventoryView : ListErtsInventoryViewDataRow {
    #region Constructors
    /// <summary>
    /// Default constructor.
    /// </summary>
    private ListErtsInventoryView() : this((DataRowBuilder) null) { }
    /// <summary>
    /// Constructor used by the framework.
    /// </summary>
    /// <param name="pRowBuilder">The row builder.</param>
    public ListErtsInventoryView(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion
  }
}
