using System;
using System.Data;
using System.Data.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel {
#region AirTransportZone
/// <summary>
/// Custom custom class for the AirTransportZone entity. 
/// </summary>
[Serializable()]
public sealed class AirTransportZone : AirTransportZoneDataRow {
/// <summary>
/// Don't use, provided for serialization.
/// </summary>
private AirTransportZone() : this(null) {}

/// <summary>
/// Standard constructor.
/// </summary>
public AirTransportZone(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

} // AirTransportZone
#endregion
#region AirTransportZoneDataTable
/// <summary>
/// Represents a table of AirTransportZone entities. 
/// </summary>
[Serializable()]
[FensaFen.Util.BindingBrowsable(false)]
public class AirTransportZoneDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
/// <summary>
/// Standard constructor.
/// </summary>
public AirTransportZoneDataTable() : base() {
}

/// <summary>
/// Serialization constructor.
/// </summary>
protected AirTransportZoneDataTable(System.Runtime.Serialization.SerializationInfo pInfo,System.Runtime.Serialization.StreamingContext pContext) : 
        base(pInfo, pContext) {
}

/// <summary>
/// Virtual factory method that is used to return a new row.
/// If adding columns to a subclassed data table, override and
/// do not assign RowType.
/// </summary>
protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
	return new AirTransportZone(pRowBuilder);
}

/// <summary>
/// Virtual method to return a reference to the row Type
/// that is stored in the RowType property.
/// If adding columns to a subclassed data table, override this method to 
/// return a different type.
/// </summary>
protected override System.Type GetRowType() {
    return typeof(AirTransportZone);
}

/// <summary>
/// Overrides DataTable.DataSourceKeyName. Returns the database
/// name to be used with this table.
/// </summary>
public override string DataSourceKeyName {
	get {
		return "default";
	}
}

/// <summary>
/// Gets the typed column object for AirTransportZone.AirTransportZoneID.
/// </summary>
public DataColumn AirTransportZoneIDColumn {
	get {
		if (this.mAirTransportZoneIDColumn != null) return this.mAirTransportZoneIDColumn;
		
		this.mAirTransportZoneIDColumn = GetColumn("AirTransportZoneID", true);
		return this.mAirTransportZoneIDColumn;
	}
}
private	DataColumn mAirTransportZoneIDColumn;

/// <summary>
/// Gets the typed column object for AirTransportZone.PercentagePaid.
/// </summary>
public DataColumn PercentagePaidColumn {
	get {
		if (this.mPercentagePaidColumn != null) return this.mPercentagePaidColumn;
		
		this.mPercentagePaidColumn = GetColumn("PercentagePaid", true);
		return this.mPercentagePaidColumn;
	}
}
private	DataColumn mPercentagePaidColumn;

/// <summary>
/// Gets the typed column object for AirTransportZone.Name.
/// </summary>
public DataColumn NameColumn {
	get {
		if (this.mNameColumn != null) return this.mNameColumn;
		
		this.mNameColumn = GetColumn("Name", true);
		return this.mNameColumn;
	}
}
private	DataColumn mNameColumn;

/// <summary>
/// Gets the typed column object for AirTransportZone.Description.
/// </summary>
public DataColumn DescriptionColumn {
	get {
		if (this.mDescriptionColumn != null) return this.mDescriptionColumn;
		
		this.mDescriptionColumn = GetColumn("Description", true);
		return this.mDescriptionColumn;
	}
}
private	DataColumn mDescriptionColumn;

/// <summary>
/// Gets the typed column object for AirTransportZone.RowVersion.
/// </summary>
public DataColumn RowVersionColumn {
	get {
		if (this.mRowVersionColumn != null) return this.mRowVersionColumn;
		
		this.mRowVersionColumn = GetColumn("RowVersion", true);
		return this.mRowVersionColumn;
	}
}
private	DataColumn mRowVersionColumn;

/// <summary>
/// Builds the TableMappingInfo that is assigned to the return
/// value of TableMappingInfo.
/// </summary>
protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
    FensaFen.Persistence.Rdb.RdbTableMappingInfo result =
        new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this) {
            SourceOwnerName = @"Declaration",
            SourceTableName = @"AirTransportZone",
            ConcurrencyColumnName = @"RowVersion",
            SourceColumnNames = "*"
        };
	DataColumnMappingCollection	mappings =
		  result.TableMapping.ColumnMappings;
	mappings.Clear();
		mappings.Add("AirTransportZoneID","AirTransportZoneID");
		mappings.Add("PercentagePaid","PercentagePaid");
		mappings.Add("Name","Name");
		mappings.Add("Description","Description");
		mappings.Add("RowVersion","RowVersion");
	return result;
}
/// <summary>
/// Updates the TableMappingInfo when we are configuring
/// the class's data binding.
/// </summary>
protected override void UpdateTableMappingInfo() {
    base.UpdateTableMappingInfo();
}



