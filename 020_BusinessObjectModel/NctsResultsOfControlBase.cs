#pragma warning disable 1591

using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents the <b>Entity</b> class for the <see cref="Ncts.NctsResultsOfControlDataTable"/> table.
	/// </summary>
	[Serializable()]
	public sealed class NctsResultsOfControl : NctsResultsOfControlDataRow
	{
	
		#region Object Construction

		/// <exclude/>
		private NctsResultsOfControl()
			:this(null)
		{
		}

		/// <summary>
		/// Constructor, if you are implementing the Factory override,
		/// you should expose this constructor as <b>public</b>.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder for the base DataRow.</param>
		public NctsResultsOfControl(DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}



		#endregion

		#region Custom Code

		#endregion


		#region Overrides
		
		#endregion

	}

	/// <summary>
	/// Represents a typed <c>DataTable</c> for the Ncts.NctsResultsOfControl database table.
	/// </summary>
	[Serializable()]
	[BindingBrowsable(false)]
	public class NctsResultsOfControlDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
	{

		#region Table Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="NctsResultsOfControlDataTable"/> class.
		/// </summary>
		public NctsResultsOfControlDataTable()
		{
		}

		/// <summary>
		/// Constructor used during serialization.
		/// </summary>
		protected NctsResultsOfControlDataTable (SerializationInfo pInfo, StreamingContext pContext) : 
				base(pInfo, pContext)
		{
		}


		#endregion

		#region NewRowFromBuilder
		/// <summary>
		/// Creates a EntityRow object using the DataRowBuilder object.
		/// </summary>
		/// <param name="pRowBuilder">
		/// The builder used to create the DataRow
		/// </param>
		/// <returns>
		/// A DataRow object built from the DataRowBuilder.
		/// </returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new NctsResultsOfControl(pRowBuilder);
		}
		#endregion

		#region GetRowType
		/// <summary>
		/// Gets the row's type within the DataTable.
		/// </summary>
		/// <returns>
		/// The <b>Type</b> object that gets the row's type within the DataTable.
		/// </returns>
		protected override Type GetRowType()
		{
			return typeof(NctsResultsOfControl);
		}
		#endregion

		#region Schema Cataloging

		#region DataSourceKeyName
		/// <summary>
		/// Returns the declared DataSource key name for this table type.
		/// </summary>
		public override string DataSourceKeyName
		{
			get
			{
				return "default";
			}
		}
		#endregion

		#endregion

		#region Columns
		#region NctsResultsOfControlIDColumn
		/// <summary>
		/// The NctsResultsOfControlIDColumn for the Ncts_NctsResultsOfControl example table.
		/// </summary>
		public DataColumn NctsResultsOfControlIDColumn
		{
			get
			{
				if (mNctsResultsOfControlIDColumn != null)
					return mNctsResultsOfControlIDColumn;
				mNctsResultsOfControlIDColumn = GetColumn("NctsResultsOfControlID", true);
				return mNctsResultsOfControlIDColumn;
			}
		}
		private DataColumn mNctsResultsOfControlIDColumn;
		#endregion

		#region NctsControlIndicatorCodeIDColumn
		/// <summary>
		/// The NctsControlIndicatorCodeIDColumn for the Ncts_NctsResultsOfControl example table.
		/// </summary>
		public DataColumn NctsControlIndicatorCodeIDColumn
		{
			get
			{
				if (mNctsControlIndicatorCodeIDColumn != null)
					return mNctsControlIndicatorCodeIDColumn;
				mNctsControlIndicatorCodeIDColumn = GetColumn("NctsControlIndicatorCodeID", true);
				return mNctsControlIndicatorCodeIDColumn;
			}
		}
		private DataColumn mNctsControlIndicatorCodeIDColumn;
		#endregion

		#region AttributePointerColumn
		/// <summary>
		/// The AttributePointerColumn for the Ncts_NctsResultsOfControl example table.
		/// </summary>
		public DataColumn AttributePointerColumn
		{
			get
			{
				if (mAttributePointerColumn != null)
					return mAttributePointerColumn;
				mAttributePointerColumn = GetColumn("AttributePointer", true);
				return mAttributePointerColumn;
			}
		}
		private DataColumn mAttributePointerColumn;
		#endregion

		#region DescriptionColumn
		/// <summary>
		/// The DescriptionColumn for the Ncts_NctsResultsOfControl example table.
		/// </summary>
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
		private DataColumn mDescriptionColumn;
		#endregion
		#endregion

		#region Custom Code
		#endregion
	
		#region ExtendedProperties
		#region CreateTableMappingInfo
		/// <summary>
		/// Creates the table mapping information for the NctsResultsOfControlDataTable instance.
		/// </summary>
		/// <returns>The created TableMappingInfo.</returns>
		protected override TableMappingInfo CreateTableMappingInfo()
			{
				RdbTableMappingInfo info = new RdbTableMappingInfo(this)
				{
					SourceOwnerName="Ncts",
					SourceTableName="NctsResultsOfControl",
				};
				info.ConcurrencyColumnName="";
				info.SourceColumnNames = "*";
				DataColumnMappingCollection columnMap = info.TableMapping.ColumnMappings;
				columnMap.Clear();
				columnMap.Add("NctsResultsOfControlID", "NctsResultsOfControlID");
				columnMap.Add("NctsControlIndicatorCodeID", "NctsControlIndicatorCodeID");
				columnMap.Add("AttributePointer", "AttributePointer");
				columnMap.Add("Description", "Description");
				return info;
			}
		#endregion
		#region InitColumnProperties
		/// <summary>
		/// Initializes the properties for <b>DataColumn</b> objects.
		/// </summary>
		public override void InitColumnProperties()
			{
				base.InitColumnProperties();
				NctsResultsOfControlIDColumn.Caption = "NctsResultsOfControlID";
				NctsControlIndicatorCodeIDColumn.Caption = "NctsControlIndicatorCodeID";
				AttributePointerColumn.Caption = "AttributePointer";
				DescriptionColumn.Caption = "Description";
			}
		#endregion
		#region UpdateTableMappingInfo
		/// <summary>
		/// Updates the current table mapping information for the current instance of the NctsResultsOfControlDataTable.
		/// </summary>
		protected override void UpdateTableMappingInfo()
			{
				base.UpdateTableMappingInfo();
			}
		#endregion
		#endregion
	}

	/// <summary>
	/// Represents the <b>Entity</b> class for the <see cref="Ncts.NctsResultsOfControlDataTable"/> table.
	/// </summary>
	[Serializable()]
	public abstract class NctsResultsOfControlDataRow : CYRETIXBusinessObject, IRdbEntity
	{



		#region Object Construction
		/// <summary>
		/// Initializes a new instance of the NctsResultsOfControlDataRow class.
		/// If you are implementing the Factory override,
		/// you should expose this constructor as <b>protected</b>.
		/// </summary>
		/// <param name="pRowBuilder">DataRowBuilder.</param>
		protected NctsResultsOfControlDataRow(DataRowBuilder pRowBuilder)
			: base(pRowBuilder)
		{
		}
		#endregion


		#region Helper Methods
		/// <summary>    
		/// Gets the typed table for this entity.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new NctsResultsOfControlDataTable TypedTable
		{
			get
			{
				return (NctsResultsOfControlDataTable)Table;
			}
		}


		/// <summary>
		/// Returns the type of the typed table, for use in creating PersistenceOperation
		/// queries that have no resultsShape specified.
		/// </summary>
		/// <exclude/>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType()
		{
			return typeof(NctsResultsOfControlDataTable);
		}

		/// <summary>
		/// Provides the SQL WHERE clause for a custom query.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Provides a flag to force a SELECT DISTINCT for a custom query.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region Relation Properties
		/// <exclude/>
		[RelationProperty("NctsControlIndicatorCode_NctsResultsOfControl", QueryDirection.ParentQuery)]
		public virtual NctsControlIndicatorCode NctsControlIndicatorCode
		{
			get
			{
				NctsControlIndicatorCode result;
				if (GetInterceptor<NctsControlIndicatorCode>("NctsControlIndicatorCode",
					GetNctsControlIndicatorCodeImpl, out result)
				)
					{ return result; }
				return GetNctsControlIndicatorCodeImpl();
			}
			set {
				if (!SetInterceptor<NctsControlIndicatorCode>("NctsControlIndicatorCode", value, SetNctsControlIndicatorCodeImpl))
					SetNctsControlIndicatorCodeImpl(value);
			}
		}

		private NctsControlIndicatorCode GetNctsControlIndicatorCodeImpl()
		{
			return GetParent<NctsControlIndicatorCode>(EntityRelations.NctsControlIndicatorCode_NctsResultsOfControl, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetNctsControlIndicatorCodeImpl(NctsControlIndicatorCode value)
		{
		if (value == null)
			SetNull(NctsControlIndicatorCodeIDColumn);
		else
			SetColumnValue(NctsControlIndicatorCodeIDColumn, value, value.NctsControlIndicatorCodeIDColumn);
			OnPropertyChanged(new PropertyChangedEventArgs("NctsControlIndicatorCode"));
		}

		#endregion

		#region Columns

		/// <summary>
		/// Gets the column that wraps the data for the
		/// <see cref="NctsResultsOfControlID"/> property.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsResultsOfControlIDColumn
		{
			get
			{
				return TypedTable.NctsResultsOfControlIDColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the "NctsResultsOfControlID" entity column.
		/// </summary>
		/// <value>
		/// The value of the "NctsResultsOfControlID" entity column.
		/// </value>
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsResultsOfControlID
		{
			get
			{
				Guid result;
				if (GetInterceptor<Guid>("NctsResultsOfControlID",
					GetNctsResultsOfControlIDImpl, out result)
				)
					{ return result; }
				return GetNctsResultsOfControlIDImpl();
			}
		}
		private Guid GetNctsResultsOfControlIDImpl()
		{
			return (Guid)GetColumnValue(NctsResultsOfControlIDColumn, typeof(Guid), false);
		}

		/// <summary>
		/// Gets the column that wraps the data for the
		/// <see cref="NctsControlIndicatorCodeID"/> property.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NctsControlIndicatorCodeIDColumn
		{
			get
			{
				return TypedTable.NctsControlIndicatorCodeIDColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the "NctsControlIndicatorCodeID" entity column.
		/// </summary>
		/// <value>
		/// The value of the "NctsControlIndicatorCodeID" entity column.
		/// </value>
		[DBDataType(typeof(Guid))]
		public virtual Guid NctsControlIndicatorCodeID
		{
			get
			{
				Guid result;
				if (GetInterceptor<Guid>("NctsControlIndicatorCodeID",
					GetNctsControlIndicatorCodeIDImpl, out result)
				)
					{ return result; }
				return GetNctsControlIndicatorCodeIDImpl();
			}
			set
			{
				if (!SetInterceptor<Guid>("NctsControlIndicatorCodeID", value, SetNctsControlIndicatorCodeIDImpl))
					{ SetNctsControlIndicatorCodeIDImpl(value); }
			}
		}
		private Guid GetNctsControlIndicatorCodeIDImpl()
		{
			return (Guid)GetColumnValue(NctsControlIndicatorCodeIDColumn, typeof(Guid), false);
		}
		private void SetNctsControlIndicatorCodeIDImpl(Guid value)
		{
			SetColumnValue(NctsControlIndicatorCodeIDColumn, value);
		}

		/// <summary>
		/// Gets the column that wraps the data for the
		/// <see cref="AttributePointer"/> property.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AttributePointerColumn
		{
			get
			{
				return TypedTable.AttributePointerColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the "AttributePointer" entity column.
		/// </summary>
		/// <value>
		/// The value of the "AttributePointer" entity column.
		/// </value>
		[DBDataType(typeof(string))]
		[MaxTextLength(35)]
		public virtual string AttributePointer
		{
			get
			{
				string result;
				if (GetInterceptor<string>("AttributePointer",
					GetAttributePointerImpl, out result)
				)
					{ return result; }
				return GetAttributePointerImpl();
			}
			set
			{
				if (!SetInterceptor<string>("AttributePointer", value, SetAttributePointerImpl))
					{ SetAttributePointerImpl(value); }
			}
		}
		private string GetAttributePointerImpl()
		{
			return (string)GetColumnValue(AttributePointerColumn, typeof(string), true);
		}
		private void SetAttributePointerImpl(string value)
		{
			SetColumnValue(AttributePointerColumn, value);
		}

		/// <summary>
		/// Gets the column that wraps the data for the
		/// <see cref="Description"/> property.
		/// </summary>
		/// <exclude/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DescriptionColumn
		{
			get
			{
				return TypedTable.DescriptionColumn;
			}
		}

		/// <summary>
		/// Gets or sets the value of the "Description" entity column.
		/// </summary>
		/// <value>
		/// The value of the "Description" entity column.
		/// </value>
		[DBDataType(typeof(string))]
		[MaxTextLength(140)]
		public virtual string Description
		{
			get
			{
				string result;
				if (GetInterceptor<string>("Description",
					GetDescriptionImpl, out result)
				)
					{ return result; }
				return GetDescriptionImpl();
			}
			set
			{
				if (!SetInterceptor<string>("Description", value, SetDescriptionImpl))
					{ SetDescriptionImpl(value); }
			}
		}
		private string GetDescriptionImpl()
		{
			return (string)GetColumnValue(DescriptionColumn, typeof(string), true);
		}
		private void SetDescriptionImpl(string value)
		{
			SetColumnValue(DescriptionColumn, value);
		}
		#endregion

		#region EntityColumns
		/// <exclude/>
		public static readonly EntityColumn NctsResultsOfControlIDEntityColumn
			= new EntityColumn(
				typeof(NctsResultsOfControl),
				"NctsResultsOfControlID",
				typeof(Guid),
				false,
				true,
				false,
				FensaFen.Persistence.DataSourceAccessType.ReadWrite
			);

		/// <exclude/>
		public static readonly EntityColumn NctsControlIndicatorCodeIDEntityColumn
			= new EntityColumn(
				typeof(NctsResultsOfControl),
				"NctsControlIndicatorCodeID",
				typeof(Guid),
				false,
				false,
				false,
				FensaFen.Persistence.DataSourceAccessType.ReadWrite
			);

		/// <exclude/>
		public static readonly EntityColumn AttributePointerEntityColumn
			= new EntityColumn(
				typeof(NctsResultsOfControl),
				"AttributePointer",
				typeof(string),
				true,
				false,
				false,
				FensaFen.Persistence.DataSourceAccessType.ReadWrite
			);

		/// <exclude/>
		public static readonly EntityColumn DescriptionEntityColumn
			= new EntityColumn(
				typeof(NctsResultsOfControl),
				"Description",
				typeof(string),
				true,
				false,
				false,
				FensaFen.Persistence.DataSourceAccessType.ReadWrite
			);


		#endregion

		
	}
}
#pragma warning restore 1591
