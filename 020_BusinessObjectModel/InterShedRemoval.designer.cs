namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    ///  InterShedRemoval Entity
    /// </summary>
    [Serializable]
    [BindingBrowsable(false)]
    public class InterShedRemovalDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        public InterShedRemovalDataTable()
            : base()
        {
        }

        protected InterShedRemovalDataTable(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        protected sealed override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new InterShedRemoval(pRowBuilder);
        }

        protected sealed override Type GetRowType()
        {
            return typeof(InterShedRemoval);
        }

        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

        #region Column Properties

        private DataColumn mInterShedRemovalIDColumn;
        public DataColumn InterShedRemovalIDColumn
        {
            get
            {
                if (mInterShedRemovalIDColumn != null)
					return mInterShedRemovalIDColumn;
				mInterShedRemovalIDColumn = GetColumn("InterShedRemovalID", true);
				return mInterShedRemovalIDColumn;
			}
		}

	private DataColumn mErtsInventoryIDColumn;
	public DataColumn ErtsInventoryIDColumn {
		get {
			if(mErtsInventoryIDColumn != null) return mErtsInventoryIDColumn;
			mErtsInventoryIDColumn = GetColumn("ErtsInventoryID", true);
			return mErtsInventoryIDColumn;
		}
	}

	private DataColumn mShedIDColumn;
	public DataColumn ShedIDColumn {
		get {
			if(mShedIDColumn != null) return mShedIDColumn;
			mShedIDColumn = GetColumn("ShedID", true);
			return mShedIDColumn;
		}
	}

	private DataColumn mCreatedOnColumn;
	public DataColumn CreatedOnColumn {
		get {
			if(mCreatedOnColumn != null) return mCreatedOnColumn;
			mCreatedOnColumn = GetColumn("CreatedOn", true);
			return mCreatedOnColumn;
		}
	}

	private DataColumn mCreatedByColumn;
	public DataColumn CreatedByColumn {
		get {
			if(mCreatedByColumn != null) return mCreatedByColumn;
			mCreatedByColumn = GetColumn("CreatedBy", true);
			return mCreatedByColumn;
		}
	}

	private DataColumn mModifiedOnColumn;
	public DataColumn ModifiedOnColumn {
		get {
			if(mModifiedOnColumn != null) return mModifiedOnColumn;
			mModifiedOnColumn = GetColumn("ModifiedOn", true);
			return mModifiedOnColumn;
		}
	}

	private DataColumn mModifiedByColumn;
	public DataColumn ModifiedByColumn {
		get {
			if(mModifiedByColumn != null) return mModifiedByColumn;
			mModifiedByColumn = GetColumn("ModifiedBy", true);
			return mModifiedByColumn;
		}
	}

	private DataColumn mRowVersionColumn;
	public DataColumn RowVersionColumn {
		get {
			if(mRowVersionColumn != null) return mRowVersionColumn;
			mRowVersionColumn = GetColumn("RowVersion", true);
			return mRowVersionColumn;
		}
	}

	#endregion Column Properties

	#region Table Mapping

	protected sealed override TableMappingInfo CreateTableMappingInfo () {
		RdbTableMappingInfo result = new RdbTableMappingInfo(this) {SourceOwnerName = "Dormelio", SourceTableName = "InterShedRemoval"};
		result.ConcurrencyColumnName = "RowVersion";
		result.SourceColumnNames = "*";
			DataColumnMappingCollection cmap = result.TableMapping.ColumnMappings;
			cmap.Clear();
			cmap.Add("InterShedRemovalID","InterShedRemovalID");
			cmap.Add("ErtsInventoryID","ErtsInventoryID");
			cmap.Add("ShedID","ShedID");
			cmap.Add("CreatedOn","CreatedOn");
			cmap.Add("CreatedBy","CreatedBy");
			cmap.Add("ModifiedOn","ModifiedOn");
			cmap.Add("ModifiedBy","ModifiedBy");
			cmap.Add("RowVersion","RowVersion");
		return result;
	}

	protected override void UpdateTableMappingInfo () {
		base.UpdateTableMappingInfo();
	}

	#endregion

	public override void InitColumnProperties() {
		base.InitColumnProperties();
		InterShedRemovalIDColumn.Caption = "InterShedRemovalID";
		ErtsInventoryIDColumn.Caption = "ErtsInventoryID";
		ShedIDColumn.Caption = "ShedID";
		CreatedOnColumn.Caption = "CreatedOn";
		CreatedByColumn.Caption = "CreatedBy";
		ModifiedOnColumn.Caption = "ModifiedOn";
		ModifiedByColumn.Caption = "ModifiedBy";
		RowVersionColumn.Caption = "RowVersion";
	}
}
}
