/*
 * Adapts one EU customs office entity for data binding. Most properties read and write straight
 * through to the wrapped IEuCustomsOffice and raise PropertyChanged. The country code and its
 * description are kept as separate display strings, kept in step with the entity's CountryLookup.
 * ResetViewObject must be called first to set the wrapped entity, because every pass-through
 * property dereferences it; it then raises change notifications for all properties and clears
 * IsDirty.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using IEuCustomsOffice = CYRETIX.Sequoia.Common.Domain.Entities.Ncts.IEuCustomsOffice;

namespace CYRETIX.Sequoia.Client.Ncts.EuCustomsOfficeStaticDataEditor
{
    public class EuCustomsOfficeViewObject : INotifyPropertyChanged
    {
        /// <summary>
        /// These are display copies of the country's ISO code and name. Only the CountryLookup
        /// setter and ResetViewObject fill both from the entity, and typing into
        /// CountryCodeDisplayValue alone never sets the entity's CountryLookup.
        /// </summary>
        private string m_CountryCodeDisplayValue;
        private string m_CountryCodeDescriptionDisplayValue;
        
        /// <summary>
        /// If the editable control has been modified, this may get flagged to True.
        /// </summary>
        public bool IsDirty { get; set; }

        /// <summary>
        /// Strongly typed handle to the wrapped business object (note: singular, not a list)
        /// </summary>
        public IEuCustomsOffice WrappedEntity { get; private set; }

        /// <summary>
        /// The unique ID of the wrapped business object
        /// </summary>
        public Guid WrappedEntityId { get { return ((IUniqueIdentifier)WrappedEntity).Id; } }

        public string CustomsOfficeReference
        {
            get { return WrappedEntity.CustomsOfficeReference; }
            set
            {
                WrappedEntity.CustomsOfficeReference = value;
                // Each pass-through setter writes the entity first and then notifies, which also
                // marks the view object dirty through OnPropertyChanged.
                OnPropertyChanged("CustomsOfficeReference");
            }
        }

        public string MainOfficeReference
        {
            get { return WrappedEntity.MainOfficeReference; }
            set
            {
                WrappedEntity.MainOfficeReference = value;
                OnPropertyChanged("MainOfficeReference");
            }
        }

        public string HigherAuthorityReference
        {
            get { return WrappedEntity.HigherAuthorityReference; }
            set
            {
                WrappedEntity.HigherAuthorityReference = value;
                OnPropertyChanged("HigherAuthorityReference");
            }
        }

        public string Name
        {
            get { return WrappedEntity.Name; }
            set
            {
                WrappedEntity.Name = value;
                OnPropertyChanged("Name");
            }
        }

        public string Street1
        {
            get { return WrappedEntity.Street1; }
            set
            {
                WrappedEntity.Street1 = value;
                OnPropertyChanged("Street1");
            }
        }

        public string Street2
        {
            get { return WrappedEntity.Street2; }
            set
            {
                WrappedEntity.Street2 = value;
                OnPropertyChanged("Street2");
            }
        }

        public string Street3
        {
            get { return WrappedEntity.Street3; }
            set
            {
                WrappedEntity.Street3 = value;
                OnPropertyChanged("Street3");
            }
        }

        public string City
        {
            get { return WrappedEntity.City; }
            set
            {
                WrappedEntity.City = value;
                OnPropertyChanged("City");
            }
        }

        public string State
        {
            get { return WrappedEntity.State; }
            set
            {
                WrappedEntity.State = value;
                OnPropertyChanged("State");
            }
        }

        public string PostCode
        {
            get { return WrappedEntity.PostCode; }
            set
            {
                WrappedEntity.PostCode = value;
                OnPropertyChanged("PostCode");
            }
        }

        public string CountryCodeDisplayValue
        {
            get { return m_CountryCodeDisplayValue; }
            set
            {
                m_CountryCodeDisplayValue = value;
                // Null or whitespace-only text, such as "  ", which trims to empty, clears the
                // entity's CountryLookup and the description. Any non-blank text is only stored
                // for display and leaves CountryLookup as it was.
                if (string.IsNullOrEmpty(value == null ? null : value.Trim()))
                {
                    WrappedEntity.CountryLookup = null;
                    CountryCodeDescriptionDisplayValue = null;
                }
                OnPropertyChanged("CountryCodeDisplayValue");
            }
        }

        public string CountryCodeDescriptionDisplayValue
        {
            get { return m_CountryCodeDescriptionDisplayValue; }
            set
            {
                m_CountryCodeDescriptionDisplayValue = value;
                OnPropertyChanged("CountryCodeDescriptionDisplayValue");
            }
        }

        public ICountryLookup CountryLookup
        {
            get { return WrappedEntity.CountryLookup; }
            set
            {
                WrappedEntity.CountryLookup = value;
                // Assigning through the display setters raises their notifications too. For a null
                // lookup, the CountryCodeDisplayValue setter also clears CountryLookup and the
                // description, which the next line then repeats.
                CountryCodeDisplayValue = WrappedEntity.CountryLookup == null ? null : WrappedEntity.CountryLookup.IsoCode;
                CountryCodeDescriptionDisplayValue = WrappedEntity.CountryLookup == null ? null : WrappedEntity.CountryLookup.CountryName;
                OnPropertyChanged("CountryLookup");
            }
        }

        public string TelephoneNumber
        {
            get { return WrappedEntity.TelephoneNumber; }
            set
            {
                WrappedEntity.TelephoneNumber = value;
                OnPropertyChanged("TelephoneNumber");
            }
        }

        public string FaxNumber
        {
            get { return WrappedEntity.FaxNumber; }
            set
            {
                WrappedEntity.FaxNumber = value;
                OnPropertyChanged("FaxNumber");
            }
        }

        public string EmailAddress
        {
            get { return WrappedEntity.EmailAddress; }
            set
            {
                WrappedEntity.EmailAddress = value;
                OnPropertyChanged("EmailAddress");
            }
        }

        public void ResetViewObject(IEuCustomsOffice euCustomsOffice)
        {
            WrappedEntity = euCustomsOffice;
            // The fields are written directly rather than through the setters, so a lookup with a
            // blank IsoCode is not cleared from the newly wrapped entity.
            m_CountryCodeDisplayValue = WrappedEntity.CountryLookup == null ? null : WrappedEntity.CountryLookup.IsoCode;
            m_CountryCodeDescriptionDisplayValue = WrappedEntity.CountryLookup == null ? null : WrappedEntity.CountryLookup.CountryName;
            // UpdateAllProperties sets IsDirty through OnPropertyChanged, so IsDirty is cleared
            // only afterwards; swapping these two lines would leave a freshly loaded record marked
            // dirty.
            UpdateAllProperties();
            IsDirty = false;
        }

        /// <summary>
        /// GetProperties also returns IsDirty, WrappedEntity and WrappedEntityId besides the office
        /// fields, so notifications are raised for those as well.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2001:AvoidCallingProblematicMethods", MessageId = "System.Type.InvokeMember", Justification = "Required to do efficient reflection")]
        private void UpdateAllProperties()
        {
            // Raise a property changed notification for every public view property.
            foreach (var properties in GetType().GetProperties())
                OnPropertyChanged(properties.Name);
        }
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Any notification marks the object dirty, including ones raised by setters that were
            // given an unchanged value.
            IsDirty = true;
            // Debug.WriteLine is compiled only into debug builds, so this trace does not run in
            // release builds.
            Debug.WriteLine(string.Format("'{0}' view property changed: {1}", GetType().Name, propertyName));
            // The check makes raising a change with no subscribers do nothing instead of throwing.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
