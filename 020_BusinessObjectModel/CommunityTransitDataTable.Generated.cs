/*
 * Defines the typed table that holds CommunityTransit rows and maps them to the
 * Shipment.CommunityTransit source table. Each row the table builds is a CommunityTransit, and the
 * row accessors in CommunityTransitDataRow reach their columns through this table's column
 * properties. Each column property looks its column up by name on first use and keeps it in a
 * field for later calls. CreateTableMappingInfo pairs every column with a source column of the
 * same name, and InitColumnProperties sets the captions.
 */
using System.Data.Common;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
		/// <summary>
		/// Representation of the 'Shipment.CommunityTransit' table.
		/// </summary>
		/// <remarks>
		/// Do not add, modify or delete any methods defined in this class - this class is generated
		/// and all your modifications will be lost. Extended functionality is available by adding 
		/// custom entity wrapper, user-defined partial class, or template extensions in order to override 
		/// some default behavior built into the the core framework.
		/// </remarks>
		[System.Serializable()]
		[FensaFen.Util.BindingBrowsableAttribute(false)]
		
		public class CommunityTransitDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
			/// <summary>
			/// Cached column lookups, null until the matching property first runs; after that the
			/// property returns the stored column without looking it up again.
			/// </summary>
			private DataColumn mCommunityTransitIDColumn;
			private DataColumn mCodeColumn;
			private DataColumn mDescriptionColumn;
			private DataColumn mActiveToColumn;
			public CommunityTransitDataTable() :
					base() {
			}
		
			protected CommunityTransitDataTable(SerializationInfo pInfo, StreamingContext pContext) :
					base(pInfo, pContext) {
			}
		
			/// <summary>
			/// Every row built for this table is a CommunityTransit, and GetRowType below must name
			/// the same type so the two agree.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
				return new CommunityTransit(pRowBuilder);
			}
		
			protected override System.Type GetRowType() {
				return typeof(CommunityTransit);
			}
			public override string DataSourceKeyName {
				get {
					return "default";
				}
			}
			public DataColumn CommunityTransitIDColumn {
				get {
					if (mCommunityTransitIDColumn != null) {
						return mCommunityTransitIDColumn;
					}
					mCommunityTransitIDColumn = GetColumn("CommunityTransitID", true);
					return mCommunityTransitIDColumn;
				}
			}
		
			public DataColumn CodeColumn {
				get {
					if (mCodeColumn != null) {
						return mCodeColumn;
					}
					mCodeColumn = GetColumn("Code", true);
					return mCodeColumn;
				}
			}
		
			public DataColumn DescriptionColumn {
				get {
					if (mDescriptionColumn != null) {
						return mDescriptionColumn;
					}
					mDescriptionColumn = GetColumn("Description", true);
					return mDescriptionColumn;
				}
			}
		
			public DataColumn ActiveToColumn {
				get {
					if (mActiveToColumn != null) {
						return mActiveToColumn;
					}
					mActiveToColumn = GetColumn("ActiveTo", true);
					return mActiveToColumn;
				}
			}
		
			/// <summary>
			/// The mapping list is cleared first, so only these four one-to-one pairs remain.
			/// </summary>
			protected override TableMappingInfo CreateTableMappingInfo() {
				var m = new RdbTableMappingInfo(this);
				m.SourceOwnerName = "Shipment";
				m.SourceTableName = "CommunityTransit";
				m.ConcurrencyColumnName = "";
				m.SourceColumnNames = "*";
				var c = m.TableMapping.ColumnMappings;
				c.Clear();
				c.Add("CommunityTransitID","CommunityTransitID");
				c.Add("Code","Code");
				c.Add("Description","Description");
				c.Add("ActiveTo","ActiveTo");
				return m;
			}
		
			protected override void UpdateTableMappingInfo() {
				base.UpdateTableMappingInfo();
			}
		
			/// <summary>
			/// Runs the base setup first, then sets each caption to the plain column name.
			/// </summary>
			public override void InitColumnProperties() {
				base.InitColumnProperties();
				CommunityTransitIDColumn.Caption = "CommunityTransitID";
				CodeColumn.Caption = "Code";
				DescriptionColumn.Caption = "Description";
				ActiveToColumn.Caption = "ActiveTo";
			}
		}
}
