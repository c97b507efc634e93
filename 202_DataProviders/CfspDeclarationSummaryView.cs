// Written for 202: the generated pieces of the CfspDeclarationSummaryView entity that the first commit lacks (CfspDeclarationSummaryView), in the form of the
// generated entities beside them; the table names the columns its DataRow in this part reads.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The CfspDeclarationSummaryView entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class CfspDeclarationSummaryView : CfspDeclarationSummaryViewDataRow {
    private CfspDeclarationSummaryView() : this(null) { }

    public CfspDeclarationSummaryView(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
