/*
 * Adapts an air carrier domain entity for UI binding by keeping each editable carrier value in the
 * view object's own backing fields. The shown accessors never read from or write to the wrapped
 * entity, which is reached only through WrappedEntity. Setting CountryCode resolves the ISO code
 * through the lookup service and builds a new country entity through the entities provider. Both
 * services must be supplied before CountryCode is assigned. Validation runs on the wrapped entity,
 * and its errors and outcome are cached in ValidationErrors and IsValid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Common.Query;

namespace CYRETIX.Sequoia.Client.Core.AirCarrierEditorMvvm
{
    /// <summary>
    /// This class is the view object made to wrap the Domain Entity that it is targeted for and
    /// adapt the Domain Object to a form that is ready for binding to a user interface.
    /// </summary>
    public class AirCarrierEditorViewObject : IHasDirtyData, ISequoiaEntityWrapper, INotifyPropertyChanged
        {
        #region Fields

        //Key: FieldsWithSources
        private readonly IAirCarrier m_WrappedDomainObject;
        /// <summary>
        /// Used only by the CountryCode setter to find the country matching an ISO code.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;
        /// <summary>
        /// Used only by the CountryCode setter to create a fresh country entity for each accepted
        /// code.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Stays null until Country or CountryCode is assigned. While it is null, CountryCode and
        /// CountryName both read as an empty string.
        /// </summary>
        private ICountry m_Country;
        /// <summary>
        /// These string and Boolean fields are plain backing stores. Their properties raise no
        /// PropertyChanged, so bound views are not told when code changes them.
        /// </summary>
        private String m_Code;
        private String m_Name;
        private String m_IcaoCode;
        private Boolean m_SendFhl;
        private Boolean m_SendFwb;
        private String m_AirWaybillPrefix;
        private String m_Street1;
        private String m_Street2;
        private String m_Street3;
        private String m_City;
        private String m_State;
        private String m_PostCode;
        private String m_Telephone;
        private String m_Fax;
        private String m_Email;
        private String m_Website;
        private String m_FhlPimaAddress;
        private String m_FwbPimaAddress;
        private String m_AccountNumber;
        private String m_FwbVersion;

        //EndKey: FieldsWithSources

        #endregion Fields

        /// <summary>Constructs a view object wrapping AirCarrier</summary>
        /// <param name="domainObjectToWrap">The domain object you wish to wrap.</param>
        public AirCarrierEditorViewObject(IAirCarrier domainObjectToWrap,
                                          ISequoiaEntityLookupService lookupService,
                                          IDomainEntitiesProvider domainEntitiesProvider)
            {
            // No argument is checked here. A null lookup service or provider only surfaces as a
            // NullReferenceException once CountryCode is set.
            m_WrappedDomainObject = domainObjectToWrap;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            }

        #region Properties

        //Key: FieldsWithSources
        public String Code
            {
            get { return m_Code; }
            set { m_Code = value; }
            }

        public String Name
            {
            get { return m_Name; }
            set { m_Name = value; }
            }

        public String IcaoCode
            {
            get { return m_IcaoCode; }
            set { m_IcaoCode = value; }
            }

        public Boolean SendFhl
            {
            get { return m_SendFhl; }
            set { m_SendFhl = value; }
            }

        public Boolean SendFwb
            {
            get { return m_SendFwb; }
            set { m_SendFwb = value; }
            }

        public String AirWaybillPrefix
            {
            get { return m_AirWaybillPrefix; }
            set { m_AirWaybillPrefix = value; }
            }

        public String Street1
            {
            get { return m_Street1; }
            set { m_Street1 = value; }
            }

        public String Street2
            {
            get { return m_Street2; }
            set { m_Street2 = value; }
            }

        public String Street3
            {
            get { return m_Street3; }
            set { m_Street3 = value; }
            }

        public String City
            {
            get { return m_City; }
            set { m_City = value; }
            }

        public String State
            {
            get { return m_State; }
            set { m_State = value; }
            }

        public String PostCode
            {
            get { return m_PostCode; }
            set { m_PostCode = value; }
            }

        /// <summary>
        /// The setter notifies the two derived properties, CountryCode and CountryName, rather than
        /// Country itself. Assigning null is allowed and makes both derived properties read as
        /// empty.
        /// </summary>
        public ICountry Country
            {
            get
                {
                return m_Country;
                }
            set
                {
                m_Country = value;
                RaisePropertyChanged(this.GetMemberName(x => x.CountryCode));
                RaisePropertyChanged(this.GetMemberName(x => x.CountryName));
                }
            }

        public String Telephone
            {
            get { return m_Telephone; }
            set { m_Telephone = value; }
            }

        public String Fax
            {
            get { return m_Fax; }
            set { m_Fax = value; }
            }

        public String Email
            {
            get { return m_Email; }
            set { m_Email = value; }
            }

        public String Website
            {
            get { return m_Website; }
            set { m_Website = value; }
            }

        public String FhlPimaAddress
            {
            get { return m_FhlPimaAddress; }
            set { m_FhlPimaAddress = value; }
            }

        public String FwbPimaAddress
            {
            get { return m_FwbPimaAddress; }
            set { m_FwbPimaAddress = value; }
            }

        public String AccountNumber
            {
            get { return m_AccountNumber; }
            set { m_AccountNumber = value; }
            }

        public String FwbVersion
            {
            get { return m_FwbVersion; }
            set { m_FwbVersion = value; }
            }

        //EndKey: FieldsWithSources

        #endregion Properties
        #region Helper Logic

        public bool IsNew { get; set; }

        /// <summary>
        /// Gets/Sets the country ISO code as a string.
        /// </summary>
        public String CountryCode
            {
            get
                {
                // Derived from the current country entity, so it reflects whatever ISO code that
                // entity holds right now.
                if (Country != null)
                    {
                    return Country.IsoCode;
                    }
                return string.Empty;
                }
            set
                {
                // Any non-empty value containing "?" is dropped without error, and the current
                // country is kept. Null and empty values pass through to the lookup.
                if (!string.IsNullOrEmpty(value) && value.Contains("?")) //this is a workaround while the mask editor displays ? for empty spots in the mask edit
                    return;
                // Single quotes are doubled so the value stays inside the quoted literal. For
                // example, O'X becomes [IsoCode]='O''X'. A null value is queried as [IsoCode]=''.
                List<ICountryLookup> countryLookup = m_LookupService.
                                                        Lookup(typeof (ICountryLookup),
                                                               new SequoiaQuery(
                                                                   string.Format("[IsoCode]='{0}'", (value ?? string.Empty).Replace("'", "''")))).
                                                        Cast<ICountryLookup>().ToList();

                // Exactly one match is required. Zero or several matches throw
                // InvalidPropertyValueException before Country is touched, so the previous country
                // survives a rejected code.
                if (countryLookup.Count() != 1)
                    {
                    throw new InvalidPropertyValueException("Country code is not valid.");
                    }
                ICountryLookup foundCountry = countryLookup.First();

                // Assigning Country already raises the change events, but at that moment the new
                // entity has no id, code or name yet. The population steps and the second pair of
                // notifications below make listeners see the filled-in values.
                Country = m_DomainEntitiesProvider.CreateSequoiaEntity<ICountry>();
                Country.CountryID = foundCountry.Id;
                Country.IsoCode = foundCountry.IsoCode;
                Country.CountryName = foundCountry.CountryName;

                // Raised after the ISO code and name are copied from the lookup result, so
                // handlers reading CountryName or CountryCode now get the resolved values.
                RaisePropertyChanged(this.GetMemberName(x => x.CountryName));
                RaisePropertyChanged(this.GetMemberName(x => x.CountryCode));
                }
            }

        public String CountryName
            {
            get
                {
                if (Country != null)
                    {
                    return Country.CountryName;
                    }
                return string.Empty;
                }
            }

        /// <summary>
        /// The wrapped air carrier is returned as the base entity type. This is the object Validate
        /// checks.
        /// </summary>
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity WrappedEntity
            {
            get
                {
                return m_WrappedDomainObject;
                }
            }

        /// <summary>
        /// IsValid remains null until Validate first runs. IsValidated, ValidationErrors and
        /// IsDirty are plain settable state that nothing in this class updates, apart from Validate
        /// filling ValidationErrors.
        /// </summary>
        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }
        public bool IsDirty { get; set; }

        /// <summary>
        /// Validate this object.
        /// </summary>
        /// <param name="context">The validation context.</param>
        public void Validate(ValidationContext context)
            {
            // The wrapped entity's errors are materialised into a list, so the stored errors and
            // the IsValid flag below come from one evaluation.
            ValidationErrors = WrappedEntity.Validate(context).ToList();
            // True exactly when the error list is empty. For example, two errors give IsValid =
            // false.
            IsValid = !ValidationErrors.Any();
            }

        /// <summary>
        /// Validate this object.
        /// </summary>
        /// <param name="context">The validation context.</param>
        /// <param name="uiContext">The UI Context.</param>
        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
            {
            // The UI context is not used. This overload does the same work as the single-argument
            // one and hands back the list it stored.
            Validate(context);
            return ValidationErrors;
            }

        #endregion Helper Logic
        /// <summary>
        /// Within this class the event is raised only for CountryCode and CountryName, from the
        /// Country and CountryCode setters.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>Raises the event PropertyChanged</summary>
        /// <param name="propertyName">Name of the property that has changed</param>
        private void RaisePropertyChanged(string propertyName)
            {
            // With no subscribers the event is null, so nothing is invoked.
            if (PropertyChanged != null)
                {
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }
    }
