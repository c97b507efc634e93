/*
 * Typed row for the JobTaskStatusStockHeader link table, which holds three Guid columns: the row's
 * own key and foreign keys to JobTaskStatus and StockHeader. Each public property first offers the
 * read or write, by property name, to the base-class interceptor. When the interceptor does not
 * handle it, the property falls back to a private Impl method. Column objects come from the owning
 * JobTaskStatusStockHeaderDataTable through TypedTable. Relation properties load parents across
 * EntityRelations with the default query strategy and write by setting the foreign key column,
 * while the ID properties read and write raw Guids.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <seealso cref="JobTaskStatusStockHeader"/>
    [Serializable()]
    public abstract class JobTaskStatusStockHeaderDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
        protected JobTaskStatusStockHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #region Strongly Typed wrappers

        /// <summary>
        /// Hides the base Table with a typed view. The cast throws InvalidCastException if the row
        /// sits in a table of another type, and every column accessor below depends on it.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new JobTaskStatusStockHeaderDataTable TypedTable {
            get {
                return (JobTaskStatusStockHeaderDataTable)base.Table;
            }
        }
        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() {
            // Static, so callers can learn the table type without a row instance; it hides the
            // base method of the same name.
            return typeof(JobTaskStatusStockHeaderDataTable);
        }

        /// <exclude/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause { get { return ""; } }

        /// <exclude/>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct { get { return false; } }

        #endregion

        #region Relationship Entity Methods

        /// <summary>
        /// Gets or Sets the JobTaskStatus entity.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusStockHeader", QueryDirection.ParentQuery)]
        public virtual JobTaskStatus	JobTaskStatus	{
            // When GetInterceptor returns true, its out value is returned as is; otherwise the
            // parent is loaded directly.
            get {
                JobTaskStatus value;
                if (GetInterceptor("JobTaskStatus", GetJobTaskStatusImpl, out value)) return value;
                return GetJobTaskStatusImpl();
            }
            set {
                // SetInterceptor receives a lambda that casts back to JobTaskStatus and runs the
                // real setter. If it returns false the setter runs here, and if it returns true
                // the write is left to the interceptor.
                if (!SetInterceptor("JobTaskStatus", value, v => SetJobTaskStatusImpl((JobTaskStatus)v)))
                    SetJobTaskStatusImpl(value);
            }
        }

        private JobTaskStatus GetJobTaskStatusImpl() {
            // Looks up the parent across the JobTaskStatus_JobTaskStatusStockHeader relation,
            // using the default query strategy of this row's persistence manager.
            return GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusStockHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetJobTaskStatusImpl(JobTaskStatus value) {
            // Null clears the foreign key. Otherwise the parent row and its own
            // JobTaskStatusIDColumn are passed instead of a bare Guid.
            if (value == null)
                SetNull(JobTaskStatusIDColumn);
            else
                SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
            // Raised after either branch, so clearing the parent also notifies listeners under the
            // name JobTaskStatus.
            this.OnPropertyChanged(new PropertyChangedEventArgs("JobTaskStatus"));
        }

        /// <summary>
        /// Gets or Sets the StockHeader entity.
        /// </summary>
        [RelationProperty("StockHeader_JobTaskStatusStockHeader", QueryDirection.ParentQuery)]
        public virtual StockHeader	StockHeader	{
            get {
                StockHeader value;
                if (GetInterceptor("StockHeader", GetStockHeaderImpl, out value)) return value;
                return GetStockHeaderImpl();
            }
            set {
                if (!SetInterceptor("StockHeader", value, v => SetStockHeaderImpl((StockHeader)v)))
                    SetStockHeaderImpl(value);
            }
        }

        private StockHeader GetStockHeaderImpl() {
            // Same pattern as the JobTaskStatus getter, over the
            // StockHeader_JobTaskStatusStockHeader relation.
            return GetParent<StockHeader>(EntityRelations.StockHeader_JobTaskStatusStockHeader, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetStockHeaderImpl(StockHeader value) {
            // A null StockHeader nulls StockHeaderIDColumn, and a non-null one is written together
            // with the parent's StockHeaderIDColumn. PropertyChanged naming StockHeader follows in
            // both cases.
            if (value == null)
                SetNull(StockHeaderIDColumn);
            else
                SetColumnValue(StockHeaderIDColumn, value, value.StockHeaderIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("StockHeader"));
        }

        #endregion

        #region Table Column Accessors

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn JobTaskStatusStockHeaderIDColumn {
            get {
                // Resolved on the typed table on every call; the table caches the DataColumn after
                // its first lookup.
                return this.TypedTable.JobTaskStatusStockHeaderIDColumn; 
            }
        }

        /// <seealso cref = "DataServices.JobService.JobTaskStatusStockHeader.JobTaskStatusStockHeaderID"/>
        [DBDataType(typeof(Guid))]
        public virtual Guid	JobTaskStatusStockHeaderID	{
            // Getter only, so the row's own key can be read through the interceptor but not
            // assigned through this property.
            get {
                Guid value;
                if (GetInterceptor("JobTaskStatusStockHeaderID", GetJobTaskStatusStockHeaderIDImpl, out value)) return value;
                return GetJobTaskStatusStockHeaderIDImpl();
            }
        }

        private Guid GetJobTaskStatusStockHeaderIDImpl() {
            // The value is requested as Guid and unboxed directly; every column read in this class
            // passes false as the third argument.
            return (Guid)GetColumnValue(
                                JobTaskStatusStockHeaderIDColumn, typeof(Guid), false);
        }

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn JobTaskStatusIDColumn {
            get {
                return this.TypedTable.JobTaskStatusIDColumn; 
            }
        }

        /// <seealso cref = "DataServices.JobService.JobTaskStatusStockHeader.JobTaskStatusID"/>
        [DBDataType(typeof(Guid))]
        public virtual Guid	JobTaskStatusID	{
            get {
                Guid value;
                if (GetInterceptor("JobTaskStatusID", GetJobTaskStatusIDImpl, out value)) return value;
                return GetJobTaskStatusIDImpl();
            }
            set {
                if (!SetInterceptor("JobTaskStatusID", value, v => SetJobTaskStatusIDImpl((Guid)v)))
                    SetJobTaskStatusIDImpl(value);
            }
        }

        private Guid GetJobTaskStatusIDImpl() {
            return (Guid)GetColumnValue(
                                JobTaskStatusIDColumn, typeof(Guid), false);
        }

        private void SetJobTaskStatusIDImpl(Guid value) {
            // Writes the raw Guid and raises no PropertyChanged event. Assigning JobTaskStatusID
            // and assigning JobTaskStatus both end up in JobTaskStatusIDColumn.
            SetColumnValue(
                                JobTaskStatusIDColumn, value);
        }

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn StockHeaderIDColumn {
            get {
                return this.TypedTable.StockHeaderIDColumn; 
            }
        }

        /// <seealso cref = "DataServices.JobService.JobTaskStatusStockHeader.StockHeaderID"/>
        [DBDataType(typeof(Guid))]
        public virtual Guid	StockHeaderID	{
            get {
                Guid value;
                if (GetInterceptor("StockHeaderID", GetStockHeaderIDImpl, out value)) return value;
                return GetStockHeaderIDImpl();
            }
            set {
                if (!SetInterceptor("StockHeaderID", value, v => SetStockHeaderIDImpl((Guid)v)))
                    SetStockHeaderIDImpl(value);
            }
        }

        private Guid GetStockHeaderIDImpl() {
            return (Guid)GetColumnValue(
                                StockHeaderIDColumn, typeof(Guid), false);
        }

        private void SetStockHeaderIDImpl(Guid value) {
            // Writes the same StockHeaderIDColumn as the StockHeader relation setter, but takes a
            // raw Guid instead of a parent row.
            SetColumnValue(
                                StockHeaderIDColumn, value);
        }



        #endregion

        #region Metadata properties

        /// <summary>
        /// The <see cref="EntityColumn"/> for the <c>JobTaskStatusStockHeaderID</c> column.
        /// </summary>
        public static readonly EntityColumn JobTaskStatusStockHeaderIDEntityColumn =
            new EntityColumn(typeof(JobTaskStatusStockHeader), "JobTaskStatusStockHeaderID", typeof(Guid), false, true, false);

        /// <summary>
        /// The <see cref="EntityColumn"/> for the <c>JobTaskStatusID</c> column.
        /// </summary>
        public static readonly EntityColumn JobTaskStatusIDEntityColumn =
            new EntityColumn(typeof(JobTaskStatusStockHeader), "JobTaskStatusID", typeof(Guid), false, false, false);

        /// <summary>
        /// The <see cref="EntityColumn"/> for the <c>StockHeaderID</c> column.
        /// </summary>
        public static readonly EntityColumn StockHeaderIDEntityColumn =
            new EntityColumn(typeof(JobTaskStatusStockHeader), "StockHeaderID", typeof(Guid), false, false, false);


        #endregion
    }
}
