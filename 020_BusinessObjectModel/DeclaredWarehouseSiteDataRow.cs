/*
 * Gives a row three Guid columns and two parent navigations, all read and written through the
 * owning DeclaredWarehouseSiteDataTable. Each public property first offers the call to
 * GetInterceptor or SetInterceptor and falls back to its private Impl method only when the
 * interceptor does not take it. The relation setters copy the parent's key into this row's
 * foreign-key column, so SadHeader and SadHeaderID share one stored value, and so do
 * CustomsWarehouseSite and WarehouseSiteID. Column objects come from the typed table, so the row
 * must belong to that table type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
	using System.Data.SqlTypes;
	using System.ComponentModel;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	
	
	/// <summary>
	///Represents strongly named DataRow class.
	///</summary>
	[Serializable()]
	public abstract class DeclaredWarehouseSiteDataRow : CYRETIXBusinessObject, IRdbEntity {
		
		/// <summary>
		/// Rows are built by the table's NewRowFromBuilder, which passes its builder here; the
		/// class is abstract, so the table creates the DeclaredWarehouseSite subclass.
		/// </summary>
		protected DeclaredWarehouseSiteDataRow(DataRowBuilder pRowBuilder) : 
				base(pRowBuilder) {
		}
		
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public DeclaredWarehouseSiteDataTable TypedTable {
			get {
				// Every column accessor below goes through this cast, which throws
				// InvalidCastException if the row belongs to any other table type.
				return ((DeclaredWarehouseSiteDataTable)(this.Table));
			}
		}

		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			// Gives the table class for this row type without needing a row instance.
			return typeof(DeclaredWarehouseSiteDataTable);
		}
		
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual String SqlWhereClause {
			get {
                // Returns an empty string here and, like ForceSqlDistinct, is virtual so a
                // subclass can supply its own value.
                return String.Empty;
			}
		}
		
		[BindingBrowsableAttribute(false)]
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		public virtual Boolean ForceSqlDistinct {
			get {
				return false;
			}
		}
		
		[RelationProperty("SadHeader_DeclaredWarehouseSite", QueryDirection.ParentQuery)]
		public virtual SadHeader SadHeader {
			get {
				SadHeader entityResult;
				// When the interceptor handles the read, its result is returned and the relation
				// is not resolved here; otherwise the parent is looked up directly.
				if (this.GetInterceptor("SadHeader", new PropertyGetterCore<SadHeader>(this.GetSadHeaderImpl), out entityResult)) {
					return entityResult;
				}
				return this.GetSadHeaderImpl();
			}
			set {
				// SetInterceptor returning true means it took the write, so the Impl runs only
				// when it returns false.
				if (!this.SetInterceptor("SadHeader", value, new PropertySetterCore<SadHeader>(this.SetSadHeaderImpl))) {
					this.SetSadHeaderImpl(value);
				}
			}
		}
		
		private SadHeader GetSadHeaderImpl() {
			// Follows the SadHeader_DeclaredWarehouseSite relation to the parent row, using the
			// persistence manager's default query strategy.
			return this.GetParent<SadHeader>(EntityRelations.SadHeader_DeclaredWarehouseSite, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetSadHeaderImpl(SadHeader value) {
			// Null sets the SadHeaderID column to null rather than touching any parent row.
			if ((value == null)) {
				this.SetNull(this.SadHeaderIDColumn);
			}
			else {
				// Copies the parent's SadHeaderIDColumn value into this row's SadHeaderIDColumn.
				this.SetColumnValue(this.SadHeaderIDColumn, value, value.SadHeaderIDColumn);
			}
			// The event names the relation property SadHeader, not SadHeaderID, although the key
			// column is what changed.
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SadHeader"));
		}
		
		[RelationProperty("CustomsWarehouseSite_DeclaredWarehouseSite", QueryDirection.ParentQuery)]
		public virtual CustomsWarehouseSite CustomsWarehouseSite {
			get {
				CustomsWarehouseSite entityResult;
				if (this.GetInterceptor("CustomsWarehouseSite", new PropertyGetterCore<CustomsWarehouseSite>(this.GetCustomsWarehouseSiteImpl), out entityResult)) {
					return entityResult;
				}
				return this.GetCustomsWarehouseSiteImpl();
			}
			set {
				if (!this.SetInterceptor("CustomsWarehouseSite", value, new PropertySetterCore<CustomsWarehouseSite>(this.SetCustomsWarehouseSiteImpl))) {
					this.SetCustomsWarehouseSiteImpl(value);
				}
			}
		}
		
		private CustomsWarehouseSite GetCustomsWarehouseSiteImpl() {
			return this.GetParent<CustomsWarehouseSite>(EntityRelations.CustomsWarehouseSite_DeclaredWarehouseSite, this.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetCustomsWarehouseSiteImpl(CustomsWarehouseSite value) {
			if ((value == null)) {
				// Clearing the relation nulls WarehouseSiteID, the column that holds the customs
				// site key.
				this.SetNull(this.WarehouseSiteIDColumn);
			}
			else {
				// The key is read from the parent's CustomsWarehouseSiteIDColumn but stored in
				// this row's WarehouseSiteIDColumn; the names differ, so a rename on either side
				// must update this line.
				this.SetColumnValue(this.WarehouseSiteIDColumn, value, value.CustomsWarehouseSiteIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomsWarehouseSite"));
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn DeclarationWarehouseSiteIDColumn {
			get {
				return this.TypedTable.DeclarationWarehouseSiteIDColumn;
			}
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid DeclarationWarehouseSiteID {
			get {
				Guid entityResult;
				if (this.GetInterceptor("DeclarationWarehouseSiteID", new PropertyGetterCore<Guid>(this.GetDeclarationWarehouseSiteIDImpl), out entityResult)) {
					return entityResult;
				}
				return this.GetDeclarationWarehouseSiteIDImpl();
			}
		}
		
		private Guid GetDeclarationWarehouseSiteIDImpl() {
			// GetColumnValue is asked for a Guid, and the result is unboxed to Guid.
			return ((Guid)(this.GetColumnValue(this.DeclarationWarehouseSiteIDColumn, typeof(Guid), false)));
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn SadHeaderIDColumn {
			get {
				return this.TypedTable.SadHeaderIDColumn;
			}
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid SadHeaderID {
			get {
				Guid entityResult;
				if (this.GetInterceptor("SadHeaderID", new PropertyGetterCore<Guid>(this.GetSadHeaderIDImpl), out entityResult)) {
					return entityResult;
				}
				return this.GetSadHeaderIDImpl();
			}
			set {
				if (!this.SetInterceptor("SadHeaderID", value, new PropertySetterCore<Guid>(this.SetSadHeaderIDImpl))) {
					this.SetSadHeaderIDImpl(value);
				}
			}
		}
		
		private Guid GetSadHeaderIDImpl() {
			return ((Guid)(this.GetColumnValue(this.SadHeaderIDColumn, typeof(Guid), false)));
		}
		
		private void SetSadHeaderIDImpl(Guid value) {
			// Writes the raw key only; unlike the SadHeader relation setter, this raises no
			// PropertyChanged event.
			this.SetColumnValue(this.SadHeaderIDColumn, value);
		}
		
		[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
		[BindingBrowsableAttribute(false)]
		public virtual DataColumn WarehouseSiteIDColumn {
			get {
				return this.TypedTable.WarehouseSiteIDColumn;
			}
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid WarehouseSiteID {
			get {
				Guid entityResult;
				if (this.GetInterceptor("WarehouseSiteID", new PropertyGetterCore<Guid>(this.GetWarehouseSiteIDImpl), out entityResult)) {
					return entityResult;
				}
				return this.GetWarehouseSiteIDImpl();
			}
			set {
				if (!this.SetInterceptor("WarehouseSiteID", value, new PropertySetterCore<Guid>(this.SetWarehouseSiteIDImpl))) {
					this.SetWarehouseSiteIDImpl(value);
				}
			}
		}
		
		private Guid GetWarehouseSiteIDImpl() {
			return ((Guid)(this.GetColumnValue(this.WarehouseSiteIDColumn, typeof(Guid), false)));
		}
		
		private void SetWarehouseSiteIDImpl(Guid value) {
			this.SetColumnValue(this.WarehouseSiteIDColumn, value);
		}
		
		/// <summary>
		/// Static descriptors for the three columns, all ReadWrite; the second flag is true only
		/// for DeclarationWarehouseSiteID.
		/// </summary>
		public static readonly EntityColumn DeclarationWarehouseSiteIDEntityColumn = new EntityColumn(typeof(DeclaredWarehouseSite), "DeclarationWarehouseSiteID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(DeclaredWarehouseSite), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly EntityColumn WarehouseSiteIDEntityColumn = new EntityColumn(typeof(DeclaredWarehouseSite), "WarehouseSiteID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
