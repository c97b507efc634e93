using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// Business object class for EDI error message codes.
  /// </summary>
  [Serializable]
  public sealed partial class EdiErrorCode : EdiErrorCodeDataRow
  {
    #region Ctor

    private EdiErrorCode() : this(null) { }

    /// <summary>Constructs an instance of this DataRow subclass from the passed DataRowBuilder instance.</summary>
    /// <param name="pRowBuilder">The passed instance of the DataRowBuilder class.</param>
    public EdiErrorCode(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }
    #endregion
  }
}
