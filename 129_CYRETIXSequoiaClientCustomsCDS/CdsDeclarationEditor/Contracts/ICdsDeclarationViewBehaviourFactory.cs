/*
 * Factory contract that returns the list of view behaviours for a given internal declaration type
 * lookup.
 */
using System.Collections.Generic;

using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.Contracts
{
    public interface ICdsDeclarationViewBehaviourFactory
    {
        IList<ICdsDeclarationViewBehaviour> GetBehaviours(ICdsInternalDeclarationTypeLookup internalDeclarationType);
    }
}
