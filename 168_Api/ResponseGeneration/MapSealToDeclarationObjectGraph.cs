/*
 * Adds one seal per source Seal, copying only its SealNumber, to the end of the export
 * declaration's seals; an empty list leaves the seals unchanged.
 */
using FensaFen.Persistence;
using Ids = CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
	class MapSealToDeclarationObjectGraph
	{
        internal static void MapSeals(Ids.exportDeclaration declaration, ReadOnlyEntityList<Seal> seals)
        {
            foreach (Seal seal in seals)
            {
                declaration.seals.Add(
                    new Ids.seal
                    {
                        number = seal.SealNumber
                    });
            }
        }
    }
}
