/*
 * Describes the measures table to ADO.NET and to the persistence framework. It makes DataTable
 * produce CpcMeasures rows, maps ten columns one-to-one onto the Declaration.CpcMeasures source
 * table, and exposes each column through a cached DataColumn property. Each column property calls
 * GetColumn by name on first use and keeps the result in a private field, so later reads skip the
 * lookup. CreateTableMappingInfo supplies the source names and mappings. InitColumnProperties runs
 * the base setup before setting captions, and touches every column property along the way.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    [BindingBrowsable(false)]
    public class CpcMeasuresDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Cache fields that the matching properties fill on first access; null means the column
        /// has not been looked up yet.
        /// </summary>
        private DataColumn mCpcMeasureIDColumn;
        private DataColumn mCpcCodeIDColumn;
        private DataColumn mCpcMeasureGroupIDColumn;
        private DataColumn mCpcMeasureTypeIDColumn;
        private DataColumn mDocumentCodeIDColumn;
        private DataColumn mDocumentStatusIDColumn;
        private DataColumn mCpcMeasureReliefAllowedIDColumn;
        private DataColumn mRelationshipIndicatorColumn;
        private DataColumn mPotentialDutyRequiredColumn;
        private DataColumn mModifiedOnColumn;

        /// <summary>
        /// Columns are not resolved here but on first property access.
        /// </summary>
        public CpcMeasuresDataTable() {
        }

        /// <summary>
        /// Deserialization constructor that hands the serialized state to the base table.
        /// </summary>
        protected CpcMeasuresDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
              : base(pInfo, pContext) {
        }



        #region Reflected Members
        /// <summary>
        /// DataTable calls this whenever it creates a row, so every row in this table is a
        /// CpcMeasures instance.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new CpcMeasures(pRowBuilder);
        }

        /// <summary>
        /// Must name the same type that NewRowFromBuilder creates, since DataTable uses it as the
        /// row type.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(CpcMeasures);
        }

        /// <summary>
        /// The framework selects the data source by this key; this table uses the one named
        /// default.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }

        public DataColumn CpcMeasureIDColumn {
            get {
                // A null from GetColumn is not kept, so in that case the lookup runs again on the
                // next access.
                if (this.mCpcMeasureIDColumn != null) return this.mCpcMeasureIDColumn;
                // Every column property in this table passes true as the second argument.
                this.mCpcMeasureIDColumn = this.GetColumn("CpcMeasureID", true);
                return this.mCpcMeasureIDColumn;
            }
        }

        public DataColumn CpcCodeIDColumn {
            get {
                if (this.mCpcCodeIDColumn != null) return this.mCpcCodeIDColumn;
                this.mCpcCodeIDColumn = this.GetColumn("CpcCodeID", true);
                return this.mCpcCodeIDColumn;
            }
        }

        public DataColumn CpcMeasureGroupIDColumn {
            get {
                if (this.mCpcMeasureGroupIDColumn != null) return this.mCpcMeasureGroupIDColumn;
                this.mCpcMeasureGroupIDColumn = this.GetColumn("CpcMeasureGroupID", true);
                return this.mCpcMeasureGroupIDColumn;
            }
        }

        public DataColumn CpcMeasureTypeIDColumn {
            get {
                if (this.mCpcMeasureTypeIDColumn != null) return this.mCpcMeasureTypeIDColumn;
                this.mCpcMeasureTypeIDColumn = this.GetColumn("CpcMeasureTypeID", true);
                return this.mCpcMeasureTypeIDColumn;
            }
        }

        public DataColumn DocumentCodeIDColumn {
            get {
                if (this.mDocumentCodeIDColumn != null) return this.mDocumentCodeIDColumn;
                this.mDocumentCodeIDColumn = this.GetColumn("DocumentCodeID", true);
                return this.mDocumentCodeIDColumn;
            }
        }

        public DataColumn DocumentStatusIDColumn {
            get {
                if (this.mDocumentStatusIDColumn != null) return this.mDocumentStatusIDColumn;
                this.mDocumentStatusIDColumn = this.GetColumn("DocumentStatusID", true);
                return this.mDocumentStatusIDColumn;
            }
        }

        public DataColumn CpcMeasureReliefAllowedIDColumn {
            get {
                if (this.mCpcMeasureReliefAllowedIDColumn != null) return this.mCpcMeasureReliefAllowedIDColumn;
                this.mCpcMeasureReliefAllowedIDColumn = this.GetColumn("CpcMeasureReliefAllowedID", true);
                return this.mCpcMeasureReliefAllowedIDColumn;
            }
        }

        public DataColumn RelationshipIndicatorColumn {
            get {
                if (this.mRelationshipIndicatorColumn != null) return this.mRelationshipIndicatorColumn;
                this.mRelationshipIndicatorColumn = this.GetColumn("RelationshipIndicator", true);
                return this.mRelationshipIndicatorColumn;
            }
        }

        public DataColumn PotentialDutyRequiredColumn {
            get {
                if (this.mPotentialDutyRequiredColumn != null) return this.mPotentialDutyRequiredColumn;
                this.mPotentialDutyRequiredColumn = this.GetColumn("PotentialDutyRequired", true);
                return this.mPotentialDutyRequiredColumn;
            }
        }

        public DataColumn ModifiedOnColumn {
            get {
                if (this.mModifiedOnColumn != null) return this.mModifiedOnColumn;
                this.mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
                return this.mModifiedOnColumn;
            }
        }


        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo tmi = new RdbTableMappingInfo(this);
            tmi.SourceOwnerName = "Declaration";
            tmi.SourceTableName = "CpcMeasures";
            // Set to an empty string, so no concurrency column name is supplied.
            tmi.ConcurrencyColumnName = "";
            // Requests source columns with a wildcard rather than listing them.
            tmi.SourceColumnNames = "*";
            System.Data.Common.DataColumnMappingCollection cm = tmi.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the ten mappings below, even if the mapping already
            // held entries.
            cm.Clear();
            // Each mapping pairs a source column with the DataColumn of the same name, so renaming
            // either side means updating its pair here.
            cm.Add("CpcMeasureID", "CpcMeasureID");
            cm.Add("CpcCodeID", "CpcCodeID");
            cm.Add("CpcMeasureGroupID", "CpcMeasureGroupID");
            cm.Add("CpcMeasureTypeID", "CpcMeasureTypeID");
            cm.Add("DocumentCodeID", "DocumentCodeID");
            cm.Add("DocumentStatusID", "DocumentStatusID");
            cm.Add("CpcMeasureReliefAllowedID", "CpcMeasureReliefAllowedID");
            cm.Add("RelationshipIndicator", "RelationshipIndicator");
            cm.Add("PotentialDutyRequired", "PotentialDutyRequired");
            cm.Add("ModifiedOn", "ModifiedOn");

            return tmi;
        }

        /// <summary>
        /// Adds nothing to the base update and only calls through to it.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();

        }

        public override void InitColumnProperties() {
            // The base setup runs first, so the captions set below are applied after it and
            // replace any caption it assigned.
            base.InitColumnProperties();
            // Each caption equals the column name, and reading every property here also fills all
            // ten cache fields.
            this.CpcMeasureIDColumn.Caption = "CpcMeasureID";
            this.CpcCodeIDColumn.Caption = "CpcCodeID";
            this.CpcMeasureGroupIDColumn.Caption = "CpcMeasureGroupID";
            this.CpcMeasureTypeIDColumn.Caption = "CpcMeasureTypeID";
            this.DocumentCodeIDColumn.Caption = "DocumentCodeID";
            this.DocumentStatusIDColumn.Caption = "DocumentStatusID";
            this.CpcMeasureReliefAllowedIDColumn.Caption = "CpcMeasureReliefAllowedID";
            this.RelationshipIndicatorColumn.Caption = "RelationshipIndicator";
            this.PotentialDutyRequiredColumn.Caption = "PotentialDutyRequired";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
        }
        #endregion
    }
}
