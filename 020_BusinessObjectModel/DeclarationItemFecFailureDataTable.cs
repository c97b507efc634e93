using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents the DataRow class for the <see cref="DeclarationItemFecFailure"/> entity.
	/// </summary>
	[Serializable]
	public abstract class DeclarationItemFecFailureDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationItemFecFailureDataRow"/> class
		/// with the specified <see cref="DataRowBuilder"/>.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder that will construct the DataRow that
		/// contains the data.</param>
		protected DeclarationItemFecFailureDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// Gets a strongly typed <see cref="DeclarationItemFecFailureDataTable"/> containing
		/// all of current <see cref="DeclarationItemFecFailure"/> entities.
		/// </summary>
		[BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public DeclarationItemFecFailureDataTable TypedTable
    {
			get
			{
				return (DeclarationItemFecFailureDataTable) Table;
			}
		}

		/// <summary>
		/// Returns the <see cref="DataTable"/> used by this <see cref="EntityRow"/>.
		/// </summary>
		/// <remarks>This is a session-only method that can only be called by
		/// framework and sub-class code.  Entity code should always use the
		/// strongly-typed property exposed by the derived entity class, e.g.
		/// EntityDataTable.</remarks>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
			return typeof(DeclarationItemFecFailureDataTable);
		}

		/// <summary>
		/// Gets the SQL where clause associated with the <see cref="EntityType"/> used by this
		/// <see cref="EntityRow"/> class.
		/// </summary>
		/// <value>The SQL where clause or empty if none has been set.</value>
		[BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause
    {
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Gets a bool indicating whether all queries for <see cref="DeclarationItemFecFailure"/> should include
		/// the SQL DISTINCT keyword.
		/// </summary>
		/// <value>True if SQL DISTINCT is forced, false if not.</value>
		[BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct
    {
			get
			{
				return false;
			}
		}

		[RelationPropertyAttribute("FecFailure_DeclarationItemFecFailure", QueryDirection.ParentQuery)]
		public virtual FecFailure FecFailure
		{
			get
			{
				FecFailure value;
				if (GetInterceptor<FecFailure>("FecFailure", () => GetFecFailureImpl(), out value))
				{
					return value;
				}
				return GetFecFailureImpl();
			}
			set
      {
        if (!SetInterceptor<FecFailure>("FecFailure", value, (pValue) => SetFecFailureImpl(pValue)))
        {
          SetFecFailureImpl(value);
        }
      }
		}

		private FecFailure GetFecFailureImpl()
		{
      return GetParent<FecFailure>(EntityRelations.FecFailure_DeclarationItemFecFailure, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetFecFailureImpl(FecFailure value)
		{
			if (value == null)
			{
				this.SetNull(FecFailureIDColumn);
			}
			else
			{
				this.SetColumnValue(FecFailureIDColumn, value, value.FecFailureIDColumn);
      }

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FecFailure"));
    }
		[RelationPropertyAttribute("DeclarationItem_DeclarationItemFecFailure", QueryDirection.ParentQuery)]
		public virtual DeclarationItem DeclarationItem
		{
			get
			{
				DeclarationItem value;
				if (GetInterceptor<DeclarationItem>("DeclarationItem", () => GetDeclarationItemImpl(), out value))
				{
					return value;
				}
				return GetDeclarationItemImpl();
			}
			set
      {
        if (!SetInterceptor<DeclarationItem>("DeclarationItem", value, (pValue) => SetDeclarationItemImpl(pValue)))
        {
          SetDeclarationItemImpl(value);
        }
      }
		}

		private DeclarationItem GetDeclarationItemImpl()
		{
      return GetParent<DeclarationItem>(EntityRelations.DeclarationItem_DeclarationItemFecFailure, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetDeclarationItemImpl(DeclarationItem value)
		{
			if (value == null)
			{
				this.SetNull(ItemIDColumn);
			}
			else
			{
				this.SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);
      }

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationItem"));
    }

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing the <see cref="ItemFecFailureID"/> value.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemFecFailureIDColumn
    {
      get
      {
        return TypedTable.ItemFecFailureIDColumn;
      }
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid ItemFecFailureID
    {
			get
			{
				Guid value;
				if (GetInterceptor<Guid>("ItemFecFailureID", () => GetItemFecFailureIDImpl(), out value))
				{
					return value;
				}
				return GetItemFecFailureIDImpl();
			}
		}

		private Guid GetItemFecFailureIDImpl()
		{
      return (Guid) this.GetColumnValue(ItemFecFailureIDColumn, typeof(Guid), false);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing the <see cref="ItemID"/> value.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemIDColumn
    {
      get
      {
        return TypedTable.ItemIDColumn;
      }
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid? ItemID
    {
			get
			{
				Guid? value;
				if (GetInterceptor<Guid?>("ItemID", () => GetItemIDImpl(), out value))
				{
					return value;
				}
				return GetItemIDImpl();
			}
			set
      {
        if (!SetInterceptor<Guid?>("ItemID", value, (pValue) => SetItemIDImpl(pValue)))
        {
          SetItemIDImpl(value);
        }
      }
		}

		private Guid? GetItemIDImpl()
		{
      return (Guid?) this.GetColumnValue(ItemIDColumn, typeof(Guid), true);
		}

		private void SetItemIDImpl(Guid? value)
		{
			this.SetColumnValue(ItemIDColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing the <see cref="FecFailureID"/> value.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn FecFailureIDColumn
    {
      get
      {
        return TypedTable.FecFailureIDColumn;
      }
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid? FecFailureID
    {
			get
			{
				Guid? value;
				if (GetInterceptor<Guid?>("FecFailureID", () => GetFecFailureIDImpl(), out value))
				{
					return value;
				}
				return GetFecFailureIDImpl();
			}
			set
      {
        if (!SetInterceptor<Guid?>("FecFailureID", value, (pValue) => SetFecFailureIDImpl(pValue)))
        {
          SetFecFailureIDImpl(value);
        }
      }
		}

		private Guid? GetFecFailureIDImpl()
		{
      return (Guid?) this.GetColumnValue(FecFailureIDColumn, typeof(Guid), true);
		}

		private void SetFecFailureIDImpl(Guid? value)
		{
			this.SetColumnValue(FecFailureIDColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing the <see cref="IsDeleted"/> value.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsDeletedColumn
    {
      get
      {
        return TypedTable.IsDeletedColumn;
      }
		}

		[DBDataType(typeof(bool))]
		public virtual bool IsDeleted
    {
			get
			{
				bool value;
				if (GetInterceptor<bool>("IsDeleted", () => GetIsDeletedImpl(), out value))
				{
					return value;
				}
				return GetIsDeletedImpl();
			}
			set
      {
        if (!SetInterceptor<bool>("IsDeleted", value, (pValue) => SetIsDeletedImpl(pValue)))
        {
          SetIsDeletedImpl(value);
        }
      }
		}

		private bool GetIsDeletedImpl()
		{
      return (bool) this.GetColumnValue(IsDeletedColumn, typeof(bool), false);
		}

		private void SetIsDeletedImpl(bool value)
		{
			this.SetColumnValue(IsDeletedColumn, value);
		}


		/// <summary>Represents the static EntityColumn meta-data for the <see cref="ItemFecFailureID"/> property.
		/// This field is read-only and can be used within EntityQueries.</summary>
		public static readonly EntityColumn ItemFecFailureIDEntityColumn = new EntityColumn(typeof(DeclarationItemFecFailure), "ItemFecFailureID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>Represents the static EntityColumn meta-data for the <see cref="ItemID"/> property.
		/// This field is read-only and can be used within EntityQueries.</summary>
		public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(DeclarationItemFecFailure), "ItemID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>Represents the static EntityColumn meta-data for the <see cref="FecFailureID"/> property.
		/// This field is read-only and can be used within EntityQueries.</summary>
		public static readonly EntityColumn FecFailureIDEntityColumn = new EntityColumn(typeof(DeclarationItemFecFailure), "FecFailureID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>Represents the static EntityColumn meta-data for the <see cref="IsDeleted"/> property.
		/// This field is read-only and can be used within EntityQueries.</summary>
		public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(DeclarationItemFecFailure), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
	}

}
