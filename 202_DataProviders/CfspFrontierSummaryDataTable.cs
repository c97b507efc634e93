/*
 * Defines the typed DataTable behind CfspFrontierSummary rows: it creates the row objects and
 * exposes each of its eight columns through a DataColumn looked up on first use and then cached.
 * The row class reads and writes all its values through these column properties.
 * CreateTableMappingInfo sets the owner, table, concurrency column and one-to-one column mappings
 * to the source table; UpdateTableMappingInfo then adds the RowVersion increment expression on top
 * of what the base builds, and InitColumnProperties sets a caption on every column.
 */
using System;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	[Serializable]
	[BindingBrowsable(false)]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is the auto-generated code from DevForce")]
	public class CfspFrontierSummaryDataTable : DeclarationBusinessObjectBaseDataTable, FensaFen.Persistence.Rdb.IRdbTable
	{
		/// <summary>
		/// Caches for the column properties; each stays null until its property is first read.
		/// </summary>
		private System.Data.DataColumn mCfspFrontierSummaryIDColumn;
		private System.Data.DataColumn mDeclarationIDColumn;
		private System.Data.DataColumn mAuthorisedTraderIDColumn;
		private System.Data.DataColumn mIsdDueReportedOnFsdIDColumn;
		private System.Data.DataColumn mTaxPointDateColumn;
		private System.Data.DataColumn mSupplementaryDeclarationCountColumn;
		private System.Data.DataColumn mRowVersionColumn;
		private System.Data.DataColumn mBranchReferenceCodeColumn;
		
		public CfspFrontierSummaryDataTable() : base()
		{
		}
		
		/// <summary>
		/// Deserialization constructor, passing the serialized state to the base.
		/// </summary>
		protected CfspFrontierSummaryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
		{
		}
		
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder)
		{
			// Must agree with GetRowType, since both name CfspFrontierSummary as the row type.
			return new CfspFrontierSummary(pRowBuilder);
		}
		
		protected override System.Type GetRowType()
		{
			return typeof(CfspFrontierSummary);
		}

		public override string DataSourceKeyName
		{
			get
			{
				// A fixed key naming the data source this table uses.
				return "default";
			}
		}

		public System.Data.DataColumn CfspFrontierSummaryIDColumn
		{
			get
			{
				if ((this.mCfspFrontierSummaryIDColumn != null))
				{
					return this.mCfspFrontierSummaryIDColumn;
				}
				// First access looks the column up and stores it; if the lookup returns null the
				// field stays null and the next access repeats it.
				this.mCfspFrontierSummaryIDColumn = base.GetColumn("CfspFrontierSummaryID", true);
				return this.mCfspFrontierSummaryIDColumn;
			}
		}
		
		public System.Data.DataColumn DeclarationIDColumn
		{
			get
			{
				if ((this.mDeclarationIDColumn != null))
				{
					return this.mDeclarationIDColumn;
				}
				this.mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
				return this.mDeclarationIDColumn;
			}
		}
		
		public System.Data.DataColumn AuthorisedTraderIDColumn
		{
			get
			{
				if ((this.mAuthorisedTraderIDColumn != null))
				{
					return this.mAuthorisedTraderIDColumn;
				}
				this.mAuthorisedTraderIDColumn = base.GetColumn("AuthorisedTraderID", true);
				return this.mAuthorisedTraderIDColumn;
			}
		}
		
		public System.Data.DataColumn IsdDueReportedOnFsdIDColumn
		{
			get
			{
				if ((this.mIsdDueReportedOnFsdIDColumn != null))
				{
					return this.mIsdDueReportedOnFsdIDColumn;
				}
				this.mIsdDueReportedOnFsdIDColumn = base.GetColumn("IsdDueReportedOnFsdID", true);
				return this.mIsdDueReportedOnFsdIDColumn;
			}
		}
		
		public System.Data.DataColumn TaxPointDateColumn
		{
			get
			{
				if ((this.mTaxPointDateColumn != null))
				{
					return this.mTaxPointDateColumn;
				}
				this.mTaxPointDateColumn = base.GetColumn("TaxPointDate", true);
				return this.mTaxPointDateColumn;
			}
		}
		
		public System.Data.DataColumn SupplementaryDeclarationCountColumn
		{
			get
			{
				if ((this.mSupplementaryDeclarationCountColumn != null))
				{
					return this.mSupplementaryDeclarationCountColumn;
				}
				this.mSupplementaryDeclarationCountColumn = base.GetColumn("SupplementaryDeclarationCount", true);
				return this.mSupplementaryDeclarationCountColumn;
			}
		}
		
		public System.Data.DataColumn RowVersionColumn
		{
			get
			{
				if ((this.mRowVersionColumn != null))
				{
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = base.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}
		
		public System.Data.DataColumn BranchReferenceCodeColumn
		{
			get
			{
				if ((this.mBranchReferenceCodeColumn != null))
				{
					return this.mBranchReferenceCodeColumn;
				}
				this.mBranchReferenceCodeColumn = base.GetColumn("BranchReferenceCode", true);
				return this.mBranchReferenceCodeColumn;
			}
		}

		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{
			RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "Declaration";
			tableMappingInfo.SourceTableName = "CfspFrontierSummary";
			tableMappingInfo.ConcurrencyColumnName = "RowVersion";
			// Selects all source columns rather than a list.
			tableMappingInfo.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
			// Clearing first leaves only the eight mappings below, whatever the mapping held
			// before; each maps a name to the same name, and a new column needs an entry here, a
			// cache field, a property and a caption.
			columnMappings.Clear();
			columnMappings.Add("CfspFrontierSummaryID", "CfspFrontierSummaryID");
			columnMappings.Add("DeclarationID", "DeclarationID");
			columnMappings.Add("AuthorisedTraderID", "AuthorisedTraderID");
			columnMappings.Add("IsdDueReportedOnFsdID", "IsdDueReportedOnFsdID");
			columnMappings.Add("TaxPointDate", "TaxPointDate");
			columnMappings.Add("SupplementaryDeclarationCount", "SupplementaryDeclarationCount");
			columnMappings.Add("RowVersion", "RowVersion");
			columnMappings.Add("BranchReferenceCode", "BranchReferenceCode");
			return tableMappingInfo;
		}
		
		protected override void UpdateTableMappingInfo()
		{
			// The base runs first so this entry is set after the base has built the map and is not
			// overwritten by it.
			base.UpdateTableMappingInfo();
			// On update RowVersion is written as this expression, so a stored value of 3 becomes 4
			// regardless of the row's own RowVersion.
			this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
		}
		
		public override void InitColumnProperties()
		{
			// Reading each column property here also fills its cache field.
			base.InitColumnProperties();
			this.CfspFrontierSummaryIDColumn.Caption = "CfspFrontierSummaryID";
			this.DeclarationIDColumn.Caption = "DeclarationID";
			this.AuthorisedTraderIDColumn.Caption = "AuthorisedTraderID";
			this.IsdDueReportedOnFsdIDColumn.Caption = "IsdDueReportedOnFsdID";
			this.TaxPointDateColumn.Caption = "TaxPointDate";
			this.SupplementaryDeclarationCountColumn.Caption = "SupplementaryDeclarationCount";
			this.RowVersionColumn.Caption = "RowVersion";
			this.BranchReferenceCodeColumn.Caption = "BranchReferenceCode";
		}
	}
}
