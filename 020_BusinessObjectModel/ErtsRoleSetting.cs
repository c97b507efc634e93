namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region ErtsRoleSetting
  
  /// <summary>
  /// Represents a single entity instance based upon the '<see cref="ErtsRoleSettingDataTable"/>'.
  /// </summary>
  [System.Serializable]
  public sealed class ErtsRoleSetting : ErtsRoleSettingDataRow {
    private ErtsRoleSetting() : this(null) {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ErtsRoleSetting"/> class.
    /// </summary>
    public ErtsRoleSetting(System.Data.DataRowBuilder pRowBuilder) :base (pRowBuilder) {    
    }  
  }
  #endregion
}
