/*
 * Common build-up step shared by pre-process and main builders: it takes the current responses,
 * related identifiers, type and a string-keyed context, and returns responses.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders
{
    public interface ICdsDeclarationBuildup
    {
        /// <summary>
        /// CdsDeclarationPreProcessBuilder's implementation fills and returns the same list it
        /// receives.
        /// </summary>
        IList<IBuildCdsDeclarationResponse> BuildUpCdsDeclaration(
            IList<IBuildCdsDeclarationResponse> declarationDetails, IList<IEntityIdentifier> relatedIdentifiers,
            ICdsInternalDeclarationTypeLookup internalDeclarationType, IDictionary<string, object> context);
    }
}
