/*
 * Sets the request's DeclarationMovementReferenceNumber from the stored identifier data for
 * cdsDeclarationId; the serialised request text is not read at all.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using System;

namespace CYRETIX.Sequoia.CdsDeclarationService.Message
{
    internal class CusDecGpnMapper : RequestMessageMapperBase, ICdsMessageRequestMapper
    {
        private readonly ICdsDeclarationDataProvider m_DataProvider;

        public CusDecGpnMapper(IDomainEntitiesProvider domainEntitiesProvider, ICdsDeclarationDataProvider dataProvider) : base(domainEntitiesProvider)
        {
            m_DataProvider = dataProvider;
        }

        public override void PopulateRequestFromSerialisedRequest(ICdsMessageRequest messageRequest,
            Guid cdsDeclarationId, string serialisedRequest)
        {
            var declarationIdentifier = m_DataProvider.GetCdsDeclarationIdentifierInformation(cdsDeclarationId);
            // If the provider returns null, the null-conditional leaves the movement reference
            // number null instead of throwing.
            messageRequest.DeclarationMovementReferenceNumber = declarationIdentifier?.MovementReferenceNumber;
        }
    }
}
