using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	///  The DataTable class for the MovementGuaranteeItem table.
	/// </summary>
	[Serializable, BindingBrowsable(false)]
	public class MovementGuaranteeItemDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		public MovementGuaranteeItemDataTable() : base() {}
		protected MovementGuaranteeItemDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
		base(pInfo, pContext) {}

		// Temp private variables used for DataColumns
		private DataColumn mMovementGuaranteeItemIDColumn;
		private DataColumn mMovementGuaranteeIDColumn;
		private DataColumn mReferenceColumn;
		private DataColumn mNetWeightColumn;
		private DataColumn mDeclarationUcrColumn;
		private DataColumn mDeclarationUcrPartNumberColumn;
		private DataColumn mCommodityCodeColumn;
		private DataColumn mDescriptionColumn;
		private DataColumn mValueColumn;
		private DataColumn mCvdPercentColumn;
		private DataColumn mPotentialDutyColumn;
		private DataColumn mPotentialVatColumn;
		private DataColumn mPotentialOtherColumn;
		private DataColumn mModifiedByUserColumn;
		private DataColumn mModifiedOnColumn;
		
				/// <summary>
		/// Creates a new row from a DataRowBuilder.  
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new MovementGuaranteeItem(pRowBuilder);
		}
		/// <summary>
		/// Returns the row type for this DataTable.	
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		protected override System.Type GetRowType() {
			return typeof(MovementGuaranteeItem);
		}

		/// <summary>
		/// The name of the data-source to query.
		/// </summary>			
		public override string DataSourceKeyName {
			get { return "default"; }
		}

		#region MovementGuaranteeItemIDColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the MovementGuaranteeItemID column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn MovementGuaranteeItemIDColumn {
			get { 
				if (mMovementGuaranteeItemIDColumn != null) return mMovementGuaranteeItemIDColumn;
				mMovementGuaranteeItemIDColumn = GetColumn("MovementGuaranteeItemID", true);
				return mMovementGuaranteeItemIDColumn;
			}
		}
		#endregion
		#region MovementGuaranteeIDColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the MovementGuaranteeID column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn MovementGuaranteeIDColumn {
			get { 
				if (mMovementGuaranteeIDColumn != null) return mMovementGuaranteeIDColumn;
				mMovementGuaranteeIDColumn = GetColumn("MovementGuaranteeID", true);
				return mMovementGuaranteeIDColumn;
			}
		}
		#endregion
		#region ReferenceColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the Reference column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn ReferenceColumn {
			get { 
				if (mReferenceColumn != null) return mReferenceColumn;
				mReferenceColumn = GetColumn("Reference", true);
				return mReferenceColumn;
			}
		}
		#endregion
		#region NetWeightColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the NetWeight column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn NetWeightColumn {
			get { 
				if (mNetWeightColumn != null) return mNetWeightColumn;
				mNetWeightColumn = GetColumn("NetWeight", true);
				return mNetWeightColumn;
			}
		}
		#endregion
		#region DeclarationUcrColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the DeclarationUcr column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn DeclarationUcrColumn {
			get { 
				if (mDeclarationUcrColumn != null) return mDeclarationUcrColumn;
				mDeclarationUcrColumn = GetColumn("DeclarationUcr", true);
				return mDeclarationUcrColumn;
			}
		}
		#endregion
		#region DeclarationUcrPartNumberColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the DeclarationUcrPartNumber column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn DeclarationUcrPartNumberColumn {
			get { 
				if (mDeclarationUcrPartNumberColumn != null) return mDeclarationUcrPartNumberColumn;
				mDeclarationUcrPartNumberColumn = GetColumn("DeclarationUcrPartNumber", true);
				return mDeclarationUcrPartNumberColumn;
			}
		}
		#endregion
		#region CommodityCodeColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the CommodityCode column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn CommodityCodeColumn {
			get { 
				if (mCommodityCodeColumn != null) return mCommodityCodeColumn;
				mCommodityCodeColumn = GetColumn("CommodityCode", true);
				return mCommodityCodeColumn;
			}
		}
		#endregion
		#region DescriptionColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the Description column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn DescriptionColumn {
			get { 
				if (mDescriptionColumn != null) return mDescriptionColumn;
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}
		#endregion
		#region ValueColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the Value column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn ValueColumn {
			get { 
				if (mValueColumn != null) return mValueColumn;
				mValueColumn = GetColumn("Value", true);
				return mValueColumn;
			}
		}
		#endregion
		#region CvdPercentColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the CvdPercent column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn CvdPercentColumn {
			get { 
				if (mCvdPercentColumn != null) return mCvdPercentColumn;
				mCvdPercentColumn = GetColumn("CvdPercent", true);
				return mCvdPercentColumn;
			}
		}
		#endregion
		#region PotentialDutyColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the PotentialDuty column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn PotentialDutyColumn {
			get { 
				if (mPotentialDutyColumn != null) return mPotentialDutyColumn;
				mPotentialDutyColumn = GetColumn("PotentialDuty", true);
				return mPotentialDutyColumn;
			}
		}
		#endregion
		#region PotentialVatColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the PotentialVat column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn PotentialVatColumn {
			get { 
				if (mPotentialVatColumn != null) return mPotentialVatColumn;
				mPotentialVatColumn = GetColumn("PotentialVat", true);
				return mPotentialVatColumn;
			}
		}
		#endregion
		#region PotentialOtherColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the PotentialOther column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn PotentialOtherColumn {
			get { 
				if (mPotentialOtherColumn != null) return mPotentialOtherColumn;
				mPotentialOtherColumn = GetColumn("PotentialOther", true);
				return mPotentialOtherColumn;
			}
		}
		#endregion
		#region ModifiedByUserColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the ModifiedByUser column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn ModifiedByUserColumn {
			get { 
				if (mModifiedByUserColumn != null) return mModifiedByUserColumn;
				mModifiedByUserColumn = GetColumn("ModifiedByUser", true);
				return mModifiedByUserColumn;
			}
		}
		#endregion
		#region ModifiedOnColumn DataColumn Property

		/// <summary>
		/// Get the DataColumn corresponding to the ModifiedOn column.
		/// <para>
		/// Only for internal use by the Framework.
		/// </para>
		/// </summary>
		public DataColumn ModifiedOnColumn {
			get { 
				if (mModifiedOnColumn != null) return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}
		#endregion
		/// <summary>
		/// Creates a TableMappingInfo object.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			
			var mappingInfo = new RdbTableMappingInfo(this) {
				SourceOwnerName = "Ncts",
				SourceTableName = "MovementGuaranteeItem" };

		
			mappingInfo.ConcurrencyColumnName = "";
			mappingInfo.SourceColumnNames = "*";
			// For efficency we will define the TableMapping manually.
			DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
			columnMappings.Clear();
			columnMappings.Add("MovementGuaranteeItemID", "MovementGuaranteeItemID");
			columnMappings.Add("MovementGuaranteeID", "MovementGuaranteeID");
			columnMappings.Add("Reference", "Reference");
			columnMappings.Add("NetWeight", "NetWeight");
			columnMappings.Add("DeclarationUcr", "DeclarationUcr");
			columnMappings.Add("DeclarationUcrPartNumber", "DeclarationUcrPartNumber");
			columnMappings.Add("CommodityCode", "CommodityCode");
			columnMappings.Add("Description", "Description");
			columnMappings.Add("Value", "Value");
			columnMappings.Add("CvdPercent", "CvdPercent");
			columnMappings.Add("PotentialDuty", "PotentialDuty");
			columnMappings.Add("PotentialVat", "PotentialVat");
			columnMappings.Add("PotentialOther", "PotentialOther");
			columnMappings.Add("ModifiedByUser", "ModifiedByUser");
			columnMappings.Add("ModifiedOn", "ModifiedOn");
			return mappingInfo;
		}
		/// <summary>
		/// Alters the TableMappingInfo object.
		/// <para>
		/// On many tables you will want to modify the default TableMappingInfo by
		/// overriding this implementation.  For example, override UpdateTableMappingInfo to 
		/// specify the where clause, where concurrency is handled, etc.
		/// </para>
		/// </summary>
		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Init table (column) level metadata.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			MovementGuaranteeItemIDColumn.Caption = "MovementGuaranteeItemID";
			MovementGuaranteeIDColumn.Caption = "MovementGuaranteeID";
			ReferenceColumn.Caption = "Reference";
			NetWeightColumn.Caption = "NetWeight";
			DeclarationUcrColumn.Caption = "DeclarationUcr";
			DeclarationUcrPartNumberColumn.Caption = "DeclarationUcrPartNumber";
			CommodityCodeColumn.Caption = "CommodityCode";
			DescriptionColumn.Caption = "Description";
			ValueColumn.Caption = "Value";
			CvdPercentColumn.Caption = "CvdPercent";
			PotentialDutyColumn.Caption = "PotentialDuty";
			PotentialVatColumn.Caption = "PotentialVat";
			PotentialOtherColumn.Caption = "PotentialOther";
			ModifiedByUserColumn.Caption = "ModifiedByUser";
			ModifiedOnColumn.Caption = "ModifiedOn";
		}
	}
}
