namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CdsNotification Message Additional Information Group.
    /// </summary>
    public class CdsNotificationMessageAdditionalInformationGroup : ICdsNotificationMessageAdditionalInformationGroup
    {
        #region ICdsNotificationMessageAdditionalInformationGroup Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public System.Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets AdditionalInformation.
        /// </summary>
        public IList<ICdsNotificationMessageAdditionalInformation> AdditionalInformation { get; set; }

        #endregion
    }
}
