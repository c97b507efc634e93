/*
 * Defines an abstract typed data row that presents one OfflineImport record as strongly typed
 * properties over a FensaFen RDB DataTable. Scalar properties read and write their cells through
 * the base row's GetColumnValue and SetColumnValue, using the columns exposed by
 * OfflineImportDataTable. Relation properties find linked Declaration, DeclarationType and
 * WarehouseSite entities through the base GetParent and GetManagedChildren lookups. Each public
 * getter and setter first hands the call to GetInterceptor or SetInterceptor, and runs its private
 * Impl method directly only when the interceptor returns false. Static EntityColumn fields at the
 * end describe every column to the persistence layer.
 */
using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Abstract and serializable: concrete OfflineImport rows derive from it, and the hidden
	/// members below rebind the base row's untyped table and column accessors to this table's typed
	/// ones.
	/// </summary>
	[System.SerializableAttribute()]
	public abstract class OfflineImportDataRow : DeclarationBusinessObjectBase, FensaFen.Persistence.Rdb.IRdbEntity
	{
		/// <summary>
		/// Rows are created by the DataTable machinery through a DataRowBuilder rather than by
		/// callers directly, so the constructor only forwards the builder to the base row.
		/// </summary>
		protected OfflineImportDataRow(System.Data.DataRowBuilder pRowBuilder) : 
				base(pRowBuilder)
		{
		}

		/// <summary>
		/// Hidden from binding and marked Advanced so designers and IntelliSense do not surface it
		/// as a data field.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public new OfflineImportDataTable TypedTable
		{
			get
			{
				// The cast throws InvalidCastException if the row sits in a table that is not an
				// OfflineImportDataTable; every column property below depends on this accessor.
				return ((OfflineImportDataTable)(this.Table));
			}
		}
		
		/// <summary>
		/// Static and declared new, so it hides the base version only when called through this
		/// type; callers holding the base type get the base table type.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public new static Type GetTableType()
		{
			// Reports the typed table class that holds rows of this kind, matching the cast made
			// in TypedTable.
			return typeof(OfflineImportDataTable);
		}

		/// <summary>
		/// Virtual hook with no filter text by default; a derived row can override it to supply a
		/// WHERE clause fragment.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause 
		{ 
			get
			{
				// The default returns an empty string, so no extra condition is contributed unless
				// a subclass overrides this.
				return "";
			}
		}

		/// <summary>
		/// Virtual flag for derived rows; the base version never asks for DISTINCT.
		/// </summary>
		[FensaFen.Util.BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}

        #region Declaration (Declaration_OfflineImport)

		/// <summary>
		/// Parent side of the Declaration_OfflineImport relation: this row holds the foreign key
		/// and the Declaration is looked up from it.
		/// </summary>
		[FensaFen.Persistence.RelationPropertyAttribute("Declaration_OfflineImport", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual Declaration Declaration
        {
            // If the interceptor returns true, its out value is used as is; otherwise the parent
            // is loaded directly through GetDeclarationImpl.
            get
            {
        	    Declaration result;
                if (GetInterceptor("Declaration", () => GetDeclarationImpl(), out result)) 
                {
             	   return result;
                }
                return GetDeclarationImpl();
            }
            // SetInterceptor gets the value and a delegate to the real setter; if it returns
            // false, the setter runs here instead, so the column is written once on that path.
            set
            {
                if (!SetInterceptor("Declaration", value, (val) => SetDeclarationImpl(val)))
                {
                    SetDeclarationImpl(value);
                }
            }
        }

		/// <summary>
		/// Resolves the parent through the relation using the persistence manager's default query
		/// strategy, so where the parent is read from follows that strategy.
		/// </summary>
		private Declaration GetDeclarationImpl()
		{
			return this.GetParent<Declaration>(EntityRelations.Declaration_OfflineImport, this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Keeps the relation and the DeclarationID foreign key in step: writing the object here
		/// updates the key column, not a separate reference.
		/// </summary>
		private void SetDeclarationImpl(Declaration value)
		{
			// Assigning null clears the foreign key column; it does not delete or detach the
			// Declaration itself.
			if (value == null)
			    SetNull(DeclarationIDColumn);
			else
				SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);
			
			// Raised after the column write on both the null and non-null paths, so listeners see
			// the new key when they re-read the relation.
			OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));
		}		
        #endregion

        #region DeclarationSubType (DeclarationType_OfflineImport)

		/// <summary>
		/// Parent side of DeclarationType_OfflineImport; the property name differs from the target
		/// type, and the link is held in DeclarationSubTypeIDColumn.
		/// </summary>
		[FensaFen.Persistence.RelationPropertyAttribute("DeclarationType_OfflineImport", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual DeclarationType DeclarationSubType
        {
            get
            {
        	    DeclarationType result;
                // Interceptor result wins when it returns true; otherwise the DeclarationType
                // parent is looked up directly.
                if (GetInterceptor("DeclarationSubType", () => GetDeclarationSubTypeImpl(), out result)) 
                {
             	   return result;
                }
                return GetDeclarationSubTypeImpl();
            }
            set
            {
                // Falls back to the direct setter only when the interceptor returns false.
                if (!SetInterceptor("DeclarationSubType", value, (val) => SetDeclarationSubTypeImpl(val)))
                {
                    SetDeclarationSubTypeImpl(value);
                }
            }
        }

		/// <summary>
		/// Same parent lookup as Declaration, but through the DeclarationType_OfflineImport
		/// relation.
		/// </summary>
		private DeclarationType GetDeclarationSubTypeImpl()
		{
			return this.GetParent<DeclarationType>(EntityRelations.DeclarationType_OfflineImport, this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Writes only DeclarationSubTypeIDColumn; it does not touch DeclarationIDColumn, so the
		/// two parents are set independently.
		/// </summary>
		private void SetDeclarationSubTypeImpl(DeclarationType value)
		{
			if (value == null)
			    SetNull(DeclarationSubTypeIDColumn);
			else
				SetColumnValue(DeclarationSubTypeIDColumn, value, value.DeclarationTypeIDColumn);
			
			// Change is reported under the relation name DeclarationSubType, not under the ID
			// column's name.
			OnPropertyChanged(new PropertyChangedEventArgs("DeclarationSubType"));
		}		
        #endregion

        #region WarehouseSites (OfflineImport_WarehouseSite)

		/// <summary>
		/// Child side of OfflineImport_WarehouseSite: warehouse sites that point back at this
		/// import. This is a different relation from the WarehouseSite parent property below.
		/// </summary>
		[FensaFen.Persistence.RelationPropertyAttribute("OfflineImport_WarehouseSite", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<WarehouseSite> WarehouseSites
        {
            // Read-only collection with no setter; children are linked by setting keys on the
            // WarehouseSite rows, not through this list.
            get
            {
        	    ReadOnlyEntityList<WarehouseSite> result;
                // An interceptor that returns true supplies the list; otherwise the managed child
                // list is fetched directly.
                if (GetInterceptor("WarehouseSites", () => GetWarehouseSitesImpl(), out result)) 
                {
             	   return result;
                }
                return GetWarehouseSitesImpl();
            }
        }

		/// <summary>
		/// Unlike the parent lookups, this call takes no query strategy argument.
		/// </summary>
		private ReadOnlyEntityList<WarehouseSite> GetWarehouseSitesImpl()
		{
			return this.GetManagedChildren<WarehouseSite>(EntityRelations.OfflineImport_WarehouseSite);
		}
        #endregion

        #region WarehouseSite (WarehouseSite_OfflineImport)

		/// <summary>
		/// Parent side of WarehouseSite_OfflineImport: this row points at one site through
		/// WarehouseSiteIDColumn, alongside the child list above.
		/// </summary>
		[FensaFen.Persistence.RelationPropertyAttribute("WarehouseSite_OfflineImport", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual WarehouseSite WarehouseSite
        {
            get
            {
        	    WarehouseSite result;
                // Interceptor first; the direct parent lookup runs only when it returns false.
                if (GetInterceptor("WarehouseSite", () => GetWarehouseSiteImpl(), out result)) 
                {
             	   return result;
                }
                return GetWarehouseSiteImpl();
            }
            set
            {
                // Direct setter runs only if SetInterceptor returns false.
                if (!SetInterceptor("WarehouseSite", value, (val) => SetWarehouseSiteImpl(val)))
                {
                    SetWarehouseSiteImpl(value);
                }
            }
        }

		/// <summary>
		/// Looks up the single parent site through the WarehouseSite_OfflineImport relation with
		/// the default query strategy.
		/// </summary>
		private WarehouseSite GetWarehouseSiteImpl()
		{
			return this.GetParent<WarehouseSite>(EntityRelations.WarehouseSite_OfflineImport, this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Null clears WarehouseSiteIDColumn, so WarehouseSiteID then reads back as a Guid? with no
		/// value.
		/// </summary>
		private void SetWarehouseSiteImpl(WarehouseSite value)
		{
			if (value == null)
			    SetNull(WarehouseSiteIDColumn);
			else
				SetColumnValue(WarehouseSiteIDColumn, value, value.SiteIDColumn);
			
			// Notification uses the relation name, matching the other relation setters.
			OnPropertyChanged(new PropertyChangedEventArgs("WarehouseSite"));
		}		
        #endregion


        #region OfflineImportID

        /// <summary>
        /// Hides the base column accessor so callers get this table's typed column without a lookup
        /// by name.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn OfflineImportIDColumn
        {
            get
            {
                // Goes through TypedTable, so it fails with the same cast error if the row belongs
                // to a different table type.
                return this.TypedTable.OfflineImportIDColumn;
            }
        }

        /// <summary>
        /// Key column with a getter only; the public API cannot change it, and
        /// OfflineImportIDEntityColumn is the only descriptor whose second flag is true.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid OfflineImportID
        {
            get
            {
                System.Guid result;
                // Returns the interceptor's value when it handles the read, otherwise the stored
                // cell.
                if (GetInterceptor("OfflineImportID", () => GetOfflineImportIDImpl(), out result)) 
                {
             	   return result;
                }
                return GetOfflineImportIDImpl();
            }
        }

        /// <summary>
        /// Passes false as the third argument and unboxes into a non-nullable Guid, so the cell is
        /// expected to hold a value.
        /// </summary>
        private System.Guid GetOfflineImportIDImpl()
        {
            return (System.Guid)this.GetColumnValue(OfflineImportIDColumn, typeof(System.Guid), false);
        }
        #endregion


        #region DeclarationID

        /// <summary>
        /// Typed accessor for the foreign key column that links to Declaration.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn DeclarationIDColumn
        {
            get
            {
                return this.TypedTable.DeclarationIDColumn;
            }
        }

        /// <summary>
        /// Raw key behind the Declaration relation; setting it changes which parent
        /// GetDeclarationImpl finds.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid DeclarationID
        {
            get
            {
                System.Guid result;
                // Interceptor first, then the stored value.
                if (GetInterceptor("DeclarationID", () => GetDeclarationIDImpl(), out result)) 
                {
             	   return result;
                }
                return GetDeclarationIDImpl();
            }
            set
            {
                // Writes directly only when SetInterceptor returns false.
                if (!SetInterceptor("DeclarationID", value, (val) => SetDeclarationIDImpl(val)))
                {
                    SetDeclarationIDImpl(value);
                }
            }
        }

        private System.Guid GetDeclarationIDImpl()
        {
            // Non-nullable read with false as the third argument, matching
            // DeclarationIDEntityColumn's first flag of false.
            return (System.Guid)this.GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Writes the column only; the Declaration relation setter is the path that also raises a
        /// Declaration change notification.
        /// </summary>
        private void SetDeclarationIDImpl(System.Guid value)
        {
            this.SetColumnValue(DeclarationIDColumn, value);
        }
        #endregion


        #region DeclarationSubTypeID

        /// <summary>
        /// Typed accessor for the foreign key behind DeclarationSubType.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn DeclarationSubTypeIDColumn
        {
            get
            {
                return this.TypedTable.DeclarationSubTypeIDColumn;
            }
        }

        /// <summary>
        /// Raw key behind the DeclarationSubType relation; it points at a DeclarationType row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid DeclarationSubTypeID
        {
            get
            {
                System.Guid result;
                // Interceptor result if it returns true, otherwise the stored Guid.
                if (GetInterceptor("DeclarationSubTypeID", () => GetDeclarationSubTypeIDImpl(), out result)) 
                {
             	   return result;
                }
                return GetDeclarationSubTypeIDImpl();
            }
            set
            {
                // Falls back to the direct write when the interceptor returns false.
                if (!SetInterceptor("DeclarationSubTypeID", value, (val) => SetDeclarationSubTypeIDImpl(val)))
                {
                    SetDeclarationSubTypeIDImpl(value);
                }
            }
        }

        /// <summary>
        /// Non-nullable read, like DeclarationID.
        /// </summary>
        private System.Guid GetDeclarationSubTypeIDImpl()
        {
            return (System.Guid)this.GetColumnValue(DeclarationSubTypeIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Updates only the key column.
        /// </summary>
        private void SetDeclarationSubTypeIDImpl(System.Guid value)
        {
            this.SetColumnValue(DeclarationSubTypeIDColumn, value);
        }
        #endregion


        #region AuthorisedTraderID

        /// <summary>
        /// Typed accessor for the AuthorisedTraderID column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn AuthorisedTraderIDColumn
        {
            get
            {
                return this.TypedTable.AuthorisedTraderIDColumn;
            }
        }

        /// <summary>
        /// Nullable Guid: the column may be empty, and no relation property on this row resolves
        /// it.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual Guid? AuthorisedTraderID
        {
            get
            {
                Guid? result;
                // Interceptor first; the stored value is read only when it returns false.
                if (GetInterceptor("AuthorisedTraderID", () => GetAuthorisedTraderIDImpl(), out result)) 
                {
             	   return result;
                }
                return GetAuthorisedTraderIDImpl();
            }
            set
            {
                // A null value is passed on to the direct setter unchanged when the interceptor
                // does not handle it.
                if (!SetInterceptor("AuthorisedTraderID", value, (val) => SetAuthorisedTraderIDImpl(val)))
                {
                    SetAuthorisedTraderIDImpl(value);
                }
            }
        }

        /// <summary>
        /// Passes true as the third argument and casts to Guid?, so a null result becomes a Guid?
        /// with no value instead of failing to unbox.
        /// </summary>
        private Guid? GetAuthorisedTraderIDImpl()
        {
            return (Guid?)this.GetColumnValue(AuthorisedTraderIDColumn, typeof(System.Guid), true);
        }

        /// <summary>
        /// Stores the nullable value through the base setter, which decides how null is written to
        /// the cell.
        /// </summary>
        private void SetAuthorisedTraderIDImpl(Guid? value)
        {
            this.SetColumnValue(AuthorisedTraderIDColumn, value);
        }
        #endregion


        #region WarehousePremesisID

        /// <summary>
        /// Typed accessor for the WarehousePremesisID column, named as the column is.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn WarehousePremesisIDColumn
        {
            get
            {
                return this.TypedTable.WarehousePremesisIDColumn;
            }
        }

        /// <summary>
        /// Optional Guid with no relation property on this row to resolve it.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual Guid? WarehousePremesisID
        {
            get
            {
                Guid? result;
                // Interceptor value if handled, otherwise the stored cell.
                if (GetInterceptor("WarehousePremesisID", () => GetWarehousePremesisIDImpl(), out result)) 
                {
             	   return result;
                }
                return GetWarehousePremesisIDImpl();
            }
            set
            {
                // Direct write only when SetInterceptor returns false.
                if (!SetInterceptor("WarehousePremesisID", value, (val) => SetWarehousePremesisIDImpl(val)))
                {
                    SetWarehousePremesisIDImpl(value);
                }
            }
        }

        /// <summary>
        /// Nullable read: true as the third argument plus a Guid? cast.
        /// </summary>
        private Guid? GetWarehousePremesisIDImpl()
        {
            return (Guid?)this.GetColumnValue(WarehousePremesisIDColumn, typeof(System.Guid), true);
        }

        /// <summary>
        /// Writes the nullable value as given.
        /// </summary>
        private void SetWarehousePremesisIDImpl(Guid? value)
        {
            this.SetColumnValue(WarehousePremesisIDColumn, value);
        }
        #endregion


        #region WarehouseSiteID

        /// <summary>
        /// Typed accessor for the foreign key behind the WarehouseSite parent relation.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn WarehouseSiteIDColumn
        {
            get
            {
                return this.TypedTable.WarehouseSiteIDColumn;
            }
        }

        /// <summary>
        /// Nullable raw key for WarehouseSite; SetWarehouseSiteImpl(null) is one way it becomes
        /// empty.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual Guid? WarehouseSiteID
        {
            get
            {
                Guid? result;
                // Interceptor first, then the stored cell.
                if (GetInterceptor("WarehouseSiteID", () => GetWarehouseSiteIDImpl(), out result)) 
                {
             	   return result;
                }
                return GetWarehouseSiteIDImpl();
            }
            set
            {
                // Falls back to the direct write when not intercepted.
                if (!SetInterceptor("WarehouseSiteID", value, (val) => SetWarehouseSiteIDImpl(val)))
                {
                    SetWarehouseSiteIDImpl(value);
                }
            }
        }

        /// <summary>
        /// Nullable read, matching WarehouseSiteIDEntityColumn's first flag of true.
        /// </summary>
        private Guid? GetWarehouseSiteIDImpl()
        {
            return (Guid?)this.GetColumnValue(WarehouseSiteIDColumn, typeof(System.Guid), true);
        }

        /// <summary>
        /// Writes the key only; it raises no WarehouseSite change notification here.
        /// </summary>
        private void SetWarehouseSiteIDImpl(Guid? value)
        {
            this.SetColumnValue(WarehouseSiteIDColumn, value);
        }
        #endregion


        #region DeclarationUcr

        /// <summary>
        /// Typed accessor for the DeclarationUcr text column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn DeclarationUcrColumn
        {
            get
            {
                return this.TypedTable.DeclarationUcrColumn;
            }
        }

        /// <summary>
        /// MaxTextLength declares 35 characters as the column's length limit.
        /// </summary>
        [FensaFen.Util.MaxTextLength(35)]
        [FensaFen.Util.DBDataType(typeof(System.String))]
        public virtual string DeclarationUcr
        {
            get
            {
                string result;
                // Interceptor result if it returns true, otherwise the stored text.
                if (GetInterceptor("DeclarationUcr", () => GetDeclarationUcrImpl(), out result)) 
                {
             	   return result;
                }
                return GetDeclarationUcrImpl();
            }
            set
            {
                // Direct write when SetInterceptor returns false.
                if (!SetInterceptor("DeclarationUcr", value, (val) => SetDeclarationUcrImpl(val)))
                {
                    SetDeclarationUcrImpl(value);
                }
            }
        }

        /// <summary>
        /// Read with false as the third argument, unlike DeclarationUcrPartNumber, so this column
        /// is treated as required.
        /// </summary>
        private string GetDeclarationUcrImpl()
        {
            return (string)this.GetColumnValue(DeclarationUcrColumn, typeof(string), false);
        }

        /// <summary>
        /// Passes the string to the base setter as given.
        /// </summary>
        private void SetDeclarationUcrImpl(string value)
        {
            this.SetColumnValue(DeclarationUcrColumn, value);
        }
        #endregion


        #region DeclarationUcrPartNumber

        /// <summary>
        /// Typed accessor for the UCR part number column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn DeclarationUcrPartNumberColumn
        {
            get
            {
                return this.TypedTable.DeclarationUcrPartNumberColumn;
            }
        }

        /// <summary>
        /// Declared limit of 4 characters.
        /// </summary>
        [FensaFen.Util.MaxTextLength(4)]
        [FensaFen.Util.DBDataType(typeof(System.String))]
        public virtual string DeclarationUcrPartNumber
        {
            get
            {
                string result;
                // Interceptor first, then the stored value.
                if (GetInterceptor("DeclarationUcrPartNumber", () => GetDeclarationUcrPartNumberImpl(), out result)) 
                {
             	   return result;
                }
                return GetDeclarationUcrPartNumberImpl();
            }
            set
            {
                // Direct write only when not intercepted.
                if (!SetInterceptor("DeclarationUcrPartNumber", value, (val) => SetDeclarationUcrPartNumberImpl(val)))
                {
                    SetDeclarationUcrPartNumberImpl(value);
                }
            }
        }

        /// <summary>
        /// The only string column read with true as the third argument, in line with its
        /// EntityColumn's first flag of true.
        /// </summary>
        private string GetDeclarationUcrPartNumberImpl()
        {
            return (string)this.GetColumnValue(DeclarationUcrPartNumberColumn, typeof(string), true);
        }

        /// <summary>
        /// Stores the value as given, null included.
        /// </summary>
        private void SetDeclarationUcrPartNumberImpl(string value)
        {
            this.SetColumnValue(DeclarationUcrPartNumberColumn, value);
        }
        #endregion


        #region EntryEpuNumber

        /// <summary>
        /// Typed accessor for the EntryEpuNumber column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn EntryEpuNumberColumn
        {
            get
            {
                return this.TypedTable.EntryEpuNumberColumn;
            }
        }

        /// <summary>
        /// Declared limit of 3 characters.
        /// </summary>
        [FensaFen.Util.MaxTextLength(3)]
        [FensaFen.Util.DBDataType(typeof(System.String))]
        public virtual string EntryEpuNumber
        {
            get
            {
                string result;
                // Interceptor result if it returns true, otherwise the stored text.
                if (GetInterceptor("EntryEpuNumber", () => GetEntryEpuNumberImpl(), out result)) 
                {
             	   return result;
                }
                return GetEntryEpuNumberImpl();
            }
            set
            {
                // Direct write when SetInterceptor returns false.
                if (!SetInterceptor("EntryEpuNumber", value, (val) => SetEntryEpuNumberImpl(val)))
                {
                    SetEntryEpuNumberImpl(value);
                }
            }
        }

        /// <summary>
        /// Required string read, with false as the third argument.
        /// </summary>
        private string GetEntryEpuNumberImpl()
        {
            return (string)this.GetColumnValue(EntryEpuNumberColumn, typeof(string), false);
        }

        /// <summary>
        /// Stores the value through the base setter.
        /// </summary>
        private void SetEntryEpuNumberImpl(string value)
        {
            this.SetColumnValue(EntryEpuNumberColumn, value);
        }
        #endregion


        #region EntryNumber

        /// <summary>
        /// Typed accessor for the EntryNumber column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn EntryNumberColumn
        {
            get
            {
                return this.TypedTable.EntryNumberColumn;
            }
        }

        /// <summary>
        /// Declared limit of 7 characters, the same as CpcCode.
        /// </summary>
        [FensaFen.Util.MaxTextLength(7)]
        [FensaFen.Util.DBDataType(typeof(System.String))]
        public virtual string EntryNumber
        {
            get
            {
                string result;
                // Interceptor first, then the stored cell.
                if (GetInterceptor("EntryNumber", () => GetEntryNumberImpl(), out result)) 
                {
             	   return result;
                }
                return GetEntryNumberImpl();
            }
            set
            {
                // Falls back to the direct write.
                if (!SetInterceptor("EntryNumber", value, (val) => SetEntryNumberImpl(val)))
                {
                    SetEntryNumberImpl(value);
                }
            }
        }

        /// <summary>
        /// Required string read.
        /// </summary>
        private string GetEntryNumberImpl()
        {
            return (string)this.GetColumnValue(EntryNumberColumn, typeof(string), false);
        }

        /// <summary>
        /// Stores the value as given.
        /// </summary>
        private void SetEntryNumberImpl(string value)
        {
            this.SetColumnValue(EntryNumberColumn, value);
        }
        #endregion


        #region EntryTime

        /// <summary>
        /// Typed accessor for the EntryTime column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn EntryTimeColumn
        {
            get
            {
                return this.TypedTable.EntryTimeColumn;
            }
        }

        /// <summary>
        /// Non-nullable DateTime, so the column needs a value before this getter is read.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime EntryTime
        {
            get
            {
                System.DateTime result;
                // Interceptor value if handled, otherwise the stored time.
                if (GetInterceptor("EntryTime", () => GetEntryTimeImpl(), out result)) 
                {
             	   return result;
                }
                return GetEntryTimeImpl();
            }
            set
            {
                // Direct write only when SetInterceptor returns false.
                if (!SetInterceptor("EntryTime", value, (val) => SetEntryTimeImpl(val)))
                {
                    SetEntryTimeImpl(value);
                }
            }
        }

        /// <summary>
        /// Unboxes to DateTime with false as the third argument.
        /// </summary>
        private System.DateTime GetEntryTimeImpl()
        {
            return (System.DateTime)this.GetColumnValue(EntryTimeColumn, typeof(System.DateTime), false);
        }

        /// <summary>
        /// Stores the DateTime as given; no time zone conversion happens in this method.
        /// </summary>
        private void SetEntryTimeImpl(System.DateTime value)
        {
            this.SetColumnValue(EntryTimeColumn, value);
        }
        #endregion


        #region AcceptanceTime

        /// <summary>
        /// Typed accessor for the AcceptanceTime column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn AcceptanceTimeColumn
        {
            get
            {
                return this.TypedTable.AcceptanceTimeColumn;
            }
        }

        /// <summary>
        /// Non-nullable DateTime, set separately from EntryTime; no ordering between the two is
        /// checked here.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime AcceptanceTime
        {
            get
            {
                System.DateTime result;
                // Interceptor first, then the stored time.
                if (GetInterceptor("AcceptanceTime", () => GetAcceptanceTimeImpl(), out result)) 
                {
             	   return result;
                }
                return GetAcceptanceTimeImpl();
            }
            set
            {
                // Direct write when not intercepted.
                if (!SetInterceptor("AcceptanceTime", value, (val) => SetAcceptanceTimeImpl(val)))
                {
                    SetAcceptanceTimeImpl(value);
                }
            }
        }

        /// <summary>
        /// Required DateTime read.
        /// </summary>
        private System.DateTime GetAcceptanceTimeImpl()
        {
            return (System.DateTime)this.GetColumnValue(AcceptanceTimeColumn, typeof(System.DateTime), false);
        }

        /// <summary>
        /// Stores the value through the base setter.
        /// </summary>
        private void SetAcceptanceTimeImpl(System.DateTime value)
        {
            this.SetColumnValue(AcceptanceTimeColumn, value);
        }
        #endregion


        #region CpcCode

        /// <summary>
        /// Typed accessor for the CpcCode column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn CpcCodeColumn
        {
            get
            {
                return this.TypedTable.CpcCodeColumn;
            }
        }

        /// <summary>
        /// Declared limit of 7 characters.
        /// </summary>
        [FensaFen.Util.MaxTextLength(7)]
        [FensaFen.Util.DBDataType(typeof(System.String))]
        public virtual string CpcCode
        {
            get
            {
                string result;
                // Interceptor result if it returns true, otherwise the stored code.
                if (GetInterceptor("CpcCode", () => GetCpcCodeImpl(), out result)) 
                {
             	   return result;
                }
                return GetCpcCodeImpl();
            }
            set
            {
                // Falls back to the direct write.
                if (!SetInterceptor("CpcCode", value, (val) => SetCpcCodeImpl(val)))
                {
                    SetCpcCodeImpl(value);
                }
            }
        }

        /// <summary>
        /// Required string read.
        /// </summary>
        private string GetCpcCodeImpl()
        {
            return (string)this.GetColumnValue(CpcCodeColumn, typeof(string), false);
        }

        /// <summary>
        /// Stores the code as given.
        /// </summary>
        private void SetCpcCodeImpl(string value)
        {
            this.SetColumnValue(CpcCodeColumn, value);
        }
        #endregion


        #region IsCfsp

        /// <summary>
        /// Typed accessor for the IsCfsp flag column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn IsCfspColumn
        {
            get
            {
                return this.TypedTable.IsCfspColumn;
            }
        }

        /// <summary>
        /// Non-nullable Boolean; a row has no third state for this flag.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Boolean))]
        public virtual System.Boolean IsCfsp
        {
            get
            {
                System.Boolean result;
                // Interceptor value if handled, otherwise the stored flag.
                if (GetInterceptor("IsCfsp", () => GetIsCfspImpl(), out result)) 
                {
             	   return result;
                }
                return GetIsCfspImpl();
            }
            set
            {
                // Direct write when SetInterceptor returns false.
                if (!SetInterceptor("IsCfsp", value, (val) => SetIsCfspImpl(val)))
                {
                    SetIsCfspImpl(value);
                }
            }
        }

        /// <summary>
        /// Unboxes to bool with false as the third argument.
        /// </summary>
        private System.Boolean GetIsCfspImpl()
        {
            return (System.Boolean)this.GetColumnValue(IsCfspColumn, typeof(System.Boolean), false);
        }

        /// <summary>
        /// Stores the flag through the base setter.
        /// </summary>
        private void SetIsCfspImpl(System.Boolean value)
        {
            this.SetColumnValue(IsCfspColumn, value);
        }
        #endregion


        #region RowVersion

        /// <summary>
        /// Typed accessor for the RowVersion column.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public new virtual DataColumn RowVersionColumn
        {
            get
            {
                return this.TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// Int32 version value that has a public setter like the other columns.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Int32))]
        public virtual Int32 RowVersion
        {
            get
            {
                Int32 result;
                // Interceptor first, then the stored number.
                if (GetInterceptor("RowVersion", () => GetRowVersionImpl(), out result)) 
                {
             	   return result;
                }
                return GetRowVersionImpl();
            }
            set
            {
                // Direct write only when not intercepted.
                if (!SetInterceptor("RowVersion", value, (val) => SetRowVersionImpl(val)))
                {
                    SetRowVersionImpl(value);
                }
            }
        }

        /// <summary>
        /// Required Int32 read.
        /// </summary>
        private Int32 GetRowVersionImpl()
        {
            return (Int32)this.GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
        }

        /// <summary>
        /// Writes the given number; it is not incremented here.
        /// </summary>
        private void SetRowVersionImpl(Int32 value)
        {
            this.SetColumnValue(RowVersionColumn, value);
        }
        #endregion

        /// <summary>
        /// Descriptors are declared against OfflineImport. The first flag is true only for columns
        /// whose getters read with true and return nullable values, and the second flag is true
        /// only here on OfflineImportID. Every descriptor is ReadWrite.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn OfflineImportIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"OfflineImportID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// DeclarationID descriptor: non-nullable Guid, matching the false passed in
        /// GetDeclarationIDImpl.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DeclarationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"DeclarationID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// DeclarationSubTypeID descriptor: non-nullable Guid.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DeclarationSubTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"DeclarationSubTypeID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// AuthorisedTraderID descriptor: first flag true, matching the nullable getter.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn AuthorisedTraderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"AuthorisedTraderID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// WarehousePremesisID descriptor, with the column name spelled as the property is.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn WarehousePremesisIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"WarehousePremesisID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// WarehouseSiteID descriptor: nullable, consistent with SetWarehouseSiteImpl clearing it
        /// on null.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn WarehouseSiteIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"WarehouseSiteID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// DeclarationUcr descriptor: required string; its 35-character limit lives on the property
        /// attribute, not here.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DeclarationUcrEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"DeclarationUcr", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// DeclarationUcrPartNumber descriptor: the one string column whose first flag is true.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DeclarationUcrPartNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"DeclarationUcrPartNumber", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntryEpuNumber descriptor: required string.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn EntryEpuNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"EntryEpuNumber", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntryNumber descriptor: required string.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn EntryNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"EntryNumber", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// EntryTime descriptor: DateTime with the first flag false.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn EntryTimeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"EntryTime", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// AcceptanceTime descriptor: DateTime with the first flag false.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn AcceptanceTimeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"AcceptanceTime", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// CpcCode descriptor: required string.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CpcCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"CpcCode", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// IsCfsp descriptor: Boolean with the first flag false.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn IsCfspEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"IsCfsp", typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        /// <summary>
        /// RowVersion descriptor: Int32 with the same flags and access as the other plain columns.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(OfflineImport),"RowVersion", typeof(System.Int32), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
	}
}
