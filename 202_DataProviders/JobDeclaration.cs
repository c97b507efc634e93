/*
 * Defines the row entity for the JobDeclaration table as two types: an abstract
 * JobDeclarationDataRow that holds all typed accessors, and a sealed JobDeclaration that
 * JobDeclarationDataTable creates for each of its rows. Every property getter first offers the
 * read to GetInterceptor and reads the column through its private Impl method only when the
 * interceptor returns false. Setters likewise call their Impl method only when SetInterceptor
 * returns false. Column objects are fetched from the containing table through TypedTable, so the
 * accessors work only while the row sits in a JobDeclarationDataTable. The Declaration property
 * links a row to its parent Declaration through the DeclarationID column.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.ComponentModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <summary>
    /// ORM entity mapped to the DataTable <b>JobDeclaration</b>
    /// </summary> <remarks>
    /// JobDeclarationDataRow is an ORM entity class for the <b>JobDeclaration</b> table itself.
    /// The corresponding <see cref="JobDeclaration" text="JobDeclaration"/> class derives from JobDeclarationDataRow.
    /// </remarks>
    /// <seealso cref="JobDeclaration"/>
    /// <seealso cref="JobDeclarationDataTable"/>
    /// <seealso cref="JobDeclarationDataRow"/>
    [Serializable()]
    public abstract class JobDeclarationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        #region Extended Properties
        #endregion
        #region Constructors

        // Used by entity and data table constructors.
        protected JobDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion // Constructors
        #region Table()

        /// <summary>
        /// Get the strongly typed containing DataTable
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public JobDeclarationDataTable TypedTable {
            // Casts DataRow.Table to the typed table; if the row belongs to any other table type
            // this throws InvalidCastException. Every Column property below, and so every value
            // accessor, depends on this cast.
            get { return (JobDeclarationDataTable) this.Table; }
        }

        /// <summary>
        /// Get the DataTable type associated with this entity class
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            // Static counterpart of TypedTable, so a caller can learn the table type without
            // holding a row instance.
            return typeof(JobDeclarationDataTable);
        }
        #endregion // Table()
        #region SqlWhereClause
        /// <summary>
        /// Virtual and returns an empty string here; JobDeclaration does not override it, so every
        /// JobDeclaration reports an empty clause.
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
        /// Also virtual and not overridden by JobDeclaration, so its instances report false.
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
        [RelationProperty("Declaration_JobDeclaration", QueryDirection.ParentQuery)]
        public virtual Declaration Declaration {
            // The interceptor is asked first and is handed GetDeclarationImpl, which it may call
            // itself. When it returns true, the value it placed in entity is returned as is;
            // otherwise the parent is looked up directly.
            get {
                Declaration entity;
                if (this.GetInterceptor<Declaration>("Declaration", this.GetDeclarationImpl, out entity))
                    return entity;
                return GetDeclarationImpl();
            }
            set {
                // A true result from SetInterceptor means it has handled the assignment, since it
                // receives SetDeclarationImpl to do so. Only a false result makes this setter
                // write the foreign key itself.
                if (!this.SetInterceptor<Declaration>("Declaration", value, this.SetDeclarationImpl))
                    SetDeclarationImpl(value);
            }
        }

        private Declaration GetDeclarationImpl() {
            // Resolves the parent through the Declaration_JobDeclaration relation with the
            // persistence manager's default query strategy, so what is found depends on that
            // strategy and not on anything fixed here.
            return GetParent<Declaration>(EntityRelations.Declaration_JobDeclaration, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Assigning a parent works only through the foreign key. Null sets DeclarationID to a null
        /// value, while a Declaration has DeclarationID written from that entity's own
        /// DeclarationIDColumn.
        /// </summary>
        private void SetDeclarationImpl(Declaration value) {
			if (value == null)
				this.SetNull(DeclarationIDColumn);
			else
				this.SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);
            // Raised after the key change on both branches, so anything bound to Declaration is
            // told of the change whether a parent was set or cleared.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Declaration"));
        }
        #endregion // Declaration
        #endregion // Relationships
        #region JobDeclarationIDColumn

        /// <summary>
        /// Delegates to the table's cached column object.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobDeclarationIDColumn {
            get { return TypedTable.JobDeclarationIDColumn; }
        }

        #endregion // JobDeclarationIDColumn
        #region JobDeclarationID

        /// <summary>
        /// Declared as the primary key by JobDeclarationIDEntityColumn. No setter is exposed, so
        /// the value can only come from the underlying row.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid JobDeclarationID {
            get {
                Guid value;
                // If the interceptor declines by returning false, the key is read straight from
                // the column.
                if (this.GetInterceptor<Guid>("JobDeclarationID", this.GetJobDeclarationIDImpl, out value))
                    return value;
                return GetJobDeclarationIDImpl();
            }
        }

        private Guid GetJobDeclarationIDImpl() {
            // The explicit cast unboxes the stored value and throws InvalidCastException if
            // GetColumnValue returns anything other than a boxed Guid.
            return (Guid)this.GetColumnValue(JobDeclarationIDColumn, typeof(Guid), false);
        }
        #endregion // JobDeclarationID
        #region JobHeaderIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobHeaderIDColumn {
            get { return TypedTable.JobHeaderIDColumn; }
        }

        #endregion // JobHeaderIDColumn
        #region JobHeaderID

        /// <summary>
        /// A plain read-write Guid column with no relation property in this class; its setter
        /// follows the same interceptor-first order as Declaration.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid JobHeaderID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("JobHeaderID", this.GetJobHeaderIDImpl, out value))
                    return value;
                return GetJobHeaderIDImpl();
            }
            set {
                if (!this.SetInterceptor<Guid>("JobHeaderID", value, this.SetJobHeaderIDImpl))
                    SetJobHeaderIDImpl(value);
            }
        }

        private Guid GetJobHeaderIDImpl() {
            return (Guid)this.GetColumnValue(JobHeaderIDColumn, typeof(Guid), false);
        }

        /// <summary>
        /// Writes the Guid straight into the column; unlike SetDeclarationImpl, it raises no
        /// PropertyChanged itself.
        /// </summary>
        private void SetJobHeaderIDImpl(Guid value) {
            this.SetColumnValue(JobHeaderIDColumn, value);
        }
        #endregion // JobHeaderID
        #region DeclarationIDColumn

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationIDColumn {
            get { return TypedTable.DeclarationIDColumn; }
        }

        #endregion // DeclarationIDColumn
        #region DeclarationID

        /// <summary>
        /// This is the same column the Declaration setter writes, so setting DeclarationID directly
        /// and assigning Declaration change one stored value. This setter raises no Declaration
        /// change notice of its own.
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
        /// An ordinary boolean column. Setting it to true only changes the stored value and does
        /// not remove the row from its table.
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
        /// EntityColumn which Identifies the <b>JobDeclarationIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn JobDeclarationIDEntityColumn = new EntityColumn(typeof(JobDeclaration), "JobDeclarationID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/true, /*isForeignKey*/false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn which Identifies the <b>JobHeaderIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn JobHeaderIDEntityColumn = new EntityColumn(typeof(JobDeclaration), "JobHeaderID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn which Identifies the <b>DeclarationIDColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(JobDeclaration), "DeclarationID", typeof(Guid), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn which Identifies the <b>IsDeletedColumn</b> EntityColumn
        /// </summary>
        public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(JobDeclaration), "IsDeleted", typeof(bool), /*isNullable*/false, /*isPrimaryKey*/false, /*isForeignKey*/false, DataSourceAccessType.ReadWrite);

        #endregion

    }
    /// <summary>
    /// Entity class which represents the primary data store for the <b>JobDeclaration</b> table.
    /// </summary>
    /// <seealso cref="JobDeclarationDataRow"/>
    [Serializable()]
    public sealed class JobDeclaration : JobDeclarationDataRow {
        #region Constructors

        /// <summary>
        /// Private parameterless constructor that passes a null builder to the public overload. It
        /// cannot be called from outside the class, and JobDeclarationDataTable.NewRowFromBuilder
        /// uses the public overload instead.
        /// </summary>
        private JobDeclaration() : this(null) { }

        // Used by entity and data table constructors.
        public JobDeclaration(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #endregion // Constructors
    }
}
