/*
 * Abstract base for role rows. It reads the role type and role name by reflection from properties
 * that derived types are expected to expose.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Common.EntityModel;

  [Serializable]
  public abstract class RoleBase : RoleBaseDataRow, ICommonEntity
  {
    protected RoleBase(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Looks up a public "RoleType" property on the runtime type. It returns null if there is no
    /// such property, the getter throws, or the value is not a RoleType.
    /// </summary>
    public RoleType GetRoleType()
    {
      try
      {
        return GetType().GetProperty("RoleType").GetValue(this, null) as RoleType;
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// Works like GetRoleType for "RoleName", returning null on any failure or on a value that is
    /// not a string.
    /// </summary>
    public string GetRoleName()
    {
      try
      {
        return GetType().GetProperty("RoleName").GetValue(this, null) as string;
      }
      catch (Exception)
      {
        return null;
      }
    }    
  }
}
