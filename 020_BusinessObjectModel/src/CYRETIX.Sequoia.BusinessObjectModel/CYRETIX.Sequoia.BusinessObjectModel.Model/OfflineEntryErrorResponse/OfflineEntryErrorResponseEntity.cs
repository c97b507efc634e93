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
  /// Generic entity class backed by the OfflineEntryErrorResponse table.
  /// </summary>
  [Serializable]
  public sealed class OfflineEntryErrorResponse : OfflineEntryErrorResponseDataRow {
    #region .ctor

    private OfflineEntryErrorResponse() : this((DataRowBuilder) null) { }
    
    /// <summary>
    /// Construct an OfflineEntryErrorResponse instance.
    /// </summary>
    /// <param name="pRowBuilder">
    /// A DataRowBuilder instance.
    /// </param>
    public OfflineEntryErrorResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    #endregion .ctor
  }
}
