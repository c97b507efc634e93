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
/// Represents the data for a single row of <see cref="CYRETIX.Sequoia.BusinessObjectModel.IcsDeclarationDataTable"/>.<br/>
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
public abstract class IcsDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity {

	#region ctor
	protected IcsDeclarationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
	#endregion
	
	#region public TypedTable
	/// <summary>
	/// Returns the strongly-typed parent table.
	/// </summary>
	[BindingBrowsable(false), EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public IcsDeclarationDataTable TypedTable { get { return (IcsDeclarationDataTable)Table; } }
	#endregion
	
	#region GetTableType
	/// <summary>
	/// Get the strongly-typed parent table type.
	/// </summary>
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	public static Type GetTableType() { return typeof(IcsDeclarationDataTable); }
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

	#region JobTaskStatusIcsDeclaration Related Data
	
	[RelationProperty("IcsDeclaration_JobTaskStatusIcsDeclaration", QueryDirection.ChildQuery)]
	public virtual JobTaskStatusIcsDeclaration JobTaskStatusIcsDeclaration {
		get {
			JobTaskStatusIcsDeclaration lResult;
			if (GetInterceptor("JobTaskStatusIcsDeclaration", delegate { return GetJobTaskStatusIcsDeclarationImpl ();}, out lResult))
			{
				return lResult;
			}        
			return GetJobTaskStatusIcsDeclarationImpl();
		}
		set {
			if (!SetInterceptor("JobTaskStatusIcsDeclaration", value, delegate { SetJobTaskStatusIcsDeclarationImpl (value);}))
			{
				SetJobTaskStatusIcsDeclarationImpl (value);
			}
		}
	}

	private JobTaskStatusIcsDeclaration GetJobTaskStatusIcsDeclarationImpl () {
		return GetChild<JobTaskStatusIcsDeclaration> (EntityRelations.IcsDeclaration_JobTaskStatusIcsDeclaration, PersistenceManager.DefaultQueryStrategy);
	}

	private void SetJobTaskStatusIcsDeclarationImpl (JobTaskStatusIcsDeclaration value) {
		if (value == null) {
			SetNull (IcsDeclarationIDColumn);
		} else {
			SetColumnValue (IcsDeclarationIDColumn, value, value.IcsDeclarationIDColumn);
		}
		OnPropertyChanged (new PropertyChangedEventArgs ("JobTaskStatusIcsDeclaration"));
	}

	#endregion

	#region IcsDeclarationIDColumn, IcsDeclarationID

	/// <summary>
	/// Gets the <see cref="DataColumn"/> corresponding to the property <see cref="IcsDeclarationID"/>.
	/// </summary>
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[BindingBrowsableAttribute(false)]
	public virtual DataColumn IcsDeclarationIDColumn {
		get {
			return TypedTable.IcsDeclarationIDColumn;
		}
	}

	/// <summary>
	/// Gets the value of the underlying column <see cref="IcsDeclarationIDColumn"/>.
	/// </summary>
	[DBDataType(typeof(Guid))]
	public virtual System.Guid IcsDeclarationID {
		get {
			System.Guid lResult;
			if (GetInterceptor("IcsDeclarationID", delegate { return GetIcsDeclarationIDImpl ();}, out lResult))
			{
				return lResult;
			}        
			return GetIcsDeclarationIDImpl();
		}
	}

	private System.Guid GetIcsDeclarationIDImpl () {
		return (System.Guid)GetColumnValue(IcsDeclarationIDColumn, typeof(System.Guid), false);
	}
	#endregion

	#region LocalReferenceNumberColumn, LocalReferenceNumber

	/// <summary>
	/// Gets the <see cref="DataColumn"/> corresponding to the property <see cref="LocalReferenceNumber"/>.
	/// </summary>
	[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
	[BindingBrowsableAttribute(false)]
	public virtual DataColumn LocalReferenceNumberColumn {
		get {
			return TypedTable.LocalReferenceNumberColumn;
		}
	}

	/// <summary>
	/// Gets or sets the value of the underlying column <see cref="LocalReferenceNumberColumn"/>.
	/// </summary>
	[MaxTextLength(22)]
	[DBDataType(typeof(string))]
	public virtual string LocalReferenceNumber {
		get {
			string lResult;
			if (GetInterceptor("LocalReferenceNumber", delegate { return GetLocalReferenceNumberImpl ();}, out lResult))
			{
				return lResult;
			}        
			return GetLocalReferenceNumberImpl();
		}
		set {
			if (!SetInterceptor("LocalReferenceNumber", value, delegate { SetLocalReferenceNumberImpl (value);}))
			{
				SetLocalReferenceNumberImpl (value);
			}
		}
	}

	private string GetLocalReferenceNumberImpl () {
		return (string)GetColumnValue(LocalReferenceNumberColumn, typeof(string), false);
	}

	private void SetLocalReferenceNumberImpl (string value) {
		SetColumnValue(LocalReferenceNumberColumn, value);
	}
	#endregion


	public static readonly EntityColumn IcsDeclarationIDEntityColumn = new EntityColumn(typeof(IcsDeclaration), "IcsDeclarationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
	public static readonly EntityColumn LocalReferenceNumberEntityColumn = new EntityColumn(typeof(IcsDeclaration), "LocalReferenceNumber", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

}

}
