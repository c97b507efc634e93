namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// NctsTransitGuaranteeData DataProvider contract class
    /// </summary>
    public interface INctsTransitGuaranteeData
    {
        /// <summary>
        /// Gets or sets the TransitGuaranteeId
        /// </summary>
        Guid TransitGuaranteeId { get; set; }

        /// <summary>
        /// Gets or sets the GuaranteeReference
        /// </summary>
        string GuaranteeReference { get; set; }

        /// <summary>
        /// Gets or sets the ValidFrom
        /// </summary>
        DateTime ValidFrom { get; set; }

        /// <summary>
        /// Gets or sets the ValidTo
        /// </summary>
        DateTime? ValidTo { get; set; }

        /// <summary>
        /// Gets or sets the AddGuaranteeToNctsDeclaration
        /// </summary>
        bool AddGuaranteeToNctsDeclaration { get; set; }

        /// <summary>
        /// Gets or sets values for the TransitGuaranteeAmounts
        /// </summary>
        IList<INctsTransitGuaranteeAmountData> TransitGuaranteeAmounts { get; set; }
    }
}
