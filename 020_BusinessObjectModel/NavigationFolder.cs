using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public sealed class NavigationFolder : NavigationFolderDataRow {
    #region Constructors

    private NavigationFolder(): this ((System.Data.DataRowBuilder) null) { 
    }

    /// <summary>
    /// Primary constructor called from DataTable.NewRow(), from FensaFen's architecture
    /// or from FensaFen Rosetta.  It should never be called from user code.
    /// </summary>
    /// <param name="pRowBuilder">Used by the base class (EntityBase) constructor 
    /// to set the object's Builder property.
    /// </param>
    public NavigationFolder(System.Data.DataRowBuilder pRowBuilder): base(pRowBuilder) {
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets the list of <see cref="RoleType"/>s associated with this <see cref="NavigationFolder" />.
    /// </summary>
    /// <value>
    /// The list of <see cref="RoleType"/>s associated with this <see cref="NavigationFolder" />.
    /// </value>
    /// <remarks>
    /// The <see cref="NavigationFolderRoleTypes" /> collection holds a list of <see cref="RoleType"/> objects.
    /// </remarks>
    public IList<RoleType> AssociatedRoleTypes {
      get {
        // RoleTypes are assigned at the parent folder level.  If the parent folder does
        // not exist, the current folder is the parent folder (the _root_ folder).
        if (!ParentFolder.IsBusinessObjectNull()) return ParentFolder.AssociatedRoleTypes;
        return NavigationFolderRoleTypes.Select(x => x.RoleType).ToList();
      }
    }
    #endregion

    #region Factory Methods

    public static NavigationFolder Create(PersistenceManager persMgr, string moduleUri, string name,
        Guid parentId, string filterClause, string pageUri, byte securityLevel, int position) {
      NavigationFolder entity = Create(persMgr);

      entity.ModuleUri = moduleUri;
      entity.Name = name;
      entity.ParentID = parentId;
      entity.FilterClause = filterClause;
      entity.PageUri = pageUri;
      entity.SecurityLevel = securityLevel;
      entity.Position = position;

      return entity;
    }

    public static NavigationFolder Create(PersistenceManager persMgr) {
      NavigationFolder entity = Create<NavigationFolder>(persMgr);

      entity.CreatedBy = persMgr.GetLoggedInUser().UserID;
      entity.ModifiedBy = entity.CreatedBy;
      entity.CreatedOn = DateTime.Now;
      entity.ModifiedOn = entity.CreatedOn;

      return entity;
    }
    #endregion

    #region Methods - Navigation folders

    /// <summary>
    /// Adds a <see cref="NavigationFolderRoleType" /> relation to this <see cref="NavigationFolder" />.
    /// </summary>
    /// <param name="roleType">The <see cref="RoleType" /> to add to this <see cref="NavigationFolder" />.</param>
    /// <returns>The new <see cref="NavigationFolderRoleType" />.</returns>
    /// <remarks>
    /// The <see cref="NavigationFolderRoleTypes" /> collection holds a list of <see cref="RoleType"/> objects.
    /// </remarks>
    public NavigationFolderRoleType AddNavigationFolderRoleType(RoleType roleType) {
      return NavigationFolderRoleType.Create(PersistenceManager, roleType, this);
    }
    #endregion
  }
}
