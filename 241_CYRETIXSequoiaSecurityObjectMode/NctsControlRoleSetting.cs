using System;
using System.Data;
using CYRETIX.Sequoia.SecurityObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.SecurityObjectModel {

  /// <summary>
  /// The entity class <see cref="NctsControlRoleSetting"/> holds the settings of an NCTS control role.
  /// </summary>
  [Serializable()]
  public sealed class NctsControlRoleSetting : NctsControlRoleSettingDataRow, ICloneable {

    /// <summary>
    /// Constructor
    /// </summary>
    private NctsControlRoleSetting() : this((DataRowBuilder)null) {
    }

    /// <summary>
    /// This constructor is used by the DataRowBuilder in NewRowFromBuilder.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder.</param>
    public NctsControlRoleSetting(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #region Create

    internal static NctsControlRoleSetting Create(NctsControlRole roleToCreateSettingFor) {
      NctsControlRoleSetting entity = Create<NctsControlRoleSetting>(roleToCreateSettingFor.PersistenceManager);
      entity.NctsControlRole = roleToCreateSettingFor;
      return entity;
    }

    #endregion Create

    #region Clone
    /// <include file="Documentation/CodeDoc.xml" path="/CodeDoc/Member[@name='Clone']/*" />
    public object Clone() {
      NctsControlRoleSetting newSetting = Create<NctsControlRoleSetting>(this.PersistenceManager);
      CloneEntityValues<NctsControlRoleSetting>(this, newSetting);
      return newSetting;
    }
    #endregion
  }
}
