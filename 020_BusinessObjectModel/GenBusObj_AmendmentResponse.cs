/*
 * Exposes one AmendmentResponse row as typed properties over its DataRow columns, plus two
 * read-only child relation accessors. Each value or relation getter first offers the read to
 * GetInterceptor, passing its private Impl method as a delegate, and calls that Impl itself only
 * when the interceptor returns false. Setters mirror this with SetInterceptor, falling back to
 * SetColumnValue. Every Impl reaches its column through TypedTable, which casts the base Table to
 * AmendmentResponseDataTable, so a row of this type must belong to that table type. The static
 * EntityColumn fields describe the same thirteen columns by name and CLR type as static metadata.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.ComponentModel;
using System.Data;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// <para> Represents a row of data in the 'AmendmentResponse' table. </para> 
  /// <para> This is an abstract base class for the '<see cref="CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse"/>' class.</para>
  /// </summary>
  /// <remarks>
  /// To customize this class, you must modify the derived class '<see cref="CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse"/>'.
  /// </remarks>
  [Serializable]
  public abstract class AmendmentResponseDataRow : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, IRdbEntity {

    #region Class Construction
  
    /// <summary>
    /// <para> Initializes a new instance of the <see cref="AmendmentResponseDataRow"/> class with the specified row builder. </para>
    /// </summary>
    /// <remarks>
    /// The constructor is protected to prevent direct instantiation. 
    /// All new entity instances must be created from the <see cref="PersistenceManager"/> object.
    /// </remarks>
    /// <param name="pRowBuilder">The <see cref="DataRowBuilder"/> object used to build the <see cref="AmendmentResponseDataRow"/> object.</param>
    protected AmendmentResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion
    
    #region Class Public Properties

    /// <summary>
    /// <para> Gets the typed table for this row. </para>
    /// </summary>
    /// <value>
    /// <para> The typed (specific) table containing this row of data. </para>
    /// </value>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public AmendmentResponseDataTable TypedTable {
      // An explicit cast throws InvalidCastException if Table is not an
      // AmendmentResponseDataTable. Every column accessor below goes through this property, so
      // that failure would surface on the first property read or write rather than at
      // construction.
      get {return (AmendmentResponseDataTable) this.Table;}
    }
    
    /// <summary>
    /// <para> Gets the table type. </para>
    /// </summary>
    /// <returns>
    /// <para> The <see cref="Type"/> of the typed (specific) table.</para>
    /// </returns>    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static, so a caller can learn the table type without an instance. It must stay in step
      // with the cast in TypedTable, or rows would be described with one table type and cast to
      // another.
      return typeof(AmendmentResponseDataTable);
    }
    
    /// <summary>
    /// <para> Gets the SQL WHERE clause that the PersistenceManager uses to identify the last query in the cache.
    /// </para>
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // Virtual so a derived entity can supply its own clause. This base version builds nothing
      // from the row's columns, so every instance returns the same value until overridden.
      get { 
        return "";
      }
    }
    
    /// <summary>
    /// <para>For datasource dialects that can have duplicate rows returned by a join (Oracle), by default queries made SQL
    /// distinct so that each row is unique.  This can be overridden on an entity to turn on or off the use of SQL distinct
    /// for each entity queried.
    /// </para>
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // The base default is false. An entity that needs distinct queries must override this and
      // return true.
      get { 
        return false;
      }
    }
    #endregion
    
    #region Class Public Methods
    #region Children Relation Accessors

    /// <summary>
    /// The attribute ties this accessor to the named relation and marks it as a parent-direction
    /// query. The same relation name is passed to GetChild through EntityRelations in the Impl
    /// below, so the two spellings must stay in step.
    /// </summary>
    [RelationProperty("AmendmentResponse_ItemResponseAmendmentResponse", QueryDirection.ParentQuery)]
    public virtual ItemResponseAmendmentResponse ItemResponseAmendmentResponse { 
      get {
        ItemResponseAmendmentResponse value;
        // The property name is passed as a string key, so renaming the property without updating
        // this literal would stop an interceptor keyed on the old name from matching. The Impl is
        // handed over as a delegate, so the interceptor can call the default lookup itself when it
        // chooses.
        if (this.GetInterceptor<ItemResponseAmendmentResponse>(@"ItemResponseAmendmentResponse", GetItemResponseAmendmentResponseImpl, out value)) {
          return value;
        }
        return GetItemResponseAmendmentResponseImpl();
      }
    }

    private ItemResponseAmendmentResponse GetItemResponseAmendmentResponseImpl() {
      // Always uses the PersistenceManager's DefaultQueryStrategy. No caller-supplied strategy
      // reaches this path, so a different strategy needs an override of the public property or a
      // direct GetChild call.
      return base.GetChild<ItemResponseAmendmentResponse>(EntityRelations.AmendmentResponse_ItemResponseAmendmentResponse,  base.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// A second child relation, built on the same pattern as ItemResponseAmendmentResponse. It is a
    /// separate relation and a separate interceptor key, so the two accessors resolve independently
    /// of each other.
    /// </summary>
    [RelationProperty("AmendmentResponse_SadAcceptanceResponseAmendmentResponse", QueryDirection.ParentQuery)]
    public virtual SadAcceptanceResponseAmendmentResponse SadAcceptanceResponseAmendmentResponse { 
      get {
        SadAcceptanceResponseAmendmentResponse value;
        if (this.GetInterceptor<SadAcceptanceResponseAmendmentResponse>(@"SadAcceptanceResponseAmendmentResponse", GetSadAcceptanceResponseAmendmentResponseImpl, out value)) {
          return value;
        }
        return GetSadAcceptanceResponseAmendmentResponseImpl();
      }
    }

    /// <summary>
    /// Same lookup as the item response child, differing only in the relation constant and the
    /// returned entity type.
    /// </summary>
    private SadAcceptanceResponseAmendmentResponse GetSadAcceptanceResponseAmendmentResponseImpl() {
      return base.GetChild<SadAcceptanceResponseAmendmentResponse>(EntityRelations.AmendmentResponse_SadAcceptanceResponseAmendmentResponse,  base.PersistenceManager.DefaultQueryStrategy);
    }
    #endregion

    #region Column Accessors
    /// <summary>
    /// Each value property has a matching DataColumn property like this one. They read the column
    /// object from TypedTable on every access and store nothing in the row.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AmendmentResponseIDColumn {
      get { return this.TypedTable.AmendmentResponseIDColumn; }
    }

    
    /// <summary>
    /// No setter is declared, so this key cannot be assigned through the property. It is also the
    /// only column whose EntityColumn below passes true as its second flag.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid AmendmentResponseID {     
      get {
        Guid propertyValue;
        // Follows the same read pattern as every value property: a true return from GetInterceptor
        // means propertyValue is the answer, and false means the column is read directly.
        if (this.GetInterceptor<Guid>(@"AmendmentResponseID", GetAmendmentResponseIDImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetAmendmentResponseIDImpl();
      }
    }

    private Guid GetAmendmentResponseIDImpl() {
      // Passes false as the third argument, as do the other non-nullable columns, so the cast
      // expects a boxed Guid. The result is a value type, so it can never be null to the caller.
      return (Guid) this.GetColumnValue(this.AmendmentResponseIDColumn, typeof(Guid), false);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn LabelColumn {
      get { return this.TypedTable.LabelColumn; }
    }

    
    /// <summary>
    /// The 35-character limit exists here only as an attribute. SetLabelImpl passes the value
    /// straight to SetColumnValue, so a 40-character string is not trimmed or rejected by this
    /// class.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String Label {     
      get {
        String propertyValue;
        if (this.GetInterceptor<String>(@"Label", GetLabelImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetLabelImpl();
      }
      set {
        // The setter writes through SetLabelImpl only when SetInterceptor returns false. On true
        // the interceptor is taken to have handled the write, since it was also given the Impl
        // delegate.
        if (!this.SetInterceptor<String>(@"Label", value, SetLabelImpl)) {
          SetLabelImpl(value);
        }
      }
    }

    private String GetLabelImpl() {
      // Label is declared String, which can hold null, yet it passes false like the non-nullable
      // columns; its EntityColumn entry also passes false in the matching position.
      return (String) this.GetColumnValue(this.LabelColumn, typeof(String), false);
    }

    private void SetLabelImpl(String value) {
      this.SetColumnValue(this.LabelColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousAmountColumn {
      get { return this.TypedTable.PreviousAmountColumn; }
    }

    
    /// <summary>
    /// The database type is given as Double while the property is Double?, so a missing value can
    /// be represented as null instead of a default of zero.
    /// </summary>
    [DBDataType(typeof(Double))]
    public virtual Double? PreviousAmount {     
      get {
        Double? propertyValue;
        if (this.GetInterceptor<Double?>(@"PreviousAmount", GetPreviousAmountImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetPreviousAmountImpl();
      }
      set {
        if (!this.SetInterceptor<Double?>(@"PreviousAmount", value, SetPreviousAmountImpl)) {
          SetPreviousAmountImpl(value);
        }
      }
    }

    private Double? GetPreviousAmountImpl() {
      // Passes true for this nullable column. Casting a null result to Double? yields null, and a
      // boxed double such as 12.5 unboxes to 12.5.
      return (Double?) this.GetColumnValue(this.PreviousAmountColumn, typeof(Double), true);
    }

    private void SetPreviousAmountImpl(Double? value) {
      // Assigning null passes a null Double? to SetColumnValue. How that is stored in the DataRow
      // is decided there, not here.
      this.SetColumnValue(this.PreviousAmountColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrentAmountColumn {
      get { return this.TypedTable.CurrentAmountColumn; }
    }

    
    /// <summary>
    /// Follows the same nullable Double pattern as PreviousAmount; only the column and the
    /// interceptor key differ.
    /// </summary>
    [DBDataType(typeof(Double))]
    public virtual Double? CurrentAmount {     
      get {
        Double? propertyValue;
        if (this.GetInterceptor<Double?>(@"CurrentAmount", GetCurrentAmountImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetCurrentAmountImpl();
      }
      set {
        if (!this.SetInterceptor<Double?>(@"CurrentAmount", value, SetCurrentAmountImpl)) {
          SetCurrentAmountImpl(value);
        }
      }
    }

    private Double? GetCurrentAmountImpl() {
      return (Double?) this.GetColumnValue(this.CurrentAmountColumn, typeof(Double), true);
    }

    private void SetCurrentAmountImpl(Double? value) {
      this.SetColumnValue(this.CurrentAmountColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousQuantityColumn {
      get { return this.TypedTable.PreviousQuantityColumn; }
    }

    
    /// <summary>
    /// This quantity pair is typed Double, like the amount pair, so fractional quantities such as
    /// 2.5 are representable.
    /// </summary>
    [DBDataType(typeof(Double))]
    public virtual Double? PreviousQuantity {     
      get {
        Double? propertyValue;
        if (this.GetInterceptor<Double?>(@"PreviousQuantity", GetPreviousQuantityImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetPreviousQuantityImpl();
      }
      set {
        if (!this.SetInterceptor<Double?>(@"PreviousQuantity", value, SetPreviousQuantityImpl)) {
          SetPreviousQuantityImpl(value);
        }
      }
    }

    private Double? GetPreviousQuantityImpl() {
      return (Double?) this.GetColumnValue(this.PreviousQuantityColumn, typeof(Double), true);
    }

    private void SetPreviousQuantityImpl(Double? value) {
      this.SetColumnValue(this.PreviousQuantityColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrentQuantityColumn {
      get { return this.TypedTable.CurrentQuantityColumn; }
    }

    
    /// <summary>
    /// Follows the same nullable pattern as PreviousQuantity, reading CurrentQuantityColumn.
    /// </summary>
    [DBDataType(typeof(Double))]
    public virtual Double? CurrentQuantity {     
      get {
        Double? propertyValue;
        if (this.GetInterceptor<Double?>(@"CurrentQuantity", GetCurrentQuantityImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetCurrentQuantityImpl();
      }
      set {
        if (!this.SetInterceptor<Double?>(@"CurrentQuantity", value, SetCurrentQuantityImpl)) {
          SetCurrentQuantityImpl(value);
        }
      }
    }

    private Double? GetCurrentQuantityImpl() {
      return (Double?) this.GetColumnValue(this.CurrentQuantityColumn, typeof(Double), true);
    }

    private void SetCurrentQuantityImpl(Double? value) {
      this.SetColumnValue(this.CurrentQuantityColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousIntegerValueColumn {
      get { return this.TypedTable.PreviousIntegerValueColumn; }
    }

    
    /// <summary>
    /// Integer counterpart of the amount and quantity pairs. It is Int32? so a null column stays
    /// distinct from 0.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual Int32? PreviousIntegerValue {     
      get {
        Int32? propertyValue;
        if (this.GetInterceptor<Int32?>(@"PreviousIntegerValue", GetPreviousIntegerValueImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetPreviousIntegerValueImpl();
      }
      set {
        if (!this.SetInterceptor<Int32?>(@"PreviousIntegerValue", value, SetPreviousIntegerValueImpl)) {
          SetPreviousIntegerValueImpl(value);
        }
      }
    }

    private Int32? GetPreviousIntegerValueImpl() {
      // The cast to Int32? needs GetColumnValue to return either null or a boxed Int32. A boxed
      // value of another numeric type would fail to unbox here.
      return (Int32?) this.GetColumnValue(this.PreviousIntegerValueColumn, typeof(Int32), true);
    }

    private void SetPreviousIntegerValueImpl(Int32? value) {
      this.SetColumnValue(this.PreviousIntegerValueColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrentIntegerValueColumn {
      get { return this.TypedTable.CurrentIntegerValueColumn; }
    }

    
    [DBDataType(typeof(Int32))]
    public virtual Int32? CurrentIntegerValue {     
      get {
        Int32? propertyValue;
        if (this.GetInterceptor<Int32?>(@"CurrentIntegerValue", GetCurrentIntegerValueImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetCurrentIntegerValueImpl();
      }
      set {
        if (!this.SetInterceptor<Int32?>(@"CurrentIntegerValue", value, SetCurrentIntegerValueImpl)) {
          SetCurrentIntegerValueImpl(value);
        }
      }
    }

    private Int32? GetCurrentIntegerValueImpl() {
      return (Int32?) this.GetColumnValue(this.CurrentIntegerValueColumn, typeof(Int32), true);
    }

    private void SetCurrentIntegerValueImpl(Int32? value) {
      this.SetColumnValue(this.CurrentIntegerValueColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousCharactersColumn {
      get { return this.TypedTable.PreviousCharactersColumn; }
    }

    
    /// <summary>
    /// Both character columns declare 512 as their limit, larger than Label's 35. As with Label,
    /// the setter does not check the length itself.
    /// </summary>
    [MaxTextLength(512)]
    [DBDataType(typeof(String))]
    public virtual String PreviousCharacters {     
      get {
        String propertyValue;
        if (this.GetInterceptor<String>(@"PreviousCharacters", GetPreviousCharactersImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetPreviousCharactersImpl();
      }
      set {
        if (!this.SetInterceptor<String>(@"PreviousCharacters", value, SetPreviousCharactersImpl)) {
          SetPreviousCharactersImpl(value);
        }
      }
    }

    private String GetPreviousCharactersImpl() {
      // Unlike Label, this String column passes true, matching the true flag on its EntityColumn
      // entry.
      return (String) this.GetColumnValue(this.PreviousCharactersColumn, typeof(String), true);
    }

    private void SetPreviousCharactersImpl(String value) {
      this.SetColumnValue(this.PreviousCharactersColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CurrentCharactersColumn {
      get { return this.TypedTable.CurrentCharactersColumn; }
    }

    
    /// <summary>
    /// Mirrors PreviousCharacters with the same 512 limit and nullable flag.
    /// </summary>
    [MaxTextLength(512)]
    [DBDataType(typeof(String))]
    public virtual String CurrentCharacters {     
      get {
        String propertyValue;
        if (this.GetInterceptor<String>(@"CurrentCharacters", GetCurrentCharactersImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetCurrentCharactersImpl();
      }
      set {
        if (!this.SetInterceptor<String>(@"CurrentCharacters", value, SetCurrentCharactersImpl)) {
          SetCurrentCharactersImpl(value);
        }
      }
    }

    private String GetCurrentCharactersImpl() {
      return (String) this.GetColumnValue(this.CurrentCharactersColumn, typeof(String), true);
    }

    private void SetCurrentCharactersImpl(String value) {
      this.SetColumnValue(this.CurrentCharactersColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsHeaderColumn {
      get { return this.TypedTable.IsHeaderColumn; }
    }

    
    /// <summary>
    /// Non-nullable Boolean, so the getter always yields true or false and never null.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsHeader {     
      get {
        Boolean propertyValue;
        if (this.GetInterceptor<Boolean>(@"IsHeader", GetIsHeaderImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetIsHeaderImpl();
      }
      set {
        if (!this.SetInterceptor<Boolean>(@"IsHeader", value, SetIsHeaderImpl)) {
          SetIsHeaderImpl(value);
        }
      }
    }

    private Boolean GetIsHeaderImpl() {
      // Passes false, so the column value must unbox to Boolean. The explicit cast throws if the
      // stored object is not a bool.
      return (Boolean) this.GetColumnValue(this.IsHeaderColumn, typeof(Boolean), false);
    }

    private void SetIsHeaderImpl(Boolean value) {
      this.SetColumnValue(this.IsHeaderColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsItemColumn {
      get { return this.TypedTable.IsItemColumn; }
    }

    
    /// <summary>
    /// Independent of IsHeader: nothing in this class keeps the two flags mutually exclusive, so
    /// both can be set true together.
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsItem {     
      get {
        Boolean propertyValue;
        if (this.GetInterceptor<Boolean>(@"IsItem", GetIsItemImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetIsItemImpl();
      }
      set {
        if (!this.SetInterceptor<Boolean>(@"IsItem", value, SetIsItemImpl)) {
          SetIsItemImpl(value);
        }
      }
    }

    private Boolean GetIsItemImpl() {
      return (Boolean) this.GetColumnValue(this.IsItemColumn, typeof(Boolean), false);
    }

    private void SetIsItemImpl(Boolean value) {
      this.SetColumnValue(this.IsItemColumn, value);
    }
    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return this.TypedTable.RowVersionColumn; }
    }

    
    /// <summary>
    /// A plain non-nullable Int32 column with a public setter, unlike the read-only key.
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {     
      get {
        Int32 propertyValue;
        if (this.GetInterceptor<Int32>(@"RowVersion", GetRowVersionImpl, out propertyValue)) {
          return propertyValue;
        }
        return GetRowVersionImpl();
      }
      // Goes through the same SetInterceptor gate as the other columns. Nothing in this class
      // increments the value, so any versioning happens outside it.
      set {
        if (!this.SetInterceptor<Int32>(@"RowVersion", value, SetRowVersionImpl)) {
          SetRowVersionImpl(value);
        }
      }
    }

    private Int32 GetRowVersionImpl() {
      // Passes false like the other value-type columns, so the result is never null.
      return (Int32) this.GetColumnValue(this.RowVersionColumn, typeof(Int32), false);
    }

    private void SetRowVersionImpl(Int32 value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }
    #endregion
    #endregion
    
    #region Entity Columns
    
    /// <summary>
    /// The three booleans follow the entity, name and type arguments. The first flag is true
    /// exactly for the columns whose properties are nullable or read with true, and the second flag
    /// is true only on this key column.
    /// </summary>
    public static readonly EntityColumn AmendmentResponseIDEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "AmendmentResponseID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Label's first flag is false, matching the false passed in GetLabelImpl even though String
    /// can hold null.
    /// </summary>
    public static readonly EntityColumn LabelEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "Label", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// First flag true, paired with the Double? property and the true argument in
    /// GetPreviousAmountImpl. Changing one side without the other would leave the metadata and the
    /// accessor disagreeing.
    /// </summary>
    public static readonly EntityColumn PreviousAmountEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "PreviousAmount", typeof(System.Double), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CurrentAmountEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "CurrentAmount", typeof(System.Double), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PreviousQuantityEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "PreviousQuantity", typeof(System.Double), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CurrentQuantityEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "CurrentQuantity", typeof(System.Double), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PreviousIntegerValueEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "PreviousIntegerValue", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CurrentIntegerValueEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "CurrentIntegerValue", typeof(System.Int32), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Both character columns pass true here, unlike Label, matching their nullable reads.
    /// </summary>
    public static readonly EntityColumn PreviousCharactersEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "PreviousCharacters", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CurrentCharactersEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "CurrentCharacters", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The two boolean flags pass false, in step with their non-nullable Boolean properties.
    /// </summary>
    public static readonly EntityColumn IsHeaderEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "IsHeader", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsItemEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "IsItem", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Every EntityColumn here names the derived AmendmentResponse type rather than this abstract
    /// base, so the metadata applies to the concrete entity.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CYRETIX.Sequoia.BusinessObjectModel.AmendmentResponse), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
