using System;
using System.Linq;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel 
{
	/// <summary>
	/// 	<para>
	/// Represents a single row of data in the CYRETIX Sequoia Business Object Model.  <c>AccountingRejectionDataRow</c> is the generated 
	/// base class for <see cref="AccountingRejection"/> that 
	/// represents a single row of data in the CYRETIX Sequoia Business Object Model.
	/// </para>
	/// 	<para>
	/// This strongly typed entity has the following <b>ExtendedProperties</b>. Entries suffixed with <c>*</c> are 
	/// specialized ExtendedProperties used in configuration of FensaFen components. Users 
	/// are free to add additional entries but must avoid the reserved suffixes. 
	/// Unless otherwise noted ExtendedProperty values must be strings.
	/// <list type="table">
	///    <listheader><term>Name</term><description>Value</description></listheader>
	///    <item><term>keyGenerator*</term><description>Typed</description></item>
	///    <item><term>TableMap_Columns*</term><description>&lt;ColumnMappings&gt;&lt;Add SourceColumn="AccountingRejectionID" DataSetColumn="AccountingRejectionID" /&gt;&lt;Add SourceColumn="AccountingRejectionTypeID" DataSetColumn="AccountingRejectionTypeID" /&gt;&lt;Add SourceColumn="SadAcceptanceResponseID" DataSetColumn="SadAcceptanceResponseID" /&gt;&lt;Add SourceColumn="Code" DataSetColumn="Code" /&gt;&lt;Add SourceColumn="Description" DataSetColumn="Description" /&gt;&lt;Add SourceColumn="Amount" DataSetColumn="Amount" /&gt;&lt;Add SourceColumn="Turn" DataSetColumn="Turn" /&gt;&lt;Add SourceColumn="FasEpuNumber" DataSetColumn="FasEpuNumber" /&gt;&lt;Add SourceColumn="SecurityReference" DataSetColumn="SecurityReference" /&gt;&lt;Add SourceColumn="DefermentPrefix" DataSetColumn="DefermentPrefix" /&gt;&lt;Add SourceColumn="DefermentNumber" DataSetColumn="DefermentNumber" /&gt;&lt;/ColumnMappings&gt;</description></item>
	///    <item><term>TableMap_Schema*</term><description>&lt;TableSchema&gt;&lt;Column Name="AccountingRejectionID" DBDataType="Guid" MaxTextLength="16" AllowNull="false" DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="AccountingRejectionTypeID" DBDataType="Guid" MaxTextLength="16" AllowNull="false" DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="SadAcceptanceResponseID" DBDataType="Guid" MaxTextLength="16" AllowNull="false" DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="Code" DBDataType="String" MaxTextLength="1" DefaultValue="X " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="Description" DBDataType="String" MaxTextLength="70" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="Amount" DBDataType="Decimal" MaxTextLength="5" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="Turn" DBDataType="String" MaxTextLength="10" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="FasEpuNumber" DBDataType="String" MaxTextLength="3" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="SecurityReference" DBDataType="String" MaxTextLength="9" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="DefermentPrefix" DBDataType="String" MaxTextLength="1" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;Column Name="DefermentNumber" DBDataType="String" MaxTextLength="7" DefaultValue=" " DataSourceKeyValue="hAvfbsrILBUka7pZJSIdsQ" /&gt;&lt;/TableSchema&gt;</description></item>
	/// </list>
	/// </para>
	/// </summary>
	/// <remarks>
	/// <para>
	/// For information about what a data row is and how it is used please see the 
	/// <a href="http://FensaFen.net/Documentation/FensaFen.EntityModel~FensaFen.EntityModel.Design~FensaFen.EntityModel.Design.DataTable_DataRowClassPropertyName.html">DataTable.DataRowClassName Property</a> and the 
	/// <a href="ms-help://MS.VSCC.2003/MS.MSDNVS.1033/guide/html/cpconworkingwithtypeddatarow.htm">Working with Typed DataRows</a> help topic.
	/// </para>
	/// </remarks>
	/// <seealso cref="AccountingRejectionDataTable"/>
	/// <seealso cref="AccountingRejection"/>
	/// <seealso cref="AccountingRejectionType"/>
	[Serializable]
	public abstract class AccountingRejectionDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
	{
        protected AccountingRejectionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	
		/// <summary>
		/// 	<para>
		/// Typed Table for this entity containing all the data. 
		/// </para>
		/// </summary>
		/// <remarks>
		/// <para>
		/// This has the correct type for a single row of data in the CYRETIX Sequoia Business Object Model. This is created through object oriented inheritance of the "virtual" domain model objects.
		/// </para>
		/// <para>
		/// For information about what a data row is and how it is used please see the 
		/// <a href="http://FensaFen.net/Documentation/FensaFen.EntityModel~FensaFen.EntityModel.Design~FensaFen.EntityModel.Design.DataTable_DataRowClassPropertyName.html">DataTable.DataRowClassName Property</a> and the 
		/// <a href="ms-help://MS.VSCC.2003/MS.MSDNVS.1033/guide/html/cpconworkingwithtypeddatarow.htm">Working with Typed DataRows</a> help topic.
		/// </para>
		/// </remarks>
		/// 
		/// <seealso cref="AccountingRejectionDataTable"/>
		/// <seealso cref="AccountingRejection"/>
		/// <seealso cref="AccountingRejectionType"/>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public AccountingRejectionDataTable TypedTable 
		{ 
		   get { return (AccountingRejectionDataTable) this.Table; } 
		}

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="System.Type"/> The corresponding to the <see cref="AccountingRejectionDataTable"/>.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType()
		{
			return typeof(AccountingRejectionDataTable);
		}

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="System.String"/> containing the SQL filter for queries.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual string SqlWhereClause 
		{
		    get
		    { 
		        // Returns an empty string by default
			    return "";
		    }

		}
				
		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="System.Boolean"/> True if a "SELECT DISTINCT" must be performed on the database.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual bool ForceSqlDistinct 
		{
		    get
		    {
		        // Returns false by default
			    return false;
		    }
		}

        #region SadAcceptanceResponse (0..1 : 0..*) - Parent

        /// <summary>
		/// 	<para>
		/// Once retrieved from the database representes the parent <c>SadAcceptanceResponse</c> <see cref="SadAcceptanceResponse"/> object of this child <see cref="AccountingRejection"/> object.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		/// Type <see cref="SadAcceptanceResponse"/> All <see cref="AccountingRejection"/> objects returned from a query with a populated 
		///  <see cref="AccountingRejectionDataRow.SadAcceptanceResponse"/> relation property 
		/// will by default have this related entity populated. Thus during most query cycles only the first query will require a database hit.
		/// Further we implicitly add this entity to the same <see cref="FensaFen.Persistence.PersistenceManager">PersistenceManager</see>  so all subsequent related entities will 
		/// automatically be in default cache.
		///  
		/// For information about the different way to control this behavior and add additional functionality please see the PersistenceManager's help topic.
		/// </para>
		/// </value>
		[RelationProperty("SadAcceptanceResponse_AccountingRejection",QueryDirection.ParentQuery)]
		public virtual SadAcceptanceResponse SadAcceptanceResponse 
		{
		    get
		    {
                SadAcceptanceResponse value;
                if (GetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", GetSadAcceptanceResponseImpl, out value))
                    return value;
                return GetSadAcceptanceResponseImpl();
        	}
		    set
		    {
                if (!SetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", value, SetSadAcceptanceResponseImpl))
                    SetSadAcceptanceResponseImpl(value);
			}
		}

        private SadAcceptanceResponse GetSadAcceptanceResponseImpl()
        {
            return GetParent<SadAcceptanceResponse>( EntityRelations.SadAcceptanceResponse_AccountingRejection, 
                PersistenceManager.DefaultQueryStrategy );
        }

        private void SetSadAcceptanceResponseImpl(SadAcceptanceResponse value)
        {
            if ( value == null )
                SetNull( SadAcceptanceResponseIDColumn );
            else
                SetColumnValue( SadAcceptanceResponseIDColumn, value, value.SadAcceptanceResponseIDColumn );

            OnPropertyChanged(new PropertyChangedEventArgs("SadAcceptanceResponse"));
        }

		#endregion SadAcceptanceResponse (0..1 : 0..*) - Parent

		#region AccountingRejectionType (0..1 : 0..*) - Parent

        /// <summary>
		/// 	<para>
		/// Once retrieved from the database representes the parent <c>AccountingRejectionType</c> <see cref="AccountingRejectionType"/> object of this child <see cref="AccountingRejection"/> object.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		/// Type <see cref="AccountingRejectionType"/> All <see cref="AccountingRejection"/> objects returned from a query with a populated 
		///  <see cref="AccountingRejectionDataRow.AccountingRejectionType"/> relation property 
		/// will by default have this related entity populated. Thus during most query cycles only the first query will require a database hit.
		/// Further we implicitly add this entity to the same <see cref="FensaFen.Persistence.PersistenceManager">PersistenceManager</see>  so all subsequent related entities will 
		/// automatically be in default cache.
		///  
		/// For information about the different way to control this behavior and add additional functionality please see the PersistenceManager's help topic.
		/// </para>
		/// </value>
		[RelationProperty("AccountingRejectionType_AccountingRejection",QueryDirection.ParentQuery)]
		public virtual AccountingRejectionType AccountingRejectionType 
		{
		    get
		    {
                AccountingRejectionType value;
                if (GetInterceptor<AccountingRejectionType>("AccountingRejectionType", GetAccountingRejectionTypeImpl, out value))
                    return value;
                return GetAccountingRejectionTypeImpl();
        	}
		    set
		    {
                if (!SetInterceptor<AccountingRejectionType>("AccountingRejectionType", value, SetAccountingRejectionTypeImpl))
                    SetAccountingRejectionTypeImpl(value);
			}
		}

        private AccountingRejectionType GetAccountingRejectionTypeImpl()
        {
            return GetParent<AccountingRejectionType>( EntityRelations.AccountingRejectionType_AccountingRejection, 
                PersistenceManager.DefaultQueryStrategy );
        }

        private void SetAccountingRejectionTypeImpl(AccountingRejectionType value)
        {
            if ( value == null )
                SetNull( AccountingRejectionTypeIDColumn );
            else
                SetColumnValue( AccountingRejectionTypeIDColumn, value, value.AccountingRejectionTypeIDColumn );

            OnPropertyChanged(new PropertyChangedEventArgs("AccountingRejectionType"));
        }

		#endregion AccountingRejectionType (0..1 : 0..*) - Parent
        #region Schema

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the AccountingRejectionID column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AccountingRejectionIDColumn 
		{
		    get { return this.TypedTable.AccountingRejectionIDColumn; }
		}

		/// <summary>
		/// <para>
		/// Read-only access to the AccountingRejectionID column for this row. Column mapped to database 
		/// table data column AccountingRejection.AccountingRejectionID.
		/// </para>
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid AccountingRejectionID
		{
		    get
		    {
                Guid value;
                if (GetInterceptor<Guid>("AccountingRejectionID", GetAccountingRejectionIDImpl, out value))
                    return value;
                return GetAccountingRejectionIDImpl();
			}
		}

        private Guid GetAccountingRejectionIDImpl()
        {
            return (Guid) GetColumnValue(AccountingRejectionIDColumn, typeof(Guid), false);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the AccountingRejectionTypeID column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AccountingRejectionTypeIDColumn 
		{
		    get { return this.TypedTable.AccountingRejectionTypeIDColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the AccountingRejectionTypeID column for this row. Column mapped to database 
		/// table data column AccountingRejection.AccountingRejectionTypeID.
		/// </para>
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// If set to null since this column does not <a href="http://FensaFen.net/Documentation/FensaFen.EntityModel/Instance/FensaFen.EntityModel.DataColumn.AllowNull.html">allow nulls</a>.
		/// </exception>
		[DBDataType(typeof(Guid))]
		public virtual Guid AccountingRejectionTypeID
		{
		    get
		    {
                Guid value;
                if (GetInterceptor<Guid>("AccountingRejectionTypeID", GetAccountingRejectionTypeIDImpl, out value))
                    return value;
                return GetAccountingRejectionTypeIDImpl();
			}
		    set
		    {
                if (!SetInterceptor<Guid>("AccountingRejectionTypeID", value, SetAccountingRejectionTypeIDImpl))
                    SetAccountingRejectionTypeIDImpl(value);
			}
		}

        private Guid GetAccountingRejectionTypeIDImpl()
        {
            return (Guid) GetColumnValue(AccountingRejectionTypeIDColumn, typeof(Guid), false);
        }

        private void SetAccountingRejectionTypeIDImpl(Guid value)
        {
            SetColumnValue(AccountingRejectionTypeIDColumn, value);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the SadAcceptanceResponseID column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SadAcceptanceResponseIDColumn 
		{
		    get { return this.TypedTable.SadAcceptanceResponseIDColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the SadAcceptanceResponseID column for this row. Column mapped to database 
		/// table data column AccountingRejection.SadAcceptanceResponseID.
		/// </para>
		/// </summary>
		/// <exception cref="System.ArgumentNullException">
		/// If set to null since this column does not <a href="http://FensaFen.net/Documentation/FensaFen.EntityModel/Instance/FensaFen.EntityModel.DataColumn.AllowNull.html">allow nulls</a>.
		/// </exception>
		[DBDataType(typeof(Guid))]
		public virtual Guid SadAcceptanceResponseID
		{
		    get
		    {
                Guid value;
                if (GetInterceptor<Guid>("SadAcceptanceResponseID", GetSadAcceptanceResponseIDImpl, out value))
                    return value;
                return GetSadAcceptanceResponseIDImpl();
			}
		    set
		    {
                if (!SetInterceptor<Guid>("SadAcceptanceResponseID", value, SetSadAcceptanceResponseIDImpl))
                    SetSadAcceptanceResponseIDImpl(value);
			}
		}

        private Guid GetSadAcceptanceResponseIDImpl()
        {
            return (Guid) GetColumnValue(SadAcceptanceResponseIDColumn, typeof(Guid), false);
        }

        private void SetSadAcceptanceResponseIDImpl(Guid value)
        {
            SetColumnValue(SadAcceptanceResponseIDColumn, value);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the Code column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CodeColumn 
		{
		    get { return this.TypedTable.CodeColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the Code column for this row. Column mapped to database 
		/// table data column AccountingRejection.Code.
		/// </para>
		/// </summary>
		[MaxTextLength(1)]
		[DBDataType(typeof(String))]
		public virtual string Code
		{
		    get
		    {
                string value;
                if (GetInterceptor<string>("Code", GetCodeImpl, out value))
                    return value;
                return GetCodeImpl();
			}
		    set
		    {
                if (!SetInterceptor<string>("Code", value, SetCodeImpl))
                    SetCodeImpl(value);
			}
		}

        private string GetCodeImpl()
        {
            return (string) GetColumnValue(CodeColumn, typeof(String), true);
        }

        private void SetCodeImpl(string value)
        {
            SetColumnValue(CodeColumn, value);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the Description column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DescriptionColumn 
		{
		    get { return this.TypedTable.DescriptionColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the Description column for this row. Column mapped to database 
		/// table data column AccountingRejection.Description.
		/// </para>
		/// </summary>
		[MaxTextLength(70)]
		[DBDataType(typeof(String))]
		public virtual string Description
		{
		    get
		    {
                string value;
                if (GetInterceptor<string>("Description", GetDescriptionImpl, out value))
                    return value;
                return GetDescriptionImpl();
			}
		    set
		    {
                if (!SetInterceptor<string>("Description", value, SetDescriptionImpl))
                    SetDescriptionImpl(value);
			}
		}

        private string GetDescriptionImpl()
        {
            return (string) GetColumnValue(DescriptionColumn, typeof(String), true);
        }

        private void SetDescriptionImpl(string value)
        {
            SetColumnValue(DescriptionColumn, value);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the Amount column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn AmountColumn 
		{
		    get { return this.TypedTable.AmountColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the Amount column for this row. Column mapped to database 
		/// table data column AccountingRejection.Amount.
		/// </para>
		/// </summary>
		[DBDataType(typeof(Decimal))]
		public virtual Nullable<decimal> Amount
		{
		    get
		    {
                decimal? value;
                if (GetInterceptor<decimal?>("Amount", GetAmountImpl, out value))
                    return value;
                return GetAmountImpl();
			}
		    set
		    {
                if (!SetInterceptor<decimal?>("Amount", value, SetAmountImpl))
                    SetAmountImpl(value);
			}
		}

        private Nullable<decimal> GetAmountImpl()
        {
            return (decimal?) GetColumnValue(AmountColumn, typeof(Decimal), true);
        }

        private void SetAmountImpl(Nullable<decimal> value)
        {
            SetColumnValue(AmountColumn, value);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the Turn column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn TurnColumn 
		{
		    get { return this.TypedTable.TurnColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the Turn column for this row. Column mapped to database 
		/// table data column AccountingRejection.Turn.
		/// </para>
		/// </summary>
		[MaxTextLength(10)]
		[DBDataType(typeof(String))]
		public virtual string Turn
		{
		    get
		    {
                string value;
                if (GetInterceptor<string>("Turn", GetTurnImpl, out value))
                    return value;
                return GetTurnImpl();
			}
		    set
		    {
                if (!SetInterceptor<string>("Turn", value, SetTurnImpl))
                    SetTurnImpl(value);
			}
		}

        private string GetTurnImpl()
        {
            return (string) GetColumnValue(TurnColumn, typeof(String), true);
        }

        private void SetTurnImpl(string value)
        {
            SetColumnValue(TurnColumn, value);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the FasEpuNumber column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FasEpuNumberColumn 
		{
		    get { return this.TypedTable.FasEpuNumberColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the FasEpuNumber column for this row. Column mapped to database 
		/// table data column AccountingRejection.FasEpuNumber.
		/// </para>
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(String))]
		public virtual string FasEpuNumber
		{
		    get
		    {
                string value;
                if (GetInterceptor<string>("FasEpuNumber", GetFasEpuNumberImpl, out value))
                    return value;
                return GetFasEpuNumberImpl();
			}
		    set
		    {
                if (!SetInterceptor<string>("FasEpuNumber", value, SetFasEpuNumberImpl))
                    SetFasEpuNumberImpl(value);
			}
		}

        private string GetFasEpuNumberImpl()
        {
            return (string) GetColumnValue(FasEpuNumberColumn, typeof(String), true);
        }

        private void SetFasEpuNumberImpl(string value)
        {
            SetColumnValue(FasEpuNumberColumn, value);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the SecurityReference column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn SecurityReferenceColumn 
		{
		    get { return this.TypedTable.SecurityReferenceColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the SecurityReference column for this row. Column mapped to database 
		/// table data column AccountingRejection.SecurityReference.
		/// </para>
		/// </summary>
		[MaxTextLength(9)]
		[DBDataType(typeof(String))]
		public virtual string SecurityReference
		{
		    get
		    {
                string value;
                if (GetInterceptor<string>("SecurityReference", GetSecurityReferenceImpl, out value))
                    return value;
                return GetSecurityReferenceImpl();
			}
		    set
		    {
                if (!SetInterceptor<string>("SecurityReference", value, SetSecurityReferenceImpl))
                    SetSecurityReferenceImpl(value);
			}
		}

        private string GetSecurityReferenceImpl()
        {
            return (string) GetColumnValue(SecurityReferenceColumn, typeof(String), true);
        }

        private void SetSecurityReferenceImpl(string value)
        {
            SetColumnValue(SecurityReferenceColumn, value);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the DefermentPrefix column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DefermentPrefixColumn 
		{
		    get { return this.TypedTable.DefermentPrefixColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the DefermentPrefix column for this row. Column mapped to database 
		/// table data column AccountingRejection.DefermentPrefix.
		/// </para>
		/// </summary>
		[MaxTextLength(1)]
		[DBDataType(typeof(String))]
		public virtual string DefermentPrefix
		{
		    get
		    {
                string value;
                if (GetInterceptor<string>("DefermentPrefix", GetDefermentPrefixImpl, out value))
                    return value;
                return GetDefermentPrefixImpl();
			}
		    set
		    {
                if (!SetInterceptor<string>("DefermentPrefix", value, SetDefermentPrefixImpl))
                    SetDefermentPrefixImpl(value);
			}
		}

        private string GetDefermentPrefixImpl()
        {
            return (string) GetColumnValue(DefermentPrefixColumn, typeof(String), true);
        }

        private void SetDefermentPrefixImpl(string value)
        {
            SetColumnValue(DefermentPrefixColumn, value);
        }

		/// <summary>
		/// 	<para>
		/// For internal use only when defining new queries.
		/// </para>
		/// </summary>
		/// <value>
		/// <para>
		///  <see cref="FensaFen.Persistence.EntityColumn"/> for the DefermentNumber column.
		/// </para>
		/// </value>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn DefermentNumberColumn 
		{
		    get { return this.TypedTable.DefermentNumberColumn; }
		}

		/// <summary>
		/// <para>
		/// Accesses the DefermentNumber column for this row. Column mapped to database 
		/// table data column AccountingRejection.DefermentNumber.
		/// </para>
		/// </summary>
		[MaxTextLength(7)]
		[DBDataType(typeof(String))]
		public virtual string DefermentNumber
		{
		    get
		    {
                string value;
                if (GetInterceptor<string>("DefermentNumber", GetDefermentNumberImpl, out value))
                    return value;
                return GetDefermentNumberImpl();
			}
		    set
		    {
                if (!SetInterceptor<string>("DefermentNumber", value, SetDefermentNumberImpl))
                    SetDefermentNumberImpl(value);
			}
		}

        private string GetDefermentNumberImpl()
        {
            return (string) GetColumnValue(DefermentNumberColumn, typeof(String), true);
        }

        private void SetDefermentNumberImpl(string value)
        {
            SetColumnValue(DefermentNumberColumn, value);
        }

		public static readonly EntityColumn AccountingRejectionIDEntityColumn = new EntityColumn(typeof(AccountingRejection),  "AccountingRejectionID", typeof(Guid), false, true, false, default(DataSourceAccessType));
		public static readonly EntityColumn AccountingRejectionTypeIDEntityColumn = new EntityColumn(typeof(AccountingRejection),  "AccountingRejectionTypeID", typeof(Guid), false, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn SadAcceptanceResponseIDEntityColumn = new EntityColumn(typeof(AccountingRejection),  "SadAcceptanceResponseID", typeof(Guid), false, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(AccountingRejection),  "Code", typeof(String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(AccountingRejection),  "Description", typeof(String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn AmountEntityColumn = new EntityColumn(typeof(AccountingRejection),  "Amount", typeof(Decimal), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn TurnEntityColumn = new EntityColumn(typeof(AccountingRejection),  "Turn", typeof(String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn FasEpuNumberEntityColumn = new EntityColumn(typeof(AccountingRejection),  "FasEpuNumber", typeof(String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn SecurityReferenceEntityColumn = new EntityColumn(typeof(AccountingRejection),  "SecurityReference", typeof(String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn DefermentPrefixEntityColumn = new EntityColumn(typeof(AccountingRejection),  "DefermentPrefix", typeof(String), true, false, false, default(DataSourceAccessType));
		public static readonly EntityColumn DefermentNumberEntityColumn = new EntityColumn(typeof(AccountingRejection),  "DefermentNumber", typeof(String), true, false, false, default(DataSourceAccessType));
		#endregion Schema
}

}
