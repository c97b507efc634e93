/*
 * Defines the abstract base row for the NctsErrorDetail table. Each error detail points to a
 * parent NctsErrorResponse, an NctsErrorCode and an optional NctsRuleCondition through Guid key
 * columns, and it carries the text fields Type, Pointer, FormattedError, Reason and OriginalValue.
 * Every data and navigation property follows one pattern: the getter asks GetInterceptor first and
 * returns its out value when it reports true, and otherwise falls back to a private __Get method.
 * Setters call their private __Set method only when SetInterceptor returns false. Column objects
 * are reached through TypedTable, so every accessor depends on the row belonging to an
 * NctsErrorDetailDataTable. Static EntityColumn fields describe the same columns to the
 * persistence layer.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// An EntityRecord class for the NctsErrorDetail table.
  /// </summary>  
  [Serializable]
  public abstract class NctsErrorDetailDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>Constructor required by EntityRecord.</summary>
    protected NctsErrorDetailDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)  {}

    /// <summary>Strongly typed access to the Table, use this versus the
    /// default Table property</summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new NctsErrorDetailDataTable TypedTable {
      // This is a plain cast, so a row whose Table is not an NctsErrorDetailDataTable throws
      // InvalidCastException here. Every *Column property below reads through this getter, so they
      // all fail the same way.
      get {
        return (NctsErrorDetailDataTable) Table;
      }
    }

    /// <summary>Returns the underlying <see cref="System.Type"/> of the <see cref="DataTable"/> that this DataRow belongs to.</summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Because this method is static, the table type is available without a row instance.
      return typeof(NctsErrorDetailDataTable);
    }

    /// <summary>Gets/sets the underlying "where" clause that qualifies this DataRow 
    /// when no PK value is available.</summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // This property is virtual so that a derived row type can supply its own qualifying clause;
      // this base type adds no condition of its own.
      get {
        return "";
      }
    }

    /// <summary>Gets/sets if DISTINCT is required in the SQL for this type.</summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // This base type never asks for DISTINCT, so a derived type has to override this property to
      // get it.
      get {
        return false;
      }
    }
    /************************ Navigation Methods ********************/

    /// <summary>
    /// Returns the <see cref="NctsErrorResponse"/> DataRow related to the current <see cref="NctsErrorDetail"/> DataRow.
    /// </summary>
    [RelationProperty("NctsErrorResponse_NctsErrorDetail", QueryDirection.ParentQuery)]
    public virtual NctsErrorResponse NctsErrorResponse {
      // When GetInterceptor returns true, its out value is returned and the relation is not read
      // here. Otherwise __GetNctsErrorResponse loads the parent.
      get {
        NctsErrorResponse lNewValue;
        if (GetInterceptor<NctsErrorResponse>("NctsErrorResponse", __GetNctsErrorResponse, out lNewValue)) {
          return lNewValue;
        }
        return __GetNctsErrorResponse();
      }
      // The raw setter runs only when SetInterceptor returns false, so an interceptor that takes
      // the assignment decides whether the key column changes at all.
      set {
        if (!SetInterceptor<NctsErrorResponse>("NctsErrorResponse", value, __SetNctsErrorResponse)) {
          __SetNctsErrorResponse(value);
        }
      }
    }

    private NctsErrorResponse __GetNctsErrorResponse() {
      // Resolves the parent through the NctsErrorResponse_NctsErrorDetail relation with the
      // manager's default query strategy, so the result follows whatever key currently sits in
      // NctsErrorResponseIDColumn.
      return GetParent<NctsErrorResponse>(EntityRelations.NctsErrorResponse_NctsErrorDetail, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// The link is carried by the foreign key column. Null clears NctsErrorResponseID, and a
    /// response row has its key copied in. For example, assigning response r fills this row's
    /// NctsErrorResponseID from r's NctsErrorResponseIDColumn, and the getter then resolves r again
    /// through the relation.
    /// </summary>
    private void __SetNctsErrorResponse(NctsErrorResponse value) {
      if (value == null) {
        SetNull(NctsErrorResponseIDColumn);
      }
      else {
        SetColumnValue(NctsErrorResponseIDColumn, value, value.NctsErrorResponseIDColumn);
      }
      // The event is raised after either branch, including null, and under the navigation name.
      // Writing the NctsErrorResponseID property directly raises no event in the shown setter.
      OnPropertyChanged(new PropertyChangedEventArgs("NctsErrorResponse"));
    }
    
    /// <summary>
    /// Returns the <see cref="NctsErrorCode"/> DataRow related to the current <see cref="NctsErrorDetail"/> DataRow.
    /// </summary>
    [RelationProperty("NctsErrorCode_NctsErrorDetail", QueryDirection.ParentQuery)]
    public virtual NctsErrorCode NctsErrorCode {
      // Uses the same interceptor-first, fallback-second pattern as NctsErrorResponse, with the
      // link held in NctsErrorCodeID.
      get {
        NctsErrorCode lNewValue;
        if (GetInterceptor<NctsErrorCode>("NctsErrorCode", __GetNctsErrorCode, out lNewValue)) {
          return lNewValue;
        }
        return __GetNctsErrorCode();
      }
      set {
        // The link is written only when no interceptor took the assignment.
        if (!SetInterceptor<NctsErrorCode>("NctsErrorCode", value, __SetNctsErrorCode)) {
          __SetNctsErrorCode(value);
        }
      }
    }

    private NctsErrorCode __GetNctsErrorCode() {
      // Looks up the parent code through the NctsErrorCode_NctsErrorDetail relation, keyed by this
      // row's NctsErrorCodeID.
      return GetParent<NctsErrorCode>(EntityRelations.NctsErrorCode_NctsErrorDetail, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Null clears NctsErrorCodeID; otherwise the code row's own key column value is copied into
    /// this row.
    /// </summary>
    private void __SetNctsErrorCode(NctsErrorCode value) {
      if (value == null) {
        SetNull(NctsErrorCodeIDColumn);
      }
      else {
        SetColumnValue(NctsErrorCodeIDColumn, value, value.NctsErrorCodeIDColumn);
      }
      // Notifies listeners under "NctsErrorCode" whether the key was cleared or set.
      OnPropertyChanged(new PropertyChangedEventArgs("NctsErrorCode"));
    }
    
    /// <summary>
    /// Returns the <see cref="NctsRuleCondition"/> DataRow related to the current <see cref="NctsErrorDetail"/> DataRow.
    /// </summary>
    [RelationProperty("NctsRuleCondition_NctsErrorDetail", QueryDirection.ParentQuery)]
    public virtual NctsRuleCondition NctsRuleCondition {
      // Uses the same pattern as the other navigation properties, keyed by NctsRuleConditionID.
      get {
        NctsRuleCondition lNewValue;
        if (GetInterceptor<NctsRuleCondition>("NctsRuleCondition", __GetNctsRuleCondition, out lNewValue)) {
          return lNewValue;
        }
        return __GetNctsRuleCondition();
      }
      set {
        if (!SetInterceptor<NctsRuleCondition>("NctsRuleCondition", value, __SetNctsRuleCondition)) {
          __SetNctsRuleCondition(value);
        }
      }
    }

    private NctsRuleCondition __GetNctsRuleCondition() {
      // Looks up the rule condition through the NctsRuleCondition_NctsErrorDetail relation, keyed
      // by the nullable NctsRuleConditionID.
      return GetParent<NctsRuleCondition>(EntityRelations.NctsRuleCondition_NctsErrorDetail, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// NctsRuleConditionID is the only one of the three keys typed as Nullable&lt;Guid&gt;, so
    /// clearing it with null matches what that property can return.
    /// </summary>
    private void __SetNctsRuleCondition(NctsRuleCondition value) {
      if (value == null) {
        SetNull(NctsRuleConditionIDColumn);
      }
      else {
        SetColumnValue(NctsRuleConditionIDColumn, value, value.NctsRuleConditionIDColumn);
      }
      // Raised for both branches, so binding code sees the change even when the link is removed.
      OnPropertyChanged(new PropertyChangedEventArgs("NctsRuleCondition"));
    }


    /************************ Property Methods **********************/

    /// <summary>
    /// Returns the Column object for NctsErrorDetailID
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn NctsErrorDetailIDColumn {
      get {
        // Each *Column property forwards to the typed table on every call; this class keeps no
        // column cache of its own.
        return TypedTable.NctsErrorDetailIDColumn;
      }
    }

    /// <summary>
    /// There is no setter at this level, so the identifier is only read from its column.
    /// NctsErrorDetailIDEntityColumn is also the only entity column here whose fifth constructor
    /// argument is true.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid NctsErrorDetailID { 
      get {
        Guid lNewValue;
        // An interceptor can supply the identifier without the column being read.
        if (GetInterceptor<Guid>("NctsErrorDetailID", __GetNctsErrorDetailID, out lNewValue)) {
          return lNewValue;
        }
        return __GetNctsErrorDetailID();
      }
    }

    private Guid __GetNctsErrorDetailID() {
      // Reads with the flag false and casts straight to Guid, in line with the false fourth
      // argument of NctsErrorDetailIDEntityColumn.
      return (Guid) GetColumnValue(NctsErrorDetailIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Returns the Column object for NctsErrorResponseID
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn NctsErrorResponseIDColumn {
      get {
        return TypedTable.NctsErrorResponseIDColumn;
      }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid NctsErrorResponseID { 
      get {
        Guid lNewValue;
        if (GetInterceptor<Guid>("NctsErrorResponseID", __GetNctsErrorResponseID, out lNewValue)) {
          return lNewValue;
        }
        return __GetNctsErrorResponseID();
      }
      set {
        // Direct key writes also pass through SetInterceptor before touching the column.
        if (!SetInterceptor<Guid>("NctsErrorResponseID", value, __SetNctsErrorResponseID)) {
          __SetNctsErrorResponseID(value);
        }
      }
    }

    private Guid __GetNctsErrorResponseID() {
      // Reads with the flag false and casts directly to Guid, matching the false fourth argument
      // of NctsErrorResponseIDEntityColumn.
      return (Guid) GetColumnValue(NctsErrorResponseIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Writes the raw key without raising PropertyChanged; only the NctsErrorResponse navigation
    /// setter raises an event for this link.
    /// </summary>
    private void __SetNctsErrorResponseID(Guid value) {
      SetColumnValue(NctsErrorResponseIDColumn, value);
    }

    /// <summary>
    /// Returns the Column object for NctsErrorCodeID
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn NctsErrorCodeIDColumn {
      get {
        return TypedTable.NctsErrorCodeIDColumn;
      }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid NctsErrorCodeID { 
      get {
        Guid lNewValue;
        if (GetInterceptor<Guid>("NctsErrorCodeID", __GetNctsErrorCodeID, out lNewValue)) {
          return lNewValue;
        }
        return __GetNctsErrorCodeID();
      }
      set {
        if (!SetInterceptor<Guid>("NctsErrorCodeID", value, __SetNctsErrorCodeID)) {
          __SetNctsErrorCodeID(value);
        }
      }
    }

    private Guid __GetNctsErrorCodeID() {
      // Reads with the flag false and casts to Guid, matching the false fourth argument of
      // NctsErrorCodeIDEntityColumn.
      return (Guid) GetColumnValue(NctsErrorCodeIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Stores the key as given and raises no PropertyChanged; the NctsErrorCode navigation setter
    /// is the path that also notifies.
    /// </summary>
    private void __SetNctsErrorCodeID(Guid value) {
      SetColumnValue(NctsErrorCodeIDColumn, value);
    }

    /// <summary>
    /// Returns the Column object for NctsRuleConditionID
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn NctsRuleConditionIDColumn {
      get {
        return TypedTable.NctsRuleConditionIDColumn;
      }
    }

    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> NctsRuleConditionID { 
      get {
        Nullable<Guid> lNewValue;
        // The interceptor is typed Nullable<Guid>, so it can report a missing rule condition as
        // null.
        if (GetInterceptor<Nullable<Guid>>("NctsRuleConditionID", __GetNctsRuleConditionID, out lNewValue)) {
          return lNewValue;
        }
        return __GetNctsRuleConditionID();
      }
      set {
        if (!SetInterceptor<Nullable<Guid>>("NctsRuleConditionID", value, __SetNctsRuleConditionID)) {
          __SetNctsRuleConditionID(value);
        }
      }
    }

    /// <summary>
    /// Reads with the flag true and casts to Nullable&lt;Guid&gt;; the true flag goes with the
    /// nullable return type and with the true fourth argument of NctsRuleConditionIDEntityColumn.
    /// </summary>
    private Nullable<Guid> __GetNctsRuleConditionID() {
      return (Nullable<Guid>) GetColumnValue(NctsRuleConditionIDColumn, typeof(Guid), true);
    }

    /// <summary>
    /// A null value is passed straight to SetColumnValue; no PropertyChanged is raised here.
    /// </summary>
    private void __SetNctsRuleConditionID(Nullable<Guid> value) {
      SetColumnValue(NctsRuleConditionIDColumn, value);
    }

    /// <summary>
    /// Returns the Column object for Type
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TypeColumn {
      get {
        return TypedTable.TypeColumn;
      }
    }

    /// <summary>
    /// The type of error. May be a mandatory error or a warning.
    /// </summary>
    [DBDataType(typeof(String)), MaxTextLength(2)]
    public virtual String Type { 
      get {
        String lNewValue;
        // String properties use the same interceptor check, with a null out value as a possible
        // result.
        if (GetInterceptor<String>("Type", __GetType, out lNewValue)) {
          return lNewValue;
        }
        return __GetType();
      }
      set {
        if (!SetInterceptor<String>("Type", value, __SetType)) {
          __SetType(value);
        }
      }
    }

    /// <summary>
    /// String columns are read with the flag true wherever their EntityColumn's fourth argument is
    /// true: Type, FormattedError, Reason and OriginalValue. Pointer is the one read with false.
    /// </summary>
    private String __GetType() {
      return (String) GetColumnValue(TypeColumn, typeof(String), true);
    }

    private void __SetType(String value) {
      // Stores the value as given. MaxTextLength(2) on the property declares the limit, and this
      // setter neither trims nor checks the length.
      SetColumnValue(TypeColumn, value);
    }

    /// <summary>
    /// Returns the Column object for Pointer
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn PointerColumn {
      get {
        return TypedTable.PointerColumn;
      }
    }

    /// <summary>
    /// A location element where the error is identified. Refers to an element of the model.
    /// </summary>
    [DBDataType(typeof(String)), MaxTextLength(210)]
    public virtual String Pointer { 
      get {
        String lNewValue;
        if (GetInterceptor<String>("Pointer", __GetPointer, out lNewValue)) {
          return lNewValue;
        }
        return __GetPointer();
      }
      set {
        if (!SetInterceptor<String>("Pointer", value, __SetPointer)) {
          __SetPointer(value);
        }
      }
    }

    private String __GetPointer() {
      // Pointer is the one string read with the flag false, matching the false fourth argument of
      // PointerEntityColumn.
      return (String) GetColumnValue(PointerColumn, typeof(String), false);
    }

    private void __SetPointer(String value) {
      // Nothing in this setter checks the MaxTextLength(210) limit before writing.
      SetColumnValue(PointerColumn, value);
    }

    /// <summary>
    /// Returns the Column object for FormattedError
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn FormattedErrorColumn {
      get {
        return TypedTable.FormattedErrorColumn;
      }
    }

    /// <summary>
    /// Formatted definitive message of the error.
    /// </summary>
    [DBDataType(typeof(String)), MaxTextLength(512)]
    public virtual String FormattedError { 
      get {
        String lNewValue;
        if (GetInterceptor<String>("FormattedError", __GetFormattedError, out lNewValue)) {
          return lNewValue;
        }
        return __GetFormattedError();
      }
      set {
        if (!SetInterceptor<String>("FormattedError", value, __SetFormattedError)) {
          __SetFormattedError(value);
        }
      }
    }

    private String __GetFormattedError() {
      // Reads with the flag true, like the other optional text columns.
      return (String) GetColumnValue(FormattedErrorColumn, typeof(String), true);
    }

    private void __SetFormattedError(String value) {
      // The string is written unchanged; MaxTextLength(512) is only declared on the property.
      SetColumnValue(FormattedErrorColumn, value);
    }

    /// <summary>
    /// Returns the Column object for Reason
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ReasonColumn {
      get {
        return TypedTable.ReasonColumn;
      }
    }

    /// <summary>
    /// Identification of the error as described in the UNECE message reason code structure.
    /// </summary>
    [DBDataType(typeof(String)), MaxTextLength(6)]
    public virtual String Reason { 
      get {
        String lNewValue;
        if (GetInterceptor<String>("Reason", __GetReason, out lNewValue)) {
          return lNewValue;
        }
        return __GetReason();
      }
      set {
        if (!SetInterceptor<String>("Reason", value, __SetReason)) {
          __SetReason(value);
        }
      }
    }

    private String __GetReason() {
      // Reads with the flag true, matching ReasonEntityColumn's true fourth argument.
      return (String) GetColumnValue(ReasonColumn, typeof(String), true);
    }

    private void __SetReason(String value) {
      // Writes the value as given, with MaxTextLength(6) only declared on the property and not
      // enforced here.
      SetColumnValue(ReasonColumn, value);
    }

    /// <summary>
    /// Returns the Column object for OriginalValue
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn OriginalValueColumn {
      get {
        return TypedTable.OriginalValueColumn;
      }
    }

    /// <summary>
    /// Original value submitted by declarant replaced by formatting characters in case of several errors.
    /// </summary>
    [DBDataType(typeof(String)), MaxTextLength(140)]
    public virtual String OriginalValue { 
      get {
        String lNewValue;
        if (GetInterceptor<String>("OriginalValue", __GetOriginalValue, out lNewValue)) {
          return lNewValue;
        }
        return __GetOriginalValue();
      }
      set {
        if (!SetInterceptor<String>("OriginalValue", value, __SetOriginalValue)) {
          __SetOriginalValue(value);
        }
      }
    }

    private String __GetOriginalValue() {
      // Reads with the flag true, matching OriginalValueEntityColumn.
      return (String) GetColumnValue(OriginalValueColumn, typeof(String), true);
    }

    private void __SetOriginalValue(String value) {
      // Stores the value unchanged; the 140-character limit is declared on the property, not
      // checked here.
      SetColumnValue(OriginalValueColumn, value);
    }



    /// <summary>
    /// Entity column for NctsErrorDetailID.
    /// </summary>
    public static readonly EntityColumn NctsErrorDetailIDEntityColumn = 
      new EntityColumn(typeof(NctsErrorDetail), "NctsErrorDetailID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Entity column for NctsErrorResponseID.
    /// </summary>
    public static readonly EntityColumn NctsErrorResponseIDEntityColumn = 
      new EntityColumn(typeof(NctsErrorDetail), "NctsErrorResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Entity column for NctsErrorCodeID.
    /// </summary>
    public static readonly EntityColumn NctsErrorCodeIDEntityColumn = 
      new EntityColumn(typeof(NctsErrorDetail), "NctsErrorCodeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Entity column for NctsRuleConditionID.
    /// </summary>
    public static readonly EntityColumn NctsRuleConditionIDEntityColumn = 
      new EntityColumn(typeof(NctsErrorDetail), "NctsRuleConditionID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Entity column for Type.
    /// </summary>
    public static readonly EntityColumn TypeEntityColumn = 
      new EntityColumn(typeof(NctsErrorDetail), "Type", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Entity column for Pointer.
    /// </summary>
    public static readonly EntityColumn PointerEntityColumn = 
      new EntityColumn(typeof(NctsErrorDetail), "Pointer", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Entity column for FormattedError.
    /// </summary>
    public static readonly EntityColumn FormattedErrorEntityColumn = 
      new EntityColumn(typeof(NctsErrorDetail), "FormattedError", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Entity column for Reason.
    /// </summary>
    public static readonly EntityColumn ReasonEntityColumn = 
      new EntityColumn(typeof(NctsErrorDetail), "Reason", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Entity column for OriginalValue.
    /// </summary>
    public static readonly EntityColumn OriginalValueEntityColumn = 
      new EntityColumn(typeof(NctsErrorDetail), "OriginalValue", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
  }
}
