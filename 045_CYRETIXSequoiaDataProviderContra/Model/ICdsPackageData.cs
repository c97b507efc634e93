#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The package.
    /// </summary>
    public interface ICdsPackageData
    {
        /// <summary>
        ///     The type.
        /// </summary>
        string Type { get; set; }

        /// <summary>
        ///     The number.
        /// </summary>
        int Number { get; set; }

        /// <summary>
        ///     The marks.
        /// </summary>
        string Marks { get; set; }

        /// <summary>
        ///     The order.
        /// </summary>
        int Order { get; set; }
    }
}
