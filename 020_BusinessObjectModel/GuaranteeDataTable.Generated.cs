using System;
using System.Data;
using System.Runtime.Serialization;
using InvalidOperationException = System.InvalidOperationException;
using ArgumentException = System.ArgumentException;
using ArithmeticException = System.ArithmeticException;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel { 
    /// <summary>
    /// Represents the 'Guarantee' DataTable that holds the typed RDB DataRows used to represent Guarantee entities.
    /// </summary> 
    [Serializable()]
    [BindingBrowsable(false)]
    public class GuaranteeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        private DataColumn mGuaranteeIDColumn;
        private DataColumn mNctsDeclarationHeaderIDColumn;
        private DataColumn mNctsGuaranteeTypeIDColumn;
       
        /// <summary>
        /// This constructor is used by the DataTable.Clone method which is used to create a new instance (empty) of a DataTable with the same schema. 
        /// </summary>
        public GuaranteeDataTable() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GuaranteeDataTable" /> class.
        /// </summary>
        /// <param name="pInfo">Returns a populated <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with the data needed to deserialize the target object.</param>
        /// <param name="pContext">Destination for this serialization (see <see cref="T:System.Runtime.Serialization.StreamingContext" />).</param>
        protected GuaranteeDataTable(SerializationInfo pInfo, StreamingContext pContext) 
            : base(pInfo, pContext) {
        }


        /// <summary>
        /// Creates a new <see cref="T:System.Data.DataRow" /> instance based on the specified <see cref="T:System.Data.DataRowBuilder" />.
        /// </summary>
        /// <param name="pRowBuilder">The row builder to use to create a new DataRow instance.</param>
        /// <returns>
        /// A typed DataRow.
        /// </returns>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new Guarantee(pRowBuilder);
        }

        /// <summary>
        /// Gets the type for the typed DataRow for which this table is designed.
        /// </summary>
        /// <returns></returns>
        protected override Type GetRowType() {
            return typeof(Guarantee);
        }

        /// <summary>
        /// Gets the name of the Connection where this table's database schema can be found.
        /// </summary>
        /// <value>The name of the data source key.</value>
        public override String DataSourceKeyName {
            get {
                return "default";
            }
        }

        /// <summary>
        /// Gets the table column definition for the <see cref="T:System.Data.DataTable" />'s GuaranteeID <see cref="T:System.Data.DataColumn" />.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value>
        public DataColumn GuaranteeIDColumn {
            get {
                if (this.mGuaranteeIDColumn != null) {
                    return this.mGuaranteeIDColumn;
                }

                this.mGuaranteeIDColumn = this.GetColumn("GuaranteeID", true); 
        		return this.mGuaranteeIDColumn; 
    		} 
		} 
 
        /// <summary>
        /// Gets the table column definition for the <see cref="T:System.Data.DataTable" />'s NctsDeclarationHeaderID <see cref="T:System.Data.DataColumn" />.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value>
        public DataColumn NctsDeclarationHeaderIDColumn {
            get {
                if (this.mNctsDeclarationHeaderIDColumn != null) {
                    return this.mNctsDeclarationHeaderIDColumn;
                }

                this.mNctsDeclarationHeaderIDColumn = this.GetColumn("NctsDeclarationHeaderID", true); 
        		return this.mNctsDeclarationHeaderIDColumn; 
    		} 
		} 
 
        /// <summary>
        /// Gets the table column definition for the <see cref="T:System.Data.DataTable" />'s NctsGuaranteeTypeID <see cref="T:System.Data.DataColumn" />.
        /// </summary>
        /// <value>Provides the mechanism to define a <see cref="T:System.Data.DataColumn" /> including its name, type, ordinal position and other characteristics.</value>
        public DataColumn NctsGuaranteeTypeIDColumn {
            get {
                if (this.mNctsGuaranteeTypeIDColumn != null) {
                    return this.mNctsGuaranteeTypeIDColumn;
                }

                this.mNctsGuaranteeTypeIDColumn = this.GetColumn("NctsGuaranteeTypeID", true); 
        		return this.mNctsGuaranteeTypeIDColumn; 
    		} 
		} 
 
        /// <summary>
        /// Create the ADO.NET Mappings between this DataTable and its corresponding SourceTable.
        /// </summary>
        /// <returns>RdbTableMappingInfo</returns>
        protected override TableMappingInfo CreateTableMappingInfo() {
			RdbTableMappingInfo tableMappingInfo =
					new RdbTableMappingInfo(this) // The DataTable
					{ 
						SourceOwnerName = "Ncts", // SourceTable Owner
						SourceTableName = "Guarantee", // SourceTable Name
					};
 
			tableMappingInfo.ConcurrencyColumnName = ""; 
			tableMappingInfo.SourceColumnNames = "*";
			var columnMappings = tableMappingInfo.TableMapping.ColumnMappings; 
			columnMappings.Clear(); 
			columnMappings.Add("GuaranteeID", "GuaranteeID"); 
			columnMappings.Add("NctsDeclarationHeaderID", "NctsDeclarationHeaderID"); 
			columnMappings.Add("NctsGuaranteeTypeID", "NctsGuaranteeTypeID"); 
 
            return tableMappingInfo; 
        } 
         
        /// <summary>
        /// Updates the ADO.NET column mappings between this DataTable and its corresponding SourceTable
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo(); 
        } 
         
        /// <summary>
        /// Initialize the Caption property of each column for the <see cref="T:System.Data.DataTable" /> . 
        /// </summary> 
        public override void InitColumnProperties() { 
            base.InitColumnProperties();
            this.GuaranteeIDColumn.Caption = "GuaranteeID";
            this.NctsDeclarationHeaderIDColumn.Caption = "NctsDeclarationHeaderID";
            this.NctsGuaranteeTypeIDColumn.Caption = "NctsGuaranteeTypeID";
        } 
    } 
} 
