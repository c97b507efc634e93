/*
 * Defines the abstract typed DataRow for a row that links one JobTaskStatus to one AgentInventory.
 * It exposes the row's own Guid key, two Guid foreign key columns and the two parent objects
 * behind them. Each value and relation property read goes first to GetInterceptor, and each write
 * to SetInterceptor; the private Impl method touches the row only when the interceptor reports
 * that it did not handle the call. Column objects always come through TypedTable, so the row must
 * sit in a JobTaskStatusAgentInventoryDataTable. Each parent property and its matching ID property
 * share one column: setting or clearing AgentInventory writes the same AgentInventoryIDColumn that
 * AgentInventoryID reads.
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
    public abstract class JobTaskStatusAgentInventoryDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Creates a new instance of the <see cref="JobTaskStatusAgentInventoryDataRow"/> object.
        /// </summary>
        /// <param name="pRowBuilder">DataRow builder</param>
        /// <remarks>
        /// The supplied <paramref name="pRowBuilder"/> is used by the <c>DataRow</c> constructor.
        /// </remarks>
        protected JobTaskStatusAgentInventoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        /// <summary>Gets the typed <see cref="T:JobTaskStatusAgentInventoryDataTable"/> table for this row.</summary>
        [BindingBrowsable(false)]
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public JobTaskStatusAgentInventoryDataTable TypedTable
        {
        // Casts DataRow.Table to the generated table type. If the row belongs to a table of any
        // other type this throws InvalidCastException, and every Column property below depends on
        // this cast.
        get { return (JobTaskStatusAgentInventoryDataTable) this.Table; }
        }

        /// <summary>
        /// Implementation of the method that gets the <see cref="T:JobTaskStatusAgentInventoryDataTable"/> table type.
        /// </summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        public static new System.Type GetTableType()
        {
            // Declared static with new, so it hides the base method rather than overriding it. The
            // type named at the call site picks the version:
            // JobTaskStatusAgentInventoryDataRow.GetTableType() returns this table type, while a
            // call through the base class name never reaches this method.
            return typeof(JobTaskStatusAgentInventoryDataTable);
        }

        /// <summary>Gets the optional SQL Where Clause property for the <see cref="T:JobTaskStatusAgentInventoryDataRow"/> type.</summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual String SqlWhereClause { get { return ""; } }

        /// <summary>Gets the optional Sql Distinct property for the <see cref="T:JobTaskStatusAgentInventoryDataRow"/> type.</summary>
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct { get { return false; } } 

        /// <summary>
        /// The relation name in this attribute matches the EntityRelations member that
        /// GetAgentInventoryImpl passes to GetParent, so renaming the relation means changing both
        /// places.
        /// </summary>
        [RelationProperty("AgentInventory_JobTaskStatusAgentInventory", QueryDirection.ParentQuery)]
        public virtual AgentInventory AgentInventory
        {
        get
        {
            AgentInventory DataItem;
            // GetInterceptor receives the property name and a delegate to the plain getter. When
            // it returns true, its out value is the result; when it returns false, DataItem is
            // ignored and the plain getter runs here.
            if (GetInterceptor("AgentInventory", new PropertyGetterCore<AgentInventory>(GetAgentInventoryImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetAgentInventoryImpl();
            }
        }
        set
        {
            // SetAgentInventoryImpl runs here only when SetInterceptor returns false. A true
            // result means the interceptor took over the write, and it was handed the same Impl
            // delegate in case it needs to perform it.
            if (!SetInterceptor<AgentInventory>("AgentInventory", value, new PropertySetterCore<AgentInventory>(SetAgentInventoryImpl))) {
                SetAgentInventoryImpl(value);
            }
        }
        }

        private AgentInventory GetAgentInventoryImpl()
        {
        // Fetches the parent through the named relation under the persistence manager's default
        // query strategy. This class caches nothing, so every read of AgentInventory calls
        // GetParent again.
        return GetParent<AgentInventory>(EntityRelations.AgentInventory_JobTaskStatusAgentInventory, PersistenceManager.DefaultQueryStrategy);
        }
        private  void SetAgentInventoryImpl(AgentInventory value)
        {
        // Assigning null breaks the link by nulling the foreign key column instead of writing any
        // Guid into it.
        if ((value == null))
        {
        SetNull(AgentInventoryIDColumn);
        }
        else
        {
        // Hands SetColumnValue this row's foreign key column together with the parent and the
        // parent's key column, pairing the two columns. The AgentInventoryID property reads the
        // same column afterwards.
        SetColumnValue(AgentInventoryIDColumn, value, value.AgentInventoryIDColumn);
        }
        // Runs on both branches, after the column write, and uses the relation property name, so
        // bound listeners refresh AgentInventory whether it was set or cleared.
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AgentInventory"));
        }
        [RelationProperty("JobTaskStatus_JobTaskStatusAgentInventory", QueryDirection.ParentQuery)]
        public virtual JobTaskStatus JobTaskStatus
        {
        get
        {
            JobTaskStatus DataItem;
            // Follows the same pattern as AgentInventory: a true result returns the interceptor's
            // value, and false falls through to GetJobTaskStatusImpl.
            if (GetInterceptor("JobTaskStatus", new PropertyGetterCore<JobTaskStatus>(GetJobTaskStatusImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetJobTaskStatusImpl();
            }
        }
        set
        {
            if (!SetInterceptor<JobTaskStatus>("JobTaskStatus", value, new PropertySetterCore<JobTaskStatus>(SetJobTaskStatusImpl))) {
                SetJobTaskStatusImpl(value);
            }
        }
        }

        private JobTaskStatus GetJobTaskStatusImpl()
        {
        return GetParent<JobTaskStatus>(EntityRelations.JobTaskStatus_JobTaskStatusAgentInventory, PersistenceManager.DefaultQueryStrategy);
        }
        private  void SetJobTaskStatusImpl(JobTaskStatus value)
        {
        if ((value == null))
        {
        // Clearing JobTaskStatus nulls only JobTaskStatusIDColumn and leaves the AgentInventory
        // link as it was.
        SetNull(JobTaskStatusIDColumn);
        }
        else
        {
        SetColumnValue(JobTaskStatusIDColumn, value, value.JobTaskStatusIDColumn);
        }
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobTaskStatus"));
        }
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn JobTaskStatusAgentInventoryIDColumn
        {
            // The column accessors do no interception. They only hand the table's DataColumn
            // objects to GetColumnValue, SetColumnValue and SetNull in the Impl methods.
            get { return TypedTable.JobTaskStatusAgentInventoryIDColumn; }
        }

        /// <summary>
        /// The row's own key has a getter but no setter, so through this class it can be read but
        /// not assigned.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid JobTaskStatusAgentInventoryID
        {
        get
        {
            Guid DataItem;
            if (GetInterceptor("JobTaskStatusAgentInventoryID", new PropertyGetterCore<Guid>(GetJobTaskStatusAgentInventoryIDImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetJobTaskStatusAgentInventoryIDImpl();
            }
        }

        }

        private Guid GetJobTaskStatusAgentInventoryIDImpl()
        {
        // The (Guid) cast unboxes whatever GetColumnValue returns, so a result that is not a Guid
        // would throw InvalidCastException here rather than in the caller.
        return (Guid) GetColumnValue(JobTaskStatusAgentInventoryIDColumn, typeof(Guid), false);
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
            // JobTaskStatusID works on the same column that SetJobTaskStatusImpl writes or nulls,
            // so changes made through either property show up in the other.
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
        // Writes the raw Guid. This path raises no PropertyChanged event of its own; in this class
        // only the two relation setters do.
        SetColumnValue(JobTaskStatusIDColumn, value);
        }
        [EditorBrowsable( EditorBrowsableState.Advanced )]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn AgentInventoryIDColumn
        {
            get { return TypedTable.AgentInventoryIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid AgentInventoryID
        {
        get
        {
            Guid DataItem;
            // Uses the same interception pattern as JobTaskStatusID, over AgentInventoryIDColumn.
            if (GetInterceptor("AgentInventoryID", new PropertyGetterCore<Guid>(GetAgentInventoryIDImpl), out DataItem)) {
                return DataItem;
            } else {
                return GetAgentInventoryIDImpl();
            }
        }
        set
        {
            if (!SetInterceptor<Guid>("AgentInventoryID", value, new PropertySetterCore<Guid>(SetAgentInventoryIDImpl))) {
                SetAgentInventoryIDImpl(value);
            }
        }
        }

        private Guid GetAgentInventoryIDImpl()
        {
        return (Guid) GetColumnValue(AgentInventoryIDColumn, typeof(Guid), false);
        }
        private  void SetAgentInventoryIDImpl(Guid value)
        {
        // Guid.Empty is stored here as an ordinary value. In this class, only assigning null to
        // AgentInventory puts a null into this column.
        SetColumnValue(AgentInventoryIDColumn, value);
        }


        /// <summary>JobTaskStatusAgentInventoryID entity column object.</summary>
        public static readonly EntityColumn JobTaskStatusAgentInventoryIDEntityColumn = new EntityColumn(typeof(JobTaskStatusAgentInventory),"JobTaskStatusAgentInventoryID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>JobTaskStatusID entity column object.</summary>
        public static readonly EntityColumn JobTaskStatusIDEntityColumn = new EntityColumn(typeof(JobTaskStatusAgentInventory),"JobTaskStatusID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>AgentInventoryID entity column object.</summary>
        public static readonly EntityColumn AgentInventoryIDEntityColumn = new EntityColumn(typeof(JobTaskStatusAgentInventory),"AgentInventoryID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    }
    // *************** END CLASS DEFINITION  *********************
} // namespace CYRETIX.Sequoia.BusinessObjectModel
