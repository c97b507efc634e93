/*
 * Defines the typed table and the base row class for container records. Each record holds its own
 * Guid key, the Guid of its parent item and a container number. The table creates
 * NctsDeclarationItemContainer rows, caches its three DataColumn objects on first use, and maps
 * them one to one onto the Ncts.NctsDeclarationItemContainer source table. Rows reach those
 * columns through TypedTable. Every property getter and setter first offers the call to an
 * interceptor and falls back to its private Impl method only when the interceptor does not take
 * it.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
using FensaFen.Util;
using System.Data.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {



	[Serializable]
	[BindingBrowsableAttribute(false)]
	public class NctsDeclarationItemContainerDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		public NctsDeclarationItemContainerDataTable() : base() {
		}
		protected NctsDeclarationItemContainerDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
		}
		/// <summary>
		/// DataTable calls this for each new row, so every row of this table is the sealed
		/// NctsDeclarationItemContainer subclass. GetRowType below must name the same type.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new NctsDeclarationItemContainer(pRowBuilder);
		}
		protected override Type GetRowType() {
			return typeof(NctsDeclarationItemContainer);
		}
		public override string DataSourceKeyName { get { return "default"; } }

		/// <summary>
		/// Cached column objects. Each stays null until its accessor first runs.
		/// </summary>
		private DataColumn mNctsDeclarationItemContainerIDColumn;
		private DataColumn mNctsDeclarationItemIDColumn;
		private DataColumn mContainerNumberColumn;

		/// <summary>
		/// Looks the column up by name only on first access and keeps it, so later calls skip the
		/// lookup. Both the row class and InitColumnProperties read columns through these
		/// accessors.
		/// </summary>
		public DataColumn NctsDeclarationItemContainerIDColumn {
			get {
				if (mNctsDeclarationItemContainerIDColumn != null) return mNctsDeclarationItemContainerIDColumn;
				mNctsDeclarationItemContainerIDColumn = GetColumn("NctsDeclarationItemContainerID", true);
				return mNctsDeclarationItemContainerIDColumn;
			}
		}

		public DataColumn NctsDeclarationItemIDColumn {
			get {
				if (mNctsDeclarationItemIDColumn != null) return mNctsDeclarationItemIDColumn;
				mNctsDeclarationItemIDColumn = GetColumn("NctsDeclarationItemID", true);
				return mNctsDeclarationItemIDColumn;
			}
		}

		public DataColumn ContainerNumberColumn {
			get {
				if (mContainerNumberColumn != null) return mContainerNumberColumn;
				mContainerNumberColumn = GetColumn("ContainerNumber", true);
				return mContainerNumberColumn;
			}
		}

        /// <summary>
        /// Builds the link between this table and its source table. A column added to the table
        /// would need an entry here, as well as an accessor and a caption line, to be handled like
        /// the existing three.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
            tableMapping.SourceOwnerName = "Ncts";
            tableMapping.SourceTableName = "NctsDeclarationItemContainer";
            tableMapping.ConcurrencyColumnName = "";

            tableMapping.SourceColumnNames = "*";

            DataColumnMappingCollection columnMappings =
                tableMapping.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the three identical-name pairs added below, whatever
            // the collection held before.
            columnMappings.Clear();
                columnMappings.Add("NctsDeclarationItemContainerID", "NctsDeclarationItemContainerID");
                    columnMappings.Add("NctsDeclarationItemID", "NctsDeclarationItemID");
                    columnMappings.Add("ContainerNumber", "ContainerNumber");


            return tableMapping;
        }
		/// <summary>
		/// Adds nothing to the base behaviour and only serves as an override point.
		/// </summary>
		protected override void UpdateTableMappingInfo () {
			base.UpdateTableMappingInfo();
		}
		/// <summary>
		/// The base runs first. Each accessor then resolves and caches its column before its
		/// caption, equal to the column name, is set.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			NctsDeclarationItemContainerIDColumn.Caption = "NctsDeclarationItemContainerID";
			NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
			ContainerNumberColumn.Caption = "ContainerNumber";

		}

	}

	[Serializable]
	public abstract class NctsDeclarationItemContainerDataRow : CYRETIXBusinessObject, IRdbEntity {
		protected NctsDeclarationItemContainerDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		/// <summary>
		/// The cast throws InvalidCastException if the row's table is of another type. Every column
		/// property of the row depends on it.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public NctsDeclarationItemContainerDataTable TypedTable {
			get { return (NctsDeclarationItemContainerDataTable)Table; }
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(NctsDeclarationItemContainerDataTable);
		}


		#region EntityData Members
		/// <summary>
		/// SqlWhereClause and ForceSqlDistinct return fixed defaults here. Both are virtual, so
		/// subclasses may supply their own.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		#endregion

		#region DataColumn properties 
		/// <summary>
		/// Static descriptor for the key column. Of the three descriptors in this class, only this
		/// one passes true as its fifth argument.
		/// </summary>
		public static readonly EntityColumn NctsDeclarationItemContainerIDEntityColumn = new EntityColumn(typeof(NctsDeclarationItemContainer), "NctsDeclarationItemContainerID", typeof(Guid), false, true, false);
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsDeclarationItemContainerIDColumn {
			get { return TypedTable.NctsDeclarationItemContainerIDColumn; }
		}
		/// <summary>
		/// This property has no setter, so the key cannot be changed through it.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsDeclarationItemContainerID {
			get {
				Guid retVal;
				// When GetInterceptor returns true, its out value is the result. The delegate lets
				// the interceptor perform the plain column read itself.
				if (GetInterceptor("NctsDeclarationItemContainerID", delegate { return GetNctsDeclarationItemContainerIDImpl(); }, out retVal)) return retVal;
				return GetNctsDeclarationItemContainerIDImpl();
			}
		}
		private Guid GetNctsDeclarationItemContainerIDImpl() {
			// Reads through the row's column property, which goes via TypedTable to the table's
			// cached column, then unboxes the value to Guid.
			return (Guid)GetColumnValue(NctsDeclarationItemContainerIDColumn, typeof(Guid));
		}

 		
		public static readonly EntityColumn NctsDeclarationItemIDEntityColumn = new EntityColumn(typeof(NctsDeclarationItemContainer), "NctsDeclarationItemID", typeof(Guid), false, false, false);
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsDeclarationItemIDColumn {
			get { return TypedTable.NctsDeclarationItemIDColumn; }
		}
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsDeclarationItemID {
			get {
				Guid retVal;
				if (GetInterceptor("NctsDeclarationItemID", delegate { return GetNctsDeclarationItemIDImpl(); }, out retVal)) return retVal;
				return GetNctsDeclarationItemIDImpl();
			}
			set {
				// If SetInterceptor returns true, the write counts as handled and the Impl method
				// is not called here. The delegate gives the interceptor a way to perform the
				// write.
				if (SetInterceptor("NctsDeclarationItemID", value, delegate { SetNctsDeclarationItemIDImpl(value); })) return;
				SetNctsDeclarationItemIDImpl(value);
			}

		}
		private Guid GetNctsDeclarationItemIDImpl() {
			return (Guid)GetColumnValue(NctsDeclarationItemIDColumn, typeof(Guid));
		}

		/// <summary>
		/// Writes the raw key only. Unlike SetNctsDeclarationItemImpl, it raises no PropertyChanged
		/// for NctsDeclarationItem.
		/// </summary>
		private void SetNctsDeclarationItemIDImpl(Guid value) {
			SetColumnValue(NctsDeclarationItemIDColumn, value);
		}

		/// <summary>
		/// Navigation to the parent item across relation
		/// NctsDeclarationItem_NctsDeclarationItemContainer. NctsDeclarationItemContainer.Create
		/// sets it to link each new container.
		/// </summary>
		[RelationProperty("NctsDeclarationItem_NctsDeclarationItemContainer", QueryDirection.ParentQuery)]
		public virtual NctsDeclarationItem NctsDeclarationItem {
			get {
				NctsDeclarationItem retVal;
				if (GetInterceptor("NctsDeclarationItem", delegate { return GetNctsDeclarationItemImpl(); }, out retVal)) return retVal;
				return GetNctsDeclarationItemImpl();
			}
			set {
				if (SetInterceptor("NctsDeclarationItem", value, delegate { SetNctsDeclarationItemImpl(value); })) return;
				SetNctsDeclarationItemImpl(value);
			}
		}

		private NctsDeclarationItem GetNctsDeclarationItemImpl() {
			// Resolves the parent with the persistence manager's default query strategy, so each
			// read goes through GetParent rather than a stored reference.
			return GetParent<NctsDeclarationItem>(EntityRelations.NctsDeclarationItem_NctsDeclarationItemContainer, this.PersistenceManager.DefaultQueryStrategy);
		}
		private void SetNctsDeclarationItemImpl(NctsDeclarationItem value) {
			// A null parent sets the foreign key column to null. Otherwise the parent row and its
			// NctsDeclarationItemIDColumn are handed to SetColumnValue instead of a bare Guid.
			if (value == null) {
				SetNull(NctsDeclarationItemIDColumn);
			} else {
				SetColumnValue(NctsDeclarationItemIDColumn, value, value.NctsDeclarationItemIDColumn);
			}
			// Raised in both branches, after the key column has been written.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsDeclarationItem")); 
		}
 		
		public static readonly EntityColumn ContainerNumberEntityColumn = new EntityColumn(typeof(NctsDeclarationItemContainer), "ContainerNumber", typeof(string), false, false, false);
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ContainerNumberColumn {
			get { return TypedTable.ContainerNumberColumn; }
		}
		/// <summary>
		/// The attribute caps ContainerNumber at 17 characters. The setter below passes the value
		/// on without checking its length.
		/// </summary>
		[MaxTextLength(17)]
		[DBDataType(typeof(string))]
		public virtual string ContainerNumber {
			get {
				string retVal;
				if (GetInterceptor("ContainerNumber", delegate { return GetContainerNumberImpl(); }, out retVal)) return retVal;
				return GetContainerNumberImpl();
			}
			set {
				if (SetInterceptor("ContainerNumber", value, delegate { SetContainerNumberImpl(value); })) return;
				SetContainerNumberImpl(value);
			}

		}
		private string GetContainerNumberImpl() {
			return (string)GetColumnValue(ContainerNumberColumn, typeof(string));
		}

		private void SetContainerNumberImpl(string value) {
			SetColumnValue(ContainerNumberColumn, value);
		}

 		#endregion
	}
}
