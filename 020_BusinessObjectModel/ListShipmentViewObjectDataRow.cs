using System;
using System.Data;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.Schema;

using FensaFen;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  [System.Serializable()]
  public abstract class ListShipmentViewObjectDataRow : CYRETIXBusinessObject, IRdbEntity {

    protected ListShipmentViewObjectDataRow(DataRowBuilder pRowBuilder) : base (pRowBuilder) {
    }
    #region Accessor Properties

    /// <summary>
    /// Access the table associated with this data row.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ListShipmentViewObjectDataTable TypedTable {
      get { return (ListShipmentViewObjectDataTable) base.Table; }
    }

    /// <summary>
    /// Provides the Type to use as the DataTable for this DataRow when one needs to be created.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      return typeof(ListShipmentViewObjectDataTable);
    }

    /// <summary>
    /// SQL WHERE to optionally be used when creating and populating instances of this type.
    /// If specified, this clause will be used in all queries, saves and locks.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { 
        return "";
      }
    }

    /// <summary>
    /// SQL DISTINCT may optionally be used with SQL WHERE.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }



    /// <summary>
    /// Access the column that holds values for the "ShipmentID" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentIDColumn {
      get { return this.TypedTable.ShipmentIDColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentID" column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ShipmentID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("ShipmentID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetShipmentIDImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentIDImpl();
        }
      }
    }

    private System.Guid GetShipmentIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.ShipmentIDColumn, typeof(System.Guid), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "ShipmentTypeID" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentTypeIDColumn {
      get { return this.TypedTable.ShipmentTypeIDColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentTypeID" column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ShipmentTypeID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("ShipmentTypeID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetShipmentTypeIDImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentTypeIDImpl();
        }
      }
    }

    private System.Guid GetShipmentTypeIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.ShipmentTypeIDColumn, typeof(System.Guid), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "ShipmentCategoryID" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentCategoryIDColumn {
      get { return this.TypedTable.ShipmentCategoryIDColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentCategoryID" column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ShipmentCategoryID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("ShipmentCategoryID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetShipmentCategoryIDImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentCategoryIDImpl();
        }
      }
    }

    private System.Guid GetShipmentCategoryIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.ShipmentCategoryIDColumn, typeof(System.Guid), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "ShipmentStateID" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentStateIDColumn {
      get { return this.TypedTable.ShipmentStateIDColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentStateID" column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ShipmentStateID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("ShipmentStateID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetShipmentStateIDImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentStateIDImpl();
        }
      }
    }

    private System.Guid GetShipmentStateIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.ShipmentStateIDColumn, typeof(System.Guid), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "ShipmentReference" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentReferenceColumn {
      get { return this.TypedTable.ShipmentReferenceColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentReference" column.
    /// </summary>
    [MaxTextLength(9)]
    [DBDataType(typeof(string))]
    public virtual string ShipmentReference {
      get {
        string value;
        if (this.GetInterceptor<string>("ShipmentReference", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetShipmentReferenceImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentReferenceImpl();
        }
      }
    }

    private string GetShipmentReferenceImpl() {
      return ((string)(this.GetColumnValue(this.ShipmentReferenceColumn, typeof(string), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "FlightNumber" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn FlightNumberColumn {
      get { return this.TypedTable.FlightNumberColumn; }
    }

        /// <summary>
    /// Gets the value of the "FlightNumber" column.
    /// </summary>
    [MaxTextLength(5)]
    [DBDataType(typeof(string))]
    public virtual string FlightNumber {
      get {
        string value;
        if (this.GetInterceptor<string>("FlightNumber", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetFlightNumberImpl), out value)) {
          return value;
        } else {
          return this.GetFlightNumberImpl();
        }
      }
    }

    private string GetFlightNumberImpl() {
      return ((string)(this.GetColumnValue(this.FlightNumberColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "Packages" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn PackagesColumn {
      get { return this.TypedTable.PackagesColumn; }
    }

        /// <summary>
    /// Gets the value of the "Packages" column.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual System.Nullable<int> Packages {
      get {
        System.Nullable<int> value;
        if (this.GetInterceptor<System.Nullable<int>>("Packages", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<int>>(this.GetPackagesImpl), out value)) {
          return value;
        } else {
          return this.GetPackagesImpl();
        }
      }
    }

    private System.Nullable<int> GetPackagesImpl() {
      return ((System.Nullable<int>)(this.GetColumnValue(this.PackagesColumn, typeof(int), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "GrossWeight" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn GrossWeightColumn {
      get { return this.TypedTable.GrossWeightColumn; }
    }

        /// <summary>
    /// Gets the value of the "GrossWeight" column.
    /// </summary>
    [DBDataType(typeof(double))]
    public virtual System.Nullable<double> GrossWeight {
      get {
        System.Nullable<double> value;
        if (this.GetInterceptor<System.Nullable<double>>("GrossWeight", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<double>>(this.GetGrossWeightImpl), out value)) {
          return value;
        } else {
          return this.GetGrossWeightImpl();
        }
      }
    }

    private System.Nullable<double> GetGrossWeightImpl() {
      return ((System.Nullable<double>)(this.GetColumnValue(this.GrossWeightColumn, typeof(double), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "GoodsDescription" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn GoodsDescriptionColumn {
      get { return this.TypedTable.GoodsDescriptionColumn; }
    }

        /// <summary>
    /// Gets the value of the "GoodsDescription" column.
    /// </summary>
    [MaxTextLength(1073741823)]
    [DBDataType(typeof(string))]
    public virtual string GoodsDescription {
      get {
        string value;
        if (this.GetInterceptor<string>("GoodsDescription", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetGoodsDescriptionImpl), out value)) {
          return value;
        } else {
          return this.GetGoodsDescriptionImpl();
        }
      }
    }

    private string GetGoodsDescriptionImpl() {
      return ((string)(this.GetColumnValue(this.GoodsDescriptionColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "MasterUcr" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn MasterUcrColumn {
      get { return this.TypedTable.MasterUcrColumn; }
    }

        /// <summary>
    /// Gets the value of the "MasterUcr" column.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(string))]
    public virtual string MasterUcr {
      get {
        string value;
        if (this.GetInterceptor<string>("MasterUcr", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetMasterUcrImpl), out value)) {
          return value;
        } else {
          return this.GetMasterUcrImpl();
        }
      }
    }

    private string GetMasterUcrImpl() {
      return ((string)(this.GetColumnValue(this.MasterUcrColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "MasterUcrCloseDateTime" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn MasterUcrCloseDateTimeColumn {
      get { return this.TypedTable.MasterUcrCloseDateTimeColumn; }
    }

        /// <summary>
    /// Gets the value of the "MasterUcrCloseDateTime" column.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> MasterUcrCloseDateTime {
      get {
        System.Nullable<System.DateTime> value;
        if (this.GetInterceptor<System.Nullable<System.DateTime>>("MasterUcrCloseDateTime", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<System.DateTime>>(this.GetMasterUcrCloseDateTimeImpl), out value)) {
          return value;
        } else {
          return this.GetMasterUcrCloseDateTimeImpl();
        }
      }
    }

    private System.Nullable<System.DateTime> GetMasterUcrCloseDateTimeImpl() {
      return ((System.Nullable<System.DateTime>)(this.GetColumnValue(this.MasterUcrCloseDateTimeColumn, typeof(System.DateTime), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "Master" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn MasterColumn {
      get { return this.TypedTable.MasterColumn; }
    }

        /// <summary>
    /// Gets the value of the "Master" column.
    /// </summary>
    [MaxTextLength(25)]
    [DBDataType(typeof(string))]
    public virtual string Master {
      get {
        string value;
        if (this.GetInterceptor<string>("Master", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetMasterImpl), out value)) {
          return value;
        } else {
          return this.GetMasterImpl();
        }
      }
    }

    private string GetMasterImpl() {
      return ((string)(this.GetColumnValue(this.MasterColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "House" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn HouseColumn {
      get { return this.TypedTable.HouseColumn; }
    }

        /// <summary>
    /// Gets the value of the "House" column.
    /// </summary>
    [MaxTextLength(25)]
    [DBDataType(typeof(string))]
    public virtual string House {
      get {
        string value;
        if (this.GetInterceptor<string>("House", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetHouseImpl), out value)) {
          return value;
        } else {
          return this.GetHouseImpl();
        }
      }
    }

    private string GetHouseImpl() {
      return ((string)(this.GetColumnValue(this.HouseColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "ShipmentDate" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentDateColumn {
      get { return this.TypedTable.ShipmentDateColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentDate" column.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> ShipmentDate {
      get {
        System.Nullable<System.DateTime> value;
        if (this.GetInterceptor<System.Nullable<System.DateTime>>("ShipmentDate", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<System.DateTime>>(this.GetShipmentDateImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentDateImpl();
        }
      }
    }

    private System.Nullable<System.DateTime> GetShipmentDateImpl() {
      return ((System.Nullable<System.DateTime>)(this.GetColumnValue(this.ShipmentDateColumn, typeof(System.DateTime), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "Vessel" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn VesselColumn {
      get { return this.TypedTable.VesselColumn; }
    }

        /// <summary>
    /// Gets the value of the "Vessel" column.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(string))]
    public virtual string Vessel {
      get {
        string value;
        if (this.GetInterceptor<string>("Vessel", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetVesselImpl), out value)) {
          return value;
        } else {
          return this.GetVesselImpl();
        }
      }
    }

    private string GetVesselImpl() {
      return ((string)(this.GetColumnValue(this.VesselColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "Voyage" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn VoyageColumn {
      get { return this.TypedTable.VoyageColumn; }
    }

        /// <summary>
    /// Gets the value of the "Voyage" column.
    /// </summary>
    [MaxTextLength(10)]
    [DBDataType(typeof(string))]
    public virtual string Voyage {
      get {
        string value;
        if (this.GetInterceptor<string>("Voyage", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetVoyageImpl), out value)) {
          return value;
        } else {
          return this.GetVoyageImpl();
        }
      }
    }

    private string GetVoyageImpl() {
      return ((string)(this.GetColumnValue(this.VoyageColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "ShipmentStateDateTime" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentStateDateTimeColumn {
      get { return this.TypedTable.ShipmentStateDateTimeColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentStateDateTime" column.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ShipmentStateDateTime {
      get {
        System.DateTime value;
        if (this.GetInterceptor<System.DateTime>("ShipmentStateDateTime", new FensaFen.Persistence.Entity.PropertyGetterCore<System.DateTime>(this.GetShipmentStateDateTimeImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentStateDateTimeImpl();
        }
      }
    }

    private System.DateTime GetShipmentStateDateTimeImpl() {
      return ((System.DateTime)(this.GetColumnValue(this.ShipmentStateDateTimeColumn, typeof(System.DateTime), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "IsDeleted" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn {
      get { return this.TypedTable.IsDeletedColumn; }
    }

        /// <summary>
    /// Gets the value of the "IsDeleted" column.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      get {
        bool value;
        if (this.GetInterceptor<bool>("IsDeleted", new FensaFen.Persistence.Entity.PropertyGetterCore<bool>(this.GetIsDeletedImpl), out value)) {
          return value;
        } else {
          return this.GetIsDeletedImpl();
        }
      }
    }

    private bool GetIsDeletedImpl() {
      return ((bool)(this.GetColumnValue(this.IsDeletedColumn, typeof(bool), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "ModifiedOn" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn {
      get { return this.TypedTable.ModifiedOnColumn; }
    }

        /// <summary>
    /// Gets the value of the "ModifiedOn" column.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime ModifiedOn {
      get {
        System.DateTime value;
        if (this.GetInterceptor<System.DateTime>("ModifiedOn", new FensaFen.Persistence.Entity.PropertyGetterCore<System.DateTime>(this.GetModifiedOnImpl), out value)) {
          return value;
        } else {
          return this.GetModifiedOnImpl();
        }
      }
    }

    private System.DateTime GetModifiedOnImpl() {
      return ((System.DateTime)(this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "OriginUnLocationID" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn OriginUnLocationIDColumn {
      get { return this.TypedTable.OriginUnLocationIDColumn; }
    }

        /// <summary>
    /// Gets the value of the "OriginUnLocationID" column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> OriginUnLocationID {
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("OriginUnLocationID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<System.Guid>>(this.GetOriginUnLocationIDImpl), out value)) {
          return value;
        } else {
          return this.GetOriginUnLocationIDImpl();
        }
      }
    }

    private System.Nullable<System.Guid> GetOriginUnLocationIDImpl() {
      return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.OriginUnLocationIDColumn, typeof(System.Guid), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "DestinationUnLocationID" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn DestinationUnLocationIDColumn {
      get { return this.TypedTable.DestinationUnLocationIDColumn; }
    }

        /// <summary>
    /// Gets the value of the "DestinationUnLocationID" column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> DestinationUnLocationID {
      get {
        System.Nullable<System.Guid> value;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("DestinationUnLocationID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Nullable<System.Guid>>(this.GetDestinationUnLocationIDImpl), out value)) {
          return value;
        } else {
          return this.GetDestinationUnLocationIDImpl();
        }
      }
    }

    private System.Nullable<System.Guid> GetDestinationUnLocationIDImpl() {
      return ((System.Nullable<System.Guid>)(this.GetColumnValue(this.DestinationUnLocationIDColumn, typeof(System.Guid), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "AirCarrierCode" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn AirCarrierCodeColumn {
      get { return this.TypedTable.AirCarrierCodeColumn; }
    }

        /// <summary>
    /// Gets the value of the "AirCarrierCode" column.
    /// </summary>
    [MaxTextLength(3)]
    [DBDataType(typeof(string))]
    public virtual string AirCarrierCode {
      get {
        string value;
        if (this.GetInterceptor<string>("AirCarrierCode", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetAirCarrierCodeImpl), out value)) {
          return value;
        } else {
          return this.GetAirCarrierCodeImpl();
        }
      }
    }

    private string GetAirCarrierCodeImpl() {
      return ((string)(this.GetColumnValue(this.AirCarrierCodeColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "AirCarrierName" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn AirCarrierNameColumn {
      get { return this.TypedTable.AirCarrierNameColumn; }
    }

        /// <summary>
    /// Gets the value of the "AirCarrierName" column.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(string))]
    public virtual string AirCarrierName {
      get {
        string value;
        if (this.GetInterceptor<string>("AirCarrierName", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetAirCarrierNameImpl), out value)) {
          return value;
        } else {
          return this.GetAirCarrierNameImpl();
        }
      }
    }

    private string GetAirCarrierNameImpl() {
      return ((string)(this.GetColumnValue(this.AirCarrierNameColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "OceanCarrierCode" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn OceanCarrierCodeColumn {
      get { return this.TypedTable.OceanCarrierCodeColumn; }
    }

        /// <summary>
    /// Gets the value of the "OceanCarrierCode" column.
    /// </summary>
    [MaxTextLength(4)]
    [DBDataType(typeof(string))]
    public virtual string OceanCarrierCode {
      get {
        string value;
        if (this.GetInterceptor<string>("OceanCarrierCode", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetOceanCarrierCodeImpl), out value)) {
          return value;
        } else {
          return this.GetOceanCarrierCodeImpl();
        }
      }
    }

    private string GetOceanCarrierCodeImpl() {
      return ((string)(this.GetColumnValue(this.OceanCarrierCodeColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "OceanCarrierName" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn OceanCarrierNameColumn {
      get { return this.TypedTable.OceanCarrierNameColumn; }
    }

        /// <summary>
    /// Gets the value of the "OceanCarrierName" column.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(string))]
    public virtual string OceanCarrierName {
      get {
        string value;
        if (this.GetInterceptor<string>("OceanCarrierName", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetOceanCarrierNameImpl), out value)) {
          return value;
        } else {
          return this.GetOceanCarrierNameImpl();
        }
      }
    }

    private string GetOceanCarrierNameImpl() {
      return ((string)(this.GetColumnValue(this.OceanCarrierNameColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "OriginPortCode" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn OriginPortCodeColumn {
      get { return this.TypedTable.OriginPortCodeColumn; }
    }

        /// <summary>
    /// Gets the value of the "OriginPortCode" column.
    /// </summary>
    [MaxTextLength(5)]
    [DBDataType(typeof(string))]
    public virtual string OriginPortCode {
      get {
        string value;
        if (this.GetInterceptor<string>("OriginPortCode", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetOriginPortCodeImpl), out value)) {
          return value;
        } else {
          return this.GetOriginPortCodeImpl();
        }
      }
    }

    private string GetOriginPortCodeImpl() {
      return ((string)(this.GetColumnValue(this.OriginPortCodeColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "DestinationPortCode" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn DestinationPortCodeColumn {
      get { return this.TypedTable.DestinationPortCodeColumn; }
    }

        /// <summary>
    /// Gets the value of the "DestinationPortCode" column.
    /// </summary>
    [MaxTextLength(5)]
    [DBDataType(typeof(string))]
    public virtual string DestinationPortCode {
      get {
        string value;
        if (this.GetInterceptor<string>("DestinationPortCode", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetDestinationPortCodeImpl), out value)) {
          return value;
        } else {
          return this.GetDestinationPortCodeImpl();
        }
      }
    }

    private string GetDestinationPortCodeImpl() {
      return ((string)(this.GetColumnValue(this.DestinationPortCodeColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "ConsigneeName" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsigneeNameColumn {
      get { return this.TypedTable.ConsigneeNameColumn; }
    }

        /// <summary>
    /// Gets the value of the "ConsigneeName" column.
    /// </summary>
    [MaxTextLength(200)]
    [DBDataType(typeof(string))]
    public virtual string ConsigneeName {
      get {
        string value;
        if (this.GetInterceptor<string>("ConsigneeName", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetConsigneeNameImpl), out value)) {
          return value;
        } else {
          return this.GetConsigneeNameImpl();
        }
      }
    }

    private string GetConsigneeNameImpl() {
      return ((string)(this.GetColumnValue(this.ConsigneeNameColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "ConsignorName" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ConsignorNameColumn {
      get { return this.TypedTable.ConsignorNameColumn; }
    }

        /// <summary>
    /// Gets the value of the "ConsignorName" column.
    /// </summary>
    [MaxTextLength(200)]
    [DBDataType(typeof(string))]
    public virtual string ConsignorName {
      get {
        string value;
        if (this.GetInterceptor<string>("ConsignorName", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetConsignorNameImpl), out value)) {
          return value;
        } else {
          return this.GetConsignorNameImpl();
        }
      }
    }

    private string GetConsignorNameImpl() {
      return ((string)(this.GetColumnValue(this.ConsignorNameColumn, typeof(string), true)));
    }

    /// <summary>
    /// Access the column that holds values for the "ShipmentTypeDescription" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentTypeDescriptionColumn {
      get { return this.TypedTable.ShipmentTypeDescriptionColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentTypeDescription" column.
    /// </summary>
    [MaxTextLength(20)]
    [DBDataType(typeof(string))]
    public virtual string ShipmentTypeDescription {
      get {
        string value;
        if (this.GetInterceptor<string>("ShipmentTypeDescription", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetShipmentTypeDescriptionImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentTypeDescriptionImpl();
        }
      }
    }

    private string GetShipmentTypeDescriptionImpl() {
      return ((string)(this.GetColumnValue(this.ShipmentTypeDescriptionColumn, typeof(string), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "ShipmentStateDescription" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentStateDescriptionColumn {
      get { return this.TypedTable.ShipmentStateDescriptionColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentStateDescription" column.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string ShipmentStateDescription {
      get {
        string value;
        if (this.GetInterceptor<string>("ShipmentStateDescription", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetShipmentStateDescriptionImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentStateDescriptionImpl();
        }
      }
    }

    private string GetShipmentStateDescriptionImpl() {
      return ((string)(this.GetColumnValue(this.ShipmentStateDescriptionColumn, typeof(string), false)));
    }

    /// <summary>
    /// Access the column that holds values for the "ShipmentCategoryDescription" column.
    /// This property is primarily for internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn ShipmentCategoryDescriptionColumn {
      get { return this.TypedTable.ShipmentCategoryDescriptionColumn; }
    }

        /// <summary>
    /// Gets the value of the "ShipmentCategoryDescription" column.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string ShipmentCategoryDescription {
      get {
        string value;
        if (this.GetInterceptor<string>("ShipmentCategoryDescription", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(this.GetShipmentCategoryDescriptionImpl), out value)) {
          return value;
        } else {
          return this.GetShipmentCategoryDescriptionImpl();
        }
      }
    }

    private string GetShipmentCategoryDescriptionImpl() {
      return ((string)(this.GetColumnValue(this.ShipmentCategoryDescriptionColumn, typeof(string), false)));
    }

    #endregion

    #region EntityColumns
    /// <summary>
    /// Metadata about the ShipmentID property.
    /// </summary>
    public static readonly EntityColumn ShipmentIDEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ShipmentTypeID property.
    /// </summary>
    public static readonly EntityColumn ShipmentTypeIDEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentTypeID", typeof(System.Guid), false, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ShipmentCategoryID property.
    /// </summary>
    public static readonly EntityColumn ShipmentCategoryIDEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentCategoryID", typeof(System.Guid), false, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ShipmentStateID property.
    /// </summary>
    public static readonly EntityColumn ShipmentStateIDEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentStateID", typeof(System.Guid), false, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ShipmentReference property.
    /// </summary>
    public static readonly EntityColumn ShipmentReferenceEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentReference", typeof(string), false, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the FlightNumber property.
    /// </summary>
    public static readonly EntityColumn FlightNumberEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "FlightNumber", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the Packages property.
    /// </summary>
    public static readonly EntityColumn PackagesEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "Packages", typeof(int), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the GrossWeight property.
    /// </summary>
    public static readonly EntityColumn GrossWeightEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "GrossWeight", typeof(double), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the GoodsDescription property.
    /// </summary>
    public static readonly EntityColumn GoodsDescriptionEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "GoodsDescription", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the MasterUcr property.
    /// </summary>
    public static readonly EntityColumn MasterUcrEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "MasterUcr", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the MasterUcrCloseDateTime property.
    /// </summary>
    public static readonly EntityColumn MasterUcrCloseDateTimeEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "MasterUcrCloseDateTime", typeof(System.DateTime), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the Master property.
    /// </summary>
    public static readonly EntityColumn MasterEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "Master", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the House property.
    /// </summary>
    public static readonly EntityColumn HouseEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "House", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ShipmentDate property.
    /// </summary>
    public static readonly EntityColumn ShipmentDateEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentDate", typeof(System.DateTime), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the Vessel property.
    /// </summary>
    public static readonly EntityColumn VesselEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "Vessel", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the Voyage property.
    /// </summary>
    public static readonly EntityColumn VoyageEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "Voyage", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ShipmentStateDateTime property.
    /// </summary>
    public static readonly EntityColumn ShipmentStateDateTimeEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentStateDateTime", typeof(System.DateTime), false, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the IsDeleted property.
    /// </summary>
    public static readonly EntityColumn IsDeletedEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "IsDeleted", typeof(bool), false, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ModifiedOn property.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ModifiedOn", typeof(System.DateTime), false, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the OriginUnLocationID property.
    /// </summary>
    public static readonly EntityColumn OriginUnLocationIDEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "OriginUnLocationID", typeof(System.Guid), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the DestinationUnLocationID property.
    /// </summary>
    public static readonly EntityColumn DestinationUnLocationIDEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "DestinationUnLocationID", typeof(System.Guid), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the AirCarrierCode property.
    /// </summary>
    public static readonly EntityColumn AirCarrierCodeEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "AirCarrierCode", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the AirCarrierName property.
    /// </summary>
    public static readonly EntityColumn AirCarrierNameEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "AirCarrierName", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the OceanCarrierCode property.
    /// </summary>
    public static readonly EntityColumn OceanCarrierCodeEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "OceanCarrierCode", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the OceanCarrierName property.
    /// </summary>
    public static readonly EntityColumn OceanCarrierNameEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "OceanCarrierName", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the OriginPortCode property.
    /// </summary>
    public static readonly EntityColumn OriginPortCodeEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "OriginPortCode", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the DestinationPortCode property.
    /// </summary>
    public static readonly EntityColumn DestinationPortCodeEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "DestinationPortCode", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ConsigneeName property.
    /// </summary>
    public static readonly EntityColumn ConsigneeNameEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ConsigneeName", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ConsignorName property.
    /// </summary>
    public static readonly EntityColumn ConsignorNameEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ConsignorName", typeof(string), true, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ShipmentTypeDescription property.
    /// </summary>
    public static readonly EntityColumn ShipmentTypeDescriptionEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentTypeDescription", typeof(string), false, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ShipmentStateDescription property.
    /// </summary>
    public static readonly EntityColumn ShipmentStateDescriptionEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentStateDescription", typeof(string), false, false, false, default(DataSourceAccessType));


    /// <summary>
    /// Metadata about the ShipmentCategoryDescription property.
    /// </summary>
    public static readonly EntityColumn ShipmentCategoryDescriptionEntityColumn = 
      new EntityColumn(typeof(ListShipmentViewObject), "ShipmentCategoryDescription", typeof(string), false, false, false, default(DataSourceAccessType));



    #endregion

  }
}
