/*
 * Fills a CUSDEC 007 message from an NctsArrival business object. After two guard checks, both
 * inputs are cast to their concrete types and handed to static segment populators in a fixed
 * sequence, each writing its part into the same message object. The populator itself holds no
 * fields, so nothing carries over between calls.
 */
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec.Segments;
using static CYRETIX.Common.Guard;

namespace CYRETIX.Sequoia.EdiMessages.Populators.Edifact.Directory96B.Cusdec
{
    /// <summary>
    /// Defines the implementation of the <see cref="IMessagePopulator" /> for the Cusdec007 message.
    /// </summary>
    public class Cusdec007Populator : IMessagePopulator
    {
        #region IMessagePopulator Members

        /// <summary>
        /// Populates the CUSDEC 007 message with the <see cref="NctsArrival" />.
        /// </summary>
        /// <param name="ediMessage">The message that needs to be populated.</param>
        /// <param name="businessObject">The native message.</param>
        public void PopulateMessage(IEdiMessage ediMessage, CYRETIXBusinessObject businessObject)
        {
            // Both checks run before the direct casts below, which would throw
            // InvalidCastException for any other message or business object type.
            Check.CorrectMessageType<Cusdec007Message>(ediMessage);
            Check.ValidBusinessObject<NctsArrival>(businessObject);

            var arrival = (NctsArrival)businessObject;

            var cusdec007Message = (Cusdec007Message)ediMessage;

            // The BGM populator receives only the message's BeginningOfMessage part, while every
            // later call receives the whole message.
            BgmSegmentPopulator.PopulateBgmSegmentForCusdec007Message(cusdec007Message.BeginningOfMessage, arrival);
            LocSegmentPopulator.PopulateCustomsSubPlace(cusdec007Message, arrival);
            LocSegmentPopulator.PopulateArrivalNotificationPlace(cusdec007Message, arrival);
            LocSegmentPopulator.PopulateArrivalAgreedLocationPlace(cusdec007Message, arrival);
            LocSegmentPopulator.PopulateAuthorisedLocationOfGoodsPlace(cusdec007Message, arrival);
            GisSegmentPopulator.PopulateSimplifiedProcedureIndicator(cusdec007Message, arrival);
            DtmSegmentPopulator.PopulateArrivalNotificationDate(cusdec007Message, arrival);
            FtxSegmentPopulator.PopulateArrivalLanguage(cusdec007Message, arrival);
            NadSegmentPopulator.PopulateDestinationTraderSegment(cusdec007Message, arrival);
            LocSegmentPopulator.PopulatePresentationOffice(cusdec007Message, arrival);

            // En-route events are added last, after the presentation office location.
            RffSegmentPopulator.PopulateEnRouteEvents(cusdec007Message, arrival);
        }

        #endregion
    }
}
