using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the clarification queries.
    /// </summary>
    public interface IIcsClarificationQueryData
    {
        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        string Reference { get; set; }
        /// <summary>
        /// Gets or sets the additional information.
        /// </summary>
        /// <value>The additional information.</value>
        IList<IIcsClarificationQueryAdditionalInformationData> AdditionalInformation { get; set; }
    }
}
