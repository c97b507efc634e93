/*
 * Completes the collection note view object with its address and audit fields, the constructor,
 * on-demand validation and the driver lookup. The constructor stores the transportation client and
 * entity provider, wraps the ICollectionNote and starts the driver lists empty. Validate asks the
 * wrapped entity for errors, caches them and raises PropertyChanged for IsValid, going through the
 * UI context when one is given. Setting DriverName runs OnDriverNameSet, which matches the name
 * against AvailableDrivers. SetDriverDetail then fetches the full driver from the service and
 * fills the vehicle and identity fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Common;
using CYRETIX.Common.Winforms;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.Server.Client.TransportationService;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject, ISequoiaEntityWrapper, INotifyPropertyChanged, IHasDirtyData
    {
        /// <summary>
        /// Raised only by Validate, for IsValid. The auto-properties raise nothing when they
        /// change.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string CollectFromCity { get; set; }
        public string CollectFromState { get; set; }
        public string CollectFromPostCode { get; set; }
        public string CollectFromCountryCode { get; set; }
        public string CollectFromCountryName { get; set; }
        public string DeliverToName { get; set; }
        public string DeliverToStreet1 { get; set; }
        public string DeliverToStreet2 { get; set; }
        public string DeliverToStreet3 { get; set; }
        public string DeliverToCity { get; set; }
        public string DeliverToState { get; set; }
        public string DeliverToPostCode { get; set; }
        public string DeliverToCountryCode { get; set; }
        public string DeliverToCountryName { get; set; }
        /// <summary>
        /// Kept apart from the country lookups: setting a lookup does not update these ids.
        /// </summary>
        public Guid CollectFromCountryId { get; set; }
        public Guid DeliverToCountryId { get; set; }

        /// <summary>
        /// Setting the lookup also copies its CountryName into CollectFromCountryName. A null
        /// lookup sets that name to null.
        /// </summary>
        [Reference]
        public ICountryLookup CollectFromCountryLookup
        {
            get { return m_CollectFromCountryLookup; }
            set
            {
                m_CollectFromCountryLookup = value;
                CollectFromCountryName = m_CollectFromCountryLookup?.CountryName;
            }
        }

        /// <summary>
        /// Same rule as the collect-from lookup: a null lookup leaves DeliverToCountryName null.
        /// </summary>
        [Reference]
        public ICountryLookup DeliverToCountryLookup
        {
            get { return m_DeliverToCountryLookup; }
            set
            {
                m_DeliverToCountryLookup = value;
                DeliverToCountryName = DeliverToCountryLookup?.CountryName;
            }
        }

        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Marked to appear in the data contract only for the Entity component type.
        /// </summary>
        [IncludeInDataContractIf(ComponentType.Entity)]
        public DateTime? PrintedOn { get; set; }

        /// <summary>
        /// Assigning AvailableDrivers here already sets DriverNames to an empty list, so the next
        /// line swaps one empty list for another. No argument is null-checked, and a null
        /// realDomainObject makes Validate throw.
        /// </summary>
        public CollectionNoteViewObject(ITransportationServiceClient transportationServiceClient,
            ICollectionNote realDomainObject, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_TransportationServiceClient = transportationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            WrappedEntity = realDomainObject;
            AvailableDrivers = new List<DriverDetailsViewObject>();
            DriverNames = new List<string>();
        }

        public IList<IValidationError> Validate(ValidationContext context, ISynchronizeInvoke uiContext)
        {
            // Runs only while IsValidated is false. Otherwise it returns the cached list, which is
            // still null if validation has never run.
            if (!IsValidated)
            {
                ValidationErrors = WrappedEntity.Validate(context).ToList();
                IsValid = !ValidationErrors.Any();

                // The else pairs with the inner if, so nothing is raised without subscribers. With
                // a UI context the event goes through that context's SafeInvokeAsync; without one
                // it is raised on the calling thread.
                if (PropertyChanged != null)
                    if (uiContext != null)
                        uiContext.SafeInvokeAsync(x => PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(y => y.IsValid))));
                    else
                        PropertyChanged(this, new PropertyChangedEventArgs(this.GetMemberName(x => x.IsValid)));
            }

            return ValidationErrors;
        }

        private void OnDriverNameSet()
        {
            // A null or empty name clears the driver and its vehicle and identity fields without
            // calling the service.
            if (string.IsNullOrEmpty(m_DriverName))
            {
                DriverDetail = null;
                VehicleRegistration = string.Empty;
                DriverIdentity = string.Empty;
                return;
            }

            // Matches case-insensitively under the current culture and takes the first hit. With
            // "Sam" and "SAM" both listed, the earlier one in AvailableDrivers wins. A driver with
            // a null Name met before a match throws here.
            var driver =
                AvailableDrivers.FirstOrDefault(
                    x => x.Name.Equals(m_DriverName, StringComparison.CurrentCultureIgnoreCase));

            // An unmatched name stays in DriverName but clears the driver fields.
            if (driver == null)
            {
                DriverDetail = null;
                VehicleRegistration = string.Empty;
                DriverIdentity = string.Empty;
                return;
            }

            SetDriverDetail(driver.Id);
        }

        /// <summary>
        /// Calls the service for every matched name. The returned driver's DefaultVehicle and
        /// DriverId overwrite whatever VehicleRegistration and DriverIdentity held.
        /// </summary>
        private void SetDriverDetail(Guid driverId)
        {
            var driver =
                m_TransportationServiceClient.GetDriver(m_DomainEntitiesProvider.MakeEntityIdentifier<IDriverDetail>(driverId));

            VehicleRegistration = driver.DefaultVehicle;
            DriverIdentity = driver.DriverId;
            DriverDetail = driver;
        }
    }
}
