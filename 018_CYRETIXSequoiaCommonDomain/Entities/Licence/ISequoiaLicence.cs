namespace CYRETIX.Sequoia.Common.Domain.Entities.Licence
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Interface for SequoiaLicence
    /// </summary>
    public interface ISequoiaLicence : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the issued date
        /// </summary>
        DateTime IssuedDate { get; set; }

        /// <summary>
        /// Gets or sets who the licence is issued by
        /// </summary>
        string IssuedBy { get; set; }

        /// <summary>
        /// Gets or sets who the licence is issued to
        /// </summary>
        string IssuedTo { get; set; }

        /// <summary>
        /// Gets or sets the expiry date
        /// </summary>
        DateTime ExpiryDate { get; set; }

        /// <summary>
        /// Gets or sets the organisation Id
        /// </summary>
        Guid OrganisationId { get; set; }

        /// <summary>
        /// Gets or sets the Module Names
        /// </summary>
        IList<string> ModuleNames { get; set; }
    }
}
