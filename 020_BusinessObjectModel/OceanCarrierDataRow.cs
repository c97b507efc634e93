/*
 * Holds one ocean carrier record as a typed data row. Each scalar property reads or writes one
 * DataColumn of the owning OceanCarrierDataTable, and the relation properties load related User,
 * Shipment and Country entities through base-class helpers. Every getter first offers the read to
 * GetInterceptor together with a lambda for the default read, and falls back to that default only
 * when the interceptor returns false; setters work the same way through SetInterceptor. All column
 * lookups go through TypedTable, so the row must live in an OceanCarrierDataTable. The static
 * EntityColumn fields at the end list each column with its owning type, name, CLR type, three
 * flags and an access type.
 */
using System;
using System.ComponentModel;
using System.Data;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Resources;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
	/// <summary>
	/// The class is abstract, so only a derived type can be instantiated. It inherits its row
	/// behaviour from CYRETIXBusinessObject, declares IRdbEntity and is marked Serializable.
	/// </summary>
	[Serializable]
    public abstract class OceanCarrierDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        #region constructor
        
        /// <summary>
        /// Only forwards the DataRowBuilder to the base constructor and sets no column here. Any
        /// defaults must come from the table or from a derived type.
        /// </summary>
        protected OceanCarrierDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder)
        {
        }
        #endregion
        #region public access members

        /// <summary>
        ///     
        ///     API to access type strong table
        ///     
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public new OceanCarrierDataTable TypedTable
        {
            // Hides the base member with new and casts base.Table to the typed table. If the row
            // belongs to a table of another type, the cast throws InvalidCastException, and every
            // Column property below fails the same way because each one reads through this
            // property.
            get { return (OceanCarrierDataTable)base.Table ; }
        }
       /// <summary>
        /// Get the type of the entity table
        /// </summary>
        /// <returns>Type</returns>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType()
        {
            // Static and declared new, so it hides any base GetTableType instead of overriding it.
            // The method that runs depends on the type named in the call: calling it through
            // OceanCarrierDataRow gives typeof(OceanCarrierDataTable) whatever the row's runtime
            // type is.
            return typeof(OceanCarrierDataTable);
        }
        /// <summary>
        /// Override the base Sql where clause
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual String SqlWhereClause
        {
            // Returns an empty string in this class. It is virtual, so a derived row can return
            // its own clause.
            get { return "";}

        }

        /// <summary>
        /// Override the base sql distinct setting
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual bool ForceSqlDistinct
        {
            // Returns false in this class. It is virtual, so a derived row can return true.
            get { return false;}
        }
        #endregion
        #region Relationships
        /// <summary>
        /// Identifies the related <see cref="Common.User"/> entity.
        /// </summary>
        [RelationProperty("OceanCarrier_CreatedBy", QueryDirection.ParentQuery)]
        public virtual User UserCreated {
            get {
                User value;
                // GetInterceptor receives the property name and a lambda that performs the default
                // load. When it returns true, its out value is returned as is and the default may
                // never run here. When it returns false, the default load is called directly
                // below. Every property in this class follows this two-step pattern.
                if (GetInterceptor<User>("UserCreated", () => GetUserCreatedImpl(), out value)) {
                    return value;
                }
                // Reached only when the interceptor did not supply a value. The default load then
                // runs exactly once on this path.
                return GetUserCreatedImpl();
            }
        }
        private User GetUserCreatedImpl () {
           // Loads the User through GetChild over the OceanCarrier_CreatedBy relation, using the
           // persistence manager's default query strategy. The property has no setter, so this
           // class offers no way to assign the related user object.
           return GetChild<User>(EntityRelations.OceanCarrier_CreatedBy, PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// Identifies the related <see cref="Common.User"/> entity.
        /// </summary>
        [RelationProperty("OceanCarrier_ModifiedBy", QueryDirection.ParentQuery)]
        public virtual User UserModified {
            get {
                User value;
                // Same interceptor-then-default pattern as UserCreated, keyed by the name
                // UserModified.
                if (GetInterceptor<User>("UserModified", () => GetUserModifiedImpl(), out value)) {
                    return value;
                }
                return GetUserModifiedImpl();
            }
        }
        private User GetUserModifiedImpl () {
           // Differs from GetUserCreatedImpl only in the relation used, OceanCarrier_ModifiedBy.
           // The default query strategy applies here as well.
           return GetChild<User>(EntityRelations.OceanCarrier_ModifiedBy, PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// Identifies a collection of <see cref="Shipment"/> entities.
        /// </summary>
        [RelationProperty("OceanCarrier_Shipment", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<Shipment> Shipments {
            get {
                ReadOnlyEntityList<Shipment> value;
                // The property has no setter and returns a ReadOnlyEntityList, so callers cannot
                // replace the collection through this property.
                if (GetInterceptor<ReadOnlyEntityList<Shipment>>("Shipments", () => GetShipmentsImpl(), out value)) {
                    return value;
                }
                return GetShipmentsImpl();
            }
        }
        private ReadOnlyEntityList<Shipment> GetShipmentsImpl () {
            // Uses GetManagedChildren over OceanCarrier_Shipment. Unlike the single-entity
            // relations above, it passes no query strategy argument.
            return GetManagedChildren<Shipment>(EntityRelations.OceanCarrier_Shipment);
        }

        /// <summary>
        /// Identifies a related <see cref="Country"/> entity.
        /// </summary>
        [RelationProperty("Country_OceanCarrier", QueryDirection.ParentQuery)]
        public virtual Country Country {
            // Getter follows the usual interceptor pattern. Unlike the User relations, this
            // property also has a setter, and that setter rewrites this row's CountryID foreign
            // key.
            get {
                Country value;
                if (GetInterceptor<Country>("Country", () => GetCountryImpl(), out value)) {
                    return value;
                }
                return GetCountryImpl();
            }
            set {
               // If SetInterceptor returns true, the assignment counts as handled and
               // SetCountryImpl is skipped here. The lambda lets the interceptor call the default
               // setter itself.
               if (!SetInterceptor<Country>("Country", value, (p) => SetCountryImpl(p))) {
                    SetCountryImpl(value);
                }
            }
        }
        private Country GetCountryImpl () {
           // Resolves the Country through GetParent over Country_OceanCarrier with the default
           // query strategy, not by reading the CountryID property of this class.
           return  GetParent<Country>(EntityRelations.Country_OceanCarrier, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetCountryImpl (Country value) {
            // A null Country clears the foreign key with SetNull instead of writing a value.
            // CountryID then reads back as null, because its column is read as nullable.
            if (value == null) {
                SetNull(CountryIDColumn);
            }
            else {
                // Copies whatever the given Country row holds in its own CountryIDColumn into this
                // row's CountryIDColumn, at the moment of assignment. Later changes to that
                // country's key are not followed.
                SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
            }
            // Raised after both branches, so listeners also hear about a cleared Country. The
            // CountryID setter writes the same column but raises no Country notification itself.
            OnPropertyChanged(new PropertyChangedEventArgs("Country"));

        }

        #endregion
        #region OceanCarrierID


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the OceanCarrierID property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn OceanCarrierIDColumn
        {
            // Like every Column property in this class, it resolves through TypedTable and
            // therefore depends on the row being in an OceanCarrierDataTable.
            get { return TypedTable.OceanCarrierIDColumn; }
	    }

        /// <summary>
        /// Gets the value of the OceanCarrierID property.
        /// </summary>
	    [DBDataType (typeof(Guid))]
	    public virtual Guid OceanCarrierID 
        {
			get {
				Guid value;
				// OceanCarrierID has no setter in this class, so its value can only be read
				// through this property.
				if (GetInterceptor<Guid>("OceanCarrierID", () => GetOceanCarrierIDImpl(), out value)) {
					return value;
				}
				return GetOceanCarrierIDImpl();
			}
	    }
        private Guid GetOceanCarrierIDImpl () {
            // Reads with the nullable flag false and casts straight to Guid. Unboxing a null
            // result would throw NullReferenceException, so the column must hold a value. Its
            // EntityColumn is the only one whose fifth argument is true.
            return (Guid)(GetColumnValue(OceanCarrierIDColumn, typeof(Guid), false));
        }
        #endregion
        #region CountryID


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the CountryID property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn CountryIDColumn
        {
            // Same table lookup as the others. Both the Country relation and the CountryID
            // property write this one column.
            get { return TypedTable.CountryIDColumn; }
	    }

        /// <summary>
        /// Gets the value of the CountryID property.
        /// </summary>
	    [DBDataType (typeof(Guid))]
	    public virtual Nullable<Guid> CountryID 
        {
			get {
				Nullable<Guid> value;
				// Interceptor pattern keyed by the name CountryID. A null result is a valid
				// outcome for this property.
				if (GetInterceptor<Nullable<Guid>>("CountryID", () => GetCountryIDImpl(), out value)) {
					return value;
				}
				return GetCountryIDImpl();
			}
            
	        set {
               // Writes the same column as the Country setter, but through SetCountryIDImpl and
               // without raising a Country property-changed event here. Code that watches Country
               // may therefore miss a change made through CountryID.
               if (!SetInterceptor<Nullable<Guid>>("CountryID", value, (p) => SetCountryIDImpl(p))) {
                    SetCountryIDImpl(value);
               }
            }
	    }
        private Nullable<Guid> GetCountryIDImpl () {
            // The third argument, true, matches the nullable flag in CountryIDEntityColumn.
            // Casting a null object to Nullable<Guid> gives null instead of throwing.
            return (Nullable<Guid>)(GetColumnValue(CountryIDColumn, typeof(Guid), true));
        }
        private void SetCountryIDImpl (Nullable<Guid> value) {
            // A null Nullable<Guid> is boxed to a plain null when passed on. The Country setter,
            // by contrast, calls SetNull for the same case.
            SetColumnValue(CountryIDColumn, value);
        }
        #endregion
        #region Code


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the Code property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn CodeColumn
        {
            // Table lookup for the Code column, which is read as non-nullable below.
            get { return TypedTable.CodeColumn; }
	    }

        /// <summary>
        /// Gets the value of the Code property.
        /// </summary>
	    [MaxTextLength ( 4)]
	    [DBDataType (typeof(String))]
	    public virtual  String Code 
        {
			get {
				String value;
				if (GetInterceptor<String>("Code", () => GetCodeImpl(), out value)) {
					return value;
				}
				return GetCodeImpl();
			}
            
	        set {
               // The interceptor gets the raw incoming string, including null, before any default
               // write.
               if (!SetInterceptor<String>("Code", value, (p) => SetCodeImpl(p))) {
                    SetCodeImpl(value);
               }
            }
	    }
        private String GetCodeImpl () {
            // Reads with nullable false, matching CodeEntityColumn. The cast to String would still
            // let a null through, since reference casts accept null.
            return (String)(GetColumnValue(CodeColumn, typeof(String), false));
        }
        private void SetCodeImpl (String value) {
            // Makes no length check against the MaxTextLength of 4 declared on the property. A
            // five-character code reaches SetColumnValue with all five characters.
            SetColumnValue(CodeColumn, value);
        }
        #endregion
        #region Name


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the Name property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn NameColumn
        {
            // Table lookup for Name, another non-nullable text column.
            get { return TypedTable.NameColumn; }
	    }

        /// <summary>
        /// Gets the value of the Name property.
        /// </summary>
	    [MaxTextLength ( 35)]
	    [DBDataType (typeof(String))]
	    public virtual  String Name 
        {
			get {
				String value;
				if (GetInterceptor<String>("Name", () => GetNameImpl(), out value)) {
					return value;
				}
				return GetNameImpl();
			}
            
	        set {
               if (!SetInterceptor<String>("Name", value, (p) => SetNameImpl(p))) {
                    SetNameImpl(value);
               }
            }
	    }
        private String GetNameImpl () {
            // Like Code, Name is read with nullable false, in line with NameEntityColumn.
            return (String)(GetColumnValue(NameColumn, typeof(String), false));
        }
        private void SetNameImpl (String value) {
            // Writes the string unchanged. The 35-character MaxTextLength is not checked here, so
            // a 40-character name is passed on in full.
            SetColumnValue(NameColumn, value);
        }
        #endregion
        #region Street1


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the Street1 property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn Street1Column
        {
            // Table lookup for the first of three optional address lines.
            get { return TypedTable.Street1Column; }
	    }

        /// <summary>
        /// Gets the value of the Street1 property.
        /// </summary>
	    [MaxTextLength ( 50)]
	    [DBDataType (typeof(String))]
	    public virtual  String Street1 
        {
			get {
				String value;
				if (GetInterceptor<String>("Street1", () => GetStreet1Impl(), out value)) {
					return value;
				}
				return GetStreet1Impl();
			}
            
	        set {
               if (!SetInterceptor<String>("Street1", value, (p) => SetStreet1Impl(p))) {
                    SetStreet1Impl(value);
               }
            }
	    }
        private String GetStreet1Impl () {
            // Reads with nullable true, matching Street1EntityColumn. The String cast lets a null
            // through, so callers must expect null here, unlike Code and Name.
            return (String)(GetColumnValue(Street1Column, typeof(String), true));
        }
        private void SetStreet1Impl (String value) {
            // Writes the value as given, null included. The 50-character limit on the property is
            // not applied in this method.
            SetColumnValue(Street1Column, value);
        }
        #endregion
        #region Street2


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the Street2 property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn Street2Column
        {
            get { return TypedTable.Street2Column; }
	    }

        /// <summary>
        /// Gets the value of the Street2 property.
        /// </summary>
	    [MaxTextLength ( 50)]
	    [DBDataType (typeof(String))]
	    public virtual  String Street2 
        {
			get {
				String value;
				if (GetInterceptor<String>("Street2", () => GetStreet2Impl(), out value)) {
					return value;
				}
				return GetStreet2Impl();
			}
            
	        set {
               if (!SetInterceptor<String>("Street2", value, (p) => SetStreet2Impl(p))) {
                    SetStreet2Impl(value);
               }
            }
	    }
        private String GetStreet2Impl () {
            // Optional like Street1: read with nullable true, so a null can come back.
            return (String)(GetColumnValue(Street2Column, typeof(String), true));
        }
        private void SetStreet2Impl (String value) {
            // Written without trimming or length checks, the same as Street1.
            SetColumnValue(Street2Column, value);
        }
        #endregion
        #region Street3


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the Street3 property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn Street3Column
        {
            get { return TypedTable.Street3Column; }
	    }

        /// <summary>
        /// Gets the value of the Street3 property.
        /// </summary>
	    [MaxTextLength ( 50)]
	    [DBDataType (typeof(String))]
	    public virtual  String Street3 
        {
			get {
				String value;
				if (GetInterceptor<String>("Street3", () => GetStreet3Impl(), out value)) {
					return value;
				}
				return GetStreet3Impl();
			}
            
	        set {
               if (!SetInterceptor<String>("Street3", value, (p) => SetStreet3Impl(p))) {
                    SetStreet3Impl(value);
               }
            }
	    }
        private String GetStreet3Impl () {
            // The third address line follows the same nullable read as the first two.
            return (String)(GetColumnValue(Street3Column, typeof(String), true));
        }
        private void SetStreet3Impl (String value) {
            // Passes the string to SetColumnValue unchanged.
            SetColumnValue(Street3Column, value);
        }
        #endregion
        #region City


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the City property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn CityColumn
        {
            get { return TypedTable.CityColumn; }
	    }

        /// <summary>
        /// Gets the value of the City property.
        /// </summary>
	    [MaxTextLength ( 50)]
	    [DBDataType (typeof(String))]
	    public virtual  String City 
        {
			get {
				String value;
				if (GetInterceptor<String>("City", () => GetCityImpl(), out value)) {
					return value;
				}
				return GetCityImpl();
			}
            
	        set {
               if (!SetInterceptor<String>("City", value, (p) => SetCityImpl(p))) {
                    SetCityImpl(value);
               }
            }
	    }
        private String GetCityImpl () {
            // City is optional: read with nullable true, matching CityEntityColumn.
            return (String)(GetColumnValue(CityColumn, typeof(String), true));
        }
        private void SetCityImpl (String value) {
            // No length check here against the 50-character MaxTextLength.
            SetColumnValue(CityColumn, value);
        }
        #endregion
        #region State


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the State property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn StateColumn
        {
            get { return TypedTable.StateColumn; }
	    }

        /// <summary>
        /// Gets the value of the State property.
        /// </summary>
	    [MaxTextLength ( 50)]
	    [DBDataType (typeof(String))]
	    public virtual  String State 
        {
			get {
				String value;
				if (GetInterceptor<String>("State", () => GetStateImpl(), out value)) {
					return value;
				}
				return GetStateImpl();
			}
            
	        set {
               if (!SetInterceptor<String>("State", value, (p) => SetStateImpl(p))) {
                    SetStateImpl(value);
               }
            }
	    }
        private String GetStateImpl () {
            // State is read as nullable, so an absent value comes back as null.
            return (String)(GetColumnValue(StateColumn, typeof(String), true));
        }
        private void SetStateImpl (String value) {
            // Writes the value as given, null included.
            SetColumnValue(StateColumn, value);
        }
        #endregion
        #region PostCode


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the PostCode property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn PostCodeColumn
        {
            get { return TypedTable.PostCodeColumn; }
	    }

        /// <summary>
        /// Gets the value of the PostCode property.
        /// </summary>
	    [MaxTextLength ( 20)]
	    [DBDataType (typeof(String))]
	    public virtual  String PostCode 
        {
			get {
				String value;
				if (GetInterceptor<String>("PostCode", () => GetPostCodeImpl(), out value)) {
					return value;
				}
				return GetPostCodeImpl();
			}
            
	        set {
               if (!SetInterceptor<String>("PostCode", value, (p) => SetPostCodeImpl(p))) {
                    SetPostCodeImpl(value);
               }
            }
	    }
        private String GetPostCodeImpl () {
            // PostCode is optional, and its MaxTextLength of 20 is the shortest among the address
            // fields.
            return (String)(GetColumnValue(PostCodeColumn, typeof(String), true));
        }
        private void SetPostCodeImpl (String value) {
            // Nothing here shortens or validates the code. A 25-character value reaches
            // SetColumnValue in full.
            SetColumnValue(PostCodeColumn, value);
        }
        #endregion
        #region ContactNumber


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the ContactNumber property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn ContactNumberColumn
        {
            get { return TypedTable.ContactNumberColumn; }
	    }

        /// <summary>
        /// Gets the value of the ContactNumber property.
        /// </summary>
	    [MaxTextLength ( 50)]
	    [DBDataType (typeof(String))]
	    public virtual  String ContactNumber 
        {
			get {
				String value;
				if (GetInterceptor<String>("ContactNumber", () => GetContactNumberImpl(), out value)) {
					return value;
				}
				return GetContactNumberImpl();
			}
            
	        set {
               if (!SetInterceptor<String>("ContactNumber", value, (p) => SetContactNumberImpl(p))) {
                    SetContactNumberImpl(value);
               }
            }
	    }
        private String GetContactNumberImpl () {
            // Nullable read, as with the address fields.
            return (String)(GetColumnValue(ContactNumberColumn, typeof(String), true));
        }
        private void SetContactNumberImpl (String value) {
            // Stores the string exactly as passed, with no format check.
            SetColumnValue(ContactNumberColumn, value);
        }
        #endregion
        #region FaxNumber


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the FaxNumber property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn FaxNumberColumn
        {
            get { return TypedTable.FaxNumberColumn; }
	    }

        /// <summary>
        /// Gets the value of the FaxNumber property.
        /// </summary>
	    [MaxTextLength ( 50)]
	    [DBDataType (typeof(String))]
	    public virtual  String FaxNumber 
        {
			get {
				String value;
				if (GetInterceptor<String>("FaxNumber", () => GetFaxNumberImpl(), out value)) {
					return value;
				}
				return GetFaxNumberImpl();
			}
            
	        set {
               if (!SetInterceptor<String>("FaxNumber", value, (p) => SetFaxNumberImpl(p))) {
                    SetFaxNumberImpl(value);
               }
            }
	    }
        private String GetFaxNumberImpl () {
            // Nullable read, the same as ContactNumber.
            return (String)(GetColumnValue(FaxNumberColumn, typeof(String), true));
        }
        private void SetFaxNumberImpl (String value) {
            // Stores the value as passed.
            SetColumnValue(FaxNumberColumn, value);
        }
        #endregion
        #region Email


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the Email property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn EmailColumn
        {
            get { return TypedTable.EmailColumn; }
	    }

        /// <summary>
        /// Gets the value of the Email property.
        /// </summary>
	    [MaxTextLength ( 100)]
	    [DBDataType (typeof(String))]
	    public virtual  String Email 
        {
			get {
				String value;
				if (GetInterceptor<String>("Email", () => GetEmailImpl(), out value)) {
					return value;
				}
				return GetEmailImpl();
			}
            
	        set {
               if (!SetInterceptor<String>("Email", value, (p) => SetEmailImpl(p))) {
                    SetEmailImpl(value);
               }
            }
	    }
        private String GetEmailImpl () {
            // Nullable read, matching EmailEntityColumn.
            return (String)(GetColumnValue(EmailColumn, typeof(String), true));
        }
        private void SetEmailImpl (String value) {
            // No format check here. Any string up to and past the 100-character MaxTextLength is
            // handed on unchanged.
            SetColumnValue(EmailColumn, value);
        }
        #endregion
        #region Website


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the Website property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn WebsiteColumn
        {
            get { return TypedTable.WebsiteColumn; }
	    }

        /// <summary>
        /// Gets the value of the Website property.
        /// </summary>
	    [MaxTextLength ( 100)]
	    [DBDataType (typeof(String))]
	    public virtual  String Website 
        {
			get {
				String value;
				if (GetInterceptor<String>("Website", () => GetWebsiteImpl(), out value)) {
					return value;
				}
				return GetWebsiteImpl();
			}
            
	        set {
               if (!SetInterceptor<String>("Website", value, (p) => SetWebsiteImpl(p))) {
                    SetWebsiteImpl(value);
               }
            }
	    }
        private String GetWebsiteImpl () {
            // Nullable read, the same as Email.
            return (String)(GetColumnValue(WebsiteColumn, typeof(String), true));
        }
        private void SetWebsiteImpl (String value) {
            // Stores the value as given, with the same 100-character declared limit as Email.
            SetColumnValue(WebsiteColumn, value);
        }
        #endregion
        #region IsActive


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the IsActive property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn IsActiveColumn
        {
            // Table lookup for the one Boolean column.
            get { return TypedTable.IsActiveColumn; }
	    }

        /// <summary>
        /// Gets the value of the IsActive property.
        /// </summary>
	    [DBDataType (typeof(Boolean))]
	    public virtual  Boolean IsActive 
        {
			get {
				Boolean value;
				if (GetInterceptor<Boolean>("IsActive", () => GetIsActiveImpl(), out value)) {
					return value;
				}
				return GetIsActiveImpl();
			}
            
	        set {
               if (!SetInterceptor<Boolean>("IsActive", value, (p) => SetIsActiveImpl(p))) {
                    SetIsActiveImpl(value);
               }
            }
	    }
        private Boolean GetIsActiveImpl () {
            // A non-nullable Boolean read with nullable false. Unboxing a null result to bool
            // would throw NullReferenceException, so the column needs a value.
            return (Boolean)(GetColumnValue(IsActiveColumn, typeof(Boolean), false));
        }
        private void SetIsActiveImpl (Boolean value) {
            // The bool is boxed and written as is. With no nullable form, the only other state is
            // false.
            SetColumnValue(IsActiveColumn, value);
        }
        #endregion
        #region CreatedOn


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the CreatedOn property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn CreatedOnColumn
        {
            get { return TypedTable.CreatedOnColumn; }
	    }

        /// <summary>
        /// Gets the value of the CreatedOn property.
        /// </summary>
	    [DBDataType (typeof(DateTime))]
	    public virtual  DateTime CreatedOn 
        {
			get {
				DateTime value;
				if (GetInterceptor<DateTime>("CreatedOn", () => GetCreatedOnImpl(), out value)) {
					return value;
				}
				return GetCreatedOnImpl();
			}
            
	        set {
               if (!SetInterceptor<DateTime>("CreatedOn", value, (p) => SetCreatedOnImpl(p))) {
                    SetCreatedOnImpl(value);
               }
            }
	    }
        private DateTime GetCreatedOnImpl () {
            // Read as non-nullable and cast to DateTime. A null result would throw on unboxing, so
            // the row must carry a creation time.
            return (DateTime)(GetColumnValue(CreatedOnColumn, typeof(DateTime), false));
        }
        private void SetCreatedOnImpl (DateTime value) {
            // Sets CreatedOn directly. Nothing in this class fills CreatedOn or CreatedBy
            // automatically.
            SetColumnValue(CreatedOnColumn, value);
        }
        #endregion
        #region CreatedBy


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the CreatedBy property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn CreatedByColumn
        {
            get { return TypedTable.CreatedByColumn; }
	    }

        /// <summary>
        /// Gets the value of the CreatedBy property.
        /// </summary>
	    [DBDataType (typeof(Guid))]
	    public virtual  Guid CreatedBy 
        {
			get {
				Guid value;
				if (GetInterceptor<Guid>("CreatedBy", () => GetCreatedByImpl(), out value)) {
					return value;
				}
				return GetCreatedByImpl();
			}
            
	        set {
               if (!SetInterceptor<Guid>("CreatedBy", value, (p) => SetCreatedByImpl(p))) {
                    SetCreatedByImpl(value);
               }
            }
	    }
        private Guid GetCreatedByImpl () {
            // A non-nullable Guid read with false, like OceanCarrierID. Unlike OceanCarrierID,
            // this column has a public setter.
            return (Guid)(GetColumnValue(CreatedByColumn, typeof(Guid), false));
        }
        private void SetCreatedByImpl (Guid value) {
            // Writes the Guid as given. Nothing in this class checks it against the UserCreated
            // relation.
            SetColumnValue(CreatedByColumn, value);
        }
        #endregion
        #region ModifiedOn


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the ModifiedOn property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn ModifiedOnColumn
        {
            get { return TypedTable.ModifiedOnColumn; }
	    }

        /// <summary>
        /// Gets the value of the ModifiedOn property.
        /// </summary>
	    [DBDataType (typeof(DateTime))]
	    public virtual  Nullable<DateTime> ModifiedOn 
        {
			get {
				Nullable<DateTime> value;
				if (GetInterceptor<Nullable<DateTime>>("ModifiedOn", () => GetModifiedOnImpl(), out value)) {
					return value;
				}
				return GetModifiedOnImpl();
			}
            
	        set {
               if (!SetInterceptor<Nullable<DateTime>>("ModifiedOn", value, (p) => SetModifiedOnImpl(p))) {
                    SetModifiedOnImpl(value);
               }
            }
	    }
        private Nullable<DateTime> GetModifiedOnImpl () {
            // Unlike CreatedOn, this is read with nullable true and cast to Nullable<DateTime>.
            // The property can therefore be null where CreatedOn cannot.
            return (Nullable<DateTime>)(GetColumnValue(ModifiedOnColumn, typeof(DateTime), true));
        }
        private void SetModifiedOnImpl (Nullable<DateTime> value) {
            // A null value is boxed to a plain null and passed to SetColumnValue.
            SetColumnValue(ModifiedOnColumn, value);
        }
        #endregion
        #region ModifiedBy


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the ModifiedBy property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn ModifiedByColumn
        {
            get { return TypedTable.ModifiedByColumn; }
	    }

        /// <summary>
        /// Gets the value of the ModifiedBy property.
        /// </summary>
	    [DBDataType (typeof(Guid))]
	    public virtual  Nullable<Guid> ModifiedBy 
        {
			get {
				Nullable<Guid> value;
				if (GetInterceptor<Nullable<Guid>>("ModifiedBy", () => GetModifiedByImpl(), out value)) {
					return value;
				}
				return GetModifiedByImpl();
			}
            
	        set {
               if (!SetInterceptor<Nullable<Guid>>("ModifiedBy", value, (p) => SetModifiedByImpl(p))) {
                    SetModifiedByImpl(value);
               }
            }
	    }
        private Nullable<Guid> GetModifiedByImpl () {
            // Nullable counterpart of CreatedBy: read with true, matching ModifiedByEntityColumn.
            return (Nullable<Guid>)(GetColumnValue(ModifiedByColumn, typeof(Guid), true));
        }
        private void SetModifiedByImpl (Nullable<Guid> value) {
            // Writes the value, null included. No link to UserModified is kept in this class.
            SetColumnValue(ModifiedByColumn, value);
        }
        #endregion
        #region RowVersion


        /// <summary>
        /// Gets the <see cref="DataColumn"/> for the RowVersion property.
        /// </summary>
	    [BindingBrowsable(false)]
	    [EditorBrowsable(EditorBrowsableState.Advanced)]
	    public virtual DataColumn RowVersionColumn
        {
            // Table lookup for the integer RowVersion column.
            get { return TypedTable.RowVersionColumn; }
	    }

        /// <summary>
        /// Gets the value of the RowVersion property.
        /// </summary>
	    [DBDataType (typeof(int))]
	    public virtual  int RowVersion 
        {
			get {
				int value;
				if (GetInterceptor<int>("RowVersion", () => GetRowVersionImpl(), out value)) {
					return value;
				}
				return GetRowVersionImpl();
			}
            
	        set {
               if (!SetInterceptor<int>("RowVersion", value, (p) => SetRowVersionImpl(p))) {
                    SetRowVersionImpl(value);
               }
            }
	    }
        private int GetRowVersionImpl () {
            // Reads with nullable false and unboxes to int. Unboxing requires a boxed Int32, so a
            // value stored as another numeric type, such as Int64, throws InvalidCastException.
            return (int)(GetColumnValue(RowVersionColumn, typeof(int), false));
        }
        private void SetRowVersionImpl (int value) {
            // RowVersion has a public setter like the other columns. Nothing in this class
            // increments it.
            SetColumnValue(RowVersionColumn, value);
        }
        #endregion
   
	    #region EntityColumn overrides
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn OceanCarrierIDEntityColumn = new EntityColumn(typeof(OceanCarrier), "OceanCarrierID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(OceanCarrier), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(OceanCarrier), "Code", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(OceanCarrier), "Name", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(OceanCarrier), "Street1", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn Street2EntityColumn = new EntityColumn(typeof(OceanCarrier), "Street2", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn Street3EntityColumn = new EntityColumn(typeof(OceanCarrier), "Street3", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(OceanCarrier), "City", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(OceanCarrier), "State", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(OceanCarrier), "PostCode", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn ContactNumberEntityColumn = new EntityColumn(typeof(OceanCarrier), "ContactNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn FaxNumberEntityColumn = new EntityColumn(typeof(OceanCarrier), "FaxNumber", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(OceanCarrier), "Email", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn WebsiteEntityColumn = new EntityColumn(typeof(OceanCarrier), "Website", typeof(String), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(OceanCarrier), "IsActive", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(OceanCarrier), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(OceanCarrier), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(OceanCarrier), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(OceanCarrier), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
	
	    /// <summary>
        /// Identifies EntityColumn objects.
        /// </summary>
	    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(OceanCarrier), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
	    
	    #endregion
    }
}
