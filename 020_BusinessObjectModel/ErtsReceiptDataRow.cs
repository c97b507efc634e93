/*
 * Defines the abstract typed data row behind a receipt entity, mapping each persisted column to a
 * static EntityColumn descriptor, a DataColumn accessor read from the owning typed table, and a
 * virtual property. Every property getter first offers the read to GetInterceptor and falls back
 * to a private Impl method that reads the row's column, and each setter does the same through
 * SetInterceptor. The row also exposes two relations: a child list of inventory receipts and a
 * parent Badge. The Badge property and the BadgeID property share one piece of state, the
 * BadgeIDColumn of this row, so writing either one changes what the other returns.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
	using System;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using System.Data;
	
	[Serializable()]
	public abstract class ErtsReceiptDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity{
		
		#region Constructors

		protected ErtsReceiptDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder){
		}
		#endregion
	    
		#region Table and Column Accessors

		/// <summary>
		/// This <see cref="TypedTable"/> data-table.
		/// </summary>
		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ErtsReceiptDataTable TypedTable
		 {
			get {
			     // The cast succeeds only when the row belongs to an ErtsReceiptDataTable; any
			     // other table type makes the cast throw InvalidCastException, and every column
			     // accessor below depends on this property.
			     return ((ErtsReceiptDataTable) base.Table);
			  }
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
			// Static, so callers can learn the table type without holding a row instance.
			return typeof(ErtsReceiptDataTable);
		}

		#endregion

		#region SqlWhereClause and ForceSqlDistinct

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
		    get { return ""; }
		}

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
    		    // Returns false at this level; the property is virtual so a derived entity can
    		    // override it.
    		    get { return false; }
		}
		#endregion

		#region Relationship Methods

		[RelationProperty("ErtsReceipt_ErtsInventoryReceipt", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<ErtsInventoryReceipt> ErtsInventoryReceipts { 
     	    get {

				ReadOnlyEntityList<ErtsInventoryReceipt> retEntity;
 				// If the interceptor handles the read it returns true and supplies the list
 				// through the out parameter. Otherwise the relation is loaded directly. The
 				// delegate hands the interceptor the default loading path.
 				if (GetInterceptor("ErtsInventoryReceipts", delegate { return GetErtsInventoryReceiptsImpl(); }, out retEntity)) {
					return retEntity;				
				}
				return GetErtsInventoryReceiptsImpl();
			} 
		}
		private ReadOnlyEntityList<ErtsInventoryReceipt> GetErtsInventoryReceiptsImpl() { 
			// Loads the child rows through the named relation, matching the RelationProperty
			// attribute on the property above.
			return GetManagedChildren<ErtsInventoryReceipt>(EntityRelations.ErtsReceipt_ErtsInventoryReceipt); 
		}

		[RelationProperty("Badge_ErtsReceipt", QueryDirection.ParentQuery)]
		public virtual Badge Badge {
			get {
				Badge retEntity;
 				// Same intercept-then-fallback pattern as the child list, applied to the parent
 				// side of the relation.
 				if (GetInterceptor("Badge", delegate { return GetBadgeImpl(); }, out retEntity)) {
					return retEntity;				
				}
				return GetBadgeImpl();
			}
			set {
				// SetInterceptor returning true skips the direct write below. Only a false result
				// applies SetBadgeImpl here.
				if (!SetInterceptor("Badge", value, delegate { SetBadgeImpl(value); })) {
					SetBadgeImpl(value);
				}
			}
		}
		private Badge GetBadgeImpl()
		{
			// Resolves the parent through the relation with the persistence manager's default
			// query strategy, so the badge is found from this row's stored BadgeID.
			return GetParent<Badge>(EntityRelations.Badge_ErtsReceipt, PersistenceManager.DefaultQueryStrategy);			
		}
		private void SetBadgeImpl(Badge value) {
			// Assigning null clears the foreign key column instead of storing an empty key, which
			// leaves the receipt with no badge.
			if (value == null) {
				SetNull(BadgeIDColumn);
			} 
			else {
				// Passes the badge together with its own BadgeIDColumn, so the stored key is taken
				// from that column of the assigned badge.
				SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
			}
			// Raised in both branches, and only for "Badge"; the scalar BadgeID setter writes the
			// same column without raising this event.
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
		}
		#endregion

		#region Entity Column Definitions

		/// <summary>
		/// <see cref="EntityColumn"/> for this entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ErtsReceiptIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsReceipt), @"ErtsReceiptID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for this entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsReceipt), @"Reference", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for this entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ReceivedByEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsReceipt), @"ReceivedBy", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for this entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn ReceiveTimeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsReceipt), @"ReceiveTime", typeof(System.DateTime), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for this entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn BadgeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsReceipt), @"BadgeID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for this entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn NotesEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsReceipt), @"Notes", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for this entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn IsDeletedEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsReceipt), @"IsDeleted", typeof(bool), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// <see cref="EntityColumn"/> for this entity.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(ErtsReceipt), @"RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

		#endregion		
		
		#region Column Accessors

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn ErtsReceiptIDColumn {
			get {
				// Resolved through TypedTable on each call, so it always reflects the column
				// object of the table that currently owns this row.
				return TypedTable.ErtsReceiptIDColumn;
			}
		} 

		/// <summary>
		/// Primary key and unique identifier.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ErtsReceiptID {
		    get {
				System.Guid retValue;
 				// ErtsReceiptID has only a getter, so the key cannot be assigned through this
 				// property.
 				if (GetInterceptor("ErtsReceiptID", delegate { return GetErtsReceiptIDImpl(); }, out retValue)) {
					return retValue;				
				}
				return GetErtsReceiptIDImpl();
			}
		}
		private System.Guid GetErtsReceiptIDImpl() {
		    // The third argument is false here and in every other column read except GetNotesImpl,
		    // matching Notes being the only EntityColumn built with true as its fourth constructor
		    // argument.
		    return ((System.Guid) GetColumnValue(ErtsReceiptIDColumn, typeof(System.Guid), false));
		}

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn ReferenceColumn {
			get {
				return TypedTable.ReferenceColumn;
			}
		} 

		/// <summary>
		/// Limits Reference to 9 characters through the attribute; the setter below writes the
		/// value straight to the column without checking the length itself.
		/// </summary>
		[MaxTextLength(9)]
		[DBDataType(typeof(string))]
		public virtual string Reference {
		    get {
				string retValue;
 				if (GetInterceptor("Reference", delegate { return GetReferenceImpl(); }, out retValue)) {
					return retValue;				
				}
				return GetReferenceImpl();
			} 
			set {
				// Writes are offered to the interceptor first, and the column is set directly only
				// when SetInterceptor returns false.
				if (!SetInterceptor("Reference", value, delegate { SetReferenceImpl(value); })) {
					SetReferenceImpl(value);
				}
			}
		}
		private string GetReferenceImpl() {
		    return ((string) GetColumnValue(ReferenceColumn, typeof(string), false));
		}
		private void SetReferenceImpl(string value) {
            // Writes the column with no PropertyChanged call at this level, unlike SetBadgeImpl.
            SetColumnValue(ReferenceColumn, value);
		}

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn ReceivedByColumn {
			get {
				return TypedTable.ReceivedByColumn;
			}
		} 

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid ReceivedBy {
		    get {
				System.Guid retValue;
 				if (GetInterceptor("ReceivedBy", delegate { return GetReceivedByImpl(); }, out retValue)) {
					return retValue;				
				}
				return GetReceivedByImpl();
			} 
			set {
				if (!SetInterceptor("ReceivedBy", value, delegate { SetReceivedByImpl(value); })) {
					SetReceivedByImpl(value);
				}
			}
		}
		private System.Guid GetReceivedByImpl() {
		    // Unboxes the stored Guid directly, so the read relies on the column holding a Guid
		    // value.
		    return ((System.Guid) GetColumnValue(ReceivedByColumn, typeof(System.Guid), false));
		}
		private void SetReceivedByImpl(System.Guid value) {
            SetColumnValue(ReceivedByColumn, value);
		}

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn ReceiveTimeColumn {
			get {
				return TypedTable.ReceiveTimeColumn;
			}
		} 

		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime ReceiveTime {
		    get {
				System.DateTime retValue;
 				if (GetInterceptor("ReceiveTime", delegate { return GetReceiveTimeImpl(); }, out retValue)) {
					return retValue;				
				}
				return GetReceiveTimeImpl();
			} 
			set {
				if (!SetInterceptor("ReceiveTime", value, delegate { SetReceiveTimeImpl(value); })) {
					SetReceiveTimeImpl(value);
				}
			}
		}
		private System.DateTime GetReceiveTimeImpl() {
		    // Returned as stored; no time zone conversion happens at this level.
		    return ((System.DateTime) GetColumnValue(ReceiveTimeColumn, typeof(System.DateTime), false));
		}
		private void SetReceiveTimeImpl(System.DateTime value) {
            SetColumnValue(ReceiveTimeColumn, value);
		}

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn BadgeIDColumn {
			get {
				return TypedTable.BadgeIDColumn;
			}
		} 

		/// <summary>
		/// Foreign Key to Badge table.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid BadgeID {
		    get {
				System.Guid retValue;
 				if (GetInterceptor("BadgeID", delegate { return GetBadgeIDImpl(); }, out retValue)) {
					return retValue;				
				}
				return GetBadgeIDImpl();
			} 
			set {
				if (!SetInterceptor("BadgeID", value, delegate { SetBadgeIDImpl(value); })) {
					SetBadgeIDImpl(value);
				}
			}
		}
		private System.Guid GetBadgeIDImpl() {
		    return ((System.Guid) GetColumnValue(BadgeIDColumn, typeof(System.Guid), false));
		}
		private void SetBadgeIDImpl(System.Guid value) {
            // Writes the same column that the Badge setter writes, so a later read of Badge
            // resolves to the parent matching this Guid.
            SetColumnValue(BadgeIDColumn, value);
		}

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn NotesColumn {
			get {
				return TypedTable.NotesColumn;
			}
		} 
		
		/// <summary>
		/// General freeform notes on the receipt.
		/// </summary>
		[MaxTextLength(1073741823)]
		[DBDataType(typeof(string))]
		public virtual string Notes {
		    get {
				string retValue;
 				if (GetInterceptor("Notes", delegate { return GetNotesImpl(); }, out retValue)) {
					return retValue;				
				}
				return GetNotesImpl();
			} 
			set {
				if (!SetInterceptor("Notes", value, delegate { SetNotesImpl(value); })) {
					SetNotesImpl(value);
				}
			}
		}
		private string GetNotesImpl() {
		    // True here, unlike every other column read in this row.
		    return ((string) GetColumnValue(NotesColumn, typeof(string), true));
		}
		private void SetNotesImpl(string value) {
            SetColumnValue(NotesColumn, value);
		}

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn IsDeletedColumn {
			get {
				return TypedTable.IsDeletedColumn;
			}
		} 

		[DBDataType(typeof(bool))]
		public virtual bool IsDeleted {
		    get {
				bool retValue;
 				if (GetInterceptor("IsDeleted", delegate { return GetIsDeletedImpl(); }, out retValue)) {
					return retValue;				
				}
				return GetIsDeletedImpl();
			} 
			set {
				if (!SetInterceptor("IsDeleted", value, delegate { SetIsDeletedImpl(value); })) {
					SetIsDeletedImpl(value);
				}
			}
		}
		private bool GetIsDeletedImpl() {
		    // Reads the flag as a plain column value; nothing in this row filters out rows where
		    // it is set.
		    return ((bool) GetColumnValue(IsDeletedColumn, typeof(bool), false));
		}
		private void SetIsDeletedImpl(bool value) {
            SetColumnValue(IsDeletedColumn, value);
		}

		[BindingBrowsable(false)]
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
			get {
				return TypedTable.RowVersionColumn;
			}
		} 

		[DBDataType(typeof(int))]
		public virtual int RowVersion {
		    get {
				int retValue;
 				if (GetInterceptor("RowVersion", delegate { return GetRowVersionImpl(); }, out retValue)) {
					return retValue;				
				}
				return GetRowVersionImpl();
			} 
			set {
				if (!SetInterceptor("RowVersion", value, delegate { SetRowVersionImpl(value); })) {
					SetRowVersionImpl(value);
				}
			}
		}
		private int GetRowVersionImpl() {
		    return ((int) GetColumnValue(RowVersionColumn, typeof(int), false));
		}
		private void SetRowVersionImpl(int value) {
            // Assigned like any other column at this level; nothing here increments it
            // automatically.
            SetColumnValue(RowVersionColumn, value);
		}

		#endregion
		
	}
}
