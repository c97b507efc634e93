namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[Serializable()]
    [BindingBrowsableAttribute(false)]
    public class ItemFavouritesConfigurationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{
		private DataColumn mItemFavouritesConfigurationIDColumn;
		private DataColumn mPropertyUriColumn;
		private DataColumn mPropertyNameColumn;
		private DataColumn mPropertyPathColumn;
		private DataColumn mIsStoredColumn;

        /// <summary>
        /// Initializes a new instance of the <c>ItemFavouritesConfigurationDataTable</c> class.
        /// </summary>
        public ItemFavouritesConfigurationDataTable() : base()
		{
        }

        /// <summary>
        /// Initializes a new instance of the <c>ItemFavouritesConfigurationDataTable</c> class with the specified <see cref="SerializationInfo"/> and <see cref="StreamingContext"/>.
        /// </summary>
        /// <param name="pInfo">The data needed to serialize or deserialize an object.</param>
        /// <param name="pContext">Describes the source and destination of a given serialized stream.</param>
        protected ItemFavouritesConfigurationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
        }

        /// <summary>
        /// Creates a new <see cref="ItemFavouritesConfiguration"/> from the given <see cref="DataRowBuilder"/>.
        /// </summary>
        /// <param name="pRowBuilder">The builder from which the <see cref="DataRow"/> is to be initialized.</param>
        /// <returns>The newly created <see cref="ItemFavouritesConfiguration"/>.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new ItemFavouritesConfiguration(pRowBuilder);
		}
		
        /// <summary>
        /// Gets the <see cref="Type"/> of the current row in the table.
        /// </summary>
        /// <returns>The <see cref="Type"/> indicating the Row's type.</returns>
        protected override Type GetRowType()
        {
            return typeof(ItemFavouritesConfiguration);
        }

		/// <summary>
		/// Gets the <see cref="DataSourceKeyAttribute"/> <c>Name</c> value for the 
		/// <c>DataSourceKey</c> for the database hosting this entity type (typically 'default').
		///	</summary>
		/// <remarks>
		///	<para>
		///	See the class documentation for the <see cref="DataSourceKeyAttribute"/>
		/// for more information.
		///	</para>
		/// </remarks>
		public override string DataSourceKeyName
		{
			get
			{ 
				return "default";
			}
        }

		///	<summary>
		/// Gets the <see cref="DataColumn"/> named <c>ItemFavouritesConfigurationID</c>.
		///	</summary>
		public DataColumn ItemFavouritesConfigurationIDColumn
		{
			get
			{ 
				if (mItemFavouritesConfigurationIDColumn != null)
				{
					return mItemFavouritesConfigurationIDColumn;
				}
				mItemFavouritesConfigurationIDColumn = base.GetColumn("ItemFavouritesConfigurationID", true);
				return mItemFavouritesConfigurationIDColumn;
			}
		}

		///	<summary>
		/// Gets the <see cref="DataColumn"/> named <c>PropertyUri</c>.
		///	</summary>
		public DataColumn PropertyUriColumn
		{
			get
			{ 
				if (mPropertyUriColumn != null)
				{
					return mPropertyUriColumn;
				}
				mPropertyUriColumn = base.GetColumn("PropertyUri", true);
				return mPropertyUriColumn;
			}
		}

		///	<summary>
		/// Gets the <see cref="DataColumn"/> named <c>PropertyName</c>.
		///	</summary>
		public DataColumn PropertyNameColumn
		{
			get
			{ 
				if (mPropertyNameColumn != null)
				{
					return mPropertyNameColumn;
				}
				mPropertyNameColumn = base.GetColumn("PropertyName", true);
				return mPropertyNameColumn;
			}
		}

		///	<summary>
		/// Gets the <see cref="DataColumn"/> named <c>PropertyPath</c>.
		///	</summary>
		public DataColumn PropertyPathColumn
		{
			get
			{ 
				if (mPropertyPathColumn != null)
				{
					return mPropertyPathColumn;
				}
				mPropertyPathColumn = base.GetColumn("PropertyPath", true);
				return mPropertyPathColumn;
			}
		}

		///	<summary>
		/// Gets the <see cref="DataColumn"/> named <c>IsStored</c>.
		///	</summary>
		public DataColumn IsStoredColumn
		{
			get
			{ 
				if (mIsStoredColumn != null)
				{
					return mIsStoredColumn;
				}
				mIsStoredColumn = base.GetColumn("IsStored", true);
				return mIsStoredColumn;
			}
		}

        /// <summary>
        /// Creates the table level, provider specific table mapping.  
        /// </summary>
        /// <remarks>
        /// Note that this mapping is also used for both create and update operations.
        /// </remarks>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo rdbMappingInfo = new RdbTableMappingInfo(this)
            {
                SourceOwnerName = @"System",
                SourceTableName = @"ItemFavouritesConfiguration",
            };
            rdbMappingInfo.ConcurrencyColumnName = @"";
            rdbMappingInfo.SourceColumnNames = @"*";

            DataColumnMappingCollection columnMappings = rdbMappingInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add(@"ItemFavouritesConfigurationID", @"ItemFavouritesConfigurationID");
            columnMappings.Add(@"PropertyUri", @"PropertyUri");
            columnMappings.Add(@"PropertyName", @"PropertyName");
            columnMappings.Add(@"PropertyPath", @"PropertyPath");
            columnMappings.Add(@"IsStored", @"IsStored");

            return rdbMappingInfo;
        }
        
        /// <summary>
        /// Called after the table-level mapping is created via <see cref="CreateTableMappingInfo"/>.
        /// </summary>
        /// <remarks>
        /// Note that this mapping is also used for both create and update operations.
        /// </remarks>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

		/// <summary>
		/// Called after the table-level mapping is created via <see cref="CreateTableMappingInfo"/>.
        /// Performs the post mapping initialization of the logical entity column captions and ordinals.
        /// </summary>
		public override void InitColumnProperties()
        {
			base.InitColumnProperties();

			this.ItemFavouritesConfigurationIDColumn.Caption = @"ItemFavouritesConfigurationID";
			this.PropertyUriColumn.Caption = @"PropertyUri";
			this.PropertyNameColumn.Caption = @"PropertyName";
			this.PropertyPathColumn.Caption = @"PropertyPath";
			this.IsStoredColumn.Caption = @"IsStored";
		}
	}
}
