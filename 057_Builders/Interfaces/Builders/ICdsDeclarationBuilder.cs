/*
 * A main-stage declaration builder: the shared build-up step plus an integer Priority.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders
{
    public interface ICdsDeclarationBuilder : ICdsDeclarationBuildup
    {
        int Priority { get; }
    }
}
