/*
 * Typed DataTable for the header and customs office link rows. NewRowFromBuilder makes every new
 * row a DeclarationHeaderEuCustomsOffice, and each of the three column properties finds its
 * DataColumn by name on first use and caches it. CreateTableMappingInfo binds the table to the
 * DeclarationHeaderEuCustomsOffice source table under owner Ncts, with one same-named mapping per
 * column. The row class reads all of its columns through these properties, so the names used here,
 * in the mapping and in the captions must stay in step.
 */
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    ///<summary>
    ///Represents a strongly named DataTable class.
    ///</summary>
    /// <seealso cref="FensaFen.Persistence.EntityTable"/>
    /// <seealso cref="FensaFen.Persistence.Rdb.RdbTable"/>
    /// <seealso cref="System.Data.DataTable"/>
    [System.SerializableAttribute()]
    [BindingBrowsableAttribute(false)]
    public class DeclarationHeaderEuCustomsOfficeDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
    {
        /// <summary>
        /// Column caches that stay null until first use; neither constructor sets them, so a
        /// deserialized table also fills them lazily.
        /// </summary>
        private DataColumn mDeclarationHeaderEuCustomsOfficeIDColumn;
        private DataColumn mNctsDeclarationHeaderIDColumn;
        private DataColumn mEuCustomsOfficeIDColumn;

        public DeclarationHeaderEuCustomsOfficeDataTable() : base()
        {
        }

        protected DeclarationHeaderEuCustomsOfficeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
        {
        }

        /// <summary>
        /// Because this returns DeclarationHeaderEuCustomsOffice, the row class can cast its Table
        /// back to this type in TypedTable.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new DeclarationHeaderEuCustomsOffice(pRowBuilder);
        }

        protected override System.Type GetRowType()
        {
            return typeof(DeclarationHeaderEuCustomsOffice);
        }

        public override string DataSourceKeyName
        {
            get
            {
                return @"default";
            }
        }

        public DataColumn DeclarationHeaderEuCustomsOfficeIDColumn
        {
            get
            {
                if ((this.mDeclarationHeaderEuCustomsOfficeIDColumn != null))
                {
                    return this.mDeclarationHeaderEuCustomsOfficeIDColumn;
                }
                // On first use the column is fetched by name from the base class and kept; a null
                // result is not remembered, so the lookup repeats on the next call.
                this.mDeclarationHeaderEuCustomsOfficeIDColumn = base.GetColumn("DeclarationHeaderEuCustomsOfficeID", true);
                return this.mDeclarationHeaderEuCustomsOfficeIDColumn;
            }
        }

        public DataColumn NctsDeclarationHeaderIDColumn
        {
            get
            {
                if ((this.mNctsDeclarationHeaderIDColumn != null))
                {
                    return this.mNctsDeclarationHeaderIDColumn;
                }
                this.mNctsDeclarationHeaderIDColumn = base.GetColumn("NctsDeclarationHeaderID", true);
                return this.mNctsDeclarationHeaderIDColumn;
            }
        }

        public DataColumn EuCustomsOfficeIDColumn
        {
            get
            {
                if ((this.mEuCustomsOfficeIDColumn != null))
                {
                    return this.mEuCustomsOfficeIDColumn;
                }
                this.mEuCustomsOfficeIDColumn = base.GetColumn("EuCustomsOfficeID", true);
                return this.mEuCustomsOfficeIDColumn;
            }
        }

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
            mappingInfo.SourceOwnerName = "Ncts";
            mappingInfo.SourceTableName = "DeclarationHeaderEuCustomsOffice";
            // Unlike DeclarationItemDataTable, which names RowVersion here, this table passes an
            // empty string.
            mappingInfo.ConcurrencyColumnName = "";
            mappingInfo.SourceColumnNames = "*";
            // Cleared first so the list holds only the three mappings added below, whatever the
            // new mapping info started with.
            mappingInfo.TableMapping.ColumnMappings.Clear();
            // Each Add pairs a source column with the DataSet column of the same name, so no
            // renaming happens between the source and the table.
            mappingInfo.TableMapping.ColumnMappings.Add("DeclarationHeaderEuCustomsOfficeID", "DeclarationHeaderEuCustomsOfficeID");
            mappingInfo.TableMapping.ColumnMappings.Add("NctsDeclarationHeaderID", "NctsDeclarationHeaderID");
            mappingInfo.TableMapping.ColumnMappings.Add("EuCustomsOfficeID", "EuCustomsOfficeID");
            return mappingInfo;
        }

        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
        }

        #region Strongly Typed Properties

        public override void InitColumnProperties()
        {
            // The base initialization runs first; reading each column property here also fills its
            // cache.
            base.InitColumnProperties();
            this.DeclarationHeaderEuCustomsOfficeIDColumn.Caption = "DeclarationHeaderEuCustomsOfficeID";
            this.NctsDeclarationHeaderIDColumn.Caption = "NctsDeclarationHeaderID";
            this.EuCustomsOfficeIDColumn.Caption = "EuCustomsOfficeID";
        }

        #endregion Strongly Typed Properties
    }
}
