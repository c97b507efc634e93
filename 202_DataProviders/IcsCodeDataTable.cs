using System;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Data;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// DataTable class which represents a container for a collection of Declaration.IcsCode entities.<br/>
    /// This table is mapped to the Declaration.IcsCode table.<br/>
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class IcsCodeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

        #region Construction 

		public IcsCodeDataTable() { }

        protected IcsCodeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

        /// <summary>
        /// Used by the DataTable framework, only intended for framework internal use, should not be called or overridden by a developer.<br/>
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new IcsCode(pRowBuilder);
        }

        /// <summary>
        /// Used by the DataTable framework, only intended for framework internal use, should not be called or overridden by a developer.<br/>
        /// </summary>
        protected override Type GetRowType() {
			return typeof(IcsCode);
		}

        #endregion Construction 

		#region DataSourceKeyName

        public override string DataSourceKeyName {
            get { return "default"; }
        }

		#endregion DataSourceKeyName

        #region IcsCodeID

        #region Column Accessor

		/// <summary>
        /// Gets the column which represents the IcsCodeID.
        /// </summary>
        public DataColumn IcsCodeIDColumn {
            get {
				if (mIcsCodeIDColumn != null) {
					return mIcsCodeIDColumn;
				}
				mIcsCodeIDColumn = GetColumn("IcsCodeID", true);
                return mIcsCodeIDColumn; 
            }
		}

		private DataColumn mIcsCodeIDColumn;

		#endregion Column Accessor

        #endregion IcsCodeID

        #region Code

        #region Column Accessor

		/// <summary>
        /// Gets the column which represents the Code.
        /// </summary>
        public DataColumn CodeColumn {
            get {
				if (mCodeColumn != null) {
					return mCodeColumn;
				}
				mCodeColumn = GetColumn("Code", true);
                return mCodeColumn; 
            }
		}

		private DataColumn mCodeColumn;

		#endregion Column Accessor

        #endregion Code

        #region Description

        #region Column Accessor

		/// <summary>
        /// Gets the column which represents the Description.
        /// </summary>
        public DataColumn DescriptionColumn {
            get {
				if (mDescriptionColumn != null) {
					return mDescriptionColumn;
				}
				mDescriptionColumn = GetColumn("Description", true);
                return mDescriptionColumn; 
            }
		}

		private DataColumn mDescriptionColumn;

		#endregion Column Accessor

        #endregion Description

        #region ModifiedOn

        #region Column Accessor

		/// <summary>
        /// Gets the column which represents the ModifiedOn.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get {
				if (mModifiedOnColumn != null) {
					return mModifiedOnColumn;
				}
				mModifiedOnColumn = GetColumn("ModifiedOn", true);
                return mModifiedOnColumn; 
            }
		}

		private DataColumn mModifiedOnColumn;

		#endregion Column Accessor

        #endregion ModifiedOn

		#region TableMappingInfo

        /// <summary>
        /// The TableMappingInfo specifies how the table and columns are mapped to a data base.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
			// Create a new mapping info to assign to the table.  By default it will map all columns in the database table.
			var tableMappingInfo = new RdbTableMappingInfo(this);
            tableMappingInfo.SourceOwnerName = "Declaration";
            tableMappingInfo.SourceTableName = "IcsCode";
			tableMappingInfo.ConcurrencyColumnName = "";

            tableMappingInfo.SourceColumnNames = "*";
			var mappings = tableMappingInfo.TableMapping.ColumnMappings;
			// must clear prior to updating or it will leave "Column1" in there and serialization will blow up.
			mappings.Clear();
			mappings.Add("IcsCodeID", "IcsCodeID");
			mappings.Add("Code", "Code");
			mappings.Add("Description", "Description");
			mappings.Add("ModifiedOn", "ModifiedOn");


			// return our newly modified mapping info.
			return tableMappingInfo;
        }

        /// <summary>
        /// This method will update the columns. Called after the schema is updated.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
		}
		#endregion TableMappingInfo

		#region InitColumnProperties

        public override void InitColumnProperties() {
            base.InitColumnProperties();
			// IcsCodeID
			IcsCodeIDColumn.Caption = "IcsCodeID";
			// Code
			CodeColumn.Caption = "Code";
			// Description
			DescriptionColumn.Caption = "Description";
			// ModifiedOn
			ModifiedOnColumn.Caption = "ModifiedOn";
		}

		#endregion InitColumnProperties
	}
}
