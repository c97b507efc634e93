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
    /// Description for JobReferenceTypeDataRow.
    /// </summary>
    [Serializable]
    public abstract class JobReferenceTypeDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>  
        /// Construct a JobReferenceTypeDataRow with a specified DataRowBuilder instance
        /// </summary>
        /// <param name="pRowBuilder"></param>
        protected JobReferenceTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
            
        }

        #region TypedTable
        /// <summary>
        /// Get an instance of the entity's typed table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public JobReferenceTypeDataTable TypedTable
        {
            get { return (JobReferenceTypeDataTable)this.Table; }
        }

        /// <summary>
        /// Get the System.Type of the entity's typed table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()
        {
            return typeof(JobReferenceTypeDataTable);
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
        
        #region JobReferenceTypeID
        /// <summary>
        /// The underlying DataColumn for the JobReferenceTypeID property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn JobReferenceTypeIDColumn
        {
            get { return TypedTable.JobReferenceTypeIDColumn; }
        }
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobReferenceTypeID
        {
            get
            {
                System.Guid retVal;
                if (GetInterceptor<System.Guid>("JobReferenceTypeID", new PropertyGetterCore<System.Guid>(this.GetJobReferenceTypeIDImpl), out retVal))
                {
                    return retVal;
                }
                else
                {
                    return this.GetJobReferenceTypeIDImpl();
                }
            }
            set
            {
                if (!SetInterceptor<System.Guid>("JobReferenceTypeID", value, new PropertySetterCore<System.Guid>(this.SetJobReferenceTypeIDImpl)))
                {
                    SetJobReferenceTypeIDImpl(value);
                }
            }
        }

        /// <summary>
        /// Called when retreiving the value of JobReferenceTypeID.
        /// </summary>
        private System.Guid GetJobReferenceTypeIDImpl()
        {
            return (System.Guid)this.GetColumnValue(this.JobReferenceTypeIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Called to assign a value to JobReferenceTypeID.
        /// </summary>
        private void SetJobReferenceTypeIDImpl(System.Guid value)
        {
           this.SetColumnValue(this.JobReferenceTypeIDColumn, value);
        }
        
        /// <summary>
        /// The metadata for an entity column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn JobReferenceTypeIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(JobReferenceType), "JobReferenceTypeID", typeof(System.Guid), 
                false, // IsNullable
                true, // IsPrimaryKey
                false, // IsForeignKey
                (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        #endregion

        #region Code
        /// <summary>
        /// The underlying DataColumn for the Code property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn CodeColumn
        {
            get { return TypedTable.CodeColumn; }
        }
        [MaxTextLength(5)]
        [DBDataType(typeof(System.String))]
        public virtual System.String Code
        {
            get
            {
                System.String retVal;
                if (GetInterceptor<System.String>("Code", new PropertyGetterCore<System.String>(this.GetCodeImpl), out retVal))
                {
                    return retVal;
                }
                else
                {
                    return this.GetCodeImpl();
                }
            }
            set
            {
                if (!SetInterceptor<System.String>("Code", value, new PropertySetterCore<System.String>(this.SetCodeImpl)))
                {
                    SetCodeImpl(value);
                }
            }
        }

        /// <summary>
        /// Called when retreiving the value of Code.
        /// </summary>
        private System.String GetCodeImpl()
        {
            return (System.String)this.GetColumnValue(this.CodeColumn, typeof(System.String), false);
        }

        /// <summary>
        /// Called to assign a value to Code.
        /// </summary>
        private void SetCodeImpl(System.String value)
        {
           this.SetColumnValue(this.CodeColumn, value);
        }
        
        /// <summary>
        /// The metadata for an entity column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(JobReferenceType), "Code", typeof(System.String), 
                false, // IsNullable
                false, // IsPrimaryKey
                false, // IsForeignKey
                (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        #endregion

        #region Description
        /// <summary>
        /// The underlying DataColumn for the Description property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn DescriptionColumn
        {
            get { return TypedTable.DescriptionColumn; }
        }
        [MaxTextLength(50)]
        [DBDataType(typeof(System.String))]
        public virtual System.String Description
        {
            get
            {
                System.String retVal;
                if (GetInterceptor<System.String>("Description", new PropertyGetterCore<System.String>(this.GetDescriptionImpl), out retVal))
                {
                    return retVal;
                }
                else
                {
                    return this.GetDescriptionImpl();
                }
            }
            set
            {
                if (!SetInterceptor<System.String>("Description", value, new PropertySetterCore<System.String>(this.SetDescriptionImpl)))
                {
                    SetDescriptionImpl(value);
                }
            }
        }

        /// <summary>
        /// Called when retreiving the value of Description.
        /// </summary>
        private System.String GetDescriptionImpl()
        {
            return (System.String)this.GetColumnValue(this.DescriptionColumn, typeof(System.String), true);
        }

        /// <summary>
        /// Called to assign a value to Description.
        /// </summary>
        private void SetDescriptionImpl(System.String value)
        {
           this.SetColumnValue(this.DescriptionColumn, value);
        }
        
        /// <summary>
        /// The metadata for an entity column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(JobReferenceType), "Description", typeof(System.String), 
                true, // IsNullable
                false, // IsPrimaryKey
                false, // IsForeignKey
                (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        #endregion

        #region IsUserDefined
        /// <summary>
        /// The underlying DataColumn for the IsUserDefined property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn IsUserDefinedColumn
        {
            get { return TypedTable.IsUserDefinedColumn; }
        }
        [DBDataType(typeof(System.Int32))]
        public virtual System.Nullable<System.Int32> IsUserDefined
        {
            get
            {
                System.Nullable<System.Int32> retVal;
                if (GetInterceptor<System.Nullable<System.Int32>>("IsUserDefined", new PropertyGetterCore<System.Nullable<System.Int32>>(this.GetIsUserDefinedImpl), out retVal))
                {
                    return retVal;
                }
                else
                {
                    return this.GetIsUserDefinedImpl();
                }
            }
            set
            {
                if (!SetInterceptor<System.Nullable<System.Int32>>("IsUserDefined", value, new PropertySetterCore<System.Nullable<System.Int32>>(this.SetIsUserDefinedImpl)))
                {
                    SetIsUserDefinedImpl(value);
                }
            }
        }

        /// <summary>
        /// Called when retreiving the value of IsUserDefined.
        /// </summary>
        private System.Nullable<System.Int32> GetIsUserDefinedImpl()
        {
            return (System.Nullable<System.Int32>)this.GetColumnValue(this.IsUserDefinedColumn, typeof(System.Int32), true);
        }

        /// <summary>
        /// Called to assign a value to IsUserDefined.
        /// </summary>
        private void SetIsUserDefinedImpl(System.Nullable<System.Int32> value)
        {
           this.SetColumnValue(this.IsUserDefinedColumn, value);
        }
        
        /// <summary>
        /// The metadata for an entity column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn IsUserDefinedEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(JobReferenceType), "IsUserDefined", typeof(System.Int32), 
                true, // IsNullable
                false, // IsPrimaryKey
                false, // IsForeignKey
                (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        #endregion

        #region RowVersion
        /// <summary>
        /// The underlying DataColumn for the RowVersion property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual System.Data.DataColumn RowVersionColumn
        {
            get { return TypedTable.RowVersionColumn; }
        }
        [DBDataType(typeof(System.Int32))]
        public virtual System.Int32 RowVersion
        {
            get
            {
                System.Int32 retVal;
                if (GetInterceptor<System.Int32>("RowVersion", new PropertyGetterCore<System.Int32>(this.GetRowVersionImpl), out retVal))
                {
                    return retVal;
                }
                else
                {
                    return this.GetRowVersionImpl();
                }
            }
            set
            {
                if (!SetInterceptor<System.Int32>("RowVersion", value, new PropertySetterCore<System.Int32>(this.SetRowVersionImpl)))
                {
                    SetRowVersionImpl(value);
                }
            }
        }

        /// <summary>
        /// Called when retreiving the value of RowVersion.
        /// </summary>
        private System.Int32 GetRowVersionImpl()
        {
            return (System.Int32)this.GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false);
        }

        /// <summary>
        /// Called to assign a value to RowVersion.
        /// </summary>
        private void SetRowVersionImpl(System.Int32 value)
        {
           this.SetColumnValue(this.RowVersionColumn, value);
        }
        
        /// <summary>
        /// The metadata for an entity column.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(JobReferenceType), "RowVersion", typeof(System.Int32), 
                false, // IsNullable
                false, // IsPrimaryKey
                false, // IsForeignKey
                (FensaFen.Persistence.DataSourceAccessType.ReadWrite));
        #endregion
    }
}
