/*
 * Sets the write-off date on NCTS movements from a CUSDEC type 045 message. The Message setter
 * accepts only a non-null Cusdec045Message, and Translate applies the message to every
 * NctsMovement among the objects passed, ignoring others. The date comes from the first DTM
 * segment whose qualifier is "204", parsed as century, year, month and day; when there is no such
 * segment the movement is left unchanged. Nothing is saved here.
 */
using System;
using System.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory96B.Cusdec;
using CYRETIX.Sequoia.Common.Resources;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusdec96BType045MessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// Set only through the Message setter, so it must be assigned before Translate is called.
        /// </summary>
        private Cusdec045Message m_Cusdec045Message;

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>The message.</value>
        public IEdiMessage Message
        {
            get { return m_Cusdec045Message; }
            set
            {
                if (value == null)
                {
                    throw new ArgumentNullException("value");
                }

                // Other message types are rejected here, so population can rely on this field
                // being a Cusdec045Message.
                if (!(value is Cusdec045Message))
                {
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType, value.GetType(), typeof(Cusdec045Message)));
                }

                m_Cusdec045Message = (value as Cusdec045Message);

            }
        }

        /// <summary>
        /// Translates the specified gateway.
        /// </summary>
        /// <param name="gateway">The gateway.</param>
        /// <param name="objectsToPopulate">The objects to populate.</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // A null array is rejected; null entries are skipped because `is` is false for null.
            if (objectsToPopulate == null)
            {
                throw new ArgumentNullException("objectsToPopulate");
            }

            foreach (var objectToPopulate in objectsToPopulate)
            {
                if (objectToPopulate is NctsMovement)
                {
                    PopulateNctsMovement(objectToPopulate as NctsMovement);
                }
            }
        }

        /// <summary>
        /// Populates the ncts movement.
        /// </summary>
        /// <param name="nctsMovement">The ncts movement.</param>
        private void PopulateNctsMovement(NctsMovement nctsMovement)
        {
            // DefaultIfEmpty followed by FirstOrDefault yields null when no segment matches; if
            // several match, the first in the list wins.
            var dtmSegment = m_Cusdec045Message.Dates.Where(
                dtmSegment1 => dtmSegment1.DateTimeQualifier == "204").DefaultIfEmpty().FirstOrDefault();
            // With no matching date the movement keeps whatever write-off date it already had.
            if (dtmSegment == null)
            {
                return;
            }

            // Only WriteOffDate is changed; no time of day is taken from the segment.
            nctsMovement.WriteOffDate = EdiMessageDateTimeConverter.GetDateTime(dtmSegment.DateTimePeriod,
                                                                                         DateTimeFormat.CenturyYearMonthDay);
        }
    }
}
