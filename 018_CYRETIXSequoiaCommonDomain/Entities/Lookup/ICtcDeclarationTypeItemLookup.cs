namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An CTC Declaration Type Item interface
    /// </summary>
    public interface ICtcDeclarationTypeItemLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CTC Declaration Type Item instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of an CTC Declaration Type Item instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }
    }
}
