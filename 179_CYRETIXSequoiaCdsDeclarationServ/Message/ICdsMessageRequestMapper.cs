/*
 * Declares conversion of data-provider message request data into a domain CDS message request,
 * given the id of its declaration.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

namespace CYRETIX.Sequoia.CdsDeclarationService.Message
{
    public interface ICdsMessageRequestMapper
    {
        ICdsMessageRequest MapMessage(ICdsMessageRequestData request, Guid cdsDeclarationId);
    }
}
