/*
 * Defines the typed table for export ocean role setting rows. It creates ExportOceanRoleSetting
 * rows and exposes its seven columns through properties that look each column up once and cache
 * it. It also describes how the table maps to the System.ExportOceanRoleSetting source for the
 * persistence layer. CreateTableMappingInfo pairs each column with a source column of the same
 * name and names no concurrency column, UpdateTableMappingInfo then adds an update entry for
 * RowVersion, and InitColumnProperties sets each column's caption to its own name. Every one of
 * these steps refers to columns by string literals, so renaming a column means changing it in each
 * method here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel
{
	/// <summary>
	/// Represents the strongly named DataTable class.
	///</summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class ExportOceanRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable
	{
		/// <summary>
		/// Backing fields for the column properties; each stays null until its property is first
		/// read.
		/// </summary>
		DataColumn mExportOceanRoleIDColumn;
		DataColumn mRoleIDColumn;
		DataColumn mNameColumn;
		DataColumn mHbolFreeTextColumn;
		DataColumn mAuthorisedForSDPColumn;
		DataColumn mDefaultRepresentationIDColumn;
		DataColumn mRowVersionColumn;

		public ExportOceanRoleSettingDataTable()
		{
		}

		/// <summary>
		/// Deserialization constructor; hands the serialized state to the base so a serialized
		/// table can be rebuilt.
		/// </summary>
		protected ExportOceanRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext)
			: base(pInfo, pContext)
		{
		}

		/// <summary>
		/// DataTable calls this whenever it creates a row, so every new row here is an
		/// ExportOceanRoleSetting; it must agree with the type GetRowType returns.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new ExportOceanRoleSetting(pRowBuilder);
		}

		protected override Type GetRowType()
		{
			return typeof(ExportOceanRoleSetting);
		}
		
        /// <summary>
        /// Data source key for this table, fixed to "default".
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

		/// <summary>
		/// The "PK_ExportOceanRoleSetting" primary key DataTable column.
		///</summary>
		public DataColumn ExportOceanRoleIDColumn		{
			get 			{
				if ((this.mExportOceanRoleIDColumn != null)) {
					return this.mExportOceanRoleIDColumn;
				}
				// Looks the column up by name once and caches it, so later reads return the same
				// DataColumn without another lookup.
				this.mExportOceanRoleIDColumn = base.GetColumn("ExportOceanRoleID", true);
				return this.mExportOceanRoleIDColumn;
			}
		}

		/// <summary>
		/// The "RoleID" DataTable column.
		///</summary>
		public DataColumn RoleIDColumn		{
			get 			{
				if ((this.mRoleIDColumn != null)) {
					return this.mRoleIDColumn;
				}
				this.mRoleIDColumn = base.GetColumn("RoleID", true);
				return this.mRoleIDColumn;
			}
		}

		/// <summary>
		/// The "Name" DataTable column.
		///</summary>
		public DataColumn NameColumn		{
			get 			{
				if ((this.mNameColumn != null)) {
					return this.mNameColumn;
				}
				this.mNameColumn = base.GetColumn("Name", true);
				return this.mNameColumn;
			}
		}

		/// <summary>
		/// The "HbolFreeText" DataTable column.
		///</summary>
		public DataColumn HbolFreeTextColumn		{
			get 			{
				if ((this.mHbolFreeTextColumn != null)) {
					return this.mHbolFreeTextColumn;
				}
				this.mHbolFreeTextColumn = base.GetColumn("HbolFreeText", true);
				return this.mHbolFreeTextColumn;
			}
		}

		/// <summary>
		/// The "AuthorisedForSDP" DataTable column.
		///</summary>
		public DataColumn AuthorisedForSDPColumn		{
			get 			{
				if ((this.mAuthorisedForSDPColumn != null)) {
					return this.mAuthorisedForSDPColumn;
				}
				this.mAuthorisedForSDPColumn = base.GetColumn("AuthorisedForSDP", true);
				return this.mAuthorisedForSDPColumn;
			}
		}

		/// <summary>
		/// The "DefaultRepresentationID" DataTable column.
		///</summary>
		public DataColumn DefaultRepresentationIDColumn		{
			get 			{
				if ((this.mDefaultRepresentationIDColumn != null)) {
					return this.mDefaultRepresentationIDColumn;
				}
				this.mDefaultRepresentationIDColumn = base.GetColumn("DefaultRepresentationID", true);
				return this.mDefaultRepresentationIDColumn;
			}
		}

		/// <summary>
		/// The "RowVersion" DataTable column.
		///</summary>
		public DataColumn RowVersionColumn		{
			get 			{
				if ((this.mRowVersionColumn != null)) {
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = base.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}

		/// <summary>
		/// Gets a new RdbTableMappingInfo object, which holds mapping information used at runtime within the FensaFen.Persistence.Rdb namespace.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
			mappingInfo.SourceOwnerName = "System";
			mappingInfo.SourceTableName = "ExportOceanRoleSetting";
			// Left empty, so unlike the Gateway table no concurrency column is named here, even
			// though RowVersion is mapped below.
			mappingInfo.ConcurrencyColumnName = "";
			// Selects every source column; the mappings below then pair each table column with the
			// source column of the same name.
			mappingInfo.SourceColumnNames = "*";
            DataColumnMappingCollection mappingCollection = mappingInfo.TableMapping.ColumnMappings;
			// Clears any existing mappings first so the seven entries below are the only ones,
			// each added once.
			mappingCollection.Clear();
			// 
			// ExportOceanRoleIDColumn
			// 
			mappingCollection.Add("ExportOceanRoleID", "ExportOceanRoleID");
			// 
			// RoleIDColumn
			// 
			mappingCollection.Add("RoleID", "RoleID");
			// 
			// NameColumn
			// 
			mappingCollection.Add("Name", "Name");
			// 
			// HbolFreeTextColumn
			// 
			mappingCollection.Add("HbolFreeText", "HbolFreeText");
			// 
			// AuthorisedForSDPColumn
			// 
			mappingCollection.Add("AuthorisedForSDP", "AuthorisedForSDP");
			// 
			// DefaultRepresentationIDColumn
			// 
			mappingCollection.Add("DefaultRepresentationID", "DefaultRepresentationID");
			// 
			// RowVersionColumn
			// 
			mappingCollection.Add("RowVersion", "RowVersion");
			return mappingInfo;
		}

		protected override void UpdateTableMappingInfo()
		{
            base.UpdateTableMappingInfo();
			// After the base update has run, stores the expression "Rowversion+1" as RowVersion's
			// entry in the column update map.
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "Rowversion+1";

		}

		public override void InitColumnProperties()
		{
            base.InitColumnProperties();
			// Each caption is set to the column's own name; reading the property here also fills
			// its cached field if it was still null.
			this.ExportOceanRoleIDColumn.Caption = "ExportOceanRoleID";
			this.RoleIDColumn.Caption = "RoleID";
			this.NameColumn.Caption = "Name";
			this.HbolFreeTextColumn.Caption = "HbolFreeText";
			this.AuthorisedForSDPColumn.Caption = "AuthorisedForSDP";
			this.DefaultRepresentationIDColumn.Caption = "DefaultRepresentationID";
			this.RowVersionColumn.Caption = "RowVersion";
		}
	}
}
