/*
 * Concrete, sealed row type for guarantee types; its columns come from NctsGuaranteeTypeDataRow,
 * and it adds only constructors and a text form.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// Represents the specific type of guarantee.
  /// </summary>
  [Serializable]
  public sealed class NctsGuaranteeType : NctsGuaranteeTypeDataRow
  {
    private NctsGuaranteeType() : this(null) {}

    public NctsGuaranteeType(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    /// <summary>
    /// Converting the row to text yields its guarantee type code rather than the type name.
    /// </summary>
    public override string ToString()
    {
      return NctsGuaranteeTypeCode;
    }
  }
}
