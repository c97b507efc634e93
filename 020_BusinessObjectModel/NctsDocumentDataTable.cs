/*
 * Table class for document rows. NewRowFromBuilder and GetRowType both name NctsDocument, the
 * concrete subclass of NctsDocumentDataRow. Five DataColumn fields act as lazy caches behind the
 * column properties that the row's getters and setters call on every access.
 * CreateTableMappingInfo binds the table to NctsDocument under owner "Ncts", and maps each of the
 * five columns to a source column of the same name. InitColumnProperties sets captions equal to
 * the column names once the base setup has run.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
using FensaFen.Util;
    

  [Serializable][BindingBrowsable(false)]public class NctsDocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Each field stays null until its property first runs, then holds the column that
    /// base.GetColumn returned.
    /// </summary>
    private System.Data.DataColumn mNctsDocumentIDColumn;
    private System.Data.DataColumn mNctsDeclarationItemIDColumn;
    private System.Data.DataColumn mNctsProducedDocumentCodeIDColumn;
    private System.Data.DataColumn mReferenceColumn;
    private System.Data.DataColumn mOtherInformationColumn;
    

    public NctsDocumentDataTable() {}
    protected NctsDocumentDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext){}

     protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // The concrete NctsDocument row is created here; the abstract NctsDocumentDataRow cannot be
      // created directly.
      return new NctsDocument(pRowBuilder);
    }

    protected override System.Type GetRowType() {
      return typeof(NctsDocument);
    }

    public override string DataSourceKeyName{
      // Returns the fixed key "default"; both tables in this document use the same value.
      get { return "default";}
    }

    // Column 'CYRETIX.Sequoia.BusinessObjectModel.NctsDocument.NctsDocumentID'
    public System.Data.DataColumn NctsDocumentIDColumn  {
      get {
            if (this.mNctsDocumentIDColumn != null) {
              return this.mNctsDocumentIDColumn;
            }
            this.mNctsDocumentIDColumn = base.GetColumn("NctsDocumentID", true);
            return this.mNctsDocumentIDColumn;
      }
    }

    // Column 'CYRETIX.Sequoia.BusinessObjectModel.NctsDocument.NctsDeclarationItemID'
    public System.Data.DataColumn NctsDeclarationItemIDColumn  {
      get {
            if (this.mNctsDeclarationItemIDColumn != null) {
              return this.mNctsDeclarationItemIDColumn;
            }
            this.mNctsDeclarationItemIDColumn = base.GetColumn("NctsDeclarationItemID", true);
            return this.mNctsDeclarationItemIDColumn;
      }
    }

    // Column 'CYRETIX.Sequoia.BusinessObjectModel.NctsDocument.NctsProducedDocumentCodeID'
    public System.Data.DataColumn NctsProducedDocumentCodeIDColumn  {
      get {
            if (this.mNctsProducedDocumentCodeIDColumn != null) {
              return this.mNctsProducedDocumentCodeIDColumn;
            }
            this.mNctsProducedDocumentCodeIDColumn = base.GetColumn("NctsProducedDocumentCodeID", true);
            return this.mNctsProducedDocumentCodeIDColumn;
      }
    }

    // Column 'CYRETIX.Sequoia.BusinessObjectModel.NctsDocument.Reference'
    public System.Data.DataColumn ReferenceColumn  {
      get {
            if (this.mReferenceColumn != null) {
              return this.mReferenceColumn;
            }
            this.mReferenceColumn = base.GetColumn("Reference", true);
            return this.mReferenceColumn;
      }
    }

    // Column 'CYRETIX.Sequoia.BusinessObjectModel.NctsDocument.OtherInformation'
    public System.Data.DataColumn OtherInformationColumn  {
      get {
            if (this.mOtherInformationColumn != null) {
              return this.mOtherInformationColumn;
            }
            this.mOtherInformationColumn = base.GetColumn("OtherInformation", true);
            return this.mOtherInformationColumn;
      }
    }
    
    protected override TableMappingInfo CreateTableMappingInfo() {
      // Source owner "Ncts" and table "NctsDocument"; SourceColumnNames is set to "*".
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Ncts" ;
      info.SourceTableName = "NctsDocument" ;
      info.ConcurrencyColumnName = "" ;
      info.SourceColumnNames = "*";
      DataColumnMappingCollection cols = info.TableMapping.ColumnMappings;
      // Clear comes before the Adds, so the mapping ends with exactly five identical-name pairs,
      // from NctsDocumentID to OtherInformation.
      cols.Clear();
      cols.Add("NctsDocumentID","NctsDocumentID");
      cols.Add("NctsDeclarationItemID","NctsDeclarationItemID");
      cols.Add("NctsProducedDocumentCodeID","NctsProducedDocumentCodeID");
      cols.Add("Reference","Reference");
      cols.Add("OtherInformation","OtherInformation");
      return info;
    }

    /// <summary>
    /// Adds nothing to the base behaviour; it is kept as an override point.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties()  {
      // The base runs first, and then each caption is set to its column name, so these assignments
      // come after anything the base sets.
      base.InitColumnProperties();


      this.NctsDocumentIDColumn.Caption = "NctsDocumentID";
      this.NctsDeclarationItemIDColumn.Caption = "NctsDeclarationItemID";
      this.NctsProducedDocumentCodeIDColumn.Caption = "NctsProducedDocumentCodeID";
      this.ReferenceColumn.Caption = "Reference";
      this.OtherInformationColumn.Caption = "OtherInformation";
    }

  } // NctsDocumentDataTable
  
}
