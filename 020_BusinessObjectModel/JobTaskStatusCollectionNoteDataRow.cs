/*
 * Abstract typed row for a link record that ties one JobTaskStatus to one CollectionNote. It holds
 * a read-only Guid key and two Guid foreign keys, each reachable as a raw ID and as a parent
 * entity. Each relation and value property first offers the value to GetInterceptor under its
 * name, and reads the column only when that returns false. Each setter calls its Impl directly
 * only when SetInterceptor returns false. Column lookups go through TypedTable, so the row must
 * belong to a JobTaskStatusCollectionNoteDataTable.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.ComponentModel;    // Needed for EditorBrowsable...
    using System.Data;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Rdb;
    using FensaFen.Util;


    #region JobTaskStatusCollectionNoteDataRow

    /// <summary>
    /// Represents a strongly typed <see cref="DataRow"/> in a <see cref="JobTaskStatusCollectionNoteDataTable"/>.
    /// </summary>
    [Serializable()]
    public abstract class JobTaskStatusCollectionNoteDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
    {
        /// <summary>
        /// Entities should not be instantiated directly - use
        /// the EntityManager methods such as CreateEntity, GetEntity, Find or FindByKey.
        /// </summary>
        protected JobTaskStatusCollectionNoteDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }

        /// <summary>
        /// Gets a strongly-typed version of this row's Table property.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        new public JobTaskStatusCollectionNoteDataTable TypedTable {
            get {
                // Throws InvalidCastException if the row's table is another type. Every column
                // accessor below depends on this cast.
                return (JobTaskStatusCollectionNoteDataTable)base.Table;
            }
        }

        /// <summary>
        /// Declared with new, so it hides a base static GetTableType rather than overriding it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        new public static Type GetTableType()
        {
            return typeof(JobTaskStatusCollectionNoteDataTable);
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            // Virtual, so a subclass can supply its own clause.
            get { return ""; }
        }

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }


        // Associated Parent Property
        #region CollectionNote

        /// <summary>
        /// Gets or sets the related <see cref="BusinessObjectModel.CollectionNote"/> instance.
        /// </summary>        

        [RelationProperty("CollectionNote_JobTaskStatusCollectionNote", QueryDirection.ParentQuery)]
        public virtual CollectionNote CollectionNote 
        {
            get {
                CollectionNote result;
                // The string key must match the property name, because the interceptor is looked
                // up by that name.
                if (GetInterceptor<CollectionNote>("CollectionNote", GetCollectionNoteImpl, out result))
                    return result;
                return GetCollectionNoteImpl();
            }
            set {
                if (!SetInterceptor<CollectionNote>("CollectionNote", value, SetCollectionNoteImpl))
                    SetCollectionNoteImpl(value);
            }
        }

        private CollectionNote GetCollectionNoteImpl()
        {
          // Resolves the parent through the CollectionNote relation, using the default query
          // strategy of this row's PersistenceManager.
          return GetParent<CollectionNote>(EntityRelations.CollectionNote_JobTaskStatusCollectionNote, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCollectionNoteImpl(CollectionNote value)
        {
            // Null clears the foreign key column. Otherwise the value comes from the parent's own
            // CollectionNoteIDColumn.
            if (value == null)
                SetNull(CollectionNoteIDColumn);
            else 
                SetColumnValue(CollectionNoteIDColumn, value, value.CollectionNoteIDColumn);
            // Raised in both branches, under the relation's name rather than CollectionNoteID.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CollectionNote"));
        }
        #endregion

        #region JobTaskStatus

        /// <summary>
        /// Gets or sets the related <see cref="BusinessObjectModel.JobTaskStatus"/> instance.
        /// </summary>        

        [RelationProperty("JobTaskStatus_JobTaskStatusCollectionNote", QueryDirection.ParentQuery)]
        public virtual JobTaskStatus JobTaskStatus 
        {
            // Same pattern as CollectionNote, over the JobTaskStatus relation and
            // JobTaskStatusIDColumn.
            get {
                JobTaskStatus result;
                if (GetInterceptor<JobTaskStatus>("JobTaskStatus", GetJobTaskStatusImpl, out result))
                    return result;
                return GetJobTaskStatusImpl();
            }
            set {
                if (!SetInterceptor<JobTaskStatus>("JobTaskStatus", value, SetJobTaskStatusImpl))
                    SetJobTaskStatusImpl(value);
            }
        }

        private JobTaskStatus GetJobTaskStatusImpl()
        {
          return GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusCollectionNote, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetJobTaskStatusImpl(JobTaskStatus value)
        {
            if (value == null)
                SetNull(JobTaskStatusIDColumn);
            else 
                SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
            // As with CollectionNote, raised after both the null branch and the non-null branch.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobTaskStatus"));
        }
        #endregion

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn JobTaskStatusCollectionNoteIDColumn {
            // Resolved through TypedTable on every access. It is hidden from binding and from the
            // editor.
            get { return TypedTable.JobTaskStatusCollectionNoteIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid JobTaskStatusCollectionNoteID {
            get {
                Guid result;
                if (GetInterceptor<Guid>("JobTaskStatusCollectionNoteID", GetJobTaskStatusCollectionNoteIDImpl, out result))
                    return result;
                return GetJobTaskStatusCollectionNoteIDImpl();
            }
        }

        private Guid GetJobTaskStatusCollectionNoteIDImpl()
        {
            // The false flag marks the column as non-nullable. The result is cast straight to
            // Guid.
            return (Guid)GetColumnValue(JobTaskStatusCollectionNoteIDColumn, typeof(Guid), false);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn JobTaskStatusIDColumn {
            get { return TypedTable.JobTaskStatusIDColumn; }
        }

        /// <summary>
        /// Writes the same column as the JobTaskStatus relation setter, but takes a raw Guid.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid JobTaskStatusID {
            get {
                Guid result;
                if (GetInterceptor<Guid>("JobTaskStatusID", GetJobTaskStatusIDImpl, out result))
                    return result;
                return GetJobTaskStatusIDImpl();
            }
            set {
                if (!SetInterceptor<Guid>("JobTaskStatusID", value, SetJobTaskStatusIDImpl))
                    SetJobTaskStatusIDImpl(value);
            }
        }

        private Guid GetJobTaskStatusIDImpl()
        {
            return (Guid)GetColumnValue(JobTaskStatusIDColumn, typeof(Guid), false);
        }

        private void SetJobTaskStatusIDImpl(Guid value)
        {
            // Stores the Guid directly. Unlike the relation setter, it makes no OnPropertyChanged
            // call here.
            SetColumnValue(JobTaskStatusIDColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CollectionNoteIDColumn {
            get { return TypedTable.CollectionNoteIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid CollectionNoteID {
            get {
                Guid result;
                if (GetInterceptor<Guid>("CollectionNoteID", GetCollectionNoteIDImpl, out result))
                    return result;
                return GetCollectionNoteIDImpl();
            }
            set {
                if (!SetInterceptor<Guid>("CollectionNoteID", value, SetCollectionNoteIDImpl))
                    SetCollectionNoteIDImpl(value);
            }
        }

        private Guid GetCollectionNoteIDImpl()
        {
            return (Guid)GetColumnValue(CollectionNoteIDColumn, typeof(Guid), false);
        }

        private void SetCollectionNoteIDImpl(Guid value)
        {
            SetColumnValue(CollectionNoteIDColumn, value);
        }

        /// <summary>
        /// The second flag is true only for this key column, which also has no setter. All three
        /// columns pass false as the first flag, matching their non-nullable types.
        /// </summary>
        public static readonly EntityColumn JobTaskStatusCollectionNoteIDEntityColumn = new EntityColumn(typeof(JobTaskStatusCollectionNote), "JobTaskStatusCollectionNoteID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(typeof(JobTaskStatusCollectionNote), "JobTaskStatusID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CollectionNoteIDEntityColumn = new EntityColumn(typeof(JobTaskStatusCollectionNote), "CollectionNoteID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    }
    #endregion
}
