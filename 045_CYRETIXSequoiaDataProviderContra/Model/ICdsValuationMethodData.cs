#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The valuation method.
    /// </summary>
    public interface ICdsValuationMethodData
    {
        /// <summary>
        ///     The valuation method id.
        /// </summary>
        Guid ValuationMethodId { get; set; }

        /// <summary>
        ///     The code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     The description.
        /// </summary>
        string Description { get; set; }
    }
}
