using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// Represents the DataRow class for the <see cref="DeclarationItemResponseTaxlineResponse"/> entity.
	/// </summary>
	[Serializable]
	public abstract class DeclarationItemResponseTaxlineResponseDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="DeclarationItemResponseTaxlineResponseDataRow"/> class
		/// with the specified <see cref="DataRowBuilder"/>.
		/// </summary>
		/// <param name="pRowBuilder">The DataRowBuilder that will construct the DataRow that
		/// contains the data.</param>
		protected DeclarationItemResponseTaxlineResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		/// <summary>
		/// Gets a strongly typed <see cref="DeclarationItemResponseTaxlineResponseDataTable"/> containing
		/// all of current <see cref="DeclarationItemResponseTaxlineResponse"/> entities.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public DeclarationItemResponseTaxlineResponseDataTable TypedTable
		{
			get
			{
				return (DeclarationItemResponseTaxlineResponseDataTable) Table;
			}
		}

		/// <summary>
		/// Returns the <see cref="DataTable"/> used by this <see cref="EntityRow"/>.
		/// </summary>
		/// <remarks>This is a session-only method that can only be called by
		/// framework and sub-class code.  Entity code should always use the
		/// strongly-typed property exposed by the derived entity class, e.g.
		/// EntityDataTable.</remarks>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType()
		{
			return typeof(DeclarationItemResponseTaxlineResponseDataTable);
		}

		/// <summary>
		/// Gets the SQL where clause associated with the <see cref="EntityType"/> used by this
		/// <see cref="EntityRow"/> class.
		/// </summary>
		/// <value>The SQL where clause or empty if none has been set.</value>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Gets a bool indicating whether all queries for <see cref="DeclarationItemResponseTaxlineResponse"/> should include
		/// the SQL DISTINCT keyword.
		/// </summary>
		/// <value>True if SQL DISTINCT is forced, false if not.</value>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}

		[RelationProperty("ItemResponse_DeclarationItemResponseTaxlineResponse", QueryDirection.ParentQuery)]
		public virtual ItemResponse ItemResponse
		{
			get
			{
				ItemResponse value;
				if (GetInterceptor<ItemResponse>("ItemResponse", () => GetItemResponseImpl(), out value))
				{
					return value;
				}
				return GetItemResponseImpl();
			}
			set
      {
        if (!SetInterceptor<ItemResponse>("ItemResponse", value, (pValue) => SetItemResponseImpl(pValue)))
        {
          SetItemResponseImpl(value);
        }
      }
		}

		private ItemResponse GetItemResponseImpl()
		{
      return GetParent<ItemResponse>(EntityRelations.ItemResponse_DeclarationItemResponseTaxlineResponse, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetItemResponseImpl(ItemResponse value)
		{
			if (value == null)
			{
				this.SetNull(ItemResponseIDColumn);
			}
			else
			{
				this.SetColumnValue(ItemResponseIDColumn, value, value.ItemResponseIDColumn);
      }

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ItemResponse"));
    }
		[RelationProperty("TaxlineResponse_DeclarationItemResponseTaxlineResponse", QueryDirection.ParentQuery)]
		public virtual TaxlineResponse TaxlineResponse
		{
			get
			{
				TaxlineResponse value;
				if (GetInterceptor<TaxlineResponse>("TaxlineResponse", () => GetTaxlineResponseImpl(), out value))
				{
					return value;
				}
				return GetTaxlineResponseImpl();
			}
			set
      {
        if (!SetInterceptor<TaxlineResponse>("TaxlineResponse", value, (pValue) => SetTaxlineResponseImpl(pValue)))
        {
          SetTaxlineResponseImpl(value);
        }
      }
		}

		private TaxlineResponse GetTaxlineResponseImpl()
		{
      return GetParent<TaxlineResponse>(EntityRelations.TaxlineResponse_DeclarationItemResponseTaxlineResponse, this.PersistenceManager.DefaultQueryStrategy);
		}

		private void SetTaxlineResponseImpl(TaxlineResponse value)
		{
			if (value == null)
			{
				this.SetNull(TaxlineResponseIDColumn);
			}
			else
			{
				this.SetColumnValue(TaxlineResponseIDColumn, value, value.TaxLineResponseIDColumn);
      }

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TaxlineResponse"));
    }

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing the <see cref="ItemResponseTaxlineResponseID"/> value.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemResponseTaxlineResponseIDColumn
    {
      get
      {
        return TypedTable.ItemResponseTaxlineResponseIDColumn;
      }
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid ItemResponseTaxlineResponseID
    {
			get
			{
				Guid value;
				if (GetInterceptor<Guid>("ItemResponseTaxlineResponseID", () => GetItemResponseTaxlineResponseIDImpl(), out value))
				{
					return value;
				}
				return GetItemResponseTaxlineResponseIDImpl();
			}
		}

		private Guid GetItemResponseTaxlineResponseIDImpl()
		{
      return (Guid) this.GetColumnValue(ItemResponseTaxlineResponseIDColumn, typeof(Guid), false);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing the <see cref="ItemResponseID"/> value.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ItemResponseIDColumn
    {
      get
      {
        return TypedTable.ItemResponseIDColumn;
      }
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid? ItemResponseID
    {
			get
			{
				Guid? value;
				if (GetInterceptor<Guid?>("ItemResponseID", () => GetItemResponseIDImpl(), out value))
				{
					return value;
				}
				return GetItemResponseIDImpl();
			}
			set
      {
        if (!SetInterceptor<Guid?>("ItemResponseID", value, (pValue) => SetItemResponseIDImpl(pValue)))
        {
          SetItemResponseIDImpl(value);
        }
      }
		}

		private Guid? GetItemResponseIDImpl()
		{
      return (Guid?) this.GetColumnValue(ItemResponseIDColumn, typeof(Guid), true);
		}

		private void SetItemResponseIDImpl(Guid? value)
		{
			this.SetColumnValue(ItemResponseIDColumn, value);
		}

		/// <summary>
		/// Gets the <see cref="DataColumn"/> containing the <see cref="TaxlineResponseID"/> value.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn TaxlineResponseIDColumn
    {
      get
      {
        return TypedTable.TaxlineResponseIDColumn;
      }
		}

		[DBDataType(typeof(Guid))]
		public virtual Guid? TaxlineResponseID
    {
			get
			{
				Guid? value;
				if (GetInterceptor<Guid?>("TaxlineResponseID", () => GetTaxlineResponseIDImpl(), out value))
				{
					return value;
				}
				return GetTaxlineResponseIDImpl();
			}
			set
      {
        if (!SetInterceptor<Guid?>("TaxlineResponseID", value, (pValue) => SetTaxlineResponseIDImpl(pValue)))
        {
          SetTaxlineResponseIDImpl(value);
        }
      }
		}

		private Guid? GetTaxlineResponseIDImpl()
		{
      return (Guid?) this.GetColumnValue(TaxlineResponseIDColumn, typeof(Guid), true);
		}

		private void SetTaxlineResponseIDImpl(Guid? value)
		{
			this.SetColumnValue(TaxlineResponseIDColumn, value);
		}


		/// <summary>Represents the static EntityColumn meta-data for the <see cref="ItemResponseTaxlineResponseID"/> property.
		/// This field is read-only and can be used within EntityQueries.</summary>
		public static readonly EntityColumn ItemResponseTaxlineResponseIDEntityColumn = new EntityColumn(typeof(DeclarationItemResponseTaxlineResponse), "ItemResponseTaxlineResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		/// <summary>Represents the static EntityColumn meta-data for the <see cref="ItemResponseID"/> property.
		/// This field is read-only and can be used within EntityQueries.</summary>
		public static readonly EntityColumn ItemResponseIDEntityColumn = new EntityColumn(typeof(DeclarationItemResponseTaxlineResponse), "ItemResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		/// <summary>Represents the static EntityColumn meta-data for the <see cref="TaxlineResponseID"/> property.
		/// This field is read-only and can be used within EntityQueries.</summary>
		public static readonly EntityColumn TaxlineResponseIDEntityColumn = new EntityColumn(typeof(DeclarationItemResponseTaxlineResponse), "TaxlineResponseID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
	}

}
