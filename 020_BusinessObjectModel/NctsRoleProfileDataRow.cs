#region Using Directives

using System;
using System.ComponentModel;
using System.Data;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using Omu.ValueInjecter.Injections;
using Omu.ValueInjecter.Utils;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region Generated Code - Do not modify

  #region NctsRoleProfileDataRow
  [ Serializable ]
  public abstract class NctsRoleProfileDataRow : CYRETIXBusinessObject, IRdbEntity {

    #region Constructors

    protected NctsRoleProfileDataRow( DataRowBuilder pRowBuilder )
      : base( pRowBuilder ) {}
    #endregion

    #region Properties

    /// <summary>
    /// Gets the strongly typed table instance this row belongs to containing this row.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    [BindingBrowsable(false)]
    public NctsRoleProfileDataTable TypedTable {
      get {
        return ( NctsRoleProfileDataTable ) Table;
      }
    }

    /// <summary>
    /// Returns the type of the strongly typed table instance this row belongs to.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    public static System.Type GetTableType() {
       return typeof( NctsRoleProfileDataTable );
    }

    /// <summary>
    /// The WHERE clause for a query executed by IServerRowProvider or 
    /// an IDataAdapterProvider class when accessing this row. 
    /// </summary>
    /// <remarks>
    /// Make sure the format is compatible with the back-end database server you are referencing. 
    /// Standard SQL is used by default.
    /// This property is required to have a GET because it is accessed by the code generator.       
    /// </remarks>
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause { 
      get {
        return string.Empty;
      } 
    }
    /// <summary>
    /// If true, the query will use DISTINCT in the SELECT clause sent to the database.
    /// </summary>
    /// <remarks>
    /// SQL99 SELECT DISTINCT requirement:  ORDER BY expressions must appear in target list.   
    /// This property is required to have a GET because it is accessed by the code generator.        
    /// </remarks>
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct { 
      get {
        return false;
      } 
    }

  #region NctsProfile

    /// <summary>
    /// Gets or sets the <see cref="NctsProfile"/>.
    /// </summary>
    [RelationProperty( "NctsProfile_NctsRoleProfile", QueryDirection.ParentQuery )]
    public virtual NctsProfile NctsProfile {
      get {
        NctsProfile lValue;
        if (GetInterceptor( "NctsProfile", GetNctsProfileImpl, out lValue))
          return lValue;
        return GetNctsProfileImpl();
      }
      set {
        if (!SetInterceptor( "NctsProfile", value, SetNctsProfileImpl))
          SetNctsProfileImpl(value);
      }
    }
    private NctsProfile GetNctsProfileImpl() {
        return GetParent<NctsProfile>(EntityRelations.NctsProfile_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetNctsProfileImpl(NctsProfile value) {
        if (value == null)
          SetNull(NctsProfileIDColumn);
        else
          SetColumnValue(NctsProfileIDColumn, value, value.NctsProfileIDColumn);
        OnPropertyChanged( new PropertyChangedEventArgs( "NctsProfile" ) );
    }
  #endregion
  #region NctsControlRole

    /// <summary>
    /// Gets or sets the <see cref="NctsControlRole"/>.
    /// </summary>
    [RelationProperty( "NctsControlRole_NctsRoleProfile", QueryDirection.ParentQuery )]
    public virtual NctsControlRole NctsControlRole {
      get {
        NctsControlRole lValue;
        if (GetInterceptor( "NctsControlRole", GetNctsControlRoleImpl, out lValue))
          return lValue;
        return GetNctsControlRoleImpl();
      }
      set {
        if (!SetInterceptor( "NctsControlRole", value, SetNctsControlRoleImpl))
          SetNctsControlRoleImpl(value);
      }
    }
    private NctsControlRole GetNctsControlRoleImpl() {
        return GetParent<NctsControlRole>(EntityRelations.NctsControlRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetNctsControlRoleImpl(NctsControlRole value) {
        if (value == null)
          SetNull(RoleIDColumn);
        else
          SetColumnValue(RoleIDColumn, value, value.NctsControlRoleIDColumn);
        OnPropertyChanged( new PropertyChangedEventArgs( "NctsControlRole" ) );
    }
  #endregion
  #region NctsRole

    /// <summary>
    /// Gets or sets the <see cref="NctsRole"/>.
    /// </summary>
    [RelationProperty( "NctsRole_NctsRoleProfile", QueryDirection.ParentQuery )]
    public virtual NctsRole NctsRole {
      get {
        NctsRole lValue;
        if (GetInterceptor( "NctsRole", GetNctsRoleImpl, out lValue))
          return lValue;
        return GetNctsRoleImpl();
      }
      set {
        if (!SetInterceptor( "NctsRole", value, SetNctsRoleImpl))
          SetNctsRoleImpl(value);
      }
    }
    private NctsRole GetNctsRoleImpl() {
        return GetParent<NctsRole>(EntityRelations.NctsRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetNctsRoleImpl(NctsRole value) {
        if (value == null)
          SetNull(RoleIDColumn);
        else
          SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
        OnPropertyChanged( new PropertyChangedEventArgs( "NctsRole" ) );
    }
  #endregion

    /// <summary>
    /// This method is for internal use, and should not be called from outside the BOM.
    /// It returns an <see cref="DataColumn"/> to reference the table column that holds property NctsRoleProfileID.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    [BindingBrowsable(false)]
    public virtual DataColumn NctsRoleProfileIDColumn {
      get {
        return TypedTable.NctsRoleProfileIDColumn;
      }
    }

    /// <summary>
    /// Gets the value of the NctsRoleProfileID property, which belongs to the <see cref="NctsRoleProfileDataTable"/> type.    
    /// </summary>
    [DBDataType( typeof( System.Guid ))]
    public virtual System.Guid NctsRoleProfileID {
      get {
        System.Guid lValue;
        if (GetInterceptor( "NctsRoleProfileID", GetNctsRoleProfileIDImpl, out lValue))
          return lValue;
        return GetNctsRoleProfileIDImpl();
      }
    }
    private System.Guid GetNctsRoleProfileIDImpl() {
        return (System.Guid) this.GetColumnValue( NctsRoleProfileIDColumn, typeof(System.Guid), false );
    }

    /// <summary>
    /// This method is for internal use, and should not be called from outside the BOM.
    /// It returns an <see cref="DataColumn"/> to reference the table column that holds property RoleID.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    [BindingBrowsable(false)]
    public virtual DataColumn RoleIDColumn {
      get {
        return TypedTable.RoleIDColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the RoleID property, which belongs to the <see cref="NctsRoleProfileDataTable"/> type.
    /// </summary>
    [DBDataType( typeof( System.Guid ))]
    public virtual System.Guid RoleID {
      get {
        System.Guid lValue;
        if (GetInterceptor( "RoleID", GetRoleIDImpl, out lValue))
          return lValue;
        return GetRoleIDImpl();
      }
      set {
        if (!SetInterceptor( "RoleID", value, SetRoleIDImpl))
          SetRoleIDImpl(value);
      }
    }
    private System.Guid GetRoleIDImpl() {
        return (System.Guid) this.GetColumnValue( RoleIDColumn, typeof(System.Guid), false );
    }
    private void SetRoleIDImpl(System.Guid value) {
        this.SetColumnValue( RoleIDColumn, value );
    }

    /// <summary>
    /// This method is for internal use, and should not be called from outside the BOM.
    /// It returns an <see cref="DataColumn"/> to reference the table column that holds property NctsProfileID.
    /// </summary>
    [EditorBrowsable( EditorBrowsableState.Advanced )]
    [BindingBrowsable(false)]
    public virtual DataColumn NctsProfileIDColumn {
      get {
        return TypedTable.NctsProfileIDColumn;
      }
    }

    /// <summary>
    /// Gets or sets the value of the NctsProfileID property, which belongs to the <see cref="NctsRoleProfileDataTable"/> type.
    /// </summary>
    [DBDataType( typeof( System.Guid ))]
    public virtual System.Guid NctsProfileID {
      get {
        System.Guid lValue;
        if (GetInterceptor( "NctsProfileID", GetNctsProfileIDImpl, out lValue))
          return lValue;
        return GetNctsProfileIDImpl();
      }
      set {
        if (!SetInterceptor( "NctsProfileID", value, SetNctsProfileIDImpl))
          SetNctsProfileIDImpl(value);
      }
    }
    private System.Guid GetNctsProfileIDImpl() {
        return (System.Guid) this.GetColumnValue( NctsProfileIDColumn, typeof(System.Guid), false );
    }
    private void SetNctsProfileIDImpl(System.Guid value) {
        this.SetColumnValue( NctsProfileIDColumn, value );
    }
    #endregion
    #region Associated Static EntityColumns (for Query)

    /// <summary> 
    /// Static EntityColumn object corresponding to property NctsRoleProfileID.    
    /// </summary> 
    public static readonly EntityColumn NctsRoleProfileIDEntityColumn = new EntityColumn( typeof( NctsRoleProfile ), "NctsRoleProfileID", typeof( System.Guid ), /*IsReadOnly = */ false , /*IsPrimaryKey = */ true , /*IsForeignKey = */false, DataSourceAccessType.ReadWrite);
    /// <summary> 
    /// Static EntityColumn object corresponding to property RoleID.    
    /// </summary> 
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn( typeof( NctsRoleProfile ), "RoleID", typeof( System.Guid ), /*IsReadOnly = */ false , /*IsPrimaryKey = */ false , /*IsForeignKey = */false, DataSourceAccessType.ReadWrite);
    /// <summary> 
    /// Static EntityColumn object corresponding to property NctsProfileID.    
    /// </summary> 
    public static readonly EntityColumn NctsProfileIDEntityColumn = new EntityColumn( typeof( NctsRoleProfile ), "NctsProfileID", typeof( System.Guid ), /*IsReadOnly = */ false , /*IsPrimaryKey = */ false , /*IsForeignKey = */false, DataSourceAccessType.ReadWrite);

    #endregion
  }
  #endregion

  #endregion
}
