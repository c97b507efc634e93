using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.CompilerServices;

using FensaFen.Util;

using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
/// <summary>
/// <para>
/// Represents the data for a single row of <see cref="CYRETIX.Sequoia.BusinessObjectModel.IcsCodeDataTable"/>.<br/>
/// 
/// </para>
/// </summary>
/// <remarks>
/// <note type="caution">An instance of this class represents a single database row.
/// This class or its derived types should never be instantiated in your code.
/// Instead, you should manipulate instances of the derived types,
/// generated for you by the DevForce entity generator tool.</note>
/// </remarks>
/// <example>The following is a DevForce entity generator code fragment that will generate derived classes from this class.
/// <code>
/// IList&lt;IDataSourceSchema&gt; schemas = entityModelSchemaManager.GetDataSourceSchemas(dataSourceKey, ModelUse.RuntimeEntities);
/// entityGenerator = new EntityGenerator(schemas);
/// entityGenerator.GenerateEntities("BusinessObjectModel");
/// entityModelSchemaManager.Save();
/// </code>
/// </example>


[Serializable]
public abstract class IcsCodeDataRow : CYRETIXBusinessObject, IRdbEntity {

	#region ctor
	protected IcsCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	#endregion
	
	#region public TypedTable
	/// <summary>
	/// Returns the strongly-typed parent table.
	/// </summary>
	[BindingBrowsable(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public IcsCodeDataTable TypedTable { get { return (IcsCodeDataTable)Table; } }
	#endregion
	
	#region GetTableType
	/// <summary>
	/// Get the strongly-typed parent table type.
	/// </summary>
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public static Type GetTableType() { return typeof(IcsCodeDataTable); }
	#endregion
	
	#region SqlWhereClause
	/// <summary>
	/// Returns an SQL WHERE clause that will match this entity's row in the database.
	/// </summary>
	/// <remarks>
	/// The WHERE clause may be context-sensitive and include named parameters that
	/// will be filled in when this clause is used in an actual query. The names of such 
	/// parameters should match the names of the corresponding fields of this entity.
	/// </remarks>
	[BindingBrowsable(false)]
	[EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual string SqlWhereClause {
		get { return ""; }
	}
    #endregion

	#region ForceSqlDistinct
	/// <summary>
	/// Indicates whether to force a SQL 'DISTINCT' clause in the SQL query used to retrieve
	/// this entity from the database.
	/// </summary>
	/// <remarks>
	/// This is typically used in conjunction with <see cref="SqlWhereClause">a where clause</see>
	/// that requires a table join.  It is also sometimes necessary in this scenario to specify
	/// <b>ForceDistinct=true</b> on the corresponding <see cref="FensaFen.EntityModel.EntityDataSourceMapping"/>.
	/// </remarks>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	public virtual bool ForceSqlDistinct { get { return false; } }

    #endregion

	#region AcceptanceSummary Related Data
	
	[RelationProperty("AcceptanceSummary_IcsCode", QueryDirection.ParentQuery)]
	public virtual AcceptanceSummary AcceptanceSummary {
		get {
			AcceptanceSummary lResult;
			if (GetInterceptor("AcceptanceSummary", delegate { return GetAcceptanceSummaryImpl ();}, out lResult))
			{
				return lResult;
			}        
			return GetAcceptanceSummaryImpl();
		}
		set {
			if (!SetInterceptor("AcceptanceSummary", value, delegate { SetAcceptanceSummaryImpl (value);}))
			{
				SetAcceptanceSummaryImpl (value);
			}
		}
	}

	private AcceptanceSummary GetAcceptanceSummaryImpl () {
		return GetParent<AcceptanceSummary> (EntityRelations.AcceptanceSummary_IcsCode, PersistenceManager.DefaultQueryStrategy);
	}

	private void SetAcceptanceSummaryImpl (AcceptanceSummary value) {
		if (value == null) {
			SetNull (IcsCodeIDColumn);
		} else {
			SetColumnValue (IcsCodeIDColumn, value, value.IcsCodeIDColumn);
		}
		OnPropertyChanged (new PropertyChangedEventArgs ("AcceptanceSummary"));
	}

	#endregion

	#region IcsCodeIDColumn, IcsCodeID

	/// <summary>
	/// Gets the <see cref="DataColumn"/> corresponding to the property <see cref="IcsCodeID"/>.
	/// </summary>
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[BindingBrowsableAttribute(false)]
	public virtual DataColumn IcsCodeIDColumn {
		get {
			return TypedTable.IcsCodeIDColumn;
		}
	}

	/// <summary>
	/// Gets the value of the underlying column <see cref="IcsCodeIDColumn"/>.
	/// </summary>
	[DBDataType(typeof(Guid))]
	public virtual System.Guid IcsCodeID {
		get {
			System.Guid lResult;
			if (GetInterceptor("IcsCodeID", delegate { return GetIcsCodeIDImpl ();}, out lResult))
			{
				return lResult;
			}        
			return GetIcsCodeIDImpl();
		}
	}

	private System.Guid GetIcsCodeIDImpl () {
		return (System.Guid)GetColumnValue(IcsCodeIDColumn, typeof(System.Guid), false);
	}
	#endregion

	#region CodeColumn, Code

	/// <summary>
	/// Gets the <see cref="DataColumn"/> corresponding to the property <see cref="Code"/>.
	/// </summary>
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[BindingBrowsableAttribute(false)]
	public virtual DataColumn CodeColumn {
		get {
			return TypedTable.CodeColumn;
		}
	}

	/// <summary>
	/// Gets or sets the value of the underlying column <see cref="CodeColumn"/>.
	/// </summary>
	[MaxTextLength(2)]
	[DBDataType(typeof(string))]
	public virtual string Code {
		get {
			string lResult;
			if (GetInterceptor("Code", delegate { return GetCodeImpl ();}, out lResult))
			{
				return lResult;
			}        
			return GetCodeImpl();
		}
		set {
			if (!SetInterceptor("Code", value, delegate { SetCodeImpl (value);}))
			{
				SetCodeImpl (value);
			}
		}
	}

	private string GetCodeImpl () {
		return (string)GetColumnValue(CodeColumn, typeof(string), false);
	}

	private void SetCodeImpl (string value) {
		SetColumnValue(CodeColumn, value);
	}
	#endregion

	#region DescriptionColumn, Description

	/// <summary>
	/// Gets the <see cref="DataColumn"/> corresponding to the property <see cref="Description"/>.
	/// </summary>
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[BindingBrowsableAttribute(false)]
	public virtual DataColumn DescriptionColumn {
		get {
			return TypedTable.DescriptionColumn;
		}
	}

	/// <summary>
	/// Gets or sets the value of the underlying column <see cref="DescriptionColumn"/>.
	/// </summary>
	[MaxTextLength(150)]
	[DBDataType(typeof(string))]
	public virtual string Description {
		get {
			string lResult;
			if (GetInterceptor("Description", delegate { return GetDescriptionImpl ();}, out lResult))
			{
				return lResult;
			}        
			return GetDescriptionImpl();
		}
		set {
			if (!SetInterceptor("Description", value, delegate { SetDescriptionImpl (value);}))
			{
				SetDescriptionImpl (value);
			}
		}
	}

	private string GetDescriptionImpl () {
		return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
	}

	private void SetDescriptionImpl (string value) {
		SetColumnValue(DescriptionColumn, value);
	}
	#endregion


	public static readonly EntityColumn IcsCodeIDEntityColumn = new EntityColumn(typeof(IcsCode), "IcsCodeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(IcsCode), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(IcsCode), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

}

}
