namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CTC.PotentialDutyAndVat
{
    public interface IPotentialDutyAndVatCalculator
    {
        /// <summary>
        /// Calculates the Potential duty and vat.
        /// </summary>
        /// <param name="commodityCode">The commodity code.</param>
        /// <param name="amount">The amount.</param>
        DutyVatCalculation CalculatePotentialDutyAndVatForCommodity(string commodityCode, decimal? amount);
    }
}
