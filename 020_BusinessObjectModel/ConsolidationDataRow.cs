using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1501:AvoidExcessiveInheritance")]
  [Serializable]
  public abstract class ConsolidationDataRow : CYRETIXBusinessObject, IRdbEntity
  {
    #region ENTITY CTOR

    /// <summary> Initializes a new instance of this class  </summary>
    protected ConsolidationDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder)
    {
    }
    #endregion

    #region public TypedTable -- strongly typed table of data.

    /// <summary>
    /// Returns the strongly typed table of data underlying this FensaFen.Persistence.Rdb.RdbEntity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ConsolidationDataTable TypedTable
    {
      get { return (ConsolidationDataTable)this.Table; }
    }

    /// <summary>
    /// Return type used to create DataTable per-instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
      return typeof(ConsolidationDataTable);
    }
    #endregion

    #region public SqlWhereClause -- how instances of this type are selected from the Rdb.

    /// <summary>
    /// A string that will be placed into the sql where clause, when instances of this type are selected from the Rdb.
    /// </summary>
    /// <remarks>
    /// The result must be a valid Sql2000 clause.
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return String.Empty; } }

    /// <summary>
    /// Forcing Sql DISTINCT used on Rdb-queries selecting this entity type.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }
    #endregion

    #region public Shipments -- 1:M relationship to Shipment

    /// <summary>
    /// Gets the Shipments -- holds a collection of Shipment objects related to this Consolidation 
    /// across the Consolidation_Shipment relation&mdash;Shipments in this Consolidation
    /// </summary>
    [RelationProperty("Consolidation_Shipment", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<global::CYRETIX.Sequoia.BusinessObjectModel.Shipment> Shipments
    {
      get
      {
        ReadOnlyEntityList<global::CYRETIX.Sequoia.BusinessObjectModel.Shipment> val;
        if (GetInterceptor("Shipments", GetShipmentsImpl, out val))
          return val;
        return GetShipmentsImpl();
      }
    }

    private ReadOnlyEntityList<global::CYRETIX.Sequoia.BusinessObjectModel.Shipment> GetShipmentsImpl()
    {
      return GetManagedChildren<global::CYRETIX.Sequoia.BusinessObjectModel.Shipment>(EntityRelations.Consolidation_Shipment);
    }
    #endregion

    #region public Consignee -- M:1 relationship to Account

    /// <summary>
    /// Gets or sets the Consignee -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the Account_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("Account_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.Account Consignee
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.Account val;
        if (GetInterceptor("Consignee", GetConsigneeImpl, out val))
          return val;
        return GetConsigneeImpl();
      }
      set
      {
        if (SetInterceptor("Consignee", value, SetConsigneeImpl)) return;
        SetConsigneeImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.Account GetConsigneeImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.Account>(EntityRelations.Account_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetConsigneeImpl(global::CYRETIX.Sequoia.BusinessObjectModel.Account value)
    {
      if (value == null)
      {
        SetNull(ConsigneeAccountIDColumn);
      }
      else
      {
        SetColumnValue(ConsigneeAccountIDColumn, value, value.AccountIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Consignee"));
    }
    #endregion

    #region public Consignor -- M:1 relationship to Account

    /// <summary>
    /// Gets or sets the Consignor -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the Account_Consolidation_1
    /// relation.
    /// </summary>
    [RelationProperty("Account_Consolidation_1", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.Account Consignor
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.Account val;
        if (GetInterceptor("Consignor", GetConsignorImpl, out val))
          return val;
        return GetConsignorImpl();
      }
      set
      {
        if (SetInterceptor("Consignor", value, SetConsignorImpl)) return;
        SetConsignorImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.Account GetConsignorImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.Account>(EntityRelations.Account_Consolidation_1, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetConsignorImpl(global::CYRETIX.Sequoia.BusinessObjectModel.Account value)
    {
      if (value == null)
      {
        SetNull(ConsignorAccountIDColumn);
      }
      else
      {
        SetColumnValue(ConsignorAccountIDColumn, value, value.AccountIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("Consignor"));
    }
    #endregion

    #region public DeliveryTransportCountry -- M:1 relationship to Country

    /// <summary>
    /// Gets or sets the DeliveryTransportCountry -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the Country_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("Country_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.Country DeliveryTransportCountry
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.Country val;
        if (GetInterceptor("DeliveryTransportCountry", GetDeliveryTransportCountryImpl, out val))
          return val;
        return GetDeliveryTransportCountryImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryTransportCountry", value, SetDeliveryTransportCountryImpl)) return;
        SetDeliveryTransportCountryImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.Country GetDeliveryTransportCountryImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.Country>(EntityRelations.Country_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDeliveryTransportCountryImpl(global::CYRETIX.Sequoia.BusinessObjectModel.Country value)
    {
      if (value == null)
      {
        SetNull(DeliveryTransportCountryIDColumn);
      }
      else
      {
        SetColumnValue(DeliveryTransportCountryIDColumn, value, value.CountryIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DeliveryTransportCountry"));
    }
    #endregion

    #region public DeliveryDestinationUnLocation -- M:1 relationship to UnLocation

    /// <summary>
    /// Gets or sets the DeliveryDestinationUnLocation -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the UnLocation_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("UnLocation_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation DeliveryDestinationUnLocation
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation val;
        if (GetInterceptor("DeliveryDestinationUnLocation", GetDeliveryDestinationUnLocationImpl, out val))
          return val;
        return GetDeliveryDestinationUnLocationImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryDestinationUnLocation", value, SetDeliveryDestinationUnLocationImpl)) return;
        SetDeliveryDestinationUnLocationImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation GetDeliveryDestinationUnLocationImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation>(EntityRelations.UnLocation_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDeliveryDestinationUnLocationImpl(global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation value)
    {
      if (value == null)
      {
        SetNull(DeliveryDestinationUnLocationIDColumn);
      }
      else
      {
        SetColumnValue(DeliveryDestinationUnLocationIDColumn, value, value.UnLocationIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DeliveryDestinationUnLocation"));
    }
    #endregion

    #region public DestinationUnLocation -- M:1 relationship to UnLocation

    /// <summary>
    /// Gets or sets the DestinationUnLocation -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the UnLocation_Consolidation_1
    /// relation.
    /// </summary>
    [RelationProperty("UnLocation_Consolidation_1", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation DestinationUnLocation
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation val;
        if (GetInterceptor("DestinationUnLocation", GetDestinationUnLocationImpl, out val))
          return val;
        return GetDestinationUnLocationImpl();
      }
      set
      {
        if (SetInterceptor("DestinationUnLocation", value, SetDestinationUnLocationImpl)) return;
        SetDestinationUnLocationImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation GetDestinationUnLocationImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation>(EntityRelations.UnLocation_Consolidation_1, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDestinationUnLocationImpl(global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation value)
    {
      if (value == null)
      {
        SetNull(DestinationUnLocationIDColumn);
      }
      else
      {
        SetColumnValue(DestinationUnLocationIDColumn, value, value.UnLocationIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DestinationUnLocation"));
    }
    #endregion

    #region public OceanCarrier -- M:1 relationship to OceanCarrier

    /// <summary>
    /// Gets or sets the OceanCarrier -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the OceanCarrier_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("OceanCarrier_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.OceanCarrier OceanCarrier
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.OceanCarrier val;
        if (GetInterceptor("OceanCarrier", GetOceanCarrierImpl, out val))
          return val;
        return GetOceanCarrierImpl();
      }
      set
      {
        if (SetInterceptor("OceanCarrier", value, SetOceanCarrierImpl)) return;
        SetOceanCarrierImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.OceanCarrier GetOceanCarrierImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.OceanCarrier>(EntityRelations.OceanCarrier_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetOceanCarrierImpl(global::CYRETIX.Sequoia.BusinessObjectModel.OceanCarrier value)
    {
      if (value == null)
      {
        SetNull(OceanCarrierIDColumn);
      }
      else
      {
        SetColumnValue(OceanCarrierIDColumn, value, value.OceanCarrierIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("OceanCarrier"));
    }
    #endregion

    #region public OriginUnLocation -- M:1 relationship to UnLocation

    /// <summary>
    /// Gets or sets the OriginUnLocation -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the UnLocation_Consolidation_2
    /// relation.
    /// </summary>
    [RelationProperty("UnLocation_Consolidation_2", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation OriginUnLocation
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation val;
        if (GetInterceptor("OriginUnLocation", GetOriginUnLocationImpl, out val))
          return val;
        return GetOriginUnLocationImpl();
      }
      set
      {
        if (SetInterceptor("OriginUnLocation", value, SetOriginUnLocationImpl)) return;
        SetOriginUnLocationImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation GetOriginUnLocationImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation>(EntityRelations.UnLocation_Consolidation_2, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetOriginUnLocationImpl(global::CYRETIX.Sequoia.BusinessObjectModel.UnLocation value)
    {
      if (value == null)
      {
        SetNull(OriginUnLocationIDColumn);
      }
      else
      {
        SetColumnValue(OriginUnLocationIDColumn, value, value.UnLocationIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("OriginUnLocation"));
    }
    #endregion

    #region public DeliveryDestinationShed -- M:1 relationship to Shed

    /// <summary>
    /// Gets or sets the DeliveryDestinationShed -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the Shed_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("Shed_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.Shed DeliveryDestinationShed
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.Shed val;
        if (GetInterceptor("DeliveryDestinationShed", GetDeliveryDestinationShedImpl, out val))
          return val;
        return GetDeliveryDestinationShedImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryDestinationShed", value, SetDeliveryDestinationShedImpl)) return;
        SetDeliveryDestinationShedImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.Shed GetDeliveryDestinationShedImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.Shed>(EntityRelations.Shed_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDeliveryDestinationShedImpl(global::CYRETIX.Sequoia.BusinessObjectModel.Shed value)
    {
      if (value == null)
      {
        SetNull(DeliveryDestinationShedIDColumn);
      }
      else
      {
        SetColumnValue(DeliveryDestinationShedIDColumn, value, value.ShedIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DeliveryDestinationShed"));
    }
    #endregion

    #region public DeliveryTransportMode -- M:1 relationship to TransportMode

    /// <summary>
    /// Gets or sets the DeliveryTransportMode -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the TransportMode_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("TransportMode_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.TransportMode DeliveryTransportMode
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.TransportMode val;
        if (GetInterceptor("DeliveryTransportMode", GetDeliveryTransportModeImpl, out val))
          return val;
        return GetDeliveryTransportModeImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryTransportMode", value, SetDeliveryTransportModeImpl)) return;
        SetDeliveryTransportModeImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.TransportMode GetDeliveryTransportModeImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.TransportMode>(EntityRelations.TransportMode_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDeliveryTransportModeImpl(global::CYRETIX.Sequoia.BusinessObjectModel.TransportMode value)
    {
      if (value == null)
      {
        SetNull(DeliveryTransportModeIDColumn);
      }
      else
      {
        SetColumnValue(DeliveryTransportModeIDColumn, value, value.TransportModeIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DeliveryTransportMode"));
    }
    #endregion

    #region public ConsolidationCategory -- M:1 relationship to ConsolidationCategory

    /// <summary>
    /// Gets or sets the ConsolidationCategory -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the ConsolidationCategory_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("ConsolidationCategory_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationCategory ConsolidationCategory
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationCategory val;
        if (GetInterceptor("ConsolidationCategory", GetConsolidationCategoryImpl, out val))
          return val;
        return GetConsolidationCategoryImpl();
      }
      set
      {
        if (SetInterceptor("ConsolidationCategory", value, SetConsolidationCategoryImpl)) return;
        SetConsolidationCategoryImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationCategory GetConsolidationCategoryImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationCategory>(EntityRelations.ConsolidationCategory_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetConsolidationCategoryImpl(global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationCategory value)
    {
      if (value == null)
      {
        SetNull(ConsolidationCategoryIDColumn);
      }
      else
      {
        SetColumnValue(ConsolidationCategoryIDColumn, value, value.ConsolidationCategoryIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ConsolidationCategory"));
    }
    #endregion

    #region public ConsolidationState -- M:1 relationship to ConsolidationState

    /// <summary>
    /// Gets or sets the ConsolidationState -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the ConsolidationState_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("ConsolidationState_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationState ConsolidationState
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationState val;
        if (GetInterceptor("ConsolidationState", GetConsolidationStateImpl, out val))
          return val;
        return GetConsolidationStateImpl();
      }
      set
      {
        if (SetInterceptor("ConsolidationState", value, SetConsolidationStateImpl)) return;
        SetConsolidationStateImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationState GetConsolidationStateImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationState>(EntityRelations.ConsolidationState_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetConsolidationStateImpl(global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationState value)
    {
      if (value == null)
      {
        SetNull(ConsolidationStateIDColumn);
      }
      else
      {
        SetColumnValue(ConsolidationStateIDColumn, value, value.ConsolidationStateIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ConsolidationState"));
    }
    #endregion

    #region public ConsolidationType -- M:1 relationship to ConsolidationType

    /// <summary>
    /// Gets or sets the ConsolidationType -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the ConsolidationType_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("ConsolidationType_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationType ConsolidationType
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationType val;
        if (GetInterceptor("ConsolidationType", GetConsolidationTypeImpl, out val))
          return val;
        return GetConsolidationTypeImpl();
      }
      set
      {
        if (SetInterceptor("ConsolidationType", value, SetConsolidationTypeImpl)) return;
        SetConsolidationTypeImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationType GetConsolidationTypeImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationType>(EntityRelations.ConsolidationType_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetConsolidationTypeImpl(global::CYRETIX.Sequoia.BusinessObjectModel.ConsolidationType value)
    {
      if (value == null)
      {
        SetNull(ConsolidationTypeIDColumn);
      }
      else
      {
        SetColumnValue(ConsolidationTypeIDColumn, value, value.ConsolidationTypeIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ConsolidationType"));
    }
    #endregion

    #region public AirCarrier -- M:1 relationship to AirCarrier

    /// <summary>
    /// Gets or sets the AirCarrier -- holds a FensaFen.Persistence.Rdb.RdbEntity related to this entity across the AirCarrier_Consolidation
    /// relation.
    /// </summary>
    [RelationProperty("AirCarrier_Consolidation", QueryDirection.ParentQuery)]
    public virtual global::CYRETIX.Sequoia.BusinessObjectModel.AirCarrier AirCarrier
    {
      get
      {
        global::CYRETIX.Sequoia.BusinessObjectModel.AirCarrier val;
        if (GetInterceptor("AirCarrier", GetAirCarrierImpl, out val))
          return val;
        return GetAirCarrierImpl();
      }
      set
      {
        if (SetInterceptor("AirCarrier", value, SetAirCarrierImpl)) return;
        SetAirCarrierImpl(value);
      }
    }

    private global::CYRETIX.Sequoia.BusinessObjectModel.AirCarrier GetAirCarrierImpl()
    {
      return GetParent<global::CYRETIX.Sequoia.BusinessObjectModel.AirCarrier>(EntityRelations.AirCarrier_Consolidation, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAirCarrierImpl(global::CYRETIX.Sequoia.BusinessObjectModel.AirCarrier value)
    {
      if (value == null)
      {
        SetNull(AirCarrierIDColumn);
      }
      else
      {
        SetColumnValue(AirCarrierIDColumn, value, value.AirCarrierIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("AirCarrier"));
    }
    #endregion

    #region ENTITY PROPERTIES FOR DataColumn -- retrieves the underlying DataColumn object.

    /// <summary>
    /// Returns the DataColumn object for the ConsolidationID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsolidationIDColumn
    {
      get { return TypedTable.ConsolidationIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: True
    /// IsPrimaryKey: True
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ConsolidationID
    {
      get
      {
        Guid val;
        if (GetInterceptor("ConsolidationID", GetConsolidationIDImpl, out val))
          return val;
        return GetConsolidationIDImpl();
      }
    }

    private Guid GetConsolidationIDImpl()
    {
      return (Guid)this.GetColumnValue(ConsolidationIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Returns the DataColumn object for the ConsolidationTypeID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsolidationTypeIDColumn
    {
      get { return TypedTable.ConsolidationTypeIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ConsolidationTypeID
    {
      get
      {
        Guid val;
        if (GetInterceptor("ConsolidationTypeID", GetConsolidationTypeIDImpl, out val))
          return val;
        return GetConsolidationTypeIDImpl();
      }
      set
      {
        if (SetInterceptor("ConsolidationTypeID", value, SetConsolidationTypeIDImpl)) return;
        SetConsolidationTypeIDImpl(value);
      }
    }

    private Guid GetConsolidationTypeIDImpl()
    {
      return (Guid)this.GetColumnValue(ConsolidationTypeIDColumn, typeof(Guid), false);
    }

    private void SetConsolidationTypeIDImpl(Guid value)
    {
      this.SetColumnValue(ConsolidationTypeIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the ConsolidationCategoryID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsolidationCategoryIDColumn
    {
      get { return TypedTable.ConsolidationCategoryIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> ConsolidationCategoryID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("ConsolidationCategoryID", GetConsolidationCategoryIDImpl, out val))
          return val;
        return GetConsolidationCategoryIDImpl();
      }
      set
      {
        if (SetInterceptor("ConsolidationCategoryID", value, SetConsolidationCategoryIDImpl)) return;
        SetConsolidationCategoryIDImpl(value);
      }
    }

    private Nullable<Guid> GetConsolidationCategoryIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(ConsolidationCategoryIDColumn, typeof(Guid), true);
    }

    private void SetConsolidationCategoryIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(ConsolidationCategoryIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the ConsolidationStateID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsolidationStateIDColumn
    {
      get { return TypedTable.ConsolidationStateIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ConsolidationStateID
    {
      get
      {
        Guid val;
        if (GetInterceptor("ConsolidationStateID", GetConsolidationStateIDImpl, out val))
          return val;
        return GetConsolidationStateIDImpl();
      }
      set
      {
        if (SetInterceptor("ConsolidationStateID", value, SetConsolidationStateIDImpl)) return;
        SetConsolidationStateIDImpl(value);
      }
    }

    private Guid GetConsolidationStateIDImpl()
    {
      return (Guid)this.GetColumnValue(ConsolidationStateIDColumn, typeof(Guid), false);
    }

    private void SetConsolidationStateIDImpl(Guid value)
    {
      this.SetColumnValue(ConsolidationStateIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the AirCarrierID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AirCarrierIDColumn
    {
      get { return TypedTable.AirCarrierIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> AirCarrierID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("AirCarrierID", GetAirCarrierIDImpl, out val))
          return val;
        return GetAirCarrierIDImpl();
      }
      set
      {
        if (SetInterceptor("AirCarrierID", value, SetAirCarrierIDImpl)) return;
        SetAirCarrierIDImpl(value);
      }
    }

    private Nullable<Guid> GetAirCarrierIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(AirCarrierIDColumn, typeof(Guid), true);
    }

    private void SetAirCarrierIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(AirCarrierIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the OceanCarrierID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OceanCarrierIDColumn
    {
      get { return TypedTable.OceanCarrierIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> OceanCarrierID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("OceanCarrierID", GetOceanCarrierIDImpl, out val))
          return val;
        return GetOceanCarrierIDImpl();
      }
      set
      {
        if (SetInterceptor("OceanCarrierID", value, SetOceanCarrierIDImpl)) return;
        SetOceanCarrierIDImpl(value);
      }
    }

    private Nullable<Guid> GetOceanCarrierIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(OceanCarrierIDColumn, typeof(Guid), true);
    }

    private void SetOceanCarrierIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(OceanCarrierIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the OriginUnLocationID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn OriginUnLocationIDColumn
    {
      get { return TypedTable.OriginUnLocationIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> OriginUnLocationID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("OriginUnLocationID", GetOriginUnLocationIDImpl, out val))
          return val;
        return GetOriginUnLocationIDImpl();
      }
      set
      {
        if (SetInterceptor("OriginUnLocationID", value, SetOriginUnLocationIDImpl)) return;
        SetOriginUnLocationIDImpl(value);
      }
    }

    private Nullable<Guid> GetOriginUnLocationIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(OriginUnLocationIDColumn, typeof(Guid), true);
    }

    private void SetOriginUnLocationIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(OriginUnLocationIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the DestinationUnLocationID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DestinationUnLocationIDColumn
    {
      get { return TypedTable.DestinationUnLocationIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> DestinationUnLocationID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("DestinationUnLocationID", GetDestinationUnLocationIDImpl, out val))
          return val;
        return GetDestinationUnLocationIDImpl();
      }
      set
      {
        if (SetInterceptor("DestinationUnLocationID", value, SetDestinationUnLocationIDImpl)) return;
        SetDestinationUnLocationIDImpl(value);
      }
    }

    private Nullable<Guid> GetDestinationUnLocationIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(DestinationUnLocationIDColumn, typeof(Guid), true);
    }

    private void SetDestinationUnLocationIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(DestinationUnLocationIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the ConsignorAccountID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorAccountIDColumn
    {
      get { return TypedTable.ConsignorAccountIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> ConsignorAccountID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("ConsignorAccountID", GetConsignorAccountIDImpl, out val))
          return val;
        return GetConsignorAccountIDImpl();
      }
      set
      {
        if (SetInterceptor("ConsignorAccountID", value, SetConsignorAccountIDImpl)) return;
        SetConsignorAccountIDImpl(value);
      }
    }

    private Nullable<Guid> GetConsignorAccountIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(ConsignorAccountIDColumn, typeof(Guid), true);
    }

    private void SetConsignorAccountIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(ConsignorAccountIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the ConsigneeAccountID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneeAccountIDColumn
    {
      get { return TypedTable.ConsigneeAccountIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> ConsigneeAccountID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("ConsigneeAccountID", GetConsigneeAccountIDImpl, out val))
          return val;
        return GetConsigneeAccountIDImpl();
      }
      set
      {
        if (SetInterceptor("ConsigneeAccountID", value, SetConsigneeAccountIDImpl)) return;
        SetConsigneeAccountIDImpl(value);
      }
    }

    private Nullable<Guid> GetConsigneeAccountIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(ConsigneeAccountIDColumn, typeof(Guid), true);
    }

    private void SetConsigneeAccountIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(ConsigneeAccountIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the DeliveryDestinationUnLocationID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeliveryDestinationUnLocationIDColumn
    {
      get { return TypedTable.DeliveryDestinationUnLocationIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> DeliveryDestinationUnLocationID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("DeliveryDestinationUnLocationID", GetDeliveryDestinationUnLocationIDImpl, out val))
          return val;
        return GetDeliveryDestinationUnLocationIDImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryDestinationUnLocationID", value, SetDeliveryDestinationUnLocationIDImpl)) return;
        SetDeliveryDestinationUnLocationIDImpl(value);
      }
    }

    private Nullable<Guid> GetDeliveryDestinationUnLocationIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(DeliveryDestinationUnLocationIDColumn, typeof(Guid), true);
    }

    private void SetDeliveryDestinationUnLocationIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(DeliveryDestinationUnLocationIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the DeliveryTransportCountryID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeliveryTransportCountryIDColumn
    {
      get { return TypedTable.DeliveryTransportCountryIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> DeliveryTransportCountryID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("DeliveryTransportCountryID", GetDeliveryTransportCountryIDImpl, out val))
          return val;
        return GetDeliveryTransportCountryIDImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryTransportCountryID", value, SetDeliveryTransportCountryIDImpl)) return;
        SetDeliveryTransportCountryIDImpl(value);
      }
    }

    private Nullable<Guid> GetDeliveryTransportCountryIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(DeliveryTransportCountryIDColumn, typeof(Guid), true);
    }

    private void SetDeliveryTransportCountryIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(DeliveryTransportCountryIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the DeliveryTransportModeID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeliveryTransportModeIDColumn
    {
      get { return TypedTable.DeliveryTransportModeIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> DeliveryTransportModeID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("DeliveryTransportModeID", GetDeliveryTransportModeIDImpl, out val))
          return val;
        return GetDeliveryTransportModeIDImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryTransportModeID", value, SetDeliveryTransportModeIDImpl)) return;
        SetDeliveryTransportModeIDImpl(value);
      }
    }

    private Nullable<Guid> GetDeliveryTransportModeIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(DeliveryTransportModeIDColumn, typeof(Guid), true);
    }

    private void SetDeliveryTransportModeIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(DeliveryTransportModeIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the DeliveryDestinationShedID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeliveryDestinationShedIDColumn
    {
      get { return TypedTable.DeliveryDestinationShedIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> DeliveryDestinationShedID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("DeliveryDestinationShedID", GetDeliveryDestinationShedIDImpl, out val))
          return val;
        return GetDeliveryDestinationShedIDImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryDestinationShedID", value, SetDeliveryDestinationShedIDImpl)) return;
        SetDeliveryDestinationShedIDImpl(value);
      }
    }

    private Nullable<Guid> GetDeliveryDestinationShedIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(DeliveryDestinationShedIDColumn, typeof(Guid), true);
    }

    private void SetDeliveryDestinationShedIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(DeliveryDestinationShedIDColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the ConsolidationReference column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsolidationReferenceColumn
    {
      get { return TypedTable.ConsolidationReferenceColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: varchar
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 9
    /// </summary>
    [MaxTextLength(9)]
    [DBDataType(typeof(String))]
    public virtual String ConsolidationReference
    {
      get
      {
        String val;
        if (GetInterceptor("ConsolidationReference", GetConsolidationReferenceImpl, out val))
          return val;
        return GetConsolidationReferenceImpl();
      }
      set
      {
        if (SetInterceptor("ConsolidationReference", value, SetConsolidationReferenceImpl)) return;
        SetConsolidationReferenceImpl(value);
      }
    }

    private String GetConsolidationReferenceImpl()
    {
      return (String)this.GetColumnValue(ConsolidationReferenceColumn, typeof(String), false);
    }

    private void SetConsolidationReferenceImpl(String value)
    {
      this.SetColumnValue(ConsolidationReferenceColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the InternalReference column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InternalReferenceColumn
    {
      get { return TypedTable.InternalReferenceColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: varchar
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 20
    /// </summary>
    [MaxTextLength(20)]
    [DBDataType(typeof(String))]
    public virtual String InternalReference
    {
      get
      {
        String val;
        if (GetInterceptor("InternalReference", GetInternalReferenceImpl, out val))
          return val;
        return GetInternalReferenceImpl();
      }
      set
      {
        if (SetInterceptor("InternalReference", value, SetInternalReferenceImpl)) return;
        SetInternalReferenceImpl(value);
      }
    }

    private String GetInternalReferenceImpl()
    {
      return (String)this.GetColumnValue(InternalReferenceColumn, typeof(String), false);
    }

    private void SetInternalReferenceImpl(String value)
    {
      this.SetColumnValue(InternalReferenceColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the MasterDocument column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MasterDocumentColumn
    {
      get { return TypedTable.MasterDocumentColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: varchar
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 25
    /// </summary>
    [MaxTextLength(25)]
    [DBDataType(typeof(String))]
    public virtual String MasterDocument
    {
      get
      {
        String val;
        if (GetInterceptor("MasterDocument", GetMasterDocumentImpl, out val))
          return val;
        return GetMasterDocumentImpl();
      }
      set
      {
        if (SetInterceptor("MasterDocument", value, SetMasterDocumentImpl)) return;
        SetMasterDocumentImpl(value);
      }
    }

    private String GetMasterDocumentImpl()
    {
      return (String)this.GetColumnValue(MasterDocumentColumn, typeof(String), true);
    }

    private void SetMasterDocumentImpl(String value)
    {
      this.SetColumnValue(MasterDocumentColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the HouseDocument column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn HouseDocumentColumn
    {
      get { return TypedTable.HouseDocumentColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: varchar
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 25
    /// </summary>
    [MaxTextLength(25)]
    [DBDataType(typeof(String))]
    public virtual String HouseDocument
    {
      get
      {
        String val;
        if (GetInterceptor("HouseDocument", GetHouseDocumentImpl, out val))
          return val;
        return GetHouseDocumentImpl();
      }
      set
      {
        if (SetInterceptor("HouseDocument", value, SetHouseDocumentImpl)) return;
        SetHouseDocumentImpl(value);
      }
    }

    private String GetHouseDocumentImpl()
    {
      return (String)this.GetColumnValue(HouseDocumentColumn, typeof(String), true);
    }

    private void SetHouseDocumentImpl(String value)
    {
      this.SetColumnValue(HouseDocumentColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the TransportIdentity column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TransportIdentityColumn
    {
      get { return TypedTable.TransportIdentityColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: varchar
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 10
    /// </summary>
    [MaxTextLength(10)]
    [DBDataType(typeof(String))]
    public virtual String TransportIdentity
    {
      get
      {
        String val;
        if (GetInterceptor("TransportIdentity", GetTransportIdentityImpl, out val))
          return val;
        return GetTransportIdentityImpl();
      }
      set
      {
        if (SetInterceptor("TransportIdentity", value, SetTransportIdentityImpl)) return;
        SetTransportIdentityImpl(value);
      }
    }

    private String GetTransportIdentityImpl()
    {
      return (String)this.GetColumnValue(TransportIdentityColumn, typeof(String), true);
    }

    private void SetTransportIdentityImpl(String value)
    {
      this.SetColumnValue(TransportIdentityColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the DepartureDate column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DepartureDateColumn
    {
      get { return TypedTable.DepartureDateColumn; }
    }

    /// <summary>
    /// PropertyType: System.DateTime
    /// ColumnType: datetime
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 8
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> DepartureDate
    {
      get
      {
        Nullable<DateTime> val;
        if (GetInterceptor("DepartureDate", GetDepartureDateImpl, out val))
          return val;
        return GetDepartureDateImpl();
      }
      set
      {
        if (SetInterceptor("DepartureDate", value, SetDepartureDateImpl)) return;
        SetDepartureDateImpl(value);
      }
    }

    private Nullable<DateTime> GetDepartureDateImpl()
    {
      return (Nullable<DateTime>)this.GetColumnValue(DepartureDateColumn, typeof(DateTime), true);
    }

    private void SetDepartureDateImpl(Nullable<DateTime> value)
    {
      this.SetColumnValue(DepartureDateColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the MaximumGrossWeight column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MaximumGrossWeightColumn
    {
      get { return TypedTable.MaximumGrossWeightColumn; }
    }

    /// <summary>
    /// PropertyType: System.Decimal
    /// ColumnType: numeric
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// Precision: 18
    /// Scale: 4
    /// MaxLength: 9
    /// </summary>
    [DBDataType(typeof(Decimal))]
    public virtual Nullable<Decimal> MaximumGrossWeight
    {
      get
      {
        Nullable<Decimal> val;
        if (GetInterceptor("MaximumGrossWeight", GetMaximumGrossWeightImpl, out val))
          return val;
        return GetMaximumGrossWeightImpl();
      }
      set
      {
        if (SetInterceptor("MaximumGrossWeight", value, SetMaximumGrossWeightImpl)) return;
        SetMaximumGrossWeightImpl(value);
      }
    }

    private Nullable<Decimal> GetMaximumGrossWeightImpl()
    {
      return (Nullable<Decimal>)this.GetColumnValue(MaximumGrossWeightColumn, typeof(Decimal), true);
    }

    private void SetMaximumGrossWeightImpl(Nullable<Decimal> value)
    {
      this.SetColumnValue(MaximumGrossWeightColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the Vessel column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn VesselColumn
    {
      get { return TypedTable.VesselColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: varchar
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 35
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String Vessel
    {
      get
      {
        String val;
        if (GetInterceptor("Vessel", GetVesselImpl, out val))
          return val;
        return GetVesselImpl();
      }
      set
      {
        if (SetInterceptor("Vessel", value, SetVesselImpl)) return;
        SetVesselImpl(value);
      }
    }

    private String GetVesselImpl()
    {
      return (String)this.GetColumnValue(VesselColumn, typeof(String), true);
    }

    private void SetVesselImpl(String value)
    {
      this.SetColumnValue(VesselColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the CloseOutDateTime column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CloseOutDateTimeColumn
    {
      get { return TypedTable.CloseOutDateTimeColumn; }
    }

    /// <summary>
    /// PropertyType: System.DateTime
    /// ColumnType: datetime
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 8
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> CloseOutDateTime
    {
      get
      {
        Nullable<DateTime> val;
        if (GetInterceptor("CloseOutDateTime", GetCloseOutDateTimeImpl, out val))
          return val;
        return GetCloseOutDateTimeImpl();
      }
      set
      {
        if (SetInterceptor("CloseOutDateTime", value, SetCloseOutDateTimeImpl)) return;
        SetCloseOutDateTimeImpl(value);
      }
    }

    private Nullable<DateTime> GetCloseOutDateTimeImpl()
    {
      return (Nullable<DateTime>)this.GetColumnValue(CloseOutDateTimeColumn, typeof(DateTime), true);
    }

    private void SetCloseOutDateTimeImpl(Nullable<DateTime> value)
    {
      this.SetColumnValue(CloseOutDateTimeColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the MasterUcr column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MasterUcrColumn
    {
      get { return TypedTable.MasterUcrColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: varchar
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 35
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String MasterUcr
    {
      get
      {
        String val;
        if (GetInterceptor("MasterUcr", GetMasterUcrImpl, out val))
          return val;
        return GetMasterUcrImpl();
      }
      set
      {
        if (SetInterceptor("MasterUcr", value, SetMasterUcrImpl)) return;
        SetMasterUcrImpl(value);
      }
    }

    private String GetMasterUcrImpl()
    {
      return (String)this.GetColumnValue(MasterUcrColumn, typeof(String), true);
    }

    private void SetMasterUcrImpl(String value)
    {
      this.SetColumnValue(MasterUcrColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the ConsolidationStateDateTime column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsolidationStateDateTimeColumn
    {
      get { return TypedTable.ConsolidationStateDateTimeColumn; }
    }

    /// <summary>
    /// PropertyType: System.DateTime
    /// ColumnType: datetime
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 8
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime ConsolidationStateDateTime
    {
      get
      {
        DateTime val;
        if (GetInterceptor("ConsolidationStateDateTime", GetConsolidationStateDateTimeImpl, out val))
          return val;
        return GetConsolidationStateDateTimeImpl();
      }
      set
      {
        if (SetInterceptor("ConsolidationStateDateTime", value, SetConsolidationStateDateTimeImpl)) return;
        SetConsolidationStateDateTimeImpl(value);
      }
    }

    private DateTime GetConsolidationStateDateTimeImpl()
    {
      return (DateTime)this.GetColumnValue(ConsolidationStateDateTimeColumn, typeof(DateTime), false);
    }

    private void SetConsolidationStateDateTimeImpl(DateTime value)
    {
      this.SetColumnValue(ConsolidationStateDateTimeColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the Notes column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NotesColumn
    {
      get { return TypedTable.NotesColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: text
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 1073741823
    /// </summary>
    [MaxTextLength(1073741823)]
    [DBDataType(typeof(String))]
    public virtual String Notes
    {
      get
      {
        String val;
        if (GetInterceptor("Notes", GetNotesImpl, out val))
          return val;
        return GetNotesImpl();
      }
      set
      {
        if (SetInterceptor("Notes", value, SetNotesImpl)) return;
        SetNotesImpl(value);
      }
    }

    private String GetNotesImpl()
    {
      return (String)this.GetColumnValue(NotesColumn, typeof(String), true);
    }

    private void SetNotesImpl(String value)
    {
      this.SetColumnValue(NotesColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the MasterUcrCloseDateTime column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MasterUcrCloseDateTimeColumn
    {
      get { return TypedTable.MasterUcrCloseDateTimeColumn; }
    }

    /// <summary>
    /// PropertyType: System.DateTime
    /// ColumnType: datetime
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 8
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> MasterUcrCloseDateTime
    {
      get
      {
        Nullable<DateTime> val;
        if (GetInterceptor("MasterUcrCloseDateTime", GetMasterUcrCloseDateTimeImpl, out val))
          return val;
        return GetMasterUcrCloseDateTimeImpl();
      }
      set
      {
        if (SetInterceptor("MasterUcrCloseDateTime", value, SetMasterUcrCloseDateTimeImpl)) return;
        SetMasterUcrCloseDateTimeImpl(value);
      }
    }

    private Nullable<DateTime> GetMasterUcrCloseDateTimeImpl()
    {
      return (Nullable<DateTime>)this.GetColumnValue(MasterUcrCloseDateTimeColumn, typeof(DateTime), true);
    }

    private void SetMasterUcrCloseDateTimeImpl(Nullable<DateTime> value)
    {
      this.SetColumnValue(MasterUcrCloseDateTimeColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the DeliveryDestinationDate column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeliveryDestinationDateColumn
    {
      get { return TypedTable.DeliveryDestinationDateColumn; }
    }

    /// <summary>
    /// PropertyType: System.DateTime
    /// ColumnType: datetime
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 8
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> DeliveryDestinationDate
    {
      get
      {
        Nullable<DateTime> val;
        if (GetInterceptor("DeliveryDestinationDate", GetDeliveryDestinationDateImpl, out val))
          return val;
        return GetDeliveryDestinationDateImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryDestinationDate", value, SetDeliveryDestinationDateImpl)) return;
        SetDeliveryDestinationDateImpl(value);
      }
    }

    private Nullable<DateTime> GetDeliveryDestinationDateImpl()
    {
      return (Nullable<DateTime>)this.GetColumnValue(DeliveryDestinationDateColumn, typeof(DateTime), true);
    }

    private void SetDeliveryDestinationDateImpl(Nullable<DateTime> value)
    {
      this.SetColumnValue(DeliveryDestinationDateColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the DeliveryTransportIdentity column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeliveryTransportIdentityColumn
    {
      get { return TypedTable.DeliveryTransportIdentityColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: varchar
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 27
    /// </summary>
    [MaxTextLength(27)]
    [DBDataType(typeof(String))]
    public virtual String DeliveryTransportIdentity
    {
      get
      {
        String val;
        if (GetInterceptor("DeliveryTransportIdentity", GetDeliveryTransportIdentityImpl, out val))
          return val;
        return GetDeliveryTransportIdentityImpl();
      }
      set
      {
        if (SetInterceptor("DeliveryTransportIdentity", value, SetDeliveryTransportIdentityImpl)) return;
        SetDeliveryTransportIdentityImpl(value);
      }
    }

    private String GetDeliveryTransportIdentityImpl()
    {
      return (String)this.GetColumnValue(DeliveryTransportIdentityColumn, typeof(String), true);
    }

    private void SetDeliveryTransportIdentityImpl(String value)
    {
      this.SetColumnValue(DeliveryTransportIdentityColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the HasCloseMucrBeenSent column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn HasCloseMucrBeenSentColumn
    {
      get { return TypedTable.HasCloseMucrBeenSentColumn; }
    }

    /// <summary>
    /// PropertyType: System.Boolean
    /// ColumnType: bit
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 1
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean HasCloseMucrBeenSent
    {
      get
      {
        Boolean val;
        if (GetInterceptor("HasCloseMucrBeenSent", GetHasCloseMucrBeenSentImpl, out val))
          return val;
        return GetHasCloseMucrBeenSentImpl();
      }
      set
      {
        if (SetInterceptor("HasCloseMucrBeenSent", value, SetHasCloseMucrBeenSentImpl)) return;
        SetHasCloseMucrBeenSentImpl(value);
      }
    }

    private Boolean GetHasCloseMucrBeenSentImpl()
    {
      return (Boolean)this.GetColumnValue(HasCloseMucrBeenSentColumn, typeof(Boolean), false);
    }

    private void SetHasCloseMucrBeenSentImpl(Boolean value)
    {
      this.SetColumnValue(HasCloseMucrBeenSentColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the CanCloseMucrBeSent column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CanCloseMucrBeSentColumn
    {
      get { return TypedTable.CanCloseMucrBeSentColumn; }
    }

    /// <summary>
    /// PropertyType: System.Boolean
    /// ColumnType: bit
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 1
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean CanCloseMucrBeSent
    {
      get
      {
        Boolean val;
        if (GetInterceptor("CanCloseMucrBeSent", GetCanCloseMucrBeSentImpl, out val))
          return val;
        return GetCanCloseMucrBeSentImpl();
      }
      set
      {
        if (SetInterceptor("CanCloseMucrBeSent", value, SetCanCloseMucrBeSentImpl)) return;
        SetCanCloseMucrBeSentImpl(value);
      }
    }

    private Boolean GetCanCloseMucrBeSentImpl()
    {
      return (Boolean)this.GetColumnValue(CanCloseMucrBeSentColumn, typeof(Boolean), false);
    }

    private void SetCanCloseMucrBeSentImpl(Boolean value)
    {
      this.SetColumnValue(CanCloseMucrBeSentColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the IsDeleted column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn
    {
      get { return TypedTable.IsDeletedColumn; }
    }

    /// <summary>
    /// PropertyType: System.Boolean
    /// ColumnType: bit
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 1
    /// </summary>
    [DBDataType(typeof(Boolean))]
    public virtual Boolean IsDeleted
    {
      get
      {
        Boolean val;
        if (GetInterceptor("IsDeleted", GetIsDeletedImpl, out val))
          return val;
        return GetIsDeletedImpl();
      }
      set
      {
        if (SetInterceptor("IsDeleted", value, SetIsDeletedImpl)) return;
        SetIsDeletedImpl(value);
      }
    }

    private Boolean GetIsDeletedImpl()
    {
      return (Boolean)this.GetColumnValue(IsDeletedColumn, typeof(Boolean), false);
    }

    private void SetIsDeletedImpl(Boolean value)
    {
      this.SetColumnValue(IsDeletedColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the ModifiedOn column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn
    {
      get { return TypedTable.ModifiedOnColumn; }
    }

    /// <summary>
    /// PropertyType: System.DateTime
    /// ColumnType: datetime
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 8
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual Nullable<DateTime> ModifiedOn
    {
      get
      {
        Nullable<DateTime> val;
        if (GetInterceptor("ModifiedOn", GetModifiedOnImpl, out val))
          return val;
        return GetModifiedOnImpl();
      }
      set
      {
        if (SetInterceptor("ModifiedOn", value, SetModifiedOnImpl)) return;
        SetModifiedOnImpl(value);
      }
    }

    private Nullable<DateTime> GetModifiedOnImpl()
    {
      return (Nullable<DateTime>)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
    }

    private void SetModifiedOnImpl(Nullable<DateTime> value)
    {
      this.SetColumnValue(ModifiedOnColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the ModifiedBy column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn
    {
      get { return TypedTable.ModifiedByColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> ModifiedBy
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("ModifiedBy", GetModifiedByImpl, out val))
          return val;
        return GetModifiedByImpl();
      }
      set
      {
        if (SetInterceptor("ModifiedBy", value, SetModifiedByImpl)) return;
        SetModifiedByImpl(value);
      }
    }

    private Nullable<Guid> GetModifiedByImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(ModifiedByColumn, typeof(Guid), true);
    }

    private void SetModifiedByImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(ModifiedByColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the CreatedOn column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn
    {
      get { return TypedTable.CreatedOnColumn; }
    }

    /// <summary>
    /// PropertyType: System.DateTime
    /// ColumnType: datetime
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 8
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn
    {
      get
      {
        DateTime val;
        if (GetInterceptor("CreatedOn", GetCreatedOnImpl, out val))
          return val;
        return GetCreatedOnImpl();
      }
      set
      {
        if (SetInterceptor("CreatedOn", value, SetCreatedOnImpl)) return;
        SetCreatedOnImpl(value);
      }
    }

    private DateTime GetCreatedOnImpl()
    {
      return (DateTime)this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
    }

    private void SetCreatedOnImpl(DateTime value)
    {
      this.SetColumnValue(CreatedOnColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the CreatedBy column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn
    {
      get { return TypedTable.CreatedByColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid CreatedBy
    {
      get
      {
        Guid val;
        if (GetInterceptor("CreatedBy", GetCreatedByImpl, out val))
          return val;
        return GetCreatedByImpl();
      }
      set
      {
        if (SetInterceptor("CreatedBy", value, SetCreatedByImpl)) return;
        SetCreatedByImpl(value);
      }
    }

    private Guid GetCreatedByImpl()
    {
      return (Guid)this.GetColumnValue(CreatedByColumn, typeof(Guid), false);
    }

    private void SetCreatedByImpl(Guid value)
    {
      this.SetColumnValue(CreatedByColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the RowVersion column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn
    {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// PropertyType: System.Int32
    /// ColumnType: int
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: False
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: True
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 4
    /// </summary>
    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion
    {
      get
      {
        Int32 val;
        if (GetInterceptor("RowVersion", GetRowVersionImpl, out val))
          return val;
        return GetRowVersionImpl();
      }
      set
      {
        if (SetInterceptor("RowVersion", value, SetRowVersionImpl)) return;
        SetRowVersionImpl(value);
      }
    }

    private Int32 GetRowVersionImpl()
    {
      return (Int32)this.GetColumnValue(RowVersionColumn, typeof(Int32), false);
    }

    private void SetRowVersionImpl(Int32 value)
    {
      this.SetColumnValue(RowVersionColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the TrailerNumber column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TrailerNumberColumn
    {
      get { return TypedTable.TrailerNumberColumn; }
    }

    /// <summary>
    /// PropertyType: System.String
    /// ColumnType: varchar
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: False
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 35
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(String))]
    public virtual String TrailerNumber
    {
      get
      {
        String val;
        if (GetInterceptor("TrailerNumber", GetTrailerNumberImpl, out val))
          return val;
        return GetTrailerNumberImpl();
      }
      set
      {
        if (SetInterceptor("TrailerNumber", value, SetTrailerNumberImpl)) return;
        SetTrailerNumberImpl(value);
      }
    }

    private String GetTrailerNumberImpl()
    {
      return (String)this.GetColumnValue(TrailerNumberColumn, typeof(String), true);
    }

    private void SetTrailerNumberImpl(String value)
    {
      this.SetColumnValue(TrailerNumberColumn, value);
    }

    /// <summary>
    /// Returns the DataColumn object for the LatestMessageLogID column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn LatestMessageLogIDColumn
    {
      get { return TypedTable.LatestMessageLogIDColumn; }
    }

    /// <summary>
    /// PropertyType: System.Guid
    /// ColumnType: uniqueidentifier
    /// DataSourceType: RDB
    /// DatabaseAccessType: Insert, ReadValue, WriteValue
    /// AllowDbNull: True
    /// Unique: False
    /// IsPrimaryKey: False
    /// IsForeignKey: True
    /// IsIdentity: False
    /// IsRowVersion: False
    /// IsRelationProperty: False
    /// IsStored: True
    /// DataBindable: True
    /// MaxLength: 16
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Nullable<Guid> LatestMessageLogID
    {
      get
      {
        Nullable<Guid> val;
        if (GetInterceptor("LatestMessageLogID", GetLatestMessageLogIDImpl, out val))
          return val;
        return GetLatestMessageLogIDImpl();
      }
      set
      {
        if (SetInterceptor("LatestMessageLogID", value, SetLatestMessageLogIDImpl)) return;
        SetLatestMessageLogIDImpl(value);
      }
    }

    private Nullable<Guid> GetLatestMessageLogIDImpl()
    {
      return (Nullable<Guid>)this.GetColumnValue(LatestMessageLogIDColumn, typeof(Guid), true);
    }

    private void SetLatestMessageLogIDImpl(Nullable<Guid> value)
    {
      this.SetColumnValue(LatestMessageLogIDColumn, value);
    }

    #endregion

    #region Public Shadowed Entity Members

    public static readonly new EntityColumn ConsolidationIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ConsolidationID"),
      typeof(global::System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn ConsolidationTypeIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ConsolidationTypeID"),
      typeof(global::System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn ConsolidationCategoryIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ConsolidationCategoryID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn ConsolidationStateIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ConsolidationStateID"),
      typeof(global::System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn AirCarrierIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("AirCarrierID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn OceanCarrierIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("OceanCarrierID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn OriginUnLocationIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("OriginUnLocationID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn DestinationUnLocationIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("DestinationUnLocationID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn ConsignorAccountIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ConsignorAccountID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn ConsigneeAccountIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ConsigneeAccountID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn DeliveryDestinationUnLocationIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("DeliveryDestinationUnLocationID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn DeliveryTransportCountryIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("DeliveryTransportCountryID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn DeliveryTransportModeIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("DeliveryTransportModeID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn DeliveryDestinationShedIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("DeliveryDestinationShedID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn ConsolidationReferenceEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ConsolidationReference"),
      typeof(global::System.String), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn InternalReferenceEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("InternalReference"),
      typeof(global::System.String), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn MasterDocumentEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("MasterDocument"),
      typeof(global::System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn HouseDocumentEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("HouseDocument"),
      typeof(global::System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn TransportIdentityEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("TransportIdentity"),
      typeof(global::System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn DepartureDateEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("DepartureDate"),
      typeof(global::System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn MaximumGrossWeightEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("MaximumGrossWeight"),
      typeof(global::System.Decimal), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn VesselEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("Vessel"),
      typeof(global::System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn CloseOutDateTimeEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("CloseOutDateTime"),
      typeof(global::System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn MasterUcrEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("MasterUcr"),
      typeof(global::System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn ConsolidationStateDateTimeEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ConsolidationStateDateTime"),
      typeof(global::System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn NotesEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("Notes"),
      typeof(global::System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn MasterUcrCloseDateTimeEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("MasterUcrCloseDateTime"),
      typeof(global::System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn DeliveryDestinationDateEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("DeliveryDestinationDate"),
      typeof(global::System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn DeliveryTransportIdentityEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("DeliveryTransportIdentity"),
      typeof(global::System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn HasCloseMucrBeenSentEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("HasCloseMucrBeenSent"),
      typeof(global::System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn CanCloseMucrBeSentEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("CanCloseMucrBeSent"),
      typeof(global::System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn IsDeletedEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("IsDeleted"),
      typeof(global::System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn ModifiedOnEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ModifiedOn"),
      typeof(global::System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn ModifiedByEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("ModifiedBy"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn CreatedOnEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("CreatedOn"),
      typeof(global::System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn CreatedByEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("CreatedBy"),
      typeof(global::System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn RowVersionEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("RowVersion"),
      typeof(global::System.Int32), false, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn TrailerNumberEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("TrailerNumber"),
      typeof(global::System.String), true, false, false, DataSourceAccessType.ReadWrite);

    public static readonly new EntityColumn LatestMessageLogIDEntityColumn = new EntityColumn(
      typeof(global::CYRETIX.Sequoia.BusinessObjectModel.Consolidation),
      ("LatestMessageLogID"),
      typeof(global::System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    #endregion
  }
}
