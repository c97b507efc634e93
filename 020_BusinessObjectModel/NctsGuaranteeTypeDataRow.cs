/*
 * Maps a guarantee type row to typed properties and offers a static lookup for each fixed
 * guarantee type. Every lookup comes as two overloads: the parameterless one forwards to
 * PersistenceManager.DefaultManager, and the other asks the given manager for the entity with a
 * fixed primary key and casts it to NctsGuaranteeType. Column properties first let GetInterceptor
 * or SetInterceptor handle the access and otherwise fall back to private Impl methods that read or
 * write the DataRow column through GetColumnValue or SetColumnValue. The Guarantees property
 * follows the same route for the child rows linked to this type.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
	#region NctsGuaranteeTypeDataRow
	/// <summary>
	/// Represents the specific type of guarantee.
	/// </summary>
	[Serializable]
	public abstract class NctsGuaranteeTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
	{
		/// <summary>
		/// Constructs a NctsGuaranteeTypeDataRow for the supplied DataRowBuilder.
		/// </summary>
		protected NctsGuaranteeTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
		{
		}
					  
		/// <summary>
		/// Returns the typed DataTable that contains rows for this type.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public NctsGuaranteeTypeDataTable TypedTable
		{
			// The cast throws InvalidCastException if the row sits in a table of another type, so
			// rows of this type must live in an NctsGuaranteeTypeDataTable.
			get { return (NctsGuaranteeTypeDataTable)Table; }
		}

		/// <summary>
		/// Returns the typed DataTable Type that contains rows for this object type.
		/// This method is for use by the framework only.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		static public Type GetTableType()
		{
			// Must name the same table type that TypedTable casts to, so the two stay consistent.
			return typeof(NctsGuaranteeTypeDataTable);
		}

		/// <summary>
		/// The sql where clause inherited from when this entity type is specified as the generic parameter in an QueryPredicate expression. 
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause
		{
			// Virtual so a subclass can supply its own clause; this base returns a constant.
			get { return ""; }
		}
		/// <summary>
		/// Returns true if the 'Distinct' keyword is added to the sql fetched for this entity type. 
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct
		{
			// Virtual with a false default, so only an overriding subclass changes this setting.
			get { return false; }
		}	

		/// <summary>
		/// Returns the enum instance with PK/Code == GuaranteeWaiver
		/// </summary>
		public static NctsGuaranteeType GuaranteeWaiver()
		{
			// Reads PersistenceManager.DefaultManager on every call, so the result belongs to
			// whatever the default manager is at that moment, not to the manager of an entity the
			// caller is editing. Code working with a specific entity should pass that entity's
			// PersistenceManager, as NctsDeclaration does for its status lookups.
			return GuaranteeWaiver(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType GuaranteeWaiver(PersistenceManager pManager)
		{
			// Builds a PrimaryKey from the entity type, a fixed key string and the flag true, then
			// asks the manager for that entity. The cast throws InvalidCastException if GetEntity
			// returns an object of another type.
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "a844a1c9-3083-4868-8287-9d2c00f9d808", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == ComprehensiveGuarantee
		/// </summary>
		public static NctsGuaranteeType ComprehensiveGuarantee()
		{
			// Same two-step shape as GuaranteeWaiver; the parameterless form only forwards to the
			// default manager.
			return ComprehensiveGuarantee(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType ComprehensiveGuarantee(PersistenceManager pManager)
		{
			// Differs from the other lookups only in its key string. Each key must stay distinct,
			// or two named types would ask the manager for the same row.
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "02254c71-83e5-4418-9bd0-9d2c00f9e8f4", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == IndividualGuaranteeByGuarantor
		/// </summary>
		public static NctsGuaranteeType IndividualGuaranteeByGuarantor()
		{
			return IndividualGuaranteeByGuarantor(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType IndividualGuaranteeByGuarantor(PersistenceManager pManager)
		{
			// Like every lookup here, it calls GetEntity on pManager without checking it first, so
			// a null manager throws NullReferenceException.
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "abaed046-8684-4765-8c02-9d2c00f9f53f", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == CashDepositGuarantee
		/// </summary>
		public static NctsGuaranteeType CashDepositGuarantee()
		{
			return CashDepositGuarantee(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType CashDepositGuarantee(PersistenceManager pManager)
		{
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "b259c896-a85d-4f57-8d8d-9d2c00fa0bbb", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == FlatRateVoucher
		/// </summary>
		public static NctsGuaranteeType FlatRateVoucher()
		{
			return FlatRateVoucher(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType FlatRateVoucher(PersistenceManager pManager)
		{
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "6213442b-d0a4-4a73-bf7a-9d2c00fa192c", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == GuaranteeWaiverSecuredAmountNotGreaterThan500Eur
		/// </summary>
		public static NctsGuaranteeType GuaranteeWaiverSecuredAmountNotGreaterThan500Eur()
		{
			return GuaranteeWaiverSecuredAmountNotGreaterThan500Eur(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType GuaranteeWaiverSecuredAmountNotGreaterThan500Eur(PersistenceManager pManager)
		{
			// Nothing here caches the result; each call asks the manager again.
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "eb1a228d-6029-4017-ae01-9d2c00fa2370", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == GuaranteeWaived
		/// </summary>
		public static NctsGuaranteeType GuaranteeWaived()
		{
			return GuaranteeWaived(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType GuaranteeWaived(PersistenceManager pManager)
		{
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "3fc98c5c-1275-40d8-8b24-9d2c00fa3b7e", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == GuaranteeNotRequiredForTheJourneyBetweenOoDepandOoTra
		/// </summary>
		public static NctsGuaranteeType GuaranteeNotRequiredForTheJourneyBetweenOoDepandOoTra()
		{
			return GuaranteeNotRequiredForTheJourneyBetweenOoDepandOoTra(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType GuaranteeNotRequiredForTheJourneyBetweenOoDepandOoTra(PersistenceManager pManager)
		{
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "7cebc3be-a3c8-4f19-a108-9d2c00fa4894", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == GuaranteeNotRequiredForCertainPublicBodies
		/// </summary>
		public static NctsGuaranteeType GuaranteeNotRequiredForCertainPublicBodies()
		{
			return GuaranteeNotRequiredForCertainPublicBodies(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType GuaranteeNotRequiredForCertainPublicBodies(PersistenceManager pManager)
		{
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "44d51869-ec69-43ff-bce8-9d2c00fa6a06", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == IndividualGuaranteeWithMultipleUsage
		/// </summary>
		public static NctsGuaranteeType IndividualGuaranteeWithMultipleUsage()
		{
			return IndividualGuaranteeWithMultipleUsage(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType IndividualGuaranteeWithMultipleUsage(PersistenceManager pManager)
		{
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "bf002afd-9f49-4438-b56c-9d2c00fa8330", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == GuaranteeWaiverByAgreement
		/// </summary>
		public static NctsGuaranteeType GuaranteeWaiverByAgreement()
		{
			return GuaranteeWaiverByAgreement(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType GuaranteeWaiverByAgreement(PersistenceManager pManager)
		{
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "58df2980-fc97-448f-a641-9d2c00fa9b28", true));
		}
		
		/// <summary>
		/// Returns the enum instance with PK/Code == MovementsCarriedUnderTheTirConvention
		/// </summary>
		public static NctsGuaranteeType MovementsCarriedUnderTheTirConvention()
		{
			return MovementsCarriedUnderTheTirConvention(PersistenceManager.DefaultManager);
		}
		
		public static NctsGuaranteeType MovementsCarriedUnderTheTirConvention(PersistenceManager pManager)
		{
			// Last of the twelve lookup pairs; each pair repeats this shape with its own key.
			return (NctsGuaranteeType)pManager.GetEntity(new PrimaryKey(typeof(NctsGuaranteeType), "09c11137-97f5-4764-9e49-9d2c00faaa68", true));
		}
		
		#region Internal Entity Collection Support
		/// <summary>
		/// RelationProperty ties this list to the NctsGuaranteeType_Guarantee relation with a child
		/// query, so the list holds the Guarantee rows whose parent is this type.
		/// </summary>
		[RelationProperty("NctsGuaranteeType_Guarantee", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<Guarantee> Guarantees
		{
			get
			{
				ReadOnlyEntityList<Guarantee> list;     
				// If GetInterceptor supplies a list, that list is returned as is; otherwise
				// GetGuaranteesImpl builds it. The list is read-only and has no setter.
				if (GetInterceptor("Guarantees", () => GetGuaranteesImpl(), out list))
				{
					return list;
				}
				return GetGuaranteesImpl();
			}
		}

		private ReadOnlyEntityList<Guarantee> GetGuaranteesImpl()
		{
			// GetManagedChildren follows EntityRelations.NctsGuaranteeType_Guarantee from this row
			// to its Guarantee children.
			return GetManagedChildren<Guarantee>(EntityRelations.NctsGuaranteeType_Guarantee);
		}

		#endregion

		#region EntityColumns
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn NctsGuaranteeTypeIDColumn
		{
			get { return TypedTable.NctsGuaranteeTypeIDColumn; }
		}

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid NctsGuaranteeTypeID
		{
			get
			{ 
				System.Guid value;
				// The key has only a getter, so it cannot be assigned through this class. A value
				// from GetInterceptor wins when it returns true.
				if (GetInterceptor("NctsGuaranteeTypeID", () => GetNctsGuaranteeTypeIDImpl(), out value))
				{
					return value;
				}            
				return GetNctsGuaranteeTypeIDImpl(); 
			}
		}
		
		private System.Guid GetNctsGuaranteeTypeIDImpl()
		{ 
			// The cast unboxes whatever GetColumnValue returns, so the column must hold a Guid.
			return (System.Guid)GetColumnValue(NctsGuaranteeTypeIDColumn, typeof(System.Guid), false);
		}
	
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn NctsGuaranteeTypeCodeColumn
		{
			get { return TypedTable.NctsGuaranteeTypeCodeColumn; }
		}

		/// <summary>
		/// MaxTextLength declares a one-character code for this column.
		/// </summary>
		[MaxTextLength(1), DBDataType(typeof(string))]
		public virtual string NctsGuaranteeTypeCode
		{
			get
			{ 
				string value;
				if (GetInterceptor("NctsGuaranteeTypeCode", () => GetNctsGuaranteeTypeCodeImpl(), out value))
				{
					return value;
				}            
				return GetNctsGuaranteeTypeCodeImpl(); 
			}
			set
			{
				// The Impl setter writes the column only when SetInterceptor returns false.
				if (!SetInterceptor("NctsGuaranteeTypeCode", value, val => SetNctsGuaranteeTypeCodeImpl(val)))
				{
					SetNctsGuaranteeTypeCodeImpl(value);
				}
			}
		}
		
		private string GetNctsGuaranteeTypeCodeImpl()
		{ 
			return (string)GetColumnValue(NctsGuaranteeTypeCodeColumn, typeof(string), false);
		}
		
		private void SetNctsGuaranteeTypeCodeImpl(string value)
		{ 
			SetColumnValue(NctsGuaranteeTypeCodeColumn, value);
		}
	
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn NameColumn
		{
			get { return TypedTable.NameColumn; }
		}

		/// <summary>
		/// Declared with a 65-character limit and, like the code, has both a getter and a setter.
		/// </summary>
		[MaxTextLength(65), DBDataType(typeof(string))]
		public virtual string Name
		{
			get
			{ 
				string value;
				if (GetInterceptor("Name", () => GetNameImpl(), out value))
				{
					return value;
				}            
				return GetNameImpl(); 
			}
			set
			{
				if (!SetInterceptor("Name", value, val => SetNameImpl(val)))
				{
					SetNameImpl(value);
				}
			}
		}
		
		private string GetNameImpl()
		{ 
			return (string)GetColumnValue(NameColumn, typeof(string), false);
		}
		
		private void SetNameImpl(string value)
		{ 
			SetColumnValue(NameColumn, value);
		}
	
		/// <summary>
		/// These describe the three columns, each with the entity type, column name, CLR type,
		/// three flags and ReadWrite access. Only the ID column has its second flag set.
		/// </summary>
		public static readonly EntityColumn NctsGuaranteeTypeIDEntityColumn = new EntityColumn(typeof(NctsGuaranteeType), "NctsGuaranteeTypeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn NctsGuaranteeTypeCodeEntityColumn = new EntityColumn(typeof(NctsGuaranteeType), "NctsGuaranteeTypeCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(NctsGuaranteeType), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		#endregion		      	
}
	#endregion
}
