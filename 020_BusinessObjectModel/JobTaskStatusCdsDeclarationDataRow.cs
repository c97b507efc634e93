/*
 * Defines the abstract typed DataRow for a row that pairs one JobTaskStatus with one
 * CdsDeclaration. It exposes a read-only Guid key, two writable Guid foreign keys and the two
 * parent objects reached through named relations. Each value and relation property goes through
 * GetInterceptor or SetInterceptor first, and the private Impl method runs only when the
 * interceptor returns false. TypedTable supplies every DataColumn, so the row must belong to a
 * JobTaskStatusCdsDeclarationDataTable. A relation property and its ID property share one foreign
 * key column, so writing either one changes what the other sees.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    // ************** BEGIN CLASS DEFINITION  ********************

    /// <summary>
    /// Business object with an implementation layer provided by <see cref="CYRETIXBusinessObject"/>.
    /// </summary>
    [Serializable()]
    public abstract class JobTaskStatusCdsDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Creates a new instance of the <see cref="JobTaskStatusCdsDeclarationDataRow"/> object.
        /// </summary>
        /// <param name="pRowBuilder">DataRow builder</param>
        /// <remarks>
        /// The supplied <paramref name="pRowBuilder"/> is used by the <c>DataRow</c> constructor.
        /// </remarks>
        protected JobTaskStatusCdsDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>Gets the typed <see cref="T:JobTaskStatusCdsDeclarationDataTable"/> table for this row.</summary>
        [BindingBrowsable(false)]
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public JobTaskStatusCdsDeclarationDataTable TypedTable
        {
        // Casts DataRow.Table to the typed table, which throws InvalidCastException when the row
        // lives in a table of another type. All of the Column properties below read through this
        // cast.
        get { return (JobTaskStatusCdsDeclarationDataTable) this.Table; }
        }

        /// <summary>
        /// Implementation of the method that gets the <see cref="T:JobTaskStatusCdsDeclarationDataTable"/> table type.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public static new System.Type GetTableType()
        {
            // Because it is static and marked new, this hides the base method instead of
            // overriding it. The class named in the call decides the result, so only a call
            // through JobTaskStatusCdsDeclarationDataRow returns this table type.
            return typeof(JobTaskStatusCdsDeclarationDataTable);
        }

        /// <summary>Gets the optional SQL Where Clause property for the <see cref="T:JobTaskStatusCdsDeclarationDataRow"/> type.</summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual String SqlWhereClause { get { return ""; } }

        /// <summary>Gets the optional Sql Distinct property for the <see cref="T:JobTaskStatusCdsDeclarationDataRow"/> type.</summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct { get { return false; } } 

        /// <summary>
        /// The attribute's relation name and the EntityRelations member used in
        /// GetJobTaskStatusImpl must stay in step, because each one names the same link.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusCdsDeclaration", QueryDirection.ParentQuery)]
        public virtual JobTaskStatus JobTaskStatus
        {
        get
        {
            JobTaskStatus DataItem;
            // A true result from GetInterceptor means its out value is returned as is. On false,
            // DataItem is discarded and the plain getter it was given runs here instead.
            if (GetInterceptor("JobTaskStatus", new PropertyGetterCore<JobTaskStatus>(GetJobTaskStatusImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetJobTaskStatusImpl();
            }
        }
        set
        {
            // SetJobTaskStatusImpl is called here only if SetInterceptor returns false. The
            // interceptor holds the same delegate in case it performs the write itself.
            if (!SetInterceptor<JobTaskStatus>("JobTaskStatus", value, new PropertySetterCore<JobTaskStatus>(SetJobTaskStatusImpl))) {
                SetJobTaskStatusImpl(value);
            }
        }
        }

        private JobTaskStatus GetJobTaskStatusImpl()
        {
        // Every read calls GetParent with the default query strategy, because this class keeps no
        // cached parent between calls.
        return GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusCdsDeclaration, PersistenceManager.DefaultQueryStrategy);
        }
        private  void SetJobTaskStatusImpl(JobTaskStatus value)
        {
        if ((value == null))
        {
        // Null clears the link by nulling JobTaskStatusIDColumn instead of storing a Guid; the
        // CdsDeclaration link is left alone.
        SetNull(JobTaskStatusIDColumn);
        }
        else
        {
        SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
        }
        // Raised on both branches, after the column change, under the relation name rather than
        // the ID name.
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobTaskStatus"));
        }
        /// <summary>
        /// The relation name here matches
        /// EntityRelations.CdsDeclaration_JobTaskStatusCdsDeclaration used by
        /// GetCdsDeclarationImpl.
        /// </summary>
        [RelationProperty("CdsDeclaration_JobTaskStatusCdsDeclaration", QueryDirection.ParentQuery)]
        public virtual CdsDeclaration CdsDeclaration
        {
        get
        {
            CdsDeclaration DataItem;
            // Uses the same interception pattern: the interceptor's value when it returns true,
            // otherwise GetCdsDeclarationImpl.
            if (GetInterceptor("CdsDeclaration", new PropertyGetterCore<CdsDeclaration>(GetCdsDeclarationImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetCdsDeclarationImpl();
            }
        }
        set
        {
            if (!SetInterceptor<CdsDeclaration>("CdsDeclaration", value, new PropertySetterCore<CdsDeclaration>(SetCdsDeclarationImpl))) {
                SetCdsDeclarationImpl(value);
            }
        }
        }

        private CdsDeclaration GetCdsDeclarationImpl()
        {
        return GetParent<CdsDeclaration>(EntityRelations.CdsDeclaration_JobTaskStatusCdsDeclaration, PersistenceManager.DefaultQueryStrategy);
        }
        private  void SetCdsDeclarationImpl(CdsDeclaration value)
        {
        if ((value == null))
        {
        SetNull(CdsDeclarationIDColumn);
        }
        else
        {
        // The parent's key column is DeclarationIDColumn, not CdsDeclarationIDColumn. The two
        // columns are paired through this call, not by matching names, so renaming either column
        // means updating this line.
        SetColumnValue(CdsDeclarationIDColumn, value, value.DeclarationIDColumn);
        }
        // Listeners bound to CdsDeclaration are notified after both setting and clearing the
        // parent.
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CdsDeclaration"));
        }
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn JobTaskStatusCdsDeclarationIDColumn
        {
            // Column accessors only pass on the typed table's DataColumn objects, with no
            // interception.
            get { return TypedTable.JobTaskStatusCdsDeclarationIDColumn; }
        }

        /// <summary>
        /// The row's own key has no setter, so through this class it can only be read.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid JobTaskStatusCdsDeclarationID
        {
        get
        {
            Guid DataItem;
            if (GetInterceptor("JobTaskStatusCdsDeclarationID", new PropertyGetterCore<Guid>(GetJobTaskStatusCdsDeclarationIDImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetJobTaskStatusCdsDeclarationIDImpl();
            }
        }

        }

        private Guid GetJobTaskStatusCdsDeclarationIDImpl()
        {
        // The (Guid) cast unboxes the result of GetColumnValue and throws InvalidCastException if
        // that result is not a Guid.
        return (Guid) GetColumnValue(JobTaskStatusCdsDeclarationIDColumn, typeof(Guid), false);
        }
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn JobTaskStatusIDColumn
        {
            get { return TypedTable.JobTaskStatusIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid JobTaskStatusID
        {
        get
        {
            Guid DataItem;
            // Reads JobTaskStatusIDColumn, the same column that the JobTaskStatus relation setter
            // writes or nulls.
            if (GetInterceptor("JobTaskStatusID", new PropertyGetterCore<Guid>(GetJobTaskStatusIDImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetJobTaskStatusIDImpl();
            }
        }
        set
        {
            if (!SetInterceptor<Guid>("JobTaskStatusID", value, new PropertySetterCore<Guid>(SetJobTaskStatusIDImpl))) {
                SetJobTaskStatusIDImpl(value);
            }
        }
        }

        private Guid GetJobTaskStatusIDImpl()
        {
        return (Guid) GetColumnValue(JobTaskStatusIDColumn, typeof(Guid), false);
        }
        private  void SetJobTaskStatusIDImpl(Guid value)
        {
        // Stores the raw Guid without a PropertyChanged call; in this class only the relation
        // setters raise one.
        SetColumnValue(JobTaskStatusIDColumn, value);
        }
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CdsDeclarationIDColumn
        {
            get { return TypedTable.CdsDeclarationIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid CdsDeclarationID
        {
        get
        {
            Guid DataItem;
            // Reads and writes CdsDeclarationIDColumn, which SetCdsDeclarationImpl also writes, so
            // the two properties stay in step through that column.
            if (GetInterceptor("CdsDeclarationID", new PropertyGetterCore<Guid>(GetCdsDeclarationIDImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetCdsDeclarationIDImpl();
            }
        }
        set
        {
            if (!SetInterceptor<Guid>("CdsDeclarationID", value, new PropertySetterCore<Guid>(SetCdsDeclarationIDImpl))) {
                SetCdsDeclarationIDImpl(value);
            }
        }
        }

        private Guid GetCdsDeclarationIDImpl()
        {
        return (Guid) GetColumnValue(CdsDeclarationIDColumn, typeof(Guid), false);
        }
        private  void SetCdsDeclarationIDImpl(Guid value)
        {
        // Guid.Empty is written as a normal value. In this class, only assigning null to
        // CdsDeclaration makes this column null.
        SetColumnValue(CdsDeclarationIDColumn, value);
        }

        /// <summary>JobTaskStatusCdsDeclarationID entity column object.</summary>
        public static readonly EntityColumn JobTaskStatusCdsDeclarationIDEntityColumn = new EntityColumn(typeof(JobTaskStatusCdsDeclaration),"JobTaskStatusCdsDeclarationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>JobTaskStatusID entity column object.</summary>
        public static readonly EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(typeof(JobTaskStatusCdsDeclaration),"JobTaskStatusID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>CdsDeclarationID entity column object.</summary>
        public static readonly EntityColumn CdsDeclarationIDEntityColumn = new EntityColumn(typeof(JobTaskStatusCdsDeclaration),"CdsDeclarationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    }
    // *************** END CLASS DEFINITION  *********************
} // namespace CYRETIX.Sequoia.BusinessObjectModel
