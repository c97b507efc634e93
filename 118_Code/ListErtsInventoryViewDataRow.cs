#region

using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

#endregion

// This module will be regenerated during the next model build.
// Do not modify this module as any changes you make will be overwritten.

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  /// <summary>
  /// The BLL row object which typed entity objects will subclass.
  /// Each row represents a record in the database.
  /// </summary>
  [Serializable]
  public abstract class ListErtsInventoryViewDataRow : QuanebexBusinessObjectBase, IRdbEntity {

    /// <summary>
    /// Constructs an instance of ListErtsInventoryViewDataRow
    /// </summary>
    /// <param name="pRowBuilder">DataRowBuilder for this DataRow used to initialize that DataRow</param>
    protected ListErtsInventoryViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    /// <summary>
    /// Returns the typed DataTable
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new ListErtsInventoryViewDataTable TypedTable {
      get { return (ListErtsInventoryViewDataTable) Table; }
    }

    /// <summary>
    /// Returns the type of the typed DataTable class associated with this DataRow
    /// </summary>
    /// <returns>Typed entity Table class Type</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof (ListErtsInventoryViewDataTable);
    }

    /// <summary>
    /// Sql where clause used to match rows in the database.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual String SqlWhereClause {
      get { return @""; }
    }

    /// <summary>
    /// Override to specify whether the Sql distinct flag should be set when retrieving data rows for this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #region ErtsInventoryID

    /// <summary>
    /// Gets the DataColumn object for the ErtsInventoryID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ErtsInventoryIDColumn {
      get { return TypedTable.ErtsInventoryIDColumn; }
    }

    /// <summary>
    /// Returns the ErtsInventoryID or sets it to Value</summary>
    /// <remarks>
    /// This is the Consol Key
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid ErtsInventoryID {
      get {
        Guid retVal;
        if(GetInterceptor("ErtsInventoryID", GetErtsInventoryIDImpl, out retVal)){
          return retVal;
        }    
        return GetErtsInventoryIDImpl();
      }
      set {
        if(!SetInterceptor("ErtsInventoryID", value, SetErtsInventoryIDImpl)){
          SetErtsInventoryIDImpl(value);
        }
      }
    }
    private Guid GetErtsInventoryIDImpl() {
      return (Guid) GetColumnValue(ErtsInventoryIDColumn, typeof (Guid), false);
    }
    private void SetErtsInventoryIDImpl(Guid value) {
      SetColumnValue(ErtsInventoryIDColumn, value);
    } 
    #endregion

    #region AirWaybillPrefix

    /// <summary>
    /// Gets the DataColumn object for the AirWaybillPrefix value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AirWaybillPrefixColumn {
      get { return TypedTable.AirWaybillPrefixColumn; }
    }

    /// <summary>
    /// Returns the AirWaybillPrefix or sets it to Value</summary>
    /// <remarks>
    /// Normally a value of '000'. Sometimes a value of 'XYZ' used to override standard process for incompletely entered manifest.
    /// </remarks>
    [MaxTextLength(3)]
    [DBDataType(typeof (String))]
    public virtual String AirWaybillPrefix {
      get {
        String retVal;
        if(GetInterceptor("AirWaybillPrefix", GetAirWaybillPrefixImpl, out retVal)){
          return retVal;
        }    
        return GetAirWaybillPrefixImpl();
      }
      set {
        if(!SetInterceptor("AirWaybillPrefix", value, SetAirWaybillPrefixImpl)){
          SetAirWaybillPrefixImpl(value);
        }
      }
    }
    private String GetAirWaybillPrefixImpl() {
      return (String) GetColumnValue(AirWaybillPrefixColumn, typeof (String), false);
    }
    private void SetAirWaybillPrefixImpl(String value) {
      SetColumnValue(AirWaybillPrefixColumn, value);
    } 
    #endregion

    #region AirWaybillMaster

    /// <summary>
    /// Gets the DataColumn object for the AirWaybillMaster value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AirWaybillMasterColumn {
      get { return TypedTable.AirWaybillMasterColumn; }
    }

    /// <summary>
    /// Returns the AirWaybillMaster or sets it to Value</summary>
    /// <remarks>
    /// AWB Prefix + AWB No. of Master AWB for which this consignment is to be listed. If its consignment for an FCL for shipper, the Consignment Ref No. Goes here. If its an LCL the split batch AWB goes here.
    /// </remarks>
    [MaxTextLength(8)]
    [DBDataType(typeof (String))]
    public virtual String AirWaybillMaster {
      get {
        String retVal;
        if(GetInterceptor("AirWaybillMaster", GetAirWaybillMasterImpl, out retVal)){
          return retVal;
        }    
        return GetAirWaybillMasterImpl();
      }
      set {
        if(!SetInterceptor("AirWaybillMaster", value, SetAirWaybillMasterImpl)){
          SetAirWaybillMasterImpl(value);
        }
      }
    }
    private String GetAirWaybillMasterImpl() {
      return (String) GetColumnValue(AirWaybillMasterColumn, typeof (String), false);
    }
    private void SetAirWaybillMasterImpl(String value) {
      SetColumnValue(AirWaybillMasterColumn, value);
    } 
    #endregion

    #region AirWaybillHouse

    /// <summary>
    /// Gets the DataColumn object for the AirWaybillHouse value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AirWaybillHouseColumn {
      get { return TypedTable.AirWaybillHouseColumn; }
    }

    /// <summary>
    /// Returns the AirWaybillHouse or sets it to Value</summary>
    /// <remarks>
    /// Set for imports where the Manifested flight is a house.
    /// </remarks>
    [MaxTextLength(8)]
    [DBDataType(typeof (String))]
    public virtual String AirWaybillHouse {
      get {
        String retVal;
        if(GetInterceptor("AirWaybillHouse", GetAirWaybillHouseImpl, out retVal)){
          return retVal;
        }    
        return GetAirWaybillHouseImpl();
      }
      set {
        if(!SetInterceptor("AirWaybillHouse", value, SetAirWaybillHouseImpl)){
          SetAirWaybillHouseImpl(value);
        }
      }
    }
    private String GetAirWaybillHouseImpl() {
      return (String) GetColumnValue(AirWaybillHouseColumn, typeof (String), true);
    }
    private void SetAirWaybillHouseImpl(String value) {
      SetColumnValue(AirWaybillHouseColumn, value);
    } 
    #endregion

    #region AirWaybillSplitReference

    /// <summary>
    /// Gets the DataColumn object for the AirWaybillSplitReference value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AirWaybillSplitReferenceColumn {
      get { return TypedTable.AirWaybillSplitReferenceColumn; }
    }

    /// <summary>
    /// Returns the AirWaybillSplitReference or sets it to Value</summary>
    /// <remarks>
    /// For accounting of delivery to shipper on consols with multiple consignments.
    /// </remarks>
    [MaxTextLength(2)]
    [DBDataType(typeof (String))]
    public virtual String AirWaybillSplitReference {
      get {
        String retVal;
        if(GetInterceptor("AirWaybillSplitReference", GetAirWaybillSplitReferenceImpl, out retVal)){
          return retVal;
        }    
        return GetAirWaybillSplitReferenceImpl();
      }
      set {
        if(!SetInterceptor("AirWaybillSplitReference", value, SetAirWaybillSplitReferenceImpl)){
          SetAirWaybillSplitReferenceImpl(value);
        }
      }
    }
    private String GetAirWaybillSplitReferenceImpl() {
      return (String) GetColumnValue(AirWaybillSplitReferenceColumn, typeof (String), true);
    }
    private void SetAirWaybillSplitReferenceImpl(String value) {
      SetColumnValue(AirWaybillSplitReferenceColumn, value);
    } 
    #endregion

    #region PiecesExpected

    /// <summary>
    /// Gets the DataColumn object for the PiecesExpected value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PiecesExpectedColumn {
      get { return TypedTable.PiecesExpectedColumn; }
    }

    /// <summary>
    /// Returns the PiecesExpected or sets it to Value</summary>
    /// <remarks>
    /// Total no. of Packages expected.
    /// </remarks>
    [DBDataType(typeof (Int32))]
    public virtual Int32? PiecesExpected {
      get {
        Int32? retVal;
        if(GetInterceptor("PiecesExpected", GetPiecesExpectedImpl, out retVal)){
          return retVal;
        }    
        return GetPiecesExpectedImpl();
      }
      set {
        if(!SetInterceptor("PiecesExpected", value, SetPiecesExpectedImpl)){
          SetPiecesExpectedImpl(value);
        }
      }
    }
    private Int32? GetPiecesExpectedImpl() {
      return (Int32?) GetColumnValue(PiecesExpectedColumn, typeof (Int32), true);
    }
    private void SetPiecesExpectedImpl(Int32? value) {
      SetColumnValue(PiecesExpectedColumn, value);
    } 
    #endregion

    #region PiecesReceived

    /// <summary>
    /// Gets the DataColumn object for the PiecesReceived value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PiecesReceivedColumn {
      get { return TypedTable.PiecesReceivedColumn; }
    }

    /// <summary>
    /// Returns the PiecesReceived or sets it to Value</summary>
    /// <remarks>
    /// No. of Packages actually received.
    /// </remarks>
    [DBDataType(typeof (Int32))]
    public virtual Int32 PiecesReceived {
      get {
        Int32 retVal;
        if(GetInterceptor("PiecesReceived", GetPiecesReceivedImpl, out retVal)){
          return retVal;
        }    
        return GetPiecesReceivedImpl();
      }
      set {
        if(!SetInterceptor("PiecesReceived", value, SetPiecesReceivedImpl)){
          SetPiecesReceivedImpl(value);
        }
      }
    }
    private Int32 GetPiecesReceivedImpl() {
      return (Int32) GetColumnValue(PiecesReceivedColumn, typeof (Int32), false);
    }
    private void SetPiecesReceivedImpl(Int32 value) {
      SetColumnValue(PiecesReceivedColumn, value);
    } 
    #endregion

    #region GrossWeight

    /// <summary>
    /// Gets the DataColumn object for the GrossWeight value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn GrossWeightColumn {
      get { return TypedTable.GrossWeightColumn; }
    }

    /// <summary>
    /// Returns the GrossWeight or sets it to Value</summary>
    /// <remarks>
    /// Total Gross weight of the consignment. May be retrieved from Master AWB manifest.
    /// </remarks>
    [DBDataType(typeof (Decimal))]
    public virtual Decimal? GrossWeight {
      get {
        Decimal? retVal;
        if(GetInterceptor("GrossWeight", GetGrossWeightImpl, out retVal)){
          return retVal;
        }    
        return GetGrossWeightImpl();
      }
      set {
        if(!SetInterceptor("GrossWeight", value, SetGrossWeightImpl)){
          SetGrossWeightImpl(value);
        }
      }
    }
    private Decimal? GetGrossWeightImpl() {
      return (Decimal?) GetColumnValue(GrossWeightColumn, typeof (Decimal), true);
    }
    private void SetGrossWeightImpl(Decimal? value) {
      SetColumnValue(GrossWeightColumn, value);
    } 
    #endregion

    #region PiecesDelivered

    /// <summary>
    /// Gets the DataColumn object for the PiecesDelivered value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PiecesDeliveredColumn {
      get { return TypedTable.PiecesDeliveredColumn; }
    }

    /// <summary>
    /// Returns the PiecesDelivered or sets it to Value</summary>
    /// <remarks>
    /// Count of pieces delivered so far. Can only increase.
    /// </remarks>
    [DBDataType(typeof (Int32))]
    public virtual Int32 PiecesDelivered {
      get {
        Int32 retVal;
        if(GetInterceptor("PiecesDelivered", GetPiecesDeliveredImpl, out retVal)){
          return retVal;
        }    
        return GetPiecesDeliveredImpl();
      }
      set {
        if(!SetInterceptor("PiecesDelivered", value, SetPiecesDeliveredImpl)){
          SetPiecesDeliveredImpl(value);
        }
      }
    }
    private Int32 GetPiecesDeliveredImpl() {
      return (Int32) GetColumnValue(PiecesDeliveredColumn, typeof (Int32), false);
    }
    private void SetPiecesDeliveredImpl(Int32 value) {
      SetColumnValue(PiecesDeliveredColumn, value);
    } 
    #endregion

    #region FlightNumber

    /// <summary>
    /// Gets the DataColumn object for the FlightNumber value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn FlightNumberColumn {
      get { return TypedTable.FlightNumberColumn; }
    }

    /// <summary>
    /// Returns the FlightNumber or sets it to Value</summary>
    /// <remarks>
    /// Specified Flight Number if cargo is cleared to AWB, but held AT NOMINATED CFZ. If door delivery, must be the UN or CFZ Code.
    /// </remarks>
    [MaxTextLength(5)]
    [DBDataType(typeof (String))]
    public virtual String FlightNumber {
      get {
        String retVal;
        if(GetInterceptor("FlightNumber", GetFlightNumberImpl, out retVal)){
          return retVal;
        }    
        return GetFlightNumberImpl();
      }
      set {
        if(!SetInterceptor("FlightNumber", value, SetFlightNumberImpl)){
          SetFlightNumberImpl(value);
        }
      }
    }
    private String GetFlightNumberImpl() {
      return (String) GetColumnValue(FlightNumberColumn, typeof (String), true);
    }
    private void SetFlightNumberImpl(String value) {
      SetColumnValue(FlightNumberColumn, value);
    } 
    #endregion

    #region FlightDate

    /// <summary>
    /// Gets the DataColumn object for the FlightDate value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn FlightDateColumn {
      get { return TypedTable.FlightDateColumn; }
    }

    /// <summary>
    /// Returns the FlightDate or sets it to Value</summary>
    /// <remarks>
    /// Will only rarely be on the same day as the Flight on its manifest.
    /// </remarks>
    [DBDataType(typeof (DateTime))]
    public virtual DateTime? FlightDate {
      get {
        DateTime? retVal;
        if(GetInterceptor("FlightDate", GetFlightDateImpl, out retVal)){
          return retVal;
        }    
        return GetFlightDateImpl();
      }
      set {
        if(!SetInterceptor("FlightDate", value, SetFlightDateImpl)){
          SetFlightDateImpl(value);
        }
      }
    }
    private DateTime? GetFlightDateImpl() {
      return (DateTime?) GetColumnValue(FlightDateColumn, typeof (DateTime), true);
    }
    private void SetFlightDateImpl(DateTime? value) {
      SetColumnValue(FlightDateColumn, value);
    } 
    #endregion

    #region CarrierID

    /// <summary>
    /// Gets the DataColumn object for the CarrierID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CarrierIDColumn {
      get { return TypedTable.CarrierIDColumn; }
    }

    /// <summary>
    /// Returns the CarrierID or sets it to Value</summary>
    /// <remarks>
    /// Links AWB To appropriate carrier
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? CarrierID {
      get {
        Guid? retVal;
        if(GetInterceptor("CarrierID", GetCarrierIDImpl, out retVal)){
          return retVal;
        }    
        return GetCarrierIDImpl();
      }
      set {
        if(!SetInterceptor("CarrierID", value, SetCarrierIDImpl)){
          SetCarrierIDImpl(value);
        }
      }
    }
    private Guid? GetCarrierIDImpl() {
      return (Guid?) GetColumnValue(CarrierIDColumn, typeof (Guid), true);
    }
    private void SetCarrierIDImpl(Guid? value) {
      SetColumnValue(CarrierIDColumn, value);
    } 
    #endregion

    #region GoodsDescription

    /// <summary>
    /// Gets the DataColumn object for the GoodsDescription value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn GoodsDescriptionColumn {
      get { return TypedTable.GoodsDescriptionColumn; }
    }

    /// <summary>
    /// Returns the GoodsDescription or sets it to Value</summary>
    /// <remarks>
    /// DESCRIPTION OF GOODS – Free format description of goods as described on the Quanebex Sheet  in lower case (NOT UPPERCASE as demonstrated by some carriers). This must include  the SDC code description e.g. Hand Bag (270C).MANIFEST DESCRIPTION – Free format  manifest Description. This may be based on the DESCRIPTION OF GOODS field or the  Quanebex detail notes (e.g. 1 X CTN SHOES). SDC CODE – Select from drop down list
    /// </remarks>
    [MaxTextLength(15)]
    [DBDataType(typeof (String))]
    public virtual String GoodsDescription {
      get {
        String retVal;
        if(GetInterceptor("GoodsDescription", GetGoodsDescriptionImpl, out retVal)){
          return retVal;
        }    
        return GetGoodsDescriptionImpl();
      }
      set {
        if(!SetInterceptor("GoodsDescription", value, SetGoodsDescriptionImpl)){
          SetGoodsDescriptionImpl(value);
        }
      }
    }
    private String GetGoodsDescriptionImpl() {
      return (String) GetColumnValue(GoodsDescriptionColumn, typeof (String), true);
    }
    private void SetGoodsDescriptionImpl(String value) {
      SetColumnValue(GoodsDescriptionColumn, value);
    } 
    #endregion

    #region SdcCodeID

    /// <summary>
    /// Gets the DataColumn object for the SdcCodeID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn SdcCodeIDColumn {
      get { return TypedTable.SdcCodeIDColumn; }
    }

    /// <summary>
    /// Returns the SdcCodeID or sets it to Value</summary>
    /// <remarks>
    /// One character Secondary Class of Goods Code  must be selected from drop down list
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? SdcCodeID {
      get {
        Guid? retVal;
        if(GetInterceptor("SdcCodeID", GetSdcCodeIDImpl, out retVal)){
          return retVal;
        }    
        return GetSdcCodeIDImpl();
      }
      set {
        if(!SetInterceptor("SdcCodeID", value, SetSdcCodeIDImpl)){
          SetSdcCodeIDImpl(value);
        }
      }
    }
    private Guid? GetSdcCodeIDImpl() {
      return (Guid?) GetColumnValue(SdcCodeIDColumn, typeof (Guid), true);
    }
    private void SetSdcCodeIDImpl(Guid? value) {
      SetColumnValue(SdcCodeIDColumn, value);
    } 
    #endregion

    #region PackagesAndMarks

    /// <summary>
    /// Gets the DataColumn object for the PackagesAndMarks value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PackagesAndMarksColumn {
      get { return TypedTable.PackagesAndMarksColumn; }
    }

    /// <summary>
    /// Returns the PackagesAndMarks or sets it to Value</summary>
    /// <remarks>
    /// PACKAGES & MARKS – Free format description of physical packages & any individual  markings that need to be physically applied in several parts. E.g. For a master  CTNE-WW-MC-1212, 1212 is an individual mark that must be placed upon each individual  package inside the master carton.  The TDC sheet from the Shipper must reflect  this information as it is the basis of the Mawb. If the Shipper fails to provide complete  detail, fix it on warehouse computer in the field first.  CUSTOMS SECTION 114  STATUS & T.V.E. SELECT FROM DROP DOWN LIST
    /// </remarks>
    [MaxTextLength(100)]
    [DBDataType(typeof (String))]
    public virtual String PackagesAndMarks {
      get {
        String retVal;
        if(GetInterceptor("PackagesAndMarks", GetPackagesAndMarksImpl, out retVal)){
          return retVal;
        }    
        return GetPackagesAndMarksImpl();
      }
      set {
        if(!SetInterceptor("PackagesAndMarks", value, SetPackagesAndMarksImpl)){
          SetPackagesAndMarksImpl(value);
        }
      }
    }
    private String GetPackagesAndMarksImpl() {
      return (String) GetColumnValue(PackagesAndMarksColumn, typeof (String), true);
    }
    private void SetPackagesAndMarksImpl(String value) {
      SetColumnValue(PackagesAndMarksColumn, value);
    } 
    #endregion

    #region CustomsStatusID

    /// <summary>
    /// Gets the DataColumn object for the CustomsStatusID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CustomsStatusIDColumn {
      get { return TypedTable.CustomsStatusIDColumn; }
    }

    /// <summary>
    /// Returns the CustomsStatusID or sets it to Value</summary>
    /// <remarks>
    /// This FK value is read-only, it is updated by CDI and should not be set by users.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? CustomsStatusID {
      get {
        Guid? retVal;
        if(GetInterceptor("CustomsStatusID", GetCustomsStatusIDImpl, out retVal)){
          return retVal;
        }    
        return GetCustomsStatusIDImpl();
      }
      set {
        if(!SetInterceptor("CustomsStatusID", value, SetCustomsStatusIDImpl)){
          SetCustomsStatusIDImpl(value);
        }
      }
    }
    private Guid? GetCustomsStatusIDImpl() {
      return (Guid?) GetColumnValue(CustomsStatusIDColumn, typeof (Guid), true);
    }
    private void SetCustomsStatusIDImpl(Guid? value) {
      SetColumnValue(CustomsStatusIDColumn, value);
    } 
    #endregion

    #region ErtsInventoryStatusID

    /// <summary>
    /// Gets the DataColumn object for the ErtsInventoryStatusID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ErtsInventoryStatusIDColumn {
      get { return TypedTable.ErtsInventoryStatusIDColumn; }
    }

    /// <summary>
    /// Returns the ErtsInventoryStatusID or sets it to Value</summary>
    /// <remarks>
    /// This FK value is read-only, it is updated by CDI and should not be set by users.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? ErtsInventoryStatusID {
      get {
        Guid? retVal;
        if(GetInterceptor("ErtsInventoryStatusID", GetErtsInventoryStatusIDImpl, out retVal)){
          return retVal;
        }    
        return GetErtsInventoryStatusIDImpl();
      }
      set {
        if(!SetInterceptor("ErtsInventoryStatusID", value, SetErtsInventoryStatusIDImpl)){
          SetErtsInventoryStatusIDImpl(value);
        }
      }
    }
    private Guid? GetErtsInventoryStatusIDImpl() {
      return (Guid?) GetColumnValue(ErtsInventoryStatusIDColumn, typeof (Guid), true);
    }
    private void SetErtsInventoryStatusIDImpl(Guid? value) {
      SetColumnValue(ErtsInventoryStatusIDColumn, value);
    } 
    #endregion

    #region ErtsInventoryStatus

    /// <summary>
    /// Gets the DataColumn object for the ErtsInventoryStatus value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ErtsInventoryStatusColumn {
      get { return TypedTable.ErtsInventoryStatusColumn; }
    }

    /// <summary>
    /// Returns the ErtsInventoryStatus or sets it to Value</summary>
    /// <remarks>
    /// Read Only. Returned by lookup from eragb_cargoconsignment_status into timestamped sub-tables.
    /// </remarks>
    [MaxTextLength(75)]
    [DBDataType(typeof (String))]
    public virtual String ErtsInventoryStatus {
      get {
        String retVal;
        if(GetInterceptor("ErtsInventoryStatus", GetErtsInventoryStatusImpl, out retVal)){
          return retVal;
        }    
        return GetErtsInventoryStatusImpl();
      }
      set {
        if(!SetInterceptor("ErtsInventoryStatus", value, SetErtsInventoryStatusImpl)){
          SetErtsInventoryStatusImpl(value);
        }
      }
    }
    private String GetErtsInventoryStatusImpl() {
      return (String) GetColumnValue(ErtsInventoryStatusColumn, typeof (String), false);
    }
    private void SetErtsInventoryStatusImpl(String value) {
      SetColumnValue(ErtsInventoryStatusColumn, value);
    } 
    #endregion

    #region OriginLocationID

    /// <summary>
    /// Gets the DataColumn object for the OriginLocationID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn OriginLocationIDColumn {
      get { return TypedTable.OriginLocationIDColumn; }
    }

    /// <summary>
    /// Returns the OriginLocationID or sets it to Value</summary>
    /// <remarks>
    /// Optional. Origin Location POU of cargo consignment.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? OriginLocationID {
      get {
        Guid? retVal;
        if(GetInterceptor("OriginLocationID", GetOriginLocationIDImpl, out retVal)){
          return retVal;
        }    
        return GetOriginLocationIDImpl();
      }
      set {
        if(!SetInterceptor("OriginLocationID", value, SetOriginLocationIDImpl)){
          SetOriginLocationIDImpl(value);
        }
      }
    }
    private Guid? GetOriginLocationIDImpl() {
      return (Guid?) GetColumnValue(OriginLocationIDColumn, typeof (Guid), true);
    }
    private void SetOriginLocationIDImpl(Guid? value) {
      SetColumnValue(OriginLocationIDColumn, value);
    } 
    #endregion

    #region CustomsSummaryText

    /// <summary>
    /// Gets the DataColumn object for the CustomsSummaryText value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CustomsSummaryTextColumn {
      get { return TypedTable.CustomsSummaryTextColumn; }
    }

    /// <summary>
    /// Returns the CustomsSummaryText or sets it to Value</summary>
    /// <remarks>
    /// MUST BE COMPLETED. This drives the manifest link when entering Mawb's due to failure xrefing physical archives correctly.  ENTRY NUMBER – Manual entry.
    /// </remarks>
    [MaxTextLength(20)]
    [DBDataType(typeof (String))]
    public virtual String CustomsSummaryText {
      get {
        String retVal;
        if(GetInterceptor("CustomsSummaryText", GetCustomsSummaryTextImpl, out retVal)){
          return retVal;
        }    
        return GetCustomsSummaryTextImpl();
      }
      set {
        if(!SetInterceptor("CustomsSummaryText", value, SetCustomsSummaryTextImpl)){
          SetCustomsSummaryTextImpl(value);
        }
      }
    }
    private String GetCustomsSummaryTextImpl() {
      return (String) GetColumnValue(CustomsSummaryTextColumn, typeof (String), true);
    }
    private void SetCustomsSummaryTextImpl(String value) {
      SetColumnValue(CustomsSummaryTextColumn, value);
    } 
    #endregion

    #region CustomsSummaryTime

    /// <summary>
    /// Gets the DataColumn object for the CustomsSummaryTime value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CustomsSummaryTimeColumn {
      get { return TypedTable.CustomsSummaryTimeColumn; }
    }

    /// <summary>
    /// Returns the CustomsSummaryTime or sets it to Value</summary>
    /// <remarks>
    /// MUST BE COMPLETED. This drives the manifest link when entering Mawb's due to failure xrefing physical archives correctly.  ENTRY DATE – Entry date calculated on the original processing of this consignment record.
    /// </remarks>
    [DBDataType(typeof (DateTime))]
    public virtual DateTime? CustomsSummaryTime {
      get {
        DateTime? retVal;
        if(GetInterceptor("CustomsSummaryTime", GetCustomsSummaryTimeImpl, out retVal)){
          return retVal;
        }    
        return GetCustomsSummaryTimeImpl();
      }
      set {
        if(!SetInterceptor("CustomsSummaryTime", value, SetCustomsSummaryTimeImpl)){
          SetCustomsSummaryTimeImpl(value);
        }
      }
    }
    private DateTime? GetCustomsSummaryTimeImpl() {
      return (DateTime?) GetColumnValue(CustomsSummaryTimeColumn, typeof (DateTime), true);
    }
    private void SetCustomsSummaryTimeImpl(DateTime? value) {
      SetColumnValue(CustomsSummaryTimeColumn, value);
    } 
    #endregion

    #region ConsignmentCategoryID

    /// <summary>
    /// Gets the DataColumn object for the ConsignmentCategoryID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ConsignmentCategoryIDColumn {
      get { return TypedTable.ConsignmentCategoryIDColumn; }
    }

    /// <summary>
    /// Returns the ConsignmentCategoryID or sets it to Value</summary>
    /// <remarks>
    /// This FK value is read-only, it is updated by CDI and should not be set by users.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid ConsignmentCategoryID {
      get {
        Guid retVal;
        if(GetInterceptor("ConsignmentCategoryID", GetConsignmentCategoryIDImpl, out retVal)){
          return retVal;
        }    
        return GetConsignmentCategoryIDImpl();
      }
      set {
        if(!SetInterceptor("ConsignmentCategoryID", value, SetConsignmentCategoryIDImpl)){
          SetConsignmentCategoryIDImpl(value);
        }
      }
    }
    private Guid GetConsignmentCategoryIDImpl() {
      return (Guid) GetColumnValue(ConsignmentCategoryIDColumn, typeof (Guid), false);
    }
    private void SetConsignmentCategoryIDImpl(Guid value) {
      SetColumnValue(ConsignmentCategoryIDColumn, value);
    } 
    #endregion

    #region Status1Set

    /// <summary>
    /// Gets the DataColumn object for the Status1Set value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn Status1SetColumn {
      get { return TypedTable.Status1SetColumn; }
    }

    /// <summary>
    /// Returns the Status1Set or sets it to Value</summary>
    /// <remarks>
    /// Timestamp indicating that Status 1 condition has been met.
    /// </remarks>
    [DBDataType(typeof (DateTime))]
    public virtual DateTime? Status1Set {
      get {
        DateTime? retVal;
        if(GetInterceptor("Status1Set", GetStatus1SetImpl, out retVal)){
          return retVal;
        }    
        return GetStatus1SetImpl();
      }
      set {
        if(!SetInterceptor("Status1Set", value, SetStatus1SetImpl)){
          SetStatus1SetImpl(value);
        }
      }
    }
    private DateTime? GetStatus1SetImpl() {
      return (DateTime?) GetColumnValue(Status1SetColumn, typeof (DateTime), true);
    }
    private void SetStatus1SetImpl(DateTime? value) {
      SetColumnValue(Status1SetColumn, value);
    } 
    #endregion

    #region Status2Set

    /// <summary>
    /// Gets the DataColumn object for the Status2Set value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn Status2SetColumn {
      get { return TypedTable.Status2SetColumn; }
    }

    /// <summary>
    /// Returns the Status2Set or sets it to Value</summary>
    [DBDataType(typeof (Boolean))]
    public virtual Boolean? Status2Set {
      get {
        Boolean? retVal;
        if(GetInterceptor("Status2Set", GetStatus2SetImpl, out retVal)){
          return retVal;
        }    
        return GetStatus2SetImpl();
      }
      set {
        if(!SetInterceptor("Status2Set", value, SetStatus2SetImpl)){
          SetStatus2SetImpl(value);
        }
      }
    }
    private Boolean? GetStatus2SetImpl() {
      return (Boolean?) GetColumnValue(Status2SetColumn, typeof (Boolean), true);
    }
    private void SetStatus2SetImpl(Boolean? value) {
      SetColumnValue(Status2SetColumn, value);
    } 
    #endregion

    #region NominatedAgentSet

    /// <summary>
    /// Gets the DataColumn object for the NominatedAgentSet value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NominatedAgentSetColumn {
      get { return TypedTable.NominatedAgentSetColumn; }
    }

    /// <summary>
    /// Returns the NominatedAgentSet or sets it to Value</summary>
    /// <remarks>
    /// Timestamp indicating that NA condition has been met.
    /// </remarks>
    [DBDataType(typeof (DateTime))]
    public virtual DateTime? NominatedAgentSet {
      get {
        DateTime? retVal;
        if(GetInterceptor("NominatedAgentSet", GetNominatedAgentSetImpl, out retVal)){
          return retVal;
        }    
        return GetNominatedAgentSetImpl();
      }
      set {
        if(!SetInterceptor("NominatedAgentSet", value, SetNominatedAgentSetImpl)){
          SetNominatedAgentSetImpl(value);
        }
      }
    }
    private DateTime? GetNominatedAgentSetImpl() {
      return (DateTime?) GetColumnValue(NominatedAgentSetColumn, typeof (DateTime), true);
    }
    private void SetNominatedAgentSetImpl(DateTime? value) {
      SetColumnValue(NominatedAgentSetColumn, value);
    } 
    #endregion

    #region IsPreArrival

    /// <summary>
    /// Gets the DataColumn object for the IsPreArrival value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsPreArrivalColumn {
      get { return TypedTable.IsPreArrivalColumn; }
    }

    /// <summary>
    /// Returns the IsPreArrival or sets it to Value</summary>
    /// <remarks>
    /// Indicates whether this is a Pre-Arrival manifest, Normally false. Will only be true where deleted betw.
    /// </remarks>
    [DBDataType(typeof (Boolean))]
    public virtual Boolean IsPreArrival {
      get {
        Boolean retVal;
        if(GetInterceptor("IsPreArrival", GetIsPreArrivalImpl, out retVal)){
          return retVal;
        }    
        return GetIsPreArrivalImpl();
      }
      set {
        if(!SetInterceptor("IsPreArrival", value, SetIsPreArrivalImpl)){
          SetIsPreArrivalImpl(value);
        }
      }
    }
    private Boolean GetIsPreArrivalImpl() {
      return (Boolean) GetColumnValue(IsPreArrivalColumn, typeof (Boolean), false);
    }
    private void SetIsPreArrivalImpl(Boolean value) {
      SetColumnValue(IsPreArrivalColumn, value);
    } 
    #endregion

    #region Finalised

    /// <summary>
    /// Gets the DataColumn object for the Finalised value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn FinalisedColumn {
      get { return TypedTable.FinalisedColumn; }
    }

    /// <summary>
    /// Returns the Finalised or sets it to Value</summary>
    /// <remarks>
    /// Timestamp indicating that process to user interface has been finalized, and cannot be changed by user.
    /// </remarks>
    [DBDataType(typeof (DateTime))]
    public virtual DateTime? Finalised {
      get {
        DateTime? retVal;
        if(GetInterceptor("Finalised", GetFinalisedImpl, out retVal)){
          return retVal;
        }    
        return GetFinalisedImpl();
      }
      set {
        if(!SetInterceptor("Finalised", value, SetFinalisedImpl)){
          SetFinalisedImpl(value);
        }
      }
    }
    private DateTime? GetFinalisedImpl() {
      return (DateTime?) GetColumnValue(FinalisedColumn, typeof (DateTime), true);
    }
    private void SetFinalisedImpl(DateTime? value) {
      SetColumnValue(FinalisedColumn, value);
    } 
    #endregion

    #region IsRecordDeleted

    /// <summary>
    /// Gets the DataColumn object for the IsRecordDeleted value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsRecordDeletedColumn {
      get { return TypedTable.IsRecordDeletedColumn; }
    }

    /// <summary>
    /// Returns the IsRecordDeleted or sets it to Value</summary>
    /// <remarks>
    /// IsRecordDeleted is only valid when IsRecordDeleted exists or is true - i.e. IsRecordDeleted indicates that record has been deleted and will not be shown in ui.
    /// </remarks>
    [DBDataType(typeof (Boolean))]
    public virtual Boolean IsRecordDeleted {
      get {
        Boolean retVal;
        if(GetInterceptor("IsRecordDeleted", GetIsRecordDeletedImpl, out retVal)){
          return retVal;
        }    
        return GetIsRecordDeletedImpl();
      }
      set {
        if(!SetInterceptor("IsRecordDeleted", value, SetIsRecordDeletedImpl)){
          SetIsRecordDeletedImpl(value);
        }
      }
    }
    private Boolean GetIsRecordDeletedImpl() {
      return (Boolean) GetColumnValue(IsRecordDeletedColumn, typeof (Boolean), false);
    }
    private void SetIsRecordDeletedImpl(Boolean value) {
      SetColumnValue(IsRecordDeletedColumn, value);
    } 
    #endregion

    #region IsDeleted

    /// <summary>
    /// Gets the DataColumn object for the IsDeleted value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsDeletedColumn {
      get { return TypedTable.IsDeletedColumn; }
    }

    /// <summary>
    /// Returns the IsDeleted or sets it to Value</summary>
    /// <remarks>
    /// IsDeleted is only valid when IsDeleted exists or is true - i.e. IsDeleted indicates that record has been deleted and will not be shown in ui.
    /// </remarks>
    [DBDataType(typeof (Boolean))]
    public virtual Boolean IsDeleted {
      get {
        Boolean retVal;
        if(GetInterceptor("IsDeleted", GetIsDeletedImpl, out retVal)){
          return retVal;
        }    
        return GetIsDeletedImpl();
      }
      set {
        if(!SetInterceptor("IsDeleted", value, SetIsDeletedImpl)){
          SetIsDeletedImpl(value);
        }
      }
    }
    private Boolean GetIsDeletedImpl() {
      return (Boolean) GetColumnValue(IsDeletedColumn, typeof (Boolean), false);
    }
    private void SetIsDeletedImpl(Boolean value) {
      SetColumnValue(IsDeletedColumn, value);
    } 
    #endregion

    #region ModifiedOn

    /// <summary>
    /// Gets the DataColumn object for the ModifiedOn value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn {
      get { return TypedTable.ModifiedOnColumn; }
    }

    /// <summary>
    /// Returns the ModifiedOn or sets it to Value</summary>
    /// <remarks>
    /// ModifiedOn is only valid when ModifiedOn exists or is true - i.e. ModifiedOn indicates record was last modified when?
    /// </remarks>
    [DBDataType(typeof (DateTime))]
    public virtual DateTime? ModifiedOn {
      get {
        DateTime? retVal;
        if(GetInterceptor("ModifiedOn", GetModifiedOnImpl, out retVal)){
          return retVal;
        }    
        return GetModifiedOnImpl();
      }
      set {
        if(!SetInterceptor("ModifiedOn", value, SetModifiedOnImpl)){
          SetModifiedOnImpl(value);
        }
      }
    }
    private DateTime? GetModifiedOnImpl() {
      return (DateTime?) GetColumnValue(ModifiedOnColumn, typeof (DateTime), true);
    }
    private void SetModifiedOnImpl(DateTime? value) {
      SetColumnValue(ModifiedOnColumn, value);
    } 
    #endregion

    #region CreatedOn

    /// <summary>
    /// Gets the DataColumn object for the CreatedOn value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn {
      get { return TypedTable.CreatedOnColumn; }
    }

    /// <summary>
    /// Returns the CreatedOn or sets it to Value</summary>
    /// <remarks>
    /// CreatedOn is only valid when CreatedOn exists or is true - i.e. CreatedOn indicates when record was actually created?
    /// </remarks>
    [DBDataType(typeof (DateTime))]
    public virtual DateTime CreatedOn {
      get {
        DateTime retVal;
        if(GetInterceptor("CreatedOn", GetCreatedOnImpl, out retVal)){
          return retVal;
        }    
        return GetCreatedOnImpl();
      }
      set {
        if(!SetInterceptor("CreatedOn", value, SetCreatedOnImpl)){
          SetCreatedOnImpl(value);
        }
      }
    }
    private DateTime GetCreatedOnImpl() {
      return (DateTime) GetColumnValue(CreatedOnColumn, typeof (DateTime), false);
    }
    private void SetCreatedOnImpl(DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
    } 
    #endregion

    #region CreatedBy

    /// <summary>
    /// Gets the DataColumn object for the CreatedBy value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn {
      get { return TypedTable.CreatedByColumn; }
    }

    /// <summary>
    /// Returns the CreatedBy or sets it to Value</summary>
    /// <remarks>
    /// CreatedBy is only valid when CreatedBy exists or is true - i.e. CreatedBy indicates who actually created record
    /// </remarks>
    [MaxTextLength(50)]
    [DBDataType(typeof (String))]
    public virtual String CreatedBy {
      get {
        String retVal;
        if(GetInterceptor("CreatedBy", GetCreatedByImpl, out retVal)){
          return retVal;
        }    
        return GetCreatedByImpl();
      }
      set {
        if(!SetInterceptor("CreatedBy", value, SetCreatedByImpl)){
          SetCreatedByImpl(value);
        }
      }
    }
    private String GetCreatedByImpl() {
      return (String) GetColumnValue(CreatedByColumn, typeof (String), true);
    }
    private void SetCreatedByImpl(String value) {
      SetColumnValue(CreatedByColumn, value);
    } 
    #endregion

    #region AgentReference

    /// <summary>
    /// Gets the DataColumn object for the AgentReference value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AgentReferenceColumn {
      get { return TypedTable.AgentReferenceColumn; }
    }

    /// <summary>
    /// Returns the AgentReference or sets it to Value</summary>
    /// <remarks>
    /// Indicates the agent's reference number for this consignment. Sometimes a delivery detail, like DELNOTE for imports handled by UN at its POU.
    /// </remarks>
    [MaxTextLength(8)]
    [DBDataType(typeof (String))]
    public virtual String AgentReference {
      get {
        String retVal;
        if(GetInterceptor("AgentReference", GetAgentReferenceImpl, out retVal)){
          return retVal;
        }    
        return GetAgentReferenceImpl();
      }
      set {
        if(!SetInterceptor("AgentReference", value, SetAgentReferenceImpl)){
          SetAgentReferenceImpl(value);
        }
      }
    }
    private String GetAgentReferenceImpl() {
      return (String) GetColumnValue(AgentReferenceColumn, typeof (String), true);
    }
    private void SetAgentReferenceImpl(String value) {
      SetColumnValue(AgentReferenceColumn, value);
    } 
    #endregion

    #region DestinationLocationID

    /// <summary>
    /// Gets the DataColumn object for the DestinationLocationID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DestinationLocationIDColumn {
      get { return TypedTable.DestinationLocationIDColumn; }
    }

    /// <summary>
    /// Returns the DestinationLocationID or sets it to Value</summary>
    /// <remarks>
    /// Optional. Destination Location POU of cargo consignment.  Corrected post import on UN master. Normally POD or PORT.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? DestinationLocationID {
      get {
        Guid? retVal;
        if(GetInterceptor("DestinationLocationID", GetDestinationLocationIDImpl, out retVal)){
          return retVal;
        }    
        return GetDestinationLocationIDImpl();
      }
      set {
        if(!SetInterceptor("DestinationLocationID", value, SetDestinationLocationIDImpl)){
          SetDestinationLocationIDImpl(value);
        }
      }
    }
    private Guid? GetDestinationLocationIDImpl() {
      return (Guid?) GetColumnValue(DestinationLocationIDColumn, typeof (Guid), true);
    }
    private void SetDestinationLocationIDImpl(Guid? value) {
      SetColumnValue(DestinationLocationIDColumn, value);
    } 
    #endregion

    #region NominatedAgentID

    /// <summary>
    /// Gets the DataColumn object for the NominatedAgentID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NominatedAgentIDColumn {
      get { return TypedTable.NominatedAgentIDColumn; }
    }

    /// <summary>
    /// Returns the NominatedAgentID or sets it to Value</summary>
    /// <remarks>
    /// Link to the nominated clearing agency for this consignment.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? NominatedAgentID {
      get {
        Guid? retVal;
        if(GetInterceptor("NominatedAgentID", GetNominatedAgentIDImpl, out retVal)){
          return retVal;
        }    
        return GetNominatedAgentIDImpl();
      }
      set {
        if(!SetInterceptor("NominatedAgentID", value, SetNominatedAgentIDImpl)){
          SetNominatedAgentIDImpl(value);
        }
      }
    }
    private Guid? GetNominatedAgentIDImpl() {
      return (Guid?) GetColumnValue(NominatedAgentIDColumn, typeof (Guid), true);
    }
    private void SetNominatedAgentIDImpl(Guid? value) {
      SetColumnValue(NominatedAgentIDColumn, value);
    } 
    #endregion

    #region DestinationUnLocationID

    /// <summary>
    /// Gets the DataColumn object for the DestinationUnLocationID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DestinationUnLocationIDColumn {
      get { return TypedTable.DestinationUnLocationIDColumn; }
    }

    /// <summary>
    /// Returns the DestinationUnLocationID or sets it to Value</summary>
    /// <remarks>
    /// Link to UN location for further delivery.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? DestinationUnLocationID {
      get {
        Guid? retVal;
        if(GetInterceptor("DestinationUnLocationID", GetDestinationUnLocationIDImpl, out retVal)){
          return retVal;
        }    
        return GetDestinationUnLocationIDImpl();
      }
      set {
        if(!SetInterceptor("DestinationUnLocationID", value, SetDestinationUnLocationIDImpl)){
          SetDestinationUnLocationIDImpl(value);
        }
      }
    }
    private Guid? GetDestinationUnLocationIDImpl() {
      return (Guid?) GetColumnValue(DestinationUnLocationIDColumn, typeof (Guid), true);
    }
    private void SetDestinationUnLocationIDImpl(Guid? value) {
      SetColumnValue(DestinationUnLocationIDColumn, value);
    } 
    #endregion

    #region OriginUnLocationID

    /// <summary>
    /// Gets the DataColumn object for the OriginUnLocationID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn OriginUnLocationIDColumn {
      get { return TypedTable.OriginUnLocationIDColumn; }
    }

    /// <summary>
    /// Returns the OriginUnLocationID or sets it to Value</summary>
    /// <remarks>
    /// Pointer to UN Shed Location.  These were specified in CDI.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? OriginUnLocationID {
      get {
        Guid? retVal;
        if(GetInterceptor("OriginUnLocationID", GetOriginUnLocationIDImpl, out retVal)){
          return retVal;
        }    
        return GetOriginUnLocationIDImpl();
      }
      set {
        if(!SetInterceptor("OriginUnLocationID", value, SetOriginUnLocationIDImpl)){
          SetOriginUnLocationIDImpl(value);
        }
      }
    }
    private Guid? GetOriginUnLocationIDImpl() {
      return (Guid?) GetColumnValue(OriginUnLocationIDColumn, typeof (Guid), true);
    }
    private void SetOriginUnLocationIDImpl(Guid? value) {
      SetColumnValue(OriginUnLocationIDColumn, value);
    } 
    #endregion

    #region ConsignmentStateID

    /// <summary>
    /// Gets the DataColumn object for the ConsignmentStateID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ConsignmentStateIDColumn {
      get { return TypedTable.ConsignmentStateIDColumn; }
    }

    /// <summary>
    /// Returns the ConsignmentStateID or sets it to Value</summary>
    /// <remarks>
    /// This FK value is read-only, it is updated by CDI and should not be set by users.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? ConsignmentStateID {
      get {
        Guid? retVal;
        if(GetInterceptor("ConsignmentStateID", GetConsignmentStateIDImpl, out retVal)){
          return retVal;
        }    
        return GetConsignmentStateIDImpl();
      }
      set {
        if(!SetInterceptor("ConsignmentStateID", value, SetConsignmentStateIDImpl)){
          SetConsignmentStateIDImpl(value);
        }
      }
    }
    private Guid? GetConsignmentStateIDImpl() {
      return (Guid?) GetColumnValue(ConsignmentStateIDColumn, typeof (Guid), true);
    }
    private void SetConsignmentStateIDImpl(Guid? value) {
      SetColumnValue(ConsignmentStateIDColumn, value);
    } 
    #endregion

    #region ConsolReference

    /// <summary>
    /// Gets the DataColumn object for the ConsolReference value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ConsolReferenceColumn {
      get { return TypedTable.ConsolReferenceColumn; }
    }

    /// <summary>
    /// Returns the ConsolReference or sets it to Value</summary>
    /// <remarks>
    /// Composite 3 segment value of AirwaybillPrefix + AirwaybillMaster + SplitReference.
    /// </remarks>
    [MaxTextLength(20)]
    [DBDataType(typeof (String))]
    public virtual String ConsolReference {
      get {
        String retVal;
        if(GetInterceptor("ConsolReference", GetConsolReferenceImpl, out retVal)){
          return retVal;
        }    
        return GetConsolReferenceImpl();
      }
      set {
        if(!SetInterceptor("ConsolReference", value, SetConsolReferenceImpl)){
          SetConsolReferenceImpl(value);
        }
      }
    }
    private String GetConsolReferenceImpl() {
      return (String) GetColumnValue(ConsolReferenceColumn, typeof (String), true);
    }
    private void SetConsolReferenceImpl(String value) {
      SetColumnValue(ConsolReferenceColumn, value);
    } 
    #endregion

    #region Location

    /// <summary>
    /// Gets the DataColumn object for the Location value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn LocationColumn {
      get { return TypedTable.LocationColumn; }
    }

    /// <summary>
    /// Returns the Location or sets it to Value</summary>
    /// <remarks>
    /// Code of the POU in which Inventory currently sits.
    /// </remarks>
    [MaxTextLength(15)]
    [DBDataType(typeof (String))]
    public virtual String Location {
      get {
        String retVal;
        if(GetInterceptor("Location", GetLocationImpl, out retVal)){
          return retVal;
        }    
        return GetLocationImpl();
      }
      set {
        if(!SetInterceptor("Location", value, SetLocationImpl)){
          SetLocationImpl(value);
        }
      }
    }
    private String GetLocationImpl() {
      return (String) GetColumnValue(LocationColumn, typeof (String), true);
    }
    private void SetLocationImpl(String value) {
      SetColumnValue(LocationColumn, value);
    } 
    #endregion

    #region ConsignmentCategoryDescription

    /// <summary>
    /// Gets the DataColumn object for the ConsignmentCategoryDescription value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ConsignmentCategoryDescriptionColumn {
      get { return TypedTable.ConsignmentCategoryDescriptionColumn; }
    }

    /// <summary>
    /// Returns the ConsignmentCategoryDescription or sets it to Value</summary>
    /// <remarks>
    /// Readonly, returned by the driving lookup on eragb_consignment_category + timestamped descendant.
    /// </remarks>
    [MaxTextLength(50)]
    [DBDataType(typeof (String))]
    public virtual String ConsignmentCategoryDescription {
      get {
        String retVal;
        if(GetInterceptor("ConsignmentCategoryDescription", GetConsignmentCategoryDescriptionImpl, out retVal)){
          return retVal;
        }    
        return GetConsignmentCategoryDescriptionImpl();
      }
      set {
        if(!SetInterceptor("ConsignmentCategoryDescription", value, SetConsignmentCategoryDescriptionImpl)){
          SetConsignmentCategoryDescriptionImpl(value);
        }
      }
    }
    private String GetConsignmentCategoryDescriptionImpl() {
      return (String) GetColumnValue(ConsignmentCategoryDescriptionColumn, typeof (String), false);
    }
    private void SetConsignmentCategoryDescriptionImpl(String value) {
      SetColumnValue(ConsignmentCategoryDescriptionColumn, value);
    } 
    #endregion

    #region BadgeID

    /// <summary>
    /// Gets the DataColumn object for the BadgeID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn BadgeIDColumn {
      get { return TypedTable.BadgeIDColumn; }
    }

    /// <summary>
    /// Returns the BadgeID or sets it to Value</summary>
    /// <remarks>
    /// Link to Badge Lookup Record.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid BadgeID {
      get {
        Guid retVal;
        if(GetInterceptor("BadgeID", GetBadgeIDImpl, out retVal)){
          return retVal;
        }    
        return GetBadgeIDImpl();
      }
      set {
        if(!SetInterceptor("BadgeID", value, SetBadgeIDImpl)){
          SetBadgeIDImpl(value);
        }
      }
    }
    private Guid GetBadgeIDImpl() {
      return (Guid) GetColumnValue(BadgeIDColumn, typeof (Guid), false);
    }
    private void SetBadgeIDImpl(Guid value) {
      SetColumnValue(BadgeIDColumn, value);
    } 
    #endregion

    #region ShedCode

    /// <summary>
    /// Gets the DataColumn object for the ShedCode value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ShedCodeColumn {
      get { return TypedTable.ShedCodeColumn; }
    }

    /// <summary>
    /// Returns the ShedCode or sets it to Value</summary>
    /// <remarks>
    /// Readonly from CDI Shed Code of Implementing Entity. Used to identify Inventory in which entity warehouse among  UPL.
    /// </remarks>
    [MaxTextLength(3)]
    [DBDataType(typeof (String))]
    public virtual String ShedCode {
      get {
        String retVal;
        if(GetInterceptor("ShedCode", GetShedCodeImpl, out retVal)){
          return retVal;
        }    
        return GetShedCodeImpl();
      }
      set {
        if(!SetInterceptor("ShedCode", value, SetShedCodeImpl)){
          SetShedCodeImpl(value);
        }
      }
    }
    private String GetShedCodeImpl() {
      return (String) GetColumnValue(ShedCodeColumn, typeof (String), false);
    }
    private void SetShedCodeImpl(String value) {
      SetColumnValue(ShedCodeColumn, value);
    } 
    #endregion

    #region ShedLocation

    /// <summary>
    /// Gets the DataColumn object for the ShedLocation value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ShedLocationColumn {
      get { return TypedTable.ShedLocationColumn; }
    }

    /// <summary>
    /// Returns the ShedLocation or sets it to Value</summary>
    /// <remarks>
    /// Readonly from CDI ASS Code of Implementing Entity. Used to identify Inventory in which UN warehouse among UPL.
    /// </remarks>
    [MaxTextLength(3)]
    [DBDataType(typeof (String))]
    public virtual String ShedLocation {
      get {
        String retVal;
        if(GetInterceptor("ShedLocation", GetShedLocationImpl, out retVal)){
          return retVal;
        }    
        return GetShedLocationImpl();
      }
      set {
        if(!SetInterceptor("ShedLocation", value, SetShedLocationImpl)){
          SetShedLocationImpl(value);
        }
      }
    }
    private String GetShedLocationImpl() {
      return (String) GetColumnValue(ShedLocationColumn, typeof (String), true);
    }
    private void SetShedLocationImpl(String value) {
      SetColumnValue(ShedLocationColumn, value);
    } 
    #endregion

    #region CarrierCode

    /// <summary>
    /// Gets the DataColumn object for the CarrierCode value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CarrierCodeColumn {
      get { return TypedTable.CarrierCodeColumn; }
    }

    /// <summary>
    /// Returns the CarrierCode or sets it to Value</summary>
    /// <remarks>
    /// Three letter Airline Code of Consignment. This allows us to verify whether cargo is in an uplift shed eligible for their service, since UK processes inventory by carrier. Eg lookup from 521.
    /// </remarks>
    [MaxTextLength(3)]
    [DBDataType(typeof (String))]
    public virtual String CarrierCode {
      get {
        String retVal;
        if(GetInterceptor("CarrierCode", GetCarrierCodeImpl, out retVal)){
          return retVal;
        }    
        return GetCarrierCodeImpl();
      }
      set {
        if(!SetInterceptor("CarrierCode", value, SetCarrierCodeImpl)){
          SetCarrierCodeImpl(value);
        }
      }
    }
    private String GetCarrierCodeImpl() {
      return (String) GetColumnValue(CarrierCodeColumn, typeof (String), true);
    }
    private void SetCarrierCodeImpl(String value) {
      SetColumnValue(CarrierCodeColumn, value);
    } 
    #endregion

    #region CarrierName

    /// <summary>
    /// Gets the DataColumn object for the CarrierName value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CarrierNameColumn {
      get { return TypedTable.CarrierNameColumn; }
    }

    /// <summary>
    /// Returns the CarrierName or sets it to Value</summary>
    /// <remarks>
    /// Name of the corresponding airline from the global lookup 521. Readonly, determined by the current CarrierCode.
    /// </remarks>
    [MaxTextLength(35)]
    [DBDataType(typeof (String))]
    public virtual String CarrierName {
      get {
        String retVal;
        if(GetInterceptor("CarrierName", GetCarrierNameImpl, out retVal)){
          return retVal;
        }    
        return GetCarrierNameImpl();
      }
      set {
        if(!SetInterceptor("CarrierName", value, SetCarrierNameImpl)){
          SetCarrierNameImpl(value);
        }
      }
    }
    private String GetCarrierNameImpl() {
      return (String) GetColumnValue(CarrierNameColumn, typeof (String), true);
    }
    private void SetCarrierNameImpl(String value) {
      SetColumnValue(CarrierNameColumn, value);
    } 
    #endregion

    #region SdcCode

    /// <summary>
    /// Gets the DataColumn object for the SdcCode value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn SdcCodeColumn {
      get { return TypedTable.SdcCodeColumn; }
    }

    /// <summary>
    /// Returns the SdcCode or sets it to Value</summary>
    /// <remarks>
    /// Readonly, determined by the current SdcCodeID.
    /// </remarks>
    [MaxTextLength(1)]
    [DBDataType(typeof (String))]
    public virtual String SdcCode {
      get {
        String retVal;
        if(GetInterceptor("SdcCode", GetSdcCodeImpl, out retVal)){
          return retVal;
        }    
        return GetSdcCodeImpl();
      }
      set {
        if(!SetInterceptor("SdcCode", value, SetSdcCodeImpl)){
          SetSdcCodeImpl(value);
        }
      }
    }
    private String GetSdcCodeImpl() {
      return (String) GetColumnValue(SdcCodeColumn, typeof (String), true);
    }
    private void SetSdcCodeImpl(String value) {
      SetColumnValue(SdcCodeColumn, value);
    } 
    #endregion

    #region AgentID

    /// <summary>
    /// Gets the DataColumn object for the AgentID value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AgentIDColumn {
      get { return TypedTable.AgentIDColumn; }
    }

    /// <summary>
    /// Returns the AgentID or sets it to Value</summary>
    /// <remarks>
    /// Pointer to Clearance Agent from Shipper Quanebex.
    /// </remarks>
    [DBDataType(typeof (Guid))]
    public virtual Guid? AgentID {
      get {
        Guid? retVal;
        if(GetInterceptor("AgentID", GetAgentIDImpl, out retVal)){
          return retVal;
        }    
        return GetAgentIDImpl();
      }
      set {
        if(!SetInterceptor("AgentID", value, SetAgentIDImpl)){
          SetAgentIDImpl(value);
        }
      }
    }
    private Guid? GetAgentIDImpl() {
      return (Guid?) GetColumnValue(AgentIDColumn, typeof (Guid), true);
    }
    private void SetAgentIDImpl(Guid? value) {
      SetColumnValue(AgentIDColumn, value);
    } 
    #endregion

    #region AgentCode

    /// <summary>
    /// Gets the DataColumn object for the AgentCode value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AgentCodeColumn {
      get { return TypedTable.AgentCodeColumn; }
    }

    /// <summary>
    /// Returns the AgentCode or sets it to Value</summary>
    /// <remarks>
    /// Readonly, clearance agent base city id.
    /// </remarks>
    [MaxTextLength(3)]
    [DBDataType(typeof (String))]
    public virtual String AgentCode {
      get {
        String retVal;
        if(GetInterceptor("AgentCode", GetAgentCodeImpl, out retVal)){
          return retVal;
        }    
        return GetAgentCodeImpl();
      }
      set {
        if(!SetInterceptor("AgentCode", value, SetAgentCodeImpl)){
          SetAgentCodeImpl(value);
        }
      }
    }
    private String GetAgentCodeImpl() {
      return (String) GetColumnValue(AgentCodeColumn, typeof (String), true);
    }
    private void SetAgentCodeImpl(String value) {
      SetColumnValue(AgentCodeColumn, value);
    } 
    #endregion

    #region AgentName

    /// <summary>
    /// Gets the DataColumn object for the AgentName value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AgentNameColumn {
      get { return TypedTable.AgentNameColumn; }
    }

    /// <summary>
    /// Returns the AgentName or sets it to Value</summary>
    /// <remarks>
    /// Readonly, clearance agents name.
    /// </remarks>
    [MaxTextLength(100)]
    [DBDataType(typeof (String))]
    public virtual String AgentName {
      get {
        String retVal;
        if(GetInterceptor("AgentName", GetAgentNameImpl, out retVal)){
          return retVal;
        }    
        return GetAgentNameImpl();
      }
      set {
        if(!SetInterceptor("AgentName", value, SetAgentNameImpl)){
          SetAgentNameImpl(value);
        }
      }
    }
    private String GetAgentNameImpl() {
      return (String) GetColumnValue(AgentNameColumn, typeof (String), true);
    }
    private void SetAgentNameImpl(String value) {
      SetColumnValue(AgentNameColumn, value);
    } 
    #endregion

    #region CustomsStatusCode

    /// <summary>
    /// Gets the DataColumn object for the CustomsStatusCode value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CustomsStatusCodeColumn {
      get { return TypedTable.CustomsStatusCodeColumn; }
    }

    /// <summary>
    /// Returns the CustomsStatusCode or sets it to Value</summary>
    /// <remarks>
    /// Readonly, Section 114, 120, etc.
    /// </remarks>
    [MaxTextLength(2)]
    [DBDataType(typeof (String))]
    public virtual String CustomsStatusCode {
      get {
        String retVal;
        if(GetInterceptor("CustomsStatusCode", GetCustomsStatusCodeImpl, out retVal)){
          return retVal;
        }    
        return GetCustomsStatusCodeImpl();
      }
      set {
        if(!SetInterceptor("CustomsStatusCode", value, SetCustomsStatusCodeImpl)){
          SetCustomsStatusCodeImpl(value);
        }
      }
    }
    private String GetCustomsStatusCodeImpl() {
      return (String) GetColumnValue(CustomsStatusCodeColumn, typeof (String), true);
    }
    private void SetCustomsStatusCodeImpl(String value) {
      SetColumnValue(CustomsStatusCodeColumn, value);
    } 
    #endregion

    #region CustomsStatusDescription

    /// <summary>
    /// Gets the DataColumn object for the CustomsStatusDescription value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CustomsStatusDescriptionColumn {
      get { return TypedTable.CustomsStatusDescriptionColumn; }
    }

    /// <summary>
    /// Returns the CustomsStatusDescription or sets it to Value</summary>
    /// <remarks>
    /// Readonly, Section 114, 120, etc.
    /// </remarks>
    [MaxTextLength(45)]
    [DBDataType(typeof (String))]
    public virtual String CustomsStatusDescription {
      get {
        String retVal;
        if(GetInterceptor("CustomsStatusDescription", GetCustomsStatusDescriptionImpl, out retVal)){
          return retVal;
        }    
        return GetCustomsStatusDescriptionImpl();
      }
      set {
        if(!SetInterceptor("CustomsStatusDescription", value, SetCustomsStatusDescriptionImpl)){
          SetCustomsStatusDescriptionImpl(value);
        }
      }
    }
    private String GetCustomsStatusDescriptionImpl() {
      return (String) GetColumnValue(CustomsStatusDescriptionColumn, typeof (String), true);
    }
    private void SetCustomsStatusDescriptionImpl(String value) {
      SetColumnValue(CustomsStatusDescriptionColumn, value);
    } 
    #endregion

    #region OriginPortCode

    /// <summary>
    /// Gets the DataColumn object for the OriginPortCode value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn OriginPortCodeColumn {
      get { return TypedTable.OriginPortCodeColumn; }
    }

    /// <summary>
    /// Returns the OriginPortCode or sets it to Value</summary>
    /// <remarks>
    /// Readonly, Three letter locn port code from 704.
    /// </remarks>
    [MaxTextLength(3)]
    [DBDataType(typeof (String))]
    public virtual String OriginPortCode {
      get {
        String retVal;
        if(GetInterceptor("OriginPortCode", GetOriginPortCodeImpl, out retVal)){
          return retVal;
        }    
        return GetOriginPortCodeImpl();
      }
      set {
        if(!SetInterceptor("OriginPortCode", value, SetOriginPortCodeImpl)){
          SetOriginPortCodeImpl(value);
        }
      }
    }
    private String GetOriginPortCodeImpl() {
      return (String) GetColumnValue(OriginPortCodeColumn, typeof (String), true);
    }
    private void SetOriginPortCodeImpl(String value) {
      SetColumnValue(OriginPortCodeColumn, value);
    } 
    #endregion

    #region OriginName

    /// <summary>
    /// Gets the DataColumn object for the OriginName value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn OriginNameColumn {
      get { return TypedTable.OriginNameColumn; }
    }

    /// <summary>
    /// Returns the OriginName or sets it to Value</summary>
    /// <remarks>
    /// Readonly, Official port location name from 704.
    /// </remarks>
    [MaxTextLength(35)]
    [DBDataType(typeof (String))]
    public virtual String OriginName {
      get {
        String retVal;
        if(GetInterceptor("OriginName", GetOriginNameImpl, out retVal)){
          return retVal;
        }    
        return GetOriginNameImpl();
      }
      set {
        if(!SetInterceptor("OriginName", value, SetOriginNameImpl)){
          SetOriginNameImpl(value);
        }
      }
    }
    private String GetOriginNameImpl() {
      return (String) GetColumnValue(OriginNameColumn, typeof (String), true);
    }
    private void SetOriginNameImpl(String value) {
      SetColumnValue(OriginNameColumn, value);
    } 
    #endregion

    #region DestinationPortCode

    /// <summary>
    /// Gets the DataColumn object for the DestinationPortCode value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DestinationPortCodeColumn {
      get { return TypedTable.DestinationPortCodeColumn; }
    }

    /// <summary>
    /// Returns the DestinationPortCode or sets it to Value</summary>
    /// <remarks>
    /// Readonly, Three letter locn port code from 704.
    /// </remarks>
    [MaxTextLength(3)]
    [DBDataType(typeof (String))]
    public virtual String DestinationPortCode {
      get {
        String retVal;
        if(GetInterceptor("DestinationPortCode", GetDestinationPortCodeImpl, out retVal)){
          return retVal;
        }    
        return GetDestinationPortCodeImpl();
      }
      set {
        if(!SetInterceptor("DestinationPortCode", value, SetDestinationPortCodeImpl)){
          SetDestinationPortCodeImpl(value);
        }
      }
    }
    private String GetDestinationPortCodeImpl() {
      return (String) GetColumnValue(DestinationPortCodeColumn, typeof (String), true);
    }
    private void SetDestinationPortCodeImpl(String value) {
      SetColumnValue(DestinationPortCodeColumn, value);
    } 
    #endregion

    #region DestinationName

    /// <summary>
    /// Gets the DataColumn object for the DestinationName value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DestinationNameColumn {
      get { return TypedTable.DestinationNameColumn; }
    }

    /// <summary>
    /// Returns the DestinationName or sets it to Value</summary>
    /// <remarks>
    /// Readonly, Official port location name from 704.
    /// </remarks>
    [MaxTextLength(35)]
    [DBDataType(typeof (String))]
    public virtual String DestinationName {
      get {
        String retVal;
        if(GetInterceptor("DestinationName", GetDestinationNameImpl, out retVal)){
          return retVal;
        }    
        return GetDestinationNameImpl();
      }
      set {
        if(!SetInterceptor("DestinationName", value, SetDestinationNameImpl)){
          SetDestinationNameImpl(value);
        }
      }
    }
    private String GetDestinationNameImpl() {
      return (String) GetColumnValue(DestinationNameColumn, typeof (String), true);
    }
    private void SetDestinationNameImpl(String value) {
      SetColumnValue(DestinationNameColumn, value);
    } 
    #endregion

    #region Key

    /// <summary>
    /// Gets the DataColumn object for the Key value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn KeyColumn {
      get { return TypedTable.KeyColumn; }
    }

    /// <summary>
    /// Returns the Key or sets it to Value</summary>
    /// <remarks>
    /// Readonly, Three composed values of AWBNumber AWBPrefix Split Reference for easier filtering.
    /// </remarks>
    [MaxTextLength(27)]
    [DBDataType(typeof (String))]
    public virtual String Key {
      get {
        String retVal;
        if(GetInterceptor("Key", GetKeyImpl, out retVal)){
          return retVal;
        }    
        return GetKeyImpl();
      }
      set {
        if(!SetInterceptor("Key", value, SetKeyImpl)){
          SetKeyImpl(value);
        }
      }
    }
    private String GetKeyImpl() {
      return (String) GetColumnValue(KeyColumn, typeof (String), true);
    }
    private void SetKeyImpl(String value) {
      SetColumnValue(KeyColumn, value);
    } 
    #endregion

    #region MovementReferenceNumber

    /// <summary>
    /// Gets the DataColumn object for the MovementReferenceNumber value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn MovementReferenceNumberColumn {
      get { return TypedTable.MovementReferenceNumberColumn; }
    }

    /// <summary>
    /// Returns the MovementReferenceNumber or sets it to Value</summary>
    /// <remarks>
    /// Readonly, Three composed values of AWBNumber AWBPrefix.
    /// </remarks>
    [MaxTextLength(21)]
    [DBDataType(typeof (String))]
    public virtual String MovementReferenceNumber {
      get {
        String retVal;
        if(GetInterceptor("MovementReferenceNumber", GetMovementReferenceNumberImpl, out retVal)){
          return retVal;
        }    
        return GetMovementReferenceNumberImpl();
      }
      set {
        if(!SetInterceptor("MovementReferenceNumber", value, SetMovementReferenceNumberImpl)){
          SetMovementReferenceNumberImpl(value);
        }
      }
    }
    private String GetMovementReferenceNumberImpl() {
      return (String) GetColumnValue(MovementReferenceNumberColumn, typeof (String), true);
    }
    private void SetMovementReferenceNumberImpl(String value) {
      SetColumnValue(MovementReferenceNumberColumn, value);
    } 
    #endregion

    #region ExternalReference

    /// <summary>
    /// Gets the DataColumn object for the ExternalReference value
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ExternalReferenceColumn {
      get { return TypedTable.ExternalReferenceColumn; }
    }

    /// <summary>
    /// Returns the ExternalReference or sets it to Value</summary>
    /// <remarks>
    /// Readonly, Three composed values of AWBNumber AWBPrefix Key + bl number.
    /// </remarks>
    [MaxTextLength(35)]
    [DBDataType(typeof (String))]
    public virtual String ExternalReference {
      get {
        String retVal;
        if(GetInterceptor("ExternalReference", GetExternalReferenceImpl, out retVal)){
          return retVal;
        }    
        return GetExternalReferenceImpl();
      }
      set {
        if(!SetInterceptor("ExternalReference", value, SetExternalReferenceImpl)){
          SetExternalReferenceImpl(value);
        }
      }
    }
    private String GetExternalReferenceImpl() {
      return (String) GetColumnValue(ExternalReferenceColumn, typeof (String), true);
    }
    private void SetExternalReferenceImpl(String value) {
      SetColumnValue(ExternalReferenceColumn, value);
    } 
    #endregion

    #region EntityColumns

    /// <summary>
    /// Column metadata for ListErtsInventoryView used when building queries.
    /// </summary>
    public static readonly EntityColumn ErtsInventoryIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ErtsInventoryID", typeof (Guid), false, true, false, default(DataSourceAccessType));
    public static readonly EntityColumn AirWaybillPrefixEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "AirWaybillPrefix", typeof (String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AirWaybillMasterEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "AirWaybillMaster", typeof (String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AirWaybillHouseEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "AirWaybillHouse", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AirWaybillSplitReferenceEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "AirWaybillSplitReference", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn PiecesExpectedEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "PiecesExpected", typeof (Int32), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn PiecesReceivedEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "PiecesReceived", typeof (Int32), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn GrossWeightEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "GrossWeight", typeof (Decimal), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn PiecesDeliveredEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "PiecesDelivered", typeof (Int32), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn FlightNumberEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "FlightNumber", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn FlightDateEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "FlightDate", typeof (DateTime), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CarrierIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CarrierID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "GoodsDescription", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn SdcCodeIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "SdcCodeID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn PackagesAndMarksEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "PackagesAndMarks", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CustomsStatusIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CustomsStatusID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ErtsInventoryStatusIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ErtsInventoryStatusID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ErtsInventoryStatusEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ErtsInventoryStatus", typeof (String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn OriginLocationIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "OriginLocationID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CustomsSummaryTextEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CustomsSummaryText", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CustomsSummaryTimeEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CustomsSummaryTime", typeof (DateTime), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ConsignmentCategoryIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ConsignmentCategoryID", typeof (Guid), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn Status1SetEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "Status1Set", typeof (DateTime), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn Status2SetEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "Status2Set", typeof (Boolean), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn NominatedAgentSetEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "NominatedAgentSet", typeof (DateTime), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn IsPreArrivalEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "IsPreArrival", typeof (Boolean), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn FinalisedEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "Finalised", typeof (DateTime), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn IsRecordDeletedEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "IsRecordDeleted", typeof (Boolean), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "IsDeleted", typeof (Boolean), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ModifiedOn", typeof (DateTime), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CreatedOn", typeof (DateTime), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CreatedBy", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AgentReferenceEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "AgentReference", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn DestinationLocationIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "DestinationLocationID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn NominatedAgentIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "NominatedAgentID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn DestinationUnLocationIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "DestinationUnLocationID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn OriginUnLocationIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "OriginUnLocationID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ConsignmentStateIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ConsignmentStateID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ConsolReferenceEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ConsolReference", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn LocationEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "Location", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ConsignmentCategoryDescriptionEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ConsignmentCategoryDescription", typeof (String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "BadgeID", typeof (Guid), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ShedCodeEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ShedCode", typeof (String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ShedLocationEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ShedLocation", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CarrierCodeEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CarrierCode", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CarrierNameEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CarrierName", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn SdcCodeEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "SdcCode", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AgentIDEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "AgentID", typeof (Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AgentCodeEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "AgentCode", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AgentNameEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "AgentName", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CustomsStatusCodeEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CustomsStatusCode", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CustomsStatusDescriptionEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "CustomsStatusDescription", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn OriginPortCodeEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "OriginPortCode", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn OriginNameEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "OriginName", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn DestinationPortCodeEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "DestinationPortCode", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn DestinationNameEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "DestinationName", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn KeyEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "Key", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn MovementReferenceNumberEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "MovementReferenceNumber", typeof (String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ExternalReferenceEntityColumn = new EntityColumn(typeof (ListErtsInventoryView), "ExternalReference", typeof (String), true, false, false, default(DataSourceAccessType));

    #endregion
  }
}
