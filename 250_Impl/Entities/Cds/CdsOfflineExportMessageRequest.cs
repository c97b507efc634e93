namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;

    /// <summary>
    /// CDS Offline Export Message Request.
    /// </summary>
    public class CdsOfflineExportMessageRequest : ICdsOfflineExportMessageRequest
    {
        #region ICdsOfflineExportMessageRequest Members

        /// <summary>
        /// Gets or sets the Id.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets or sets Parent.
        /// </summary>
        public Domain.Entities.ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Gets or sets DeclarationUcr.
        /// </summary>
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// Gets or sets MasterUcr.
        /// </summary>
        public string MasterUcr { get; set; }
        #endregion
    }
}
