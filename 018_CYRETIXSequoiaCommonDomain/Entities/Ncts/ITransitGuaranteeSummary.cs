using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="TransitGuaranteeSummary"/>.
    /// </summary>
    public interface ITransitGuaranteeSummary  : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the guarantee reference.
        /// </summary>
        /// <value>
        /// The guarantee reference.
        /// </value>
        string GuaranteeReference { get; set; }

        /// <summary>
        /// Gets or sets the profile description.
        /// </summary>
        /// <value>
        /// The profile description.
        /// </value>
        string ProfileDescription { get; set; }

        /// <summary>
        /// Gets or sets the valid from.
        /// </summary>
        /// <value>
        /// The valid from.
        /// </value>
        DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the valid to.
        /// </summary>
        /// <value>
        /// The valid to.
        /// </value>
        Nullable<DateTime> ValidTo { get; set; }
    }
}
