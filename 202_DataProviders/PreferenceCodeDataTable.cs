/*
 * Typed table behind PreferenceCode rows. It builds PreferenceCode instances from row builders and
 * lazily caches its four DataColumn objects by name. It maps itself to the PreferenceCode table
 * owned by Declaration, under the "default" data source key, the same key
 * PersistenceManagerFactory uses. InitColumnProperties captions each column with its own name
 * after the base initialisation.
 */
using CYRETIX.Sequoia.DataProviders.Declaration.DevForce;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    [Serializable()]
    [BindingBrowsable(false)]
	public class PreferenceCodeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
	{
		/// <summary>
		/// These column caches start null and are filled on first access by the matching
		/// properties.
		/// </summary>
		private DataColumn mColumnPreferenceCodeID = null;
		private DataColumn mColumnCode = null;
		private DataColumn mColumnDescription = null;
		private DataColumn mColumnModifiedOn = null;

		public PreferenceCodeDataTable()
		{
		}

		/// <summary>
		/// Deserialization constructor for DataTable's ISerializable support; it only defers to the
		/// base.
		/// </summary>
		protected PreferenceCodeDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }


		#region Abstract DataTable Members
		protected override DataRow NewRowFromBuilder (DataRowBuilder pRowBuilder)
		{
			// This makes every row of this table a PreferenceCode, which lets the TypedTable cast
			// in PreferenceCodeDataRow succeed.
			return new PreferenceCode (pRowBuilder);
		}

		protected override System.Type GetRowType ()
		{
			return typeof(PreferenceCode);
		}
		#endregion

		#region DataSourceKeyName
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}
		#endregion

		#region PreferenceCodeID DataColumn
		public DataColumn PreferenceCodeIDColumn
		{
			get
			{
				// Once found, the column is reused. If GetColumn returns null, the field stays
				// null and the lookup repeats on the next access.
				if (this.mColumnPreferenceCodeID != null) return this.mColumnPreferenceCodeID;
				
				this.mColumnPreferenceCodeID = base.GetColumn("PreferenceCodeID", true);
				return this.mColumnPreferenceCodeID;
			}
		}
		#endregion
		#region Code DataColumn
		public DataColumn CodeColumn
		{
			get
			{
				if (this.mColumnCode != null) return this.mColumnCode;
				
				this.mColumnCode = base.GetColumn("Code", true);
				return this.mColumnCode;
			}
		}
		#endregion
		#region Description DataColumn
		public DataColumn DescriptionColumn
		{
			get
			{
				if (this.mColumnDescription != null) return this.mColumnDescription;
				
				this.mColumnDescription = base.GetColumn("Description", true);
				return this.mColumnDescription;
			}
		}
		#endregion
		#region ModifiedOn DataColumn
		public DataColumn ModifiedOnColumn
		{
			get
			{
				if (this.mColumnModifiedOn != null) return this.mColumnModifiedOn;
				
				this.mColumnModifiedOn = base.GetColumn("ModifiedOn", true);
				return this.mColumnModifiedOn;
			}
		}
		#endregion

		#region IRdbTable
		protected override TableMappingInfo CreateTableMappingInfo ()
		{
			RdbTableMappingInfo mapping = new RdbTableMappingInfo(this);
			mapping.SourceOwnerName = "Declaration";
			mapping.SourceTableName = "PreferenceCode";
			mapping.ConcurrencyColumnName = "";
			mapping.SourceColumnNames = "*";
			DataColumnMappingCollection columns = mapping.TableMapping.ColumnMappings;
			// Clearing first leaves exactly these four one-to-one mappings, each source column
			// named like its DataColumn.
			columns.Clear();
			columns.Add("PreferenceCodeID", "PreferenceCodeID");
			columns.Add("Code", "Code");
			columns.Add("Description", "Description");
			columns.Add("ModifiedOn", "ModifiedOn");
			return mapping;
		}

		protected override void UpdateTableMappingInfo()
		{
		base.UpdateTableMappingInfo();
		}

		#endregion
		#region InitColumnProperties

		public override void InitColumnProperties()
		{
			// The base runs first, so these captions replace anything it set.
			base.InitColumnProperties();
			this.PreferenceCodeIDColumn.Caption = "PreferenceCodeID";
			this.CodeColumn.Caption = "Code";
			this.DescriptionColumn.Caption = "Description";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
		}
		#endregion

	}

}
