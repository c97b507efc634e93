/*
 * Exposes one handling-code record held in a typed data table as typed properties: a Guid
 * identifier, a short code string, a description and an active flag. Each property reaches its
 * column through TypedTable, which casts the owning table to HandlingCodeDataTable, so a row must
 * belong to that table type. Every getter first offers the read to GetInterceptor and falls back
 * to a private Impl method that calls GetColumnValue. Setters do the same with SetInterceptor and
 * SetColumnValue. Static EntityColumn fields describe each column by name and type without needing
 * a row instance.
 */
using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel{
	[Serializable]
	public abstract class HandlingCodeDataRow : CYRETIXBusinessObject, IRdbEntity
	{
		
		/// <summary>
		/// The owning table builds rows from a DataRowBuilder, as with any DataRow; this
		/// constructor only forwards the builder to the base.
		/// </summary>
		protected HandlingCodeDataRow(DataRowBuilder pRowBuilder) : 
				base(pRowBuilder)
		{
		}
		
        [BindingBrowsable(false), 
         EditorBrowsable(EditorBrowsableState.Advanced)]
		public HandlingCodeDataTable TypedTable
        {
            // The cast throws InvalidCastException if the row's table is not a
            // HandlingCodeDataTable, and every column accessor below depends on it.
            get { return (HandlingCodeDataTable)base.Table; }
        }
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(HandlingCodeDataTable);
		}

		#region Row Properties

		#region HandlingCodeID

		/// <summary>
		/// These are virtual members that derived types can override; this class returns an empty
		/// string and false.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }

		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }
		
			[EditorBrowsable(EditorBrowsableState.Advanced), 
			 BindingBrowsable(false)]
			public virtual DataColumn HandlingCodeIDColumn { get { return TypedTable.HandlingCodeIDColumn; } }

			[DBDataType(typeof(Guid))]
			public virtual Guid @HandlingCodeID {
				get {
					Guid tempValue;
					// When GetInterceptor returns true, its out value is returned and the column
					// is not read; otherwise the stored Guid is read. There is no setter, so the
					// identifier is read-only through this type.
					if (GetInterceptor<Guid>("HandlingCodeID", GetHandlingCodeIDImpl, out tempValue)) return tempValue;
					else return GetHandlingCodeIDImpl();
				}
			}

			private Guid GetHandlingCodeIDImpl()
			{
				return (Guid)this.GetColumnValue(this.HandlingCodeIDColumn, typeof(Guid), false);
			}
			
		/// <summary>
		/// Unlike the other EntityColumn fields in this class, this one passes true as its fifth
		/// argument.
		/// </summary>
		public static readonly EntityColumn @HandlingCodeIDEntityColumn = new EntityColumn(typeof(HandlingCode), "HandlingCodeID", typeof(Guid), false, true, false);

		
		
		#endregion HandlingCodeID

		#region HandlingCode

		
			[EditorBrowsable(EditorBrowsableState.Advanced), 
			 BindingBrowsable(false)]
			public virtual DataColumn HandlingCodeColumn { get { return TypedTable.HandlingCodeColumn; } }

			[MaxTextLength(3)]
			[DBDataType(typeof(string))]
			public virtual string @HandlingCode {
				get {
					string tempValue;
					if (GetInterceptor<string>("HandlingCode", GetHandlingCodeImpl, out tempValue)) return tempValue;
					else return GetHandlingCodeImpl();
				}
					set {
						// SetColumnValue runs only when SetInterceptor returns false, so an
						// interceptor that reports true takes over the write entirely.
						if (!SetInterceptor<string>("HandlingCode", value, SetHandlingCodeImpl))
							SetHandlingCodeImpl(value);
				}
			}

			private string GetHandlingCodeImpl()
			{
				return (string)this.GetColumnValue(this.HandlingCodeColumn, typeof(string), false);
			}
			private void SetHandlingCodeImpl(string value)
			{
				this.SetColumnValue(HandlingCodeColumn, value);
			}
			
		public static readonly EntityColumn @HandlingCodeEntityColumn = new EntityColumn(typeof(HandlingCode), "HandlingCode", typeof(string), false, false, false);

		
		
		#endregion HandlingCode

		#region Description

		
			[EditorBrowsable(EditorBrowsableState.Advanced), 
			 BindingBrowsable(false)]
			public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

			[MaxTextLength(100)]
			[DBDataType(typeof(string))]
			public virtual string @Description {
				get {
					string tempValue;
					if (GetInterceptor<string>("Description", GetDescriptionImpl, out tempValue)) return tempValue;
					else return GetDescriptionImpl();
				}
					set {
						if (!SetInterceptor<string>("Description", value, SetDescriptionImpl))
							SetDescriptionImpl(value);
				}
			}

			private string GetDescriptionImpl()
			{
				return (string)this.GetColumnValue(this.DescriptionColumn, typeof(string), false);
			}
			private void SetDescriptionImpl(string value)
			{
				this.SetColumnValue(DescriptionColumn, value);
			}
			
		public static readonly EntityColumn @DescriptionEntityColumn = new EntityColumn(typeof(HandlingCode), "Description", typeof(string), false, false, false);

		
		
		#endregion Description

		#region IsActive

		
			[EditorBrowsable(EditorBrowsableState.Advanced), 
			 BindingBrowsable(false)]
			public virtual DataColumn IsActiveColumn { get { return TypedTable.IsActiveColumn; } }

			[DBDataType(typeof(bool))]
			public virtual bool @IsActive {
				get {
					bool tempValue;
					if (GetInterceptor<bool>("IsActive", GetIsActiveImpl, out tempValue)) return tempValue;
					else return GetIsActiveImpl();
				}
					set {
						if (!SetInterceptor<bool>("IsActive", value, SetIsActiveImpl))
							SetIsActiveImpl(value);
				}
			}

			private bool GetIsActiveImpl()
			{
				// The unboxing cast needs GetColumnValue to hand back a boxed bool; a value of any
				// other type fails the cast at run time.
				return (bool)this.GetColumnValue(this.IsActiveColumn, typeof(bool), false);
			}
			private void SetIsActiveImpl(bool value)
			{
				this.SetColumnValue(IsActiveColumn, value);
			}
			
		public static readonly EntityColumn @IsActiveEntityColumn = new EntityColumn(typeof(HandlingCode), "IsActive", typeof(bool), false, false, false);

		#endregion IsActive

		#endregion Row Properties
		
	}
}
