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
	/// Represents the strongly named DataTable class for the QuanebexReceipt table.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class QuanebexReceiptDataTable : QuanebexBusinessObjectBaseDataTable, IRdbTable
	{
		private DataColumn mQuanebexReceiptIDColumn;
		private DataColumn mBadgeIDColumn;
		private DataColumn mReferenceColumn;
		private DataColumn mReceivedByColumn;
		private DataColumn mReceiveTimeColumn;
		private DataColumn mNotesColumn;
		private DataColumn mIsDeletedColumn;
		private DataColumn mRowVersionColumn;

		#region Construction/Finalization

		/// <summary>
		/// Initializes a new instance of the QuanebexReceiptDataTable class.
		/// </summary>
		public QuanebexReceiptDataTable() : base()
		{
		}

		/// <summary>
		/// Initializes a new instance of the QuanebexReceiptDataTable class.
		/// </summary>
		protected QuanebexReceiptDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

		#endregion

		#region Create EntityRow / RowType / DataSourceKeyName

		/// <summary>
		/// Creates a new QuanebexReceiptDataRow using the DataRowBuilder.
		/// </summary>
		/// <remarks>
		/// Creates and returns a new typed QuanebexReceiptDataRow using the DataRowBuilder.  OnRowCreated is 
		/// called from the constructor of QuanebexReceiptDataRow.
		/// </remarks>
		/// <param name="pRowBuilder">The DataRowBuilder object for this row.</param>
		/// <returns>
		/// Returns a <see cref="T:System.Data.DataRow"/> object of type QuanebexReceipt.
		/// </returns>
		protected override System.Data.DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new QuanebexReceipt(pRowBuilder);
		}

		/// <summary>
		/// Gets the type of the row.
		/// </summary>
		/// <returns>A System.Type object of type QuanebexReceipt.</returns>
		protected override Type GetRowType()
		{
			return typeof(QuanebexReceipt);
		}

		/// <summary>
		/// The name of the namespace or package to which this QuanebexReceiptDataTable belongs.
		/// </summary>
		/// <remarks>
		/// This string is formed from a series of property names separated by periods (.) starting with the 
		/// root parent property and ending with the property that this QuanebexReceiptDataTable instance represents.
		/// The namespace identifies the QuanebexReceiptDataTable's place within the conceptual "tree" of EntityTables (TableGroups)
		/// that make up a PersistenceManager instance.  Two QuanebexReceiptDataTable instances with the same namespace 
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
		/// Gets a reference to the QuanebexReceiptID DataColumn object.
		/// </summary>
		public DataColumn QuanebexReceiptIDColumn
		{
			get 
			{ 	
				if(this.mQuanebexReceiptIDColumn != null)
				{
					return this.mQuanebexReceiptIDColumn;
				}
				
				this.mQuanebexReceiptIDColumn = base.GetColumn("QuanebexReceiptID", true);
				return this.mQuanebexReceiptIDColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the BadgeID DataColumn object.
		/// </summary>
		public DataColumn BadgeIDColumn
		{
			get 
			{ 	
				if(this.mBadgeIDColumn != null)
				{
					return this.mBadgeIDColumn;
				}
				
				this.mBadgeIDColumn = base.GetColumn("BadgeID", true);
				return this.mBadgeIDColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the Reference DataColumn object.
		/// </summary>
		public DataColumn ReferenceColumn
		{
			get 
			{ 	
				if(this.mReferenceColumn != null)
				{
					return this.mReferenceColumn;
				}
				
				this.mReferenceColumn = base.GetColumn("Reference", true);
				return this.mReferenceColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the ReceivedBy DataColumn object.
		/// </summary>
		public DataColumn ReceivedByColumn
		{
			get 
			{ 	
				if(this.mReceivedByColumn != null)
				{
					return this.mReceivedByColumn;
				}
				
				this.mReceivedByColumn = base.GetColumn("ReceivedBy", true);
				return this.mReceivedByColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the ReceiveTime DataColumn object.
		/// </summary>
		public DataColumn ReceiveTimeColumn
		{
			get 
			{ 	
				if(this.mReceiveTimeColumn != null)
				{
					return this.mReceiveTimeColumn;
				}
				
				this.mReceiveTimeColumn = base.GetColumn("ReceiveTime", true);
				return this.mReceiveTimeColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the Notes DataColumn object.
		/// </summary>
		public DataColumn NotesColumn
		{
			get 
			{ 	
				if(this.mNotesColumn != null)
				{
					return this.mNotesColumn;
				}
				
				this.mNotesColumn = base.GetColumn("Notes", true);
				return this.mNotesColumn;	
			}
		}

		/// <summary>
		/// Gets a reference to the IsDeleted DataColumn object.
		/// </summary>
		public DataColumn IsDeletedColumn
		{
			get 
			{ 	
				if(this.mIsDeletedColumn != null)
				{
					return this.mIsDeletedColumn;
				}
				
				this.mIsDeletedColumn = base.GetColumn("IsDeleted", true);
				return this.mIsDeletedColumn;	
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
			tableMappingInfo.SourceTableName = "ErtsReceipt";
			tableMappingInfo.ConcurrencyColumnName = "RowVersion";
			tableMappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection cols = tableMappingInfo.TableMapping.ColumnMappings;
			cols.Clear();
			cols.Add("ErtsReceiptID", "QuanebexReceiptID");
			cols.Add("BadgeID", "BadgeID");
			cols.Add("Reference", "Reference");
			cols.Add("ReceivedBy", "ReceivedBy");
			cols.Add("ReceiveTime", "ReceiveTime");
			cols.Add("Notes", "Notes");
			cols.Add("IsDeleted", "IsDeleted");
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
			this.QuanebexReceiptIDColumn.Caption = "ErtsReceiptID";
			this.BadgeIDColumn.Caption = "BadgeID";
			this.ReferenceColumn.Caption = "Reference";
			this.ReceivedByColumn.Caption = "ReceivedBy";
			this.ReceiveTimeColumn.Caption = "ReceiveTime";
			this.NotesColumn.Caption = "Notes";
			this.IsDeletedColumn.Caption = "IsDeleted";
			this.RowVersionColumn.Caption = "RowVersion";
		}
	}
}
