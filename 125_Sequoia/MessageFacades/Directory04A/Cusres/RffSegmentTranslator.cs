/*
 * Copies RFF reference data from parsed CUSRES, CUSRES report and UKCRES EDIFACT messages into one
 * of two targets: a SadAcceptanceResponse business object or an XML header element. The response
 * overloads turn status and route codes into entities by querying the response's own
 * PersistenceManager. The XML overloads write raw strings through XmlPopulator.PopulateElement
 * with an element name and the literal "value". Most segments are read only when present, so an
 * absent segment leaves the target's earlier value in place. The class keeps no state of its own.
 */
using System;
using System.Xml.Linq;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.EdiMessages.Edifact.Directory04A.Cusres;

namespace CYRETIX.Sequoia.EdiMessages.Translators.MessageFacades.Directory04A.Cusres
{
    internal static class RffSegmentTranslator
    {
        /// <summary>
        /// Fills the response from a CusresMessage. Reference numbers are copied first, whether or
        /// not a status segment exists. Without an EntryStatus segment the method stops there, so
        /// the UCR part number is then left unchanged even when DeclarationUcr is present.
        /// </summary>
        internal static void HandleHeaderRffSegments(SadAcceptanceResponse sadAcceptanceResponse,
            CusresMessage message)
        {
            SetReferences(message, sadAcceptanceResponse);
            if (message.EntryStatus == null) return;
            SetEntryStatus(message, sadAcceptanceResponse);
            SetDeclarationPartNumber(message, sadAcceptanceResponse);
        }

        /// <summary>
        /// EntryReference supplies both the entry number and the version. MovementReference.Number
        /// goes into Mrn. A missing segment keeps whatever the response already held.
        /// </summary>
        private static void SetReferences(CusresMessage message, SadAcceptanceResponse sadAcceptanceResponse)
        {
            if (message.EntryReference != null)
            {
                sadAcceptanceResponse.EntryNumber = message.EntryReference.Number;
                sadAcceptanceResponse.EntryVersionNumber = message.EntryReference.VersionNumber;
            }

            if (message.MovementReference != null)
            {
                sadAcceptanceResponse.Mrn = message.MovementReference.Number;
            }
        }

        /// <summary>
        /// Relies on the caller's null check of message.EntryStatus. The export status is looked up
        /// only for export declarations, so SadResponse.SadHeader.Declaration.DeclarationType must
        /// be reachable. For other declarations StatusOfExportEntry is not touched.
        /// </summary>
        private static void SetEntryStatus(CusresMessage message, SadAcceptanceResponse sadAcceptanceResponse)
        {
            sadAcceptanceResponse.IcsCode = GetIcsCodeFromString(message.EntryStatus.CustomsStatus,
                sadAcceptanceResponse.PersistenceManager);
            sadAcceptanceResponse.EntryRoute = GetEntryRouteFromString(message.EntryStatus.Route,
                sadAcceptanceResponse.PersistenceManager);
            if (sadAcceptanceResponse.SadResponse.SadHeader.Declaration.DeclarationType.IsExport)
            {
                sadAcceptanceResponse.StatusOfExportEntry = GetEntryStatusFromString(
                    message.EntryStatus.EntryStatus,
                    sadAcceptanceResponse.PersistenceManager);
            }
        }

        private static void SetDeclarationPartNumber(CusresMessage message,
            SadAcceptanceResponse sadAcceptanceResponse)
        {
            // A Part of one character or less is not written.
            if (message.DeclarationUcr == null || message.DeclarationUcr.Part.Length <= 1) return;
            var updatePart = message.DeclarationUcr.Part;
            // Stores the part with its last character dropped, for example "12A" becomes "12".
            sadAcceptanceResponse.SadResponse.SadHeader.DeclartionUcrPartNumber = updatePart.Substring(0,
                updatePart.Length - 1);
        }

