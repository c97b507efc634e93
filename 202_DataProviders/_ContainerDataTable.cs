namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	using System;
    using System.Data;
    using System.Data.Common;
	using System.Runtime.Serialization;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	/// <summary>
	/// ContainerDataTable is the base class representation of the table 'Container'
	/// </summary>
	/// <remarks>
	/// This class belongs to the base class hierarchy and should never be modified. It 
	/// contains all columns that exist in the database table.
	/// To customize the behavior of a Container instance you may modify the Container class.
	/// </remarks>
	[Serializable(), BindingBrowsable(false)]
	public class ContainerDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
	{
		#region Private data members
		private DataColumn mContainerIDColumn;
		private DataColumn mItemIDColumn;
		private DataColumn mNumberColumn;
		private DataColumn mRowVersionColumn;
		#endregion

		#region Construction and Finalization Routines
		/// <summary>
		/// Default constructor
		/// </summary>
		public ContainerDataTable()
		{
		}

        /// <summary>Constructor used during deserialization</summary>
        protected ContainerDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
        #endregion // Construction and Finalization Routines

        /// <summary>Delegate to create a new ContainerDataRow row.</summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new Container(pRowBuilder);
        }

        /// <summary>
        /// Returns the type of the row that will be contained in the table
        /// </summary>
        /// <returns>The type</returns>
    	protected override System.Type GetRowType()
		{
    		return typeof(Container);
    	}

		/// <summary>
		/// Returns the DataSource key that is defined as the metadata for this table.
		/// </summary>
		/// <returns>The data source key (typed as a string).</returns>
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}

        #region Column accessor properties

		/// <summary>
		/// The ContainerID column accessor.
		/// </summary>
		public DataColumn ContainerIDColumn
		{
			get
			{
				if( mContainerIDColumn != null )
					return mContainerIDColumn;

				mContainerIDColumn = GetColumn("ContainerID", true);

				return mContainerIDColumn;
			}
		}

		/// <summary>
		/// The ItemID column accessor.
		/// </summary>
		public DataColumn ItemIDColumn
		{
			get
			{
				if( mItemIDColumn != null )
					return mItemIDColumn;

				mItemIDColumn = GetColumn("ItemID", true);

				return mItemIDColumn;
			}
		}

		/// <summary>
		/// The Number column accessor.
		/// </summary>
		public DataColumn NumberColumn
		{
			get
			{
				if( mNumberColumn != null )
					return mNumberColumn;

				mNumberColumn = GetColumn("Number", true);

				return mNumberColumn;
			}
		}

		/// <summary>
		/// The RowVersion column accessor.
		/// </summary>
		public DataColumn RowVersionColumn
		{
			get
			{
				if( mRowVersionColumn != null )
					return mRowVersionColumn;

				mRowVersionColumn = GetColumn("RowVersion", true);

				return mRowVersionColumn;
			}
		}

        #endregion // End of Column accessor properties

        #region Table Mapping

        // creates the mapping info between this table and our source table in our persistent store
        // creates a default concurrency strategy based upon our source table.
        /// <summary>
        /// Generates information to map the relationship between the table and its source in the database. 
        /// </summary>
        /// <returns>Table mapping info.</returns>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
            
            tableMapping.SourceOwnerName = "Declaration";
			tableMapping.SourceTableName = "Container";
            
            tableMapping.ConcurrencyColumnName = "RowVersion";
            tableMapping.SourceColumnNames = "*";
            
			DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("ContainerID", "ContainerID");
			columnMappings.Add("ItemID", "ItemID");
			columnMappings.Add("Number", "Number");
			columnMappings.Add("RowVersion", "RowVersion");
            return tableMapping;
        }
        
        #endregion
  
        #region Update Pipeline

		// customizes Rdb Update expressions 
		/// <summary>
		/// Customizes Rdb Update expressions.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();

			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
			
		}
        #endregion

        #region Misc Column Initialization

        /// <summary>
        /// Initializes metadata properties associated with each of the columns in this 'Container' table.
        /// </summary>
        /// <remarks>
        /// InitColumnProperties is called by DevForce and does not normally need to be called directly.
        /// </remarks>
        public override void InitColumnProperties()
        {
			base.InitColumnProperties();

			ContainerIDColumn.Caption = "ContainerID";
			ItemIDColumn.Caption = "ItemID";
			NumberColumn.Caption = "Number";
			RowVersionColumn.Caption = "RowVersion";
        }
		#endregion
			    
    }
}
