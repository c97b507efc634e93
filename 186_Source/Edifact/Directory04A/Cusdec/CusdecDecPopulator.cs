/*
 * Copies the consignment reference of a declaration's offline entry into the RFF consignment
 * reference segment of a CUSDEC DEC message. PopulateMessage checks the message type and the
 * Declaration before the offline entry is checked and written.
 */
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory04A.Cusdec
{
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Common;

    public class CusdecDecPopulator : IMessagePopulator
    {
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            Guard.Check.CorrectMessageType<CusdecDecMessage>(ediMessage);
            Guard.Check.ValidBusinessObject<Declaration>(businessObject);

            var declaration = (Declaration)businessObject;
            var offlineEntry = declaration.OfflineEntry;

            // This check comes before PopulateSegments because that method reads the offline entry
            // without a check of its own.
            Guard.Check.ValidBusinessObject<OfflineEntry>(offlineEntry);

            PopulateSegments(ediMessage as CusdecDecMessage, offlineEntry);
        }

        private static void PopulateSegments(CusdecDecMessage cusdecDecMessage, OfflineEntry offlineEntry)
        {
            cusdecDecMessage.RffConsignmentReferenceSegment.ConsignmentReference = offlineEntry.ConsignmentReference;
        }
    }
}
