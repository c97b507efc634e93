#region


#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The tax status.
    /// </summary>
    public interface ICdsTaxStatusData
    {
        /// <summary>
        ///     The tax status code.
        /// </summary>
        string TaxStatusCode { get; set; }

        /// <summary>
        ///     The tax status description.
        /// </summary>
        string TaxStatusDescription { get; set; }
    }
}
