/*
 * Contract for filling an ICS declaration using related entity identifiers, with each
 * implementation exposing an integer priority.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.IcsDeclarationBuilderService
{
    public interface IIcsDeclarationPopulator
    {
        int Priority { get; }

        void PopulateDeclaration(IIcsDeclaration declaration, IList<IEntityIdentifier> relatedIdentifiers);
    }
}
