namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    using System;
    using CYRETIX.Sequoia.Common.Domain.Enum;

    /// <summary>
    /// An CTC Data Element Condition Lookup interface
    /// </summary>
    public interface ICtcDataElementConditionLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Xpath of an CTC Data Element Condition instance
        /// </summary>
        string Xpath { get; set; }

        /// <summary>
        /// Gets or sets the Condition of an CTC Data Element Condition instance
        /// </summary>
        CtcDataElementCondition Condition { get; set; }

        /// <summary>
        /// Gets or sets the start date of the validation period of the instance
        /// </summary>
        DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the end date of the validation period of the instance
        /// </summary>
        DateTime? ValidTo { get; set; }
    }
}
