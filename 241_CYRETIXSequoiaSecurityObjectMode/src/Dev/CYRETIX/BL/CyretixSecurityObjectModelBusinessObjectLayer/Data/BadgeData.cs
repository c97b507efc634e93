namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

	using System.Security.Principal;
	using CYRETIX.Sequoia.Common;
	using CYRETIX.Sequoia.SecurityObjectModel.Properties;

	[Serializable()]
public abstract class BadgeDataRow : CyretixBusinessObject{
  protected BadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	#region Helper properties / functions

	/// <summary>
	/// Typed the DataTable for this DataRow.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public new BadgeDataTable TypedTable { get { return (BadgeDataTable)this.Table; } }

	/// <summary>
	/// Returns the declared type of this entity's DataTable.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public static new Type GetTableType() {
		return typeof(BadgeDataTable);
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
	/// Gets an EntityList of child BadgeGateway objects related to this Badge.
	/// </summary>
	[RelationProperty("Badge_BadgeGateway")]
	public virtual BadgeGatewayList BadgeGateways {
		get {
												BadgeGatewayList result__;
			if (GetInterceptor<BadgeGatewayList>("BadgeGateways", GetBadgeGatewaysImpl, out result__)) {
				return result__;
			}
			return GetBadgeGatewaysImpl();
		}
	}
	private BadgeGatewayList GetBadgeGatewaysImpl() {
		return GetChildren<BadgeGateway>(EntityRelations.Badge_BadgeGateway, PersistenceManager.DefaultQueryStrategy);
	}
	/// <summary>
	/// Gets an EntityList of child Shed objects using parent properties [BadgeID] to child properties [ShedBadgeID].
	/// </summary>
	public virtual ShedList ShedBadgeId
	{
		get
		{
			ShedList result__;
			if (GetInterceptor<ShedList>("ShedBadgeId", GetShedBadgeIdImpl, out result__))
			{
				return result__;
			}
			return GetShedBadgeIdImpl();
		}
	}

	private ShedList GetShedBadgeIdImpl()
	{
		return GetChildren<Shed>(EntityRelations.Badge_ShedBadgeID, PersistenceManager.DefaultQueryStrategy);
	}
	/// <summary>
	/// Gets an EntityList of child Shed objects related to this Badge.
	/// </summary>
	[RelationProperty("Badge_ShedShedBadge")]
	public virtual ShedList Sheds {
		get {
												ShedList result__;
			if (GetInterceptor<ShedList>("Sheds", GetShedsImpl, out result__)) {
				return result__;
			}
			return GetShedsImpl();
		}
	}
	private ShedList GetShedsImpl() {
		return GetChildren<Shed>(EntityRelations.Badge_ShedShedBadge, PersistenceManager.DefaultQueryStrategy);
	}



	/// <summary>
	/// Gets an EntityList of child BadgeGateway objects using parent properties [BadgeID] to child properties [BadgeID].
	/// </summary>
	public virtual BadgeGatewayList Badge_BadgeGateway
	{
		get
		{
			BadgeGatewayList result__;
			if (GetInterceptor<BadgeGatewayList>("Badge_BadgeGateway", GetBadge_BadgeGatewayImpl, out result__))
			{
				return result__;
			}
			return GetBadge_BadgeGatewayImpl();
		}
	}

	private BadgeGatewayList GetBadge_BadgeGatewayImpl()
	{
		return GetChildren<BadgeGateway>(EntityRelations.Badge_BadgeGateway, PersistenceManager.DefaultQueryStrategy);
	}
	/// <summary>
	/// Gets an EntityList of child BadgeFunction objects using parent properties and direction [BadgeID] to [BadgeID].
	/// </summary>
	public virtual BadgeFunctionList BadgeFunctions
	{
		get
		{
			BadgeFunctionList result__;
			if (GetInterceptor<BadgeFunctionList>("BadgeFunctions", GetBadgeFunctionsImpl, out result__))
			{
				return result__;
			}
			return GetBadgeFunctionsImpl();
		}
	}

