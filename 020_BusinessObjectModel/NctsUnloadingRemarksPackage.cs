using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents a row within the NctsUnloadingRemarksPackage database table for data access
  /// </summary>
  [Serializable()]
  public sealed class NctsUnloadingRemarksPackage : NctsUnloadingRemarksPackageDataRow {
    private NctsUnloadingRemarksPackage()  : this (null) {
    }
  
    #region Construction

    /// <summary>
    /// Constructor used to build the entity from a DataRowBuilder
    /// </summary>
    /// <param name="pRowBuilder">The builder for the underlying DataRow</param>
    public NctsUnloadingRemarksPackage (DataRowBuilder pRowBuilder) : base (pRowBuilder){
    }
    #endregion
  }
}
