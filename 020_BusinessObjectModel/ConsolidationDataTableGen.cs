/*
 * Gives the Consolidation rows a typed DataTable. The table builds Consolidation row objects. It
 * fetches each named column once through the base GetColumn and keeps it in a private field. It
 * maps all 39 columns one to one onto the Consolidation database table, with RowVersion as the
 * concurrency column and an update expression that increments it. Captions are set only after the
 * base class has initialised its column properties. Warning 1591 (missing XML comment on a public
 * member) is silenced here and restored after the namespace, so the undocumented generated members
 * build without warnings.
 */
#pragma warning disable 1591
using System;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// DataTable class for the 'Consolidation' database table.
  /// </summary>
	[Serializable]
	[BindingBrowsableAttribute(false)]
	public class ConsolidationDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
  {
		#region Column Fields 

    /// <summary>
    /// Each field caches the DataColumn for one table column. Each stays null until its property is
    /// first read, and it keeps pointing at that same column object afterwards, even if the table's
    /// columns are later removed or replaced.
    /// </summary>
    private DataColumn mConsolidationIDColumn;
    private DataColumn mConsolidationTypeIDColumn;
    private DataColumn mConsolidationCategoryIDColumn;
    private DataColumn mConsolidationStateIDColumn;
    private DataColumn mAirCarrierIDColumn;
    private DataColumn mOceanCarrierIDColumn;
    private DataColumn mOriginUnLocationIDColumn;
    private DataColumn mDestinationUnLocationIDColumn;
    private DataColumn mConsignorAccountIDColumn;
    private DataColumn mConsigneeAccountIDColumn;
    private DataColumn mDeliveryDestinationUnLocationIDColumn;
    private DataColumn mDeliveryTransportCountryIDColumn;
    private DataColumn mDeliveryTransportModeIDColumn;
    private DataColumn mDeliveryDestinationShedIDColumn;
    private DataColumn mConsolidationReferenceColumn;
    private DataColumn mInternalReferenceColumn;
    private DataColumn mMasterDocumentColumn;
    private DataColumn mHouseDocumentColumn;
    private DataColumn mTransportIdentityColumn;
    private DataColumn mDepartureDateColumn;
    private DataColumn mMaximumGrossWeightColumn;
    private DataColumn mVesselColumn;
    private DataColumn mCloseOutDateTimeColumn;
    private DataColumn mMasterUcrColumn;
    private DataColumn mConsolidationStateDateTimeColumn;
    private DataColumn mNotesColumn;
    private DataColumn mMasterUcrCloseDateTimeColumn;
    private DataColumn mDeliveryDestinationDateColumn;
    private DataColumn mDeliveryTransportIdentityColumn;
    private DataColumn mHasCloseMucrBeenSentColumn;
    private DataColumn mCanCloseMucrBeSentColumn;
    private DataColumn mIsDeletedColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mRowVersionColumn;
    private DataColumn mTrailerNumberColumn;
    /// <summary>
    /// This is the last of the 39 cached columns. Its order matches the getters, the mapping
    /// entries and the caption assignments below, so a new column needs a field, a getter, an m.Add
    /// entry and a caption line.
    /// </summary>
    private DataColumn mLatestMessageLogIDColumn;

		#endregion // Column Fields

    #region Construction, Initialization, and Schema 

    /// <summary>
    /// ConsolidationDataTable constructor.
    /// </summary>
    public ConsolidationDataTable() {
    }

    ///<summary>For internal deserialization purposes.</summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2236:CallBaseClassMethodsOnISerializableTypes")]
    protected ConsolidationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <summary>
    /// DataTable calls this whenever it needs a new row, for example from NewRow or while loading
    /// data. Returning a Consolidation here makes every row in this table a Consolidation rather
    /// than a plain DataRow.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Consolidation(pRowBuilder);
    }

    /// <summary>
    /// This must name the same type that NewRowFromBuilder constructs. DataTable uses it as the row
    /// type, so a mismatch between the two would give rows of a type other than the one reported.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(Consolidation);
    }

		#endregion // Construction, Initialization, and Schema 

    #region Properties

    /// <summary>
    /// A constant key, so every instance of this table reports "default" to whatever in the base
    /// class or persistence layer reads DataSourceKeyName.
    /// </summary>
    public override String DataSourceKeyName {
      get {return "default";}
    }

    /// <summary>
    /// Each column getter follows this pattern. The first read calls GetColumn with the exact
    /// column name and true, stores the result and returns it. Later reads return the stored field
    /// without another lookup. If GetColumn ever returns null, nothing is cached, so the next read
    /// tries the lookup again.
    /// </summary>
    public DataColumn ConsolidationIDColumn {
      get {
        if (mConsolidationIDColumn != null) {
          return mConsolidationIDColumn;
        }
        // The string must match the column name in the table and in the mapping at
        // CreateTableMappingInfo. A spelling change here alone would look up a different column.
        mConsolidationIDColumn = GetColumn("ConsolidationID", true);
        return mConsolidationIDColumn;
      }
    }

    public DataColumn ConsolidationTypeIDColumn {
      get {
        if (mConsolidationTypeIDColumn != null) {
          return mConsolidationTypeIDColumn;
        }
        mConsolidationTypeIDColumn = GetColumn("ConsolidationTypeID", true);
        return mConsolidationTypeIDColumn;
      }
    }

    public DataColumn ConsolidationCategoryIDColumn {
      get {
        if (mConsolidationCategoryIDColumn != null) {
          return mConsolidationCategoryIDColumn;
        }
        mConsolidationCategoryIDColumn = GetColumn("ConsolidationCategoryID", true);
        return mConsolidationCategoryIDColumn;
      }
    }

    public DataColumn ConsolidationStateIDColumn {
      get {
        if (mConsolidationStateIDColumn != null) {
          return mConsolidationStateIDColumn;
        }
        mConsolidationStateIDColumn = GetColumn("ConsolidationStateID", true);
        return mConsolidationStateIDColumn;
      }
    }

    public DataColumn AirCarrierIDColumn {
      get {
        if (mAirCarrierIDColumn != null) {
          return mAirCarrierIDColumn;
        }
        mAirCarrierIDColumn = GetColumn("AirCarrierID", true);
        return mAirCarrierIDColumn;
      }
    }

    public DataColumn OceanCarrierIDColumn {
      get {
        if (mOceanCarrierIDColumn != null) {
          return mOceanCarrierIDColumn;
        }
        mOceanCarrierIDColumn = GetColumn("OceanCarrierID", true);
        return mOceanCarrierIDColumn;
      }
    }

    public DataColumn OriginUnLocationIDColumn {
      get {
        if (mOriginUnLocationIDColumn != null) {
          return mOriginUnLocationIDColumn;
        }
        mOriginUnLocationIDColumn = GetColumn("OriginUnLocationID", true);
        return mOriginUnLocationIDColumn;
      }
    }

    public DataColumn DestinationUnLocationIDColumn {
      get {
        if (mDestinationUnLocationIDColumn != null) {
          return mDestinationUnLocationIDColumn;
        }
        mDestinationUnLocationIDColumn = GetColumn("DestinationUnLocationID", true);
        return mDestinationUnLocationIDColumn;
      }
    }

    public DataColumn ConsignorAccountIDColumn {
      get {
        if (mConsignorAccountIDColumn != null) {
          return mConsignorAccountIDColumn;
        }
        mConsignorAccountIDColumn = GetColumn("ConsignorAccountID", true);
        return mConsignorAccountIDColumn;
      }
    }

    /// <summary>
    /// Consignor and consignee use separate columns and separate cache fields, so swapping the two
    /// names in either getter would silently return the wrong column.
    /// </summary>
    public DataColumn ConsigneeAccountIDColumn {
      get {
        if (mConsigneeAccountIDColumn != null) {
          return mConsigneeAccountIDColumn;
        }
        mConsigneeAccountIDColumn = GetColumn("ConsigneeAccountID", true);
        return mConsigneeAccountIDColumn;
      }
    }

    public DataColumn DeliveryDestinationUnLocationIDColumn {
      get {
        if (mDeliveryDestinationUnLocationIDColumn != null) {
          return mDeliveryDestinationUnLocationIDColumn;
        }
        mDeliveryDestinationUnLocationIDColumn = GetColumn("DeliveryDestinationUnLocationID", true);
        return mDeliveryDestinationUnLocationIDColumn;
      }
    }

    public DataColumn DeliveryTransportCountryIDColumn {
      get {
        if (mDeliveryTransportCountryIDColumn != null) {
          return mDeliveryTransportCountryIDColumn;
        }
        mDeliveryTransportCountryIDColumn = GetColumn("DeliveryTransportCountryID", true);
        return mDeliveryTransportCountryIDColumn;
      }
    }

    public DataColumn DeliveryTransportModeIDColumn {
      get {
        if (mDeliveryTransportModeIDColumn != null) {
          return mDeliveryTransportModeIDColumn;
        }
        mDeliveryTransportModeIDColumn = GetColumn("DeliveryTransportModeID", true);
        return mDeliveryTransportModeIDColumn;
      }
    }

    public DataColumn DeliveryDestinationShedIDColumn {
      get {
        if (mDeliveryDestinationShedIDColumn != null) {
          return mDeliveryDestinationShedIDColumn;
        }
        mDeliveryDestinationShedIDColumn = GetColumn("DeliveryDestinationShedID", true);
        return mDeliveryDestinationShedIDColumn;
      }
    }

    public DataColumn ConsolidationReferenceColumn {
      get {
        if (mConsolidationReferenceColumn != null) {
          return mConsolidationReferenceColumn;
        }
        mConsolidationReferenceColumn = GetColumn("ConsolidationReference", true);
        return mConsolidationReferenceColumn;
      }
    }

    public DataColumn InternalReferenceColumn {
      get {
        if (mInternalReferenceColumn != null) {
          return mInternalReferenceColumn;
        }
        mInternalReferenceColumn = GetColumn("InternalReference", true);
        return mInternalReferenceColumn;
      }
    }

    public DataColumn MasterDocumentColumn {
      get {
        if (mMasterDocumentColumn != null) {
          return mMasterDocumentColumn;
        }
        mMasterDocumentColumn = GetColumn("MasterDocument", true);
        return mMasterDocumentColumn;
      }
    }

    public DataColumn HouseDocumentColumn {
      get {
        if (mHouseDocumentColumn != null) {
          return mHouseDocumentColumn;
        }
        mHouseDocumentColumn = GetColumn("HouseDocument", true);
        return mHouseDocumentColumn;
      }
    }

    public DataColumn TransportIdentityColumn {
      get {
        if (mTransportIdentityColumn != null) {
          return mTransportIdentityColumn;
        }
        mTransportIdentityColumn = GetColumn("TransportIdentity", true);
        return mTransportIdentityColumn;
      }
    }

    public DataColumn DepartureDateColumn {
      get {
        if (mDepartureDateColumn != null) {
          return mDepartureDateColumn;
        }
        mDepartureDateColumn = GetColumn("DepartureDate", true);
        return mDepartureDateColumn;
      }
    }

    /// <summary>
    /// The getter only locates the column. The column's data type and any limits come from wherever
    /// the column was created, not from this class.
    /// </summary>
    public DataColumn MaximumGrossWeightColumn {
      get {
        if (mMaximumGrossWeightColumn != null) {
          return mMaximumGrossWeightColumn;
        }
        mMaximumGrossWeightColumn = GetColumn("MaximumGrossWeight", true);
        return mMaximumGrossWeightColumn;
      }
    }

    public DataColumn VesselColumn {
      get {
        if (mVesselColumn != null) {
          return mVesselColumn;
        }
        mVesselColumn = GetColumn("Vessel", true);
        return mVesselColumn;
      }
    }

    public DataColumn CloseOutDateTimeColumn {
      get {
        if (mCloseOutDateTimeColumn != null) {
          return mCloseOutDateTimeColumn;
        }
        mCloseOutDateTimeColumn = GetColumn("CloseOutDateTime", true);
        return mCloseOutDateTimeColumn;
      }
    }

    public DataColumn MasterUcrColumn {
      get {
        if (mMasterUcrColumn != null) {
          return mMasterUcrColumn;
        }
        mMasterUcrColumn = GetColumn("MasterUcr", true);
        return mMasterUcrColumn;
      }
    }

    public DataColumn ConsolidationStateDateTimeColumn {
      get {
        if (mConsolidationStateDateTimeColumn != null) {
          return mConsolidationStateDateTimeColumn;
        }
        mConsolidationStateDateTimeColumn = GetColumn("ConsolidationStateDateTime", true);
        return mConsolidationStateDateTimeColumn;
      }
    }

    public DataColumn NotesColumn {
      get {
        if (mNotesColumn != null) {
          return mNotesColumn;
        }
        mNotesColumn = GetColumn("Notes", true);
        return mNotesColumn;
      }
    }

    public DataColumn MasterUcrCloseDateTimeColumn {
      get {
        if (mMasterUcrCloseDateTimeColumn != null) {
          return mMasterUcrCloseDateTimeColumn;
        }
        mMasterUcrCloseDateTimeColumn = GetColumn("MasterUcrCloseDateTime", true);
        return mMasterUcrCloseDateTimeColumn;
      }
    }

    public DataColumn DeliveryDestinationDateColumn {
      get {
        if (mDeliveryDestinationDateColumn != null) {
          return mDeliveryDestinationDateColumn;
        }
        mDeliveryDestinationDateColumn = GetColumn("DeliveryDestinationDate", true);
        return mDeliveryDestinationDateColumn;
      }
    }

    public DataColumn DeliveryTransportIdentityColumn {
      get {
        if (mDeliveryTransportIdentityColumn != null) {
          return mDeliveryTransportIdentityColumn;
        }
        mDeliveryTransportIdentityColumn = GetColumn("DeliveryTransportIdentity", true);
        return mDeliveryTransportIdentityColumn;
      }
    }

    /// <summary>
    /// HasCloseMucrBeenSent and CanCloseMucrBeSent are two independent columns with separate cache
    /// fields. Nothing in this class links their values.
    /// </summary>
    public DataColumn HasCloseMucrBeenSentColumn {
      get {
        if (mHasCloseMucrBeenSentColumn != null) {
          return mHasCloseMucrBeenSentColumn;
        }
        mHasCloseMucrBeenSentColumn = GetColumn("HasCloseMucrBeenSent", true);
        return mHasCloseMucrBeenSentColumn;
      }
    }

    public DataColumn CanCloseMucrBeSentColumn {
      get {
        if (mCanCloseMucrBeSentColumn != null) {
          return mCanCloseMucrBeSentColumn;
        }
        mCanCloseMucrBeSentColumn = GetColumn("CanCloseMucrBeSent", true);
        return mCanCloseMucrBeSentColumn;
      }
    }

    /// <summary>
    /// IsDeleted is exposed like any other column. This class applies no filtering on it; any
    /// exclusion of deleted rows happens elsewhere.
    /// </summary>
    public DataColumn IsDeletedColumn {
      get {
        if (mIsDeletedColumn != null) {
          return mIsDeletedColumn;
        }
        mIsDeletedColumn = GetColumn("IsDeleted", true);
        return mIsDeletedColumn;
      }
    }

    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null) {
          return mModifiedOnColumn;
        }
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null) {
          return mModifiedByColumn;
        }
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null) {
          return mCreatedOnColumn;
        }
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null) {
          return mCreatedByColumn;
        }
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    /// <summary>
    /// This is the column named as ConcurrencyColumnName in the mapping and given the
    /// "RowVersion+1" update expression in UpdateTableMappingInfo. Renaming it means changing all
    /// three places together.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    public DataColumn TrailerNumberColumn {
      get {
        if (mTrailerNumberColumn != null) {
          return mTrailerNumberColumn;
        }
        mTrailerNumberColumn = GetColumn("TrailerNumber", true);
        return mTrailerNumberColumn;
      }
    }

    /// <summary>
    /// Like every getter above, reading this property has the side effect of filling its cache
    /// field, which InitColumnProperties relies on when it sets captions.
    /// </summary>
    public DataColumn LatestMessageLogIDColumn {
      get {
        if (mLatestMessageLogIDColumn != null) {
          return mLatestMessageLogIDColumn;
        }
        mLatestMessageLogIDColumn = GetColumn("LatestMessageLogID", true);
        return mLatestMessageLogIDColumn;
      }
    }

    #endregion // Properties

    #region TableMappingInfo  

    /// <summary>
    /// Creates mapping information between this table and a database table.
    /// </summary>
    /// <returns>The newly created <see cref="TableMappingInfo"/>.</returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      // The mapping object is built around this table instance, and the settings below describe
      // the database side that the rows load from and save to.
      RdbTableMappingInfo mapping = new RdbTableMappingInfo(this);
      // Owner and table name are both set to "Consolidation". The two values are independent, so a
      // different owner or schema name would be changed here only.
      mapping.SourceOwnerName = "Consolidation";
      mapping.SourceTableName = "Consolidation";
      // The column named here is the one used for concurrency on this table. It must also appear
      // among the mapped columns below, which it does as "RowVersion".
      mapping.ConcurrencyColumnName = "RowVersion";
      // Source columns are given as "*" rather than listed, while the explicit ColumnMappings
      // below still fix how each source column pairs with a table column.
      mapping.SourceColumnNames = "*";

      // A short alias for the ADO.NET column mapping collection, used for the 39 Add calls that
      // follow.
      var m = mapping.TableMapping.ColumnMappings;
      // Cleared first so the collection holds exactly the pairs added below, with no entries left
      // from an earlier build of the mapping.
      m.Clear();

      // Each Add pairs a source (database) column name with a DataTable column name. Here the two
      // names are always identical, so a renamed database column needs the first argument changed
      // while the getter strings stay as they are.
      m.Add("ConsolidationID", "ConsolidationID");
      m.Add("ConsolidationTypeID", "ConsolidationTypeID");
      m.Add("ConsolidationCategoryID", "ConsolidationCategoryID");
      m.Add("ConsolidationStateID", "ConsolidationStateID");
      m.Add("AirCarrierID", "AirCarrierID");
      m.Add("OceanCarrierID", "OceanCarrierID");
      m.Add("OriginUnLocationID", "OriginUnLocationID");
      m.Add("DestinationUnLocationID", "DestinationUnLocationID");
      m.Add("ConsignorAccountID", "ConsignorAccountID");
      m.Add("ConsigneeAccountID", "ConsigneeAccountID");
      m.Add("DeliveryDestinationUnLocationID", "DeliveryDestinationUnLocationID");
      m.Add("DeliveryTransportCountryID", "DeliveryTransportCountryID");
      m.Add("DeliveryTransportModeID", "DeliveryTransportModeID");
      m.Add("DeliveryDestinationShedID", "DeliveryDestinationShedID");
      m.Add("ConsolidationReference", "ConsolidationReference");
      m.Add("InternalReference", "InternalReference");
      m.Add("MasterDocument", "MasterDocument");
      m.Add("HouseDocument", "HouseDocument");
      m.Add("TransportIdentity", "TransportIdentity");
      m.Add("DepartureDate", "DepartureDate");
      m.Add("MaximumGrossWeight", "MaximumGrossWeight");
      m.Add("Vessel", "Vessel");
      m.Add("CloseOutDateTime", "CloseOutDateTime");
      m.Add("MasterUcr", "MasterUcr");
      m.Add("ConsolidationStateDateTime", "ConsolidationStateDateTime");
      m.Add("Notes", "Notes");
      m.Add("MasterUcrCloseDateTime", "MasterUcrCloseDateTime");
      m.Add("DeliveryDestinationDate", "DeliveryDestinationDate");
      m.Add("DeliveryTransportIdentity", "DeliveryTransportIdentity");
      m.Add("HasCloseMucrBeenSent", "HasCloseMucrBeenSent");
      m.Add("CanCloseMucrBeSent", "CanCloseMucrBeSent");
      m.Add("IsDeleted", "IsDeleted");
      m.Add("ModifiedOn", "ModifiedOn");
      m.Add("ModifiedBy", "ModifiedBy");
      m.Add("CreatedOn", "CreatedOn");
      m.Add("CreatedBy", "CreatedBy");
      // RowVersion is mapped like any other column, so its current value is read into the row and
      // is available for the concurrency check set up above.
      m.Add("RowVersion", "RowVersion");
      m.Add("TrailerNumber", "TrailerNumber");
      // The last of 39 mappings, one for each cached column field, in the same order as the field
      // declarations.
      m.Add("LatestMessageLogID", "LatestMessageLogID");

      // The caller receives the mapping fully configured; nothing else in this class changes it
      // except UpdateTableMappingInfo.
      return mapping;
    }

    /// <summary>
    /// The base update runs first, and the RowVersion entry is assigned after it returns. This
    /// order means whatever the base placed under that key is overwritten by the increment
    /// expression. Reversing the two lines would let the base have the final say.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // The value stored for RowVersion is the expression text "RowVersion+1" rather than a plain
      // column name, pairing the increment with the concurrency column chosen in
      // CreateTableMappingInfo.
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }

    /// <summary>
    /// The base initialisation runs before any caption is set, so captions assigned here are the
    /// final values unless something runs later. Each caption line reads a column property, which
    /// also fills every cache field, so after this method all 39 fields are non-null, provided each
    /// GetColumn call found its column.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      // Set Column Captions

      ConsolidationIDColumn.Caption = "ConsolidationID";
      // Each caption is set to the bare column name, with no spacing or wording changes. Display
      // text is therefore identical to the mapped database name.
      ConsolidationTypeIDColumn.Caption = "ConsolidationTypeID";
      ConsolidationCategoryIDColumn.Caption = "ConsolidationCategoryID";
      ConsolidationStateIDColumn.Caption = "ConsolidationStateID";
      AirCarrierIDColumn.Caption = "AirCarrierID";
      OceanCarrierIDColumn.Caption = "OceanCarrierID";
      // UnLocation columns, like the other ID columns, get captions that keep their ID suffix
      // unchanged.
      OriginUnLocationIDColumn.Caption = "OriginUnLocationID";
      DestinationUnLocationIDColumn.Caption = "DestinationUnLocationID";
      ConsignorAccountIDColumn.Caption = "ConsignorAccountID";
      ConsigneeAccountIDColumn.Caption = "ConsigneeAccountID";
      DeliveryDestinationUnLocationIDColumn.Caption = "DeliveryDestinationUnLocationID";
      DeliveryTransportCountryIDColumn.Caption = "DeliveryTransportCountryID";
      DeliveryTransportModeIDColumn.Caption = "DeliveryTransportModeID";
      DeliveryDestinationShedIDColumn.Caption = "DeliveryDestinationShedID";
      ConsolidationReferenceColumn.Caption = "ConsolidationReference";
      InternalReferenceColumn.Caption = "InternalReference";
      MasterDocumentColumn.Caption = "MasterDocument";
      HouseDocumentColumn.Caption = "HouseDocument";
      TransportIdentityColumn.Caption = "TransportIdentity";
      // Date and date-time columns receive captions only. No format or kind is set on the column
      // in this class.
      DepartureDateColumn.Caption = "DepartureDate";
      MaximumGrossWeightColumn.Caption = "MaximumGrossWeight";
      VesselColumn.Caption = "Vessel";
      CloseOutDateTimeColumn.Caption = "CloseOutDateTime";
      MasterUcrColumn.Caption = "MasterUcr";
      ConsolidationStateDateTimeColumn.Caption = "ConsolidationStateDateTime";
      NotesColumn.Caption = "Notes";
      MasterUcrCloseDateTimeColumn.Caption = "MasterUcrCloseDateTime";
      DeliveryDestinationDateColumn.Caption = "DeliveryDestinationDate";
      DeliveryTransportIdentityColumn.Caption = "DeliveryTransportIdentity";
      // The two Mucr flag columns get captions matching their names exactly, keeping them
      // distinguishable when shown side by side.
      HasCloseMucrBeenSentColumn.Caption = "HasCloseMucrBeenSent";
      CanCloseMucrBeSentColumn.Caption = "CanCloseMucrBeSent";
      IsDeletedColumn.Caption = "IsDeleted";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      // The concurrency column also receives a caption, so it is treated like any data column for
      // display purposes.
      RowVersionColumn.Caption = "RowVersion";
      TrailerNumberColumn.Caption = "TrailerNumber";
      // The last caption assignment. A column added to the mapping but left out of this list keeps
      // whatever caption it had before, and its cache field is not filled by this method.
      LatestMessageLogIDColumn.Caption = "LatestMessageLogID";
    }

		#endregion // TableMapping 
	}
}
#pragma warning restore 1591
