/*
 * Adds DTM date segments to CUSDEC 007, 014 and 015 messages and builds the DTM child of an
 * en-route event reference. The declaration, control-limit and arrival notification dates are each
 * added under their own qualifier, and only when the nullable value is present.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments
{
    static class DtmSegmentPopulator
    {
        internal static void PopulateDeclarationDate(Cusdec015Message message, NctsDeclarationHeader nctsDeclarationHeader)
        {
            if (nctsDeclarationHeader.DeclarationDate.HasValue)
                message.AddDate("137", nctsDeclarationHeader.DeclarationDate.Value);
        }

        internal static void PopulateControlDate(Cusdec015Message message, NctsDeclarationHeader nctsDeclarationHeader)
        {
            if(nctsDeclarationHeader.ControlDateLimit.HasValue)
                message.AddDate("268", nctsDeclarationHeader.ControlDateLimit.Value);
        }

        internal static void PopulateArrivalNotificationDate(Cusdec007Message message, NctsArrival arrival)
        {
            if (arrival.NotificationDate.HasValue)
                message.AddDate("132", arrival.NotificationDate.Value);
        }

        internal static void PopulateNctsControlSegment(Directory96BRffSegment rffSegment, NctsEvent nctsEvent)
        {
            var dtmSegment = rffSegment.AddDtmSegment();
            dtmSegment.DateTimeQualifier = "AIV";
            // A null IsAlreadyInNcts is written as "0", the same as false; only an explicit true
            // gives "1".
            dtmSegment.DateTimePeriod = nctsEvent.IsAlreadyInNcts.HasValue && nctsEvent.IsAlreadyInNcts.Value ? "1" : "0";
        }

        internal static void PopulateCancellationRequestDate(Cusdec014Message message, NctsDeclaration nctsDeclaration)
        {
            // The date is taken from the local clock at the moment the message is built and is
            // converted to EDI text in the date-only format.
            message.AddDate("318", EdiMessageDateTimeConverter.DateTimeToEdi(System.DateTime.Now, DateTimeFormat.DateWithoutHours));
        }
    }
}