        /// <summary>
        /// Writes a CUSRES report's references into the XML header: entry reference, entry type,
        /// errored entry identifier and user reference, then UCRs and movement references, then the
        /// status fields.
        /// </summary>
        internal static void HandleRffSegments(XElement header, CusresReportMessage message)
        {
            if (message.EntryReference != null) HandleEntryReferenceSegments(header, message);
            if (message.EntryType != null)
                XmlPopulator.PopulateElement(header, "entryType", "value",
                    message.EntryType.ReferenceValue);
            if (message.ErroredEntryIdentifier != null)
                XmlPopulator.PopulateElement(header, "entryIdentifier", "value",
                    message.ErroredEntryIdentifier.ReferenceValue);
            if (message.UserReference != null)
                XmlPopulator.PopulateElement(header, "userReference", "value",
                    message.UserReference.ReferenceValue);
            HandleReferenceSegments(message, header);
            HandleEntryStatusSegments(message, header);
        }

        /// <summary>
        /// Depends on the caller having checked that EntryReference is not null.
        /// </summary>
        private static void HandleEntryReferenceSegments(XContainer header, CusresReportMessage message)
        {
            XmlPopulator.PopulateElement(header, "entryReference", "value",
                message.EntryReference.Number);
            XmlPopulator.PopulateElement(header, "entryVersionNumber", "value",
                message.EntryReference.VersionNumber);
        }

        /// <summary>
        /// Each reference is written only if its segment is present. MovementReference contributes
        /// its ReferenceValue, while MovementReferenceNumber contributes its Number.
        /// </summary>
        private static void HandleReferenceSegments(CusresReportMessage message, XContainer header)
        {
            if (message.DeclarationUcr != null)
            {
                XmlPopulator.PopulateElement(header, "declarationUcr", "value",
                    message.DeclarationUcr.Number);
                XmlPopulator.PopulateElement(header, "declarationUcrPartNumber", "value",
                    message.DeclarationUcr.Part);
            }
            if (message.MasterUcr != null)
            {
                XmlPopulator.PopulateElement(header, "masterUcr", "value", message.MasterUcr.Number);
            }
            if (message.MovementReference != null)
            {
                XmlPopulator.PopulateElement(header, "movementReference", "value",
                    message.MovementReference.ReferenceValue);
            }
            if (message.MovementReferenceNumber != null)
            {
                XmlPopulator.PopulateElement(header, "movementReferenceNumber", "value",
                    message.MovementReferenceNumber.Number);
            }
            if (message.InventorySystemIdentification != null)
            {
                XmlPopulator.PopulateElement(header, "inventorySystemIdentity", "value",
                    message.InventorySystemIdentification.ReferenceValue);
            }
        }

        /// <summary>
        /// The status codes go into the XML as plain strings with no entity lookup, unlike the
        /// response overloads.
        /// </summary>
        private static void HandleEntryStatusSegments(CusresReportMessage message, XContainer header)
        {
            if (message.EntryStatus != null)
            {
                XmlPopulator.PopulateElement(header, "statusOfExportEntry", "value",
                    message.EntryStatus.EntryStatus);
                XmlPopulator.PopulateElement(header, "entryRoute", "value",
                    message.EntryStatus.Route);
                XmlPopulator.PopulateElement(header, "icsCode", "value",
                    message.EntryStatus.CustomsStatus);
            }
            if (message.PreviousRouteOfEntry != null)
            {
                XmlPopulator.PopulateElement(header, "previousRouteOfEntry", "value",
                    message.PreviousRouteOfEntry.ReferenceValue);
            }
        }

