/*
 * Defines the abstract typed row for a valuation method record, sitting on a DataRow owned by a
 * ValuationMethodDataTable. Each value property first offers its read or write to GetInterceptor
 * or SetInterceptor and uses a private Impl method only when the interceptor returns false. The
 * Impl methods take their DataColumn from TypedTable and move values with GetColumnValue and
 * SetColumnValue. Only ValuationMethodID is read-only; Code, Name and both Allowed flags can be
 * set. Static EntityColumn fields describe the five columns against the ValuationMethod type, all
 * with ReadWrite access.
 */
using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
/// <summary>
/// Summary description for ValuationMethodDataRow.
/// </summary>
[Serializable()]
public abstract class ValuationMethodDataRow : CYRETIXBusinessObject, IRdbEntity
{

    /// <summary>
    /// The protected constructor only forwards the builder to the base;
    /// ValuationMethodDataTable.NewRowFromBuilder is what creates concrete ValuationMethod rows
    /// with it.
    /// </summary>
    protected ValuationMethodDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }

    /// <summary>
    /// All column properties rely on this cast, so a row held by any other table type throws
    /// InvalidCastException on its first column access.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ValuationMethodDataTable TypedTable
    {
        get
        {
            return (ValuationMethodDataTable)this.Table;
        }
    }

    /// <summary>
    /// Static and declared new, so it hides the base member only when called through this type
    /// name.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType()
    {
        return typeof(ValuationMethodDataTable);
    }

    /// <summary>
    /// Returns a fixed empty string; a subclass may override it.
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
    /// Fixed at false here; a subclass may override it.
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
    [RelationProperty("ValuationMethod_AccountRelationshipDefault", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<AccountRelationshipDefault> AccountRelationshipDefaults
    {
        get
        {
            ReadOnlyEntityList<AccountRelationshipDefault> result;
            // If the interceptor returns true its out value is used as is; otherwise the children
            // are loaded through the Impl. The same two-step pattern is used by every property
            // below.
            if (this.GetInterceptor<ReadOnlyEntityList<AccountRelationshipDefault>>("AccountRelationshipDefaults", () => GetAccountRelationshipDefaultsImpl(), out result)) return result;
            return GetAccountRelationshipDefaultsImpl();
        }
    }

    /// <summary>
    /// Uses the same relation name as the RelationProperty attribute above, so changing one without
    /// the other makes them disagree.
    /// </summary>
    private ReadOnlyEntityList<AccountRelationshipDefault> GetAccountRelationshipDefaultsImpl()
    {
        return GetManagedChildren<AccountRelationshipDefault>(EntityRelations.ValuationMethod_AccountRelationshipDefault);
    }

    /// <summary>
    /// Virtual, so a subclass can point ValuationMethodID at another column of the same table.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ValuationMethodIDColumn
    {
	    get
	    {
		    return this.TypedTable.ValuationMethodIDColumn;
	    }
    }

    /// <summary>
    /// Has no setter; unboxing to Guid throws NullReferenceException on null and
    /// InvalidCastException on any non-Guid value.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ValuationMethodID
    {
        get
        {
            Guid result;
            if (this.GetInterceptor<Guid>("ValuationMethodID", () => GetValuationMethodIDImpl(), out result)) return result;
            return GetValuationMethodIDImpl();
        }
    }

    private Guid GetValuationMethodIDImpl()
    {
        return (Guid)this.GetColumnValue(this.ValuationMethodIDColumn, typeof(Guid), false);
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
    /// MaxTextLength records a limit of one character; the setter below passes the value on without
    /// checking its length.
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
        set
        {
            // When SetInterceptor returns true the write is left to it; otherwise the value goes
            // straight to the Code column.
            if (this.SetInterceptor<string>("Code", value, (v) => SetCodeImpl(v))) return;
            SetCodeImpl(value);
        }
    }

    private string GetCodeImpl()
    {
        // A cast to string lets null through and throws on any non-string value.
        return (string)this.GetColumnValue(this.CodeColumn, typeof(string), false);
    }

    private void SetCodeImpl(string value)
    {
		this.SetColumnValue(this.CodeColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NameColumn
    {
	    get
	    {
		    return this.TypedTable.NameColumn;
	    }
    }

    /// <summary>
    /// Limit recorded as 40 characters; as with Code, the setter does not check it.
    /// </summary>
    [MaxTextLength(40)]
    [DBDataType(typeof(string))]
    public virtual string Name
    {
        get
        {
            string result;
            if (this.GetInterceptor<string>("Name", () => GetNameImpl(), out result)) return result;
            return GetNameImpl();
        }
        set
        {
            if (this.SetInterceptor<string>("Name", value, (v) => SetNameImpl(v))) return;
            SetNameImpl(value);
        }
    }

    private string GetNameImpl()
    {
        return (string)this.GetColumnValue(this.NameColumn, typeof(string), false);
    }

    private void SetNameImpl(string value)
    {
		this.SetColumnValue(this.NameColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AllowedOnImportColumn
    {
	    get
	    {
		    return this.TypedTable.AllowedOnImportColumn;
	    }
    }

    /// <summary>
    /// Read and written through the same interceptor pattern; the getter throws if the column
    /// yields null or a non-bool.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool AllowedOnImport
    {
        get
        {
            bool result;
            if (this.GetInterceptor<bool>("AllowedOnImport", () => GetAllowedOnImportImpl(), out result)) return result;
            return GetAllowedOnImportImpl();
        }
        set
        {
            if (this.SetInterceptor<bool>("AllowedOnImport", value, (v) => SetAllowedOnImportImpl(v))) return;
            SetAllowedOnImportImpl(value);
        }
    }

    private bool GetAllowedOnImportImpl()
    {
        // Unboxes directly, so a null in the column fails here rather than reading as false.
        return (bool)this.GetColumnValue(this.AllowedOnImportColumn, typeof(bool), false);
    }

    private void SetAllowedOnImportImpl(bool value)
    {
		this.SetColumnValue(this.AllowedOnImportColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AllowedOnExportColumn
    {
	    get
	    {
		    return this.TypedTable.AllowedOnExportColumn;
	    }
    }

    /// <summary>
    /// Same pattern as AllowedOnImport, on its own column.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool AllowedOnExport
    {
        get
        {
            bool result;
            if (this.GetInterceptor<bool>("AllowedOnExport", () => GetAllowedOnExportImpl(), out result)) return result;
            return GetAllowedOnExportImpl();
        }
        set
        {
            if (this.SetInterceptor<bool>("AllowedOnExport", value, (v) => SetAllowedOnExportImpl(v))) return;
            SetAllowedOnExportImpl(value);
        }
    }

    private bool GetAllowedOnExportImpl()
    {
        return (bool)this.GetColumnValue(this.AllowedOnExportColumn, typeof(bool), false);
    }

    private void SetAllowedOnExportImpl(bool value)
    {
		// The value reaches SetColumnValue unchanged.
		this.SetColumnValue(this.AllowedOnExportColumn, value);
    }
	/// <summary>
	/// Static reference to the EntityColumn object associated with the ValuationMethodID property
	/// </summary>
	public static readonly EntityColumn ValuationMethodIDEntityColumn = new EntityColumn(
				typeof(ValuationMethod), "ValuationMethodID", typeof(Guid), 
				false, true, false, DataSourceAccessType.ReadWrite);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the Code property
	/// </summary>
	public static readonly EntityColumn CodeEntityColumn = new EntityColumn(
				typeof(ValuationMethod), "Code", typeof(string), 
				 false, false, false, DataSourceAccessType.ReadWrite);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the Name property
	/// </summary>
	public static readonly EntityColumn NameEntityColumn = new EntityColumn(
				typeof(ValuationMethod), "Name", typeof(string), 
				 false, false, false, DataSourceAccessType.ReadWrite);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the AllowedOnImport property
	/// </summary>
	public static readonly EntityColumn AllowedOnImportEntityColumn = new EntityColumn(
				typeof(ValuationMethod), "AllowedOnImport", typeof(bool), 
				 false, false, false, DataSourceAccessType.ReadWrite);

	/// <summary>
	/// Static reference to the EntityColumn object associated with the AllowedOnExport property
	/// </summary>
	public static readonly EntityColumn AllowedOnExportEntityColumn = new EntityColumn(
				typeof(ValuationMethod), "AllowedOnExport", typeof(bool), 
				 false, false, false, DataSourceAccessType.ReadWrite);
}

}
