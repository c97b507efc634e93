/*
 * Abstract base row for QuanebexCommunityHandlingCode entities: a Guid key, an ErtsInventory
 * foreign key and a community handling code of at most three characters. Each public property
 * first offers the read or write to GetInterceptor/SetInterceptor. Only when that returns false
 * does it run its private Impl method against the row's column. Column objects are reached through
 * TypedTable, so the row must belong to a QuanebexCommunityHandlingCodeDataTable. The static
 * EntityColumn fields describe the same three columns apart from any row instance.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using System.ComponentModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	[System.Serializable()]
	public abstract class QuanebexCommunityHandlingCodeDataRow : CYRETIXBusinessObject, IRdbEntity {

		/// <summary>
		/// Rows are created by the table's row builder, and a concrete subclass is needed because
		/// the class is abstract.
		/// </summary>
		protected QuanebexCommunityHandlingCodeDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
			
		}

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new QuanebexCommunityHandlingCodeDataTable TypedTable {
			get {
				return ((QuanebexCommunityHandlingCodeDataTable) (this.Table));
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(QuanebexCommunityHandlingCodeDataTable);
		}

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get {
				return "";
			}
		}

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get {
				return false;
			}
		}

		[RelationProperty("ErtsInventory_QuanebexCommunityHandlingCode", QueryDirection.ParentQuery)]
		public virtual ErtsInventory ErtsInventory {
			get {
				ErtsInventory relIntResult;
				if (GetInterceptor("ErtsInventory", () => {
					return GetErtsInventoryImpl();
				}, out relIntResult)) {
					return relIntResult;
				}
				return GetErtsInventoryImpl();
			}
			set {
				if (!SetInterceptor("ErtsInventory", value, SetErtsInventoryImpl)) {
					SetErtsInventoryImpl(value);
				}
			}
		}

		private ErtsInventory GetErtsInventoryImpl() {
			// The parent is resolved with the persistence manager's default query strategy, so the
			// lookup depends on that manager's current setting.
			return GetParent<ErtsInventory>(EntityRelations.ErtsInventory_QuanebexCommunityHandlingCode, this.PersistenceManager.DefaultQueryStrategy);
		}
		private void SetErtsInventoryImpl(ErtsInventory value) {
			// Null detaches the row by writing DBNull into the foreign key. Otherwise the key is
			// copied from the parent's own ErtsInventoryID column.
			if (value == null) {
						SetNull(ErtsInventoryIDColumn);
					} else {
			this.SetColumnValue(ErtsInventoryIDColumn, (Entity)value, value.ErtsInventoryIDColumn);
			}
			// Raised on both paths, so bindings on the ErtsInventory property refresh whether the
			// parent was set or cleared.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsInventory"));
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn QuanebexCommunityHandlingCodeIDColumn {
			get {
				return TypedTable.QuanebexCommunityHandlingCodeIDColumn;
			}
		}

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid QuanebexCommunityHandlingCodeID {
			get {
				System.Guid propIntResult;
				if (GetInterceptor("QuanebexCommunityHandlingCodeID", () => {
					return GetQuanebexCommunityHandlingCodeIDImpl();
				}, out propIntResult)) {
					return propIntResult;
				}
				return GetQuanebexCommunityHandlingCodeIDImpl();
			}
		}
		private System.Guid GetQuanebexCommunityHandlingCodeIDImpl() {
			return ((System.Guid) (this.GetColumnValue(QuanebexCommunityHandlingCodeIDColumn, typeof(System.Guid), false)));
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ErtsInventoryIDColumn {
			get {
				return TypedTable.ErtsInventoryIDColumn;
			}
		}

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ErtsInventoryID {
			get {
				System.Guid propIntResult;
				if (GetInterceptor("ErtsInventoryID", () => {
					return GetErtsInventoryIDImpl();
				}, out propIntResult)) {
					return propIntResult;
				}
				return GetErtsInventoryIDImpl();
			}
			set {
				if (!SetInterceptor("ErtsInventoryID", value, SetErtsInventoryIDImpl)) {
					SetErtsInventoryIDImpl(value);
				}
			}
		}
		private System.Guid GetErtsInventoryIDImpl() {
			return ((System.Guid) (this.GetColumnValue(ErtsInventoryIDColumn, typeof(System.Guid), false)));
		}
		private void SetErtsInventoryIDImpl(System.Guid value) {
			this.SetColumnValue(ErtsInventoryIDColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CommunityHandlingCodeColumn {
			get {
				return TypedTable.CommunityHandlingCodeColumn;
			}
		}

		/// <summary>
		/// At most three characters for this value.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))]
		public virtual string CommunityHandlingCode {
			get {
				string propIntResult;
				if (GetInterceptor("CommunityHandlingCode", () => {
					return GetCommunityHandlingCodeImpl();
				}, out propIntResult)) {
					return propIntResult;
				}
				return GetCommunityHandlingCodeImpl();
			}
			set {
				if (!SetInterceptor("CommunityHandlingCode", value, SetCommunityHandlingCodeImpl)) {
					SetCommunityHandlingCodeImpl(value);
				}
			}
		}
		private string GetCommunityHandlingCodeImpl() {
			return ((string) (this.GetColumnValue(CommunityHandlingCodeColumn, typeof(string), false)));
		}
		private void SetCommunityHandlingCodeImpl(string value) {
			this.SetColumnValue(CommunityHandlingCodeColumn, value);
		}
		/// <summary>
		/// The three descriptors differ in name and type, and in the second flag, which is true
		/// only for the key column.
		/// </summary>
		public static readonly EntityColumn QuanebexCommunityHandlingCodeIDEntityColumn = new EntityColumn(typeof(QuanebexCommunityHandlingCode), "QuanebexCommunityHandlingCodeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ErtsInventoryIDEntityColumn = new EntityColumn(typeof(QuanebexCommunityHandlingCode), "ErtsInventoryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CommunityHandlingCodeEntityColumn = new EntityColumn(typeof(QuanebexCommunityHandlingCode), "CommunityHandlingCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
