/*
 * Adds DOC segments to a CST item group, one for each previous document and one for each produced
 * document of the declaration item. Previous documents always get "EN" as both the reference
 * language and the complement language. Produced documents get a complement language only when the
 * returned segment actually holds complement text.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    internal static class DocSegmentPopulator
    {
        #region Internal Methods

        internal static void PopulatePreviousDocuments(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            foreach (var previousDocument in item.NctsPreviousDocuments)
            {
                // Assumes every previous document has a type, because its Code is read directly.
                var docSegment = itemSegment.AddPreviousDocument(
                    previousDocument.NctsPreviousDocumentType.Code,
                    previousDocument.Reference);

                docSegment.ComplimentOfInformation = previousDocument.OtherInformation;
                docSegment.DocumentReferenceLanguage = "EN";
                docSegment.ComplimentOfInformationLanguage = "EN";
            }
        }

        internal static void PopulateProducedDocuments(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            foreach (var document in item.NctsDocuments)
            {
                var docSegment = itemSegment.AddProducedDocument(
                    document.NctsProducedDocumentCode.Code,
                    document.Reference,
                    document.OtherInformation);

                // Tests the value held by the segment returned from AddProducedDocument, so the
                // language is set only when complement text ended up on that segment.
                if (!string.IsNullOrEmpty(docSegment.ComplimentOfInformation))
                {
                    docSegment.ComplimentOfInformationLanguage = "EN";
                }
            }
        }
        #endregion Internal Methods
    }
}
