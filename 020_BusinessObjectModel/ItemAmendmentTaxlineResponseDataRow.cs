/*
 * Gives strongly typed access to one row of an ItemAmendmentTaxlineResponseDataTable, which holds
 * previous and current tax values for an item amendment together with links to the parent entities
 * behind them. Each value and relation property first offers its read or write to GetInterceptor
 * or SetInterceptor under the property's own name. It falls back to a private ...Impl method only
 * when the interceptor does not handle the call. Scalar Impl methods call GetColumnValue and
 * SetColumnValue on a column fetched through TypedTable, so all of them need the row to live in
 * that table type. Relation properties find parents with GetParent over a named relation, and
 * write a parent by setting or clearing a foreign-key column that a scalar ...ID property also
 * exposes. The static EntityColumn fields at the end record each column's name, CLR type and three
 * flags as FensaFen.Persistence objects.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.Data;
    using FensaFen.Util;
    using FensaFen.Persistence;

    using FensaFen.Persistence.Rdb;
    using FensaFen.Rdb;
    
    
    
    /// <summary>
    /// A typed representation of a DataRow for the 'ItemAmendmentTaxlineResponse' table. Instances of this class can be placed in a TypedDataTable
    /// for fast strongly typed access to the row and column values.
    /// </summary>
    [Serializable]
    public abstract class ItemAmendmentTaxlineResponseDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
    {
        /// <summary>
        /// Initializes a new instance of the ItemAmendmentTaxlineResponseDataRow class withh the specified row builder.
        /// </summary>
        /// <param name="pRowBuilder">Builder for building a typed row.</param>
        protected ItemAmendmentTaxlineResponseDataRow(System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder)
        {
        }
        
        /// <summary>
        /// Gets the typed table to which this row belongs.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public ItemAmendmentTaxlineResponseDataTable TypedTable
        {
            // Casts the base DataRow.Table to the generated table type on every access, with
            // nothing cached. Every ...Column property in this class gets its column through this
            // cast. If the row belongs to any other kind of table, the first column accessor that
            // runs throws InvalidCastException.
            get
            {
                // Because the cast is repeated on each call, the result always reflects the Table
                // the row reports at that moment.
                return ((ItemAmendmentTaxlineResponseDataTable)(Table));
            }
        }
        
        /// <summary>
        /// Gets the Type of the typed table to which this row belongs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Type GetTableType()
        {
            // Static, so a caller can learn the table type from the row type alone, before any row
            // exists. It names the same type that TypedTable casts to, so the two must change
            // together or they will disagree.
            return typeof(ItemAmendmentTaxlineResponseDataTable);
        }
        
        /// <summary>
        /// Virtual hook that a derived row class can override to supply its own clause text; this
        /// default reads nothing from the row. EditorBrowsableState.Advanced keeps it out of
        /// default IntelliSense lists, but code can still call it normally.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            // The getter touches no column and no table, so every instance of a class that does
            // not override it reports the same value.
            get
            {
                return "";
            }
        }
        
        /// <summary>
        /// Overridable flag that sits alongside SqlWhereClause. Its default is false and, like that
        /// property, it depends on no column, so unless a derived class overrides it every row
        /// returns the same answer.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                return false;
            }
        }
        
        /// <summary>
        /// Gets or sets the TaxOverrideCode related to this ItemAmendmentTaxlineResponse.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("TaxOverrideCode_ItemAmendmentTaxlineResponse", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual TaxOverrideCode CurrentTaxOverrideCode
        {
            // GetInterceptor gets the property name and the real getter first. When it returns
            // true, its out value is the result and GetCurrentTaxOverrideCodeImpl is not called
            // from here. When it returns false, the Impl method runs directly. Every value and
            // relation property below follows this same shape, so a change to how reads are hooked
            // belongs in GetInterceptor, not in each getter.
            get
            {
                TaxOverrideCode value;
                // The out value is used only when GetInterceptor returns true. On false, whatever
                // it wrote into value is discarded and the real getter supplies the result
                // instead.
                if (this.GetInterceptor("CurrentTaxOverrideCode", GetCurrentTaxOverrideCodeImpl, out value))
                    return value;
                return GetCurrentTaxOverrideCodeImpl();
            }
            // SetInterceptor gets the name, the new value and the real setter, and
            // SetCurrentTaxOverrideCodeImpl runs here only when it returns false. If the
            // interceptor returns true without calling the delegate, this code neither updates the
            // column nor raises PropertyChanged.
            set
            {
                if (!this.SetInterceptor("CurrentTaxOverrideCode", value, SetCurrentTaxOverrideCodeImpl))
                    SetCurrentTaxOverrideCodeImpl(value);
            }
        }

        /// <summary>
        /// Resolves the parent through the TaxOverrideCode_ItemAmendmentTaxlineResponse relation,
        /// the one named in this property's RelationPropertyAttribute, using the default query
        /// strategy. PreviousTaxOverrideCode uses the _1 variant of the same relation name. That
        /// suffix is how two links to the same parent type are told apart.
        /// </summary>
        private TaxOverrideCode GetCurrentTaxOverrideCodeImpl()
        {
            return this.GetParent<TaxOverrideCode>(EntityRelations.TaxOverrideCode_ItemAmendmentTaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Writes the foreign-key column that CurrentTaxOverrideCodeID also reads and writes, so
        /// the relation property and the scalar ID property are two views of one stored value.
        /// </summary>
        private void SetCurrentTaxOverrideCodeImpl(TaxOverrideCode value)
        {
            // The value already has type TaxOverrideCode, so the cast changes nothing and this is
            // a plain reference null test that chooses between clearing and assigning.
            if ((((TaxOverrideCode)(value)) == null))
            {
                // A null parent is stored by clearing the foreign-key column with SetNull rather
                // than by writing a value. CurrentTaxOverrideCodeID reads this same column, so it
                // reflects the clear as well.
                this.SetNull(CurrentTaxOverrideCodeIDColumn);
            }
            else
            {
                // The parent is passed as a FensaFen.Persistence.Entity, together with its own
                // TaxOverrideCodeIDColumn, so SetColumnValue receives the target column on this
                // row, the parent object and the parent's key column in one call.
                this.SetColumnValue(CurrentTaxOverrideCodeIDColumn, ((FensaFen.Persistence.Entity)(value)), value.TaxOverrideCodeIDColumn);
            }
            // Raised after both branches, so listeners hear about clears as well as assignments,
            // and a handler that reads the property sees the column state already updated.
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CurrentTaxOverrideCode"));
        }
        
        /// <summary>
        /// Gets or sets the TaxRate related to this ItemAmendmentTaxlineResponse.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("TaxRate_ItemAmendmentTaxlineResponse", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual TaxRate CurrentTaxRate
        {
            // Same interception shape as CurrentTaxOverrideCode. The literal 'CurrentTaxRate'
            // given to GetInterceptor matches the name used by SetInterceptor and by the
            // PropertyChanged event below, so renaming the property means updating all three
            // strings together.
            get
            {
                TaxRate value;
                if (this.GetInterceptor("CurrentTaxRate", GetCurrentTaxRateImpl, out value))
                    return value;
                return GetCurrentTaxRateImpl();
            }
            set
            {
                // Example: assigning null when SetInterceptor returns false runs
                // SetCurrentTaxRateImpl(null), which calls SetNull(CurrentTaxRateIDColumn) and
                // then raises PropertyChanged with 'CurrentTaxRate'.
                if (!this.SetInterceptor("CurrentTaxRate", value, SetCurrentTaxRateImpl))
                    SetCurrentTaxRateImpl(value);
            }
        }

        /// <summary>
        /// Follows TaxRate_ItemAmendmentTaxlineResponse, while PreviousTaxRate follows the _1
        /// variant. Both return TaxRate but go through different relations, matching the different
        /// columns their setters write. Swapping the two relation names would swap what the two
        /// properties return.
        /// </summary>
        private TaxRate GetCurrentTaxRateImpl()
        {
            return this.GetParent<TaxRate>(EntityRelations.TaxRate_ItemAmendmentTaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Example: assigning a TaxRate t calls SetColumnValue(CurrentTaxRateIDColumn, t,
        /// t.TaxRateIDColumn) and then raises PropertyChanged('CurrentTaxRate'). Assigning null
        /// instead calls SetNull(CurrentTaxRateIDColumn) and raises the same event.
        /// </summary>
        private void SetCurrentTaxRateImpl(TaxRate value)
        {
            if ((((TaxRate)(value)) == null))
            {
                this.SetNull(CurrentTaxRateIDColumn);
            }
            else
            {
                this.SetColumnValue(CurrentTaxRateIDColumn, ((FensaFen.Persistence.Entity)(value)), value.TaxRateIDColumn);
            }
            // Only 'CurrentTaxRate' is reported. A listener on CurrentTaxRateID gets no event from
            // this method, even though that property reads the column just written.
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CurrentTaxRate"));
        }
        
        /// <summary>
        /// Gets or sets the TaxType related to this ItemAmendmentTaxlineResponse.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("TaxType_ItemAmendmentTaxlineResponse", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual TaxType CurrentTaxType
        {
            // When GetInterceptor handles the read, GetCurrentTaxTypeImpl may not run for that
            // call. Logic placed only in the Impl method is therefore not reached on every read of
            // CurrentTaxType.
            get
            {
                TaxType value;
                if (this.GetInterceptor("CurrentTaxType", GetCurrentTaxTypeImpl, out value))
                    return value;
                return GetCurrentTaxTypeImpl();
            }
            set
            {
                // Because the Impl runs only when SetInterceptor returns false, an interceptor
                // that returns true takes over the whole write, including whether the column
                // changes and whether PropertyChanged fires.
                if (!this.SetInterceptor("CurrentTaxType", value, SetCurrentTaxTypeImpl))
                    SetCurrentTaxTypeImpl(value);
            }
        }

        private TaxType GetCurrentTaxTypeImpl()
        {
            // Uses the unsuffixed TaxType relation. The previous-value getter further down differs
            // from this line only by the _1 suffix.
            return this.GetParent<TaxType>(EntityRelations.TaxType_ItemAmendmentTaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// On the non-null branch the parent's key column is read from the value itself, so the
        /// argument must be a usable TaxType object. Only the null case avoids touching the
        /// argument.
        /// </summary>
        private void SetCurrentTaxTypeImpl(TaxType value)
        {
            if ((((TaxType)(value)) == null))
            {
                this.SetNull(CurrentTaxTypeIDColumn);
            }
            else
            {
                this.SetColumnValue(CurrentTaxTypeIDColumn, ((FensaFen.Persistence.Entity)(value)), value.TaxTypeIDColumn);
            }
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CurrentTaxType"));
        }
        
        /// <summary>
        /// Gets or sets the TaxOverrideCode related to this ItemAmendmentTaxlineResponse.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("TaxOverrideCode_ItemAmendmentTaxlineResponse_1", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual TaxOverrideCode PreviousTaxOverrideCode
        {
            // A second link to TaxOverrideCode. It shares the parent type with
            // CurrentTaxOverrideCode but has its own interceptor name, relation and column, so an
            // interceptor can treat previous and current values separately by name.
            get
            {
                TaxOverrideCode value;
                if (this.GetInterceptor("PreviousTaxOverrideCode", GetPreviousTaxOverrideCodeImpl, out value))
                    return value;
                return GetPreviousTaxOverrideCodeImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousTaxOverrideCode", value, SetPreviousTaxOverrideCodeImpl))
                    SetPreviousTaxOverrideCodeImpl(value);
            }
        }

        /// <summary>
        /// The _1 suffix on the relation is all that separates this getter from the current-value
        /// one. The column side of the same split is in the setter below.
        /// </summary>
        private TaxOverrideCode GetPreviousTaxOverrideCodeImpl()
        {
            return this.GetParent<TaxOverrideCode>(EntityRelations.TaxOverrideCode_ItemAmendmentTaxlineResponse_1, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Writes PreviousTaxOverrideCodeIDColumn and leaves CurrentTaxOverrideCodeIDColumn
        /// untouched, so assigning one link never changes the other, even when both point at the
        /// same TaxOverrideCode.
        /// </summary>
        private void SetPreviousTaxOverrideCodeImpl(TaxOverrideCode value)
        {
            if ((((TaxOverrideCode)(value)) == null))
            {
                this.SetNull(PreviousTaxOverrideCodeIDColumn);
            }
            else
            {
                this.SetColumnValue(PreviousTaxOverrideCodeIDColumn, ((FensaFen.Persistence.Entity)(value)), value.TaxOverrideCodeIDColumn);
            }
            // The event name is 'PreviousTaxOverrideCode', so listeners that filter on the
            // current-value name do not react to this change.
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PreviousTaxOverrideCode"));
        }
        
        /// <summary>
        /// Gets or sets the TaxRate related to this ItemAmendmentTaxlineResponse.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("TaxRate_ItemAmendmentTaxlineResponse_1", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual TaxRate PreviousTaxRate
        {
            // Reads go through the 'PreviousTaxRate' interceptor key, separate from the
            // 'CurrentTaxRate' key, so each can be intercepted on its own.
            get
            {
                TaxRate value;
                if (this.GetInterceptor("PreviousTaxRate", GetPreviousTaxRateImpl, out value))
                    return value;
                return GetPreviousTaxRateImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousTaxRate", value, SetPreviousTaxRateImpl))
                    SetPreviousTaxRateImpl(value);
            }
        }

        private TaxRate GetPreviousTaxRateImpl()
        {
            // Uses TaxRate_ItemAmendmentTaxlineResponse_1, the same relation named in this
            // property's RelationPropertyAttribute, so the attribute and this call must name the
            // same relation.
            return this.GetParent<TaxRate>(EntityRelations.TaxRate_ItemAmendmentTaxlineResponse_1, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Mirrors SetCurrentTaxRateImpl but targets PreviousTaxRateIDColumn. The parent still
        /// supplies its own TaxRateIDColumn, which has the same name for both the previous and the
        /// current link.
        /// </summary>
        private void SetPreviousTaxRateImpl(TaxRate value)
        {
            if ((((TaxRate)(value)) == null))
            {
                this.SetNull(PreviousTaxRateIDColumn);
            }
            else
            {
                this.SetColumnValue(PreviousTaxRateIDColumn, ((FensaFen.Persistence.Entity)(value)), value.TaxRateIDColumn);
            }
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PreviousTaxRate"));
        }
        
        /// <summary>
        /// Gets or sets the TaxType related to this ItemAmendmentTaxlineResponse.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("TaxType_ItemAmendmentTaxlineResponse_1", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual TaxType PreviousTaxType
        {
            // Previous-value counterpart of CurrentTaxType, with the same interceptor-first read
            // path under the key 'PreviousTaxType'.
            get
            {
                TaxType value;
                if (this.GetInterceptor("PreviousTaxType", GetPreviousTaxTypeImpl, out value))
                    return value;
                return GetPreviousTaxTypeImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousTaxType", value, SetPreviousTaxTypeImpl))
                    SetPreviousTaxTypeImpl(value);
            }
        }

        private TaxType GetPreviousTaxTypeImpl()
        {
            // The relation is TaxType_ItemAmendmentTaxlineResponse_1, paired with the
            // PreviousTaxTypeIDColumn written by the setter below.
            return this.GetParent<TaxType>(EntityRelations.TaxType_ItemAmendmentTaxlineResponse_1, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// A null value clears PreviousTaxTypeIDColumn. A non-null value hands that column, the
        /// parent and the parent's TaxTypeIDColumn to SetColumnValue. Either way, PropertyChanged
        /// fires with 'PreviousTaxType'.
        /// </summary>
        private void SetPreviousTaxTypeImpl(TaxType value)
        {
            if ((((TaxType)(value)) == null))
            {
                this.SetNull(PreviousTaxTypeIDColumn);
            }
            else
            {
                this.SetColumnValue(PreviousTaxTypeIDColumn, ((FensaFen.Persistence.Entity)(value)), value.TaxTypeIDColumn);
            }
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PreviousTaxType"));
        }
        
        /// <summary>
        /// Gets or sets the ItemResponse related to this ItemAmendmentTaxlineResponse.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("ItemResponse_ItemAmendmentTaxlineResponse", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual ItemResponse ItemResponse
        {
            // Unlike the tax links, this relation has no previous/current pair and its relation
            // name carries no suffix. The property shares its name with its parent type
            // ItemResponse.
            get
            {
                ItemResponse value;
                if (this.GetInterceptor("ItemResponse", GetItemResponseImpl, out value))
                    return value;
                return GetItemResponseImpl();
            }
            set
            {
                if (!this.SetInterceptor("ItemResponse", value, SetItemResponseImpl))
                    SetItemResponseImpl(value);
            }
        }

        private ItemResponse GetItemResponseImpl()
        {
            // Follows ItemResponse_ItemAmendmentTaxlineResponse. The column that the setter
            // writes, ItemResponseIDColumn, is also exposed as the non-nullable ItemResponseID
            // property.
            return this.GetParent<ItemResponse>(EntityRelations.ItemResponse_ItemAmendmentTaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Unlike the tax links, the ItemResponse key is read through a Guid property whose getter
        /// passes false as the nullable flag. Clearing it here leaves a column that ItemResponseID
        /// then reads with that flag set to false.
        /// </summary>
        private void SetItemResponseImpl(ItemResponse value)
        {
            if ((((ItemResponse)(value)) == null))
            {
                this.SetNull(ItemResponseIDColumn);
            }
            else
            {
                // value.ItemResponseIDColumn comes from the parent object, not from this row, even
                // though it has the same name as this row's own ItemResponseIDColumn used as the
                // first argument.
                this.SetColumnValue(ItemResponseIDColumn, ((FensaFen.Persistence.Entity)(value)), value.ItemResponseIDColumn);
            }
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ItemResponse"));
        }
        
        /// <summary>
        /// Gets or sets the TaxPaymentMethod related to this ItemAmendmentTaxlineResponse.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("TaxPaymentMethod_ItemAmendmentTaxlineResponse", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual TaxPaymentMethod CurrentMethodOfPayment
        {
            // The property is named after its role, not its type: it returns TaxPaymentMethod, but
            // the interceptor key, event name and column all use 'CurrentMethodOfPayment'.
            get
            {
                TaxPaymentMethod value;
                if (this.GetInterceptor("CurrentMethodOfPayment", GetCurrentMethodOfPaymentImpl, out value))
                    return value;
                return GetCurrentMethodOfPaymentImpl();
            }
            set
            {
                if (!this.SetInterceptor("CurrentMethodOfPayment", value, SetCurrentMethodOfPaymentImpl))
                    SetCurrentMethodOfPaymentImpl(value);
            }
        }

        private TaxPaymentMethod GetCurrentMethodOfPaymentImpl()
        {
            // Uses TaxPaymentMethod_ItemAmendmentTaxlineResponse. The previous-value getter uses
            // the _1 variant with the same parent type.
            return this.GetParent<TaxPaymentMethod>(EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCurrentMethodOfPaymentImpl(TaxPaymentMethod value)
        {
            if ((((TaxPaymentMethod)(value)) == null))
            {
                this.SetNull(CurrentMethodOfPaymentIDColumn);
            }
            else
            {
                // The parent supplies TaxPaymentMethodIDColumn, while this row stores into
                // CurrentMethodOfPaymentIDColumn. Because the two column names differ, searching
                // for one name does not find both ends of this link.
                this.SetColumnValue(CurrentMethodOfPaymentIDColumn, ((FensaFen.Persistence.Entity)(value)), value.TaxPaymentMethodIDColumn);
            }
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CurrentMethodOfPayment"));
        }
        
        /// <summary>
        /// Gets or sets the TaxPaymentMethod related to this ItemAmendmentTaxlineResponse.
        /// </summary>
        [FensaFen.Persistence.RelationPropertyAttribute("TaxPaymentMethod_ItemAmendmentTaxlineResponse_1", FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual TaxPaymentMethod PreviousMethodOfPayment
        {
            // Previous-value counterpart of CurrentMethodOfPayment. It shares the parent type
            // TaxPaymentMethod but has its own interceptor key, relation and column.
            get
            {
                TaxPaymentMethod value;
                if (this.GetInterceptor("PreviousMethodOfPayment", GetPreviousMethodOfPaymentImpl, out value))
                    return value;
                return GetPreviousMethodOfPaymentImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousMethodOfPayment", value, SetPreviousMethodOfPaymentImpl))
                    SetPreviousMethodOfPaymentImpl(value);
            }
        }

        private TaxPaymentMethod GetPreviousMethodOfPaymentImpl()
        {
            // The _1 relation separates this getter from GetCurrentMethodOfPaymentImpl. Both
            // request a TaxPaymentMethod with the default query strategy.
            return this.GetParent<TaxPaymentMethod>(EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse_1, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Writes only PreviousMethodOfPaymentIDColumn, so assigning the previous method of payment
        /// leaves the current one as it was.
        /// </summary>
        private void SetPreviousMethodOfPaymentImpl(TaxPaymentMethod value)
        {
            if ((((TaxPaymentMethod)(value)) == null))
            {
                this.SetNull(PreviousMethodOfPaymentIDColumn);
            }
            else
            {
                this.SetColumnValue(PreviousMethodOfPaymentIDColumn, ((FensaFen.Persistence.Entity)(value)), value.TaxPaymentMethodIDColumn);
            }
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PreviousMethodOfPayment"));
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the ItemAmendmentTaxlineResponseID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn ItemAmendmentTaxlineResponseIDColumn
        {
            // Each ...Column property is virtual and forwards to the same-named column on
            // TypedTable, so a derived class could point a field at a different DataColumn. Every
            // Impl method below reaches its column through these properties rather than through
            // the table directly.
            get
            {
                return TypedTable.ItemAmendmentTaxlineResponseIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the itemamendmenttaxlineresponseid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid ItemAmendmentTaxlineResponseID
        {
            // No setter is declared, so this class offers reads only, through the usual
            // interceptor-first path. Its EntityColumn below is the only one built with the second
            // flag true.
            get
            {
                System.Guid value;
                if (this.GetInterceptor("ItemAmendmentTaxlineResponseID", GetItemAmendmentTaxlineResponseIDImpl, out value))
                    return value;
                return GetItemAmendmentTaxlineResponseIDImpl();
            }
        }

        private System.Guid GetItemAmendmentTaxlineResponseIDImpl()
        {
            // Passes false as the nullable flag and unboxes straight to Guid. A null returned by
            // GetColumnValue would throw NullReferenceException at this cast, so the getter works
            // only when a boxed Guid comes back.
            return ((System.Guid)(this.GetColumnValue(ItemAmendmentTaxlineResponseIDColumn, typeof(System.Guid), false)));
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the ItemResponseID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn ItemResponseIDColumn
        {
            get
            {
                // Same forwarding as the other column properties. Both ItemResponseID and the
                // ItemResponse relation setter reach the column through here.
                return TypedTable.ItemResponseIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the itemresponseid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid ItemResponseID
        {
            // Non-nullable like the key, but unlike the key this property has a setter. Assigning
            // it writes the same column that the ItemResponse relation setter writes.
            get
            {
                System.Guid value;
                if (this.GetInterceptor("ItemResponseID", GetItemResponseIDImpl, out value))
                    return value;
                return GetItemResponseIDImpl();
            }
            set
            {
                if (!this.SetInterceptor("ItemResponseID", value, SetItemResponseIDImpl))
                    SetItemResponseIDImpl(value);
            }
        }

        private System.Guid GetItemResponseIDImpl()
        {
            // The type argument and the cast are both Guid. A boxed value of any other type would
            // throw InvalidCastException on unboxing, so the two must stay matched.
            return ((System.Guid)(this.GetColumnValue(ItemResponseIDColumn, typeof(System.Guid), false)));
        }

        private void SetItemResponseIDImpl(System.Guid value)
        {
            // Stores the Guid as given. Unlike SetItemResponseImpl, nothing here raises
            // PropertyChanged or involves a parent entity.
            this.SetColumnValue(ItemResponseIDColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the PreviousTaxTypeID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PreviousTaxTypeIDColumn
        {
            get
            {
                return TypedTable.PreviousTaxTypeIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the previoustaxtypeid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> PreviousTaxTypeID
        {
            // Nullable, so a row with no previous tax type reads back as a Guid? without a value,
            // not as an exception.
            get
            {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("PreviousTaxTypeID", GetPreviousTaxTypeIDImpl, out value))
                    return value;
                return GetPreviousTaxTypeIDImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousTaxTypeID", value, SetPreviousTaxTypeIDImpl))
                    SetPreviousTaxTypeIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetPreviousTaxTypeIDImpl()
        {
            // The type argument is the underlying Guid, not Nullable<Guid>, and nullability is
            // carried only by the third argument. That argument is true here and false for the
            // key, ItemResponseID and RowVersion.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(PreviousTaxTypeIDColumn, typeof(System.Guid), true)));
        }

        private void SetPreviousTaxTypeIDImpl(System.Nullable<System.Guid> value)
        {
            // Boxing a Nullable<Guid> that has no value yields a null reference, so SetColumnValue
            // receives null when the caller clears this ID.
            this.SetColumnValue(PreviousTaxTypeIDColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the CurrentTaxTypeID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CurrentTaxTypeIDColumn
        {
            get
            {
                return TypedTable.CurrentTaxTypeIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the currenttaxtypeid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CurrentTaxTypeID
        {
            // Shares its column with the CurrentTaxType relation, so a value assigned here is what
            // that relation's getter follows the next time it resolves the parent.
            get
            {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("CurrentTaxTypeID", GetCurrentTaxTypeIDImpl, out value))
                    return value;
                return GetCurrentTaxTypeIDImpl();
            }
            set
            {
                if (!this.SetInterceptor("CurrentTaxTypeID", value, SetCurrentTaxTypeIDImpl))
                    SetCurrentTaxTypeIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetCurrentTaxTypeIDImpl()
        {
            // Unboxing a null to Guid? gives a Guid? without a value, and a boxed Guid gives that
            // Guid, so both outcomes of a nullable column are covered by this cast.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(CurrentTaxTypeIDColumn, typeof(System.Guid), true)));
        }

        private void SetCurrentTaxTypeIDImpl(System.Nullable<System.Guid> value)
        {
            // Assigning null here and assigning null to CurrentTaxType both end in the same
            // column. Only the relation setter uses SetNull and raises PropertyChanged.
            this.SetColumnValue(CurrentTaxTypeIDColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the PreviousMethodOfPaymentID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PreviousMethodOfPaymentIDColumn
        {
            get
            {
                return TypedTable.PreviousMethodOfPaymentIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the previousmethodofpaymentid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> PreviousMethodOfPaymentID
        {
            // Exposes the raw key behind PreviousMethodOfPayment. Reading it does not load the
            // TaxPaymentMethod, since only the relation getter calls GetParent.
            get
            {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("PreviousMethodOfPaymentID", GetPreviousMethodOfPaymentIDImpl, out value))
                    return value;
                return GetPreviousMethodOfPaymentIDImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousMethodOfPaymentID", value, SetPreviousMethodOfPaymentIDImpl))
                    SetPreviousMethodOfPaymentIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetPreviousMethodOfPaymentIDImpl()
        {
            // Nullable read of the previous payment method key, with typeof(Guid) and the nullable
            // flag true, matching the other optional foreign keys.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(PreviousMethodOfPaymentIDColumn, typeof(System.Guid), true)));
        }

        private void SetPreviousMethodOfPaymentIDImpl(System.Nullable<System.Guid> value)
        {
            // Writes the same column as SetPreviousMethodOfPaymentImpl, but without its
            // PropertyChanged event.
            this.SetColumnValue(PreviousMethodOfPaymentIDColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the CurrentMethodOfPaymentID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CurrentMethodOfPaymentIDColumn
        {
            get
            {
                return TypedTable.CurrentMethodOfPaymentIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the currentmethodofpaymentid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CurrentMethodOfPaymentID
        {
            // Raw key behind CurrentMethodOfPayment, read through the 'CurrentMethodOfPaymentID'
            // interceptor key, which is separate from the relation's own key.
            get
            {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("CurrentMethodOfPaymentID", GetCurrentMethodOfPaymentIDImpl, out value))
                    return value;
                return GetCurrentMethodOfPaymentIDImpl();
            }
            set
            {
                if (!this.SetInterceptor("CurrentMethodOfPaymentID", value, SetCurrentMethodOfPaymentIDImpl))
                    SetCurrentMethodOfPaymentIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetCurrentMethodOfPaymentIDImpl()
        {
            // Same nullable Guid read as the other optional keys. Only the column differs.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(CurrentMethodOfPaymentIDColumn, typeof(System.Guid), true)));
        }

        private void SetCurrentMethodOfPaymentIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(CurrentMethodOfPaymentIDColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the PreviousBaseQuantity field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PreviousBaseQuantityColumn
        {
            // Base quantities are stored as double, unlike the amounts further down, which use
            // decimal.
            get
            {
                return TypedTable.PreviousBaseQuantityColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the previousbasequantity value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(double))]
        public virtual System.Nullable<double> PreviousBaseQuantity
        {
            get
            {
                System.Nullable<double> value;
                if (this.GetInterceptor("PreviousBaseQuantity", GetPreviousBaseQuantityImpl, out value))
                    return value;
                return GetPreviousBaseQuantityImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousBaseQuantity", value, SetPreviousBaseQuantityImpl))
                    SetPreviousBaseQuantityImpl(value);
            }
        }

        private System.Nullable<double> GetPreviousBaseQuantityImpl()
        {
            // typeof(double) with the nullable flag true. A null unboxes to a double? without a
            // value. A boxed float or decimal would throw InvalidCastException, because unboxing
            // requires the exact stored type.
            return ((System.Nullable<double>)(this.GetColumnValue(PreviousBaseQuantityColumn, typeof(double), true)));
        }

        private void SetPreviousBaseQuantityImpl(System.Nullable<double> value)
        {
            // A Nullable<double> with no value boxes to null. Otherwise the double is boxed and
            // passed on unchanged.
            this.SetColumnValue(PreviousBaseQuantityColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the CurrentBaseQuantity field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CurrentBaseQuantityColumn
        {
            get
            {
                return TypedTable.CurrentBaseQuantityColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the currentbasequantity value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(double))]
        public virtual System.Nullable<double> CurrentBaseQuantity
        {
            // Current counterpart of PreviousBaseQuantity, on its own column and interceptor key,
            // so the two quantities are read and written independently.
            get
            {
                System.Nullable<double> value;
                if (this.GetInterceptor("CurrentBaseQuantity", GetCurrentBaseQuantityImpl, out value))
                    return value;
                return GetCurrentBaseQuantityImpl();
            }
            set
            {
                if (!this.SetInterceptor("CurrentBaseQuantity", value, SetCurrentBaseQuantityImpl))
                    SetCurrentBaseQuantityImpl(value);
            }
        }

        private System.Nullable<double> GetCurrentBaseQuantityImpl()
        {
            // Same double read as the previous quantity. Changing the storage type means changing
            // typeof(double), the cast and the DBDataType attribute together.
            return ((System.Nullable<double>)(this.GetColumnValue(CurrentBaseQuantityColumn, typeof(double), true)));
        }

        private void SetCurrentBaseQuantityImpl(System.Nullable<double> value)
        {
            this.SetColumnValue(CurrentBaseQuantityColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the PreviousTaxRateID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PreviousTaxRateIDColumn
        {
            // Raw key behind PreviousTaxRate. It writes the same PreviousTaxRateIDColumn that
            // SetPreviousTaxRateImpl writes.
            get
            {
                return TypedTable.PreviousTaxRateIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the previoustaxrateid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> PreviousTaxRateID
        {
            get
            {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("PreviousTaxRateID", GetPreviousTaxRateIDImpl, out value))
                    return value;
                return GetPreviousTaxRateIDImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousTaxRateID", value, SetPreviousTaxRateIDImpl))
                    SetPreviousTaxRateIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetPreviousTaxRateIDImpl()
        {
            // Nullable Guid read of PreviousTaxRateIDColumn, the column that the _1 TaxRate link
            // writes.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(PreviousTaxRateIDColumn, typeof(System.Guid), true)));
        }

        private void SetPreviousTaxRateIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(PreviousTaxRateIDColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the CurrentTaxRateID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CurrentTaxRateIDColumn
        {
            get
            {
                return TypedTable.CurrentTaxRateIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the currenttaxrateid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CurrentTaxRateID
        {
            // Raw key behind CurrentTaxRate. Setting it changes which TaxRate that relation's
            // setter last stored, without raising 'CurrentTaxRate'.
            get
            {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("CurrentTaxRateID", GetCurrentTaxRateIDImpl, out value))
                    return value;
                return GetCurrentTaxRateIDImpl();
            }
            set
            {
                if (!this.SetInterceptor("CurrentTaxRateID", value, SetCurrentTaxRateIDImpl))
                    SetCurrentTaxRateIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetCurrentTaxRateIDImpl()
        {
            // Reads CurrentTaxRateIDColumn with the nullable flag true, so a cleared current rate
            // comes back as a Guid? without a value.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(CurrentTaxRateIDColumn, typeof(System.Guid), true)));
        }

        private void SetCurrentTaxRateIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(CurrentTaxRateIDColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the PreviousTaxOverrideCodeID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PreviousTaxOverrideCodeIDColumn
        {
            get
            {
                return TypedTable.PreviousTaxOverrideCodeIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the previoustaxoverridecodeid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> PreviousTaxOverrideCodeID
        {
            // Raw key behind PreviousTaxOverrideCode, stored in its own column apart from
            // CurrentTaxOverrideCodeID.
            get
            {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("PreviousTaxOverrideCodeID", GetPreviousTaxOverrideCodeIDImpl, out value))
                    return value;
                return GetPreviousTaxOverrideCodeIDImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousTaxOverrideCodeID", value, SetPreviousTaxOverrideCodeIDImpl))
                    SetPreviousTaxOverrideCodeIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetPreviousTaxOverrideCodeIDImpl()
        {
            // Nullable Guid read, consistent with PreviousTaxOverrideCodeIDEntityColumn, which is
            // built with its first flag true.
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(PreviousTaxOverrideCodeIDColumn, typeof(System.Guid), true)));
        }

        private void SetPreviousTaxOverrideCodeIDImpl(System.Nullable<System.Guid> value)
        {
            this.SetColumnValue(PreviousTaxOverrideCodeIDColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the CurrentTaxOverrideCodeID field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CurrentTaxOverrideCodeIDColumn
        {
            get
            {
                return TypedTable.CurrentTaxOverrideCodeIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the currenttaxoverridecodeid value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Nullable<System.Guid> CurrentTaxOverrideCodeID
        {
            // Raw key behind CurrentTaxOverrideCode. Reads and writes here bypass the parent
            // entity entirely.
            get
            {
                System.Nullable<System.Guid> value;
                if (this.GetInterceptor("CurrentTaxOverrideCodeID", GetCurrentTaxOverrideCodeIDImpl, out value))
                    return value;
                return GetCurrentTaxOverrideCodeIDImpl();
            }
            set
            {
                if (!this.SetInterceptor("CurrentTaxOverrideCodeID", value, SetCurrentTaxOverrideCodeIDImpl))
                    SetCurrentTaxOverrideCodeIDImpl(value);
            }
        }

        private System.Nullable<System.Guid> GetCurrentTaxOverrideCodeIDImpl()
        {
            return ((System.Nullable<System.Guid>)(this.GetColumnValue(CurrentTaxOverrideCodeIDColumn, typeof(System.Guid), true)));
        }

        private void SetCurrentTaxOverrideCodeIDImpl(System.Nullable<System.Guid> value)
        {
            // Stores the boxed Guid? into CurrentTaxOverrideCodeIDColumn. No PropertyChanged is
            // raised for either this name or 'CurrentTaxOverrideCode'.
            this.SetColumnValue(CurrentTaxOverrideCodeIDColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the PreviousRevenueAmount field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PreviousRevenueAmountColumn
        {
            get
            {
                return TypedTable.PreviousRevenueAmountColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the previousrevenueamount value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(decimal))]
        public virtual System.Nullable<decimal> PreviousRevenueAmount
        {
            // Monetary values use decimal rather than the double used for quantities, so the two
            // kinds of field are not interchangeable through these properties.
            get
            {
                System.Nullable<decimal> value;
                if (this.GetInterceptor("PreviousRevenueAmount", GetPreviousRevenueAmountImpl, out value))
                    return value;
                return GetPreviousRevenueAmountImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousRevenueAmount", value, SetPreviousRevenueAmountImpl))
                    SetPreviousRevenueAmountImpl(value);
            }
        }

        private System.Nullable<decimal> GetPreviousRevenueAmountImpl()
        {
            // Unboxing works only for a boxed decimal or null. For example, a stored 12.50m comes
            // back as 12.50m, a null from GetColumnValue comes back as a decimal? without a value,
            // and a boxed double 12.5 would throw InvalidCastException.
            return ((System.Nullable<decimal>)(this.GetColumnValue(PreviousRevenueAmountColumn, typeof(decimal), true)));
        }

        private void SetPreviousRevenueAmountImpl(System.Nullable<decimal> value)
        {
            // A decimal? with no value boxes to null. Otherwise the decimal, scale included, is
            // passed on unchanged.
            this.SetColumnValue(PreviousRevenueAmountColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the CurrentRevenueAmount field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CurrentRevenueAmountColumn
        {
            get
            {
                return TypedTable.CurrentRevenueAmountColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the currentrevenueamount value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(decimal))]
        public virtual System.Nullable<decimal> CurrentRevenueAmount
        {
            // Current counterpart of PreviousRevenueAmount. Each has its own column and
            // interceptor key, so updating one leaves the other as it was.
            get
            {
                System.Nullable<decimal> value;
                if (this.GetInterceptor("CurrentRevenueAmount", GetCurrentRevenueAmountImpl, out value))
                    return value;
                return GetCurrentRevenueAmountImpl();
            }
            set
            {
                if (!this.SetInterceptor("CurrentRevenueAmount", value, SetCurrentRevenueAmountImpl))
                    SetCurrentRevenueAmountImpl(value);
            }
        }

        private System.Nullable<decimal> GetCurrentRevenueAmountImpl()
        {
            // Same decimal read as the previous amount. The typeof(decimal) argument, the cast and
            // the DBDataType attribute must agree.
            return ((System.Nullable<decimal>)(this.GetColumnValue(CurrentRevenueAmountColumn, typeof(decimal), true)));
        }

        private void SetCurrentRevenueAmountImpl(System.Nullable<decimal> value)
        {
            this.SetColumnValue(CurrentRevenueAmountColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the PreviousTaxBaseAmount field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn PreviousTaxBaseAmountColumn
        {
            get
            {
                return TypedTable.PreviousTaxBaseAmountColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the previoustaxbaseamount value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(decimal))]
        public virtual System.Nullable<decimal> PreviousTaxBaseAmount
        {
            // Previous tax base amount, held separately from the revenue amount even though both
            // are nullable decimals.
            get
            {
                System.Nullable<decimal> value;
                if (this.GetInterceptor("PreviousTaxBaseAmount", GetPreviousTaxBaseAmountImpl, out value))
                    return value;
                return GetPreviousTaxBaseAmountImpl();
            }
            set
            {
                if (!this.SetInterceptor("PreviousTaxBaseAmount", value, SetPreviousTaxBaseAmountImpl))
                    SetPreviousTaxBaseAmountImpl(value);
            }
        }

        private System.Nullable<decimal> GetPreviousTaxBaseAmountImpl()
        {
            // Nullable decimal read. A boxed int or double in this column would throw at the cast,
            // since unboxing does not convert between numeric types.
            return ((System.Nullable<decimal>)(this.GetColumnValue(PreviousTaxBaseAmountColumn, typeof(decimal), true)));
        }

        private void SetPreviousTaxBaseAmountImpl(System.Nullable<decimal> value)
        {
            this.SetColumnValue(PreviousTaxBaseAmountColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the CurrentTaxBaseAmount field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CurrentTaxBaseAmountColumn
        {
            get
            {
                return TypedTable.CurrentTaxBaseAmountColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the currenttaxbaseamount value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(decimal))]
        public virtual System.Nullable<decimal> CurrentTaxBaseAmount
        {
            // Current counterpart of PreviousTaxBaseAmount, read interceptor-first under the key
            // 'CurrentTaxBaseAmount'.
            get
            {
                System.Nullable<decimal> value;
                if (this.GetInterceptor("CurrentTaxBaseAmount", GetCurrentTaxBaseAmountImpl, out value))
                    return value;
                return GetCurrentTaxBaseAmountImpl();
            }
            set
            {
                if (!this.SetInterceptor("CurrentTaxBaseAmount", value, SetCurrentTaxBaseAmountImpl))
                    SetCurrentTaxBaseAmountImpl(value);
            }
        }

        private System.Nullable<decimal> GetCurrentTaxBaseAmountImpl()
        {
            // Same decimal read pattern, on CurrentTaxBaseAmountColumn.
            return ((System.Nullable<decimal>)(this.GetColumnValue(CurrentTaxBaseAmountColumn, typeof(decimal), true)));
        }

        private void SetCurrentTaxBaseAmountImpl(System.Nullable<decimal> value)
        {
            // Writes the boxed value. Like every scalar setter here, it raises no PropertyChanged
            // itself.
            this.SetColumnValue(CurrentTaxBaseAmountColumn, value);
        }
        
        /// <summary>
        /// Gets the underlying DataColumn for the RowVersion field.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn RowVersionColumn
        {
            get
            {
                return TypedTable.RowVersionColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the rowversion value for this row.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            // Non-nullable int, read and written through the interceptor key 'RowVersion' like the
            // other fields.
            get
            {
                int value;
                if (this.GetInterceptor("RowVersion", GetRowVersionImpl, out value))
                    return value;
                return GetRowVersionImpl();
            }
            set
            {
                if (!this.SetInterceptor("RowVersion", value, SetRowVersionImpl))
                    SetRowVersionImpl(value);
            }
        }

        private int GetRowVersionImpl()
        {
            // Passes false as the nullable flag and unboxes straight to int. A boxed long or a
            // null would throw at this cast, so the column must yield a boxed int.
            return ((int)(this.GetColumnValue(RowVersionColumn, typeof(int), false)));
        }

        private void SetRowVersionImpl(int value)
        {
            // The public setter writes the int straight to the column. RowVersionEntityColumn
            // below is built with its first flag false, as are the key and ItemResponseID columns,
            // which are the other two non-nullable properties.
            this.SetColumnValue(RowVersionColumn, value);
        }
        
        /// <summary>
        /// The EntityColumn for the ItemAmendmentTaxlineResponseID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn ItemAmendmentTaxlineResponseIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "ItemAmendmentTaxlineResponseID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the ItemResponseID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn ItemResponseIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "ItemResponseID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the PreviousTaxTypeID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn PreviousTaxTypeIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "PreviousTaxTypeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the CurrentTaxTypeID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CurrentTaxTypeIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "CurrentTaxTypeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the PreviousMethodOfPaymentID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn PreviousMethodOfPaymentIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "PreviousMethodOfPaymentID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the CurrentMethodOfPaymentID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CurrentMethodOfPaymentIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "CurrentMethodOfPaymentID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the PreviousBaseQuantity field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn PreviousBaseQuantityEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "PreviousBaseQuantity", typeof(double), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the CurrentBaseQuantity field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CurrentBaseQuantityEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "CurrentBaseQuantity", typeof(double), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the PreviousTaxRateID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn PreviousTaxRateIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "PreviousTaxRateID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the CurrentTaxRateID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CurrentTaxRateIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "CurrentTaxRateID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the PreviousTaxOverrideCodeID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn PreviousTaxOverrideCodeIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "PreviousTaxOverrideCodeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the CurrentTaxOverrideCodeID field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CurrentTaxOverrideCodeIDEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "CurrentTaxOverrideCodeID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the PreviousRevenueAmount field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn PreviousRevenueAmountEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "PreviousRevenueAmount", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the CurrentRevenueAmount field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CurrentRevenueAmountEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "CurrentRevenueAmount", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the PreviousTaxBaseAmount field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn PreviousTaxBaseAmountEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "PreviousTaxBaseAmount", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the CurrentTaxBaseAmount field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CurrentTaxBaseAmountEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "CurrentTaxBaseAmount", typeof(decimal), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// The EntityColumn for the RowVersion field.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = 
            new FensaFen.Persistence.EntityColumn(typeof(ItemAmendmentTaxlineResponse), "RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    }
}
