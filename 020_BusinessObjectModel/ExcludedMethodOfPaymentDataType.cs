/*
 * Defines a typed data table and an abstract typed row for ExcludedMethodOfPayment records, each
 * linking a Cpc parent and a TaxPaymentMethod parent by Guid keys. The table creates
 * ExcludedMethodOfPayment rows, fetches and caches its four DataColumn objects on first use, and
 * maps source columns from the Declaration owner's ExcludedMethodOfPayment table onto table
 * columns of the same names. Rows reach those columns through TypedTable. Each row property first
 * offers the get or set to an interceptor and calls its private Impl method only when the
 * interceptor does not handle it. Static EntityColumn fields give each column's name, type and
 * flags.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Rdb;
using FensaFen.Persistence.Rdb;
            
namespace CYRETIX.Sequoia.BusinessObjectModel
{
// ExcludedMethodOfPayment table definition
[Serializable()]
[BindingBrowsableAttribute(false)]
public class ExcludedMethodOfPaymentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
{
    public ExcludedMethodOfPaymentDataTable() : base() {}
    protected ExcludedMethodOfPaymentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}
    /// <summary>
    /// Rows built by this table are ExcludedMethodOfPayment instances; because they belong to this
    /// table, the cast in the row's TypedTable succeeds for them.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder){ return new ExcludedMethodOfPayment(pRowBuilder); }

    protected override Type GetRowType(){ return typeof(ExcludedMethodOfPayment); }

    public override string DataSourceKeyName { get { return "default"; } }

    // begin property accessors

    public DataColumn ExcludedMethodOfPaymentIDColumn
    {
        get
        {
            // Lazy cache: the first call looks the column up by name and stores it, and later
            // calls return the stored object without another lookup; the other three column
            // properties follow the same pattern.
            if (mExcludedMethodOfPaymentIDColumn != null) return mExcludedMethodOfPaymentIDColumn;
            mExcludedMethodOfPaymentIDColumn = GetColumn("ExcludedMethodOfPaymentID", true);
            return mExcludedMethodOfPaymentIDColumn;
        }
    }

    public DataColumn TaxPaymentMethodIDColumn
    {
        get
        {
            if (mTaxPaymentMethodIDColumn != null) return mTaxPaymentMethodIDColumn;
            mTaxPaymentMethodIDColumn = GetColumn("TaxPaymentMethodID", true);
            return mTaxPaymentMethodIDColumn;
        }
    }

    public DataColumn CpcCodeIDColumn
    {
        get
        {
            if (mCpcCodeIDColumn != null) return mCpcCodeIDColumn;
            mCpcCodeIDColumn = GetColumn("CpcCodeID", true);
            return mCpcCodeIDColumn;
        }
    }

    public DataColumn ModifiedOnColumn
    {
        get
        {
            if (mModifiedOnColumn != null) return mModifiedOnColumn;
            mModifiedOnColumn = GetColumn("ModifiedOn", true);
            return mModifiedOnColumn;
        }
    }

    #region private members
    protected override TableMappingInfo CreateTableMappingInfo()
    {
        // Sets the source owner and table name so the mapping points at Declaration's
        // ExcludedMethodOfPayment table.
        RdbTableMappingInfo info =  new RdbTableMappingInfo(this);
        info.SourceOwnerName = "Declaration";
        info.SourceTableName = "ExcludedMethodOfPayment";
        info.ConcurrencyColumnName = "";
        info.SourceColumnNames = "*";

        DataColumnMappingCollection colMappings = info.TableMapping.ColumnMappings;
        // Clearing first leaves exactly these four name pairs in the mapping, even if the
        // TableMapping already held entries.
        colMappings.Clear();
        colMappings.Add("ExcludedMethodOfPaymentID", "ExcludedMethodOfPaymentID");
        colMappings.Add("TaxPaymentMethodID", "TaxPaymentMethodID");
        colMappings.Add("CpcCodeID", "CpcCodeID");
        colMappings.Add("ModifiedOn", "ModifiedOn");
        return info;
    }

    protected override void UpdateTableMappingInfo()
    {
        base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties()
    {
        // The base runs first; reading each column property here also triggers its lazy lookup,
        // and each caption is set to the column's own name.
        base.InitColumnProperties();
        ExcludedMethodOfPaymentIDColumn.Caption = "ExcludedMethodOfPaymentID";
        TaxPaymentMethodIDColumn.Caption = "TaxPaymentMethodID";
        CpcCodeIDColumn.Caption = "CpcCodeID";
        ModifiedOnColumn.Caption = "ModifiedOn";
    }

    /// <summary>
    /// Backing fields for the lazy column properties; each stays null until its property is first
    /// read.
    /// </summary>
    private DataColumn mExcludedMethodOfPaymentIDColumn;
    private DataColumn mTaxPaymentMethodIDColumn;
    private DataColumn mCpcCodeIDColumn;
    private DataColumn mModifiedOnColumn;
    #endregion
}

// ExcludedMethodOfPayment row definition
[Serializable()]
public abstract class ExcludedMethodOfPaymentDataRow : CYRETIXBusinessObject, IRdbEntity
{
    protected ExcludedMethodOfPaymentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {}

    [BindingBrowsableAttribute(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ExcludedMethodOfPaymentDataTable TypedTable
    {
        // Casts the base Table reference, so this works only while the row belongs to an
        // ExcludedMethodOfPaymentDataTable; every column property of the row goes through here.
        get { return (ExcludedMethodOfPaymentDataTable)this.Table; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
        return typeof(ExcludedMethodOfPaymentDataTable);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsableAttribute(false)]
    public virtual string SqlWhereClause
    {
        // The base returns an empty clause; the property is virtual so a subclass can return its
        // own.
        get { return ""; }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsableAttribute(false)]
    public virtual bool ForceSqlDistinct
    {
        get { return false; }
    }

    #region Parent relationships

    [RelationProperty("Cpc_ExcludedMethodOfPayment", QueryDirection.ParentQuery)]
    public virtual Cpc Cpc
    {
        get
        {
            Cpc value;
            // If the interceptor handles the read, its value is returned and GetCpcImpl is not
            // called here; otherwise the parent is loaded directly.
            if (this.GetInterceptor<Cpc>("Cpc", this.GetCpcImpl, out value)) return value;
            return this.GetCpcImpl();
        }
        set
        {
            // SetCpcImpl runs only when SetInterceptor returns false, so a handled set neither
            // writes the key column here nor raises PropertyChanged.
            if (!this.SetInterceptor<Cpc>("Cpc", value, this.SetCpcImpl))
            {
                SetCpcImpl(value);
            }
        }
    }

    private Cpc GetCpcImpl()
    {
        // Resolves the parent through the Cpc_ExcludedMethodOfPayment relation using the
        // persistence manager's default query strategy.
        return GetParent<Cpc>(EntityRelations.Cpc_ExcludedMethodOfPayment, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetCpcImpl(Cpc value)
    {
        // A null parent clears the foreign key by setting CpcCodeID to null; otherwise the
        // parent's CpcCodeID column value is passed on to this row's CpcCodeID column.
        if (value == null)
            base.SetNull(this.CpcCodeIDColumn);
        else
            this.SetColumnValue(this.CpcCodeIDColumn, value, value.CpcCodeIDColumn);
        // Raised after either branch, so bound listeners see the change whether the parent was
        // cleared or replaced.
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Cpc"));
    }

    [RelationProperty("TaxPaymentMethod_ExcludedMethodOfPayment", QueryDirection.ParentQuery)]
    public virtual TaxPaymentMethod TaxPaymentMethod
    {
        get
        {
            TaxPaymentMethod value;
            if (this.GetInterceptor<TaxPaymentMethod>("TaxPaymentMethod", this.GetTaxPaymentMethodImpl, out value)) return value;
            return this.GetTaxPaymentMethodImpl();
        }
        set
        {
            if (!this.SetInterceptor<TaxPaymentMethod>("TaxPaymentMethod", value, this.SetTaxPaymentMethodImpl))
            {
                SetTaxPaymentMethodImpl(value);
            }
        }
    }

    private TaxPaymentMethod GetTaxPaymentMethodImpl()
    {
        // Same lookup as GetCpcImpl, but through the TaxPaymentMethod_ExcludedMethodOfPayment
        // relation.
        return GetParent<TaxPaymentMethod>(EntityRelations.TaxPaymentMethod_ExcludedMethodOfPayment, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetTaxPaymentMethodImpl(TaxPaymentMethod value)
    {
        // Null clears TaxPaymentMethodID; otherwise the key comes from the parent's
        // TaxPaymentMethodIDColumn.
        if (value == null)
            base.SetNull(this.TaxPaymentMethodIDColumn);
        else
            this.SetColumnValue(this.TaxPaymentMethodIDColumn, value, value.TaxPaymentMethodIDColumn);
        OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TaxPaymentMethod"));
    }

    #endregion


    #region Columns

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn ExcludedMethodOfPaymentIDColumn
    {
        // Delegates to the table's cached column, so every row of one table shares the same
        // DataColumn object.
        get { return TypedTable.ExcludedMethodOfPaymentIDColumn; }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid ExcludedMethodOfPaymentID
    {
        get
        {
            System.Guid value;
            // Read-only here: unlike the other scalar properties, ExcludedMethodOfPaymentID has no
            // setter in this class.
            if (this.GetInterceptor<System.Guid>("ExcludedMethodOfPaymentID", this.GetExcludedMethodOfPaymentIDImpl, out value)) return value;
            return this.GetExcludedMethodOfPaymentIDImpl();
        }
    }

    private System.Guid GetExcludedMethodOfPaymentIDImpl()
    {
        // The stored value is read as a Guid and cast to a non-nullable Guid.
        return (System.Guid)this.GetColumnValue(this.ExcludedMethodOfPaymentIDColumn, typeof(System.Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn TaxPaymentMethodIDColumn
    {
        get { return TypedTable.TaxPaymentMethodIDColumn; }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid TaxPaymentMethodID
    {
        get
        {
            System.Guid value;
            if (this.GetInterceptor<System.Guid>("TaxPaymentMethodID", this.GetTaxPaymentMethodIDImpl, out value)) return value;
            return this.GetTaxPaymentMethodIDImpl();
        }
        set
        {
            // Setting the Guid directly writes only the column value and raises no
            // PropertyChanged, unlike setting the TaxPaymentMethod parent property.
            if (!this.SetInterceptor<System.Guid>("TaxPaymentMethodID", value, this.SetTaxPaymentMethodIDImpl))
            {
                SetTaxPaymentMethodIDImpl(value);
            }
        }
    }

    private System.Guid GetTaxPaymentMethodIDImpl()
    {
        return (System.Guid)this.GetColumnValue(this.TaxPaymentMethodIDColumn, typeof(System.Guid), false);
    }

    private void SetTaxPaymentMethodIDImpl(System.Guid value)
    {
        // Writes the raw key; nothing here checks that a matching TaxPaymentMethod exists.
        this.SetColumnValue(this.TaxPaymentMethodIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn CpcCodeIDColumn
    {
        get { return TypedTable.CpcCodeIDColumn; }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CpcCodeID
    {
        get
        {
            System.Guid value;
            if (this.GetInterceptor<System.Guid>("CpcCodeID", this.GetCpcCodeIDImpl, out value)) return value;
            return this.GetCpcCodeIDImpl();
        }
        set
        {
            if (!this.SetInterceptor<System.Guid>("CpcCodeID", value, this.SetCpcCodeIDImpl))
            {
                SetCpcCodeIDImpl(value);
            }
        }
    }

    private System.Guid GetCpcCodeIDImpl()
    {
        return (System.Guid)this.GetColumnValue(this.CpcCodeIDColumn, typeof(System.Guid), false);
    }

    private void SetCpcCodeIDImpl(System.Guid value)
    {
        // Like the TaxPaymentMethodID setter, this writes the key only, without loading or
        // validating the Cpc parent.
        this.SetColumnValue(this.CpcCodeIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsableAttribute(false)]
    public virtual System.Data.DataColumn ModifiedOnColumn
    {
        get { return TypedTable.ModifiedOnColumn; }
    }

    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime? ModifiedOn
    {
        get
        {
            System.DateTime? value;
            // ModifiedOn is the only property typed as nullable, so a null stored value can reach
            // callers as a DateTime? with no value.
            if (this.GetInterceptor<System.DateTime?>("ModifiedOn", this.GetModifiedOnImpl, out value)) return value;
            return this.GetModifiedOnImpl();
        }
        set
        {
            if (!this.SetInterceptor<System.DateTime?>("ModifiedOn", value, this.SetModifiedOnImpl))
            {
                SetModifiedOnImpl(value);
            }
        }
    }

    private System.DateTime? GetModifiedOnImpl()
    {
        // Unlike the Guid getters, this passes true as the last argument and casts to DateTime?,
        // matching the nullable property type.
        return (System.DateTime?)this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
    }

    private void SetModifiedOnImpl(System.DateTime? value)
    {
        // A null value is passed straight through to the column write.
        this.SetColumnValue(this.ModifiedOnColumn, value);
    }

    #endregion


    #region Persistence definition


    /// <summary>
    /// The fourth constructor argument is true only for ModifiedOn, the one column with a nullable
    /// property; the fifth is true only for ExcludedMethodOfPaymentID, the one property without a
    /// setter. All four columns are declared ReadWrite.
    /// </summary>
    public static readonly EntityColumn ExcludedMethodOfPaymentIDEntityColumn = new EntityColumn(typeof(ExcludedMethodOfPayment), "ExcludedMethodOfPaymentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TaxPaymentMethodIDEntityColumn = new EntityColumn(typeof(ExcludedMethodOfPayment), "TaxPaymentMethodID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CpcCodeIDEntityColumn = new EntityColumn(typeof(ExcludedMethodOfPayment), "CpcCodeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ExcludedMethodOfPayment), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    #endregion
}
}
