using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region CfspFrontierSummaryDataRow   

  [Serializable]
  public sealed class CfspFrontierSummary : CfspFrontierSummaryDataRow {

    #region public methods

    /// <summary>
    /// Can be used by WinForms or WPF databinding.
    /// </summary>
    private CfspFrontierSummary() : this(null) { }

    /// <summary>
    /// Public constructor.  Required for object creation.
    /// </summary>
    /// <param name="pRowBuilder">Internal DataRowBuilder provided by data access framework.</param>
    public CfspFrontierSummary(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #endregion public methods
  }
  #endregion CfspFrontierSummaryDataRow
}
