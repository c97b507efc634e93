using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The specific circumstance type.
    /// </summary>
    public interface ICdsSpecificCircumstanceTypeData
    {
        /// <summary>
        ///     The cds specific circumstance type id.
        /// </summary>
        Guid CdsSpecificCircumstanceTypeId { get; set; }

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
