namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

[Serializable()]
public abstract class AllowedGatewayDataRow : CyretixBusinessObject, IRdbEntity{
  protected AllowedGatewayDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	#region Helper properties / functions

	/// <summary>
	/// Typed the DataTable for this DataRow.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public new AllowedGatewayDataTable TypedTable { get { return (AllowedGatewayDataTable)this.Table; } }

	/// <summary>
	/// Returns the declared type of this entity's DataTable.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public static new Type GetTableType() {
		return typeof(AllowedGatewayDataTable);
	}

	/// <summary>
	/// Adds a SQL where clause onto the SQL which loads this entity type.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)] public virtual string SqlWhereClause { get{ return ""; } }

	/// <summary>
	/// Forces the query to use the DISTINCT clause to retrieved unique objects only.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)] public virtual bool ForceSqlDistinct { get{ return false; } }
	#endregion

	#region Relation properties
	/// <summary>
	/// Gets or sets the parent BadgeType related to this AllowedGateway.
	/// </summary>
	[RelationProperty("BadgeType_AllowedGateway", default(QueryDirection))]
	public virtual BadgeType BadgeType {
		get {
			BadgeType result__;
			if (GetInterceptor<BadgeType>("BadgeType", GetBadgeTypeImpl, out result__)) {
				return result__;
			}
			return GetBadgeTypeImpl();
		}
		set {
			if (!SetInterceptor<BadgeType>("BadgeType", value, SetBadgeTypeImpl)) {
				SetBadgeTypeImpl(value);
			}
		}
	}
	private BadgeType GetBadgeTypeImpl() {
		return GetParent<BadgeType>(EntityRelations.BadgeType_AllowedGateway , PersistenceManager.DefaultQueryStrategy);
	}


	private void SetBadgeTypeImpl(BadgeType value) {
		if (value == null) {
			SetNull(BadgeTypeIDColumn);
		} else {
			SetColumnValue(BadgeTypeIDColumn, value, value.BadgeTypeIDColumn);
		}
		OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BadgeType"));
	}
	/// <summary>
	/// Gets or sets the parent Gateway related to this AllowedGateway.
	/// </summary>
	[RelationProperty("Gateway_AllowedGateway", default(QueryDirection))]
	public virtual Gateway Gateway {
		get {
			Gateway result__;
			if (GetInterceptor<Gateway>("Gateway", GetGatewayImpl, out result__)) {
				return result__;
			}
			return GetGatewayImpl();
		}
		set {
			if (!SetInterceptor<Gateway>("Gateway", value, SetGatewayImpl)) {
				SetGatewayImpl(value);
			}
		}
	}
	private Gateway GetGatewayImpl() {
		return GetParent<Gateway>(EntityRelations.Gateway_AllowedGateway , PersistenceManager.DefaultQueryStrategy);
	}


	private void SetGatewayImpl(Gateway value) {
		if (value == null) {
			SetNull(GatewayIDColumn);
		} else {
			SetColumnValue(GatewayIDColumn, value, value.GatewayIDColumn);
		}
		OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Gateway"));
	}
	#endregion

	#region Property for AllowedGatewayIDColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn AllowedGatewayIDColumn { get { return this.TypedTable.AllowedGatewayIDColumn; } }

	/// <summary>
	/// Gets or sets the Guid value of the underlying Sql column allowedGatewayID.
	/// </summary>
	[DBDataType(typeof(System.Guid))]
	public virtual Guid AllowedGatewayID {
		get {
			Guid result__;
			if (GetInterceptor<Guid>("AllowedGatewayID", GetAllowedGatewayIDImpl, out result__)) {
				return result__;
			}
			return GetAllowedGatewayIDImpl();
		}
		}
			private Guid GetAllowedGatewayIDImpl() {
			return (Guid)GetColumnValue(this.AllowedGatewayIDColumn, typeof(Guid), false);
		}
	#endregion
	#region Property for BadgeTypeIDColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn BadgeTypeIDColumn { get { return this.TypedTable.BadgeTypeIDColumn; } }

	/// <summary>
	/// Gets or sets the Guid value of the underlying Sql column badgeTypeID.
	/// </summary>
	[DBDataType(typeof(System.Guid))]
	public virtual Guid BadgeTypeID {
		get {
			Guid result__;
			if (GetInterceptor<Guid>("BadgeTypeID", GetBadgeTypeIDImpl, out result__)) {
				return result__;
			}
			return GetBadgeTypeIDImpl();
		}
		set {
			if (!SetInterceptor<Guid>("BadgeTypeID", value, SetBadgeTypeIDImpl)) {
				SetBadgeTypeIDImpl(value);
			}
		}
		}
			private Guid GetBadgeTypeIDImpl() {
			return (Guid)GetColumnValue(this.BadgeTypeIDColumn, typeof(Guid), false);
		}
			private void SetBadgeTypeIDImpl(Guid value) {
			SetColumnValue(this.BadgeTypeIDColumn, value);
		}
	#endregion
	#region Property for GatewayIDColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn GatewayIDColumn { get { return this.TypedTable.GatewayIDColumn; } }

	/// <summary>
	/// Gets or sets the Guid value of the underlying Sql column gatewayID.
	/// </summary>
	[DBDataType(typeof(System.Guid))]
	public virtual Guid GatewayID {
		get {
			Guid result__;
			if (GetInterceptor<Guid>("GatewayID", GetGatewayIDImpl, out result__)) {
				return result__;
			}
			return GetGatewayIDImpl();
		}
		set {
			if (!SetInterceptor<Guid>("GatewayID", value, SetGatewayIDImpl)) {
				SetGatewayIDImpl(value);
			}
		}
		}
			private Guid GetGatewayIDImpl() {
			return (Guid)GetColumnValue(this.GatewayIDColumn, typeof(Guid), false);
		}
			private void SetGatewayIDImpl(Guid value) {
			SetColumnValue(this.GatewayIDColumn, value);
		}
	#endregion
	#region Property for RowVersionColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn RowVersionColumn { get { return this.TypedTable.RowVersionColumn; } }

	/// <summary>
	/// Gets or sets the Int32 value of the underlying Sql column rowVersion.
	/// </summary>
	[DBDataType(typeof(System.Int32))]
	public virtual  int  RowVersion {
		get {
			int result__;
			if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out result__)) {
				return result__;
			}
			return GetRowVersionImpl();
		}
		set {
			if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) {
				SetRowVersionImpl(value);
			}
		}
		}
			private int  GetRowVersionImpl() {
			return (int)GetColumnValue(this.RowVersionColumn, typeof(int), false);
		}
			private void SetRowVersionImpl(int value) {
			SetColumnValue(this.RowVersionColumn, value);
		}
	#endregion

	#region EntityColumn definitions

	/// <summary>
	/// Gets an EntityColumn instance for the property "AllowedGatewayID".
	/// </summary>
	public static readonly EntityColumn AllowedGatewayIDEntityColumn =
		new EntityColumn(typeof(AllowedGateway), "AllowedGatewayID", typeof(Guid), false, true, false, default(DataSourceAccessType));

	/// <summary>
	/// Gets an EntityColumn instance for the property "BadgeTypeID".
	/// </summary>
	public static readonly EntityColumn BadgeTypeIDEntityColumn =
		new EntityColumn(typeof(AllowedGateway), "BadgeTypeID", typeof(Guid), false, false, false, default(DataSourceAccessType));

	/// <summary>
	/// Gets an EntityColumn instance for the property "GatewayID".
	/// </summary>
	public static readonly EntityColumn GatewayIDEntityColumn =
		new EntityColumn(typeof(AllowedGateway), "GatewayID", typeof(Guid), false, false, false, default(DataSourceAccessType));

	/// <summary>
	/// Gets an EntityColumn instance for the property "RowVersion".
	/// </summary>
	public static readonly EntityColumn RowVersionEntityColumn =
		new EntityColumn(typeof(AllowedGateway), "RowVersion", typeof(int), false, false, false, default(DataSourceAccessType));

	#endregion
}
}
