/*
 * Defines the rows and table for two persisted entities. InventoryStatusDataRow is the abstract
 * base for InventoryStatus rows. It provides named accessors that each load one fixed status by
 * primary key through a PersistenceManager, typed column properties, and a child relation to
 * AgentInventory. Every property read first offers the value to GetInterceptor and falls back to
 * reading the column only when no interceptor supplies it; the Description setter works the same
 * way through SetInterceptor. ItemAmendment rows are made by ItemAmendmentDataTable, which maps
 * them to Declaration.ItemAmendment and has each update raise RowVersion by one.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.BusinessObjectModel {
 /// <summary>
 /// Abstract base for InventoryStatus rows; instances come from InventoryStatusDataTable via the
 /// DataRowBuilder passed to the constructor.
 /// </summary>
 [System.Serializable()]
 public abstract class InventoryStatusDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity, FensaFen.Persistence.IEntityEnum
 {
  protected InventoryStatusDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
  }

  ///<summary>Returns the correctly typed parent Table.</summary>
  [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public InventoryStatusDataTable TypedTable { get { return (InventoryStatusDataTable)(Table); } }

  /// <summary>
  /// Static, so callers can learn the table type without a row instance.
  /// </summary>
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public static System.Type GetTableType() {
    return typeof(InventoryStatusDataTable);
  }
  
  #region SQL generation controls

  /// <summary>A custom WHERE clause that will be applied to the query</summary>
  [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public virtual string SqlWhereClause {
    // Virtual so a derived row type can supply its own clause for queries on this entity.
    get { return ""; }
  }

  /// <summary> Force the SQL query to use DISTINCT </summary>
  [FensaFen.Util.BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public virtual bool ForceSqlDistinct {
    // Derived types can override this to return true and request DISTINCT.
    get { return false; }
  }

  #endregion
  
  #region EntityEnum
  
  /// <summary>
  /// Uses PersistenceManager.DefaultManager; call the overload below to read from a specific
  /// manager. Every named status in this region follows the same pair pattern.
  /// </summary>
  public static InventoryStatus ConsignmentAwaitingRequestToRenominate() {
    return ConsignmentAwaitingRequestToRenominate(PersistenceManager.DefaultManager);
  }

  /// <summary>
  /// Builds a PrimaryKey for the InventoryStatus type from a fixed key string and asks the manager
  /// for that entity. The explicit cast throws if the manager returns an object of another type,
  /// while a null result passes through unchanged. Statuses are looked up on each call and are not
  /// cached here.
  /// </summary>
  public static InventoryStatus ConsignmentAwaitingRequestToRenominate(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "e0049bb4-419e-4a61-a74a-9ad500ad0e15", true));
  }

  public static InventoryStatus SplitRequested() {
    return SplitRequested(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus SplitRequested(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "bfcc111e-6f42-4bb0-aec6-9ad500ad2806", true));
  }

  public static InventoryStatus ConsignmentSplit() {
    return ConsignmentSplit(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentSplit(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "be63a7e9-b095-4ae3-aef3-9ad500ad3936", true));
  }

  public static InventoryStatus ConsignmentIsAMaster() {
    return ConsignmentIsAMaster(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentIsAMaster(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "b187fab2-0e63-4257-95b1-9ad500ad44bf", true));
  }

  /// <summary>
  /// The name is used as it stands; callers must spell it this way.
  /// </summary>
  public static InventoryStatus InterAirportRemovaRrequestSent() {
    return InterAirportRemovaRrequestSent(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus InterAirportRemovaRrequestSent(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "d20bedca-6055-4a7e-8807-9ad500ad6a18", true));
  }

  public static InventoryStatus TranshipmentRemovalRequestSent() {
    return TranshipmentRemovalRequestSent(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus TranshipmentRemovalRequestSent(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "865fb131-f7b4-4c2f-9b21-9ad500ad81b7", true));
  }

  public static InventoryStatus DeclarationSent() {
    return DeclarationSent(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus DeclarationSent(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "7c244029-f865-4a24-8fdb-9ad500ad97e9", true));
  }

  public static InventoryStatus DeclarationWithErrors() {
    return DeclarationWithErrors(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus DeclarationWithErrors(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "5cdc157b-2f8e-410d-b187-9ad500adb564", true));
  }

  public static InventoryStatus DeclarationCancellationSent() {
    return DeclarationCancellationSent(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus DeclarationCancellationSent(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "a1fd1bb0-1f78-476e-b52a-9ad500adbd2e", true));
  }

  public static InventoryStatus ConsignmentAwaitingRenomination() {
    return ConsignmentAwaitingRenomination(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentAwaitingRenomination(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "338fdff6-f122-4ff2-8ef5-9ca800fec51b", true));
  }

  public static InventoryStatus AwaitingSplit() {
    return AwaitingSplit(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus AwaitingSplit(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "8df244f4-3025-43f0-b7c6-9ca800fee072", true));
  }

  public static InventoryStatus ConsignmentSeizedDestroyedOrRetained() {
    return ConsignmentSeizedDestroyedOrRetained(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentSeizedDestroyedOrRetained(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "62ef59ca-5f77-4af1-9aed-9ca800fef896", true));
  }

  public static InventoryStatus ConsignmentQueriedOrDetained() {
    return ConsignmentQueriedOrDetained(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentQueriedOrDetained(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "5634ff2f-a612-45d4-8f32-9ca800ff0efb", true));
  }

  public static InventoryStatus ConsignmentAwaitingGoodsInspection() {
    return ConsignmentAwaitingGoodsInspection(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentAwaitingGoodsInspection(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "4a732b11-bc6f-4465-aa14-9ca800ff1df4", true));
  }

  public static InventoryStatus ConsignmentAwaitingRelease() {
    return ConsignmentAwaitingRelease(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentAwaitingRelease(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "90bd0036-6246-4005-9891-9ca800ff3407", true));
  }

  public static InventoryStatus ConsignmentReleased() {
    return ConsignmentReleased(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentReleased(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "7def6833-4f29-4305-856a-9ca800ff47d8", true));
  }

  public static InventoryStatus GoodsPartiallyDelivered() {
    return GoodsPartiallyDelivered(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus GoodsPartiallyDelivered(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "27a2ca3d-e3a2-413e-8535-9ca800ff587c", true));
  }

  public static InventoryStatus InventoryError() {
    return InventoryError(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus InventoryError(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "8a201c22-6c96-40a9-8a43-9ca800ff6921", true));
  }

  public static InventoryStatus TransmissionFailed() {
    return TransmissionFailed(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus TransmissionFailed(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "c8a7ef27-0c08-44b9-a2a9-9ca800ff8234", true));
  }

  public static InventoryStatus GoodsDiscrepancy() {
    return GoodsDiscrepancy(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus GoodsDiscrepancy(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "1cc4ee66-a70e-4f01-9de8-9ca800ff9121", true));
  }

  public static InventoryStatus GoodsDelivered() {
    return GoodsDelivered(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus GoodsDelivered(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "0728001e-e841-4999-8dbf-9ca800ff9d19", true));
  }

  public static InventoryStatus ConsignmentCreated() {
    return ConsignmentCreated(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentCreated(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "17970004-f3e1-440b-80b9-9ca901009ad0", true));
  }

  public static InventoryStatus PrearrivalCreated() {
    return PrearrivalCreated(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus PrearrivalCreated(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "3179bbaf-974d-46c3-b4c9-9d3c00c4c639", true));
  }

  public static InventoryStatus ConsignmentAwaitingRemovalRequest() {
    return ConsignmentAwaitingRemovalRequest(PersistenceManager.DefaultManager);
  }

  public static InventoryStatus ConsignmentAwaitingRemovalRequest(PersistenceManager pManager) {
    return (InventoryStatus)pManager.GetEntity(new PrimaryKey(typeof(InventoryStatus), "37490416-849a-4359-999a-9d520099bc0a", true));
  }

  #endregion
  
  #region Relationships
  /// <summary>
  /// Child-direction relation: the AgentInventory rows that refer to this status through the
  /// InventoryStatus_AgentInventory relation.
  /// </summary>
  [RelationProperty("InventoryStatus_AgentInventory", QueryDirection.ChildQuery)]
  public virtual ReadOnlyEntityList<AgentInventory> AgentInventories {
	get { ReadOnlyEntityList<AgentInventory> result;
			// If an interceptor registered under "AgentInventories" returns true, its result is
			// used, and the implementation method is also passed to it so it can delegate.
			// Otherwise the children are loaded directly.
			if (this.GetInterceptor<ReadOnlyEntityList<AgentInventory>>("AgentInventories", GetAgentInventoriesImpl, out result))
				return result;
			return GetAgentInventoriesImpl();
			}
	}
    	private ReadOnlyEntityList<AgentInventory> GetAgentInventoriesImpl() {
		// Returns a read-only list, so callers cannot add or remove children through this
		// property.
		return GetManagedChildren<AgentInventory>(EntityRelations.InventoryStatus_AgentInventory);
	}


    #endregion
    
    #region Columns

  /// <summary>
  /// Delegates to the typed table, so each row sees the same DataColumn instance as its table.
  /// </summary>
  [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public virtual System.Data.DataColumn InventoryStatusIDColumn {
    get { return TypedTable.InventoryStatusIDColumn; }
  }
  
  /// <summary>
  /// Static metadata for the InventoryStatusID column, declared as a Guid with ReadWrite access.
  /// </summary>
  public static readonly EntityColumn InventoryStatusIDEntityColumn = new EntityColumn(typeof(InventoryStatus), "InventoryStatusID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

  /// <summary>Indicates the unique identifier for a specific inventory status</summary>
  [DBDataType(typeof(System.Guid))]
  public virtual System.Guid InventoryStatusID { get { System.Guid result;
			// Same interceptor-first pattern as AgentInventories; the raw column value is read
			// only when no interceptor handles "InventoryStatusID".
			if (this.GetInterceptor<System.Guid>("InventoryStatusID", GetInventoryStatusIDImpl, out result))
				return result;
			return GetInventoryStatusIDImpl();
			}
			 }
    	private System.Guid GetInventoryStatusIDImpl()
	    {
		 	 // Reads the column and casts it to Guid; the cast throws if the stored value is not a
		 	 // Guid.
		 	 return (System.Guid)GetColumnValue(InventoryStatusIDColumn, typeof(System.Guid), false);
		}
		
  [BindingBrowsable(false), System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public virtual System.Data.DataColumn DescriptionColumn {
    get { return TypedTable.DescriptionColumn; }
  }
  
  /// <summary>
  /// Static metadata for Description, declared as a string column with ReadWrite access.
  /// </summary>
  public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(InventoryStatus), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

  /// <summary>Description for each inventory status</summary>
  [MaxTextLength(45)]
  [DBDataType(typeof(string))]
  public virtual string Description { get { string result;
			// Reads go through the "Description" interceptor first, as for the other properties.
			if (this.GetInterceptor<string>("Description", GetDescriptionImpl, out result))
				return result;
			return GetDescriptionImpl();
			}
			 // SetInterceptor returning true means an interceptor took the value, and this code
			 // then does not write the column. Only on false is SetDescriptionImpl called.
			 set { if (!this.SetInterceptor<string>("Description", value, SetDescriptionImpl))
					SetDescriptionImpl(value);
			}
		 }
    	private string GetDescriptionImpl()
	    {
		 	 return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
		}
		
  		private void SetDescriptionImpl(string value)
	    {
		 	 // Writes straight to the row's column; the 45-character limit on the property is an
		 	 // attribute and is not checked in this method.
		 	 SetColumnValue(DescriptionColumn, value);
		}
		
		    
    #endregion
 }
}

namespace CYRETIX.Sequoia.BusinessObjectModel {
 /// <summary>
 /// Sealed concrete entity; the data and relation members come from ItemAmendmentDataRow.
 /// </summary>
 [System.Serializable()]
 public sealed class ItemAmendment : ItemAmendmentDataRow
 {
  #region Constructors
  /// <exclude />
  private ItemAmendment() : this(null) { }
  /// <exclude />
  public ItemAmendment(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

  #endregion
  #region Factory

  /// <summary>
  /// Creates the amendment in the same PersistenceManager as the given response and then links the
  /// two. A null response throws when its PersistenceManager is read, before any entity is created.
  /// </summary>
  internal static ItemAmendment Create(SadAcceptanceResponse relatedSadAcceptanceResponse) {
    ItemAmendment newEntity = Create(relatedSadAcceptanceResponse.PersistenceManager);
    newEntity.SadAcceptanceResponse = relatedSadAcceptanceResponse;
    return newEntity;
    }

  /// <summary>
  /// Generic factory in CYRETIXBusinessObject; both Create overloads end here.
  /// </summary>
  internal static ItemAmendment Create(PersistenceManager manager) { return CYRETIXBusinessObject.Create<ItemAmendment>(manager); }

  #endregion
 }
}

namespace CYRETIX.Sequoia.BusinessObjectModel {
 /// <summary>Represents the strongly named DataTable class.</summary>
 [System.Serializable()]
 [BindingBrowsable(false)]
 public class ItemAmendmentDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
 {
  /// <summary>
  /// Column fields start null and are filled on first access by the matching property below.
  /// </summary>
  private System.Data.DataColumn mItemAmendmentIDColumn;
  private System.Data.DataColumn mSadAcceptanceResponseIDColumn;
  private System.Data.DataColumn mItemNumberColumn;
  private System.Data.DataColumn mIsItemAddedColumn;
  private System.Data.DataColumn mRowVersionColumn;
  #region Factory Methods

  /// <summary>
  /// Parameterless constructor for creating the table directly.
  /// </summary>
  public ItemAmendmentDataTable() { }

  /// <summary>
  /// Deserialization constructor; restoring the state is left entirely to the base class.
  /// </summary>
  protected ItemAmendmentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

  /// <summary>
  /// Makes every row built by this table an ItemAmendment, matching GetRowType.
  /// </summary>
  protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) { return new ItemAmendment(pRowBuilder); }

  protected override System.Type GetRowType() { return typeof(ItemAmendment); }
  #endregion

  #region Properties

  /// <summary>
  /// Selects the data source registered under the key "default" for this table.
  /// </summary>
  public override string DataSourceKeyName { get { return "default"; } }


  /// <summary>
  /// Lazily resolves the column by name on first access and caches it, so later calls skip
  /// GetColumn. The four properties that follow use the same pattern.
  /// </summary>
  public System.Data.DataColumn ItemAmendmentIDColumn { get { if (mItemAmendmentIDColumn != null) return mItemAmendmentIDColumn; mItemAmendmentIDColumn = GetColumn("ItemAmendmentID", true); return mItemAmendmentIDColumn; } }
  public System.Data.DataColumn SadAcceptanceResponseIDColumn { get { if (mSadAcceptanceResponseIDColumn != null) return mSadAcceptanceResponseIDColumn; mSadAcceptanceResponseIDColumn = GetColumn("SadAcceptanceResponseID", true); return mSadAcceptanceResponseIDColumn; } }
  public System.Data.DataColumn ItemNumberColumn { get { if (mItemNumberColumn != null) return mItemNumberColumn; mItemNumberColumn = GetColumn("ItemNumber", true); return mItemNumberColumn; } }
  public System.Data.DataColumn IsItemAddedColumn { get { if (mIsItemAddedColumn != null) return mIsItemAddedColumn; mIsItemAddedColumn = GetColumn("IsItemAdded", true); return mIsItemAddedColumn; } }
  public System.Data.DataColumn RowVersionColumn { get { if (mRowVersionColumn != null) return mRowVersionColumn; mRowVersionColumn = GetColumn("RowVersion", true); return mRowVersionColumn; } }


  /// <summary>
  /// Builds the mapping from this table to the ItemAmendment table in the Declaration owner/schema,
  /// with RowVersion as the concurrency column.
  /// </summary>
  protected override TableMappingInfo CreateTableMappingInfo()
  {
	RdbTableMappingInfo tmi = new RdbTableMappingInfo(this);
	tmi.SourceOwnerName = "Declaration";
	tmi.SourceTableName = "ItemAmendment";
	tmi.ConcurrencyColumnName = "RowVersion";
	// Selects all source columns; the explicit mappings below then pair each one with the
	// DataColumn of the same name.
	tmi.SourceColumnNames = "*";

	DataColumnMappingCollection columnMappings = tmi.TableMapping.ColumnMappings;
	// Cleared first so the collection holds exactly these five identity mappings.
	columnMappings.Clear();
	columnMappings.Add("ItemAmendmentID", "ItemAmendmentID");
	columnMappings.Add("SadAcceptanceResponseID", "SadAcceptanceResponseID");
	columnMappings.Add("ItemNumber", "ItemNumber");
	columnMappings.Add("IsItemAdded", "IsItemAdded");
	columnMappings.Add("RowVersion", "RowVersion");
	return tmi;

  }

  /// <summary>
  /// The base method runs first, so this RowVersion entry replaces any value the base put under the
  /// same key.
  /// </summary>
  protected override void UpdateTableMappingInfo() {
    base.UpdateTableMappingInfo();
    // Updates write the expression RowVersion+1 instead of a client value. For example, a row
    // stored with version 4 is saved with version 5.
    this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
  }

  #endregion

  #region InitProperties

  /// <summary>
  /// The base properties are set first; then each column's caption is set equal to its column name.
  /// </summary>
  public override void InitColumnProperties()
  {
      base.InitColumnProperties();
      ItemAmendmentIDColumn.Caption = "ItemAmendmentID";
      SadAcceptanceResponseIDColumn.Caption = "SadAcceptanceResponseID";
      ItemNumberColumn.Caption = "ItemNumber";
      IsItemAddedColumn.Caption = "IsItemAdded";
      RowVersionColumn.Caption = "RowVersion";

  }

  #endregion

 }
}
