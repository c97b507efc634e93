using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.DataProviders.Declaration.DevForce;
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  /// <summary>
  /// Represents an auto populated entity on the client representing the
  /// summary for frontier type IEGDECs
  /// </summary>
  [System.Serializable]
  public sealed class CfspFrontierSummary : CfspFrontierSummaryDataRow {

    #region Ctor

    private CfspFrontierSummary() : this(null) { }

    public CfspFrontierSummary(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #endregion

    #region Non-declared methods

    internal static CfspFrontierSummary Create(Declaration declaration) {
      var entity = DeclarationBusinessObjectBase.Create<CfspFrontierSummary>(declaration.PersistenceManager);
      entity.Declaration = declaration;
      return entity;
    }

    #endregion
  }
}
