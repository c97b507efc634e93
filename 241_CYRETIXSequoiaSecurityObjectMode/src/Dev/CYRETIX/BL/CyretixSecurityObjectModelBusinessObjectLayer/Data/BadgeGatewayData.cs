namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

[Serializable()]
public abstract class BadgeGatewayDataRow : CyretixBusinessObject{
  protected BadgeGatewayDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	#region Helper properties / functions

	/// <summary>
	/// Typed the DataTable for this DataRow.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public new BadgeGatewayDataTable TypedTable { get { return (BadgeGatewayDataTable)this.Table; } }

	/// <summary>
	/// Returns the declared type of this entity's DataTable.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public static new Type GetTableType() {
		return typeof(BadgeGatewayDataTable);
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
	/// Gets or sets the parent Badge related to this BadgeGateway.
	/// </summary>
	[RelationProperty("Badge_BadgeGateway", QueryDirection.ParentQuery)]
	public virtual Badge Badge {
		get {
			Badge result__;
			if (GetInterceptor<Badge>("Badge", GetBadgeImpl, out result__)) {
				return result__;
			}
			return GetBadgeImpl();
		}
		set {
			if (!SetInterceptor<Badge>("Badge", value, SetBadgeImpl)) {
				SetBadgeImpl(value);
			}
		}
	}
	private Badge GetBadgeImpl() {
		return GetParent<Badge>(EntityRelations.Badge_BadgeGateway , PersistenceManager.DefaultQueryStrategy);
	}


	private void SetBadgeImpl(Badge value) {
		if (value == null) {
			SetNull(BadgeIDColumn);
		} else {
			SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
		}
		OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
	}
	/// <summary>
	/// Gets or sets the parent Gateway related to this BadgeGateway.
	/// </summary>
	[RelationProperty("Gateway_BadgeGateway", QueryDirection.ParentQuery)]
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
		return GetParent<Gateway>(EntityRelations.Gateway_BadgeGateway , PersistenceManager.DefaultQueryStrategy);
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

	#region Property for BadgeGatewayIDColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn BadgeGatewayIDColumn { get { return this.TypedTable.BadgeGatewayIDColumn; } }

	/// <summary>
	/// Gets or sets the Guid value of the underlying Sql column badgeGatewayID.
	/// </summary>
	[DBDataType(typeof(System.Guid))]
	public virtual Guid BadgeGatewayID {
		get {
			Guid result__;
			if (GetInterceptor<Guid>("BadgeGatewayID", GetBadgeGatewayIDImpl, out result__)) {
				return result__;
			}
			return GetBadgeGatewayIDImpl();
		}
	}
	private Guid GetBadgeGatewayIDImpl() {
		return (Guid)GetColumnValue(this.BadgeGatewayIDColumn, typeof(Guid), false);
	}
	#endregion
	#region Property for BadgeIDColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn BadgeIDColumn { get { return this.TypedTable.BadgeIDColumn; } }

	/// <summary>
	/// Gets or sets the Guid value of the underlying Sql column badgeID.
	/// </summary>
	[DBDataType(typeof(System.Guid))]
	public virtual Guid BadgeID {
		get {
			Guid result__;
			if (GetInterceptor<Guid>("BadgeID", GetBadgeIDImpl, out result__)) {
				return result__;
			}
			return GetBadgeIDImpl();
		}
		set {
			if (!SetInterceptor<Guid>("BadgeID", value, SetBadgeIDImpl)) {
				SetBadgeIDImpl(value);
			}
		}
		}
			private Guid GetBadgeIDImpl() {
			return (Guid)GetColumnValue(this.BadgeIDColumn, typeof(Guid), false);
		}
			private void SetBadgeIDImpl(Guid value) {
			SetColumnValue(this.BadgeIDColumn, value);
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
	#region Property for IsDefaultColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn IsDefaultColumn { get { return this.TypedTable.IsDefaultColumn; } }

	/// <summary>
	/// Gets or sets the Boolean value of the underlying Sql column isDefault.
	/// </summary>
	[DBDataType(typeof(System.Boolean))]
	public virtual  bool  IsDefault {
		get {
			bool result__;
			if (GetInterceptor<bool>("IsDefault", GetIsDefaultImpl, out result__)) {
				return result__;
			}
			return GetIsDefaultImpl();
		}
			}
			private bool  GetIsDefaultImpl() {
			return (bool)GetColumnValue(this.IsDefaultColumn, typeof(bool), false);
		}
	#endregion
	#region Property for MessageAddressColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn MessageAddressColumn { get { return this.TypedTable.MessageAddressColumn; } }

	/// <summary>
	/// Gets or sets the String value of the underlying Sql column messageAddress.
	/// </summary>
	[DBDataType(typeof(System.String))]
	public virtual  string  MessageAddress {
		get {
			string result__;
			if (GetInterceptor<string>("MessageAddress", GetMessageAddressImpl, out result__)) {
				return result__;
			}
			return GetMessageAddressImpl();
		}
		set {
			if (!SetInterceptor<string>("MessageAddress", value, SetMessageAddressImpl)) {
				SetMessageAddressImpl(value);
			}
		}
		}
			private string  GetMessageAddressImpl() {
			return (string)GetColumnValue(this.MessageAddressColumn, typeof(string), false);
		}
			private void SetMessageAddressImpl(string value) {
			SetColumnValue(this.MessageAddressColumn, value);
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
}
}
