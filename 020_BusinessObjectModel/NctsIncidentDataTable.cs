/*
 * Defines the typed data table that holds NctsIncident rows and maps them onto the Incident table
 * owned by Ncts. Row creation is overridden so new rows are NctsIncident objects. Each column
 * property looks its DataColumn up by name on first access and caches it in a private field.
 * CreateTableMappingInfo names the source table, the RowVersion concurrency column and a
 * one-to-one column map, and UpdateTableMappingInfo then makes updates increment RowVersion.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    [BindingBrowsable(false)]
    public class NctsIncidentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
		/// <summary>
		/// Cached column references, null until the matching property first reads them.
		/// </summary>
		private DataColumn mIncidentIDColumn;
		private DataColumn mEventIDColumn;
		private DataColumn mEndorsementCountryIDColumn;
		private DataColumn mInformationColumn;
		private DataColumn mEndorsementDateColumn;
		private DataColumn mEndorsementAuthorityColumn;
		private DataColumn mEndorsementPlaceColumn;
		private DataColumn mRowVersionColumn;


        public NctsIncidentDataTable()
        {
        }

        /// <summary>
        /// Deserialization constructor that passes the serialized state to the base table.
        /// </summary>
        protected NctsIncidentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }

        /// <summary>
        /// DataTable calls this whenever it builds a row, so new and loaded rows come back as
        /// NctsIncident; it must agree with GetRowType below.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new NctsIncident(pRowBuilder);
        }

        protected override Type GetRowType()
        {
            return typeof (NctsIncident);
        }

        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

		public DataColumn IncidentIDColumn
		{
			get
			{
				if (mIncidentIDColumn != null)
				    return mIncidentIDColumn;
				// The lookup result is stored so later reads return the field directly; every
				// column here is fetched with the same true argument.
				mIncidentIDColumn = GetColumn("IncidentID", true);
				return mIncidentIDColumn;
			}
		}

		public DataColumn EventIDColumn
		{
			get
			{
				if (mEventIDColumn != null)
				    return mEventIDColumn;
				mEventIDColumn = GetColumn("EventID", true);
				return mEventIDColumn;
			}
		}

		public DataColumn EndorsementCountryIDColumn
		{
			get
			{
				if (mEndorsementCountryIDColumn != null)
				    return mEndorsementCountryIDColumn;
				mEndorsementCountryIDColumn = GetColumn("EndorsementCountryID", true);
				return mEndorsementCountryIDColumn;
			}
		}

		public DataColumn InformationColumn
		{
			get
			{
				if (mInformationColumn != null)
				    return mInformationColumn;
				mInformationColumn = GetColumn("Information", true);
				return mInformationColumn;
			}
		}

		public DataColumn EndorsementDateColumn
		{
			get
			{
				if (mEndorsementDateColumn != null)
				    return mEndorsementDateColumn;
				mEndorsementDateColumn = GetColumn("EndorsementDate", true);
				return mEndorsementDateColumn;
			}
		}

		public DataColumn EndorsementAuthorityColumn
		{
			get
			{
				if (mEndorsementAuthorityColumn != null)
				    return mEndorsementAuthorityColumn;
				mEndorsementAuthorityColumn = GetColumn("EndorsementAuthority", true);
				return mEndorsementAuthorityColumn;
			}
		}

		public DataColumn EndorsementPlaceColumn
		{
			get
			{
				if (mEndorsementPlaceColumn != null)
				    return mEndorsementPlaceColumn;
				mEndorsementPlaceColumn = GetColumn("EndorsementPlace", true);
				return mEndorsementPlaceColumn;
			}
		}

		public DataColumn RowVersionColumn
		{
			get
			{
				if (mRowVersionColumn != null)
				    return mRowVersionColumn;
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}

        protected override TableMappingInfo CreateTableMappingInfo()
        {
			// Points the mapping at the Incident table owned by Ncts and selects all of its
			// columns.
			var tableMappingInfo = new RdbTableMappingInfo(this)
				{
					SourceOwnerName = "Ncts", SourceTableName = "Incident"
				};
			    // RowVersion is the concurrency column; its update rule is set in
			    // UpdateTableMappingInfo.
			    tableMappingInfo.ConcurrencyColumnName = "RowVersion";
				tableMappingInfo.SourceColumnNames = "*";
			
			var rdbColumnMappings = tableMappingInfo.TableMapping.ColumnMappings;					
			// Existing mappings are cleared before the eight one-to-one pairs are added, so each
			// table column keeps its source column's name.
			rdbColumnMappings.Clear();
				rdbColumnMappings.Add("IncidentID", "IncidentID");
				rdbColumnMappings.Add("EventID", "EventID");
				rdbColumnMappings.Add("EndorsementCountryID", "EndorsementCountryID");
				rdbColumnMappings.Add("Information", "Information");
				rdbColumnMappings.Add("EndorsementDate", "EndorsementDate");
				rdbColumnMappings.Add("EndorsementAuthority", "EndorsementAuthority");
				rdbColumnMappings.Add("EndorsementPlace", "EndorsementPlace");
				rdbColumnMappings.Add("RowVersion", "RowVersion");
			return tableMappingInfo;
        }

		protected override void UpdateTableMappingInfo()
		{
			// Base setup runs first so the RowVersion rule below is applied on top of it.
			base.UpdateTableMappingInfo();

            // Updates assign RowVersion from the expression Rowversion+1 rather than from the row
            // value, so a row stored with version 4 is written back as 5.
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "Rowversion+1";
		}

        public override void InitColumnProperties()
        {
			// Base properties are set up first; each caption is then set to the raw column name.
			base.InitColumnProperties();
IncidentIDColumn.Caption = "IncidentID";
EventIDColumn.Caption = "EventID";
EndorsementCountryIDColumn.Caption = "EndorsementCountryID";
InformationColumn.Caption = "Information";
EndorsementDateColumn.Caption = "EndorsementDate";
EndorsementAuthorityColumn.Caption = "EndorsementAuthority";
EndorsementPlaceColumn.Caption = "EndorsementPlace";
RowVersionColumn.Caption = "RowVersion";
        }
	}
}
