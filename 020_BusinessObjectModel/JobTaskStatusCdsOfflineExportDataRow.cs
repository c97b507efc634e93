/*
 * Defines the abstract typed DataRow for a row that ties one JobTaskStatus to one
 * CdsOfflineExportDeclaration. It exposes a read-only Guid key, two writable Guid foreign key
 * columns and the two parent objects fetched through named relations. Each value and relation
 * property read or write is first offered to an interceptor, through GetInterceptor or
 * SetInterceptor, and the private Impl method acts on the row only when the interceptor returns
 * false. Every DataColumn comes from TypedTable, so the row has to belong to a
 * JobTaskStatusCdsOfflineExportDataTable. Each relation property and its ID property share one
 * foreign key column: the relation setter writes or nulls that column, and the ID property reads
 * and writes it directly.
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
    public abstract class JobTaskStatusCdsOfflineExportDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Creates a new instance of the <see cref="JobTaskStatusCdsOfflineExportDataRow"/> object.
        /// </summary>
        /// <param name="pRowBuilder">DataRow builder</param>
        /// <remarks>
        /// The supplied <paramref name="pRowBuilder"/> is used by the <c>DataRow</c> constructor.
        /// </remarks>
        protected JobTaskStatusCdsOfflineExportDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>Gets the typed <see cref="T:JobTaskStatusCdsOfflineExportDataTable"/> table for this row.</summary>
        [BindingBrowsable(false)]
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public JobTaskStatusCdsOfflineExportDataTable TypedTable
        {
        // Casts DataRow.Table to the generated table type and throws InvalidCastException if the
        // row is in some other table. Every Column property below reaches its DataColumn through
        // this cast.
        get { return (JobTaskStatusCdsOfflineExportDataTable) this.Table; }
        }

        /// <summary>
        /// Implementation of the method that gets the <see cref="T:JobTaskStatusCdsOfflineExportDataTable"/> table type.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public static new System.Type GetTableType()
        {
            // Marked static and new, so it hides the base method rather than overriding it. The
            // type named in the call chooses which version runs: a call through
            // JobTaskStatusCdsOfflineExportDataRow gets this table type, and a call through the
            // base class name does not.
            return typeof(JobTaskStatusCdsOfflineExportDataTable);
        }

        /// <summary>Gets the optional SQL Where Clause property for the <see cref="T:JobTaskStatusCdsOfflineExportDataRow"/> type.</summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual String SqlWhereClause { get { return ""; } }

        /// <summary>Gets the optional Sql Distinct property for the <see cref="T:JobTaskStatusCdsOfflineExportDataRow"/> type.</summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct { get { return false; } } 

        /// <summary>
        /// The attribute and GetJobTaskStatusImpl name the same relation, one as a string and one
        /// as an EntityRelations member, so a rename must update both.
        /// </summary>
        [RelationProperty("JobTaskStatus_JobTaskStatusCdsOfflineExport", QueryDirection.ParentQuery)]
        public virtual JobTaskStatus JobTaskStatus
        {
        get
        {
            JobTaskStatus DataItem;
            // GetInterceptor gets the property name plus a delegate to the plain getter. It
            // returns true when it supplied the value through DataItem; on false, DataItem is
            // ignored and the plain getter runs here.
            if (GetInterceptor("JobTaskStatus", new PropertyGetterCore<JobTaskStatus>(GetJobTaskStatusImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetJobTaskStatusImpl();
            }
        }
        set
        {
            // The direct write happens only when SetInterceptor returns false. A true result means
            // the interceptor handled the assignment, using the Impl delegate it was given if it
            // needed to.
            if (!SetInterceptor<JobTaskStatus>("JobTaskStatus", value, new PropertySetterCore<JobTaskStatus>(SetJobTaskStatusImpl))) {
                SetJobTaskStatusImpl(value);
            }
        }
        }

        private JobTaskStatus GetJobTaskStatusImpl()
        {
        // Calls GetParent with the default query strategy on every read; this class stores no
        // parent object between calls.
        return GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusCdsOfflineExport, PersistenceManager.DefaultQueryStrategy);
        }
        private  void SetJobTaskStatusImpl(JobTaskStatus value)
        {
        if ((value == null))
        {
        // Setting null clears the link by nulling JobTaskStatusIDColumn, leaving the export
        // declaration link unchanged.
        SetNull(JobTaskStatusIDColumn);
        }
        else
        {
        // Passes this row's foreign key column with the parent and the parent's key column, so
        // SetColumnValue has both sides of the pairing.
        SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
        }
        // Raised after both the set and the clear branch, under the relation property name, so
        // listeners bound to JobTaskStatus refresh either way.
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobTaskStatus"));
        }
        /// <summary>
        /// The relation string here matches
        /// EntityRelations.CdsOfflineExportDeclaration_JobTaskStatusCdsOfflineExport, which
        /// GetCdsOfflineExportDeclarationImpl uses.
        /// </summary>
        [RelationProperty("CdsOfflineExportDeclaration_JobTaskStatusCdsOfflineExport", QueryDirection.ParentQuery)]
        public virtual CdsOfflineExportDeclaration CdsOfflineExportDeclaration
        {
        get
        {
            CdsOfflineExportDeclaration DataItem;
            // Uses the same interception rule as the other getters: the interceptor's value on
            // true, otherwise GetCdsOfflineExportDeclarationImpl.
            if (GetInterceptor("CdsOfflineExportDeclaration", new PropertyGetterCore<CdsOfflineExportDeclaration>(GetCdsOfflineExportDeclarationImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetCdsOfflineExportDeclarationImpl();
            }
        }
        set
        {
            // SetCdsOfflineExportDeclarationImpl runs here only when the interceptor declines the
            // write by returning false.
            if (!SetInterceptor<CdsOfflineExportDeclaration>("CdsOfflineExportDeclaration", value, new PropertySetterCore<CdsOfflineExportDeclaration>(SetCdsOfflineExportDeclarationImpl))) {
                SetCdsOfflineExportDeclarationImpl(value);
            }
        }
        }

        private CdsOfflineExportDeclaration GetCdsOfflineExportDeclarationImpl()
        {
        return GetParent<CdsOfflineExportDeclaration>(EntityRelations.CdsOfflineExportDeclaration_JobTaskStatusCdsOfflineExport, PersistenceManager.DefaultQueryStrategy);
        }
        private  void SetCdsOfflineExportDeclarationImpl(CdsOfflineExportDeclaration value)
        {
        if ((value == null))
        {
        // Null puts a null into CdsOfflineExportDeclarationIDColumn instead of any Guid value.
        SetNull(CdsOfflineExportDeclarationIDColumn);
        }
        else
        {
        // Here the parent's key column and this row's foreign key column share the name
        // CdsOfflineExportDeclarationIDColumn, but they belong to different tables.
        SetColumnValue(CdsOfflineExportDeclarationIDColumn, value, value.CdsOfflineExportDeclarationIDColumn);
        }
        // Notifies listeners under the relation name, after the column has changed, on both
        // branches.
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CdsOfflineExportDeclaration"));
        }
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn JobTaskStatusCdsOfflineExportIDColumn
        {
            // The Column accessors are plain lookups on the typed table with no interception. The
            // Impl methods hand their results to GetColumnValue, SetColumnValue and SetNull.
            get { return TypedTable.JobTaskStatusCdsOfflineExportIDColumn; }
        }

        /// <summary>
        /// This key property has only a getter, so code using this class can read the row's key but
        /// never assign it.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid JobTaskStatusCdsOfflineExportID
        {
        get
        {
            Guid DataItem;
            if (GetInterceptor("JobTaskStatusCdsOfflineExportID", new PropertyGetterCore<Guid>(GetJobTaskStatusCdsOfflineExportIDImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetJobTaskStatusCdsOfflineExportIDImpl();
            }
        }

        }

        private Guid GetJobTaskStatusCdsOfflineExportIDImpl()
        {
        // The (Guid) cast unboxes what GetColumnValue returns, so a non-Guid result throws
        // InvalidCastException at this point.
        return (Guid) GetColumnValue(JobTaskStatusCdsOfflineExportIDColumn, typeof(Guid), false);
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
            // JobTaskStatusID reads the same column that the JobTaskStatus relation setter writes,
            // so either property reflects a change made through the other.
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
        // Writes the raw Guid and raises no PropertyChanged event; in this class only the relation
        // setters notify listeners.
        SetColumnValue(JobTaskStatusIDColumn, value);
        }
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CdsOfflineExportDeclarationIDColumn
        {
            get { return TypedTable.CdsOfflineExportDeclarationIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid CdsOfflineExportDeclarationID
        {
        get
        {
            Guid DataItem;
            // Uses the same interception pattern as the other ID properties, over
            // CdsOfflineExportDeclarationIDColumn.
            if (GetInterceptor("CdsOfflineExportDeclarationID", new PropertyGetterCore<Guid>(GetCdsOfflineExportDeclarationIDImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetCdsOfflineExportDeclarationIDImpl();
            }
        }
        set
        {
            if (!SetInterceptor<Guid>("CdsOfflineExportDeclarationID", value, new PropertySetterCore<Guid>(SetCdsOfflineExportDeclarationIDImpl))) {
                SetCdsOfflineExportDeclarationIDImpl(value);
            }
        }
        }

        private Guid GetCdsOfflineExportDeclarationIDImpl()
        {
        return (Guid) GetColumnValue(CdsOfflineExportDeclarationIDColumn, typeof(Guid), false);
        }
        private  void SetCdsOfflineExportDeclarationIDImpl(Guid value)
        {
        // Guid.Empty is stored as an ordinary value. In this class, only assigning null to
        // CdsOfflineExportDeclaration makes this column null.
        SetColumnValue(CdsOfflineExportDeclarationIDColumn, value);
        }

        /// <summary>JobTaskStatusCdsOfflineExportID entity column object.</summary>
        public static readonly EntityColumn JobTaskStatusCdsOfflineExportIDEntityColumn = new EntityColumn(typeof(JobTaskStatusCdsOfflineExport),"JobTaskStatusCdsOfflineExportID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>JobTaskStatusID entity column object.</summary>
        public static readonly EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(typeof(JobTaskStatusCdsOfflineExport),"JobTaskStatusID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>CdsOfflineExportDeclarationID entity column object.</summary>
        public static readonly EntityColumn CdsOfflineExportDeclarationIDEntityColumn = new EntityColumn(typeof(JobTaskStatusCdsOfflineExport),"CdsOfflineExportDeclarationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    }
    // *************** END CLASS DEFINITION  *********************
} // namespace CYRETIX.Sequoia.BusinessObjectModel
