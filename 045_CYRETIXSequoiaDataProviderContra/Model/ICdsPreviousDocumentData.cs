#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The previous document.
    /// </summary>
    public interface ICdsPreviousDocumentData
    {
        /// <summary>
        ///     The category.
        /// </summary>
        string Category { get; set; }

        /// <summary>
        ///     The type.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        ///     The reference.
        /// </summary>
        string Reference { get; set; }

        /// <summary>
        ///     The identifier.
        /// </summary>
        string Identifier { get; set; }

        /// <summary>
        ///     The order.
        /// </summary>
        int Order { get; set; }
    }
}
