using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  #region NctsArrivalBase
  /// <summary>
  /// Represents a row in the NctsArrival table.  This class is a subclass of <see cref="CYRETIXBusinessObject"/>.
  /// </summary>
  /// <remarks>
  /// The properties of this class provide strongly typed access to the values of the row.  The <see cref="TypedTable"/> property
  /// provides access to the <see cref="NctsArrivalDataTable"/> the row belongs to.
  /// </remarks>
  /// <seealso cref="NctsArrivalDataTable"/>
  /// <seealso cref="CYRETIXBusinessObject"/>
  [Serializable]
  public abstract class NctsArrivalDataRow : CYRETIXBusinessObject, IRdbEntity {
  
    #region Constructor
  
    /// <summary>
    /// Creates a row from a <see cref="DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder">A <see cref="DataRowBuilder"/> object built from a DataTable.</param>
    protected NctsArrivalDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {   
    }
  
    #endregion

    #region Typed Table

    /// <summary>
    /// A strongly typed property that provides access to the <see cref="DataTable"/>
    /// that this <see cref="DataRow"/> was added to.
    /// </summary>
    /// <remarks>
    /// Returns null if this <see cref="DataRow"/> was not added to a <see cref="DataTable" />.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public NctsArrivalDataTable TypedTable { get {
      return (NctsArrivalDataTable)this.Table;
    }}

    /// <summary>
    /// A static method that returns the run-time <see cref="DataTable"/> <see cref="Type"/> that is used to create this row.
    /// </summary>
    /// <returns>The run-time <see cref="DataTable"/> <see cref="Type"/> that is used to create this row.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(NctsArrivalDataTable);
    }
  
    #endregion
  
    #region Properties

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    #region PresentationCustomsOffice

    /// <summary>
    /// Gets or sets the parent PresentationCustomsOffice of this object by looking up the PresentationCustomsOffice relation.
    /// </summary>
    /// <remarks>
    /// This returns an <see cref="EuCustomsOffice" /> object.
    /// </remarks>
    [RelationProperty("EuCustomsOffice_NctsArrival", QueryDirection.ParentQuery)]
    public virtual EuCustomsOffice PresentationCustomsOffice {
      get {
        EuCustomsOffice v;
        if (GetInterceptor("PresentationCustomsOffice", () => this.GetPresentationCustomsOfficeImpl(), out v)) {
          return v;
        }
        return this.GetPresentationCustomsOfficeImpl();
      }
      set {
        if (!SetInterceptor("PresentationCustomsOffice", value, this.SetPresentationCustomsOfficeImpl)) {
          this.SetPresentationCustomsOfficeImpl(value);
        }
      }
    }
    
    private EuCustomsOffice GetPresentationCustomsOfficeImpl() {
      return this.GetParent<EuCustomsOffice>(EntityRelations.EuCustomsOffice_NctsArrival, PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetPresentationCustomsOfficeImpl(EuCustomsOffice value) {
      if (value == null) {
        this.SetNull(PresentationCustomsOfficeIDColumn);
      } else {
        this.SetColumnValue(PresentationCustomsOfficeIDColumn, value, value.EuCustomsOfficeIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("PresentationCustomsOffice"));
    }

    #endregion
    
    #region ArrivalStatus

    /// <summary>
    /// Gets or sets the parent ArrivalStatus of this object by looking up the ArrivalStatus relation.
    /// </summary>
    /// <remarks>
    /// This returns an <see cref="ArrivalStatus" /> object.
    /// </remarks>
    [RelationProperty("ArrivalStatus_NctsArrival", QueryDirection.ParentQuery)]
    public virtual ArrivalStatus ArrivalStatus {
      get {
        ArrivalStatus v;
        if (GetInterceptor("ArrivalStatus", () => this.GetArrivalStatusImpl(), out v)) {
          return v;
        }
        return this.GetArrivalStatusImpl();
      }
      set {
        if (!SetInterceptor("ArrivalStatus", value, this.SetArrivalStatusImpl)) {
          this.SetArrivalStatusImpl(value);
        }
      }
    }
    
    private ArrivalStatus GetArrivalStatusImpl() {
      return this.GetParent<ArrivalStatus>(EntityRelations.ArrivalStatus_NctsArrival, PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetArrivalStatusImpl(ArrivalStatus value) {
      if (value == null) {
        this.SetNull(ArrivalStatusIDColumn);
      } else {
        this.SetColumnValue(ArrivalStatusIDColumn, value, value.ArrivalStatusIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ArrivalStatus"));
    }

    #endregion
    
    #region NctsArrivalParties

    /// <summary>
    /// Gets the NctsArrivalParties of this object by looking up the NctsArrivalParty relation.
    /// </summary>
    /// <remarks>
    /// This returns a list of <see cref="NctsArrivalParty" /> objects.
    /// </remarks>
    [RelationProperty("NctsArrival_NctsArrivalParty", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsArrivalParty> NctsArrivalParties {
      get {
        ReadOnlyEntityList<NctsArrivalParty> v;
        if (GetInterceptor("NctsArrivalParties", () => this.GetNctsArrivalPartiesImpl(), out v)) {
          return v;
        }
        return this.GetNctsArrivalPartiesImpl();
      }
    }
    
    private ReadOnlyEntityList<NctsArrivalParty> GetNctsArrivalPartiesImpl() {
      return this.GetManagedChildren<NctsArrivalParty>(EntityRelations.NctsArrival_NctsArrivalParty);
    }

    #endregion
    
    #region NctsEvents

    /// <summary>
    /// Gets the NctsEvents of this object by looking up the NctsEvent relation.
    /// </summary>
    /// <remarks>
    /// This returns a list of <see cref="NctsEvent" /> objects.
    /// </remarks>
    [RelationProperty("NctsArrival_NctsEvent", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsEvent> NctsEvents {
      get {
        ReadOnlyEntityList<NctsEvent> v;
        if (GetInterceptor("NctsEvents", () => this.GetNctsEventsImpl(), out v)) {
          return v;
        }
        return this.GetNctsEventsImpl();
      }
    }
    
    private ReadOnlyEntityList<NctsEvent> GetNctsEventsImpl() {
      return this.GetManagedChildren<NctsEvent>(EntityRelations.NctsArrival_NctsEvent);
    }

    #endregion
    
    #region NctsErrorResponses

    /// <summary>
    /// Gets the NctsErrorResponses of this object by looking up the NctsErrorResponse relation.
    /// </summary>
    /// <remarks>
    /// This returns a list of <see cref="NctsErrorResponse" /> objects.
    /// </remarks>
    [RelationProperty("NctsArrival_NctsErrorResponse", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsErrorResponse> NctsErrorResponses {
      get {
        ReadOnlyEntityList<NctsErrorResponse> v;
        if (GetInterceptor("NctsErrorResponses", () => this.GetNctsErrorResponsesImpl(), out v)) {
          return v;
        }
        return this.GetNctsErrorResponsesImpl();
      }
    }
    
    private ReadOnlyEntityList<NctsErrorResponse> GetNctsErrorResponsesImpl() {
      return this.GetManagedChildren<NctsErrorResponse>(EntityRelations.NctsArrival_NctsErrorResponse);
    }

    #endregion
    
    #region NctsMovement

    /// <summary>
    /// Gets or sets the parent NctsMovement of this object by looking up the NctsMovement relation.
    /// </summary>
    /// <remarks>
    /// This returns an <see cref="NctsMovement" /> object.
    /// </remarks>
    [RelationProperty("NctsMovement_NctsArrival", QueryDirection.ParentQuery)]
    public virtual NctsMovement NctsMovement {
      get {
        NctsMovement v;
        if (GetInterceptor("NctsMovement", () => this.GetNctsMovementImpl(), out v)) {
          return v;
        }
        return this.GetNctsMovementImpl();
      }
      set {
        if (!SetInterceptor("NctsMovement", value, this.SetNctsMovementImpl)) {
          this.SetNctsMovementImpl(value);
        }
      }
    }
    
    private NctsMovement GetNctsMovementImpl() {
      return this.GetParent<NctsMovement>(EntityRelations.NctsMovement_NctsArrival, PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetNctsMovementImpl(NctsMovement value) {
      if (value == null) {
        this.SetNull(NctsMovementIDColumn);
      } else {
        this.SetColumnValue(NctsMovementIDColumn, value, value.NctsMovementIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("NctsMovement"));
    }

    #endregion
    
    #region ArrivalID
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ArrivalIDColumn { get {
      return TypedTable.ArrivalIDColumn;
    }}
    
    /// <summary>
    /// Gets the ArrivalID.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.ArrivalIDColumn"/>.
    /// </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid ArrivalID {
      get {
        Guid v;
        if (GetInterceptor("ArrivalID", () => this.GetArrivalIDImpl(), out v)) {
          return v;
        }
        return this.GetArrivalIDImpl();
      }
    }

    private Guid GetArrivalIDImpl() {
      return (Guid)this.GetColumnValue(ArrivalIDColumn, typeof(Guid), false);
    }

    #endregion
    
    #region NctsMovementID
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsMovementIDColumn { get {
      return TypedTable.NctsMovementIDColumn;
    }}
    
    /// <summary>
    /// Gets or sets the NctsMovementID.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.NctsMovementIDColumn"/>.
    /// </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid NctsMovementID {
      get {
        Guid v;
        if (GetInterceptor("NctsMovementID", () => this.GetNctsMovementIDImpl(), out v)) {
          return v;
        }
        return this.GetNctsMovementIDImpl();
      }
      set {
        if (!SetInterceptor("NctsMovementID", value, this.SetNctsMovementIDImpl)) {
          this.SetNctsMovementIDImpl(value);
        }
      }
    }

    private Guid GetNctsMovementIDImpl() {
      return (Guid)this.GetColumnValue(NctsMovementIDColumn, typeof(Guid), false);
    }
    private void SetNctsMovementIDImpl(Guid value) {
      this.SetColumnValue(NctsMovementIDColumn, value);
    }

    #endregion
    
    #region ArrivalStatusID
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ArrivalStatusIDColumn { get {
      return TypedTable.ArrivalStatusIDColumn;
    }}
    
    /// <summary>
    /// Gets or sets the ArrivalStatusID.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.ArrivalStatusIDColumn"/>.
    /// </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid ArrivalStatusID {
      get {
        Guid v;
        if (GetInterceptor("ArrivalStatusID", () => this.GetArrivalStatusIDImpl(), out v)) {
          return v;
        }
        return this.GetArrivalStatusIDImpl();
      }
      set {
        if (!SetInterceptor("ArrivalStatusID", value, this.SetArrivalStatusIDImpl)) {
          this.SetArrivalStatusIDImpl(value);
        }
      }
    }

    private Guid GetArrivalStatusIDImpl() {
      return (Guid)this.GetColumnValue(ArrivalStatusIDColumn, typeof(Guid), false);
    }
    private void SetArrivalStatusIDImpl(Guid value) {
      this.SetColumnValue(ArrivalStatusIDColumn, value);
    }

    #endregion
    
    #region PresentationCustomsOfficeID
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PresentationCustomsOfficeIDColumn { get {
      return TypedTable.PresentationCustomsOfficeIDColumn;
    }}
    
    /// <summary>
    /// Gets or sets the PresentationCustomsOfficeID.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.PresentationCustomsOfficeIDColumn"/>.
    /// </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> PresentationCustomsOfficeID {
      get {
        Nullable<Guid> v;
        if (GetInterceptor("PresentationCustomsOfficeID", () => this.GetPresentationCustomsOfficeIDImpl(), out v)) {
          return v;
        }
        return this.GetPresentationCustomsOfficeIDImpl();
      }
      set {
        if (!SetInterceptor("PresentationCustomsOfficeID", value, this.SetPresentationCustomsOfficeIDImpl)) {
          this.SetPresentationCustomsOfficeIDImpl(value);
        }
      }
    }

    private Nullable<Guid> GetPresentationCustomsOfficeIDImpl() {
      return (Nullable<Guid>)this.GetColumnValue(PresentationCustomsOfficeIDColumn, typeof(Guid), true);
    }
    private void SetPresentationCustomsOfficeIDImpl(Nullable<Guid> value) {
      this.SetColumnValue(PresentationCustomsOfficeIDColumn, value);
    }

    #endregion
    
    #region DeclarantTradersIdentity
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarantTradersIdentityColumn { get {
      return TypedTable.DeclarantTradersIdentityColumn;
    }}
    
    /// <summary>
    /// Gets or sets the DeclarantTradersIdentity.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.DeclarantTradersIdentityColumn"/>.
    /// </remarks>
    [DBDataType(typeof(String)), MaxTextLength(17)]
    public virtual string DeclarantTradersIdentity {
      get {
        string v;
        if (GetInterceptor("DeclarantTradersIdentity", () => this.GetDeclarantTradersIdentityImpl(), out v)) {
          return v;
        }
        return this.GetDeclarantTradersIdentityImpl();
      }
      set {
        if (!SetInterceptor("DeclarantTradersIdentity", value, this.SetDeclarantTradersIdentityImpl)) {
          this.SetDeclarantTradersIdentityImpl(value);
        }
      }
    }

    private string GetDeclarantTradersIdentityImpl() {
      return (string)this.GetColumnValue(DeclarantTradersIdentityColumn, typeof(String), false);
    }
    private void SetDeclarantTradersIdentityImpl(string value) {
      this.SetColumnValue(DeclarantTradersIdentityColumn, value);
    }

    #endregion
    
    #region CustomsSubPlace
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsSubPlaceColumn { get {
      return TypedTable.CustomsSubPlaceColumn;
    }}
    
    /// <summary>
    /// Gets or sets the CustomsSubPlace.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.CustomsSubPlaceColumn"/>.
    /// </remarks>
    [DBDataType(typeof(String)), MaxTextLength(17)]
    public virtual string CustomsSubPlace {
      get {
        string v;
        if (GetInterceptor("CustomsSubPlace", () => this.GetCustomsSubPlaceImpl(), out v)) {
          return v;
        }
        return this.GetCustomsSubPlaceImpl();
      }
      set {
        if (!SetInterceptor("CustomsSubPlace", value, this.SetCustomsSubPlaceImpl)) {
          this.SetCustomsSubPlaceImpl(value);
        }
      }
    }

    private string GetCustomsSubPlaceImpl() {
      return (string)this.GetColumnValue(CustomsSubPlaceColumn, typeof(String), true);
    }
    private void SetCustomsSubPlaceImpl(string value) {
      this.SetColumnValue(CustomsSubPlaceColumn, value);
    }

    #endregion
    
    #region ArrivalNotificationPlace
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ArrivalNotificationPlaceColumn { get {
      return TypedTable.ArrivalNotificationPlaceColumn;
    }}
    
    /// <summary>
    /// Gets or sets the ArrivalNotificationPlace.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.ArrivalNotificationPlaceColumn"/>.
    /// </remarks>
    [DBDataType(typeof(String)), MaxTextLength(35)]
    public virtual string ArrivalNotificationPlace {
      get {
        string v;
        if (GetInterceptor("ArrivalNotificationPlace", () => this.GetArrivalNotificationPlaceImpl(), out v)) {
          return v;
        }
        return this.GetArrivalNotificationPlaceImpl();
      }
      set {
        if (!SetInterceptor("ArrivalNotificationPlace", value, this.SetArrivalNotificationPlaceImpl)) {
          this.SetArrivalNotificationPlaceImpl(value);
        }
      }
    }

    private string GetArrivalNotificationPlaceImpl() {
      return (string)this.GetColumnValue(ArrivalNotificationPlaceColumn, typeof(String), true);
    }
    private void SetArrivalNotificationPlaceImpl(string value) {
      this.SetColumnValue(ArrivalNotificationPlaceColumn, value);
    }

    #endregion
    
    #region AgreedLocationCode
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgreedLocationCodeColumn { get {
      return TypedTable.AgreedLocationCodeColumn;
    }}
    
    /// <summary>
    /// Gets or sets the AgreedLocationCode.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.AgreedLocationCodeColumn"/>.
    /// </remarks>
    [DBDataType(typeof(String)), MaxTextLength(17)]
    public virtual string AgreedLocationCode {
      get {
        string v;
        if (GetInterceptor("AgreedLocationCode", () => this.GetAgreedLocationCodeImpl(), out v)) {
          return v;
        }
        return this.GetAgreedLocationCodeImpl();
      }
      set {
        if (!SetInterceptor("AgreedLocationCode", value, this.SetAgreedLocationCodeImpl)) {
          this.SetAgreedLocationCodeImpl(value);
        }
      }
    }

    private string GetAgreedLocationCodeImpl() {
      return (string)this.GetColumnValue(AgreedLocationCodeColumn, typeof(String), true);
    }
    private void SetAgreedLocationCodeImpl(string value) {
      this.SetColumnValue(AgreedLocationCodeColumn, value);
    }

    #endregion
    
    #region AgreedLocationOfGoods
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AgreedLocationOfGoodsColumn { get {
      return TypedTable.AgreedLocationOfGoodsColumn;
    }}
    
    /// <summary>
    /// Gets or sets the AgreedLocationOfGoods.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.AgreedLocationOfGoodsColumn"/>.
    /// </remarks>
    [DBDataType(typeof(String)), MaxTextLength(35)]
    public virtual string AgreedLocationOfGoods {
      get {
        string v;
        if (GetInterceptor("AgreedLocationOfGoods", () => this.GetAgreedLocationOfGoodsImpl(), out v)) {
          return v;
        }
        return this.GetAgreedLocationOfGoodsImpl();
      }
      set {
        if (!SetInterceptor("AgreedLocationOfGoods", value, this.SetAgreedLocationOfGoodsImpl)) {
          this.SetAgreedLocationOfGoodsImpl(value);
        }
      }
    }

    private string GetAgreedLocationOfGoodsImpl() {
      return (string)this.GetColumnValue(AgreedLocationOfGoodsColumn, typeof(String), true);
    }
    private void SetAgreedLocationOfGoodsImpl(string value) {
      this.SetColumnValue(AgreedLocationOfGoodsColumn, value);
    }

    #endregion
    
    #region AuthorisedLocationOfGoods
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AuthorisedLocationOfGoodsColumn { get {
      return TypedTable.AuthorisedLocationOfGoodsColumn;
    }}
    
    /// <summary>
    /// Gets or sets the AuthorisedLocationOfGoods.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.AuthorisedLocationOfGoodsColumn"/>.
    /// </remarks>
    [DBDataType(typeof(String)), MaxTextLength(17)]
    public virtual string AuthorisedLocationOfGoods {
      get {
        string v;
        if (GetInterceptor("AuthorisedLocationOfGoods", () => this.GetAuthorisedLocationOfGoodsImpl(), out v)) {
          return v;
        }
        return this.GetAuthorisedLocationOfGoodsImpl();
      }
      set {
        if (!SetInterceptor("AuthorisedLocationOfGoods", value, this.SetAuthorisedLocationOfGoodsImpl)) {
          this.SetAuthorisedLocationOfGoodsImpl(value);
        }
      }
    }

    private string GetAuthorisedLocationOfGoodsImpl() {
      return (string)this.GetColumnValue(AuthorisedLocationOfGoodsColumn, typeof(String), true);
    }
    private void SetAuthorisedLocationOfGoodsImpl(string value) {
      this.SetColumnValue(AuthorisedLocationOfGoodsColumn, value);
    }

    #endregion
    
    #region NotificationDate
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NotificationDateColumn { get {
      return TypedTable.NotificationDateColumn;
    }}
    
    /// <summary>
    /// Gets or sets the NotificationDate.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.NotificationDateColumn"/>.
    /// </remarks>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime? NotificationDate {
      get {
        DateTime? v;
        if (GetInterceptor("NotificationDate", () => this.GetNotificationDateImpl(), out v)) {
          return v;
        }
        return this.GetNotificationDateImpl();
      }
      set {
        if (!SetInterceptor("NotificationDate", value, this.SetNotificationDateImpl)) {
          this.SetNotificationDateImpl(value);
        }
      }
    }

    private DateTime? GetNotificationDateImpl() {
      return (DateTime?)this.GetColumnValue(NotificationDateColumn, typeof(DateTime), true);
    }
    private void SetNotificationDateImpl(DateTime? value) {
      this.SetColumnValue(NotificationDateColumn, value);
    }

    #endregion
    
    #region IsSimplifiedProcedure
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsSimplifiedProcedureColumn { get {
      return TypedTable.IsSimplifiedProcedureColumn;
    }}
    
    /// <summary>
    /// Gets or sets the IsSimplifiedProcedure.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.IsSimplifiedProcedureColumn"/>.
    /// </remarks>
    [DBDataType(typeof(Boolean))]
    public virtual bool? IsSimplifiedProcedure {
      get {
        bool? v;
        if (GetInterceptor("IsSimplifiedProcedure", () => this.GetIsSimplifiedProcedureImpl(), out v)) {
          return v;
        }
        return this.GetIsSimplifiedProcedureImpl();
      }
      set {
        if (!SetInterceptor("IsSimplifiedProcedure", value, this.SetIsSimplifiedProcedureImpl)) {
          this.SetIsSimplifiedProcedureImpl(value);
        }
      }
    }

    private bool? GetIsSimplifiedProcedureImpl() {
      return (bool?)this.GetColumnValue(IsSimplifiedProcedureColumn, typeof(Boolean), true);
    }
    private void SetIsSimplifiedProcedureImpl(bool? value) {
      this.SetColumnValue(IsSimplifiedProcedureColumn, value);
    }

    #endregion
    
    #region IsDeleted
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn { get {
      return TypedTable.IsDeletedColumn;
    }}
    
    /// <summary>
    /// Gets or sets the IsDeleted.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.IsDeletedColumn"/>.
    /// </remarks>
    [DBDataType(typeof(Boolean))]
    public virtual bool IsDeleted {
      get {
        bool v;
        if (GetInterceptor("IsDeleted", () => this.GetIsDeletedImpl(), out v)) {
          return v;
        }
        return this.GetIsDeletedImpl();
      }
      set {
        if (!SetInterceptor("IsDeleted", value, this.SetIsDeletedImpl)) {
          this.SetIsDeletedImpl(value);
        }
      }
    }

    private bool GetIsDeletedImpl() {
      return (bool)this.GetColumnValue(IsDeletedColumn, typeof(Boolean), false);
    }
    private void SetIsDeletedImpl(bool value) {
      this.SetColumnValue(IsDeletedColumn, value);
    }

    #endregion
    
    #region CreatedOn
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get {
      return TypedTable.CreatedOnColumn;
    }}
    
    /// <summary>
    /// Gets or sets the CreatedOn.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.CreatedOnColumn"/>.
    /// </remarks>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get {
        DateTime v;
        if (GetInterceptor("CreatedOn", () => this.GetCreatedOnImpl(), out v)) {
          return v;
        }
        return this.GetCreatedOnImpl();
      }
      set {
        if (!SetInterceptor("CreatedOn", value, this.SetCreatedOnImpl)) {
          this.SetCreatedOnImpl(value);
        }
      }
    }

    private DateTime GetCreatedOnImpl() {
      return (DateTime)this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
    }
    private void SetCreatedOnImpl(DateTime value) {
      this.SetColumnValue(CreatedOnColumn, value);
    }

    #endregion
    
    #region CreatedBy
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get {
      return TypedTable.CreatedByColumn;
    }}
    
    /// <summary>
    /// Gets or sets the CreatedBy.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.CreatedByColumn"/>.
    /// </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid CreatedBy {
      get {
        Guid v;
        if (GetInterceptor("CreatedBy", () => this.GetCreatedByImpl(), out v)) {
          return v;
        }
        return this.GetCreatedByImpl();
      }
      set {
        if (!SetInterceptor("CreatedBy", value, this.SetCreatedByImpl)) {
          this.SetCreatedByImpl(value);
        }
      }
    }

    private Guid GetCreatedByImpl() {
      return (Guid)this.GetColumnValue(CreatedByColumn, typeof(Guid), false);
    }
    private void SetCreatedByImpl(Guid value) {
      this.SetColumnValue(CreatedByColumn, value);
    }

    #endregion
    
    #region ModifiedOn
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get {
      return TypedTable.ModifiedOnColumn;
    }}
    
    /// <summary>
    /// Gets or sets the ModifiedOn.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.ModifiedOnColumn"/>.
    /// </remarks>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get {
        DateTime? v;
        if (GetInterceptor("ModifiedOn", () => this.GetModifiedOnImpl(), out v)) {
          return v;
        }
        return this.GetModifiedOnImpl();
      }
      set {
        if (!SetInterceptor("ModifiedOn", value, this.SetModifiedOnImpl)) {
          this.SetModifiedOnImpl(value);
        }
      }
    }

    private DateTime? GetModifiedOnImpl() {
      return (DateTime?)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
    }
    private void SetModifiedOnImpl(DateTime? value) {
      this.SetColumnValue(ModifiedOnColumn, value);
    }

    #endregion
    
    #region ModifiedBy
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get {
      return TypedTable.ModifiedByColumn;
    }}
    
    /// <summary>
    /// Gets or sets the ModifiedBy.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.ModifiedByColumn"/>.
    /// </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid? ModifiedBy {
      get {
        Guid? v;
        if (GetInterceptor("ModifiedBy", () => this.GetModifiedByImpl(), out v)) {
          return v;
        }
        return this.GetModifiedByImpl();
      }
      set {
        if (!SetInterceptor("ModifiedBy", value, this.SetModifiedByImpl)) {
          this.SetModifiedByImpl(value);
        }
      }
    }

    private Guid? GetModifiedByImpl() {
      return (Guid?)this.GetColumnValue(ModifiedByColumn, typeof(Guid), true);
    }
    private void SetModifiedByImpl(Guid? value) {
      this.SetColumnValue(ModifiedByColumn, value);
    }

    #endregion
    
    #region RowVersion
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get {
      return TypedTable.RowVersionColumn;
    }}
    
    /// <summary>
    /// Gets or sets the RowVersion.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.RowVersionColumn"/>.
    /// </remarks>
    [DBDataType(typeof(Int32))]
    public virtual int RowVersion {
      get {
        int v;
        if (GetInterceptor("RowVersion", () => this.GetRowVersionImpl(), out v)) {
          return v;
        }
        return this.GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor("RowVersion", value, this.SetRowVersionImpl)) {
          this.SetRowVersionImpl(value);
        }
      }
    }

    private int GetRowVersionImpl() {
      return (int)this.GetColumnValue(RowVersionColumn, typeof(Int32), false);
    }
    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(RowVersionColumn, value);
    }

    #endregion
    
    #region NctsArrivalStatusDescription
    
    /// <summary>
    /// Provides access to the <see cref="DataColumn" /> object.
    /// </summary>
    /// <remarks>
    /// This <see cref="DataColumn"/> object is strongly typed.
    /// </remarks>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsArrivalStatusDescriptionColumn { get {
      return TypedTable.NctsArrivalStatusDescriptionColumn;
    }}
    
    /// <summary>
    /// Gets or sets the NctsArrivalStatusDescription.
    /// </summary>
    /// <remarks>
    /// The <see cref="DataColumn"/> for this property is <see cref="NctsArrivalDataTable.NctsArrivalStatusDescriptionColumn"/>.
    /// </remarks>
    [DBDataType(typeof(String)), MaxTextLength(50)]
    public virtual string NctsArrivalStatusDescription {
      get {
        string v;
        if (GetInterceptor("NctsArrivalStatusDescription", () => this.GetNctsArrivalStatusDescriptionImpl(), out v)) {
          return v;
        }
        return this.GetNctsArrivalStatusDescriptionImpl();
      }
      set {
        if (!SetInterceptor("NctsArrivalStatusDescription", value, this.SetNctsArrivalStatusDescriptionImpl)) {
          this.SetNctsArrivalStatusDescriptionImpl(value);
        }
      }
    }

    private string GetNctsArrivalStatusDescriptionImpl() {
      return (string)this.GetColumnValue(NctsArrivalStatusDescriptionColumn, typeof(String), true);
    }
    private void SetNctsArrivalStatusDescriptionImpl(string value) {
      this.SetColumnValue(NctsArrivalStatusDescriptionColumn, value);
    }
    #endregion

    #endregion

    #region EntityColumns

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn ArrivalIDEntityColumn = new EntityColumn(typeof(NctsArrival), "ArrivalID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn NctsMovementIDEntityColumn = new EntityColumn(typeof(NctsArrival), "NctsMovementID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn ArrivalStatusIDEntityColumn = new EntityColumn(typeof(NctsArrival), "ArrivalStatusID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn PresentationCustomsOfficeIDEntityColumn = new EntityColumn(typeof(NctsArrival), "PresentationCustomsOfficeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn DeclarantTradersIdentityEntityColumn = new EntityColumn(typeof(NctsArrival), "DeclarantTradersIdentity", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn CustomsSubPlaceEntityColumn = new EntityColumn(typeof(NctsArrival), "CustomsSubPlace", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn ArrivalNotificationPlaceEntityColumn = new EntityColumn(typeof(NctsArrival), "ArrivalNotificationPlace", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn AgreedLocationCodeEntityColumn = new EntityColumn(typeof(NctsArrival), "AgreedLocationCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn AgreedLocationOfGoodsEntityColumn = new EntityColumn(typeof(NctsArrival), "AgreedLocationOfGoods", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn AuthorisedLocationOfGoodsEntityColumn = new EntityColumn(typeof(NctsArrival), "AuthorisedLocationOfGoods", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn NotificationDateEntityColumn = new EntityColumn(typeof(NctsArrival), "NotificationDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn IsSimplifiedProcedureEntityColumn = new EntityColumn(typeof(NctsArrival), "IsSimplifiedProcedure", typeof(System.Boolean), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(NctsArrival), "IsDeleted", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(NctsArrival), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(NctsArrival), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(NctsArrival), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(NctsArrival), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsArrival), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// A static field that holds an <see cref="EntityColumn" /> object reference to the associated column.
    /// </summary>
    public static readonly EntityColumn NctsArrivalStatusDescriptionEntityColumn = new EntityColumn(typeof(NctsArrival), "NctsArrivalStatusDescription", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    #endregion

  }
  #endregion

}
