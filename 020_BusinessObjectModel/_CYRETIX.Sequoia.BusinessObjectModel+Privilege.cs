namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;

  /// <summary>
  /// Sequoia System Privilege Object Model Class
  /// </summary>
  [Serializable]
  public sealed class Privilege : PrivilegeDataRow {
    private Privilege()
      : this(null) { }

    public Privilege(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
