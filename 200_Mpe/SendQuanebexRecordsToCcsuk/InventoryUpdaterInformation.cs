/*
 * Gathers what sending one inventory record needs, all during construction: it classifies the
 * record's subordinate records as houses or splits, decides whether splits need amending, and
 * builds a sender code from the record's badge and that badge's location. Classification runs
 * before the sender lookup, and the lookup throws when the record has no badge, so a constructed
 * instance always has a sender code. ProcessingInstruction starts as ProcessSuperiorRecords and is
 * the only property callers can change afterwards.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using Microsoft.Practices.Unity;
using System;
using System.Linq;
using System.Reflection;

namespace CYRETIX.Sequoia.Mpe.Quanebex.SendQuanebexRecordsToCcsuk {
    internal class InventoryUpdaterInformation {
        private readonly IUnityContainer m_UnityContainer;
       
        public IQuanebexInventory QuanebexInventory { get; private set; }
        public ICredential Credential { get; private set; }
        public bool HasHouses { get; private set; }
        public bool HasSplits { get; private set; }
        public bool SplitsRequireAmendment { get; private set; }
        public ProcessingInstruction ProcessingInstruction { get; set; }
        public string SenderCode { get; private set; }

        public InventoryUpdaterInformation(IUnityContainer unityContainer, IQuanebexInventory entity, ICredential userCredential) {
            m_UnityContainer = unityContainer;
            QuanebexInventory = entity;
            Credential = userCredential;
            ProcessingInstruction = ProcessingInstruction.ProcessSuperiorRecords;
            ConfigureFromEtfsEntity();
            GetSenderCode();
        }

        private void GetSenderCode() {
            // Failing here aborts the constructor, so no instance is produced for a record without
            // a badge.
            if (QuanebexInventory.BadgeId.HasValue == false) {
                Logger.Error("Unable to process this record as the ETFS inventory record does not have an associated badge code.");
                throw new InvalidOperationException("The ETFS Inventory record does not have a badge set.");
            }

            Logger.Debug(x => x.Message("Resolving lookup service"));
            var lookupService = m_UnityContainer.Resolve<ISequoiaEntityLookupServerService>();

            Logger.Debug(x => x.Message("Looking up badge code"));
            IBadgeLookup badge = lookupService.GetBadgeById(QuanebexInventory.BadgeId.Value);

            Logger.Debug(x => x.Message("Looking up badge code's location"));
            var location = lookupService.GetUnLocationById(badge.UnLocationId);

            // The port code comes first and the role is appended, so a port code "ABC" and role
            // "D" give "ABCD".
            SenderCode = location.IataPortCode + badge.Role;

            Logger.Debug(x => x.Message("ETFS Sender is [{0}]", SenderCode));
        }

        /// <summary>
        /// The logger is keyed on the declaring type, InventoryUpdaterInformation.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private void ConfigureFromEtfsEntity() {
            // With no subordinate records, HasHouses, HasSplits and SplitsRequireAmendment all
            // stay false.
            if (QuanebexInventory.SubordinateRecords.Any() == false) {
                return;
            }

            // Only the first subordinate is inspected; a null or empty split reference classes the
            // whole set as houses.
            if (string.IsNullOrEmpty(QuanebexInventory.SubordinateRecords[0].AirWaybillSplitReference)) {
                HasHouses = true;
                return;
            }

            HasSplits = true;

            // A change on the parent or on any subordinate forces amendment without looking at
            // statuses.
            if (QuanebexInventory.DataModified || QuanebexInventory.SubordinateRecords.Where(subordinate => subordinate.DataModified).Any()) {
                SplitsRequireAmendment = true;
                return;
            }

            var splitRecordAwaitingMessageSentStatus = new[] { new Guid("14DCD793-9F55-4A16-A27F-9CB500C01357"),
                new Guid("A44326E1-A4E7-46EC-B227-9CB500BF8976"), new Guid("2CC0E4E5-A50E-4C1B-B188-9CB500C01ACC") };

            // Otherwise amendment is needed only if some subordinate's status id is one of these
            // three fixed ids; subordinates with no status never count.
            SplitsRequireAmendment = QuanebexInventory.SubordinateRecords.Any(x => x.QuanebexInventoryStatusId.HasValue && splitRecordAwaitingMessageSentStatus.Contains(x.QuanebexInventoryStatusId.Value));
        }
    }
}
