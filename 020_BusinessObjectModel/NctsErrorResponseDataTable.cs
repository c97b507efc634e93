/*
 * Describes the NctsErrorResponse table to ADO.NET and to the persistence layer. It builds
 * NctsErrorResponse rows, maps nine columns one-to-one onto source columns of the Ncts owner's
 * NctsErrorResponse table, and exposes each column through a property cached on first use. The
 * column properties, CreateTableMappingInfo and InitColumnProperties all repeat the same nine
 * names, so adding or renaming a column means changing all three together.
 */
using System;
using System.Data;
using System.Data.Common;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// DataTable class for the NctsErrorResponse table.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class NctsErrorResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// These column caches stay null until the matching property first resolves them by name.
    /// </summary>
    private DataColumn mNctsErrorResponseIDColumn;
    private DataColumn mNctsDeclarationIDColumn;
    private DataColumn mArrivalIDColumn;
    private DataColumn mNctsUnloadingRemarksIDColumn;
    private DataColumn mNctsDeclarationTypeIDColumn;
    private DataColumn mMrnColumn;
    private DataColumn mRejectionDateColumn;
    private DataColumn mActionToBeTakenColumn;
    private DataColumn mRejectionReasonColumn;

    /// <summary>
    /// The cache fields start null, so the first access to each column property performs the
    /// lookup.
    /// </summary>
    public NctsErrorResponseDataTable()
      : base() {
    }
    
    /// <summary>
    /// This is the deserialization constructor. The cached column fields stay null here and are
    /// resolved again on first access.
    /// </summary>
    protected NctsErrorResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo,pContext) {
    }

    /// <summary>
    /// Overrides the DataTable row factory so that every row this table creates is an
    /// NctsErrorResponse; GetRowType below names the same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new NctsErrorResponse(pRowBuilder);
    }

    /// <summary>
    /// Reports the same type that NewRowFromBuilder constructs.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(NctsErrorResponse);
    }

    public override string DataSourceKeyName {
      get {
        // Every instance of this table reports the same key name.
        return "default";
      }
    }

    /// <summary>
    /// Looks the column up by name once and then reuses it. Every column property here calls
    /// GetColumn with its second argument set to true.
    /// </summary>
    public DataColumn NctsErrorResponseIDColumn {
      get {
        if (mNctsErrorResponseIDColumn != null) {
          return mNctsErrorResponseIDColumn;
        }
        // A repeat call finds the field set and skips this lookup.
        mNctsErrorResponseIDColumn = GetColumn("NctsErrorResponseID", true);
        return mNctsErrorResponseIDColumn;
      }
    }

    public DataColumn NctsDeclarationIDColumn {
      get {
        if (mNctsDeclarationIDColumn != null) {
          return mNctsDeclarationIDColumn;
        }
        mNctsDeclarationIDColumn = GetColumn("NctsDeclarationID", true);
        return mNctsDeclarationIDColumn;
      }
    }

    public DataColumn ArrivalIDColumn {
      get {
        if (mArrivalIDColumn != null) {
          return mArrivalIDColumn;
        }
        mArrivalIDColumn = GetColumn("ArrivalID", true);
        return mArrivalIDColumn;
      }
    }

    public DataColumn NctsUnloadingRemarksIDColumn {
      get {
        if (mNctsUnloadingRemarksIDColumn != null) {
          return mNctsUnloadingRemarksIDColumn;
        }
        mNctsUnloadingRemarksIDColumn = GetColumn("NctsUnloadingRemarksID", true);
        return mNctsUnloadingRemarksIDColumn;
      }
    }

    public DataColumn NctsDeclarationTypeIDColumn {
      get {
        if (mNctsDeclarationTypeIDColumn != null) {
          return mNctsDeclarationTypeIDColumn;
        }
        mNctsDeclarationTypeIDColumn = GetColumn("NctsDeclarationTypeID", true);
        return mNctsDeclarationTypeIDColumn;
      }
    }

    public DataColumn MrnColumn {
      get {
        if (mMrnColumn != null) {
          return mMrnColumn;
        }
        mMrnColumn = GetColumn("Mrn", true);
        return mMrnColumn;
      }
    }

    public DataColumn RejectionDateColumn {
      get {
        if (mRejectionDateColumn != null) {
          return mRejectionDateColumn;
        }
        mRejectionDateColumn = GetColumn("RejectionDate", true);
        return mRejectionDateColumn;
      }
    }

    public DataColumn ActionToBeTakenColumn {
      get {
        if (mActionToBeTakenColumn != null) {
          return mActionToBeTakenColumn;
        }
        mActionToBeTakenColumn = GetColumn("ActionToBeTaken", true);
        return mActionToBeTakenColumn;
      }
    }

    public DataColumn RejectionReasonColumn {
      get {
        if (mRejectionReasonColumn != null) {
          return mRejectionReasonColumn;
        }
        mRejectionReasonColumn = GetColumn("RejectionReason", true);
        return mRejectionReasonColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      // The mapping info is built fresh on each call, with owner, table and column settings set
      // before the mappings are filled in.
      RdbTableMappingInfo lInfo = new RdbTableMappingInfo(this);
      lInfo.SourceOwnerName = "Ncts";
      lInfo.SourceTableName = "NctsErrorResponse";
      lInfo.ConcurrencyColumnName = "";
      lInfo.SourceColumnNames = "*";
      DataColumnMappingCollection lMappings = lInfo.TableMapping.ColumnMappings;
      // Clearing first drops any mappings the new info already holds, so the table maps exactly
      // the nine identical name pairs added below.
      lMappings.Clear();
      lMappings.Add("NctsErrorResponseID", "NctsErrorResponseID");
      lMappings.Add("NctsDeclarationID", "NctsDeclarationID");
      lMappings.Add("ArrivalID", "ArrivalID");
      lMappings.Add("NctsUnloadingRemarksID", "NctsUnloadingRemarksID");
      lMappings.Add("NctsDeclarationTypeID", "NctsDeclarationTypeID");
      lMappings.Add("Mrn", "Mrn");
      lMappings.Add("RejectionDate", "RejectionDate");
      lMappings.Add("ActionToBeTaken", "ActionToBeTaken");
      lMappings.Add("RejectionReason", "RejectionReason");
      return lInfo;
    }

    protected override void UpdateTableMappingInfo() {
      // Metadata is static, so mappings could be updated here, but this 
      // generally should not be done, as it will slow all database operations.
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Calls the base first, then sets each caption to the column's own name. Touching each
    /// property here also fills every column cache field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      NctsErrorResponseIDColumn.Caption = "NctsErrorResponseID";
      NctsDeclarationIDColumn.Caption = "NctsDeclarationID";
      ArrivalIDColumn.Caption = "ArrivalID";
      NctsUnloadingRemarksIDColumn.Caption = "NctsUnloadingRemarksID";
      NctsDeclarationTypeIDColumn.Caption = "NctsDeclarationTypeID";
      MrnColumn.Caption = "Mrn";
      RejectionDateColumn.Caption = "RejectionDate";
      ActionToBeTakenColumn.Caption = "ActionToBeTaken";
      RejectionReasonColumn.Caption = "RejectionReason";
    }

  }
} // namespace
