/*
 * Adds FTX free-text segments to CUSDEC 007, 014, 015 and 044 messages and to item, event and
 * incident segments. Each method creates one free-text element and sets its subject qualifier.
 * Where needed it also sets the language, text function or identification, then appends one or
 * more text lines. Optional sources such as the conveyance reference, commercial reference or
 * method of payment cause an early return, so no empty segment is added. Long texts go through a
 * 70-character line splitter: the local SplitGoodsDescription for goods and
 * Utilities.SplitMessageText elsewhere.
 */
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;


namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    static class FtxSegmentPopulator
    {
        internal static void PopulateDocumentLanguage(Cusdec015Message message, NctsDeclarationHeader header)
        {
            var freeText = message.AddFreeText();
            freeText.Language = "EN";
            freeText.SubjectQualifier = "ALL";
        }

        internal static void PopulateRepresentativeCapacity(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (string.IsNullOrEmpty(header.RepresentativeName))    
                return;

            var ftxSegment = message.AddFreeText();
            ftxSegment.AddFreeText(header.RepresentativeCapacity);
            ftxSegment.Language = "EN";
            ftxSegment.SubjectQualifier = "ACP";
        }

        internal static void PopulateGoodsDescription(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            // An empty or null description still yields one empty text line, so the item always
            // carries a goods-description element; otherwise the text is split into 70-character
            // pieces.
            foreach (var goodsDescriptionLine in string.IsNullOrEmpty(item.GoodsDescription) ? new [] { string.Empty } : SplitGoodsDescription(item.GoodsDescription))
                itemSegment.GoodsDescription.AddFreeText(goodsDescriptionLine);
            itemSegment.GoodsDescription.SubjectQualifier = "AAA";
        }

        internal static void PopulateConveyanceReference(Cusdec015Message message, NctsDeclarationHeader header)
        {
            if (string.IsNullOrEmpty(header.ConveyanceReference))   
                return;

            var freeText = message.AddFreeText();
            freeText.SubjectQualifier = "ACR";
            freeText.AddFreeText(header.ConveyanceReference);
        }

        /// <summary>
        /// Cuts the text into consecutive 70-character pieces, with any shorter remainder last. For
        /// example, 150 characters give lines of 70, 70 and 10. Exactly 140 characters give two
        /// lines of 70 and no empty tail, because the loop only continues while more than 70
        /// characters remain. The argument must not be null; an empty string gives a single empty
        /// line.
        /// </summary>
        private static string[] SplitGoodsDescription(string goodsDescription)
        {
            const int messageLineLength = 70;
            var goodsDescriptionLines = new List<string>();
            var index = 0;
            while (index + messageLineLength < goodsDescription.Length)
            {
                goodsDescriptionLines.Add(goodsDescription.Substring(index, messageLineLength));
                index += messageLineLength;
            }
            goodsDescriptionLines.Add(goodsDescription.Substring(index, goodsDescription.Length - index));
            return goodsDescriptionLines.ToArray();
        }

        internal static void PopulateArrivalLanguage(Cusdec007Message message, NctsArrival arrival)
        {
            var freetext = message.AddFreeText();
            freetext.Language = "EN";
            freetext.SubjectQualifier = "ACB";
        }

        internal static void PopulateCommercialReference(Cusdec96BCstSegment itemSegment, NctsDeclarationItem item)
        {
            if (string.IsNullOrEmpty(item.CommercialReferenceNumber))   
                return;

            var controlResult = itemSegment.AddControlResult();
            controlResult.SubjectQualifier = "IND";
            controlResult.AddFreeText(item.CommercialReferenceNumber);
        }

        internal static void PopulateNctsIncidentInformation(Directory96BPciSegment pciSegment, NctsIncident nctsIncident)
        {
            var freeText = pciSegment.AddFreeText();
            freeText.SubjectQualifier = "ABM";
            foreach (var text in Utilities.SplitMessageText(nctsIncident.Information,70))
                freeText.AddFreeText(text);
            freeText.Language = "EN";
        }

        internal static void PopulateTransportChargesMethodOfPayment(Cusdec015Message message, NctsDeclarationHeader header)
        {
            // IsBusinessObjectNull is used instead of a plain null check; when it reports no
            // method of payment, no segment is added. The payment code goes into TextFunction, not
            // into a text line.
            if (BusinessObjectFunctions.IsBusinessObjectNull(header.MethodOfPayment)) 
                return;
            var freeText = message.AddFreeText();
            freeText.SubjectQualifier = "PAI";
            freeText.TextFunction = header.MethodOfPayment.Code;
        }

        internal static void PopulateControlResultIndicator(Cusdec015Message message, NctsDeclarationHeader header)
        {
            // ReferenceEquals matches only when the header holds the same instance that Simplified
            // returns for the header's persistence manager; any other procedure type adds nothing.
            if(ReferenceEquals(header.ProcedureType,ProcedureTypeDataRow.Simplified(header.PersistenceManager)))
            {
                var freeText = message.AddFreeText();
                freeText.SubjectQualifier = "ADO";
                freeText.TextIdentification = "A3";
            }
        }

        internal static void PopulateCancellationReason(Cusdec014Message message, NctsDeclaration nctsDeclaration)
        {
            var freeText = message.AddFreeText();
            freeText.SubjectQualifier = "ACD";
            foreach(var text in Utilities.SplitMessageText(nctsDeclaration.NctsDeclarationHeader.CancellationReason,70))
                freeText.AddFreeText(text);
            freeText.Language = "EN";
        }

        internal static void PopulateControlResult(Cusdec044Message message, ResultsOfControlInfo info)
        {
            var freeText = message.AddFreeText();
            freeText.SubjectQualifier = info.Qualifier;
            freeText.TextIdentification = info.Indicator;
            // The two empty lines keep the corrected value in the fourth text position, after the
            // pointer.
            freeText.AddFreeText(info.Pointer);
            freeText.AddFreeText(string.Empty);
            freeText.AddFreeText(string.Empty);
            freeText.AddFreeText(info.CorrectedValue);
        }

        internal static void PopulateControlResult(Cusdec96BCstSegment itemSegment, string function)
        {
            // The function string becomes the text identification of an ABV control-result element
            // on the item.
            var freeText = itemSegment.AddControlResult();
            freeText.SubjectQualifier = "ABV";
            freeText.TextIdentification = function;
        }
    }
}
