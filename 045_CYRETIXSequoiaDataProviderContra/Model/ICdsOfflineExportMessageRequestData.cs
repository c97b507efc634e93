#region


#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The Export declaration Message Request.
    /// </summary>
    public interface ICdsOfflineExportMessageRequestData
    {
        /// <summary>
        /// The DeclarationUcr of the declaration.
        /// </summary>
        string DeclarationUcr { get; set; }

        /// <summary>
        /// The MasterUcr of the declaration.
        /// </summary>
        string MasterUcr { get; set; }
    }
}
