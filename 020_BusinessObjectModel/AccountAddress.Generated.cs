using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  #region AccountAddress

  /// <summary>
  /// There are no comments for AccountAddressDataRow in the schema.
  /// </summary>
  [Serializable]
  public abstract class AccountAddressDataRow : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
  {
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="AccountAddressDataRow" /> class.
    /// </summary>
    /// <param name="pRowBuilder">The <see cref="DataRowBuilder"/> from which to initialize this <c>AccountAddressDataRow</c>.
    /// </param>
    protected AccountAddressDataRow(System.Data.DataRowBuilder pRowBuilder) :
      base(pRowBuilder)
    {
    }

    #endregion

    #region Table/Query Properties

    /// <summary>
    /// Returns the typed table to which this row belongs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public AccountAddressDataTable TypedTable
    {
      get { return (AccountAddressDataTable)Table; }
    }

    /// <summary>
    /// Returns the table type handled by this instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
      return typeof(AccountAddressDataTable);
    }

    /// <summary>
    /// Query helper to allow the entity to specify a where clause to qualify its fetches.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause
    {
      get { return ""; }
    }

    /// <summary>
    /// Query helper to allow the entity to transmit a DISTINCT clause to qualify its fetches.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct
    {
      get { return false; }
    }

    #endregion

    #region Parent Property - Account

    /// <summary>
    /// Gets or sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.Account" /> to which
    /// this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AccountAddress" /> is related.
    /// </summary>
    [RelationProperty("Account_AccountAddress", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.Account Account
    {
      get
      { 
        CYRETIX.Sequoia.BusinessObjectModel.Account value;
        if (GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.Account>("Account", GetAccountImpl, out value))
            return value;
        
        return GetAccountImpl();
      }

      set
      {
        if (!SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.Account>("Account", value, SetAccountImpl))
            SetAccountImpl(value);
      }
    }

    private CYRETIX.Sequoia.BusinessObjectModel.Account GetAccountImpl()
    {
      return GetParent<CYRETIX.Sequoia.BusinessObjectModel.Account>(EntityRelations.Account_AccountAddress,
        PersistenceManager.DefaultQueryStrategy);
    }

    private void SetAccountImpl(CYRETIX.Sequoia.BusinessObjectModel.Account value)
    {
      if ((Object)value == null)
          SetNull(AccountIDColumn);
      else
        SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("Account"));
    }
    #endregion

    #region Parent Property - Country

    /// <summary>
    /// Gets or sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.Country" /> to which
    /// this <see cref="CYRETIX.Sequoia.BusinessObjectModel.AccountAddress" /> is related.
    /// </summary>
    [RelationProperty("Country_AccountAddress", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.Country Country
    {
      get
      { 
        CYRETIX.Sequoia.BusinessObjectModel.Country value;
        if (GetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.Country>("Country", GetCountryImpl, out value))
            return value;
        
        return GetCountryImpl();
      }

      set
      {
        if (!SetInterceptor<CYRETIX.Sequoia.BusinessObjectModel.Country>("Country", value, SetCountryImpl))
            SetCountryImpl(value);
      }
    }

    private CYRETIX.Sequoia.BusinessObjectModel.Country GetCountryImpl()
    {
      return GetParent<CYRETIX.Sequoia.BusinessObjectModel.Country>(EntityRelations.Country_AccountAddress,
        PersistenceManager.DefaultQueryStrategy);
    }

    private void SetCountryImpl(CYRETIX.Sequoia.BusinessObjectModel.Country value)
    {
      if ((Object)value == null)
          SetNull(CountryIDColumn);
      else
        SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("Country"));
    }
    #endregion

    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID AccountAddressID of type System.Guid.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's AccountAddressID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AccountAddressIDColumn
    {
      get { return TypedTable.AccountAddressIDColumn; }
    }

    /// <summary>
    /// There are no comments for AccountAddressID in the schema.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountAddressID
    { 
      get
      {
        System.Guid value;
        if (GetInterceptor<System.Guid>("AccountAddressID", GetAccountAddressIDImpl, out value))
          return value;
      
        return GetAccountAddressIDImpl();
      }
    }

    private System.Guid GetAccountAddressIDImpl()
    {
      return (System.Guid)GetColumnValue(AccountAddressIDColumn, typeof(System.Guid),
        false);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID AccountID of type System.Guid.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's AccountID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AccountIDColumn
    {
      get { return TypedTable.AccountIDColumn; }
    }

    /// <summary>
    /// There are no comments for AccountID in the schema.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AccountID
    { 
      get
      {
        System.Guid value;
        if (GetInterceptor<System.Guid>("AccountID", GetAccountIDImpl, out value))
          return value;
      
        return GetAccountIDImpl();
      }
      set
      {
        if (!SetInterceptor<System.Guid>("AccountID", value, SetAccountIDImpl))
          SetAccountIDImpl(value);
      }
    }

    private System.Guid GetAccountIDImpl()
    {
      return (System.Guid)GetColumnValue(AccountIDColumn, typeof(System.Guid),
        false);
    }
    private void SetAccountIDImpl(System.Guid value)
    {
      SetColumnValue(AccountIDColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID CountryID of type System.Guid.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's CountryID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CountryIDColumn
    {
      get { return TypedTable.CountryIDColumn; }
    }

    /// <summary>
    /// There are no comments for CountryID in the schema.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CountryID
    { 
      get
      {
        System.Guid value;
        if (GetInterceptor<System.Guid>("CountryID", GetCountryIDImpl, out value))
          return value;
      
        return GetCountryIDImpl();
      }
      set
      {
        if (!SetInterceptor<System.Guid>("CountryID", value, SetCountryIDImpl))
          SetCountryIDImpl(value);
      }
    }

    private System.Guid GetCountryIDImpl()
    {
      return (System.Guid)GetColumnValue(CountryIDColumn, typeof(System.Guid),
        false);
    }
    private void SetCountryIDImpl(System.Guid value)
    {
      SetColumnValue(CountryIDColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID Street1 of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's Street1 property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn Street1Column
    {
      get { return TypedTable.Street1Column; }
    }

    /// <summary>
    /// There are no comments for Street1 in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String Street1
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("Street1", GetStreet1Impl, out value))
          return value;
      
        return GetStreet1Impl();
      }
      set
      {
        if (!SetInterceptor<System.String>("Street1", value, SetStreet1Impl))
          SetStreet1Impl(value);
      }
    }

    private System.String GetStreet1Impl()
    {
      return (System.String)GetColumnValue(Street1Column, typeof(System.String),
        false);
    }
    private void SetStreet1Impl(System.String value)
    {
      SetColumnValue(Street1Column, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID Street2 of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's Street2 property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn Street2Column
    {
      get { return TypedTable.Street2Column; }
    }

    /// <summary>
    /// There are no comments for Street2 in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String Street2
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("Street2", GetStreet2Impl, out value))
          return value;
      
        return GetStreet2Impl();
      }
      set
      {
        if (!SetInterceptor<System.String>("Street2", value, SetStreet2Impl))
          SetStreet2Impl(value);
      }
    }

    private System.String GetStreet2Impl()
    {
      return (System.String)GetColumnValue(Street2Column, typeof(System.String),
        true);
    }
    private void SetStreet2Impl(System.String value)
    {
      SetColumnValue(Street2Column, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID Street3 of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's Street3 property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn Street3Column
    {
      get { return TypedTable.Street3Column; }
    }

    /// <summary>
    /// There are no comments for Street3 in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String Street3
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("Street3", GetStreet3Impl, out value))
          return value;
      
        return GetStreet3Impl();
      }
      set
      {
        if (!SetInterceptor<System.String>("Street3", value, SetStreet3Impl))
          SetStreet3Impl(value);
      }
    }

    private System.String GetStreet3Impl()
    {
      return (System.String)GetColumnValue(Street3Column, typeof(System.String),
        true);
    }
    private void SetStreet3Impl(System.String value)
    {
      SetColumnValue(Street3Column, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID City of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's City property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CityColumn
    {
      get { return TypedTable.CityColumn; }
    }

    /// <summary>
    /// There are no comments for City in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String City
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("City", GetCityImpl, out value))
          return value;
      
        return GetCityImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("City", value, SetCityImpl))
          SetCityImpl(value);
      }
    }

    private System.String GetCityImpl()
    {
      return (System.String)GetColumnValue(CityColumn, typeof(System.String),
        true);
    }
    private void SetCityImpl(System.String value)
    {
      SetColumnValue(CityColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID State of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's State property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn StateColumn
    {
      get { return TypedTable.StateColumn; }
    }

    /// <summary>
    /// There are no comments for State in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String State
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("State", GetStateImpl, out value))
          return value;
      
        return GetStateImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("State", value, SetStateImpl))
          SetStateImpl(value);
      }
    }

    private System.String GetStateImpl()
    {
      return (System.String)GetColumnValue(StateColumn, typeof(System.String),
        true);
    }
    private void SetStateImpl(System.String value)
    {
      SetColumnValue(StateColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID PostCode of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's PostCode property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PostCodeColumn
    {
      get { return TypedTable.PostCodeColumn; }
    }

    /// <summary>
    /// There are no comments for PostCode in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(20)]
    public virtual System.String PostCode
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("PostCode", GetPostCodeImpl, out value))
          return value;
      
        return GetPostCodeImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("PostCode", value, SetPostCodeImpl))
          SetPostCodeImpl(value);
      }
    }

    private System.String GetPostCodeImpl()
    {
      return (System.String)GetColumnValue(PostCodeColumn, typeof(System.String),
        true);
    }
    private void SetPostCodeImpl(System.String value)
    {
      SetColumnValue(PostCodeColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID Telephone of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's Telephone property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TelephoneColumn
    {
      get { return TypedTable.TelephoneColumn; }
    }

    /// <summary>
    /// There are no comments for Telephone in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String Telephone
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("Telephone", GetTelephoneImpl, out value))
          return value;
      
        return GetTelephoneImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("Telephone", value, SetTelephoneImpl))
          SetTelephoneImpl(value);
      }
    }

    private System.String GetTelephoneImpl()
    {
      return (System.String)GetColumnValue(TelephoneColumn, typeof(System.String),
        true);
    }
    private void SetTelephoneImpl(System.String value)
    {
      SetColumnValue(TelephoneColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID Fax of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's Fax property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn FaxColumn
    {
      get { return TypedTable.FaxColumn; }
    }

    /// <summary>
    /// There are no comments for Fax in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String Fax
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("Fax", GetFaxImpl, out value))
          return value;
      
        return GetFaxImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("Fax", value, SetFaxImpl))
          SetFaxImpl(value);
      }
    }

    private System.String GetFaxImpl()
    {
      return (System.String)GetColumnValue(FaxColumn, typeof(System.String),
        true);
    }
    private void SetFaxImpl(System.String value)
    {
      SetColumnValue(FaxColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID Description of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's Description property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn
    {
      get { return TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// There are no comments for Description in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(200)]
    public virtual System.String Description
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("Description", GetDescriptionImpl, out value))
          return value;
      
        return GetDescriptionImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("Description", value, SetDescriptionImpl))
          SetDescriptionImpl(value);
      }
    }

    private System.String GetDescriptionImpl()
    {
      return (System.String)GetColumnValue(DescriptionColumn, typeof(System.String),
        true);
    }
    private void SetDescriptionImpl(System.String value)
    {
      SetColumnValue(DescriptionColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsPrimaryAddress of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsPrimaryAddress property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsPrimaryAddressColumn
    {
      get { return TypedTable.IsPrimaryAddressColumn; }
    }

    /// <summary>
    /// There are no comments for IsPrimaryAddress in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsPrimaryAddress
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsPrimaryAddress", GetIsPrimaryAddressImpl, out value))
          return value;
      
        return GetIsPrimaryAddressImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsPrimaryAddress", value, SetIsPrimaryAddressImpl))
          SetIsPrimaryAddressImpl(value);
      }
    }

    private System.Boolean GetIsPrimaryAddressImpl()
    {
      return (System.Boolean)GetColumnValue(IsPrimaryAddressColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsPrimaryAddressImpl(System.Boolean value)
    {
      SetColumnValue(IsPrimaryAddressColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsAirWaybill of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsAirWaybill property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsAirWaybillColumn
    {
      get { return TypedTable.IsAirWaybillColumn; }
    }

    /// <summary>
    /// There are no comments for IsAirWaybill in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsAirWaybill
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsAirWaybill", GetIsAirWaybillImpl, out value))
          return value;
      
        return GetIsAirWaybillImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsAirWaybill", value, SetIsAirWaybillImpl))
          SetIsAirWaybillImpl(value);
      }
    }

    private System.Boolean GetIsAirWaybillImpl()
    {
      return (System.Boolean)GetColumnValue(IsAirWaybillColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsAirWaybillImpl(System.Boolean value)
    {
      SetColumnValue(IsAirWaybillColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsInvoice of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsInvoice property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsInvoiceColumn
    {
      get { return TypedTable.IsInvoiceColumn; }
    }

    /// <summary>
    /// There are no comments for IsInvoice in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsInvoice
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsInvoice", GetIsInvoiceImpl, out value))
          return value;
      
        return GetIsInvoiceImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsInvoice", value, SetIsInvoiceImpl))
          SetIsInvoiceImpl(value);
      }
    }

    private System.Boolean GetIsInvoiceImpl()
    {
      return (System.Boolean)GetColumnValue(IsInvoiceColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsInvoiceImpl(System.Boolean value)
    {
      SetColumnValue(IsInvoiceColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsWarehouse of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsWarehouse property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsWarehouseColumn
    {
      get { return TypedTable.IsWarehouseColumn; }
    }

    /// <summary>
    /// There are no comments for IsWarehouse in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsWarehouse
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsWarehouse", GetIsWarehouseImpl, out value))
          return value;
      
        return GetIsWarehouseImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsWarehouse", value, SetIsWarehouseImpl))
          SetIsWarehouseImpl(value);
      }
    }

    private System.Boolean GetIsWarehouseImpl()
    {
      return (System.Boolean)GetColumnValue(IsWarehouseColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsWarehouseImpl(System.Boolean value)
    {
      SetColumnValue(IsWarehouseColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsConsignee of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsConsignee property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsConsigneeColumn
    {
      get { return TypedTable.IsConsigneeColumn; }
    }

    /// <summary>
    /// There are no comments for IsConsignee in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsConsignee
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsConsignee", GetIsConsigneeImpl, out value))
          return value;
      
        return GetIsConsigneeImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsConsignee", value, SetIsConsigneeImpl))
          SetIsConsigneeImpl(value);
      }
    }

    private System.Boolean GetIsConsigneeImpl()
    {
      return (System.Boolean)GetColumnValue(IsConsigneeColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsConsigneeImpl(System.Boolean value)
    {
      SetColumnValue(IsConsigneeColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsShipper of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsShipper property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsShipperColumn
    {
      get { return TypedTable.IsShipperColumn; }
    }

    /// <summary>
    /// There are no comments for IsShipper in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsShipper
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsShipper", GetIsShipperImpl, out value))
          return value;
      
        return GetIsShipperImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsShipper", value, SetIsShipperImpl))
          SetIsShipperImpl(value);
      }
    }

    private System.Boolean GetIsShipperImpl()
    {
      return (System.Boolean)GetColumnValue(IsShipperColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsShipperImpl(System.Boolean value)
    {
      SetColumnValue(IsShipperColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsCollection of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsCollection property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsCollectionColumn
    {
      get { return TypedTable.IsCollectionColumn; }
    }

    /// <summary>
    /// There are no comments for IsCollection in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsCollection
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsCollection", GetIsCollectionImpl, out value))
          return value;
      
        return GetIsCollectionImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsCollection", value, SetIsCollectionImpl))
          SetIsCollectionImpl(value);
      }
    }

    private System.Boolean GetIsCollectionImpl()
    {
      return (System.Boolean)GetColumnValue(IsCollectionColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsCollectionImpl(System.Boolean value)
    {
      SetColumnValue(IsCollectionColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsDelivery of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsDelivery property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsDeliveryColumn
    {
      get { return TypedTable.IsDeliveryColumn; }
    }

    /// <summary>
    /// There are no comments for IsDelivery in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsDelivery
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsDelivery", GetIsDeliveryImpl, out value))
          return value;
      
        return GetIsDeliveryImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsDelivery", value, SetIsDeliveryImpl))
          SetIsDeliveryImpl(value);
      }
    }

    private System.Boolean GetIsDeliveryImpl()
    {
      return (System.Boolean)GetColumnValue(IsDeliveryColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsDeliveryImpl(System.Boolean value)
    {
      SetColumnValue(IsDeliveryColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsCustomer of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsCustomer property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsCustomerColumn
    {
      get { return TypedTable.IsCustomerColumn; }
    }

    /// <summary>
    /// There are no comments for IsCustomer in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsCustomer
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsCustomer", GetIsCustomerImpl, out value))
          return value;
      
        return GetIsCustomerImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsCustomer", value, SetIsCustomerImpl))
          SetIsCustomerImpl(value);
      }
    }

    private System.Boolean GetIsCustomerImpl()
    {
      return (System.Boolean)GetColumnValue(IsCustomerColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsCustomerImpl(System.Boolean value)
    {
      SetColumnValue(IsCustomerColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsAirlineMessaging of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsAirlineMessaging property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsAirlineMessagingColumn
    {
      get { return TypedTable.IsAirlineMessagingColumn; }
    }

    /// <summary>
    /// There are no comments for IsAirlineMessaging in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsAirlineMessaging
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsAirlineMessaging", GetIsAirlineMessagingImpl, out value))
          return value;
      
        return GetIsAirlineMessagingImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsAirlineMessaging", value, SetIsAirlineMessagingImpl))
          SetIsAirlineMessagingImpl(value);
      }
    }

    private System.Boolean GetIsAirlineMessagingImpl()
    {
      return (System.Boolean)GetColumnValue(IsAirlineMessagingColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsAirlineMessagingImpl(System.Boolean value)
    {
      SetColumnValue(IsAirlineMessagingColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID IsOceanDocumentation of type System.Boolean.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's IsOceanDocumentation property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsOceanDocumentationColumn
    {
      get { return TypedTable.IsOceanDocumentationColumn; }
    }

    /// <summary>
    /// There are no comments for IsOceanDocumentation in the schema.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsOceanDocumentation
    { 
      get
      {
        System.Boolean value;
        if (GetInterceptor<System.Boolean>("IsOceanDocumentation", GetIsOceanDocumentationImpl, out value))
          return value;
      
        return GetIsOceanDocumentationImpl();
      }
      set
      {
        if (!SetInterceptor<System.Boolean>("IsOceanDocumentation", value, SetIsOceanDocumentationImpl))
          SetIsOceanDocumentationImpl(value);
      }
    }

    private System.Boolean GetIsOceanDocumentationImpl()
    {
      return (System.Boolean)GetColumnValue(IsOceanDocumentationColumn, typeof(System.Boolean),
        false);
    }
    private void SetIsOceanDocumentationImpl(System.Boolean value)
    {
      SetColumnValue(IsOceanDocumentationColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID SearchHash of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's SearchHash property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn SearchHashColumn
    {
      get { return TypedTable.SearchHashColumn; }
    }

    /// <summary>
    /// There are no comments for SearchHash in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String SearchHash
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("SearchHash", GetSearchHashImpl, out value))
          return value;
      
        return GetSearchHashImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("SearchHash", value, SetSearchHashImpl))
          SetSearchHashImpl(value);
      }
    }

    private System.String GetSearchHashImpl()
    {
      return (System.String)GetColumnValue(SearchHashColumn, typeof(System.String),
        true);
    }
    private void SetSearchHashImpl(System.String value)
    {
      SetColumnValue(SearchHashColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID RowVersion of type System.Int32.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's RowVersion property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn
    {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Used for optimistic concurrency control and can also be used by user to determine when a record in the database has been altered
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion
    { 
      get
      {
        System.Int32 value;
        if (GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out value))
          return value;
      
        return GetRowVersionImpl();
      }
      set
      {
        if (!SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl))
          SetRowVersionImpl(value);
      }
    }

    private System.Int32 GetRowVersionImpl()
    {
      return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32),
        false);
    }
    private void SetRowVersionImpl(System.Int32 value)
    {
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID TraderIdentifier of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's TraderIdentifier property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TraderIdentifierColumn
    {
      get { return TypedTable.TraderIdentifierColumn; }
    }

    /// <summary>
    /// There are no comments for TraderIdentifier in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(35)]
    public virtual System.String TraderIdentifier
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("TraderIdentifier", GetTraderIdentifierImpl, out value))
          return value;
      
        return GetTraderIdentifierImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("TraderIdentifier", value, SetTraderIdentifierImpl))
          SetTraderIdentifierImpl(value);
      }
    }

    private System.String GetTraderIdentifierImpl()
    {
      return (System.String)GetColumnValue(TraderIdentifierColumn, typeof(System.String),
        true);
    }
    private void SetTraderIdentifierImpl(System.String value)
    {
      SetColumnValue(TraderIdentifierColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID ContactName of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's ContactName property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ContactNameColumn
    {
      get { return TypedTable.ContactNameColumn; }
    }

    /// <summary>
    /// There are no comments for ContactName in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String ContactName
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("ContactName", GetContactNameImpl, out value))
          return value;
      
        return GetContactNameImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("ContactName", value, SetContactNameImpl))
          SetContactNameImpl(value);
      }
    }

    private System.String GetContactNameImpl()
    {
      return (System.String)GetColumnValue(ContactNameColumn, typeof(System.String),
        true);
    }
    private void SetContactNameImpl(System.String value)
    {
      SetColumnValue(ContactNameColumn, value);
    }
    #endregion
    #region Field

    /// <summary>
    /// This property returns the DataColumn for the field with the propertyID Email of type System.String.
    /// This method is provided for advanced usage only - using the column objects directly.
    /// To query using this column consider querying for the AccountAddress's Email property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn EmailColumn
    {
      get { return TypedTable.EmailColumn; }
    }

    /// <summary>
    /// There are no comments for Email in the schema.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String Email
    { 
      get
      {
        System.String value;
        if (GetInterceptor<System.String>("Email", GetEmailImpl, out value))
          return value;
      
        return GetEmailImpl();
      }
      set
      {
        if (!SetInterceptor<System.String>("Email", value, SetEmailImpl))
          SetEmailImpl(value);
      }
    }

    private System.String GetEmailImpl()
    {
      return (System.String)GetColumnValue(EmailColumn, typeof(System.String),
        true);
    }
    private void SetEmailImpl(System.String value)
    {
      SetColumnValue(EmailColumn, value);
    }
    #endregion

    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// AccountAddressID property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn AccountAddressIDEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "AccountAddressID",
        typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// AccountID property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn AccountIDEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "AccountID",
        typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// CountryID property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CountryIDEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "CountryID",
        typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// Street1 property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn Street1EntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "Street1",
        typeof(System.String), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// Street2 property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn Street2EntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "Street2",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// Street3 property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn Street3EntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "Street3",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// City property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CityEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "City",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// State property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn StateEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "State",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// PostCode property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn PostCodeEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "PostCode",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// Telephone property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn TelephoneEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "Telephone",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// Fax property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn FaxEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "Fax",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// Description property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "Description",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsPrimaryAddress property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsPrimaryAddressEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsPrimaryAddress",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsAirWaybill property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsAirWaybillEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsAirWaybill",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsInvoice property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsInvoiceEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsInvoice",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsWarehouse property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsWarehouseEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsWarehouse",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsConsignee property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsConsigneeEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsConsignee",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsShipper property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsShipperEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsShipper",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsCollection property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsCollectionEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsCollection",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsDelivery property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsDeliveryEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsDelivery",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsCustomer property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsCustomerEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsCustomer",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsAirlineMessaging property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsAirlineMessagingEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsAirlineMessaging",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// IsOceanDocumentation property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsOceanDocumentationEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "IsOceanDocumentation",
        typeof(System.Boolean), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// SearchHash property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn SearchHashEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "SearchHash",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadOnly);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// RowVersion property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "RowVersion",
        typeof(System.Int32), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// TraderIdentifier property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn TraderIdentifierEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "TraderIdentifier",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// ContactName property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn ContactNameEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "ContactName",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
    #region Field Meta-Data

    /// <summary>
    /// The <see cref="FensaFen.Persistence.EntityColumn" /> meta-data for the
    /// Email property.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn EmailEntityColumn =
        new FensaFen.Persistence.EntityColumn(typeof(AccountAddress), "Email",
        typeof(System.String), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    #endregion
  }
  #endregion
}
