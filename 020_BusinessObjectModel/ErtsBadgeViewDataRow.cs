/*
 * Defines the abstract row base for ErtsBadgeView, exposing BadgeID and UserID as read-write Guid
 * properties and a read-only Badge relation. Getters offer the read to GetInterceptor and fall
 * back to a private Impl method; setters call their Impl only when SetInterceptor returns false.
 * Column access goes through TypedTable, so rows must belong to an ErtsBadgeViewDataTable. Static
 * EntityColumn fields describe both columns for the persistence layer.
 */
using System;
using System.Xml.Serialization;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using Newtonsoft.Json;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  // Entiy Class
  [Serializable()]
  public abstract class ErtsBadgeViewDataRow : CYRETIXBusinessObject, IRdbEntity {

    #region Constructor

    protected ErtsBadgeViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    
    #endregion

    #region TypedTable

    /// <summary>
    /// Gets the typed table for this row.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public new ErtsBadgeViewDataTable TypedTable {
      // The cast throws InvalidCastException for rows in any other table type; BadgeIDColumn and
      // UserIDColumn both depend on it.
      get { return (ErtsBadgeViewDataTable)Table; }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ErtsBadgeViewDataTable);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // Virtual hook with a fixed base value; nothing in this class reads it.
      get{
        return "";
      }
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get{
        return false;
      }
    }

    #endregion

    #region 1:1 Relations

    /// <summary>
    /// Gets the related <see cref="Badge"/> entity.
    /// </summary>
    [RelationProperty("ErtsBadgeView_Badge", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      // No setter is declared, so the relation cannot be assigned through this property, unlike
      // AcceptanceSummary on EntryRoute rows.
      get {
        Badge __value;
        if (this.GetInterceptor("Badge", new PropertyGetterCore<Badge>(GetBadgeImpl), out __value))
          return __value;
        return GetBadgeImpl();
      }
    }

    private Badge GetBadgeImpl() {
        // Loads through GetChild on the ErtsBadgeView_Badge relation, using the persistence
        // manager's default query strategy.
        return GetChild<Badge>(EntityRelations.ErtsBadgeView_Badge, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    #endregion

    #region Column Mappings

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn {
      get { return TypedTable.BadgeIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the BadgeID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual System.Guid BadgeID {
      get {
        Guid __value;
        if (this.GetInterceptor("BadgeID", new PropertyGetterCore<Guid>(GetBadgeIDImpl), out __value))
          return __value;
        return GetBadgeIDImpl();
      }
      
      set {
        // The direct write runs only if the interceptor did not handle it.
        if (!this.SetInterceptor("BadgeID", value, new PropertySetterCore<Guid>(SetBadgeIDImpl))) {
          SetBadgeIDImpl(value);
        }

      }
    }

    private System.Guid GetBadgeIDImpl() {
        // Unboxing to Guid requires the column value to come back as a boxed Guid; anything else
        // throws.
        return (System.Guid)GetColumnValue(BadgeIDColumn, typeof(System.Guid), false);
    }

    private void SetBadgeIDImpl(System.Guid value) {
      SetColumnValue(BadgeIDColumn, value);
    }

    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn UserIDColumn {
      get { return TypedTable.UserIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the UserID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual System.Guid UserID {
      get {
        Guid __value;
        if (this.GetInterceptor("UserID", new PropertyGetterCore<Guid>(GetUserIDImpl), out __value))
          return __value;
        return GetUserIDImpl();
      }
      
      set {
        if (!this.SetInterceptor("UserID", value, new PropertySetterCore<Guid>(SetUserIDImpl))) {
          SetUserIDImpl(value);
        }

      }
    }

    private System.Guid GetUserIDImpl() {
        return (System.Guid)GetColumnValue(UserIDColumn, typeof(System.Guid), false);
    }

    private void SetUserIDImpl(System.Guid value) {
      SetColumnValue(UserIDColumn, value);
    }

    #endregion

    #region EntityColumns

    /// <summary>
    /// The fifth argument is true only for BadgeID. Both columns pass false as the fourth argument,
    /// matching the false flag their getters give GetColumnValue.
    /// </summary>
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ErtsBadgeView), "BadgeID", typeof(System.Guid), false, true, false, DataSourceAccessType.None);
    public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof(ErtsBadgeView), "UserID", typeof(System.Guid), false, false, false, DataSourceAccessType.None);

    #endregion

  }
}
