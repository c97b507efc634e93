/*
 * Names the kinds of FWB rate line description: None is 0, and the eight kinds are numbered 1 to
 * 8.
 */
namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum FwbRateLineDescription
    {
        None = 0,
        GoodsDescription = 1,
        Consolidation = 2,
        Dimensions = 3,
        Volume = 4,
        UldNumber = 5,
        ShippersLoadAndCount = 6,
        HarmonisedCommodityCode = 7,
        CountryOfOriginOfGoods = 8
    }
}
