/*
 * Gives a GoodsLocation row typed access to its five columns (GoodsLocationID, Code, Location,
 * IsLocalClearanceOffice, ChiefCode) and to its SadHeader parent. Each value property first offers
 * the read or write to GetInterceptor or SetInterceptor, handing over its private Impl method as
 * well. Only when the interceptor does not take the call does the Impl run; it reads or writes the
 * cell of the DataColumn obtained through TypedTable. Column objects come from
 * GoodsLocationDataTable, which caches them after the first lookup, so a row must belong to that
 * table type. Static EntityColumn fields describe each column by name, type, a flag and access
 * mode.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Abstract, so rows exist as GoodsLocation instances; the protected constructor takes the
	/// DataRowBuilder that the table passes in NewRowFromBuilder.
	/// </summary>
	[Serializable()]
	public abstract class GoodsLocationDataRow : DeclarationBusinessObjectBase, IRdbEntity
	{

		#region Public Constructors ==================

		protected GoodsLocationDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}

		#endregion // Constructors

		#region Table specific methods

		/// <summary>
		/// Casts the untyped Table to GoodsLocationDataTable; a row attached to any other table
		/// type throws InvalidCastException here, and each of the column properties below goes
		/// through this cast.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		new public GoodsLocationDataTable TypedTable
		{
			get
			{
				return (GoodsLocationDataTable)Table;
			}
		}
		/// <summary>
		/// Static and declared with new, so it hides rather than overrides the base member: callers
		/// must name GoodsLocationDataRow to get GoodsLocationDataTable, and it has to stay in step
		/// with GetRowType in that table.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		new public static Type GetTableType()
		{
			return typeof(GoodsLocationDataTable);
		}

		#endregion  // Table specific methods

		#region SQL specific methods

		/// <summary>
		/// Declared new virtual, so a caller holding a base-class reference sees the base property,
		/// not this one; only code typed as GoodsLocationDataRow or a subclass gets this value.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		new public virtual string SqlWhereClause { get { return ""; } }

		/// <summary>
		/// Same hiding rule as SqlWhereClause: this false is seen only through GoodsLocationDataRow
		/// or derived references.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		new public virtual bool ForceSqlDistinct { get { return false; } }

		#endregion // SQL specific methods

		#region Properties
		#region One-to-Many Relation Properties


		/// <summary>
		/// The parent link is named SadHeader_GoodsLocation both in the attribute and in
		/// EntityRelations; the getter resolves the parent through GetParent, and the setter
		/// rewrites this row's GoodsLocationID cell.
		/// </summary>
		[RelationProperty("SadHeader_GoodsLocation", QueryDirection.ParentQuery)]
		public virtual SadHeader SadHeader
		{
			get
			{
				SadHeader result;
				// A true return means the interceptor supplied the value in result; otherwise the
				// row falls back to GetSadHeaderImpl. Each value property below follows the same
				// pattern.
				if (this.GetInterceptor<SadHeader>("SadHeader", GetSadHeaderImpl, out result))
				{
					return result;
				}
				return GetSadHeaderImpl();
			}
			set
			{
				// A false return means the interceptor did not handle the write, so the Impl runs
				// directly; when it returns true, whether the Impl and its PropertyChanged event
				// run is left to the interceptor.
				if (!this.SetInterceptor<SadHeader>("SadHeader", value, SetSadHeaderImpl))
				{
					SetSadHeaderImpl(value);
				}
			}
		}

		private SadHeader GetSadHeaderImpl()
		{
			// Looks up the parent through the named relation with
			// PersistenceManager.DefaultQueryStrategy; no strategy can be chosen per call.
			return this.GetParent<SadHeader>( EntityRelations.SadHeader_GoodsLocation, PersistenceManager.DefaultQueryStrategy);
		}

		private void SetSadHeaderImpl(SadHeader value)
		{
			// Clearing the relation sets this row's own GoodsLocationID cell to null.
			if (value == null)
			{
				SetNull(GoodsLocationIDColumn);
			}
			else
			{
				// Copies the value from the header's GoodsLocationIDColumn into this row's
				// GoodsLocationIDColumn, so this row and the header then hold the same
				// GoodsLocationID.
				SetColumnValue(GoodsLocationIDColumn, value, value.GoodsLocationIDColumn);
			}
			// Raised in both branches, but only on this Impl path; no change event for
			// GoodsLocationID is raised here although that column was written.
			OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SadHeader"));
		}

		#endregion
		#region GoodsLocationID
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn GoodsLocationIDColumn
		{
			get
			{
				return TypedTable.GoodsLocationIDColumn;
			}
		}

		/// <summary>
		/// A non-nullable Guid: the unboxing cast in GetGoodsLocationIDImpl throws if
		/// GetColumnValue returns null, and its false flag matches the false flag in
		/// GoodsLocationIDEntityColumn.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid GoodsLocationID
		{
			get
			{
				System.Guid result;
				if (this.GetInterceptor<System.Guid>("GoodsLocationID", GetGoodsLocationIDImpl, out result))
				{
					return result;
				}
				return GetGoodsLocationIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("GoodsLocationID", value, SetGoodsLocationIDImpl))
				{
					SetGoodsLocationIDImpl(value);
				}
			}
		}

		private System.Guid GetGoodsLocationIDImpl()
		{
			return (System.Guid)GetColumnValue(GoodsLocationIDColumn, typeof(System.Guid), false);
		}

		private void SetGoodsLocationIDImpl(System.Guid value)
		{
			SetColumnValue(GoodsLocationIDColumn, value);
		}


		// entity column getter
		public static readonly EntityColumn GoodsLocationIDEntityColumn = new EntityColumn
		(
			typeof(GoodsLocation),
			"GoodsLocationID",
			typeof(System.Guid),
			false,
			false,
			false,
			DataSourceAccessType.ReadWrite
		);

		#endregion // property GoodsLocationID
		#region Code
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CodeColumn
		{
			get
			{
				return TypedTable.CodeColumn;
			}
		}

		/// <summary>
		/// The three-character limit is only declared in the attribute; SetCodeImpl writes any
		/// length to the column without checking.
		/// </summary>
		[MaxTextLength(3), DBDataType(typeof(System.String))]
		public virtual System.String Code
		{
			get
			{
				System.String result;
				if (this.GetInterceptor<System.String>("Code", GetCodeImpl, out result))
				{
					return result;
				}
				return GetCodeImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.String>("Code", value, SetCodeImpl))
				{
					SetCodeImpl(value);
				}
			}
		}

		private System.String GetCodeImpl()
		{
			// The true flag here matches the true in CodeEntityColumn, while Location and
			// GoodsLocationID use false in both places; keep the two in step when editing a
			// column.
			return (System.String)GetColumnValue(CodeColumn, typeof(System.String), true);
		}

		private void SetCodeImpl(System.String value)
		{
			SetColumnValue(CodeColumn, value);
		}


		// entity column getter
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn
		(
			typeof(GoodsLocation),
			"Code",
			typeof(System.String),
			true,
			false,
			false,
			DataSourceAccessType.ReadWrite
		);

		#endregion // property Code
		#region Location
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn LocationColumn
		{
			get
			{
				return TypedTable.LocationColumn;
			}
		}

		/// <summary>
		/// The attribute allows up to 100 characters and, unlike Code and ChiefCode, the value is
		/// read with the false flag.
		/// </summary>
		[MaxTextLength(100), DBDataType(typeof(System.String))]
		public virtual System.String Location
		{
			get
			{
				System.String result;
				if (this.GetInterceptor<System.String>("Location", GetLocationImpl, out result))
				{
					return result;
				}
				return GetLocationImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.String>("Location", value, SetLocationImpl))
				{
					SetLocationImpl(value);
				}
			}
		}

		private System.String GetLocationImpl()
		{
			return (System.String)GetColumnValue(LocationColumn, typeof(System.String), false);
		}

		private void SetLocationImpl(System.String value)
		{
			SetColumnValue(LocationColumn, value);
		}


		// entity column getter
		public static readonly EntityColumn LocationEntityColumn = new EntityColumn
		(
			typeof(GoodsLocation),
			"Location",
			typeof(System.String),
			false,
			false,
			false,
			DataSourceAccessType.ReadWrite
		);

		#endregion // property Location
		#region IsLocalClearanceOffice
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn IsLocalClearanceOfficeColumn
		{
			get
			{
				return TypedTable.IsLocalClearanceOfficeColumn;
			}
		}

		/// <summary>
		/// Stored as Boolean in the database but exposed as bool?, so a row can carry no value for
		/// this column.
		/// </summary>
		[DBDataType(typeof(System.Boolean))]
		public virtual System.Nullable<System.Boolean> IsLocalClearanceOffice
		{
			get
			{
				System.Nullable<System.Boolean> result;
				if (this.GetInterceptor<System.Nullable<System.Boolean>>("IsLocalClearanceOffice", GetIsLocalClearanceOfficeImpl, out result))
				{
					return result;
				}
				return GetIsLocalClearanceOfficeImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Nullable<System.Boolean>>("IsLocalClearanceOffice", value, SetIsLocalClearanceOfficeImpl))
				{
					SetIsLocalClearanceOfficeImpl(value);
				}
			}
		}

		private System.Nullable<System.Boolean> GetIsLocalClearanceOfficeImpl()
		{
			// GetColumnValue is asked for typeof(Boolean) and the result is unboxed to bool?: a
			// boxed true becomes true, and a null result becomes a bool? with HasValue false
			// instead of an exception.
			return (System.Nullable<System.Boolean>)GetColumnValue(IsLocalClearanceOfficeColumn, typeof(System.Boolean), true);
		}

		private void SetIsLocalClearanceOfficeImpl(System.Nullable<System.Boolean> value)
		{
			SetColumnValue(IsLocalClearanceOfficeColumn, value);
		}


		// entity column getter
		public static readonly EntityColumn IsLocalClearanceOfficeEntityColumn = new EntityColumn
		(
			typeof(GoodsLocation),
			"IsLocalClearanceOffice",
			typeof(System.Boolean),
			true,
			false,
			false,
			DataSourceAccessType.ReadWrite
		);

		#endregion // property IsLocalClearanceOffice
		#region ChiefCode
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ChiefCodeColumn
		{
			get
			{
				return TypedTable.ChiefCodeColumn;
			}
		}

		/// <summary>
		/// Same shape as Code: a three-character limit in the attribute only, and read with the
		/// true flag that matches ChiefCodeEntityColumn.
		/// </summary>
		[MaxTextLength(3), DBDataType(typeof(System.String))]
		public virtual System.String ChiefCode
		{
			get
			{
				System.String result;
				if (this.GetInterceptor<System.String>("ChiefCode", GetChiefCodeImpl, out result))
				{
					return result;
				}
				return GetChiefCodeImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.String>("ChiefCode", value, SetChiefCodeImpl))
				{
					SetChiefCodeImpl(value);
				}
			}
		}

		private System.String GetChiefCodeImpl()
		{
			return (System.String)GetColumnValue(ChiefCodeColumn, typeof(System.String), true);
		}

		private void SetChiefCodeImpl(System.String value)
		{
			SetColumnValue(ChiefCodeColumn, value);
		}


		// entity column getter
		public static readonly EntityColumn ChiefCodeEntityColumn = new EntityColumn
		(
			typeof(GoodsLocation),
			"ChiefCode",
			typeof(System.String),
			true,
			false,
			false,
			DataSourceAccessType.ReadWrite
		);

		#endregion // property ChiefCode
		#endregion // Properties
	}
}
