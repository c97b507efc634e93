/*
 * Holds one RoleTypeModule record, which links a RoleType to a Module through two Guid foreign
 * keys and has its own Guid key. Each public property first calls GetInterceptor or SetInterceptor
 * with its name and a delegate to the matching private Impl method, and calls that Impl method
 * itself only when the interceptor returns false. Column accessors go through TypedTable, so the
 * row must sit in a RoleTypeModuleDataTable. The Module and RoleType navigation properties load
 * the parent through a named relation, and on set they copy the parent's key into this row's
 * foreign key column. Static EntityColumn fields describe the three columns by entity type, name
 * and CLR type.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// BusinessObject generated for RoleTypeModule table/view.
	/// </summary>
	[Serializable]
	public abstract class RoleTypeModuleDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		protected RoleTypeModuleDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		/// <summary>
		/// Strongly-typed accessor to retrieve the Table this Row
		/// belongs to.
		/// </summary>
		///		
		[BindingBrowsable(false)]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public RoleTypeModuleDataTable TypedTable
		{
			// A direct cast, so a row whose Table is any other table type throws
			// InvalidCastException here and in every column accessor below.
			get { return (RoleTypeModuleDataTable)Table;}
		}
		
		[EditorBrowsable( EditorBrowsableState.Advanced )]
		public static System.Type GetTableType()
        {
		   return typeof(RoleTypeModuleDataTable);
		}
		/// <summary>
        /// This is used for readonly entities for providing additional sql where criteria
        /// </summary>
        [BindingBrowsable(false)]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public virtual string SqlWhereClause
        {
            // An empty string adds no extra criteria; a deriving type overrides this to narrow the
            // query.
            get { return "";} 
        }
        /// <summary>
        /// This is used for readonly entities for forcing a SQL distinct
        /// </summary>
        [BindingBrowsable(false)]
		[EditorBrowsable( EditorBrowsableState.Advanced )]
        public virtual bool ForceSqlDistinct
        {
            get { return false;} 
        }
        
		///<Summary>
		/// This method retrieves the parent Module entity instance identified by the ModuleID relation.
		///</summary>
		[RelationProperty("Module_RoleTypeModule", QueryDirection.ParentQuery)]
		public virtual Module Module 
		{
            get
            {
                Module tmp;
                // When the interceptor returns true, tmp already holds the answer and no parent
                // lookup runs here; otherwise the parent is loaded directly.
                if (GetInterceptor<Module>( "Module",() => GetModuleImpl(), out tmp )) return tmp;
                return GetModuleImpl();
            }
            set
            {
                if (!SetInterceptor<Module>( "Module",value, (p) => SetModuleImpl(p) ))
                    SetModuleImpl(value);
            }
		}
		private Module GetModuleImpl()
		{
		    // Finds the parent through the Module_RoleTypeModule relation, using the persistence
		    // manager's default query strategy rather than one chosen per call.
		    return GetParent<Module>(EntityRelations.Module_RoleTypeModule, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetModuleImpl(Module value)
		{
			// Passing null clears the foreign key column; otherwise the key is taken from the
			// parent's own ModuleIDColumn, so the row and the parent stay consistent.
			if (value == null)
				SetNull(ModuleIDColumn);
			else
				SetColumnValue(ModuleIDColumn, value, value.ModuleIDColumn); 

			// Raised after the column changes, whether the parent was cleared or assigned.
			OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("Module"));
		}
        
		///<Summary>
		/// This method retrieves the parent RoleType entity instance identified by the RoleTypeID relation.
		///</summary>
		[RelationProperty("RoleType_RoleTypeModule", QueryDirection.ParentQuery)]
		public virtual RoleType RoleType 
		{
            get
            {
                RoleType tmp;
                if (GetInterceptor<RoleType>( "RoleType",() => GetRoleTypeImpl(), out tmp )) return tmp;
                return GetRoleTypeImpl();
            }
            set
            {
                if (!SetInterceptor<RoleType>( "RoleType",value, (p) => SetRoleTypeImpl(p) ))
                    SetRoleTypeImpl(value);
            }
		}
		private RoleType GetRoleTypeImpl()
		{
		    // The same lookup as for Module, but through the RoleType_RoleTypeModule relation.
		    return GetParent<RoleType>(EntityRelations.RoleType_RoleTypeModule, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetRoleTypeImpl(RoleType value)
		{
			if (value == null)
				SetNull(RoleTypeIDColumn);
			else
				SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn); 

			OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("RoleType"));
		}
        
		///<Summary>
		/// This method retrieves the reference to the DataColumn mapped to the "RoleTypeModuleID" database column.
		///</summary>
		/// 
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleTypeModuleIDColumn
        {
			get { return TypedTable.RoleTypeModuleIDColumn; }
		}
		
		/// <summary>
		/// Has a getter only, so the row's own key cannot be reassigned through this property,
		/// unlike RoleTypeID and ModuleID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid RoleTypeModuleID 
		{
            get
            {
                Guid tmp;
                if (GetInterceptor<Guid>( "RoleTypeModuleID",() => GetRoleTypeModuleIDImpl(), out tmp )) return tmp;
                return GetRoleTypeModuleIDImpl();
            }
		}
		
		private Guid GetRoleTypeModuleIDImpl()
        {
			// The stored value is unboxed straight to Guid.
			return (Guid)GetColumnValue(RoleTypeModuleIDColumn, typeof(Guid), false);
		}
		
		///<Summary>
		/// This method retrieves the reference to the DataColumn mapped to the "RoleTypeID" database column.
		///</summary>
		/// 
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleTypeIDColumn
        {
			get { return TypedTable.RoleTypeIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid RoleTypeID 
		{
            get
            {
                Guid tmp;
                if (GetInterceptor<Guid>( "RoleTypeID",() => GetRoleTypeIDImpl(), out tmp )) return tmp;
                return GetRoleTypeIDImpl();
            }
            set
            {
                // Writes only the raw key column. Unlike the RoleType setter, SetRoleTypeIDImpl
                // makes no OnPropertyChanged call of its own.
                if (!SetInterceptor<Guid>( "RoleTypeID",value, (p) => SetRoleTypeIDImpl(p) ))
                    SetRoleTypeIDImpl(value);
            }
		}
		
		private Guid GetRoleTypeIDImpl()
        {
			return (Guid)GetColumnValue(RoleTypeIDColumn, typeof(Guid), false);
		}
		
        private void SetRoleTypeIDImpl(Guid value)
		{
			SetColumnValue(RoleTypeIDColumn, value);
		}
	
		///<Summary>
		/// This method retrieves the reference to the DataColumn mapped to the "ModuleID" database column.
		///</summary>
		/// 
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModuleIDColumn
        {
			get { return TypedTable.ModuleIDColumn; }
		}
		
		[DBDataType(typeof(Guid))]
		public virtual Guid ModuleID 
		{
            get
            {
                Guid tmp;
                if (GetInterceptor<Guid>( "ModuleID",() => GetModuleIDImpl(), out tmp )) return tmp;
                return GetModuleIDImpl();
            }
            set
            {
                // Sets the raw key, the same way RoleTypeID does; the Module navigation setter is
                // the path that also raises "Module".
                if (!SetInterceptor<Guid>( "ModuleID",value, (p) => SetModuleIDImpl(p) ))
                    SetModuleIDImpl(value);
            }
		}
		
		private Guid GetModuleIDImpl()
        {
			return (Guid)GetColumnValue(ModuleIDColumn, typeof(Guid), false);
		}
		
        private void SetModuleIDImpl(Guid value)
		{
			SetColumnValue(ModuleIDColumn, value);
		}
	
		/// <summary>
		/// The three descriptors share every flag except the fifth argument. That flag is true only
		/// for RoleTypeModuleID, the one column with no setter.
		/// </summary>
		public static readonly EntityColumn RoleTypeModuleIDEntityColumn =
            new EntityColumn(typeof(RoleTypeModule),"RoleTypeModuleID",typeof(Guid),false,true,false);
		public static readonly EntityColumn RoleTypeIDEntityColumn =
            new EntityColumn(typeof(RoleTypeModule),"RoleTypeID",typeof(Guid),false,false,false);
		public static readonly EntityColumn ModuleIDEntityColumn =
            new EntityColumn(typeof(RoleTypeModule),"ModuleID",typeof(Guid),false,false,false);
	}
}
