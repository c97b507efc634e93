/*
 * Maps one row of the Taxline data table to a typed entity. Scalar properties read or write
 * columns of TaxlineDataTable, and relation properties resolve or assign a related entity through
 * a foreign-key column of this row. Every public property takes the same two steps. It first
 * offers the call to GetInterceptor or SetInterceptor, along with the property name and a delegate
 * to a private Impl method. It calls that Impl method itself only when the interceptor does not
 * report handling the call. Writing a relation changes the matching ID column, and static
 * EntityColumn fields describe those same ten columns for queries.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>
  /// Abstract base for the Taxline entity. It declares no instance fields, so all of its state
  /// lives in the columns of the underlying DataRow, reached through TypedTable.
  /// </summary>
  [global::System.SerializableAttribute()]
  public abstract class TaxlineDataRow : CYRETIXBusinessObject, global::FensaFen.Persistence.Rdb.IRdbEntity {

    /// <summary>
    /// Rows are built from a DataRowBuilder, which ADO.NET supplies only while a DataTable creates
    /// a row. Instances therefore come from the table, not from a plain new, and the builder goes
    /// straight to the base constructor.
    /// </summary>
    protected TaxlineDataRow(global::System.Data.DataRowBuilder pRowBuilder) : 
        base(pRowBuilder) {
    }

    /// <summary>
    /// Every *Column property below passes through this cast, so a row whose Table is not a
    /// TaxlineDataTable throws InvalidCastException on its first column access. The table is read
    /// from the row on each call.
    /// </summary>
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public TaxlineDataTable TypedTable {
      get {
        return ((TaxlineDataTable)(this.Table));
      }
    }
    
    /// <summary>
    /// Static, so callers can learn the table type without having a row instance. It returns the
    /// same type that TypedTable casts to.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Type GetTableType() {
      return typeof(TaxlineDataTable);
    }

    /// <summary>
    /// A virtual hook whose default is an empty clause. Derived types may override it, and nothing
    /// in this class reads it.
    /// </summary>
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return @"";
      }
    }

    /// <summary>
    /// A virtual flag that defaults to false. Like SqlWhereClause, it is declared here for
    /// overriding and for use outside this class.
    /// </summary>
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    #region Parent Relationship Property(ies) ...

      
    /// <summary>
    /// Gets and sets the 'DeclarationItem' parent entity.
    /// </summary>
    /// <value>
    /// Related entity is of type <see cref="CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem"/>.
    /// </value>
    [global::FensaFen.Persistence.RelationPropertyAttribute(@"DeclarationItem_Taxline", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
    public virtual DeclarationItem DeclarationItem {
      get {
        DeclarationItem value;
        // The read is offered to the interceptor under the name "DeclarationItem", with
        // GetDeclarationItemImpl as the core getter. A true result means the out value is the
        // answer.
        if (this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem
                                    >("DeclarationItem", 
                                       new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                            <CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem>(
                                                 this.GetDeclarationItemImpl),
                                       out value)) {
          return value;
        }
        // Reached only when the interceptor did not handle the read, so the related entity is
        // looked up directly.
        return this.GetDeclarationItemImpl();
      }
      
      set {
        // SetInterceptor returns true when it has dealt with the assignment. Only on false does
        // this setter call SetDeclarationItemImpl itself, so this code calls the Impl directly at
        // most once per assignment.
        if (!this.SetInterceptor(
                   "DeclarationItem", 
                    value, 
                    new global::FensaFen.Persistence.Entity.PropertySetterCore
                          <CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem>(
                              this.SetDeclarationItemImpl))) {
          this.SetDeclarationItemImpl(value);
        }
      }
    }

    /// <summary>
    /// Resolves the entity through GetParent on the DeclarationItem_Taxline relation, matching the
    /// ParentQuery direction in the attribute above. It uses the persistence manager's default
    /// query strategy.
    /// </summary>
    private DeclarationItem GetDeclarationItemImpl() {
      return this.GetParent<DeclarationItem>(EntityRelations.DeclarationItem_Taxline, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// A parent is assigned by writing this row's foreign key, ItemIDColumn, rather than by storing
    /// the object, so the ItemID property reflects the change afterwards.
    /// </summary>
    private void SetDeclarationItemImpl(DeclarationItem value) {
      if (value == null) {
        // Assigning null clears the foreign key to a database null through SetNull.
        this.SetNull(this.ItemIDColumn);
      }
      else {
        // Pairs this row's ItemIDColumn with the parent entity and that entity's own ItemIDColumn,
        // so the key is copied from the column it refers to.
        this.SetColumnValue(this.ItemIDColumn, value, value.ItemIDColumn);
      }
      // Raised after either branch, so listeners hear about clearing as well as setting. The event
      // names the relation property, not ItemID.
      this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("DeclarationItem"));
    }
      
    /// <summary>
    /// Gets and sets the 'TaxPaymentMethod' parent entity.
    /// </summary>
    /// <value>
    /// Related entity is of type <see cref="CYRETIX.Sequoia.BusinessObjectModel.TaxPaymentMethod"/>.
    /// </value>
    [global::FensaFen.Persistence.RelationPropertyAttribute(@"Taxline_TaxPaymentMethod", global::FensaFen.Persistence.QueryDirection.ChildQuery)]
    public virtual TaxPaymentMethod TaxPaymentMethod {
      get {
        TaxPaymentMethod value;
        // Same interceptor-then-Impl path as DeclarationItem, keyed by the name
        // "TaxPaymentMethod".
        if (this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.TaxPaymentMethod
                                    >("TaxPaymentMethod", 
                                       new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                            <CYRETIX.Sequoia.BusinessObjectModel.TaxPaymentMethod>(
                                                 this.GetTaxPaymentMethodImpl),
                                       out value)) {
          return value;
        }
        return this.GetTaxPaymentMethodImpl();
      }
      
      set {
        // As with the other relations, SetTaxPaymentMethodImpl runs here only when SetInterceptor
        // returns false.
        if (!this.SetInterceptor(
                   "TaxPaymentMethod", 
                    value, 
                    new global::FensaFen.Persistence.Entity.PropertySetterCore
                          <CYRETIX.Sequoia.BusinessObjectModel.TaxPaymentMethod>(
                              this.SetTaxPaymentMethodImpl))) {
          this.SetTaxPaymentMethodImpl(value);
        }
      }
    }

    /// <summary>
    /// Unlike DeclarationItem, this lookup goes through GetChild on the Taxline_TaxPaymentMethod
    /// relation, matching the ChildQuery direction in its attribute.
    /// </summary>
    private TaxPaymentMethod GetTaxPaymentMethodImpl() {
      return this.GetChild<TaxPaymentMethod>(EntityRelations.Taxline_TaxPaymentMethod, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Writes PaymentMethodIDColumn, the same column the PaymentMethodID property reads, then
    /// raises PropertyChanged under "TaxPaymentMethod".
    /// </summary>
    private void SetTaxPaymentMethodImpl(TaxPaymentMethod value) {
      if (value == null) {
        // A null entity clears the column, a state the nullable PaymentMethodID property can
        // represent.
        this.SetNull(this.PaymentMethodIDColumn);
      }
      else {
        // The source key on the related entity is its TaxPaymentMethodIDColumn, while the target
        // here is PaymentMethodIDColumn.
        this.SetColumnValue(this.PaymentMethodIDColumn, value, value.TaxPaymentMethodIDColumn);
      }
      this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("TaxPaymentMethod"));
    }
      
    /// <summary>
    /// Gets and sets the 'TaxOverrideCode' parent entity.
    /// </summary>
    /// <value>
    /// Related entity is of type <see cref="CYRETIX.Sequoia.BusinessObjectModel.TaxOverrideCode"/>.
    /// </value>
    [global::FensaFen.Persistence.RelationPropertyAttribute(@"Taxline_TaxOverrideCode", global::FensaFen.Persistence.QueryDirection.ChildQuery)]
    public virtual TaxOverrideCode TaxOverrideCode {
      get {
        TaxOverrideCode value;
        // Interceptor-then-Impl read keyed by the name "TaxOverrideCode".
        if (this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.TaxOverrideCode
                                    >("TaxOverrideCode", 
                                       new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                            <CYRETIX.Sequoia.BusinessObjectModel.TaxOverrideCode>(
                                                 this.GetTaxOverrideCodeImpl),
                                       out value)) {
          return value;
        }
        return this.GetTaxOverrideCodeImpl();
      }
      
      set {
        // Falls back to SetTaxOverrideCodeImpl only when SetInterceptor returns false.
        if (!this.SetInterceptor(
                   "TaxOverrideCode", 
                    value, 
                    new global::FensaFen.Persistence.Entity.PropertySetterCore
                          <CYRETIX.Sequoia.BusinessObjectModel.TaxOverrideCode>(
                              this.SetTaxOverrideCodeImpl))) {
          this.SetTaxOverrideCodeImpl(value);
        }
      }
    }

    private TaxOverrideCode GetTaxOverrideCodeImpl() {
      // Resolved through GetChild on the Taxline_TaxOverrideCode relation, using the default query
      // strategy.
      return this.GetChild<TaxOverrideCode>(EntityRelations.Taxline_TaxOverrideCode, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Writes OverrideCodeIDColumn, which the OverrideCodeID property reads, and notifies under
    /// "TaxOverrideCode" in both branches.
    /// </summary>
    private void SetTaxOverrideCodeImpl(TaxOverrideCode value) {
      if (value == null) {
        this.SetNull(this.OverrideCodeIDColumn);
      }
      else {
        // Copies the related entity's TaxOverrideCodeIDColumn value into this row's
        // OverrideCodeIDColumn.
        this.SetColumnValue(this.OverrideCodeIDColumn, value, value.TaxOverrideCodeIDColumn);
      }
      this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("TaxOverrideCode"));
    }
      
    /// <summary>
    /// Gets and sets the 'TaxType' parent entity.
    /// </summary>
    /// <value>
    /// Related entity is of type <see cref="CYRETIX.Sequoia.BusinessObjectModel.TaxType"/>.
    /// </value>
    [global::FensaFen.Persistence.RelationPropertyAttribute(@"Taxline_TaxType", global::FensaFen.Persistence.QueryDirection.ChildQuery)]
    public virtual TaxType TaxType {
      get {
        TaxType value;
        // Interceptor-then-Impl read keyed by the name "TaxType".
        if (this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.TaxType
                                    >("TaxType", 
                                       new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                            <CYRETIX.Sequoia.BusinessObjectModel.TaxType>(
                                                 this.GetTaxTypeImpl),
                                       out value)) {
          return value;
        }
        return this.GetTaxTypeImpl();
      }
      
      set {
        // Falls back to SetTaxTypeImpl only when SetInterceptor returns false.
        if (!this.SetInterceptor(
                   "TaxType", 
                    value, 
                    new global::FensaFen.Persistence.Entity.PropertySetterCore
                          <CYRETIX.Sequoia.BusinessObjectModel.TaxType>(
                              this.SetTaxTypeImpl))) {
          this.SetTaxTypeImpl(value);
        }
      }
    }

    private TaxType GetTaxTypeImpl() {
      // Resolved through GetChild on the Taxline_TaxType relation.
      return this.GetChild<TaxType>(EntityRelations.Taxline_TaxType, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Writes TypeIDColumn, the column behind the TypeID property, and notifies under "TaxType".
    /// </summary>
    private void SetTaxTypeImpl(TaxType value) {
      if (value == null) {
        this.SetNull(this.TypeIDColumn);
      }
      else {
        // Copies the related entity's TaxTypeIDColumn value into this row's TypeIDColumn.
        this.SetColumnValue(this.TypeIDColumn, value, value.TaxTypeIDColumn);
      }
      this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("TaxType"));
    }
      
    /// <summary>
    /// Gets and sets the 'TaxRate' parent entity.
    /// </summary>
    /// <value>
    /// Related entity is of type <see cref="CYRETIX.Sequoia.BusinessObjectModel.TaxRate"/>.
    /// </value>
    [global::FensaFen.Persistence.RelationPropertyAttribute(@"Taxline_TaxRate", global::FensaFen.Persistence.QueryDirection.ChildQuery)]
    public virtual TaxRate TaxRate {
      get {
        TaxRate value;
        // Interceptor-then-Impl read keyed by the name "TaxRate".
        if (this.GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.TaxRate
                                    >("TaxRate", 
                                       new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                            <CYRETIX.Sequoia.BusinessObjectModel.TaxRate>(
                                                 this.GetTaxRateImpl),
                                       out value)) {
          return value;
        }
        return this.GetTaxRateImpl();
      }
      
      set {
        // Falls back to SetTaxRateImpl only when SetInterceptor returns false.
        if (!this.SetInterceptor(
                   "TaxRate", 
                    value, 
                    new global::FensaFen.Persistence.Entity.PropertySetterCore
                          <CYRETIX.Sequoia.BusinessObjectModel.TaxRate>(
                              this.SetTaxRateImpl))) {
          this.SetTaxRateImpl(value);
        }
      }
    }

    private TaxRate GetTaxRateImpl() {
      // Resolved through GetChild on the Taxline_TaxRate relation.
      return this.GetChild<TaxRate>(EntityRelations.Taxline_TaxRate, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Writes RateIDColumn, the column behind the nullable RateID property, and notifies under
    /// "TaxRate".
    /// </summary>
    private void SetTaxRateImpl(TaxRate value) {
      if (value == null) {
        this.SetNull(this.RateIDColumn);
      }
      else {
        // Copies the related entity's TaxRateIDColumn value into this row's RateIDColumn.
        this.SetColumnValue(this.RateIDColumn, value, value.TaxRateIDColumn);
      }
      this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("TaxRate"));
    }
      
    #endregion

    #region All Property(ies) ...

    /// <summary>
    /// These column accessors are what the Impl methods hand to GetColumnValue and SetColumnValue.
    /// EditorBrowsable(Advanced) keeps them out of the default IntelliSense list.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn TaxlineIDColumn {
      get {
        return this.TypedTable.TaxlineIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the 'TaxlineID' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Guid"/>.
    /// Underlying database type is <c>uniqueidentifier</c>.<br />
    /// Value cannot be changed for persisted (non new) entity.
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
    public virtual global::System.Guid TaxlineID {
      // Read-only here, since this class declares no setter for TaxlineID.
      get {
        global::System.Guid value;
        if (this.GetInterceptor<global::System.Guid>(
                           "TaxlineID", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <global::System.Guid>(
                                    this.GetTaxlineIDImpl),
                            out value)) {
          return value;
        } 
        return this.GetTaxlineIDImpl();
      }
    }

    private global::System.Guid GetTaxlineIDImpl() {
      // Passes false as the nullable flag and unboxes directly to a non-nullable Guid.
      return ((global::System.Guid)(this.GetColumnValue(this.TaxlineIDColumn, typeof(global::System.Guid), false)));
    }
    

    /// <summary>
    /// Foreign-key column shared with the DeclarationItem relation, which SetDeclarationItemImpl
    /// also writes.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn ItemIDColumn {
      get {
        return this.TypedTable.ItemIDColumn;
      }
    }
    
    /// <summary>
    /// Gets and sets the 'ItemID' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Guid"/>.
    /// Null is not valid value for this property.<br />
    /// Underlying database type is <c>uniqueidentifier</c>.<br />
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
    public virtual global::System.Guid ItemID {
      get {
        global::System.Guid value;
        // ItemID and DeclarationItem read through different routes: the ID as a raw column value,
        // the relation through GetParent.
        if (this.GetInterceptor<global::System.Guid>(
                           "ItemID", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <global::System.Guid>(
                                    this.GetItemIDImpl),
                            out value)) {
          return value;
        } 
        return this.GetItemIDImpl();
      }
      set {
        // Setting ItemID changes the column behind DeclarationItem. Unlike the relation setter,
        // this path raises no PropertyChanged in this class.
        if (!this.SetInterceptor<global::System.Guid>(
                             "ItemID", 
                              value, 
                              new global::FensaFen.Persistence.Entity.PropertySetterCore
                                  <global::System.Guid>(
                                      this.SetItemIDImpl))) {
          this.SetItemIDImpl(value);
        }
      }
    }

    private global::System.Guid GetItemIDImpl() {
      // The nullable flag is false, matching the non-nullable Guid cast.
      return ((global::System.Guid)(this.GetColumnValue(this.ItemIDColumn, typeof(global::System.Guid), false)));
    }
    
    private void SetItemIDImpl(global::System.Guid value) {
      this.SetColumnValue(this.ItemIDColumn, value);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn BaseAmountColumn {
      get {
        return this.TypedTable.BaseAmountColumn;
      }
    }
    
    /// <summary>
    /// Gets and sets the 'BaseAmount' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Decimal"/>.
    /// Value may be null.<br />
    /// Underlying database type is <c>money</c>.<br />
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(decimal))]
    public virtual global::System.Nullable<decimal> BaseAmount {
      get {
        global::System.Nullable<decimal> value;
        // Same interceptor path as the other scalar properties, keyed by "BaseAmount".
        if (this.GetInterceptor<global::System.Nullable<decimal>>(
                           "BaseAmount", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <global::System.Nullable<decimal>>(
                                    this.GetBaseAmountImpl),
                            out value)) {
          return value;
        } 
        return this.GetBaseAmountImpl();
      }
      set {
        if (!this.SetInterceptor<global::System.Nullable<decimal>>(
                             "BaseAmount", 
                              value, 
                              new global::FensaFen.Persistence.Entity.PropertySetterCore
                                  <global::System.Nullable<decimal>>(
                                      this.SetBaseAmountImpl))) {
          this.SetBaseAmountImpl(value);
        }
      }
    }

    private global::System.Nullable<decimal> GetBaseAmountImpl() {
      // The nullable flag is true and pairs with the decimal? cast. The database type is money.
      return ((global::System.Nullable<decimal>)(this.GetColumnValue(this.BaseAmountColumn, typeof(decimal), true)));
    }
    
    private void SetBaseAmountImpl(global::System.Nullable<decimal> value) {
      // A null value is passed straight to SetColumnValue, with no separate SetNull call as in the
      // relation setters.
      this.SetColumnValue(this.BaseAmountColumn, value);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn BaseQuantityColumn {
      get {
        return this.TypedTable.BaseQuantityColumn;
      }
    }
    
    /// <summary>
    /// Gets and sets the 'BaseQuantity' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Double"/>.
    /// Value may be null.<br />
    /// Underlying database type is <c>float</c>.<br />
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(double))]
    public virtual global::System.Nullable<double> BaseQuantity {
      get {
        global::System.Nullable<double> value;
        if (this.GetInterceptor<global::System.Nullable<double>>(
                           "BaseQuantity", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <global::System.Nullable<double>>(
                                    this.GetBaseQuantityImpl),
                            out value)) {
          return value;
        } 
        return this.GetBaseQuantityImpl();
      }
      set {
        if (!this.SetInterceptor<global::System.Nullable<double>>(
                             "BaseQuantity", 
                              value, 
                              new global::FensaFen.Persistence.Entity.PropertySetterCore
                                  <global::System.Nullable<double>>(
                                      this.SetBaseQuantityImpl))) {
          this.SetBaseQuantityImpl(value);
        }
      }
    }

    private global::System.Nullable<double> GetBaseQuantityImpl() {
      // Stored as a database float and surfaced as double?, so quantities carry binary
      // floating-point rounding, unlike the decimal amounts.
      return ((global::System.Nullable<double>)(this.GetColumnValue(this.BaseQuantityColumn, typeof(double), true)));
    }
    
    private void SetBaseQuantityImpl(global::System.Nullable<double> value) {
      // Null is passed straight through to SetColumnValue.
      this.SetColumnValue(this.BaseQuantityColumn, value);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn PaymentMethodIDColumn {
      get {
        // Shared with the TaxPaymentMethod relation, which writes it in SetTaxPaymentMethodImpl.
        return this.TypedTable.PaymentMethodIDColumn;
      }
    }
    
    /// <summary>
    /// Gets and sets the 'PaymentMethodID' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Guid"/>.
    /// Value may be null.<br />
    /// Underlying database type is <c>uniqueidentifier</c>.<br />
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
    public virtual global::System.Nullable<global::System.Guid> PaymentMethodID {
      get {
        global::System.Nullable<global::System.Guid> value;
        if (this.GetInterceptor<global::System.Nullable<global::System.Guid>>(
                           "PaymentMethodID", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <global::System.Nullable<global::System.Guid>>(
                                    this.GetPaymentMethodIDImpl),
                            out value)) {
          return value;
        } 
        return this.GetPaymentMethodIDImpl();
      }
      set {
        if (!this.SetInterceptor<global::System.Nullable<global::System.Guid>>(
                             "PaymentMethodID", 
                              value, 
                              new global::FensaFen.Persistence.Entity.PropertySetterCore
                                  <global::System.Nullable<global::System.Guid>>(
                                      this.SetPaymentMethodIDImpl))) {
          this.SetPaymentMethodIDImpl(value);
        }
      }
    }

    private global::System.Nullable<global::System.Guid> GetPaymentMethodIDImpl() {
      // The nullable flag is true and matches the Guid? cast.
      return ((global::System.Nullable<global::System.Guid>)(this.GetColumnValue(this.PaymentMethodIDColumn, typeof(global::System.Guid), true)));
    }
    
    private void SetPaymentMethodIDImpl(global::System.Nullable<global::System.Guid> value) {
      this.SetColumnValue(this.PaymentMethodIDColumn, value);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn AmountColumn {
      get {
        // AmountColumn is a separate money column from BaseAmountColumn, though both are read the
        // same way.
        return this.TypedTable.AmountColumn;
      }
    }
    
    /// <summary>
    /// Gets and sets the 'Amount' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Decimal"/>.
    /// Value may be null.<br />
    /// Underlying database type is <c>money</c>.<br />
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(decimal))]
    public virtual global::System.Nullable<decimal> Amount {
      get {
        global::System.Nullable<decimal> value;
        if (this.GetInterceptor<global::System.Nullable<decimal>>(
                           "Amount", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <global::System.Nullable<decimal>>(
                                    this.GetAmountImpl),
                            out value)) {
          return value;
        } 
        return this.GetAmountImpl();
      }
      set {
        if (!this.SetInterceptor<global::System.Nullable<decimal>>(
                             "Amount", 
                              value, 
                              new global::FensaFen.Persistence.Entity.PropertySetterCore
                                  <global::System.Nullable<decimal>>(
                                      this.SetAmountImpl))) {
          this.SetAmountImpl(value);
        }
      }
    }

    private global::System.Nullable<decimal> GetAmountImpl() {
      // The same nullable decimal read as BaseAmount, applied to AmountColumn.
      return ((global::System.Nullable<decimal>)(this.GetColumnValue(this.AmountColumn, typeof(decimal), true)));
    }
    
    private void SetAmountImpl(global::System.Nullable<decimal> value) {
      this.SetColumnValue(this.AmountColumn, value);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn TypeIDColumn {
      get {
        // Shared with the TaxType relation, which writes it in SetTaxTypeImpl.
        return this.TypedTable.TypeIDColumn;
      }
    }
    
    /// <summary>
    /// Gets and sets the 'TypeID' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Guid"/>.
    /// Null is not valid value for this property.<br />
    /// Underlying database type is <c>uniqueidentifier</c>.<br />
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
    public virtual global::System.Guid TypeID {
      get {
        global::System.Guid value;
        if (this.GetInterceptor<global::System.Guid>(
                           "TypeID", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <global::System.Guid>(
                                    this.GetTypeIDImpl),
                            out value)) {
          return value;
        } 
        return this.GetTypeIDImpl();
      }
      set {
        if (!this.SetInterceptor<global::System.Guid>(
                             "TypeID", 
                              value, 
                              new global::FensaFen.Persistence.Entity.PropertySetterCore
                                  <global::System.Guid>(
                                      this.SetTypeIDImpl))) {
          this.SetTypeIDImpl(value);
        }
      }
    }

    private global::System.Guid GetTypeIDImpl() {
      // Read with the nullable flag false and unboxed to Guid, like ItemID.
      return ((global::System.Guid)(this.GetColumnValue(this.TypeIDColumn, typeof(global::System.Guid), false)));
    }
    
    private void SetTypeIDImpl(global::System.Guid value) {
      this.SetColumnValue(this.TypeIDColumn, value);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn RateIDColumn {
      get {
        // Shared with the TaxRate relation, which writes it in SetTaxRateImpl.
        return this.TypedTable.RateIDColumn;
      }
    }
    
    /// <summary>
    /// Gets and sets the 'RateID' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Guid"/>.
    /// Value may be null.<br />
    /// Underlying database type is <c>uniqueidentifier</c>.<br />
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
    public virtual global::System.Nullable<global::System.Guid> RateID {
      get {
        global::System.Nullable<global::System.Guid> value;
        if (this.GetInterceptor<global::System.Nullable<global::System.Guid>>(
                           "RateID", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <global::System.Nullable<global::System.Guid>>(
                                    this.GetRateIDImpl),
                            out value)) {
          return value;
        } 
        return this.GetRateIDImpl();
      }
      set {
        if (!this.SetInterceptor<global::System.Nullable<global::System.Guid>>(
                             "RateID", 
                              value, 
                              new global::FensaFen.Persistence.Entity.PropertySetterCore
                                  <global::System.Nullable<global::System.Guid>>(
                                      this.SetRateIDImpl))) {
          this.SetRateIDImpl(value);
        }
      }
    }

    private global::System.Nullable<global::System.Guid> GetRateIDImpl() {
      // The nullable flag is true and matches the Guid? cast.
      return ((global::System.Nullable<global::System.Guid>)(this.GetColumnValue(this.RateIDColumn, typeof(global::System.Guid), true)));
    }
    
    private void SetRateIDImpl(global::System.Nullable<global::System.Guid> value) {
      this.SetColumnValue(this.RateIDColumn, value);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn OverrideCodeIDColumn {
      get {
        // Shared with the TaxOverrideCode relation, which writes it in SetTaxOverrideCodeImpl.
        return this.TypedTable.OverrideCodeIDColumn;
      }
    }
    
    /// <summary>
    /// Gets and sets the 'OverrideCodeID' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Guid"/>.
    /// Value may be null.<br />
    /// Underlying database type is <c>uniqueidentifier</c>.<br />
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
    public virtual global::System.Nullable<global::System.Guid> OverrideCodeID {
      get {
        global::System.Nullable<global::System.Guid> value;
        if (this.GetInterceptor<global::System.Nullable<global::System.Guid>>(
                           "OverrideCodeID", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <global::System.Nullable<global::System.Guid>>(
                                    this.GetOverrideCodeIDImpl),
                            out value)) {
          return value;
        } 
        return this.GetOverrideCodeIDImpl();
      }
      set {
        if (!this.SetInterceptor<global::System.Nullable<global::System.Guid>>(
                             "OverrideCodeID", 
                              value, 
                              new global::FensaFen.Persistence.Entity.PropertySetterCore
                                  <global::System.Nullable<global::System.Guid>>(
                                      this.SetOverrideCodeIDImpl))) {
          this.SetOverrideCodeIDImpl(value);
        }
      }
    }

    private global::System.Nullable<global::System.Guid> GetOverrideCodeIDImpl() {
      // The nullable flag is true and matches the Guid? cast.
      return ((global::System.Nullable<global::System.Guid>)(this.GetColumnValue(this.OverrideCodeIDColumn, typeof(global::System.Guid), true)));
    }
    
    private void SetOverrideCodeIDImpl(global::System.Nullable<global::System.Guid> value) {
      this.SetColumnValue(this.OverrideCodeIDColumn, value);
    }

    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual global::System.Data.DataColumn RowVersionColumn {
      get {
        return this.TypedTable.RowVersionColumn;
      }
    }
    
    /// <summary>
    /// Gets and sets the 'RowVersion' column value.
    /// </summary>
    /// <value>
    /// Type of this property is <see cref="global::System.Int32"/>.
    /// Null is not valid value for this property.<br />
    /// Underlying database type is <c>int</c>.<br />
    /// </value>
    [global::FensaFen.Util.DBDataTypeAttribute(typeof(int))]
    public virtual int RowVersion {
      get {
        int value;
        // Same interceptor path, keyed by "RowVersion".
        if (this.GetInterceptor<int>(
                           "RowVersion", 
                            new global::FensaFen.Persistence.Entity.PropertyGetterCore
                                <int>(
                                    this.GetRowVersionImpl),
                            out value)) {
          return value;
        } 
        return this.GetRowVersionImpl();
      }
      set {
        // The setter is public, so any caller can overwrite the stored number, and this class
        // never changes it on its own.
        if (!this.SetInterceptor<int>(
                             "RowVersion", 
                              value, 
                              new global::FensaFen.Persistence.Entity.PropertySetterCore
                                  <int>(
                                      this.SetRowVersionImpl))) {
          this.SetRowVersionImpl(value);
        }
      }
    }

    private int GetRowVersionImpl() {
      // A non-nullable int read with the nullable flag false.
      return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
    }
    
    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }

    #endregion

    #region Object-level Queries ...

    /// <summary>
    /// Static descriptors, created once when the type initializes. Each one names the Taxline type,
    /// a column name and its CLR type, then three flags and an access type. The first flag is true
    /// for exactly the six nullable columns, the second only for TaxlineID, and the third is false
    /// for all ten.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn TaxlineIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "TaxlineID", typeof(global::System.Guid), false, true, false, global::FensaFen.Persistence.DataSourceAccessType.None);
    /// <summary>
    /// ItemID is marked not nullable here, matching its Guid property.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn ItemIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "ItemID", typeof(global::System.Guid), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
    /// <summary>
    /// BaseAmount is typed decimal and marked nullable, matching decimal?.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn BaseAmountEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "BaseAmount", typeof(decimal), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
    public static readonly global::FensaFen.Persistence.EntityColumn BaseQuantityEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "BaseQuantity", typeof(double), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
    /// <summary>
    /// PaymentMethodID is marked nullable, matching Guid?.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn PaymentMethodIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "PaymentMethodID", typeof(global::System.Guid), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
    public static readonly global::FensaFen.Persistence.EntityColumn AmountEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "Amount", typeof(decimal), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
    /// <summary>
    /// TypeID is marked not nullable, like ItemID.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn TypeIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "TypeID", typeof(global::System.Guid), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
    public static readonly global::FensaFen.Persistence.EntityColumn RateIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "RateID", typeof(global::System.Guid), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
    public static readonly global::FensaFen.Persistence.EntityColumn OverrideCodeIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "OverrideCodeID", typeof(global::System.Guid), true, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);
    /// <summary>
    /// RowVersion is typed int and marked not nullable.
    /// </summary>
    public static readonly global::FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new global::FensaFen.Persistence.EntityColumn(
        typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Taxline), "RowVersion", typeof(int), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.None);

    #endregion
  }
}
