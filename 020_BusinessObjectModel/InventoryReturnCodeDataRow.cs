/*
 * Defines an abstract data row for inventory return codes. The row reads an ID and reads and
 * writes its Code and Description columns through its typed table, and static helpers fetch fixed
 * InventoryReturnCode entities by primary key. Each property getter first asks GetInterceptor,
 * which may supply the value, and reads the column only when that call returns false. Each setter
 * hands the value to SetInterceptor and writes the column itself only when that call returns
 * false. Column objects come from TypedTable, so every accessor needs the row's table to be an
 * InventoryReturnCodeDataTable. Static EntityColumn descriptors describe the same three fields to
 * the persistence layer.
 */
using System;
using System.Data;

using System.ComponentModel;
using System.ComponentModel.Design;

using FensaFen.Rdb;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using FensaFen.Util;

using CYRETIX.Sequoia.Common; 

namespace CYRETIX.Sequoia.BusinessObjectModel 
{  
	/// <summary> 
	/// Represents a strongly typed in-memory cache of InventoryReturnCodeData. 
	/// </summary>
	[Serializable()] 
	public abstract class InventoryReturnCodeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
	{
		#region Constructor
		
		/// <summary>
		/// The DataTable machinery builds rows from a DataRowBuilder, and the builder is passed
		/// straight to the base row.
		/// </summary>
		protected InventoryReturnCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{}
	
		#endregion 
 
        #region Table and EntityColumns
		[BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
		public new InventoryReturnCodeDataTable TypedTable {
			// This is an explicit cast, so a row held by a table of any other type throws
			// InvalidCastException here, and so does every column accessor that goes through it.
			// It is declared new, so it hides the base TypedTable only when reached through this
			// type.
			get { return (InventoryReturnCodeDataTable) Table; }
		}
		 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			// Static, so callers can learn which table class holds these rows without having a row
			// instance.
			return typeof(InventoryReturnCodeDataTable);
		}
		#endregion 

		#region Where Clause

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause 
		{
			// Virtual so a derived row can supply its own clause text; this base returns an empty
			// string.
			get { return ""; }
		}

		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			// Virtual like SqlWhereClause; the base returns false and a derived row may override
			// it.
			get { return false; }
		}

		#endregion

        #region Static Filter Helpers 
 
		/// <summary>
		/// Each parameterless CodeNNN overload forwards to its manager overload with
		/// PersistenceManager.DefaultManager, so the lookup goes through the default manager.
		/// </summary>
		public static InventoryReturnCode Code000() {
			return Code000(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code000(PersistenceManager pManager) { 
			// Builds a PrimaryKey for the InventoryReturnCode type from a fixed key string and
			// asks the given manager for that entity. The result is cast explicitly, so an entity
			// of another type throws InvalidCastException. Every CodeNNN pair in this region has
			// this same shape and differs only in its key string.
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "53f1a0e1-1f55-457a-b162-9cbd00cc7f7b", true));
		}
 

		public static InventoryReturnCode Code001() {
			return Code001(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code001(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "bd45d764-95c1-4ca7-8333-9cbd00cca7bc", true));
		}
 

		public static InventoryReturnCode Code006() {
			return Code006(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code006(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "d7634dc8-3af5-421e-91a0-9cbd00ccf4e7", true));
		}
 

		public static InventoryReturnCode Code007() {
			return Code007(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code007(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "a07af6fb-4de2-41bf-b9fd-9cbd00cd1e9f", true));
		}
 

		public static InventoryReturnCode Code008() {
			return Code008(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code008(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "2e3f1e05-5a94-410a-af9e-9cbd00cd4a91", true));
		}
 

		public static InventoryReturnCode Code010() {
			return Code010(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code010(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "17c74818-47b8-427c-8c25-9cbd00cd6f95", true));
		}
 

		public static InventoryReturnCode Code012() {
			return Code012(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code012(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "415d673c-4791-4432-8b3a-9cbd00cda9cf", true));
		}
 

		public static InventoryReturnCode Code014() {
			return Code014(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code014(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "19477e41-15bc-4286-9cb6-9cbd00cde834", true));
		}
 

		public static InventoryReturnCode Code035() {
			return Code035(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code035(PersistenceManager pManager) { 
			// Each manager overload uses whatever manager it is given, so callers can resolve
			// these codes through a manager other than the default.
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "da1f9e54-3107-4cd3-a8d8-9cbd00ce0c35", true));
		}
 

		public static InventoryReturnCode Code037() {
			return Code037(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code037(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "37c239b6-bb1d-4023-88ec-9cbd00ce2d46", true));
		}
 

		public static InventoryReturnCode Code038() {
			return Code038(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code038(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "0f60943a-dac1-4f91-b55b-9cbd00ce5105", true));
		}
 

		public static InventoryReturnCode Code048() {
			return Code048(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code048(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "da04e36e-69c1-40fe-a73a-9cbd00ce7674", true));
		}
 

		public static InventoryReturnCode Code049() {
			return Code049(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code049(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "7aeaa693-ceff-4c7d-ae46-9cbd00ce9e6a", true));
		}
 

