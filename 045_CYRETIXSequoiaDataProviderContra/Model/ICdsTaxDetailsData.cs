#region

using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The cds tax details.
    /// </summary>
    public interface ICdsTaxDetailsData
    {
        /// <summary>
        ///     The header level tax.
        /// </summary>
        IList<ICdsHeaderLevelTaxData> HeaderLevelTax { get; set; }

        /// <summary>
        ///     The item level tax.
        /// </summary>
        IList<ICdsItemLevelTaxData> ItemLevelTax { get; set; }

        /// <summary>
        ///     The tax status.
        /// </summary>
        ICdsTaxStatusData TaxStatus { get; set; }

        /// <summary>
        ///     The deferment details.
        /// </summary>
        ICdsDefermentDetailsData DefermentDetails { get; set; }

        /// <summary>
        ///     The pva.
        /// </summary>
        bool? IsPva { get; set; }
    }
}
