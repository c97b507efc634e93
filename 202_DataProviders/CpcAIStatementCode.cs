using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Transactions;
using CYRETIX.Sequoia.Common.Domain;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Extensions;
using CYRETIX.Common;
using Omu.ValueInjecter;


namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	#region CpcAIStatementCode

	[System.Serializable]
	public sealed class CpcAIStatementCode : CpcAIStatementCodeDataRow
	{
		private CpcAIStatementCode() : this(null) {}

		public CpcAIStatementCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	}

	#endregion

	#region CpcAIStatementCodeDataTable

	/// <summary>
	/// Represents the strongly named DataTable class.
	/// Generation Date: 11/07/2014 12:15:45
	/// </summary>
	[System.Serializable]
	[FensaFen.Util.BindingBrowsable(false)]
	public class CpcAIStatementCodeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
	{
		#region Columns

			private DataColumn mCpcAIStatementCodeIDColumn;
			private DataColumn mCpcCodeIDColumn;
			private DataColumn mAIStatementCodeColumn;
			private DataColumn mIsRequiredColumn;
		#endregion

		#region Constructors

		public CpcAIStatementCodeDataTable() {}

		protected CpcAIStatementCodeDataTable(System.Runtime.Serialization.SerializationInfo pInfo,System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}
		#endregion

		#region Base Class Property Overrides




		/// <summary>
		/// Creates a new strongly-typed <see cref="CpcAIStatementCode"/> row.
		/// </summary>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
		{
			return new CpcAIStatementCode(pRowBuilder);
		}

		/// <summary>
		/// Gets the row type of the strongly typed <see cref="CpcAIStatementCode"/> row.
		/// </summary>
		protected override Type GetRowType()
		{
			return typeof(CpcAIStatementCode);
		}

		/// <summary>
		/// Gets the Data Source Key Name defined in the Custom Tool for this DataTable.
		/// </summary>
		public override string DataSourceKeyName
		{
			get { return "default"; }
		}

		#endregion

		#region Public Column SQL Object Query Identifier Properties

		public DataColumn CpcAIStatementCodeIDColumn
		{
			get
			{
				if (mCpcAIStatementCodeIDColumn != null)
					return mCpcAIStatementCodeIDColumn;
				mCpcAIStatementCodeIDColumn = GetColumn("CpcAIStatementCodeID", true);
				return mCpcAIStatementCodeIDColumn;
			}
		}

		public DataColumn CpcCodeIDColumn
		{
			get
			{
				if (mCpcCodeIDColumn != null)
					return mCpcCodeIDColumn;
				mCpcCodeIDColumn = GetColumn("CpcCodeID", true);
				return mCpcCodeIDColumn;
			}
		}

		public DataColumn AIStatementCodeColumn
		{
			get
			{
				if (mAIStatementCodeColumn != null)
					return mAIStatementCodeColumn;
				mAIStatementCodeColumn = GetColumn("AIStatementCode", true);
				return mAIStatementCodeColumn;
			}
		}

		public DataColumn IsRequiredColumn
		{
			get
			{
				if (mIsRequiredColumn != null)
					return mIsRequiredColumn;
				mIsRequiredColumn = GetColumn("IsRequired", true);
				return mIsRequiredColumn;
			}
		}

		#endregion
	
		#region Table Mapping

		
		protected override TableMappingInfo CreateTableMappingInfo()
		{
            RdbTableMappingInfo mapping = new RdbTableMappingInfo(this)
            {
                SourceOwnerName = "Declaration", SourceTableName = "CpcAIStatementCode", ConcurrencyColumnName = "",
                SourceColumnNames = "*"
            };
		    var c = mapping.TableMapping.ColumnMappings;
		    c.Clear();

            c.Add("CpcAIStatementCodeID", "CpcAIStatementCodeID");
            c.Add("CpcCodeID", "CpcCodeID");
            c.Add("AIStatementCode", "AIStatementCode");
            c.Add("IsRequired", "IsRequired");
			return mapping;
		}
		
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}
		#endregion
	
		#region InitClass

		/// <summary>
		/// Initializes the columns and relations. This method is called from the constructor.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
            CpcAIStatementCodeIDColumn.Caption = @"CpcAIStatementCodeID";
            CpcCodeIDColumn.Caption = @"CpcCodeID";
            AIStatementCodeColumn.Caption = @"AIStatementCode";
            IsRequiredColumn.Caption = @"IsRequired";
		}

		#endregion
	}

	#endregion

    #region CpcAIStatementCodeDataRow

    /// <summary>
    /// The strongly-named DataRow class for <see cref="CpcAIStatementCodeDataTable"/> objects.<br/>
    /// Generation Date: 11/07/2014 12:15:45
    /// </summary>
    /// <remarks>
    /// Data Row class containing all columns, relations, enums of the <b>CpcAIStatementCode</b> table, defined within the <b>default</b> data source.
    /// <para>For more information on the table, see <see cref="CpcAIStatementCodeDataTable"/>.</para>
    /// </remarks>
    [System.Serializable]
    public abstract class CpcAIStatementCodeDataRow : DeclarationBusinessObjectBase, IRdbEntity
    {
        #region Constrctors

        /// <summary>
        /// Initializes a new instance of the CpcAIStatementCodeDataRow class.
        /// </summary>
        protected CpcAIStatementCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion

        #region Public Custom Properties

        /// <summary>
        /// Provides strongly-typed access to the owning <see cref="CpcAIStatementCodeDataTable" /> for this instance.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false),
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new CpcAIStatementCodeDataTable TypedTable
        {
            get { return (CpcAIStatementCodeDataTable)Table; }
        }

        /// <summary>
        /// Returns the type of the <see cref="CpcAIStatementCodeDataTable"/> class.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType()
        {
            return typeof(CpcAIStatementCodeDataTable);
        }

        /// <summary>
        /// SqlWhereClause describes criteria used when retrieving CpcAIStatementCodeDataRow objects. The SqlWhereClause property is always appended to the QueryBuilder when fetching.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false),
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause
        {
            get { return ""; }
        }

        /// <summary>
        /// ForceSqlDistinct is used to force a select distinct query. Override this property to force a distinct query. When true, the SqlWhereClause property should be set to a non empty string.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false),
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct
        {
            get { return false; }
        }

        #endregion

        #region Relationship Accessors

        /// <summary>
        /// Gets or sets the parent <see cref="Cpc"/> related via the "Cpc_CpcAIStatementCode" relationship.
        /// </summary>
        [RelationProperty("Cpc_CpcAIStatementCode", QueryDirection.Backward)]
        public virtual Cpc Cpc
        {
            get
            {
                Cpc parent;
                if (GetInterceptor("Cpc",
                    new PropertyGetterCore<Cpc>(GetCpcImpl),
                    out parent))
                    return parent;
                return GetCpcImpl();
            }
            set
            {
                if (!SetInterceptor("Cpc", value,
                    new PropertySetterCore<Cpc>(SetCpcImpl)))
                    SetCpcImpl(value);
            }
        }

        private Cpc GetCpcImpl()
        {
            return GetParent<Cpc>(EntityRelations.Cpc_CpcAIStatementCode, PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCpcImpl(Cpc value)
        {
            if (value == null)
            {
                SetNull(CpcCodeIDColumn);
            }
            else
            {
                this.SetColumnValue(CpcCodeIDColumn, value, value.CpcCodeIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Cpc"));
        }

        #endregion

        #region Column Accessors

        /// <summary>
        /// Returns the <see cref="DataColumn"/> object for the <see cref="CpcAIStatementCodeID"/> property.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false),
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn CpcAIStatementCodeIDColumn
        {
            get { return TypedTable.CpcAIStatementCodeIDColumn; }
        }

        /// <summary>
        /// Gets the CpcAIStatementCodeID value.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CpcAIStatementCodeID
        {
            get
            {
                System.Guid interceptValue;
                if (GetInterceptor("CpcAIStatementCodeID",
                    new PropertyGetterCore<System.Guid>(GetCpcAIStatementCodeIDImpl),
                    out interceptValue))
                    return interceptValue;
                return GetCpcAIStatementCodeIDImpl();
            }
        }

        private System.Guid GetCpcAIStatementCodeIDImpl()
        {
            return (System.Guid)GetColumnValue(CpcAIStatementCodeIDColumn, typeof(System.Guid), false);
        }

        /// <summary>
        /// Returns the <see cref="DataColumn"/> object for the <see cref="CpcCodeID"/> property.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false),
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn CpcCodeIDColumn
        {
            get { return TypedTable.CpcCodeIDColumn; }
        }

        /// <summary>
        /// Gets or sets the CpcCodeID value.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CpcCodeID
        {
            get
            {
                System.Guid interceptValue;
                if (GetInterceptor("CpcCodeID",
                    new PropertyGetterCore<System.Guid>(GetCpcCodeIDImpl),
                    out interceptValue))
                    return interceptValue;
                return GetCpcCodeIDImpl();
            }
            set
            {
                if (!SetInterceptor("CpcCodeID", value,
                    new PropertySetterCore<System.Guid>(SetCpcCodeIDImpl)))
                    SetCpcCodeIDImpl(value);
            }
        }

        private System.Guid GetCpcCodeIDImpl()
        {
            return (System.Guid)GetColumnValue(CpcCodeIDColumn, typeof(System.Guid), false);
        }

        private void SetCpcCodeIDImpl(System.Guid value)
        {
            this.SetColumnValue(CpcCodeIDColumn, value);
        }

        /// <summary>
        /// Returns the <see cref="DataColumn"/> object for the <see cref="AIStatementCode"/> property.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false),
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn AIStatementCodeColumn
        {
            get { return TypedTable.AIStatementCodeColumn; }
        }

        /// <summary>
        /// Gets or sets the AIStatementCode value.
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(5)]
        public virtual System.String AIStatementCode
        {
            get
            {
                System.String interceptValue;
                if (GetInterceptor("AIStatementCode",
                    new PropertyGetterCore<System.String>(GetAIStatementCodeImpl),
                    out interceptValue))
                    return interceptValue;
                return GetAIStatementCodeImpl();
            }
            set
            {
                if (!SetInterceptor("AIStatementCode", value,
                    new PropertySetterCore<System.String>(SetAIStatementCodeImpl)))
                    SetAIStatementCodeImpl(value);
            }
        }

        private System.String GetAIStatementCodeImpl()
        {
            return (System.String)GetColumnValue(AIStatementCodeColumn, typeof(System.String), false);
        }

        private void SetAIStatementCodeImpl(System.String value)
        {
            this.SetColumnValue(AIStatementCodeColumn, value);
        }

        /// <summary>
        /// Returns the <see cref="DataColumn"/> object for the <see cref="IsRequired"/> property.
        /// </summary>
        [FensaFen.Util.BindingBrowsable(false),
        System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual DataColumn IsRequiredColumn
        {
            get { return TypedTable.IsRequiredColumn; }
        }

        /// <summary>
        /// Gets or sets the IsRequired value.
        /// </summary>
        [DBDataType(typeof(System.Boolean))]
        public virtual System.Boolean IsRequired
        {
            get
            {
                System.Boolean interceptValue;
                if (GetInterceptor("IsRequired",
                    new PropertyGetterCore<System.Boolean>(GetIsRequiredImpl),
                    out interceptValue))
                    return interceptValue;
                return GetIsRequiredImpl();
            }
            set
            {
                if (!SetInterceptor("IsRequired", value,
                    new PropertySetterCore<System.Boolean>(SetIsRequiredImpl)))
                    SetIsRequiredImpl(value);
            }
        }

        private System.Boolean GetIsRequiredImpl()
        {
            return (System.Boolean)GetColumnValue(IsRequiredColumn, typeof(System.Boolean), false);
        }

        private void SetIsRequiredImpl(System.Boolean value)
        {
            this.SetColumnValue(IsRequiredColumn, value);
        }

        #endregion

        #region EntityColumn Public Static Fields

        /// <summary>
        /// Metadata about the CpcAIStatementCodeID property.
        /// </summary>
        public static readonly EntityColumn CpcAIStatementCodeIDEntityColumn = new EntityColumn(typeof(CpcAIStatementCode), "CpcAIStatementCodeID", typeof(System.Guid), false, true);

        /// <summary>
        /// Metadata about the CpcCodeID property.
        /// </summary>
        public static readonly EntityColumn CpcCodeIDEntityColumn = new EntityColumn(typeof(CpcAIStatementCode), "CpcCodeID", typeof(System.Guid), false, false);

        /// <summary>
        /// Metadata about the AIStatementCode property.
        /// </summary>
        public static readonly EntityColumn AIStatementCodeEntityColumn = new EntityColumn(typeof(CpcAIStatementCode), "AIStatementCode", typeof(System.String), false, false);

        /// <summary>
        /// Metadata about the IsRequired property.
        /// </summary>
        public static readonly EntityColumn IsRequiredEntityColumn = new EntityColumn(typeof(CpcAIStatementCode), "IsRequired", typeof(System.Boolean), false, false);

        #endregion
    }

    #endregion
}
