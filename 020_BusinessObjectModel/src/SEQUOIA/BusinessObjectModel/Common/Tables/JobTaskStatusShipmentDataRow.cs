/*
 * Typed row for the JobTaskStatusShipment link table, whose three Guid columns are the row's own
 * key and foreign keys to JobTaskStatus and Shipment. Each public property asks the base
 * interceptor first, keyed by the property name, and calls its private Impl method when the
 * interceptor returns false. DataColumns come from the owning JobTaskStatusShipmentDataTable
 * through TypedTable. Parents are read across EntityRelations with the persistence manager's
 * default query strategy. Setting a parent writes the matching foreign key column and raises
 * PropertyChanged.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <seealso cref="JobTaskStatusShipment"/>
    [Serializable()]
    public abstract class JobTaskStatusShipmentDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
        protected JobTaskStatusShipmentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #region Strongly Typed wrappers

        /// <summary>
        /// Typed view of base.Table that hides the base member. A row in any other table type makes
        /// this cast throw, and all the column accessors rely on it.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new JobTaskStatusShipmentDataTable TypedTable {
            get {
                return (JobTaskStatusShipmentDataTable)base.Table;
            }
        }
        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() {
            // Static and hiding the base method, so the table type is known without an instance.
            return typeof(JobTaskStatusShipmentDataTable);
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
        [RelationProperty("JobTaskStatus_JobTaskStatusShipment", QueryDirection.ParentQuery)]
        public virtual JobTaskStatus	JobTaskStatus	{
            get {
                JobTaskStatus value;
                // A true result from GetInterceptor means its out value stands; on false the
                // parent is fetched by GetJobTaskStatusImpl.
                if (GetInterceptor("JobTaskStatus", GetJobTaskStatusImpl, out value)) return value;
                return GetJobTaskStatusImpl();
            }
            set {
                // The lambda casts back to JobTaskStatus and runs the real setter. When
                // SetInterceptor returns false the setter is called directly, and when it returns
                // true the write is left to the interceptor.
                if (!SetInterceptor("JobTaskStatus", value, v => SetJobTaskStatusImpl((JobTaskStatus)v)))
                    SetJobTaskStatusImpl(value);
            }
        }

        private JobTaskStatus GetJobTaskStatusImpl() {
            // Loads the parent over JobTaskStatus_JobTaskStatusShipment, using the default query
            // strategy from this row's persistence manager.
            return GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusShipment, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetJobTaskStatusImpl(JobTaskStatus value) {
            // Null clears JobTaskStatusIDColumn. A real parent is passed together with its own
            // JobTaskStatusIDColumn rather than as a bare Guid.
            if (value == null)
                SetNull(JobTaskStatusIDColumn);
            else
                SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
            // Raised on both branches, so clearing the parent also notifies listeners under the
            // name JobTaskStatus.
            this.OnPropertyChanged(new PropertyChangedEventArgs("JobTaskStatus"));
        }

        /// <summary>
        /// Gets or Sets the Shipment entity.
        /// </summary>
        [RelationProperty("Shipment_JobTaskStatusShipment", QueryDirection.ParentQuery)]
        public virtual Shipment	Shipment	{
            get {
                Shipment value;
                if (GetInterceptor("Shipment", GetShipmentImpl, out value)) return value;
                return GetShipmentImpl();
            }
            set {
                if (!SetInterceptor("Shipment", value, v => SetShipmentImpl((Shipment)v)))
                    SetShipmentImpl(value);
            }
        }

        private Shipment GetShipmentImpl() {
            // Mirrors the JobTaskStatus getter, over the Shipment_JobTaskStatusShipment relation.
            return GetParent<Shipment>(EntityRelations.Shipment_JobTaskStatusShipment, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetShipmentImpl(Shipment value) {
            // Assigning null to Shipment nulls ShipmentIDColumn; otherwise the value is written
            // together with the Shipment's own ShipmentIDColumn. The Shipment change notice
            // follows either way.
            if (value == null)
                SetNull(ShipmentIDColumn);
            else
                SetColumnValue(ShipmentIDColumn, value, value.ShipmentIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("Shipment"));
        }

        #endregion

        #region Table Column Accessors

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn JobTaskStatusShipmentIDColumn {
            get {
                // Defers to the typed table, which resolves the column once and then caches it.
                return this.TypedTable.JobTaskStatusShipmentIDColumn; 
            }
        }

        /// <seealso cref = "DataServices.JobService.JobTaskStatusShipment.JobTaskStatusShipmentID"/>
        [DBDataType(typeof(Guid))]
        public virtual Guid	JobTaskStatusShipmentID	{
            // Only a getter is declared, so this key cannot be assigned through the row.
            get {
                Guid value;
                if (GetInterceptor("JobTaskStatusShipmentID", GetJobTaskStatusShipmentIDImpl, out value)) return value;
                return GetJobTaskStatusShipmentIDImpl();
            }
        }

        private Guid GetJobTaskStatusShipmentIDImpl() {
            // Reads the column value as Guid and unboxes it directly.
            return (Guid)GetColumnValue(
                                JobTaskStatusShipmentIDColumn, typeof(Guid), false);
        }

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn JobTaskStatusIDColumn {
            get {
                return this.TypedTable.JobTaskStatusIDColumn; 
            }
        }

        /// <seealso cref = "DataServices.JobService.JobTaskStatusShipment.JobTaskStatusID"/>
        [DBDataType(typeof(Guid))]
        public virtual Guid	JobTaskStatusID	{
            get {
                Guid value;
                if (GetInterceptor("JobTaskStatusID", GetJobTaskStatusIDImpl, out value)) return value;
                return GetJobTaskStatusIDImpl();
            }
            set {
                // Shares JobTaskStatusIDColumn with the JobTaskStatus relation, so either property
                // can change the foreign key.
                if (!SetInterceptor("JobTaskStatusID", value, v => SetJobTaskStatusIDImpl((Guid)v)))
                    SetJobTaskStatusIDImpl(value);
            }
        }

        private Guid GetJobTaskStatusIDImpl() {
            return (Guid)GetColumnValue(
                                JobTaskStatusIDColumn, typeof(Guid), false);
        }

        private void SetJobTaskStatusIDImpl(Guid value) {
            // Stores the Guid as given; this path raises no PropertyChanged event.
            SetColumnValue(
                                JobTaskStatusIDColumn, value);
        }

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ShipmentIDColumn {
            get {
                return this.TypedTable.ShipmentIDColumn; 
            }
        }

        /// <seealso cref = "DataServices.JobService.JobTaskStatusShipment.ShipmentID"/>
        [DBDataType(typeof(Guid))]
        public virtual Guid	ShipmentID	{
            get {
                Guid value;
                if (GetInterceptor("ShipmentID", GetShipmentIDImpl, out value)) return value;
                return GetShipmentIDImpl();
            }
            set {
                // Writes the same ShipmentIDColumn as the Shipment relation setter, but by raw
                // Guid and without a change notice.
                if (!SetInterceptor("ShipmentID", value, v => SetShipmentIDImpl((Guid)v)))
                    SetShipmentIDImpl(value);
            }
        }

        private Guid GetShipmentIDImpl() {
            return (Guid)GetColumnValue(
                                ShipmentIDColumn, typeof(Guid), false);
        }

        private void SetShipmentIDImpl(Guid value) {
            SetColumnValue(
                                ShipmentIDColumn, value);
        }



        #endregion

        #region Metadata properties

        /// <summary>
        /// The <see cref="EntityColumn"/> for the <c>JobTaskStatusShipmentID</c> column.
        /// </summary>
        public static readonly EntityColumn JobTaskStatusShipmentIDEntityColumn =
            new EntityColumn(typeof(JobTaskStatusShipment), "JobTaskStatusShipmentID", typeof(Guid), false, true, false);

        /// <summary>
        /// The <see cref="EntityColumn"/> for the <c>JobTaskStatusID</c> column.
        /// </summary>
        public static readonly EntityColumn JobTaskStatusIDEntityColumn =
            new EntityColumn(typeof(JobTaskStatusShipment), "JobTaskStatusID", typeof(Guid), false, false, false);

        /// <summary>
        /// The <see cref="EntityColumn"/> for the <c>ShipmentID</c> column.
        /// </summary>
        public static readonly EntityColumn ShipmentIDEntityColumn =
            new EntityColumn(typeof(JobTaskStatusShipment), "ShipmentID", typeof(Guid), false, false, false);


        #endregion
    }
}
