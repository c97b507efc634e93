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
    /// Represents the SadHeaderAiStatement table.
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class SadHeaderAiStatementDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
    {
        private DataColumn mSadHeaderAiStatementIDColumn;
        private DataColumn mSadHeaderIDColumn;
        private DataColumn mAiStatementIDColumn;
        private DataColumn mIsDeletedColumn;

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="SadHeaderAiStatementDataTable"/> class.
        /// </summary>
        public SadHeaderAiStatementDataTable()
        {
        }

        /// <summary>
        /// Initializes a new instance of <see cref="SadHeaderAiStatementDataTable"/> class using the specified <see cref="SerializationInfo"/> and <see cref="StreamingContext"/>.
        /// </summary>
        /// <param name="pInfo">The data for serializing or deserializing the table.</param>
        /// <param name="pContext">The source and destination of a given serialized stream and provides an additional caller-defined context.</param>
        protected SadHeaderAiStatementDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }

        #endregion ctor

        #region Overrides

        /// <summary>
        /// Creates a new SadHeaderAiStatement row.
        /// </summary>
        /// <param name="pRowBuilder">The data row factory builder that handles the actual instantiation of the SadHeaderAiStatement object.</param>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new SadHeaderAiStatement(pRowBuilder);
        }

        /// <summary>
        /// Returns the SadHeaderAiStatement type.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(SadHeaderAiStatement);
        }

        /// <summary>
        /// Returns a string that identifies the default data source for this table.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }


        #endregion Overrides

        #region Column Properties

      /// <summary>
      /// Gets the <see cref="DataColumn"/> for the <see cref="SadHeaderAiStatement.SadHeaderAiStatementID">SadHeaderAiStatementID</see> property.
      /// </summary>
        public DataColumn SadHeaderAiStatementIDColumn
        {
            get { return mSadHeaderAiStatementIDColumn ?? (mSadHeaderAiStatementIDColumn = GetColumn("SadHeaderAiStatementID", true)); }
        }

      /// <summary>
      /// Gets the <see cref="DataColumn"/> for the <see cref="SadHeaderAiStatement.SadHeaderID">SadHeaderID</see> property.
      /// </summary>
        public DataColumn SadHeaderIDColumn
        {
            get { return mSadHeaderIDColumn ?? (mSadHeaderIDColumn = GetColumn("SadHeaderID", true)); }
        }

      /// <summary>
      /// Gets the <see cref="DataColumn"/> for the <see cref="SadHeaderAiStatement.AiStatementID">AiStatementID</see> property.
      /// </summary>
        public DataColumn AiStatementIDColumn
        {
            get { return mAiStatementIDColumn ?? (mAiStatementIDColumn = GetColumn("AiStatementID", true)); }
        }

      /// <summary>
      /// Gets the <see cref="DataColumn"/> for the <see cref="SadHeaderAiStatement.IsDeleted">IsDeleted</see> property.
      /// </summary>
        public DataColumn IsDeletedColumn
        {
            get { return mIsDeletedColumn ?? (mIsDeletedColumn = GetColumn("IsDeleted", true)); }
        }


        #endregion Column Properties

        #region Table Mapping

        /// <summary>
        /// Creates the standard <see cref="FensaFen.Persistence.TableMappingInfo">table mapping</see> for the class.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
			RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);

			tableMappingInfo.SourceOwnerName = "Declaration";
            tableMappingInfo.SourceTableName = "SadHeaderAiStatement";

			tableMappingInfo.ConcurrencyColumnName = "";
            tableMappingInfo.SourceColumnNames = @"*";

			#region TableMapping
			DataColumnMappingCollection cm = tableMappingInfo.TableMapping.ColumnMappings;
			cm.Clear();
			cm.Add("SadHeaderAiStatementID","SadHeaderAiStatementID");
			cm.Add("SadHeaderID","SadHeaderID");
			cm.Add("AiStatementID","AiStatementID");
			cm.Add("IsDeleted","IsDeleted");
			#endregion


			return tableMappingInfo;
		}

        /// <summary>
        /// Updates the standard <see cref="FensaFen.Persistence.TableMappingInfo">table mapping</see> for the class.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        #endregion Table Mapping

        #region InitColumnProperties

        /// <summary>
        /// Initializes the DataColumn properties for the class.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();

            SadHeaderAiStatementIDColumn.Caption = "SadHeaderAiStatementID";
            SadHeaderIDColumn.Caption = "SadHeaderID";
            AiStatementIDColumn.Caption = "AiStatementID";
            IsDeletedColumn.Caption = "IsDeleted";

        }

        #endregion InitColumnProperties
    }
}