        /// <summary>
        /// Maps a CUSRES report onto the response. Fixed character positions of the entry reference
        /// number are split into several fields.
        /// </summary>
        internal static void HandleHeaderRffSegments(SadAcceptanceResponse sadAcceptanceResponse,
            CusresReportMessage message)
        {
            if (message.EntryReference != null)
            {
                // Positions 0–2 become the EPU and positions 4–10 become the entry number,
                // skipping position 3. The number must therefore have at least 11 characters, or
                // Substring throws ArgumentOutOfRangeException.
                sadAcceptanceResponse.EntryEpuNumber = message.EntryReference.Number.Substring(0, 3);
                sadAcceptanceResponse.EntryNumber = message.EntryReference.Number.Substring(4, 7);
                // Only a 22-character reference carries a time. Positions 12–21, ten characters,
                // are parsed with the YearMonthDayHourMinute format. Any other length leaves
                // EntryTime unchanged.
                if (message.EntryReference.Number.Length == 22)
                {
                    sadAcceptanceResponse.EntryTime = EdiMessageDateTimeConverter.GetDateTime(
                        message.EntryReference.Number.Substring(12, 10),
                        DateTimeFormat.YearMonthDayHourMinute);
                }
                sadAcceptanceResponse.EntryVersionNumber = message.EntryReference.VersionNumber;
            }
            if (message.MovementReferenceNumber != null)
            {
                sadAcceptanceResponse.Mrn = message.MovementReferenceNumber.Number;
            }
            if (message.MovementReference != null)
            {
                sadAcceptanceResponse.MovementReference = message.MovementReference.ReferenceValue;
            }
            if (message.EntryStatus != null)
            {
                sadAcceptanceResponse.IcsCode = GetIcsCodeFromString(
                    message.EntryStatus.CustomsStatus,
                    sadAcceptanceResponse.PersistenceManager);
                sadAcceptanceResponse.EntryRoute = GetEntryRouteFromString(
                    message.EntryStatus.Route,
                    sadAcceptanceResponse.PersistenceManager);
                // The export status is looked up only when its text is non-empty; the declaration
                // type is not checked here.
                if (!string.IsNullOrEmpty(message.EntryStatus.EntryStatus))
                {
                    sadAcceptanceResponse.StatusOfExportEntry = GetEntryStatusFromString(
                        message.EntryStatus.EntryStatus,
                        sadAcceptanceResponse.PersistenceManager);
                }
            }
            if (message.EntryType != null)
                sadAcceptanceResponse.EntryType = message.EntryType.ReferenceValue;
            if (message.InventorySystemIdentification != null)
            {
                sadAcceptanceResponse.InventorySystemIdentity = message.InventorySystemIdentification
                    .ReferenceValue;
            }
            if (message.UserReference != null)
                sadAcceptanceResponse.UserReference = message.UserReference.ReferenceValue;
            // The previous route is resolved through the same EntryRoute lookup as the current
            // route.
            if (message.PreviousRouteOfEntry != null)
            {
                sadAcceptanceResponse.PreviousEntryRoute = GetEntryRouteFromString(
                    message.PreviousRouteOfEntry.ReferenceValue,
                    sadAcceptanceResponse.PersistenceManager);
            }
            // The master UCR fills the header only when the header has none yet and the message
            // gives a non-empty value. An existing header value is kept.
            if (message.MasterUcr != null && !string.IsNullOrEmpty(message.MasterUcr.Number) &&
                string.IsNullOrEmpty(sadAcceptanceResponse.SadResponse.SadHeader.MasterUcr))
            {
                sadAcceptanceResponse.SadResponse.SadHeader.MasterUcr = message.MasterUcr.Number;
            }
        }

        /// <summary>
        /// Maps a UKCRES message. All fields come from the single RffEntryReference, and nothing
        /// happens without it. When it is present, every field listed is overwritten, even with a
        /// null value.
        /// </summary>
        internal static void HandleRffSegments(SadAcceptanceResponse sadAcceptanceResponse,
            Edifact.Directory04A.Ukcres.UkcresMessage message)
        {
            if (message.RffEntryReference == null) return;
            sadAcceptanceResponse.EntryEpuNumber = message.RffEntryReference.EntryEpu;
            sadAcceptanceResponse.EntryNumber = message.RffEntryReference.EntryNumber;
            sadAcceptanceResponse.EntryVersionNumber = message.RffEntryReference.EntryVersionNumber;
            sadAcceptanceResponse.EntryType = message.RffEntryReference.EntryType;
            sadAcceptanceResponse.InventorySystemIdentity =
                message.RffEntryReference.InventorySystemIdentity;
            sadAcceptanceResponse.UserReference = message.RffEntryReference.UserReference;
            sadAcceptanceResponse.Mrn = message.RffEntryReference.MovementReferenceNumber;
            sadAcceptanceResponse.IcsCode = GetIcsCodeFromString(
                message.RffEntryReference.EntryCustomsStatus,
                sadAcceptanceResponse.PersistenceManager);
            sadAcceptanceResponse.EntryRoute = GetEntryRouteFromString(
                message.RffEntryReference.RouteOfEntry,
                sadAcceptanceResponse.PersistenceManager);
            // Each added or deleted item in the reference adds one new item amendment to the
            // response.
            foreach (var addDelRffSegment in message.RffEntryReference.AddedOrDeletedItems)
            {
                var newItemAmendment = sadAcceptanceResponse.AddNewItemAmendment();
                // Convert.ToByte throws OverflowException for an item number above 255.
                newItemAmendment.ItemNumber = Convert.ToByte(addDelRffSegment.ItemNumber);
                // Compares with "Item Added" exactly and case-sensitively. Any other Action text
                // marks the item as not added.
                newItemAmendment.IsItemAdded = addDelRffSegment.Action == "Item Added";
            }
        }

