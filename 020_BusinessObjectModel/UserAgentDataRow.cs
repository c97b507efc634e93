using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Base class for UserAgent Entities.
  /// </summary>
  /// <remarks>
  /// The UserAgentDataRow class provides generated access to the columns of the UserAgent data table as well as parent/child collections of EntityPropertyManagers.
  /// </remarks>
  /// <seealso cref="UserAgent"/>
  /// <seealso cref="UserAgentDataTable"/>
  /// <seealso cref="FensaFen.Persistence.Rdb.IRdbEntity"/>
  /// <seealso cref="FensaFen.Persistence.Rdb.IRdbTable"/>
  [Serializable]
  public abstract class UserAgentDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Initializes a new UserAgentDataRow instance.
    /// </summary>
    protected UserAgentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Gets the typed table for the UserAgent Entity.
    /// </summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public UserAgentDataTable TypedTable {
      get { return (UserAgentDataTable)this.Table; }
    }

    /// <summary>
    /// Gets the Type instance for the associated DataperObjectTable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() { return typeof(UserAgentDataTable); }

    /// <summary>
    /// Gets a string that defines additional sql filtering to be applied when selecting, updating and deleting the current entity.
    /// </summary>
    /// <returns>
    /// A SQL where clause fragment.
    /// </returns>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Gets a value which determines whether a select distinct statement is forced when querying.
    /// </summary>
    /// <returns>
    /// True if select distinct should be forced.
    /// </returns>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    /// <summary>
    /// Gets a parent Agent entity.
    /// </summary>
    /// <remarks>
    /// Auto-generated method.
    /// </remarks>
    [
    RelationProperty("Agent_UserAgent", QueryDirection.ParentQuery)
    ]
    public virtual Agent Agent {
      get {
        Agent result;
        if (GetInterceptor<Agent>("Agent", new Entity.PropertyGetterCore<Agent>(GetAgentImpl), out result)) return result;
        return GetAgentImpl();
      }
      set {
        if (!SetInterceptor<Agent>("Agent", value, new Entity.PropertySetterCore<Agent>(SetAgentImpl))) SetAgentImpl(value);
      }
    }

    private Agent GetAgentImpl() {
      return GetParent<Agent>(EntityRelations.Agent_UserAgent, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAgentImpl(Agent value) {
      if (value == null)
        SetNull(this.AgentIDColumn);
      else
        SetColumnValue(this.AgentIDColumn, value, value.AgentIDColumn);
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Agent"));
    }

    ///<summary>
    ///Gets the column that contains the data for the AgentID property.
    ///</summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn AgentIDColumn {
      get { return TypedTable.AgentIDColumn; }
    }
    ///<summary>
    ///Gets the value of the AgentID property.  
    ///</summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(Guid))
    ]
    public virtual Guid AgentID {
      get {
        Guid result;
        if (GetInterceptor<Guid>("AgentID", new Entity.PropertyGetterCore<Guid>(GetAgentIDImpl), out result)) return result;
        return GetAgentIDImpl();
      }
    }
    private Guid GetAgentIDImpl() {
      return (Guid)GetColumnValue(this.AgentIDColumn, typeof(Guid), false);
    }

    ///<summary>
    ///Gets the column that contains the data for the UserID property.
    ///</summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn UserIDColumn {
      get { return TypedTable.UserIDColumn; }
    }
    ///<summary>
    ///Gets the value of the UserID property.  
    ///</summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(Guid))
    ]
    public virtual Guid UserID {
      get {
        Guid result;
        if (GetInterceptor<Guid>("UserID", new Entity.PropertyGetterCore<Guid>(GetUserIDImpl), out result)) return result;
        return GetUserIDImpl();
      }
    }
    private Guid GetUserIDImpl() {
      return (Guid)GetColumnValue(this.UserIDColumn, typeof(Guid), false);
    }

    ///<summary>
    ///Gets the column that contains the data for the AgentUserID property.
    ///</summary>
    [
    EditorBrowsable(EditorBrowsableState.Advanced),
    BindingBrowsable(false)
    ]
    public virtual DataColumn AgentUserIDColumn {
      get { return TypedTable.AgentUserIDColumn; }
    }
    ///<summary>
    ///Gets the value of the AgentUserID property.  
    ///</summary>
    /// <value> The value must match the DBDataType annotation specified below.</value>
    [
    DBDataType(typeof(string)),
    MaxTextLength(73)
    ]
    public virtual string AgentUserID {
      get {
        string result;
        if (GetInterceptor<string>("AgentUserID", new Entity.PropertyGetterCore<string>(GetAgentUserIDImpl), out result)) return result;
        return GetAgentUserIDImpl();
      }
    }

    private string GetAgentUserIDImpl() {
      return ( (string)GetColumnValue(this.AgentUserIDColumn, typeof(string), true));
    }

    public static readonly EntityColumn AgentIDEntityColumn = new EntityColumn(typeof(UserAgent), "AgentID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof(UserAgent), "UserID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn AgentUserIDEntityColumn = new EntityColumn(typeof(UserAgent), "AgentUserID", typeof(string), true, true, false, DataSourceAccessType.ReadWrite);
  }
}
