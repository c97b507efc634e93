/*
 * Typed data row for one sensitive-goods record, exposing the underlying DataRow's columns (its
 * own ID, the parent declaration item ID, Code and Quantity) and the parent declaration item as
 * properties. Every property getter first offers the read to GetInterceptor and falls back to its
 * private Impl method, which reads the column located through TypedTable. Setters pass through
 * SetInterceptor in the same way. The static EntityColumn fields describe the same four columns
 * for building queries.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel 
{
    using System;
    using System.Data;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using System.ComponentModel;
    using FensaFen.Util;

    /// <summary>
    /// Abstract, and its only constructor takes a DataRowBuilder, so rows are built by the owning
    /// table rather than created directly.
    /// </summary>
    [Serializable()]
    public abstract class SensitiveGoodsDataRow : CYRETIXBusinessObject, IRdbEntity {
        protected SensitiveGoodsDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>
        /// Returns the <see cref="SensitiveGoodsDataTable"/> instance that contains this entity.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public CYRETIX.Sequoia.BusinessObjectModel.SensitiveGoodsDataTable TypedTable { 
            // The cast throws InvalidCastException if this row sits in a table of another type,
            // and every column property below depends on it.
            get { return (SensitiveGoodsDataTable)Table; }
		}

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() {
            return typeof(SensitiveGoodsDataTable);
        }

        #region Related Entity Properties

        #region NctsDeclarationItem

        /// <summary>
        /// Related <see cref="CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem"/> entity.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_SensitiveGoods", QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem NctsDeclarationItem 
        {
			get {
				CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem result;
				// When the interceptor returns true its out value is returned as is, and the Impl
				// method is not called a second time here.
				if (GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem>("NctsDeclarationItem", GetNctsDeclarationItemImpl, out result)) {
					return result;
				}
				return GetNctsDeclarationItemImpl();
			}
			set {
				// A true result means the interceptor dealt with the assignment, so the foreign
				// key and the change notification below are skipped.
				if (SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem>("NctsDeclarationItem", value, SetNctsDeclarationItemImpl)) return;
				SetNctsDeclarationItemImpl(value);
			}
		}

        private CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem GetNctsDeclarationItemImpl() {
			// The parent is resolved through the NctsDeclarationItem_SensitiveGoods relation using
			// the persistence manager's default query strategy.
			return GetParent<CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem>(EntityRelations.NctsDeclarationItem_SensitiveGoods, PersistenceManager.DefaultQueryStrategy);
        }

		private void SetNctsDeclarationItemImpl(CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationItem value) {
			// Assigning null clears the foreign key column. Otherwise the value of the parent's
			// own ID column is copied into this row's NctsDeclarationItemID column.
			// PropertyChanged for NctsDeclarationItem is raised after either branch.
			if (value == null) {
				SetNull(NctsDeclarationItemIDColumn);
			} else {
				SetColumnValue(NctsDeclarationItemIDColumn, value, value.NctsDeclarationItemIDColumn);
			}
			OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationItem"));
        }

        #endregion

        #endregion

        #region Properties
        
        #region SensitiveGoodsID

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn SensitiveGoodsIDColumn {
            get { return TypedTable.SensitiveGoodsIDColumn; }
        }

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid SensitiveGoodsID {
			get {
				System.Guid result;
				if (GetInterceptor<System.Guid>("SensitiveGoodsID", GetSensitiveGoodsIDImpl, out result)) {
					return result;
				}
				return GetSensitiveGoodsIDImpl();
			}
        }

		private System.Guid GetSensitiveGoodsIDImpl() {
			// Passes false as the third argument, in line with the non-nullable Guid result. The
			// unboxing cast would throw if the column value came back null.
			return (System.Guid) GetColumnValue(SensitiveGoodsIDColumn, typeof(System.Guid),false);
        }

        #endregion

        #region NctsDeclarationItemID

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsDeclarationItemIDColumn {
            get { return TypedTable.NctsDeclarationItemIDColumn; }
        }

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid NctsDeclarationItemID {
			get {
				System.Guid result;
				if (GetInterceptor<System.Guid>("NctsDeclarationItemID", GetNctsDeclarationItemIDImpl, out result)) {
					return result;
				}
				return GetNctsDeclarationItemIDImpl();
			}
            set {
				if (SetInterceptor<System.Guid>("NctsDeclarationItemID", value, SetNctsDeclarationItemIDImpl)) return;
				SetNctsDeclarationItemIDImpl(value);
            }
        }

		private System.Guid GetNctsDeclarationItemIDImpl() {
			return (System.Guid) GetColumnValue(NctsDeclarationItemIDColumn, typeof(System.Guid),false);
        }

		private void SetNctsDeclarationItemIDImpl(System.Guid value) {
			// Writes only the raw foreign key value. Unlike SetNctsDeclarationItemImpl, this
			// method raises no PropertyChanged event.
			SetColumnValue(NctsDeclarationItemIDColumn, value);
        }

        #endregion

        #region Code

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CodeColumn {
            get { return TypedTable.CodeColumn; }
        }

        [DBDataType(typeof(System.Int32))]
		public virtual System.Nullable<System.Int32> Code {
			get {
				System.Nullable<System.Int32> result;
				if (GetInterceptor<System.Nullable<System.Int32>>("Code", GetCodeImpl, out result)) {
					return result;
				}
				return GetCodeImpl();
			}
            set {
				if (SetInterceptor<System.Nullable<System.Int32>>("Code", value, SetCodeImpl)) return;
				SetCodeImpl(value);
            }
        }

		private System.Nullable<System.Int32> GetCodeImpl() {
			// Passes true, matching the Nullable<int> return type and the true nullable flag on
			// CodeEntityColumn, so Code is the one property here that can hold no value.
			return (System.Nullable<System.Int32>) GetColumnValue(CodeColumn, typeof(System.Int32), true);
        }

		private void SetCodeImpl(System.Nullable<System.Int32> value) {
			// A null Code is handed to SetColumnValue unchanged. Whatever that method does with it
			// decides how the column is cleared.
			SetColumnValue(CodeColumn, value);
        }

        #endregion

        #region Quantity

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn QuantityColumn {
            get { return TypedTable.QuantityColumn; }
        }

		[DBDataType(typeof(System.Decimal))]
		public virtual System.Decimal Quantity {
			get {
				System.Decimal result;
				if (GetInterceptor<System.Decimal>("Quantity", GetQuantityImpl, out result)) {
					return result;
				}
				return GetQuantityImpl();
			}
            set {
				if (SetInterceptor<System.Decimal>("Quantity", value, SetQuantityImpl)) return;
				SetQuantityImpl(value);
            }
        }

		private System.Decimal GetQuantityImpl() {
			// Like the ID getters, this passes false and unboxes to a non-nullable decimal.
			return (System.Decimal) GetColumnValue(QuantityColumn, typeof(System.Decimal),false);
        }

		private void SetQuantityImpl(System.Decimal value) {
			SetColumnValue(QuantityColumn, value);
        }

        #endregion

        #endregion

        #region Query Reference

		/// <summary>
		/// The type, nullability and setter flags mirror the instance properties: the fourth
		/// argument is true only for Code, and all four columns declare ReadWrite access.
		/// </summary>
		public static readonly EntityColumn SensitiveGoodsIDEntityColumn = new EntityColumn(typeof(SensitiveGoods), "SensitiveGoodsID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		public static readonly EntityColumn NctsDeclarationItemIDEntityColumn = new EntityColumn(typeof(SensitiveGoods), "NctsDeclarationItemID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(SensitiveGoods), "Code", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// Declared non-nullable, matching the false flag GetQuantityImpl passes when reading the
		/// column.
		/// </summary>
		public static readonly EntityColumn QuantityEntityColumn = new EntityColumn(typeof(SensitiveGoods), "Quantity", typeof(System.Decimal), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion
        #region Predicate support members

        /// <summary>
        /// Gets the abstract SQL "where clause" text affecting this table or view.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause { get { return ""; } }

        /// <summary>
        /// This value, when true, forces the generation of a SQL 'DISTINCT' clause in all queries for this row type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct { get { return false; } }
        #endregion
    }
}
