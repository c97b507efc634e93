using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// Business object that represents a document status.
  /// </summary>
  [Serializable]
  public sealed partial class DocumentStatus : DocumentStatusDataRow
  {
    #region Ctor

    private DocumentStatus() : this(null) { }

    /// <summary>Constructs an instance of this DataRow subclass from the passed DataRowBuilder instance.</summary>
    /// <param name="pRowBuilder">The passed instance of the DataRowBuilder class.</param>
    public DocumentStatus(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }
    #endregion
    #region Property Accessors

    /// <remarks>
    /// This <see cref="DataColumn"/> may contain a null value having a maximum string length of 2.
    /// </remarks>
    [EntityListGridColumn(true, 10, 50)]
    public override string Code
    {
      get { return base.Code; }
    }

    /// <remarks>
    /// This <see cref="DataColumn"/> may contain a null value having a maximum string length of 200.
    /// </remarks>
    [EntityListGridColumn(true, 20, 150)]
    public override string Description
    {
      get { return base.Description; }
    }
    #endregion

    #region ToString
    public override string ToString()
    {
      return this.Code ?? string.Empty;
    }
    #endregion
  }
}
