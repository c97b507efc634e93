/*
 * Defines the row entity for the JobTaskStatusDeclaration table. It has the same two-level shape
 * as the JobDeclaration entity: an abstract JobTaskStatusDeclarationDataRow with the accessors and
 * a sealed JobTaskStatusDeclaration that JobTaskStatusDeclarationDataTable instantiates. Every
 * read goes to GetInterceptor first and falls back to a private Impl method only when the
 * interceptor returns false. Every write goes to SetInterceptor first and falls back the same way.
 * Column objects come from the containing table via TypedTable, and the Declaration property links
 * each row to a parent Declaration through DeclarationID.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.ComponentModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <summary>
    /// ORM entity mapped to the DataTable <b>JobTaskStatusDeclaration</b>
    /// </summary> <remarks>
    /// JobTaskStatusDeclarationDataRow is an ORM entity class for the <b>JobTaskStatusDeclaration</b> table itself.
    /// The corresponding <see cref="JobTaskStatusDeclaration" text="JobTaskStatusDeclaration"/> class derives from JobTaskStatusDeclarationDataRow.
    /// </remarks>
    /// <seealso cref="JobTaskStatusDeclaration"/>
    /// <seealso cref="JobTaskStatusDeclarationDataTable"/>
    /// <seealso cref="JobTaskStatusDeclarationDataRow"/>
    [Serializable()]
    public abstract class JobTaskStatusDeclarationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        #region Extended Properties
        #endregion
        #region Constructors

        // Used by entity and data table constructors.
        protected JobTaskStatusDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion // Constructors
        #region Table()

        /// <summary>
        /// Get the strongly typed containing DataTable
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public JobTaskStatusDeclarationDataTable TypedTable {
            // Throws InvalidCastException when the row's table is not a
            // JobTaskStatusDeclarationDataTable. Every column accessor below goes through this
            // property.
            get { return (JobTaskStatusDeclarationDataTable) this.Table; }
        }

        /// <summary>
        /// Get the DataTable type associated with this entity class
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            // Lets callers find the matching table type from the entity type alone.
            return typeof(JobTaskStatusDeclarationDataTable);
        }
        #endregion // Table()
        #region SqlWhereClause
        /// <summary>
        /// Virtual and empty here; JobTaskStatusDeclaration does not override it, so its rows
        /// report an empty clause.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        #endregion // SqlWhereClause
        #region ForceSqlDistinct
        /// <summary>
        /// Not overridden by the sealed subclass, so its instances always report false.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }

        #endregion // ForceSqlDistinct
        #region Relationships

        #region Declaration
        /// <summary>
        /// Retrieve the related <see cref="CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Declaration">Declaration</see> entity.
        /// </summary>
        [RelationProperty("Declaration_JobTaskStatusDeclaration", QueryDirection.ParentQuery)]
        public virtual Declaration Declaration {
            // When GetInterceptor returns true its own result is returned; it receives
            // GetDeclarationImpl and may use it. Only on false does the getter query the parent
            // directly.
            get {
                Declaration entity;
                if (this.GetInterceptor<Declaration>("Declaration", this.GetDeclarationImpl, out entity))
                    return entity;
                return GetDeclarationImpl();
            }
            set {
                // The setter writes the key itself only when SetInterceptor returns false; a true
                // result means the interceptor has dealt with the value.
                if (!this.SetInterceptor<Declaration>("Declaration", value, this.SetDeclarationImpl))
                    SetDeclarationImpl(value);
            }
        }

        private Declaration GetDeclarationImpl() {
            // Looks up the parent over the Declaration_JobTaskStatusDeclaration relation using the
            // persistence manager's default query strategy.
            return GetParent<Declaration>(EntityRelations.Declaration_JobTaskStatusDeclaration, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Only the foreign key is touched. Null writes a null DeclarationID, and a Declaration has
        /// its DeclarationIDColumn value written into this row's DeclarationID.
        /// </summary>
        private void SetDeclarationImpl(Declaration value) {
			if (value == null)
				this.SetNull(DeclarationIDColumn);
			else
				this.SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);
            // Fires after both the null and non-null branches, so bound controls see the relation
            // change in either case.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Declaration"));
        }
        #endregion // Declaration
        #endregion // Relationships
        #region JobTaskStatusDeclarationIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobTaskStatusDeclarationIDColumn {
            // Returns the table's lazily cached column.
            get { return TypedTable.JobTaskStatusDeclarationIDColumn; }
        }

        #endregion // JobTaskStatusDeclarationIDColumn
        #region JobTaskStatusDeclarationID

        /// <summary>
        /// Primary key according to JobTaskStatusDeclarationIDEntityColumn, exposed read-only: the
        /// entity offers no way to change it.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid JobTaskStatusDeclarationID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("JobTaskStatusDeclarationID", this.GetJobTaskStatusDeclarationIDImpl, out value))
                    return value;
                // Reached only when the interceptor returned false.
                return GetJobTaskStatusDeclarationIDImpl();
            }
        }

        private Guid GetJobTaskStatusDeclarationIDImpl() {
            // Unboxing cast; any stored value other than a boxed Guid raises InvalidCastException.
            return (Guid)this.GetColumnValue(JobTaskStatusDeclarationIDColumn, typeof(Guid), false);
        }
        #endregion // JobTaskStatusDeclarationID
        #region JobTaskStatusIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobTaskStatusIDColumn {
            get { return TypedTable.JobTaskStatusIDColumn; }
        }

        #endregion // JobTaskStatusIDColumn
        #region JobTaskStatusID

        /// <summary>
        /// A read-write Guid column with no relation property defined in this class, read and
        /// written through the same interceptor pattern.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid JobTaskStatusID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("JobTaskStatusID", this.GetJobTaskStatusIDImpl, out value))
                    return value;
                return GetJobTaskStatusIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid>("JobTaskStatusID", value, this.SetJobTaskStatusIDImpl))
                    SetJobTaskStatusIDImpl(value);
            }
        }

        private Guid GetJobTaskStatusIDImpl() {
            return (Guid)this.GetColumnValue(JobTaskStatusIDColumn, typeof(Guid), false);
        }

        private void SetJobTaskStatusIDImpl(Guid value) {
            // Writes directly to the column and, unlike SetDeclarationImpl, raises no
            // PropertyChanged of its own.
            this.SetColumnValue(JobTaskStatusIDColumn, value);
        }
        #endregion // JobTaskStatusID
        #region DeclarationIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationIDColumn {
            get { return TypedTable.DeclarationIDColumn; }
        }

        #endregion // DeclarationIDColumn
        #region DeclarationID

        /// <summary>
        /// Shares its column with the Declaration relation, so writing here replaces the parent key
        /// the Declaration getter will follow; no Declaration change notice is raised.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid DeclarationID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("DeclarationID", this.GetDeclarationIDImpl, out value))
                    return value;
                return GetDeclarationIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid>("DeclarationID", value, this.SetDeclarationIDImpl))
                    SetDeclarationIDImpl(value);
            }
        }

        private Guid GetDeclarationIDImpl() {
            return (Guid)this.GetColumnValue(DeclarationIDColumn, typeof(Guid), false);
        }

        private void SetDeclarationIDImpl(Guid value) {
            this.SetColumnValue(DeclarationIDColumn, value);
        }
        #endregion // DeclarationID
        #region IsDeletedColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsDeletedColumn {
            get { return TypedTable.IsDeletedColumn; }
        }

        #endregion // IsDeletedColumn
        #region IsDeleted

        /// <summary>
        /// An ordinary boolean column. Setting it changes only the stored value and does not delete
        /// the row from its table.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsDeleted {
            get {
                bool value;
                if (this.GetInterceptor<bool>("IsDeleted", this.GetIsDeletedImpl, out value))
                    return value;
                return GetIsDeletedImpl();
            }
            set {
                if (!this.SetInterceptor<bool>("IsDeleted", value, this.SetIsDeletedImpl))
                    SetIsDeletedImpl(value);
            }
        }

        private bool GetIsDeletedImpl() {
            // Throws InvalidCastException if the stored value is not a boxed bool.
            return (bool)this.GetColumnValue(IsDeletedColumn, typeof(bool), false);
        }

        private void SetIsDeletedImpl(bool value) {
            this.SetColumnValue(IsDeletedColumn, value);
        }
        #endregion // IsDeleted

        #region EntityColumns

        /// <summary>
        /// EntityColumn which Identifies the <b>JobTaskStatusDeclarationIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn JobTaskStatusDeclarationIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDeclaration), "JobTaskStatusDeclarationID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/true, /*isForeignKey*/false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn which Identifies the <b>JobTaskStatusIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDeclaration), "JobTaskStatusID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn which Identifies the <b>DeclarationIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(JobTaskStatusDeclaration), "DeclarationID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn which Identifies the <b>IsDeletedColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(JobTaskStatusDeclaration), "IsDeleted", typeof(bool), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false, DataSourceAccessType.ReadWrite);

        #endregion

    }
    /// <summary>
    /// Entity class which represents the primary data store for the <b>JobTaskStatusDeclaration</b> table.
    /// </summary>
    /// <seealso cref="JobTaskStatusDeclarationDataRow"/>
    [Serializable()]
    public sealed class JobTaskStatusDeclaration : JobTaskStatusDeclarationDataRow {
        #region Constructors

        /// <summary>
        /// Chains to the public constructor with a null builder; it is private, so the table's
        /// NewRowFromBuilder uses the public overload to create rows.
        /// </summary>
        private JobTaskStatusDeclaration() : this(null) { }

        // Used by entity and data table constructors.
        public JobTaskStatusDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion // Constructors
    }
}
