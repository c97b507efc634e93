/*
 * Implements the abstract typed data row for an item amendment taxline response, with each value
 * property mapped to one column of its ItemAmendmentTaxlineResponseDataTable. Nine relation
 * properties resolve parent entities through the persistence manager, and their setters copy the
 * parent's key into a foreign-key column of this row. Each relation and value property first
 * offers the call to the base class's GetInterceptor or SetInterceptor and falls back to a private
 * Impl method only when the interceptor does not handle it. Most columns come in Previous/Current
 * pairs, alongside a Guid key, a parent ItemResponseID, a RowVersion and a ModifiedOn value.
 * Static EntityColumn fields at the end describe the same columns as metadata.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	using System;
	using System.Data;
	using System.ComponentModel;
	using System.Xml.Serialization;
	using FensaFen.Persistence;
	using FensaFen.Util;
	using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Abstract, so rows are created only through a subclass; the DataColumn accessors and
	/// EntityColumn fields below keep the same column names, and changing one of them means
	/// changing all of its counterparts.
	/// </summary>
	[Serializable()]
	public abstract class ItemAmendmentTaxlineResponseDataRow : DeclarationBusinessObjectBase, IRdbEntity {

		/// <summary>
		/// Protected constructor taking the System.Data DataRowBuilder, which the owning DataTable
		/// supplies when it builds a row; it does nothing beyond handing the builder to
		/// DeclarationBusinessObjectBase.
		/// </summary>
		protected ItemAmendmentTaxlineResponseDataRow(DataRowBuilder pRowBuilder)
			: base(pRowBuilder) { }

		/// <summary>
		/// Every column accessor below reads through this cast, so a row attached to a table of any
		/// other type makes each of them throw InvalidCastException; a null Table gives null here,
		/// and the column accessors then fail when they dereference it.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public ItemAmendmentTaxlineResponseDataTable TypedTable {
			get { return (ItemAmendmentTaxlineResponseDataTable) this.Table; }
		}

		/// <summary>
		/// Static counterpart of TypedTable that returns the table type this row expects, without
		/// needing an instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(ItemAmendmentTaxlineResponseDataTable);
		}

		/// <summary>
		/// Virtual so a derived row type can supply its own SQL filter text; this base class
		/// supplies a fixed empty value and no filter logic of its own.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return ""; }
		}

		/// <summary>
		/// Virtual flag that a derived row type can override; this base class always returns false.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}

        /// <summary>
        /// Parent navigation for the current tax override code: the getter resolves the parent
        /// through the named relation, and the setter writes CurrentTaxOverrideCodeIDColumn. The
        /// interceptor key string equals the property name and must change with it.
        /// </summary>
        [RelationProperty("TaxOverrideCode_ItemAmendmentTaxlineResponse", QueryDirection.ParentQuery)]
        public virtual TaxOverrideCode TaxOverrideCode {
            get {
                TaxOverrideCode result;
                // When GetInterceptor returns true, its out value is the result, and the Impl
                // delegate is only handed over for the interceptor's own use; otherwise the Impl
                // method is called directly.
                if (this.GetInterceptor<TaxOverrideCode>("TaxOverrideCode", new PropertyGetterCore<TaxOverrideCode>(GetTaxOverrideCodeImpl), out result)) 
                    return result;
                return GetTaxOverrideCodeImpl();
            }
            set {
                // SetInterceptor returning false means the value was not handled there, so the
                // plain setter runs; returning true skips the direct call entirely.
                if (!this.SetInterceptor<TaxOverrideCode>("TaxOverrideCode", value, new PropertySetterCore<TaxOverrideCode>(SetTaxOverrideCodeImpl))) 
                    SetTaxOverrideCodeImpl(value);
            }
        }

        /// <summary>
        /// Looks up the parent through the TaxOverrideCode_ItemAmendmentTaxlineResponse relation
        /// using the persistence manager's default query strategy, so the lookup behaves however
        /// that strategy is configured.
        /// </summary>
        private TaxOverrideCode GetTaxOverrideCodeImpl() {
                return this.GetParent<TaxOverrideCode>(EntityRelations.TaxOverrideCode_ItemAmendmentTaxlineResponse, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Clears or sets the foreign key; with a non-null value, SetColumnValue is given the
        /// parent and the parent's key column so the key comes from that entity rather than from a
        /// Guid passed in.
        /// </summary>
        private void SetTaxOverrideCodeImpl(TaxOverrideCode value) {
            // A null parent is stored as a null key through SetNull instead of going through
            // SetColumnValue with a missing entity.
            if (value == null)
                this.SetNull(CurrentTaxOverrideCodeIDColumn);
            else
                SetColumnValue(CurrentTaxOverrideCodeIDColumn, value, value.TaxOverrideCodeIDColumn);
            // Raised after either branch, including the null one, so bound listeners see
            // "TaxOverrideCode" change even when the key was cleared.
            this.OnPropertyChanged(new PropertyChangedEventArgs("TaxOverrideCode"));
        }

        /// <summary>
        /// Parent navigation for the current tax rate; same interceptor pattern as TaxOverrideCode,
        /// with its setter writing CurrentTaxRateIDColumn.
        /// </summary>
        [RelationProperty("TaxRate_ItemAmendmentTaxlineResponse", QueryDirection.ParentQuery)]
        public virtual TaxRate TaxRate {
            get {
                TaxRate result;
                if (this.GetInterceptor<TaxRate>("TaxRate", new PropertyGetterCore<TaxRate>(GetTaxRateImpl), out result)) 
                    return result;
                return GetTaxRateImpl();
            }
            set {
                if (!this.SetInterceptor<TaxRate>("TaxRate", value, new PropertySetterCore<TaxRate>(SetTaxRateImpl))) 
                    SetTaxRateImpl(value);
            }
        }

        private TaxRate GetTaxRateImpl() {
                // Resolves through the TaxRate_ItemAmendmentTaxlineResponse relation with the
                // default query strategy.
                return this.GetParent<TaxRate>(EntityRelations.TaxRate_ItemAmendmentTaxlineResponse, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// A null rate clears CurrentTaxRateIDColumn; otherwise the rate's TaxRateIDColumn is the
        /// key source, and "TaxRate" change is raised afterwards in both cases.
        /// </summary>
        private void SetTaxRateImpl(TaxRate value) {
            if (value == null)
                this.SetNull(CurrentTaxRateIDColumn);
            else
                SetColumnValue(CurrentTaxRateIDColumn, value, value.TaxRateIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("TaxRate"));
        }

        /// <summary>
        /// Parent navigation for the current tax type; the setter writes CurrentTaxTypeIDColumn
        /// from the parent's TaxTypeIDColumn.
        /// </summary>
        [RelationProperty("TaxType_ItemAmendmentTaxlineResponse", QueryDirection.ParentQuery)]
        public virtual TaxType TaxType {
            get {
                TaxType result;
                if (this.GetInterceptor<TaxType>("TaxType", new PropertyGetterCore<TaxType>(GetTaxTypeImpl), out result)) 
                    return result;
                return GetTaxTypeImpl();
            }
            set {
                if (!this.SetInterceptor<TaxType>("TaxType", value, new PropertySetterCore<TaxType>(SetTaxTypeImpl))) 
                    SetTaxTypeImpl(value);
            }
        }

        private TaxType GetTaxTypeImpl() {
                return this.GetParent<TaxType>(EntityRelations.TaxType_ItemAmendmentTaxlineResponse, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Same null-or-copy step as the other relation setters, ending with a "TaxType" property
        /// change.
        /// </summary>
        private void SetTaxTypeImpl(TaxType value) {
            if (value == null)
                this.SetNull(CurrentTaxTypeIDColumn);
            else
                SetColumnValue(CurrentTaxTypeIDColumn, value, value.TaxTypeIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("TaxType"));
        }

        /// <summary>
        /// Parent navigation to the owning item response through
        /// ItemResponse_ItemAmendmentTaxlineResponse; the setter writes ItemResponseIDColumn, the
        /// same column the ItemResponseID property reads and writes.
        /// </summary>
        [RelationProperty("ItemResponse_ItemAmendmentTaxlineResponse", QueryDirection.ParentQuery)]
        public virtual ItemResponse ItemResponse {
            get {
                ItemResponse result;
                if (this.GetInterceptor<ItemResponse>("ItemResponse", new PropertyGetterCore<ItemResponse>(GetItemResponseImpl), out result)) 
                    return result;
                return GetItemResponseImpl();
            }
            set {
                if (!this.SetInterceptor<ItemResponse>("ItemResponse", value, new PropertySetterCore<ItemResponse>(SetItemResponseImpl))) 
                    SetItemResponseImpl(value);
            }
        }

        private ItemResponse GetItemResponseImpl() {
                return this.GetParent<ItemResponse>(EntityRelations.ItemResponse_ItemAmendmentTaxlineResponse, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Setting null calls SetNull on ItemResponseIDColumn even though the ItemResponseID
        /// property and its EntityColumn treat that column as a non-nullable Guid.
        /// </summary>
        private void SetItemResponseImpl(ItemResponse value) {
            if (value == null)
                this.SetNull(ItemResponseIDColumn);
            else
                SetColumnValue(ItemResponseIDColumn, value, value.ItemResponseIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("ItemResponse"));
        }

        /// <summary>
        /// Second tax override code relation, suffixed _1, tied to the Previous column: its setter
        /// writes PreviousTaxOverrideCodeIDColumn, while the unsuffixed TaxOverrideCode writes the
        /// Current column.
        /// </summary>
        [RelationProperty("TaxOverrideCode_ItemAmendmentTaxlineResponse_1", QueryDirection.ParentQuery)]
        public virtual TaxOverrideCode TaxOverrideCode_1 {
            get {
                TaxOverrideCode result;
                if (this.GetInterceptor<TaxOverrideCode>("TaxOverrideCode_1", new PropertyGetterCore<TaxOverrideCode>(GetTaxOverrideCode_1Impl), out result)) 
                    return result;
                return GetTaxOverrideCode_1Impl();
            }
            set {
                if (!this.SetInterceptor<TaxOverrideCode>("TaxOverrideCode_1", value, new PropertySetterCore<TaxOverrideCode>(SetTaxOverrideCode_1Impl))) 
                    SetTaxOverrideCode_1Impl(value);
            }
        }

        private TaxOverrideCode GetTaxOverrideCode_1Impl() {
                return this.GetParent<TaxOverrideCode>(EntityRelations.TaxOverrideCode_ItemAmendmentTaxlineResponse_1, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Writes PreviousTaxOverrideCodeIDColumn and raises change for "TaxOverrideCode_1", not
        /// "TaxOverrideCode".
        /// </summary>
        private void SetTaxOverrideCode_1Impl(TaxOverrideCode value) {
            if (value == null)
                this.SetNull(PreviousTaxOverrideCodeIDColumn);
            else
                SetColumnValue(PreviousTaxOverrideCodeIDColumn, value, value.TaxOverrideCodeIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("TaxOverrideCode_1"));
        }

        /// <summary>
        /// Second tax rate relation, resolved through TaxRate_ItemAmendmentTaxlineResponse_1; its
        /// setter writes PreviousTaxRateIDColumn.
        /// </summary>
        [RelationProperty("TaxRate_ItemAmendmentTaxlineResponse_1", QueryDirection.ParentQuery)]
        public virtual TaxRate TaxRate_1 {
            get {
                TaxRate result;
                if (this.GetInterceptor<TaxRate>("TaxRate_1", new PropertyGetterCore<TaxRate>(GetTaxRate_1Impl), out result)) 
                    return result;
                return GetTaxRate_1Impl();
            }
            set {
                if (!this.SetInterceptor<TaxRate>("TaxRate_1", value, new PropertySetterCore<TaxRate>(SetTaxRate_1Impl))) 
                    SetTaxRate_1Impl(value);
            }
        }

        private TaxRate GetTaxRate_1Impl() {
                return this.GetParent<TaxRate>(EntityRelations.TaxRate_ItemAmendmentTaxlineResponse_1, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Null clears PreviousTaxRateIDColumn; otherwise the rate's TaxRateIDColumn supplies the
        /// key; change is raised as "TaxRate_1".
        /// </summary>
        private void SetTaxRate_1Impl(TaxRate value) {
            if (value == null)
                this.SetNull(PreviousTaxRateIDColumn);
            else
                SetColumnValue(PreviousTaxRateIDColumn, value, value.TaxRateIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("TaxRate_1"));
        }

        /// <summary>
        /// Second tax type relation, resolved through TaxType_ItemAmendmentTaxlineResponse_1; its
        /// setter writes PreviousTaxTypeIDColumn.
        /// </summary>
        [RelationProperty("TaxType_ItemAmendmentTaxlineResponse_1", QueryDirection.ParentQuery)]
        public virtual TaxType TaxType_1 {
            get {
                TaxType result;
                if (this.GetInterceptor<TaxType>("TaxType_1", new PropertyGetterCore<TaxType>(GetTaxType_1Impl), out result)) 
                    return result;
                return GetTaxType_1Impl();
            }
            set {
                if (!this.SetInterceptor<TaxType>("TaxType_1", value, new PropertySetterCore<TaxType>(SetTaxType_1Impl))) 
                    SetTaxType_1Impl(value);
            }
        }

        private TaxType GetTaxType_1Impl() {
                return this.GetParent<TaxType>(EntityRelations.TaxType_ItemAmendmentTaxlineResponse_1, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Writes PreviousTaxTypeIDColumn from the parent's TaxTypeIDColumn and raises "TaxType_1".
        /// </summary>
        private void SetTaxType_1Impl(TaxType value) {
            if (value == null)
                this.SetNull(PreviousTaxTypeIDColumn);
            else
                SetColumnValue(PreviousTaxTypeIDColumn, value, value.TaxTypeIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("TaxType_1"));
        }

        /// <summary>
        /// Payment method relation without a suffix; its setter writes
        /// PreviousMethodOfPaymentIDColumn, so this property is paired with the Previous column.
        /// </summary>
        [RelationProperty("TaxPaymentMethod_ItemAmendmentTaxlineResponse", QueryDirection.ParentQuery)]
        public virtual TaxPaymentMethod TaxPaymentMethod {
            get {
                TaxPaymentMethod result;
                if (this.GetInterceptor<TaxPaymentMethod>("TaxPaymentMethod", new PropertyGetterCore<TaxPaymentMethod>(GetTaxPaymentMethodImpl), out result)) 
                    return result;
                return GetTaxPaymentMethodImpl();
            }
            set {
                if (!this.SetInterceptor<TaxPaymentMethod>("TaxPaymentMethod", value, new PropertySetterCore<TaxPaymentMethod>(SetTaxPaymentMethodImpl))) 
                    SetTaxPaymentMethodImpl(value);
            }
        }

        private TaxPaymentMethod GetTaxPaymentMethodImpl() {
                return this.GetParent<TaxPaymentMethod>(EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Null clears PreviousMethodOfPaymentIDColumn; otherwise the key comes from the parent's
        /// TaxPaymentMethodIDColumn; "TaxPaymentMethod" change follows.
        /// </summary>
        private void SetTaxPaymentMethodImpl(TaxPaymentMethod value) {
            if (value == null)
                this.SetNull(PreviousMethodOfPaymentIDColumn);
            else
                SetColumnValue(PreviousMethodOfPaymentIDColumn, value, value.TaxPaymentMethodIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("TaxPaymentMethod"));
        }

        /// <summary>
        /// Payment method relation suffixed _1, resolved through
        /// TaxPaymentMethod_ItemAmendmentTaxlineResponse_1; its setter writes
        /// CurrentMethodOfPaymentIDColumn.
        /// </summary>
        [RelationProperty("TaxPaymentMethod_ItemAmendmentTaxlineResponse_1", QueryDirection.ParentQuery)]
        public virtual TaxPaymentMethod TaxPaymentMethod_1 {
            get {
                TaxPaymentMethod result;
                if (this.GetInterceptor<TaxPaymentMethod>("TaxPaymentMethod_1", new PropertyGetterCore<TaxPaymentMethod>(GetTaxPaymentMethod_1Impl), out result)) 
                    return result;
                return GetTaxPaymentMethod_1Impl();
            }
            set {
                if (!this.SetInterceptor<TaxPaymentMethod>("TaxPaymentMethod_1", value, new PropertySetterCore<TaxPaymentMethod>(SetTaxPaymentMethod_1Impl))) 
                    SetTaxPaymentMethod_1Impl(value);
            }
        }

        private TaxPaymentMethod GetTaxPaymentMethod_1Impl() {
                return this.GetParent<TaxPaymentMethod>(EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse_1, this.PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Writes CurrentMethodOfPaymentIDColumn and raises "TaxPaymentMethod_1".
        /// </summary>
        private void SetTaxPaymentMethod_1Impl(TaxPaymentMethod value) {
            if (value == null)
                this.SetNull(CurrentMethodOfPaymentIDColumn);
            else
                SetColumnValue(CurrentMethodOfPaymentIDColumn, value, value.TaxPaymentMethodIDColumn);
            this.OnPropertyChanged(new PropertyChangedEventArgs("TaxPaymentMethod_1"));
        }

		/// <summary>
		/// Column accessors like this one are plain lookups on TypedTable with no interceptor, and
		/// each value Impl method passes one of them to GetColumnValue or SetColumnValue.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemAmendmentTaxlineResponseIDColumn {
			get { return TypedTable.ItemAmendmentTaxlineResponseIDColumn; }
		}

		/// <summary>
		/// Row key, exposed read-only here: no setter is declared, so any assignment of the key
		/// must go through the column or base-class members rather than this property.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ItemAmendmentTaxlineResponseID {
			get {
				Guid result;
				if (this.GetInterceptor<Guid>("ItemAmendmentTaxlineResponseID", new PropertyGetterCore<Guid>(GetItemAmendmentTaxlineResponseIDImpl), out result)) 
                    return result;
                return GetItemAmendmentTaxlineResponseIDImpl();
			} 
		}

        private Guid GetItemAmendmentTaxlineResponseIDImpl() {
				// Reads with the nullable flag false and unboxes straight to Guid; if
				// GetColumnValue ever returned null, this unboxing cast would throw.
				return (Guid) this.GetColumnValue(ItemAmendmentTaxlineResponseIDColumn, typeof(Guid), false);
		} 

		/// <summary>
		/// Column behind both the ItemResponseID value and the ItemResponse relation property.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemResponseIDColumn {
			get { return TypedTable.ItemResponseIDColumn; }
		}

		/// <summary>
		/// Raw key of the parent item response; setting it writes the same column as the
		/// ItemResponse relation setter but goes through a separate interceptor key,
		/// "ItemResponseID".
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ItemResponseID {
			get {
				Guid result;
				if (this.GetInterceptor<Guid>("ItemResponseID", new PropertyGetterCore<Guid>(GetItemResponseIDImpl), out result)) 
                    return result;
                return GetItemResponseIDImpl();
			} 
			set {
				if (!this.SetInterceptor<Guid>("ItemResponseID", value, new PropertySetterCore<Guid>(SetItemResponseIDImpl))) 
                    SetItemResponseIDImpl(value);
			}
		}

        private Guid GetItemResponseIDImpl() {
				return (Guid) this.GetColumnValue(ItemResponseIDColumn, typeof(Guid), false);
		} 

        /// <summary>
        /// Unlike SetItemResponseImpl, this path raises no property change itself, so listeners
        /// bound to ItemResponse are not notified here.
        /// </summary>
        private void SetItemResponseIDImpl(Guid value) {
				this.SetColumnValue(ItemResponseIDColumn, value);
		}

		/// <summary>
		/// Column behind PreviousTaxRateID and the TaxRate_1 relation setter.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PreviousTaxRateIDColumn {
			get { return TypedTable.PreviousTaxRateIDColumn; }
		}

		/// <summary>
		/// Nullable key of the previous tax rate; reads and writes the same column that the
		/// TaxRate_1 relation uses, so both views stay in step without extra code.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? PreviousTaxRateID {
			get {
				Guid? result;
				if (this.GetInterceptor<Guid?>("PreviousTaxRateID", new PropertyGetterCore<Guid?>(GetPreviousTaxRateIDImpl), out result)) 
                    return result;
                return GetPreviousTaxRateIDImpl();
			} 
			set {
				if (!this.SetInterceptor<Guid?>("PreviousTaxRateID", value, new PropertySetterCore<Guid?>(SetPreviousTaxRateIDImpl))) 
                    SetPreviousTaxRateIDImpl(value);
			}
		}

        private Guid? GetPreviousTaxRateIDImpl() {
				// Nullable reads pass true as the third argument, matching the Guid? cast, while
				// the type argument stays the underlying Guid.
				return (Guid?) this.GetColumnValue(PreviousTaxRateIDColumn, typeof(Guid), true);
		} 

        private void SetPreviousTaxRateIDImpl(Guid? value) {
				this.SetColumnValue(PreviousTaxRateIDColumn, value);
		}

		/// <summary>
		/// Column behind CurrentTaxRateID and the unsuffixed TaxRate relation setter.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CurrentTaxRateIDColumn {
			get { return TypedTable.CurrentTaxRateIDColumn; }
		}

		/// <summary>
		/// Nullable key of the current tax rate; setting it to null stores null through
		/// SetColumnValue rather than through SetNull as the relation setter does.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? CurrentTaxRateID {
			get {
				Guid? result;
				if (this.GetInterceptor<Guid?>("CurrentTaxRateID", new PropertyGetterCore<Guid?>(GetCurrentTaxRateIDImpl), out result)) 
                    return result;
                return GetCurrentTaxRateIDImpl();
			} 
			set {
				if (!this.SetInterceptor<Guid?>("CurrentTaxRateID", value, new PropertySetterCore<Guid?>(SetCurrentTaxRateIDImpl))) 
                    SetCurrentTaxRateIDImpl(value);
			}
		}

        private Guid? GetCurrentTaxRateIDImpl() {
				return (Guid?) this.GetColumnValue(CurrentTaxRateIDColumn, typeof(Guid), true);
		} 

        private void SetCurrentTaxRateIDImpl(Guid? value) {
				this.SetColumnValue(CurrentTaxRateIDColumn, value);
		}

		/// <summary>
		/// Column shared by PreviousTaxOverrideCodeID and the TaxOverrideCode_1 relation.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PreviousTaxOverrideCodeIDColumn {
			get { return TypedTable.PreviousTaxOverrideCodeIDColumn; }
		}

		/// <summary>
		/// Nullable previous tax override code key, read with the nullable flag true.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? PreviousTaxOverrideCodeID {
			get {
				Guid? result;
				if (this.GetInterceptor<Guid?>("PreviousTaxOverrideCodeID", new PropertyGetterCore<Guid?>(GetPreviousTaxOverrideCodeIDImpl), out result)) 
                    return result;
                return GetPreviousTaxOverrideCodeIDImpl();
			} 
			set {
				if (!this.SetInterceptor<Guid?>("PreviousTaxOverrideCodeID", value, new PropertySetterCore<Guid?>(SetPreviousTaxOverrideCodeIDImpl))) 
                    SetPreviousTaxOverrideCodeIDImpl(value);
			}
		}

        private Guid? GetPreviousTaxOverrideCodeIDImpl() {
				return (Guid?) this.GetColumnValue(PreviousTaxOverrideCodeIDColumn, typeof(Guid), true);
		} 

        private void SetPreviousTaxOverrideCodeIDImpl(Guid? value) {
				this.SetColumnValue(PreviousTaxOverrideCodeIDColumn, value);
		}

		/// <summary>
		/// Column shared by CurrentTaxOverrideCodeID and the unsuffixed TaxOverrideCode relation.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CurrentTaxOverrideCodeIDColumn {
			get { return TypedTable.CurrentTaxOverrideCodeIDColumn; }
		}

		/// <summary>
		/// Nullable current tax override code key; raises no property change of its own on set.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? CurrentTaxOverrideCodeID {
			get {
				Guid? result;
				if (this.GetInterceptor<Guid?>("CurrentTaxOverrideCodeID", new PropertyGetterCore<Guid?>(GetCurrentTaxOverrideCodeIDImpl), out result)) 
                    return result;
                return GetCurrentTaxOverrideCodeIDImpl();
			} 
			set {
				if (!this.SetInterceptor<Guid?>("CurrentTaxOverrideCodeID", value, new PropertySetterCore<Guid?>(SetCurrentTaxOverrideCodeIDImpl))) 
                    SetCurrentTaxOverrideCodeIDImpl(value);
			}
		}

        private Guid? GetCurrentTaxOverrideCodeIDImpl() {
				return (Guid?) this.GetColumnValue(CurrentTaxOverrideCodeIDColumn, typeof(Guid), true);
		} 

        private void SetCurrentTaxOverrideCodeIDImpl(Guid? value) {
				this.SetColumnValue(CurrentTaxOverrideCodeIDColumn, value);
		}

		/// <summary>
		/// Column shared by PreviousTaxTypeID and the TaxType_1 relation.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PreviousTaxTypeIDColumn {
			get { return TypedTable.PreviousTaxTypeIDColumn; }
		}

		/// <summary>
		/// Nullable previous tax type key.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? PreviousTaxTypeID {
			get {
				Guid? result;
				if (this.GetInterceptor<Guid?>("PreviousTaxTypeID", new PropertyGetterCore<Guid?>(GetPreviousTaxTypeIDImpl), out result)) 
                    return result;
                return GetPreviousTaxTypeIDImpl();
			} 
			set {
				if (!this.SetInterceptor<Guid?>("PreviousTaxTypeID", value, new PropertySetterCore<Guid?>(SetPreviousTaxTypeIDImpl))) 
                    SetPreviousTaxTypeIDImpl(value);
			}
		}

        private Guid? GetPreviousTaxTypeIDImpl() {
				return (Guid?) this.GetColumnValue(PreviousTaxTypeIDColumn, typeof(Guid), true);
		} 

        private void SetPreviousTaxTypeIDImpl(Guid? value) {
				this.SetColumnValue(PreviousTaxTypeIDColumn, value);
		}

		/// <summary>
		/// Column shared by CurrentTaxTypeID and the unsuffixed TaxType relation.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CurrentTaxTypeIDColumn {
			get { return TypedTable.CurrentTaxTypeIDColumn; }
		}

		/// <summary>
		/// Nullable current tax type key.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? CurrentTaxTypeID {
			get {
				Guid? result;
				if (this.GetInterceptor<Guid?>("CurrentTaxTypeID", new PropertyGetterCore<Guid?>(GetCurrentTaxTypeIDImpl), out result)) 
                    return result;
                return GetCurrentTaxTypeIDImpl();
			} 
			set {
				if (!this.SetInterceptor<Guid?>("CurrentTaxTypeID", value, new PropertySetterCore<Guid?>(SetCurrentTaxTypeIDImpl))) 
                    SetCurrentTaxTypeIDImpl(value);
			}
		}

        private Guid? GetCurrentTaxTypeIDImpl() {
				return (Guid?) this.GetColumnValue(CurrentTaxTypeIDColumn, typeof(Guid), true);
		} 

        private void SetCurrentTaxTypeIDImpl(Guid? value) {
				this.SetColumnValue(CurrentTaxTypeIDColumn, value);
		}

		/// <summary>
		/// Column shared by PreviousMethodOfPaymentID and the unsuffixed TaxPaymentMethod relation.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PreviousMethodOfPaymentIDColumn {
			get { return TypedTable.PreviousMethodOfPaymentIDColumn; }
		}

		/// <summary>
		/// Nullable previous payment method key; the relation property that writes this column is
		/// TaxPaymentMethod, not TaxPaymentMethod_1.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? PreviousMethodOfPaymentID {
			get {
				Guid? result;
				if (this.GetInterceptor<Guid?>("PreviousMethodOfPaymentID", new PropertyGetterCore<Guid?>(GetPreviousMethodOfPaymentIDImpl), out result)) 
                    return result;
                return GetPreviousMethodOfPaymentIDImpl();
			} 
			set {
				if (!this.SetInterceptor<Guid?>("PreviousMethodOfPaymentID", value, new PropertySetterCore<Guid?>(SetPreviousMethodOfPaymentIDImpl))) 
                    SetPreviousMethodOfPaymentIDImpl(value);
			}
		}

        private Guid? GetPreviousMethodOfPaymentIDImpl() {
				return (Guid?) this.GetColumnValue(PreviousMethodOfPaymentIDColumn, typeof(Guid), true);
		} 

        private void SetPreviousMethodOfPaymentIDImpl(Guid? value) {
				this.SetColumnValue(PreviousMethodOfPaymentIDColumn, value);
		}

		/// <summary>
		/// Column shared by CurrentMethodOfPaymentID and the TaxPaymentMethod_1 relation.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CurrentMethodOfPaymentIDColumn {
			get { return TypedTable.CurrentMethodOfPaymentIDColumn; }
		}

		/// <summary>
		/// Nullable current payment method key, written by the TaxPaymentMethod_1 relation setter
		/// as well.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid? CurrentMethodOfPaymentID {
			get {
				Guid? result;
				if (this.GetInterceptor<Guid?>("CurrentMethodOfPaymentID", new PropertyGetterCore<Guid?>(GetCurrentMethodOfPaymentIDImpl), out result)) 
                    return result;
                return GetCurrentMethodOfPaymentIDImpl();
			} 
			set {
				if (!this.SetInterceptor<Guid?>("CurrentMethodOfPaymentID", value, new PropertySetterCore<Guid?>(SetCurrentMethodOfPaymentIDImpl))) 
                    SetCurrentMethodOfPaymentIDImpl(value);
			}
		}

        private Guid? GetCurrentMethodOfPaymentIDImpl() {
				return (Guid?) this.GetColumnValue(CurrentMethodOfPaymentIDColumn, typeof(Guid), true);
		} 

        private void SetCurrentMethodOfPaymentIDImpl(Guid? value) {
				this.SetColumnValue(CurrentMethodOfPaymentIDColumn, value);
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PreviousBaseQuantityColumn {
			get { return TypedTable.PreviousBaseQuantityColumn; }
		}

		/// <summary>
		/// Previous base quantity as a nullable Double; unlike the money columns below it is
		/// floating point, so values such as 0.1 are not stored exactly.
		/// </summary>
		[DBDataType(typeof(Double))]
		public virtual Double? PreviousBaseQuantity {
			get {
				Double? result;
				if (this.GetInterceptor<Double?>("PreviousBaseQuantity", new PropertyGetterCore<Double?>(GetPreviousBaseQuantityImpl), out result)) 
                    return result;
                return GetPreviousBaseQuantityImpl();
			} 
			set {
				if (!this.SetInterceptor<Double?>("PreviousBaseQuantity", value, new PropertySetterCore<Double?>(SetPreviousBaseQuantityImpl))) 
                    SetPreviousBaseQuantityImpl(value);
			}
		}

        private Double? GetPreviousBaseQuantityImpl() {
				// Unboxes to Double?, so a boxed double comes back as a value and a null comes
				// back as null.
				return (Double?) this.GetColumnValue(PreviousBaseQuantityColumn, typeof(Double), true);
		} 

        private void SetPreviousBaseQuantityImpl(Double? value) {
				this.SetColumnValue(PreviousBaseQuantityColumn, value);
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CurrentBaseQuantityColumn {
			get { return TypedTable.CurrentBaseQuantityColumn; }
		}

		/// <summary>
		/// Current base quantity, same Double? handling as the previous one.
		/// </summary>
		[DBDataType(typeof(Double))]
		public virtual Double? CurrentBaseQuantity {
			get {
				Double? result;
				if (this.GetInterceptor<Double?>("CurrentBaseQuantity", new PropertyGetterCore<Double?>(GetCurrentBaseQuantityImpl), out result)) 
                    return result;
                return GetCurrentBaseQuantityImpl();
			} 
			set {
				if (!this.SetInterceptor<Double?>("CurrentBaseQuantity", value, new PropertySetterCore<Double?>(SetCurrentBaseQuantityImpl))) 
                    SetCurrentBaseQuantityImpl(value);
			}
		}

        private Double? GetCurrentBaseQuantityImpl() {
				return (Double?) this.GetColumnValue(CurrentBaseQuantityColumn, typeof(Double), true);
		} 

        private void SetCurrentBaseQuantityImpl(Double? value) {
				this.SetColumnValue(CurrentBaseQuantityColumn, value);
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PreviousRevenueAmountColumn {
			get { return TypedTable.PreviousRevenueAmountColumn; }
		}

		/// <summary>
		/// Previous revenue amount as nullable Decimal, read and written the same way as the other
		/// nullable columns.
		/// </summary>
		[DBDataType(typeof(Decimal))]
		public virtual Decimal? PreviousRevenueAmount {
			get {
				Decimal? result;
				if (this.GetInterceptor<Decimal?>("PreviousRevenueAmount", new PropertyGetterCore<Decimal?>(GetPreviousRevenueAmountImpl), out result)) 
                    return result;
                return GetPreviousRevenueAmountImpl();
			} 
			set {
				if (!this.SetInterceptor<Decimal?>("PreviousRevenueAmount", value, new PropertySetterCore<Decimal?>(SetPreviousRevenueAmountImpl))) 
                    SetPreviousRevenueAmountImpl(value);
			}
		}

        private Decimal? GetPreviousRevenueAmountImpl() {
				// Passes typeof(Decimal) with the nullable flag true and casts to Decimal?.
				return (Decimal?) this.GetColumnValue(PreviousRevenueAmountColumn, typeof(Decimal), true);
		} 

        private void SetPreviousRevenueAmountImpl(Decimal? value) {
				this.SetColumnValue(PreviousRevenueAmountColumn, value);
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CurrentRevenueAmountColumn {
			get { return TypedTable.CurrentRevenueAmountColumn; }
		}

		/// <summary>
		/// Current revenue amount, nullable Decimal.
		/// </summary>
		[DBDataType(typeof(Decimal))]
		public virtual Decimal? CurrentRevenueAmount {
			get {
				Decimal? result;
				if (this.GetInterceptor<Decimal?>("CurrentRevenueAmount", new PropertyGetterCore<Decimal?>(GetCurrentRevenueAmountImpl), out result)) 
                    return result;
                return GetCurrentRevenueAmountImpl();
			} 
			set {
				if (!this.SetInterceptor<Decimal?>("CurrentRevenueAmount", value, new PropertySetterCore<Decimal?>(SetCurrentRevenueAmountImpl))) 
                    SetCurrentRevenueAmountImpl(value);
			}
		}

        private Decimal? GetCurrentRevenueAmountImpl() {
				return (Decimal?) this.GetColumnValue(CurrentRevenueAmountColumn, typeof(Decimal), true);
		} 

        private void SetCurrentRevenueAmountImpl(Decimal? value) {
				this.SetColumnValue(CurrentRevenueAmountColumn, value);
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PreviousTaxBaseAmountColumn {
			get { return TypedTable.PreviousTaxBaseAmountColumn; }
		}

		/// <summary>
		/// Previous tax base amount, nullable Decimal.
		/// </summary>
		[DBDataType(typeof(Decimal))]
		public virtual Decimal? PreviousTaxBaseAmount {
			get {
				Decimal? result;
				if (this.GetInterceptor<Decimal?>("PreviousTaxBaseAmount", new PropertyGetterCore<Decimal?>(GetPreviousTaxBaseAmountImpl), out result)) 
                    return result;
                return GetPreviousTaxBaseAmountImpl();
			} 
			set {
				if (!this.SetInterceptor<Decimal?>("PreviousTaxBaseAmount", value, new PropertySetterCore<Decimal?>(SetPreviousTaxBaseAmountImpl))) 
                    SetPreviousTaxBaseAmountImpl(value);
			}
		}

        private Decimal? GetPreviousTaxBaseAmountImpl() {
				return (Decimal?) this.GetColumnValue(PreviousTaxBaseAmountColumn, typeof(Decimal), true);
		} 

        private void SetPreviousTaxBaseAmountImpl(Decimal? value) {
				this.SetColumnValue(PreviousTaxBaseAmountColumn, value);
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CurrentTaxBaseAmountColumn {
			get { return TypedTable.CurrentTaxBaseAmountColumn; }
		}

		/// <summary>
		/// Current tax base amount, nullable Decimal.
		/// </summary>
		[DBDataType(typeof(Decimal))]
		public virtual Decimal? CurrentTaxBaseAmount {
			get {
				Decimal? result;
				if (this.GetInterceptor<Decimal?>("CurrentTaxBaseAmount", new PropertyGetterCore<Decimal?>(GetCurrentTaxBaseAmountImpl), out result)) 
                    return result;
                return GetCurrentTaxBaseAmountImpl();
			} 
			set {
				if (!this.SetInterceptor<Decimal?>("CurrentTaxBaseAmount", value, new PropertySetterCore<Decimal?>(SetCurrentTaxBaseAmountImpl))) 
                    SetCurrentTaxBaseAmountImpl(value);
			}
		}

        private Decimal? GetCurrentTaxBaseAmountImpl() {
				return (Decimal?) this.GetColumnValue(CurrentTaxBaseAmountColumn, typeof(Decimal), true);
		} 

        private void SetCurrentTaxBaseAmountImpl(Decimal? value) {
				this.SetColumnValue(CurrentTaxBaseAmountColumn, value);
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
			get { return TypedTable.RowVersionColumn; }
		}

		/// <summary>
		/// Non-nullable Int32 version number of the row; it has a public setter, so callers can
		/// overwrite it like any other column.
		/// </summary>
		[DBDataType(typeof(Int32))]
		public virtual Int32 RowVersion {
			get {
				Int32 result;
				if (this.GetInterceptor<Int32>("RowVersion", new PropertyGetterCore<Int32>(GetRowVersionImpl), out result)) 
                    return result;
                return GetRowVersionImpl();
			} 
			set {
				if (!this.SetInterceptor<Int32>("RowVersion", value, new PropertySetterCore<Int32>(SetRowVersionImpl))) 
                    SetRowVersionImpl(value);
			}
		}

        private Int32 GetRowVersionImpl() {
				// Read with the nullable flag false and unboxed to Int32, so a null from
				// GetColumnValue would make the cast throw.
				return (Int32) this.GetColumnValue(RowVersionColumn, typeof(Int32), false);
		} 

        private void SetRowVersionImpl(Int32 value) {
				this.SetColumnValue(RowVersionColumn, value);
		}

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}

		/// <summary>
		/// Nullable modification timestamp; nothing in this class fills it in, so it holds whatever
		/// was loaded or assigned.
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
			get {
				DateTime? result;
				if (this.GetInterceptor<DateTime?>("ModifiedOn", new PropertyGetterCore<DateTime?>(GetModifiedOnImpl), out result)) 
                    return result;
                return GetModifiedOnImpl();
			} 
			set {
				if (!this.SetInterceptor<DateTime?>("ModifiedOn", value, new PropertySetterCore<DateTime?>(SetModifiedOnImpl))) 
                    SetModifiedOnImpl(value);
			}
		}

        private DateTime? GetModifiedOnImpl() {
				// Reads with typeof(DateTime) and the nullable flag true, casting to DateTime?.
				return (DateTime?) this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		} 

        private void SetModifiedOnImpl(DateTime? value) {
				this.SetColumnValue(ModifiedOnColumn, value);
		}

		/// <summary>
		/// Metadata for the row key: the only EntityColumn here with isPrimaryKey true,
		/// non-nullable and ReadWrite, registered against ItemAmendmentTaxlineResponse rather than
		/// this abstract class.
		/// </summary>
		public static readonly EntityColumn ItemAmendmentTaxlineResponseIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "ItemAmendmentTaxlineResponseID", 
			 typeof(Guid), 
			 false, 	// isNullable
			 true, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Non-nullable to match the Guid ItemResponseID property; isForeignKey is false here, even
		/// though the ItemResponse relation setter writes this column.
		/// </summary>
		public static readonly EntityColumn ItemResponseIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "ItemResponseID", 
			 typeof(Guid), 
			 false, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable Guid metadata, matching the Guid? PreviousTaxRateID property; like every
		/// EntityColumn in this class, isForeignKey is false.
		/// </summary>
		public static readonly EntityColumn PreviousTaxRateIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "PreviousTaxRateID", 
			 typeof(Guid), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable Guid metadata for CurrentTaxRateID.
		/// </summary>
		public static readonly EntityColumn CurrentTaxRateIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "CurrentTaxRateID", 
			 typeof(Guid), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable Guid metadata for PreviousTaxOverrideCodeID.
		/// </summary>
		public static readonly EntityColumn PreviousTaxOverrideCodeIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "PreviousTaxOverrideCodeID", 
			 typeof(Guid), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable Guid metadata for CurrentTaxOverrideCodeID.
		/// </summary>
		public static readonly EntityColumn CurrentTaxOverrideCodeIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "CurrentTaxOverrideCodeID", 
			 typeof(Guid), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable Guid metadata for PreviousTaxTypeID.
		/// </summary>
		public static readonly EntityColumn PreviousTaxTypeIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "PreviousTaxTypeID", 
			 typeof(Guid), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable Guid metadata for CurrentTaxTypeID.
		/// </summary>
		public static readonly EntityColumn CurrentTaxTypeIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "CurrentTaxTypeID", 
			 typeof(Guid), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable Guid metadata for PreviousMethodOfPaymentID.
		/// </summary>
		public static readonly EntityColumn PreviousMethodOfPaymentIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "PreviousMethodOfPaymentID", 
			 typeof(Guid), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Nullable Guid metadata for CurrentMethodOfPaymentID.
		/// </summary>
		public static readonly EntityColumn CurrentMethodOfPaymentIDEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "CurrentMethodOfPaymentID", 
			 typeof(Guid), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Double metadata, nullable, matching the Double? PreviousBaseQuantity property.
		/// </summary>
		public static readonly EntityColumn PreviousBaseQuantityEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "PreviousBaseQuantity", 
			 typeof(Double), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Double metadata, nullable, for CurrentBaseQuantity.
		/// </summary>
		public static readonly EntityColumn CurrentBaseQuantityEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "CurrentBaseQuantity", 
			 typeof(Double), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Decimal metadata, nullable, for PreviousRevenueAmount.
		/// </summary>
		public static readonly EntityColumn PreviousRevenueAmountEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "PreviousRevenueAmount", 
			 typeof(Decimal), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Decimal metadata, nullable, for CurrentRevenueAmount.
		/// </summary>
		public static readonly EntityColumn CurrentRevenueAmountEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "CurrentRevenueAmount", 
			 typeof(Decimal), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Decimal metadata, nullable, for PreviousTaxBaseAmount.
		/// </summary>
		public static readonly EntityColumn PreviousTaxBaseAmountEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "PreviousTaxBaseAmount", 
			 typeof(Decimal), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Decimal metadata, nullable, for CurrentTaxBaseAmount.
		/// </summary>
		public static readonly EntityColumn CurrentTaxBaseAmountEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "CurrentTaxBaseAmount", 
			 typeof(Decimal), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// Int32 metadata, non-nullable, matching the Int32 RowVersion property; it is one of three
		/// non-nullable EntityColumns here, with the key and ItemResponseID.
		/// </summary>
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "RowVersion", 
			 typeof(Int32), 
			 false, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);


		/// <summary>
		/// DateTime metadata, nullable, matching the DateTime? ModifiedOn property.
		/// </summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(
			 typeof(ItemAmendmentTaxlineResponse), 
			 "ModifiedOn", 
			 typeof(DateTime), 
			 true, 	// isNullable
			 false, 	// isPrimaryKey
			 false, 	// isForeignKey
			 DataSourceAccessType.ReadWrite);

	}
} 
