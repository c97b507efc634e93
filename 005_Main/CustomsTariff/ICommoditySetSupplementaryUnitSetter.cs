namespace CYRETIX.Sequoia.Client.Interface.CustomsTariff
{
    public interface ICommoditySupplementaryUnitsSetter
    {
        /// <summary>
        /// Sets the supplementary units on a given CC dataset item.
        /// </summary>
        /// <param name="item">The cc dataset item.</param>
        /// <param name="commodityCode">The commodity code.</param>
        /// <param name="quantity">The quantity.</param>
        /// <param name="thirdQuantity">The third quantity.</param>
        void SetSupplementaryUnits(object item, string commodityCode, decimal? quantity, decimal? thirdQuantity);

        /// <summary>
        /// Checks a commoddity code is a valid commodity code.
        /// </summary>
        /// <param name="commodityCode">The commodity code to check.</param>
        /// <returns>true if <paramref name="commodityCode" /> is a valid CC commodity code.</returns>
        bool IsValidCommodityCode(string commodityCode);
    }
}
