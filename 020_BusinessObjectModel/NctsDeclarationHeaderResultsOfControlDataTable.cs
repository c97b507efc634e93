/*
 * Provides the typed table for declaration-header/results-of-control link rows. It creates
 * NctsDeclarationHeaderResultsOfControl rows and caches its three Guid columns by name. It maps
 * them one to one onto the NctsDeclarationHeaderResultsOfControl source table, under owner Ncts,
 * in the "default" data source. The row class gets every column it reads or writes from the cached
 * properties here.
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
    public class NctsDeclarationHeaderResultsOfControlDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {


        public NctsDeclarationHeaderResultsOfControlDataTable()
            : base()
        {

        }



        /// <summary>
        /// The deserialization constructor; all restored state is handled by the base class.
        /// </summary>
        protected NctsDeclarationHeaderResultsOfControlDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext)
        {


        }




        /// <summary>
        /// DataTable calls this for every new row, producing the concrete row type that the row's
        /// TypedTable cast expects from its owning table.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new NctsDeclarationHeaderResultsOfControl(pRowBuilder);
        }


        protected override Type GetRowType()
        {
            return typeof(NctsDeclarationHeaderResultsOfControl);
        }





        public override string DataSourceKeyName
        {
            get { return "default"; }
        }
        private DataColumn mNctsDeclarationHeaderResultsOfControlIDColumn;

        public DataColumn NctsDeclarationHeaderResultsOfControlIDColumn
        {
            // Resolves the column by name on first access and keeps it. A null lookup result is
            // not cached, so the lookup repeats on the next access.
            get { return mNctsDeclarationHeaderResultsOfControlIDColumn ?? (mNctsDeclarationHeaderResultsOfControlIDColumn = base.GetColumn("NctsDeclarationHeaderResultsOfControlID", true)); }
        }

        private DataColumn mNctsDeclarationHeaderIDColumn;

        public DataColumn NctsDeclarationHeaderIDColumn
        {
            get { return mNctsDeclarationHeaderIDColumn ?? (mNctsDeclarationHeaderIDColumn = base.GetColumn("NctsDeclarationHeaderID", true)); }
        }

        private DataColumn mNctsResultsOfControlIDColumn;

        public DataColumn NctsResultsOfControlIDColumn
        {
            get { return mNctsResultsOfControlIDColumn ?? (mNctsResultsOfControlIDColumn = base.GetColumn("NctsResultsOfControlID", true)); }
        }


        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var lTableInfo = new RdbTableMappingInfo(this);
            lTableInfo.SourceOwnerName = "Ncts";
            lTableInfo.SourceTableName = "NctsDeclarationHeaderResultsOfControl";
            lTableInfo.ConcurrencyColumnName = string.Empty;
            lTableInfo.SourceColumnNames = "*";
            var columnMappings = lTableInfo.TableMapping.ColumnMappings;
            // Existing mappings are removed first, leaving only the three below, each mapping a
            // source column to a table column of the same name.
            columnMappings.Clear();

            columnMappings.Add("NctsDeclarationHeaderResultsOfControlID", "NctsDeclarationHeaderResultsOfControlID");

            columnMappings.Add("NctsDeclarationHeaderID", "NctsDeclarationHeaderID");

            columnMappings.Add("NctsResultsOfControlID", "NctsResultsOfControlID");

            return lTableInfo;
        }


        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }




        /// <summary>
        /// Runs the base setup first. Touching the column properties here also performs their lazy
        /// lookup, and each caption is set to its column's name.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            NctsDeclarationHeaderResultsOfControlIDColumn.Caption = "NctsDeclarationHeaderResultsOfControlID";
            NctsDeclarationHeaderIDColumn.Caption = "NctsDeclarationHeaderID";
            NctsResultsOfControlIDColumn.Caption = "NctsResultsOfControlID";

        }







    }



}
#pragma warning restore 1591
