/*
 * Defines the abstract typed-row base for proof-of-delivery records. Each stored column is exposed
 * three ways: a DataColumn accessor taken from TypedTable, a typed public property, and a private
 * Impl pair that reads or writes the row through GetColumnValue and SetColumnValue. Every public
 * property first offers the call to GetInterceptor or SetInterceptor, passing its own name and a
 * delegate to its Impl, and runs the Impl directly only when the interceptor returns false. The
 * two parent relations, ErtsDelivery and IdentificationReferenceType, are read through GetParent
 * and assigned by copying the parent's ID column into the matching local column. Static
 * EntityColumn fields describe the same columns for building entity queries.
 */
using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	#region ErtsProofOfDeliveryDataRow

    /// <summary>
    /// The class is abstract, so rows are instances of a derived type. The EntityColumn fields
    /// below name ErtsProofOfDelivery as their entity type, not this class.
    /// </summary>
    [Serializable]
    public abstract class ErtsProofOfDeliveryDataRow : CYRETIXBusinessObject, IRdbEntity {
		
		/// <summary>
		/// Only forwards the builder to the base row. As with any DataRow, a
		/// System.Data.DataRowBuilder comes from the owning table, so rows are created through that
		/// table rather than by callers.
		/// </summary>
		protected ErtsProofOfDeliveryDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
			
		}

		#region -- TypedTable -----

		#region [ DynamicMethods ]
		/// <summary>
		/// Every column accessor in this class goes through this property, so every column lookup
		/// depends on the row's table being an ErtsProofOfDeliveryDataTable.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public new ErtsProofOfDeliveryDataTable TypedTable {
			get {
				// This is a plain cast of base.Table. If the row belongs to any other table type,
				// it throws InvalidCastException, and every column accessor below fails with it.
				return (ErtsProofOfDeliveryDataTable)base.Table;
			}
		}
		#endregion

	
		/// <summary>
		/// Declared static and new, so it hides the base class member of the same name. Callers get
		/// this table type only when they call it through this class.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static System.Type GetTableType() {
			// This returns the type object only. No table is created or looked up here.
			return typeof(ErtsProofOfDeliveryDataTable);
		}

		// Property - SqlWhereClause
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			// The base version returns an empty string. It is virtual so that a derived row type
			// can supply its own clause.
			get {
				return "";
			}
		}

		// Property - ForceSqlDistinct
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// Returns false unless a derived type overrides it.
			get {
				return false;
			}
		}
		#endregion

		#region -- Relationships -----
		/// <summary>
		/// Parent ErtsDelivery by ErtsDelivery_ErtsProofOfDelivery
		/// </summary>
		[RelationPropertyAttribute("ErtsDelivery_ErtsProofOfDelivery", QueryDirection.ParentQuery)]
		public virtual ErtsDelivery ErtsDelivery {
            // Relation getter. The interceptor receives a getter delegate and an out value. When
            // it returns true, its value is used as is and GetErtsDeliveryImpl is not called here.
            get {
                ErtsDelivery p;
                // This is the same intercept-then-fallback shape that every property in this class
                // uses. Only the property name, the type and the Impl delegate differ.
                if (GetInterceptor<ErtsDelivery>("ErtsDelivery", new PropertyGetterCore<ErtsDelivery>(GetErtsDeliveryImpl), out p)) 
                    return p;
                return this.GetErtsDeliveryImpl();
            }
            set {
                // When SetInterceptor returns true, the assignment counts as handled and the Impl
                // is not called here. This means a true result can skip both the column write and
                // the PropertyChanged event raised inside the Impl.
                if (!SetInterceptor<ErtsDelivery>("ErtsDelivery", value, new PropertySetterCore<ErtsDelivery>(SetErtsDeliveryImpl)))
                    this.SetErtsDeliveryImpl(value);
            }
		}
		private ErtsDelivery GetErtsDeliveryImpl() {
			// The parent is resolved through the named relation constant, using the persistence
			// manager's DefaultQueryStrategy as read at the time of each call. The property
			// therefore holds no cached parent object of its own.
			return (ErtsDelivery)GetParent<ErtsDelivery>(EntityRelations.ErtsDelivery_ErtsProofOfDelivery, base.PersistenceManager.DefaultQueryStrategy);
		}
		private void SetErtsDeliveryImpl(ErtsDelivery value) {
			// Assigning null clears ErtsDeliveryIDColumn through SetNull. Any other value passes
			// the parent together with its own ErtsDeliveryIDColumn, so the local ID is taken from
			// the parent's column.
			if (value == null)
				SetNull(ErtsDeliveryIDColumn);
			else
				SetColumnValue(ErtsDeliveryIDColumn, value, value.ErtsDeliveryIDColumn);
			// Only the relation setters raise PropertyChanged in this class, and they raise it
			// after either branch. The plain column setters, including SetErtsDeliveryIDImpl, do
			// not raise it here.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsDelivery"));
		}

		/// <summary>
		/// Parent IdentificationReferenceType by IdentificationReferenceType_ErtsProofOfDelivery
		/// </summary>
		[RelationPropertyAttribute("IdentificationReferenceType_ErtsProofOfDelivery", QueryDirection.ParentQuery)]
		public virtual IdentificationReferenceType IdentificationReferenceType {
            get {
                IdentificationReferenceType p;
                // This getter has the same interceptor shape as ErtsDelivery, but uses the
                // IdentificationReferenceType relation.
                if (GetInterceptor<IdentificationReferenceType>("IdentificationReferenceType", new PropertyGetterCore<IdentificationReferenceType>(GetIdentificationReferenceTypeImpl), out p)) 
                    return p;
                return this.GetIdentificationReferenceTypeImpl();
            }
            set {
                if (!SetInterceptor<IdentificationReferenceType>("IdentificationReferenceType", value, new PropertySetterCore<IdentificationReferenceType>(SetIdentificationReferenceTypeImpl)))
                    this.SetIdentificationReferenceTypeImpl(value);
            }
		}
		private IdentificationReferenceType GetIdentificationReferenceTypeImpl() {
			// Resolves the parent through the IdentificationReferenceType_ErtsProofOfDelivery
			// relation, using the current DefaultQueryStrategy.
			return (IdentificationReferenceType)GetParent<IdentificationReferenceType>(EntityRelations.IdentificationReferenceType_ErtsProofOfDelivery, base.PersistenceManager.DefaultQueryStrategy);
		}
		private void SetIdentificationReferenceTypeImpl(IdentificationReferenceType value) {
			// A null value clears IdentificationReferenceTypeIDColumn. That column is declared
			// nullable both in its EntityColumn and in its GetColumnValue call.
			if (value == null)
				SetNull(IdentificationReferenceTypeIDColumn);
			else
				SetColumnValue(IdentificationReferenceTypeIDColumn, value, value.IdentificationReferenceTypeIDColumn);
			// Raised after either branch, so clearing the parent also raises a change event for
			// "IdentificationReferenceType".
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IdentificationReferenceType"));
		}
		#endregion

		#region -- Columns -----
		/// <summary>
		/// Gets the ErtsProofOfDeliveryIDColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn ErtsProofOfDeliveryIDColumn {
			get {
				// Each DataColumn accessor forwards to the column of the same name on TypedTable.
				// The row keeps no column references of its own.
				return TypedTable.ErtsProofOfDeliveryIDColumn;
			}
		}
		[DBDataType(typeof(System.Guid))]
        public virtual System.Guid ErtsProofOfDeliveryID {
            // This property has a getter and no setter. ErtsProofOfDeliveryID cannot be assigned
            // through this class, and it goes only through GetInterceptor.
            get {
                System.Guid p;
                if (GetInterceptor<System.Guid>("ErtsProofOfDeliveryID", new PropertyGetterCore<System.Guid>(GetErtsProofOfDeliveryIDImpl), out p)) 
                    return p;
                return this.GetErtsProofOfDeliveryIDImpl();
            }
        }
		private System.Guid GetErtsProofOfDeliveryIDImpl() {
			// The third argument is false here, which matches the false nullability flag given to
			// ErtsProofOfDeliveryIDEntityColumn. The result is cast straight to a non-nullable
			// Guid.
			return (System.Guid)GetColumnValue(ErtsProofOfDeliveryIDColumn, typeof(System.Guid), false);
		}

		/// <summary>
		/// Gets the ErtsDeliveryIDColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn ErtsDeliveryIDColumn {
			get {
				return TypedTable.ErtsDeliveryIDColumn;
			}
		}
		[DBDataType(typeof(System.Guid))]
        public virtual System.Guid ErtsDeliveryID {
            // Writing ErtsDeliveryID directly changes the same column as the ErtsDelivery relation
            // setter does. Unlike that setter, it raises no "ErtsDelivery" change event here.
            get {
                System.Guid p;
                if (GetInterceptor<System.Guid>("ErtsDeliveryID", new PropertyGetterCore<System.Guid>(GetErtsDeliveryIDImpl), out p)) 
                    return p;
                return this.GetErtsDeliveryIDImpl();
            }
            set {
                if (!SetInterceptor<System.Guid>("ErtsDeliveryID", value, new PropertySetterCore<System.Guid>(SetErtsDeliveryIDImpl)))
                    this.SetErtsDeliveryIDImpl(value);
            }
		}
		private System.Guid GetErtsDeliveryIDImpl() {
			// The flag is false and the cast is to a non-nullable Guid, matching the false
			// nullability flag on ErtsDeliveryIDEntityColumn.
			return (System.Guid)GetColumnValue(ErtsDeliveryIDColumn, typeof(System.Guid), false);
		}
		private void SetErtsDeliveryIDImpl(System.Guid value) {
			// This writes only the raw value. No parent object is consulted and no PropertyChanged
			// is raised in this method.
			SetColumnValue(ErtsDeliveryIDColumn, value);
		}

		/// <summary>
		/// Gets the IdentificationReferenceTypeIDColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn IdentificationReferenceTypeIDColumn {
			get {
				return TypedTable.IdentificationReferenceTypeIDColumn;
			}
		}
		[DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> IdentificationReferenceTypeID {
            // This is the only Guid property in the class typed as Nullable<Guid>. It matches the
            // true nullability flag on IdentificationReferenceTypeIDEntityColumn.
            get {
                System.Nullable<System.Guid> p;
                if (GetInterceptor<System.Nullable<System.Guid>>("IdentificationReferenceTypeID", new PropertyGetterCore<System.Nullable<System.Guid>>(GetIdentificationReferenceTypeIDImpl), out p)) 
                    return p;
                return this.GetIdentificationReferenceTypeIDImpl();
            }
            set {
                if (!SetInterceptor<System.Nullable<System.Guid>>("IdentificationReferenceTypeID", value, new PropertySetterCore<System.Nullable<System.Guid>>(SetIdentificationReferenceTypeIDImpl)))
                    this.SetIdentificationReferenceTypeIDImpl(value);
            }
		}
		private System.Nullable<System.Guid> GetIdentificationReferenceTypeIDImpl() {
			// The column type requested is System.Guid, but the flag is true and the result is
			// cast to Nullable<Guid>. A cleared column can therefore come back as a null Guid?.
			return (System.Nullable<System.Guid>)GetColumnValue(IdentificationReferenceTypeIDColumn, typeof(System.Guid), true);
		}
		private void SetIdentificationReferenceTypeIDImpl(System.Nullable<System.Guid> value) {
			// A null Guid? is passed straight to SetColumnValue. This is unlike the relation
			// setter, which clears the column with SetNull.
			SetColumnValue(IdentificationReferenceTypeIDColumn, value);
		}

		/// <summary>
		/// Gets the NameColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn NameColumn {
			get {
				return TypedTable.NameColumn;
			}
		}
		/// <summary>
		/// The 50-character limit is declared only as an attribute. Neither SetNameImpl nor the
		/// setter checks length in this class.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
        public virtual string Name {
            get {
                string p;
                if (GetInterceptor<string>("Name", new PropertyGetterCore<string>(GetNameImpl), out p)) 
                    return p;
                return this.GetNameImpl();
            }
            set {
                if (!SetInterceptor<string>("Name", value, new PropertySetterCore<string>(SetNameImpl)))
                    this.SetNameImpl(value);
            }
		}
		private string GetNameImpl() {
			// All string columns here pass true as the third argument, matching the true
			// nullability flag on their EntityColumn fields.
			return (string)GetColumnValue(NameColumn, typeof(string), true);
		}
		private void SetNameImpl(string value) {
			// The value, including null, goes to SetColumnValue unchanged. No trimming or length
			// check happens here.
			SetColumnValue(NameColumn, value);
		}

		/// <summary>
		/// Gets the CompanyColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn CompanyColumn {
			get {
				return TypedTable.CompanyColumn;
			}
		}
		/// <summary>
		/// This is the same string pattern as Name, with the same declared limit of 50.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
        public virtual string Company {
            get {
                string p;
                if (GetInterceptor<string>("Company", new PropertyGetterCore<string>(GetCompanyImpl), out p)) 
                    return p;
                return this.GetCompanyImpl();
            }
            set {
                if (!SetInterceptor<string>("Company", value, new PropertySetterCore<string>(SetCompanyImpl)))
                    this.SetCompanyImpl(value);
            }
		}
		private string GetCompanyImpl() {
			// Read with the nullable flag set, like every string column in this class.
			return (string)GetColumnValue(CompanyColumn, typeof(string), true);
		}
		private void SetCompanyImpl(string value) {
			SetColumnValue(CompanyColumn, value);
		}

		/// <summary>
		/// Gets the VehicleRegistrationColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn VehicleRegistrationColumn {
			get {
				return TypedTable.VehicleRegistrationColumn;
			}
		}
		/// <summary>
		/// The declared limit is 20, lower than that of Name and Company.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(string))]
        public virtual string VehicleRegistration {
            get {
                string p;
                if (GetInterceptor<string>("VehicleRegistration", new PropertyGetterCore<string>(GetVehicleRegistrationImpl), out p)) 
                    return p;
                return this.GetVehicleRegistrationImpl();
            }
            set {
                if (!SetInterceptor<string>("VehicleRegistration", value, new PropertySetterCore<string>(SetVehicleRegistrationImpl)))
                    this.SetVehicleRegistrationImpl(value);
            }
		}
		private string GetVehicleRegistrationImpl() {
			// The value is read through VehicleRegistrationColumn with the nullable flag set.
			return (string)GetColumnValue(VehicleRegistrationColumn, typeof(string), true);
		}
		private void SetVehicleRegistrationImpl(string value) {
			SetColumnValue(VehicleRegistrationColumn, value);
		}

		/// <summary>
		/// Gets the CollectionNoteReferenceColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn CollectionNoteReferenceColumn {
			get {
				return TypedTable.CollectionNoteReferenceColumn;
			}
		}
		/// <summary>
		/// Also declared with a limit of 20.
		/// </summary>
		[MaxTextLength(20)]
		[DBDataType(typeof(string))]
        public virtual string CollectionNoteReference {
            get {
                string p;
                if (GetInterceptor<string>("CollectionNoteReference", new PropertyGetterCore<string>(GetCollectionNoteReferenceImpl), out p)) 
                    return p;
                return this.GetCollectionNoteReferenceImpl();
            }
            set {
                if (!SetInterceptor<string>("CollectionNoteReference", value, new PropertySetterCore<string>(SetCollectionNoteReferenceImpl)))
                    this.SetCollectionNoteReferenceImpl(value);
            }
		}
		private string GetCollectionNoteReferenceImpl() {
			// The value is read through CollectionNoteReferenceColumn with the nullable flag set.
			return (string)GetColumnValue(CollectionNoteReferenceColumn, typeof(string), true);
		}
		private void SetCollectionNoteReferenceImpl(string value) {
			SetColumnValue(CollectionNoteReferenceColumn, value);
		}

		/// <summary>
		/// Gets the IdentificationReferenceColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn IdentificationReferenceColumn {
			get {
				return TypedTable.IdentificationReferenceColumn;
			}
		}
		/// <summary>
		/// The declared limit is 50. This text column is separate from the
		/// IdentificationReferenceType relation and its ID column above, and nothing in this class
		/// ties the two together.
		/// </summary>
		[MaxTextLength(50)]
		[DBDataType(typeof(string))]
        public virtual string IdentificationReference {
            get {
                string p;
                if (GetInterceptor<string>("IdentificationReference", new PropertyGetterCore<string>(GetIdentificationReferenceImpl), out p)) 
                    return p;
                return this.GetIdentificationReferenceImpl();
            }
            set {
                if (!SetInterceptor<string>("IdentificationReference", value, new PropertySetterCore<string>(SetIdentificationReferenceImpl)))
                    this.SetIdentificationReferenceImpl(value);
            }
		}
		private string GetIdentificationReferenceImpl() {
			// The value is read with the nullable flag set.
			return (string)GetColumnValue(IdentificationReferenceColumn, typeof(string), true);
		}
		private void SetIdentificationReferenceImpl(string value) {
			SetColumnValue(IdentificationReferenceColumn, value);
		}

		/// <summary>
		/// Gets the NotesColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn NotesColumn {
			get {
				return TypedTable.NotesColumn;
			}
		}
		/// <summary>
		/// This column carries the largest declared limit in the class, but as elsewhere, nothing
		/// here enforces it.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
        public virtual string Notes {
            get {
                string p;
                if (GetInterceptor<string>("Notes", new PropertyGetterCore<string>(GetNotesImpl), out p)) 
                    return p;
                return this.GetNotesImpl();
            }
            set {
                if (!SetInterceptor<string>("Notes", value, new PropertySetterCore<string>(SetNotesImpl)))
                    this.SetNotesImpl(value);
            }
		}
		private string GetNotesImpl() {
			// The value is read through NotesColumn with the nullable flag set.
			return (string)GetColumnValue(NotesColumn, typeof(string), true);
		}
		private void SetNotesImpl(string value) {
			SetColumnValue(NotesColumn, value);
		}

		/// <summary>
		/// Gets the CreatedOnColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn CreatedOnColumn {
			get {
				return TypedTable.CreatedOnColumn;
			}
		}
		[DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime CreatedOn {
            // CreatedOn is a non-nullable DateTime with a public setter. Nothing in this class
            // fills it in automatically.
            get {
                System.DateTime p;
                if (GetInterceptor<System.DateTime>("CreatedOn", new PropertyGetterCore<System.DateTime>(GetCreatedOnImpl), out p)) 
                    return p;
                return this.GetCreatedOnImpl();
            }
            set {
                if (!SetInterceptor<System.DateTime>("CreatedOn", value, new PropertySetterCore<System.DateTime>(SetCreatedOnImpl)))
                    this.SetCreatedOnImpl(value);
            }
		}
		private System.DateTime GetCreatedOnImpl() {
			// The flag is false, matching the false nullability flag on CreatedOnEntityColumn.
			return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false);
		}
		private void SetCreatedOnImpl(System.DateTime value) {
			SetColumnValue(CreatedOnColumn, value);
		}

		/// <summary>
		/// Gets the CreatedByColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn CreatedByColumn {
			get {
				return TypedTable.CreatedByColumn;
			}
		}
		[DBDataType(typeof(System.Guid))]
        public virtual System.Guid CreatedBy {
            // CreatedBy is a non-nullable Guid with a public setter. No value is supplied by this
            // class.
            get {
                System.Guid p;
                if (GetInterceptor<System.Guid>("CreatedBy", new PropertyGetterCore<System.Guid>(GetCreatedByImpl), out p)) 
                    return p;
                return this.GetCreatedByImpl();
            }
            set {
                if (!SetInterceptor<System.Guid>("CreatedBy", value, new PropertySetterCore<System.Guid>(SetCreatedByImpl)))
                    this.SetCreatedByImpl(value);
            }
		}
		private System.Guid GetCreatedByImpl() {
			// Read with the flag false and cast to a non-nullable Guid.
			return (System.Guid)GetColumnValue(CreatedByColumn, typeof(System.Guid), false);
		}
		private void SetCreatedByImpl(System.Guid value) {
			SetColumnValue(CreatedByColumn, value);
		}

		/// <summary>
		/// Gets the ModifiedOnColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn ModifiedOnColumn {
			get {
				return TypedTable.ModifiedOnColumn;
			}
		}
		[DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime ModifiedOn {
            // ModifiedOn has the same non-nullable DateTime shape as CreatedOn. Nothing in this
            // class updates it when other properties change.
            get {
                System.DateTime p;
                if (GetInterceptor<System.DateTime>("ModifiedOn", new PropertyGetterCore<System.DateTime>(GetModifiedOnImpl), out p)) 
                    return p;
                return this.GetModifiedOnImpl();
            }
            set {
                if (!SetInterceptor<System.DateTime>("ModifiedOn", value, new PropertySetterCore<System.DateTime>(SetModifiedOnImpl)))
                    this.SetModifiedOnImpl(value);
            }
		}
		private System.DateTime GetModifiedOnImpl() {
			// Read with the flag false, matching ModifiedOnEntityColumn.
			return (System.DateTime)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false);
		}
		private void SetModifiedOnImpl(System.DateTime value) {
			SetColumnValue(ModifiedOnColumn, value);
		}

		/// <summary>
		/// Gets the ModifiedByColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn ModifiedByColumn {
			get {
				return TypedTable.ModifiedByColumn;
			}
		}
		[DBDataType(typeof(System.Guid))]
        public virtual System.Guid ModifiedBy {
            // ModifiedBy is a non-nullable Guid, written only when a caller sets it.
            get {
                System.Guid p;
                if (GetInterceptor<System.Guid>("ModifiedBy", new PropertyGetterCore<System.Guid>(GetModifiedByImpl), out p)) 
                    return p;
                return this.GetModifiedByImpl();
            }
            set {
                if (!SetInterceptor<System.Guid>("ModifiedBy", value, new PropertySetterCore<System.Guid>(SetModifiedByImpl)))
                    this.SetModifiedByImpl(value);
            }
		}
		private System.Guid GetModifiedByImpl() {
			// Read with the flag false and cast to Guid.
			return (System.Guid)GetColumnValue(ModifiedByColumn, typeof(System.Guid), false);
		}
		private void SetModifiedByImpl(System.Guid value) {
			SetColumnValue(ModifiedByColumn, value);
		}

		/// <summary>
		/// Gets the RowVersionColumn value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual System.Data.DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		}
		[DBDataType(typeof(int))]
        public virtual int RowVersion {
            // RowVersion is an int column with a public setter. This class never increments it
            // itself.
            get {
                int p;
                if (GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out p)) 
                    return p;
                return this.GetRowVersionImpl();
            }
            set {
                if (!SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl)))
                    this.SetRowVersionImpl(value);
            }
		}
		private int GetRowVersionImpl() {
			// The flag is false and the cast is to int, matching the false nullability flag on
			// RowVersionEntityColumn.
			return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
		}
		private void SetRowVersionImpl(int value) {
			SetColumnValue(RowVersionColumn, value);
		}

		/// <summary>
		/// Entity Columns used for construction of EntityQueries. This prevents the need for explicit strings.
		/// </summary>
		public new static readonly FensaFen.Persistence.EntityColumn ErtsProofOfDeliveryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"ErtsProofOfDeliveryID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		/// <summary>
		/// Each EntityColumn repeats a column's name and CLR type. Its first boolean matches the
		/// nullable flag that the column's getter passes to GetColumnValue. The second boolean is
		/// true only on ErtsProofOfDeliveryIDEntityColumn.
		/// </summary>
		public new static readonly FensaFen.Persistence.EntityColumn ErtsDeliveryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"ErtsDeliveryID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		/// <summary>
		/// This is the only Guid EntityColumn here whose first flag is true. It corresponds to the
		/// Nullable&lt;Guid&gt; property IdentificationReferenceTypeID.
		/// </summary>
		public new static readonly FensaFen.Persistence.EntityColumn IdentificationReferenceTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"IdentificationReferenceTypeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		/// <summary>
		/// All the string columns from Name through Notes declare the first flag as true, each with
		/// ReadWrite access.
		/// </summary>
		public new static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"Name", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		public new static readonly FensaFen.Persistence.EntityColumn CompanyEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"Company", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		public new static readonly FensaFen.Persistence.EntityColumn VehicleRegistrationEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"VehicleRegistration", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		public new static readonly FensaFen.Persistence.EntityColumn CollectionNoteReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"CollectionNoteReference", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		public new static readonly FensaFen.Persistence.EntityColumn IdentificationReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"IdentificationReference", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		public new static readonly FensaFen.Persistence.EntityColumn NotesEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"Notes", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		/// <summary>
		/// The audit and version columns, CreatedOn through RowVersion, declare the first flag as
		/// false, like the two non-nullable ID columns.
		/// </summary>
		public new static readonly FensaFen.Persistence.EntityColumn CreatedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"CreatedOn", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		public new static readonly FensaFen.Persistence.EntityColumn CreatedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"CreatedBy", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		public new static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"ModifiedOn", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		public new static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"ModifiedBy", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	
		/// <summary>
		/// Every EntityColumn in this class uses ReadWrite access, even though
		/// ErtsProofOfDeliveryID has no public setter on the row.
		/// </summary>
		public new static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.ErtsProofOfDelivery),"RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

	    #endregion		
    }
	#endregion
}
