namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CDs Notification Message Errors.
    /// </summary>
    public class CdsNotificationMessageErrors : ICdsNotificationMessageErrors
    {
        #region ICdsNotificationMessageErrors Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets AdditionalInformationGroups.
        /// </summary>
        public IList<ICdsNotificationMessageAdditionalInformationGroup> AdditionalInformationGroups { get; set; }

        /// <summary>
        /// Gets or sets Results.
        /// </summary>
        public IList<ICdsNotificationMessageErrors> Results { get; set; }

        /// <summary>
        /// Gets or sets Item.
        /// </summary>
        public int Item { get; set; }

        /// <summary>
        /// Gets or sets Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets Code.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets Message.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// Gets or sets Type.
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets Category.
        /// </summary>
        public string Category { get; set; }

        #endregion
    }
}
