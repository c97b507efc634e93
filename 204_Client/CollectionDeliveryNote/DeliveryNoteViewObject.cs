/*
 * Holds the delivery note view object's service references, driver list and validation flags, and
 * its entity-facing properties. Setting AvailableDrivers rebuilds DriverNames. Setting DriverName
 * runs OnDriverNameSet, which needs AvailableDrivers assigned first. The party, reference and
 * transport properties carry HasCanceledChanges and HasCleanedUpDirtyData markers, and the driver
 * and transport ones also carry a FireEvents marker naming SetTransportCompanyValue. These
 * attributes only record values, and apart from DriverName the setters run no code of their own.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System;
using PostSharp.Aspects;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Common.AopPatterns.Common;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote
{
    public partial class DeliveryNoteViewObject : ICollectionDeliveryNoteViewObject
    {
        /// <summary>
        /// Readonly, so only a constructor can set these. SetDriverDetail uses both to fetch a
        /// driver.
        /// </summary>
        private readonly ITransportationServiceClient m_TransportationServiceClient;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        /// <summary>
        /// Null until AvailableDrivers is assigned. A non-empty DriverName set before then throws
        /// in OnDriverNameSet.
        /// </summary>
        private IList<DriverDetailsViewObject> m_AvailableDrivers;
        private string m_DriverName;
        private ICountryLookup m_CollectFromCountryLookup;
        private ICountryLookup m_DeliverToCountryLookup;
        
        public bool IsDirty { get; set; }
        /// <summary>
        /// Null until Validate runs, then true only when the entity returned no errors.
        /// </summary>
        public bool? IsValid { get; set; }
        public bool IsValidated { get; set; }
        public IList<IValidationError> ValidationErrors { get; set; }

		public IList<DriverDetailsViewObject> AvailableDrivers
		{
			get
			{
				return m_AvailableDrivers;
			}
			set
			{
				m_AvailableDrivers = value;
				// Throws when given null. DriverNames keeps the order of the new list.
				DriverNames = m_AvailableDrivers.Select(x => x.Name).ToList();
			}	
		}

		public IList<string> DriverNames { get; set; }

		/// <summary>
		/// Validate calls Validate on this entity, so it must be set before validation.
		/// </summary>
		public ISequoiaEntity WrappedEntity
		{
			get; set;
		}

		/// <summary>
		/// The FireEvents marker names SetTransportCompanyValue for the driver, transport company,
		/// vehicle and identity properties alike.
		/// </summary>
		[HasCanceledChanges]
        [HasCleanedUpDirtyData]
        [FireEvents("SetTransportCompanyValue")]
        public IDriverDetail DriverDetail
        {
            get; set;
        }

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
		public IAccountLookup Consignor
		{
			get;
			set;
		}

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
		public IAccountLookup Consignee
		{
			get;
			set;
		}

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
		public Guid? SiteId
		{
			get;
			set;
		}

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
		public string Reference
		{
			get;
			set;
		}

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
		public DateTime? CollectionDeliveryDate
		{
			get;
			set;
		}

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
		public string CollectionDeliveryTime
		{
			get;
			set;
		}

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
		public string CustomerReference
		{
			get;
			set;
		}

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
		public string OurReference
		{
			get;
			set;
		}


		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
		[FireEvents("SetTransportCompanyValue")]
        public string TransportCompany
        {
            get;
            set;
        }

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
        [FireEvents("SetTransportCompanyValue")]
        public string VehicleRegistration
        {
            get;
            set;
        }

        [HasCanceledChanges]
		[HasCleanedUpDirtyData]
        [FireEvents("SetTransportCompanyValue")]
        public string DriverName
        {
            // Each assignment reruns the driver lookup, which in turn sets VehicleRegistration,
            // DriverIdentity and DriverDetail.
            get { return m_DriverName; } set { m_DriverName = value; OnDriverNameSet(); }
        }

		[HasCanceledChanges]
		[HasCleanedUpDirtyData]
        [FireEvents("SetTransportCompanyValue")]
        public string DriverIdentity
        {
            get; set;
        }
    }
}
