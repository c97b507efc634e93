using System;
using System.Data;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// The DataRow implementation of NctsControlRoleSetting
  /// </summary>
  [Serializable]
  public sealed class NctsControlRoleSetting : NctsControlRoleSettingDataRow
  {
    #region Class Constructors and Finalizers

    // Private default constructor prevents direct instatiation
    private NctsControlRoleSetting() : this(null)
    {
    }

    // This constructor is required by the EntityManager
    public NctsControlRoleSetting(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }

    #endregion Class Constructors and Finalizers

  }
}
