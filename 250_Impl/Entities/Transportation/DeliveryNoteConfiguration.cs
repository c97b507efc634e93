/*
 * Holds delivery note layout settings, with no logic. These are header, footer and extra content
 * as byte arrays, plus four boolean switches that are false by default.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    public class DeliveryNoteConfiguration : IDeliveryNoteConfiguration
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// Each byte array property is null when unset and keeps the exact array reference it is
        /// given.
        /// </summary>
        public byte[] HeaderContent { get; set; }
        public byte[] FooterContent { get; set; }
        public byte[] ExtraContent { get; set; }
        public bool IncludeTradingConditions { get; set; }
        public bool IncludeDriverPhoto { get; set; }
        public bool SuppressConsigneeDetails { get; set; }
        public bool SuppressShipperDetails { get; set; }
    }
}
