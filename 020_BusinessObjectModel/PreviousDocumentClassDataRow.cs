/*
 * Exposes one previous-document-class record as a typed row and maps a related
 * previous-document-type table. Column reads go through a public property that first offers the
 * read to GetInterceptor and falls back to a private Impl method reading the DataRow. Static
 * accessors fetch fixed records by key from a PersistenceManager, using the default manager when
 * none is passed. The data table class caches its DataColumn lookups, builds the typed rows and
 * describes the mapping to the Declaration.PreviousDocumentType source table.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Security.Permissions;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel {
[Serializable]
public abstract class PreviousDocumentClassDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
	protected PreviousDocumentClassDataRow(DataRowBuilder pRowBuilder)
		: base(pRowBuilder) { }
		
	#region Public data members (properties)
	
	/// <summary>
	/// The cast throws InvalidCastException if the owning table is not a
	/// PreviousDocumentClassDataTable, so this row must be built by that table.
	/// </summary>
	[BindingBrowsable(false)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public PreviousDocumentClassDataTable TypedTable
	{
		get
		{
			return (PreviousDocumentClassDataTable)Table;
		}
	}
	
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public static Type GetTableType()
	{
		return typeof(PreviousDocumentClassDataTable);
	}
	
	/// <summary>
	/// Virtual so that a derived business class can supply its own query filter in place of this
	/// one.
	/// </summary>
	[BindingBrowsable(false)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual String SqlWhereClause
	{
		get
		{
			return "";
		}
	}
	
	[BindingBrowsable(false)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual Boolean ForceSqlDistinct
	{
		get
		{
			return false;
		}
	}
	#endregion
	
	#region Convenience Query and Key Accessors
	/// <summary>
	/// Delegates to the overload below with PersistenceManager.DefaultManager, so the result
	/// depends on which manager is the default at call time.
	/// </summary>
	public static PreviousDocumentClass SummaryDeclaration()
	{
		PreviousDocumentClass previousDocumentClass =
			SummaryDeclaration(PersistenceManager.DefaultManager);
		return previousDocumentClass;
	}
	
	/// <summary>
	/// Looks up one fixed record by its hard-coded key; if GetEntity yields a different entity type
	/// the cast throws, while a null result passes through the cast as null.
	/// </summary>
	public static PreviousDocumentClass SummaryDeclaration(PersistenceManager pManager)
	{
		PreviousDocumentClass previousDocumentClass =
			(PreviousDocumentClass)pManager.GetEntity(
				new PrimaryKey(typeof(PreviousDocumentClass), "b0f1c7f9-f605-4976-a1f4-9b91013bfcdc", true));
		return previousDocumentClass;
	}
	
	public static PreviousDocumentClass InitialDeclarationOfGoodsUnderSimplifiedProcedures()
	{
		PreviousDocumentClass previousDocumentClass =
			InitialDeclarationOfGoodsUnderSimplifiedProcedures(PersistenceManager.DefaultManager);
		return previousDocumentClass;
	}
	
	public static PreviousDocumentClass InitialDeclarationOfGoodsUnderSimplifiedProcedures(PersistenceManager pManager)
	{
		PreviousDocumentClass previousDocumentClass =
			(PreviousDocumentClass)pManager.GetEntity(
				new PrimaryKey(typeof(PreviousDocumentClass), "befca562-2daf-4772-b244-9b91013c08ed", true));
		return previousDocumentClass;
	}
	
	public static PreviousDocumentClass PreviousDocuments()
	{
		PreviousDocumentClass previousDocumentClass =
			PreviousDocuments(PersistenceManager.DefaultManager);
		return previousDocumentClass;
	}
	
	public static PreviousDocumentClass PreviousDocuments(PersistenceManager pManager)
	{
		PreviousDocumentClass previousDocumentClass =
			(PreviousDocumentClass)pManager.GetEntity(
				new PrimaryKey(typeof(PreviousDocumentClass), "c1dbd550-8ead-4547-9ec5-9b91013c3df9", true));
		return previousDocumentClass;
	}
	#endregion
	
	#region Public navigation
	[RelationProperty("PreviousDocument_PreviousDocumentClass", QueryDirection.ParentQuery)]
	public virtual PreviousDocument PreviousDocument
	{
		get
		{
			PreviousDocument target;
			// The getter delegate is passed so the interceptor can run the normal read itself;
			// only when it returns true is its out value used, otherwise the row is read directly.
			if (GetInterceptor<PreviousDocument>("PreviousDocument", new PropertyGetterCore<PreviousDocument>(GetPreviousDocumentImpl), out target))
				return target;
			else
				return GetPreviousDocumentImpl();
		}
		set
		{
			// SetPreviousDocumentImpl runs here only when SetInterceptor returns false, meaning no
			// interceptor took over the assignment.
			if (!SetInterceptor<PreviousDocument>("PreviousDocument", value, new PropertySetterCore<PreviousDocument>(SetPreviousDocumentImpl)))
				SetPreviousDocumentImpl(value);
		}
	}

		private PreviousDocument GetPreviousDocumentImpl()
		{
			return GetParent<PreviousDocument>(EntityRelations.PreviousDocument_PreviousDocumentClass, PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Links this row by copying the parent's ClassIDColumn value into
		/// PreviousDocumentClassIDColumn; a null parent clears that column instead.
		/// </summary>
		private void SetPreviousDocumentImpl(PreviousDocument value)
		{
			if (value == null)
				SetNull(PreviousDocumentClassIDColumn);
			else
				SetColumnValue(PreviousDocumentClassIDColumn, value, value.ClassIDColumn);
			// Raised after both the clear and the copy, so bound controls refresh whether the link
			// was set or removed.
			OnPropertyChanged(new PropertyChangedEventArgs("PreviousDocument"));
		}
	#endregion

	#region Public data members (columns)
	
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn PreviousDocumentClassIDColumn
	{
		get
		{
			return TypedTable.PreviousDocumentClassIDColumn;
		}
	}
	
	[DBDataType(typeof(Guid))]
	public virtual Guid PreviousDocumentClassID
	{
		get
		{
			Guid value;
			// Same interceptor-then-fallback pattern as the navigation getter; there is no setter,
			// so the ID can only be changed through the PreviousDocument link.
			if (GetInterceptor<Guid>("PreviousDocumentClassID", new PropertyGetterCore<Guid>(GetPreviousDocumentClassIDImpl), out value))
				return value;
			else
				return GetPreviousDocumentClassIDImpl();
		}
	}

		private Guid GetPreviousDocumentClassIDImpl()
		{
			return (Guid)GetColumnValue(PreviousDocumentClassIDColumn, typeof(Guid), false);
		}
	
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn CodeColumn
	{
		get
		{
			return TypedTable.CodeColumn;
		}
	}
	
	/// <summary>
	/// Limits Code to a single character.
	/// </summary>
	[MaxTextLength(1)]
	[DBDataType(typeof(String))]
	public virtual String Code
	{
		get
		{
			String value;
			if (GetInterceptor<String>("Code", new PropertyGetterCore<String>(GetCodeImpl), out value))
				return value;
			else
				return GetCodeImpl();
		}
	}

		private String GetCodeImpl()
		{
			return (String)GetColumnValue(CodeColumn, typeof(String), false);
		}
	
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	[BindingBrowsable(false)]
	public virtual DataColumn DescriptionColumn
	{
		get
		{
			return TypedTable.DescriptionColumn;
		}
	}
	
	/// <summary>
	/// Limits Description to 70 characters.
	/// </summary>
	[MaxTextLength(70)]
	[DBDataType(typeof(String))]
	public virtual String Description
	{
		get
		{
			String value;
			if (GetInterceptor<String>("Description", new PropertyGetterCore<String>(GetDescriptionImpl), out value))
				return value;
			else
				return GetDescriptionImpl();
		}
	}

		private String GetDescriptionImpl()
		{
			return (String)GetColumnValue(DescriptionColumn, typeof(String), false);
		}
	#endregion

	/// <summary>
	/// Static descriptors naming each column, its type and flags for the persistence layer; all
	/// three here are marked ReadWrite.
	/// </summary>
	public static readonly EntityColumn PreviousDocumentClassIDEntityColumn =
		new EntityColumn(typeof(PreviousDocumentClass), "PreviousDocumentClassID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn CodeEntityColumn =
		new EntityColumn(typeof(PreviousDocumentClass), "Code", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn DescriptionEntityColumn =
		new EntityColumn(typeof(PreviousDocumentClass), "Description", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
}
[Serializable]
[BindingBrowsable(false)]
public class PreviousDocumentTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
	
	/// <summary>
	/// Column references stay null until first requested, then are cached for the life of the table
	/// instance.
	/// </summary>
	private DataColumn mPreviousDocumentTypeIDColumn;
	private DataColumn mCodeColumn;
	private DataColumn mDescriptionColumn;
	
	public PreviousDocumentTypeDataTable() : base() {}
	
	protected PreviousDocumentTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
	/// <summary>
	/// Makes the table create PreviousDocumentType rows, so rows added through this table are
	/// typed; GetRowType below must report the same type.
	/// </summary>
	protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
	{
	    return new PreviousDocumentType(pRowBuilder);
	}
	
	protected override Type GetRowType()
	{
		return typeof(PreviousDocumentType);
	}
	
	#region Public data members (properties)
	
	/// <summary>
	/// Names the data source key this table is bound to.
	/// </summary>
	public override String DataSourceKeyName
	{
		get
		{
			return "default";
		}
	}
	
	/// <summary>
	/// Looks the column up by name only on the first call; later calls return the cached reference
	/// without another lookup.
	/// </summary>
	public DataColumn PreviousDocumentTypeIDColumn
	{
		get
		{
			if (mPreviousDocumentTypeIDColumn != null)
				return mPreviousDocumentTypeIDColumn;
			mPreviousDocumentTypeIDColumn = GetColumn("PreviousDocumentTypeID", true);
			return mPreviousDocumentTypeIDColumn;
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
	#endregion
	
	#region TableMappingInfo

	/// <summary>
	/// Describes the source as the PreviousDocumentType table in the Declaration owner, with no
	/// concurrency column and all columns selected.
	/// </summary>
	protected override TableMappingInfo CreateTableMappingInfo()
	{
		RdbTableMappingInfo tableInfo = new RdbTableMappingInfo(this);
		tableInfo.SourceOwnerName = "Declaration";
		tableInfo.SourceTableName = "PreviousDocumentType";
		tableInfo.ConcurrencyColumnName = "";
		tableInfo.SourceColumnNames = "*";
		System.Data.Common.DataColumnMappingCollection colMap = tableInfo.TableMapping.ColumnMappings;
		// Cleared first so that only the three mappings added below remain, each mapping a source
		// column to the dataset column of the same name.
		colMap.Clear();
		colMap.Add("PreviousDocumentTypeID", "PreviousDocumentTypeID");
		colMap.Add("Code", "Code");
		colMap.Add("Description", "Description");
		return tableInfo;
	}
	
	/// <summary>
	/// Adds nothing to the base behaviour and only defers to it.
	/// </summary>
	protected override void UpdateTableMappingInfo()
	{
		base.UpdateTableMappingInfo();
	}
	#endregion
	
	/// <summary>
	/// Base initialisation runs first, then each column's caption is set to its own column name.
	/// </summary>
	public override void InitColumnProperties()
	{
		base.InitColumnProperties();
		PreviousDocumentTypeIDColumn.Caption = "PreviousDocumentTypeID";
		CodeColumn.Caption = "Code";
		DescriptionColumn.Caption = "Description";
	}
}
}