		public static InventoryReturnCode Code050() {
			return Code050(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code050(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "b1268738-9a64-4d21-9c91-9cbd00cee9b3", true));
		}
 

		public static InventoryReturnCode Code052() {
			return Code052(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code052(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "33afe931-3d2b-42d4-bde5-9cbd00cf23e7", true));
		}
 

		public static InventoryReturnCode Code053() {
			return Code053(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code053(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "9341d294-6aa2-4db6-b9b8-9cbd00cf48d8", true));
		}
 

		public static InventoryReturnCode Code054() {
			return Code054(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code054(PersistenceManager pManager) { 
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "6fac8f64-7ee4-4130-ad9f-9cbd00cf7221", true));
		}
 

		public static InventoryReturnCode Code055() {
			return Code055(PersistenceManager.DefaultManager);
		}
 
		public static InventoryReturnCode Code055(PersistenceManager pManager) { 
			// This is the last fixed lookup; another code would need a new pair of methods of the
			// same shape with its own key string.
			return (InventoryReturnCode)pManager.GetEntity(new PrimaryKey(typeof(InventoryReturnCode), "fa294411-44a1-4e49-8bed-9cbd00cf8bf2", true));
		}
 
        #endregion

		#region Column Accessors 
 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
        public virtual DataColumn InventoryReturnCodeIDColumn {
            // Fetches the column object through TypedTable on every call rather than caching it in
            // the row.
            get { return TypedTable.InventoryReturnCodeIDColumn; }
        }
		 
		[DBDataType(typeof(System.Guid))] 
		public virtual System.Guid InventoryReturnCodeID {
			get 
		    {
				System.Guid interceptorRetVal;
				// GetInterceptor gets a delegate to the plain column read so an interceptor can
				// call it. When the call returns true, its out value is returned; otherwise the
				// column is read directly.
				if (this.GetInterceptor("InventoryReturnCodeID", delegate { return GetInventoryReturnCodeIDImpl(); }, out interceptorRetVal))
				   return interceptorRetVal;
				
				return GetInventoryReturnCodeIDImpl();
		    }
		}
		 
        private System.Guid GetInventoryReturnCodeIDImpl() {
          // Unboxing to Guid means GetColumnValue must return a Guid here; a null result would
          // throw NullReferenceException.
          return (System.Guid)GetColumnValue(InventoryReturnCodeIDColumn, typeof(System.Guid), false);
        }
		 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
        public virtual DataColumn CodeColumn {
            get { return TypedTable.CodeColumn; }
        }
		 
		/// <summary>
		/// The attributes record a three-character limit and a string type; this accessor itself
		/// enforces neither.
		/// </summary>
		[MaxTextLength(3)]
		[DBDataType(typeof(string))] 
		public virtual string Code {
			get 
		    {
				string interceptorRetVal;
				if (this.GetInterceptor("Code", delegate { return GetCodeImpl(); }, out interceptorRetVal))
				   return interceptorRetVal;
				
				return GetCodeImpl();
		    }
			set 
		    {
				// SetInterceptor receives the new value and a delegate to the raw column write.
				// The column is written here only when that call returns false, so an interceptor
				// that returns true decides whether the write happens.
				if (!this.SetInterceptor("Code", value, delegate(string p) { SetCodeImpl(p); }))
                SetCodeImpl(value);
		     }
		}
		 
        private string GetCodeImpl() {
          // The cast to string lets a null column value pass through as null.
          return (string)GetColumnValue(CodeColumn, typeof(string), false);
        }

        private void SetCodeImpl(string value) {
            // All writes to Code end here, whether they come directly from the setter or through
            // an interceptor's delegate.
            SetColumnValue(CodeColumn, value);
        }
		 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn {
            get { return TypedTable.DescriptionColumn; }
        }
		 
		/// <summary>
		/// The attributes record a 200-character limit and a string type; nothing in this accessor
		/// enforces the length.
		/// </summary>
		[MaxTextLength(200)]
		[DBDataType(typeof(string))] 
		public virtual string Description {
			get 
		    {
				string interceptorRetVal;
				if (this.GetInterceptor("Description", delegate { return GetDescriptionImpl(); }, out interceptorRetVal))
				   return interceptorRetVal;
				
				return GetDescriptionImpl();
		    }
			set 
		    {
				// Follows the same interceptor-first write as Code.
				if (!this.SetInterceptor("Description", value, delegate(string p) { SetDescriptionImpl(p); }))
                SetDescriptionImpl(value);
		     }
		}
		 
        private string GetDescriptionImpl() {
          return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
        }

        private void SetDescriptionImpl(string value) {
            SetColumnValue(DescriptionColumn, value);
        }
        #endregion

		#region EntityColumns
		/// <summary>
		/// Static descriptors handed to the persistence layer. This ID descriptor differs from the
		/// Code and Description descriptors only in its fifth constructor argument.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn InventoryReturnCodeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(InventoryReturnCode), "InventoryReturnCodeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		
		public static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(InventoryReturnCode), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		
		public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(InventoryReturnCode), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

		#endregion
		
	}
}
