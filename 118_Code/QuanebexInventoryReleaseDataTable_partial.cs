using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
	/// <summary>
	/// Represents the strongly named DataTable class for the QuanebexInventoryRelease table.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class QuanebexInventoryReleaseDataTable : QuanebexBusinessObjectBaseDataTable, IRdbTable
	{
		private DataColumn mQuanebexInventoryReleaseIDColumn;
		private DataColumn mQuanebexReleaseNoteIDColumn;
		private DataColumn mQuanebexInventoryReceiptIDColumn;
		private DataColumn mPiecesDeliveredColumn;
		private DataColumn mModifiedOnColumn;
		private DataColumn mModifiedByColumn;
		private DataColumn mRowVersionColumn;

		#region Construction/Finalization

		/// <summary>
		/// Initializes a new instance of the QuanebexInventoryReleaseDataTable class.
		/// </summary>
		public QuanebexInventoryReleaseDataTable() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the QuanebexInventoryReleaseDataTable class.
		/// </summary>
		protected QuanebexInventoryReleaseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		#endregion

		#region Create EntityRow / RowType / DataSourceKeyName

		/// <summary>
		/// Creates a new QuanebexInventoryReleaseDataRow using the DataRowBuilder.
		/// </summary>
		/// <remarks>
		/// Creates and returns a new typed QuanebexInventoryReleaseDataRow using the DataRowBuilder.  OnRowCreated is 
		/// called from the constructor of QuanebexInventoryReleaseDataRow.
		/// </remarks>
		/// <param name="pRowBuilder">The DataRowBuilder object for this row.</param>
		/// <returns>
		/// Returns a <see cref="T:System.Data.DataRow"/> object of type QuanebexInventoryRelease.
		/// </returns>
		protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new QuanebexInventoryRelease(pRowBuilder);
		}

		/// <summary>
		/// Gets the type of the row.
		/// </summary>
		/// <returns>A System.Type object of type QuanebexInventoryRelease.</returns>
		protected override Type GetRowType()
		{
			return typeof(QuanebexInventoryRelease);
		}

		/// <summary>
		/// The name of the namespace or package to which this QuanebexInventoryReleaseDataTable belongs.
		/// </summary>
		/// <remarks>
		/// This string is formed from a series of property names separated by periods (.) starting with the 
		/// root parent property and ending with the property that this QuanebexInventoryReleaseDataTable instance represents.
		/// The namespace identifies the QuanebexInventoryReleaseDataTable's place within the conceptual "tree" of EntityTables (TableGroups)
		/// that make up a PersistenceManager instance.  Two QuanebexInventoryReleaseDataTable instances with the same namespace 
		/// belong to the same TableGroup and are linked either directly or indirectly by one or more DataRelations.
		/// </remarks>
		public override string DataSourceKeyName
		{
			get
			{
				return "default";
			}
		}
		
		#endregion

		#region Properties
		
		/// <summary>
		/// Gets a reference to the QuanebexInventoryReleaseID DataColumn object.
		/// </summary>
		public DataColumn QuanebexInventoryReleaseIDColumn
		{
			get 
			{ 	
				if(this.mQuanebexInventoryReleaseIDColumn != null)
				{
					return this.mQuanebexInventoryReleaseIDColumn;
				}
				
				this.mQuanebexInventoryReleaseIDColumn = base.GetColumn("QuanebexInventoryReleaseID", true);
				return this.mQuanebexInventoryReleaseIDColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the QuanebexReleaseNoteID DataColumn object.
		/// </summary>
		public DataColumn QuanebexReleaseNoteIDColumn
		{
			get 
			{ 	
				if(this.mQuanebexReleaseNoteIDColumn != null)
				{
					return this.mQuanebexReleaseNoteIDColumn;
				}
				
				this.mQuanebexReleaseNoteIDColumn = base.GetColumn("QuanebexReleaseNoteID", true);
				return this.mQuanebexReleaseNoteIDColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the QuanebexInventoryReceiptID DataColumn object.
		/// </summary>
		public DataColumn QuanebexInventoryReceiptIDColumn
		{
			get 
			{ 	
				if(this.mQuanebexInventoryReceiptIDColumn != null)
				{
					return this.mQuanebexInventoryReceiptIDColumn;
				}
				
				this.mQuanebexInventoryReceiptIDColumn = base.GetColumn("QuanebexInventoryReceiptID", true);
				return this.mQuanebexInventoryReceiptIDColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the PiecesDelivered DataColumn object.
		/// </summary>
		public DataColumn PiecesDeliveredColumn
		{
			get 
			{ 	
				if(this.mPiecesDeliveredColumn != null)
				{
					return this.mPiecesDeliveredColumn;
				}
				
				this.mPiecesDeliveredColumn = base.GetColumn("PiecesDelivered", true);
				return this.mPiecesDeliveredColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the ModifiedOn DataColumn object.
		/// </summary>
		public DataColumn ModifiedOnColumn
		{
			get 
			{ 	
				if(this.mModifiedOnColumn != null)
				{
					return this.mModifiedOnColumn;
				}
				
				this.mModifiedOnColumn = base.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the ModifiedBy DataColumn object.
		/// </summary>
		public DataColumn ModifiedByColumn
		{
			get 
			{ 	
				if(this.mModifiedByColumn != null)
				{
					return this.mModifiedByColumn;
				}
				
				this.mModifiedByColumn = base.GetColumn("ModifiedBy", true);
				return this.mModifiedByColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the RowVersion DataColumn object.
		/// </summary>
		public DataColumn RowVersionColumn
		{
			get 
			{ 	
				if(this.mRowVersionColumn != null)
				{
					return this.mRowVersionColumn;
				}
				
				this.mRowVersionColumn = base.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;	
			}
		}

		#endregion
		
		#region TableMappingInfo
		
		/// <summary>
		/// Sets up the RdbTableMappingInfo which holds information that DevForce uses to persist an Rdb entity type.
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "Dormelio";
			tableMappingInfo.SourceTableName = "ErtsInventoryRelease";
			tableMappingInfo.ConcurrencyColumnName = "RowVersion";
			tableMappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection cols = tableMappingInfo.TableMapping.ColumnMappings;
			cols.Clear();
			cols.Add("ErtsInventoryReleaseID", "QuanebexInventoryReleaseID");
			cols.Add("ErtsReleaseNoteID", "QuanebexReleaseNoteID");
			cols.Add("ErtsInventoryReceiptID", "QuanebexInventoryReceiptID");
			cols.Add("PiecesDelivered", "PiecesDelivered");
			cols.Add("ModifiedOn", "ModifiedOn");
			cols.Add("ModifiedBy", "ModifiedBy");
			cols.Add("RowVersion", "RowVersion");
			return tableMappingInfo;
		}
		
		/// <summary>
		/// Updates the TableMappingInfo specific to this table.  Called after the base classes have updated TableMappingInfo.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
			base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
		}
		
		#endregion
		
		/// <summary>
		/// Initializes the captions of this table's DataColumns.
		/// </summary>
		public override void InitColumnProperties()
		{	
			base.InitColumnProperties();
			this.QuanebexInventoryReleaseIDColumn.Caption = "ErtsInventoryReleaseID";
			this.QuanebexReleaseNoteIDColumn.Caption = "ErtsReleaseNoteID";
			this.QuanebexInventoryReceiptIDColumn.Caption = "ErtsInventoryReceiptID";
			this.PiecesDeliveredColumn.Caption = "PiecesDelivered";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.ModifiedByColumn.Caption = "ModifiedBy";
			this.RowVersionColumn.Caption = "RowVersion";
		}
	}
}
