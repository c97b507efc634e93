/*
 * Fills a new response under a DepHeader from a UKCINV EAL EDIFACT message and saves it. When the
 * job's first declaration has the OLE type, it then copies the resolved ICS code, entry route and
 * export-entry status onto that declaration's latest acceptance response. Message must be set
 * before Translate runs. The ICS and status codes are first remapped by two helpers, but only when
 * the goods-arrived date field is exactly 14 characters long. They are then resolved to reference
 * entities through the response's persistence manager.
 */
using System;
using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;

using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using IEntityQuery = FensaFen.Persistence.IEntityQuery;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using SaveOptions = FensaFen.Persistence.SaveOptions;
using System.Collections.Generic;
using System.Linq;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory00A
{
    public class UkcinvEalMessageTranslator : IMessageTranslator
    {
        /// <summary>
        /// Holds null when Message is set to any object that is not a UkcinvEalMessage, because the
        /// setter casts with as; the first guard in Translate then rejects it.
        /// </summary>
        private UkcinvEalMessage m_Message;
        public IEdiMessage Message
        {
            get { return m_Message; }
            set { this.m_Message = value as UkcinvEalMessage; }
        }

        /// <summary>
        /// Only objectsToPopulate[0] is read, and it must be a DepHeader; the gateway argument is
        /// not used here.
        /// </summary>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<UkcinvEalMessage>(m_Message);
            Guard.Check.ArgumentIsValidBusinessObject<DepHeader>(objectsToPopulate[0] as DepHeader, "objectToPopulate");

            DepHeader newDepHeader = (DepHeader)objectsToPopulate[0];
            
            DepResponse newDepResponse = newDepHeader.AddResponse();
            newDepResponse.EpuNUmber = m_Message.LocGoodsLocationIncludingEpu.EpuNumber;
            newDepResponse.GoodsArrivalDateTime = EdiMessageDateTimeConverter.GetDateTime(m_Message.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime, DateTimeFormat.CenturyYearMonthDayHourMinute);
            // The ICS and status codes go through the remapping helpers before lookup, while the
            // route of entry is looked up exactly as sent.
            newDepResponse.IcsCode = GetIcsCode(FetchIscCodeFromMessage(m_Message), newDepResponse.PersistenceManager);
            newDepResponse.EntryRoute = GetEntryRoute(m_Message.GeiRoe.RouteOfEntry, newDepResponse.PersistenceManager);
            newDepResponse.StatusOfExportEntry = GetStatusOfEntryRoute(FetchSoeRouteFromMessage(m_Message), newDepResponse.PersistenceManager);

            SaveOptions saveOptions = new SaveOptions();
            // The save options carry a persistence order that names only the new response's type.
            List<Type> persistenceList = new List<Type>() {newDepResponse.GetType()};
            saveOptions.PersistenceOrder = persistenceList;

            newDepHeader.PersistenceManager.SaveChanges(saveOptions);

            // Only the first declaration of the job is considered, and the follow-up work stops
            // unless it exists and has the OLE declaration type.
            Declaration declaration = newDepHeader.Declaration.JobHeader.Declarations.DefaultIfEmpty(null).FirstOrDefault();

            if (declaration.IsBusinessObjectNull() || declaration.DeclarationType != DeclarationTypeDataRow.OLE(newDepHeader.PersistenceManager))
            {
                return;
            }

            int numberOfAcceptanceResponseObjects = declaration.OfflineEntry.OfflineEntryResponses.Count;
            // With at least one offline entry response, the last one in the list is updated,
            // reusing the entities already resolved for the new DepResponse.
            if (numberOfAcceptanceResponseObjects > 0)
            {
                UpdateOfflineEntryResponse(declaration.OfflineEntry.OfflineEntryResponses[declaration.OfflineEntry.OfflineEntryResponses.Count - 1],
                                           newDepResponse.IcsCode,
                                           newDepResponse.EntryRoute,
                                           newDepResponse.StatusOfExportEntry);
            }
        }

        private string FetchIscCodeFromMessage(UkcinvEalMessage ukcinvEalMessage)
        {
            // An arrival field that is empty or not exactly 14 characters long leaves the ICS code
            // untouched and untrimmed for the lookup.
            if (string.IsNullOrEmpty(ukcinvEalMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime) || ukcinvEalMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime.Length != 14)
            {
                return ukcinvEalMessage.GeiIcs.Ics;
            }

            var ics = ukcinvEalMessage.GeiIcs.Ics?.Trim() ?? string.Empty;
            var soeRoute = ukcinvEalMessage.GeiSoe.StatusOfEntry?.Trim() ?? string.Empty;
            // Example: ICS "003" trims to "3", so status "4" yields "92". Status "4" with any
            // other ICS, or status "6", yields "07", and every other status yields "99".
            if (soeRoute == "4")
            {
                if (ics.TrimStart('0') == "3") { return "92"; }
                return "07";
            }

            if (soeRoute == "6") { return "07"; }

            return "99";
        }


        private string FetchSoeRouteFromMessage(UkcinvEalMessage ukcinvEalMessage)
        {
            var soeRoute = ukcinvEalMessage.GeiSoe.StatusOfEntry?.Trim() ?? string.Empty;

            // The trimmed status passes through unchanged unless the arrival field is exactly 14
            // characters long.
            if (string.IsNullOrEmpty(ukcinvEalMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime) || ukcinvEalMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime.Length != 14)
            {
                return soeRoute;
            }

            // Each code is mapped once in a single pass, so outputs are never mapped again: "18"
            // returns "NA", not the "E" that an incoming "NA" gets. Codes in no list, such as "1",
            // come back as they are.
            if (new[] {"8", "9", "10", "12", "14", "15", "24", "C"}.Contains(soeRoute)) { return "1"; }
            if (new[] {"2", "3", "16"}.Contains(soeRoute)) { return "7"; }
            if (new[] {"4", "6" }.Contains(soeRoute)) { return "9"; }
            if (new[] {"5" }.Contains(soeRoute)) { return "R"; }

            if (new[] { "D", "21", "22" }.Contains(soeRoute)) { return "8"; }

            if (soeRoute == "11") { return "R"; }
            if (soeRoute == "7") { return "4"; }
            if (soeRoute == "18") { return "NA"; }
            if (soeRoute == "F") { return "D"; }

            if (soeRoute == "NA") { return "E"; }
            if (soeRoute == "E") { return "0"; }

            return soeRoute;
        }

        private void UpdateOfflineEntryResponse(OfflineEntryResponse offlineEntryResponse, IcsCode icsCode, EntryRoute entryRoute, StatusOfExportEntry statusOfExportEntry)
        {
            // Works on the last acceptance response; an empty list gives -1, and the method then
            // does nothing.
            int len = offlineEntryResponse.OfflineEntryAcceptanceResponses.Count - 1;
            if (len < 0) { return; }

            OfflineEntryAcceptanceResponse newExportResponse = offlineEntryResponse.OfflineEntryAcceptanceResponses[len];
            newExportResponse.IcsCode = icsCode;
            newExportResponse.EntryRoute = entryRoute;
            newExportResponse.StatusOfExportEntry = statusOfExportEntry;
        }

        /// <summary>
        /// Each of these three lookups fetches the reference entity whose code equals the given
        /// string, through the persistence manager it is passed.
        /// </summary>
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
    }
}
