/*
 * Defines the typed table and the generated abstract base row for item-party link records, each
 * joining one declaration item to one party. The table creates DeclarationItemParty rows, caches
 * its three columns lazily, and maps them to the ItemParty source table without a concurrency
 * column. The row exposes the raw ItemPartyID, ItemID and PartyID values, plus relation properties
 * that resolve the parent DeclarationItem and five kinds of party through GetParent. Every getter
 * and setter first offers the call to an interceptor and falls back to the direct implementation
 * only when the interceptor declines. All five party relations read and write the same PartyID
 * column.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

	/// <summary>
	/// Represents a strongly typed in-memory cache of database data.
	/// </summary>
	[global::System.Serializable]
	[BindingBrowsable(false)]
	public class DeclarationItemPartyDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {

		/// <summary>
		/// Each field is filled on first use by its matching property and reused afterwards.
		/// </summary>
		private DataColumn mItemPartyIDColumn;
		private DataColumn mItemIDColumn;
		private DataColumn mPartyIDColumn;
	
		public DeclarationItemPartyDataTable() { }
		
		// Serialization ctor
		protected DeclarationItemPartyDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext) { }

		/// <summary>
		/// Every row built by this table is a DeclarationItemParty.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new DeclarationItemParty(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(DeclarationItemParty);
		}

		public override string DataSourceKeyName { get { return "default";  }}

		public DataColumn ItemPartyIDColumn {
			get {
				// Returns the cached column when present; otherwise it looks the column up once by
				// name and stores it.
				if (mItemPartyIDColumn != null) {
					return mItemPartyIDColumn;
				}
				mItemPartyIDColumn = base.GetColumn("ItemPartyID", true);
				return mItemPartyIDColumn;
			}
		}
		public DataColumn ItemIDColumn {
			get {
				if (mItemIDColumn != null) {
					return mItemIDColumn;
				}
				mItemIDColumn = base.GetColumn("ItemID", true);
				return mItemIDColumn;
			}
		}
		public DataColumn PartyIDColumn {
			get {
				if (mPartyIDColumn != null) {
					return mPartyIDColumn;
				}
				mPartyIDColumn = base.GetColumn("PartyID", true);
				return mPartyIDColumn;
			}
		}

		protected override TableMappingInfo CreateTableMappingInfo() {
			// The empty ConcurrencyColumnName names no column for concurrency, and this table has
			// no row version column to name.
			var mappingInfo = new RdbTableMappingInfo(this) {
				SourceOwnerName = "Declaration",
				SourceTableName = "ItemParty",
				ConcurrencyColumnName = "",
				SourceColumnNames = "*"
			};
			var colMappings = mappingInfo.TableMapping.ColumnMappings;
			// Cleared before adding, so the mapping holds exactly the three same-name pairs.
			colMappings.Clear();
			colMappings.Add("ItemPartyID", "ItemPartyID");
			colMappings.Add("ItemID", "ItemID");
			colMappings.Add("PartyID", "PartyID");
			return mappingInfo;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			// Captions repeat the column names; reading each accessor here also populates its
			// cached field.
			ItemPartyIDColumn.Caption = "ItemPartyID";
			ItemIDColumn.Caption = "ItemID";
			PartyIDColumn.Caption = "PartyID";
		}
	}
		
	/// <summary>
	/// Represents a strongly typed in-memory cache of data.
	/// </summary>
	[global::System.Serializable]
	public abstract class DeclarationItemPartyDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
		protected DeclarationItemPartyDataRow(DataRowBuilder pRowBuilder)
			: base(pRowBuilder) { }

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public DeclarationItemPartyDataTable TypedTable {
			// Valid only while the row sits in a DeclarationItemPartyDataTable; the cast throws
			// for a row in any other table.
			get { return (DeclarationItemPartyDataTable)Table; }
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(DeclarationItemPartyDataTable);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual string SqlWhereClause {
			get {
				// The defaults are an empty string and false; subclasses can override either
				// property.
				return "";
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		#region DeclarationItem Relation Property.
		/// <summary>
		/// The attribute names the same relation that GetDeclarationItemImpl passes to GetParent
		/// and marks it as a parent query.
		/// </summary>
		[RelationProperty("DeclarationItem_DeclarationItemParty", QueryDirection.ParentQuery)]
		public virtual DeclarationItem DeclarationItem {
			get {
				DeclarationItem result;
				// When the interceptor reports it handled the read, its result is returned and the
				// parent lookup is skipped.
				if (GetInterceptor<DeclarationItem>("DeclarationItem", GetDeclarationItemImpl, out result)) {
					return result;
				}
				return GetDeclarationItemImpl();
			}
			set {
				if (!SetInterceptor<DeclarationItem>("DeclarationItem", value, SetDeclarationItemImpl)) {
					SetDeclarationItemImpl(value);
				}
			}
		}

		private DeclarationItem GetDeclarationItemImpl() {
			// Resolves the parent item through the named relation with the persistence manager's
			// default query strategy, so how the item is fetched depends on that strategy.
			return GetParent<DeclarationItem>(EntityRelations.DeclarationItem_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetDeclarationItemImpl(DeclarationItem value) {
			// A null item clears ItemID; otherwise ItemID is copied from the item's own ItemID
			// column, linking this row to that item.
			if (value == null) {
				SetNull(ItemIDColumn);
			} else {
				SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);
			}
			// The notification names the relation property rather than the ItemID column, and is
			// raised in both the null and the non-null case.
			OnPropertyChanged(new PropertyChangedEventArgs("DeclarationItem"));
		}

		#endregion

		#region ConsigneeParty Relation Property.
		/// <summary>
		/// ConsigneeParty, ConsignorParty, DeclarantParty, PremisesParty and
		/// QuasalixSupervisingOfficeParty all resolve through the single PartyID column.
		/// </summary>
		[RelationProperty("ConsigneeParty_DeclarationItemParty", QueryDirection.ParentQuery)]
		public virtual ConsigneeParty ConsigneeParty {
			get {
				ConsigneeParty result;
				if (GetInterceptor<ConsigneeParty>("ConsigneeParty", GetConsigneePartyImpl, out result)) {
					return result;
				}
				return GetConsigneePartyImpl();
			}
			set {
				if (!SetInterceptor<ConsigneeParty>("ConsigneeParty", value, SetConsigneePartyImpl)) {
					SetConsigneePartyImpl(value);
				}
			}
		}

		private ConsigneeParty GetConsigneePartyImpl() {
			// Uses the consignee relation, so the parent is looked up through that relation over
			// the shared PartyID value.
			return GetParent<ConsigneeParty>(EntityRelations.ConsigneeParty_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetConsigneePartyImpl(ConsigneeParty value) {
			if (value == null) {
				// Clearing the consignee nulls PartyID, which also clears the link seen by the
				// other four party relations.
				SetNull(PartyIDColumn);
			} else {
				// Writes the same PartyID column as the other four party setters. For example,
				// setting ConsigneeParty to one party and then DeclarantParty to another leaves
				// PartyID holding the second party's key.
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			// Only this relation's name is raised, even though the shared column also underlies
			// the other four party properties.
			OnPropertyChanged(new PropertyChangedEventArgs("ConsigneeParty"));
		}

		#endregion

		#region ConsignorParty Relation Property.
		[RelationProperty("ConsignorParty_DeclarationItemParty", QueryDirection.ParentQuery)]
		public virtual ConsignorParty ConsignorParty {
			get {
				ConsignorParty result;
				if (GetInterceptor<ConsignorParty>("ConsignorParty", GetConsignorPartyImpl, out result)) {
					return result;
				}
				return GetConsignorPartyImpl();
			}
			set {
				if (!SetInterceptor<ConsignorParty>("ConsignorParty", value, SetConsignorPartyImpl)) {
					SetConsignorPartyImpl(value);
				}
			}
		}

		private ConsignorParty GetConsignorPartyImpl() {
			return GetParent<ConsignorParty>(EntityRelations.ConsignorParty_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Same pattern as the consignee setter: null clears the shared PartyID, and otherwise the
		/// consignor's PartyID is copied in.
		/// </summary>
		private void SetConsignorPartyImpl(ConsignorParty value) {
			if (value == null) {
				SetNull(PartyIDColumn);
			} else {
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ConsignorParty"));
		}

		#endregion

		#region DeclarantParty Relation Property.
		[RelationProperty("DeclarantParty_DeclarationItemParty", QueryDirection.ParentQuery)]
		public virtual DeclarantParty DeclarantParty {
			get {
				DeclarantParty result;
				if (GetInterceptor<DeclarantParty>("DeclarantParty", GetDeclarantPartyImpl, out result)) {
					return result;
				}
				return GetDeclarantPartyImpl();
			}
			set {
				if (!SetInterceptor<DeclarantParty>("DeclarantParty", value, SetDeclarantPartyImpl)) {
					SetDeclarantPartyImpl(value);
				}
			}
		}

		private DeclarantParty GetDeclarantPartyImpl() {
			return GetParent<DeclarantParty>(EntityRelations.DeclarantParty_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Assigning a declarant overwrites PartyID for every party relation on this row.
		/// </summary>
		private void SetDeclarantPartyImpl(DeclarantParty value) {
			if (value == null) {
				SetNull(PartyIDColumn);
			} else {
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("DeclarantParty"));
		}

		#endregion

		#region PremisesParty Relation Property.
		[RelationProperty("PremisesParty_DeclarationItemParty", QueryDirection.ParentQuery)]
		public virtual PremisesParty PremisesParty {
			get {
				PremisesParty result;
				if (GetInterceptor<PremisesParty>("PremisesParty", GetPremisesPartyImpl, out result)) {
					return result;
				}
				return GetPremisesPartyImpl();
			}
			set {
				if (!SetInterceptor<PremisesParty>("PremisesParty", value, SetPremisesPartyImpl)) {
					SetPremisesPartyImpl(value);
				}
			}
		}

		private PremisesParty GetPremisesPartyImpl() {
			return GetParent<PremisesParty>(EntityRelations.PremisesParty_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Assigning a premises party likewise replaces the shared PartyID.
		/// </summary>
		private void SetPremisesPartyImpl(PremisesParty value) {
			if (value == null) {
				SetNull(PartyIDColumn);
			} else {
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("PremisesParty"));
		}

		#endregion

		#region QuasalixSupervisingOfficeParty Relation Property.
		[RelationProperty("QuasalixSupervisingOfficeParty_DeclarationItemParty", QueryDirection.ParentQuery)]
		public virtual QuasalixSupervisingOfficeParty QuasalixSupervisingOfficeParty {
			get {
				QuasalixSupervisingOfficeParty result;
				if (GetInterceptor<QuasalixSupervisingOfficeParty>("QuasalixSupervisingOfficeParty", GetQuasalixSupervisingOfficePartyImpl, out result)) {
					return result;
				}
				return GetQuasalixSupervisingOfficePartyImpl();
			}
			set {
				if (!SetInterceptor<QuasalixSupervisingOfficeParty>("QuasalixSupervisingOfficeParty", value, SetQuasalixSupervisingOfficePartyImpl)) {
					SetQuasalixSupervisingOfficePartyImpl(value);
				}
			}
		}

		private QuasalixSupervisingOfficeParty GetQuasalixSupervisingOfficePartyImpl() {
			return GetParent<QuasalixSupervisingOfficeParty>(EntityRelations.QuasalixSupervisingOfficeParty_DeclarationItemParty, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// The last of the five setters on PartyID; whichever party setter runs last decides the
		/// stored key.
		/// </summary>
		private void SetQuasalixSupervisingOfficePartyImpl(QuasalixSupervisingOfficeParty value) {
			if (value == null) {
				SetNull(PartyIDColumn);
			} else {
				SetColumnValue(PartyIDColumn, value, value.PartyIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("QuasalixSupervisingOfficeParty"));
		}

		#endregion

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemPartyIDColumn {
			get {
				return TypedTable.ItemPartyIDColumn;
			}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid ItemPartyID {
			// The key has no setter; the interceptor may still supply a value in place of the
			// column.
			get {
				Guid result;
				if (GetInterceptor<Guid>("ItemPartyID", GetItemPartyIDImpl, out result)) {
					return result;
				}
				return GetItemPartyIDImpl();
			}
		}

		private Guid GetItemPartyIDImpl() {
			// The false flag asks for a non-nullable Guid.
			return (Guid) GetColumnValue(ItemPartyIDColumn, typeof(Guid),false);
		}


		/// <summary>
		/// Among the three EntityColumn fields of this row, the fifth argument is true only for
		/// this key column.
		/// </summary>
		public static readonly EntityColumn ItemPartyIDEntityColumn = new EntityColumn(typeof(DeclarationItemParty), "ItemPartyID", typeof(Guid), false, true, false);




		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemIDColumn {
			get {
				return TypedTable.ItemIDColumn;
			}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid ItemID {
			get {
				Guid result;
				if (GetInterceptor<Guid>("ItemID", GetItemIDImpl, out result)) {
					return result;
				}
				return GetItemIDImpl();
			}
			set {
				// SetItemIDImpl writes the column without calling OnPropertyChanged, unlike the
				// DeclarationItem relation setter.
				if (!SetInterceptor<Guid>("ItemID", value, SetItemIDImpl)) {
					SetItemIDImpl(value);
				}
			}
		}

		private Guid GetItemIDImpl() {
			return (Guid) GetColumnValue(ItemIDColumn, typeof(Guid),false);
		}

		private void SetItemIDImpl(Guid value) {
			SetColumnValue(ItemIDColumn, value);
		}


		public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(DeclarationItemParty), "ItemID", typeof(Guid), false, false, false);




		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PartyIDColumn {
			get {
				return TypedTable.PartyIDColumn;
			}
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid PartyID {
			get {
				Guid result;
				if (GetInterceptor<Guid>("PartyID", GetPartyIDImpl, out result)) {
					return result;
				}
				return GetPartyIDImpl();
			}
			set {
				// Assigning PartyID directly changes the target of all five party relations at
				// once.
				if (!SetInterceptor<Guid>("PartyID", value, SetPartyIDImpl)) {
					SetPartyIDImpl(value);
				}
			}
		}

		private Guid GetPartyIDImpl() {
			return (Guid) GetColumnValue(PartyIDColumn, typeof(Guid),false);
		}

		private void SetPartyIDImpl(Guid value) {
			SetColumnValue(PartyIDColumn, value);
		}


		public static readonly EntityColumn PartyIDEntityColumn = new EntityColumn(typeof(DeclarationItemParty), "PartyID", typeof(Guid), false, false, false);



	}

}
