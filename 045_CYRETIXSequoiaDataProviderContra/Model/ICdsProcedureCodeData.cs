#region


#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The procedure code.
    /// </summary>
    public interface ICdsProcedureCodeData
    {
        /// <summary>
        ///     The code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     The order.
        /// </summary>
        int Order { get; set; }
    }
}
