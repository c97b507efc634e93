using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel
{
   //  <summary>
   /// Represents a strongly typed in-memory cache of <see cref="DepHeader"/> entities.
   /// </summary>
   [Serializable]
   [BindingBrowsable(false)]
   public class DepHeaderDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        private DataColumn mDepHeaderIDColumn;
        private DataColumn mDeclarationIDColumn;
        private DataColumn mDepStateIDColumn;
        private DataColumn mBadgeIDColumn;
        private DataColumn mCustomsStatusCodeIDColumn;
        private DataColumn mArrivalDateTimeColumn;
        private DataColumn mDeclarationUcrColumn;
        private DataColumn mDeclarationUcrPartNumberColumn;
        private DataColumn mCustomsStatusDateTimeColumn;
        private DataColumn mMovementReferenceColumn;
        private DataColumn mIsDeletedColumn;
        private DataColumn mCreatedOnColumn;
        private DataColumn mCreatedByColumn;
        private DataColumn mModifiedOnColumn;
        private DataColumn mModifiedByColumn;
        private DataColumn mRowVersionColumn;
        private DataColumn mCdsDeclarationIDColumn;
        private DataColumn mCdsOfflineExportDeclarationIDColumn;

        //  <summary>
        /// Initializes a new instance of the <see cref="DepHeaderDataTable"/> class.
        /// </summary>
        public DepHeaderDataTable() {
        }

        //  <summary>
        /// Initializes a new instance of the <see cref="DepHeaderDataTable"/> class.
        /// </summary>
        protected DepHeaderDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        //  <summary>
        /// Creates a new row from a DataRowBuilder
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new DepHeader(pRowBuilder);
        }

        //  <summary>
        /// Gets the row element type.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(DepHeader);
        }

        public override string DataSourceKeyName => "default";

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table DepHeaderID column.
        /// </summary>
        public DataColumn DepHeaderIDColumn {
            get { return mDepHeaderIDColumn ?? (mDepHeaderIDColumn = base.GetColumn("DepHeaderID", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table DeclarationID column.
        /// </summary>
        public DataColumn DeclarationIDColumn {
            get { return mDeclarationIDColumn ?? (mDeclarationIDColumn = base.GetColumn("DeclarationID", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table DepStateID column.
        /// </summary>
        public DataColumn DepStateIDColumn {
            get { return mDepStateIDColumn ?? (mDepStateIDColumn = base.GetColumn("DepStateID", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table BadgeID column.
        /// </summary>
        public DataColumn BadgeIDColumn {
            get { return mBadgeIDColumn ?? (mBadgeIDColumn = base.GetColumn("BadgeID", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table CustomsStatusCodeID column.
        /// </summary>
        public DataColumn CustomsStatusCodeIDColumn {
            get { return mCustomsStatusCodeIDColumn ?? (mCustomsStatusCodeIDColumn = base.GetColumn("CustomsStatusCodeID", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table ArrivalDateTime column.
        /// </summary>
        public DataColumn ArrivalDateTimeColumn {
            get { return mArrivalDateTimeColumn ?? (mArrivalDateTimeColumn = base.GetColumn("ArrivalDateTime", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table DeclarationUcr column.
        /// </summary>
        public DataColumn DeclarationUcrColumn {
            get { return mDeclarationUcrColumn ?? (mDeclarationUcrColumn = base.GetColumn("DeclarationUcr", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table DeclarationUcrPartNumber column.
        /// </summary>
        public DataColumn DeclarationUcrPartNumberColumn {
            get { return mDeclarationUcrPartNumberColumn ?? (mDeclarationUcrPartNumberColumn = base.GetColumn("DeclarationUcrPartNumber", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table CustomsStatusDateTime column.
        /// </summary>
        public DataColumn CustomsStatusDateTimeColumn {
            get { return mCustomsStatusDateTimeColumn ?? (mCustomsStatusDateTimeColumn = base.GetColumn("CustomsStatusDateTime", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table MovementReference column.
        /// </summary>
        public DataColumn MovementReferenceColumn {
            get { return mMovementReferenceColumn ?? (mMovementReferenceColumn = base.GetColumn("MovementReference", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table IsDeleted column.
        /// </summary>
        public DataColumn IsDeletedColumn {
            get { return mIsDeletedColumn ?? (mIsDeletedColumn = base.GetColumn("IsDeleted", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table CreatedOn column.
        /// </summary>
        public DataColumn CreatedOnColumn {
            get { return mCreatedOnColumn ?? (mCreatedOnColumn = base.GetColumn("CreatedOn", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table CreatedBy column.
        /// </summary>
        public DataColumn CreatedByColumn {
            get { return mCreatedByColumn ?? (mCreatedByColumn = base.GetColumn("CreatedBy", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table ModifiedOn column.
        /// </summary>
        public DataColumn ModifiedOnColumn {
            get { return mModifiedOnColumn ?? (mModifiedOnColumn = base.GetColumn("ModifiedOn", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table ModifiedBy column.
        /// </summary>
        public DataColumn ModifiedByColumn {
            get { return mModifiedByColumn ?? (mModifiedByColumn = base.GetColumn("ModifiedBy", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table RowVersion column.
        /// </summary>
        public DataColumn RowVersionColumn {
            get { return mRowVersionColumn ?? (mRowVersionColumn = base.GetColumn("RowVersion", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table CdsDeclarationID column.
        /// </summary>
        public DataColumn CdsDeclarationIDColumn {
            get { return mCdsDeclarationIDColumn ?? (mCdsDeclarationIDColumn = base.GetColumn("CdsDeclarationID", true)); }
        }

        //  <summary>
        /// Gets the <see cref="DepHeader"/> table CdsOfflineExportDeclarationID column.
        /// </summary>
        public DataColumn CdsOfflineExportDeclarationIDColumn {
            get { return mCdsOfflineExportDeclarationIDColumn ?? (mCdsOfflineExportDeclarationIDColumn = base.GetColumn("CdsOfflineExportDeclarationID", true)); }
        }

        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var mappingInfo = new RdbTableMappingInfo(this) {
                SourceOwnerName = "Dep",
                SourceTableName = "DepHeader",
                ConcurrencyColumnName = "RowVersion",
                SourceColumnNames = "*"
            };
            DataColumnMappingCollection svrToClntColumnMap = mappingInfo.TableMapping.ColumnMappings;
            svrToClntColumnMap.Clear();
            svrToClntColumnMap.Add("DepHeaderID", "DepHeaderID");
            svrToClntColumnMap.Add("DeclarationID", "DeclarationID");
            svrToClntColumnMap.Add("DepStateID", "DepStateID");
            svrToClntColumnMap.Add("BadgeID", "BadgeID");
            svrToClntColumnMap.Add("CustomsStatusCodeID", "CustomsStatusCodeID");
            svrToClntColumnMap.Add("ArrivalDateTime", "ArrivalDateTime");
            svrToClntColumnMap.Add("DeclarationUcr", "DeclarationUcr");
            svrToClntColumnMap.Add("DeclarationUcrPartNumber", "DeclarationUcrPartNumber");
            svrToClntColumnMap.Add("CustomsStatusDateTime", "CustomsStatusDateTime");
            svrToClntColumnMap.Add("MovementReference", "MovementReference");
            svrToClntColumnMap.Add("IsDeleted", "IsDeleted");
            svrToClntColumnMap.Add("CreatedOn", "CreatedOn");
            svrToClntColumnMap.Add("CreatedBy", "CreatedBy");
            svrToClntColumnMap.Add("ModifiedOn", "ModifiedOn");
            svrToClntColumnMap.Add("ModifiedBy", "ModifiedBy");
            svrToClntColumnMap.Add("RowVersion", "RowVersion");
            svrToClntColumnMap.Add("CdsDeclarationID", "CdsDeclarationID");
            svrToClntColumnMap.Add("CdsOfflineExportDeclarationID", "CdsOfflineExportDeclarationID");
            return mappingInfo;
        }

        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }

        public override void InitColumnProperties()
        {
            base.InitColumnProperties();
            DepHeaderIDColumn.Caption = "DepHeaderID";
            DeclarationIDColumn.Caption = "DeclarationID";
            DepStateIDColumn.Caption = "DepStateID";
            BadgeIDColumn.Caption = "BadgeID";
            CustomsStatusCodeIDColumn.Caption = "CustomsStatusCodeID";
            ArrivalDateTimeColumn.Caption = "ArrivalDateTime";
            DeclarationUcrColumn.Caption = "DeclarationUcr";
            DeclarationUcrPartNumberColumn.Caption = "DeclarationUcrPartNumber";
            CustomsStatusDateTimeColumn.Caption = "CustomsStatusDateTime";
            MovementReferenceColumn.Caption = "MovementReference";
            IsDeletedColumn.Caption = "IsDeleted";
            CreatedOnColumn.Caption = "CreatedOn";
            CreatedByColumn.Caption = "CreatedBy";
            ModifiedOnColumn.Caption = "ModifiedOn";
            ModifiedByColumn.Caption = "ModifiedBy";
            RowVersionColumn.Caption = "RowVersion";
            CdsDeclarationIDColumn.Caption = "CdsDeclarationID";
            CdsOfflineExportDeclarationIDColumn.Caption = "CdsOfflineExportDeclarationID";
        }
    }
}
