// Written for 202: the generated pieces of the Taxline entity that the first commit lacks (TaxlineDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's TaxlineDataRow types them; relation properties: those the callers use (TaxType, TaxRate, TaxOverrideCode, Item, TaxPaymentMethod).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="Taxline"/> entity.</summary>
  [Serializable]
  public abstract class TaxlineDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Only derived types can construct a row. The builder is passed unchanged to the shared base.
    /// </summary>
    protected TaxlineDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// This casts Table to TaxlineDataTable. Every column accessor below depends on that cast, so a
    /// row held by any other table type fails on first column access.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new TaxlineDataTable TypedTable { get { return (TaxlineDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(TaxlineDataTable); }

    /// <summary>
    /// The key is flagged in the second position and has no setter below. It is the only column in
    /// this type that cannot be assigned through a property.
    /// </summary>
    public static readonly EntityColumn TaxlineIDEntityColumn = new EntityColumn(typeof(Taxline), "TaxlineID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxlineIDColumn { get { return TypedTable.TaxlineIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid TaxlineID {
      get { return (Guid)GetColumnValue(TaxlineIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// ItemID is a required Guid. The Item relation property below writes this same column, so
    /// assigning ItemID directly and assigning Item both change the same parent link.
    /// </summary>
    public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(Taxline), "ItemID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemIDColumn { get { return TypedTable.ItemIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ItemID {
      get { return (Guid)GetColumnValue(ItemIDColumn, typeof(Guid), false); }
      set { SetColumnValue(ItemIDColumn, value); }
    }

    /// <summary>
    /// RateID is nullable, so a tax line can exist without a rate. The TaxRate setter fills it from
    /// the parent's TaxRateIDColumn, a key whose name differs from this column's.
    /// </summary>
    public static readonly EntityColumn RateIDEntityColumn = new EntityColumn(typeof(Taxline), "RateID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RateIDColumn { get { return TypedTable.RateIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? RateID {
      get { return (Guid?)GetColumnValue(RateIDColumn, typeof(Guid), true); }
      set { SetColumnValue(RateIDColumn, value); }
    }

    /// <summary>
    /// OverrideCodeID is optional. Assigning null to TaxOverrideCode clears this column through
    /// SetNull.
    /// </summary>
    public static readonly EntityColumn OverrideCodeIDEntityColumn = new EntityColumn(typeof(Taxline), "OverrideCodeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OverrideCodeIDColumn { get { return TypedTable.OverrideCodeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? OverrideCodeID {
      get { return (Guid?)GetColumnValue(OverrideCodeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(OverrideCodeIDColumn, value); }
    }

    /// <summary>
    /// TypeID is a required Guid holding the TaxType key. The TaxType relation property reads and
    /// writes the parent link through it.
    /// </summary>
    public static readonly EntityColumn TypeIDEntityColumn = new EntityColumn(typeof(Taxline), "TypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TypeIDColumn { get { return TypedTable.TypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid TypeID {
      get { return (Guid)GetColumnValue(TypeIDColumn, typeof(Guid), false); }
      set { SetColumnValue(TypeIDColumn, value); }
    }

    /// <summary>
    /// PaymentMethodID is nullable. It is filled from TaxPaymentMethodIDColumn by the
    /// TaxPaymentMethod setter below.
    /// </summary>
    public static readonly EntityColumn PaymentMethodIDEntityColumn = new EntityColumn(typeof(Taxline), "PaymentMethodID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PaymentMethodIDColumn { get { return TypedTable.PaymentMethodIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? PaymentMethodID {
      get { return (Guid?)GetColumnValue(PaymentMethodIDColumn, typeof(Guid), true); }
      set { SetColumnValue(PaymentMethodIDColumn, value); }
    }

    public static readonly EntityColumn BaseAmountEntityColumn = new EntityColumn(typeof(Taxline), "BaseAmount", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BaseAmountColumn { get { return TypedTable.BaseAmountColumn; } }

    /// <summary>
    /// The money columns use decimal while BaseQuantity uses double. C# has no implicit conversion
    /// between those two types, so any arithmetic that mixes them needs an explicit cast.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual decimal? BaseAmount {
      get { return (decimal?)GetColumnValue(BaseAmountColumn, typeof(decimal), true); }
      set { SetColumnValue(BaseAmountColumn, value); }
    }

    public static readonly EntityColumn BaseQuantityEntityColumn = new EntityColumn(typeof(Taxline), "BaseQuantity", typeof(double), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BaseQuantityColumn { get { return TypedTable.BaseQuantityColumn; } }

    [DBDataType(typeof(double))]
    public virtual double? BaseQuantity {
      get { return (double?)GetColumnValue(BaseQuantityColumn, typeof(double), true); }
      set { SetColumnValue(BaseQuantityColumn, value); }
    }

    public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(Taxline), "Amount", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AmountColumn { get { return TypedTable.AmountColumn; } }

    /// <summary>
    /// Amount is stored as given. No code in this type derives it from BaseAmount, BaseQuantity or
    /// the rate.
    /// </summary>
    [DBDataType(typeof(decimal))]
    public virtual decimal? Amount {
      get { return (decimal?)GetColumnValue(AmountColumn, typeof(decimal), true); }
      set { SetColumnValue(AmountColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Taxline), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    /// <summary>
    /// Unlike the key, RowVersion has a public setter. Its EntityColumn flags match those of the
    /// other required, non-key columns.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The attribute string and the EntityRelations member used in the getter carry the same
    /// relation name. ParentQuery matches the getter's lookup toward the parent.
    /// </summary>
    [RelationProperty("TaxType_Taxline", QueryDirection.ParentQuery)]
    public virtual TaxType TaxType {
      // The parent is looked up through the TaxType_Taxline relation with the persistence
      // manager's default query strategy. No field on this class keeps the result between reads.
      get { return GetParent<TaxType>(EntityRelations.TaxType_Taxline, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null assignment clears TypeIDColumn with SetNull. Otherwise SetColumnValue receives
        // the parent entity and its TaxTypeIDColumn to fill TypeIDColumn.
        if (value == null) { SetNull(TypeIDColumn); } else { SetColumnValue(TypeIDColumn, value, value.TaxTypeIDColumn); }
        // The notification is raised on both branches, including after a null assignment. It names
        // the relation property rather than the TypeID column.
        OnPropertyChanged(new PropertyChangedEventArgs("TaxType"));
      }
    }

    [RelationProperty("TaxRate_Taxline", QueryDirection.ParentQuery)]
    public virtual TaxRate TaxRate {
      // The getter follows the TaxRate_Taxline relation. A row whose RateID is null has no rate to
      // look up.
      get { return GetParent<TaxRate>(EntityRelations.TaxRate_Taxline, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null clears RateIDColumn. Otherwise the value comes from the parent's TaxRateIDColumn.
        if (value == null) { SetNull(RateIDColumn); } else { SetColumnValue(RateIDColumn, value, value.TaxRateIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("TaxRate"));
      }
    }

    [RelationProperty("TaxOverrideCode_Taxline", QueryDirection.ParentQuery)]
    public virtual TaxOverrideCode TaxOverrideCode {
      // The override code is looked up through TaxOverrideCode_Taxline, with the same default
      // strategy the other relation getters use.
      get { return GetParent<TaxOverrideCode>(EntityRelations.TaxOverrideCode_Taxline, PersistenceManager.DefaultQueryStrategy); }
      set {
        // The key column read from the parent is TaxOverrideCodeIDColumn, while this row stores
        // the value in OverrideCodeIDColumn.
        if (value == null) { SetNull(OverrideCodeIDColumn); } else { SetColumnValue(OverrideCodeIDColumn, value, value.TaxOverrideCodeIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("TaxOverrideCode"));
      }
    }

    [RelationProperty("Item_Taxline", QueryDirection.ParentQuery)]
    public virtual Item Item {
      get { return GetParent<Item>(EntityRelations.Item_Taxline, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Item is the only relation here whose foreign key and parent key share a name;
        // ItemIDColumn is used on both sides.
        if (value == null) { SetNull(ItemIDColumn); } else { SetColumnValue(ItemIDColumn, value, value.ItemIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("Item"));
      }
    }

    [RelationProperty("TaxPaymentMethod_Taxline", QueryDirection.ParentQuery)]
    public virtual TaxPaymentMethod TaxPaymentMethod {
      // The payment method is resolved through TaxPaymentMethod_Taxline from PaymentMethodID.
      get { return GetParent<TaxPaymentMethod>(EntityRelations.TaxPaymentMethod_Taxline, PersistenceManager.DefaultQueryStrategy); }
      set {
        if (value == null) { SetNull(PaymentMethodIDColumn); } else { SetColumnValue(PaymentMethodIDColumn, value, value.TaxPaymentMethodIDColumn); }
        // As in each relation setter here, the change notification is raised after the column
        // write and names the relation property.
        OnPropertyChanged(new PropertyChangedEventArgs("TaxPaymentMethod"));
      }
    }
  }
}
