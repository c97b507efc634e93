using System;
using System.Data;
using System.Data.SqlTypes;
using System.Security.Permissions;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region Entity Class

    /// <summary>
    /// Represents a row of data in the <see cref="SadHeaderFecFailureDataTable" />. This is a strongly-typed version of <see cref="FensaFen.Persistence.Entity" /> class.
    /// </summary>
    [Serializable]
    public sealed class SadHeaderFecFailure : SadHeaderFecFailureDataRow {
      /// <summary>
      /// Represents the constructor that is used by the runtime to create an instance of <see cref="SadHeaderFecFailure" />.
      /// </summary>
      private SadHeaderFecFailure() : this(null) {
      }

      /// <summary>
      /// Represents the constructor that is used by the runtime to create the prototype for <see cref="SadHeaderFecFailure" />.
      /// </summary>
      /// <param name="pRowBuilder">The <see cref="DataRowBuilder" /> which takes responsibility for building the row.</param>
      public SadHeaderFecFailure(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
      }
    }
  #endregion
}
