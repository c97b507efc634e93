using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Util;
using System.Data.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    //Entity:TABLE CrmNctsDefault
    //Entity:COLUMN CrmNctsDefaultID
    //Entity:COLUMN AccountID
    //Entity:COLUMN IsMovementPrincipal
    //Entity:COLUMN NctsDeclarationTraderIdentity
    //Entity:COLUMN RowVersion

    [Serializable]
    public sealed class CrmNctsDefault : CrmNctsDefaultDataRow
    {
        #region Constructors

        private CrmNctsDefault()
            : this(null)
        {
        }

        public CrmNctsDefault(DataRowBuilder pRowBuilder)
            : base(pRowBuilder)
        {
        }
        #endregion

        //Business Object:Method CrmNctsDefault | Create with Account
        internal static CrmNctsDefault Create(Account accountToAssociateTo)
        {
            var result = Create<CrmNctsDefault>(accountToAssociateTo.PersistenceManager);
            result.Account = accountToAssociateTo;
            return result;
        }
    }

    [Serializable]
    [BindingBrowsable(false)]
    public class CrmNctsDefaultDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        #region Constructors

        /// <summary>
        /// Constructs a <c>CrmNctsDefaultDataTable</c>.
        /// </summary>
        public CrmNctsDefaultDataTable()
        {
        }

        /// <summary>
        /// Constructs a <c>CrmNctsDefaultDataTable</c> with the given initialization
        /// information.
        /// </summary>
        protected CrmNctsDefaultDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext)
        {
        }

        /// <summary>
        /// Returns the key name of the data source this table maps to.
        /// </summary>
        public override string DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

        /// <summary>
        /// Constructs a typed DataRow.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new CrmNctsDefault(pRowBuilder);
        }

        /// <summary>
        /// Returns the Type of row in this table.
        /// </summary>
        protected override Type GetRowType()
        {
            return typeof(CrmNctsDefault);
        }

        #endregion
        #region CrmNctsDefaultID Column

        private DataColumn mCrmNctsDefaultIDColumn;
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for field CrmNctsDefaultID.
        /// </summary>
        public DataColumn CrmNctsDefaultIDColumn
        {
            get
            {
                if (mCrmNctsDefaultIDColumn != null)
                    return mCrmNctsDefaultIDColumn;

                mCrmNctsDefaultIDColumn = GetColumn("CrmNctsDefaultID", true);
                return mCrmNctsDefaultIDColumn;
            }
        }
        #endregion
        #region AccountID Column

        private DataColumn mAccountIDColumn;
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for field AccountID.
        /// </summary>
        public DataColumn AccountIDColumn
        {
            get
            {
                if (mAccountIDColumn != null)
                    return mAccountIDColumn;

                mAccountIDColumn = GetColumn("AccountID", true);
                return mAccountIDColumn;
            }
        }
        #endregion
        #region IsMovementPrincipal Column

        private DataColumn mIsMovementPrincipalColumn;
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for field IsMovementPrincipal.
        /// </summary>
        public DataColumn IsMovementPrincipalColumn
        {
            get
            {
                if (mIsMovementPrincipalColumn != null)
                    return mIsMovementPrincipalColumn;

                mIsMovementPrincipalColumn = GetColumn("IsMovementPrincipal", true);
                return mIsMovementPrincipalColumn;
            }
        }
        #endregion
        #region NctsDeclarationTraderIdentity Column

        private DataColumn mNctsDeclarationTraderIdentityColumn;
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for field NctsDeclarationTraderIdentity.
        /// </summary>
        public DataColumn NctsDeclarationTraderIdentityColumn
        {
            get
            {
                if (mNctsDeclarationTraderIdentityColumn != null)
                    return mNctsDeclarationTraderIdentityColumn;

                mNctsDeclarationTraderIdentityColumn = GetColumn("NctsDeclarationTraderIdentity", true);
                return mNctsDeclarationTraderIdentityColumn;
            }
        }
        #endregion
        #region RowVersion Column

        private DataColumn mRowVersionColumn;
        /// <summary>
        /// Gets the <see cref="DataColumn"/> for field RowVersion.
        /// </summary>
        public DataColumn RowVersionColumn
        {
            get
            {
                if (mRowVersionColumn != null)
                    return mRowVersionColumn;

                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        #endregion

        /// <summary>
        /// Creates the default <see cref="TableMappingInfo"/> for this table.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo()
        {
            var tableMappingInfo = new RdbTableMappingInfo(this)
                                       {
                                           SourceOwnerName = "Ncts",
                                           SourceTableName = "CrmNctsDefault",
                                       };

            tableMappingInfo.ConcurrencyColumnName = "RowVersion";
            tableMappingInfo.SourceColumnNames = "*";

            var mappings = tableMappingInfo.TableMapping.ColumnMappings;
            mappings.Clear();
            mappings.Add("CrmNctsDefaultID", "CrmNctsDefaultID");
            mappings.Add("AccountID", "AccountID");
            mappings.Add("IsMovementPrincipal", "IsMovementPrincipal");
            mappings.Add("NctsDeclarationTraderIdentity", "NctsDeclarationTraderIdentity");
            mappings.Add("RowVersion", "RowVersion");
            return tableMappingInfo;
        }

        /// <summary>
        /// Sets how the RowVersion column is written on update and insert.
        /// </summary>
        protected override void UpdateTableMappingInfo()
        {
            base.UpdateTableMappingInfo();

            TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
            TableMappingInfo.ColumnInsertMap["RowVersion"] = "0";
        }

        /// <summary>
        /// Sets the column captions.
        /// </summary>
        public override void InitColumnProperties()
        {
            base.InitColumnProperties();

            CrmNctsDefaultIDColumn.Caption = "CrmNctsDefaultID";
            AccountIDColumn.Caption = "AccountID";
            IsMovementPrincipalColumn.Caption = "IsMovementPrincipal";
            NctsDeclarationTraderIdentityColumn.Caption = "NctsDeclarationTraderIdentity";
            RowVersionColumn.Caption = "RowVersion";
        }
    }
}
