/*
 * Fills a UKCINV EAL message from a DEP header. Populate checks the message type and requires an
 * IDepHeader. PopulateMessage then resolves the badge's UN location through the lookup service and
 * copies location, UCR and movement-reference values. When the header carries a declaration id,
 * PopulateTransportDetails asks the entity-linking service for the job linked to that declaration.
 * If that job has origin, destination and community-transit ids, it builds a transport id from
 * four further lookups.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Dep;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.EdiMessages;
using CYRETIX.Sequoia.EdiMessages.Populators;
using CYRETIX.Sequoia.Mpe.Common;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Exports.MessagePopulators
{
    public class UkcinvEalMessagePopulator : IEdiMessagePopulator
    {
        /// <summary>
        /// Resolves each id to a lookup entity using the filter "Id = '{0}'" filled with that id.
        /// </summary>
        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        
        public UkcinvEalMessagePopulator(ISequoiaEntityLookupService lookupService
            , IServiceClientFactory serviceClientFactory
            , IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_LookupService = lookupService;
            m_ServiceClientFactory = serviceClientFactory;
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public void Populate(IEdiMessage ediMessage, ISequoiaEntity sequoiaEntity)
        {
            Guard.Check.CorrectMessageType<UkcinvEalMessage>(ediMessage);

            // The as-cast yields null for any entity that is not an IDepHeader, and the check
            // below turns that into InvalidOperationException; the message cast is direct and
            // throws InvalidCastException on a wrong type.
            var depHeader = sequoiaEntity as IDepHeader;
            var eal = (UkcinvEalMessage)ediMessage;

            if (depHeader == null)
            {
                throw new InvalidOperationException("Expected IDepHeader to be passed in");                
            }

            PopulateMessage(eal, depHeader);
        }

        private void PopulateMessage(UkcinvEalMessage ealMessage, IDepHeader depHeader)
        {
            var unLocation = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", depHeader.Badge.UnLocationId);
            ealMessage.LocGoodsLocation.ShedCode = depHeader.Badge.Role;
            ealMessage.LocGoodsLocation.GoodsLocationCode = unLocation.IataPortCode;
            ealMessage.GeiMasterOption.MasterOption = "R";
            ealMessage.RffUcr.Ucr = depHeader.DeclarationUcr;
            // A missing part number is sent as an empty string rather than null.
            ealMessage.RffUcr.PartNumber = depHeader.DeclarationUcrPartNumber ?? string.Empty;
            ealMessage.RffMovementReference.MovementReference = depHeader.MovementReference;

            // Without a declaration id no job can be looked up, so the transport details segment
            // is left unset.
            if (!depHeader.DeclarationId.HasValue)
                return;
            
            PopulateTransportDetails(ealMessage, depHeader.DeclarationId.Value);
        }

        private void PopulateTransportDetails(UkcinvEalMessage ealMessage, Guid declarationId)
        {
            var entityLinkingClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            var job = entityLinkingClient.GetJobLinkedToDeclaration(m_DomainEntitiesProvider.MakeEntityIdentifier<IGbDeclaration>(declarationId));
            if (job == null)
            {
                return;
            }

            // All three ids are needed for the transport id; if any is missing, the segment is
            // left as it was.
            if (!job.OriginLocationId.HasValue || !job.DestinationLocationId.HasValue || !job.CommunityTransitId.HasValue)
            {
                return;
            }

            var origin = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", job.OriginLocationId.Value);
            var destination = m_LookupService.GetSingleLookup<IUnLocationLookup>("Id = '{0}'", job.DestinationLocationId.Value);
            // The country is looked up from the destination location's CountryId, so C= reports
            // the destination's country.
            var country = m_LookupService.GetSingleLookup<ICountryLookup>("Id = '{0}'", destination.CountryId);
            var transit = m_LookupService.GetSingleLookup<ICommunityTransitLookup>("Id = '{0}'", job.CommunityTransitId.Value);

            // Example: origin code AAA, destination BBB, country code XX and transit code T1 give
            // "O=AAA/D=BBB/C=XX/T=T1".
            ealMessage.TdtTransportDetails.TransportId = string.Format("O={0}/D={1}/C={2}/T={3}", origin.IataPortCode, destination.IataPortCode, country.ChiefCode, transit.Code);
        }
    }
}
