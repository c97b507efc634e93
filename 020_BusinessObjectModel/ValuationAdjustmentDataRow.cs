/*
 * Defines the abstract typed row for a valuation adjustment record, sitting on a DataRow owned by
 * a ValuationAdjustmentDataTable. Each value property first offers its read or write to
 * GetInterceptor or SetInterceptor and falls back to a private Impl method only when the
 * interceptor returns false. The Impl methods get their DataColumn through TypedTable and move the
 * value with GetColumnValue or SetColumnValue. ValuationAdjustmentID, Code and Description have
 * getters only, while the four Is flags can also be set. Static EntityColumn fields describe the
 * same seven columns against the ValuationAdjustment type.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
/// <summary>
/// Summary description for ValuationAdjustmentDataRow.
/// </summary>
[Serializable()]
public abstract class ValuationAdjustmentDataRow : CYRETIXBusinessObject, IRdbEntity
{

    /// <summary>
    /// Rows come only from a DataRowBuilder, which System.Data hands to a table when it creates a
    /// row; because this class is abstract, that builder has to be passed on by a concrete
    /// subclass.
    /// </summary>
    protected ValuationAdjustmentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }

    /// <summary>
    /// Every column property below goes through this cast, so a row held by any other table type
    /// throws InvalidCastException on its first column access rather than when it is built.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ValuationAdjustmentDataTable TypedTable
    {
        get
        {
            return (ValuationAdjustmentDataTable)this.Table;
        }
    }

    /// <summary>
    /// Declared new and static, so it hides the base member only when called through this type
    /// name; a call made through the base type still gets the base result.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType()
    {
        return typeof(ValuationAdjustmentDataTable);
    }

    /// <summary>
    /// Returns a fixed empty string here; being virtual, a subclass can supply its own clause.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause
    {
        get
        {
            return "";
        }
     }

    /// <summary>
    /// Fixed at false in this class; a subclass may override it.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct
    {
        get
        {
            return false;
        }
     }

	/// <summary>
    /// Returns the list of AccountRelationshipDefaults
    /// </summary>
    [RelationProperty("ValuationAdjustment_AccountRelationshipDefault", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccountRelationshipDefault> AccountRelationshipDefaults
    {
        get
        {
            ReadOnlyEntityList<AccountRelationshipDefault> result;
            // The interceptor is handed the Impl as a delegate; if it returns true its out value
            // is used as is, otherwise the children are loaded directly. Every value property
            // below follows the same two-step pattern.
            if (this.GetInterceptor<ReadOnlyEntityList<AccountRelationshipDefault>>("AccountRelationshipDefaults", () => GetAccountRelationshipDefaultsImpl(), out result)) return result;
            return GetAccountRelationshipDefaultsImpl();
        }
    }

    /// <summary>
    /// Passes the same relation name that the RelationProperty attribute above declares, so the
    /// attribute and this lookup describe one relation; renaming one without the other makes them
    /// disagree.
    /// </summary>
    private ReadOnlyEntityList<AccountRelationshipDefault> GetAccountRelationshipDefaultsImpl()
    {
        return GetManagedChildren<AccountRelationshipDefault>(EntityRelations.ValuationAdjustment_AccountRelationshipDefault);
    }

    /// <summary>
    /// Each column property forwards to the typed table and is virtual, so a subclass can point a
    /// value property at a different column without touching the Impl methods.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ValuationAdjustmentIDColumn
    {
	    get
	    {
		    return this.TypedTable.ValuationAdjustmentIDColumn;
	    }
    }

    /// <summary>
    /// Has no setter; the Impl unboxes straight to Guid, so a null from GetColumnValue throws
    /// NullReferenceException and any other non-Guid value throws InvalidCastException.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ValuationAdjustmentID
    {
        get
        {
            Guid result;
            if (this.GetInterceptor<Guid>("ValuationAdjustmentID", () => GetValuationAdjustmentIDImpl(), out result)) return result;
            return GetValuationAdjustmentIDImpl();
        }
    }

    private Guid GetValuationAdjustmentIDImpl()
    {
        return (Guid)this.GetColumnValue(this.ValuationAdjustmentIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CodeColumn
    {
	    get
	    {
		    return this.TypedTable.CodeColumn;
	    }
    }

    /// <summary>
    /// MaxTextLength records a limit of one character; since there is no setter, this class only
    /// reads the value.
    /// </summary>
    [MaxTextLength(1)]
    [DBDataType(typeof(string))]
    public virtual string Code
    {
        get
        {
            string result;
            if (this.GetInterceptor<string>("Code", () => GetCodeImpl(), out result)) return result;
            return GetCodeImpl();
        }
    }

    /// <summary>
    /// A cast to string passes null through unchanged, while any non-string value throws
    /// InvalidCastException.
    /// </summary>
    private string GetCodeImpl()
    {
        return (string)this.GetColumnValue(this.CodeColumn, typeof(string), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DescriptionColumn
    {
	    get
	    {
		    return this.TypedTable.DescriptionColumn;
	    }
    }

    /// <summary>
    /// Limit recorded as 65 characters; like Code, the property is read-only here.
    /// </summary>
    [MaxTextLength(65)]
    [DBDataType(typeof(string))]
    public virtual string Description
    {
        get
        {
            string result;
            if (this.GetInterceptor<string>("Description", () => GetDescriptionImpl(), out result)) return result;
            return GetDescriptionImpl();
        }
    }

    private string GetDescriptionImpl()
    {
        return (string)this.GetColumnValue(this.DescriptionColumn, typeof(string), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsPreCIFColumn
    {
	    get
	    {
		    return this.TypedTable.IsPreCIFColumn;
	    }
    }

    /// <summary>
    /// Readable and writable, unlike the three properties above.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsPreCIF
    {
        get
        {
            bool result;
            if (this.GetInterceptor<bool>("IsPreCIF", () => GetIsPreCIFImpl(), out result)) return result;
            return GetIsPreCIFImpl();
        }
        set
        {
            // SetInterceptor receives the new value and the Impl; when it returns true the write
            // is left to it and the column is not set here, otherwise the value goes straight to
            // the column.
            if (this.SetInterceptor<bool>("IsPreCIF", value, (v) => SetIsPreCIFImpl(v))) return;
            SetIsPreCIFImpl(value);
        }
    }

    private bool GetIsPreCIFImpl()
    {
        // The bool unbox throws if the column yields null or anything that is not a bool, so a
        // null in the column fails here rather than reading as false.
        return (bool)this.GetColumnValue(this.IsPreCIFColumn, typeof(bool), false);
    }

    private void SetIsPreCIFImpl(bool value)
    {
		this.SetColumnValue(this.IsPreCIFColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsCIFColumn
    {
	    get
	    {
		    return this.TypedTable.IsCIFColumn;
	    }
    }

    /// <summary>
    /// Same get and set interception as IsPreCIF, on its own column.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsCIF
    {
        get
        {
            bool result;
            if (this.GetInterceptor<bool>("IsCIF", () => GetIsCIFImpl(), out result)) return result;
            return GetIsCIFImpl();
        }
        set
        {
            if (this.SetInterceptor<bool>("IsCIF", value, (v) => SetIsCIFImpl(v))) return;
            SetIsCIFImpl(value);
        }
    }

    private bool GetIsCIFImpl()
    {
        return (bool)this.GetColumnValue(this.IsCIFColumn, typeof(bool), false);
    }

    private void SetIsCIFImpl(bool value)
    {
		this.SetColumnValue(this.IsCIFColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsCandFColumn
    {
	    get
	    {
		    return this.TypedTable.IsCandFColumn;
	    }
    }

    /// <summary>
    /// Same pattern again, on the IsCandF column.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsCandF
    {
        get
        {
            bool result;
            if (this.GetInterceptor<bool>("IsCandF", () => GetIsCandFImpl(), out result)) return result;
            return GetIsCandFImpl();
        }
        set
        {
            if (this.SetInterceptor<bool>("IsCandF", value, (v) => SetIsCandFImpl(v))) return;
            SetIsCandFImpl(value);
        }
    }

    private bool GetIsCandFImpl()
    {
        return (bool)this.GetColumnValue(this.IsCandFColumn, typeof(bool), false);
    }

    private void SetIsCandFImpl(bool value)
    {
		this.SetColumnValue(this.IsCandFColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsPostCIFColumn
    {
	    get
	    {
		    return this.TypedTable.IsPostCIFColumn;
	    }
    }

    /// <summary>
    /// Same pattern again, on the IsPostCIF column.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsPostCIF
    {
        get
        {
            bool result;
            if (this.GetInterceptor<bool>("IsPostCIF", () => GetIsPostCIFImpl(), out result)) return result;
            return GetIsPostCIFImpl();
        }
        set
        {
            if (this.SetInterceptor<bool>("IsPostCIF", value, (v) => SetIsPostCIFImpl(v))) return;
            SetIsPostCIFImpl(value);
        }
    }

    private bool GetIsPostCIFImpl()
    {
        return (bool)this.GetColumnValue(this.IsPostCIFColumn, typeof(bool), false);
    }

    private void SetIsPostCIFImpl(bool value)
    {
		// The value is passed to SetColumnValue unchanged; any further handling is up to that base
		// method.
		this.SetColumnValue(this.IsPostCIFColumn, value);
    }
	/// <summary>
	/// Static reference to the EntityColumn object associated with the ValuationAdjustmentID property
	/// </summary>
	public static readonly EntityColumn ValuationAdjustmentIDEntityColumn = new EntityColumn(
				typeof(ValuationAdjustment), "ValuationAdjustmentID", typeof(Guid), 
				false, true, false, DataSourceAccessType.ReadWrite);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the Code property
	/// </summary>
	public static readonly EntityColumn CodeEntityColumn = new EntityColumn(
				typeof(ValuationAdjustment), "Code", typeof(string), 
				 false, false, false, DataSourceAccessType.ReadWrite);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the Description property
	/// </summary>
	public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
				typeof(ValuationAdjustment), "Description", typeof(string), 
				 false, false, false, DataSourceAccessType.ReadWrite);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the IsPreCIF property
	/// </summary>
	public static readonly EntityColumn IsPreCIFEntityColumn = new EntityColumn(
				typeof(ValuationAdjustment), "IsPreCIF", typeof(bool), 
				 false, false, false, DataSourceAccessType.ReadOnly);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the IsCIF property
	/// </summary>
	public static readonly EntityColumn IsCIFEntityColumn = new EntityColumn(
				typeof(ValuationAdjustment), "IsCIF", typeof(bool), 
				 false, false, false, DataSourceAccessType.ReadOnly);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the IsCandF property
	/// </summary>
	public static readonly EntityColumn IsCandFEntityColumn = new EntityColumn(
				typeof(ValuationAdjustment), "IsCandF", typeof(bool), 
				 false, false, false, DataSourceAccessType.ReadOnly);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the IsPostCIF property
	/// </summary>
	public static readonly EntityColumn IsPostCIFEntityColumn = new EntityColumn(
				typeof(ValuationAdjustment), "IsPostCIF", typeof(bool), 
				 false, false, false, DataSourceAccessType.ReadOnly);
}

}