        /// <summary>
        /// Gets the IcsCode entity through the query that RdbQueryLibrary builds for the customs
        /// status code.
        /// </summary>
        private static IcsCode GetIcsCodeFromString(string customsStatus,
            FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            return persistenceManager.GetEntity<IcsCode>(
                RdbQueryLibrary.GetIcsCodeFromCode(customsStatus));
        }

        /// <summary>
        /// Same pattern as the ICS lookup, here for the EntryRoute entity matching the route code.
        /// </summary>
        private static EntryRoute GetEntryRouteFromString(string route,
            FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            return persistenceManager.GetEntity<EntryRoute>(
                RdbQueryLibrary.GetEntryRouteFromCode(route));
        }

        /// <summary>
        /// Builds the query inline: the StatusOfExportEntry whose Code property equals status.
        /// </summary>
        private static StatusOfExportEntry GetEntryStatusFromString(string status,
            FensaFen.Persistence.PersistenceManager persistenceManager)
        {
            var query = new FensaFen.Persistence.Rdb.RdbQuery(typeof (StatusOfExportEntry),
                EntityPropertyDescriptors.StatusOfExportEntry.Code.Name, FensaFen.Persistence.EntityQueryOp.EQ,
                status);
            return persistenceManager.GetEntity<StatusOfExportEntry>(query);
        }

        /// <summary>
        /// Writes a CusresMessage's references into XML. Several element names differ from the
        /// report path, for example "entryNumber" instead of "entryReference" and "customsStatus"
        /// instead of "icsCode". The UCR part is written in full here, whereas
        /// SetDeclarationPartNumber trims its last character.
        /// </summary>
        internal static void HandleHeaderRffSegments(XElement header, CusresMessage message)
        {
            if (message.EntryReference != null)
            {
                XmlPopulator.PopulateElement(header, "entryNumber", "value",
                    message.EntryReference.Number);
                XmlPopulator.PopulateElement(header, "entryVersionNumber", "value",
                    message.EntryReference.VersionNumber);
            }
            if (message.MovementReference != null)
                XmlPopulator.PopulateElement(header, "movementReference", "value",
                    message.MovementReference.Number);
            if (message.EntryStatus != null)
            {
                XmlPopulator.PopulateElement(header, "customsStatus", "value",
                    message.EntryStatus.CustomsStatus);
                XmlPopulator.PopulateElement(header, "entryStatus", "value",
                    message.EntryStatus.EntryStatus);
                XmlPopulator.PopulateElement(header, "entryRoute", "value",
                    message.EntryStatus.Route);
            }
            if (message.DeclarationUcr != null)
            {
                XmlPopulator.PopulateElement(header, "declarationUcr", "value",
                    message.DeclarationUcr.Number);
                XmlPopulator.PopulateElement(header, "declarationUcrPartNumber", "value",
                    message.DeclarationUcr.Part);
            }
            if (message.MasterUcr != null)
            {
                XmlPopulator.PopulateElement(header, "masterUcr", "value", message.MasterUcr.Number);
            }
        }
    }
}
