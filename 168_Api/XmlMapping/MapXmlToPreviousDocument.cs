/*
 * Maps one previous-document line from XML onto a declaration item. The documentClass and type
 * codes are each looked up as records, and the reference is read as plain text. A new previous
 * document is added only when no error has been recorded. The item's persistence manager and the
 * caller's list are stored on the inherited members before parsing.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using RdbLibrary = CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.Api.XmlMapping
{
    internal class MapXmlToPreviousDocument : MapXmlToDeclarationEntity
    {
        internal bool MapXmlToPreviousDocumentLine(string xml, DeclarationItem declarationItem, IList<DeclarationMappingError> errors)
        {
            PersistenceManager = declarationItem.PersistenceManager;
            Errors = errors;
            XDocument xDocument = ParseXml(xml);
            if (Errors.Count > 0)
            {
                return false;
            }

            string previousDocumentClassCode = GetStringValueFromXml(xDocument, "documentClass");
            var previousDocumentClassQuery = RdbLibrary.PreviousDocumentClassQueries.PreviousDocumentClassLookupQueryFromCode(previousDocumentClassCode);
            var previousDocumentClass = GetEntityFromString<PreviousDocumentClass>(previousDocumentClassQuery, previousDocumentClassCode);

            string previousDocumentTypeCode = GetStringValueFromXml(xDocument, "type");
            var previousDocumentTypeQuery = RdbLibrary.PreviousDocumentTypeQueries.PreviousDocumentTypeLookupQueryFromCode(previousDocumentTypeCode);
            var previousDocumentType = GetEntityFromString<PreviousDocumentType>(previousDocumentTypeQuery, previousDocumentTypeCode);

            string reference = GetStringValueFromXml(xDocument, "reference");

            // Both lookups run before this single check, so a bad class and a bad type are both
            // reported at once. The lookup results are not null-checked here; the error count
            // alone decides.
            if (Errors.Count > 0)
            {
                return false;
            }

            try
            {
                var previousDocument = declarationItem.AddNewPreviousDocument();
                previousDocument.PreviousDocumentClass = previousDocumentClass;
                previousDocument.PreviousDocumentType = previousDocumentType;
                previousDocument.Reference = reference;
                return true;
            }
            catch (System.InvalidOperationException ex)
            {
                // The exception's message becomes a mapping error and the call returns false; no
                // other exception type is caught.
                Errors.Add(new DeclarationMappingError("Exception", ex.Message));
                return false;
            }
        }
    }
}
