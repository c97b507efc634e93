/*
 * Manages FHL and FWB addresses, each kept per carrier code. The two groups have the same shape:
 * get, add, update and delete by carrier code.
 */
namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface ICcsukAddressBookProvider
    {
        #region FHL Address

        /// <summary>
        /// Add, update and delete for the same carrier code go with this lookup.
        /// </summary>
        string GetFhlAddress(string carrierCode);

        void AddFhlAddress(string carrierCode, string fhlAddress);

        void UpdateFhlAddress(string carrierCode, string fhlAddress);

        void DeleteFhlAddress(string carrierCode);

        #endregion

        #region FWB Address

        string GetFwbAddress(string carrierCode);

        void AddFwbAddress(string carrierCode, string fwbAddress);

        void UpdateFwbAddress(string carrierCode, string fwbAddress);

        void DeleteFwbAddress(string carrierCode);

        #endregion
    }
}
