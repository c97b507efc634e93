using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;


using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	///  The DataRow class for the MovementGuarantee table. 
	/// </summary>
	/// <remarks>
	///
	///
	/// Wed Jun 27 09:35:48 GMT Daylight Time 2012
	/// </remarks>
	[Serializable]
	abstract public class MovementGuaranteeDataRow : CYRETIXBusinessObject, IRdbEntity {
		/// <summary>
		/// Constructs a new row from a DataRowBuilder.
		/// </summary>
		protected MovementGuaranteeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}

		/// <summary>
		/// A strongly-typed reference to the table that owns the row.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new MovementGuaranteeDataTable TypedTable {
			get {return (MovementGuaranteeDataTable)Table;}
		}

		/// <summary>
		/// Retrieves the type of the table this instance belongs to.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static System.Type GetTableType() {
			return typeof(MovementGuaranteeDataTable);
		}
		/// <summary>
		/// An empty string that can optionally be implemented in a subclass 
		/// to enable "hard-coded" where clauses at the base class level.
		/// <para>This enables adding a where clause such as "MyIntProperty &gt; 5" at the 
		/// "FromMovementGuarantee..." query method. To do this you should override this 
		/// property in your subclass to return the text for your where clause.</para>
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. This method is 
		/// included on all Row8 subclasses.</para>
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new virtual System.String SqlWhereClause {
			get { return ""; }
		}

		/// <summary>
		/// A boolean that can optionally be implemented in a subclass 
		/// to insert a "select distinct" when the "FromMovementGuarantee..." query method
		/// is used at the base class level.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. This method is 
		/// included on all Row8 subclasses.</para>
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new virtual bool ForceSqlDistinct {
		    get { return false; }
		}
		#region NctsMovement (One-To-One Parent) Methods

		 /// <summary>
		/// Get the parent NctsMovement via the NctsMovement_MovementGuarantee 1-to-1 relation.
		/// </summary>			
		[RelationProperty("NctsMovement_MovementGuarantee", QueryDirection.ParentQuery)]
		virtual public NctsMovement NctsMovement {
			get {
				NctsMovement retVal;
				if (GetInterceptor<NctsMovement>("NctsMovement", new PropertyGetterCore<NctsMovement>(GetNctsMovementImpl), out retVal)) return retVal;
				else return GetNctsMovementImpl();
			}
			set {
				if (!SetInterceptor<NctsMovement>("NctsMovement", value, new PropertySetterCore<NctsMovement>(SetNctsMovementImpl)))
					SetNctsMovementImpl(value);
			}
		}
		private NctsMovement GetNctsMovementImpl() {
			return this.GetParent<NctsMovement>(EntityRelations.NctsMovement_MovementGuarantee, PersistenceManager.DefaultQueryStrategy);
		}
		private void SetNctsMovementImpl(NctsMovement value) {
            if (value == null)
                base.SetNull(NctsMovementIDColumn);
            else
                SetColumnValue(NctsMovementIDColumn, value, value.NctsMovementIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("NctsMovement"));
		}	
		#endregion
		#region MovementGuaranteeItemCollection (One-To-Many Children ReferenceList) Methods

		 /// <summary>
		/// Get the collection of child objects of type MovementGuaranteeItem from the MovementGuaranteeItems via the MovementGuarantee_MovementGuaranteeItem one-to-many relation.
		/// </summary>			
		[RelationProperty("MovementGuarantee_MovementGuaranteeItem", QueryDirection.ChildQuery)]
		virtual public ReadOnlyEntityList<MovementGuaranteeItem> MovementGuaranteeItems {
			get {
				ReadOnlyEntityList<MovementGuaranteeItem> retVal;
				if (GetInterceptor<ReadOnlyEntityList<MovementGuaranteeItem>>("MovementGuaranteeItems", new PropertyGetterCore<ReadOnlyEntityList<MovementGuaranteeItem>>(GetMovementGuaranteeItemsImpl), out retVal)) return retVal;
				else return GetMovementGuaranteeItemsImpl();
			}
		}
		private ReadOnlyEntityList<MovementGuaranteeItem> GetMovementGuaranteeItemsImpl() {
			return this.GetManagedChildren<MovementGuaranteeItem>(EntityRelations.MovementGuarantee_MovementGuaranteeItem);
		}		
		#endregion
		#region MovementGuaranteeID Column

		/// <summary>
		/// Get the DataColumn object corresponding to the MovementGuaranteeID 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn MovementGuaranteeIDColumn {
			get {return TypedTable.MovementGuaranteeIDColumn;}
		}

		/// <summary>
		/// Get the value in the MovementGuaranteeID column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		virtual public System.Guid MovementGuaranteeID {
			get {
				System.Guid retVal;
				if (GetInterceptor<System.Guid>("MovementGuaranteeID", new PropertyGetterCore<System.Guid>(GetMovementGuaranteeIDImpl), out retVal)) return retVal;
				else return GetMovementGuaranteeIDImpl();
			}
		}
		private System.Guid GetMovementGuaranteeIDImpl() {
			return (System.Guid)GetColumnValue(MovementGuaranteeIDColumn, typeof(System.Guid), false);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn MovementGuaranteeIDEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "MovementGuaranteeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region NctsMovementID Column

		/// <summary>
		/// Get the DataColumn object corresponding to the NctsMovementID 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn NctsMovementIDColumn {
			get {return TypedTable.NctsMovementIDColumn;}
		}

		/// <summary>
		/// Get and set the value in the NctsMovementID column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		virtual public System.Guid NctsMovementID {
			get {
				System.Guid retVal;
				if (GetInterceptor<System.Guid>("NctsMovementID", new PropertyGetterCore<System.Guid>(GetNctsMovementIDImpl), out retVal)) return retVal;
				else return GetNctsMovementIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid>("NctsMovementID", value, new PropertySetterCore<System.Guid>(SetNctsMovementIDImpl)))
					SetNctsMovementIDImpl(value);
			}
		}
		private System.Guid GetNctsMovementIDImpl() {
			return (System.Guid)GetColumnValue(NctsMovementIDColumn, typeof(System.Guid), false);
		}
		private void SetNctsMovementIDImpl(System.Guid value) {
			SetColumnValue(NctsMovementIDColumn, value);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn NctsMovementIDEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "NctsMovementID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region TransitGuaranteeID Column

		/// <summary>
		/// Get the DataColumn object corresponding to the TransitGuaranteeID 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn TransitGuaranteeIDColumn {
			get {return TypedTable.TransitGuaranteeIDColumn;}
		}

		/// <summary>
		/// Get and set the value in the TransitGuaranteeID column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		virtual public System.Guid TransitGuaranteeID {
			get {
				System.Guid retVal;
				if (GetInterceptor<System.Guid>("TransitGuaranteeID", new PropertyGetterCore<System.Guid>(GetTransitGuaranteeIDImpl), out retVal)) return retVal;
				else return GetTransitGuaranteeIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid>("TransitGuaranteeID", value, new PropertySetterCore<System.Guid>(SetTransitGuaranteeIDImpl)))
					SetTransitGuaranteeIDImpl(value);
			}
		}
		private System.Guid GetTransitGuaranteeIDImpl() {
			return (System.Guid)GetColumnValue(TransitGuaranteeIDColumn, typeof(System.Guid), false);
		}
		private void SetTransitGuaranteeIDImpl(System.Guid value) {
			SetColumnValue(TransitGuaranteeIDColumn, value);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn TransitGuaranteeIDEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "TransitGuaranteeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region MovementGuaranteeStatusID Column

		/// <summary>
		/// Get the DataColumn object corresponding to the MovementGuaranteeStatusID 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn MovementGuaranteeStatusIDColumn {
			get {return TypedTable.MovementGuaranteeStatusIDColumn;}
		}

		/// <summary>
		/// Get and set the value in the MovementGuaranteeStatusID column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		virtual public System.Guid MovementGuaranteeStatusID {
			get {
				System.Guid retVal;
				if (GetInterceptor<System.Guid>("MovementGuaranteeStatusID", new PropertyGetterCore<System.Guid>(GetMovementGuaranteeStatusIDImpl), out retVal)) return retVal;
				else return GetMovementGuaranteeStatusIDImpl();
			}
			set {
				if (!SetInterceptor<System.Guid>("MovementGuaranteeStatusID", value, new PropertySetterCore<System.Guid>(SetMovementGuaranteeStatusIDImpl)))
					SetMovementGuaranteeStatusIDImpl(value);
			}
		}
		private System.Guid GetMovementGuaranteeStatusIDImpl() {
			return (System.Guid)GetColumnValue(MovementGuaranteeStatusIDColumn, typeof(System.Guid), false);
		}
		private void SetMovementGuaranteeStatusIDImpl(System.Guid value) {
			SetColumnValue(MovementGuaranteeStatusIDColumn, value);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn MovementGuaranteeStatusIDEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "MovementGuaranteeStatusID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region Reference Column

		/// <summary>
		/// Get the DataColumn object corresponding to the Reference 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn ReferenceColumn {
			get {return TypedTable.ReferenceColumn;}
		}

		/// <summary>
		/// Get and set the value in the Reference column.
		/// </summary>
		[MaxTextLength(9), DBDataType(typeof(System.String))]
		virtual public System.String Reference {
			get {
				System.String retVal;
				if (GetInterceptor<System.String>("Reference", new PropertyGetterCore<System.String>(GetReferenceImpl), out retVal)) return retVal;
				else return GetReferenceImpl();
			}
			set {
				if (!SetInterceptor<System.String>("Reference", value, new PropertySetterCore<System.String>(SetReferenceImpl)))
					SetReferenceImpl(value);
			}
		}
		private System.String GetReferenceImpl() {
			return (System.String)GetColumnValue(ReferenceColumn, typeof(System.String), false);
		}
		private void SetReferenceImpl(System.String value) {
			SetColumnValue(ReferenceColumn, value);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn ReferenceEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "Reference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region CreatedOn Column

		/// <summary>
		/// Get the DataColumn object corresponding to the CreatedOn 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn CreatedOnColumn {
			get {return TypedTable.CreatedOnColumn;}
		}

		/// <summary>
		/// Get and set the value in the CreatedOn column.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		virtual public System.DateTime CreatedOn {
			get {
				System.DateTime retVal;
				if (GetInterceptor<System.DateTime>("CreatedOn", new PropertyGetterCore<System.DateTime>(GetCreatedOnImpl), out retVal)) return retVal;
				else return GetCreatedOnImpl();
			}
			set {
				if (!SetInterceptor<System.DateTime>("CreatedOn", value, new PropertySetterCore<System.DateTime>(SetCreatedOnImpl)))
					SetCreatedOnImpl(value);
			}
		}
		private System.DateTime GetCreatedOnImpl() {
			return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
		}
		private void SetCreatedOnImpl(System.DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn CreatedOnEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region CreatedBy Column

		/// <summary>
		/// Get the DataColumn object corresponding to the CreatedBy 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn CreatedByColumn {
			get {return TypedTable.CreatedByColumn;}
		}

		/// <summary>
		/// Get and set the value in the CreatedBy column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		virtual public System.Guid CreatedBy {
			get {
				System.Guid retVal;
				if (GetInterceptor<System.Guid>("CreatedBy", new PropertyGetterCore<System.Guid>(GetCreatedByImpl), out retVal)) return retVal;
				else return GetCreatedByImpl();
			}
			set {
				if (!SetInterceptor<System.Guid>("CreatedBy", value, new PropertySetterCore<System.Guid>(SetCreatedByImpl)))
					SetCreatedByImpl(value);
			}
		}
		private System.Guid GetCreatedByImpl() {
			return (System.Guid)GetColumnValue(CreatedByColumn, typeof(System.Guid), false);
		}
		private void SetCreatedByImpl(System.Guid value) {
			SetColumnValue(CreatedByColumn, value);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn CreatedByEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region ModifiedOn Column

		/// <summary>
		/// Get the DataColumn object corresponding to the ModifiedOn 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn ModifiedOnColumn {
			get {return TypedTable.ModifiedOnColumn;}
		}

		/// <summary>
		/// Get and set the value in the ModifiedOn column.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		virtual public System.DateTime? ModifiedOn {
			get {
				System.DateTime? retVal;
				if (GetInterceptor<System.DateTime?>("ModifiedOn", new PropertyGetterCore<System.DateTime?>(GetModifiedOnImpl), out retVal)) return retVal;
				else return GetModifiedOnImpl();
			}
			set {
				if (!SetInterceptor<System.DateTime?>("ModifiedOn", value, new PropertySetterCore<System.DateTime?>(SetModifiedOnImpl)))
					SetModifiedOnImpl(value);
			}
		}
		private System.DateTime? GetModifiedOnImpl() {
			return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
		}
		private void SetModifiedOnImpl(System.DateTime? value) {
			SetColumnValue(ModifiedOnColumn, value);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn ModifiedOnEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region ModifiedBy Column

		/// <summary>
		/// Get the DataColumn object corresponding to the ModifiedBy 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn ModifiedByColumn {
			get {return TypedTable.ModifiedByColumn;}
		}

		/// <summary>
		/// Get and set the value in the ModifiedBy column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		virtual public System.Guid? ModifiedBy {
			get {
				System.Guid? retVal;
				if (GetInterceptor<System.Guid?>("ModifiedBy", new PropertyGetterCore<System.Guid?>(GetModifiedByImpl), out retVal)) return retVal;
				else return GetModifiedByImpl();
			}
			set {
				if (!SetInterceptor<System.Guid?>("ModifiedBy", value, new PropertySetterCore<System.Guid?>(SetModifiedByImpl)))
					SetModifiedByImpl(value);
			}
		}
		private System.Guid? GetModifiedByImpl() {
			return (System.Guid?)GetColumnValue(ModifiedByColumn, typeof(System.Guid), true);
		}
		private void SetModifiedByImpl(System.Guid? value) {
			SetColumnValue(ModifiedByColumn, value);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn ModifiedByEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion
		#region IsDeleted Column

		/// <summary>
		/// Get the DataColumn object corresponding to the IsDeleted 
		/// column.
		/// <para>This method is used to support the internal operations of FensaFen,
		/// and is not intended to be used by developers. </para>
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]			
		virtual public DataColumn IsDeletedColumn {
			get {return TypedTable.IsDeletedColumn;}
		}

		/// <summary>
		/// Get and set the value in the IsDeleted column.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		virtual public System.Boolean IsDeleted {
			get {
				System.Boolean retVal;
				if (GetInterceptor<System.Boolean>("IsDeleted", new PropertyGetterCore<System.Boolean>(GetIsDeletedImpl), out retVal)) return retVal;
				else return GetIsDeletedImpl();
			}
			set {
				if (!SetInterceptor<System.Boolean>("IsDeleted", value, new PropertySetterCore<System.Boolean>(SetIsDeletedImpl)))
					SetIsDeletedImpl(value);
			}
		}
		private System.Boolean GetIsDeletedImpl() {
			return (System.Boolean)GetColumnValue(IsDeletedColumn, typeof(System.Boolean), false);
		}
		private void SetIsDeletedImpl(System.Boolean value) {
			SetColumnValue(IsDeletedColumn, value);
		}

		/// <summary>
		/// A static EntityColumn instance holding type-related metadata about this DataRow.
		/// </summary>
		public readonly static EntityColumn IsDeletedEntityColumn = 
			new EntityColumn(typeof(MovementGuarantee), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion
	} // End of generated class.


}
