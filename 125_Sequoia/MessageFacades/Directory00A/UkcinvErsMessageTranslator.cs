using System.Linq;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory00A
{
    /// <summary>
    /// Translates a UKINV ERS message.
    /// </summary>
    public class UkcinvErsMessageTranslator : IMessageTranslator
    {
        #region Implementation of IMessageTranslator

        private UkcinvErsMessage m_Message;

        /// <summary>
        /// Gets or sets the message to process.
        /// </summary>
        /// <value>Instance of an IEdiMessage.</value>
        public IEdiMessage Message
        {
            get { return m_Message; }
            set { m_Message = value as UkcinvErsMessage; }
        }

        /// <summary>
        /// Translates a generic message for use in the appropriate business object.
        /// </summary>
        /// <param name="gateway">Gateway.</param>
        /// <param name="objectsToPopulate">Objects to populate.</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<UkcinvErsMessage>(m_Message);
            foreach (var item in objectsToPopulate)
            {
                if (item is DepHeader)
                {
                    PopulateDepHeader(item as DepHeader);
                }
            }
        }

        #endregion

        #region Methods

        private void PopulateDepHeader(DepHeader depHeader)
        {
            var depResponse = depHeader.AddResponse();
            depResponse.EpuNUmber = m_Message.LocGoodsLocationIncludingEpu.EpuNumber;
            depResponse.GoodsArrivalDateTime = EdiMessageDateTimeConverter.GetDateTime(
                m_Message.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime,
                DateTimeFormat.CenturyYearMonthDay);
            depResponse.IcsCode = GetIcsCode(FetchIscCodeFromMessage(m_Message), depResponse.PersistenceManager);
            depResponse.EntryRoute = GetEntryRoute(m_Message.ErsGroupOneSegmentCollection[0].GeiRoe.RouteOfEntry, depResponse.PersistenceManager);
            depResponse.StatusOfExportEntry = GetStatusOfEntryRoute(FetchSoeRouteFromMessage(m_Message), depResponse.PersistenceManager);

            var saveOptions = new SaveOptions();
            var types = new[] { depResponse.GetType() };
            saveOptions.PersistenceOrder = types.ToList();
            depHeader.PersistenceManager.SaveChanges(saveOptions);
        }

        private string FetchIscCodeFromMessage(UkcinvErsMessage ukcinvErsMessage)
        {
            // This code should return the execution ICS which was received with the message
            if (string.IsNullOrEmpty(ukcinvErsMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime)
                || ukcinvErsMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime.Length != 14)
            {
                return ukcinvErsMessage.ErsGroupOneSegmentCollection[0].GeiIcs.Ics;
            }

            // If we're here, then all bets are off and we have to calculate the outcome based on other source data
            var statedIscCode = ukcinvErsMessage.ErsGroupOneSegmentCollection[0].GeiIcs.Ics?.Trim() ?? string.Empty;
            var soeRoute = ukcinvErsMessage.ErsGroupOneSegmentCollection[0].GeiSoe.StatusOfEntry?.Trim() ?? string.Empty;
            if (soeRoute == "4")
            {
                if (statedIscCode.TrimStart('0') == "3")
                {
                    return "92";
                }
                return "07";
            }

            if (soeRoute == "6")
            {
                return "07";
            }
            return "99";
        }

        private string FetchSoeRouteFromMessage(UkcinvErsMessage ukcinvErsMessage)
        {
            // This comes from the passed message as Status of Entry, but can be modified to be calculated route
            var soeRoute = ukcinvErsMessage.ErsGroupOneSegmentCollection[0].GeiSoe.StatusOfEntry?.Trim() ?? string.Empty;

            // Determine Route As Declared at Entry
            if (string.IsNullOrEmpty(ukcinvErsMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime)
                || ukcinvErsMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime.Length != 14)
            {
                return soeRoute;
            }
            if (new[] { "8", "9", "10", "12", "14", "15", "24", "C" }.Contains(soeRoute))
            {
                return "1";
            }

            if (new[] { "2", "3", "16" }.Contains(soeRoute))
            {
                return "7";
            }

            if (new[] { "4", "6" }.Contains(soeRoute))
            {
                return "9";
            }

            // User has elected to seal the consignment at its own premises
            if (new[] { "5" }.Contains(soeRoute))
            {
                return "R";
            }

            // Declaration is awaiting further information from Customs
            if (new[] { "D", "21", "22" }.Contains(soeRoute))
            {
                return "8";
            }

            if (soeRoute == "11")
            {
                return "R";
            }

            // User has replaced the consignment with other consignment within the same DUCR
            if (soeRoute == "7")
            {
                return "4";
            }

            // Declaration has been checked and subsequently cancelled. Not Applicable.
            if (soeRoute == "18")
            {
                return "NA";
            }

            if (soeRoute == "F")
            {
                return "D";
            }

            if (soeRoute == "NA")
            {
                return "E";
            }

            if (soeRoute == "E")
            {
                return "0";
            }
            return soeRoute;
        }

        private static StatusOfExportEntry GetStatusOfEntryRoute(string statusOfEntry, PersistenceManager persistenceManager)
        {
            return persistenceManager.GetEntity<StatusOfExportEntry>(StatusOfExportEntryQueries.GetStatusOfExportEntryFromCode(statusOfEntry));
        }

        private static EntryRoute GetEntryRoute(string routeOfEntry, PersistenceManager persistenceManager)
        {
            return persistenceManager.GetEntity<EntryRoute>(RdbQueryLibrary.GetEntryRouteFromCode(routeOfEntry));
        }

        private static IcsCode GetIcsCode(string ics, PersistenceManager persistenceManager)
        {
            return persistenceManager.GetEntity<IcsCode>(RdbQueryLibrary.GetIcsCodeFromCode(ics));
        }

        #endregion
    }
}
