/*
 * Turns business-model documents into producedDocument entries on either an item or the
 * declaration header. Code and status come from each document's DocumentCode and DocumentStatus;
 * part, reason and reference are copied as they are. Quantity is optional and is copied, together
 * with its Specified flag, only when present. Entries are appended to the existing list in input
 * order.
 */
using CYRETIX.Sequoia.Api.Common.Domain;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Api.ResponseGeneration
{
    internal class MapDocumentsToDeclarationItemObjectGraph
    {
        internal static void MapDocumentsToDeclarationItems(IDeclarationItem declarationItem, ReadOnlyEntityList<Document> documents)
        {
            foreach (Document document in documents)
            {
                CYRETIX.Sequoia.Api.Common.Domain.producedDocument newProducedDocument = 
                       new CYRETIX.Sequoia.Api.Common.Domain.producedDocument
                       {
                           code = document.DocumentCode.Code,
                           part = document.Part,
                           reason = document.Reason,
                           reference = document.Reference,
                           status = document.DocumentStatus.Code,
                       };

                // Without a quantity, quantitySpecified stays false and quantity keeps its default
                // value.
                if (document.Quantity.HasValue)
                {
                    newProducedDocument.quantity = document.Quantity.Value;
                    newProducedDocument.quantitySpecified = true;
                }
                declarationItem.producedDocuments.Add(newProducedDocument);
            }
        }

        internal static void MapDocumentsToDeclarationHeader(IDeclaration declaration, ReadOnlyEntityList<Document> documents)
        {
            // The header version builds the same entry as the item version, but adds it to
            // declaration.producedDocuments.
            foreach(var document in documents)
            {
                var producedDocument = new producedDocument()
                                           {
                                               code = document.DocumentCode.Code,
                                               part = document.Part,
                                               reason = document.Reason,
                                               reference = document.Reference,
                                               status = document.DocumentStatus.Code
                                           };

                // The null comparison tests whether the nullable value is present, and the cast
                // then takes that value as a double. For example, a quantity of 4 becomes 4.0 with
                // quantitySpecified set to true.
                if (document.Quantity != null)
                {
                    producedDocument.quantity = (double)document.Quantity;
                    producedDocument.quantitySpecified = true;
                }

                declaration.producedDocuments.Add(producedDocument);
            }
        }
    }
}
