/*
 * Declares private auto-properties on the partial QuanebexInventory class, so only the class's own
 * code, including its other partial parts, can read or set them.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    public partial class QuanebexInventory : IQuanebexInventory
    {
        /// <summary>
        /// Nullable, so a missing weight is null rather than zero.
        /// </summary>
        private int? QUANEBEXWeight { get; set; }

        private Boolean KofaxIntercepted { get; set; }

        private Boolean KofaxScanned { get; set; }

        private int TranshipNo { get; set; }

        private DateTime? DateIssue { get; set; }

        private string CarrierCode { get; set; }

        private Boolean SelfPropel { get; set; }

        /// <summary>
        /// Starts as null because no list is created here, so one must be assigned before items are
        /// added.
        /// </summary>
        private IList<IQuanebexInventory> QuanebexInventories { get; set; }

        private IList<IQuanebexReleaseNote> QuanebexReleaseNotes { get; set; }

        private DateTime? StorageApprovedDate { get; set; }

        /// <summary>
        /// Not nullable, so it reads as DateTime.MinValue until set, unlike the nullable
        /// LockTimeStamp.
        /// </summary>
        private DateTime QueueTimeStamp { get; set; }

        /// <summary>
        /// Reads as Guid.Empty until assigned, whereas LockIndex starts as null.
        /// </summary>
        private Guid QueueIndex { get; set; }

        private DateTime? LockTimeStamp { get; set; }

        private Guid? LockIndex { get; set; }

        private bool IsPriority { get; set; }

        private IShedLookup Shed { get; set; }

        private IList<string> HouseNoList { get; set; }

        private string AllNumbers { get; set; }

        private string NumberTypes { get; set; }
    }
}
