using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;

using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Base generated EntityRow class which wraps the NctsUnloadingRemarksItemResultsOfControl DataRow.
    /// </summary>
    [Serializable()]
    public abstract class NctsUnloadingRemarksItemResultsOfControlDataRow : CYRETIXBusinessObject, IRdbEntity {
        #region Construction
        
        protected NctsUnloadingRemarksItemResultsOfControlDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder){
        }
        #endregion
        
        #region Overrides

        /// <summary>
        /// Gets the NctsUnloadingRemarksItemResultsOfControlDataTable which holds this NctsUnloadingRemarksItemResultsOfControlDataRow.
        /// </summary>
        [BindingBrowsableAttribute(false),
         EditorBrowsable(EditorBrowsableState.Advanced)]
        public new NctsUnloadingRemarksItemResultsOfControlDataTable TypedTable {
            get { return (NctsUnloadingRemarksItemResultsOfControlDataTable)this.Table; }
        }
        
        /// <summary>
        /// The Type of the TypedTable for this EntityRow, NctsUnloadingRemarksItemResultsOfControlDataTable.
        /// </summary>
        /// <returns>The Type instance.</returns>	
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        new public static Type GetTableType() {
            return typeof(NctsUnloadingRemarksItemResultsOfControlDataTable);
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
        /// Gets or sets the parent NctsResultsOfControl entity provided that this NctsUnloadingRemarksItemResultsOfControl entity is loaded.
        /// </summary>
        [RelationProperty("NctsResultsOfControl_NctsUnloadingRemarksItemResultsOfControl", QueryDirection.ParentQuery)]
        public virtual NctsResultsOfControl NctsResultsOfControl {
            get {
                NctsResultsOfControl value;
                if (this.GetInterceptor("NctsResultsOfControl", this.GetNctsResultsOfControlImpl, out value)) {
                  return value;
                }
                return this.GetNctsResultsOfControlImpl();
            }
            set {
                if (!this.SetInterceptor("NctsResultsOfControl", value, this.SetNctsResultsOfControlImpl)) {
                    this.SetNctsResultsOfControlImpl(value);
                }
            }
        }
      
        private NctsResultsOfControl GetNctsResultsOfControlImpl() {
            return this.GetParent<NctsResultsOfControl>(EntityRelations.NctsResultsOfControl_NctsUnloadingRemarksItemResultsOfControl, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetNctsResultsOfControlImpl(NctsResultsOfControl value) {
            if (value == null) {
                this.SetNull(NctsResultsOfControlIDColumn);
            } else {
                this.SetColumnValue(NctsResultsOfControlIDColumn, value, value.NctsResultsOfControlIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("NctsResultsOfControl"));
        }

        /// <summary>
        /// Gets or sets the parent NctsUnloadingRemarksItem entity provided that this NctsUnloadingRemarksItemResultsOfControl entity is loaded.
        /// </summary>
        [RelationProperty("NctsUnloadingRemarksItem_NctsUnloadingRemarksItemResultsOfControl", QueryDirection.ParentQuery)]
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
            return this.GetParent<NctsUnloadingRemarksItem>(EntityRelations.NctsUnloadingRemarksItem_NctsUnloadingRemarksItemResultsOfControl, this.PersistenceManager.DefaultQueryStrategy);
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
        /// Gets the NctsDUnloadingRemarksItemResultsOfControlIDColumn DataColumn which corresponds to the underlying data source column
        /// NctsUnloadingRemarksItemResultsOfControl.NctsDUnloadingRemarksItemResultsOfControlID.
        /// This column is the primary key column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
         BindingBrowsableAttribute(false)]
        public virtual DataColumn NctsDUnloadingRemarksItemResultsOfControlIDColumn { 
            get { return this.TypedTable.NctsDUnloadingRemarksItemResultsOfControlIDColumn; } 
        }

        /// <summary>
        /// Gets the NctsDUnloadingRemarksItemResultsOfControlID column value associated with this NctsUnloadingRemarksItemResultsOfControlDataRow
        /// as a System.Guid value.
        /// <para>
        /// This is the primary key.
        /// </para>
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid NctsDUnloadingRemarksItemResultsOfControlID { 
            get {
                System.Guid value;
                if (this.GetInterceptor("NctsDUnloadingRemarksItemResultsOfControlID", GetNctsDUnloadingRemarksItemResultsOfControlIDImpl, out value)) {
                    return value;
                }
                return GetNctsDUnloadingRemarksItemResultsOfControlIDImpl();
            }
        }

        private System.Guid GetNctsDUnloadingRemarksItemResultsOfControlIDImpl() { 
            return ((System.Guid)(GetColumnValue(NctsDUnloadingRemarksItemResultsOfControlIDColumn, typeof(System.Guid), false)));
        }
        /// <summary>
        /// Gets the NctsUnloadingRemarksItemIDColumn DataColumn which corresponds to the underlying data source column
        /// NctsUnloadingRemarksItemResultsOfControl.NctsUnloadingRemarksItemID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
         BindingBrowsableAttribute(false)]
        public virtual DataColumn NctsUnloadingRemarksItemIDColumn { 
            get { return this.TypedTable.NctsUnloadingRemarksItemIDColumn; } 
        }

        /// <summary>
        /// Gets or sets the NctsUnloadingRemarksItemID column value associated with this NctsUnloadingRemarksItemResultsOfControlDataRow
        /// as a System.Guid value.
        /// <para>
        /// This currently participates as part of the foreign key for the NctsUnloadingRemarksItem_NctsUnloadingRemarksItemResultsOfControl EntityRelation.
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
        /// Gets the NctsResultsOfControlIDColumn DataColumn which corresponds to the underlying data source column
        /// NctsUnloadingRemarksItemResultsOfControl.NctsResultsOfControlID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced),
         BindingBrowsableAttribute(false)]
        public virtual DataColumn NctsResultsOfControlIDColumn { 
            get { return this.TypedTable.NctsResultsOfControlIDColumn; } 
        }

        /// <summary>
        /// Gets or sets the NctsResultsOfControlID column value associated with this NctsUnloadingRemarksItemResultsOfControlDataRow
        /// as a System.Guid value.
        /// <para>
        /// This currently participates as part of the foreign key for the NctsResultsOfControl_NctsUnloadingRemarksItemResultsOfControl EntityRelation.
        /// </para>
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid NctsResultsOfControlID {
            get {
                System.Guid value;
                if (this.GetInterceptor("NctsResultsOfControlID", GetNctsResultsOfControlIDImpl, out value)) {
                    return value;
                }
                return GetNctsResultsOfControlIDImpl();
            }
            set {
                if (!this.SetInterceptor("NctsResultsOfControlID", value, SetNctsResultsOfControlIDImpl)) {
                    SetNctsResultsOfControlIDImpl(value);
                }
            }
        }

        private System.Guid GetNctsResultsOfControlIDImpl() { 
            return ((System.Guid)(GetColumnValue(NctsResultsOfControlIDColumn, typeof(System.Guid), false)));
        }
        private void SetNctsResultsOfControlIDImpl(System.Guid value) { 
            SetColumnValue(NctsResultsOfControlIDColumn, value);
        }
        #endregion
        
        #region Query Support

        /// <summary>
        /// Returns an EntityColumn instance associated with the underlying NctsUnloadingRemarksItemResultsOfControlDataTable's NctsDUnloadingRemarksItemResultsOfControlIDColumn.
        /// </summary>
        public static readonly EntityColumn NctsDUnloadingRemarksItemResultsOfControlIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItemResultsOfControl), 
                /* columnName           */    "NctsDUnloadingRemarksItemResultsOfControlID", 
               /* propertyType         */     typeof(System.Guid), 
               /* isNullable           */     false, 
               /* isPrimaryKey         */     true, 
               /* isForeignkey         */     false, 
               /* sourceAccess         */     DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Returns an EntityColumn instance associated with the underlying NctsUnloadingRemarksItemResultsOfControlDataTable's NctsUnloadingRemarksItemIDColumn.
        /// </summary>
        public static readonly EntityColumn NctsUnloadingRemarksItemIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItemResultsOfControl), 
                /* columnName           */    "NctsUnloadingRemarksItemID", 
               /* propertyType         */     typeof(System.Guid), 
               /* isNullable           */     false, 
               /* isPrimaryKey         */     false, 
               /* isForeignkey         */     false, 
               /* sourceAccess         */     DataSourceAccessType.ReadWrite);
        /// <summary>
        /// Returns an EntityColumn instance associated with the underlying NctsUnloadingRemarksItemResultsOfControlDataTable's NctsResultsOfControlIDColumn.
        /// </summary>
        public static readonly EntityColumn NctsResultsOfControlIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItemResultsOfControl), 
                /* columnName           */    "NctsResultsOfControlID", 
               /* propertyType         */     typeof(System.Guid), 
               /* isNullable           */     false, 
               /* isPrimaryKey         */     false, 
               /* isForeignkey         */     false, 
               /* sourceAccess         */     DataSourceAccessType.ReadWrite);
        #endregion
    }
}
