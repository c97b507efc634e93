namespace CYRETIX.Sequoia.Client.Interface.CustomsTariff
{
    /// <summary>
    /// Abstracts the service client away from plug-ins.
    /// </summary>
    public interface ICustomsTariffServiceClientProxyFacade
    {
        /// <summary>
        /// Gets the supplementary units for a commodity code.
        /// </summary>
        /// <param name="commodityCode">The commodity code.</param>
        /// <returns>An array of strings representing the supplementary units.</returns>
        string[] GetCommoditySupplementaryUnits(string commodityCode);

        /// <summary>
        /// Test if a given commodity code is a valid CC commodity.
        /// </summary>
        /// <param name="commodityCode">The commodity code.</param>
        /// <returns>True if <paramref name="commodityCode"/> is a valid CC commodity code, false if not.</returns>
        bool IsValidCommodityCode(string commodityCode);
    }
}
