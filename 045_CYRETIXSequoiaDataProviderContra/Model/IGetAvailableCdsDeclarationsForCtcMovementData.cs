using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the Get Available Cds Declarations for ctc movement.
    /// </summary>
    public interface IGetAvailableCdsDeclarationsForCtcMovementData
    {
        /// <summary>
        /// Gets or sets the declarations.
        /// </summary>
        /// <value>The declarations.</value>
        IList<ICdsDeclarationsForCtcMovementData> CdsDeclarations { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is last page.
        /// </summary>
        /// <value><c>true</c> if this instance is last page; otherwise, <c>false</c>.</value>
        bool IsLastPage { get; set; }
    }

}
