using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Sequoia.BusinessObjectModel.Attributes;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Generic entity class backed by the OfflineEntryAcceptanceResponse table.
  /// </summary>
  [Serializable]
  public sealed class OfflineEntryAcceptanceResponse : OfflineEntryAcceptanceResponseDataRow {
    #region .ctor

    private OfflineEntryAcceptanceResponse() : this((DataRowBuilder) null) { }
    
    /// <summary>
    /// Construct an OfflineEntryAcceptanceResponse instance.
    /// </summary>
    /// <param name="pRowBuilder">
    /// A DataRowBuilder instance.
    /// </param>
    public OfflineEntryAcceptanceResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    #endregion .ctor
  }
}
