#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The goods location type.
    /// </summary>
    public interface ICdsGoodsLocationTypeData
    {
        /// <summary>
        ///     The goods location type id.
        /// </summary>
        Guid GoodsLocationTypeId { get; set; }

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
