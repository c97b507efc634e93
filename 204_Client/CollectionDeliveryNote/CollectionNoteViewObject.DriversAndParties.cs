/*
 * Holds the driver, party and reference state of the collection note view object, plus the
 * validation flags that Validate in the same class sets. Setting AvailableDrivers rebuilds
 * DriverNames from the drivers' Name values. Setting DriverName runs OnDriverNameSet, which looks
 * the name up in AvailableDrivers and fills DriverDetail, VehicleRegistration and DriverIdentity.
 * AvailableDrivers must therefore be filled before DriverName is set, or no driver is found. The
 * entity properties carry marker attributes that name ValidationErrors as the property their
 * errors bind to.
 */
#region Using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client.TransportationService;

#endregion

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class CollectionNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        /// <summary>
        /// Set once by the constructor. SetDriverDetail uses it to fetch the full driver record by
        /// id.
        /// </summary>
        private readonly ITransportationServiceClient m_TransportationServiceClient;
        /// <summary>
        /// Builds the IDriverDetail entity identifier from a driver Guid for that fetch.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Backing field for DriverName. OnDriverNameSet reads this field rather than the property.
        /// </summary>
        private string m_DriverName;
        /// <summary>
        /// Backing field for AvailableDrivers. The constructor assigns an empty list, so
        /// OnDriverNameSet can search it before any drivers are loaded.
        /// </summary>
        private IList<DriverDetailsViewObject> m_AvailableDrivers;

        /// <summary>
        /// Backing fields for the country lookup properties, whose setters also copy the country
        /// name into the matching CountryName property.
        /// </summary>
        private ICountryLookup m_CollectFromCountryLookup;
        private ICountryLookup m_DeliverToCountryLookup;

        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        public bool IsDirty { get; set; }

        /// <summary>
        /// Null until Validate runs. After that it is true when the wrapped entity returned no
        /// errors and false otherwise.
        /// </summary>
        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        public Boolean? IsValid { get; set; }

        /// <summary>
        /// While true, Validate skips the entity and returns the cached ValidationErrors. Validate
        /// never sets this flag itself.
        /// </summary>
        public Boolean IsValidated { get; set; }

        /// <summary>
        /// Null until the first Validate call fills it from the wrapped entity.
        /// </summary>
        public IList<IValidationError> ValidationErrors { get; set; }

        /// <summary>
        /// Setting the list also rebuilds DriverNames in the same order; for example, drivers named
        /// "A" then "B" give DriverNames ["A", "B"].
        /// </summary>
        public IList<DriverDetailsViewObject> AvailableDrivers
        {
            get
            {
                return m_AvailableDrivers;
            }
            set
            {
                m_AvailableDrivers = value;
                // Select is called on the new value, so assigning null throws here. A driver with
                // a null Name adds a null entry.
                DriverNames = m_AvailableDrivers.Select(x => x.Name).ToList();
            }
        }

        /// <summary>
        /// Normally derived by the AvailableDrivers setter. The constructor also assigns it an
        /// empty list directly after that setter has run.
        /// </summary>
        public IList<string> DriverNames { get; set; }

        #region Entity Properties

        /// <summary>
        /// The ICollectionNote handed to the constructor. Validate asks this entity for its errors.
        /// </summary>
        [BindableProperty(DefaultBindingProperty = "ValidationErrors")]
        public ISequoiaEntity WrappedEntity { get; set; }

        /// <summary>
        /// Set through SetDriverDetail when DriverName matches a known driver. It is nulled when
        /// the name is empty or unmatched.
        /// </summary>
        [BindableProperty(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public IDriverDetail DriverDetail { get; set; }
        [BindableProperty(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public IAccountLookup Consignor { get; set; }
        [BindableProperty(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public IAccountLookup Consignee { get; set; }
        [BindableProperty(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public Guid? SiteId { get; set; }

        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public string Reference { get; set; }

        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public DateTime? CollectionDeliveryDate { get; set; }

        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public string CollectionDeliveryTime { get; set; }

        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public string CustomerReference { get; set; }

        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public string OurReference { get; set; }

        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public string TransportCompany { get; set; }

        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public string VehicleRegistration { get; set; }

        /// <summary>
        /// Every assignment, even of the same name, reruns the lookup and may call the
        /// transportation service.
        /// </summary>
        [ViewBindable(DefaultBindingProperty = "ValidationErrors")]
        [SequoiaProperty]
        [TransportationComponentLoader]
        public string DriverName { get { return m_DriverName; } set { m_DriverName = value; OnDriverNameSet(); } }

        /// <summary>
        /// Filled from the fetched driver's DriverId. It is emptied whenever the driver name is
        /// cleared or unmatched.
        /// </summary>
        [SequoiaProperty]
        [TransportationComponentLoader]
        public string DriverIdentity { get; set; }

        [SequoiaProperty]
        [TransportationComponentLoader]
        public bool SuppressConsigneeDetails { get; set; }

        #endregion
    }
}
