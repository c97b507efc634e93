// Written for the build: the two-argument SetSupplementaryUnits that the commodity code editors and the favourites manager call
// when a commodity code changes and no quantities come with it; the supplementary units of the code are set, the quantities kept.
namespace CYRETIX.Sequoia.Client.Customs.UK
{
    using CYRETIX.Sequoia.Client.Interface.CustomsTariff;

    public static class CommoditySupplementaryUnitsSetterExtensions
    {
        public static void SetSupplementaryUnits(this ICommoditySupplementaryUnitsSetter setter, object item, string commodityCode)
        {
            setter.SetSupplementaryUnits(item, commodityCode, null, null);
        }
    }
}
