using System;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// A typed <see cref="Entity" />.
  /// </summary>
  /// <remarks>
  /// This class is a wrapper for a <see cref="System.Data.DataRow" /> and will be null if not populated.
  /// Unlike a typed data table row, nulls should be read using the standard <b>IsNull</b> method (eg. <b>dr.IsNull(dr.MyColumn)</b>).
  /// Each column in the row is exposed as a public virtual property.  The DataRow can be accessed via the <b>Row</b> property.
  /// <para>
  /// The ProcedureType object can reference either an <see cref="Entity"/> or a change to a <see cref="Entity"/>.
  /// </para>
  /// <para>
  /// Use <b>HasPendingChanges</b> to determine whether there is a change to a row in a
  /// ProcedureType - that is, whether there have been updates since
  /// the last time <b>AcceptChanges</b> was called.  For example, 
  /// <c>if (aProcedureType.HasPendingChanges) {...}</c>
  /// </para>
  /// </remarks>
  /// <seealso cref="FensaFen.Persistence.Entity" />
  [Serializable()]
  public sealed class ProcedureType : ProcedureTypeDataRow{
    private ProcedureType () : this((DataRowBuilder)null) {}
    /// <summary>
    /// Creates a ProcedureType object.
    /// </summary>
    // called by the ProcedureTypeDataTable
    /// <param name="pRowBuilder">A <see cref="DataRowBuilder"/> containing the metadata/schema for the ProcedureType.</param>
    public ProcedureType (System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {  }
    /// <summary>
    /// A user-friendly name that represents this entity.
    /// </summary>
    public override string ToString(){
      return Description; 
    }
  }

}
