/*
 * Maps one row of the Item table onto typed properties. Each scalar property reads or writes its
 * column through GetColumnValue or SetColumnValue. Each relation property finds either one parent
 * entity through GetParent or a read-only list of children through GetManagedChildren. Every data
 * and relation getter first offers the read to GetInterceptor and calls its private Impl method
 * itself only when that returns false; every setter does the same through SetInterceptor. Column
 * objects are fetched from the owning ItemDataTable through TypedTable on each access, so the row
 * must sit in an ItemDataTable before any property is used. Relation setters write a foreign-key
 * column and then raise PropertyChanged under the relation name, while scalar setters raise no
 * event of their own.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.Data;
  using System.Transactions;
  using System.ComponentModel;
  using System.Data.SqlTypes;

  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Abstract row type for the Item table that declares no instance fields. Every value lives in
  /// the DataRow columns or is looked up as a related entity, and only a concrete subclass can be
  /// instantiated.
  /// </summary>
  [Serializable()]
  public abstract class ItemDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Forwards the DataRowBuilder unchanged to DeclarationBusinessObjectBase and sets no column
    /// itself. Being protected, it is reachable only from subclass constructors.
    /// </summary>
    protected ItemDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }
    
    /// <summary>
    /// Gets the <see cref="ItemDataTable" /> to which this instance belongs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public ItemDataTable TypedTable {
      // Every Column property below goes through this cast on each call. A row whose base.Table is
      // of another table type therefore throws InvalidCastException on its first column access,
      // not when it is created.
      get { return (ItemDataTable)base.Table; }
    }
    
    /// <summary>
    /// Gets the <see cref="ItemDataTable" /> associated with this datarow type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      // Static and marked new, so it hides the base member instead of overriding it. The call
      // binds to the type written at the call site, so a subclass that does not hide it again
      // still answers typeof(ItemDataTable).
      return typeof(ItemDataTable);
    }

    /// <summary>
    /// Gets the extra where clause associated with this DataRow.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get {
        // The base adds no clause text and nothing in this class reads the property. A subclass
        // overrides this virtual getter to supply one.
        return @"";
      }
    }

    /// <summary>
    /// Indicates whether or not this DataRow should be populated with a 'distinct' record set.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get {
        // The base never asks for a distinct result, and nothing here reads the flag. Only an
        // override in a subclass can return true, and its effect depends on the code that builds
        // queries from the row type.
        return false;
      }
    }

    /// <summary>
    /// Gets or sets related SadHeader.
    /// </summary>
    [RelationProperty("SadHeader_Item", QueryDirection.Forward)]
    public virtual SadHeader SadHeader {
      // When GetInterceptor returns true, its out value is returned and the getter does not call
      // GetSadHeaderImpl. When it returns false, the getter falls back to GetSadHeaderImpl. The
      // interceptor also receives that delegate, so it may run the default lookup itself. Every
      // data and relation getter below has this shape.
      get {
        SadHeader result;
        if (this.GetInterceptor<SadHeader>("SadHeader", GetSadHeaderImpl, out result))
          return result;
        else
          return GetSadHeaderImpl();
      }
      // The test is the inverse of the getter's: a true result from SetInterceptor makes the
      // setter skip SetSadHeaderImpl, and only false leads to the direct write.
      set {
        if (!this.SetInterceptor<SadHeader>("SadHeader", value, SetSadHeaderImpl))
          SetSadHeaderImpl(value);
      }
    }
    
    private SadHeader GetSadHeaderImpl() {
      // Finds the parent over the SadHeader_Item relation with
      // PersistenceManager.DefaultQueryStrategy. Every forward lookup in this class passes that
      // same strategy, so changing how parents are fetched means editing each of these calls.
      return GetParent<SadHeader>(EntityRelations.SadHeader_Item, PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetSadHeaderImpl(SadHeader value) {
      // Assigning null clears the link through SetNull instead of writing a Guid. For a non-null
      // header, the three-argument SetColumnValue gets this row's SadHeaderIDColumn, the header
      // and the header's own SadHeaderIDColumn. The key is thus named by the header's column, not
      // passed in as a value here.
      if ((null == value))
        SetNull(SadHeaderIDColumn);
      else
        SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
      // Raised after both branches, so listeners hear "SadHeader" whether the link was set or
      // cleared. Writing SadHeaderID directly never reaches this line, so that route produces no
      // "SadHeader" notification from this class.
      OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
    }
    
    /// <summary>
    /// Gets related Taxline.
    /// </summary>
    [RelationProperty("Item_Taxline", QueryDirection.Backward)]
    public virtual ReadOnlyEntityList<Taxline> Taxlines {
      // A collection property with only a getter. Callers get a ReadOnlyEntityList and there is no
      // setter through which to replace it.
      get {
        ReadOnlyEntityList<Taxline> result;
        if (this.GetInterceptor<ReadOnlyEntityList<Taxline>>("Taxlines", GetTaxlinesImpl, out result))
          return result;
        else
          return GetTaxlinesImpl();
      }
    }
    
    /// <summary>
    /// Children are matched to this row over the Item_Taxline relation. GetManagedChildren is
    /// called without a query strategy, unlike the parent lookups that pass DefaultQueryStrategy.
    /// </summary>
    private ReadOnlyEntityList<Taxline> GetTaxlinesImpl() {
      return GetManagedChildren<Taxline>(EntityRelations.Item_Taxline);
    }
    
    /// <summary>
    /// Gets or sets related ValuationAdjustment.
    /// </summary>
    [RelationProperty("ValuationAdjustment_Item", QueryDirection.Forward)]
    public virtual ValuationAdjustment ValuationAdjustment {
      // The literal "ValuationAdjustment" passed to GetInterceptor and SetInterceptor matches both
      // the property name and the name raised in PropertyChanged. Renaming the property means
      // changing all of these strings together, since nothing ties them to the member at compile
      // time.
      get {
        ValuationAdjustment result;
        if (this.GetInterceptor<ValuationAdjustment>("ValuationAdjustment", GetValuationAdjustmentImpl, out result))
          return result;
        else
          return GetValuationAdjustmentImpl();
      }
      set {
        if (!this.SetInterceptor<ValuationAdjustment>("ValuationAdjustment", value, SetValuationAdjustmentImpl))
          SetValuationAdjustmentImpl(value);
      }
    }
    
    /// <summary>
    /// Finds the parent over ValuationAdjustment_Item with the default query strategy.
    /// </summary>
    private ValuationAdjustment GetValuationAdjustmentImpl() {
      return GetParent<ValuationAdjustment>(EntityRelations.ValuationAdjustment_Item, PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// The null branch clears ValuationAdjustmentIDColumn, which the scalar ValuationAdjustmentID
    /// property reads as Guid?. A cleared link is therefore a state that property can represent.
    /// </summary>
    private void SetValuationAdjustmentImpl(ValuationAdjustment value) {
      if ((null == value))
        SetNull(ValuationAdjustmentIDColumn);
      else
        SetColumnValue(ValuationAdjustmentIDColumn, value, value.ValuationAdjustmentIDColumn);
      // Raised only under the relation name. Code bound to ValuationAdjustmentID gets no
      // notification from this method.
      OnPropertyChanged(new PropertyChangedEventArgs("ValuationAdjustment"));
    }
    
    /// <summary>
    /// Gets or sets related ValuationMethod.
    /// </summary>
    [RelationProperty("ValuationMethod_Item", QueryDirection.Forward)]
    public virtual ValuationMethod ValuationMethod {
      // Follows the SadHeader pattern exactly. Only the relation key, the foreign-key column and
      // the event name differ.
      get {
        ValuationMethod result;
        if (this.GetInterceptor<ValuationMethod>("ValuationMethod", GetValuationMethodImpl, out result))
          return result;
        else
          return GetValuationMethodImpl();
      }
      set {
        if (!this.SetInterceptor<ValuationMethod>("ValuationMethod", value, SetValuationMethodImpl))
          SetValuationMethodImpl(value);
      }
    }
    
    /// <summary>
    /// Finds the parent over ValuationMethod_Item with the default query strategy.
    /// </summary>
    private ValuationMethod GetValuationMethodImpl() {
      return GetParent<ValuationMethod>(EntityRelations.ValuationMethod_Item, PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Clears ValuationMethodIDColumn on null; otherwise the key is named by
    /// value.ValuationMethodIDColumn. The same column can also be written through the scalar
    /// ValuationMethodID property, which skips the event raised below.
    /// </summary>
    private void SetValuationMethodImpl(ValuationMethod value) {
      if ((null == value))
        SetNull(ValuationMethodIDColumn);
      else
        SetColumnValue(ValuationMethodIDColumn, value, value.ValuationMethodIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("ValuationMethod"));
    }
    
    /// <summary>
    /// Gets related ItemDocument.
    /// </summary>
    [RelationProperty("Item_ItemDocument", QueryDirection.Backward)]
    public virtual ReadOnlyEntityList<ItemDocument> ItemDocuments {
      // Read-only list of ItemDocument children. When GetInterceptor returns true, its out list is
      // returned instead, so callers cannot assume they hold the list built by
      // GetItemDocumentsImpl.
      get {
        ReadOnlyEntityList<ItemDocument> result;
        if (this.GetInterceptor<ReadOnlyEntityList<ItemDocument>>("ItemDocuments", GetItemDocumentsImpl, out result))
          return result;
        else
          return GetItemDocumentsImpl();
      }
    }
    
    /// <summary>
    /// Every Backward relation in this class resolves through GetManagedChildren, while every
    /// Forward one uses GetParent. Here the relation is Item_ItemDocument.
    /// </summary>
    private ReadOnlyEntityList<ItemDocument> GetItemDocumentsImpl() {
      return GetManagedChildren<ItemDocument>(EntityRelations.Item_ItemDocument);
    }
    
    /// <summary>
    /// Gets related DeclarationItemAiStatement.
    /// </summary>
    [RelationProperty("Item_DeclarationItemAiStatement", QueryDirection.Backward)]
    public virtual ReadOnlyEntityList<DeclarationItemAiStatement> DeclarationItemAiStatements {
      // Same read-only list pattern for DeclarationItemAiStatement children. There is no setter,
      // so SetInterceptor is never involved for this property.
      get {
        ReadOnlyEntityList<DeclarationItemAiStatement> result;
        if (this.GetInterceptor<ReadOnlyEntityList<DeclarationItemAiStatement>>("DeclarationItemAiStatements", GetDeclarationItemAiStatementsImpl, out result))
          return result;
        else
          return GetDeclarationItemAiStatementsImpl();
      }
    }
    
    /// <summary>
    /// Resolves children over Item_DeclarationItemAiStatement, with no query strategy argument.
    /// </summary>
    private ReadOnlyEntityList<DeclarationItemAiStatement> GetDeclarationItemAiStatementsImpl() {
      return GetManagedChildren<DeclarationItemAiStatement>(EntityRelations.Item_DeclarationItemAiStatement);
    }
    
    /// <summary>
    /// Gets related ItemFecFailure.
    /// </summary>
    [RelationProperty("Item_ItemFecFailure", QueryDirection.Backward)]
    public virtual ReadOnlyEntityList<ItemFecFailure> ItemFecFailures {
      // Same read-only pattern. The interceptor key "ItemFecFailures" is the plural property name,
      // not the entity type name.
      get {
        ReadOnlyEntityList<ItemFecFailure> result;
        if (this.GetInterceptor<ReadOnlyEntityList<ItemFecFailure>>("ItemFecFailures", GetItemFecFailuresImpl, out result))
          return result;
        else
          return GetItemFecFailuresImpl();
      }
    }
    
    /// <summary>
    /// Resolves children over Item_ItemFecFailure.
    /// </summary>
    private ReadOnlyEntityList<ItemFecFailure> GetItemFecFailuresImpl() {
      return GetManagedChildren<ItemFecFailure>(EntityRelations.Item_ItemFecFailure);
    }
    
    /// <summary>
    /// Gets related ItemParty.
    /// </summary>
    [RelationProperty("Item_ItemParty", QueryDirection.Backward)]
    public virtual ReadOnlyEntityList<ItemParty> ItemParties {
      // Irregular plural: the property and its interceptor key are "ItemParties", while the entity
      // type and the relation use ItemParty.
      get {
        ReadOnlyEntityList<ItemParty> result;
        if (this.GetInterceptor<ReadOnlyEntityList<ItemParty>>("ItemParties", GetItemPartiesImpl, out result))
          return result;
        else
          return GetItemPartiesImpl();
      }
    }
    
    /// <summary>
    /// Resolves children over Item_ItemParty.
    /// </summary>
    private ReadOnlyEntityList<ItemParty> GetItemPartiesImpl() {
      return GetManagedChildren<ItemParty>(EntityRelations.Item_ItemParty);
    }
    
    /// <summary>
    /// Gets related Package.
    /// </summary>
    [RelationProperty("Item_Package", QueryDirection.Backward)]
    public virtual ReadOnlyEntityList<Package> Packages {
      // Read-only Package children, same pattern as the other lists.
      get {
        ReadOnlyEntityList<Package> result;
        if (this.GetInterceptor<ReadOnlyEntityList<Package>>("Packages", GetPackagesImpl, out result))
          return result;
        else
          return GetPackagesImpl();
      }
    }
    
    /// <summary>
    /// Resolves children over Item_Package.
    /// </summary>
    private ReadOnlyEntityList<Package> GetPackagesImpl() {
      return GetManagedChildren<Package>(EntityRelations.Item_Package);
    }
    
    /// <summary>
    /// Gets related PreviousDocument.
    /// </summary>
    [RelationProperty("Item_PreviousDocument", QueryDirection.Backward)]
    public virtual ReadOnlyEntityList<PreviousDocument> PreviousDocuments {
      // Read-only PreviousDocument children, same pattern.
      get {
        ReadOnlyEntityList<PreviousDocument> result;
        if (this.GetInterceptor<ReadOnlyEntityList<PreviousDocument>>("PreviousDocuments", GetPreviousDocumentsImpl, out result))
          return result;
        else
          return GetPreviousDocumentsImpl();
      }
    }
    
    /// <summary>
    /// Resolves children over Item_PreviousDocument.
    /// </summary>
    private ReadOnlyEntityList<PreviousDocument> GetPreviousDocumentsImpl() {
      return GetManagedChildren<PreviousDocument>(EntityRelations.Item_PreviousDocument);
    }
    
    /// <summary>
    /// Gets or sets related DestinationCountry.
    /// </summary>
    [RelationProperty("DestinationCountry_Item", QueryDirection.Forward)]
    public virtual Country DestinationCountry {
      // DestinationCountry, DispatchCountry and OriginCountry all return Country, but each has its
      // own relation, foreign-key column and interceptor name. The three links can therefore point
      // at different countries or at the same one, independently.
      get {
        Country result;
        if (this.GetInterceptor<Country>("DestinationCountry", GetDestinationCountryImpl, out result))
          return result;
        else
          return GetDestinationCountryImpl();
      }
      set {
        if (!this.SetInterceptor<Country>("DestinationCountry", value, SetDestinationCountryImpl))
          SetDestinationCountryImpl(value);
      }
    }
    
    /// <summary>
    /// The relation key DestinationCountry_Item is the only thing telling GetParent which of the
    /// three Country links to follow. Swapping keys between these getters would return the wrong
    /// country without any error here.
    /// </summary>
    private Country GetDestinationCountryImpl() {
      return GetParent<Country>(EntityRelations.DestinationCountry_Item, PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Only DestinationCountryIDColumn changes here, and its key is named by value.CountryIDColumn,
    /// the same source column the other two Country setters use. Assigning one Country to both
    /// DestinationCountry and OriginCountry therefore fills two different columns of this row from
    /// that single key column.
    /// </summary>
    private void SetDestinationCountryImpl(Country value) {
      if ((null == value))
        SetNull(DestinationCountryIDColumn);
      else
        SetColumnValue(DestinationCountryIDColumn, value, value.CountryIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("DestinationCountry"));
    }
    
    /// <summary>
    /// Gets or sets related DispatchCountry.
    /// </summary>
    [RelationProperty("DispatchCountry_Item", QueryDirection.Forward)]
    public virtual Country DispatchCountry {
      // Dispatch link getter, identical in shape to DestinationCountry apart from the names
      // passed.
      get {
        Country result;
        if (this.GetInterceptor<Country>("DispatchCountry", GetDispatchCountryImpl, out result))
          return result;
        else
          return GetDispatchCountryImpl();
      }
      set {
        if (!this.SetInterceptor<Country>("DispatchCountry", value, SetDispatchCountryImpl))
          SetDispatchCountryImpl(value);
      }
    }
    
    /// <summary>
    /// Follows DispatchCountry_Item with the default query strategy.
    /// </summary>
    private Country GetDispatchCountryImpl() {
      return GetParent<Country>(EntityRelations.DispatchCountry_Item, PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Writes or clears DispatchCountryIDColumn, then raises "DispatchCountry" in both cases.
    /// </summary>
    private void SetDispatchCountryImpl(Country value) {
      if ((null == value))
        SetNull(DispatchCountryIDColumn);
      else
        SetColumnValue(DispatchCountryIDColumn, value, value.CountryIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("DispatchCountry"));
    }
    
    /// <summary>
    /// Gets or sets related OriginCountry.
    /// </summary>
    [RelationProperty("OriginCountry_Item", QueryDirection.Forward)]
    public virtual Country OriginCountry {
      // Getter for the third Country link.
      get {
        Country result;
        if (this.GetInterceptor<Country>("OriginCountry", GetOriginCountryImpl, out result))
          return result;
        else
          return GetOriginCountryImpl();
      }
      set {
        if (!this.SetInterceptor<Country>("OriginCountry", value, SetOriginCountryImpl))
          SetOriginCountryImpl(value);
      }
    }
    
    /// <summary>
    /// Follows OriginCountry_Item with the default query strategy.
    /// </summary>
    private Country GetOriginCountryImpl() {
      return GetParent<Country>(EntityRelations.OriginCountry_Item, PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Writes OriginCountryIDColumn from value.CountryIDColumn, or clears it when value is null.
    /// </summary>
    private void SetOriginCountryImpl(Country value) {
      if ((null == value))
        SetNull(OriginCountryIDColumn);
      else
        SetColumnValue(OriginCountryIDColumn, value, value.CountryIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("OriginCountry"));
    }
    
    /// <summary>
    /// Gets related Container.
    /// </summary>
    [RelationProperty("Item_Container", QueryDirection.Backward)]
    public virtual ReadOnlyEntityList<Container> Containers {
      // Read-only Container children, same pattern.
      get {
        ReadOnlyEntityList<Container> result;
        if (this.GetInterceptor<ReadOnlyEntityList<Container>>("Containers", GetContainersImpl, out result))
          return result;
        else
          return GetContainersImpl();
      }
    }
    
    /// <summary>
    /// Resolves children over Item_Container.
    /// </summary>
    private ReadOnlyEntityList<Container> GetContainersImpl() {
      return GetManagedChildren<Container>(EntityRelations.Item_Container);
    }
    
    /// <summary>
    /// Gets or sets related PreferenceCode.
    /// </summary>
    [RelationProperty("PreferenceCode_Item", QueryDirection.Forward)]
    public virtual PreferenceCode PreferenceCode {
      // Forward relation with the same get and set pattern as SadHeader.
      get {
        PreferenceCode result;
        if (this.GetInterceptor<PreferenceCode>("PreferenceCode", GetPreferenceCodeImpl, out result))
          return result;
        else
          return GetPreferenceCodeImpl();
      }
      set {
        if (!this.SetInterceptor<PreferenceCode>("PreferenceCode", value, SetPreferenceCodeImpl))
          SetPreferenceCodeImpl(value);
      }
    }
    
    /// <summary>
    /// Finds the parent over PreferenceCode_Item.
    /// </summary>
    private PreferenceCode GetPreferenceCodeImpl() {
      return GetParent<PreferenceCode>(EntityRelations.PreferenceCode_Item, PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Writes PreferenceCodeIDColumn from value.PreferenceCodeIDColumn or clears it, and raises
    /// "PreferenceCode" either way.
    /// </summary>
    private void SetPreferenceCodeImpl(PreferenceCode value) {
      if ((null == value))
        SetNull(PreferenceCodeIDColumn);
      else
        SetColumnValue(PreferenceCodeIDColumn, value, value.PreferenceCodeIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("PreferenceCode"));
    }
    
    /// <summary>
    /// Gets or sets related MethodOfPayment.
    /// </summary>
    [RelationProperty("MethodOfPayment_Item", QueryDirection.Forward)]
    public virtual MethodOfPayment MethodOfPayment {
      // Last relation property before the scalar column properties; same interceptor pattern.
      get {
        MethodOfPayment result;
        if (this.GetInterceptor<MethodOfPayment>("MethodOfPayment", GetMethodOfPaymentImpl, out result))
          return result;
        else
          return GetMethodOfPaymentImpl();
      }
      set {
        if (!this.SetInterceptor<MethodOfPayment>("MethodOfPayment", value, SetMethodOfPaymentImpl))
          SetMethodOfPaymentImpl(value);
      }
    }
    
    /// <summary>
    /// Finds the parent over MethodOfPayment_Item.
    /// </summary>
    private MethodOfPayment GetMethodOfPaymentImpl() {
      return GetParent<MethodOfPayment>(EntityRelations.MethodOfPayment_Item, PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Writes MethodOfPaymentIDColumn from value.MethodOfPaymentIDColumn, or clears it on null.
    /// </summary>
    private void SetMethodOfPaymentImpl(MethodOfPayment value) {
      if ((null == value))
        SetNull(MethodOfPaymentIDColumn);
      else
        SetColumnValue(MethodOfPaymentIDColumn, value, value.MethodOfPaymentIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("MethodOfPayment"));
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.ItemID'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ItemIDColumn {
      // Each Column property returns the matching column from TypedTable and is virtual. The Impl
      // methods reach their column only through these properties, so a subclass override changes
      // where the values are read and written.
      get { return TypedTable.ItemIDColumn; }
    }
    
    /// <summary>
    /// Gets the value the 'ItemID' column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ItemID {
      // ItemID has a getter but no setter and no SetItemIDImpl, so this class offers no way to
      // assign the key. It is the only scalar property here without a setter.
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("ItemID", GetItemIDImpl, out result))
          return result;
        else
          return GetItemIDImpl();
      }
    }
    
    private System.Guid GetItemIDImpl() {
      // The false flag goes with the plain Guid cast. The object returned must be a boxed Guid,
      // because unboxing null into Guid throws NullReferenceException and unboxing another type
      // throws InvalidCastException.
      return ((System.Guid)(GetColumnValue(ItemIDColumn, typeof(System.Guid), false)));
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.SadHeaderID'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn SadHeaderIDColumn {
      // Column for the foreign key that the SadHeader relation setter also writes.
      get { return TypedTable.SadHeaderIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'SadHeaderID' column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid SadHeaderID {
      // SadHeaderID and the SadHeader relation write the same column by two routes. This setter
      // raises no PropertyChanged itself, while the relation setter raises "SadHeader".
      get {
        System.Guid result;
        if (this.GetInterceptor<System.Guid>("SadHeaderID", GetSadHeaderIDImpl, out result))
          return result;
        else
          return GetSadHeaderIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("SadHeaderID", value, SetSadHeaderIDImpl))
          SetSadHeaderIDImpl(value);
      }
    }
    
    /// <summary>
    /// Read with the flag false, matching the fourth argument of SadHeaderIDEntityColumn. Across
    /// all columns in this class, the read flag and that argument agree.
    /// </summary>
    private System.Guid GetSadHeaderIDImpl() {
      return ((System.Guid)(GetColumnValue(SadHeaderIDColumn, typeof(System.Guid), false)));
    }
    
    /// <summary>
    /// Writes through the two-argument SetColumnValue, unlike the relation setter's three-argument
    /// call. A Guid cannot be null, so this route has no clearing branch.
    /// </summary>
    private void SetSadHeaderIDImpl(System.Guid value) {
      SetColumnValue(SadHeaderIDColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.OriginCountryID'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn OriginCountryIDColumn {
      // Column for the origin-country foreign key, also written by the OriginCountry relation
      // setter.
      get { return TypedTable.OriginCountryIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'OriginCountryID' column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> OriginCountryID {
      // A null from this getter means GetColumnValue returned null. The setter accepts null and
      // passes it straight to SetColumnValue, rather than calling SetNull as the relation setter
      // does.
      get {
        System.Nullable<System.Guid> result;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("OriginCountryID", GetOriginCountryIDImpl, out result))
          return result;
        else
          return GetOriginCountryIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("OriginCountryID", value, SetOriginCountryIDImpl))
          SetOriginCountryIDImpl(value);
      }
    }
    
    /// <summary>
    /// The cast to Guid? accepts either a boxed Guid or null. With the flag true, an absent value
    /// comes back as a Guid? whose HasValue is false, without an exception.
    /// </summary>
    private System.Nullable<System.Guid> GetOriginCountryIDImpl() {
      return ((System.Nullable<System.Guid>)(GetColumnValue(OriginCountryIDColumn, typeof(System.Guid), true)));
    }
    
    /// <summary>
    /// Passes the Guid? as is, null included; what is stored for null is decided inside
    /// SetColumnValue.
    /// </summary>
    private void SetOriginCountryIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(OriginCountryIDColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.DispatchCountryID'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn DispatchCountryIDColumn {
      // Dispatch-country foreign key, shared with the DispatchCountry relation setter.
      get { return TypedTable.DispatchCountryIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'DispatchCountryID' column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> DispatchCountryID {
      get {
        System.Nullable<System.Guid> result;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("DispatchCountryID", GetDispatchCountryIDImpl, out result))
          return result;
        else
          return GetDispatchCountryIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("DispatchCountryID", value, SetDispatchCountryIDImpl))
          SetDispatchCountryIDImpl(value);
      }
    }
    
    /// <summary>
    /// Same nullable Guid read as OriginCountryID.
    /// </summary>
    private System.Nullable<System.Guid> GetDispatchCountryIDImpl() {
      return ((System.Nullable<System.Guid>)(GetColumnValue(DispatchCountryIDColumn, typeof(System.Guid), true)));
    }
    
    private void SetDispatchCountryIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(DispatchCountryIDColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.DestinationCountryID'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn DestinationCountryIDColumn {
      // Destination-country foreign key, shared with the DestinationCountry relation setter.
      get { return TypedTable.DestinationCountryIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'DestinationCountryID' column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> DestinationCountryID {
      get {
        System.Nullable<System.Guid> result;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("DestinationCountryID", GetDestinationCountryIDImpl, out result))
          return result;
        else
          return GetDestinationCountryIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("DestinationCountryID", value, SetDestinationCountryIDImpl))
          SetDestinationCountryIDImpl(value);
      }
    }
    
    /// <summary>
    /// Nullable read: HasValue is false when GetColumnValue returns null.
    /// </summary>
    private System.Nullable<System.Guid> GetDestinationCountryIDImpl() {
      return ((System.Nullable<System.Guid>)(GetColumnValue(DestinationCountryIDColumn, typeof(System.Guid), true)));
    }
    
    private void SetDestinationCountryIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(DestinationCountryIDColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.MethodOfPaymentID'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn MethodOfPaymentIDColumn {
      // Method-of-payment foreign key, shared with the MethodOfPayment relation setter.
      get { return TypedTable.MethodOfPaymentIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'MethodOfPaymentID' column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> MethodOfPaymentID {
      get {
        System.Nullable<System.Guid> result;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("MethodOfPaymentID", GetMethodOfPaymentIDImpl, out result))
          return result;
        else
          return GetMethodOfPaymentIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("MethodOfPaymentID", value, SetMethodOfPaymentIDImpl))
          SetMethodOfPaymentIDImpl(value);
      }
    }
    
    /// <summary>
    /// Nullable Guid read for MethodOfPaymentID.
    /// </summary>
    private System.Nullable<System.Guid> GetMethodOfPaymentIDImpl() {
      return ((System.Nullable<System.Guid>)(GetColumnValue(MethodOfPaymentIDColumn, typeof(System.Guid), true)));
    }
    
    private void SetMethodOfPaymentIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(MethodOfPaymentIDColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.ValuationAdjustmentID'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ValuationAdjustmentIDColumn {
      // Valuation-adjustment foreign key. ValuationAdjustmentPercent further down is a separate
      // double column, and no code here links the two.
      get { return TypedTable.ValuationAdjustmentIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'ValuationAdjustmentID' column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ValuationAdjustmentID {
      get {
        System.Nullable<System.Guid> result;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("ValuationAdjustmentID", GetValuationAdjustmentIDImpl, out result))
          return result;
        else
          return GetValuationAdjustmentIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("ValuationAdjustmentID", value, SetValuationAdjustmentIDImpl))
          SetValuationAdjustmentIDImpl(value);
      }
    }
    
    /// <summary>
    /// Nullable Guid read, same as the other optional foreign keys.
    /// </summary>
    private System.Nullable<System.Guid> GetValuationAdjustmentIDImpl() {
      return ((System.Nullable<System.Guid>)(GetColumnValue(ValuationAdjustmentIDColumn, typeof(System.Guid), true)));
    }
    
    private void SetValuationAdjustmentIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(ValuationAdjustmentIDColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.ValuationMethodID'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ValuationMethodIDColumn {
      // Valuation-method foreign key, shared with the ValuationMethod relation setter.
      get { return TypedTable.ValuationMethodIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'ValuationMethodID' column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> ValuationMethodID {
      get {
        System.Nullable<System.Guid> result;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("ValuationMethodID", GetValuationMethodIDImpl, out result))
          return result;
        else
          return GetValuationMethodIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("ValuationMethodID", value, SetValuationMethodIDImpl))
          SetValuationMethodIDImpl(value);
      }
    }
    
    /// <summary>
    /// Nullable Guid read for ValuationMethodID.
    /// </summary>
    private System.Nullable<System.Guid> GetValuationMethodIDImpl() {
      return ((System.Nullable<System.Guid>)(GetColumnValue(ValuationMethodIDColumn, typeof(System.Guid), true)));
    }
    
    private void SetValuationMethodIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(ValuationMethodIDColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.PreferenceCodeID'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn PreferenceCodeIDColumn {
      // Preference-code foreign key, shared with the PreferenceCode relation setter.
      get { return TypedTable.PreferenceCodeIDColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'PreferenceCodeID' column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> PreferenceCodeID {
      get {
        System.Nullable<System.Guid> result;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("PreferenceCodeID", GetPreferenceCodeIDImpl, out result))
          return result;
        else
          return GetPreferenceCodeIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("PreferenceCodeID", value, SetPreferenceCodeIDImpl))
          SetPreferenceCodeIDImpl(value);
      }
    }
    
    /// <summary>
    /// Nullable Guid read for PreferenceCodeID.
    /// </summary>
    private System.Nullable<System.Guid> GetPreferenceCodeIDImpl() {
      return ((System.Nullable<System.Guid>)(GetColumnValue(PreferenceCodeIDColumn, typeof(System.Guid), true)));
    }
    
    private void SetPreferenceCodeIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(PreferenceCodeIDColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.ItemNumber'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ItemNumberColumn {
      // Column for ItemNumber, an int that is not a foreign key.
      get { return TypedTable.ItemNumberColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'ItemNumber' column.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int ItemNumber {
      // A plain int cannot express a missing value. Nothing here checks that numbers are unique or
      // consecutive among items.
      get {
        int result;
        if (this.GetInterceptor<int>("ItemNumber", GetItemNumberImpl, out result))
          return result;
        else
          return GetItemNumberImpl();
      }
      set {
        if (!this.SetInterceptor<int>("ItemNumber", value, SetItemNumberImpl))
          SetItemNumberImpl(value);
      }
    }
    
    /// <summary>
    /// The (int) cast unboxes only an exact int. If the column yielded a boxed long or short, the
    /// cast would throw InvalidCastException even for a value that fits, so GetColumnValue must
    /// return a boxed int here.
    /// </summary>
    private int GetItemNumberImpl() {
      return ((int)(GetColumnValue(ItemNumberColumn, typeof(int), false)));
    }
    
    /// <summary>
    /// No range check is made, so zero or negative numbers pass through this class unchanged.
    /// </summary>
    private void SetItemNumberImpl(int value) {
      SetColumnValue(ItemNumberColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.GoodsDescription'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn GoodsDescriptionColumn {
      // Column for the goods description text.
      get { return TypedTable.GoodsDescriptionColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'GoodsDescription' column.
    /// </summary>
    [MaxTextLength(280), DBDataType(typeof(String))]
    public virtual System.String GoodsDescription {
      // MaxTextLength(280) only declares a limit; neither the getter nor the setter checks length.
      // A 300-character string reaches SetColumnValue intact, and any enforcement is left to code
      // that reads the attribute.
      get {
        string result;
        if (this.GetInterceptor<string>("GoodsDescription", GetGoodsDescriptionImpl, out result))
          return result;
        else
          return GetGoodsDescriptionImpl();
      }
      set {
        if (!this.SetInterceptor<string>("GoodsDescription", value, SetGoodsDescriptionImpl))
          SetGoodsDescriptionImpl(value);
      }
    }
    
    /// <summary>
    /// The flag is false even though a string can hold null, matching the fourth argument of
    /// GoodsDescriptionEntityColumn. Every other string column in this class passes true.
    /// </summary>
    private System.String GetGoodsDescriptionImpl() {
      return ((string)(GetColumnValue(GoodsDescriptionColumn, typeof(string), false)));
    }
    
    /// <summary>
    /// Null or empty strings go straight to SetColumnValue, with no trimming or normalising.
    /// </summary>
    private void SetGoodsDescriptionImpl(System.String value) {
      SetColumnValue(GoodsDescriptionColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.TaricCommodityCode'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TaricCommodityCodeColumn {
      // Column for the commodity code text.
      get { return TypedTable.TaricCommodityCodeColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'TaricCommodityCode' column.
    /// </summary>
    [MaxTextLength(10), DBDataType(typeof(String))]
    public virtual System.String TaricCommodityCode {
      // The declared limit is 10 characters. Nothing in this class trims or truncates, so an
      // 11-character code is passed on unchanged.
      get {
        string result;
        if (this.GetInterceptor<string>("TaricCommodityCode", GetTaricCommodityCodeImpl, out result))
          return result;
        else
          return GetTaricCommodityCodeImpl();
      }
      set {
        if (!this.SetInterceptor<string>("TaricCommodityCode", value, SetTaricCommodityCodeImpl))
          SetTaricCommodityCodeImpl(value);
      }
    }
    
    /// <summary>
    /// Read with the flag true, so a null reference is a valid result that callers must handle.
    /// </summary>
    private System.String GetTaricCommodityCodeImpl() {
      return ((string)(GetColumnValue(TaricCommodityCodeColumn, typeof(string), true)));
    }
    
    private void SetTaricCommodityCodeImpl(System.String value) {
      SetColumnValue(TaricCommodityCodeColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.FirstAdditionalCode'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn FirstAdditionalCodeColumn {
      // Column for the first additional code.
      get { return TypedTable.FirstAdditionalCodeColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'FirstAdditionalCode' column.
    /// </summary>
    [MaxTextLength(4), DBDataType(typeof(String))]
    public virtual System.String FirstAdditionalCode {
      // The declared limit is 4 characters, the same as SecondAdditonalCode and UNDangerousGoods.
      get {
        string result;
        if (this.GetInterceptor<string>("FirstAdditionalCode", GetFirstAdditionalCodeImpl, out result))
          return result;
        else
          return GetFirstAdditionalCodeImpl();
      }
      set {
        if (!this.SetInterceptor<string>("FirstAdditionalCode", value, SetFirstAdditionalCodeImpl))
          SetFirstAdditionalCodeImpl(value);
      }
    }
    
    private System.String GetFirstAdditionalCodeImpl() {
      return ((string)(GetColumnValue(FirstAdditionalCodeColumn, typeof(string), true)));
    }
    
    private void SetFirstAdditionalCodeImpl(System.String value) {
      SetColumnValue(FirstAdditionalCodeColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.SecondAdditonalCode'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn SecondAdditonalCodeColumn {
      // The column, property and entity-column names all spell "SecondAdditonalCode". Any lookup
      // by string must use that exact spelling, not the spelling of FirstAdditionalCode.
      get { return TypedTable.SecondAdditonalCodeColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'SecondAdditonalCode' column.
    /// </summary>
    [MaxTextLength(4), DBDataType(typeof(String))]
    public virtual System.String SecondAdditonalCode {
      get {
        string result;
        if (this.GetInterceptor<string>("SecondAdditonalCode", GetSecondAdditonalCodeImpl, out result))
          return result;
        else
          return GetSecondAdditonalCodeImpl();
      }
      set {
        if (!this.SetInterceptor<string>("SecondAdditonalCode", value, SetSecondAdditonalCodeImpl))
          SetSecondAdditonalCodeImpl(value);
      }
    }
    
    /// <summary>
    /// Nullable string read, as for FirstAdditionalCode.
    /// </summary>
    private System.String GetSecondAdditonalCodeImpl() {
      return ((string)(GetColumnValue(SecondAdditonalCodeColumn, typeof(string), true)));
    }
    
    private void SetSecondAdditonalCodeImpl(System.String value) {
      SetColumnValue(SecondAdditonalCodeColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.GrossMass'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn GrossMassColumn {
      // Column for GrossMass.
      get { return TypedTable.GrossMassColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'GrossMass' column.
    /// </summary>
    [DBDataType(typeof(double))]
    public virtual System.Nullable<double> GrossMass {
      // GrossMass, NetMass, SupplementaryUnits, ThirdQuantity, ValuationAdjustmentPercent and
      // StatisticalValue are all double?, and none of their setters compares values. A NetMass
      // larger than GrossMass is therefore accepted here.
      get {
        System.Nullable<double> result;
        if (this.GetInterceptor<System.Nullable<double>>("GrossMass", GetGrossMassImpl, out result))
          return result;
        else
          return GetGrossMassImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<double>>("GrossMass", value, SetGrossMassImpl))
          SetGrossMassImpl(value);
      }
    }
    
    /// <summary>
    /// The cast to double? expects a boxed double or null. A boxed float or decimal from the column
    /// would throw InvalidCastException on unboxing.
    /// </summary>
    private System.Nullable<double> GetGrossMassImpl() {
      return ((System.Nullable<double>)(GetColumnValue(GrossMassColumn, typeof(double), true)));
    }
    
    private void SetGrossMassImpl(System.Nullable<double> value) {
      SetColumnValue(GrossMassColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.CustomsProcedureCode'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CustomsProcedureCodeColumn {
      // Column for the procedure code text.
      get { return TypedTable.CustomsProcedureCodeColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'CustomsProcedureCode' column.
    /// </summary>
    [MaxTextLength(7), DBDataType(typeof(String))]
    public virtual System.String CustomsProcedureCode {
      // The declared limit is 7 characters, not checked by the setter.
      get {
        string result;
        if (this.GetInterceptor<string>("CustomsProcedureCode", GetCustomsProcedureCodeImpl, out result))
          return result;
        else
          return GetCustomsProcedureCodeImpl();
      }
      set {
        if (!this.SetInterceptor<string>("CustomsProcedureCode", value, SetCustomsProcedureCodeImpl))
          SetCustomsProcedureCodeImpl(value);
      }
    }
    
    /// <summary>
    /// Nullable string read; null is a valid result.
    /// </summary>
    private System.String GetCustomsProcedureCodeImpl() {
      return ((string)(GetColumnValue(CustomsProcedureCodeColumn, typeof(string), true)));
    }
    
    /// <summary>
    /// Written as given, with no length check.
    /// </summary>
    private void SetCustomsProcedureCodeImpl(System.String value) {
      SetColumnValue(CustomsProcedureCodeColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.NetMass'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn NetMassColumn {
      // Column for NetMass.
      get { return TypedTable.NetMassColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'NetMass' column.
    /// </summary>
    [DBDataType(typeof(double))]
    public virtual System.Nullable<double> NetMass {
      get {
        System.Nullable<double> result;
        if (this.GetInterceptor<System.Nullable<double>>("NetMass", GetNetMassImpl, out result))
          return result;
        else
          return GetNetMassImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<double>>("NetMass", value, SetNetMassImpl))
          SetNetMassImpl(value);
      }
    }
    
    /// <summary>
    /// Same double? unboxing rule as GrossMass.
    /// </summary>
    private System.Nullable<double> GetNetMassImpl() {
      return ((System.Nullable<double>)(GetColumnValue(NetMassColumn, typeof(double), true)));
    }
    
    private void SetNetMassImpl(System.Nullable<double> value) {
      SetColumnValue(NetMassColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.QuotaOrderNumber'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn QuotaOrderNumberColumn {
      // Column for the quota order number.
      get { return TypedTable.QuotaOrderNumberColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'QuotaOrderNumber' column.
    /// </summary>
    [MaxTextLength(6), DBDataType(typeof(String))]
    public virtual System.String QuotaOrderNumber {
      // The declared limit is 6 characters. Because the value is text, leading zeros as in
      // "012345" are kept, which an int column would drop.
      get {
        string result;
        if (this.GetInterceptor<string>("QuotaOrderNumber", GetQuotaOrderNumberImpl, out result))
          return result;
        else
          return GetQuotaOrderNumberImpl();
      }
      set {
        if (!this.SetInterceptor<string>("QuotaOrderNumber", value, SetQuotaOrderNumberImpl))
          SetQuotaOrderNumberImpl(value);
      }
    }
    
    /// <summary>
    /// Nullable string read.
    /// </summary>
    private System.String GetQuotaOrderNumberImpl() {
      return ((string)(GetColumnValue(QuotaOrderNumberColumn, typeof(string), true)));
    }
    
    private void SetQuotaOrderNumberImpl(System.String value) {
      SetColumnValue(QuotaOrderNumberColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.SupplementaryUnits'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn SupplementaryUnitsColumn {
      // Column for SupplementaryUnits.
      get { return TypedTable.SupplementaryUnitsColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'SupplementaryUnits' column.
    /// </summary>
    [DBDataType(typeof(double))]
    public virtual System.Nullable<double> SupplementaryUnits {
      get {
        System.Nullable<double> result;
        if (this.GetInterceptor<System.Nullable<double>>("SupplementaryUnits", GetSupplementaryUnitsImpl, out result))
          return result;
        else
          return GetSupplementaryUnitsImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<double>>("SupplementaryUnits", value, SetSupplementaryUnitsImpl))
          SetSupplementaryUnitsImpl(value);
      }
    }
    
    /// <summary>
    /// double? read; a boxed double or null is required for the cast.
    /// </summary>
    private System.Nullable<double> GetSupplementaryUnitsImpl() {
      return ((System.Nullable<double>)(GetColumnValue(SupplementaryUnitsColumn, typeof(double), true)));
    }
    
    private void SetSupplementaryUnitsImpl(System.Nullable<double> value) {
      SetColumnValue(SupplementaryUnitsColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.ItemPrice'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ItemPriceColumn {
      // Column for ItemPrice.
      get { return TypedTable.ItemPriceColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'ItemPrice' column.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual System.Nullable<decimal> ItemPrice {
      // The only decimal column in the row. Decimal holds a value such as 0.1 exactly, while the
      // double columns hold the nearest binary fraction, and C# needs an explicit conversion to
      // combine the two in arithmetic.
      get {
        System.Nullable<decimal> result;
        if (this.GetInterceptor<System.Nullable<decimal>>("ItemPrice", GetItemPriceImpl, out result))
          return result;
        else
          return GetItemPriceImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<decimal>>("ItemPrice", value, SetItemPriceImpl))
          SetItemPriceImpl(value);
      }
    }
    
    /// <summary>
    /// The cast to decimal? requires a boxed decimal or null; a boxed double would throw on
    /// unboxing.
    /// </summary>
    private System.Nullable<decimal> GetItemPriceImpl() {
      return ((System.Nullable<decimal>)(GetColumnValue(ItemPriceColumn, typeof(decimal), true)));
    }
    
    /// <summary>
    /// Written as given; no rounding or scale is applied here.
    /// </summary>
    private void SetItemPriceImpl(System.Nullable<decimal> value) {
      SetColumnValue(ItemPriceColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.ThirdQuantity'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ThirdQuantityColumn {
      // Column for ThirdQuantity.
      get { return TypedTable.ThirdQuantityColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'ThirdQuantity' column.
    /// </summary>
    [DBDataType(typeof(double))]
    public virtual System.Nullable<double> ThirdQuantity {
      get {
        System.Nullable<double> result;
        if (this.GetInterceptor<System.Nullable<double>>("ThirdQuantity", GetThirdQuantityImpl, out result))
          return result;
        else
          return GetThirdQuantityImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<double>>("ThirdQuantity", value, SetThirdQuantityImpl))
          SetThirdQuantityImpl(value);
      }
    }
    
    /// <summary>
    /// double? read, same rule as the other quantity columns.
    /// </summary>
    private System.Nullable<double> GetThirdQuantityImpl() {
      return ((System.Nullable<double>)(GetColumnValue(ThirdQuantityColumn, typeof(double), true)));
    }
    
    private void SetThirdQuantityImpl(System.Nullable<double> value) {
      SetColumnValue(ThirdQuantityColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.ValuationAdjustmentPercent'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ValuationAdjustmentPercentColumn {
      // Column for ValuationAdjustmentPercent.
      get { return TypedTable.ValuationAdjustmentPercentColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'ValuationAdjustmentPercent' column.
    /// </summary>
    [DBDataType(typeof(double))]
    public virtual System.Nullable<double> ValuationAdjustmentPercent {
      // Stored as a double with no range check. Nothing here fixes whether 5 percent is held as 5
      // or as 0.05, so writers and readers must agree on the scale.
      get {
        System.Nullable<double> result;
        if (this.GetInterceptor<System.Nullable<double>>("ValuationAdjustmentPercent", GetValuationAdjustmentPercentImpl, out result))
          return result;
        else
          return GetValuationAdjustmentPercentImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<double>>("ValuationAdjustmentPercent", value, SetValuationAdjustmentPercentImpl))
          SetValuationAdjustmentPercentImpl(value);
      }
    }
    
    /// <summary>
    /// double? read.
    /// </summary>
    private System.Nullable<double> GetValuationAdjustmentPercentImpl() {
      return ((System.Nullable<double>)(GetColumnValue(ValuationAdjustmentPercentColumn, typeof(double), true)));
    }
    
    private void SetValuationAdjustmentPercentImpl(System.Nullable<double> value) {
      SetColumnValue(ValuationAdjustmentPercentColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.StatisticalValue'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn StatisticalValueColumn {
      // Column for StatisticalValue.
      get { return TypedTable.StatisticalValueColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'StatisticalValue' column.
    /// </summary>
    [DBDataType(typeof(double))]
    public virtual System.Nullable<double> StatisticalValue {
      // Held as double?, unlike ItemPrice, which is decimal.
      get {
        System.Nullable<double> result;
        if (this.GetInterceptor<System.Nullable<double>>("StatisticalValue", GetStatisticalValueImpl, out result))
          return result;
        else
          return GetStatisticalValueImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<double>>("StatisticalValue", value, SetStatisticalValueImpl))
          SetStatisticalValueImpl(value);
      }
    }
    
    /// <summary>
    /// double? read.
    /// </summary>
    private System.Nullable<double> GetStatisticalValueImpl() {
      return ((System.Nullable<double>)(GetColumnValue(StatisticalValueColumn, typeof(double), true)));
    }
    
    private void SetStatisticalValueImpl(System.Nullable<double> value) {
      SetColumnValue(StatisticalValueColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.UNDangerousGoods'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn UNDangerousGoodsColumn {
      // Column for the dangerous-goods text.
      get { return TypedTable.UNDangerousGoodsColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'UNDangerousGoods' column.
    /// </summary>
    [MaxTextLength(4), DBDataType(typeof(String))]
    public virtual System.String UNDangerousGoods {
      // A text column with a declared limit of 4 characters. As a string, a value such as "0004"
      // keeps its leading zeros.
      get {
        string result;
        if (this.GetInterceptor<string>("UNDangerousGoods", GetUNDangerousGoodsImpl, out result))
          return result;
        else
          return GetUNDangerousGoodsImpl();
      }
      set {
        if (!this.SetInterceptor<string>("UNDangerousGoods", value, SetUNDangerousGoodsImpl))
          SetUNDangerousGoodsImpl(value);
      }
    }
    
    /// <summary>
    /// Nullable string read.
    /// </summary>
    private System.String GetUNDangerousGoodsImpl() {
      return ((string)(GetColumnValue(UNDangerousGoodsColumn, typeof(string), true)));
    }
    
    private void SetUNDangerousGoodsImpl(System.String value) {
      SetColumnValue(UNDangerousGoodsColumn, value);
    }
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds to the column 'Item.RowVersion'.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      // Column for RowVersion.
      get { return TypedTable.RowVersionColumn; }
    }
    
    /// <summary>
    /// Gets or sets the value the 'RowVersion' column.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      // RowVersion has a public setter, and no code here increments it. Any change to its value
      // comes from a caller or from outside this class.
      get {
        int result;
        if (this.GetInterceptor<int>("RowVersion", GetRowVersionImpl, out result))
          return result;
        else
          return GetRowVersionImpl();
      }
      set {
        if (!this.SetInterceptor<int>("RowVersion", value, SetRowVersionImpl))
          SetRowVersionImpl(value);
      }
    }
    
    /// <summary>
    /// Non-null int read, so the column must yield a boxed int for the cast to succeed.
    /// </summary>
    private int GetRowVersionImpl() {
      return ((int)(GetColumnValue(RowVersionColumn, typeof(int), false)));
    }
    
    private void SetRowVersionImpl(int value) {
      // Like every other scalar write, this goes through the two-argument SetColumnValue and
      // raises no PropertyChanged event here.
      SetColumnValue(RowVersionColumn, value);
    }
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="ItemID" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ItemIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "ItemID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="SadHeaderID" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn SadHeaderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "SadHeaderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="OriginCountryID" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn OriginCountryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "OriginCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="DispatchCountryID" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DispatchCountryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "DispatchCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="DestinationCountryID" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DestinationCountryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "DestinationCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="MethodOfPaymentID" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn MethodOfPaymentIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "MethodOfPaymentID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="ValuationAdjustmentID" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ValuationAdjustmentIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "ValuationAdjustmentID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="ValuationMethodID" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ValuationMethodIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "ValuationMethodID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="PreferenceCodeID" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn PreferenceCodeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "PreferenceCodeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="ItemNumber" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ItemNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "ItemNumber", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="GoodsDescription" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn GoodsDescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "GoodsDescription", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="TaricCommodityCode" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn TaricCommodityCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "TaricCommodityCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="FirstAdditionalCode" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn FirstAdditionalCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "FirstAdditionalCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="SecondAdditonalCode" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn SecondAdditonalCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "SecondAdditonalCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="GrossMass" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn GrossMassEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "GrossMass", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="CustomsProcedureCode" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CustomsProcedureCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "CustomsProcedureCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="NetMass" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn NetMassEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "NetMass", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="QuotaOrderNumber" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn QuotaOrderNumberEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "QuotaOrderNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="SupplementaryUnits" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn SupplementaryUnitsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "SupplementaryUnits", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="ItemPrice" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ItemPriceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "ItemPrice", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="ThirdQuantity" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ThirdQuantityEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "ThirdQuantity", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="ValuationAdjustmentPercent" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ValuationAdjustmentPercentEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "ValuationAdjustmentPercent", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="StatisticalValue" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn StatisticalValueEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "StatisticalValue", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="UNDangerousGoods" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn UNDangerousGoodsEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "UNDangerousGoods", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    
    /// <summary>
    /// The <see cref="EntityColumn" /> corresponding to <see cref="RowVersion" />.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(Item), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
