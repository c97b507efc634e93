/*
 * Appends one response container per business-model container to the item's containers list,
 * carrying over only the container number. An empty input adds nothing, and existing entries are
 * kept.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
    internal class MapContainersToDeclarationItemObjectGraph
    {
        internal static void MapContainerToDeclarationItems(IDeclarationItem declarationItem, ReadOnlyEntityList<Container> containers)
        {
            foreach (Container container in containers)
            {
                declarationItem.containers.Add(new CYRETIX.Sequoia.Api.Common.Domain.container { number = container.Number });
            }
        }
    }
}
