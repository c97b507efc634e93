/*
 * For each DepHeader passed to Translate, finds the first non-deleted declaration in its job. Only
 * when that declaration's type is OLE does it add an acceptance response to the declaration's
 * offline entry. The response's entry route comes from the message's master route segment, and its
 * status of export entry comes from the master status segment. The status code is remapped only
 * when the goods-arrived date and time is exactly 14 characters long. Changes are saved with
 * OfflineEntryResponse ordered before OfflineEntryAcceptanceResponse.
 */
using System.Linq;

using CYRETIX.Common;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory00A.Ukcinv;
using CYRETIX.Sequoia.EdiMessages.Translators.Properties;

using FensaFen.Persistence;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory00A
{
    /// <summary>
    /// Translates a UKINV EMR message.
    /// </summary>
    public class UkcinvEmrMessageTranslator : IMessageTranslator
    {
        #region Implementation of IMessageTranslator

        private UkcinvEmrMessage m_Message;

        /// <summary>
        /// Gets or sets the message to process.
        /// </summary>
        /// <value>Instance of an IEdiMessage.</value>
        public IEdiMessage Message
        {
            get { return m_Message; }
            // A message of another type becomes null here and is rejected by the guard in
            // Translate.
            set { m_Message = value as UkcinvEmrMessage; }
        }

        /// <summary>
        /// Translates a generic message for use in the appropriate business object.
        /// </summary>
        /// <param name="gateway">Gateway.</param>
        /// <param name="objectsToPopulate">Objects to populate.</param>
        public void Translate(string gateway, params object[] objectsToPopulate)
        {
            Guard.Check.CorrectMessageType<UkcinvEmrMessage>(m_Message);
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
            // Takes the job's first live declaration, which need not be depHeader.Declaration
            // itself. DefaultIfEmpty().FirstOrDefault() gives null when every declaration is
            // deleted or none exist.
            var declaration =
                depHeader.Declaration.JobHeader.Declarations.Where(liveDeclaration => !liveDeclaration.IsDeleted)
                    .DefaultIfEmpty().FirstOrDefault();
            if (declaration.IsBusinessObjectNull())
            {
                return;
            }
            // A non-OLE declaration returns without adding a response or saving.
            if (declaration.DeclarationType != DeclarationTypeDataRow.OLE(depHeader.PersistenceManager))
            {
                return;
            }
            PopulateOfflineEntryResponse(declaration.OfflineEntry);
            var saveOptions = new SaveOptions();
            // Sets the save order for these two types, so OfflineEntryResponse comes before
            // OfflineEntryAcceptanceResponse.
            var types = new[] { typeof(OfflineEntryResponse), typeof(OfflineEntryAcceptanceResponse) };

            saveOptions.PersistenceOrder = types.ToList();
            depHeader.PersistenceManager.SaveChanges(saveOptions);
        }

        private void PopulateOfflineEntryResponse(OfflineEntry offlineEntry)
        {
            var offlineEntryAcceptanceResponse = offlineEntry.AddAcceptanceResponse();
            // The route code is used exactly as received, and only the status code goes through
            // remapping.
            offlineEntryAcceptanceResponse.EntryRoute =
                GetEntryRoute(m_Message.GeiMasterRoe.RouteOfEntry, offlineEntry.PersistenceManager);

            offlineEntryAcceptanceResponse.StatusOfExportEntry =
                GetStatusOfEntryRoute(FetchSoeRouteFromMessage(m_Message), offlineEntry.PersistenceManager);
        }

        /// <summary>
        /// With a missing arrival value, or one that is not 14 characters, the message's status is
        /// returned unchanged and untrimmed. With a 14-character value, "C" becomes "1", "3"
        /// becomes "7", "E" becomes "0", and any other code passes through as it is.
        /// </summary>
        private string FetchSoeRouteFromMessage(UkcinvEmrMessage ukcinvEmrMessage)
        {
            // This comes from the passed message as Status of Entry, but can be modified to be calculated route
            var soeRoute = ukcinvEmrMessage.GeiMasterSoe.StatusOfEntry;

            // Determine Route As Declared at Entry
            if (string.IsNullOrEmpty(ukcinvEmrMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime)
                || ukcinvEmrMessage.DtmGoodsArrivedDateAndTime.GoodsArrivedDateAndTime.Length != 14)
            {
                return soeRoute;
            }
            // Exact, case-sensitive matches, so "c" or " C" fall through and are returned
            // unchanged.
            if (new[] { "C" }.Contains(soeRoute))
            {
                return "1";
            }

            if (new[] { "3" }.Contains(soeRoute))
            {
                return "7";
            }

            if (soeRoute == "E")
            {
                return "0";
            }

            return soeRoute;
        }

        private static StatusOfExportEntry GetStatusOfEntryRoute(string statusOfEntry,
                                                                 PersistenceManager persistenceManager)
        {
            return
                persistenceManager.GetEntity<StatusOfExportEntry>(
                    StatusOfExportEntryQueries.GetStatusOfExportEntryFromCode(statusOfEntry));
        }

        private static EntryRoute GetEntryRoute(string routeOfEntry, PersistenceManager persistenceManager)
        {
            return persistenceManager.GetEntity<EntryRoute>(RdbQueryLibrary.GetEntryRouteFromCode(routeOfEntry));
        }

        #endregion
    }
}
