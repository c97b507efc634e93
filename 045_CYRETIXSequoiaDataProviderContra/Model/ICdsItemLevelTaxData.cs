#region

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The item level tax.
    /// </summary>
    public interface ICdsItemLevelTaxData
    {
        /// <summary>
        ///     The item number.
        /// </summary>
        int ItemNumber { get; set; }

        /// <summary>
        ///     The duty vat.
        /// </summary>
        IList<ICdsMessageDutyVatData> DutyVat { get; set; }
    }
}
