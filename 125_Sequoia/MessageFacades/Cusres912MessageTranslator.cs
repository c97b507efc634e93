/*
 * Records a customs response from a 9.12 CUSRES message on a Removal. Translate adds a new
 * response row, and SetFields fills its status text, customs status, entry date and entry number
 * from the message segments. The Message setter rejects null and any type other than
 * Cusres912Message, so Translate uses the field without further checks. No save is made here.
 */
using System;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Resources;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory912.Cusres;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades
{
    public class Cusres912MessageTranslator : IMessageTranslator
    {
        private Cusres912Message m_Message;
        public IEdiMessage Message
        {
            get { return m_Message; }
            set
            {
                if (value == null) throw new ArgumentNullException("value");
                var nativeMessage = value as Cusres912Message;
                if (nativeMessage == null)
                    throw new ArgumentException(string.Format(EdiMessageResources.UnsupportedMessageType, value.GetType(), typeof(Cusres912Message)));
                m_Message = nativeMessage;
            }
        }

        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            //Need to check message subtype
            if (m_Message.MessageSubType != "TSR" && m_Message.MessageSubType != "IAR")
                return;

            // Only the first object is inspected, and anything other than a Removal is skipped
            // silently; an empty array makes this index throw.
            if (!(objectsToPopulate[0] is Removal))
                return;

            var removalResponse = ((Removal)objectsToPopulate[0]).AddResponse();

            SetFields(removalResponse);
        }

        private void SetFields(RemovalResponseDataRow response)
        {
            // Assumes at least one FTX segment; only the first one's text is used.
            response.CustomsStatusText = m_Message.FtxFreeText[0].FreeText;

            response.CustomsStatus = response.PersistenceManager.GetEntity<CustomsStatus>(RdbQueryLibrary.GetCustomsStatusByCode(m_Message.GisGeneralIndicator.CustomsActionCode));

            // The UNB date and time strings are joined with no separator and then parsed together
            // as year, month, day, hour and minute.
            var date = m_Message.Unb.MessageDate + m_Message.Unb.MessageTime;
            response.DateOfEntry = EdiMessageDateTimeConverter.GetDateTime(date, DateTimeFormat.YearMonthDayHourMinute);

            // The entry number is taken from the first RFF segment only, and is left unset when
            // there is none.
            if (m_Message.RffSegments.Count > 0)
                response.EntryNumber = m_Message.RffSegments[0].ReferenceNumber;
        }
    }
}
