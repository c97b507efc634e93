// Written for the build: the first commit holds ErtsRoleSettingDataRow but not the entity class it names; this one
// follows the other role settings (DepRoleSetting: created for its role, cloned by column values).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The settings of an ERTS role.</summary>
  [Serializable]
  public sealed class ErtsRoleSetting : ErtsRoleSettingDataRow, ICloneable {
    private ErtsRoleSetting() : this(null) { }

    public ErtsRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>Settings instance for the given role.</summary>
    internal static ErtsRoleSetting Create(ErtsRole roleToCreateSettingFor) {
      var ertsRoleSetting = Create<ErtsRoleSetting>(roleToCreateSettingFor.PersistenceManager);
      ertsRoleSetting.ErtsRole = roleToCreateSettingFor;
      return ertsRoleSetting;
    }

    /// <summary>Clones only properties based on database column information.</summary>
    public object Clone() {
      ErtsRoleSetting copy = Create<ErtsRoleSetting>(this.PersistenceManager);
      CloneEntityValues(this, copy);
      return copy;
    }
  }
}
