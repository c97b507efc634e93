/*
 * Table class for declaration-type rows. It creates NctsDeclarationType rows and caches the three
 * DataColumn objects that the row properties use. CreateTableMappingInfo binds the rows to the
 * NctsDeclarationType table under owner "Ncts", with each column mapped to a source column of the
 * same name. InitColumnProperties sets the captions after the base setup.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
using FensaFen.Util;
    

  [Serializable][BindingBrowsable(false)]public class NctsDeclarationTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Caches filled on first access by the column properties below; they start out null.
    /// </summary>
    private System.Data.DataColumn mNctsDeclarationTypeIDColumn;
    private System.Data.DataColumn mCodeColumn;
    private System.Data.DataColumn mDescriptionColumn;
    

    public NctsDeclarationTypeDataTable() {}
    protected NctsDeclarationTypeDataTable(SerializationInfo pInfo, StreamingContext pContext): base(pInfo, pContext){}

     protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Must agree with GetRowType: both name NctsDeclarationType, the concrete subclass of
      // NctsDeclarationTypeDataRow.
      return new NctsDeclarationType(pRowBuilder);
    }

    protected override System.Type GetRowType() {
      return typeof(NctsDeclarationType);
    }

    public override string DataSourceKeyName{
      get { return "default";}
    }

    // Column 'CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationType.NctsDeclarationTypeID'
    public System.Data.DataColumn NctsDeclarationTypeIDColumn  {
      get {
            if (this.mNctsDeclarationTypeIDColumn != null) {
              return this.mNctsDeclarationTypeIDColumn;
            }
            this.mNctsDeclarationTypeIDColumn = base.GetColumn("NctsDeclarationTypeID", true);
            return this.mNctsDeclarationTypeIDColumn;
      }
    }

    // Column 'CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationType.Code'
    public System.Data.DataColumn CodeColumn  {
      get {
            if (this.mCodeColumn != null) {
              return this.mCodeColumn;
            }
            this.mCodeColumn = base.GetColumn("Code", true);
            return this.mCodeColumn;
      }
    }

    // Column 'CYRETIX.Sequoia.BusinessObjectModel.NctsDeclarationType.Description'
    public System.Data.DataColumn DescriptionColumn  {
      get {
            if (this.mDescriptionColumn != null) {
              return this.mDescriptionColumn;
            }
            this.mDescriptionColumn = base.GetColumn("Description", true);
            return this.mDescriptionColumn;
      }
    }
    
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Ncts" ;
      info.SourceTableName = "NctsDeclarationType" ;
      info.ConcurrencyColumnName = "" ;
      info.SourceColumnNames = "*";
      DataColumnMappingCollection cols = info.TableMapping.ColumnMappings;
      // Cleared first so the mapping holds exactly these three pairs, whatever the new info object
      // held before.
      cols.Clear();
      cols.Add("NctsDeclarationTypeID","NctsDeclarationTypeID");
      cols.Add("Code","Code");
      cols.Add("Description","Description");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// The base runs first, so these caption assignments come after anything it sets.
    /// </summary>
    public override void InitColumnProperties()  {
      base.InitColumnProperties();


      this.NctsDeclarationTypeIDColumn.Caption = "NctsDeclarationTypeID";
      this.CodeColumn.Caption = "Code";
      this.DescriptionColumn.Caption = "Description";
    }

  } // NctsDeclarationTypeDataTable
  
}