	private BadgeFunctionList GetBadgeFunctionsImpl()
	{
		return GetChildren<BadgeFunction>(EntityRelations.Badge_BadgeFunction, PersistenceManager.DefaultQueryStrategy);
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
	#region Property for BadgeModeIDColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn BadgeModeIDColumn { get { return this.TypedTable.BadgeModeIDColumn; } }

	/// <summary>
	/// Gets or sets the Byte value of the underlying Sql column badgeModeID.
	/// </summary>
	[DBDataType(typeof(System.Byte))]
	public virtual  byte  BadgeModeID {
		get {
			byte result__;
			if (GetInterceptor<byte>("BadgeModeID", GetBadgeModeIDImpl, out result__)) {
				return result__;
			}
			return GetBadgeModeIDImpl();
		}
		set {
			if (!SetInterceptor<byte>("BadgeModeID", value, SetBadgeModeIDImpl)) {
				SetBadgeModeIDImpl(value);
			}
		}
		}
			private byte  GetBadgeModeIDImpl() {
			return (byte)GetColumnValue(this.BadgeModeIDColumn, typeof(byte), false);
		}
			private void SetBadgeModeIDImpl(byte value) {
			SetColumnValue(this.BadgeModeIDColumn, value);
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
	#region Property for ContactPointIDColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn ContactPointIDColumn { get { return this.TypedTable.ContactPointIDColumn; } }

	/// <summary>
	/// Gets or sets the Guid value of the underlying Sql column contactPointID.
	/// </summary>
	[DBDataType(typeof(System.Guid))]
	public virtual Guid ContactPointID {
		get {
			Guid result__;
			if (GetInterceptor<Guid>("ContactPointID", GetContactPointIDImpl, out result__)) {
				return result__;
			}
			return GetContactPointIDImpl();
		}
		set {
			if (!SetInterceptor<Guid>("ContactPointID", value, SetContactPointIDImpl)) {
				SetContactPointIDImpl(value);
			}
		}
		}
			private Guid GetContactPointIDImpl() {
			return (Guid)GetColumnValue(this.ContactPointIDColumn, typeof(Guid), false);
		}
			private void SetContactPointIDImpl(Guid value) {
			SetColumnValue(this.ContactPointIDColumn, value);
		}
	#endregion
	#region Property for CreatedByColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn CreatedByColumn { get { return this.TypedTable.CreatedByColumn; } }

	/// <summary>
	/// Gets or sets the String value of the underlying Sql column createdBy.
	/// </summary>
	[DBDataType(typeof(System.String))]
	public virtual  string  CreatedBy {
		get {
			string result__;
			if (GetInterceptor<string>("CreatedBy", GetCreatedByImpl, out result__)) {
				return result__;
			}
			return GetCreatedByImpl();
		}
		set {
			if (!SetInterceptor<string>("CreatedBy", value, SetCreatedByImpl)) {
				SetCreatedByImpl(value);
			}
		}
		}
			private string  GetCreatedByImpl() {
			return (string)GetColumnValue(this.CreatedByColumn, typeof(string), false);
		}
			private void SetCreatedByImpl(string value) {
			SetColumnValue(this.CreatedByColumn, value);
		}
	#endregion
	#region Property for CreatedOnColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn CreatedOnColumn { get { return this.TypedTable.CreatedOnColumn; } }

	/// <summary>
	/// Gets or sets the DateTime value of the underlying Sql column createdOn.
	/// </summary>
	[DBDataType(typeof(System.DateTime))]
	public virtual  DateTime  CreatedOn {
		get {
			DateTime result__;
			if (GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out result__)) {
				return result__;
			}
			return GetCreatedOnImpl();
		}
		set {
			if (!SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl)) {
				SetCreatedOnImpl(value);
			}
		}
		}
			private DateTime  GetCreatedOnImpl() {
			return (DateTime)GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false);
		}
			private void SetCreatedOnImpl(DateTime value) {
			SetColumnValue(this.CreatedOnColumn, value);
		}
	#endregion
	#region Property for DefaultPrintClientNameColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn DefaultPrintClientNameColumn { get { return this.TypedTable.DefaultPrintClientNameColumn; } }

	/// <summary>
	/// Gets or sets the String value of the underlying Sql column defaultPrintClientName.
	/// </summary>
	[DBDataType(typeof(System.String))]
	public virtual  string  DefaultPrintClientName {
		get {
			string result__;
			if (GetInterceptor<string>("DefaultPrintClientName", GetDefaultPrintClientNameImpl, out result__)) {
				return result__;
			}
			return GetDefaultPrintClientNameImpl();
		}
		set {
			if (!SetInterceptor<string>("DefaultPrintClientName", value, SetDefaultPrintClientNameImpl)) {
				SetDefaultPrintClientNameImpl(value);
			}
		}
		}
			private string  GetDefaultPrintClientNameImpl() {
			return (string)GetColumnValue(this.DefaultPrintClientNameColumn, typeof(string), false);
		}
			private void SetDefaultPrintClientNameImpl(string value) {
			SetColumnValue(this.DefaultPrintClientNameColumn, value);
		}
	#endregion
	#region Property for ModifiedByColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn ModifiedByColumn { get { return this.TypedTable.ModifiedByColumn; } }

	/// <summary>
	/// Gets or sets the String value of the underlying Sql column modifiedBy.
	/// </summary>
	[DBDataType(typeof(System.String))]
	public virtual  string  ModifiedBy {
		get {
			string result__;
			if (GetInterceptor<string>("ModifiedBy", GetModifiedByImpl, out result__)) {
				return result__;
			}
			return GetModifiedByImpl();
		}
		set {
			if (!SetInterceptor<string>("ModifiedBy", value, SetModifiedByImpl)) {
				SetModifiedByImpl(value);
			}
		}
		}
			private string  GetModifiedByImpl() {
			return (string)GetColumnValue(this.ModifiedByColumn, typeof(string), false);
		}
			private void SetModifiedByImpl(string value) {
			SetColumnValue(this.ModifiedByColumn, value);
		}
	#endregion
	#region Property for ModifiedOnColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn ModifiedOnColumn { get { return this.TypedTable.ModifiedOnColumn; } }

	/// <summary>
	/// Gets or sets the DateTime value of the underlying Sql column modifiedOn.
	/// </summary>
	[DBDataType(typeof(System.DateTime))]
	public virtual  DateTime  ModifiedOn {
		get {
			DateTime result__;
			if (GetInterceptor<DateTime>("ModifiedOn", GetModifiedOnImpl, out result__)) {
				return result__;
			}
			return GetModifiedOnImpl();
		}
		set {
			if (!SetInterceptor<DateTime>("ModifiedOn", value, SetModifiedOnImpl)) {
				SetModifiedOnImpl(value);
			}
		}
		}
			private DateTime  GetModifiedOnImpl() {
			return (DateTime)GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), false);
		}
			private void SetModifiedOnImpl(DateTime value) {
			SetColumnValue(this.ModifiedOnColumn, value);
		}
	#endregion
	#region Property for RoleColumn

	/// <summary>
	/// Gets a reference to the underlying DataColumn.
	/// </summary>
	[BindingBrowsable(false),EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual DataColumn RoleColumn { get { return this.TypedTable.RoleColumn; } }

	/// <summary>
	/// Gets or sets the String value of the underlying Sql column role.
	/// </summary>
	[DBDataType(typeof(System.String))]
	public virtual  string  Role {
		get {
			string result__;
			if (GetInterceptor<string>("Role", GetRoleImpl, out result__)) {
				return result__;
			}
			return GetRoleImpl();
		}
		set {
			if (!SetInterceptor<string>("Role", value, SetRoleImpl)) {
				SetRoleImpl(value);
			}
		}
		}
			private string  GetRoleImpl() {
			return (string)GetColumnValue(this.RoleColumn, typeof(string), false);
		}
			private void SetRoleImpl(string value) {
			SetColumnValue(this.RoleColumn, value);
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
