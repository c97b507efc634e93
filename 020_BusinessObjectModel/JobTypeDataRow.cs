using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region JobTypeDataRow

    /// <summary>
    /// A generated strongly typed base class for Job Types found in the Sequoia persistent datamodel.
    /// </summary>
    [Serializable()]
    public abstract class JobTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
    {

    #region Ctors and Init
        protected JobTypeDataRow(System.Data.DataRowBuilder pRowBuilder) :
            base(pRowBuilder)
        {
        }
    #endregion // Ctors and Init

    #region Static Access   
		
        /// <exclude />
        [BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public new JobTypeDataTable TypedTable
	    {
		    get
		    {
			    return (JobTypeDataTable)(Table);
		    }
        }
        
        /// <exclude />
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new static Type GetTableType()
	    {
		    return typeof(JobTypeDataTable);
	    }
	    

		
		/// <exclude />
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual string SqlWhereClause  { get { return @""; } }
	    /// <exclude />
		[BindingBrowsableAttribute(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct { get { return false; } }






        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType RoadExport()
	    {
            return RoadExport(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <param name="pManager">The PersistenceManager to use for entity lookup.</param>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType RoadExport(PersistenceManager pManager)
	    {
		    return (JobType)pManager.GetEntity(new PrimaryKey(typeof(JobType), "f99ce6b5-70bb-45a3-b909-04b782ca7331", true ));
        }


        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType AirImport()
	    {
            return AirImport(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <param name="pManager">The PersistenceManager to use for entity lookup.</param>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType AirImport(PersistenceManager pManager)
	    {
		    return (JobType)pManager.GetEntity(new PrimaryKey(typeof(JobType), "a851d7fb-e561-49a0-baf8-9e0700bc5c19", true ));
        }


        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType AirExport()
	    {
            return AirExport(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <param name="pManager">The PersistenceManager to use for entity lookup.</param>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType AirExport(PersistenceManager pManager)
	    {
		    return (JobType)pManager.GetEntity(new PrimaryKey(typeof(JobType), "d2b00043-d838-4d5c-8e39-9e0700bcae40", true ));
        }


        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType OceanImport()
	    {
            return OceanImport(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <param name="pManager">The PersistenceManager to use for entity lookup.</param>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType OceanImport(PersistenceManager pManager)
	    {
		    return (JobType)pManager.GetEntity(new PrimaryKey(typeof(JobType), "ea5e49e6-3270-42ad-8c69-9e0700bd40fd", true ));
        }


        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType OceanExport()
	    {
            return OceanExport(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <param name="pManager">The PersistenceManager to use for entity lookup.</param>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType OceanExport(PersistenceManager pManager)
	    {
		    return (JobType)pManager.GetEntity(new PrimaryKey(typeof(JobType), "6d8611c7-ab74-4781-b78b-9e0700bd4e15", true ));
        }


        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType RoadImport()
	    {
            return RoadImport(PersistenceManager.DefaultManager);
        }

        /// <summary>
        /// Returns the <see cref="JobType"/> instance having the following primary keys.
		/// </summary>
        /// <param name="pManager">The PersistenceManager to use for entity lookup.</param>
        /// <returns>A <see cref="JobType"/>, or null if not found.</returns>
        public static JobType RoadImport(PersistenceManager pManager)
	    {
		    return (JobType)pManager.GetEntity(new PrimaryKey(typeof(JobType), "6e8e5e62-5646-497a-be01-a0cc99628ec4", true ));
        }

    #endregion // Static Access

        #region Entity Properties
        /// <summary>
        /// Gets and sets the <see cref="ListJobHeaderViewObject"/> associated with this <see cref="JobType"/>.
        /// </summary>
        [RelationProperty("ListJobHeaderViewObject_JobType", QueryDirection.ParentQuery)]
        public virtual ListJobHeaderViewObject ListJobHeaderViewObject
        {
            get
            {
                ListJobHeaderViewObject valueT;
                if (GetInterceptor<ListJobHeaderViewObject>("ListJobHeaderViewObject", GetListJobHeaderViewObjectImpl, out valueT))
                    return valueT;
                return GetListJobHeaderViewObjectImpl();
            }
            set
            {
                if (!SetInterceptor<ListJobHeaderViewObject>("ListJobHeaderViewObject", value, SetListJobHeaderViewObjectImpl))
                    SetListJobHeaderViewObjectImpl(value);
            }
        }
        private ListJobHeaderViewObject GetListJobHeaderViewObjectImpl()
        {
            return GetParent<ListJobHeaderViewObject>(EntityRelations.ListJobHeaderViewObject_JobType, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetListJobHeaderViewObjectImpl(ListJobHeaderViewObject value)
        {
            if (value == null)
                SetNull(JobTypeIDColumn);
            else
                SetColumnValue(JobTypeIDColumn, value, value.JobTypeIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("ListJobHeaderViewObject"));
        }
        #endregion

        #region Column Accessors

        /// <summary>
        /// Provides access to the schema for the <see cref="JobTypeID"/> column.
        /// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobTypeIDColumn {get { return TypedTable.JobTypeIDColumn; } }
        
        /// <summary>
        /// Gets the <see cref="JobTypeID"/> column value.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid JobTypeID
        {
            get
            {
                System.Guid valueT;
                if (GetInterceptor("JobTypeID", GetJobTypeIDImpl, out valueT))
                    return valueT;
                return GetJobTypeIDImpl();
            }
        }

        private System.Guid GetJobTypeIDImpl()
        {
            return (System.Guid)GetColumnValue(JobTypeIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Provides access to the schema for the <see cref="Description"/> column.
        /// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn {get { return TypedTable.DescriptionColumn; } }
        
        /// <summary>
        /// Gets and sets the <see cref="Description"/> column value.
        /// </summary>        
        [MaxTextLength(20)]
        [DBDataType(typeof(string))]
        public virtual string Description
        {
            get
            {
                string valueT;
                if (GetInterceptor("Description", GetDescriptionImpl, out valueT))
                    return valueT;
                return GetDescriptionImpl();
            }
            set
            {
                if (!SetInterceptor("Description", value, SetDescriptionImpl))
                    SetDescriptionImpl(value);
            }
        }

        private string GetDescriptionImpl()
        {
            return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
        }

        private void SetDescriptionImpl(string value)
        {
		    SetColumnValue(DescriptionColumn, value);
        }

        /// <summary>
        /// Provides access to the schema for the <see cref="BuilderKey"/> column.
        /// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn BuilderKeyColumn {get { return TypedTable.BuilderKeyColumn; } }
        
        /// <summary>
        /// Gets and sets the <see cref="BuilderKey"/> column value.
        /// </summary>        
        [MaxTextLength(30)]
        [DBDataType(typeof(string))]
        public virtual string BuilderKey
        {
            get
            {
                string valueT;
                if (GetInterceptor("BuilderKey", GetBuilderKeyImpl, out valueT))
                    return valueT;
                return GetBuilderKeyImpl();
            }
            set
            {
                if (!SetInterceptor("BuilderKey", value, SetBuilderKeyImpl))
                    SetBuilderKeyImpl(value);
            }
        }

        private string GetBuilderKeyImpl()
        {
            return (string)GetColumnValue(BuilderKeyColumn, typeof(string), false);
        }

        private void SetBuilderKeyImpl(string value)
        {
		    SetColumnValue(BuilderKeyColumn, value);
        }

        /// <summary>
        /// Provides access to the schema for the <see cref="JobReferenceCode"/> column.
        /// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn JobReferenceCodeColumn {get { return TypedTable.JobReferenceCodeColumn; } }
        
        /// <summary>
        /// Gets and sets the <see cref="JobReferenceCode"/> column value.
        /// </summary>        
        [MaxTextLength(1)]
        [DBDataType(typeof(string))]
        public virtual string JobReferenceCode
        {
            get
            {
                string valueT;
                if (GetInterceptor("JobReferenceCode", GetJobReferenceCodeImpl, out valueT))
                    return valueT;
                return GetJobReferenceCodeImpl();
            }
            set
            {
                if (!SetInterceptor("JobReferenceCode", value, SetJobReferenceCodeImpl))
                    SetJobReferenceCodeImpl(value);
            }
        }

        private string GetJobReferenceCodeImpl()
        {
            return (string)GetColumnValue(JobReferenceCodeColumn, typeof(string), false);
        }

        private void SetJobReferenceCodeImpl(string value)
        {
		    SetColumnValue(JobReferenceCodeColumn, value);
        }

        /// <summary>
        /// Provides access to the schema for the <see cref="IsImport"/> column.
        /// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsImportColumn {get { return TypedTable.IsImportColumn; } }
        
        /// <summary>
        /// Gets and sets the <see cref="IsImport"/> column value.
        /// </summary>        
        [DBDataType(typeof(bool))]
        public virtual bool IsImport
        {
            get
            {
                bool valueT;
                if (GetInterceptor("IsImport", GetIsImportImpl, out valueT))
                    return valueT;
                return GetIsImportImpl();
            }
            set
            {
                if (!SetInterceptor("IsImport", value, SetIsImportImpl))
                    SetIsImportImpl(value);
            }
        }

        private bool GetIsImportImpl()
        {
            return (bool)GetColumnValue(IsImportColumn, typeof(bool), false);
        }

        private void SetIsImportImpl(bool value)
        {
		    SetColumnValue(IsImportColumn, value);
        }

        /// <summary>
        /// Provides access to the schema for the <see cref="IsExport"/> column.
        /// </summary>
        [BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsExportColumn {get { return TypedTable.IsExportColumn; } }
        
        /// <summary>
        /// Gets and sets the <see cref="IsExport"/> column value.
        /// </summary>        
        [DBDataType(typeof(bool))]
        public virtual bool IsExport
        {
            get
            {
                bool valueT;
                if (GetInterceptor("IsExport", GetIsExportImpl, out valueT))
                    return valueT;
                return GetIsExportImpl();
            }
            set
            {
                if (!SetInterceptor("IsExport", value, SetIsExportImpl))
                    SetIsExportImpl(value);
            }
        }

        private bool GetIsExportImpl()
        {
            return (bool)GetColumnValue(IsExportColumn, typeof(bool), false);
        }

        private void SetIsExportImpl(bool value)
        {
		    SetColumnValue(IsExportColumn, value);
        }

        #endregion // Column Accessors


    #region EntityColumns
        /// <summary>
        /// This <see cref="EntityColumn"/> provides access to the metadata for the associated table column.
        /// </summary>
        public static readonly EntityColumn JobTypeIDEntityColumn = new EntityColumn( typeof(JobType), "JobTypeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// This <see cref="EntityColumn"/> provides access to the metadata for the associated table column.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn( typeof(JobType), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// This <see cref="EntityColumn"/> provides access to the metadata for the associated table column.
        /// </summary>
        public static readonly EntityColumn BuilderKeyEntityColumn = new EntityColumn( typeof(JobType), "BuilderKey", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// This <see cref="EntityColumn"/> provides access to the metadata for the associated table column.
        /// </summary>
        public static readonly EntityColumn JobReferenceCodeEntityColumn = new EntityColumn( typeof(JobType), "JobReferenceCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// This <see cref="EntityColumn"/> provides access to the metadata for the associated table column.
        /// </summary>
        public static readonly EntityColumn IsImportEntityColumn = new EntityColumn( typeof(JobType), "IsImport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// This <see cref="EntityColumn"/> provides access to the metadata for the associated table column.
        /// </summary>
        public static readonly EntityColumn IsExportEntityColumn = new EntityColumn( typeof(JobType), "IsExport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion // EntityColumns

    }
    #endregion // JobTypeDataRow
}
