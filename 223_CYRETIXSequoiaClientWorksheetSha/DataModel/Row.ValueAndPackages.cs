/*
 * Declares the Row's mass, quantity, price and value, valuation, duty and VAT, and package fields
 * as auto-properties, each marked IgnoreDirtyData. Numeric amounts are nullable decimals and the
 * package count is a nullable int, so an unset value stays null rather than zero. Rates such as
 * DutyRate and VatRate are held as strings, not numbers. None of these carry
 * DelegateToDevforceEntity, unlike the IWorksheetRow members in Row.cs.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.DataModel
{
    using CYRETIX.Common;
    using CYRETIX.Sequoia.Common.AopPatterns.Common;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Client.Infrastructure;
    using CYRETIX.Sequoia.Common.Query;
    using CYRETIX.Sequoia.Client.Infrastructure.DevForce;
    using CYRETIX.Sequoia.Client.Infrastructure.Services;
    using CYRETIX.Sequoia.Client.Service.Contracts;
    using CYRETIX.Sequoia.BusinessObjectModel;
    using CYRETIX.Sequoia.Client.Data.Contracts;
    using CYRETIX.Sequoia.Common.AopPatterns.TrackingLogic;
    using Omu.ValueInjecter;
    using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder.UnboundLookup;
    using Microsoft.Practices.Unity;

    /// <summary>
    /// Class for Row entity.
    /// </summary>
    public partial class Row : IHasDirtyData
    {
        #region Sequoia members

        #region Sequoia properties

        [IgnoreDirtyData]
        public decimal? ItemNetMass { get; set; }

        [IgnoreDirtyData]
        public string QuotaOrderNumber { get; set; }

        [IgnoreDirtyData]
        public decimal? Quantity { get; set; }

        [IgnoreDirtyData]
        public string Currency { get; set; }

        /// <summary>
        /// This part does not compute TotalValue from Quantity and UnitPrice; the three are
        /// separate auto-properties.
        /// </summary>
        [IgnoreDirtyData]
        public decimal? UnitPrice { get; set; }

        [IgnoreDirtyData]
        public decimal? TotalValue { get; set; }

        [IgnoreDirtyData]
        public string ValuationMethodCode { get; set; }

        [IgnoreDirtyData]
        public decimal? ItemThirdQuantity { get; set; }

        [IgnoreDirtyData]
        public string ValuationAdjustmentCode { get; set; }

        [IgnoreDirtyData]
        public decimal? ValuationAdjustmentPercentage { get; set; }

        [IgnoreDirtyData]
        public decimal? ItemStatisticalValue { get; set; }

        [IgnoreDirtyData]
        public string UnDangerousGoodsCode { get; set; }

        [IgnoreDirtyData]
        public string DutyType { get; set; }

        /// <summary>
        /// DutyRate and VatRate are strings, so any arithmetic on them needs parsing first.
        /// </summary>
        [IgnoreDirtyData]
        public string DutyRate { get; set; }

        [IgnoreDirtyData]
        public string VatRate { get; set; }

        /// <summary>
        /// PackagesNumberOf is the only int here, and a null count is distinct from an explicit 0.
        /// </summary>
        [IgnoreDirtyData]
        public int? PackagesNumberOf { get; set; }

        [IgnoreDirtyData]
        public string PackageKind { get; set; }

        [IgnoreDirtyData]
        public string PackagesMarksAndNumbers { get; set; }

        #endregion
        #endregion
    }
}
