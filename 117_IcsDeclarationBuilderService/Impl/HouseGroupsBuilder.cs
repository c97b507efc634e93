/*
 * Builds house groups (a master reference, origin and destination codes, and the accepted CDS
 * declarations' reference numbers) from a list of associated entity identifiers. Control runs from
 * a consolidation or a single shipment, through the shipment's linked job headers, to the CDS
 * declarations linked to those jobs, and ends with one query for the declarations that have an
 * acceptance date. The three service clients are resolved once in the constructor and shared by
 * every call. The lookup helpers turn null or empty service results into empty lists, and they log
 * and rethrow any exception, so one failing call aborts the whole build.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Shipment;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Server.Client.Shipment;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService.Impl
{
    public class HouseGroupsBuilder
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IShipmentServiceClient m_ShipmentServiceClient;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly ICdsDeclarationServiceClient m_CdsDeclarationServiceClient;
        /// <summary>
        /// Static and shared by all instances; the reflection call names the logger after the
        /// declaring type, HouseGroupsBuilder.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Each client is resolved once here and reused for every build, so later calls depend on
        /// the factory having returned usable clients.
        /// </summary>
        public HouseGroupsBuilder(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ShipmentServiceClient = serviceClientFactory.GetServiceClient<IShipmentServiceClient>();
            m_EntityLinkingServiceClient = serviceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            m_CdsDeclarationServiceClient = serviceClientFactory.GetServiceClient<ICdsDeclarationServiceClient>();
        }

        /// <summary>
        /// Returns an empty list for null or empty input. A consolidation outranks a shipment, and
        /// only the first identifier of the chosen type is used. For example, with [IShipment S1,
        /// IConsolidation C1, IShipment S2], only C1 drives the result. Identifiers of any other
        /// entity type are ignored.
        /// </summary>
        public List<HouseGroup> CreateHouseGroupsFromAssociatedEntities(IList<IEntityIdentifier> associatedEntities)
        {
            var result = new List<HouseGroup>();

            if (associatedEntities == null || !associatedEntities.Any())
            {
                return result;
            }

            // if we find a Consolidate in the list, use this to build Master and House Bills
            if (associatedEntities.Any(x => x.EntityType == "IConsolidation"))
            {
                var consolidationEntityIdentifier = associatedEntities.First(x => x.EntityType == "IConsolidation");
                result = CreateHouseGroupsFromConsolidation(consolidationEntityIdentifier);
                return result;
            }

            // if we find shipment in the list, use this to build House Bill
            if (associatedEntities.Any(x => x.EntityType == "IShipment"))
            {
                var shipmentEntityIdentifier = associatedEntities.First(x => x.EntityType == "IShipment");
                // This path adds the group unconditionally. A shipment that is not found still
                // yields one HouseGroup with no Master, unlike the consolidation path, which
                // filters such groups out.
                var houseGroup = CreateHouseGroupFromShipment(shipmentEntityIdentifier);
                result.Add(houseGroup);
                return result;
            }

            return result;
        }

        /// <summary>
        /// Builds one group per linked shipment, in the order the linking service returns them. Any
        /// exception from a shipment lookup propagates and discards the groups already built.
        /// </summary>
        private List<HouseGroup> CreateHouseGroupsFromConsolidation(IEntityIdentifier consolidationIdentifier)
        {
            var result = new List<HouseGroup>();

            var shipmentsLinkedToConsolidation = GetShipmentsLinkedToConsolidation(consolidationIdentifier);
            if (shipmentsLinkedToConsolidation == null || !shipmentsLinkedToConsolidation.Any())
            {
                Logger.Debug(x => x.Message("Not found shipments for consolidation ID: [{0}]", consolidationIdentifier.Id));
                return result;
            }

            foreach (var shipmentIdentifier in shipmentsLinkedToConsolidation)
            {
                var houseGroup = CreateHouseGroupFromShipment(shipmentIdentifier);
                // CreateHouseGroupFromShipment never returns null, so this Master check is what
                // drops shipments that were not found or that have a blank Master.
                if (houseGroup != null && !string.IsNullOrWhiteSpace(houseGroup.Master))
                {
                    result.Add(houseGroup);
                }
            }

            return result;
        }

        /// <summary>
        /// Always returns a HouseGroup. It is empty when the shipment is missing, and it keeps
        /// Master, Origin and Destination but no CDS identifiers when no job headers are linked.
        /// </summary>
        private HouseGroup CreateHouseGroupFromShipment(IEntityIdentifier shipmentIdentifier)
        {
            var houseGroup = new HouseGroup();
            var shipment = GetShipmentByShipmentId(shipmentIdentifier);
            if (shipment == null)
            {
                Logger.Debug(x => x.Message("Not found Shipment with ID: [{0}]", shipmentIdentifier.Id));
                return houseGroup;
            }

            houseGroup.Master = shipment.Master;
            // A null Origin or Destination leaves the corresponding code null instead of throwing.
            houseGroup.Origin = shipment.Origin?.Code;
            houseGroup.Destination = shipment.Destination?.Code;

            // link shipment to jobs
            var associatedJobHeaderIdentifiers = GetRelatedJobHeaders(shipmentIdentifier);
            if (associatedJobHeaderIdentifiers == null || !associatedJobHeaderIdentifiers.Any())
            {
                Logger.Debug(x => x.Message("Not found job headers for Shipment ID: [{0}]", shipmentIdentifier.Id));
                return houseGroup;
            }

            // for each job, get linked CDS
            var cdsDeclarationIdentifiers = new List<IEntityIdentifier>();
            // Declarations from all jobs are gathered into one list without de-duplication, so an
            // ID linked to two jobs appears twice in the IN clause.
            foreach (var associatedJob in associatedJobHeaderIdentifiers)
            {
                var cdsDeclarationIdentifiersLinkedToJobHeader = GetCdsDeclarationIdentifiersLinkedToJobHeader(associatedJob);
                if (cdsDeclarationIdentifiersLinkedToJobHeader != null && cdsDeclarationIdentifiersLinkedToJobHeader.Any())
                {
                    cdsDeclarationIdentifiers.AddRange(cdsDeclarationIdentifiersLinkedToJobHeader.ToList());
                }
            }

            // This runs even when no job has a linked declaration; the IN clause then holds a
            // single empty quoted value.
            AddCdsDeclarationInformationToHouseGroups(cdsDeclarationIdentifiers, houseGroup);

            return houseGroup;
        }

        /// <summary>
        /// Issues a single query for all collected IDs and appends one CdsIdentifier per returned
        /// row to the group's existing CdsIdentifiers. A null response leaves the group unchanged.
        /// </summary>
        private void AddCdsDeclarationInformationToHouseGroups(List<IEntityIdentifier> cdsDeclarationIdentifiers, HouseGroup houseGroup)
        {
            var associatedCdsDeclarationIds = ConstructCommaSeparatedListOfAssociatedDeclarationIds(cdsDeclarationIdentifiers);
            // The AcceptanceDate condition restricts the result to accepted declarations. For IDs
            // A1 and B2, the query text is DeclarationID in ('A1', 'B2') AND AcceptanceDate IS NOT
            // NULL.
            var cdsQuery = new SequoiaQuery(string.Format("{0} AND AcceptanceDate IS NOT NULL", associatedCdsDeclarationIds));
            var cdsDeclarationInformations = m_CdsDeclarationServiceClient.GetCdsDeclarationInformation(cdsQuery);
            if (cdsDeclarationInformations == null)
            {
                return;
            }

            foreach (var cdsDeclarationInformation in cdsDeclarationInformations)
            {
                houseGroup.CdsIdentifiers.Add(new CdsIdentifier()
                {
                    LocalReferenceNumber = cdsDeclarationInformation.LocalReferenceNumber,
                    MovementReferenceNumber = cdsDeclarationInformation.MovementReferenceNumber
                });
            }
        }

        /// <summary>
        /// Each ID is converted to a string, any single quote is doubled, the values are joined
        /// with quote-comma-quote, and the list is wrapped in one pair of outer quotes. For
        /// example, IDs A1 and B'2 give DeclarationID in ('A1', 'B''2').
        /// </summary>
        private static StringBuilder ConstructCommaSeparatedListOfAssociatedDeclarationIds(IList<IEntityIdentifier> associatedCdsDeclarationIdentifiers)
        {
            var declarationIdSeparatedByCommaInQuotaion = new StringBuilder();
            declarationIdSeparatedByCommaInQuotaion.Append
            (
                string.Format("DeclarationID in ('{0}')",
                    string.Join("', '", associatedCdsDeclarationIdentifiers.Select(x => x.Id.ToString().Replace("'", "''")).ToList()))
            );
            return declarationIdSeparatedByCommaInQuotaion;
        }

        /// <summary>
        /// Get Shipment throuh Shipment service
        /// </summary>
        /// <param name="shipmentIdentifier">Shipment identifier</param>
        /// <returns>Shipment</returns>
        private IShipment GetShipmentByShipmentId(IEntityIdentifier shipmentIdentifier)
        {
            // Exceptions are logged with the shipment ID and rethrown unchanged. A null result is
            // passed back for the caller to handle.
            Logger.Debug(x => x.Message("Invoking Shipment service to Get Shipment with ID: [{0}]", shipmentIdentifier.Id));
            try
            {
                return m_ShipmentServiceClient.GetShipment(shipmentIdentifier.Id);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occurred when attempting to invoke Shipment service to GetShipment for ID: [{0}]", shipmentIdentifier.Id).Exception(ex));
                throw;
            }
        }

        private IList<IEntityIdentifier> GetShipmentsLinkedToConsolidation(IEntityIdentifier consolidationIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Entity Linking Service Client to Get Shipments Linked To consolidation: [{0}]", consolidationIdentifier.Id));
            try
            {
                var result = m_EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(consolidationIdentifier);
                // A null result from the linking service becomes an empty list, so callers can
                // enumerate it without a null check.
                if (result == null || !result.Any())
                {
                    return new List<IEntityIdentifier>();
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occurred when attempting to invoke Entity linking service service to GetShipmentsAssociatedToConsolidation for consolidation: [{0}]", consolidationIdentifier.Id).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Get related job headers for given shipment
        /// </summary>
        /// <param name="shipmentIdentifier">Shipment Identifier</param>
        /// <returns>List of job headers</returns>
        private IList<IEntityIdentifier> GetRelatedJobHeaders(IEntityIdentifier shipmentIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Job Service Client to Get JobHeaders Linked To Shipment: [{0}]", shipmentIdentifier.Id));
            try
            {
                // The job headers come from the entity linking client, not a job service. Null is
                // normalised to an empty list, and exceptions are logged and rethrown.
                var result = m_EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdentifier);
                if (result == null || !result.Any())
                {
                    return new List<IEntityIdentifier>();
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occurred when attempting to invoke Entity linking service service to GetJobsLinkedToShipment for Shipment: [{0}]", shipmentIdentifier.Id).Exception(ex));
                throw;
            }
        }

        
        /// <summary>
        /// Get Cds declaration identifier for given Job
        /// </summary>
        /// <param name="jobIdentifier">Job Identifier</param>
        /// <returns>List of Cds declaration identifier</returns>
        private IList<IEntityIdentifier> GetCdsDeclarationIdentifiersLinkedToJobHeader(IEntityIdentifier jobIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking Job Service Client to Get Cds declaration Identifiers Linked To Job: [{0}]", jobIdentifier.Id));
            try
            {
                // The same null-to-empty normalisation and log-and-rethrow pattern applies. An
                // exception here, for any single job, ends the whole house group build.
                var result = m_EntityLinkingServiceClient.GetCdsDeclarationsLinkedToJob(jobIdentifier);
                if (result == null || !result.Any())
                {
                    return new List<IEntityIdentifier>();
                }

                return result;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An exception occurred when attempting to invoke Entity linking service service to GetCdsDeclarationsLinkedToJob for Job: [{0}]", jobIdentifier.Id).Exception(ex));
                throw;
            }
        }
    }
}
