/*
 * Defines the typed ADO.NET table and the abstract row base for warehouse location records, which
 * are mapped to the Ccsuk ErtsWarehouseLocation source table. The table looks up each of its ten
 * DataColumn objects on first access and caches it. It builds a column mapping that names
 * RowVersion as the concurrency column and has updates write RowVersion+1. Rows reach their
 * columns through TypedTable, which casts the owning Table. Each row property first offers the
 * read or write to GetInterceptor or SetInterceptor and otherwise falls back to a private Impl
 * method that reads or writes the row's column. Two parent properties resolve related Badge and
 * ErtsGoodsOnHand rows through EntityRelations and write the linking column when assigned.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.Serialization;

// FensaFen namespaces
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// The typed data table for ErtsWarehouseLocation. 
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    [Serializable()]
    public class ErtsWarehouseLocationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable 
    {
        //Column members.
        private DataColumn mErtsWarehouseLocationIDColumn;
        /// <summary>
        /// Each of these fields, like the one above, stays null until its column property first
        /// runs. The property then stores the result of GetColumn here and reuses it on every later
        /// call.
        /// </summary>
        private DataColumn mBadgeIDColumn;
        private DataColumn mLocationColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mIsActiveColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mRowVersionColumn;

        /// <summary>
        /// Initializes a new instance of ErtsWarehouseLocationDataTable.
        /// </summary>
        public ErtsWarehouseLocationDataTable()
        {
        }
        
        /// <summary>
        /// Serialization constructor.
        /// </summary>
        protected ErtsWarehouseLocationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, StreamingContext pContext)
         : base(pInfo, pContext) 
        {
        }
        
        /// <summary>
        /// Creates a new ErtsWarehouseLocation record.
        /// </summary>
        /// <param name="pRowBuilder">Source builder.</param>
        /// <returns>New instance of ErtsWarehouseLocation.</returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            // The table creates rows of the concrete ErtsWarehouseLocation type because
            // ErtsWarehouseLocationDataRow is abstract. This must stay in step with GetRowType
            // below, which names the same type.
            return new ErtsWarehouseLocation(pRowBuilder);
        }

        /// <summary>
        /// Gets the type for a ErtsWarehouseLocation entity.
        /// </summary>
        protected override System.Type GetRowType()
        {
            // Reports the same type that NewRowFromBuilder instantiates. Changing one without the
            // other leaves the table describing rows of a type it does not create.
            return typeof(ErtsWarehouseLocation);
        }

        /// <summary>
        /// Table's DataSourceKeyName.
        /// </summary>
        public override string DataSourceKeyName 
        {
            // A fixed key, identical for every instance of this table, overriding the base
            // property.
            get {return "default";}
        }

        /// <summary>
        /// Gets the ErtsWarehouseLocationID column.
        /// </summary>
        public DataColumn ErtsWarehouseLocationIDColumn
        {
            get
            {
                // Fast path: once the column has been found, later calls return the cached object
                // without calling GetColumn again. If GetColumn returns null, nothing is cached
                // and the lookup repeats on the next call.
                if (mErtsWarehouseLocationIDColumn != null) return mErtsWarehouseLocationIDColumn;
                // Looks the column up by name. The name must match the one used in
                // CreateTableMappingInfo and InitColumnProperties, and all ten column properties
                // here follow the same lazy pattern.
                mErtsWarehouseLocationIDColumn = GetColumn("ErtsWarehouseLocationID", true);
                return mErtsWarehouseLocationIDColumn;
            }
        }

        /// <summary>
        /// Gets the BadgeID column.
        /// </summary>
        public DataColumn BadgeIDColumn
        {
            get
            {
                if (mBadgeIDColumn != null) return mBadgeIDColumn;
                // BadgeID is also the column that SetBadgeImpl on the row writes when a parent
                // Badge is assigned or cleared.
                mBadgeIDColumn = GetColumn("BadgeID", true);
                return mBadgeIDColumn;
            }
        }

        /// <summary>
        /// Gets the Location column.
        /// </summary>
        public DataColumn LocationColumn
        {
            get
            {
                if (mLocationColumn != null) return mLocationColumn;
                mLocationColumn = GetColumn("Location", true);
                return mLocationColumn;
            }
        }

        /// <summary>
        /// Gets the Description column.
        /// </summary>
        public DataColumn DescriptionColumn
        {
            get
            {
                if (mDescriptionColumn != null) return mDescriptionColumn;
                // Description is the only column whose row getter passes true as the third
                // GetColumnValue argument.
                mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }

        /// <summary>
        /// Gets the IsActive column.
        /// </summary>
        public DataColumn IsActiveColumn
        {
            get
            {
                if (mIsActiveColumn != null) return mIsActiveColumn;
                mIsActiveColumn = GetColumn("IsActive", true);
                return mIsActiveColumn;
            }
        }

        /// <summary>
        /// Gets the CreatedOn column.
        /// </summary>
        public DataColumn CreatedOnColumn
        {
            get
            {
                if (mCreatedOnColumn != null) return mCreatedOnColumn;
                mCreatedOnColumn = GetColumn("CreatedOn", true);
                return mCreatedOnColumn;
            }
        }

        /// <summary>
        /// Gets the CreatedBy column.
        /// </summary>
        public DataColumn CreatedByColumn
        {
            get
            {
                if (mCreatedByColumn != null) return mCreatedByColumn;
                mCreatedByColumn = GetColumn("CreatedBy", true);
                return mCreatedByColumn;
            }
        }

        /// <summary>
        /// Gets the ModifiedOn column.
        /// </summary>
        public DataColumn ModifiedOnColumn
        {
            get
            {
                if (mModifiedOnColumn != null) return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn;
            }
        }

        /// <summary>
        /// Gets the ModifiedBy column.
        /// </summary>
        public DataColumn ModifiedByColumn
        {
            get
            {
                if (mModifiedByColumn != null) return mModifiedByColumn;
                mModifiedByColumn = GetColumn("ModifiedBy", true);
                return mModifiedByColumn;
            }
        }

        /// <summary>
        /// Gets the RowVersion column.
        /// </summary>
        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                // RowVersion is the column named as the concurrency column in
                // CreateTableMappingInfo and given an increment expression in
                // UpdateTableMappingInfo.
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }

        /// <summary>
        /// Initializes the TableMappingInfo object for ErtsWarehouseLocation.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            // Create Rdb mapping.
		    RdbTableMappingInfo	mappingInfo = new RdbTableMappingInfo(this);
		    // Owner and table name together identify the stored table this DataTable maps to.
		    mappingInfo.SourceOwnerName = "Ccsuk";
		    mappingInfo.SourceTableName = "ErtsWarehouseLocation";
            // Names RowVersion as the concurrency column. It is also one of the ten columns mapped
            // below, and UpdateTableMappingInfo gives it an update expression.
            mappingInfo.ConcurrencyColumnName = "RowVersion";
            // An asterisk stands for every source column rather than a named list. The explicit
            // mappings that follow still decide which DataTable column each source column lands
            // in.
            mappingInfo.SourceColumnNames = "*";
            DataColumnMappingCollection columnMappings =
                mappingInfo.TableMapping.ColumnMappings;
            // Clearing first makes the ten Add calls start from an empty collection. ADO.NET's
            // DataColumnMappingCollection rejects a second mapping for a source column it already
            // holds, so leftover entries with these names would make the adds throw.
            columnMappings.Clear();
            // Each mapping pairs a source column (first argument) with a DataTable column of the
            // same name (second argument). If a source column were renamed, only the first
            // argument would change; the second must stay equal to the name passed to GetColumn.
            columnMappings.Add("ErtsWarehouseLocationID", "ErtsWarehouseLocationID");
            columnMappings.Add("BadgeID", "BadgeID");
            columnMappings.Add("Location", "Location");
            columnMappings.Add("Description", "Description");
            columnMappings.Add("IsActive", "IsActive");
            columnMappings.Add("CreatedOn", "CreatedOn");
            columnMappings.Add("CreatedBy", "CreatedBy");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            columnMappings.Add("ModifiedBy", "ModifiedBy");
            columnMappings.Add("RowVersion", "RowVersion");
            return mappingInfo;
        }

        /// <summary>
        /// Updates the TableMappingInfo object for ErtsWarehouseLocation.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            // The base runs first so that the RowVersion entry written next replaces anything the
            // base put under that key, instead of being overwritten by it.
            base.UpdateTableMappingInfo();
            // Maps RowVersion to the expression text RowVersion+1 instead of the row's held value,
            // so each saved update raises the stored number by one: a row stored at 7 is written
            // as 8.
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }

        /// <summary>
        /// Initialize columns properties.
        /// </summary>
        public override void InitColumnProperties()
        {
            // Base initialisation comes first, then the captions. Each caption is the column name
            // itself.
            base.InitColumnProperties();
            // Reading each column property here also triggers its lazy GetColumn lookup, so after
            // this method every field is filled unless GetColumn returned null.
            ErtsWarehouseLocationIDColumn.Caption = "ErtsWarehouseLocationID";
            BadgeIDColumn.Caption = "BadgeID";
            LocationColumn.Caption = "Location";
            DescriptionColumn.Caption = "Description";
            IsActiveColumn.Caption = "IsActive";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            RowVersionColumn.Caption = "RowVersion";
        }
    }

    /// <summary>
    /// Represents a strongly named ErtsWarehouseLocation entity.
    /// </summary>
    [Serializable()]
    public abstract class ErtsWarehouseLocationDataRow : CYRETIXBusinessObject, IRdbEntity 
    {
        //============== ErtsWarehouseLocationDataRow Constructors =================

        /// <summary>
        /// Initializes a new instance of ErtsWarehouseLocationDataRow.
        /// </summary>
        /// <param name="pRowBuilder">DataRowBuilder object used to create this row.
        /// </param>
        protected ErtsWarehouseLocationDataRow(DataRowBuilder pRowBuilder): base(pRowBuilder){}
    
        /// <summary>
        /// Gets the related ErtsWarehouseLocationDataTable.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ErtsWarehouseLocationDataTable TypedTable
        {
            // Every column property on the row goes through this cast. The row's Table must
            // therefore be an ErtsWarehouseLocationDataTable, as it is for rows made by that
            // table's NewRowFromBuilder; otherwise the cast throws InvalidCastException.
            get {return (ErtsWarehouseLocationDataTable)this.Table;}
        }

        /// <summary>
        /// Gets the data table type for entity type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType()
        {
            // Static counterpart of TypedTable: it gives the table type without needing a row
            // instance.
            return (typeof(ErtsWarehouseLocationDataTable));
        }

        /// <summary>
        /// A string representing the where clause to append to the query for an IEntityQuery that is querying for Properties.   
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            // Constant here. Because the property is virtual, a derived entity class can override
            // it to supply its own clause for property queries.
            get {return "";}
        }

        /// <summary>
        /// Setting ForceSqlDistinct to True will enforce a DataBase query DistinctRows.
        /// </summary>
        [FensaFen.Util.BindingBrowsableAttribute(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            // Returns false unless a derived class overrides it.
            get {return false;} 
        }

        // Relation parents' properties.

        /// <summary>
        /// Gets/sets the parent Badge.
        /// </summary>
        [RelationProperty("Badge_ErtsWarehouseLocation",QueryDirection.ParentQuery)]
        public virtual Badge Badge
        {
            // The read is offered to the interceptor first. When it returns true, its out value is
            // returned as is; otherwise GetBadgeImpl loads the parent through the relation.
            get{Badge val; if(this.GetInterceptor<Badge>("Badge", GetBadgeImpl, out val)){return val;} return GetBadgeImpl();}
            // A true result from SetInterceptor means it has handled the assignment, so the
            // default write is skipped. A false result falls through to SetBadgeImpl.
            set{if(!this.SetInterceptor<Badge>("Badge", value, SetBadgeImpl)){SetBadgeImpl(value);}}
        }

        private Badge GetBadgeImpl()
        {
            // Looks up the parent through the Badge_ErtsWarehouseLocation relation, using whatever
            // PersistenceManager.DefaultQueryStrategy is when the call runs.
            return GetParent<Badge>(EntityRelations.Badge_ErtsWarehouseLocation, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetBadgeImpl(Badge value)
        {
            // Clearing the parent sets this row's BadgeID column to null. Assigning one copies the
            // value of the parent's own BadgeID column into it.
            if (value == null)
                this.SetNull(this.BadgeIDColumn);
            else
                this.SetColumnValue(this.BadgeIDColumn, value, value.BadgeIDColumn);
            // Raised after either branch, so listeners see a change named Badge for a clear as
            // well as for an assignment.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
        }

        /// <summary>
        /// Gets/sets the parent ErtsGoodsOnHand.
        /// </summary>
        [
            RelationProperty("ErtsGoodsOnHand_ErtsWarehouseLocation",QueryDirection.ParentQuery)
        ]
        public virtual ErtsGoodsOnHand ErtsGoodsOnHand
        {
            // Same interceptor-then-relation order as Badge: a true result from GetInterceptor
            // bypasses the relation lookup entirely.
            get{ErtsGoodsOnHand val; if(this.GetInterceptor<ErtsGoodsOnHand>("ErtsGoodsOnHand", GetErtsGoodsOnHandImpl, out val)){return val;} return GetErtsGoodsOnHandImpl();}
            // The assignment goes to SetErtsGoodsOnHandImpl only when the interceptor declines it.
            set{if(!this.SetInterceptor<ErtsGoodsOnHand>("ErtsGoodsOnHand", value, SetErtsGoodsOnHandImpl)){SetErtsGoodsOnHandImpl(value);}}
        }

        private ErtsGoodsOnHand GetErtsGoodsOnHandImpl()
        {
            // Same lookup as for Badge, through the ErtsGoodsOnHand_ErtsWarehouseLocation relation
            // and the default query strategy.
            return GetParent<ErtsGoodsOnHand>(EntityRelations.ErtsGoodsOnHand_ErtsWarehouseLocation, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetErtsGoodsOnHandImpl(ErtsGoodsOnHand value)
        {
            // Here the linking column is this row's own ErtsWarehouseLocationID. Clearing the
            // parent nulls that column, and assigning one copies the parent's
            // ErtsWarehouseLocationID value into it.
            if (value == null)
                this.SetNull(this.ErtsWarehouseLocationIDColumn);
            else
                this.SetColumnValue(this.ErtsWarehouseLocationIDColumn, value, value.ErtsWarehouseLocationIDColumn);
            // Reported under the property name ErtsGoodsOnHand, not under the name of the column
            // that was written.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsGoodsOnHand"));
        }

        #region ErtsWarehouseLocationID


        /// <summary>
        /// Gets the ErtsWarehouseLocationIDColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn ErtsWarehouseLocationIDColumn
        {
            // Forwards to the table's cached column, so every row of the table shares one
            // DataColumn object.
            get {return TypedTable.ErtsWarehouseLocationIDColumn;}
        }

        /// <summary>
        /// Gets ErtsWarehouseLocationID. 
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid ErtsWarehouseLocationID
        {
            get 
            {
                System.Guid val;
                // This property has no setter, unlike the other scalar properties. Within this
                // class the column is written only by SetErtsGoodsOnHandImpl.
                if (this.GetInterceptor<System.Guid>("ErtsWarehouseLocationID", GetErtsWarehouseLocationIDImpl, out val)){
                    return val;
                }
                return GetErtsWarehouseLocationIDImpl();
            }
        }

        /// <summary>
        /// GetErtsWarehouseLocationIDImpl
        /// </summary>
        private System.Guid GetErtsWarehouseLocationIDImpl()
        {
            // Reads the column as a Guid, passing false as the third argument like every getter
            // except Description. If GetColumnValue returned null, unboxing to Guid would throw.
            return (System.Guid)this.GetColumnValue(this.ErtsWarehouseLocationIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Field identifier for ErtsWarehouseLocationID.
        /// </summary>
        public static readonly EntityColumn ErtsWarehouseLocationIDEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "ErtsWarehouseLocationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

        #endregion

        #region BadgeID


        /// <summary>
        /// Gets the BadgeIDColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn BadgeIDColumn
        {
            // This is the same column object that SetBadgeImpl writes when a parent Badge is
            // assigned.
            get {return TypedTable.BadgeIDColumn;}
        }

        /// <summary>
        /// Gets or sets BadgeID. 
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid BadgeID
        {
            get 
            {
                System.Guid val;
                // Interceptor first, column second: the pattern every scalar property below
                // repeats.
                if (this.GetInterceptor<System.Guid>("BadgeID", GetBadgeIDImpl, out val)){
                    return val;
                }
                return GetBadgeIDImpl();
            }
            set
            {
                // Writes the same column as assigning the Badge parent property, but this path
                // raises no Badge change notification of its own in this class.
                if (!this.SetInterceptor<System.Guid>("BadgeID", value, SetBadgeIDImpl))
                {
                    SetBadgeIDImpl(value);
                }
            }
        }

        /// <summary>
        /// GetBadgeIDImpl
        /// </summary>
        private System.Guid GetBadgeIDImpl()
        {
            // A Guid cannot hold null, so a null result from GetColumnValue would throw on
            // unboxing here.
            return (System.Guid)this.GetColumnValue(this.BadgeIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// SetBadgeIDImpl
        /// </summary>
        private void SetBadgeIDImpl(System.Guid value)
        {
            this.SetColumnValue(this.BadgeIDColumn, value);
        }

        /// <summary>
        /// Field identifier for BadgeID.
        /// </summary>
        public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "BadgeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion

        #region Location


        /// <summary>
        /// Gets the LocationColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn LocationColumn
        {
            get {return TypedTable.LocationColumn;}
        }

        /// <summary>
        /// Gets or sets Location. 
        /// </summary>
        [MaxTextLengthAttribute(15)]
        [DBDataTypeAttribute(typeof(string))]
        public virtual string Location
        {
            get 
            {
                string val;
                if (this.GetInterceptor<string>("Location", GetLocationImpl, out val)){
                    return val;
                }
                return GetLocationImpl();
            }
            set
            {
                // The length limit of 15 declared on this property is metadata; the setter itself
                // does no length check against it.
                if (!this.SetInterceptor<string>("Location", value, SetLocationImpl))
                {
                    SetLocationImpl(value);
                }
            }
        }

        /// <summary>
        /// GetLocationImpl
        /// </summary>
        private string GetLocationImpl()
        {
            // A reference-type cast, so a null returned by GetColumnValue passes through as a null
            // string rather than throwing.
            return (string)this.GetColumnValue(this.LocationColumn, typeof(string), false);
        }

        /// <summary>
        /// SetLocationImpl
        /// </summary>
        private void SetLocationImpl(string value)
        {
            this.SetColumnValue(this.LocationColumn, value);
        }

        /// <summary>
        /// Field identifier for Location.
        /// </summary>
        public static readonly EntityColumn LocationEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "Location", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion

        #region Description


        /// <summary>
        /// Gets the DescriptionColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn DescriptionColumn
        {
            get {return TypedTable.DescriptionColumn;}
        }

        /// <summary>
        /// Gets or sets Description. 
        /// </summary>
        [MaxTextLengthAttribute(50)]
        [DBDataTypeAttribute(typeof(string))]
        public virtual string Description
        {
            get 
            {
                string val;
                if (this.GetInterceptor<string>("Description", GetDescriptionImpl, out val)){
                    return val;
                }
                return GetDescriptionImpl();
            }
            set
            {
                // The limit of 50 declared on this property is not checked in this setter either.
                if (!this.SetInterceptor<string>("Description", value, SetDescriptionImpl))
                {
                    SetDescriptionImpl(value);
                }
            }
        }

        /// <summary>
        /// GetDescriptionImpl
        /// </summary>
        private string GetDescriptionImpl()
        {
            // Passes true where all other getters pass false. DescriptionEntityColumn is likewise
            // the only entity column whose fourth constructor argument is true.
            return (string)this.GetColumnValue(this.DescriptionColumn, typeof(string), true);
        }

        /// <summary>
        /// SetDescriptionImpl
        /// </summary>
        private void SetDescriptionImpl(string value)
        {
            this.SetColumnValue(this.DescriptionColumn, value);
        }

        /// <summary>
        /// Field identifier for Description.
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        #endregion

        #region IsActive


        /// <summary>
        /// Gets the IsActiveColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn IsActiveColumn
        {
            get {return TypedTable.IsActiveColumn;}
        }

        /// <summary>
        /// Gets or sets IsActive. 
        /// </summary>
        [DBDataTypeAttribute(typeof(bool))]
        public virtual bool IsActive
        {
            get 
            {
                bool val;
                // An interceptor value of false is returned as is when GetInterceptor reports
                // success. Only a false return from the interceptor itself reaches the column.
                if (this.GetInterceptor<bool>("IsActive", GetIsActiveImpl, out val)){
                    return val;
                }
                return GetIsActiveImpl();
            }
            set
            {
                if (!this.SetInterceptor<bool>("IsActive", value, SetIsActiveImpl))
                {
                    SetIsActiveImpl(value);
                }
            }
        }

        /// <summary>
        /// GetIsActiveImpl
        /// </summary>
        private bool GetIsActiveImpl()
        {
            // Casts straight to a non-nullable bool, so a null from GetColumnValue would throw on
            // unboxing.
            return (bool)this.GetColumnValue(this.IsActiveColumn, typeof(bool), false);
        }

        /// <summary>
        /// SetIsActiveImpl
        /// </summary>
        private void SetIsActiveImpl(bool value)
        {
            this.SetColumnValue(this.IsActiveColumn, value);
        }

        /// <summary>
        /// Field identifier for IsActive.
        /// </summary>
        public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion

        #region CreatedOn


        /// <summary>
        /// Gets the CreatedOnColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn CreatedOnColumn
        {
            get {return TypedTable.CreatedOnColumn;}
        }

        /// <summary>
        /// Gets or sets CreatedOn. 
        /// </summary>
        [DBDataTypeAttribute(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn
        {
            get 
            {
                System.DateTime val;
                // The interceptor may supply any DateTime. The column is read only when it
                // declines.
                if (this.GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out val)){
                    return val;
                }
                return GetCreatedOnImpl();
            }
            set
            {
                if (!this.SetInterceptor<System.DateTime>("CreatedOn", value, SetCreatedOnImpl))
                {
                    SetCreatedOnImpl(value);
                }
            }
        }

        /// <summary>
        /// GetCreatedOnImpl
        /// </summary>
        private System.DateTime GetCreatedOnImpl()
        {
            // Unboxes to DateTime; a null result from GetColumnValue would throw here, as in the
            // other value-type getters.
            return (System.DateTime)this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false);
        }

        /// <summary>
        /// SetCreatedOnImpl
        /// </summary>
        private void SetCreatedOnImpl(System.DateTime value)
        {
            // Stores the value as given; this setter does no conversion or range check on the
            // date.
            this.SetColumnValue(this.CreatedOnColumn, value);
        }

        /// <summary>
        /// Field identifier for CreatedOn.
        /// </summary>
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion

        #region CreatedBy


        /// <summary>
        /// Gets the CreatedByColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn CreatedByColumn
        {
            get {return TypedTable.CreatedByColumn;}
        }

        /// <summary>
        /// Gets or sets CreatedBy. 
        /// </summary>
        [MaxTextLengthAttribute(255)]
        [DBDataTypeAttribute(typeof(string))]
        public virtual string CreatedBy
        {
            get 
            {
                string val;
                if (this.GetInterceptor<string>("CreatedBy", GetCreatedByImpl, out val)){
                    return val;
                }
                return GetCreatedByImpl();
            }
            set
            {
                // The 255-character limit declared here is shared with ModifiedBy and is not
                // checked by this setter.
                if (!this.SetInterceptor<string>("CreatedBy", value, SetCreatedByImpl))
                {
                    SetCreatedByImpl(value);
                }
            }
        }

        /// <summary>
        /// GetCreatedByImpl
        /// </summary>
        private string GetCreatedByImpl()
        {
            // Passes false like the other non-Description getters; the string cast lets a null
            // through unchanged.
            return (string)this.GetColumnValue(this.CreatedByColumn, typeof(string), false);
        }

        /// <summary>
        /// SetCreatedByImpl
        /// </summary>
        private void SetCreatedByImpl(string value)
        {
            this.SetColumnValue(this.CreatedByColumn, value);
        }

        /// <summary>
        /// Field identifier for CreatedBy.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "CreatedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion

        #region ModifiedOn


        /// <summary>
        /// Gets the ModifiedOnColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn ModifiedOnColumn
        {
            get {return TypedTable.ModifiedOnColumn;}
        }

        /// <summary>
        /// Gets or sets ModifiedOn. 
        /// </summary>
        [DBDataTypeAttribute(typeof(System.DateTime))]
        public virtual System.DateTime ModifiedOn
        {
            get 
            {
                System.DateTime val;
                if (this.GetInterceptor<System.DateTime>("ModifiedOn", GetModifiedOnImpl, out val)){
                    return val;
                }
                return GetModifiedOnImpl();
            }
            set
            {
                // Routed through SetInterceptor like every other setter; only a false result
                // writes the column directly.
                if (!this.SetInterceptor<System.DateTime>("ModifiedOn", value, SetModifiedOnImpl))
                {
                    SetModifiedOnImpl(value);
                }
            }
        }

        /// <summary>
        /// GetModifiedOnImpl
        /// </summary>
        private System.DateTime GetModifiedOnImpl()
        {
            // Value-type unboxing again: the column must hold a DateTime for this cast to succeed.
            return (System.DateTime)this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), false);
        }

        /// <summary>
        /// SetModifiedOnImpl
        /// </summary>
        private void SetModifiedOnImpl(System.DateTime value)
        {
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }

        /// <summary>
        /// Field identifier for ModifiedOn.
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "ModifiedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion

        #region ModifiedBy


        /// <summary>
        /// Gets the ModifiedByColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn ModifiedByColumn
        {
            get {return TypedTable.ModifiedByColumn;}
        }

        /// <summary>
        /// Gets or sets ModifiedBy. 
        /// </summary>
        [MaxTextLengthAttribute(255)]
        [DBDataTypeAttribute(typeof(string))]
        public virtual string ModifiedBy
        {
            get 
            {
                string val;
                if (this.GetInterceptor<string>("ModifiedBy", GetModifiedByImpl, out val)){
                    return val;
                }
                return GetModifiedByImpl();
            }
            set
            {
                // The declared 255-character limit applies here too, with no check in the setter.
                if (!this.SetInterceptor<string>("ModifiedBy", value, SetModifiedByImpl))
                {
                    SetModifiedByImpl(value);
                }
            }
        }

        /// <summary>
        /// GetModifiedByImpl
        /// </summary>
        private string GetModifiedByImpl()
        {
            // Same read pattern as CreatedBy, including false as the third argument.
            return (string)this.GetColumnValue(this.ModifiedByColumn, typeof(string), false);
        }

        /// <summary>
        /// SetModifiedByImpl
        /// </summary>
        private void SetModifiedByImpl(string value)
        {
            this.SetColumnValue(this.ModifiedByColumn, value);
        }

        /// <summary>
        /// Field identifier for ModifiedBy.
        /// </summary>
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "ModifiedBy", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    
        #endregion

        #region RowVersion


        /// <summary>
        /// Gets the RowVersionColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual DataColumn RowVersionColumn
        {
            get {return TypedTable.RowVersionColumn;}
        }

        /// <summary>
        /// Gets or sets RowVersion. 
        /// </summary>
        [DBDataTypeAttribute(typeof(int))]
        public virtual int RowVersion
        {
            get 
            {
                int val;
                if (this.GetInterceptor<int>("RowVersion", GetRowVersionImpl, out val)){
                    return val;
                }
                return GetRowVersionImpl();
            }
            set
            {
                // Writing RowVersion directly changes the value held for the column named as
                // concurrency column in the table mapping.
                if (!this.SetInterceptor<int>("RowVersion", value, SetRowVersionImpl))
                {
                    SetRowVersionImpl(value);
                }
            }
        }

        /// <summary>
        /// GetRowVersionImpl
        /// </summary>
        private int GetRowVersionImpl()
        {
            // Unboxes to int; a null result from GetColumnValue would throw, as for the other
            // value-type getters.
            return (int)this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
        }

        /// <summary>
        /// SetRowVersionImpl
        /// </summary>
        private void SetRowVersionImpl(int value)
        {
            // Stores exactly the given number. The +1 expression from UpdateTableMappingInfo lives
            // in the table's update map, not in this setter.
            this.SetColumnValue(this.RowVersionColumn, value);
        }

        /// <summary>
        /// Field identifier for RowVersion.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ErtsWarehouseLocation), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    
        #endregion

    }
}