public override void InitColumnProperties() {
    base.InitColumnProperties();
	this.AirTransportZoneIDColumn.Caption = @"AirTransportZoneID";
	this.PercentagePaidColumn.Caption = @"PercentagePaid";
	this.NameColumn.Caption = @"Name";
	this.DescriptionColumn.Caption = @"Description";
	this.RowVersionColumn.Caption = @"RowVersion";
}


} // AirTransportZoneDataTable
#endregion
#region AirTransportZoneDataRow
/// <summary>
/// Typed IDataRow class for the AirTransportZone entity.
/// </summary>
[Serializable()]
public abstract class AirTransportZoneDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity, FensaFen.Persistence.IEntityEnum {
protected AirTransportZoneDataRow(System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {}

#region Table Type Accessor
/// <summary>
/// Returns a strong-typed reference to the DataTable.
/// </summary>
[FensaFen.Util.BindingBrowsable(false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public AirTransportZoneDataTable TypedTable {
	get {
		return (AirTransportZoneDataTable)this.Table;
	}
}
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
new public static System.Type GetTableType() {
	return typeof(AirTransportZoneDataTable);
}
#endregion
#region Persistence Members

/// <summary>
/// SqlWhereClause for customizing Select queries on AirTransportZone instances.
/// </summary>
[FensaFen.Util.BindingBrowsable(false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public virtual System.String SqlWhereClause {
	get {
		return "";
	}
}
/// <summary>
/// ForceSqlDistinct for customizing Select queries on AirTransportZone instances.
/// </summary>
[FensaFen.Util.BindingBrowsable(false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public virtual System.Boolean ForceSqlDistinct {
	get {
		return false;
	}
}

/// <summary>
/// Provide key-based access to a ZoneA AirTransportZone.
/// </summary>
public static AirTransportZone ZoneA() {
	return ZoneA(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneA AirTransportZone.
/// </summary>
public static AirTransportZone ZoneA(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "7e34bdfb-3568-442b-a170-9de600df0e4a", true));
}

/// <summary>
/// Provide key-based access to a ZoneB AirTransportZone.
/// </summary>
public static AirTransportZone ZoneB() {
	return ZoneB(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneB AirTransportZone.
/// </summary>
public static AirTransportZone ZoneB(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "8e7542f1-1a01-4fae-872c-9de600df3630", true));
}

/// <summary>
/// Provide key-based access to a ZoneC AirTransportZone.
/// </summary>
public static AirTransportZone ZoneC() {
	return ZoneC(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneC AirTransportZone.
/// </summary>
public static AirTransportZone ZoneC(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "9a639cc6-4619-44c4-95fe-9de600df640a", true));
}

/// <summary>
/// Provide key-based access to a ZoneD AirTransportZone.
/// </summary>
public static AirTransportZone ZoneD() {
	return ZoneD(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneD AirTransportZone.
/// </summary>
public static AirTransportZone ZoneD(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "ec375ccb-926d-4040-aeff-9de600df7b5b", true));
}

/// <summary>
/// Provide key-based access to a ZoneE AirTransportZone.
/// </summary>
public static AirTransportZone ZoneE() {
	return ZoneE(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneE AirTransportZone.
/// </summary>
public static AirTransportZone ZoneE(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "a276b191-6e75-4f8d-9cc9-9de600df91a1", true));
}

/// <summary>
/// Provide key-based access to a ZoneF AirTransportZone.
/// </summary>
public static AirTransportZone ZoneF() {
	return ZoneF(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneF AirTransportZone.
/// </summary>
public static AirTransportZone ZoneF(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "f976a285-9127-4853-8fbd-9de600dfa660", true));
}

/// <summary>
/// Provide key-based access to a ZoneG AirTransportZone.
/// </summary>
public static AirTransportZone ZoneG() {
	return ZoneG(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneG AirTransportZone.
/// </summary>
public static AirTransportZone ZoneG(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "c4202c68-337f-493e-988d-9de600dfb841", true));
}

/// <summary>
/// Provide key-based access to a ZoneH AirTransportZone.
/// </summary>
public static AirTransportZone ZoneH() {
	return ZoneH(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneH AirTransportZone.
/// </summary>
public static AirTransportZone ZoneH(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "a9a870a1-f273-47f6-9c9b-9de600dfcee0", true));
}

/// <summary>
/// Provide key-based access to a ZoneI AirTransportZone.
/// </summary>
public static AirTransportZone ZoneI() {
	return ZoneI(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneI AirTransportZone.
/// </summary>
public static AirTransportZone ZoneI(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "ae7a98c3-f017-4d36-a1ee-9de600dfdfa7", true));
}

/// <summary>
/// Provide key-based access to a ZoneJ AirTransportZone.
/// </summary>
public static AirTransportZone ZoneJ() {
	return ZoneJ(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneJ AirTransportZone.
/// </summary>
public static AirTransportZone ZoneJ(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "ca1dc435-378b-47a2-89cb-9de600dff27a", true));
}

/// <summary>
/// Provide key-based access to a ZoneK AirTransportZone.
/// </summary>
public static AirTransportZone ZoneK() {
	return ZoneK(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneK AirTransportZone.
/// </summary>
public static AirTransportZone ZoneK(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "d76882ff-6813-4857-a8b2-9de600e003a3", true));
}

/// <summary>
/// Provide key-based access to a ZoneL AirTransportZone.
/// </summary>
public static AirTransportZone ZoneL() {
	return ZoneL(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneL AirTransportZone.
/// </summary>
public static AirTransportZone ZoneL(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "e20a16c4-4a89-4df1-8ed6-9de600e010ca", true));
}

/// <summary>
/// Provide key-based access to a ZoneM AirTransportZone.
/// </summary>
public static AirTransportZone ZoneM() {
	return ZoneM(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneM AirTransportZone.
/// </summary>
public static AirTransportZone ZoneM(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "b22b5cbf-42ac-4fc3-b115-9de600e025a2", true));
}

/// <summary>
/// Provide key-based access to a ZoneN AirTransportZone.
/// </summary>
public static AirTransportZone ZoneN() {
	return ZoneN(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneN AirTransportZone.
/// </summary>
public static AirTransportZone ZoneN(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "9d6147e5-11fa-4c05-990e-9de600e03a98", true));
}

/// <summary>
/// Provide key-based access to a ZoneO AirTransportZone.
/// </summary>
public static AirTransportZone ZoneO() {
	return ZoneO(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneO AirTransportZone.
/// </summary>
public static AirTransportZone ZoneO(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "00b5c55d-aed2-4948-aa7a-9de600e0567b", true));
}

/// <summary>
/// Provide key-based access to a ZoneP AirTransportZone.
/// </summary>
public static AirTransportZone ZoneP() {
	return ZoneP(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneP AirTransportZone.
/// </summary>
public static AirTransportZone ZoneP(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "7b87a8fa-53ab-41e4-abfc-9de600e07e21", true));
}

/// <summary>
/// Provide key-based access to a ZoneQ AirTransportZone.
/// </summary>
public static AirTransportZone ZoneQ() {
	return ZoneQ(FensaFen.Persistence.PersistenceManager.DefaultManager);
}

/// <summary>
/// Provide key-based access to a ZoneQ AirTransportZone.
/// </summary>
public static AirTransportZone ZoneQ(FensaFen.Persistence.PersistenceManager pManager) {
	return (AirTransportZone) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey (typeof(AirTransportZone), "60bd0dda-f3d1-4f15-afba-9de600e09643", true));
}
#endregion
#region Typed Columns
/// <summary>
/// The underlying DataColumn for the AirTransportZone.AirTransportZoneID column.
/// </summary>
[FensaFen.Util.BindingBrowsable(false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public virtual DataColumn AirTransportZoneIDColumn {
    get {
        return this.TypedTable.AirTransportZoneIDColumn;
    }
}

/// <summary>
/// Gets the AirTransportZone.AirTransportZoneID column's value.
/// </summary>
[FensaFen.Util.DBDataType(typeof(System.Guid))]
public virtual System.Guid AirTransportZoneID {
	get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("AirTransportZoneID", delegate() { return this.AirTransportZoneIDImpl; }, out result)) {
            return result;
        } else {
            return this.AirTransportZoneIDImpl;
        }
	}
}
private System.Guid AirTransportZoneIDImpl {
	get {
		return (System.Guid)this.GetColumnValue(this.AirTransportZoneIDColumn, typeof(System.Guid), false);
	}
}
/// <summary>
/// The underlying DataColumn for the AirTransportZone.PercentagePaid column.
/// </summary>
[FensaFen.Util.BindingBrowsable(false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public virtual DataColumn PercentagePaidColumn {
    get {
        return this.TypedTable.PercentagePaidColumn;
    }
}

/// <summary>
/// Gets or sets the AirTransportZone.PercentagePaid column's value.
/// </summary>
[FensaFen.Util.DBDataType(typeof(System.Double))]
public virtual System.Double PercentagePaid {
	get {
        System.Double result;
        if (GetInterceptor<System.Double>("PercentagePaid", delegate() { return this.PercentagePaidImpl; }, out result)) {
            return result;
        } else {
            return this.PercentagePaidImpl;
        }
	}
	set {
        if (!SetInterceptor<System.Double>("PercentagePaid", value, delegate(System.Double newValue) { this.PercentagePaidImpl = newValue; })) {
            this.PercentagePaidImpl = value;
        }
	}
}
private System.Double PercentagePaidImpl {
	get {
		return (System.Double)this.GetColumnValue(this.PercentagePaidColumn, typeof(System.Double), false);
	}
	set {
	    this.SetColumnValue(this.PercentagePaidColumn, value);
	}
}
/// <summary>
/// The underlying DataColumn for the AirTransportZone.Name column.
/// </summary>
[FensaFen.Util.BindingBrowsable(false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public virtual DataColumn NameColumn {
    get {
        return this.TypedTable.NameColumn;
    }
}

/// <summary>
/// Gets or sets the AirTransportZone.Name column's value.
/// </summary>
[FensaFen.Util.MaxTextLength(10)]
[FensaFen.Util.DBDataType(typeof(System.String))]
public virtual System.String Name {
	get {
        System.String result;
        if (GetInterceptor<System.String>("Name", delegate() { return this.NameImpl; }, out result)) {
            return result;
        } else {
            return this.NameImpl;
        }
	}
	set {
        if (!SetInterceptor<System.String>("Name", value, delegate(System.String newValue) { this.NameImpl = newValue; })) {
            this.NameImpl = value;
        }
	}
}
private System.String NameImpl {
	get {
		return (System.String)this.GetColumnValue(this.NameColumn, typeof(System.String), false);
	}
	set {
	    this.SetColumnValue(this.NameColumn, value);
	}
}
/// <summary>
/// The underlying DataColumn for the AirTransportZone.Description column.
/// </summary>
[FensaFen.Util.BindingBrowsable(false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public virtual DataColumn DescriptionColumn {
    get {
        return this.TypedTable.DescriptionColumn;
    }
}

/// <summary>
/// Gets or sets the AirTransportZone.Description column's value.
/// </summary>
[FensaFen.Util.MaxTextLength(50)]
[FensaFen.Util.DBDataType(typeof(System.String))]
public virtual System.String Description {
	get {
        System.String result;
        if (GetInterceptor<System.String>("Description", delegate() { return this.DescriptionImpl; }, out result)) {
            return result;
        } else {
            return this.DescriptionImpl;
        }
	}
	set {
        if (!SetInterceptor<System.String>("Description", value, delegate(System.String newValue) { this.DescriptionImpl = newValue; })) {
            this.DescriptionImpl = value;
        }
	}
}
private System.String DescriptionImpl {
	get {
		return (System.String)this.GetColumnValue(this.DescriptionColumn, typeof(System.String), true);
	}
	set {
	    this.SetColumnValue(this.DescriptionColumn, value);
	}
}
/// <summary>
/// The underlying DataColumn for the AirTransportZone.RowVersion column.
/// </summary>
[FensaFen.Util.BindingBrowsable(false)]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
public virtual DataColumn RowVersionColumn {
    get {
        return this.TypedTable.RowVersionColumn;
    }
}

/// <summary>
/// Gets or sets the AirTransportZone.RowVersion column's value.
/// </summary>
[FensaFen.Util.DBDataType(typeof(System.Int32))]
public virtual System.Int32 RowVersion {
	get {
        System.Int32 result;
        if (GetInterceptor<System.Int32>("RowVersion", delegate() { return this.RowVersionImpl; }, out result)) {
            return result;
        } else {
            return this.RowVersionImpl;
        }
	}
	set {
        if (!SetInterceptor<System.Int32>("RowVersion", value, delegate(System.Int32 newValue) { this.RowVersionImpl = newValue; })) {
            this.RowVersionImpl = value;
        }
	}
}
private System.Int32 RowVersionImpl {
	get {
		return (System.Int32)this.GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false);
	}
	set {
	    this.SetColumnValue(this.RowVersionColumn, value);
	}
}
/// <summary>
/// EntityColumn for the AirTransportZone entity's AirTransportZoneID Entity column property
/// </summary>
public static readonly FensaFen.Persistence.EntityColumn AirTransportZoneIDEntityColumn = 
    new FensaFen.Persistence.EntityColumn(typeof(AirTransportZone), "AirTransportZoneID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.None);


/// <summary>
/// EntityColumn for the AirTransportZone entity's PercentagePaid Entity column property
/// </summary>
public static readonly FensaFen.Persistence.EntityColumn PercentagePaidEntityColumn = 
    new FensaFen.Persistence.EntityColumn(typeof(AirTransportZone), "PercentagePaid", typeof(System.Double), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);


/// <summary>
/// EntityColumn for the AirTransportZone entity's Name Entity column property
/// </summary>
public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = 
    new FensaFen.Persistence.EntityColumn(typeof(AirTransportZone), "Name", typeof(System.String), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);


/// <summary>
/// EntityColumn for the AirTransportZone entity's Description Entity column property
/// </summary>
public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = 
    new FensaFen.Persistence.EntityColumn(typeof(AirTransportZone), "Description", typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);


/// <summary>
/// EntityColumn for the AirTransportZone entity's RowVersion Entity column property
/// </summary>
public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = 
    new FensaFen.Persistence.EntityColumn(typeof(AirTransportZone), "RowVersion", typeof(System.Int32), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);

#endregion

} // AirTransportZoneDataRow
#endregion
} // CYRETIX.Sequoia.BusinessObjectModel
