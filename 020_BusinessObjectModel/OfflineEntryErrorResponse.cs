/*
 * Sealed OfflineEntryErrorResponse row together with its typed table, which maps the three columns
 * of the OfflineEntryErrorResponse source table under owner Declaration. The table builds rows of
 * this type through NewRowFromBuilder, looks up its DataColumns by name on first use and caches
 * them, and sets their captions in InitColumnProperties. New rows tied to a response come from the
 * internal Create factory.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Linq;
	using System.Data;
	using System.Data.Common;
	using System.Runtime.Serialization;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	using FensaFen.Util;

	#region OfflineEntryErrorResponse

	/// <summary>
	/// Represents an entity for <c>OfflineEntryErrorResponse</c> and derives from <see cref="OfflineEntryErrorResponseDataRow"/>.
	/// <para>
	/// The row may be subtyped for a more specific entity type derived via a
	/// database query (CreateRow... or CreateEntity... method).
	/// </para>
	/// </summary>
	[Serializable]
	public sealed class OfflineEntryErrorResponse : OfflineEntryErrorResponseDataRow {

		/// <summary>
		/// Private parameterless constructor that passes a null builder to the public constructor.
		/// </summary>
		private OfflineEntryErrorResponse () : this(null) {
		}
		
		/// <summary>
		/// Overloaded constructor;
		/// </summary>
		public OfflineEntryErrorResponse(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		
		
		/// <summary>
		/// Creates the row in the same PersistenceManager as the given response, then sets
		/// OfflineEntryResponse so the link exists before the caller receives the row. A null
		/// argument throws NullReferenceException when PersistenceManager is read.
		/// </summary>
		static internal OfflineEntryErrorResponse Create(OfflineEntryResponse relatedOfflineEntryResponse) {
			OfflineEntryErrorResponse newOfflineEntryErrorResponse = 
				Create<OfflineEntryErrorResponse>(relatedOfflineEntryResponse.PersistenceManager);
			newOfflineEntryErrorResponse.OfflineEntryResponse = relatedOfflineEntryResponse;
			return newOfflineEntryErrorResponse;
		}
	}
	#endregion OfflineEntryErrorResponse
	#region OfflineEntryErrorResponseDataTable

	/// <summary>
	/// Represents a concrete EntityTable for rows of type <c>OfflineEntryErrorResponse</c>
	/// and specifies table information.
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
	public class OfflineEntryErrorResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
		#region Instance fields

		/// <summary>
		/// These caches stay null until the matching column property below is first read.
		/// </summary>
		private DataColumn mOfflineEntryErrorResponseIDColumn;
		private DataColumn mOfflineEntryResponseIDColumn;
		private DataColumn mErrorTextColumn;
		#endregion Instance fields

		#region Constructors 
		public OfflineEntryErrorResponseDataTable() { }

		/// <summary>
		/// Deserialization constructor used by the binary serialization behind [Serializable]; it
		/// forwards pInfo and pContext to the base table.
		/// </summary>
		protected OfflineEntryErrorResponseDataTable(SerializationInfo pInfo, 
			StreamingContext pContext)	: base(pInfo, pContext) { }
		#endregion Constructors

		#region Overridden Base Methods
		
		/// <summary>
		/// DataTable.NewRow calls this, so every new row of this table is an
		/// OfflineEntryErrorResponse. GetRowType must name the same class.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new OfflineEntryErrorResponse(pRowBuilder);
		}


		protected override Type GetRowType() {
			return typeof(OfflineEntryErrorResponse);
		}
		#endregion Overridden Base Methods
		
		#region Table Properties

		public override string DataSourceKeyName {
			get {
				return "default";
			}
		}

		#endregion Table Properties
		#region Field Accessors
		
		/// <summary>
		/// The lookup runs only while the cache is null. If GetColumn returned null, the lookup
		/// would run again on the next access.
		/// </summary>
		public DataColumn OfflineEntryErrorResponseIDColumn {
			get {
				if (mOfflineEntryErrorResponseIDColumn != null)
					return mOfflineEntryErrorResponseIDColumn;
				mOfflineEntryErrorResponseIDColumn = GetColumn("OfflineEntryErrorResponseID", true);
				return mOfflineEntryErrorResponseIDColumn;
			}
		}
		
		public DataColumn OfflineEntryResponseIDColumn {
			get {
				if (mOfflineEntryResponseIDColumn != null)
					return mOfflineEntryResponseIDColumn;
				mOfflineEntryResponseIDColumn = GetColumn("OfflineEntryResponseID", true);
				return mOfflineEntryResponseIDColumn;
			}
		}
		
		public DataColumn ErrorTextColumn {
			get {
				if (mErrorTextColumn != null)
					return mErrorTextColumn;
				mErrorTextColumn = GetColumn("ErrorText", true);
				return mErrorTextColumn;
			}
		}
		#endregion Field Accessors

		#region Table Mapping Information

		/// <summary>
		/// Existing column mappings are cleared before the three are added, so rebuilding the
		/// mapping does not leave duplicates. Each source column maps to a data column of the same
		/// name.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			var tableMappingInfo = new RdbTableMappingInfo (this){
				SourceOwnerName = "Declaration", SourceTableName = "OfflineEntryErrorResponse",
				ConcurrencyColumnName = ""
			};
			tableMappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
			columnMappings.Clear();
			
			columnMappings.Add("OfflineEntryErrorResponseID", "OfflineEntryErrorResponseID");
			columnMappings.Add("OfflineEntryResponseID", "OfflineEntryResponseID");
			columnMappings.Add("ErrorText", "ErrorText");
			return tableMappingInfo;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo ();
		}
		#endregion Table Mapping Information

		#region Table Metadata

		/// <summary>
		/// Base setup runs first. Each caption line reads its column property, which fills that
		/// column's cache if it is still empty.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			OfflineEntryErrorResponseIDColumn.Caption = "OfflineEntryErrorResponseID";
			OfflineEntryResponseIDColumn.Caption = "OfflineEntryResponseID";
			ErrorTextColumn.Caption = "ErrorText";
		}
		#endregion Table Metadata
	}
	#endregion OfflineEntryErrorResponseDataTable
}
