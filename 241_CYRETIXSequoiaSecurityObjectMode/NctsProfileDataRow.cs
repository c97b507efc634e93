/*
 * Wraps one row of an NctsProfileDataTable as a business object. Each scalar property reads or
 * writes a single table column through GetColumnValue and SetColumnValue, and each relation
 * property fetches either a child list or a parent entity through an EntityRelations member. Every
 * public getter and setter first hands the call, with a delegate to its private Impl method, to
 * GetInterceptor or SetInterceptor, and runs the Impl itself only when that call returns false.
 * All column objects are reached through TypedTable, so the row must belong to an
 * NctsProfileDataTable. The static EntityColumn fields at the end describe the same columns again,
 * registered against the concrete NctsProfile type by property name.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Abstract, so instances exist only as subclasses such as NctsProfile. This class supplies the
  /// per-column and per-relation accessors, while the interceptor, column and relation helpers it
  /// calls come from CyretixBusinessObject.
  /// </summary>
  [Serializable]
  public abstract class NctsProfileDataRow: CyretixBusinessObject, IRdbEntity        				 
   {


    /// <summary>
    /// The DataRowBuilder is passed unchanged to the base. As with any System.Data row type, rows
    /// are produced by their table, which supplies the builder, rather than constructed freely by
    /// callers.
    /// </summary>
    protected NctsProfileDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }


    /// <summary>
    /// Casts the untyped DataRow.Table property. Every column property below goes through this
    /// cast, so a row held by any other kind of table throws InvalidCastException on its first
    /// column access.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public NctsProfileDataTable TypedTable {
      get { return (NctsProfileDataTable) this.Table; }
    }

    /// <summary>
    /// Returns the same type that TypedTable casts to, so callers can learn the table type without
    /// a row instance; keep the two in step if the table class changes.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof (NctsProfileDataTable);
    }

    /// <summary>
    /// Virtual, so a subclass can return its own clause in place of the empty verbatim string
    /// returned here.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
     public virtual string SqlWhereClause {
      get { return @"";}
    }


    /// <summary>
    /// Virtual, so a subclass can return true in place of the false returned here.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }



     /// <summary>
     /// The relation name in the attribute matches the EntityRelations member used by
     /// GetNctsRoleProfilesImpl; rename both together. ChildQuery marks this profile as the parent
     /// and the role profiles as its children.
     /// </summary>
     [RelationProperty("NctsProfile_NctsRoleProfile", QueryDirection.ChildQuery)]          
     public virtual ReadOnlyEntityList<NctsRoleProfile> NctsRoleProfiles {
        get {			
			ReadOnlyEntityList<NctsRoleProfile> result;
			// GetInterceptor receives the property name and a delegate to the Impl method. When it
			// returns true, the value it placed in result is returned as is; when it returns
			// false, the Impl runs here directly. Every getter below has this same shape, so a
			// change to the pattern has to be made in each one.
			if (GetInterceptor<ReadOnlyEntityList<NctsRoleProfile>>("NctsRoleProfiles",
			  new PropertyGetterCore<ReadOnlyEntityList<NctsRoleProfile>>(GetNctsRoleProfilesImpl), out result)) {
			  return result;
			}
		
			return GetNctsRoleProfilesImpl();
        }
    }		

	/// <summary>
	/// Asks the base for the children of this row along the NctsProfile_NctsRoleProfile relation,
	/// typed as NctsRoleProfile.
	/// </summary>
	private ReadOnlyEntityList<NctsRoleProfile> GetNctsRoleProfilesImpl()
    {
      return  GetManagedChildren<NctsRoleProfile>(EntityRelations.NctsProfile_NctsRoleProfile);
    }          

     /// <summary>
     /// Same child-list pattern as NctsRoleProfiles, over the NctsProfile_NctsProfileGuarantee
     /// relation; the attribute name and the EntityRelations member must stay equal.
     /// </summary>
     [RelationProperty("NctsProfile_NctsProfileGuarantee", QueryDirection.ChildQuery)]          
     public virtual ReadOnlyEntityList<NctsProfileGuarantee> NctsProfileGuarantees {
        get {			
			ReadOnlyEntityList<NctsProfileGuarantee> result;
			if (GetInterceptor<ReadOnlyEntityList<NctsProfileGuarantee>>("NctsProfileGuarantees",
			  new PropertyGetterCore<ReadOnlyEntityList<NctsProfileGuarantee>>(GetNctsProfileGuaranteesImpl), out result)) {
			  return result;
			}
		
			return GetNctsProfileGuaranteesImpl();
        }
    }		

	private ReadOnlyEntityList<NctsProfileGuarantee> GetNctsProfileGuaranteesImpl()
    {
      // Children are typed as NctsProfileGuarantee; a mismatched type argument here would not
      // match the relation named in the attribute.
      return  GetManagedChildren<NctsProfileGuarantee>(EntityRelations.NctsProfile_NctsProfileGuarantee);
    }          

    /// <summary>
    /// ParentQuery: this profile is the child side, and its parent guarantee type is located
    /// through GuaranteeTypeIDColumn. That is the same column the GuaranteeTypeID property exposes
    /// as a raw Guid?, so the two properties are two views of one foreign key.
    /// </summary>
    [RelationProperty("NctsGuaranteeType_NctsProfile", QueryDirection.ParentQuery)]                       
     public virtual NctsGuaranteeType NctsGuaranteeType
    {
        get {	
			NctsGuaranteeType result;
			if (GetInterceptor<NctsGuaranteeType>("NctsGuaranteeType",
			  new PropertyGetterCore<NctsGuaranteeType>(GetNctsGuaranteeTypeImpl), out result)) {
			  return result;
			}
		
			return GetNctsGuaranteeTypeImpl();
        }
        set {
          // When SetInterceptor returns true, it has handled the assignment and
          // SetNctsGuaranteeTypeImpl is skipped, including its PropertyChanged call. When it
          // returns false, the Impl writes the column here. Every setter below follows this shape.
          if (SetInterceptor<NctsGuaranteeType>("NctsGuaranteeType",value,new PropertySetterCore<NctsGuaranteeType>(SetNctsGuaranteeTypeImpl))) {return;}
          SetNctsGuaranteeTypeImpl(value);
        }

    }	

	private NctsGuaranteeType GetNctsGuaranteeTypeImpl()
    {
      // The parent is looked up with the persistence manager's default query strategy each time
      // the getter falls through to this method.
      return GetParent<NctsGuaranteeType>(EntityRelations.NctsGuaranteeType_NctsProfile, this.PersistenceManager.DefaultQueryStrategy);
    } 
    
    /// <summary>
    /// A null value clears the foreign key through SetNull. Any other value has its own
    /// NctsGuaranteeTypeIDColumn value copied into GuaranteeTypeIDColumn. PropertyChanged is raised
    /// in both cases, after the write.
    /// </summary>
    private void SetNctsGuaranteeTypeImpl(NctsGuaranteeType value)     
    {
       if (value == null) {
         SetNull(GuaranteeTypeIDColumn);
       } else {
         // The parent entity is passed together with its key column, so the key is taken from the
         // object given at assignment time.
         SetColumnValue(GuaranteeTypeIDColumn, value, value.NctsGuaranteeTypeIDColumn);
		   }
      // Raised after either branch, so bound controls see the change even when the relation is set
      // to null. Assigning GuaranteeTypeID directly writes the same column, but its setter raises
      // no NctsGuaranteeType event itself.
      OnPropertyChanged(new PropertyChangedEventArgs("NctsGuaranteeType"));
    }
    
 
    

    /// <summary>
    /// Backed by DefaultProcedureTypeIDColumn, so this relation and the DefaultProcedureTypeID
    /// property read and write one foreign key.
    /// </summary>
    [RelationProperty("ProcedureType_NctsProfile", QueryDirection.ParentQuery)]                       
     public virtual ProcedureType ProcedureType
    {
        get {	
			ProcedureType result;
			if (GetInterceptor<ProcedureType>("ProcedureType",
			  new PropertyGetterCore<ProcedureType>(GetProcedureTypeImpl), out result)) {
			  return result;
			}
		
			return GetProcedureTypeImpl();
        }
        set {
          if (SetInterceptor<ProcedureType>("ProcedureType",value,new PropertySetterCore<ProcedureType>(SetProcedureTypeImpl))) {return;}
          SetProcedureTypeImpl(value);
        }

    }	

	private ProcedureType GetProcedureTypeImpl()
    {
      // Uses the ProcedureType_NctsProfile relation with the default query strategy, the same way
      // as the guarantee type getter.
      return GetParent<ProcedureType>(EntityRelations.ProcedureType_NctsProfile, this.PersistenceManager.DefaultQueryStrategy);
    } 
    
    /// <summary>
    /// Example: assigning a ProcedureType whose ProcedureTypeID is G copies G into
    /// DefaultProcedureTypeIDColumn, so DefaultProcedureTypeID then returns G. Assigning null
    /// clears that column, and DefaultProcedureTypeID then goes through its nullable read path.
    /// </summary>
    private void SetProcedureTypeImpl(ProcedureType value)     
    {
       if (value == null) {
         SetNull(DefaultProcedureTypeIDColumn);
       } else {
         SetColumnValue(DefaultProcedureTypeIDColumn, value, value.ProcedureTypeIDColumn);
		   }
      OnPropertyChanged(new PropertyChangedEventArgs("ProcedureType"));
    }
    
 
    
        
    /// <summary>
    /// Like every column property here, this forwards to the table's column object, which
    /// GetColumnValue and SetColumnValue then use to address the field in this row.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn NctsProfileIDColumn
	{
	  get { return TypedTable.NctsProfileIDColumn;}
	}
				  
	/// <summary>
	/// Read-only: no setter exists, and NctsProfileIDEntityColumn is the only EntityColumn whose
	/// fifth argument is true.
	/// </summary>
	[DBDataType(typeof(Guid))]	
	public virtual Guid NctsProfileID
	{
	    get {
			Guid result;
			if (GetInterceptor<Guid>("NctsProfileID",
			  new PropertyGetterCore<Guid>(GetNctsProfileIDImpl), out result)) {
			  return result;
			}
		
			return GetNctsProfileIDImpl();

		}
	}
	
	private Guid GetNctsProfileIDImpl()
	{
	  // Unboxing to a non-nullable Guid: if GetColumnValue returned null, this cast would throw
	  // NullReferenceException. That fits the false third argument; compare
	  // DefaultProcedureTypeID, which passes true and casts to Guid?.
	  return (Guid)GetColumnValue(NctsProfileIDColumn, typeof(Guid), false);
	}
	
	
		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn DefaultProcedureTypeIDColumn
	{
	  get { return TypedTable.DefaultProcedureTypeIDColumn;}
	}
				  
	/// <summary>
	/// DBDataType names the underlying Guid even though the property is Guid?; GetColumnValue is
	/// likewise given typeof(Guid).
	/// </summary>
	[DBDataType(typeof(Guid))]	
	public virtual Guid? DefaultProcedureTypeID
	{
	    get {
			Guid? result;
			if (GetInterceptor<Guid?>("DefaultProcedureTypeID",
			  new PropertyGetterCore<Guid?>(GetDefaultProcedureTypeIDImpl), out result)) {
			  return result;
			}
		
			return GetDefaultProcedureTypeIDImpl();

		}

		set {
		  if (SetInterceptor<Guid?>("DefaultProcedureTypeID",value,new PropertySetterCore<Guid?>(SetDefaultProcedureTypeIDImpl))) {return;}
		  SetDefaultProcedureTypeIDImpl(value);
		}		
	}
	
	
	private Guid? GetDefaultProcedureTypeIDImpl()
	{
	  // The cast to Guid? lets a null from GetColumnValue come back as null instead of throwing,
	  // and unboxing a boxed Guid to Guid? is allowed by the language.
	  return (Guid?)GetColumnValue(DefaultProcedureTypeIDColumn, typeof(Guid), true);
	}
	
	
	private void SetDefaultProcedureTypeIDImpl(Guid? value)
    {
       // Writes the foreign key directly, without going through a ProcedureType object, and raises
       // no ProcedureType change event itself.
       SetColumnValue(DefaultProcedureTypeIDColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn ProfileDescriptionColumn
	{
	  get { return TypedTable.ProfileDescriptionColumn;}
	}
				  
	/// <summary>
	/// MaxTextLength(35) records the column limit as metadata only; neither this setter nor
	/// SetProfileDescriptionImpl checks the length.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(35)]		
	public virtual String ProfileDescription
	{
	    get {
			String result;
			if (GetInterceptor<String>("ProfileDescription",
			  new PropertyGetterCore<String>(GetProfileDescriptionImpl), out result)) {
			  return result;
			}
		
			return GetProfileDescriptionImpl();

		}

		set {
		  if (SetInterceptor<String>("ProfileDescription",value,new PropertySetterCore<String>(SetProfileDescriptionImpl))) {return;}
		  SetProfileDescriptionImpl(value);
		}		
	}
	
	
	private String GetProfileDescriptionImpl()
	{
	  // String reads pass false here but true in, for example, AuthorisationNumber. For every
	  // column in this class, this flag equals the fourth argument of the matching EntityColumn at
	  // the end of the class.
	  return (String)GetColumnValue(ProfileDescriptionColumn, typeof(String), false);
	}
	
	
	private void SetProfileDescriptionImpl(String value)
    {
       SetColumnValue(ProfileDescriptionColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn AuthorisationNumberColumn
	{
	  get { return TypedTable.AuthorisationNumberColumn;}
	}
				  
	/// <summary>
	/// Limited to 15 characters, which is longer than BusinessContinuityAuthorisationNumber at 10,
	/// so a value cannot always be moved from this field into that one.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(15)]		
	public virtual String AuthorisationNumber
	{
	    get {
			String result;
			if (GetInterceptor<String>("AuthorisationNumber",
			  new PropertyGetterCore<String>(GetAuthorisationNumberImpl), out result)) {
			  return result;
			}
		
			return GetAuthorisationNumberImpl();

		}

		set {
		  if (SetInterceptor<String>("AuthorisationNumber",value,new PropertySetterCore<String>(SetAuthorisationNumberImpl))) {return;}
		  SetAuthorisationNumberImpl(value);
		}		
	}
	
	
	private String GetAuthorisationNumberImpl()
	{
	  // A cast of null to String simply yields null, so for string columns it is the true flag,
	  // not the cast, that differs from ProfileDescription.
	  return (String)GetColumnValue(AuthorisationNumberColumn, typeof(String), true);
	}
	
	
	private void SetAuthorisationNumberImpl(String value)
    {
       SetColumnValue(AuthorisationNumberColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn CustomsOfficeCodeColumn
	{
	  get { return TypedTable.CustomsOfficeCodeColumn;}
	}
				  
	/// <summary>
	/// At most 8 characters, and read with false, as CustomsOfficeCodeEntityColumn also declares.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(8)]		
	public virtual String CustomsOfficeCode
	{
	    get {
			String result;
			if (GetInterceptor<String>("CustomsOfficeCode",
			  new PropertyGetterCore<String>(GetCustomsOfficeCodeImpl), out result)) {
			  return result;
			}
		
			return GetCustomsOfficeCodeImpl();

		}

		set {
		  if (SetInterceptor<String>("CustomsOfficeCode",value,new PropertySetterCore<String>(SetCustomsOfficeCodeImpl))) {return;}
		  SetCustomsOfficeCodeImpl(value);
		}		
	}
	
	
	private String GetCustomsOfficeCodeImpl()
	{
	  return (String)GetColumnValue(CustomsOfficeCodeColumn, typeof(String), false);
	}
	
	
	private void SetCustomsOfficeCodeImpl(String value)
    {
       SetColumnValue(CustomsOfficeCodeColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn AuthorisedConsignorColumn
	{
	  get { return TypedTable.AuthorisedConsignorColumn;}
	}
				  
	/// <summary>
	/// A non-nullable Boolean, read with false, so reads assume the column holds a value.
	/// </summary>
	[DBDataType(typeof(Boolean))]	
	public virtual Boolean AuthorisedConsignor
	{
	    get {
			Boolean result;
			if (GetInterceptor<Boolean>("AuthorisedConsignor",
			  new PropertyGetterCore<Boolean>(GetAuthorisedConsignorImpl), out result)) {
			  return result;
			}
		
			return GetAuthorisedConsignorImpl();

		}

		set {
		  if (SetInterceptor<Boolean>("AuthorisedConsignor",value,new PropertySetterCore<Boolean>(SetAuthorisedConsignorImpl))) {return;}
		  SetAuthorisedConsignorImpl(value);
		}		
	}
	
	
	private Boolean GetAuthorisedConsignorImpl()
	{
	  // Unboxing to Boolean throws NullReferenceException if GetColumnValue yields null, so there
	  // is no false-by-default on an empty column.
	  return (Boolean)GetColumnValue(AuthorisedConsignorColumn, typeof(Boolean), false);
	}
	
	
	private void SetAuthorisedConsignorImpl(Boolean value)
    {
       // The boxed Boolean is stored as given; false is written as a real value and does not clear
       // the field.
       SetColumnValue(AuthorisedConsignorColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn AuthorisedConsigneeColumn
	{
	  get { return TypedTable.AuthorisedConsigneeColumn;}
	}
				  
	/// <summary>
	/// Same shape as AuthorisedConsignor. This class does not relate the two flags, so both can be
	/// true at once.
	/// </summary>
	[DBDataType(typeof(Boolean))]	
	public virtual Boolean AuthorisedConsignee
	{
	    get {
			Boolean result;
			if (GetInterceptor<Boolean>("AuthorisedConsignee",
			  new PropertyGetterCore<Boolean>(GetAuthorisedConsigneeImpl), out result)) {
			  return result;
			}
		
			return GetAuthorisedConsigneeImpl();

		}

		set {
		  if (SetInterceptor<Boolean>("AuthorisedConsignee",value,new PropertySetterCore<Boolean>(SetAuthorisedConsigneeImpl))) {return;}
		  SetAuthorisedConsigneeImpl(value);
		}		
	}
	
	
	private Boolean GetAuthorisedConsigneeImpl()
	{
	  return (Boolean)GetColumnValue(AuthorisedConsigneeColumn, typeof(Boolean), false);
	}
	
	
	private void SetAuthorisedConsigneeImpl(Boolean value)
    {
       SetColumnValue(AuthorisedConsigneeColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn RepresentativeNameColumn
	{
	  get { return TypedTable.RepresentativeNameColumn;}
	}
				  
	/// <summary>
	/// RepresentativeName and RepresentativeCapacity are both optional strings of up to 35
	/// characters, read with true.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(35)]		
	public virtual String RepresentativeName
	{
	    get {
			String result;
			if (GetInterceptor<String>("RepresentativeName",
			  new PropertyGetterCore<String>(GetRepresentativeNameImpl), out result)) {
			  return result;
			}
		
			return GetRepresentativeNameImpl();

		}

		set {
		  if (SetInterceptor<String>("RepresentativeName",value,new PropertySetterCore<String>(SetRepresentativeNameImpl))) {return;}
		  SetRepresentativeNameImpl(value);
		}		
	}
	
	
	private String GetRepresentativeNameImpl()
	{
	  return (String)GetColumnValue(RepresentativeNameColumn, typeof(String), true);
	}
	
	
	private void SetRepresentativeNameImpl(String value)
    {
       SetColumnValue(RepresentativeNameColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn RepresentativeCapacityColumn
	{
	  get { return TypedTable.RepresentativeCapacityColumn;}
	}
				  
	[DBDataType(typeof(String))]	
	[MaxTextLength(35)]		
	public virtual String RepresentativeCapacity
	{
	    get {
			String result;
			if (GetInterceptor<String>("RepresentativeCapacity",
			  new PropertyGetterCore<String>(GetRepresentativeCapacityImpl), out result)) {
			  return result;
			}
		
			return GetRepresentativeCapacityImpl();

		}

		set {
		  if (SetInterceptor<String>("RepresentativeCapacity",value,new PropertySetterCore<String>(SetRepresentativeCapacityImpl))) {return;}
		  SetRepresentativeCapacityImpl(value);
		}		
	}
	
	
	private String GetRepresentativeCapacityImpl()
	{
	  return (String)GetColumnValue(RepresentativeCapacityColumn, typeof(String), true);
	}
	
	
	private void SetRepresentativeCapacityImpl(String value)
    {
       SetColumnValue(RepresentativeCapacityColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn AgreedLocationOfGoodsColumn
	{
	  get { return TypedTable.AgreedLocationOfGoodsColumn;}
	}
				  
	/// <summary>
	/// Up to 35 characters, while AgreedLocationOfGoodsCode allows 17. They are separate columns,
	/// and nothing here keeps them consistent with each other.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(35)]		
	public virtual String AgreedLocationOfGoods
	{
	    get {
			String result;
			if (GetInterceptor<String>("AgreedLocationOfGoods",
			  new PropertyGetterCore<String>(GetAgreedLocationOfGoodsImpl), out result)) {
			  return result;
			}
		
			return GetAgreedLocationOfGoodsImpl();

		}

		set {
		  if (SetInterceptor<String>("AgreedLocationOfGoods",value,new PropertySetterCore<String>(SetAgreedLocationOfGoodsImpl))) {return;}
		  SetAgreedLocationOfGoodsImpl(value);
		}		
	}
	
	
	private String GetAgreedLocationOfGoodsImpl()
	{
	  return (String)GetColumnValue(AgreedLocationOfGoodsColumn, typeof(String), true);
	}
	
	
	private void SetAgreedLocationOfGoodsImpl(String value)
    {
       SetColumnValue(AgreedLocationOfGoodsColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn AgreedLocationOfGoodsCodeColumn
	{
	  get { return TypedTable.AgreedLocationOfGoodsCodeColumn;}
	}
				  
	/// <summary>
	/// Optional code of up to 17 characters, with the same limit as CustomsSubPlace and
	/// AuthorisedGoodsLocationCode.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(17)]		
	public virtual String AgreedLocationOfGoodsCode
	{
	    get {
			String result;
			if (GetInterceptor<String>("AgreedLocationOfGoodsCode",
			  new PropertyGetterCore<String>(GetAgreedLocationOfGoodsCodeImpl), out result)) {
			  return result;
			}
		
			return GetAgreedLocationOfGoodsCodeImpl();

		}

		set {
		  if (SetInterceptor<String>("AgreedLocationOfGoodsCode",value,new PropertySetterCore<String>(SetAgreedLocationOfGoodsCodeImpl))) {return;}
		  SetAgreedLocationOfGoodsCodeImpl(value);
		}		
	}
	
	
	private String GetAgreedLocationOfGoodsCodeImpl()
	{
	  return (String)GetColumnValue(AgreedLocationOfGoodsCodeColumn, typeof(String), true);
	}
	
	
	private void SetAgreedLocationOfGoodsCodeImpl(String value)
    {
       SetColumnValue(AgreedLocationOfGoodsCodeColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn CustomsSubPlaceColumn
	{
	  get { return TypedTable.CustomsSubPlaceColumn;}
	}
				  
	[DBDataType(typeof(String))]	
	[MaxTextLength(17)]		
	public virtual String CustomsSubPlace
	{
	    get {
			String result;
			if (GetInterceptor<String>("CustomsSubPlace",
			  new PropertyGetterCore<String>(GetCustomsSubPlaceImpl), out result)) {
			  return result;
			}
		
			return GetCustomsSubPlaceImpl();

		}

		set {
		  if (SetInterceptor<String>("CustomsSubPlace",value,new PropertySetterCore<String>(SetCustomsSubPlaceImpl))) {return;}
		  SetCustomsSubPlaceImpl(value);
		}		
	}
	
	
	private String GetCustomsSubPlaceImpl()
	{
	  return (String)GetColumnValue(CustomsSubPlaceColumn, typeof(String), true);
	}
	
	
	private void SetCustomsSubPlaceImpl(String value)
    {
       SetColumnValue(CustomsSubPlaceColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn AuthorisedGoodsLocationCodeColumn
	{
	  get { return TypedTable.AuthorisedGoodsLocationCodeColumn;}
	}
				  
	/// <summary>
	/// Read with true and capped at 17 characters; set independently of the AuthorisedConsignee
	/// flag.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(17)]		
	public virtual String AuthorisedGoodsLocationCode
	{
	    get {
			String result;
			if (GetInterceptor<String>("AuthorisedGoodsLocationCode",
			  new PropertyGetterCore<String>(GetAuthorisedGoodsLocationCodeImpl), out result)) {
			  return result;
			}
		
			return GetAuthorisedGoodsLocationCodeImpl();

		}

		set {
		  if (SetInterceptor<String>("AuthorisedGoodsLocationCode",value,new PropertySetterCore<String>(SetAuthorisedGoodsLocationCodeImpl))) {return;}
		  SetAuthorisedGoodsLocationCodeImpl(value);
		}		
	}
	
	
	private String GetAuthorisedGoodsLocationCodeImpl()
	{
	  return (String)GetColumnValue(AuthorisedGoodsLocationCodeColumn, typeof(String), true);
	}
	
	
	private void SetAuthorisedGoodsLocationCodeImpl(String value)
    {
       SetColumnValue(AuthorisedGoodsLocationCodeColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn ResultsDaysColumn
	{
	  get { return TypedTable.ResultsDaysColumn;}
	}
				  
	/// <summary>
	/// An Int16 property, so callers working in Int32 need an explicit cast, which wraps silently
	/// in an unchecked context. For example, (Int16)40000 becomes -25536.
	/// </summary>
	[DBDataType(typeof(Int16))]	
	public virtual Int16 ResultsDays
	{
	    get {
			Int16 result;
			if (GetInterceptor<Int16>("ResultsDays",
			  new PropertyGetterCore<Int16>(GetResultsDaysImpl), out result)) {
			  return result;
			}
		
			return GetResultsDaysImpl();

		}

		set {
		  if (SetInterceptor<Int16>("ResultsDays",value,new PropertySetterCore<Int16>(SetResultsDaysImpl))) {return;}
		  SetResultsDaysImpl(value);
		}		
	}
	
	
	private Int16 GetResultsDaysImpl()
	{
	  // Unboxing with (Int16) succeeds only if the returned object is a boxed Int16, and a boxed
	  // Int32 would throw InvalidCastException, so the type requested here must stay Int16.
	  return (Int16)GetColumnValue(ResultsDaysColumn, typeof(Int16), false);
	}
	
	
	private void SetResultsDaysImpl(Int16 value)
    {
       SetColumnValue(ResultsDaysColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn DefaultPackageKindColumn
	{
	  get { return TypedTable.DefaultPackageKindColumn;}
	}
				  
	/// <summary>
	/// At most 2 characters, the shortest text limit in this class.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(2)]		
	public virtual String DefaultPackageKind
	{
	    get {
			String result;
			if (GetInterceptor<String>("DefaultPackageKind",
			  new PropertyGetterCore<String>(GetDefaultPackageKindImpl), out result)) {
			  return result;
			}
		
			return GetDefaultPackageKindImpl();

		}

		set {
		  if (SetInterceptor<String>("DefaultPackageKind",value,new PropertySetterCore<String>(SetDefaultPackageKindImpl))) {return;}
		  SetDefaultPackageKindImpl(value);
		}		
	}
	
	
	private String GetDefaultPackageKindImpl()
	{
	  return (String)GetColumnValue(DefaultPackageKindColumn, typeof(String), true);
	}
	
	
	private void SetDefaultPackageKindImpl(String value)
    {
       SetColumnValue(DefaultPackageKindColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn DefaultPackageMarksColumn
	{
	  get { return TypedTable.DefaultPackageMarksColumn;}
	}
				  
	/// <summary>
	/// At most 42 characters, read with true, so it may come back null.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(42)]		
	public virtual String DefaultPackageMarks
	{
	    get {
			String result;
			if (GetInterceptor<String>("DefaultPackageMarks",
			  new PropertyGetterCore<String>(GetDefaultPackageMarksImpl), out result)) {
			  return result;
			}
		
			return GetDefaultPackageMarksImpl();

		}

		set {
		  if (SetInterceptor<String>("DefaultPackageMarks",value,new PropertySetterCore<String>(SetDefaultPackageMarksImpl))) {return;}
		  SetDefaultPackageMarksImpl(value);
		}		
	}
	
	
	private String GetDefaultPackageMarksImpl()
	{
	  return (String)GetColumnValue(DefaultPackageMarksColumn, typeof(String), true);
	}
	
	
	private void SetDefaultPackageMarksImpl(String value)
    {
       SetColumnValue(DefaultPackageMarksColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn SenderTinColumn
	{
	  get { return TypedTable.SenderTinColumn;}
	}
				  
	/// <summary>
	/// Up to 17 characters and read with false, like CustomsOfficeCode and ProfileDescription,
	/// unlike most of the other optional text fields.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(17)]		
	public virtual String SenderTin
	{
	    get {
			String result;
			if (GetInterceptor<String>("SenderTin",
			  new PropertyGetterCore<String>(GetSenderTinImpl), out result)) {
			  return result;
			}
		
			return GetSenderTinImpl();

		}

		set {
		  if (SetInterceptor<String>("SenderTin",value,new PropertySetterCore<String>(SetSenderTinImpl))) {return;}
		  SetSenderTinImpl(value);
		}		
	}
	
	
	private String GetSenderTinImpl()
	{
	  return (String)GetColumnValue(SenderTinColumn, typeof(String), false);
	}
	
	
	private void SetSenderTinImpl(String value)
    {
       SetColumnValue(SenderTinColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn DeclarationPlaceColumn
	{
	  get { return TypedTable.DeclarationPlaceColumn;}
	}
				  
	[DBDataType(typeof(String))]	
	[MaxTextLength(35)]		
	public virtual String DeclarationPlace
	{
	    get {
			String result;
			if (GetInterceptor<String>("DeclarationPlace",
			  new PropertyGetterCore<String>(GetDeclarationPlaceImpl), out result)) {
			  return result;
			}
		
			return GetDeclarationPlaceImpl();

		}

		set {
		  if (SetInterceptor<String>("DeclarationPlace",value,new PropertySetterCore<String>(SetDeclarationPlaceImpl))) {return;}
		  SetDeclarationPlaceImpl(value);
		}		
	}
	
	
	private String GetDeclarationPlaceImpl()
	{
	  return (String)GetColumnValue(DeclarationPlaceColumn, typeof(String), true);
	}
	
	
	private void SetDeclarationPlaceImpl(String value)
    {
       SetColumnValue(DeclarationPlaceColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn CreatedByColumn
	{
	  get { return TypedTable.CreatedByColumn;}
	}
				  
	/// <summary>
	/// CreatedBy, CreatedOn, ModifiedBy and ModifiedOn are all read with false and all have public
	/// setters; nothing in this class fills them automatically.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(85)]		
	public virtual String CreatedBy
	{
	    get {
			String result;
			if (GetInterceptor<String>("CreatedBy",
			  new PropertyGetterCore<String>(GetCreatedByImpl), out result)) {
			  return result;
			}
		
			return GetCreatedByImpl();

		}

		set {
		  if (SetInterceptor<String>("CreatedBy",value,new PropertySetterCore<String>(SetCreatedByImpl))) {return;}
		  SetCreatedByImpl(value);
		}		
	}
	
	
	private String GetCreatedByImpl()
	{
	  return (String)GetColumnValue(CreatedByColumn, typeof(String), false);
	}
	
	
	private void SetCreatedByImpl(String value)
    {
       SetColumnValue(CreatedByColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn CreatedOnColumn
	{
	  get { return TypedTable.CreatedOnColumn;}
	}
				  
	/// <summary>
	/// A non-nullable DateTime; the unbox throws if GetColumnValue returns null.
	/// </summary>
	[DBDataType(typeof(DateTime))]	
	public virtual DateTime CreatedOn
	{
	    get {
			DateTime result;
			if (GetInterceptor<DateTime>("CreatedOn",
			  new PropertyGetterCore<DateTime>(GetCreatedOnImpl), out result)) {
			  return result;
			}
		
			return GetCreatedOnImpl();

		}

		set {
		  if (SetInterceptor<DateTime>("CreatedOn",value,new PropertySetterCore<DateTime>(SetCreatedOnImpl))) {return;}
		  SetCreatedOnImpl(value);
		}		
	}
	
	
	private DateTime GetCreatedOnImpl()
	{
	  return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
	}
	
	
	private void SetCreatedOnImpl(DateTime value)
    {
       SetColumnValue(CreatedOnColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn ModifiedByColumn
	{
	  get { return TypedTable.ModifiedByColumn;}
	}
				  
	[DBDataType(typeof(String))]	
	[MaxTextLength(85)]		
	public virtual String ModifiedBy
	{
	    get {
			String result;
			if (GetInterceptor<String>("ModifiedBy",
			  new PropertyGetterCore<String>(GetModifiedByImpl), out result)) {
			  return result;
			}
		
			return GetModifiedByImpl();

		}

		set {
		  if (SetInterceptor<String>("ModifiedBy",value,new PropertySetterCore<String>(SetModifiedByImpl))) {return;}
		  SetModifiedByImpl(value);
		}		
	}
	
	
	private String GetModifiedByImpl()
	{
	  return (String)GetColumnValue(ModifiedByColumn, typeof(String), false);
	}
	
	
	private void SetModifiedByImpl(String value)
    {
       SetColumnValue(ModifiedByColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn ModifiedOnColumn
	{
	  get { return TypedTable.ModifiedOnColumn;}
	}
				  
	/// <summary>
	/// Set like any other column; this class does not update it when other properties change.
	/// </summary>
	[DBDataType(typeof(DateTime))]	
	public virtual DateTime ModifiedOn
	{
	    get {
			DateTime result;
			if (GetInterceptor<DateTime>("ModifiedOn",
			  new PropertyGetterCore<DateTime>(GetModifiedOnImpl), out result)) {
			  return result;
			}
		
			return GetModifiedOnImpl();

		}

		set {
		  if (SetInterceptor<DateTime>("ModifiedOn",value,new PropertySetterCore<DateTime>(SetModifiedOnImpl))) {return;}
		  SetModifiedOnImpl(value);
		}		
	}
	
	
	private DateTime GetModifiedOnImpl()
	{
	  return (DateTime)GetColumnValue(ModifiedOnColumn, typeof(DateTime), false);
	}
	
	
	private void SetModifiedOnImpl(DateTime value)
    {
       SetColumnValue(ModifiedOnColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn TransitArrivalsOnlyColumn
	{
	  get { return TypedTable.TransitArrivalsOnlyColumn;}
	}
				  
	/// <summary>
	/// A Boolean read with false, with the same null caveat as AuthorisedConsignor.
	/// </summary>
	[DBDataType(typeof(Boolean))]	
	public virtual Boolean TransitArrivalsOnly
	{
	    get {
			Boolean result;
			if (GetInterceptor<Boolean>("TransitArrivalsOnly",
			  new PropertyGetterCore<Boolean>(GetTransitArrivalsOnlyImpl), out result)) {
			  return result;
			}
		
			return GetTransitArrivalsOnlyImpl();

		}

		set {
		  if (SetInterceptor<Boolean>("TransitArrivalsOnly",value,new PropertySetterCore<Boolean>(SetTransitArrivalsOnlyImpl))) {return;}
		  SetTransitArrivalsOnlyImpl(value);
		}		
	}
	
	
	private Boolean GetTransitArrivalsOnlyImpl()
	{
	  return (Boolean)GetColumnValue(TransitArrivalsOnlyColumn, typeof(Boolean), false);
	}
	
	
	private void SetTransitArrivalsOnlyImpl(Boolean value)
    {
       SetColumnValue(TransitArrivalsOnlyColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn RowVersionColumn
	{
	  get { return TypedTable.RowVersionColumn;}
	}
				  
	/// <summary>
	/// An Int32 with a public setter; this class itself never reads or changes it apart from these
	/// accessors.
	/// </summary>
	[DBDataType(typeof(Int32))]	
	public virtual Int32 RowVersion
	{
	    get {
			Int32 result;
			if (GetInterceptor<Int32>("RowVersion",
			  new PropertyGetterCore<Int32>(GetRowVersionImpl), out result)) {
			  return result;
			}
		
			return GetRowVersionImpl();

		}

		set {
		  if (SetInterceptor<Int32>("RowVersion",value,new PropertySetterCore<Int32>(SetRowVersionImpl))) {return;}
		  SetRowVersionImpl(value);
		}		
	}
	
	
	private Int32 GetRowVersionImpl()
	{
	  return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
	}
	
	
	private void SetRowVersionImpl(Int32 value)
    {
       SetColumnValue(RowVersionColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn DefaultPrincipleShortCodeColumn
	{
	  get { return TypedTable.DefaultPrincipleShortCodeColumn;}
	}
				  
	/// <summary>
	/// Optional text of up to 20 characters.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(20)]		
	public virtual String DefaultPrincipleShortCode
	{
	    get {
			String result;
			if (GetInterceptor<String>("DefaultPrincipleShortCode",
			  new PropertyGetterCore<String>(GetDefaultPrincipleShortCodeImpl), out result)) {
			  return result;
			}
		
			return GetDefaultPrincipleShortCodeImpl();

		}

		set {
		  if (SetInterceptor<String>("DefaultPrincipleShortCode",value,new PropertySetterCore<String>(SetDefaultPrincipleShortCodeImpl))) {return;}
		  SetDefaultPrincipleShortCodeImpl(value);
		}		
	}
	
	
	private String GetDefaultPrincipleShortCodeImpl()
	{
	  return (String)GetColumnValue(DefaultPrincipleShortCodeColumn, typeof(String), true);
	}
	
	
	private void SetDefaultPrincipleShortCodeImpl(String value)
    {
       SetColumnValue(DefaultPrincipleShortCodeColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn AuthorisedConsignorNameColumn
	{
	  get { return TypedTable.AuthorisedConsignorNameColumn;}
	}
				  
	/// <summary>
	/// Optional text of up to 35 characters, separate from the AuthorisedConsignor flag.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(35)]		
	public virtual String AuthorisedConsignorName
	{
	    get {
			String result;
			if (GetInterceptor<String>("AuthorisedConsignorName",
			  new PropertyGetterCore<String>(GetAuthorisedConsignorNameImpl), out result)) {
			  return result;
			}
		
			return GetAuthorisedConsignorNameImpl();

		}

		set {
		  if (SetInterceptor<String>("AuthorisedConsignorName",value,new PropertySetterCore<String>(SetAuthorisedConsignorNameImpl))) {return;}
		  SetAuthorisedConsignorNameImpl(value);
		}		
	}
	
	
	private String GetAuthorisedConsignorNameImpl()
	{
	  return (String)GetColumnValue(AuthorisedConsignorNameColumn, typeof(String), true);
	}
	
	
	private void SetAuthorisedConsignorNameImpl(String value)
    {
       SetColumnValue(AuthorisedConsignorNameColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn BusinessContinuityAuthorisationNumberColumn
	{
	  get { return TypedTable.BusinessContinuityAuthorisationNumberColumn;}
	}
				  
	/// <summary>
	/// At most 10 characters, which is shorter than AuthorisationNumber.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(10)]		
	public virtual String BusinessContinuityAuthorisationNumber
	{
	    get {
			String result;
			if (GetInterceptor<String>("BusinessContinuityAuthorisationNumber",
			  new PropertyGetterCore<String>(GetBusinessContinuityAuthorisationNumberImpl), out result)) {
			  return result;
			}
		
			return GetBusinessContinuityAuthorisationNumberImpl();

		}

		set {
		  if (SetInterceptor<String>("BusinessContinuityAuthorisationNumber",value,new PropertySetterCore<String>(SetBusinessContinuityAuthorisationNumberImpl))) {return;}
		  SetBusinessContinuityAuthorisationNumberImpl(value);
		}		
	}
	
	
	private String GetBusinessContinuityAuthorisationNumberImpl()
	{
	  return (String)GetColumnValue(BusinessContinuityAuthorisationNumberColumn, typeof(String), true);
	}
	
	
	private void SetBusinessContinuityAuthorisationNumberImpl(String value)
    {
       SetColumnValue(BusinessContinuityAuthorisationNumberColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn NextSerialNumberColumn
	{
	  get { return TypedTable.NextSerialNumberColumn;}
	}
				  
	/// <summary>
	/// A nullable Int32. This class never compares it with EndSerialNumber, so nothing here keeps
	/// NextSerialNumber at or below EndSerialNumber.
	/// </summary>
	[DBDataType(typeof(Int32))]	
	public virtual Int32? NextSerialNumber
	{
	    get {
			Int32? result;
			if (GetInterceptor<Int32?>("NextSerialNumber",
			  new PropertyGetterCore<Int32?>(GetNextSerialNumberImpl), out result)) {
			  return result;
			}
		
			return GetNextSerialNumberImpl();

		}

		set {
		  if (SetInterceptor<Int32?>("NextSerialNumber",value,new PropertySetterCore<Int32?>(SetNextSerialNumberImpl))) {return;}
		  SetNextSerialNumberImpl(value);
		}		
	}
	
	
	private Int32? GetNextSerialNumberImpl()
	{
	  // DBDataType and GetColumnValue name Int32 while the cast is to Int32?, so a null comes back
	  // as null and a boxed Int32 unboxes normally.
	  return (Int32?)GetColumnValue(NextSerialNumberColumn, typeof(Int32), true);
	}
	
	
	private void SetNextSerialNumberImpl(Int32? value)
    {
       SetColumnValue(NextSerialNumberColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn EndSerialNumberColumn
	{
	  get { return TypedTable.EndSerialNumberColumn;}
	}
				  
	[DBDataType(typeof(Int32))]	
	public virtual Int32? EndSerialNumber
	{
	    get {
			Int32? result;
			if (GetInterceptor<Int32?>("EndSerialNumber",
			  new PropertyGetterCore<Int32?>(GetEndSerialNumberImpl), out result)) {
			  return result;
			}
		
			return GetEndSerialNumberImpl();

		}

		set {
		  if (SetInterceptor<Int32?>("EndSerialNumber",value,new PropertySetterCore<Int32?>(SetEndSerialNumberImpl))) {return;}
		  SetEndSerialNumberImpl(value);
		}		
	}
	
	
	private Int32? GetEndSerialNumberImpl()
	{
	  // Same nullable read as NextSerialNumber; a null value means no end value is stored.
	  return (Int32?)GetColumnValue(EndSerialNumberColumn, typeof(Int32), true);
	}
	
	
	private void SetEndSerialNumberImpl(Int32? value)
    {
       SetColumnValue(EndSerialNumberColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn GuaranteeTypeIDColumn
	{
	  get { return TypedTable.GuaranteeTypeIDColumn;}
	}
				  
	/// <summary>
	/// The raw key behind the NctsGuaranteeType relation. A Guid written here that matches no
	/// guarantee type is not checked by this class.
	/// </summary>
	[DBDataType(typeof(Guid))]	
	public virtual Guid? GuaranteeTypeID
	{
	    get {
			Guid? result;
			if (GetInterceptor<Guid?>("GuaranteeTypeID",
			  new PropertyGetterCore<Guid?>(GetGuaranteeTypeIDImpl), out result)) {
			  return result;
			}
		
			return GetGuaranteeTypeIDImpl();

		}

		set {
		  if (SetInterceptor<Guid?>("GuaranteeTypeID",value,new PropertySetterCore<Guid?>(SetGuaranteeTypeIDImpl))) {return;}
		  SetGuaranteeTypeIDImpl(value);
		}		
	}
	
	
	private Guid? GetGuaranteeTypeIDImpl()
	{
	  return (Guid?)GetColumnValue(GuaranteeTypeIDColumn, typeof(Guid), true);
	}
	
	
	private void SetGuaranteeTypeIDImpl(Guid? value)
    {
       // Writes only the column. The NctsGuaranteeType getter reads through the same key, so it
       // reflects this value on its next lookup.
       SetColumnValue(GuaranteeTypeIDColumn, value);
    }

		
	
        
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn GuaranteeReferenceColumn
	{
	  get { return TypedTable.GuaranteeReferenceColumn;}
	}
				  
	/// <summary>
	/// Optional text of up to 24 characters.
	/// </summary>
	[DBDataType(typeof(String))]	
	[MaxTextLength(24)]		
	public virtual String GuaranteeReference
	{
	    get {
			String result;
			if (GetInterceptor<String>("GuaranteeReference",
			  new PropertyGetterCore<String>(GetGuaranteeReferenceImpl), out result)) {
			  return result;
			}
		
			return GetGuaranteeReferenceImpl();

		}

		set {
		  if (SetInterceptor<String>("GuaranteeReference",value,new PropertySetterCore<String>(SetGuaranteeReferenceImpl))) {return;}
		  SetGuaranteeReferenceImpl(value);
		}		
	}
	
	
	private String GetGuaranteeReferenceImpl()
	{
	  return (String)GetColumnValue(GuaranteeReferenceColumn, typeof(String), true);
	}
	
	
	private void SetGuaranteeReferenceImpl(String value)
    {
       SetColumnValue(GuaranteeReferenceColumn, value);
    }

		
		
    /// <summary>
    /// Each descriptor registers a column against the concrete NctsProfile type by property name,
    /// so the name strings must match the properties above. This is the only entry whose fifth
    /// argument is true, and NctsProfileID is the only scalar property without a setter. Every
    /// entry passes default(DataSourceAccessType) as its last argument.
    /// </summary>
    public static readonly EntityColumn NctsProfileIDEntityColumn = new EntityColumn(typeof(NctsProfile), "NctsProfileID", typeof(Guid), false, true, false, default(DataSourceAccessType));
    /// <summary>
    /// The fourth argument is true here and in every entry whose Impl method reads with true.
    /// Change both places together whenever a column's flag changes.
    /// </summary>
    public static readonly EntityColumn DefaultProcedureTypeIDEntityColumn = new EntityColumn(typeof(NctsProfile), "DefaultProcedureTypeID", typeof(Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ProfileDescriptionEntityColumn = new EntityColumn(typeof(NctsProfile), "ProfileDescription", typeof(String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AuthorisationNumberEntityColumn = new EntityColumn(typeof(NctsProfile), "AuthorisationNumber", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CustomsOfficeCodeEntityColumn = new EntityColumn(typeof(NctsProfile), "CustomsOfficeCode", typeof(String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AuthorisedConsignorEntityColumn = new EntityColumn(typeof(NctsProfile), "AuthorisedConsignor", typeof(Boolean), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AuthorisedConsigneeEntityColumn = new EntityColumn(typeof(NctsProfile), "AuthorisedConsignee", typeof(Boolean), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn RepresentativeNameEntityColumn = new EntityColumn(typeof(NctsProfile), "RepresentativeName", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn RepresentativeCapacityEntityColumn = new EntityColumn(typeof(NctsProfile), "RepresentativeCapacity", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AgreedLocationOfGoodsEntityColumn = new EntityColumn(typeof(NctsProfile), "AgreedLocationOfGoods", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AgreedLocationOfGoodsCodeEntityColumn = new EntityColumn(typeof(NctsProfile), "AgreedLocationOfGoodsCode", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CustomsSubPlaceEntityColumn = new EntityColumn(typeof(NctsProfile), "CustomsSubPlace", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AuthorisedGoodsLocationCodeEntityColumn = new EntityColumn(typeof(NctsProfile), "AuthorisedGoodsLocationCode", typeof(String), true, false, false, default(DataSourceAccessType));
    /// <summary>
    /// The type given here is Int16, matching ResultsDays and the typeof(Int16) passed in
    /// GetResultsDaysImpl.
    /// </summary>
    public static readonly EntityColumn ResultsDaysEntityColumn = new EntityColumn(typeof(NctsProfile), "ResultsDays", typeof(Int16), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn DefaultPackageKindEntityColumn = new EntityColumn(typeof(NctsProfile), "DefaultPackageKind", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn DefaultPackageMarksEntityColumn = new EntityColumn(typeof(NctsProfile), "DefaultPackageMarks", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn SenderTinEntityColumn = new EntityColumn(typeof(NctsProfile), "SenderTin", typeof(String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn DeclarationPlaceEntityColumn = new EntityColumn(typeof(NctsProfile), "DeclarationPlace", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(NctsProfile), "CreatedBy", typeof(String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(NctsProfile), "CreatedOn", typeof(DateTime), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(NctsProfile), "ModifiedBy", typeof(String), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(NctsProfile), "ModifiedOn", typeof(DateTime), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn TransitArrivalsOnlyEntityColumn = new EntityColumn(typeof(NctsProfile), "TransitArrivalsOnly", typeof(Boolean), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsProfile), "RowVersion", typeof(Int32), false, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn DefaultPrincipleShortCodeEntityColumn = new EntityColumn(typeof(NctsProfile), "DefaultPrincipleShortCode", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn AuthorisedConsignorNameEntityColumn = new EntityColumn(typeof(NctsProfile), "AuthorisedConsignorName", typeof(String), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn BusinessContinuityAuthorisationNumberEntityColumn = new EntityColumn(typeof(NctsProfile), "BusinessContinuityAuthorisationNumber", typeof(String), true, false, false, default(DataSourceAccessType));
    /// <summary>
    /// Nullable properties register their underlying types, Int32 here and Guid for the key
    /// columns, matching their DBDataType attributes.
    /// </summary>
    public static readonly EntityColumn NextSerialNumberEntityColumn = new EntityColumn(typeof(NctsProfile), "NextSerialNumber", typeof(Int32), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn EndSerialNumberEntityColumn = new EntityColumn(typeof(NctsProfile), "EndSerialNumber", typeof(Int32), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn GuaranteeTypeIDEntityColumn = new EntityColumn(typeof(NctsProfile), "GuaranteeTypeID", typeof(Guid), true, false, false, default(DataSourceAccessType));
    public static readonly EntityColumn GuaranteeReferenceEntityColumn = new EntityColumn(typeof(NctsProfile), "GuaranteeReference", typeof(String), true, false, false, default(DataSourceAccessType));
	
  }

}
