/*
 * Binds the Declaration.CpcMeasureGroup source table to typed rows. The data table builds each row
 * as a sealed CpcMeasureGroup and looks up its four columns by name on first use, caching them in
 * fields. It maps every column to a source column of the same name. InitColumnProperties runs the
 * base initialisation before it sets captions, and setting them fills the column caches. The row
 * class adds nothing beyond what it inherits from CpcMeasureGroupDataRow.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Transactions;
using CYRETIX.Sequoia.Common.Domain;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Extensions;
using CYRETIX.Common;
using Omu.ValueInjecter;


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	#region CpcMeasureGroup

	[System.Serializable]
	public sealed class CpcMeasureGroup : CpcMeasureGroupDataRow
	{
		/// <summary>
		/// Chains to the builder constructor with a null builder, so both constructors share one
		/// initialisation path.
		/// </summary>
		private CpcMeasureGroup() : this(null) {}

		public CpcMeasureGroup(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	}

	#endregion

	#region CpcMeasureGroupDataTable

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// Generation Date: 09/02/2015 10:54:11
	/// </summary>
	[System.Serializable]
	[FensaFen.Util.BindingBrowsable(false)]
	public class CpcMeasureGroupDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
	{
		#region Columns

			/// <summary>
			/// Cached column references; each stays null until its property first looks the column
			/// up, and is reused after that.
			/// </summary>
			private DataColumn mCpcMeasureGroupIDColumn;
			private DataColumn mCodeColumn;
			private DataColumn mDescriptionColumn;
			private DataColumn mModifiedOnColumn;
		#endregion

		#region Constructors

		public CpcMeasureGroupDataTable() {}

		protected CpcMeasureGroupDataTable(System.Runtime.Serialization.SerializationInfo pInfo,System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}
		#endregion

		#region Base Class Property Overrides




		/// <summary>
		/// Creates a new strongly-typed <see cref="CpcMeasureGroup"/> row.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			// Every row this table creates is a CpcMeasureGroup, so callers can cast its rows to
			// that type.
			return new CpcMeasureGroup(pRowBuilder);
		}

		/// <summary>
		/// Gets the row type of the strongly typed <see cref="CpcMeasureGroup"/> row.
		/// </summary>
		protected override Type GetRowType()
		{
			// Must name the same type that NewRowFromBuilder constructs, or the declared and
			// actual row types disagree.
			return typeof(CpcMeasureGroup);
		}

		/// <summary>
		/// Gets the Data Source Key Name defined in the Custom Tool for this DataTable.
		/// </summary>
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}

		#endregion

		#region Public Column SQL Object Query Identifier Properties

		public DataColumn CpcMeasureGroupIDColumn
		{
			get
			{
				if (mCpcMeasureGroupIDColumn != null)
					return mCpcMeasureGroupIDColumn;
				// The first access fetches the column named "CpcMeasureGroupID" and stores it;
				// later calls take the early return above, so the lookup runs once per table
				// instance.
				mCpcMeasureGroupIDColumn = GetColumn("CpcMeasureGroupID", true);
				return mCpcMeasureGroupIDColumn;
			}
		}

		public DataColumn CodeColumn
		{
			get
			{
				if (mCodeColumn != null)
					return mCodeColumn;
				mCodeColumn = GetColumn("Code", true);
				return mCodeColumn;
			}
		}

		public DataColumn DescriptionColumn
		{
			get
			{
				if (mDescriptionColumn != null)
					return mDescriptionColumn;
				mDescriptionColumn = GetColumn("Description", true);
				return mDescriptionColumn;
			}
		}

		public DataColumn ModifiedOnColumn
		{
			get
			{
				if (mModifiedOnColumn != null)
					return mModifiedOnColumn;
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
				return mModifiedOnColumn;
			}
		}

		#endregion
	
		#region Table Mapping

		
		protected override TableMappingInfo CreateTableMappingInfo()
		{
            // Points the mapping at the CpcMeasureGroup table owned by Declaration and selects all
            // source columns with "*".
            RdbTableMappingInfo mapping = new RdbTableMappingInfo(this)
            {
                SourceOwnerName = "Declaration", SourceTableName = "CpcMeasureGroup", ConcurrencyColumnName = "",
                SourceColumnNames = "*"
            };
		    var c = mapping.TableMapping.ColumnMappings;
		    // Drops any mappings the new RdbTableMappingInfo starts with, so after the four Adds
		    // the mapping holds exactly these one-to-one name pairs.
		    c.Clear();

            c.Add("CpcMeasureGroupID", "CpcMeasureGroupID");
            c.Add("Code", "Code");
            c.Add("Description", "Description");
            c.Add("ModifiedOn", "ModifiedOn");
			return mapping;
		}
		
		protected override void UpdateTableMappingInfo()
		{
			// Adds no behaviour; the base update runs unchanged.
			base.UpdateTableMappingInfo();
		}
		#endregion
	
		#region InitClass

		/// <summary>
		/// Initializes the columns and relations. This method is called from the constructor.
		/// </summary>
		public override void InitColumnProperties()
		{
			// Runs first so the base column setup comes before the captions; each caption line
			// goes through a column property, which fills that property's cached field if it is
			// still null.
			base.InitColumnProperties();
			CpcMeasureGroupIDColumn.Caption = @"CpcMeasureGroupID";
			CodeColumn.Caption = @"Code";
			DescriptionColumn.Caption = @"Description";
			ModifiedOnColumn.Caption = @"ModifiedOn";
		}

		#endregion
	}

	#endregion
}
