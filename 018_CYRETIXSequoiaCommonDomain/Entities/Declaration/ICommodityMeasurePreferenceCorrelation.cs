/*
 * Links one commodity measure to one measure preference correlation, taking the measure type from
 * the CustomsTariff namespace.
 */
namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsTariff;

    public interface ICommodityMeasurePreferenceCorrelation : ISequoiaEntity, IUniqueIdentifier
    {
        ICommodityMeasure CommodityMeasure { get; set; }

        IMeasurePreferenceCorrelation MeasurePreferenceCorrelation { get; set; }
    }
}
