/*
 * Builds a printable shipment manifest from a shipment by filling header fields, then header
 * parties, then one manifest job per job linked to the shipment. Data is pulled from several
 * remote services (entity linking, transportation, job, CRM) plus a lookup service, through
 * clients created lazily on first use and cached on the instance. The linked air waybill decides
 * where party details come from: if one exists its free-text shipper and consignee blocks are
 * used, otherwise structured addresses are read from the shipment or from CRM accounts. Package
 * and weight totals on the header are summed from the jobs and written only after every job has
 * been mapped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.AirwayBill;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CrmService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.ShipmentService.ShipmentManifestImpl
{
    /// <summary>
    /// Maps one shipment into an IShipmentManifest; every call to CreateShipmentManifest yields a
    /// new manifest entity and keeps no per-shipment state between calls.
    /// </summary>
    public class ShipmentManifestMapperImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// The client fields stay null until their property is first read, so building the mapper
        /// never contacts the service client factory.
        /// </summary>
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private ITransportationServiceClient m_TransportationServiceClient;
        private IJobServiceClient m_JobServiceClient;
        private readonly ICredential m_Credential;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private ICrmServiceClient m_CrmServiceClient;

        /// <summary>
        /// Lazily creates the client from the factory on first access and assigns the shared
        /// credential once, before the client is handed out; later reads return the same cached
        /// client. The other three client properties below follow the same pattern.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                if (m_EntityLinkingServiceClient == null)
                {
                    m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
                    m_EntityLinkingServiceClient.Credential = m_Credential;
                }
                return m_EntityLinkingServiceClient;
            }
        }

        private ITransportationServiceClient TransportationServiceClient
        {
            get
            {
                if (m_TransportationServiceClient == null)
                {
                    m_TransportationServiceClient = m_ServiceClientFactory.GetServiceClient<ITransportationServiceClient>();
                    m_TransportationServiceClient.Credential = m_Credential;
                }
                return m_TransportationServiceClient;
            }
        }

        private IJobServiceClient JobServiceClient
        {
            get
            {
                if (m_JobServiceClient == null)
                {
                    m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                    m_JobServiceClient.Credential = m_Credential;
                }

                return m_JobServiceClient;
            }
        }

        private ICrmServiceClient CrmServiceClient
        {
            get
            {
                if (m_CrmServiceClient == null)
                {
                    m_CrmServiceClient = m_ServiceClientFactory.GetServiceClient<ICrmServiceClient>();
                    m_CrmServiceClient.Credential = m_Credential;
                }

                return m_CrmServiceClient;
            }
        }

        /// <summary>
        /// Only stores its dependencies; no remote calls are made here.
        /// </summary>
        public ShipmentManifestMapperImpl(
            IDomainEntitiesProvider domainEntitiesProvider,
            IServiceClientFactory serviceClientFactory, ICredential credential, ISequoiaEntityLookupService lookupService)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_Credential = credential;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Fills header fields first, then the header parties, then the jobs. The order matters,
        /// because job mapping also writes the aggregated piece and weight totals back onto the
        /// header. An ArgumentException from the party mapping escapes this method and no manifest
        /// is returned.
        /// </summary>
        public IShipmentManifest CreateShipmentManifest(IShipment shipment, string userName)
        {
            var shipmentManifest = m_DomainEntitiesProvider.CreateSequoiaEntity<IShipmentManifest>();

            // Shipment level mapping
            #region Header

            shipmentManifest.AirWaybillMaster = shipment.Master;
            shipmentManifest.AirWaybillHouse = shipment.House;
            // A missing origin or destination becomes an empty string rather than null, so the
            // printed header always has a value in these fields.
            shipmentManifest.AirportOfDestination = shipment.Destination == null ? string.Empty : shipment.Destination.IataPortCode;
            shipmentManifest.AirportOfOrigin = shipment.Origin == null ? string.Empty : shipment.Origin.IataPortCode;
            shipmentManifest.FlightDate = shipment.ShipmentDate;
            shipmentManifest.FlightNumber = shipment.FlightNumber;

            // IsFinalised is only ever set to true here, for two fixed state ids; any other state,
            // or a null state, leaves the entity's default value.
            if (shipment.ShipmentState != null)
            {
                if (shipment.ShipmentState.Id == new Guid("5220A0B5-1B0D-444B-A99E-9E79011F5FCC") ||
                    shipment.ShipmentState.Id == new Guid("BA389D19-F453-4D10-ADAA-9E79011F884C"))
                {
                    // ShipmentState is "Finalised Inbound" or "Finalised Outbound"
                    shipmentManifest.IsFinalised = true;
                }
            }

            shipmentManifest.PrintedBy = userName;
            #endregion

            #region Header Party Mapping
            // Throws for any non-null shipment category other than the one accepted inside; a null
            // category only logs and leaves the header party fields empty.
            MapShipmentManifestHeaderParties(shipmentManifest, shipment);
            #endregion

            // Shipment Job Mapping
            shipmentManifest.Jobs = CreateAndMapShipmentManifestJobs(shipmentManifest, shipment);

            return shipmentManifest;
        }

        /// <summary>
        /// Picks the source of header party details. The master air waybill is fetched only when
        /// the linking service reports one associated with the shipment, and the shipment's own
        /// consignor and consignee are used when none is linked.
        /// </summary>
        private void MapShipmentManifestHeaderParties(IShipmentManifest shipmentManifest, IShipment shipment)
        {
            if (shipment.ShipmentCategory == null)
            {
                Logger.Debug(x => x.Message("Unable to determine Shipment Category, therefore cannot determine which AirWaybillType is associated"));
                return;
            }

            IEntityIdentifier shipmentIdent = m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.Id);
            IAirWaybillHeader airWaybillHeader = null;

            
            // Only this single category id can produce a master air waybill; every other non-null
            // category goes to the throw below, so the shipment fallback is reached only for this
            // category when no master waybill is linked.
            if(shipment.ShipmentCategory.Id == new Guid("7C6E2C11-3B8C-41AD-B6C9-9E3F00A6317E"))
            {
                // ShipmentCategory is 'Interstation'
                if(EntityLinkingServiceClient.GetMasterAirWaybillAssociatedToShipment(shipmentIdent) != null)
                    airWaybillHeader = TransportationServiceClient.GetMasterAirWaybill(shipmentIdent);
            }
            else
            {
                // throw exception as Shipment.ShipmentCategory is not 'Interstation'
                throw new ArgumentException(string.Format("Unable to retrieve an AirWaybill for ShipmentID: [{0}] with Shipment Category: [{1}]", shipment.Id, shipment.ShipmentCategory.Description));
            }

            // A null header here means no master waybill was linked, so the structured shipment
            // addresses are used instead of the waybill's free text.
            if (airWaybillHeader != null)
            {
                // ShipmentManifest was built using airWaybillHeader
                MapHeaderPartiesFromAirWaybill(shipmentManifest, airWaybillHeader);
            }
            else
            {
                Logger.Debug(x => x.Message("Unable to find AirWaybill associated to Shipment with ID: [{0}]. Mapping Shipment Address details from Shipment", shipment.Id));
                // ShipmentManifest was built using Shipment.Consignor & Shipment.Consignee
                MapHeaderPartiesFromShipment(shipmentManifest, shipment);
            }
        }

        /// <summary>
        /// Copies the waybill's free-text party blocks unchanged; the structured shipper and
        /// consignee fields on the manifest are left unset on this path.
        /// </summary>
        private void MapHeaderPartiesFromAirWaybill(IShipmentManifest shipmentManifest, IAirWaybillHeader airWaybillHeader)
        {
            shipmentManifest.AirWaybillConsigneeAddress = airWaybillHeader.Consignee.FreeText;
            shipmentManifest.AirWaybillShipperAddress = airWaybillHeader.Shipper.FreeText;
        }

        /// <summary>
        /// Each party is mapped independently, so a shipment with only a consignor still gets its
        /// shipper details, and the consignee fields stay empty.
        /// </summary>
        private void MapHeaderPartiesFromShipment(IShipmentManifest shipmentManifest, IShipment shipment)
        {
            if (shipment.Consignor != null)
            {
                // Prefers the first address flagged for air waybills and falls back to the first
                // primary address. For example, with addresses [primary A, waybill B] the result
                // is B; with only [primary A] it is A.
                var shipperAccountAddress =
                    shipment.Consignor.Addresses.FirstOrDefault(x => x.IsAirWaybill) ??
                    shipment.Consignor.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);

                // The name is written even when no suitable address is found, so a manifest can
                // show a shipper name with blank address lines.
                shipmentManifest.ShipperName = shipment.Consignor.Name;

                if (shipperAccountAddress != null)
                {
                    shipmentManifest.ShipperStreet1 = shipperAccountAddress.Street1;
                    shipmentManifest.ShipperStreet2 = shipperAccountAddress.Street2;
                    shipmentManifest.ShipperStreet3 = shipperAccountAddress.Street3;
                    shipmentManifest.ShipperCity = shipperAccountAddress.City;
                    shipmentManifest.ShipperState = shipperAccountAddress.State;
                    shipmentManifest.ShipperPostCode = shipperAccountAddress.PostCode;
                    shipmentManifest.ShipperCountryCode = shipperAccountAddress.CountryCode;
                }
            }

            if (shipment.Consignee != null)
            {
                var consigneeAccountAddress =
                    shipment.Consignee.Addresses.FirstOrDefault(x => x.IsAirWaybill) ??
                    shipment.Consignee.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);

                shipmentManifest.ConsigneeName = shipment.Consignee.Name;

                if (consigneeAccountAddress != null)
                {
                    shipmentManifest.ConsigneeStreet1 = consigneeAccountAddress.Street1;
                    shipmentManifest.ConsigneeStreet2 = consigneeAccountAddress.Street2;
                    shipmentManifest.ConsigneeStreet3 = consigneeAccountAddress.Street3;
                    shipmentManifest.ConsigneeCity = consigneeAccountAddress.City;
                    shipmentManifest.ConsigneeState = consigneeAccountAddress.State;
                    shipmentManifest.ConsigneePostCode = consigneeAccountAddress.PostCode;
                    shipmentManifest.ConsigneeCountryCode = consigneeAccountAddress.CountryCode;
                }
            }
        }

        /// <summary>
        /// Returns the mapped jobs and, as a side effect, sets the header's total pieces and gross
        /// weight from the jobs that carried those values.
        /// </summary>
        private IList<IShipmentManifestJob> CreateAndMapShipmentManifestJobs(IShipmentManifest shipmentManifest, IShipment shipment)
        {
            #region Get airWaybillHeader
            IAirWaybillHeader airWaybillHeader = null;
            IEntityIdentifier shipmentIdent =  m_DomainEntitiesProvider.MakeEntityIdentifier<IShipment>(shipment.Id);
            // The house air waybill is looked up once per shipment and the same header is passed
            // to every job, so all jobs share its party text when it exists.
            if (EntityLinkingServiceClient.GetHouseAirWaybillAssociatedToShipment(shipmentIdent) != null)
                airWaybillHeader = TransportationServiceClient.GetHouseAirWaybill(shipmentIdent);
            #endregion

            // Get all Job's linked to Shipment
            #region Get Jobs linked to Shipment
            IList<IEntityIdentifier> linkedJobs = EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdent);
            IList<IShipmentManifestJob> manifestJobs = new List<IShipmentManifestJob>();

            // Infomation in the header is generated by aggregating the job information
            int? totalPackages = null;
            // The totals start as null rather than zero, so a shipment whose jobs carry no
            // packages or weights leaves the header totals unset instead of printing 0.
            decimal? totalGrossWeight = null;
            #endregion

            // Issues one job service call per linked job, in the order returned by the linking
            // service, which is also the order of the manifest jobs.
            foreach (IEntityIdentifier linkedJob in linkedJobs)
            {
                #region Retrieve the Job
                GetJobResponse getJobResponse = JobServiceClient.GetJob(new GetJobRequest { Id = linkedJob.Id });
                #endregion

                // A job that cannot be fetched, or that has no header, is skipped silently; it
                // appears neither in the job list nor in the totals.
                if (getJobResponse != null && getJobResponse.JobHeader != null)
                {
                    #region Map Job to ShipmentManifest
                    // The manifest job entity reuses the job header id as its own id, which ties
                    // each row to its source job.
                    var shipmentManifestJob = m_DomainEntitiesProvider.CreateSequoiaEntity<IShipmentManifestJob>(getJobResponse.JobHeader.JobHeaderId);
                    IJobHeader jobHeader = getJobResponse.JobHeader.ToDomain(m_DomainEntitiesProvider);

                    MapShipmentJobFromJobHeader(shipmentManifestJob, jobHeader, airWaybillHeader);

                    manifestJobs.Add(shipmentManifestJob);
                    #endregion

                    #region aggregate Job data for header record
                    // Sums only the jobs that have a value. For example, packages 3, null and 5
                    // give a total of 8; weights 12.25 and 4.31 give 16.56.
                    if (jobHeader.Packages != null)
                        totalPackages = (totalPackages != null) ? totalPackages + jobHeader.Packages.Value : jobHeader.Packages.Value;

                    if (jobHeader.GrossWeight != null)
                        totalGrossWeight = (totalGrossWeight != null) ? totalGrossWeight + jobHeader.GrossWeight.Value : jobHeader.GrossWeight.Value;
                    #endregion
                }
            }

            #region Update header with aggregated information
            // The "0" format prints whole numbers with no grouping, and "0.0" keeps one decimal
            // place, so the weight total of 16.56 prints as "16.6".
            if (totalPackages != null)
                shipmentManifest.TotalNumberOfPieces = totalPackages.Value.ToString("0");

            if (totalGrossWeight != null)
                shipmentManifest.TotalGrossWeight = totalGrossWeight.Value.ToString("0.0");
            #endregion

            return manifestJobs;
        }

        /// <summary>
        /// Fills one manifest row. The destination comes from a lookup, the parties come either
        /// from the shared house waybill or from CRM accounts, and pieces and weight are formatted
        /// the same way as the header totals.
        /// </summary>
        private void MapShipmentJobFromJobHeader(IShipmentManifestJob shipmentManifestJob, IJobHeader jobHeader, IAirWaybillHeader airWaybillHeader)
        {
            shipmentManifestJob.JobReference = jobHeader.JobReference;
            if (jobHeader.DestinationLocationId.HasValue)
            {
                // Resolves the destination location id through the lookup service's filter string;
                // when no match is found, Destination keeps its default.
                var destination = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", jobHeader.DestinationLocationId.Value);
                if (destination != null)
                    shipmentManifestJob.Destination = destination.IataPortCode;
            }

            // When a house waybill exists, the CRM accounts are never queried, so the structured
            // party fields on the job stay empty on that path.
            if (airWaybillHeader != null)
            {
                MapHouseLevelPartiesFromAirWaybill(shipmentManifestJob, airWaybillHeader);
            }
            else
            {
                // Each side makes its own CRM call, and only when the job has an account id for
                // that party.
                if (jobHeader.ConsignorAccountId != null)
                {
                    IAccount consignorAccount =
                        CrmServiceClient.GetAccount(
                            m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(jobHeader.ConsignorAccountId.Value));

                    MapShipmentJobShipperDetails(shipmentManifestJob, consignorAccount);
                }

                if (jobHeader.ConsigneeAccountId != null)
                {
                    IAccount consigneeAccount =
                        CrmServiceClient.GetAccount(
                            m_DomainEntitiesProvider.MakeEntityIdentifier<IAccount>(jobHeader.ConsigneeAccountId.Value));

                    MapShipmentJobConsigneeDetails(shipmentManifestJob, consigneeAccount);
                }
            }

            // These use the same "0" and "0.0" formats as the header totals, so row values and
            // totals print consistently.
            if (jobHeader.Packages != null)
                shipmentManifestJob.Pieces = jobHeader.Packages.Value.ToString("0");
            if (jobHeader.GrossWeight != null)
                shipmentManifestJob.Weight = jobHeader.GrossWeight.Value.ToString("0.0");

            shipmentManifestJob.JobDescription = jobHeader.GoodsDescription;
        }

        private void MapHouseLevelPartiesFromAirWaybill(IShipmentManifestJob shipmentManifestJob, IAirWaybillHeader airWaybillHeader)
        {
            shipmentManifestJob.AirWaybillConsigneeAddress = airWaybillHeader.Consignee.FreeText;
            shipmentManifestJob.AirWaybillShipperAddress = airWaybillHeader.Shipper.FreeText;
        }

        /// <summary>
        /// Unlike the header mapping, this uses only the primary address and never prefers a
        /// waybill-flagged one. It returns without writing anything, not even the name, when the
        /// account or its primary address is missing.
        /// </summary>
        private void MapShipmentJobShipperDetails(IShipmentManifestJob shipmentManifestJob, IAccount consignorAccount)
        {
            if (consignorAccount == null)
                return;

            var shipperAccountAddress = consignorAccount.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            // The name is set only after a primary address is found, so an account without one
            // leaves every shipper field blank.
            if (shipperAccountAddress == null)
                return;
            
            shipmentManifestJob.ShipperName = consignorAccount.Name;
            shipmentManifestJob.ShipperStreet1 = shipperAccountAddress.Street1;
            shipmentManifestJob.ShipperStreet2 = shipperAccountAddress.Street2;
            shipmentManifestJob.ShipperStreet3 = shipperAccountAddress.Street3;
            shipmentManifestJob.ShipperCity = shipperAccountAddress.City;
            shipmentManifestJob.ShipperState = shipperAccountAddress.State;
            shipmentManifestJob.ShipperPostCode = shipperAccountAddress.PostCode;
            shipmentManifestJob.ShipperCountryCode = shipperAccountAddress.CountryCode;
        }
        /// <summary>
        /// Mirrors the shipper mapping for the consignee: primary address only, and nothing at all
        /// is written when the account or its primary address is missing.
        /// </summary>
        private void MapShipmentJobConsigneeDetails(IShipmentManifestJob shipmentManifestJob, IAccount consigneeAccount)
        {
            if (consigneeAccount == null)
                return;

            var consigneeAccountAddress = consigneeAccount.Addresses.FirstOrDefault(x => x.IsPrimaryAddress);
            if (consigneeAccountAddress == null)
                return;

            shipmentManifestJob.ConsigneeName = consigneeAccount.Name;
            shipmentManifestJob.ConsigneeStreet1 = consigneeAccountAddress.Street1;
            shipmentManifestJob.ConsigneeStreet2 = consigneeAccountAddress.Street2;
            shipmentManifestJob.ConsigneeStreet3 = consigneeAccountAddress.Street3;
            shipmentManifestJob.ConsigneeCity = consigneeAccountAddress.City;
            shipmentManifestJob.ConsigneeState = consigneeAccountAddress.State;
            shipmentManifestJob.ConsigneePostCode = consigneeAccountAddress.PostCode;
            shipmentManifestJob.ConsigneeCountryCode = consigneeAccountAddress.CountryCode;
        }
    }
}
