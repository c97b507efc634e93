/*
 * Typed, abstract data row for one record of the SUP_MVM table, read and written through the
 * persistence layer's column helpers on its owning MovementGuaranteeItemDataTable. Each public
 * property follows the same path: its accessor first asks the interceptor, and only if that
 * declines does a private Get…Impl or Set…Impl method read or write the matching DataColumn
 * through GetColumnValue or SetColumnValue. The MovementGuarantee relation property is resolved
 * through EntityRelations.MovementGuarantee_MovementGuaranteeItem and, when set, writes the
 * MovementGuaranteeID foreign-key column. The static EntityColumn fields at the end give
 * type-level metadata for the same fourteen columns, each naming its property and CLR type.
 * MovementGuaranteeItemID is the only column property with no setter, and the only EntityColumn
 * whose fifth constructor argument is true.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Linq;
using CYRETIX.Common.Extensions;
using CYRETIX.Sequoia.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// SUP_MVM
	/// </summary>
	[Serializable]
	[DebuggerDisplay("MovementGuaranteeItemID: {MovementGuaranteeItemID}")]
	public abstract class MovementGuaranteeItemDataRow : CYRETIXBusinessObject, IRdbEntity {
		/// <summary>
		/// The DataRowBuilder is handed straight to the base class, so rows are built by their
		/// owning DataTable and not by user code.
		/// </summary>
		protected MovementGuaranteeItemDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		#region entity type
		/// <summary>
		/// Every column accessor below goes through this cast, so the row must belong to a
		/// MovementGuaranteeItemDataTable; any other table type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public MovementGuaranteeItemDataTable TypedTable {
			get { return (MovementGuaranteeItemDataTable) this.Table; }
		}
		/// <summary>
		/// Static, so the table type can be found from the row type without having an instance.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(MovementGuaranteeItemDataTable);
		}
		/// <summary>
		/// Returns an empty string here; the member is virtual, so a derived class can return its
		/// own text instead.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public string SqlWhereClause { get { return ""; } }

		/// <summary>
		/// Returns false here and is virtual, so a derived class can return true instead.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		virtual public bool ForceSqlDistinct {
			get { return false; }
		}
		#endregion entity type
		

		#region Relationships
	#region MovementGuarantee getter and setter
	/// <summary>Gets or sets the "MovementGuarantee" parent entity (MovementGuarantee) based on the MovementGuaranteeID column value of <i>this</i> entity.</summary>
	/// <remarks>
  /// While the 'set' accessor is useful for assigning a new ("set") parent MovementGuarantee value to <i>this</i> entity,
  /// the 'get' accessor returns the parent instance related through 
  /// the MovementGuarantee_MovementGuaranteeItem relation.
	/// </remarks>
	/// <seealso cref="MovementGuaranteeItem"/>
	/// <seealso cref="MovementGuarantee"/>
	/// <seealso cref="EntityRelations.MovementGuarantee_MovementGuaranteeItem"/>
	[RelationProperty("MovementGuarantee_MovementGuaranteeItem", QueryDirection.ParentQuery)]
  public virtual MovementGuarantee MovementGuarantee {
    // The getter gives the interceptor the lazy GetMovementGuaranteeImpl delegate; if
    // GetInterceptor returns true, its out value is returned and the Impl call on the next line is
    // skipped.
    get {
      MovementGuarantee interceptedValue;
      if (GetInterceptor("MovementGuarantee", GetMovementGuaranteeImpl, out interceptedValue)) { return interceptedValue; }
      return GetMovementGuaranteeImpl(); 
    }
		// SetInterceptor receives both the new value and SetMovementGuaranteeImpl; when it returns
		// true the Impl is not called here, so writing the column is left to the interceptor path.
		set {
      if(!SetInterceptor("MovementGuarantee", value, SetMovementGuaranteeImpl)) {
			  SetMovementGuaranteeImpl(value);
      }
		}
	}
		
	/// <summary>
	/// The parent is looked up through the relation, not by reading MovementGuaranteeID directly,
	/// using the persistence manager's default query strategy.
	/// </summary>
	private MovementGuarantee GetMovementGuaranteeImpl() {
		return GetParent<MovementGuarantee>(EntityRelations.MovementGuarantee_MovementGuaranteeItem,PersistenceManager.DefaultQueryStrategy);
	}
	#endregion
	
	/// <summary>
	/// Assigning a parent writes only the foreign-key column on this row; no reference is stored in
	/// a field, so the getter always looks the parent up again through the relation.
	/// </summary>
	private void SetMovementGuaranteeImpl(MovementGuarantee value) {
		// A null parent clears MovementGuaranteeIDColumn with SetNull. Otherwise SetColumnValue
		// receives the parent and the parent's own MovementGuaranteeIDColumn, pairing this row's
		// foreign key with the parent's key column.
		if(value == null)
			this.SetNull(MovementGuaranteeIDColumn);
		else
			this.SetColumnValue(MovementGuaranteeIDColumn, value, value.MovementGuaranteeIDColumn);
    // Raised after either branch under the relation property's name, so listeners bound to
    // MovementGuarantee are told of the change as well as of the underlying key.
    OnPropertyChanged(new PropertyChangedEventArgs("MovementGuarantee"));
	}
	#endregion
	
	#region columns
		#region MovementGuaranteeItemID
	/// <summary>The DataColumn object that corresponds to this entityt's MovementGuaranteeItemID column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn MovementGuaranteeItemIDColumn { get { return TypedTable.MovementGuaranteeItemIDColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[ORIGID(a_Surrogate_key_of_sort_)]</remarks>
	[DBDataType(typeof(System.Guid))]
  public virtual System.Guid MovementGuaranteeItemID {
    // Read-only key: unlike every other property here there is no setter, matching the
    // EntityColumn for this column, which is the only one with its fifth argument set to true.
    get {
      System.Guid interceptedValue;
      if (GetInterceptor("MovementGuaranteeItemID", GetMovementGuaranteeItemIDImpl, out interceptedValue)) { return interceptedValue; }
      return GetMovementGuaranteeItemIDImpl(); 
    }
	}
		
		/// <summary>
		/// The false flag passed to GetColumnValue goes with the non-nullable Guid return type; it
		/// matches the fourth argument (false) of MovementGuaranteeItemIDEntityColumn.
		/// </summary>
		private System.Guid GetMovementGuaranteeItemIDImpl() {
			return (System.Guid) this.GetColumnValue(MovementGuaranteeItemIDColumn, typeof(System.Guid), false);
		}
	#endregion
		#region MovementGuaranteeID
	/// <summary>The DataColumn object that corresponds to this entityt's MovementGuaranteeID column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn MovementGuaranteeIDColumn { get { return TypedTable.MovementGuaranteeIDColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[ORIGIDXML(The_origin_ID_for_the_XML)]</remarks>
	[DBDataType(typeof(System.Guid))]
  public virtual System.Guid MovementGuaranteeID {
    // Reads the same column that the MovementGuarantee relation setter writes, so these two
    // properties are two views of one foreign key.
    get {
      System.Guid interceptedValue;
      if (GetInterceptor("MovementGuaranteeID", GetMovementGuaranteeIDImpl, out interceptedValue)) { return interceptedValue; }
      return GetMovementGuaranteeIDImpl(); 
    }
		// Setting the Guid directly changes which parent the MovementGuarantee getter finds, but
		// this path raises no "MovementGuarantee" change notification of its own.
		set {
      if(!SetInterceptor("MovementGuaranteeID", value, SetMovementGuaranteeIDImpl)) {
			  SetMovementGuaranteeIDImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Cast straight to Guid with the false flag, in line with the non-nullable EntityColumn
		/// declared for MovementGuaranteeID.
		/// </summary>
		private System.Guid GetMovementGuaranteeIDImpl() {
			return (System.Guid) this.GetColumnValue(MovementGuaranteeIDColumn, typeof(System.Guid), false);
		}
		
		/// <summary>
		/// Writes the raw key without checking that a MovementGuarantee with that ID exists.
		/// </summary>
		private void SetMovementGuaranteeIDImpl(System.Guid value) {
			this.SetColumnValue(MovementGuaranteeIDColumn, value);
		}
	#endregion
		#region Reference
	/// <summary>The DataColumn object that corresponds to this entityt's Reference column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn ReferenceColumn { get { return TypedTable.ReferenceColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[XML(This_contains_the_internal_reference_number_referenced_by_the_declaration_A1_file)]</remarks>
  [MaxTextLength(35)]
	[DBDataType(typeof(System.String))]
  public virtual System.String Reference {
    // Interceptor first, column second, as with every property in this class; the getter falls
    // through to GetReferenceImpl only when GetInterceptor returns false.
    get {
      System.String interceptedValue;
      if (GetInterceptor("Reference", GetReferenceImpl, out interceptedValue)) { return interceptedValue; }
      return GetReferenceImpl(); 
    }
		set {
      if(!SetInterceptor("Reference", value, SetReferenceImpl)) {
			  SetReferenceImpl(value);
      }
		}
	}
		
		/// <summary>
		/// The true flag marks the column as nullable, in line with ReferenceEntityColumn's fourth
		/// argument, so the string can come back null.
		/// </summary>
		private System.String GetReferenceImpl() {
			return (System.String) this.GetColumnValue(ReferenceColumn, typeof(System.String), true);
		}
		
		/// <summary>
		/// The value is handed to SetColumnValue unchanged; this method does not itself enforce the
		/// MaxTextLength(35) attribute declared on the property.
		/// </summary>
		private void SetReferenceImpl(System.String value) {
			this.SetColumnValue(ReferenceColumn, value);
		}
	#endregion
		#region NetWeight
	/// <summary>The DataColumn object that corresponds to this entityt's NetWeight column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn NetWeightColumn { get { return TypedTable.NetWeightColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[NETWEIGHTXML(The_net_weight_for_the_entity)]</remarks>
	[DBDataType(typeof(System.Double))]
  public virtual System.Nullable<System.Double> NetWeight {
    // A Nullable<Double> property over a Double column: null is the form an unset weight takes on
    // the property.
    get {
      System.Nullable<System.Double> interceptedValue;
      if (GetInterceptor("NetWeight", GetNetWeightImpl, out interceptedValue)) { return interceptedValue; }
      return GetNetWeightImpl(); 
    }
		set {
      if(!SetInterceptor("NetWeight", value, SetNetWeightImpl)) {
			  SetNetWeightImpl(value);
      }
		}
	}
		
		/// <summary>
		/// GetColumnValue is given the underlying Double type plus the nullable flag, and the
		/// object result is cast to Nullable&lt;Double&gt;.
		/// </summary>
		private System.Nullable<System.Double> GetNetWeightImpl() {
			return (System.Nullable<System.Double>) this.GetColumnValue(NetWeightColumn, typeof(System.Double), true);
		}
		
		/// <summary>
		/// A null value is passed to SetColumnValue as is; this method adds no conversion of its
		/// own.
		/// </summary>
		private void SetNetWeightImpl(System.Nullable<System.Double> value) {
			this.SetColumnValue(NetWeightColumn, value);
		}
	#endregion
		#region DeclarationUcr
	/// <summary>The DataColumn object that corresponds to this entityt's DeclarationUcr column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn DeclarationUcrColumn { get { return TypedTable.DeclarationUcrColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[MUCRPLKC(UCR_of_declaration_relating_to_the_consignment_to_which_this_item_is_added_)]</remarks>
  [MaxTextLength(35)]
	[DBDataType(typeof(System.String))]
  public virtual System.String DeclarationUcr {
    // Same intercept-then-column pattern; the getter returns the interceptor's value whenever
    // GetInterceptor reports true.
    get {
      System.String interceptedValue;
      if (GetInterceptor("DeclarationUcr", GetDeclarationUcrImpl, out interceptedValue)) { return interceptedValue; }
      return GetDeclarationUcrImpl(); 
    }
		set {
      if(!SetInterceptor("DeclarationUcr", value, SetDeclarationUcrImpl)) {
			  SetDeclarationUcrImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Nullable string read (flag true), matching DeclarationUcrEntityColumn's fourth argument.
		/// </summary>
		private System.String GetDeclarationUcrImpl() {
			return (System.String) this.GetColumnValue(DeclarationUcrColumn, typeof(System.String), true);
		}
		
		/// <summary>
		/// Passed through unchanged; the property carries MaxTextLength(35), but no length check is
		/// made in this method.
		/// </summary>
		private void SetDeclarationUcrImpl(System.String value) {
			this.SetColumnValue(DeclarationUcrColumn, value);
		}
	#endregion
		#region DeclarationUcrPartNumber
	/// <summary>The DataColumn object that corresponds to this entityt's DeclarationUcrPartNumber column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn DeclarationUcrPartNumberColumn { get { return TypedTable.DeclarationUcrPartNumberColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[MUCRPART(UCR_part_number_of_declaration_relating_to_the_consignment_to_which_this_item_is_added_)]</remarks>
  [MaxTextLength(3)]
	[DBDataType(typeof(System.String))]
  public virtual System.String DeclarationUcrPartNumber {
    // The getter gives GetDeclarationUcrPartNumberImpl to the interceptor as the fallback
    // delegate, so it may not be called at all when the interceptor answers.
    get {
      System.String interceptedValue;
      if (GetInterceptor("DeclarationUcrPartNumber", GetDeclarationUcrPartNumberImpl, out interceptedValue)) { return interceptedValue; }
      return GetDeclarationUcrPartNumberImpl(); 
    }
		set {
      if(!SetInterceptor("DeclarationUcrPartNumber", value, SetDeclarationUcrPartNumberImpl)) {
			  SetDeclarationUcrPartNumberImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Nullable string read with flag true, in line with DeclarationUcrPartNumberEntityColumn.
		/// </summary>
		private System.String GetDeclarationUcrPartNumberImpl() {
			return (System.String) this.GetColumnValue(DeclarationUcrPartNumberColumn, typeof(System.String), true);
		}
		
		/// <summary>
		/// Forwards the value unchanged; MaxTextLength(3) on the property records the limit but is
		/// not applied in this method.
		/// </summary>
		private void SetDeclarationUcrPartNumberImpl(System.String value) {
			this.SetColumnValue(DeclarationUcrPartNumberColumn, value);
		}
	#endregion
		#region CommodityCode
	/// <summary>The DataColumn object that corresponds to this entityt's CommodityCode column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn CommodityCodeColumn { get { return TypedTable.CommodityCodeColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[COMMODCXML(Max_10_char_commodity_code)]</remarks>
  [MaxTextLength(10)]
	[DBDataType(typeof(System.String))]
  public virtual System.String CommodityCode {
    // Intercept-then-column pattern, the same as for the other string columns.
    get {
      System.String interceptedValue;
      if (GetInterceptor("CommodityCode", GetCommodityCodeImpl, out interceptedValue)) { return interceptedValue; }
      return GetCommodityCodeImpl(); 
    }
		set {
      if(!SetInterceptor("CommodityCode", value, SetCommodityCodeImpl)) {
			  SetCommodityCodeImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Flag true allows a null commodity code, matching CommodityCodeEntityColumn's nullable
		/// argument.
		/// </summary>
		private System.String GetCommodityCodeImpl() {
			return (System.String) this.GetColumnValue(CommodityCodeColumn, typeof(System.String), true);
		}
		
		/// <summary>
		/// Stores the string as given; the property's MaxTextLength(10) is not enforced in this
		/// method.
		/// </summary>
		private void SetCommodityCodeImpl(System.String value) {
			this.SetColumnValue(CommodityCodeColumn, value);
		}
	#endregion
		#region Description
	/// <summary>The DataColumn object that corresponds to this entityt's Description column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[GOODSDXML(This_is_max_280_char_description_)]</remarks>
  [MaxTextLength(280)]
	[DBDataType(typeof(System.String))]
  public virtual System.String Description {
    // The getter consults the interceptor with the "Description" key before falling back to the
    // column read.
    get {
      System.String interceptedValue;
      if (GetInterceptor("Description", GetDescriptionImpl, out interceptedValue)) { return interceptedValue; }
      return GetDescriptionImpl(); 
    }
		set {
      if(!SetInterceptor("Description", value, SetDescriptionImpl)) {
			  SetDescriptionImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Nullable string read (flag true), as DescriptionEntityColumn's fourth argument declares.
		/// </summary>
		private System.String GetDescriptionImpl() {
			return (System.String) this.GetColumnValue(DescriptionColumn, typeof(System.String), true);
		}
		
		/// <summary>
		/// No trimming or length check in this method, although the property carries
		/// MaxTextLength(280).
		/// </summary>
		private void SetDescriptionImpl(System.String value) {
			this.SetColumnValue(DescriptionColumn, value);
		}
	#endregion
		#region Value
	/// <summary>The DataColumn object that corresponds to this entityt's Value column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn ValueColumn { get { return TypedTable.ValueColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[VALUEXML]</remarks>
	[DBDataType(typeof(System.Decimal))]
  public virtual System.Decimal Value {
    // Unlike the other decimal properties below, Value is a plain Decimal, not Nullable<Decimal>.
    get {
      System.Decimal interceptedValue;
      if (GetInterceptor("Value", GetValueImpl, out interceptedValue)) { return interceptedValue; }
      return GetValueImpl(); 
    }
		set {
      if(!SetInterceptor("Value", value, SetValueImpl)) {
			  SetValueImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Flag false and a direct Decimal cast, in line with ValueEntityColumn, the only decimal
		/// column here declared non-nullable.
		/// </summary>
		private System.Decimal GetValueImpl() {
			return (System.Decimal) this.GetColumnValue(ValueColumn, typeof(System.Decimal), false);
		}
		
		/// <summary>
		/// Accepts any Decimal; this method adds no range check.
		/// </summary>
		private void SetValueImpl(System.Decimal value) {
			this.SetColumnValue(ValueColumn, value);
		}
	#endregion
		#region CvdPercent
	/// <summary>The DataColumn object that corresponds to this entityt's CvdPercent column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn CvdPercentColumn { get { return TypedTable.CvdPercentColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[DUTSUSPEN]</remarks>
	[DBDataType(typeof(System.Decimal))]
  public virtual System.Nullable<System.Decimal> CvdPercent {
    // Nullable decimal property: null and zero are distinct values here.
    get {
      System.Nullable<System.Decimal> interceptedValue;
      if (GetInterceptor("CvdPercent", GetCvdPercentImpl, out interceptedValue)) { return interceptedValue; }
      return GetCvdPercentImpl(); 
    }
		set {
      if(!SetInterceptor("CvdPercent", value, SetCvdPercentImpl)) {
			  SetCvdPercentImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Requests the underlying Decimal type with flag true, then casts the object result to
		/// Nullable&lt;Decimal&gt;.
		/// </summary>
		private System.Nullable<System.Decimal> GetCvdPercentImpl() {
			return (System.Nullable<System.Decimal>) this.GetColumnValue(CvdPercentColumn, typeof(System.Decimal), true);
		}
		
		/// <summary>
		/// Null is passed through to SetColumnValue as is.
		/// </summary>
		private void SetCvdPercentImpl(System.Nullable<System.Decimal> value) {
			this.SetColumnValue(CvdPercentColumn, value);
		}
	#endregion
		#region PotentialDuty
	/// <summary>The DataColumn object that corresponds to this entityt's PotentialDuty column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn PotentialDutyColumn { get { return TypedTable.PotentialDutyColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[SAMEBOOT]</remarks>
	[DBDataType(typeof(System.Decimal))]
  public virtual System.Nullable<System.Decimal> PotentialDuty {
    // Same nullable-decimal pattern as CvdPercent; the interceptor is keyed by the property name
    // "PotentialDuty".
    get {
      System.Nullable<System.Decimal> interceptedValue;
      if (GetInterceptor("PotentialDuty", GetPotentialDutyImpl, out interceptedValue)) { return interceptedValue; }
      return GetPotentialDutyImpl(); 
    }
		set {
      if(!SetInterceptor("PotentialDuty", value, SetPotentialDutyImpl)) {
			  SetPotentialDutyImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Nullable read (flag true), matching PotentialDutyEntityColumn's fourth argument.
		/// </summary>
		private System.Nullable<System.Decimal> GetPotentialDutyImpl() {
			return (System.Nullable<System.Decimal>) this.GetColumnValue(PotentialDutyColumn, typeof(System.Decimal), true);
		}
		
		/// <summary>
		/// Stores the value as given, with no rounding or range check.
		/// </summary>
		private void SetPotentialDutyImpl(System.Nullable<System.Decimal> value) {
			this.SetColumnValue(PotentialDutyColumn, value);
		}
	#endregion
		#region PotentialVat
	/// <summary>The DataColumn object that corresponds to this entityt's PotentialVat column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn PotentialVatColumn { get { return TypedTable.PotentialVatColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[DUEABLEVA]</remarks>
	[DBDataType(typeof(System.Decimal))]
  public virtual System.Nullable<System.Decimal> PotentialVat {
    // Nullable decimal property using the intercept-then-column pattern.
    get {
      System.Nullable<System.Decimal> interceptedValue;
      if (GetInterceptor("PotentialVat", GetPotentialVatImpl, out interceptedValue)) { return interceptedValue; }
      return GetPotentialVatImpl(); 
    }
		set {
      if(!SetInterceptor("PotentialVat", value, SetPotentialVatImpl)) {
			  SetPotentialVatImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Flag true with cast to Nullable&lt;Decimal&gt;, matching PotentialVatEntityColumn.
		/// </summary>
		private System.Nullable<System.Decimal> GetPotentialVatImpl() {
			return (System.Nullable<System.Decimal>) this.GetColumnValue(PotentialVatColumn, typeof(System.Decimal), true);
		}
		
		/// <summary>
		/// Null and non-null values alike go straight to SetColumnValue.
		/// </summary>
		private void SetPotentialVatImpl(System.Nullable<System.Decimal> value) {
			this.SetColumnValue(PotentialVatColumn, value);
		}
	#endregion
		#region PotentialOther
	/// <summary>The DataColumn object that corresponds to this entityt's PotentialOther column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn PotentialOtherColumn { get { return TypedTable.PotentialOtherColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[ORGLOCWH]</remarks>
	[DBDataType(typeof(System.Decimal))]
  public virtual System.Nullable<System.Decimal> PotentialOther {
    // Nullable decimal property; the getter falls back to GetPotentialOtherImpl when the
    // interceptor declines.
    get {
      System.Nullable<System.Decimal> interceptedValue;
      if (GetInterceptor("PotentialOther", GetPotentialOtherImpl, out interceptedValue)) { return interceptedValue; }
      return GetPotentialOtherImpl(); 
    }
		set {
      if(!SetInterceptor("PotentialOther", value, SetPotentialOtherImpl)) {
			  SetPotentialOtherImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Nullable read with flag true, in line with PotentialOtherEntityColumn's fourth argument.
		/// </summary>
		private System.Nullable<System.Decimal> GetPotentialOtherImpl() {
			return (System.Nullable<System.Decimal>) this.GetColumnValue(PotentialOtherColumn, typeof(System.Decimal), true);
		}
		
		/// <summary>
		/// Passed through unchanged to the column.
		/// </summary>
		private void SetPotentialOtherImpl(System.Nullable<System.Decimal> value) {
			this.SetColumnValue(PotentialOtherColumn, value);
		}
	#endregion
		#region ModifiedByUser
	/// <summary>The DataColumn object that corresponds to this entityt's ModifiedByUser column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn ModifiedByUserColumn { get { return TypedTable.ModifiedByUserColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[UPD_USRNAM]</remarks>
  [MaxTextLength(200)]
	[DBDataType(typeof(System.String))]
  public virtual System.String ModifiedByUser {
    // Public getter and setter, so the value is whatever a caller last assigned.
    get {
      System.String interceptedValue;
      if (GetInterceptor("ModifiedByUser", GetModifiedByUserImpl, out interceptedValue)) { return interceptedValue; }
      return GetModifiedByUserImpl(); 
    }
		set {
      if(!SetInterceptor("ModifiedByUser", value, SetModifiedByUserImpl)) {
			  SetModifiedByUserImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Unlike the other strings, this read passes false for the nullable flag, matching
		/// ModifiedByUserEntityColumn's fourth argument.
		/// </summary>
		private System.String GetModifiedByUserImpl() {
			return (System.String) this.GetColumnValue(ModifiedByUserColumn, typeof(System.String), false);
		}
		
		/// <summary>
		/// Forwards the string unchanged; the property's MaxTextLength(200) is not applied in this
		/// method.
		/// </summary>
		private void SetModifiedByUserImpl(System.String value) {
			this.SetColumnValue(ModifiedByUserColumn, value);
		}
	#endregion
		#region ModifiedOn
	/// <summary>The DataColumn object that corresponds to this entityt's ModifiedOn column.</summary>
	[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
	virtual public DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }
  /// <remarks>Syntesized from Table[SUP_MVM].Field[UPD_TIMSTAMP(TIMESTAMP)]</remarks>
	[DBDataType(typeof(System.DateTime))]
  public virtual System.DateTime ModifiedOn {
    // Non-nullable DateTime, matching ModifiedOnEntityColumn's nullable argument of false.
    get {
      System.DateTime interceptedValue;
      if (GetInterceptor("ModifiedOn", GetModifiedOnImpl, out interceptedValue)) { return interceptedValue; }
      return GetModifiedOnImpl(); 
    }
		set {
      if(!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl)) {
			  SetModifiedOnImpl(value);
      }
		}
	}
		
		/// <summary>
		/// Flag false and a direct cast to DateTime.
		/// </summary>
		private System.DateTime GetModifiedOnImpl() {
			return (System.DateTime) this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), false);
		}
		
		private void SetModifiedOnImpl(System.DateTime value) {
			this.SetColumnValue(ModifiedOnColumn, value);
		}
	#endregion
	#endregion

	
	#region EntityColumn Definitions

	/// <summary>Metadata about the MovementGuaranteeItemID column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[ORIGID(a_Surrogate_key_of_sort_)]</remarks>
	public static readonly EntityColumn MovementGuaranteeItemIDEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "MovementGuaranteeItemID", typeof(System.Guid), false, true, false);

	/// <summary>Metadata about the MovementGuaranteeID column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[ORIGIDXML(The_origin_ID_for_the_XML)]</remarks>
	public static readonly EntityColumn MovementGuaranteeIDEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "MovementGuaranteeID", typeof(System.Guid), false, false, false);

	/// <summary>Metadata about the Reference column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[XML(This_contains_the_internal_reference_number_referenced_by_the_declaration_A1_file)]</remarks>
	public static readonly EntityColumn ReferenceEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "Reference", typeof(System.String), true, false, false);

	/// <summary>Metadata about the NetWeight column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[NETWEIGHTXML(The_net_weight_for_the_entity)]</remarks>
	public static readonly EntityColumn NetWeightEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "NetWeight", typeof(System.Double), true, false, false);

	/// <summary>Metadata about the DeclarationUcr column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[MUCRPLKC(UCR_of_declaration_relating_to_the_consignment_to_which_this_item_is_added_)]</remarks>
	public static readonly EntityColumn DeclarationUcrEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "DeclarationUcr", typeof(System.String), true, false, false);

	/// <summary>Metadata about the DeclarationUcrPartNumber column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[MUCRPART(UCR_part_number_of_declaration_relating_to_the_consignment_to_which_this_item_is_added_)]</remarks>
	public static readonly EntityColumn DeclarationUcrPartNumberEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "DeclarationUcrPartNumber", typeof(System.String), true, false, false);

	/// <summary>Metadata about the CommodityCode column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[COMMODCXML(Max_10_char_commodity_code)]</remarks>
	public static readonly EntityColumn CommodityCodeEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "CommodityCode", typeof(System.String), true, false, false);

	/// <summary>Metadata about the Description column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[GOODSDXML(This_is_max_280_char_description_)]</remarks>
	public static readonly EntityColumn DescriptionEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "Description", typeof(System.String), true, false, false);

	/// <summary>Metadata about the Value column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[VALUEXML]</remarks>
	public static readonly EntityColumn ValueEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "Value", typeof(System.Decimal), false, false, false);

	/// <summary>Metadata about the CvdPercent column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[DUTSUSPEN]</remarks>
	public static readonly EntityColumn CvdPercentEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "CvdPercent", typeof(System.Decimal), true, false, false);

	/// <summary>Metadata about the PotentialDuty column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[SAMEBOOT]</remarks>
	public static readonly EntityColumn PotentialDutyEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "PotentialDuty", typeof(System.Decimal), true, false, false);

	/// <summary>Metadata about the PotentialVat column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[DUEABLEVA]</remarks>
	public static readonly EntityColumn PotentialVatEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "PotentialVat", typeof(System.Decimal), true, false, false);

	/// <summary>Metadata about the PotentialOther column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[ORGLOCWH]</remarks>
	public static readonly EntityColumn PotentialOtherEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "PotentialOther", typeof(System.Decimal), true, false, false);

	/// <summary>Metadata about the ModifiedByUser column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[UPD_USRNAM]</remarks>
	public static readonly EntityColumn ModifiedByUserEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "ModifiedByUser", typeof(System.String), false, false, false);

	/// <summary>Metadata about the ModifiedOn column.</summary>
  /// <remarks>Syntesized from Table[SUP_MVM].Field[UPD_TIMSTAMP(TIMESTAMP)]</remarks>
	public static readonly EntityColumn ModifiedOnEntityColumn =
			new EntityColumn(typeof(MovementGuaranteeItem), "ModifiedOn", typeof(System.DateTime), false, false, false);

	#endregion
	}
}
