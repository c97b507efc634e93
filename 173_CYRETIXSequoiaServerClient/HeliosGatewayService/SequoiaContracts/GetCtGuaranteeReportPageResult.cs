/*
 * One page of a guarantee report, built as a tree. The page holds movements, each movement holds
 * declarations with a guarantee reference, and each declaration holds goods items with their
 * amounts.
 */
namespace CYRETIX.Sequoia.Server.Client.HeliosGatewayService.SequoiaContracts
{
    using System;
    using System.Collections.Generic;
    using HeliosResponse;

    public class GetCtGuaranteeReportPageResult : HeliosResponseBase
    {
        public Guid ReportId { get; set; }

        public List<CtGuaranteeReportMovementData> Movements { get; set; }

        /// <summary>
        /// A nullable Guid, unlike the string token in FindPageResult.
        /// </summary>
        public Guid? NextPageToken { get; set; }

        public bool IsLastPage { get; set; }
    }

    public class CtGuaranteeReportMovementData
    {
        public string LocalReferenceNumber { get; set; }

        public string MovementReferenceNumber { get; set; }

        public DateTime? IntoTransitDate { get; set; }

        public DateTime? WriteOffDate { get; set; }

        /// <summary>
        /// None of the report's lists are initialised, so an absent array leaves null.
        /// </summary>
        public List<CtGuaranteeReportDeclarationData> Declarations { get; set; }
    }

    public class CtGuaranteeReportDeclarationData
    {
        public string GuaranteeReference { get; set; }

        public List<CtGuaranteeReportItemData> Items { get; set; }
    }

    public class CtGuaranteeReportItemData
    {
        public string CommodityCode { get; set; }

        public string GoodsDescription { get; set; }

        /// <summary>
        /// All item amounts are nullable decimals, so a missing value stays null rather than
        /// becoming zero.
        /// </summary>
        public decimal? GrossMass { get; set; }

        public decimal? ValueOfGoods { get; set; }

        public decimal? PotentialDuty { get; set; }

        public decimal? PotentialVat { get; set; }

        public decimal? PotentialOther { get; set; }

        public decimal? PotentialGuaranteeAmount { get; set; }
    }
}
