/*
 * Mapper whose population step does nothing, so a request mapped through it carries only the
 * SubmittedOn and SubmittedBy values set in RequestMessageMapperBase.MapMessage.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.CdsDeclarationService.Message
{
    internal class CusDecMapper : RequestMessageMapperBase, ICdsMessageRequestMapper
    {        
        public CusDecMapper(IDomainEntitiesProvider domainEntitiesProvider) : base(domainEntitiesProvider)
        {
        }

        public override void PopulateRequestFromSerialisedRequest(ICdsMessageRequest messageRequest,
            Guid cdsDeclarationId, string serialisedRequest)
        {
        }
    }
}
