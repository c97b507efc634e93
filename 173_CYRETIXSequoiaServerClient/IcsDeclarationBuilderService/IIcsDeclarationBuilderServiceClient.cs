/*
 * Client contract for building ICS declarations from entity identifiers, a template name and a
 * house consignment creation option, and for getting the next ICS local reference number for a
 * given context.
 */
namespace CYRETIX.Sequoia.Server.Client.IcsDeclarationBuilderService
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public interface IIcsDeclarationBuilderServiceClient : IServiceClient
    {
        BuildIcsDeclarationResult BuildIcsDeclaration(
            IList<IEntityIdentifier> objectsToCreateFrom,
            string templateName,
            IcsHouseConsignmentCreationEnum icsHouseConsignmentCreationEnum);

        IcsLocalReferenceNumberResult GetNextIcsLocalReferenceNumber(
            IcsLocalReferenceNumberContext request);
    }
}
