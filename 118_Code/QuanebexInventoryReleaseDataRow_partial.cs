using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
	/// <summary>
	/// Represents the strongly named DataRow class for the QuanebexInventoryRelease table.
	/// </summary>
	[Serializable()]
	public abstract class QuanebexInventoryReleaseDataRow : QuanebexBusinessObjectBase, IRdbEntity
	{
		#region EntityColumns
		
		/// <summary>
		/// Gets a reference to the QuanebexInventoryReleaseID EntityColumn object.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn QuanebexInventoryReleaseIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexInventoryRelease), "QuanebexInventoryReleaseID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary>
		/// Gets a reference to the QuanebexReleaseNoteID EntityColumn object.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn QuanebexReleaseNoteIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexInventoryRelease), "QuanebexReleaseNoteID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary>
		/// Gets a reference to the QuanebexInventoryReceiptID EntityColumn object.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn QuanebexInventoryReceiptIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexInventoryRelease), "QuanebexInventoryReceiptID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary>
		/// Gets a reference to the PiecesDelivered EntityColumn object.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn PiecesDeliveredEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexInventoryRelease), "PiecesDelivered", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary>
		/// Gets a reference to the ModifiedOn EntityColumn object.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexInventoryRelease), "ModifiedOn", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary>
		/// Gets a reference to the ModifiedBy EntityColumn object.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ModifiedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexInventoryRelease), "ModifiedBy", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);

		/// <summary>
		/// Gets a reference to the RowVersion EntityColumn object.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(QuanebexInventoryRelease), "RowVersion", typeof(int), true, false, false, FensaFen.Persistence.DataSourceAccessType.None);
		#endregion

		#region Construction/Finalization/Initialization

		/// <summary>
		/// Constructs an instance of QuanebexInventoryReleaseDataRow.
		/// </summary>
		protected QuanebexInventoryReleaseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

		#endregion	

		#region Index Methods / Properties
		
		/// <summary>
		/// Gets the <see cref="T:CYRETIX.Sequoia.DataProviders.Quanebex.DevForce.QuanebexInventoryReleaseDataTable"/> typed <see cref="T:System.Data.DataTable"/> for this row.
		/// </summary>
		/// <returns>
		/// Returns the <see cref="T:CYRETIX.Sequoia.DataProviders.Quanebex.DevForce.QuanebexInventoryReleaseDataTable"/> for this row.
		/// </returns>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public QuanebexInventoryReleaseDataTable TypedTable
		{
			get
			{
				return (QuanebexInventoryReleaseDataTable)base.Table;
			}
		}

		/// <summary>
		/// Gets type of QuanebexInventoryRelease data table for strongly typed collection.
		/// </summary>
		/// <returns>Returns the <see cref="T:System.Data.DataTable"/> type.</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType()
		{
			return typeof(QuanebexInventoryReleaseDataTable);
		}
		#endregion

		#region Sql
		
		/// <summary>
		/// Gets the WHERE clause to be used when this class executes a Fill or Update.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			get { return ""; }
		}
		/// <summary>
		/// Gets the ForceSqlDistinct option to be used when this class executes a Fill or Update.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			get { return false; }
		}
		#endregion

	
		#region QuanebexInventoryReceipt

		/// <summary>
		/// Gets or sets a reference to the parent QuanebexInventoryReceiptDataRow associated through the 
		/// QuanebexInventoryReceipt_QuanebexInventoryRelease DataRelation.
		/// </summary>
		[RelationProperty("QuanebexInventoryReceipt_QuanebexInventoryRelease", QueryDirection.RelatedToCurrent)]
		public virtual QuanebexInventoryReceipt QuanebexInventoryReceipt
		{
			get
			{
				QuanebexInventoryReceipt value;
				if (this.GetInterceptor("QuanebexInventoryReceipt", delegate { return QuanebexInventoryReceiptImpl; }, out value)) return value;
				return QuanebexInventoryReceiptImpl;
			}
			set
			{
				if (!this.SetInterceptor("QuanebexInventoryReceipt", value, delegate(QuanebexInventoryReceipt pValue) { QuanebexInventoryReceiptImpl = pValue; })) QuanebexInventoryReceiptImpl = value;
			}
		}
		private QuanebexInventoryReceipt QuanebexInventoryReceiptImpl
		{
			get
			{
				return this.GetParent<QuanebexInventoryReceipt>(EntityRelations.QuanebexInventoryReceipt_QuanebexInventoryRelease, base.PersistenceManager.DefaultQueryStrategy);
			}
			set
			{
				if (value == null)
				{
					base.SetNull(QuanebexInventoryReceiptIDColumn);
				}
				else
				{
					this.SetColumnValue(QuanebexInventoryReceiptIDColumn, value, value.QuanebexInventoryReceiptIDColumn);
				}
				OnPropertyChanged(new PropertyChangedEventArgs("QuanebexInventoryReceipt"));
			}
		}
		
		#endregion
		
		#region QuanebexReleaseNote

		/// <summary>
		/// Gets or sets a reference to the parent QuanebexReleaseNoteDataRow associated through the 
		/// QuanebexReleaseNote_QuanebexInventoryRelease DataRelation.
		/// </summary>
		[RelationProperty("QuanebexReleaseNote_QuanebexInventoryRelease", QueryDirection.RelatedToCurrent)]
		public virtual QuanebexReleaseNote QuanebexReleaseNote
		{
			get
			{
				QuanebexReleaseNote value;
				if (this.GetInterceptor("QuanebexReleaseNote", delegate { return QuanebexReleaseNoteImpl; }, out value)) return value;
				return QuanebexReleaseNoteImpl;
			}
			set
			{
				if (!this.SetInterceptor("QuanebexReleaseNote", value, delegate(QuanebexReleaseNote pValue) { QuanebexReleaseNoteImpl = pValue; })) QuanebexReleaseNoteImpl = value;
			}
		}
		private QuanebexReleaseNote QuanebexReleaseNoteImpl
		{
			get
			{
				return this.GetParent<QuanebexReleaseNote>(EntityRelations.QuanebexReleaseNote_QuanebexInventoryRelease, base.PersistenceManager.DefaultQueryStrategy);
			}
			set
			{
				if (value == null)
				{
					base.SetNull(QuanebexReleaseNoteIDColumn);
				}
				else
				{
					this.SetColumnValue(QuanebexReleaseNoteIDColumn, value, value.QuanebexReleaseNoteIDColumn);
				}
				OnPropertyChanged(new PropertyChangedEventArgs("QuanebexReleaseNote"));
			}
		}
		
		#endregion
		
		#region Columns

		#region QuanebexInventoryReleaseID

		/// <summary>
		/// Gets a reference to the QuanebexInventoryReleaseID DataColumn object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn QuanebexInventoryReleaseIDColumn
		{
			get { return TypedTable.QuanebexInventoryReleaseIDColumn; }
		}

		
		/// <summary>
		/// Corresponds to the &quot;QuanebexInventoryReleaseID&quot; DataColumn object's Value property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid QuanebexInventoryReleaseID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor("QuanebexInventoryReleaseID", delegate { return QuanebexInventoryReleaseIDImpl; }, out value)) return value;
				return QuanebexInventoryReleaseIDImpl;
			}
		}
		private System.Guid QuanebexInventoryReleaseIDImpl
		{
			get
			{
				return (System.Guid)this.GetColumnValue(QuanebexInventoryReleaseIDColumn, typeof(System.Guid), false);
			}
		}
		

		#endregion
		#region QuanebexReleaseNoteID

		/// <summary>
		/// Gets a reference to the QuanebexReleaseNoteID DataColumn object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn QuanebexReleaseNoteIDColumn
		{
			get { return TypedTable.QuanebexReleaseNoteIDColumn; }
		}

		
		/// <summary>
		/// Corresponds to the &quot;QuanebexReleaseNoteID&quot; DataColumn object's Value property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid QuanebexReleaseNoteID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor("QuanebexReleaseNoteID", delegate { return QuanebexReleaseNoteIDImpl; }, out value)) return value;
				return QuanebexReleaseNoteIDImpl;
			}
			set
			{
				if (!this.SetInterceptor("QuanebexReleaseNoteID", value, delegate(System.Guid pValue) { QuanebexReleaseNoteIDImpl = pValue; })) QuanebexReleaseNoteIDImpl = value;
			}
		}
		private System.Guid QuanebexReleaseNoteIDImpl
		{
			get
			{
				return (System.Guid)this.GetColumnValue(QuanebexReleaseNoteIDColumn, typeof(System.Guid), false);
			}
			set
			{
				this.SetColumnValue(QuanebexReleaseNoteIDColumn, value);
			}
		}
		

		#endregion
		#region QuanebexInventoryReceiptID

		/// <summary>
		/// Gets a reference to the QuanebexInventoryReceiptID DataColumn object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn QuanebexInventoryReceiptIDColumn
		{
			get { return TypedTable.QuanebexInventoryReceiptIDColumn; }
		}

		
		/// <summary>
		/// Corresponds to the &quot;QuanebexInventoryReceiptID&quot; DataColumn object's Value property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid QuanebexInventoryReceiptID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor("QuanebexInventoryReceiptID", delegate { return QuanebexInventoryReceiptIDImpl; }, out value)) return value;
				return QuanebexInventoryReceiptIDImpl;
			}
			set
			{
				if (!this.SetInterceptor("QuanebexInventoryReceiptID", value, delegate(System.Guid pValue) { QuanebexInventoryReceiptIDImpl = pValue; })) QuanebexInventoryReceiptIDImpl = value;
			}
		}
		private System.Guid QuanebexInventoryReceiptIDImpl
		{
			get
			{
				return (System.Guid)this.GetColumnValue(QuanebexInventoryReceiptIDColumn, typeof(System.Guid), false);
			}
			set
			{
				this.SetColumnValue(QuanebexInventoryReceiptIDColumn, value);
			}
		}
		

		#endregion
		#region PiecesDelivered

		/// <summary>
		/// Gets a reference to the PiecesDelivered DataColumn object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn PiecesDeliveredColumn
		{
			get { return TypedTable.PiecesDeliveredColumn; }
		}

		
		/// <summary>
		/// Corresponds to the &quot;PiecesDelivered&quot; DataColumn object's Value property.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int PiecesDelivered
		{
			get
			{
				int value;
				if (this.GetInterceptor("PiecesDelivered", delegate { return PiecesDeliveredImpl; }, out value)) return value;
				return PiecesDeliveredImpl;
			}
			set
			{
				if (!this.SetInterceptor("PiecesDelivered", value, delegate(int pValue) { PiecesDeliveredImpl = pValue; })) PiecesDeliveredImpl = value;
			}
		}
		private int PiecesDeliveredImpl
		{
			get
			{
				return (int)this.GetColumnValue(PiecesDeliveredColumn, typeof(int), false);
			}
			set
			{
				this.SetColumnValue(PiecesDeliveredColumn, value);
			}
		}
		

		#endregion
		#region ModifiedOn

		/// <summary>
		/// Gets a reference to the ModifiedOn DataColumn object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn
		{
			get { return TypedTable.ModifiedOnColumn; }
		}

		
		/// <summary>
		/// Corresponds to the &quot;ModifiedOn&quot; DataColumn object's Value property.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ModifiedOn
		{
			get
			{
				System.Nullable<System.DateTime> value;
				if (this.GetInterceptor("ModifiedOn", delegate { return ModifiedOnImpl; }, out value)) return value;
				return ModifiedOnImpl;
			}
			set
			{
				if (!this.SetInterceptor("ModifiedOn", value, delegate(System.Nullable<System.DateTime> pValue) { ModifiedOnImpl = pValue; })) ModifiedOnImpl = value;
			}
		}
		private System.Nullable<System.DateTime> ModifiedOnImpl
		{
			get
			{
				return (System.Nullable<System.DateTime>)this.GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
			}
			set
			{
				this.SetColumnValue(ModifiedOnColumn, value);
			}
		}
		

		#endregion
		#region ModifiedBy

		/// <summary>
		/// Gets a reference to the ModifiedBy DataColumn object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedByColumn
		{
			get { return TypedTable.ModifiedByColumn; }
		}

		
		/// <summary>
		/// Corresponds to the &quot;ModifiedBy&quot; DataColumn object's Value property.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> ModifiedBy
		{
			get
			{
				System.Nullable<System.Guid> value;
				if (this.GetInterceptor("ModifiedBy", delegate { return ModifiedByImpl; }, out value)) return value;
				return ModifiedByImpl;
			}
			set
			{
				if (!this.SetInterceptor("ModifiedBy", value, delegate(System.Nullable<System.Guid> pValue) { ModifiedByImpl = pValue; })) ModifiedByImpl = value;
			}
		}
		private System.Nullable<System.Guid> ModifiedByImpl
		{
			get
			{
				return (System.Nullable<System.Guid>)this.GetColumnValue(ModifiedByColumn, typeof(System.Guid), true);
			}
			set
			{
				this.SetColumnValue(ModifiedByColumn, value);
			}
		}
		

		#endregion
		#region RowVersion

		/// <summary>
		/// Gets a reference to the RowVersion DataColumn object.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn RowVersionColumn
		{
			get { return TypedTable.RowVersionColumn; }
		}

		
		/// <summary>
		/// Corresponds to the &quot;RowVersion&quot; DataColumn object's Value property.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual System.Nullable<int> RowVersion
		{
			get
			{
				System.Nullable<int> value;
				if (this.GetInterceptor("RowVersion", delegate { return RowVersionImpl; }, out value)) return value;
				return RowVersionImpl;
			}
			set
			{
				if (!this.SetInterceptor("RowVersion", value, delegate(System.Nullable<int> pValue) { RowVersionImpl = pValue; })) RowVersionImpl = value;
			}
		}
		private System.Nullable<int> RowVersionImpl
		{
			get
			{
				return (System.Nullable<int>)this.GetColumnValue(RowVersionColumn, typeof(int), true);
			}
			set
			{
				this.SetColumnValue(RowVersionColumn, value);
			}
		}
		#endregion
		#endregion
	}
}
