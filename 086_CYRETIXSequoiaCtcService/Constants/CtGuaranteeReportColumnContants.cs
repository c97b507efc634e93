/*
 * Fixed header text for each column of the CT guarantee report, one string constant per column.
 */
namespace CYRETIX.Sequoia.CtcService.Constants
{
    public static class CtGuaranteeReportColumnContants
    {
        public const string IntoTransitDate = "Into Transit Date";
        public const string WriteOffDate = "Write Off Date";
        public const string GuaranteeReference = "Guarantee Reference";
        /// <summary>
        /// These two reference-number columns use short headers, unlike the spelled-out wording of
        /// the other columns.
        /// </summary>
        public const string MovementReferenceNumber = "MRN";
        public const string LocalReferenceNumber = "LRN";
        public const string CommodityCode = "Commodity Code";
        public const string GoodsDescription = "Goods Description";
        public const string ValueOfGoods = "Value of Goods";
        public const string PotentialDuty = "Potential Duty";
        public const string PotentialVat = "Potential VAT";
        public const string PotentialOther = "Potential Other";
        public const string TotalPotentialLiability = "Total Potential Liability";
        public const string Status = "Status";
        public const string GrossMass = "Gross Mass";
    }
}
