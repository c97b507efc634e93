using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel 
{
	/// <summary>
	/// base class for ReportType entities. This class is code generated.
	/// </summary>
	/// <remarks>
	/// This class contains methods to access the ReportType DataTable and
	/// any related tables, and  access typed columns within. It also provides events on 
	/// the DataRow that let you react to changes to the underlying DataRow.
	///  
	/// The primary key of the table this type represents is comprised of columns:
	/// "ReportTypeID". Properties generated for this columns are setup to be read-only.
	/// </remarks>
	/// <seealso cref="ReportType"/>
	/// <seealso cref="ReportTypeDataTable"/>
	[System.Serializable]
	public abstract class ReportTypeDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		protected ReportTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#region Column access properties

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public ReportTypeDataTable TypedTable
		{
			get
			{ 	
        return ((ReportTypeDataTable)(this.Table)); 
			}
		}
		/// <summary>
		/// Return the Type of the table this entity is associated with.
		/// </summary>		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType()
		{
			return typeof(ReportTypeDataTable);
		}

		/// <summary>
		/// A 'WhereClause' which exposes the underlying SQL this DataRow will use to obtain it's data.		
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get {return "";} }
		
		/// <summary>
		/// A property that signals whether sql 'DISTINCT' is part of the generated SQL that was used to populate this DataRow.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get {return false;} }

		#endregion 
			
		#region Relationship property accessors

		[RelationProperty("ReportType_RemovalReport", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<RemovalReport> RemovalReports
		{
			get
			{
				ReadOnlyEntityList<RemovalReport> retValue;
				if (GetInterceptor<ReadOnlyEntityList<RemovalReport>>("RemovalReports", 
					new PropertyGetterCore<ReadOnlyEntityList<RemovalReport>>(this.GetRemovalReportsImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetRemovalReportsImpl();
				}
			}
		}

		private ReadOnlyEntityList<RemovalReport> GetRemovalReportsImpl()
		{
          return ((ReadOnlyEntityList<RemovalReport>)(GetManagedChildren<RemovalReport>(EntityRelations.ReportType_RemovalReport)));
		}


		#endregion 

		#region Column access properties

		/// <summary>
		/// Provides direct access to the underlying DataColumn which represents the 
		/// ReportTypeID column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ReportTypeIDColumn 
		{ 
			get
			{
				return TypedTable.ReportTypeIDColumn;
			}
		}


		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ReportTypeID
		{
		    get
		    {
				Guid retValue;
				if (GetInterceptor<Guid>("ReportTypeID", 
					new PropertyGetterCore<Guid>(this.GetReportTypeIDImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetReportTypeIDImpl();
				}
		    }
		}
        
        private System.Guid GetReportTypeIDImpl()
        {
            return (System.Guid)GetColumnValue(ReportTypeIDColumn, typeof(System.Guid), false);
		}

		/// <summary>
		/// Provides direct access to the underlying DataColumn which represents the 
		/// Code column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CodeColumn 
		{ 
			get
			{
				return TypedTable.CodeColumn;
			}
		}


		[MaxTextLength(20), DBDataType(typeof(string))]
		public virtual string Code
		{
		    get
		    {
				string retValue;
				if (GetInterceptor<string>("Code", 
					new PropertyGetterCore<string>(this.GetCodeImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetCodeImpl();
				}
		    }
		    set
		    {
				if (!this.SetInterceptor<string>("Code", value,
					new PropertySetterCore<string>(this.SetCodeImpl)))
				{
					this.SetCodeImpl(value);
				}
		    }
		}
        
        private string GetCodeImpl()
        {
            return (string)GetColumnValue(CodeColumn, typeof(string), false);
		}
        
        private void SetCodeImpl(string value)
        {
				SetColumnValue(CodeColumn, value);
		}

		/// <summary>
		/// Provides direct access to the underlying DataColumn which represents the 
		/// Name column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn NameColumn 
		{ 
			get
			{
				return TypedTable.NameColumn;
			}
		}


		[MaxTextLength(100), DBDataType(typeof(string))]
		public virtual string Name
		{
		    get
		    {
				string retValue;
				if (GetInterceptor<string>("Name", 
					new PropertyGetterCore<string>(this.GetNameImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetNameImpl();
				}
		    }
		    set
		    {
				if (!this.SetInterceptor<string>("Name", value,
					new PropertySetterCore<string>(this.SetNameImpl)))
				{
					this.SetNameImpl(value);
				}
		    }
		}
        
        private string GetNameImpl()
        {
            return (string)GetColumnValue(NameColumn, typeof(string), false);
		}
        
        private void SetNameImpl(string value)
        {
				SetColumnValue(NameColumn, value);
		}

		/// <summary>
		/// Provides direct access to the underlying DataColumn which represents the 
		/// IsDeclaration column for this entity.
		/// Use this property when you need to set special DataColumn properties.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsDeclarationColumn 
		{ 
			get
			{
				return TypedTable.IsDeclarationColumn;
			}
		}


		[DBDataType(typeof(System.Boolean))]
		public virtual bool IsDeclaration
		{
		    get
		    {
				bool retValue;
				if (GetInterceptor<bool>("IsDeclaration", 
					new PropertyGetterCore<bool>(this.GetIsDeclarationImpl), out retValue))
				{
					return retValue;
				}
				else
				{
				return this.GetIsDeclarationImpl();
				}
		    }
		    set
		    {
				if (!this.SetInterceptor<bool>("IsDeclaration", value,
					new PropertySetterCore<bool>(this.SetIsDeclarationImpl)))
				{
					this.SetIsDeclarationImpl(value);
				}
		    }
		}
        
        private bool GetIsDeclarationImpl()
        {
            return (bool)GetColumnValue(IsDeclarationColumn, typeof(bool), false);
		}
        
        private void SetIsDeclarationImpl(bool value)
        {
				SetColumnValue(IsDeclarationColumn, value);
		}

		#endregion
		#region EntityColumn properties
		public static readonly EntityColumn ReportTypeIDEntityColumn = new EntityColumn(typeof(ReportType), "ReportTypeID", typeof(System.Guid), /*cannotBeNull*/false, /*isPrimaryKey*/true, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(ReportType), "Code", typeof(string), /*cannotBeNull*/false, /*isPrimaryKey*/false, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ReportType), "Name", typeof(string), /*cannotBeNull*/false, /*isPrimaryKey*/false, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		public static readonly EntityColumn IsDeclarationEntityColumn = new EntityColumn(typeof(ReportType), "IsDeclaration", typeof(System.Boolean), /*cannotBeNull*/false, /*isPrimaryKey*/false, /*isForeignKey*/false, /*dataSourceAccessType*/0);
		#endregion
	}
}
