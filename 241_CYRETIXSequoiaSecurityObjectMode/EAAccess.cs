namespace CYRETIX.Sequoia.SecurityObjectModel
{
  using System;
  using System.Collections.Generic;

  using FensaFen.Util;
  using FensaFen.Persistence;
  using System.Data;

  /// <summary>
  /// Represents an export air role setting that defines the badges allowed to use the role
  /// </summary>
  [Serializable()]
  public sealed class ExportAirRoleSetting : ExportAirRoleSettingDataRow, ICloneable
  {
    /// <summary>
    /// Gets the badges that are allowed to use the export air role
    /// </summary>
    public IEnumerable<Badge> Badges
    {
      get
      {
        foreach (var item in ExportAirRoleBadges)
        {
          yield return item.Badge;
        }
      }
    }

    /// <summary>
    /// Prevent unwanted instance creation via this private constructor
    /// </summary>
    private ExportAirRoleSetting()
      : this(null)
    {
    }

    /// <summary>
    /// Create a new <see cref="ExportAirRoleSetting"/> instance
    /// </summary>
    /// <param name="pRowBuilder">Row Builder</param>
    public ExportAirRoleSetting(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
      
    }

    /// <summary>
    /// Add a badge that is allowed to use the export air role
    /// </summary>
    /// <param name="badge">badge we are adding</param>
    public void AddBadge(Badge badge)
    {
      this.AddBadgeChecks(badge);

      ExportAirRoleBadge feeBadge = ExportAirRoleBadge.Create(this.PersistenceManager);
      feeBadge.Badge = badge;
      feeBadge.ExportAirRoleSetting = this;
    }

    /// <summary>
    /// Utility function to check rules when adding a badge to this collection
    /// </summary>
    /// <param name="badge">Badge we are adding</param>
    private void AddBadgeChecks(BadgeDataRow badge)
    {
      if (badge.BadgeType.BadgeTypeName != "Agent")
      {
        throw new InvalidOperationException("The badge has an invalid badge type");
      }

      foreach (Badge feeBadge in Badges)
      {
        if (badge == feeBadge)
        {
          throw new InvalidOperationException("Badge already associated to this object");
        }
      }
    }

    /// <summary>
    /// Remove a badge that is allowed to use the export air role
    /// </summary>
    /// <param name="badge">badge we are removing</param>
    public void RemoveBadge(Badge badge)
    {
      if (badge.BadgeType.BadgeTypeName != "Agent")
      {
        throw new InvalidOperationException("The badge has an invalid badge type");
      }

      for (int index = 0; index < this.ExportAirRoleBadges.Count; index++)
      {
        if (ExportAirRoleBadges[index].Badge == badge)
        {
          ExportAirRoleBadges[index].Delete();
        }
      }
    }

    /// <summary>
    /// Create a new ExportAirRoleSetting object
    /// </summary>
    /// <param name="roleToCreateSettingFor"></param>
    /// <returns></returns>
    internal static ExportAirRoleSetting Create(ExportAirRole roleToCreateSettingFor)
    {
      var setting = Create<ExportAirRoleSetting>(roleToCreateSettingFor.PersistenceManager);
      setting.ExportAirRole = roleToCreateSettingFor;
      return setting;
    }

    #region ICloneable Members

    /// <summary>
    /// Clone the object instance
    /// </summary>
    /// <returns></returns>
    public object Clone()
    {
      var clone = Create<ExportAirRoleSetting>(PersistenceManager);
      CloneEntityValues<ExportAirRoleSetting>(this, clone);

      return clone;
    }
    #endregion
  }
}
