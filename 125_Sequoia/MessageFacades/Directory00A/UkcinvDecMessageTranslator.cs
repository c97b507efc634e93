/*
 * Applies a declaration-status message to the offline entry of each Declaration passed to
 * Translate, and ignores objects of any other type. If the message has a master open indicator,
 * only the declaration status changes: "Y" sets it to MUCR open and any other non-empty value sets
 * it to MUCR closed. Otherwise the message's group-one segments are searched for the one matching
 * the entry's part number, and the match is recorded as an acceptance response. No match, or a
 * match with an empty status of entry, adds an error response instead. Message must hold a
 * UkcinvDecMessage before Translate is called.
 */
using System.Linq;
using System.Reflection;

using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory00A
{
    /// <summary>
    /// Translates a UKINV DEC message.
    /// </summary>
    public class UkcinvDecMessageTranslator : IMessageTranslator
    {
        #region Implementation of IMessageTranslator
        #region Fields

        private UkcinvDecMessage m_Message;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion Fields

        /// <summary>
        /// Gets or sets the message to process.
        /// </summary>
        /// <value>Instance of an IEdiMessage.</value>
        public IEdiMessage Message
        {
            get { return m_Message; }
            // The "as" cast stores null for a message of any other type, and the guard in
            // Translate then checks it.
            set { m_Message = value as UkcinvDecMessage; }
        }

        /// <summary>
        /// Translates a generic message for use in the appropriate business object.
        /// </summary>
        /// <param name="gateway">Gateway.</param>
        /// <param name="objectsToPopulate">Objects to populate.</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            // The check runs before any object is examined, so a wrong or missing message is
            // caught even when no Declaration is passed.
            Guard.Check.CorrectMessageType<UkcinvDecMessage>(m_Message);
            foreach (var item in objectsToPopulate)
            {
                // Each Declaration is handled and saved on its own, so several declarations in one
                // call mean several SaveChanges calls.
                if (item is Declaration)
                {
                    Logger.Debug("Got a declaration so we can populate it");
                    PopulateOfflineEntry(((Declaration)item).OfflineEntry);
                }
            }
        }

        #endregion

        #region Methods

        private void PopulateOfflineEntry(OfflineEntry offlineEntry)
        {
            // A null offline entry returns before anything is changed or saved.
            if (offlineEntry.IsBusinessObjectNull())
            {
                return;
            }
            // A non-empty indicator takes this branch only, so frontier details are never read and
            // no acceptance or error response is added. The test is exact, so "y" or "N" both give
            // MucrClosed.
            if (!string.IsNullOrEmpty(m_Message.GeiMasterOpenIndicatorSegment.MasterOpenIndicator))
            {
                Logger.DebugFormat("Setting Mucr status to {0}", m_Message.GeiMasterOpenIndicatorSegment.MasterOpenIndicator == "Y");
                offlineEntry.Declaration.DeclarationStatus = m_Message.GeiMasterOpenIndicatorSegment.MasterOpenIndicator == "Y" ? DeclarationStatusDataRow.MucrOpen(offlineEntry.PersistenceManager) : DeclarationStatusDataRow.MucrClosed(offlineEntry.PersistenceManager);
            }
            else
            {
                Logger.Debug("Populating frontier details");
                PopulateWithFrontierDetails(offlineEntry);
            }
            Logger.Debug("Saving changes");
            // Runs after either branch, including when an error response and the ErrorsReported
            // status were recorded.
            offlineEntry.PersistenceManager.SaveChanges();
        }

        private void PopulateWithFrontierDetails(OfflineEntry offlineEntry)
        {
            // Returns null when no segment with entry type "N" matches the part number, which
            // leads to the error response below.
            var frontierLocGrouping = GetMatchingSegmentFromMessage(offlineEntry.PartNumber);
            if (frontierLocGrouping is null)
            {
                Logger.Debug(Resources.NoMatchingFrontierDeclarationErrorMessage);
                GenerateErrorResponse(offlineEntry, Resources.NoMatchingFrontierDeclarationErrorMessage);
            }
            else if (CheckUcrIsForExportConsignment(offlineEntry, frontierLocGrouping))
            {
                Logger.Debug("Generating acceptance response");
                PopulateAcceptanceResponse(offlineEntry, frontierLocGrouping);
            }
        }

        private static void PopulateAcceptanceResponse(OfflineEntry offlineEntry, UkcinvDecGroupOneSegment frontierLocGrouping)
        {
            // Each call adds a new acceptance response. The shed, goods location and master UCR
            // are copied as text, while the ICS, status and route codes are looked up as entities
            // through the response's persistence manager.
            var offlineEntryAcceptanceResponse = offlineEntry.AddAcceptanceResponse();
            Logger.DebugFormat("Setting shed code to '{0}'", frontierLocGrouping.LocGoodsLocation.ShedCode);
            offlineEntryAcceptanceResponse.ShedIdentity = frontierLocGrouping.LocGoodsLocation.ShedCode;
            Logger.DebugFormat("Setting GoodsLocation to '{0}'", frontierLocGrouping.LocGoodsLocation.GoodsLocationCode);
            offlineEntryAcceptanceResponse.GoodsLocation = frontierLocGrouping.LocGoodsLocation.GoodsLocationCode;
            Logger.DebugFormat("Setting IcsCode to '{0}'", frontierLocGrouping.GeiIcsSegment.Ics);
            offlineEntryAcceptanceResponse.IcsCode = GetIcsCode(offlineEntryAcceptanceResponse.PersistenceManager, frontierLocGrouping.GeiIcsSegment.Ics);
            Logger.DebugFormat("Setting StatusOfExportEntry to '{0}'", frontierLocGrouping.GeiSoeSegment.StatusOfEntry);
            offlineEntryAcceptanceResponse.StatusOfExportEntry = GetStatusOfExportEntry(offlineEntryAcceptanceResponse.PersistenceManager, frontierLocGrouping.GeiSoeSegment.StatusOfEntry);
            Logger.DebugFormat("Setting EntryRoute to '{0}'", frontierLocGrouping.GeiRoeSegment.RouteOfEntry);
            offlineEntryAcceptanceResponse.EntryRoute = GetEntryRoute(offlineEntryAcceptanceResponse.PersistenceManager, frontierLocGrouping.GeiRoeSegment.RouteOfEntry);
            Logger.DebugFormat("Setting AssociatedMucr to '{0}'", frontierLocGrouping.RffCurrentMasterUcrSegment.Ucr);
            offlineEntryAcceptanceResponse.AssociatedMucr = frontierLocGrouping.RffCurrentMasterUcrSegment.Ucr;
        }

        /// <summary>
        /// A non-empty status of entry means an export consignment. An empty one records the
        /// import-declaration error and sets ErrorsReported as a side effect before returning
        /// false.
        /// </summary>
        private static bool CheckUcrIsForExportConsignment(OfflineEntry offlineEntry, UkcinvDecGroupOneSegment frontierLocGrouping)
        {
            if (!string.IsNullOrEmpty(frontierLocGrouping.GeiSoeSegment.StatusOfEntry))
            {
                return true;
            }
            GenerateErrorResponse(offlineEntry, Resources.QueriedUcrRelatesToImportDeclarationErrorMessage);
            return false;
        }

        private static void GenerateErrorResponse(OfflineEntry offlineEntry, string errorText)
        {
            Logger.DebugFormat("Error found, recording {0}", errorText);
            var offlineEntryErrorResponse = offlineEntry.AddErrorResponse();
            offlineEntryErrorResponse.ErrorText = errorText;
            Logger.Debug("Setting status of declaration to 'Errors Reported'");
            // Overwrites any status set earlier, so every error path ends with the declaration in
            // ErrorsReported.
            offlineEntry.Declaration.DeclarationStatus = DeclarationStatusDataRow.ErrorsReported(offlineEntry.PersistenceManager);
        }

        /// <summary>
        /// Scans only segments whose entry type is "N", in message order, and returns the first
        /// match or null. With no part number, the first segment whose declaration part number is
        /// null, empty or one character long is taken. With a part number, the segment's part
        /// number minus its last character must equal the trimmed argument. For example, "12A"
        /// matches the argument " 12 ".
        /// </summary>
        private UkcinvDecGroupOneSegment GetMatchingSegmentFromMessage(string partNumber)
        {
            UkcinvDecGroupOneSegment found = null;
            Logger.DebugFormat("Passed part number is {0}", partNumber);
            foreach (var groupOneSegment in m_Message.LocGroupOneSegmentCollection.Where(segment => segment.GeiEntryTypeSegment.EntryType == "N"))
            {
                // The argument never changes inside the loop, so every segment is judged by the
                // same branch.
                if (string.IsNullOrEmpty(partNumber))
                {
                    Logger.Debug("No DUCR Part No. Need to find relevant segment");
                    if (!string.IsNullOrEmpty(groupOneSegment.RffDeclarationUcrSegment.PartNumber))
                    {
                        // If we are here, we are looking for a part number-less response but we have found one with a part number
                        if (groupOneSegment.RffDeclarationUcrSegment.PartNumber.Length >= 2)
                        {
                            // Segments with a part number of two or more characters are skipped. A
                            // one-character part number, such as "1", still counts as having no
                            // part number.
                            continue;
                        }
                    }
                    Logger.Debug("Found a segment with no part number");
                    found = groupOneSegment;
                    break;
                }
                Logger.Debug("We have a part number, so we should be using the segment where the DUCR part number matches");
                // A null part number makes the length test false, so that segment is skipped. A
                // one-character part number can never match here because nothing is left after its
                // last character is removed.
                if (groupOneSegment.RffDeclarationUcrSegment.PartNumber?.Length > 1 && groupOneSegment.RffDeclarationUcrSegment.PartNumber.Substring(0, groupOneSegment.RffDeclarationUcrSegment.PartNumber.Length - 1) == partNumber.Trim())
                {
                    found = groupOneSegment;
                    break;
                }
            }

            return found;
        }

        /// <summary>
        /// The route, status and ICS helpers pass the message codes on untrimmed to their query
        /// builders.
        /// </summary>
        private static EntryRoute GetEntryRoute(PersistenceManager persistenceManager, string routeOfEntry)
        {
            return
                persistenceManager.GetEntity<EntryRoute>(
                    RdbQueryLibrary.GetEntryRouteFromCode(routeOfEntry));
        }

        private static StatusOfExportEntry GetStatusOfExportEntry(PersistenceManager manager, string statusOfEntry)
        {
            return manager.GetEntity<StatusOfExportEntry>(StatusOfExportEntryQueries.GetStatusOfExportEntryFromCode(statusOfEntry));
        }

        private static IcsCode GetIcsCode(PersistenceManager manager, string icsCode)
        {
            return manager.GetEntity<IcsCode>(RdbQueryLibrary.GetIcsCodeFromCode(icsCode));
        }

        #endregion
    }
}
