/*
 * Declares one tariff measure. It holds descriptive strings, group, type and duty-type codes,
 * three flags for tariff, import and export, related countries, and nested conditions.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff
{
    public interface ICommodityMeasure : ISequoiaEntity
    {
        string Description { get; set; }

        string Participant { get; set; }

        string TaxType { get; set; }

        /// <summary>
        /// Duty and Quota are strings, so they hold the text as given rather than numeric amounts.
        /// </summary>
        string Duty { get; set; }

        string Quota { get; set; }

        string Notes { get; set; }

        string MeasureGroupCode { get; set; }

        string MeasureTypeCode { get; set; }

        string DutyTypeCode { get; set; }

        /// <summary>
        /// Three independent bools; nothing here stops IsImport and IsExport from both being true
        /// or both false.
        /// </summary>
        bool IsTariffMeasure { get; set; }

        bool IsImport { get; set; }

        bool IsExport { get; set; }

        IList<ICommodityMeasureCountry> RelatedCountries { get; set; }

        IList<ICommodityMeasureCondition> MeasureConditions { get; set; }
    }
}
