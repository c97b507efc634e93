/*
 * Defines the typed DataTable for CfspSupplementarySummary rows. It builds
 * CfspSupplementarySummary rows for DataTable and exposes eight columns through DataColumn
 * properties that are looked up once and then cached. It also maps those columns one-to-one onto
 * the Declaration.CfspSupplementarySummary source table. The mapping names RowVersion as the
 * concurrency column, and the update map has the database compute the new RowVersion from the old
 * one. InitColumnProperties sets each column's caption to its own name.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{

	/// <summary>
	/// Strongly typed table class for working with rows in the <c>CfspSupplementarySummary</c> table.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class CfspSupplementarySummaryDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
	{
		/// <summary>
		/// Cache fields for the column properties below. Each one stays null until its property is
		/// first read and GetColumn returns a column.
		/// </summary>
		private DataColumn mCfspSupplementarySummaryIDColumn;
		private DataColumn mCfspFrontierSummaryIDColumn;
		private DataColumn mDeclarationIDColumn;
		private DataColumn mFsdDeclarationIDColumn;
		private DataColumn mReportingDueDateColumn;
		private DataColumn mReportingAcceptanceDateColumn;
		private DataColumn mRowVersionColumn;
		private DataColumn mBranchReferenceCodeColumn;

		/// <summary>
		/// Initializes a new instance of the class.
		/// </summary>
		public CfspSupplementarySummaryDataTable()
		{
		}

		/// <summary>
		/// Deserialization constructor that DataTable's ISerializable support calls. It only
		/// forwards to the base.
		/// </summary>
		protected CfspSupplementarySummaryDataTable(SerializationInfo pInfo, StreamingContext pContext)
			:  base(pInfo, pContext)
		{
		}

		/// <summary>
		/// DataTable.NewRow calls this, so every row the table creates is a
		/// CfspSupplementarySummary rather than a plain DataRow.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new CfspSupplementarySummary(pRowBuilder);
		}

		/// <summary>
		/// This must name the same type that NewRowFromBuilder creates, because DataTable uses it
		/// as the table's row type.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(CfspSupplementarySummary);
		}

		/// <summary>
		/// Returns the same fixed key for every instance of this table.
		/// </summary>
		public override string DataSourceKeyName
		{
			get
			{
				return "default";
			}
		}

		/// <summary>
		/// Looks the column up by name on first read and caches it. If GetColumn returns null, the
		/// field stays null and the lookup is repeated on the next read. The other seven column
		/// properties follow the same pattern.
		/// </summary>
		public DataColumn CfspSupplementarySummaryIDColumn
		{
			get
			{
				if (mCfspSupplementarySummaryIDColumn != null)
				{
					return mCfspSupplementarySummaryIDColumn;
				}
				mCfspSupplementarySummaryIDColumn = GetColumn("CfspSupplementarySummaryID", true);
				return mCfspSupplementarySummaryIDColumn;
			}
		}

		public DataColumn CfspFrontierSummaryIDColumn
		{
			get
			{
				if (mCfspFrontierSummaryIDColumn != null)
				{
					return mCfspFrontierSummaryIDColumn;
				}
				mCfspFrontierSummaryIDColumn = GetColumn("CfspFrontierSummaryID", true);
				return mCfspFrontierSummaryIDColumn;
			}
		}

		public DataColumn DeclarationIDColumn
		{
			get
			{
				if (mDeclarationIDColumn != null)
				{
					return mDeclarationIDColumn;
				}
				mDeclarationIDColumn = GetColumn("DeclarationID", true);
				return mDeclarationIDColumn;
			}
		}

		public DataColumn FsdDeclarationIDColumn
		{
			get
			{
				if (mFsdDeclarationIDColumn != null)
				{
					return mFsdDeclarationIDColumn;
				}
				mFsdDeclarationIDColumn = GetColumn("FsdDeclarationID", true);
				return mFsdDeclarationIDColumn;
			}
		}

		public DataColumn ReportingDueDateColumn
		{
			get
			{
				if (mReportingDueDateColumn != null)
				{
					return mReportingDueDateColumn;
				}
				mReportingDueDateColumn = GetColumn("ReportingDueDate", true);
				return mReportingDueDateColumn;
			}
		}

		public DataColumn ReportingAcceptanceDateColumn
		{
			get
			{
				if (mReportingAcceptanceDateColumn != null)
				{
					return mReportingAcceptanceDateColumn;
				}
				mReportingAcceptanceDateColumn = GetColumn("ReportingAcceptanceDate", true);
				return mReportingAcceptanceDateColumn;
			}
		}

		public DataColumn RowVersionColumn
		{
			get
			{
				if (mRowVersionColumn != null)
				{
					return mRowVersionColumn;
				}
				mRowVersionColumn = GetColumn("RowVersion", true);
				return mRowVersionColumn;
			}
		}

		public DataColumn BranchReferenceCodeColumn
		{
			get
			{
				if (mBranchReferenceCodeColumn != null)
				{
					return mBranchReferenceCodeColumn;
				}
				mBranchReferenceCodeColumn = GetColumn("BranchReferenceCode", true);
				return mBranchReferenceCodeColumn;
			}
		}

		protected override TableMappingInfo CreateTableMappingInfo()
		{
			// Names the owner, the table and the concurrency column before the column mappings are
			// built.
			RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
			tableMappingInfo.SourceOwnerName = "Declaration";
			tableMappingInfo.SourceTableName = "CfspSupplementarySummary";
			tableMappingInfo.ConcurrencyColumnName = "RowVersion";
			tableMappingInfo.SourceColumnNames = "*";
			var mappings = tableMappingInfo.TableMapping.ColumnMappings;
			// Clears any existing column mappings before adding one per column, so the result
			// holds exactly these eight. Each mapping uses the same name on both sides, so the
			// order of the two arguments has no effect here.
			mappings.Clear();
			mappings.Add("CfspSupplementarySummaryID", "CfspSupplementarySummaryID");
			mappings.Add("CfspFrontierSummaryID", "CfspFrontierSummaryID");
			mappings.Add("DeclarationID", "DeclarationID");
			mappings.Add("FsdDeclarationID", "FsdDeclarationID");
			mappings.Add("ReportingDueDate", "ReportingDueDate");
			mappings.Add("ReportingAcceptanceDate", "ReportingAcceptanceDate");
			mappings.Add("RowVersion", "RowVersion");
			mappings.Add("BranchReferenceCode", "BranchReferenceCode");
			return tableMappingInfo;
		}

		/// <summary>
		/// Makes the database increment the concurrency column when a row is updated.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			// The base setup runs first, so the RowVersion entry written next is the last value
			// set for that key in this method. For example, a row stored with RowVersion 4 is
			// saved by the database as 4 + 1 = 5.
			base.UpdateTableMappingInfo();
			// increment RowVersion within DB when an Entity is modified
			TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
		}

		public override void InitColumnProperties()
		{
			// Reading each column property here also fills its cache field. Each caption is set to
			// the column name unchanged.
			base.InitColumnProperties();
			CfspSupplementarySummaryIDColumn.Caption = "CfspSupplementarySummaryID";
			CfspFrontierSummaryIDColumn.Caption = "CfspFrontierSummaryID";
			DeclarationIDColumn.Caption = "DeclarationID";
			FsdDeclarationIDColumn.Caption = "FsdDeclarationID";
			ReportingDueDateColumn.Caption = "ReportingDueDate";
			ReportingAcceptanceDateColumn.Caption = "ReportingAcceptanceDate";
			RowVersionColumn.Caption = "RowVersion";
			BranchReferenceCodeColumn.Caption = "BranchReferenceCode";
		}
	}
}
