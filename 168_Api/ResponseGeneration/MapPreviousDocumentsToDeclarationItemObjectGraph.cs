/*
 * Appends one outgoing previous document per PreviousDocument, in list order, with the codes of
 * its class and type and its reference text; entries already on the item are kept, and an empty
 * list adds nothing.
 */
using FensaFen.Persistence;
using Ids = CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
	class MapPreviousDocumentsToDeclarationItemObjectGraph
	{
        internal static void MapPreviousDocumentToDeclarationItems(Ids.IDeclarationItem declarationItem, ReadOnlyEntityList<PreviousDocument> previousDocuments)
        {
            foreach (PreviousDocument previousDocument in previousDocuments)
            {
                declarationItem.previousDocuments.Add(new Ids.previousDocument
                {
                    documentClass = previousDocument.PreviousDocumentClass.Code,
                    reference = previousDocument.Reference,
                    type = previousDocument.PreviousDocumentType.Code
                });

            }
        }
	}
}
