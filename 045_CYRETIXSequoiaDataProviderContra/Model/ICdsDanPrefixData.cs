namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds dan prefix data interface.
    /// </summary>
    public interface ICdsDanPrefixData
    {
        /// <summary>
        ///     Gets or sets the dan prefix id.
        /// </summary>
        Guid DanPrefixId { get; set; }

        /// <summary>
        ///     Gets or sets the code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     Gets or sets the description.
        /// </summary>
        string Description { get; set; }
    }
}
