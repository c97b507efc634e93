namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;

    /// <summary>
    /// An CTC Additional Reference type Lookup interface
    /// </summary>
    public interface ICtcAdditionalReferenceTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code of an CTC Additional Reference type instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description of an CTC Additional Reference type instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }
    }
}
