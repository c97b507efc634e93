using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="TransitGuarantee"/>.
    /// </summary>
    public interface ITransitGuarantee : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the guarantee reference.
        /// </summary>
        /// <value>
        /// The guarantee reference.
        /// </value>
        string GuaranteeReference { get; set; }

        /// <summary>
        /// Gets or sets the valid from date.
        /// </summary>
        /// <value>
        /// The valid from date.
        /// </value>
        DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the valid to date.
        /// </summary>
        /// <value>
        /// The valid to date.
        /// </value>
        Nullable<DateTime> ValidTo { get; set; }

        /// <summary>
        /// Gets or sets the assigned amounts.
        /// </summary>
        /// <value>
        /// The assigned amounts.
        /// </value>
        IList<ITransitGuaranteeAmount> Amounts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether assigning this guarantee to a Trader
        /// should result in it being added to created NCTS declarations.
        /// </summary>
        /// <value>
        ///     The AddGuaranteeToNctsDeclarationValue
        /// </value>
        bool AddGuaranteeToNctsDeclaration { get; set; }

        /// <summary>
        /// Gets or sets the profile description.
        /// </summary>
        /// <value>
        /// The profile description.
        /// </value>
        string ProfileDescription { get; set; }
    }
}
