using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;

using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Base generated EntityRow class which wraps the NctsUnloadingRemarksPackage DataRow.
    /// </summary>
    [Serializable()]
    public abstract class NctsUnloadingRemarksPackageDataRow : CYRETIXBusinessObject, IRdbEntity {
        #region Construction
        
        protected NctsUnloadingRemarksPackageDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder){
        }
        #endregion
        
        #region Overrides

        /// <summary>
        /// Gets the NctsUnloadingRemarksPackageDataTable which holds this NctsUnloadingRemarksPackageDataRow.
        /// </summary>
        [BindingBrowsableAttribute(false),
         EditorBrowsable(EditorBrowsableState.Advanced)]
        public new NctsUnloadingRemarksPackageDataTable TypedTable {
            get { return (NctsUnloadingRemarksPackageDataTable)this.Table; }
        }
        
        /// <summary>
        /// The Type of the TypedTable for this EntityRow, NctsUnloadingRemarksPackageDataTable.
        /// </summary>
        /// <returns>The Type instance.</returns>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        new public static Type GetTableType() {
            return typeof(NctsUnloadingRemarksPackageDataTable);
        }
        
        /// <summary>
        /// Gets a value indicating any additional query criteria to use when querying the database.  Default is "".
        /// </summary>
        [BindingBrowsableAttribute(false),
         EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            // Expose any user-added Sql Where clause
            get { return ""; }
        }
        
        /// <summary>
        /// SQL 'distinct' keyword will be included in all queries for this entity.  Default is false.
        /// </summary>
        [BindingBrowsableAttribute(false),
         EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }
        #endregion
        #region Relations

        /// <summary>
        /// Gets or sets the parent NctsUnloadingRemarksItem entity provided that this NctsUnloadingRemarksPackage entity is loaded.
        /// </summary>
        [RelationProperty("NctsUnloadingRemarksItem_NctsUnloadingRemarksPackage", QueryDirection.ParentQuery)]
        public virtual NctsUnloadingRemarksItem NctsUnloadingRemarksItem {
            get {
                NctsUnloadingRemarksItem value;
                if (this.GetInterceptor("NctsUnloadingRemarksItem", this.GetNctsUnloadingRemarksItemImpl, out value)) {
                  return value;
                }
                return this.GetNctsUnloadingRemarksItemImpl();
            }
            set {
                if (!this.SetInterceptor("NctsUnloadingRemarksItem", value, this.SetNctsUnloadingRemarksItemImpl)) {
                    this.SetNctsUnloadingRemarksItemImpl(value);
                }
            }
        }
      
        private NctsUnloadingRemarksItem GetNctsUnloadingRemarksItemImpl() {
            return this.GetParent<NctsUnloadingRemarksItem>(EntityRelations.NctsUnloadingRemarksItem_NctsUnloadingRemarksPackage, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetNctsUnloadingRemarksItemImpl(NctsUnloadingRemarksItem value) {
            if (value == null) {
                this.SetNull(NctsUnloadingRemarksItemIDColumn);
            } else {
                this.SetColumnValue(NctsUnloadingRemarksItemIDColumn, value, value.NctsUnloadingRemarksItemIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("NctsUnloadingRemarksItem"));
        }
        #endregion
        #region Properties

        /// <summary>
        /// Gets the NctsUnloadingRemarksPackageIDColumn DataColumn which corresponds to the underlying data source column
        /// NctsUnloadingRemarksPackage.NctsUnloadingRemarksPackageID.
        /// This column is the primary key column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
         BindingBrowsableAttribute(false)]
        public virtual DataColumn NctsUnloadingRemarksPackageIDColumn { 
            get { return this.TypedTable.NctsUnloadingRemarksPackageIDColumn; } 
        }

        /// <summary>
        /// Gets the NctsUnloadingRemarksPackageID column value associated with this NctsUnloadingRemarksPackageDataRow
        /// as a System.Guid value.
        /// <para>
        /// This is the primary key.
        /// </para>
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid NctsUnloadingRemarksPackageID { 
            get {
                System.Guid value;
                if (this.GetInterceptor("NctsUnloadingRemarksPackageID", GetNctsUnloadingRemarksPackageIDImpl, out value)) {
                    return value;
                }
                return GetNctsUnloadingRemarksPackageIDImpl();
            }
        }

        private System.Guid GetNctsUnloadingRemarksPackageIDImpl() { 
            return ((System.Guid)(GetColumnValue(NctsUnloadingRemarksPackageIDColumn, typeof(System.Guid), false)));
        }
        /// <summary>
        /// Gets the NctsUnloadingRemarksItemIDColumn DataColumn which corresponds to the underlying data source column
        /// NctsUnloadingRemarksPackage.NctsUnloadingRemarksItemID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
         BindingBrowsableAttribute(false)]
        public virtual DataColumn NctsUnloadingRemarksItemIDColumn { 
            get { return this.TypedTable.NctsUnloadingRemarksItemIDColumn; } 
        }

        /// <summary>
        /// Gets or sets the NctsUnloadingRemarksItemID column value associated with this NctsUnloadingRemarksPackageDataRow
        /// as a System.Guid value.
        /// <para>
        /// This currently participates as part of the foreign key for the NctsUnloadingRemarksItem_NctsUnloadingRemarksPackage EntityRelation.
        /// </para>
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid NctsUnloadingRemarksItemID {
            get {
                System.Guid value;
                if (this.GetInterceptor("NctsUnloadingRemarksItemID", GetNctsUnloadingRemarksItemIDImpl, out value)) {
                    return value;
                }
                return GetNctsUnloadingRemarksItemIDImpl();
            }
            set {
                if (!this.SetInterceptor("NctsUnloadingRemarksItemID", value, SetNctsUnloadingRemarksItemIDImpl)) {
                    SetNctsUnloadingRemarksItemIDImpl(value);
                }
            }
        }

        private System.Guid GetNctsUnloadingRemarksItemIDImpl() { 
            return ((System.Guid)(GetColumnValue(NctsUnloadingRemarksItemIDColumn, typeof(System.Guid), false)));
        }
        private void SetNctsUnloadingRemarksItemIDImpl(System.Guid value) { 
            SetColumnValue(NctsUnloadingRemarksItemIDColumn, value);
        }
        /// <summary>
        /// Gets the PackageKindIDColumn DataColumn which corresponds to the underlying data source column
        /// NctsUnloadingRemarksPackage.PackageKindID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
         BindingBrowsableAttribute(false)]
        public virtual DataColumn PackageKindIDColumn { 
            get { return this.TypedTable.PackageKindIDColumn; } 
        }

        /// <summary>
        /// Gets or sets the PackageKindID column value associated with this NctsUnloadingRemarksPackageDataRow
        /// as a System.Guid value.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid PackageKindID {
            get {
                System.Guid value;
                if (this.GetInterceptor("PackageKindID", GetPackageKindIDImpl, out value)) {
                    return value;
                }
                return GetPackageKindIDImpl();
            }
            set {
                if (!this.SetInterceptor("PackageKindID", value, SetPackageKindIDImpl)) {
                    SetPackageKindIDImpl(value);
                }
            }
        }

        private System.Guid GetPackageKindIDImpl() { 
            return ((System.Guid)(GetColumnValue(PackageKindIDColumn, typeof(System.Guid), false)));
        }
        private void SetPackageKindIDImpl(System.Guid value) { 
            SetColumnValue(PackageKindIDColumn, value);
        }
        /// <summary>
        /// Gets the NumberOfPackagesColumn DataColumn which corresponds to the underlying data source column
        /// NctsUnloadingRemarksPackage.NumberOfPackages.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
         BindingBrowsableAttribute(false)]
        public virtual DataColumn NumberOfPackagesColumn { 
            get { return this.TypedTable.NumberOfPackagesColumn; } 
        }

        /// <summary>
        /// Gets or sets the NumberOfPackages column value associated with this NctsUnloadingRemarksPackageDataRow
        /// as a System.Nullable{int} value.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual System.Nullable<int> NumberOfPackages {
            get {
                System.Nullable<int> value;
                if (this.GetInterceptor("NumberOfPackages", GetNumberOfPackagesImpl, out value)) {
                    return value;
                }
                return GetNumberOfPackagesImpl();
            }
            set {
                if (!this.SetInterceptor("NumberOfPackages", value, SetNumberOfPackagesImpl)) {
                    SetNumberOfPackagesImpl(value);
                }
            }
        }

        private System.Nullable<int> GetNumberOfPackagesImpl() { 
            return ((System.Nullable<int>)(GetColumnValue(NumberOfPackagesColumn, typeof(int), true)));
        }
        private void SetNumberOfPackagesImpl(System.Nullable<int> value) { 
            SetColumnValue(NumberOfPackagesColumn, value);
        }
        /// <summary>
        /// Gets the MarksColumn DataColumn which corresponds to the underlying data source column
        /// NctsUnloadingRemarksPackage.Marks.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
         BindingBrowsableAttribute(false)]
        public virtual DataColumn MarksColumn { 
            get { return this.TypedTable.MarksColumn; } 
        }

        /// <summary>
        /// Gets or sets the Marks column value associated with this NctsUnloadingRemarksPackageDataRow.
        /// </summary>
        [DBDataType(typeof(string)),
         MaxTextLength(42)]
        public virtual string Marks {
            get {
                string value;
                if (this.GetInterceptor("Marks", GetMarksImpl, out value)) {
                    return value;
                }
                return GetMarksImpl();
            }
            set {
                if (!this.SetInterceptor("Marks", value, SetMarksImpl)) {
                    SetMarksImpl(value);
                }
            }
        }

        private string GetMarksImpl() { 
            return ((string)(GetColumnValue(MarksColumn, typeof(string), true)));
        }
        private void SetMarksImpl(string value) { 
            SetColumnValue(MarksColumn, value);
        }
        #endregion
        
        #region Query Support

        /// <summary>
        /// Returns an EntityColumn instance associated with the underlying NctsUnloadingRemarksPackageDataTable's NctsUnloadingRemarksPackageIDColumn.
        /// </summary>
        public static readonly EntityColumn NctsUnloadingRemarksPackageIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksPackage), 
                /* columnName           */    "NctsUnloadingRemarksPackageID", 
               /* propertyType         */     typeof(System.Guid), 
               /* isNullable           */     false, 
               /* isPrimaryKey         */     true, 
               /* isForeignkey         */     false, 
               /* sourceAccess         */     DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Returns an EntityColumn instance associated with the underlying NctsUnloadingRemarksPackageDataTable's NctsUnloadingRemarksItemIDColumn.
        /// </summary>
        public static readonly EntityColumn NctsUnloadingRemarksItemIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksPackage), 
                /* columnName           */    "NctsUnloadingRemarksItemID", 
               /* propertyType         */     typeof(System.Guid), 
               /* isNullable           */     false, 
               /* isPrimaryKey         */     false, 
               /* isForeignkey         */     false, 
               /* sourceAccess         */     DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Returns an EntityColumn instance associated with the underlying NctsUnloadingRemarksPackageDataTable's PackageKindIDColumn.
        /// </summary>
        public static readonly EntityColumn PackageKindIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksPackage), 
                /* columnName           */    "PackageKindID", 
               /* propertyType         */     typeof(System.Guid), 
               /* isNullable           */     false, 
               /* isPrimaryKey         */     false, 
               /* isForeignkey         */     false, 
               /* sourceAccess         */     DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Returns an EntityColumn instance associated with the underlying NctsUnloadingRemarksPackageDataTable's NumberOfPackagesColumn.
        /// </summary>
        public static readonly EntityColumn NumberOfPackagesEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksPackage), 
                /* columnName           */    "NumberOfPackages", 
               /* propertyType         */     typeof(int), 
               /* isNullable           */     true, 
               /* isPrimaryKey         */     false, 
               /* isForeignkey         */     false, 
               /* sourceAccess         */     DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Returns an EntityColumn instance associated with the underlying NctsUnloadingRemarksPackageDataTable's MarksColumn.
        /// </summary>
        public static readonly EntityColumn MarksEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksPackage), 
                /* columnName           */    "Marks", 
               /* propertyType         */     typeof(string), 
               /* isNullable           */     true, 
               /* isPrimaryKey         */     false, 
               /* isForeignkey         */     false, 
               /* sourceAccess         */     DataSourceAccessType.ReadWrite);
        #endregion
    }
}
