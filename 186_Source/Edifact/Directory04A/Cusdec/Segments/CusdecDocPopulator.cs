using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec.Segments
{
    /// <summary>
    /// Populates header and item level DOC segments for a Cusdec message.
    /// </summary>
    internal static class CusdecDocPopulator
    {
        #region Header Level Documents
        /// <summary>
        /// Method to populate the header documents segment 
        /// from a declaration.
        /// </summary>
        /// <param name="message">EDIFACT message object.</param>
        /// <param name="declaration">The source declaration object.</param>
        internal static void PopulateHeaderDocumentsSegmentFromDeclaration(ICusdec04AMessage message,
            Declaration declaration)
        {
            foreach (Document document in declaration.SadHeader.Documents)
            {
                var docSegment = message.AddDocument();
                docSegment.Code = document.DocumentCode.Code;
                docSegment.Status = document.DocumentStatus.Code;
                docSegment.Reference = document.Reference;
                docSegment.Reason = document.Reason;
                docSegment.Part = document.Part;
                docSegment.Quantity = document.Quantity.HasValue && document.Quantity.Value > 0 ? document.Quantity.Value.ToString() : string.Empty;
            }
        }

        #endregion

        #region Item Level Documents
        /// <summary>
        /// Method to populate the DOC segment with previous documents
        /// from a declaration item.
        /// </summary>
        /// <typeparam name="T">Type of Cusdec Cst segment to populate.</typeparam>
        /// <param name="cusdecCstItemSegment">Cusdec CST segment object.</param>
        /// <param name="declarationItem">The source declaration item object.</param>
        internal static void PopulatePreviousDocumentsSegmentFromDeclaration<T>(T cusdecCstItemSegment,
            DeclarationItem declarationItem)
            where T : CusdecCstItemBaseSegment
        {
            foreach (PreviousDocument previousDocument in declarationItem.PreviousDocuments)
            {
                var docSegment = cusdecCstItemSegment.AddDocPreviousDocument();
                docSegment.Class = previousDocument.PreviousDocumentClass.Code;
                docSegment.DocumentType = previousDocument.PreviousDocumentType.Code;
                docSegment.Reference = previousDocument.Reference;
            }
        }

        /// <summary>
        /// Method to populate the placed documents segment 
        /// from a declaration.
        /// </summary>
        internal static void PopulateItemDocumentsSegmentFromDeclaration<T>(T cusdecCstItemSegment,
            DeclarationItem declarationItem)
            where T : CusdecCstItemBaseSegment
        {
            foreach (Document document in declarationItem.Documents)
            {
                var docSegment = cusdecCstItemSegment.AddDocDocument();
                docSegment.Code = document.DocumentCode.Code;
                docSegment.Status = document.DocumentStatus.Code;
                docSegment.Reference = document.Reference;
                docSegment.Reason = document.Reason;
                docSegment.Part = document.Part;
                docSegment.Quantity = document.Quantity.HasValue && document.Quantity.Value > 0 ? document.Quantity.Value.ToString() : string.Empty;
            }
        }
        #endregion
    }
}
