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
	public class IncoTermDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

		#region Column Variables

		private System.Data.DataColumn mIncoTermIDColumn;
		private System.Data.DataColumn mIncoTermCodeColumn;
		private System.Data.DataColumn mIncoTermNameColumn;
		private System.Data.DataColumn mCreatedOnColumn;
		private System.Data.DataColumn mCreatedByIDColumn;
		private System.Data.DataColumn mModifiedOnColumn;
		private System.Data.DataColumn mModifiedByIDColumn;
		private System.Data.DataColumn mIsActiveColumn;
		private System.Data.DataColumn mRowVersionColumn;

		#endregion

		#region Construction / Finalization

		public IncoTermDataTable() {
		}

		protected IncoTermDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
		}

		#endregion

		#region Overrides

		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new IncoTerm(pRowBuilder);
		}

		protected override Type GetRowType() {
			return typeof(IncoTerm);
		}

        public override string DataSourceKeyName {            
            get { return "default"; }
        }

		#endregion

		#region Column Properties

		/// <summary>
		/// Gets the DataColumn corresponding to the field IncoTermID.
		/// </summary>
		public System.Data.DataColumn IncoTermIDColumn {
			get {
				if (mIncoTermIDColumn != null) {
					return mIncoTermIDColumn;
				}
				this.mIncoTermIDColumn = this.GetColumn("IncoTermID", true);
				return this.mIncoTermIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn corresponding to the field IncoTermCode.
		/// </summary>
		public System.Data.DataColumn IncoTermCodeColumn {
			get {
				if (mIncoTermCodeColumn != null) {
					return mIncoTermCodeColumn;
				}
				this.mIncoTermCodeColumn = this.GetColumn("IncoTermCode", true);
				return this.mIncoTermCodeColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn corresponding to the field IncoTermName.
		/// </summary>
		public System.Data.DataColumn IncoTermNameColumn {
			get {
				if (mIncoTermNameColumn != null) {
					return mIncoTermNameColumn;
				}
				this.mIncoTermNameColumn = this.GetColumn("IncoTermName", true);
				return this.mIncoTermNameColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn corresponding to the field CreatedOn.
		/// </summary>
		public System.Data.DataColumn CreatedOnColumn {
			get {
				if (mCreatedOnColumn != null) {
					return mCreatedOnColumn;
				}
				this.mCreatedOnColumn = this.GetColumn("CreatedOn", true);
				return this.mCreatedOnColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn corresponding to the field CreatedByID.
		/// </summary>
		public System.Data.DataColumn CreatedByIDColumn {
			get {
				if (mCreatedByIDColumn != null) {
					return mCreatedByIDColumn;
				}
				this.mCreatedByIDColumn = this.GetColumn("CreatedByID", true);
				return this.mCreatedByIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn corresponding to the field ModifiedOn.
		/// </summary>
		public System.Data.DataColumn ModifiedOnColumn {
			get {
				if (mModifiedOnColumn != null) {
					return mModifiedOnColumn;
				}
				this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
				return this.mModifiedOnColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn corresponding to the field ModifiedByID.
		/// </summary>
		public System.Data.DataColumn ModifiedByIDColumn {
			get {
				if (mModifiedByIDColumn != null) {
					return mModifiedByIDColumn;
				}
				this.mModifiedByIDColumn = this.GetColumn("ModifiedByID", true);
				return this.mModifiedByIDColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn corresponding to the field IsActive.
		/// </summary>
		public System.Data.DataColumn IsActiveColumn {
			get {
				if (mIsActiveColumn != null) {
					return mIsActiveColumn;
				}
				this.mIsActiveColumn = this.GetColumn("IsActive", true);
				return this.mIsActiveColumn;
			}
		}

		/// <summary>
		/// Gets the DataColumn corresponding to the field RowVersion.
		/// </summary>
		public System.Data.DataColumn RowVersionColumn {
			get {
				if (mRowVersionColumn != null) {
					return mRowVersionColumn;
				}
				this.mRowVersionColumn = this.GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}

		#endregion

		#region Table Mapping

		protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo lMappingInfo = new RdbTableMappingInfo(this);
			lMappingInfo.SourceOwnerName = "System";

			lMappingInfo.SourceTableName = "IncoTerm";
			lMappingInfo.ConcurrencyColumnName = "RowVersion";
			lMappingInfo.SourceColumnNames = "*";
			DataColumnMappingCollection lColMaps = lMappingInfo.TableMapping.ColumnMappings;
			lColMaps.Clear();
			lColMaps.Add("IncoTermID", "IncoTermID");
			lColMaps.Add("IncoTermCode", "IncoTermCode");
			lColMaps.Add("IncoTermName", "IncoTermName");
			lColMaps.Add("CreatedOn", "CreatedOn");
			lColMaps.Add("CreatedByID", "CreatedByID");
			lColMaps.Add("ModifiedOn", "ModifiedOn");
			lColMaps.Add("ModifiedByID", "ModifiedByID");
			lColMaps.Add("IsActive", "IsActive");
			lColMaps.Add("RowVersion", "RowVersion");
			return lMappingInfo;
		}

		protected override void UpdateTableMappingInfo() {
			base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties() {
			base.InitColumnProperties();
			this.IncoTermIDColumn.Caption = "IncoTermID";
			this.IncoTermCodeColumn.Caption = "IncoTermCode";
			this.IncoTermNameColumn.Caption = "IncoTermName";
			this.CreatedOnColumn.Caption = "CreatedOn";
			this.CreatedByIDColumn.Caption = "CreatedByID";
			this.ModifiedOnColumn.Caption = "ModifiedOn";
			this.ModifiedByIDColumn.Caption = "ModifiedByID";
			this.IsActiveColumn.Caption = "IsActive";
			this.RowVersionColumn.Caption = "RowVersion";
		}

		#endregion

	}

}
