/*
 * Maps one row of the Amendment table onto typed properties: its key, its link to a SadHeader, a
 * reason text, a time and a row version. Each property getter first offers the read to
 * GetInterceptor and returns the intercepted value when that call reports true; otherwise it reads
 * the DataRow column through the matching private Get...Impl method. Each setter passes the value
 * to SetInterceptor and writes the column itself only when that call returns false. Every column
 * lookup goes through TypedTable, so the row must belong to an AmendmentDataTable. The static
 * EntityColumn fields describe the same five columns to the persistence layer.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYRETIX.Common;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Abstract; the EntityColumn descriptors at the end of the class name Amendment as the entity
    /// type they belong to.
    /// </summary>
    [Serializable()]
    public abstract class AmendmentDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// The row builder goes straight to the base DataRow chain, so rows are made by their
        /// table, as with DataTable.NewRow, not constructed directly.
        /// </summary>
        protected AmendmentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets a strongly-typed DataTable that represents a metadata cache for Amendment.
        /// </summary>
        /// <value>A strongly-typed table of metadata.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsableAttribute(false)]
        public AmendmentDataTable TypedTable
        {
            get { 
                // Explicit cast: if the row belongs to a table of any other type this throws
                // InvalidCastException, and every ...Column property below fails with it.
                return ((AmendmentDataTable)(this.Table)); 
            }
        }

        /// <summary>
        /// Returns the strongly-typed DataTable type associated with this Entity.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            // Static, so the table type is available without a row instance.
            return typeof(AmendmentDataTable);
        }

        /// <summary>
        /// Gets the extra Sql WHERE clause to use for this Entity.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsableAttribute(false)]
        public virtual string SqlWhereClause {
            // Virtual default that adds no extra filter; a subclass overrides it to supply one.
            get { return ""; }
        }

        /// <summary>
        /// Gets a value indicating whether to force SQL DISTINCT on this Entity.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsableAttribute(false)]
        public virtual bool ForceSqlDistinct {
            // Virtual default: DISTINCT is not forced unless a subclass returns true.
            get { return false; }
        }

        /// <summary>
        /// Gets or sets the SadHeader related to this Amendment in a 1-M relationship.
        /// </summary>
        [RelationProperty("SadHeader_Amendment", QueryDirection.ParentQuery)]
        public virtual SadHeader SadHeader
        {
            get
            {
                SadHeader SadHeaderTemp;
                // If the interceptor handles the read, its out value is returned and the relation
                // is not queried; otherwise GetSadHeaderImpl loads the parent.
                if (GetInterceptor < SadHeader> ("SadHeader", GetSadHeaderImpl, out SadHeaderTemp))
                {
                    return SadHeaderTemp;
                }
                return GetSadHeaderImpl();
            }
            // SetSadHeaderImpl runs only when SetInterceptor returns false, so an interceptor that
            // returns true replaces the whole write, including the change notification raised
            // there.
            set
            {
                // Allow client side logic to execute.
                if (!SetInterceptor<SadHeader>("SadHeader", value, SetSadHeaderImpl))
                    SetSadHeaderImpl(value);
            }
        }
        private SadHeader GetSadHeaderImpl()
        {
            // Resolves the parent through the SadHeader_Amendment relation with the manager's
            // default query strategy, matching the ParentQuery direction on the attribute above.
            return GetParent<SadHeader>(EntityRelations.SadHeader_Amendment, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetSadHeaderImpl(SadHeader value)
        {
		    // A null header clears the foreign key column instead of copying a key.
		    if (value == null)
		    {
			    SetNull(SadHeaderIDColumn);
		    }
		    else {
			    // Copies the key from the header's SadHeaderIDColumn into this row's SadHeaderID
			    // column; the relation is stored only as that key value.
			    SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
		    }
            // Raised after either branch, under the relation's name, so bindings on SadHeader
            // refresh for both attach and detach.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SadHeader"));
        }

	    /// <summary>
	    /// Gets the AmendmentIDColumn for this Entity.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsableAttribute(false)]
	    public virtual DataColumn AmendmentIDColumn
	    {
		    get {
			    // Column objects come from the typed table, so all rows of one table share them.
			    return TypedTable.AmendmentIDColumn;
		    }
	    }

	    /// <summary>
	    /// Primary key for the Amendment table.
	    /// </summary>
	    [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid AmendmentID
	    {
            get
            {
                System.Guid AmendmentIDTemp;
                // The property has no setter, so only reads pass through the interceptor.
                if (GetInterceptor<System.Guid>("AmendmentID", GetAmendmentIDImpl, out AmendmentIDTemp))
                {
                    return AmendmentIDTemp;
                }
                else
                {
                    return GetAmendmentIDImpl();
                }
            }
	    }
        private System.Guid GetAmendmentIDImpl()
	    {
		    // Unboxes the column value to Guid; the cast needs a boxed Guid, and a null value
		    // would throw.
		    return ((System.Guid)(this.GetColumnValue(AmendmentIDColumn, typeof(System.Guid), false)));
	    }

	    /// <summary>
	    /// Gets the SadHeaderIDColumn for this Entity.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsableAttribute(false)]
	    public virtual DataColumn SadHeaderIDColumn
	    {
		    get {
			    return TypedTable.SadHeaderIDColumn;
		    }
	    }

	    /// <summary>
	    /// <para>Foreign key to the SAD Header</para>
	    /// </summary>
	    [DBDataType(typeof(System.Guid))]
	    public virtual System.Guid SadHeaderID
	    {
            get
            {
                System.Guid SadHeaderIDTemp;
                // Same interceptor pattern as SadHeader, but this reads the raw foreign key
                // without loading the parent.
                if (GetInterceptor<System.Guid>("SadHeaderID", GetSadHeaderIDImpl, out SadHeaderIDTemp))
                {
                    return SadHeaderIDTemp;
                }
                else
                {
                    return GetSadHeaderIDImpl();
                }
            }
            set
            {
                // Allow client side logic to execute.
                if (!SetInterceptor<System.Guid>("SadHeaderID", value, SetSadHeaderIDImpl))
                    SetSadHeaderIDImpl(value);
            }
	    }
        private System.Guid GetSadHeaderIDImpl()
	    {
		    return ((System.Guid)(this.GetColumnValue(SadHeaderIDColumn, typeof(System.Guid), false)));
	    }

        private void SetSadHeaderIDImpl(System.Guid value)
	    {
            // Setting SadHeaderID and setting SadHeader write the same column, so whichever runs
            // last decides the stored parent.
            this.SetColumnValue(SadHeaderIDColumn, value);
	    }

	    /// <summary>
	    /// Gets the ReasonColumn for this Entity.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsableAttribute(false)]
	    public virtual DataColumn ReasonColumn
	    {
		    get {
			    return TypedTable.ReasonColumn;
		    }
	    }

	    /// <summary>
	    /// Contains the reason for the amendment
	    /// </summary>
	    [DBDataType(typeof(System.String))]
        [MaxTextLength(2560)]
	    public virtual System.String Reason
	    {
            get
            {
                System.String ReasonTemp;
                // The MaxTextLength(2560) attribute is only declared; this getter and the setter
                // below pass the text through unchanged, with no length check of their own.
                if (GetInterceptor<System.String>("Reason", GetReasonImpl, out ReasonTemp))
                {
                    return ReasonTemp;
                }
                else
                {
                    return GetReasonImpl();
                }
            }
            set
            {
                // Allow client side logic to execute.
                if (!SetInterceptor<System.String>("Reason", value, SetReasonImpl))
                    SetReasonImpl(value);
            }
	    }
        private System.String GetReasonImpl()
	    {
		    // Reference cast: a null result passes through as null rather than throwing.
		    return ((System.String)(this.GetColumnValue(ReasonColumn, typeof(System.String), false)));
	    }

        private void SetReasonImpl(System.String value)
	    {
            this.SetColumnValue(ReasonColumn, value);
	    }

	    /// <summary>
	    /// Gets the TimeColumn for this Entity.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsableAttribute(false)]
	    public virtual DataColumn TimeColumn
	    {
		    get {
			    return TypedTable.TimeColumn;
		    }
	    }

	    /// <summary>
	    /// Gets or sets the Time property on this Entity.
	    /// </summary>	
	    [DBDataType(typeof(DateTime))]
	    public virtual DateTime Time
	    {
            get
            {
                DateTime TimeTemp;
                // The value is returned as stored; this code does no kind or time zone conversion.
                if (GetInterceptor<DateTime>("Time", GetTimeImpl, out TimeTemp))
                {
                    return TimeTemp;
                }
                else
                {
                    return GetTimeImpl();
                }
            }
            set
            {
                // Allow client side logic to execute.
                if (!SetInterceptor<DateTime>("Time", value, SetTimeImpl))
                    SetTimeImpl(value);
            }
	    }
        private DateTime GetTimeImpl()
	    {
		    return ((DateTime)(this.GetColumnValue(TimeColumn, typeof(DateTime), false)));
	    }

        private void SetTimeImpl(DateTime value)
	    {
            this.SetColumnValue(TimeColumn, value);
	    }

	    /// <summary>
	    /// Gets the RowVersionColumn for this Entity.
	    /// </summary>
	    [EditorBrowsable(EditorBrowsableState.Advanced),
        BindingBrowsableAttribute(false)]
	    public virtual DataColumn RowVersionColumn
	    {
		    get {
			    return TypedTable.RowVersionColumn;
		    }
	    }

	    /// <summary>
	    /// Gets or sets the RowVersion property on this Entity.
	    /// </summary>	
	    [DBDataType(typeof(System.Int32))]
	    public virtual System.Int32 RowVersion
	    {
            get
            {
                System.Int32 RowVersionTemp;
                // This class only reads and writes the value it is given; nothing here increments
                // it.
                if (GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out RowVersionTemp))
                {
                    return RowVersionTemp;
                }
                else
                {
                    return GetRowVersionImpl();
                }
            }
            set
            {
                // Allow client side logic to execute.
                if (!SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl))
                    SetRowVersionImpl(value);
            }
	    }
        private System.Int32 GetRowVersionImpl()
	    {
		    return ((System.Int32)(this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false)));
	    }

        private void SetRowVersionImpl(System.Int32 value)
	    {
            this.SetColumnValue(RowVersionColumn, value);
	    }


        /// <summary>
        /// Descriptor for the key column; it alone passes true as its second flag, and its
        /// property's summary calls it the primary key.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn AmendmentIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Amendment), "AmendmentID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn SadHeaderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Amendment), "SadHeaderID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn ReasonEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Amendment), "Reason", typeof(System.String), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        public static readonly FensaFen.Persistence.EntityColumn TimeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Amendment), "Time", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

        /// <summary>
        /// All five descriptors are read-write, and each pairs a column name with the CLR type its
        /// property casts to.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.Amendment), "RowVersion", typeof(System.Int32), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    }
}
