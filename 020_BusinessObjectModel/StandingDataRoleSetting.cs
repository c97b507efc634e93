namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.Linq;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Rdb;
    using FensaFen.Persistence.Rdb;


    /// <remarks>
    /// Concrete class for StandingDataRoleSetting.
    /// This class inherits from <see cref="StandingDataRoleSettingDataRow"/>.
    /// </remarks> 
  [Serializable]
    public sealed class StandingDataRoleSetting : StandingDataRoleSettingDataRow
    {
    #region Ctor
  
    private StandingDataRoleSetting() : this(null) {}

    public StandingDataRoleSetting(DataRowBuilder pRowBuilder) : base(pRowBuilder){}

    #endregion Ctor

  } // End of StandingDataRoleSetting class
} // End of namespace CYRETIX.Sequoia.BusinessObjectModel
