using System;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  [Serializable]
  public sealed class Representation : RepresentationDataRow {
    #region Constructors ************************************
    private Representation() : this(null) { }
    
    /// <summary>
    /// Constructor for the Representation (used by the DataTable).  Init of the value collection is deferired until needed
    /// or until other methods check for null refrences.
    /// </summary>
    /// <param name="pRowBuilder">Builder used to create this row.</param>
    public Representation(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    #endregion
  }
}
