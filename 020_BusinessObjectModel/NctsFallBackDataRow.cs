using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region NctsFallBackDataRow
	/// <summary>
	/// Represents the information contain in the NCTS fallback method.
	/// </summary>
	[Serializable]
	public abstract class NctsFallBackDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
	{
		/// <summary>
		/// Constructs a NctsFallBackDataRow for the supplied DataRowBuilder.
		/// </summary>
		protected NctsFallBackDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
					  
		/// <summary>
		/// Returns the typed DataTable that contains rows for this type.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public NctsFallBackDataTable TypedTable
		{
			get { return (NctsFallBackDataTable)Table; }
		}

		/// <summary>
		/// Returns the typed DataTable Type that contains rows for this object type.
		/// This method is for use by the framework only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		static public Type GetTableType()
		{
			return typeof(NctsFallBackDataTable);
		}

		/// <summary>
		/// The sql where clause inherited from when this entity type is specified as the generic parameter in an QueryPredicate expression. 
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get { return ""; }
		}
		/// <summary>
		/// Returns true if the 'Distinct' keyword is added to the sql fetched for this entity type. 
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get { return false; }
		}	

		/// <summary>
		/// Returns the enum instance with PK/Code == NotInFallback
		/// </summary>
		public static NctsFallBack NotInFallback()
		{
			return NotInFallback(PersistenceManager.DefaultManager);
		}
		
		public static NctsFallBack NotInFallback(PersistenceManager pManager)
		{
			return (NctsFallBack)pManager.GetEntity(new PrimaryKey(typeof(NctsFallBack), "454cdac7-b7e9-42cf-a945-9fbe00a7cc1a", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == Manual
		/// </summary>
		public static NctsFallBack Manual()
		{
			return Manual(PersistenceManager.DefaultManager);
		}
		
		public static NctsFallBack Manual(PersistenceManager pManager)
		{
			return (NctsFallBack)pManager.GetEntity(new PrimaryKey(typeof(NctsFallBack), "5f1da0ec-ecea-4abd-8c08-9fbe00a7db63", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == Electronic
		/// </summary>
		public static NctsFallBack Electronic()
		{
			return Electronic(PersistenceManager.DefaultManager);
		}
		
		public static NctsFallBack Electronic(PersistenceManager pManager)
		{
			return (NctsFallBack)pManager.GetEntity(new PrimaryKey(typeof(NctsFallBack), "b0b3e5fb-88e2-49a3-847d-9fbe00a7f056", true));
		}
		
		#region Internal Entity Collection Support
		[RelationProperty("NctsFallBack_NctsMovement", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<NctsMovement> NctsMovements
		{
			get
			{
				ReadOnlyEntityList<NctsMovement> list;     
				if (GetInterceptor("NctsMovements", () => GetNctsMovementsImpl(), out list))
				{
					return list;
				}
				return GetNctsMovementsImpl();
			}
		}

		private ReadOnlyEntityList<NctsMovement> GetNctsMovementsImpl()
		{
			return GetManagedChildren<NctsMovement>(EntityRelations.NctsFallBack_NctsMovement);
		}

		#endregion

		#region EntityColumns
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn NctsFallBackIDColumn
		{
			get { return TypedTable.NctsFallBackIDColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid NctsFallBackID
		{
			get
			{ 
				System.Guid value;
				if (GetInterceptor("NctsFallBackID", () => GetNctsFallBackIDImpl(), out value))
				{
					return value;
				}            
				return GetNctsFallBackIDImpl(); 
			}
		}
		
		private System.Guid GetNctsFallBackIDImpl()
		{ 
			return (System.Guid)GetColumnValue(NctsFallBackIDColumn, typeof(System.Guid), false);
		}
	
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CodeColumn
		{
			get { return TypedTable.CodeColumn; }
		}

		[MaxTextLength(50), DBDataType(typeof(string))]
		public virtual string Code
		{
			get
			{ 
				string value;
				if (GetInterceptor("Code", () => GetCodeImpl(), out value))
				{
					return value;
				}            
				return GetCodeImpl(); 
			}
			set
			{
				if (!SetInterceptor("Code", value, val => SetCodeImpl(val)))
				{
					SetCodeImpl(value);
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
	
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn
		{
			get { return TypedTable.DescriptionColumn; }
		}

		[MaxTextLength(50), DBDataType(typeof(string))]
		public virtual string Description
		{
			get
			{ 
				string value;
				if (GetInterceptor("Description", () => GetDescriptionImpl(), out value))
				{
					return value;
				}            
				return GetDescriptionImpl(); 
			}
			set
			{
				if (!SetInterceptor("Description", value, val => SetDescriptionImpl(val)))
				{
					SetDescriptionImpl(value);
				}
			}
		}
		
		private string GetDescriptionImpl()
		{ 
			return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
		}
		
		private void SetDescriptionImpl(string value)
		{ 
			SetColumnValue(DescriptionColumn, value);
		}
	
		public static readonly EntityColumn NctsFallBackIDEntityColumn = new EntityColumn(typeof(NctsFallBack), "NctsFallBackID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(NctsFallBack), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(NctsFallBack), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion		      	
}
	#endregion
}
