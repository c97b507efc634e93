/*
 * Describes the relational WarehousingResponse table under the source owner "Declaration" as a
 * typed System.Data table whose rows are WarehousingResponse objects. Nineteen column properties
 * each look up their DataColumn by name on first use and keep it in a private field, so later
 * reads skip the lookup. CreateTableMappingInfo ties the table to its source and maps every column
 * onto a source column of the same name. InitColumnProperties sets each column's caption to that
 * same name. The two row-factory overrides make rows built by the table carry the
 * WarehousingResponse type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Runtime.Serialization;
    using System.Security.AccessControl;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;

    /// <summary>
    /// The WarehousingResponseDataTable class defines structure and behavior of the 'WarehousingResponse' table.
    /// It implements the <see cref="FensaFen.Persistence.Rdb.IRdbTable"/> interface.
    /// </summary>  
    [Serializable]
    [FensaFen.Util.BindingBrowsable(false)]
    public class WarehousingResponseDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
      /// <summary>
      /// Holds the column found by WarehousingResponseIDColumn. Each of the nineteen fields here
      /// starts null, including after either constructor, and is filled only by its own property on
      /// first read.
      /// </summary>
      private System.Data.DataColumn mWarehousingResponseIDColumn;
      private System.Data.DataColumn mPremisesCodeColumn;
      private System.Data.DataColumn mPremisesNameColumn;
      private System.Data.DataColumn mPremisesStreetColumn;
      private System.Data.DataColumn mPremisesStreet2Column;
      private System.Data.DataColumn mPremisesStreet3Column;
      private System.Data.DataColumn mPremisesStreet4Column;
      private System.Data.DataColumn mPremisesCityColumn;
      private System.Data.DataColumn mPremisesPostCodeColumn;
      private System.Data.DataColumn mPremisesCountryCodeColumn;
      private System.Data.DataColumn mSpoffNameColumn;
      private System.Data.DataColumn mSpoffCodeColumn;
      private System.Data.DataColumn mSpoffStreetColumn;
      private System.Data.DataColumn mSpoffStreet2Column;
      private System.Data.DataColumn mSpoffStreet3Column;
      private System.Data.DataColumn mSpoffStreet4Column;
      private System.Data.DataColumn mSpoffCityColumn;
      private System.Data.DataColumn mSpoffPostCodeColumn;
      private System.Data.DataColumn mSpoffCountryCodeColumn;

      #region Ctors .....................................................
    
      /// <summary>
      /// Default ctor.
      /// </summary>
      public WarehousingResponseDataTable() {
      }

      /// <summary>
      /// Deserialize ctor.
      /// </summary>
      protected WarehousingResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
      }
      #endregion
      
      #region Protected/internal Methods ...............................

      /// <summary>
      /// Construct a new WarehousingResponse row. For internal use only.
      /// </summary> 
      protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
        // DataTable calls this whenever it builds a row, for example from NewRow or while loading
        // data, so rows this table creates are WarehousingResponse instances rather than plain
        // DataRow objects. The builder is passed straight through because only the table can
        // supply a valid one.
        return new WarehousingResponse(pRowBuilder);
      }

      /// <summary>
      /// For internal use only.
      /// </summary> 
      protected override Type GetRowType() {
        // Must name the same class that NewRowFromBuilder creates, since DataTable relies on this
        // type wherever it needs the row type, such as when it makes typed row arrays. If the two
        // disagreed, those arrays could not hold the rows the table actually builds.
        return typeof(WarehousingResponse);
      }

      #endregion

      #region public properties

      /// <summary>
      /// Returns the same fixed key for every instance, with no choice made per call or per row.
      /// </summary>
      public override string DataSourceKeyName { get { return "default"; } }

      /// <summary>
      /// On the first read the null check fails, GetColumn resolves the column by its name, and the
      /// result is stored. Later reads return the stored reference without calling GetColumn again.
      /// If GetColumn yields null, the field stays null and the next read repeats the lookup. Every
      /// column property below follows this pattern, each with its own field and name.
      /// </summary>
      public System.Data.DataColumn WarehousingResponseIDColumn {
        get {
          if (mWarehousingResponseIDColumn != null) return mWarehousingResponseIDColumn;
          mWarehousingResponseIDColumn = GetColumn("WarehousingResponseID", true);
          return mWarehousingResponseIDColumn;
        }
      }

      /// <summary>
      /// Each name string matches the property name without its Column suffix, here "PremisesCode".
      /// Renaming a column means changing the field, the property, the string, the mapping and the
      /// caption together.
      /// </summary>
      public System.Data.DataColumn PremisesCodeColumn {
        get {
          if (mPremisesCodeColumn != null) return mPremisesCodeColumn;
          mPremisesCodeColumn = GetColumn("PremisesCode", true);
          return mPremisesCodeColumn;
        }
      }

      public System.Data.DataColumn PremisesNameColumn {
        get {
          if (mPremisesNameColumn != null) return mPremisesNameColumn;
          mPremisesNameColumn = GetColumn("PremisesName", true);
          return mPremisesNameColumn;
        }
      }

      public System.Data.DataColumn PremisesStreetColumn {
        get {
          if (mPremisesStreetColumn != null) return mPremisesStreetColumn;
          mPremisesStreetColumn = GetColumn("PremisesStreet", true);
          return mPremisesStreetColumn;
        }
      }

      public System.Data.DataColumn PremisesStreet2Column {
        get {
          if (mPremisesStreet2Column != null) return mPremisesStreet2Column;
          mPremisesStreet2Column = GetColumn("PremisesStreet2", true);
          return mPremisesStreet2Column;
        }
      }

      public System.Data.DataColumn PremisesStreet3Column {
        get {
          if (mPremisesStreet3Column != null) return mPremisesStreet3Column;
          mPremisesStreet3Column = GetColumn("PremisesStreet3", true);
          return mPremisesStreet3Column;
        }
      }

      public System.Data.DataColumn PremisesStreet4Column {
        get {
          if (mPremisesStreet4Column != null) return mPremisesStreet4Column;
          mPremisesStreet4Column = GetColumn("PremisesStreet4", true);
          return mPremisesStreet4Column;
        }
      }

      public System.Data.DataColumn PremisesCityColumn {
        get {
          if (mPremisesCityColumn != null) return mPremisesCityColumn;
          mPremisesCityColumn = GetColumn("PremisesCity", true);
          return mPremisesCityColumn;
        }
      }

      public System.Data.DataColumn PremisesPostCodeColumn {
        get {
          if (mPremisesPostCodeColumn != null) return mPremisesPostCodeColumn;
          mPremisesPostCodeColumn = GetColumn("PremisesPostCode", true);
          return mPremisesPostCodeColumn;
        }
      }

      public System.Data.DataColumn PremisesCountryCodeColumn {
        get {
          if (mPremisesCountryCodeColumn != null) return mPremisesCountryCodeColumn;
          mPremisesCountryCodeColumn = GetColumn("PremisesCountryCode", true);
          return mPremisesCountryCodeColumn;
        }
      }

      /// <summary>
      /// The Spoff group mirrors the premises group with nine columns, but declares its name column
      /// before its code column. The order of declaration has no effect, because each column is
      /// found by name.
      /// </summary>
      public System.Data.DataColumn SpoffNameColumn {
        get {
          if (mSpoffNameColumn != null) return mSpoffNameColumn;
          mSpoffNameColumn = GetColumn("SpoffName", true);
          return mSpoffNameColumn;
        }
      }

      public System.Data.DataColumn SpoffCodeColumn {
        get {
          if (mSpoffCodeColumn != null) return mSpoffCodeColumn;
          mSpoffCodeColumn = GetColumn("SpoffCode", true);
          return mSpoffCodeColumn;
        }
      }

      public System.Data.DataColumn SpoffStreetColumn {
        get {
          if (mSpoffStreetColumn != null) return mSpoffStreetColumn;
          mSpoffStreetColumn = GetColumn("SpoffStreet", true);
          return mSpoffStreetColumn;
        }
      }

      public System.Data.DataColumn SpoffStreet2Column {
        get {
          if (mSpoffStreet2Column != null) return mSpoffStreet2Column;
          mSpoffStreet2Column = GetColumn("SpoffStreet2", true);
          return mSpoffStreet2Column;
        }
      }

      public System.Data.DataColumn SpoffStreet3Column {
        get {
          if (mSpoffStreet3Column != null) return mSpoffStreet3Column;
          mSpoffStreet3Column = GetColumn("SpoffStreet3", true);
          return mSpoffStreet3Column;
        }
      }

      public System.Data.DataColumn SpoffStreet4Column {
        get {
          if (mSpoffStreet4Column != null) return mSpoffStreet4Column;
          mSpoffStreet4Column = GetColumn("SpoffStreet4", true);
          return mSpoffStreet4Column;
        }
      }

      public System.Data.DataColumn SpoffCityColumn {
        get {
          if (mSpoffCityColumn != null) return mSpoffCityColumn;
          mSpoffCityColumn = GetColumn("SpoffCity", true);
          return mSpoffCityColumn;
        }
      }

      public System.Data.DataColumn SpoffPostCodeColumn {
        get {
          if (mSpoffPostCodeColumn != null) return mSpoffPostCodeColumn;
          mSpoffPostCodeColumn = GetColumn("SpoffPostCode", true);
          return mSpoffPostCodeColumn;
        }
      }

      public System.Data.DataColumn SpoffCountryCodeColumn {
        get {
          if (mSpoffCountryCodeColumn != null) return mSpoffCountryCodeColumn;
          mSpoffCountryCodeColumn = GetColumn("SpoffCountryCode", true);
          return mSpoffCountryCodeColumn;
        }
      }
      #endregion

      #region Data Source Mapping .......................................

      /// <summary>
      /// Creates a mapping specification for mapping the underlying table to its corresponding data source.
      /// </summary>
      /// <returns></returns>
      protected override TableMappingInfo CreateTableMappingInfo() {
        // The object initializer gives the source owner and source table name, which together
        // identify where this table's data lives. Both values must change together if the table
        // moves to another owner.
        var mapInfo = new RdbTableMappingInfo(this){
          SourceOwnerName = "Declaration", 
          SourceTableName = "WarehousingResponse", 
        };
        mapInfo.ConcurrencyColumnName = "";
        mapInfo.SourceColumnNames = "*";
        var colMappings = mapInfo.TableMapping.ColumnMappings;
        // Clearing first leaves the collection holding exactly the nineteen pairs added below,
        // whatever the mapping info contained before. Without the clear, earlier entries would sit
        // beside these or collide with them.
        colMappings.Clear();
        // Each pair links a table column to the source column of the identical name, for example
        // "PremisesPostCode" to "PremisesPostCode". Any new column needs a line here as well as
        // its field, property and caption before it is mapped to the source.
        colMappings.Add("WarehousingResponseID", "WarehousingResponseID");
        colMappings.Add("PremisesCode", "PremisesCode");
        colMappings.Add("PremisesName", "PremisesName");
        colMappings.Add("PremisesStreet", "PremisesStreet");
        colMappings.Add("PremisesStreet2", "PremisesStreet2");
        colMappings.Add("PremisesStreet3", "PremisesStreet3");
        colMappings.Add("PremisesStreet4", "PremisesStreet4");
        colMappings.Add("PremisesCity", "PremisesCity");
        colMappings.Add("PremisesPostCode", "PremisesPostCode");
        colMappings.Add("PremisesCountryCode", "PremisesCountryCode");
        colMappings.Add("SpoffName", "SpoffName");
        colMappings.Add("SpoffCode", "SpoffCode");
        colMappings.Add("SpoffStreet", "SpoffStreet");
        colMappings.Add("SpoffStreet2", "SpoffStreet2");
        colMappings.Add("SpoffStreet3", "SpoffStreet3");
        colMappings.Add("SpoffStreet4", "SpoffStreet4");
        colMappings.Add("SpoffCity", "SpoffCity");
        colMappings.Add("SpoffPostCode", "SpoffPostCode");
        colMappings.Add("SpoffCountryCode", "SpoffCountryCode");

        return mapInfo;
      }

      /// <summary>
      /// Called after the mapping info has been created to allow it to be updated.
      /// </summary>
      protected override void UpdateTableMappingInfo() {
        // Only forwards to the base class, so the mapping built in CreateTableMappingInfo is used
        // unchanged. Any table-specific adjustment to it would go after this base call.
        base.UpdateTableMappingInfo();
      }
      #endregion

      #region FensaFen Designer Support ................................
      /// <summary>
      /// The base setup runs first, then each column property is read. Reading a property also
      /// triggers its lazy lookup, so once this method returns every cache field has passed through
      /// GetColumn.
      /// </summary>
      public override void InitColumnProperties() {
        base.InitColumnProperties();
        // Each caption is simply the column's own name, so the PremisesCity column shows
        // "PremisesCity". A more readable label for any column would be assigned on its line here.
        WarehousingResponseIDColumn.Caption = @"WarehousingResponseID";
        PremisesCodeColumn.Caption = @"PremisesCode";
        PremisesNameColumn.Caption = @"PremisesName";
        PremisesStreetColumn.Caption = @"PremisesStreet";
        PremisesStreet2Column.Caption = @"PremisesStreet2";
        PremisesStreet3Column.Caption = @"PremisesStreet3";
        PremisesStreet4Column.Caption = @"PremisesStreet4";
        PremisesCityColumn.Caption = @"PremisesCity";
        PremisesPostCodeColumn.Caption = @"PremisesPostCode";
        PremisesCountryCodeColumn.Caption = @"PremisesCountryCode";
        SpoffNameColumn.Caption = @"SpoffName";
        SpoffCodeColumn.Caption = @"SpoffCode";
        SpoffStreetColumn.Caption = @"SpoffStreet";
        SpoffStreet2Column.Caption = @"SpoffStreet2";
        SpoffStreet3Column.Caption = @"SpoffStreet3";
        SpoffStreet4Column.Caption = @"SpoffStreet4";
        SpoffCityColumn.Caption = @"SpoffCity";
        SpoffPostCodeColumn.Caption = @"SpoffPostCode";
        SpoffCountryCodeColumn.Caption = @"SpoffCountryCode";
      }
      #endregion
    }
}
