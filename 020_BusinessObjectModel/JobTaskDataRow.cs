namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <summary>
    /// Description for JobTaskDataRow.
    /// </summary>
    [Serializable]
    public abstract class JobTaskDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>  
        /// Construct a JobTaskDataRow with a specified DataRowBuilder instance
        /// </summary>
        /// <param name="pRowBuilder"></param>
        protected JobTaskDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
            
        }

        #region TypedTable
        /// <summary>
        /// Get an instance of the entity's typed table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public JobTaskDataTable TypedTable
        {
            get { return (JobTaskDataTable)this.Table; }
        }

        /// <summary>
        /// Get the System.Type of the entity's typed table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(JobTaskDataTable);
        }
        #endregion
        
        #region SqlWhereClause
        /// <summary>
        /// An optional SQL where clause to apply to all queries.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }
        #endregion

        #region ForceSqlDistinct
        /// <summary>
        /// Specify if queries on this entity are to be forced to use a distinct read.  Use only if you know that
        /// there are going to be duplicates in the retreive.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }
        #endregion
        
        #region JobTaskID
        /// <summary>
        /// The underlying DataColumn for the JobTaskID property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn JobTaskIDColumn
        {
            get { return TypedTable.JobTaskIDColumn; }
        }
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobTaskID
        {
            get
            {
                System.Guid retVal;
                if (GetInterceptor<System.Guid>("JobTaskID", new PropertyGetterCore<System.Guid>(this.GetJobTaskIDImpl), out retVal))
                {
                    return retVal;
                }
                else
                {
                    return this.GetJobTaskIDImpl();
                }
            }
        }

        /// <summary>
        /// Called when retreiving the value of JobTaskID.
        /// </summary>
        private System.Guid GetJobTaskIDImpl()
        {
            return (System.Guid)this.GetColumnValue(this.JobTaskIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// The metadata for an entity column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn JobTaskIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(JobTask), "JobTaskID", typeof(System.Guid), 
                false, // IsNullable
                true, // IsPrimaryKey
                false, // IsForeignKey
                (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        #endregion

        #region TaskName
        /// <summary>
        /// The underlying DataColumn for the TaskName property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn TaskNameColumn
        {
            get { return TypedTable.TaskNameColumn; }
        }
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
        public virtual System.String TaskName
        {
            get
            {
                System.String retVal;
                if (GetInterceptor<System.String>("TaskName", new PropertyGetterCore<System.String>(this.GetTaskNameImpl), out retVal))
                {
                    return retVal;
                }
                else
                {
                    return this.GetTaskNameImpl();
                }
            }
            set
            {
                if (!SetInterceptor<System.String>("TaskName", value, new PropertySetterCore<System.String>(this.SetTaskNameImpl)))
                {
                    SetTaskNameImpl(value);
                }
            }
        }

        /// <summary>
        /// Called when retreiving the value of TaskName.
        /// </summary>
        private System.String GetTaskNameImpl()
        {
            return (System.String)this.GetColumnValue(this.TaskNameColumn, typeof(System.String), false);
        }

        /// <summary>
        /// Called to assign a value to TaskName.
        /// </summary>
        private void SetTaskNameImpl(System.String value)
        {
           this.SetColumnValue(this.TaskNameColumn, value);
        }
        
        /// <summary>
        /// The metadata for an entity column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn TaskNameEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(JobTask), "TaskName", typeof(System.String), 
                false, // IsNullable
                false, // IsPrimaryKey
                false, // IsForeignKey
                (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        #endregion

        #region TaskKey
        /// <summary>
        /// The underlying DataColumn for the TaskKey property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn TaskKeyColumn
        {
            get { return TypedTable.TaskKeyColumn; }
        }
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
        public virtual System.String TaskKey
        {
            get
            {
                System.String retVal;
                if (GetInterceptor<System.String>("TaskKey", new PropertyGetterCore<System.String>(this.GetTaskKeyImpl), out retVal))
                {
                    return retVal;
                }
                else
                {
                    return this.GetTaskKeyImpl();
                }
            }
            set
            {
                if (!SetInterceptor<System.String>("TaskKey", value, new PropertySetterCore<System.String>(this.SetTaskKeyImpl)))
                {
                    SetTaskKeyImpl(value);
                }
            }
        }

        /// <summary>
        /// Called when retreiving the value of TaskKey.
        /// </summary>
        private System.String GetTaskKeyImpl()
        {
            return (System.String)this.GetColumnValue(this.TaskKeyColumn, typeof(System.String), false);
        }

        /// <summary>
        /// Called to assign a value to TaskKey.
        /// </summary>
        private void SetTaskKeyImpl(System.String value)
        {
           this.SetColumnValue(this.TaskKeyColumn, value);
        }
        
        /// <summary>
        /// The metadata for an entity column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn TaskKeyEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(JobTask), "TaskKey", typeof(System.String), 
                false, // IsNullable
                false, // IsPrimaryKey
                false, // IsForeignKey
                (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        #endregion

        #region DefaultDisplayLocation
        /// <summary>
        /// The underlying DataColumn for the DefaultDisplayLocation property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DefaultDisplayLocationColumn
        {
            get { return TypedTable.DefaultDisplayLocationColumn; }
        }
        [DBDataType(typeof(System.Int32))]
        public virtual System.Int32 DefaultDisplayLocation
        {
            get
            {
                System.Int32 retVal;
                if (GetInterceptor<System.Int32>("DefaultDisplayLocation", new PropertyGetterCore<System.Int32>(this.GetDefaultDisplayLocationImpl), out retVal))
                {
                    return retVal;
                }
                else
                {
                    return this.GetDefaultDisplayLocationImpl();
                }
            }
            set
            {
                if (!SetInterceptor<System.Int32>("DefaultDisplayLocation", value, new PropertySetterCore<System.Int32>(this.SetDefaultDisplayLocationImpl)))
                {
                    SetDefaultDisplayLocationImpl(value);
                }
            }
        }

        /// <summary>
        /// Called when retreiving the value of DefaultDisplayLocation.
        /// </summary>
        private System.Int32 GetDefaultDisplayLocationImpl()
        {
            return (System.Int32)this.GetColumnValue(this.DefaultDisplayLocationColumn, typeof(System.Int32), false);
        }

        /// <summary>
        /// Called to assign a value to DefaultDisplayLocation.
        /// </summary>
        private void SetDefaultDisplayLocationImpl(System.Int32 value)
        {
           this.SetColumnValue(this.DefaultDisplayLocationColumn, value);
        }
        
        /// <summary>
        /// The metadata for an entity column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DefaultDisplayLocationEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(JobTask), "DefaultDisplayLocation", typeof(System.Int32), 
                false, // IsNullable
                false, // IsPrimaryKey
                false, // IsForeignKey
                (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        #endregion
    }
}
