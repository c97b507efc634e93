/*
 * Defines the abstract typed data row for one declaration item, exposing its table columns as
 * typed properties and its relations as parent and child entity properties. Every getter and
 * setter first offers the call to the base class interceptor, which is handed the matching private
 * Impl method as a delegate. If the interceptor reports that it did not handle the call, the Impl
 * runs directly. Column Impls read and write through the row's typed table, parent Impls go
 * through GetParent with the persistence manager's default query strategy, and child Impls go
 * through GetManagedChildren. Each relation setter and its matching ID property write the same
 * foreign-key column.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;


    /// <summary>
    /// Abstract and serializable, so rows are created as a concrete subclass by the typed table. It
    /// adds item-specific columns and relations on top of CYRETIXBusinessObject and implements
    /// IRdbEntity.
    /// </summary>
    [Serializable()]
    public abstract class NctsDeclarationItemDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Takes the DataRowBuilder that ADO.NET passes when a table creates a row and only
        /// forwards it to the base, so no column has a value set here.
        /// </summary>
        protected NctsDeclarationItemDataRow(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder)
        {
        }

        /// <summary>
        /// Gets the <see cref='NctsDeclarationItemDataTable'/> instance to which this row belongs.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new NctsDeclarationItemDataTable TypedTable
        {
            // Every column accessor below goes through this property, so they all need the row to
            // belong to the typed item table.
            get
            {
                // This is an explicit cast of the base Table, so a row attached to any other table
                // type throws InvalidCastException here instead of returning null.
                return ((NctsDeclarationItemDataTable)(this.Table));
            }
        }

        /// <summary>
        /// Static and hiding the base member with new, so the type you get depends on the
        /// compile-time type the call is made through, not on the runtime row.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        static public new Type GetTableType()
        {
            return typeof(NctsDeclarationItemDataTable);
        }

        /// <summary>
        /// Virtual hook that returns an empty string in this class. Subclasses override it to
        /// supply a different clause.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Virtual hook that returns false here; a subclass can override it to return true.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Parent relation to Country for the destination. The attribute's name string matches the
        /// EntityRelations member used in GetDestinationCountryImpl, so rename both together.
        /// </summary>
        [RelationProperty("DestinationCountry_NctsDeclarationItem", QueryDirection.ParentQuery)]
        public virtual Country DestinationCountry
        {
            get
            {
                Country result;
                // The string literal must equal the property name for the interceptor to match
                // this property. If the interceptor returns true, its out result is used and the
                // Impl is not called from this branch.
                if (this.GetInterceptor<Country>("DestinationCountry", new PropertyGetterCore<Country>(this.GetDestinationCountryImpl), out result))
                {
                    return result;
                }
                else
                {
                    // Fallback when the interceptor did not handle the read: the parent is loaded
                    // directly.
                    return this.GetDestinationCountryImpl();
                }
            }

            set
            {
                // A false result from SetInterceptor means the value was not applied, so the Impl
                // is called directly to write it.
                if (!this.SetInterceptor<Country>("DestinationCountry", value, new PropertySetterCore<Country>(this.SetDestinationCountryImpl)))
                {
                    this.SetDestinationCountryImpl(value);
                }
            }
        }

        private Country GetDestinationCountryImpl()
        {
            // Resolves the parent through the relation using the persistence manager's default
            // query strategy, so how the lookup is done follows that manager setting, not this
            // row.
            return this.GetParent<Country>(EntityRelations.DestinationCountry_NctsDeclarationItem, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDestinationCountryImpl(Country value)
        {
            // A null country clears the foreign key rather than leaving the old reference in
            // place.
            if ((value == null))
            {
                this.SetNull(this.DestinationCountryIDColumn);
            }
            else
            {
                // Hands SetColumnValue the item's foreign-key column, the country and that
                // country's CountryIDColumn. This is the same column the DestinationCountryID
                // property reads and writes.
                this.SetColumnValue(this.DestinationCountryIDColumn, value, value.CountryIDColumn);
            }
            // Raised after either branch, so clearing and assigning both notify listeners under
            // the relation name "DestinationCountry", not under the ID column's name.
            this.OnPropertyChanged(new PropertyChangedEventArgs("DestinationCountry"));
        }

        /// <summary>
        /// Parent relation to Country for dispatch. It uses the same Country type as
        /// DestinationCountry but a separate relation and foreign-key column, so the two can point
        /// to different countries.
        /// </summary>
        [RelationProperty("DispatchCountry_NctsDeclarationItem", QueryDirection.ParentQuery)]
        public virtual Country DispatchCountry
        {
            get
            {
                Country result;
                // The interceptor key "DispatchCountry" must stay in step with the property name,
                // just as it must for every other intercepted member.
                if (this.GetInterceptor<Country>("DispatchCountry", new PropertyGetterCore<Country>(this.GetDispatchCountryImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetDispatchCountryImpl();
                }
            }

            set
            {
                // As with every setter here, the Impl runs only when SetInterceptor returns false.
                if (!this.SetInterceptor<Country>("DispatchCountry", value, new PropertySetterCore<Country>(this.SetDispatchCountryImpl)))
                {
                    this.SetDispatchCountryImpl(value);
                }
            }
        }

        private Country GetDispatchCountryImpl()
        {
            // Uses the DispatchCountry_NctsDeclarationItem relation. If a relation from the other
            // Country property were pasted here, the item would quietly return the wrong country.
            return this.GetParent<Country>(EntityRelations.DispatchCountry_NctsDeclarationItem, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDispatchCountryImpl(Country value)
        {
            // Assigning null sets DispatchCountryIDColumn to null rather than skipping the write.
            if ((value == null))
            {
                this.SetNull(this.DispatchCountryIDColumn);
            }
            else
            {
                // The foreign key and the parent key column are passed together, so
                // DispatchCountryID sees the change on its next read.
                this.SetColumnValue(this.DispatchCountryIDColumn, value, value.CountryIDColumn);
            }
            // Notification uses the relation property name and fires for both the null and the
            // non-null case.
            this.OnPropertyChanged(new PropertyChangedEventArgs("DispatchCountry"));
        }

        /// <summary>
        /// Parent relation to the declaration header. Its foreign-key column is non-nullable in
        /// NctsDeclarationHeaderID, but this setter still accepts null.
        /// </summary>
        [RelationProperty("NctsDeclarationHeader_NctsDeclarationItem", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationHeader NctsDeclarationHeader
        {
            get
            {
                NctsDeclarationHeader result;
                if (this.GetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", new PropertyGetterCore<NctsDeclarationHeader>(this.GetNctsDeclarationHeaderImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsDeclarationHeaderImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<NctsDeclarationHeader>("NctsDeclarationHeader", value, new PropertySetterCore<NctsDeclarationHeader>(this.SetNctsDeclarationHeaderImpl)))
                {
                    this.SetNctsDeclarationHeaderImpl(value);
                }
            }
        }

        private NctsDeclarationHeader GetNctsDeclarationHeaderImpl()
        {
            // Looks up the owning header through the header-to-item relation with the default
            // query strategy.
            return this.GetParent<NctsDeclarationHeader>(EntityRelations.NctsDeclarationHeader_NctsDeclarationItem, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsDeclarationHeaderImpl(NctsDeclarationHeader value)
        {
            if ((value == null))
            {
                // For a null header this calls SetNull on a column whose ID property is a plain
                // Guid, so a later read of NctsDeclarationHeaderID unboxes whatever GetColumnValue
                // returns for it.
                this.SetNull(this.NctsDeclarationHeaderIDColumn);
            }
            else
            {
                // Here the header's own key column shares its name with the item's foreign-key
                // column, but the two are taken from different rows: the first from this item, the
                // second from the header.
                this.SetColumnValue(this.NctsDeclarationHeaderIDColumn, value, value.NctsDeclarationHeaderIDColumn);
            }
            // Raised under "NctsDeclarationHeader" whichever branch ran.
            this.OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationHeader"));
        }

        /// <summary>
        /// Child relation: the item is the parent, so QueryDirection is ChildQuery and there is no
        /// setter. Changes to the list go through the child rows themselves.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsDeclarationItemContainer", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationItemContainer> NctsDeclarationItemContainers
        {
            get
            {
                ReadOnlyEntityList<NctsDeclarationItemContainer> result;
                // Uses the same get-only interceptor pattern as the parent properties, with a
                // ReadOnlyEntityList as the result type.
                if (this.GetInterceptor<ReadOnlyEntityList<NctsDeclarationItemContainer>>("NctsDeclarationItemContainers", new PropertyGetterCore<ReadOnlyEntityList<NctsDeclarationItemContainer>>(this.GetNctsDeclarationItemContainersImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsDeclarationItemContainersImpl();
                }
            }
        }

        private ReadOnlyEntityList<NctsDeclarationItemContainer> GetNctsDeclarationItemContainersImpl()
        {
            // Fetches children through GetManagedChildren with the item-to-container relation. No
            // query strategy is passed here, unlike the parent lookups.
            return this.GetManagedChildren<NctsDeclarationItemContainer>(EntityRelations.NctsDeclarationItem_NctsDeclarationItemContainer);
        }

        /// <summary>
        /// Read-only child list of parties attached to this item.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsDeclarationItemParty", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationItemParty> NctsDeclarationItemParties
        {
            get
            {
                ReadOnlyEntityList<NctsDeclarationItemParty> result;
                // The key "NctsDeclarationItemParties" must match the property name for the
                // interceptor to match this property.
                if (this.GetInterceptor<ReadOnlyEntityList<NctsDeclarationItemParty>>("NctsDeclarationItemParties", new PropertyGetterCore<ReadOnlyEntityList<NctsDeclarationItemParty>>(this.GetNctsDeclarationItemPartiesImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsDeclarationItemPartiesImpl();
                }
            }
        }

        private ReadOnlyEntityList<NctsDeclarationItemParty> GetNctsDeclarationItemPartiesImpl()
        {
            // Gets the parties through the NctsDeclarationItem_NctsDeclarationItemParty relation.
            return this.GetManagedChildren<NctsDeclarationItemParty>(EntityRelations.NctsDeclarationItem_NctsDeclarationItemParty);
        }

        /// <summary>
        /// Parent relation to the declaration type, stored in the nullable
        /// NctsDeclarationTypeIDColumn.
        /// </summary>
        [RelationProperty("NctsDeclarationType_NctsDeclarationItem", QueryDirection.ParentQuery)]
        public virtual NctsDeclarationType NctsDeclarationType
        {
            get
            {
                NctsDeclarationType result;
                if (this.GetInterceptor<NctsDeclarationType>("NctsDeclarationType", new PropertyGetterCore<NctsDeclarationType>(this.GetNctsDeclarationTypeImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsDeclarationTypeImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<NctsDeclarationType>("NctsDeclarationType", value, new PropertySetterCore<NctsDeclarationType>(this.SetNctsDeclarationTypeImpl)))
                {
                    this.SetNctsDeclarationTypeImpl(value);
                }
            }
        }

        private NctsDeclarationType GetNctsDeclarationTypeImpl()
        {
            // Loads the type row through the type-to-item relation using the default query
            // strategy.
            return this.GetParent<NctsDeclarationType>(EntityRelations.NctsDeclarationType_NctsDeclarationItem, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsDeclarationTypeImpl(NctsDeclarationType value)
        {
            if ((value == null))
            {
                // A null type clears NctsDeclarationTypeIDColumn. That column's ID property is
                // Nullable<Guid>, so a null value there is expected.
                this.SetNull(this.NctsDeclarationTypeIDColumn);
            }
            else
            {
                // Writes the foreign key from the type's key column, then falls through to the
                // notification below.
                this.SetColumnValue(this.NctsDeclarationTypeIDColumn, value, value.NctsDeclarationTypeIDColumn);
            }
            // Notifies under "NctsDeclarationType". The NctsDeclarationTypeID setter does not
            // raise this itself.
            this.OnPropertyChanged(new PropertyChangedEventArgs("NctsDeclarationType"));
        }

        /// <summary>
        /// Read-only child list of documents belonging to the item.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsDocument", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDocument> NctsDocuments
        {
            get
            {
                ReadOnlyEntityList<NctsDocument> result;
                // Intercepted read keyed by "NctsDocuments"; falls back to GetNctsDocumentsImpl
                // when not handled.
                if (this.GetInterceptor<ReadOnlyEntityList<NctsDocument>>("NctsDocuments", new PropertyGetterCore<ReadOnlyEntityList<NctsDocument>>(this.GetNctsDocumentsImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsDocumentsImpl();
                }
            }
        }

        private ReadOnlyEntityList<NctsDocument> GetNctsDocumentsImpl()
        {
            // Gets documents through the NctsDeclarationItem_NctsDocument relation.
            return this.GetManagedChildren<NctsDocument>(EntityRelations.NctsDeclarationItem_NctsDocument);
        }

        /// <summary>
        /// Read-only child list of packages for this item.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsPackage", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsPackage> NctsPackages
        {
            get
            {
                ReadOnlyEntityList<NctsPackage> result;
                // The interceptor gets first chance at the package list; the Impl is the fallback.
                if (this.GetInterceptor<ReadOnlyEntityList<NctsPackage>>("NctsPackages", new PropertyGetterCore<ReadOnlyEntityList<NctsPackage>>(this.GetNctsPackagesImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsPackagesImpl();
                }
            }
        }

        private ReadOnlyEntityList<NctsPackage> GetNctsPackagesImpl()
        {
            // Gets packages through the NctsDeclarationItem_NctsPackage relation.
            return this.GetManagedChildren<NctsPackage>(EntityRelations.NctsDeclarationItem_NctsPackage);
        }

        /// <summary>
        /// Read-only child list of previous documents, kept separate from NctsDocuments by its own
        /// relation.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsPreviousDocument", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsPreviousDocument> NctsPreviousDocuments
        {
            get
            {
                ReadOnlyEntityList<NctsPreviousDocument> result;
                // Keyed "NctsPreviousDocuments"; keep the key in step with the property name.
                if (this.GetInterceptor<ReadOnlyEntityList<NctsPreviousDocument>>("NctsPreviousDocuments", new PropertyGetterCore<ReadOnlyEntityList<NctsPreviousDocument>>(this.GetNctsPreviousDocumentsImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsPreviousDocumentsImpl();
                }
            }
        }

        private ReadOnlyEntityList<NctsPreviousDocument> GetNctsPreviousDocumentsImpl()
        {
            // Gets previous documents through the NctsDeclarationItem_NctsPreviousDocument
            // relation.
            return this.GetManagedChildren<NctsPreviousDocument>(EntityRelations.NctsDeclarationItem_NctsPreviousDocument);
        }

        /// <summary>
        /// Read-only child list whose property name SensitiveGoodses is used as-is in the
        /// interceptor key below.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_SensitiveGoods", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<SensitiveGoods> SensitiveGoodses
        {
            get
            {
                ReadOnlyEntityList<SensitiveGoods> result;
                // The key string "SensitiveGoodses" must match the property name exactly,
                // including the plural spelling.
                if (this.GetInterceptor<ReadOnlyEntityList<SensitiveGoods>>("SensitiveGoodses", new PropertyGetterCore<ReadOnlyEntityList<SensitiveGoods>>(this.GetSensitiveGoodsesImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetSensitiveGoodsesImpl();
                }
            }
        }

        private ReadOnlyEntityList<SensitiveGoods> GetSensitiveGoodsesImpl()
        {
            // Gets the children through the NctsDeclarationItem_SensitiveGoods relation.
            return this.GetManagedChildren<SensitiveGoods>(EntityRelations.NctsDeclarationItem_SensitiveGoods);
        }

        /// <summary>
        /// Read-only child list of special mentions for this item.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_SpecialMention", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<SpecialMention> SpecialMentions
        {
            get
            {
                ReadOnlyEntityList<SpecialMention> result;
                // Intercepted read keyed by "SpecialMentions".
                if (this.GetInterceptor<ReadOnlyEntityList<SpecialMention>>("SpecialMentions", new PropertyGetterCore<ReadOnlyEntityList<SpecialMention>>(this.GetSpecialMentionsImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetSpecialMentionsImpl();
                }
            }
        }

        private ReadOnlyEntityList<SpecialMention> GetSpecialMentionsImpl()
        {
            // Gets special mentions through the NctsDeclarationItem_SpecialMention relation.
            return this.GetManagedChildren<SpecialMention>(EntityRelations.NctsDeclarationItem_SpecialMention);
        }

        /// <summary>
        /// Parent relation to the payment method, stored in the nullable MethodOfPaymentIDColumn.
        /// </summary>
        [RelationProperty("MethodOfPayment_NctsDeclarationItem", QueryDirection.ParentQuery)]
        public virtual MethodOfPayment MethodOfPayment
        {
            get
            {
                MethodOfPayment result;
                // Follows the same pattern as the other parents: the interceptor result is used if
                // handled, otherwise the Impl loads the parent.
                if (this.GetInterceptor<MethodOfPayment>("MethodOfPayment", new PropertyGetterCore<MethodOfPayment>(this.GetMethodOfPaymentImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetMethodOfPaymentImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<MethodOfPayment>("MethodOfPayment", value, new PropertySetterCore<MethodOfPayment>(this.SetMethodOfPaymentImpl)))
                {
                    this.SetMethodOfPaymentImpl(value);
                }
            }
        }

        private MethodOfPayment GetMethodOfPaymentImpl()
        {
            // Loads the payment method through the default query strategy.
            return this.GetParent<MethodOfPayment>(EntityRelations.MethodOfPayment_NctsDeclarationItem, this.PersistenceManager.DefaultQueryStrategy);
        }

        private void SetMethodOfPaymentImpl(MethodOfPayment value)
        {
            if ((value == null))
            {
                // Clearing the relation sets the foreign key to null, so MethodOfPaymentID reads
                // as having no value afterwards.
                this.SetNull(this.MethodOfPaymentIDColumn);
            }
            else
            {
                // Writes the foreign key from the payment method's own key column.
                this.SetColumnValue(this.MethodOfPaymentIDColumn, value, value.MethodOfPaymentIDColumn);
            }
            // Notifies under "MethodOfPayment" after either branch.
            this.OnPropertyChanged(new PropertyChangedEventArgs("MethodOfPayment"));
        }

        /// <summary>
        /// Read-only child list of control results for this item.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsDeclarationItemResultsOfControl", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsDeclarationItemResultsOfControl> NctsDeclarationItemResultsOfControls
        {
            get
            {
                ReadOnlyEntityList<NctsDeclarationItemResultsOfControl> result;
                // Keyed "NctsDeclarationItemResultsOfControls"; falls back to the Impl when not
                // handled.
                if (this.GetInterceptor<ReadOnlyEntityList<NctsDeclarationItemResultsOfControl>>("NctsDeclarationItemResultsOfControls", new PropertyGetterCore<ReadOnlyEntityList<NctsDeclarationItemResultsOfControl>>(this.GetNctsDeclarationItemResultsOfControlsImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsDeclarationItemResultsOfControlsImpl();
                }
            }
        }

        private ReadOnlyEntityList<NctsDeclarationItemResultsOfControl> GetNctsDeclarationItemResultsOfControlsImpl()
        {
            // Gets the results through the NctsDeclarationItem_NctsDeclarationItemResultsOfControl
            // relation.
            return this.GetManagedChildren<NctsDeclarationItemResultsOfControl>(EntityRelations.NctsDeclarationItem_NctsDeclarationItemResultsOfControl);
        }

        /// <summary>
        /// Read-only child list of unloading remark items that reference this item.
        /// </summary>
        [RelationProperty("NctsDeclarationItem_NctsUnloadingRemarksItem", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<NctsUnloadingRemarksItem> NctsUnloadingRemarksItems
        {
            get
            {
                ReadOnlyEntityList<NctsUnloadingRemarksItem> result;
                // Intercepted read keyed by "NctsUnloadingRemarksItems".
                if (this.GetInterceptor<ReadOnlyEntityList<NctsUnloadingRemarksItem>>("NctsUnloadingRemarksItems", new PropertyGetterCore<ReadOnlyEntityList<NctsUnloadingRemarksItem>>(this.GetNctsUnloadingRemarksItemsImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsUnloadingRemarksItemsImpl();
                }
            }
        }

        private ReadOnlyEntityList<NctsUnloadingRemarksItem> GetNctsUnloadingRemarksItemsImpl()
        {
            // Gets them through the NctsDeclarationItem_NctsUnloadingRemarksItem relation.
            return this.GetManagedChildren<NctsUnloadingRemarksItem>(EntityRelations.NctsDeclarationItem_NctsUnloadingRemarksItem);
        }

        /// <summary>
        /// Exposes the typed table's key column so the ID getter and callers can address it without
        /// a name lookup. Virtual, so a subclass can redirect it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationItemIDColumn
        {
            get
            {
                return TypedTable.NctsDeclarationItemIDColumn;
            }
        }

        /// <summary>
        /// The key property has a getter only, so the key cannot be changed through this class once
        /// the row exists.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid NctsDeclarationItemID
        {
            get
            {
                Guid result;
                // The interceptor may return a substitute key; otherwise the Impl reads the
                // column.
                if (this.GetInterceptor<Guid>("NctsDeclarationItemID", new PropertyGetterCore<Guid>(this.GetNctsDeclarationItemIDImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsDeclarationItemIDImpl();
                }
            }
        }

        private Guid GetNctsDeclarationItemIDImpl()
        {
            // Passes false for the nullable flag and unboxes straight to Guid, so the column must
            // hold a Guid when read.
            return ((Guid)(this.GetColumnValue(this.NctsDeclarationItemIDColumn, typeof(Guid), false)));
        }

        /// <summary>
        /// Foreign-key column shared with the NctsDeclarationHeader relation property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationHeaderIDColumn
        {
            get
            {
                return TypedTable.NctsDeclarationHeaderIDColumn;
            }
        }

        /// <summary>
        /// Non-nullable Guid, unlike the other foreign keys in this class.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid NctsDeclarationHeaderID
        {
            get
            {
                Guid result;
                if (this.GetInterceptor<Guid>("NctsDeclarationHeaderID", new PropertyGetterCore<Guid>(this.GetNctsDeclarationHeaderIDImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsDeclarationHeaderIDImpl();
                }
            }

            // Writing the ID here changes the same column the NctsDeclarationHeader relation
            // resolves, but without raising the PropertyChanged that the relation setter raises.
            set
            {
                if (!this.SetInterceptor<Guid>("NctsDeclarationHeaderID", value, new PropertySetterCore<Guid>(this.SetNctsDeclarationHeaderIDImpl)))
                {
                    this.SetNctsDeclarationHeaderIDImpl(value);
                }
            }
        }

        private Guid GetNctsDeclarationHeaderIDImpl()
        {
            // Reads with the nullable flag false and unboxes to Guid, so a cleared header key does
            // not map to a null result here.
            return ((Guid)(this.GetColumnValue(this.NctsDeclarationHeaderIDColumn, typeof(Guid), false)));
        }

        private void SetNctsDeclarationHeaderIDImpl(Guid value)
        {
            // Writes the raw Guid to the header key column.
            this.SetColumnValue(this.NctsDeclarationHeaderIDColumn, value);
        }

        /// <summary>
        /// Foreign-key column behind the NctsDeclarationType relation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsDeclarationTypeIDColumn
        {
            get
            {
                return TypedTable.NctsDeclarationTypeIDColumn;
            }
        }

        /// <summary>
        /// Nullable&lt;Guid&gt;, so a missing declaration type is a normal state.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Nullable<Guid> NctsDeclarationTypeID
        {
            get
            {
                Nullable<Guid> result;
                if (this.GetInterceptor<Nullable<Guid>>("NctsDeclarationTypeID", new PropertyGetterCore<Nullable<Guid>>(this.GetNctsDeclarationTypeIDImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNctsDeclarationTypeIDImpl();
                }
            }

            set
            {
                // Same interceptor-then-fallback pattern as the other writable properties.
                if (!this.SetInterceptor<Nullable<Guid>>("NctsDeclarationTypeID", value, new PropertySetterCore<Nullable<Guid>>(this.SetNctsDeclarationTypeIDImpl)))
                {
                    this.SetNctsDeclarationTypeIDImpl(value);
                }
            }
        }

        private Nullable<Guid> GetNctsDeclarationTypeIDImpl()
        {
            // Passes true for the nullable flag and casts to Nullable<Guid>. The reads for
            // DestinationCountryID, DispatchCountryID and MethodOfPaymentID follow the same form.
            return ((Nullable<Guid>)(this.GetColumnValue(this.NctsDeclarationTypeIDColumn, typeof(Guid), true)));
        }

        private void SetNctsDeclarationTypeIDImpl(Nullable<Guid> value)
        {
            // Writes the nullable value as given. Passing null goes through SetColumnValue here
            // rather than through SetNull as the relation setter does.
            this.SetColumnValue(this.NctsDeclarationTypeIDColumn, value);
        }

        /// <summary>
        /// Foreign-key column behind the DestinationCountry relation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DestinationCountryIDColumn
        {
            get
            {
                return TypedTable.DestinationCountryIDColumn;
            }
        }

        /// <summary>
        /// Nullable Guid of the destination country; changing it alters what DestinationCountry
        /// returns on its next read.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Nullable<Guid> DestinationCountryID
        {
            get
            {
                Nullable<Guid> result;
                if (this.GetInterceptor<Nullable<Guid>>("DestinationCountryID", new PropertyGetterCore<Nullable<Guid>>(this.GetDestinationCountryIDImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetDestinationCountryIDImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<Nullable<Guid>>("DestinationCountryID", value, new PropertySetterCore<Nullable<Guid>>(this.SetDestinationCountryIDImpl)))
                {
                    this.SetDestinationCountryIDImpl(value);
                }
            }
        }

        private Nullable<Guid> GetDestinationCountryIDImpl()
        {
            // Nullable read of the destination country key.
            return ((Nullable<Guid>)(this.GetColumnValue(this.DestinationCountryIDColumn, typeof(Guid), true)));
        }

        private void SetDestinationCountryIDImpl(Nullable<Guid> value)
        {
            // Writes the destination key directly; no PropertyChanged is raised here.
            this.SetColumnValue(this.DestinationCountryIDColumn, value);
        }

        /// <summary>
        /// Foreign-key column behind the DispatchCountry relation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DispatchCountryIDColumn
        {
            get
            {
                return TypedTable.DispatchCountryIDColumn;
            }
        }

        /// <summary>
        /// Nullable Guid of the dispatch country, independent of DestinationCountryID.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Nullable<Guid> DispatchCountryID
        {
            get
            {
                Nullable<Guid> result;
                if (this.GetInterceptor<Nullable<Guid>>("DispatchCountryID", new PropertyGetterCore<Nullable<Guid>>(this.GetDispatchCountryIDImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetDispatchCountryIDImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<Nullable<Guid>>("DispatchCountryID", value, new PropertySetterCore<Nullable<Guid>>(this.SetDispatchCountryIDImpl)))
                {
                    this.SetDispatchCountryIDImpl(value);
                }
            }
        }

        private Nullable<Guid> GetDispatchCountryIDImpl()
        {
            // Nullable read of the dispatch country key.
            return ((Nullable<Guid>)(this.GetColumnValue(this.DispatchCountryIDColumn, typeof(Guid), true)));
        }

        private void SetDispatchCountryIDImpl(Nullable<Guid> value)
        {
            // Writes the dispatch key directly, without notification.
            this.SetColumnValue(this.DispatchCountryIDColumn, value);
        }

        /// <summary>
        /// Foreign-key column behind the MethodOfPayment relation.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn MethodOfPaymentIDColumn
        {
            get
            {
                return TypedTable.MethodOfPaymentIDColumn;
            }
        }

        /// <summary>
        /// Nullable Guid of the payment method.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Nullable<Guid> MethodOfPaymentID
        {
            get
            {
                Nullable<Guid> result;
                if (this.GetInterceptor<Nullable<Guid>>("MethodOfPaymentID", new PropertyGetterCore<Nullable<Guid>>(this.GetMethodOfPaymentIDImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetMethodOfPaymentIDImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<Nullable<Guid>>("MethodOfPaymentID", value, new PropertySetterCore<Nullable<Guid>>(this.SetMethodOfPaymentIDImpl)))
                {
                    this.SetMethodOfPaymentIDImpl(value);
                }
            }
        }

        private Nullable<Guid> GetMethodOfPaymentIDImpl()
        {
            // Nullable read of the payment method key.
            return ((Nullable<Guid>)(this.GetColumnValue(this.MethodOfPaymentIDColumn, typeof(Guid), true)));
        }

        private void SetMethodOfPaymentIDImpl(Nullable<Guid> value)
        {
            // Writes the payment method key directly.
            this.SetColumnValue(this.MethodOfPaymentIDColumn, value);
        }

        /// <summary>
        /// Column holding the item's number.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ItemNumberColumn
        {
            get
            {
                return TypedTable.ItemNumberColumn;
            }
        }

        /// <summary>
        /// Plain int, read with the nullable flag false like RowVersion.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int ItemNumber
        {
            get
            {
                int result;
                if (this.GetInterceptor<int>("ItemNumber", new PropertyGetterCore<int>(this.GetItemNumberImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetItemNumberImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<int>("ItemNumber", value, new PropertySetterCore<int>(this.SetItemNumberImpl)))
                {
                    this.SetItemNumberImpl(value);
                }
            }
        }

        private int GetItemNumberImpl()
        {
            // Unboxes straight to int, so the column needs a value when read.
            return ((int)(this.GetColumnValue(this.ItemNumberColumn, typeof(int), false)));
        }

        private void SetItemNumberImpl(int value)
        {
            // Stores the number as given; no range or uniqueness check is made here.
            this.SetColumnValue(this.ItemNumberColumn, value);
        }

        /// <summary>
        /// Column for the free-text goods description.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn GoodsDescriptionColumn
        {
            get
            {
                return TypedTable.GoodsDescriptionColumn;
            }
        }

        /// <summary>
        /// MaxTextLength declares 260 for this text. No length check is made in this class, so any
        /// limit depends on code that reads the attribute.
        /// </summary>
        [MaxTextLength(260)]
        [DBDataType(typeof(string))]
        public virtual string GoodsDescription
        {
            get
            {
                string result;
                if (this.GetInterceptor<string>("GoodsDescription", new PropertyGetterCore<string>(this.GetGoodsDescriptionImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetGoodsDescriptionImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<string>("GoodsDescription", value, new PropertySetterCore<string>(this.SetGoodsDescriptionImpl)))
                {
                    this.SetGoodsDescriptionImpl(value);
                }
            }
        }

        private string GetGoodsDescriptionImpl()
        {
            // Strings are read with the nullable flag true, the same as the other text columns.
            return ((string)(this.GetColumnValue(this.GoodsDescriptionColumn, typeof(string), true)));
        }

        private void SetGoodsDescriptionImpl(string value)
        {
            // Writes the string as given, including null.
            this.SetColumnValue(this.GoodsDescriptionColumn, value);
        }

        /// <summary>
        /// Column for the commodity code text.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CommodityCodeColumn
        {
            get
            {
                return TypedTable.CommodityCodeColumn;
            }
        }

        /// <summary>
        /// Declared maximum length 22, the same kind of attribute as on GoodsDescription.
        /// </summary>
        [MaxTextLength(22)]
        [DBDataType(typeof(string))]
        public virtual string CommodityCode
        {
            get
            {
                string result;
                if (this.GetInterceptor<string>("CommodityCode", new PropertyGetterCore<string>(this.GetCommodityCodeImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetCommodityCodeImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<string>("CommodityCode", value, new PropertySetterCore<string>(this.SetCommodityCodeImpl)))
                {
                    this.SetCommodityCodeImpl(value);
                }
            }
        }

        private string GetCommodityCodeImpl()
        {
            // Nullable string read of the commodity code.
            return ((string)(this.GetColumnValue(this.CommodityCodeColumn, typeof(string), true)));
        }

        private void SetCommodityCodeImpl(string value)
        {
            // Writes the code without trimming or formatting it.
            this.SetColumnValue(this.CommodityCodeColumn, value);
        }

        /// <summary>
        /// Column for the gross mass.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn GrossMassColumn
        {
            get
            {
                return TypedTable.GrossMassColumn;
            }
        }

        /// <summary>
        /// Nullable&lt;double&gt;, so an unknown mass is distinct from zero.
        /// </summary>
        [DBDataType(typeof(double))]
        public virtual Nullable<double> GrossMass
        {
            get
            {
                Nullable<double> result;
                if (this.GetInterceptor<Nullable<double>>("GrossMass", new PropertyGetterCore<Nullable<double>>(this.GetGrossMassImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetGrossMassImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<Nullable<double>>("GrossMass", value, new PropertySetterCore<Nullable<double>>(this.SetGrossMassImpl)))
                {
                    this.SetGrossMassImpl(value);
                }
            }
        }

        private Nullable<double> GetGrossMassImpl()
        {
            // Reads with DBDataType double and casts to Nullable<double>, so the stored value must
            // box as a double.
            return ((Nullable<double>)(this.GetColumnValue(this.GrossMassColumn, typeof(double), true)));
        }

        private void SetGrossMassImpl(Nullable<double> value)
        {
            // Writes the gross mass as given. No rule ties it to NetMass here.
            this.SetColumnValue(this.GrossMassColumn, value);
        }

        /// <summary>
        /// Column for the net mass.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NetMassColumn
        {
            get
            {
                return TypedTable.NetMassColumn;
            }
        }

        /// <summary>
        /// Nullable&lt;double&gt;, handled the same way as GrossMass.
        /// </summary>
        [DBDataType(typeof(double))]
        public virtual Nullable<double> NetMass
        {
            get
            {
                Nullable<double> result;
                if (this.GetInterceptor<Nullable<double>>("NetMass", new PropertyGetterCore<Nullable<double>>(this.GetNetMassImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetNetMassImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<Nullable<double>>("NetMass", value, new PropertySetterCore<Nullable<double>>(this.SetNetMassImpl)))
                {
                    this.SetNetMassImpl(value);
                }
            }
        }

        private Nullable<double> GetNetMassImpl()
        {
            // Nullable double read of the net mass.
            return ((Nullable<double>)(this.GetColumnValue(this.NetMassColumn, typeof(double), true)));
        }

        private void SetNetMassImpl(Nullable<double> value)
        {
            // Writes the net mass as given.
            this.SetColumnValue(this.NetMassColumn, value);
        }

        /// <summary>
        /// Column for the commercial reference text.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CommercialReferenceNumberColumn
        {
            get
            {
                return TypedTable.CommercialReferenceNumberColumn;
            }
        }

        /// <summary>
        /// Declared maximum length 70.
        /// </summary>
        [MaxTextLength(70)]
        [DBDataType(typeof(string))]
        public virtual string CommercialReferenceNumber
        {
            get
            {
                string result;
                if (this.GetInterceptor<string>("CommercialReferenceNumber", new PropertyGetterCore<string>(this.GetCommercialReferenceNumberImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetCommercialReferenceNumberImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<string>("CommercialReferenceNumber", value, new PropertySetterCore<string>(this.SetCommercialReferenceNumberImpl)))
                {
                    this.SetCommercialReferenceNumberImpl(value);
                }
            }
        }

        private string GetCommercialReferenceNumberImpl()
        {
            // Nullable string read of the commercial reference.
            return ((string)(this.GetColumnValue(this.CommercialReferenceNumberColumn, typeof(string), true)));
        }

        private void SetCommercialReferenceNumberImpl(string value)
        {
            // Writes the reference as given.
            this.SetColumnValue(this.CommercialReferenceNumberColumn, value);
        }

        /// <summary>
        /// Column for the UN dangerous goods code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn UnDangerousGoodsCodeColumn
        {
            get
            {
                return TypedTable.UnDangerousGoodsCodeColumn;
            }
        }

        /// <summary>
        /// Declared maximum length 4, the shortest text limit on this row.
        /// </summary>
        [MaxTextLength(4)]
        [DBDataType(typeof(string))]
        public virtual string UnDangerousGoodsCode
        {
            get
            {
                string result;
                if (this.GetInterceptor<string>("UnDangerousGoodsCode", new PropertyGetterCore<string>(this.GetUnDangerousGoodsCodeImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetUnDangerousGoodsCodeImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<string>("UnDangerousGoodsCode", value, new PropertySetterCore<string>(this.SetUnDangerousGoodsCodeImpl)))
                {
                    this.SetUnDangerousGoodsCodeImpl(value);
                }
            }
        }

        private string GetUnDangerousGoodsCodeImpl()
        {
            // Nullable string read of the dangerous goods code.
            return ((string)(this.GetColumnValue(this.UnDangerousGoodsCodeColumn, typeof(string), true)));
        }

        private void SetUnDangerousGoodsCodeImpl(string value)
        {
            // Writes the code as given.
            this.SetColumnValue(this.UnDangerousGoodsCodeColumn, value);
        }

        /// <summary>
        /// Column for the row version counter.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn
        {
            get
            {
                return TypedTable.RowVersionColumn;
            }
        }

        /// <summary>
        /// Plain int, with a public setter like the other columns. Nothing in this class increments
        /// it.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion
        {
            get
            {
                int result;
                if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(this.GetRowVersionImpl), out result))
                {
                    return result;
                }
                else
                {
                    return this.GetRowVersionImpl();
                }
            }

            set
            {
                if (!this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(this.SetRowVersionImpl)))
                {
                    this.SetRowVersionImpl(value);
                }
            }
        }

        private int GetRowVersionImpl()
        {
            // Non-nullable read that unboxes to int.
            return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
        }

        private void SetRowVersionImpl(int value)
        {
            // Writes the version value as given. The EntityColumn descriptors that follow mark the
            // nullable flag true for exactly the nullable Guid, double and string columns, and
            // mark the key flag only on NctsDeclarationItemID.
            this.SetColumnValue(this.RowVersionColumn, value);
        }

        /// <summary>
        /// Used to identify the <c>NctsDeclarationItemID</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn NctsDeclarationItemIDEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "NctsDeclarationItemID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>NctsDeclarationHeaderID</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn NctsDeclarationHeaderIDEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "NctsDeclarationHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>NctsDeclarationTypeID</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn NctsDeclarationTypeIDEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "NctsDeclarationTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>DestinationCountryID</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn DestinationCountryIDEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "DestinationCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>DispatchCountryID</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn DispatchCountryIDEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "DispatchCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>MethodOfPaymentID</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn MethodOfPaymentIDEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "MethodOfPaymentID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>ItemNumber</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn ItemNumberEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "ItemNumber", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>GoodsDescription</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "GoodsDescription", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>CommodityCode</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn CommodityCodeEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "CommodityCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>GrossMass</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn GrossMassEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "GrossMass", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>NetMass</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn NetMassEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "NetMass", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>CommercialReferenceNumber</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn CommercialReferenceNumberEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "CommercialReferenceNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>UnDangerousGoodsCode</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn UnDangerousGoodsCodeEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "UnDangerousGoodsCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Used to identify the <c>RowVersion</c> column of entity type <c>NctsDeclarationItem</c> in EntityQueries.
        /// </summary>
        public readonly static EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsDeclarationItem), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    }
}
