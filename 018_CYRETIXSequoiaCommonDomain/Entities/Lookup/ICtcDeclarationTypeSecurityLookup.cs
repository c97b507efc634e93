namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An CTC Declaration Type Security interface
    /// </summary>
    public interface ICtcDeclarationTypeSecurityLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CTC Declaration Type Security lookup instance
        /// </summary>
        int Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CTC Declaration Type Security lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }
    }
}
