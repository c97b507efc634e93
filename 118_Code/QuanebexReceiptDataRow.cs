namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
    using CYRETIX.Sequoia.BusinessObjectModel;
	//Project Entities
    using CYRETIX.Sequoia.DataProviders.Quanebex.DevForce;
	


    /// <summary>
    /// The strongly-typed data row associated with the QuanebexReceipt class.
    /// </summary>
    [Serializable()]  
	 public abstract class QuanebexReceiptDataRow : QuanebexBusinessObjectBase, IRdbEntity {

		 		
		/// <summary>
        ///  Recommended Constructor - Minimal set of properties needed for the class to initialize properly
        /// </summary>
		protected QuanebexReceiptDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {     
        }

		/// <summary>
        /// The strongly-typed DataTable that stores QuanebexReceiptData
        /// </summary>		
	   	 [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		 public new QuanebexReceiptDataTable TypedTable {
			get {return (QuanebexReceiptDataTable)Table;}
		}

        /// <summary>
        /// Returns the Type of the table that goes with this row class.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() {
            return typeof(QuanebexReceiptDataTable);
        }

	    /// <summary>
        /// The SqlWhereClause is appended to all selects of this type.  This follows the SelectClause and FromClause.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause { get { return ""; }  } 
        /// <summary>
        /// If true, the SqlQan query mapping will add the "DISTINCT" keyword to the select clause.
        /// </summary>	
	   	 [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		 public virtual bool ForceSqlDistinct {
			get {return false;}
		}
		 

        #region Relationship/Navigation Properties
        
        /// <summary>
		/// Child of this entity.
		///  Child FK Properties Which Link To This Entity:  QuanebexReceiptID
        /// </summary>
        [RelationProperty("QuanebexReceipt_QuanebexInventoryReceipt", QueryDirection.Inverse)]
        public virtual ReadOnlyEntityList<QuanebexInventoryReceipt> QuanebexInventoryReceipts {
            get {
                ReadOnlyEntityList<QuanebexInventoryReceipt> retVal;
                if (GetInterceptor<ReadOnlyEntityList<QuanebexInventoryReceipt>>("QuanebexInventoryReceipts", GetQuanebexInventoryReceiptsImpl, out retVal))
                    return retVal;
				return GetQuanebexInventoryReceiptsImpl();
            }
        }
		private ReadOnlyEntityList<QuanebexInventoryReceipt> GetQuanebexInventoryReceiptsImpl() {
 			 return GetManagedChildren<QuanebexInventoryReceipt>(EntityRelations.QuanebexReceipt_QuanebexInventoryReceipt);
        }
        #endregion


        /// <summary>
        /// The DataColumn that the QuanebexReceiptID value is stored in.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn QuanebexReceiptIDColumn { get { return this.TypedTable.QuanebexReceiptIDColumn; } }

        /// <summary>
        /// Gets the QuanebexReceiptID value. 
		/// This column is part of the primary key and should be accessed by the FindByPKs method.
        /// </summary>		   
		[DBDataType(typeof(System.Guid))      ]
         public virtual System.Guid QuanebexReceiptID {
            get {
                System.Guid retVal;
                if (GetInterceptor<System.Guid>("QuanebexReceiptID", GetQuanebexReceiptIDImpl, out retVal))
                    return retVal;
                return GetQuanebexReceiptIDImpl();
            }
        
         }
        private System.Guid GetQuanebexReceiptIDImpl() {
                return (System.Guid)GetColumnValue(this.QuanebexReceiptIDColumn,  typeof(System.Guid),false);
        }
		/// <summary>
        /// The DataColumn that the BadgeID value is stored in.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn BadgeIDColumn { get { return this.TypedTable.BadgeIDColumn; } }

        /// <summary>
        /// Gets/sets the BadgeID value. 
        /// </summary>		   
		[DBDataType(typeof(System.Guid))      ]
         public virtual System.Guid BadgeID {
            get {
                System.Guid retVal;
                if (GetInterceptor<System.Guid>("BadgeID", GetBadgeIDImpl, out retVal))
                    return retVal;
                return GetBadgeIDImpl();
            }
        
        set {
                if (!SetInterceptor<System.Guid>("BadgeID", value, SetBadgeIDImpl))
                    SetBadgeIDImpl(value);
            }

         }
        private System.Guid GetBadgeIDImpl() {
                return (System.Guid)GetColumnValue(this.BadgeIDColumn,  typeof(System.Guid),false);
        }
        private void SetBadgeIDImpl(System.Guid value) {
                SetColumnValue(this.BadgeIDColumn, value);
        }
		/// <summary>
        /// The DataColumn that the Reference value is stored in.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ReferenceColumn { get { return this.TypedTable.ReferenceColumn; } }

        /// <summary>
        /// Gets/sets the Reference value. 
        /// </summary>		   
		[DBDataType(typeof(System.String)), MaxTextLength(9)     ]
         public virtual System.String Reference {
            get {
                System.String retVal;
                if (GetInterceptor<System.String>("Reference", GetReferenceImpl, out retVal))
                    return retVal;
                return GetReferenceImpl();
            }
        
        set {
                if (!SetInterceptor<System.String>("Reference", value, SetReferenceImpl))
                    SetReferenceImpl(value);
            }

         }
        private System.String GetReferenceImpl() {
                return (System.String)GetColumnValue(this.ReferenceColumn,  typeof(System.String),false);
        }
        private void SetReferenceImpl(System.String value) {
                SetColumnValue(this.ReferenceColumn, value);
        }
		/// <summary>
        /// The DataColumn that the ReceivedBy value is stored in.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ReceivedByColumn { get { return this.TypedTable.ReceivedByColumn; } }

        /// <summary>
        /// Gets/sets the ReceivedBy value. 
        /// </summary>		   
		[DBDataType(typeof(System.Guid))      ]
         public virtual System.Guid ReceivedBy {
            get {
                System.Guid retVal;
                if (GetInterceptor<System.Guid>("ReceivedBy", GetReceivedByImpl, out retVal))
                    return retVal;
                return GetReceivedByImpl();
            }
        
        set {
                if (!SetInterceptor<System.Guid>("ReceivedBy", value, SetReceivedByImpl))
                    SetReceivedByImpl(value);
            }

         }
        private System.Guid GetReceivedByImpl() {
                return (System.Guid)GetColumnValue(this.ReceivedByColumn,  typeof(System.Guid),false);
        }
        private void SetReceivedByImpl(System.Guid value) {
                SetColumnValue(this.ReceivedByColumn, value);
        }
		/// <summary>
        /// The DataColumn that the ReceiveTime value is stored in.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ReceiveTimeColumn { get { return this.TypedTable.ReceiveTimeColumn; } }

        /// <summary>
        /// Gets/sets the ReceiveTime value. 
        /// </summary>		   
		[DBDataType(typeof(System.DateTime))      ]
         public virtual System.DateTime ReceiveTime {
            get {
                System.DateTime retVal;
                if (GetInterceptor<System.DateTime>("ReceiveTime", GetReceiveTimeImpl, out retVal))
                    return retVal;
                return GetReceiveTimeImpl();
            }
        
        set {
                if (!SetInterceptor<System.DateTime>("ReceiveTime", value, SetReceiveTimeImpl))
                    SetReceiveTimeImpl(value);
            }

         }
        private System.DateTime GetReceiveTimeImpl() {
                return (System.DateTime)GetColumnValue(this.ReceiveTimeColumn,  typeof(System.DateTime),false);
        }
        private void SetReceiveTimeImpl(System.DateTime value) {
                SetColumnValue(this.ReceiveTimeColumn, value);
        }
		/// <summary>
        /// The DataColumn that the Notes value is stored in.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn NotesColumn { get { return this.TypedTable.NotesColumn; } }

        /// <summary>
        /// Gets/sets the Notes value. 
        /// </summary>		   
		[DBDataType(typeof(System.String)), MaxTextLength(1073741823)     ]
         public virtual System.String Notes {
            get {
                System.String retVal;
                if (GetInterceptor<System.String>("Notes", GetNotesImpl, out retVal))
                    return retVal;
                return GetNotesImpl();
            }
        
        set {
                if (!SetInterceptor<System.String>("Notes", value, SetNotesImpl))
                    SetNotesImpl(value);
            }

         }
        private System.String GetNotesImpl() {
                return (System.String)GetColumnValue(this.NotesColumn,  typeof(System.String),true);
        }
        private void SetNotesImpl(System.String value) {
                SetColumnValue(this.NotesColumn, value);
        }
		/// <summary>
        /// The DataColumn that the IsDeleted value is stored in.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsDeletedColumn { get { return this.TypedTable.IsDeletedColumn; } }

        /// <summary>
        /// Gets/sets the IsDeleted value. 
        /// </summary>		   
		[DBDataType(typeof(System.Boolean))      ]
         public virtual System.Boolean IsDeleted {
            get {
                System.Boolean retVal;
                if (GetInterceptor<System.Boolean>("IsDeleted", GetIsDeletedImpl, out retVal))
                    return retVal;
                return GetIsDeletedImpl();
            }
        
        set {
                if (!SetInterceptor<System.Boolean>("IsDeleted", value, SetIsDeletedImpl))
                    SetIsDeletedImpl(value);
            }

         }
        private System.Boolean GetIsDeletedImpl() {
                return (System.Boolean)GetColumnValue(this.IsDeletedColumn,  typeof(System.Boolean),false);
        }
        private void SetIsDeletedImpl(System.Boolean value) {
                SetColumnValue(this.IsDeletedColumn, value);
        }
		/// <summary>
        /// The DataColumn that the RowVersion value is stored in.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn { get { return this.TypedTable.RowVersionColumn; } }

        /// <summary>
        /// Gets/sets the RowVersion value. 
        /// </summary>		   
		[DBDataType(typeof(System.Int32))      ]
         public virtual System.Int32 RowVersion {
            get {
                System.Int32 retVal;
                if (GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out retVal))
                    return retVal;
                return GetRowVersionImpl();
            }
        
        set {
                if (!SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl))
                    SetRowVersionImpl(value);
            }

         }
        private System.Int32 GetRowVersionImpl() {
                return (System.Int32)GetColumnValue(this.RowVersionColumn,  typeof(System.Int32),false);
        }
        private void SetRowVersionImpl(System.Int32 value) {
                SetColumnValue(this.RowVersionColumn, value);
        }

        /// <summary>
        ///  EntityColumn instances that can be used as constants when building expressions.
        /// </summary>
				public static readonly EntityColumn QuanebexReceiptIDEntityColumn = new EntityColumn(typeof(QuanebexReceipt), "QuanebexReceiptID", typeof(System.Guid), false, true, false);
				public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(QuanebexReceipt), "BadgeID", typeof(System.Guid), false, false, false);
				public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(QuanebexReceipt), "Reference", typeof(System.String), false, false, false);
				public static readonly EntityColumn ReceivedByEntityColumn = new EntityColumn(typeof(QuanebexReceipt), "ReceivedBy", typeof(System.Guid), false, false, false);
				public static readonly EntityColumn ReceiveTimeEntityColumn = new EntityColumn(typeof(QuanebexReceipt), "ReceiveTime", typeof(System.DateTime), false, false, false);
				public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(QuanebexReceipt), "Notes", typeof(System.String), true, false, false);
				public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(QuanebexReceipt), "IsDeleted", typeof(System.Boolean), false, false, false);
				public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(QuanebexReceipt), "RowVersion", typeof(System.Int32), false, false, false);
	}
}
