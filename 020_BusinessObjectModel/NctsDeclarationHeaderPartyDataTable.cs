/*
 * Provides the typed table for declaration-header/party link rows. It creates
 * NctsDeclarationHeaderParty rows and caches its three Guid columns by name. It maps those columns
 * one to one onto the NctsDeclarationHeaderParty source table, under owner Ncts, in the "default"
 * data source. The row class reaches its columns only through the cached properties here.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

#pragma warning disable 1591


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable()]


    [FensaFen.Util.BindingBrowsable(false)]
    public class NctsDeclarationHeaderPartyDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {


        public NctsDeclarationHeaderPartyDataTable()
            : base()
        {

        }



        /// <summary>
        /// The deserialization constructor; it passes the stored state straight to the base class.
        /// </summary>
        protected NctsDeclarationHeaderPartyDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext)
        {


        }




        /// <summary>
        /// DataTable calls this for each new row, so rows of this table are the concrete
        /// NctsDeclarationHeaderParty type that the row's TypedTable cast relies on.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new NctsDeclarationHeaderParty(pRowBuilder);
        }


        protected override Type GetRowType()
        {
            return typeof(NctsDeclarationHeaderParty);
        }





        public override string DataSourceKeyName
        {
            get { return "default"; }
        }
        private DataColumn mNctsDeclarationHeaderPartyIDColumn;

        public DataColumn NctsDeclarationHeaderPartyIDColumn
        {
            // Looks the column up by name on first use and stores it. If the lookup returns null,
            // the field stays null and the lookup repeats on the next access.
            get { return mNctsDeclarationHeaderPartyIDColumn ?? (mNctsDeclarationHeaderPartyIDColumn = base.GetColumn("NctsDeclarationHeaderPartyID", true)); }
        }

        private DataColumn mNctsDeclarationHeaderIDColumn;

        public DataColumn NctsDeclarationHeaderIDColumn
        {
            get { return mNctsDeclarationHeaderIDColumn ?? (mNctsDeclarationHeaderIDColumn = base.GetColumn("NctsDeclarationHeaderID", true)); }
        }

        private DataColumn mNctsPartyIDColumn;

        public DataColumn NctsPartyIDColumn
        {
            get { return mNctsPartyIDColumn ?? (mNctsPartyIDColumn = base.GetColumn("NctsPartyID", true)); }
        }


        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var lTableInfo = new RdbTableMappingInfo(this);
            lTableInfo.SourceOwnerName = "Ncts";
            lTableInfo.SourceTableName = "NctsDeclarationHeaderParty";
            lTableInfo.ConcurrencyColumnName = string.Empty;
            lTableInfo.SourceColumnNames = "*";
            var columnMappings = lTableInfo.TableMapping.ColumnMappings;
            // Cleared first so that only the three mappings below remain; each maps a source
            // column to a table column of the same name.
            columnMappings.Clear();

            columnMappings.Add("NctsDeclarationHeaderPartyID", "NctsDeclarationHeaderPartyID");

            columnMappings.Add("NctsDeclarationHeaderID", "NctsDeclarationHeaderID");

            columnMappings.Add("NctsPartyID", "NctsPartyID");

            return lTableInfo;
        }


        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }




        /// <summary>
        /// Base setup runs first. Reading the column properties here also triggers their lazy
        /// lookup, and each caption is set to its column's name.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            NctsDeclarationHeaderPartyIDColumn.Caption = "NctsDeclarationHeaderPartyID";
            NctsDeclarationHeaderIDColumn.Caption = "NctsDeclarationHeaderID";
            NctsPartyIDColumn.Caption = "NctsPartyID";

        }







    }



}
#pragma warning restore 1591
