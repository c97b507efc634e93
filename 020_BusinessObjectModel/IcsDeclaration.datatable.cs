using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

using FensaFen.Util;

using System.Data.Common;

using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	/// <remarks> 
	/// Please note that you should not add additional code in a repeated partial class that modifies
	/// any names of properties or methods that are generated.  This will cause the OnPropertyChanged code
	/// to malfunction.  You should modify these files only via the Entity Designer or you must edit the .xsl
	/// transform files that are used to generate the .cs files.
	/// </remarks>
    [Serializable, BindingBrowsable(false)]
	public class IcsDeclarationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		#region Column Variables

		private System.Data.DataColumn mIcsDeclarationIDColumn;
		private System.Data.DataColumn mLocalReferenceNumberColumn;

		#endregion

		#region Construction / Finalization

		public IcsDeclarationDataTable() {
		}

		protected IcsDeclarationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
		}

		#endregion

		#region Overrides

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new IcsDeclaration(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(IcsDeclaration);
		}

        public override string DataSourceKeyName {            
            get { return "default"; }
        }

		#endregion

		#region Column Properties

		/// <summary>
		/// Gets the DataColumn corresponding to the field IcsDeclarationID.
		/// </summary>
		public System.Data.DataColumn IcsDeclarationIDColumn {
			get {
				if (mIcsDeclarationIDColumn != null) {
					return mIcsDeclarationIDColumn;
				}
				this.mIcsDeclarationIDColumn = this.GetColumn("IcsDeclarationID", true);
				return this.mIcsDeclarationIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn corresponding to the field LocalReferenceNumber.
		/// </summary>
		public System.Data.DataColumn LocalReferenceNumberColumn {
			get {
				if (mLocalReferenceNumberColumn != null) {
					return mLocalReferenceNumberColumn;
				}
				this.mLocalReferenceNumberColumn = this.GetColumn("LocalReferenceNumber", true);
				return this.mLocalReferenceNumberColumn;
			}
		}

		#endregion

		#region Table Mapping

		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo lMappingInfo = new RdbTableMappingInfo(this);
			lMappingInfo.SourceOwnerName = "Ics";

			lMappingInfo.SourceTableName = "IcsDeclaration";
			lMappingInfo.ConcurrencyColumnName = "";
			lMappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection lColMaps = lMappingInfo.TableMapping.ColumnMappings;
			lColMaps.Clear();
			lColMaps.Add("IcsDeclarationID", "IcsDeclarationID");
			lColMaps.Add("LocalReferenceNumber", "LocalReferenceNumber");
			return lMappingInfo;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.IcsDeclarationIDColumn.Caption = "IcsDeclarationID";
			this.LocalReferenceNumberColumn.Caption = "LocalReferenceNumber";
		}

		#endregion

	}

}
