/*
 * Defines typed DataTable and DataRow classes for role membership records, built on the
 * business-object base table and row types. RoleMembershipDataTable creates RoleMembership rows
 * through the DataRowBuilder overrides and exposes its Id, RoleID and UserID columns through
 * lazily cached properties. It also maps those columns onto a RoleMembership source table.
 * RoleBaseDataTable and RoleBaseDataRow only forward to their base classes, apart from the row's
 * typed view of its table. Missing XML documentation warnings are suppressed for the whole file.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using System.Data.Common;
	
[System.Serializable()]
[FensaFen.Util.BindingBrowsable(false)]
public class RoleBaseDataTable : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObjectDataTable{

	public RoleBaseDataTable() : 
            base() {
    }

	protected RoleBaseDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
            base(pInfo, pContext) {
	}

	protected override void UpdateTableMappingInfo() {
		base.UpdateTableMappingInfo();
	}
	
	public override void InitColumnProperties() {
		base.InitColumnProperties();
	}
}

[Serializable()]
public abstract class RoleBaseDataRow : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject {

    protected RoleBaseDataRow(DataRowBuilder pRowBuilder) :
            base(pRowBuilder) {
    }

	    
		[FensaFen.Util.BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
        public RoleBaseDataTable TypedTable {
			get {
				return (RoleBaseDataTable)this.Table;
			}
        }
    }

[Serializable()]
public sealed class RoleMembership : CYRETIX.Sequoia.BusinessObjectModel.RoleMembershipDataRow {

	/// <summary>
	/// Chains to the builder constructor with null and is private, so only this class can call it.
	/// </summary>
	private RoleMembership () : 
            this(null) {
    }

    public RoleMembership (DataRowBuilder pRowBuilder) : 
            base(pRowBuilder) {
    }
}

[Serializable()]
[FensaFen.Util.BindingBrowsable(false)]
public class RoleMembershipDataTable : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable{
	
    private DataColumn mIdColumn;

    private DataColumn mRoleIDColumn;

    private DataColumn mUserIDColumn;

	public RoleMembershipDataTable() : 
            base() {
    }

	protected RoleMembershipDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
            base(pInfo, pContext) {
	}

	/// <summary>
	/// DataTable calls this override when it builds rows, so rows from NewRow come back as
	/// RoleMembership instances.
	/// </summary>
	protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
		return new RoleMembership(pRowBuilder);
	}
	
	protected override Type GetRowType() {
		return typeof(RoleMembership);
    }

	#region Schema info

	public override string DataSourceKeyName
	{
		get {
			return "default";
		}
	}
	
    /// <summary>
    /// Each column property looks up its column by name once through GetColumn and caches it in the
    /// matching field, so later reads skip the lookup.
    /// </summary>
    public DataColumn IdColumn {
        get {
            if (mIdColumn != null) return mIdColumn;
            mIdColumn = base.GetColumn("Id", true);
            return mIdColumn;
        }
    }
	
    public DataColumn RoleIDColumn {
        get {
            if (mRoleIDColumn != null) return mRoleIDColumn;
            mRoleIDColumn = base.GetColumn("RoleID", true);
            return mRoleIDColumn;
        }
    }
	
    public DataColumn UserIDColumn {
        get {
            if (mUserIDColumn != null) return mUserIDColumn;
            mUserIDColumn = base.GetColumn("UserID", true);
            return mUserIDColumn;
        }
    }
	#endregion
	
	#region Table Mapping
    /// <summary>
    /// Maps the table to the RoleMembership source table under the System owner, with no
    /// concurrency column and all source columns. The source column ID is mapped onto the dataset
    /// column Id, and the other two keep their names.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
        RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
        mappingInfo.SourceOwnerName = "System";
        mappingInfo.SourceTableName = "RoleMembership";
        mappingInfo.ConcurrencyColumnName = "";
        mappingInfo.SourceColumnNames = "*";

        DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
        // Clearing first leaves only the three mappings added below, whatever the collection held
        // before.
        columnMappings.Clear();
        columnMappings.Add("ID", "Id");
        columnMappings.Add("RoleID", "RoleID");
        columnMappings.Add("UserID", "UserID");
        return mappingInfo;
    }
    
    protected override void UpdateTableMappingInfo() {
        base.UpdateTableMappingInfo();
    }
	#endregion
	
	/// <summary>
	/// Reading the column properties here also fills their caches; the captions follow the source
	/// column names, so Id is shown as ID.
	/// </summary>
	public override void InitColumnProperties() {
		base.InitColumnProperties();
		IdColumn.Caption = "ID";
		RoleIDColumn.Caption = "RoleID";
		UserIDColumn.Caption = "UserID";
	}	
}

#pragma warning restore 1591

}
