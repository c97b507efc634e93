/*
 * Defines the typed row and table classes through which Package and PackageKind records are read
 * and written as in-memory DataRows. Each column is exposed as a property whose getter or setter
 * first offers the call to GetInterceptor or SetInterceptor and otherwise falls back to a private
 * ...Impl method that goes through GetColumnValue or SetColumnValue. The DataColumn objects come
 * from the owning typed table through TypedTable, and PackageKindDataTable looks each one up by
 * name on first use and caches it. Package and PackageKind are linked by the PackageKind_Package
 * relation: a package's PackageKind setter writes the kind's key into KindID, and a kind lists its
 * child packages through Packages. PackageKindDataTable also creates PackageKind rows for new
 * records and builds the mapping between its columns and the Declaration.PackageKind source table.
 */
using System;
using System.ComponentModel;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	#region Entities

	#region Package
	/// <summary>
	/// Table Package
	/// </summary>
	[Serializable]
	abstract public class PackageDataRow : DeclarationBusinessObjectBase, FensaFen.Persistence.Rdb.IRdbEntity
	{

	    #region Static Entity Columns
 
		/// <summary>
		/// PackageIDEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn PackageIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Package), "PackageID", typeof(System.Guid), false, true, false, default(FensaFen.Persistence.DataSourceAccessType));


		/// <summary>
		/// ItemIDEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ItemIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Package), "ItemID", typeof(System.Guid), false, false, false, default(FensaFen.Persistence.DataSourceAccessType));


		/// <summary>
		/// KindIDEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn KindIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Package), "KindID", typeof(System.Guid), false, false, false, default(FensaFen.Persistence.DataSourceAccessType));


		/// <summary>
		/// NumberOfPackagesEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn NumberOfPackagesEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Package), "NumberOfPackages", typeof(int), true, false, false, default(FensaFen.Persistence.DataSourceAccessType));


		/// <summary>
		/// MarksEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn MarksEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Package), "Marks", typeof(string), true, false, false, default(FensaFen.Persistence.DataSourceAccessType));


		/// <summary>
		/// RowVersionEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Package), "RowVersion", typeof(int), false, false, false, default(FensaFen.Persistence.DataSourceAccessType));

 	    #endregion

	    #region Constructor

		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		/// <param name="pRowBuilder">A DataRowBuilder object</param>
		protected PackageDataRow(System.Data.DataRowBuilder pRowBuilder)
         : base(pRowBuilder)
		{
		}
		#endregion

        #region Public Properties

        /// <summary>
        /// Returns a strongly typed DataTable
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public PackageDataTable TypedTable
        {
            get
            {
                // The cast assumes the row belongs to a PackageDataTable; a row held by a table of
                // any other type makes this getter throw InvalidCastException.
                return (PackageDataTable)base.Table;
            }
        }

        /// <summary>
        /// Returns the type of the strongly typed DataTable
        /// </summary>
        /// <returns>A System.Type object</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType()
        {
            // Static, so the table type can be found without a row instance; it names the same
            // class that TypedTable casts to.
            return typeof(PackageDataTable);
        }

        /// <summary>
        /// SqlWhereClause
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                // Virtual with a constant body, so a derived row type can supply its own clause by
                // overriding it.
                return "";
            }
        }

        /// <summary>
        /// ForceSqlDistinct
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                // Returns false at this level; like SqlWhereClause it is virtual so a derived row
                // type can change it.
                return false;
            }
        }

        #region Item

        /// <summary>
        /// Gets or sets the parent Item
        /// </summary>
        [FensaFen.Persistence.RelationProperty("Item_Package", FensaFen.Persistence.QueryDirection.ToParent)]
        public virtual Item Item
        {
            get
            {
                Item result;
                // GetInterceptor receives the property name and a delegate to GetItemImpl; when it
                // returns true its out value is returned as is, otherwise the getter calls
                // GetItemImpl directly. Every property getter in this file follows this shape.
                if (this.GetInterceptor<Item>("Item", new FensaFen.Persistence.Entity.PropertyGetterCore<Item>(GetItemImpl), out result))
                    return result;
                return GetItemImpl();
            }
            set
            {
                // When SetInterceptor returns false the setter falls back to calling SetItemImpl
                // itself; a true result ends the call there. All setters in this file share this
                // shape.
                if (!this.SetInterceptor<Item>("Item", value, new FensaFen.Persistence.Entity.PropertySetterCore<Item>(SetItemImpl)))
                    SetItemImpl(value);
            }
        }

        private Item GetItemImpl()
        {
            // Resolves the parent through the Item_Package relation, the same name given in the
            // RelationProperty attribute, using the persistence manager's default query strategy
            // rather than one chosen by the caller.
            return this.GetParent<Item>(EntityRelations.Item_Package, base.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetItemImpl(Item value)
        {
            // A null parent clears the foreign key with SetNull; otherwise SetColumnValue receives
            // the parent and its ItemIDColumn, so this row's ItemIDColumn is filled from the
            // parent's key column rather than from a value passed in.
            if (value == null)
                base.SetNull(ItemIDColumn);
            else
                this.SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);
            // Raised after either branch and named Item, not ItemID; the ItemID setter below
            // raises no PropertyChanged of its own in this code.
            OnPropertyChanged(new PropertyChangedEventArgs("Item"));
        }

        #endregion Item

        #region PackageKind

        /// <summary>
        /// Gets or sets the parent PackageKind
        /// </summary>
        [FensaFen.Persistence.RelationProperty("PackageKind_Package", FensaFen.Persistence.QueryDirection.ToParent)]
        public virtual PackageKind PackageKind
        {
            get
            {
                PackageKind result;
                // Same interceptor-then-fallback pattern as the Item property.
                if (this.GetInterceptor<PackageKind>("PackageKind", new FensaFen.Persistence.Entity.PropertyGetterCore<PackageKind>(GetPackageKindImpl), out result))
                    return result;
                return GetPackageKindImpl();
            }
            set
            {
                if (!this.SetInterceptor<PackageKind>("PackageKind", value, new FensaFen.Persistence.Entity.PropertySetterCore<PackageKind>(SetPackageKindImpl)))
                    SetPackageKindImpl(value);
            }
        }

        private PackageKind GetPackageKindImpl()
        {
            // Uses the PackageKind_Package relation, which PackageKindDataRow.Packages queries in
            // the ToChildren direction.
            return this.GetParent<PackageKind>(EntityRelations.PackageKind_Package, base.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetPackageKindImpl(PackageKind value)
        {
            // Mirrors SetItemImpl: null clears KindIDColumn, and a kind fills KindIDColumn from
            // its PackageKindIDColumn, so the foreign key column here is named KindID while the
            // parent's key is named PackageKindID.
            if (value == null)
                base.SetNull(KindIDColumn);
            else
                this.SetColumnValue(KindIDColumn, value, value.PackageKindIDColumn);
            // Raised after either branch; a direct KindID assignment goes through SetKindIDImpl,
            // which raises no PropertyChanged itself.
            OnPropertyChanged(new PropertyChangedEventArgs("PackageKind"));
        }

        #endregion PackageKind

        #region PackageID

        /// <summary>
        /// Gets the PackageID DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PackageIDColumn
        {
            get
            {
                // Column objects are taken from the table rather than held per row, so all rows of
                // one table share the same DataColumn instances.
                return TypedTable.PackageIDColumn;
            }
        }

        /// <summary>
        /// Gets the PackageID.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid PackageID
        {
            // PackageID has a getter only, unlike ItemID and KindID, so the key cannot be assigned
            // through a property of this class.
            get
            {
                System.Guid result;
                if (this.GetInterceptor<System.Guid>("PackageID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetPackageIDImpl), out result))
                    return result;
                return GetPackageIDImpl();
            }
        }

        private System.Guid GetPackageIDImpl()
        {
            // The third argument to GetColumnValue is true exactly where the matching EntityColumn
            // has its fourth argument true (NumberOfPackages, Marks, Description, ModifiedOn) and
            // false everywhere else, as here for PackageID.
            return (System.Guid)this.GetColumnValue(PackageIDColumn, typeof(System.Guid), false);
        }

        #endregion PackageID

        #region ItemID

        /// <summary>
        /// Gets the ItemID DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn ItemIDColumn
        {
            get
            {
                return TypedTable.ItemIDColumn;
            }
        }

        /// <summary>
        /// Gets or sets the ItemID.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid ItemID
        {
            get
            {
                System.Guid result;
                if (this.GetInterceptor<System.Guid>("ItemID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetItemIDImpl), out result))
                    return result;
                return GetItemIDImpl();
            }
            set
            {
                if (!this.SetInterceptor<System.Guid>("ItemID", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.Guid>(SetItemIDImpl)))
                    SetItemIDImpl(value);
            }
        }

        private System.Guid GetItemIDImpl()
        {
            // The unboxing cast to Guid needs a value in the column; if GetColumnValue gave null
            // this cast would throw, whereas the int? cast in GetNumberOfPackagesImpl accepts
            // null.
            return (System.Guid)this.GetColumnValue(ItemIDColumn, typeof(System.Guid), false);
        }

        private void SetItemIDImpl(System.Guid value)
        {
            // Writes the raw key only; unlike SetItemImpl this method raises no PropertyChanged
            // itself, so code changing the parent by ID does not pass through the Item
            // notification path.
            this.SetColumnValue(ItemIDColumn, value);
        }

        #endregion ItemID

        #region KindID

        /// <summary>
        /// Gets the KindID DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn KindIDColumn
        {
            get
            {
                return TypedTable.KindIDColumn;
            }
        }

        /// <summary>
        /// Gets or sets the KindID.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid KindID
        {
            get
            {
                System.Guid result;
                if (this.GetInterceptor<System.Guid>("KindID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetKindIDImpl), out result))
                    return result;
                return GetKindIDImpl();
            }
            set
            {
                if (!this.SetInterceptor<System.Guid>("KindID", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.Guid>(SetKindIDImpl)))
                    SetKindIDImpl(value);
            }
        }

        private System.Guid GetKindIDImpl()
        {
            // Read with the false flag like ItemID, as KindIDEntityColumn has its fourth argument
            // false.
            return (System.Guid)this.GetColumnValue(KindIDColumn, typeof(System.Guid), false);
        }

        private void SetKindIDImpl(System.Guid value)
        {
            // Same as SetItemIDImpl, for the KindID foreign key that SetPackageKindImpl also
            // writes.
            this.SetColumnValue(KindIDColumn, value);
        }

        #endregion KindID

        #region NumberOfPackages

        /// <summary>
        /// Gets the NumberOfPackages DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn NumberOfPackagesColumn
        {
            get
            {
                return TypedTable.NumberOfPackagesColumn;
            }
        }

        /// <summary>
        /// Gets or sets the NumberOfPackages.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(int))]
        public virtual int? NumberOfPackages
        {
            get
            {
                int? result;
                if (this.GetInterceptor<int?>("NumberOfPackages", new FensaFen.Persistence.Entity.PropertyGetterCore<int?>(GetNumberOfPackagesImpl), out result))
                    return result;
                return GetNumberOfPackagesImpl();
            }
            set
            {
                if (!this.SetInterceptor<int?>("NumberOfPackages", value, new FensaFen.Persistence.Entity.PropertySetterCore<int?>(SetNumberOfPackagesImpl)))
                    SetNumberOfPackagesImpl(value);
            }
        }

        private int? GetNumberOfPackagesImpl()
        {
            // The column type passed is int, and the int? cast turns a null result into an empty
            // int? and a boxed int into a filled one; for example a stored 3 comes back as 3, a
            // null as no value.
            return (int?)this.GetColumnValue(NumberOfPackagesColumn, typeof(int), true);
        }

        private void SetNumberOfPackagesImpl(int? value)
        {
            // A null value is handed to SetColumnValue as is; how it is stored is decided there.
            this.SetColumnValue(NumberOfPackagesColumn, value);
        }

        #endregion NumberOfPackages

        #region Marks

        /// <summary>
        /// Gets the Marks DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn MarksColumn
        {
            get
            {
                return TypedTable.MarksColumn;
            }
        }

        /// <summary>
        /// Gets or sets the Marks.
        /// </summary>
        [FensaFen.Util.MaxTextLength(42)]
        [FensaFen.Util.DBDataType(typeof(string))]
        public virtual string Marks
        {
            get
            {
                string result;
                if (this.GetInterceptor<string>("Marks", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetMarksImpl), out result))
                    return result;
                return GetMarksImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("Marks", value, new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetMarksImpl)))
                    SetMarksImpl(value);
            }
        }

        private string GetMarksImpl()
        {
            // Passed true, like NumberOfPackages, matching the true fourth argument of
            // MarksEntityColumn; the string cast accepts a null result.
            return (string)this.GetColumnValue(MarksColumn, typeof(string), true);
        }

        private void SetMarksImpl(string value)
        {
            // Writes the string as given; the 42-character limit in the MaxTextLength attribute is
            // not checked in this method, so a longer value reaches SetColumnValue unchanged.
            this.SetColumnValue(MarksColumn, value);
        }

        #endregion Marks

        #region RowVersion

        /// <summary>
        /// Gets the RowVersion DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn RowVersionColumn
        {
            get
            {
                return TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// Gets or sets the RowVersion.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            get
            {
                int result;
                if (this.GetInterceptor<int>("RowVersion", new FensaFen.Persistence.Entity.PropertyGetterCore<int>(GetRowVersionImpl), out result))
                    return result;
                return GetRowVersionImpl();
            }
            set
            {
                if (!this.SetInterceptor<int>("RowVersion", value, new FensaFen.Persistence.Entity.PropertySetterCore<int>(SetRowVersionImpl)))
                    SetRowVersionImpl(value);
            }
        }

        private int GetRowVersionImpl()
        {
            // RowVersion is a non-nullable int read with the false flag, so it follows the same
            // unboxing rule as the Guid keys.
            return (int)this.GetColumnValue(RowVersionColumn, typeof(int), false);
        }

        private void SetRowVersionImpl(int value)
        {
            // Unlike PackageID, RowVersion can be assigned through the public property, and the
            // value goes straight into RowVersionColumn.
            this.SetColumnValue(RowVersionColumn, value);
        }

        #endregion RowVersion

        #endregion Public Properties
	}
	#endregion class PackageDataRow

	#region class PackageKindDataTable
	/// <summary>
	/// Class PackageKindDataTable
	/// </summary>
	[Serializable]
	[FensaFen.Util.BindingBrowsable(false)]
	public class PackageKindDataTable : DeclarationBusinessObjectBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
	    #region Fields

		/// <summary>
		/// Cached column lookups, each null until its property is first read; the five fields match
		/// the five columns paired in CreateTableMappingInfo.
		/// </summary>
		private System.Data.DataColumn mPackageKindIDColumn;
		private System.Data.DataColumn mCodeColumn;
		private System.Data.DataColumn mDescriptionColumn;
		private System.Data.DataColumn mModifiedOnColumn;
		private System.Data.DataColumn mIsBulkKindColumn;

	    #endregion Fields

	    #region Constructors

		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		public PackageKindDataTable()
         : base()
		{
		}
		/// <summary>
		/// Constructor for internal use only, may be destroyed at arbitrary times ...unsafe for external use
		/// </summary>
		/// <param name="pInfo"> pInfo</param>
		/// <param name="pContext"> pContext</param>
 		protected PackageKindDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
         : base(pInfo, pContext)
		{

		}
		#endregion

		#region Protected Methods


        #region NewRowFromBuilder
        /// <summary>
        /// Creates an instance of the PackageKind class
        /// </summary>
        /// <param name="pRowBuilder">pRowBuilder</param>
        /// <returns>
        /// An instance of the PackageKind class
        /// </returns>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) 
		{
			// Returns the sealed PackageKind type, whose DataRowBuilder constructor passes
			// straight to PackageKindDataRow, so rows built by this table are PackageKindDataRow
			// instances and their TypedTable cast back to this class succeeds.
			return new PackageKind(pRowBuilder); 
		}

        #endregion NewRowFromBuilder

        #region GetRowType
        /// <summary>
        /// GetRowType
        /// </summary>
        /// <returns>
        /// A System.Type object
        /// </returns>
        protected override System.Type GetRowType()
		{
			// Names the same class that NewRowFromBuilder creates, so the row type reported and
			// the rows built agree; changing one without the other would make them disagree.
			return typeof (PackageKind);
		}

        #endregion GetRowType
	
	    #region DataSourceKeyName
	    /// <summary>
	    /// Gets the DataSource key.
        /// </summary>
		public override string DataSourceKeyName
        {
            get
            {
                // A fixed literal, so every instance of this table reports the same data source
                // key.
                return @"default";
            }
		}
		#endregion  DataSourceKeyName

        #region TypeProperties
        #region PackageKindIDColumn

		/// <summary>
		/// Gets the PackageKindID DataColumn.
        /// </summary>
		public System.Data.DataColumn PackageKindIDColumn
		{
			get
			{
                // Lazy lookup: the first read asks GetColumn by name and stores the result, and
                // later reads return the stored column. If GetColumn gave null, nothing is kept
                // and the lookup runs again on the next read.
                if (mPackageKindIDColumn != null)
    				return mPackageKindIDColumn;
                mPackageKindIDColumn = GetColumn("PackageKindID", true);
    			return mPackageKindIDColumn;
			}
		}

        #endregion PackageKindIDColumn


        #region CodeColumn

		/// <summary>
		/// Gets the Code DataColumn.
        /// </summary>
		public System.Data.DataColumn CodeColumn
		{
			get
			{
                if (mCodeColumn != null)
    				return mCodeColumn;
                // Same lazy lookup as PackageKindIDColumn, keyed by the name Code.
                mCodeColumn = GetColumn("Code", true);
    			return mCodeColumn;
			}
		}

        #endregion CodeColumn


        #region DescriptionColumn

		/// <summary>
		/// Gets the Description DataColumn.
        /// </summary>
		public System.Data.DataColumn DescriptionColumn
		{
			get
			{
                if (mDescriptionColumn != null)
    				return mDescriptionColumn;
                // Same lazy lookup, keyed by the name Description.
                mDescriptionColumn = GetColumn("Description", true);
    			return mDescriptionColumn;
			}
		}

        #endregion DescriptionColumn


        #region ModifiedOnColumn

		/// <summary>
		/// Gets the ModifiedOn DataColumn.
        /// </summary>
		public System.Data.DataColumn ModifiedOnColumn
		{
			get
			{
                if (mModifiedOnColumn != null)
    				return mModifiedOnColumn;
                // Same lazy lookup, keyed by the name ModifiedOn.
                mModifiedOnColumn = GetColumn("ModifiedOn", true);
    			return mModifiedOnColumn;
			}
		}

        #endregion ModifiedOnColumn


        #region IsBulkKindColumn

		/// <summary>
		/// Gets the IsBulkKind DataColumn.
        /// </summary>
		public System.Data.DataColumn IsBulkKindColumn
		{
			get
			{
                if (mIsBulkKindColumn != null)
    				return mIsBulkKindColumn;
                // Same lazy lookup, keyed by the name IsBulkKind.
                mIsBulkKindColumn = GetColumn("IsBulkKind", true);
    			return mIsBulkKindColumn;
			}
		}

        #endregion IsBulkKindColumn


        #endregion TypeProperties

        #region CreateTableMappingInfo
        /// <summary>
        /// Creates the mapping between this table and its database source
        /// </summary>
        /// <returns>The table mapping information</returns>
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
        {
            // Builds a new RdbTableMappingInfo bound to this table on each call, so nothing from
            // an earlier mapping object is reused.
            FensaFen.Persistence.Rdb.RdbTableMappingInfo mappingInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
            // Owner and table name together identify the source as Declaration.PackageKind.
            mappingInfo.SourceOwnerName = "Declaration";
            mappingInfo.SourceTableName = "PackageKind";
            mappingInfo.ConcurrencyColumnName = "";
            // Requests the source columns with the wildcard rather than a listed set.
            mappingInfo.SourceColumnNames = "*";

            System.Data.Common.DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the five pairs added below, whatever the TableMapping
            // held before, so a repeated call does not stack duplicate entries.
            columnMappings.Clear();
            // Each pair maps a source column to the DataColumn of the same name, matching the
            // names GetColumn uses in the column properties above; renaming one side alone would
            // break that pairing.
            columnMappings.Add("PackageKindID", "PackageKindID");
            columnMappings.Add("Code", "Code");
            columnMappings.Add("Description", "Description");
            columnMappings.Add("ModifiedOn", "ModifiedOn");
            columnMappings.Add("IsBulkKind", "IsBulkKind");

            return mappingInfo;
        }
        #endregion CreateTableMappingInfo

        #region UpdateTableMappingInfo
        /// <summary>
        /// Synchronizes mapping with the DataColumnCollection if changes have been made
        /// </summary>
      	protected override void UpdateTableMappingInfo() 
		{
		   // Only delegates to the base class; the mapping built in CreateTableMappingInfo gets no
		   // extra adjustment here.
		   base.UpdateTableMappingInfo();
		}
		#endregion UpdateTableMappingInfo
       #endregion Protected Methods

		#region Public Methods

        #region InitColumnProperties
        /// <summary>
        /// InitColumnProperties
        /// </summary>
        public override void InitColumnProperties()
        {
			// Base setup runs first; reading each column property below also fills its cached
			// field if it was still empty, so after this call all five fields are looked up.
			base.InitColumnProperties();

            // Set column captions and labels (if localization support is used, this should be replaced by custom code)
            PackageKindIDColumn.Caption = "PackageKindID"; 
            // Captions are set to the raw column names, so a caption reads for example IsBulkKind
            // unless other code replaces it.
            CodeColumn.Caption = "Code"; 
            DescriptionColumn.Caption = "Description"; 
            ModifiedOnColumn.Caption = "ModifiedOn"; 
            IsBulkKindColumn.Caption = "IsBulkKind"; 

        }

        #endregion InitColumnProperties

		#endregion Public Methods
	}

	#endregion class PackageKindDataTable

	#region PackageKind
	/// <summary>
	/// Table PackageKind
	/// </summary>
	[Serializable]
	abstract public class PackageKindDataRow : DeclarationBusinessObjectBase, FensaFen.Persistence.Rdb.IRdbEntity
	{

	    #region Static Entity Columns
 
		/// <summary>
		/// PackageKindIDEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn PackageKindIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(PackageKind), "PackageKindID", typeof(System.Guid), false, true, false, default(FensaFen.Persistence.DataSourceAccessType));


		/// <summary>
		/// CodeEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(PackageKind), "Code", typeof(string), false, false, false, default(FensaFen.Persistence.DataSourceAccessType));


		/// <summary>
		/// DescriptionEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(PackageKind), "Description", typeof(string), true, false, false, default(FensaFen.Persistence.DataSourceAccessType));


		/// <summary>
		/// ModifiedOnEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(PackageKind), "ModifiedOn", typeof(System.DateTime), true, false, false, default(FensaFen.Persistence.DataSourceAccessType));


		/// <summary>
		/// IsBulkKindEntityColumn
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn IsBulkKindEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(PackageKind), "IsBulkKind", typeof(bool), false, false, false, default(FensaFen.Persistence.DataSourceAccessType));

 	    #endregion

	    #region Constructor

		/// <summary>
		/// Constructor for internal use only
		/// </summary>
		/// <param name="pRowBuilder">A DataRowBuilder object</param>
		protected PackageKindDataRow(System.Data.DataRowBuilder pRowBuilder)
         : base(pRowBuilder)
		{
		}
		#endregion

        #region Public Properties

        /// <summary>
        /// Returns a strongly typed DataTable
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public PackageKindDataTable TypedTable
        {
            get
            {
                // As in PackageDataRow, the cast assumes the row belongs to a
                // PackageKindDataTable, which holds for rows created by that table's
                // NewRowFromBuilder.
                return (PackageKindDataTable)base.Table;
            }
        }

        /// <summary>
        /// Returns the type of the strongly typed DataTable
        /// </summary>
        /// <returns>A System.Type object</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType()
        {
            return typeof(PackageKindDataTable);
        }

        /// <summary>
        /// SqlWhereClause
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                // Constant and virtual, the same as the Package row's SqlWhereClause.
                return "";
            }
        }

        /// <summary>
        /// ForceSqlDistinct
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                // Returns false unless a derived row type overrides it.
                return false;
            }
        }

        #region Packages

        /// <summary>
        /// Gets the child Packages
        /// </summary>
        [FensaFen.Persistence.RelationProperty("PackageKind_Package", FensaFen.Persistence.QueryDirection.ToChildren)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<Package> Packages
        {
            get
            {
                FensaFen.Persistence.ReadOnlyEntityList<Package> result;
                // Packages has a getter only; it goes through the same interceptor-then-fallback
                // pattern as the other getters.
                if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<Package>>("Packages", new FensaFen.Persistence.Entity.PropertyGetterCore<FensaFen.Persistence.ReadOnlyEntityList<Package>>(GetPackagesImpl), out result))
                    return result;
                return GetPackagesImpl();
            }
        }

        private FensaFen.Persistence.ReadOnlyEntityList<Package> GetPackagesImpl()
        {
            // GetManagedChildren walks PackageKind_Package toward the children, the reverse of
            // Package.PackageKind, and returns a ReadOnlyEntityList, so a package is linked to a
            // kind by setting that package's PackageKind or KindID, not by adding to this list.
            return this.GetManagedChildren<Package>(EntityRelations.PackageKind_Package);
        }

        #endregion Packages

        #region PackageKindID

        /// <summary>
        /// Gets the PackageKindID DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PackageKindIDColumn
        {
            get
            {
                return TypedTable.PackageKindIDColumn;
            }
        }

        /// <summary>
        /// Gets the PackageKindID.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid PackageKindID
        {
            get
            {
                System.Guid result;
                // PackageKindID has a getter only, like PackageID, so the key cannot be assigned
                // through this class.
                if (this.GetInterceptor<System.Guid>("PackageKindID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetPackageKindIDImpl), out result))
                    return result;
                return GetPackageKindIDImpl();
            }
        }

        private System.Guid GetPackageKindIDImpl()
        {
            // Unboxed to Guid with the false flag, the same rule as the other Guid keys.
            return (System.Guid)this.GetColumnValue(PackageKindIDColumn, typeof(System.Guid), false);
        }

        #endregion PackageKindID

        #region Code

        /// <summary>
        /// Gets the Code DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CodeColumn
        {
            get
            {
                return TypedTable.CodeColumn;
            }
        }

        /// <summary>
        /// Gets or sets the Code.
        /// </summary>
        [FensaFen.Util.MaxTextLength(2)]
        [FensaFen.Util.DBDataType(typeof(string))]
        public virtual string Code
        {
            get
            {
                string result;
                if (this.GetInterceptor<string>("Code", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetCodeImpl), out result))
                    return result;
                return GetCodeImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("Code", value, new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetCodeImpl)))
                    SetCodeImpl(value);
            }
        }

        private string GetCodeImpl()
        {
            // Read with the false flag although it is a string, matching CodeEntityColumn's false
            // fourth argument, while Description uses true.
            return (string)this.GetColumnValue(CodeColumn, typeof(string), false);
        }

        private void SetCodeImpl(string value)
        {
            // Written as given; the two-character limit in the MaxTextLength attribute is not
            // checked in this method, so a longer code reaches SetColumnValue unchanged.
            this.SetColumnValue(CodeColumn, value);
        }

        #endregion Code

        #region Description

        /// <summary>
        /// Gets the Description DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn DescriptionColumn
        {
            get
            {
                return TypedTable.DescriptionColumn;
            }
        }

        /// <summary>
        /// Gets or sets the Description.
        /// </summary>
        [FensaFen.Util.MaxTextLength(100)]
        [FensaFen.Util.DBDataType(typeof(string))]
        public virtual string Description
        {
            get
            {
                string result;
                if (this.GetInterceptor<string>("Description", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetDescriptionImpl), out result))
                    return result;
                return GetDescriptionImpl();
            }
            set
            {
                if (!this.SetInterceptor<string>("Description", value, new FensaFen.Persistence.Entity.PropertySetterCore<string>(SetDescriptionImpl)))
                    SetDescriptionImpl(value);
            }
        }

        private string GetDescriptionImpl()
        {
            // Passed true, like Marks, matching the true fourth argument of
            // DescriptionEntityColumn.
            return (string)this.GetColumnValue(DescriptionColumn, typeof(string), true);
        }

        private void SetDescriptionImpl(string value)
        {
            // Written as given; the 100-character limit in the attribute is not checked here.
            this.SetColumnValue(DescriptionColumn, value);
        }

        #endregion Description

        #region ModifiedOn

        /// <summary>
        /// Gets the ModifiedOn DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn ModifiedOnColumn
        {
            get
            {
                return TypedTable.ModifiedOnColumn;
            }
        }

        /// <summary>
        /// Gets or sets the ModifiedOn.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime? ModifiedOn
        {
            get
            {
                System.DateTime? result;
                if (this.GetInterceptor<System.DateTime?>("ModifiedOn", new FensaFen.Persistence.Entity.PropertyGetterCore<System.DateTime?>(GetModifiedOnImpl), out result))
                    return result;
                return GetModifiedOnImpl();
            }
            set
            {
                if (!this.SetInterceptor<System.DateTime?>("ModifiedOn", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.DateTime?>(SetModifiedOnImpl)))
                    SetModifiedOnImpl(value);
            }
        }

        private System.DateTime? GetModifiedOnImpl()
        {
            // Read with column type DateTime and cast to DateTime?, so a null result becomes an
            // empty value and a stored date a filled one.
            return (System.DateTime?)this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
        }

        private void SetModifiedOnImpl(System.DateTime? value)
        {
            // ModifiedOn changes only when a caller assigns it; no other setter in this class
            // updates it.
            this.SetColumnValue(ModifiedOnColumn, value);
        }

        #endregion ModifiedOn

        #region IsBulkKind

        /// <summary>
        /// Gets the IsBulkKind DataColumn.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn IsBulkKindColumn
        {
            get
            {
                return TypedTable.IsBulkKindColumn;
            }
        }

        /// <summary>
        /// Gets or sets the IsBulkKind.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(bool))]
        public virtual bool IsBulkKind
        {
            get
            {
                bool result;
                if (this.GetInterceptor<bool>("IsBulkKind", new FensaFen.Persistence.Entity.PropertyGetterCore<bool>(GetIsBulkKindImpl), out result))
                    return result;
                return GetIsBulkKindImpl();
            }
            set
            {
                if (!this.SetInterceptor<bool>("IsBulkKind", value, new FensaFen.Persistence.Entity.PropertySetterCore<bool>(SetIsBulkKindImpl)))
                    SetIsBulkKindImpl(value);
            }
        }

        private bool GetIsBulkKindImpl()
        {
            // A bool read with the false flag, so the unboxing cast needs a stored bool value.
            return (bool)this.GetColumnValue(IsBulkKindColumn, typeof(bool), false);
        }

        private void SetIsBulkKindImpl(bool value)
        {
            // Written straight into IsBulkKindColumn; like the other plain setters it raises no
            // PropertyChanged itself.
            this.SetColumnValue(IsBulkKindColumn, value);
        }

        #endregion IsBulkKind

        #endregion Public Properties
	}
	#endregion class PackageKindDataRow
	#endregion Entities
}
