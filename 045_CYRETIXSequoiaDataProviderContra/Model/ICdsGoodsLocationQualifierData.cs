#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The goods location qualifier.
    /// </summary>
    public interface ICdsGoodsLocationQualifierData
    {
        /// <summary>
        ///     The cds goods location qualifier id.
        /// </summary>
        Guid CdsGoodsLocationQualifierId { get; set; }

        /// <summary>
        ///     The code.
        /// </summary>
        string Code { get; set; }

        /// <summary>
        ///     The description.
        /// </summary>
        string Description { get; set; }

        /// <summary>
        ///     The is active.
        /// </summary>
        bool IsActive { get; set; }
    }
}
