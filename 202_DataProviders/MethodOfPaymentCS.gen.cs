/*
 * Maps one row of the MethodOfPayment table to typed properties on top of the FensaFen entity
 * base. Every scalar property follows the same path. The public accessor first offers the read or
 * write to the base class interceptor under the property's name. Only if the interceptor declines
 * does it call a private Impl method, which reads or writes the DataColumn supplied by the owning
 * MethodOfPaymentDataTable. The two list properties walk child relations to Item and SadHeader
 * rows instead of reading columns, and static EntityColumn fields describe the four columns for
 * code that works by column rather than by row.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.Xml.Serialization;
    using System.ComponentModel;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    
    // This class provides the basic generated properties and methods for the 
    // MethodOfPayment FensaFen.Persistence.Entity (DataRow) subclass.
    
    /// <summary>
    /// Represents a Row within the 'MethodOfPayment' Table.
    /// </summary>
    [Serializable()]
    public abstract class MethodOfPaymentDataRow : FensaFen.Persistence.Entity, FensaFen.Persistence.Rdb.IRdbEntity {
        
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="pRowBuilder">The builder.</param>
        protected MethodOfPaymentDataRow(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
        
        /// <summary>
        /// Casts the untyped base Table to MethodOfPaymentDataTable so the column properties below
        /// can reach its typed column accessors; the cast throws InvalidCastException if the row
        /// belongs to a table of any other type, so every ...Column property depends on the row
        /// having been built by that table.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new MethodOfPaymentDataTable TypedTable {
            get {
                return ((MethodOfPaymentDataTable)(base.Table));
            }
        }
        
        /// <summary>
        /// Static and declared with new, so which method runs depends on the compile-time type
        /// named in the call, not on the runtime row; this version always names
        /// MethodOfPaymentDataTable.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            return typeof(MethodOfPaymentDataTable);
        }
        
        /// <summary>
        /// Gets a value which is an additional sql WHERE clause fragment used by the SelectSqlPrefix property.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            // The empty default adds no filter; subclasses override it to supply a fragment.
            get {
                return "";
            }
        }
        
        /// <summary>
        /// Defaults to false; being virtual, subclasses may return true instead.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Navigation property for the related Items
        /// </summary>
        #region Methods
        [FensaFen.Persistence.RelationProperty("MethodOfPayment_Item", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Item> Items {
            // GetInterceptor receives the property name and a delegate to the core getter; when it
            // returns true, its out value is returned as is, otherwise the core getter runs
            // directly. The property has no setter.
            get {
                ReadOnlyEntityList<Item> value;
                if (this.GetInterceptor(
                            "Items", 
                            (Entity.PropertyGetterCore<ReadOnlyEntityList<Item>>)(() => this.GetItemsImpl()), 
                            out value)) {
                    return value;
                }
                else {
                    return this.GetItemsImpl();
                }
            }
        }
        
        /// <summary>
        /// Core implementation of the Get accessor for the Items property.
        /// </summary>
        private ReadOnlyEntityList<Item> GetItemsImpl() {
            // Fetches the Item rows linked to this row through the MethodOfPayment_Item relation,
            // the same relation name the RelationProperty attribute above declares as a child
            // query.
            return this.GetManagedChildren<Item>(EntityRelations.MethodOfPayment_Item);
        }
        
        /// <summary>
        /// Navigation property for the related SadHeaders
        /// </summary>
        [FensaFen.Persistence.RelationProperty("MethodOfPayment_SadHeader", FensaFen.Persistence.QueryDirection.ChildQuery)]
        public virtual FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.DataProviders.Declaration.DevForce.SadHeader> SadHeaders {
            get {
                ReadOnlyEntityList<SadHeader> value;
                if (this.GetInterceptor(
                            "SadHeaders", 
                            (Entity.PropertyGetterCore<ReadOnlyEntityList<SadHeader>>)(() => this.GetSadHeadersImpl()), 
                            out value)) {
                    return value;
                }
                else {
                    return this.GetSadHeadersImpl();
                }
            }
        }
        
        /// <summary>
        /// Core implementation of the Get accessor for the SadHeaders property.
        /// </summary>
        private ReadOnlyEntityList<SadHeader> GetSadHeadersImpl() {
            // Same as GetItemsImpl, but through the MethodOfPayment_SadHeader relation, yielding
            // SadHeader children.
            return this.GetManagedChildren<SadHeader>(EntityRelations.MethodOfPayment_SadHeader);
        }
        #endregion
        
        #region MethodOfPaymentID
        /// <summary>
        /// Gets the DataColumn mapped to this property
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn MethodOfPaymentIDColumn {
            // Each ...Column property forwards to the typed table instead of caching its own
            // reference, so all rows of one table share that table's column objects and fail
            // through the TypedTable cast if the table has another type.
            get {
                return this.TypedTable.MethodOfPaymentIDColumn;
            }
        }
        
        /// <summary>
        /// Read-only here: unlike Code, Name and ModifiedOn, this property has no setter.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.Guid))]
        public virtual System.Guid MethodOfPaymentID {
            get {
                System.Guid value;
                if (this.GetInterceptor(
                            "MethodOfPaymentID", 
                            (Entity.PropertyGetterCore<System.Guid>)(() => this.GetMethodOfPaymentIDImpl()), 
                            out value)) {
                    return value;
                }
                else {
                    return this.GetMethodOfPaymentIDImpl();
                }
            }
        }
        
        /// <summary>
        /// Core implementation of the Get accessor for the MethodOfPaymentID property.
        /// </summary>
        private System.Guid GetMethodOfPaymentIDImpl() {
            // Passes false as the last argument and unboxes straight to Guid, whereas
            // GetModifiedOnImpl passes true and returns a nullable value; unboxing a null result
            // to Guid would throw.
            return ((System.Guid)(this.GetColumnValue(this.MethodOfPaymentIDColumn, typeof(System.Guid), false)));
        }
        #endregion
        
        #region Code
        /// <summary>
        /// Gets the DataColumn mapped to this property
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn CodeColumn {
            get {
                return this.TypedTable.CodeColumn;
            }
        }
        
        /// <summary>
        /// The attribute declares a one-character limit, but SetCodeImpl does not check the length
        /// itself.
        /// </summary>
        [FensaFen.Util.MaxTextLength(1)]
        [FensaFen.Util.DBDataType(typeof(string))]
        public virtual string Code {
            get {
                string value;
                if (this.GetInterceptor(
                            "Code", 
                            (Entity.PropertyGetterCore<string>)(() => this.GetCodeImpl()), 
                            out value)) {
                    return value;
                }
                else {
                    return this.GetCodeImpl();
                }
            }
            set {
                // SetInterceptor gets the name, the new value and a delegate to the core setter; a
                // true result means the interceptor handled the write, so the core setter runs
                // directly only on false. Example: if the interceptor returns false for "A",
                // SetCodeImpl("A") writes "A" to CodeColumn.
                if (!this.SetInterceptor(
                            "Code", 
                            value, 
                            (Entity.PropertySetterCore<string>)(v => this.SetCodeImpl(v)))) {
                    this.SetCodeImpl(value);
                }
            }
        }
        
        /// <summary>
        /// Core implementation of the Get accessor for the Code property.
        /// </summary>
        private string GetCodeImpl() {
            // Casts the stored value to string, using the same false flag as the Guid key.
            return ((string)(this.GetColumnValue(this.CodeColumn, typeof(string), false)));
        }
        
        /// <summary>
        /// Core implementation of the Set accessor for the Code property.
        /// </summary>
        private void SetCodeImpl(string value) {
            // Writes through the entity base's SetColumnValue, using the shared column object from
            // the typed table.
            this.SetColumnValue(this.CodeColumn, value);
        }
        #endregion
        
        #region Name
        /// <summary>
        /// Gets the DataColumn mapped to this property
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn NameColumn {
            get {
                return this.TypedTable.NameColumn;
            }
        }
        
        /// <summary>
        /// Declares a 32-character limit against 1 for Code; the accessors follow the same
        /// interceptor pattern as Code.
        /// </summary>
        [FensaFen.Util.MaxTextLength(32)]
        [FensaFen.Util.DBDataType(typeof(string))]
        public virtual string Name {
            get {
                string value;
                if (this.GetInterceptor(
                            "Name", 
                            (Entity.PropertyGetterCore<string>)(() => this.GetNameImpl()), 
                            out value)) {
                    return value;
                }
                else {
                    return this.GetNameImpl();
                }
            }
            set {
                if (!this.SetInterceptor(
                            "Name", 
                            value, 
                            (Entity.PropertySetterCore<string>)(v => this.SetNameImpl(v)))) {
                    this.SetNameImpl(value);
                }
            }
        }
        
        /// <summary>
        /// Core implementation of the Get accessor for the Name property.
        /// </summary>
        private string GetNameImpl() {
            return ((string)(this.GetColumnValue(this.NameColumn, typeof(string), false)));
        }
        
        /// <summary>
        /// Core implementation of the Set accessor for the Name property.
        /// </summary>
        private void SetNameImpl(string value) {
            this.SetColumnValue(this.NameColumn, value);
        }
        #endregion
        
        #region ModifiedOn
        /// <summary>
        /// Gets the DataColumn mapped to this property
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [FensaFen.Util.BindingBrowsable(false)]
        public virtual System.Data.DataColumn ModifiedOnColumn {
            get {
                return this.TypedTable.ModifiedOnColumn;
            }
        }
        
        /// <summary>
        /// The property type is Nullable&lt;DateTime&gt; while DBDataType names DateTime, so this
        /// property can carry null, which the Guid key cannot.
        /// </summary>
        [FensaFen.Util.DBDataType(typeof(System.DateTime))]
        public virtual System.Nullable<System.DateTime> ModifiedOn {
            get {
                System.Nullable<System.DateTime> value;
                if (this.GetInterceptor(
                            "ModifiedOn", 
                            (Entity.PropertyGetterCore<Nullable<System.DateTime>>)(() => this.GetModifiedOnImpl()), 
                            out value)) {
                    return value;
                }
                else {
                    return this.GetModifiedOnImpl();
                }
            }
            set {
                if (!this.SetInterceptor(
                            "ModifiedOn", 
                            value, 
                            (Entity.PropertySetterCore<Nullable<System.DateTime>>)(v => this.SetModifiedOnImpl(v)))) {
                    this.SetModifiedOnImpl(value);
                }
            }
        }
        
        /// <summary>
        /// Core implementation of the Get accessor for the ModifiedOn property.
        /// </summary>
        private System.Nullable<System.DateTime> GetModifiedOnImpl() {
            // The true flag goes with the nullable target: the result is cast to
            // Nullable<DateTime>, which accepts a null from GetColumnValue.
            return ((System.Nullable<System.DateTime>)(this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true)));
        }
        
        /// <summary>
        /// Core implementation of the Set accessor for the ModifiedOn property.
        /// </summary>
        private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
            // A null value is passed to SetColumnValue unchanged; how it is stored is left to the
            // base class.
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }
        #endregion

        #region Property EntityColumns
        /// <summary>
        /// The descriptors are keyed to the MethodOfPayment type, not this abstract row class. Of
        /// the three flags, the second is true only for MethodOfPaymentID, and the first is true
        /// only for ModifiedOn, the single nullable property. All four columns are ReadWrite.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn MethodOfPaymentIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(MethodOfPayment), "MethodOfPaymentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(MethodOfPayment), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(MethodOfPayment), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(MethodOfPayment), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
}
