/*
 * Typed data row for IcsCode records, built on a DataRow whose table must be an IcsCodeDataTable.
 * Each property getter first offers the read to GetInterceptor and returns the intercepted value
 * when that call reports true. Otherwise it falls back to a private Impl method that reads through
 * GetColumnValue or GetManagedChildren. Setters likewise offer the write to SetInterceptor and
 * write through SetColumnValue only when it declines. The static EntityColumn fields describe the
 * same four columns by name, type and flags without needing a row instance.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Diagnostics.CodeAnalysis;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	/// <summary>
	/// Abstract, so rows are created through derived types; it combines
	/// DeclarationBusinessObjectBase behaviour with the IRdbEntity contract.
	/// </summary>
	[Serializable]
	public abstract class IcsCodeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
		protected IcsCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
			#region TypedTable

			[BindingBrowsable(false)]
			[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
            public IcsCodeDataTable TypedTable {
				// Every column property below goes through this cast, so a row attached to any
				// other table type throws InvalidCastException on the first column access.
				get { return (IcsCodeDataTable) Table; }
			}
			
			[EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
			public static Type GetTableType() {
					return typeof(IcsCodeDataTable);
			}

			#endregion

		  [BindingBrowsable(false)]
		  [EditorBrowsable(EditorBrowsableState.Advanced)]
			public virtual string SqlWhereClause {
        get { return "";}
			}
			 
		  [BindingBrowsable(false)]
		  [EditorBrowsable(EditorBrowsableState.Advanced)]
			public virtual bool ForceSqlDistinct {
        get { return false;}
			}
			 
			#region Children
			
			/// <summary>
			/// The relation is queried in the inverse direction, from this code to the
			/// SadAcceptanceResponse rows that refer to it.
			/// </summary>
			[RelationProperty("IcsCode_SadAcceptanceResponse", QueryDirection.Inverse)]
			public virtual ReadOnlyEntityList<SadAcceptanceResponse> SadAcceptanceResponses {
				get { 
					ReadOnlyEntityList<SadAcceptanceResponse> interceptorValue;
					// The Impl method is passed as a delegate alongside the property name, and the
					// interceptor's out value wins whenever it returns true.
					if (GetInterceptor<ReadOnlyEntityList<SadAcceptanceResponse>>("SadAcceptanceResponses", GetSadAcceptanceResponsesImpl, out interceptorValue)) {
						return interceptorValue;
					}
					return GetSadAcceptanceResponsesImpl();
				}
			}

			private ReadOnlyEntityList<SadAcceptanceResponse> GetSadAcceptanceResponsesImpl() {
				// Uses the same relation name as the RelationProperty attribute above, so both
				// describe one link.
				return GetManagedChildren<SadAcceptanceResponse>(EntityRelations.IcsCode_SadAcceptanceResponse);
			}
		  
			#endregion  
			
			#region Columns

      [BindingBrowsable(false)]
      [EditorBrowsable(EditorBrowsableState.Advanced)]
			public virtual DataColumn IcsCodeIDColumn {
				get { return TypedTable.IcsCodeIDColumn; }
			}
			
			/// <summary>
			/// Read-only: there is no setter, and IcsCodeIDEntityColumn is the only column whose
			/// fifth EntityColumn flag is true.
			/// </summary>
			[DBDataType(typeof(Guid))]
			public virtual Guid IcsCodeID {
				get { 
					Guid interceptorValue;
					if (GetInterceptor<Guid>("IcsCodeID", GetIcsCodeIDImpl, out interceptorValue)) {
						return interceptorValue;
					}
					return GetIcsCodeIDImpl();
				}
			}
			private Guid GetIcsCodeIDImpl() {
			    // The false flag matches the fourth argument of IcsCodeIDEntityColumn, as it does
			    // for Code.
			    return (Guid) GetColumnValue(IcsCodeIDColumn, typeof(Guid), false);
			}
				  
      [BindingBrowsable(false)]
      [EditorBrowsable(EditorBrowsableState.Advanced)]
			public virtual DataColumn CodeColumn {
				get { return TypedTable.CodeColumn; }
			}
			
			/// <summary>
			/// The 2-character limit is declared as metadata here; this class itself does not check
			/// the length on set.
			/// </summary>
			[DBDataType(typeof(string))]
			[MaxTextLength(2)]
			public virtual string Code {
				get { 
					string interceptorValue;
					if (GetInterceptor<string>("Code", GetCodeImpl, out interceptorValue)) {
						return interceptorValue;
					}
					return GetCodeImpl();
				}
				set {
					// A false return from SetInterceptor means no interceptor handled the write,
					// so the value goes straight to the column.
					if (!SetInterceptor<string>("Code", value, SetCodeImpl))
					  SetCodeImpl(value);
				}
			}
			private void SetCodeImpl(string value) {
				SetColumnValue(CodeColumn, value);
			}
			private string GetCodeImpl() {
			    return (string) GetColumnValue(CodeColumn, typeof(string), false);
			}
				  
      [BindingBrowsable(false)]
      [EditorBrowsable(EditorBrowsableState.Advanced)]
			public virtual DataColumn DescriptionColumn {
				get { return TypedTable.DescriptionColumn; }
			}
			
			[DBDataType(typeof(string))]
			[MaxTextLength(150)]
			public virtual string Description {
				get { 
					string interceptorValue;
					if (GetInterceptor<string>("Description", GetDescriptionImpl, out interceptorValue)) {
						return interceptorValue;
					}
					return GetDescriptionImpl();
				}
				set {
					if (!SetInterceptor<string>("Description", value, SetDescriptionImpl))
					  SetDescriptionImpl(value);
				}
			}
			private void SetDescriptionImpl(string value) {
				SetColumnValue(DescriptionColumn, value);
			}
			private string GetDescriptionImpl() {
			    // Unlike Code, this passes true, matching the true fourth argument of
			    // DescriptionEntityColumn.
			    return (string) GetColumnValue(DescriptionColumn, typeof(string), true);
			}
				  
      [BindingBrowsable(false)]
      [EditorBrowsable(EditorBrowsableState.Advanced)]
			public virtual DataColumn ModifiedOnColumn {
				get { return TypedTable.ModifiedOnColumn; }
			}
			
			[DBDataType(typeof(DateTime))]
			public virtual DateTime? ModifiedOn {
				get { 
					DateTime? interceptorValue;
					if (GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out interceptorValue)) {
						return interceptorValue;
					}
					return GetModifiedOnImpl();
				}
				set {
					if (!SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl))
					  SetModifiedOnImpl(value);
				}
			}
			private void SetModifiedOnImpl(DateTime? value) {
				SetColumnValue(ModifiedOnColumn, value);
			}
			private DateTime? GetModifiedOnImpl() {
			    // The requested type is DateTime, but the result is cast to DateTime? so a missing
			    // value can come back as null.
			    return (DateTime?) GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
			}
				  
			
			#endregion
		  
  		/// <summary>
  		/// All four columns are declared against IcsCode; the two booleans after the type are true
  		/// only for Description and ModifiedOn (fourth) and IcsCodeID (fifth).
  		/// </summary>
  		public static readonly EntityColumn IcsCodeIDEntityColumn = new EntityColumn(typeof(IcsCode), "IcsCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(IcsCode), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(IcsCode), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(IcsCode), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
	}
}
