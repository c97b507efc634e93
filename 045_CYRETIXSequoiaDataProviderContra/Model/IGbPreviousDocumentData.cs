using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the gb previous document.
    /// </summary>
    public interface IGbPreviousDocumentData
    {
        /// <summary>
        /// Gets or sets the previous document identifier.
        /// </summary>
        /// <value>The previous document identifier.</value>
        Guid PreviousDocumentId { get; set; }
        /// <summary>
        ///  Gets or sets the ItemId.
        /// </summary>
        /// <value>The ItemId.</value>
        Guid ItemId { get; set; }
        /// <summary>
        /// Gets or sets the type identifier.
        /// </summary>
        /// <value>The type identifier.</value>
        Guid TypeId { get; set; }
        /// <summary>
        /// Gets or sets the class identifier.
        /// </summary>
        /// <value>The class identifier.</value>
        Guid ClassId { get; set; }
        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>The reference.</value>
        string Reference { get; set; }
    }
}
