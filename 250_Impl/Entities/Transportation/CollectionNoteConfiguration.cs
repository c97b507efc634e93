using System;

using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Contains the configuration settings used to print collection notes requested in Sequoia
    /// </summary>
    public class CollectionNoteConfiguration : ICollectionNoteConfiguration
    {
        #region ICollectionNoteConfiguration members

        /// <summary>
        /// The bytes representing the content of the header (logo) image
        /// </summary>
        public byte[] HeaderContent  { get; set; }

        /// <summary>
        /// The bytes representing the content of the footer image
        /// </summary>
        public byte[] FooterContent { get; set; }

        /// <summary>
        /// Whether or not the trading conditions should be included
        /// </summary>
        public bool IncludeTradingConditions { get; set; }

        /// <summary>
        /// Whether or not the driver's identity photo should be included
        /// </summary>
        public bool IncludeDriverPhoto { get; set; }

        /// <summary>
        /// Whether or not consignee details should be suppressed
        /// </summary>
        public bool SuppressConsigneeDetails { get; set; }

        /// <summary>
        /// Whether or not shipper details should be suppressed
        /// </summary>
        public bool SuppressShipperDetails { get; set; }


        #endregion

        #region ISequoiaEntity members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }
        #endregion
    }
}
