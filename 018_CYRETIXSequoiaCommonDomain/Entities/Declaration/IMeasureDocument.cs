using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    /// <summary>
    /// Measure Document model
    /// </summary>
    public interface IMeasureDocument : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Cpc Measure Group
        /// </summary>
        ICpcMeasureGroupLookup CpcMeasureGroup { get; set; }

        /// <summary>
        /// Cpc Measure Type
        /// </summary>
        ICpcMeasureTypeLookup CpcMeasureType { get; set; }

        /// <summary>
        /// Tax Rate
        /// </summary>
        ITaxRateLookup TaxRate { get; set; }

        /// <summary>
        /// Preference Code
        /// </summary>
        IPreferenceCodeLookup PreferenceCode { get; set; }

        /// <summary>
        /// Measure Process Code
        /// </summary>
        IMeasureProcessCodeLookup MeasureProcessCode { get; set; }

        /// <summary>
        /// Description
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Is tariff measure
        /// </summary>
        bool IsTariffMeasure { get; set; }
    }
}
