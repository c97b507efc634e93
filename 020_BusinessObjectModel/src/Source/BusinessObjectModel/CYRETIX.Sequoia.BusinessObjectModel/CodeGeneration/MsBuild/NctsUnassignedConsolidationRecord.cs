using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// A class that is used to create unconsolidated goods 'Unassigned entries' where
  /// more than three message consignments are required..
  /// </summary>
  [Serializable]
  public sealed class NctsUnassignedConsolidationRecord : NctsUnassignedConsolidationRecordDataRow
  {
    private NctsUnassignedConsolidationRecord() : this(null) { }

    /// <summary>
    /// See <see cref="IRdbEntity">IRdbEntity</see> for details.
    /// </summary>
    public NctsUnassignedConsolidationRecord(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
  }
}
