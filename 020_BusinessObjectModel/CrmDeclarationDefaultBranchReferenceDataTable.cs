/*
 * Defines the typed DataTable for CrmDeclarationDefaultBranchReference rows, with four columns:
 * CrmDeclarationDefaultBranchReferenceID, CrmDeclarationDefaultID, AccountID and AiStatementCode.
 * The table creates its rows as CrmDeclarationDefaultBranchReference instances and looks up each
 * DataColumn lazily, caching it after the first access. It maps every column one-to-one onto a
 * same-named column of the CrmDeclarationDefaultBranchReference table under owner Declaration. The
 * column names appear in three places here (column properties, mapping, captions), and these must
 * stay in step.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	[Serializable, BindingBrowsable(false)]
	public class CrmDeclarationDefaultBranchReferenceDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		#region Constructors

		public CrmDeclarationDefaultBranchReferenceDataTable () {
		}

		protected CrmDeclarationDefaultBranchReferenceDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
		}

		#endregion

		#region Row and RowBuilder

		/// <summary>
		/// Rows the table creates are CrmDeclarationDefaultBranchReference instances, matching the
		/// type GetRowType reports.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new CrmDeclarationDefaultBranchReference(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(CrmDeclarationDefaultBranchReference);
		}
		#endregion

		#region Schema

    	// Once you've set up your mapping info, modify this
    	// value to reflect the desired default DataSource for
    	// entities of this type. This will typically be a symbolic
    	// key that will be mapped to an actual DataSource in the
    	// AppConfig.xml file (c.f. the PersistenceProvider section).
    	public override string DataSourceKeyName
	    {
		    get { 
			    return "default";
		    }
	    }
		#endregion
		#region Columns

		/// <summary>
		/// A null field means GetColumn has not run yet; after the first access the cached
		/// DataColumn is returned, and the other three column properties work the same way.
		/// </summary>
		public DataColumn CrmDeclarationDefaultBranchReferenceIDColumn {
			get {
				if (mCrmDeclarationDefaultBranchReferenceIDColumn != null)
					return mCrmDeclarationDefaultBranchReferenceIDColumn;
				mCrmDeclarationDefaultBranchReferenceIDColumn = GetColumn("CrmDeclarationDefaultBranchReferenceID", true);
				return mCrmDeclarationDefaultBranchReferenceIDColumn;
			}
		}
		private DataColumn mCrmDeclarationDefaultBranchReferenceIDColumn;

		public DataColumn CrmDeclarationDefaultIDColumn {
			get {
				if (mCrmDeclarationDefaultIDColumn != null)
					return mCrmDeclarationDefaultIDColumn;
				mCrmDeclarationDefaultIDColumn = GetColumn("CrmDeclarationDefaultID", true);
				return mCrmDeclarationDefaultIDColumn;
			}
		}
		private DataColumn mCrmDeclarationDefaultIDColumn;

		public DataColumn AccountIDColumn {
			get {
				if (mAccountIDColumn != null)
					return mAccountIDColumn;
				mAccountIDColumn = GetColumn("AccountID", true);
				return mAccountIDColumn;
			}
		}
		private DataColumn mAccountIDColumn;

		public DataColumn AiStatementCodeColumn {
			get {
				if (mAiStatementCodeColumn != null)
					return mAiStatementCodeColumn;
				mAiStatementCodeColumn = GetColumn("AiStatementCode", true);
				return mAiStatementCodeColumn;
			}
		}
		private DataColumn mAiStatementCodeColumn;
		#endregion
		#region TableMappingInfo

		/// <summary>
		/// Sets the owner to Declaration and the table to CrmDeclarationDefaultBranchReference,
		/// then maps each of the four DataColumns to a source column of the same name.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo lReturn = new RdbTableMappingInfo(this);
			lReturn.SourceOwnerName = "Declaration";
			lReturn.SourceTableName = "CrmDeclarationDefaultBranchReference";
			lReturn.ConcurrencyColumnName = "";
            lReturn.SourceColumnNames = "*";
            DataColumnMappingCollection cmlReturn = lReturn.TableMapping.ColumnMappings;
			// Clears any existing mappings first so the collection holds exactly the four pairs
			// added below.
			cmlReturn.Clear();
			cmlReturn.Add("CrmDeclarationDefaultBranchReferenceID", "CrmDeclarationDefaultBranchReferenceID");
			cmlReturn.Add("CrmDeclarationDefaultID", "CrmDeclarationDefaultID");
			cmlReturn.Add("AccountID", "AccountID");
			cmlReturn.Add("AiStatementCode", "AiStatementCode");
			return lReturn;
		}

		protected override void UpdateTableMappingInfo() {
			// If you aren't using a "service provider",
			// then you do any customized initialization of
			// the TableMappingInfo here.

			base.UpdateTableMappingInfo();
		}
		#endregion


		#region Misc

		/// <summary>
		/// Runs the base initialization before setting each Caption to the column's own name.
		/// Touching each property here also performs and caches its column lookup.
		/// </summary>
		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.CrmDeclarationDefaultBranchReferenceIDColumn.Caption = "CrmDeclarationDefaultBranchReferenceID";
			this.CrmDeclarationDefaultIDColumn.Caption = "CrmDeclarationDefaultID";
			this.AccountIDColumn.Caption = "AccountID";
			this.AiStatementCodeColumn.Caption = "AiStatementCode";
		}
		#endregion
	}
}
