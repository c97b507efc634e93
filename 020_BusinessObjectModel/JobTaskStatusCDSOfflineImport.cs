using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region JobTaskStatusCdsOfflineImport

  /// <summary>
  /// This class represents a row of data from the 'JobTaskStatusCdsOfflineImport' DataTable.
  /// </summary>
  
  [Serializable]
  public sealed class JobTaskStatusCdsOfflineImport : JobTaskStatusCdsOfflineImportDataRow
  {
    private JobTaskStatusCdsOfflineImport(): this((DataRowBuilder) null) {
    }

    public JobTaskStatusCdsOfflineImport(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
  } // End JobTaskStatusCdsOfflineImport
  #endregion

}
