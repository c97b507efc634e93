/*
 * Maps the Declaration.TemplateType database table onto a typed DataTable, an abstract typed
 * DataRow and a sealed entity class. TemplateTypeDataTable produces TemplateType rows, resolves
 * its five columns once each, and maps them by identical name to the source table.
 * TemplateTypeDataRow turns each column into a property that first offers the read or write to an
 * interceptor and otherwise goes straight to the column. It also provides static accessors that
 * fetch fixed rows by primary key from a PersistenceManager, or from
 * PersistenceManager.DefaultManager when none is passed. TemplateType compares itself with two of
 * those fixed rows, ImportItem and ExportItem, and from that derives its declaration type and
 * display name.
 */
using System;
using FensaFen.Persistence;
using System.Linq.Expressions;
using System.ComponentModel;
using FensaFen.Persistence.Rdb;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using FensaFen.Common.EntityModel;
using System.Runtime.Serialization;
using FensaFen.Util;
using CYRETIX.Sequoia.Common.Resources;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region Entity Class

	/// <summary>
	/// The strongly typed entity class for the <see cref="TemplateTypeDataRow"/> class.
	/// </summary>
	[Serializable]
	public sealed class TemplateType : TemplateTypeDataRow
	{

		/// <summary>
		/// Chains to the builder constructor with a null builder; being private, it cannot be
		/// called from outside this class.
		/// </summary>
		private TemplateType() : this(null) {}

		public TemplateType(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#region Public Properties

		public bool IsItemTemplateType
		{
			get
			{
				// True only when this row is the ImportItem or ExportItem row as returned by this
				// row's own PersistenceManager; every read performs both lookups, so callers that
				// test it repeatedly repeat the fetches.
				return (this == ImportItem(PersistenceManager) || this == ExportItem(PersistenceManager));
			}
		}

		public string DeclarationName
		{
			get { return GetDeclarationName(); }
		}

		#endregion

		#region Private Implementation

		private string GetDeclarationName()
		{
			// Item template types take a resource caption, while all other types take the name of
			// their looked-up declaration type.
			if (IsItemTemplateType)
			{
				// Import is tested before export, so a row with both flags set gets the import
				// caption; a row with neither flag gets an empty string.
				if (IsImport)
				{
					return ClientResources.TemplateImportItemMenuCaption;
				}
				if (IsExport)
				{
					return ClientResources.TemplateExportItemMenuCaption;
				}
				return string.Empty;
			}

			var type = GetDeclarationType();
			// If the Description-based lookup finds no usable declaration type, an empty string is
			// returned instead of reading Name from it.
			if (type.IsBusinessObjectNull())
			{
				return string.Empty;
			}
			return type.Name;


		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Returns the declaration type for this template type, and GetDeclarationName builds on
		/// this same branching. The IFD and EFD calls are DeclarationTypeDataRow's accessors, not
		/// the same-named ones on this class. Example: the ExportItem row with IsImport false
		/// yields DeclarationTypeDataRow.EFD. A non-item row whose Description holds a code gets
		/// the entity that GetDeclarationTypeFromCodeQuery finds for that code.
		/// </summary>
		public DeclarationType GetDeclarationType()
		{
			return IsItemTemplateType ? (IsImport ? DeclarationTypeDataRow.IFD(PersistenceManager) : DeclarationTypeDataRow.EFD(PersistenceManager))
				: PersistenceManager.GetEntity<DeclarationType>(RdbQueryLibrary.GetDeclarationTypeFromCodeQuery(Description));
		}

		#endregion
	}
	#endregion

	#region Entity DataTable

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// </summary>
	[BindingBrowsable(false)]
	[Serializable]
	public class TemplateTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{

		public TemplateTypeDataTable() {}
		/// <summary>
		/// Serialization constructor that hands the stored state to the base table.
		/// </summary>
		protected TemplateTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
		/// <summary>
		/// Every row this table creates is a TemplateType, which is why TemplateTypeDataRow can
		/// stay abstract and its TypedTable cast holds for rows made here.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new TemplateType(pRowBuilder); }
		protected override Type GetRowType() { return typeof(TemplateType); }

		#region Public Properties

		/// <summary>
		/// Names the data source this table is read from and written to.
		/// </summary>
		public override string DataSourceKeyName { get { return "default"; } }
		/// <summary>
		/// Each column accessor looks its column up by name on first use and caches it in the
		/// private field below, so later calls from rows and the mapping reuse the same DataColumn.
		/// </summary>
		public DataColumn TemplateTypeIDColumn { get { return mTemplateTypeIDColumn ?? (mTemplateTypeIDColumn = GetColumn("TemplateTypeID", true)); } }
		private DataColumn mTemplateTypeIDColumn;
		public DataColumn DescriptionColumn { get { return mDescriptionColumn ?? (mDescriptionColumn = GetColumn("Description", true)); } }
		private DataColumn mDescriptionColumn;
		public DataColumn IsImportColumn { get { return mIsImportColumn ?? (mIsImportColumn = GetColumn("IsImport", true)); } }
		private DataColumn mIsImportColumn;
		public DataColumn IsExportColumn { get { return mIsExportColumn ?? (mIsExportColumn = GetColumn("IsExport", true)); } }
		private DataColumn mIsExportColumn;
		public DataColumn IsItemLevelOnlyColumn { get { return mIsItemLevelOnlyColumn ?? (mIsItemLevelOnlyColumn = GetColumn("IsItemLevelOnly", true)); } }
		private DataColumn mIsItemLevelOnlyColumn;
	
		#endregion

		#region Public Methods
		/// <summary>
		/// Builds the mapping between this table and the Declaration.TemplateType source table. The
		/// concurrency column name is empty and all source columns are selected. The existing
		/// column mappings are cleared first, so the result holds exactly the five identity
		/// mappings added below.
		/// </summary>
		protected override TableMappingInfo CreateTableMappingInfo()
		{
		  	var info = new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "TemplateType" };
		  	info.ConcurrencyColumnName = "";
		      	info.SourceColumnNames = "*";
		  	var colMappings = info.TableMapping.ColumnMappings;
		  	colMappings.Clear();
		  	colMappings.Add(TemplateTypeIDColumn.ColumnName, TemplateTypeIDColumn.ColumnName);
		  	colMappings.Add(DescriptionColumn.ColumnName, DescriptionColumn.ColumnName);
		  	colMappings.Add(IsImportColumn.ColumnName, IsImportColumn.ColumnName);
		  	colMappings.Add(IsExportColumn.ColumnName, IsExportColumn.ColumnName);
		  	colMappings.Add(IsItemLevelOnlyColumn.ColumnName, IsItemLevelOnlyColumn.ColumnName);
		  	return info;
		}

		protected override void UpdateTableMappingInfo()
		{
		  	// Adds nothing of its own; the base behaviour is kept unchanged.
		  	base.UpdateTableMappingInfo();
		}

		public override void InitColumnProperties()
		{
		  	// The base initialisation runs before the captions are set, so these captions are the
		  	// ones left in place, each equal to its column name.
		  	base.InitColumnProperties();
		  	TemplateTypeIDColumn.Caption = "TemplateTypeID";
		  	DescriptionColumn.Caption = "Description";
		  	IsImportColumn.Caption = "IsImport";
		  	IsExportColumn.Caption = "IsExport";
		  	IsItemLevelOnlyColumn.Caption = "IsItemLevelOnly";
		}

		#endregion

	}

	#endregion

	#region Entity DataRow

	/// <summary>
	///		Represents a strongly named <see cref="DataRow"/> containing the data for the TemplateType table.
	/// </summary>
	[Serializable]
	public abstract class TemplateTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
	{
		protected TemplateTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		/// <summary>
		/// Casts the owning table. A row attached to a table of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public TemplateTypeDataTable TypedTable { get { return (TemplateTypeDataTable) (Table); } }
		/// <summary>
		/// Hides the base static method so that lookups through this type report
		/// TemplateTypeDataTable.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType() { return typeof(TemplateTypeDataTable); }
		/// <summary>
		/// Defaults to no extra SQL filter; subclasses may override it.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }
		/// <summary>
		/// Defaults to not forcing DISTINCT; subclasses may override it.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		#region Enumerated Entities Accessor Properties

		/// <summary>
		/// Each enumerated entity has two overloads. This one uses
		/// PersistenceManager.DefaultManager, and the other builds a PrimaryKey from the
		/// TemplateType type and a fixed key string, then casts what the manager returns to
		/// TemplateType.
		/// </summary>
		public static TemplateType EID()
		{
			return EID(PersistenceManager.DefaultManager);
		}

		public static TemplateType EID(PersistenceManager pManager)
		{
			// The cast throws InvalidCastException if the manager returns an entity of another
			// type for this key.
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "67f5a185-ff35-47b4-9a4f-882231cc9d32", true));
		}

		public static TemplateType ICR()
		{
			return ICR(PersistenceManager.DefaultManager);
		}

		public static TemplateType ICR(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "6fb4875b-ae49-4797-92dd-9c5300f1b9d4", true));
		}

		public static TemplateType IFD()
		{
			return IFD(PersistenceManager.DefaultManager);
		}

		public static TemplateType IFD(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "183b4bf6-2999-461e-9219-9c5300f1c817", true));
		}

		public static TemplateType SFD()
		{
			return SFD(PersistenceManager.DefaultManager);
		}

		public static TemplateType SFD(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "26467306-044c-4605-975d-9c5300f1d447", true));
		}

		public static TemplateType ISD()
		{
			return ISD(PersistenceManager.DefaultManager);
		}

		public static TemplateType ISD(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "c34a650a-7ce0-43c9-bfea-9c5300f1e0f7", true));
		}

		public static TemplateType ISW()
		{
			return ISW(PersistenceManager.DefaultManager);
		}

		public static TemplateType ISW(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "d02e49d2-3e31-4488-b732-9c5300f1f4ee", true));
		}

		public static TemplateType IFW()
		{
			return IFW(PersistenceManager.DefaultManager);
		}

		public static TemplateType IFW(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "cdaad732-156c-4d64-9c2a-9c5300f20b5a", true));
		}

		public static TemplateType EFD()
		{
			return EFD(PersistenceManager.DefaultManager);
		}

		public static TemplateType EFD(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "41ffa734-4928-44b1-a231-9c5300f215fe", true));
		}

		public static TemplateType ECR()
		{
			return ECR(PersistenceManager.DefaultManager);
		}

		public static TemplateType ECR(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "33f2a5e8-4778-4877-8d86-9c5300f22aa4", true));
		}

		public static TemplateType ELP()
		{
			return ELP(PersistenceManager.DefaultManager);
		}

		public static TemplateType ELP(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "24c383e3-c6c3-42bc-9e50-9c5300f2396f", true));
		}

		public static TemplateType ESP()
		{
			return ESP(PersistenceManager.DefaultManager);
		}

		public static TemplateType ESP(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "91cb5faa-48c9-424c-9a86-9c5300f2435c", true));
		}

		public static TemplateType ESD()
		{
			return ESD(PersistenceManager.DefaultManager);
		}

		public static TemplateType ESD(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "1450e203-1774-408d-92ac-9c5300f25334", true));
		}

		/// <summary>
		/// ImportItem and ExportItem are the two rows that TemplateType.IsItemTemplateType compares
		/// against; changing their keys changes which rows count as item template types.
		/// </summary>
		public static TemplateType ImportItem()
		{
			return ImportItem(PersistenceManager.DefaultManager);
		}

		public static TemplateType ImportItem(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "630682bd-91c6-43ba-a5d5-9c5300f25ff3", true));
		}

		public static TemplateType ExportItem()
		{
			return ExportItem(PersistenceManager.DefaultManager);
		}

		public static TemplateType ExportItem(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "a701513b-f8a5-4198-a899-9c5300f28017", true));
		}

		/// <summary>
		/// Follows the same default-manager and key lookup pattern as the accessors above.
		/// </summary>
		public static TemplateType ImportFavourite()
		{
			return ImportFavourite(PersistenceManager.DefaultManager);
		}

		public static TemplateType ImportFavourite(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "2bc8d674-730d-4461-9458-9f640094f0f5", true));
		}

		public static TemplateType ExportFavourite()
		{
			return ExportFavourite(PersistenceManager.DefaultManager);
		}

		public static TemplateType ExportFavourite(PersistenceManager pManager)
		{
			return (TemplateType) pManager.GetEntity(new PrimaryKey(typeof(TemplateType), "92cfbe85-28d0-46d8-9a2b-9f640095772f", true));
		}
		#endregion
		#region Column Accessing Properties

		/// <summary>
		/// Column accessors on the row forward to the cached columns of the typed table, so they
		/// require the row to belong to a TemplateTypeDataTable.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TemplateTypeIDColumn { get { return TypedTable.TemplateTypeIDColumn; } }
		[DBDataType(typeof(Guid))]
		public virtual Guid TemplateTypeID
		{
			get
			{
				Guid _tmp;
				// The interceptor receives the property name and the direct reader. When it
				// returns true, its out value is used and the column is not read here; otherwise
				// the column value is returned.
				if (GetInterceptor<Guid>("TemplateTypeID", GetTemplateTypeIDImpl, out _tmp))
				   return _tmp;
				return GetTemplateTypeIDImpl();
			}
		}

		/// <summary>
		/// Reads the key column and unboxes it to Guid. The property has no setter, so the key
		/// cannot be changed through this class.
		/// </summary>
		private Guid GetTemplateTypeIDImpl()
		{
			return (Guid) GetColumnValue(TemplateTypeIDColumn, typeof(Guid), false);
		}
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }
		/// <summary>
		/// The attribute declares a 15-character limit; this setter does not check the length
		/// itself.
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(15)]
		public virtual string Description
		{
			get
			{
				string _tmp;
				if (GetInterceptor<string>("Description", GetDescriptionImpl, out _tmp))
				   return _tmp;
				return GetDescriptionImpl();
			}
			set 
			{
				// SetInterceptor returns true when it has handled the write, so the column is
				// written directly only when no interceptor takes it.
				if (!SetInterceptor<string>("Description", value, SetDescriptionImpl))
					SetDescriptionImpl(value);
			}
		}

		private string GetDescriptionImpl()
		{
			return (string) GetColumnValue(DescriptionColumn, typeof(string), false);
		}

		private void SetDescriptionImpl(string value)
		{
			// Writes through the base SetColumnValue, the same write path that every setter in
			// this class uses.
			SetColumnValue(DescriptionColumn, value);
		}
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsImportColumn { get { return TypedTable.IsImportColumn; } }
		[DBDataType(typeof(bool))]
		public virtual bool IsImport
		{
			get
			{
				bool _tmp;
				// Same interceptor-then-column read as TemplateTypeID. TemplateType uses this flag
				// to choose between the import and export branches.
				if (GetInterceptor<bool>("IsImport", GetIsImportImpl, out _tmp))
				   return _tmp;
				return GetIsImportImpl();
			}
			set 
			{
				if (!SetInterceptor<bool>("IsImport", value, SetIsImportImpl))
					SetIsImportImpl(value);
			}
		}

		private bool GetIsImportImpl()
		{
			// The column value is unboxed to bool.
			return (bool) GetColumnValue(IsImportColumn, typeof(bool), false);
		}

		private void SetIsImportImpl(bool value)
		{
			SetColumnValue(IsImportColumn, value);
		}
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsExportColumn { get { return TypedTable.IsExportColumn; } }
		[DBDataType(typeof(bool))]
		public virtual bool IsExport
		{
			get
			{
				bool _tmp;
				// Same interceptor-then-column read; GetDeclarationName checks this flag only
				// after IsImport.
				if (GetInterceptor<bool>("IsExport", GetIsExportImpl, out _tmp))
				   return _tmp;
				return GetIsExportImpl();
			}
			set 
			{
				// A write reaches the column only when SetInterceptor does not claim it.
				if (!SetInterceptor<bool>("IsExport", value, SetIsExportImpl))
					SetIsExportImpl(value);
			}
		}

		private bool GetIsExportImpl()
		{
			return (bool) GetColumnValue(IsExportColumn, typeof(bool), false);
		}

		private void SetIsExportImpl(bool value)
		{
			SetColumnValue(IsExportColumn, value);
		}
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsItemLevelOnlyColumn { get { return TypedTable.IsItemLevelOnlyColumn; } }
		[DBDataType(typeof(bool))]
		public virtual bool IsItemLevelOnly
		{
			get
			{
				bool _tmp;
				// Same interceptor-then-column read pattern as the other flag properties.
				if (GetInterceptor<bool>("IsItemLevelOnly", GetIsItemLevelOnlyImpl, out _tmp))
				   return _tmp;
				return GetIsItemLevelOnlyImpl();
			}
			set 
			{
				// As with the other setters, the column is written only when the interceptor
				// declines.
				if (!SetInterceptor<bool>("IsItemLevelOnly", value, SetIsItemLevelOnlyImpl))
					SetIsItemLevelOnlyImpl(value);
			}
		}

		private bool GetIsItemLevelOnlyImpl()
		{
			// The column value is unboxed to bool.
			return (bool) GetColumnValue(IsItemLevelOnlyColumn, typeof(bool), false);
		}

		private void SetIsItemLevelOnlyImpl(bool value)
		{
			SetColumnValue(IsItemLevelOnlyColumn, value);
		}
		#endregion

		#region Property Metadata

		/// <summary>Provides access to the meta definition for the <see cref="TemplateTypeID"/> property.</summary>
		public static readonly EntityColumn TemplateTypeIDEntityColumn = new EntityColumn(typeof(TemplateType), "TemplateTypeID", typeof(Guid), false, true, false);
		/// <summary>Provides access to the meta definition for the <see cref="Description"/> property.</summary>
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TemplateType), "Description", typeof(string), false, false, false);
		/// <summary>Provides access to the meta definition for the <see cref="IsImport"/> property.</summary>
		public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(TemplateType), "IsImport", typeof(bool), false, false, false);
		/// <summary>Provides access to the meta definition for the <see cref="IsExport"/> property.</summary>
		public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(TemplateType), "IsExport", typeof(bool), false, false, false);
		/// <summary>Provides access to the meta definition for the <see cref="IsItemLevelOnly"/> property.</summary>
		public static readonly EntityColumn IsItemLevelOnlyEntityColumn = new EntityColumn(typeof(TemplateType), "IsItemLevelOnly", typeof(bool), false, false, false);
		#endregion
	}

	#endregion

}
