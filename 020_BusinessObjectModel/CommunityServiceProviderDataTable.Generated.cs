using System.Data.Common;
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
		/// <summary>
		/// Representation of the 'System.CommunityServiceProvider' table.
		/// </summary>
		/// <remarks>
		/// Do not add, modify or delete any methods defined in this class - this class is generated
		/// and all your modifications will be lost. Extended functionality is available by adding 
		/// custom entity wrapper, user-defined partial class, or template extensions in order to override 
		/// some default behavior built into the the core framework.
		/// </remarks>
		[System.Serializable()]
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		
		public class CommunityServiceProviderDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
			private DataColumn mCommunityServiceProviderIDColumn;
			private DataColumn mProviderNameColumn;
			private DataColumn mRowVersionColumn;
			public CommunityServiceProviderDataTable() :
					base() {
			}
		
			protected CommunityServiceProviderDataTable(SerializationInfo pInfo, StreamingContext pContext) :
					base(pInfo, pContext) {
			}
		
			protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
				return new CommunityServiceProvider(pRowBuilder);
			}
		
			protected override System.Type GetRowType() {
				return typeof(CommunityServiceProvider);
			}
			public override string DataSourceKeyName {
				get {
					return "default";
				}
			}
			public DataColumn CommunityServiceProviderIDColumn {
				get {
					if (mCommunityServiceProviderIDColumn != null) {
						return mCommunityServiceProviderIDColumn;
					}
					mCommunityServiceProviderIDColumn = GetColumn("CommunityServiceProviderID", true);
					return mCommunityServiceProviderIDColumn;
				}
			}
		
			public DataColumn ProviderNameColumn {
				get {
					if (mProviderNameColumn != null) {
						return mProviderNameColumn;
					}
					mProviderNameColumn = GetColumn("ProviderName", true);
					return mProviderNameColumn;
				}
			}
		
			public DataColumn RowVersionColumn {
				get {
					if (mRowVersionColumn != null) {
						return mRowVersionColumn;
					}
					mRowVersionColumn = GetColumn("RowVersion", true);
					return mRowVersionColumn;
				}
			}
		
			protected override TableMappingInfo CreateTableMappingInfo() {
				var m = new RdbTableMappingInfo(this);
				m.SourceOwnerName = "System";
				m.SourceTableName = "CommunityServiceProvider";
				m.ConcurrencyColumnName = "RowVersion";
				m.SourceColumnNames = "*";
				var c = m.TableMapping.ColumnMappings;
				c.Clear();
				c.Add("CommunityServiceProviderID","CommunityServiceProviderID");
				c.Add("ProviderName","ProviderName");
				c.Add("RowVersion","RowVersion");
				return m;
			}
		
			protected override void UpdateTableMappingInfo() {
				base.UpdateTableMappingInfo();
			}
		
			public override void InitColumnProperties() {
				base.InitColumnProperties();
				CommunityServiceProviderIDColumn.Caption = "CommunityServiceProviderID";
				ProviderNameColumn.Caption = "ProviderName";
				RowVersionColumn.Caption = "RowVersion";
			}
		}
}
