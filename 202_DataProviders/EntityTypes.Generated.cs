/*
 * Defines typed persistence classes for two records read through the FensaFen persistence layer: a
 * DanPrefix lookup row with its DataTable and abstract row base, and a DeclarantParty entity with
 * its DataTable. Each DataTable creates its typed rows in NewRowFromBuilder, looks up and caches
 * its DataColumn objects on first use, and describes in CreateTableMappingInfo which Declaration
 * source table and columns it reads and writes. Row properties read and write through those cached
 * columns, first offering each access to GetInterceptor or SetInterceptor and falling back to a
 * private Impl method when the interceptor does not handle it. DanPrefix rows are fetched by fixed
 * primary keys through static accessors, which Parse selects by letter, and DeclarantParty.Create
 * builds a party and links it to a SadHeader through a SadHeaderParty record. Warning 1591, about
 * public members without XML documentation, is switched off for the whole file and restored at its
 * end.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

	// ************************************************
	// Entity 'DanPrefix'
	// ************************************************

	/// <summary>
	/// DanPrefix Entity.
	/// </summary>
	[System.Serializable()]
	
	public sealed class DanPrefix : DanPrefixDataRow {
	
		#region Private constructor
		
		/// <summary>
		/// Parameterless constructor that chains to the builder constructor with a null builder;
		/// being private, it cannot be called from other classes, which use the builder overload
		/// instead.
		/// </summary>
		private DanPrefix() :
			this(null) {
		}

		/// <summary>
		/// DanPrefixDataTable.NewRowFromBuilder calls this, so every row that table creates is a
		/// DanPrefix rather than a plain DataRow.
		/// </summary>
		public DanPrefix(System.Data.DataRowBuilder pRowBuilder) :
			base(pRowBuilder) {
		}
		#endregion

		#region CLR serialization support 
		#endregion

		#region Inherited Property accessors
		#endregion 
		
		#region IEntity Members and Support

		/// <summary>
		/// Maps a single-letter code onto one of the fixed DanPrefix rows, loaded through the given
		/// manager. The match is exact and case-sensitive: "C" returns DanPrefix.C(manager), which
		/// asks the manager for the entity with C's fixed key, while "c", "AB", an empty string or
		/// null all fall to the default case. The five accessors are static methods declared on
		/// DanPrefixDataRow and reached here through the derived class.
		/// </summary>
		internal static DanPrefix Parse(string prefix, FensaFen.Persistence.PersistenceManager manager) {
			switch (prefix) {
				case "A" : 
					return DanPrefix.A(manager);
				case "B" : 
					return DanPrefix.B(manager);
				case "C" : 
					return DanPrefix.C(manager);
				case "D" : 
					return DanPrefix.D(manager);
				case "E" : 
					return DanPrefix.E(manager);
				default :
					// Unknown codes yield the manager's null entity instead of null or an
					// exception, so callers can test IsNullEntity on the result.
					return manager.GetNullEntity<DanPrefix>();
			}
		}

		#endregion
		
		#region Custom Code

		#endregion
	}
}

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

	// ************************************************
	// DataTable 'DanPrefix'
	// ************************************************

	/// <summary>
	/// DanPrefix DataTable.
	/// BindingBrowsable(false) because there is not usually a need to create UI directly off of this DataTable.
	/// </summary>
	[System.Serializable()]
	[FensaFen.Util.BindingBrowsable(false)]
	public class DanPrefixDataTable : DeclarationBusinessObjectBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable {

		#region DataTable custom static methods
		#endregion
		

		#region Private members
		
		/// <summary>
		/// Column references cached by the column properties below; each stays null until its
		/// property is first read and then holds the column returned by GetColumn.
		/// </summary>
		private System.Data.DataColumn mDanPrefixIDColumn;
		private System.Data.DataColumn mValueColumn;
		private System.Data.DataColumn mDescriptionColumn;
		private System.Data.DataColumn mModifiedOnColumn;

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// CLR required parameterless constructor.
		/// </summary>
		public DanPrefixDataTable() : base() { 
		}

		protected DanPrefixDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base (pInfo, pContext) {
		}
		#endregion
		
		#region IDataProviderRdbTable Members and Support
		/// <summary>
		/// Called when the table needs a new row; returning DanPrefix here is what lets TypedTable
		/// and the typed properties of DanPrefixDataRow cast and read rows of this table.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new DanPrefix(pRowBuilder);
		}
				
		/// <summary>
		/// Names the same class that NewRowFromBuilder constructs.
		/// </summary>
		protected override System.Type GetRowType() {
			return typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix);
		}

		/// <summary>
		/// Both tables in this file report the key "default" as their data source.
		/// </summary>
		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		#region IRdbTable Members

		#endregion

		#region columns
		/// <summary>
		/// Looks the column up by name once and caches it in mDanPrefixIDColumn; later reads return
		/// the cached object. The same pattern repeats for Value, Description and ModifiedOn, and
		/// for each column of DeclarantPartyDataTable.
		/// </summary>
		public System.Data.DataColumn DanPrefixIDColumn {
			get {
				if (this.mDanPrefixIDColumn != null){
					return this.mDanPrefixIDColumn;
				} else {
					this.mDanPrefixIDColumn = base.GetColumn("DanPrefixID", true);
					return this.mDanPrefixIDColumn;
				} 
			} 
		} 
		public System.Data.DataColumn ValueColumn {
			get {
				if (this.mValueColumn != null){
					return this.mValueColumn;
				} else {
					this.mValueColumn = base.GetColumn("Value", true);
					return this.mValueColumn;
				} 
			} 
		} 
		public System.Data.DataColumn DescriptionColumn {
			get {
				if (this.mDescriptionColumn != null){
					return this.mDescriptionColumn;
				} else {
					this.mDescriptionColumn = base.GetColumn("Description", true);
					return this.mDescriptionColumn;
				} 
			} 
		} 
		public System.Data.DataColumn ModifiedOnColumn {
			get {
				if (this.mModifiedOnColumn != null){
					return this.mModifiedOnColumn;
				} else {
					this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
					return this.mModifiedOnColumn;
				} 
			} 
		} 
		#endregion 

		#region Populate methods
		#endregion 

		#region TableMappingInfo methods
		/// <summary>
		/// Describes where this table's data lives: owner Declaration, source table DanPrefix,
		/// every source column selected. The concurrency column name is empty, unlike
		/// DeclarantPartyDataTable, which names RowVersion.
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			FensaFen.Persistence.Rdb.RdbTableMappingInfo tableMappingInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "Declaration";
			tableMappingInfo.SourceTableName = "DanPrefix";
			tableMappingInfo.ConcurrencyColumnName = "";
			tableMappingInfo.SourceColumnNames = "*";

			// Each of the four entries below maps a source column to the data column of the same
			// name, and those names are the ones the column properties pass to GetColumn.
			System.Data.Common.DataColumnMappingCollection collM1 = tableMappingInfo.TableMapping.ColumnMappings;

			// Clear any default column mappings.
			collM1.Clear();

			collM1.Add("DanPrefixID", "DanPrefixID");
			collM1.Add("Value", "Value");
			collM1.Add("Description", "Description");
			collM1.Add("ModifiedOn", "ModifiedOn");

			return tableMappingInfo;
		}

		/// <summary>
		/// Adds nothing to the base behaviour; compare DeclarantPartyDataTable, which also
		/// registers an update expression for RowVersion.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}
		#endregion 

		#region Custom Code

		#endregion

		/// <summary>
		/// Runs the base setup first, then gives each column a caption equal to its name; reading
		/// each column property here also fills its cache field.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.DanPrefixIDColumn.Caption = "DanPrefixID";
			this.ValueColumn.Caption = "Value";
			this.DescriptionColumn.Caption = "Description";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
		}
		#endregion

	}
}

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	
	// ************************************************
	// Entity Class 'DanPrefixDataRow'
	// ************************************************

	/// <summary>
	/// Represents the <c>DanPrefix</c> business entity.  This is a typed row of <see cref="CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefixDataTable">DanPrefixDataTable</see>.
	/// This class uses the PersistenceProperty Entity model.
	/// </summary>
	[System.Serializable()]
	
	public abstract class DanPrefixDataRow : DeclarationBusinessObjectBase, FensaFen.Persistence.Rdb.IRdbEntity, FensaFen.Persistence.IEntityEnum {

		#region Private constructor
		
		/// <summary>
		/// The class is abstract and this is its only constructor, so its rows exist as DanPrefix
		/// instances built from a DataRowBuilder.
		/// </summary>
		protected DanPrefixDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
			/* no code to add... handled by base class implementation */
		}
		#endregion

		#region CLR serialization support 
		#endregion

		#region Table helper methods

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public DanPrefixDataTable TypedTable {
			get {
				// The cast throws InvalidCastException if this row sits in a table of another
				// type; every column property below goes through it.
				return (DanPrefixDataTable)this.Table;
			}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
			return typeof(DanPrefixDataTable);
		}
		
		/// <summary>
		/// Returns an empty clause, and ForceSqlDistinct below returns false; both are virtual, so
		/// a subclass can override them.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get { return "";}
		}
		
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {return false;}
		}

		#endregion
			
		#region Static query helpers
		#region Load with PrimaryKey

		/// <summary>
		/// Each parameterless accessor uses PersistenceManager.DefaultManager, so the row comes
		/// from that shared manager rather than one the caller chooses; Parse always passes its own
		/// manager to the other overload.
		/// </summary>
		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix E() { 
			return E(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}

		/// <summary>
		/// Builds a PrimaryKey for DanPrefix from E's fixed key string and casts what the manager
		/// returns to DanPrefix; the accessors for D, B, C and A below have the same shape and
		/// differ only in the key string.
		/// </summary>
		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix E(FensaFen.Persistence.PersistenceManager pManager) { 
			return (CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DanPrefix), new object[] {"8332fc1e-f595-4979-8513-1ebdc4554b74"}, true));
		}

		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix D() { 
			return D(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}

		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix D(FensaFen.Persistence.PersistenceManager pManager) { 
			return (CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DanPrefix), new object[] {"70c65d34-a98c-4cd7-9692-9ba600b396ff"}, true));
		}

		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix B() { 
			return B(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}

		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix B(FensaFen.Persistence.PersistenceManager pManager) { 
			return (CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DanPrefix), new object[] {"743efa09-1293-4458-987d-9ba600b3b20e"}, true));
		}

		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix C() { 
			return C(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}

		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix C(FensaFen.Persistence.PersistenceManager pManager) { 
			return (CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DanPrefix), new object[] {"ab30cca9-9cf6-4d09-a5a7-9ba600b3c8b4"}, true));
		}

		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix A() { 
			return A(FensaFen.Persistence.PersistenceManager.DefaultManager);
		}

		public static CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix A(FensaFen.Persistence.PersistenceManager pManager) { 
			return (CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix)pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DanPrefix), new object[] {"d810089a-85e7-4e7b-b8a0-9ba600b3db72"}, true));
		}
		#endregion
		#endregion

		#region

		/// <summary>
		/// Lists the CrmDeclarationDefault entities linked to this prefix through the
		/// DanPrefix_CrmDeclarationDefault relation. The getter asks GetInterceptor first, passing
		/// the Impl method, and returns its result when it reports true; otherwise it calls the
		/// Impl method itself. Every typed property of this class follows this shape.
		/// </summary>
		[FensaFen.Persistence.RelationProperty("DanPrefix_CrmDeclarationDefault", FensaFen.Persistence.QueryDirection.Forward)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CrmDeclarationDefault> CrmDeclarationDefaults {
			get{
				FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CrmDeclarationDefault> result;
				if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CrmDeclarationDefault>>("CrmDeclarationDefaults", GetCrmDeclarationDefaultsImpl, out result)) {return result;}
				return GetCrmDeclarationDefaultsImpl();
			}
		}

		#region GetCrmDeclarationDefaultsImpl
		private FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CrmDeclarationDefault> GetCrmDeclarationDefaultsImpl() {
			// Fetches the children through the relation object held in EntityRelations, the same
			// relation the attribute on CrmDeclarationDefaults names.
			return this.GetManagedChildren<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.CrmDeclarationDefault>(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.EntityRelations.DanPrefix_CrmDeclarationDefault);
		}
		#endregion
		#endregion

		#region

		/// <summary>
		/// Headers linked to this prefix through the FirstDanPrefix_SadHeader relation.
		/// </summary>
		[FensaFen.Persistence.RelationProperty("FirstDanPrefix_SadHeader", FensaFen.Persistence.QueryDirection.Forward)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader> SadHeaders {
			get{
				FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader> result;
				if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader>>("SadHeaders", GetSadHeadersImpl, out result)) {return result;}
				return GetSadHeadersImpl();
			}
		}

		#region GetSadHeadersImpl
		private FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader> GetSadHeadersImpl() {
			return this.GetManagedChildren<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader>(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.EntityRelations.FirstDanPrefix_SadHeader);
		}
		#endregion
		#endregion

		#region

		/// <summary>
		/// Headers linked through the separate SecondDanPrefix_SadHeader relation; this list and
		/// SadHeaders are fetched independently and never merged here.
		/// </summary>
		[FensaFen.Persistence.RelationProperty("SecondDanPrefix_SadHeader", FensaFen.Persistence.QueryDirection.Forward)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader> SadHeaders_1 {
			get{
				FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader> result;
				if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader>>("SadHeaders_1", GetSadHeaders_1Impl, out result)) {return result;}
				return GetSadHeaders_1Impl();
			}
		}

		#region GetSadHeaders_1Impl
		private FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader> GetSadHeaders_1Impl() {
			return this.GetManagedChildren<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader>(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.EntityRelations.SecondDanPrefix_SadHeader);
		}
		#endregion
		#endregion
		#region Columns

		#region DanPrefixID
		/// <summary>
		/// Forwards to the table's cached column, so it works only while this row belongs to a
		/// DanPrefixDataTable.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn DanPrefixIDColumn {
			get {
				return this.TypedTable.DanPrefixIDColumn;
			}
		}

		/// <summary>
		/// Primary key value; it has a getter only, so no code here changes it after the row
		/// exists.
		/// </summary>
		[FensaFen.Util.DBDataType(typeof(System.Guid))]
		public virtual System.Guid DanPrefixID {
			get {
				System.Guid result;
				if (this.GetInterceptor<System.Guid>("DanPrefixID", GetDanPrefixIDImpl, out result)) {return result;}
				return GetDanPrefixIDImpl();
			}
		}
		#region GetDanPrefixIDImpl

		private System.Guid GetDanPrefixIDImpl() {
		
			// Passes false, as Value does, while Description and ModifiedOn pass true; the result
			// is cast to a non-nullable Guid, which would throw on a null value.
			return (System.Guid)GetColumnValue(this.DanPrefixIDColumn, typeof(System.Guid), false);
		}
		#endregion
		#endregion
		#region Value
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn ValueColumn {
			get {
				return this.TypedTable.ValueColumn;
			}
		}

		/// <summary>
		/// Limited to one character, matching the single-letter codes that Parse accepts.
		/// </summary>
		[FensaFen.Util.MaxTextLength(1)]
		[FensaFen.Util.DBDataType(typeof(string))]
		public virtual string Value {
			get {
				string result;
				if (this.GetInterceptor<string>("Value", GetValueImpl, out result)) {return result;}
				return GetValueImpl();
			}
			set { 
				// SetInterceptor is handed SetValueImpl; when it returns false the value is
				// written directly, and when it returns true the write is left to the interceptor.
				// Description and ModifiedOn use the same shape.
				if (!this.SetInterceptor<string>("Value", value, SetValueImpl)){ 
					SetValueImpl(value);
				} 
			}
		}
		#region GetValueImpl

		private string GetValueImpl() {
		
			return (string)GetColumnValue(this.ValueColumn, typeof(string), false);
		}
		#endregion

		#region SetValueImpl

		private void SetValueImpl(string value) {
		
			SetColumnValue(this.ValueColumn, value);
		}
		#endregion
		#endregion
		#region Description
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn DescriptionColumn {
			get {
				return this.TypedTable.DescriptionColumn;
			}
		}

		/// <summary>
		/// Up to 55 characters; DescriptionEntityColumn below marks this column differently from
		/// Value in its fourth argument.
		/// </summary>
		[FensaFen.Util.MaxTextLength(55)]
		[FensaFen.Util.DBDataType(typeof(string))]
		public virtual string Description {
			get {
				string result;
				if (this.GetInterceptor<string>("Description", GetDescriptionImpl, out result)) {return result;}
				return GetDescriptionImpl();
			}
			set { 
				if (!this.SetInterceptor<string>("Description", value, SetDescriptionImpl)){ 
					SetDescriptionImpl(value);
				} 
			}
		}
		#region GetDescriptionImpl

		private string GetDescriptionImpl() {
		
			// Passes true, matching the fourth argument of DescriptionEntityColumn, where Value
			// passes false in both places.
			return (string)GetColumnValue(this.DescriptionColumn, typeof(string), true);
		}
		#endregion

		#region SetDescriptionImpl

		private void SetDescriptionImpl(string value) {
		
			SetColumnValue(this.DescriptionColumn, value);
		}
		#endregion
		#endregion
		#region ModifiedOn
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn ModifiedOnColumn {
			get {
				return this.TypedTable.ModifiedOnColumn;
			}
		}

		[FensaFen.Util.DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ModifiedOn {
			get {
				System.Nullable<System.DateTime> result;
				if (this.GetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", GetModifiedOnImpl, out result)) {return result;}
				return GetModifiedOnImpl();
			}
			set { 
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", value, SetModifiedOnImpl)){ 
					SetModifiedOnImpl(value);
				} 
			}
		}
		#region GetModifiedOnImpl

		private System.Nullable<System.DateTime> GetModifiedOnImpl() {
		
			// Asks for a DateTime but unboxes into DateTime?, so a null result gives a ModifiedOn
			// without a value and a stored time comes back as that time.
			return (System.Nullable<System.DateTime>)GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
		}
		#endregion

		#region SetModifiedOnImpl

		private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
		
			// Stores the nullable value as given; nothing in this class sets ModifiedOn when other
			// columns change.
			SetColumnValue(this.ModifiedOnColumn, value);
		}
		#endregion
		#endregion

		#endregion
		
		#region EntityColumns
		/// <summary>
		/// DanPrefix EntityColumn objects. 
		/// These objects can be used to inspect metadata, and to specify queries.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn DanPrefixIDEntityColumn = 
			new FensaFen.Persistence.EntityColumn(
				typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix),
				"DanPrefixID",
				typeof(System.Guid),
				false,
				true,
				false);
		/// <summary>
		/// The fourth constructor argument is false for DanPrefixID and Value and true for
		/// Description and ModifiedOn, the same split as the last argument to GetColumnValue in the
		/// Impl getters; only DanPrefixIDEntityColumn sets the fifth argument to true.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ValueEntityColumn = 
			new FensaFen.Persistence.EntityColumn(
				typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix),
				"Value",
				typeof(string),
				false,
				false,
				false);
		public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = 
			new FensaFen.Persistence.EntityColumn(
				typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix),
				"Description",
				typeof(string),
				true,
				false,
				false);
		public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = 
			new FensaFen.Persistence.EntityColumn(
				typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DanPrefix),
				"ModifiedOn",
				typeof(System.DateTime),
				true,
				false,
				false);
		#endregion EntityColumns
		
	}
}

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

	// ************************************************
	// Entity 'DeclarantParty'
	// ************************************************

	/// <summary>
	/// DeclarantParty Entity.
	/// </summary>
	[System.Serializable()]
	
	public sealed class DeclarantParty : DeclarantPartyDataRow, IDataProviderDeclarationParty, IPartyInfo {
	
		#region Private constructor
		
		/// <summary>
		/// Parameterless constructor chaining to the builder overload with a null builder, as in
		/// DanPrefix.
		/// </summary>
		private DeclarantParty() :
			this(null) {
		}

		/// <summary>
		/// DeclarantPartyDataTable.NewRowFromBuilder calls this for each new row.
		/// </summary>
		public DeclarantParty(System.Data.DataRowBuilder pRowBuilder) :
			base(pRowBuilder) {
		}
		#endregion

		#region CLR serialization support 
		#endregion

		#region Inherited Property accessors
		#endregion 
		
		#region IEntity Members and Support

		/// <summary>
		/// Creates a party in the header's own manager, sets its type to the Declarant PartyType
		/// row and links it to the header. The manager for the new party, its type and the link all
		/// comes from headerToRelateTo.PersistenceManager, so they share one manager; a null header
		/// throws at the first line.
		/// </summary>
		internal static DeclarantParty Create(SadHeader headerToRelateTo) {
			DeclarantParty entity = DeclarantPartyDataRow.Create<DeclarantParty>(headerToRelateTo.PersistenceManager);
			entity.PartyType = PartyTypeDataRow.Declarant(headerToRelateTo.PersistenceManager);
			entity.RelateToSadHeader(headerToRelateTo);

			return entity;
		}

		/// <summary>
		/// Attaches this party to sadHeader after detaching it from any item: an existing ItemParty
		/// link has its Item and DeclarantParty replaced by null entities. If no SadHeaderParty
		/// exists yet, one is created and pointed at this party, and the last step relies on
		/// this.SadHeaderParty then returning that new link. Calling again with another header
		/// reuses the same SadHeaderParty and moves it, so the party stays linked to one header.
		/// </summary>
		internal void RelateToSadHeader(SadHeader sadHeader) {
			if (!this.ItemParty.IsNullEntity) {
				this.ItemParty.Item = this.PersistenceManager.GetNullEntity<Item>();
				this.ItemParty.DeclarantParty = this.PersistenceManager.GetNullEntity<DeclarantParty>();
			}
			if (this.SadHeaderParty.IsNullEntity) {
				// ReSharper disable SuggestUseVarKeywordEvident - to make it perfectly obvious that this line of code creates a new entity
				SadHeaderParty sadHeaderParty = SadHeaderPartyDataRow.Create<SadHeaderParty>(this.PersistenceManager);
				// ReSharper restore SuggestUseVarKeywordEvident
				sadHeaderParty.DeclarantParty = this;
			}
			// Runs whether the link was found or just created, so an existing link is retargeted
			// rather than a second one added.
			this.SadHeaderParty.SadHeader = sadHeader;
		}
		#endregion
	}
}

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {

	// ************************************************
	// DataTable 'DeclarantParty'
	// ************************************************

	/// <summary>
	/// DeclarantParty DataTable.
	/// BindingBrowsable(false) because there is not usually a need to create UI directly off of this DataTable.
	/// </summary>
	[System.Serializable()]
	[FensaFen.Util.BindingBrowsable(false)]
	public class DeclarantPartyDataTable : PartyBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable {

		#region DataTable custom static methods
		#endregion
		

		#region Private members
		
		/// <summary>
		/// Cached column references, null until the matching property first looks the column up by
		/// name.
		/// </summary>
		private System.Data.DataColumn mPartyIDColumn;
		private System.Data.DataColumn mPartyTypeIDColumn;
		private System.Data.DataColumn mAccountIDColumn;
		private System.Data.DataColumn mCountryIDColumn;
		private System.Data.DataColumn mTradersIdentityNumberColumn;
		private System.Data.DataColumn mNameColumn;
		private System.Data.DataColumn mShortCodeColumn;
		private System.Data.DataColumn mStreetColumn;
		private System.Data.DataColumn mCityColumn;
		private System.Data.DataColumn mPostCodeColumn;
		private System.Data.DataColumn mRowVersionColumn;

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// CLR required parameterless constructor.
		/// </summary>
		public DeclarantPartyDataTable() : base() { 
		}

		protected DeclarantPartyDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base (pInfo, pContext) {
		}
		#endregion
		
		#region IDataProviderRdbTable Members and Support
		/// <summary>
		/// Returns a DeclarantParty, so rows of this table carry the party methods defined above.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new DeclarantParty(pRowBuilder);
		}
				
		/// <summary>
		/// Names the same class that NewRowFromBuilder constructs.
		/// </summary>
		protected override System.Type GetRowType() {
			return typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DeclarantParty);
		}

		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		#region IRdbTable Members

		#endregion

		#region columns
		public System.Data.DataColumn PartyIDColumn {
			get {
				if (this.mPartyIDColumn != null){
					return this.mPartyIDColumn;
				} else {
					this.mPartyIDColumn = base.GetColumn("PartyID", true);
					return this.mPartyIDColumn;
				} 
			} 
		} 
		public System.Data.DataColumn PartyTypeIDColumn {
			get {
				if (this.mPartyTypeIDColumn != null){
					return this.mPartyTypeIDColumn;
				} else {
					this.mPartyTypeIDColumn = base.GetColumn("PartyTypeID", true);
					return this.mPartyTypeIDColumn;
				} 
			} 
		} 
		public System.Data.DataColumn AccountIDColumn {
			get {
				if (this.mAccountIDColumn != null){
					return this.mAccountIDColumn;
				} else {
					this.mAccountIDColumn = base.GetColumn("AccountID", true);
					return this.mAccountIDColumn;
				} 
			} 
		} 
		public System.Data.DataColumn CountryIDColumn {
			get {
				if (this.mCountryIDColumn != null){
					return this.mCountryIDColumn;
				} else {
					this.mCountryIDColumn = base.GetColumn("CountryID", true);
					return this.mCountryIDColumn;
				} 
			} 
		} 
		public System.Data.DataColumn TradersIdentityNumberColumn {
			get {
				if (this.mTradersIdentityNumberColumn != null){
					return this.mTradersIdentityNumberColumn;
				} else {
					this.mTradersIdentityNumberColumn = base.GetColumn("TradersIdentityNumber", true);
					return this.mTradersIdentityNumberColumn;
				} 
			} 
		} 
		public System.Data.DataColumn NameColumn {
			get {
				if (this.mNameColumn != null){
					return this.mNameColumn;
				} else {
					this.mNameColumn = base.GetColumn("Name", true);
					return this.mNameColumn;
				} 
			} 
		} 
		public System.Data.DataColumn ShortCodeColumn {
			get {
				if (this.mShortCodeColumn != null){
					return this.mShortCodeColumn;
				} else {
					this.mShortCodeColumn = base.GetColumn("ShortCode", true);
					return this.mShortCodeColumn;
				} 
			} 
		} 
		public System.Data.DataColumn StreetColumn {
			get {
				if (this.mStreetColumn != null){
					return this.mStreetColumn;
				} else {
					this.mStreetColumn = base.GetColumn("Street", true);
					return this.mStreetColumn;
				} 
			} 
		} 
		public System.Data.DataColumn CityColumn {
			get {
				if (this.mCityColumn != null){
					return this.mCityColumn;
				} else {
					this.mCityColumn = base.GetColumn("City", true);
					return this.mCityColumn;
				} 
			} 
		} 
		public System.Data.DataColumn PostCodeColumn {
			get {
				if (this.mPostCodeColumn != null){
					return this.mPostCodeColumn;
				} else {
					this.mPostCodeColumn = base.GetColumn("PostCode", true);
					return this.mPostCodeColumn;
				} 
			} 
		} 
		public System.Data.DataColumn RowVersionColumn {
			get {
				if (this.mRowVersionColumn != null){
					return this.mRowVersionColumn;
				} else {
					this.mRowVersionColumn = base.GetColumn("RowVersion", true);
					return this.mRowVersionColumn;
				} 
			} 
		} 
		#endregion 

		#region Populate methods
		#endregion 

		#region TableMappingInfo methods
		/// <summary>
		/// Reads and writes the Declaration.Party source table, not one named DeclarantParty, with
		/// all columns selected and RowVersion named as the concurrency column.
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
			FensaFen.Persistence.Rdb.RdbTableMappingInfo tableMappingInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "Declaration";
			tableMappingInfo.SourceTableName = "Party";
			tableMappingInfo.ConcurrencyColumnName = "RowVersion";
			tableMappingInfo.SourceColumnNames = "*";

			// Eleven same-name mappings follow, one for each cached column, RowVersion included.
			System.Data.Common.DataColumnMappingCollection collM1 = tableMappingInfo.TableMapping.ColumnMappings;

			// Clear any default column mappings.
			collM1.Clear();

			collM1.Add("PartyID", "PartyID");
			collM1.Add("PartyTypeID", "PartyTypeID");
			collM1.Add("AccountID", "AccountID");
			collM1.Add("CountryID", "CountryID");
			collM1.Add("TradersIdentityNumber", "TradersIdentityNumber");
			collM1.Add("Name", "Name");
			collM1.Add("ShortCode", "ShortCode");
			collM1.Add("Street", "Street");
			collM1.Add("City", "City");
			collM1.Add("PostCode", "PostCode");
			collM1.Add("RowVersion", "RowVersion");

			return tableMappingInfo;
		}

		/// <summary>
		/// After the base update, sets the expression written for RowVersion on update to
		/// RowVersion+1, so a row read at version 3 is written back as 4.
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
			base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
		}
		#endregion 

		#region Custom Code

		#endregion

		/// <summary>
		/// Runs the base setup first, then gives each column a caption equal to its name; reading
		/// each property also fills its cache field.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.PartyIDColumn.Caption = "PartyID";
			this.PartyTypeIDColumn.Caption = "PartyTypeID";
			this.AccountIDColumn.Caption = "AccountID";
			this.CountryIDColumn.Caption = "CountryID";
			this.TradersIdentityNumberColumn.Caption = "TradersIdentityNumber";
			this.NameColumn.Caption = "Name";
			this.ShortCodeColumn.Caption = "ShortCode";
			this.StreetColumn.Caption = "Street";
			this.CityColumn.Caption = "City";
			this.PostCodeColumn.Caption = "PostCode";
			this.RowVersionColumn.Caption = "RowVersion";
		}
		#endregion

	}
}

#pragma warning restore 1591
