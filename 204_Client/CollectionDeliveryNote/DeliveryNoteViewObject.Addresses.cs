/*
 * Holds the collection and delivery address fields, audit data and constructor for the delivery
 * note view object, which wraps an IDeliveryNote domain entity. Setting either country lookup
 * property also copies that lookup's country name into the matching name property. The constructor
 * stores the transportation service client and the entities provider, wraps the entity, and starts
 * the driver lists empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client.TransportationService;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class DeliveryNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        /// <summary>
        /// Every address string property here carries a FormatFilter attribute set to Upper, while
        /// the two Guid country id properties carry none.
        /// </summary>
        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string CollectFromStreet3 { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string CollectFromCity { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string CollectFromState { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string CollectFromPostCode { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string CollectFromCountryCode { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string CollectFromCountryName { get; set; }

        /// <summary>
        /// Assigning CollectFromCountryLookup does not touch this id, so the id and the lookup can
        /// disagree unless a caller sets both.
        /// </summary>
        public Guid CollectFromCountryId { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string DeliverToName { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string DeliverToStreet1 { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string DeliverToStreet2 { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string DeliverToStreet3 { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string DeliverToCity { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string DeliverToState { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string DeliverToPostCode { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string DeliverToCountryCode { get; set; }

        [FormatFilter(FilterFormats = FilterFormats.Upper)]
        public string DeliverToCountryName { get; set; }

        public Guid DeliverToCountryId { get; set; }

        public ICountryLookup CollectFromCountryLookup
        {
            get { return m_CollectFromCountryLookup; }
            // The lookup is stored first and its CountryName is then copied into
            // CollectFromCountryName; assigning null clears the name to null through the
            // null-conditional access.
            set
            {
                m_CollectFromCountryLookup = value;
                CollectFromCountryName = m_CollectFromCountryLookup?.CountryName;
            }
        }

        public ICountryLookup DeliverToCountryLookup
        {
            get { return m_DeliverToCountryLookup; }
            set
            {
                m_DeliverToCountryLookup = value;
                // This reads back through the getter, which returns the field assigned just above,
                // so it behaves the same as the collect-side setter.
                DeliverToCountryName = DeliverToCountryLookup?.CountryName;
            }

        }

        public DateTime CreatedOn { get; set; }
        public Guid CreatedBy { get; set; }
        /// <summary>
        /// Modification and print fields are nullable, so a note can carry none of them, whereas
        /// CreatedOn and CreatedBy are plain value types.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }
        public Guid? ModifiedBy { get; set; }

        public DateTime? PrintedOn { get; set; }

        public DeliveryNoteViewObject(ITransportationServiceClient transportationServiceClient,
            IDeliveryNote realDomainObject, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The arguments are stored as given, with no null checks.
            m_TransportationServiceClient = transportationServiceClient;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            WrappedEntity = realDomainObject;
            // Both lists start empty, so code reading them before any drivers are added sees an
            // empty list rather than null.
            AvailableDrivers = new List<DriverDetailsViewObject>();
            DriverNames = new List<string>();
        }
    }
}
