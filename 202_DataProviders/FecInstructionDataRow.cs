/*
 * Defines the abstract row class for the FecInstruction table, combining column-backed properties,
 * child-relation lists and static lookups that fetch specific FecInstruction records by fixed
 * primary key. Every property getter first offers the read to an interceptor through
 * GetInterceptor and falls back to its private Impl method only when no interceptor handled it;
 * setters follow the same pattern through SetInterceptor. The Impl methods reach data through the
 * column accessors, which resolve on TypedTable, so a row must belong to a
 * FecInstructionDataTable. Each static lookup has a parameterless overload that delegates to
 * PersistenceManager.DefaultManager.
 */
using System;
using System.ComponentModel;
using System.CodeDom.Compiler;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
#region Additional usings

// This area may be used to specify additional assembly references 
// used by field initializers or queries.

#endregion
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
	/// <summary>
	/// Represents a single record in the "FecInstruction" db table in the "default" datasource.
	/// </summary>
	[Serializable]
	public abstract class FecInstructionDataRow : DeclarationBusinessObjectBase, IRdbEntity, IEntityEnum
	{
		/// <summary>
		/// Protected, so only a derived row type can be constructed; the builder is passed to the
		/// base so the row is attached to the table that creates it.
		/// </summary>
		protected FecInstructionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
		///<summary>Gets the typed data table associated with this instance.</summary> 
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public FecInstructionDataTable TypedTable{
			// Casts the owning table; a row held by a table of any other type makes this throw
			// InvalidCastException, and every column accessor below goes through here.
			get {
				return (FecInstructionDataTable)base.Table;
			}
		}
		/// <summary>Returns type of the typed table.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType(){
			// Lets callers learn the table type for this row class without needing an instance.
			return typeof(FecInstructionDataTable);
		}
		/// <summary>Gets the where clause for primary key constraint expressed as an unbound literal sql query.</summary> 
		[BindingBrowsable(false)] 
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public virtual string SqlWhereClause { 
			get {
				return "";
			}
		}
		/// <summary>Returns true if this type of entity should be queried using the distinct qualifier.</summary> 
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)] 
		public virtual bool ForceSqlDistinct {
			// Returns false, so queries for this entity are not marked distinct unless a derived
			// class overrides this property.
			get {
				return false;
			}
		}
		/// <summary>
		/// Each named lookup comes in pairs; the parameterless form delegates to the overload with
		/// PersistenceManager.DefaultManager, so both forms resolve the same key.
		/// </summary>
		public static FecInstruction DispatchCountry() { 
			return DispatchCountry(PersistenceManager.DefaultManager);
		}

		public static FecInstruction DispatchCountry(PersistenceManager pManager) { 
			// Builds a primary key from the FecInstruction type and a fixed key string, then casts
			// whatever the manager returns; whether that record exists depends on the data source,
			// not on this code.
			return (FecInstruction)pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), 
			 "f8ee5b66-7d5a-4fb9-8ed4-9b9100cf9c32", true));
		}

		public static FecInstruction TransportCountry() { 
			return TransportCountry(PersistenceManager.DefaultManager);
		}

		public static FecInstruction TransportCountry(PersistenceManager pManager) { 
			return (FecInstruction)pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), 
			 "544c71a2-b51f-4e29-a489-9b9100d03274", true));
		}

		public static FecInstruction DestinationCountry() { 
			return DestinationCountry(PersistenceManager.DefaultManager);
		}

		public static FecInstruction DestinationCountry(PersistenceManager pManager) { 
			return (FecInstruction)pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), 
			 "a1cd9e78-d3f7-4d98-aab9-9b9100d07319", true));
		}

		public static FecInstruction OriginCountry() { 
			return OriginCountry(PersistenceManager.DefaultManager);
		}

		public static FecInstruction OriginCountry(PersistenceManager pManager) { 
			return (FecInstruction)pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), 
			 "933d3eb9-fbfc-49c3-abda-9b91012fe5dd", true));
		}

		public static FecInstruction NetMass() { 
			return NetMass(PersistenceManager.DefaultManager);
		}

		public static FecInstruction NetMass(PersistenceManager pManager) { 
			return (FecInstruction)pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), 
			 "589d337e-0c14-4aae-bbdd-9b91012ff4ac", true));
		}

		public static FecInstruction SupplementaryUnits() { 
			return SupplementaryUnits(PersistenceManager.DefaultManager);
		}

		public static FecInstruction SupplementaryUnits(PersistenceManager pManager) { 
			return (FecInstruction)pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), 
			 "841b0398-6553-4c57-8932-9b9101300b1f", true));
		}

		/// <summary>
		/// RouteFRequired and ProgressReports follow the same pattern as the lookups above, each
		/// with its own fixed key string.
		/// </summary>
		public static FecInstruction RouteFRequired() { 
			return RouteFRequired(PersistenceManager.DefaultManager);
		}

		public static FecInstruction RouteFRequired(PersistenceManager pManager) { 
			return (FecInstruction)pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), 
			 "72b6f06f-d4d8-46a0-bf59-9cd300ebcd01", true));
		}

		public static FecInstruction ProgressReports() { 
			return ProgressReports(PersistenceManager.DefaultManager);
		}

		public static FecInstruction ProgressReports(PersistenceManager pManager) { 
			return (FecInstruction)pManager.GetEntity(new PrimaryKey(typeof(FecInstruction), 
			 "321687a1-cab5-4a31-805b-9cd300ebdf62", true));
		}

		/// <summary>
		/// The attribute ties this list to the FecInstruction_FecFailure relation and marks it as a
		/// child query.
		/// </summary>
		[RelationProperty("FecInstruction_FecFailure", QueryDirection.ChildQuery)] 
		public virtual ReadOnlyEntityList<FecFailure> FecFailures { 
			get { 
				ReadOnlyEntityList<FecFailure> result;
				// If an interceptor handles the read, its list is returned; the lambda lets it
				// still reach the default children. Otherwise the Impl call below runs directly
				// and returns the managed child collection.
				if(GetInterceptor<ReadOnlyEntityList<FecFailure>>("FecFailures", () => GetFecFailuresImpl(), out result)) { 
					return result;
				}
				return GetFecFailuresImpl();
			} 
		}
	
		private ReadOnlyEntityList<FecFailure> GetFecFailuresImpl() {
			// Children are found through the relation object in EntityRelations rather than by
			// filtering on a column value here.
			return GetManagedChildren<FecFailure>(EntityRelations.FecInstruction_FecFailure);
		}

		[RelationProperty("FecInstruction_FecInstructionDeclarationType", QueryDirection.ChildQuery)] 
		public virtual ReadOnlyEntityList<FecInstructionDeclarationType> FecInstructionDeclarationTypes { 
			get { 
				ReadOnlyEntityList<FecInstructionDeclarationType> result;
				// Same intercept-then-fallback read as FecFailures, for the
				// FecInstruction_FecInstructionDeclarationType relation.
				if(GetInterceptor<ReadOnlyEntityList<FecInstructionDeclarationType>>("FecInstructionDeclarationTypes", () => GetFecInstructionDeclarationTypesImpl(), out result)) { 
					return result;
				}
				return GetFecInstructionDeclarationTypesImpl();
			} 
		}
	
		private ReadOnlyEntityList<FecInstructionDeclarationType> GetFecInstructionDeclarationTypesImpl() {
			return GetManagedChildren<FecInstructionDeclarationType>(EntityRelations.FecInstruction_FecInstructionDeclarationType);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn FecInstructionIDColumn{ 
			get { 
				return TypedTable.FecInstructionIDColumn; 
			} 
		} 

		[DBDataType(typeof(System.Guid))] 
		public virtual Guid FecInstructionID { 
			get { 
				Guid result;
				// GetInterceptor returning true means an interceptor supplied the value in result;
				// on false, result is ignored and the column is read directly.
				if(GetInterceptor<Guid>("FecInstructionID", () => GetFecInstructionIDImpl(), out result)) { 
					return result;
				}
				return GetFecInstructionIDImpl();
			} 
		}
	
		private Guid GetFecInstructionIDImpl() {
			// The third argument is false here and for the String reads, and true only for
			// ModifiedOn, the one property typed as nullable; the value is cast straight to Guid.
			return (Guid)GetColumnValue(FecInstructionIDColumn, typeof(Guid), false);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn NameColumn{ 
			get { 
				return TypedTable.NameColumn; 
			} 
		} 

		/// <summary>
		/// MaxTextLength records a 50-character limit; SetNameImpl itself writes the value without
		/// checking its length.
		/// </summary>
		[DBDataType(typeof(System.String)), MaxTextLength(50)] 
		public virtual String Name { 
			get { 
				String result;
				if(GetInterceptor<String>("Name", () => GetNameImpl(), out result)) { 
					return result;
				}
				return GetNameImpl();
			} 
 			set { 
				// When SetInterceptor returns true the write counts as handled and SetNameImpl is
				// not called here, so the interceptor must invoke the passed lambda for the column
				// to change; on false the value goes straight to the column.
				if(!SetInterceptor<String>("Name", value, (p) => SetNameImpl(p))) { 
					SetNameImpl(value);
				}
			} 
		}
	
		private String GetNameImpl() {
			return (String)GetColumnValue(NameColumn, typeof(String), false);
		}
		private void SetNameImpl(String value) {
			SetColumnValue(NameColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn CodeColumn{ 
			get { 
				return TypedTable.CodeColumn; 
			} 
		} 

		/// <summary>
		/// Code is limited to 3 characters by the attribute, with the same unchecked write path as
		/// Name.
		/// </summary>
		[DBDataType(typeof(System.String)), MaxTextLength(3)] 
		public virtual String Code { 
			get { 
				String result;
				if(GetInterceptor<String>("Code", () => GetCodeImpl(), out result)) { 
					return result;
				}
				return GetCodeImpl();
			} 
 			set { 
				// Same interception rule as the Name setter: a true result from SetInterceptor
				// skips the direct write.
				if(!SetInterceptor<String>("Code", value, (p) => SetCodeImpl(p))) { 
					SetCodeImpl(value);
				}
			} 
		}
	
		private String GetCodeImpl() {
			return (String)GetColumnValue(CodeColumn, typeof(String), false);
		}
		private void SetCodeImpl(String value) {
			SetColumnValue(CodeColumn, value);
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual DataColumn ModifiedOnColumn{ 
			get { 
				return TypedTable.ModifiedOnColumn; 
			} 
		} 

		[DBDataType(typeof(System.DateTime))] 
		public virtual DateTime? ModifiedOn { 
			get { 
				DateTime? result;
				if(GetInterceptor<DateTime?>("ModifiedOn", () => GetModifiedOnImpl(), out result)) { 
					return result;
				}
				return GetModifiedOnImpl();
			} 
 			set { 
				if(!SetInterceptor<DateTime?>("ModifiedOn", value, (p) => SetModifiedOnImpl(p))) { 
					SetModifiedOnImpl(value);
				}
			} 
		}
	
		private DateTime? GetModifiedOnImpl() {
			// Requests DateTime but casts to DateTime?, and is the only read that passes true as
			// the third argument; the nullable cast lets the result be null.
			return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
		}
		private void SetModifiedOnImpl(DateTime? value) {
			SetColumnValue(ModifiedOnColumn, value);
		}
		/// <summary>Identifies the FecInstructionID property/EntityColumn.</summary>
		public static readonly EntityColumn FecInstructionIDEntityColumn = new EntityColumn(typeof(FecInstruction), "FecInstructionID", typeof(System.Guid), false, true /*isPkColumn*/, false /*allowNull*/, DataSourceAccessType.ReadWrite ); 

		/// <summary>Identifies the Name property/EntityColumn.</summary>
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(FecInstruction), "Name", typeof(System.String), false, false /*isPkColumn*/, false /*allowNull*/, DataSourceAccessType.ReadWrite ); 

		/// <summary>Identifies the Code property/EntityColumn.</summary>
		public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(FecInstruction), "Code", typeof(System.String), false, false /*isPkColumn*/, false /*allowNull*/, DataSourceAccessType.ReadWrite ); 

		/// <summary>Identifies the ModifiedOn property/EntityColumn.</summary>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(FecInstruction), "ModifiedOn", typeof(System.DateTime), true, false /*isPkColumn*/, false /*allowNull*/, DataSourceAccessType.ReadWrite ); 

	}
}
