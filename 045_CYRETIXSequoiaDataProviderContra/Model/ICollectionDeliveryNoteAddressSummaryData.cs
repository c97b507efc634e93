#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The Collection delivery note address summary data interface.
    /// </summary>
    public interface ICollectionDeliveryNoteAddressSummaryData
    {
        /// <summary>
        ///     The primary key.
        /// </summary>
        Guid PrimaryKey { get; set; }

        /// <summary>
        ///     The name.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        ///     The code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     The EORI.
        /// </summary>
        string Eori { get; set; }
    }
}
