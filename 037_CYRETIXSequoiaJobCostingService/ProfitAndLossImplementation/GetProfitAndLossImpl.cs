/*
 * Computes profit and loss figures for job costing summary rows. GetProfitAndLossRecords loads the
 * rows from the data provider and drops those without a Type or Mode. For each remaining row it
 * loads the charge lines, picks out the accruals, actual costs and sales whose status ids are in
 * fixed lists, and writes their GBP totals onto the row. It then sets ProfitLoss to sales minus
 * accruals and actual costs, leaving out lines whose charge code lookup is flagged as excluded
 * from profit and loss. The rows are changed in place and the same list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.ProfitAndLossImplementation
{
    /// <summary>
    /// Uses the data provider for rows and charge lines and the lookup service for charge codes; it
    /// holds no state beyond those two references.
    /// </summary>
    internal class GetProfitAndLossImpl
    {
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly ISequoiaEntityLookupService m_LookupService;

        /// <summary>
        /// Compared with IAccrualData.ApportionmentMode, which holds the enum as an int; any
        /// nonzero value counts as apportioned.
        /// </summary>
        private int NotApportioned
        {
            get
            {
                // As this enum is defined in Common Domain, we get different mode because of the ways WCF generates Enums
                // When the enum has none value defined, we can compare the integer 0 with the allocation methods
                // it works for this enum, however in all other situation, it is better to avoid comparing integer with Enums
                return 0;
            }
        }

        public GetProfitAndLossImpl(IJobCostingDataProvider jobCostingDataProvider, ISequoiaEntityLookupService lookupService)
        {
            m_JobCostingDataProvider = jobCostingDataProvider;
            m_LookupService = lookupService;
        }

        /// <summary>
        /// Makes one GetChargeLines call per row, plus one charge code lookup per counted sale,
        /// accrual and actual cost line, so the number of calls grows with both the row count and
        /// the line count.
        /// </summary>
        public IList<IProfitAndLossSummaryData> GetProfitAndLossRecords(ISequoiaQuery sequoiaQuery,
                                                                        DateTime? latestCreatedOn)
        {
            // Rows with a null or empty Type or Mode are removed before any calculation and are
            // not returned.
            IList<IProfitAndLossSummaryData> profitAndLossSummaryDataList =
                m_JobCostingDataProvider.GetProfitAndLossRecords(sequoiaQuery, latestCreatedOn)
                .Where(x => !string.IsNullOrEmpty(x.Type) && !string.IsNullOrEmpty(x.Mode))
                .ToList();

            foreach (IProfitAndLossSummaryData item in
                profitAndLossSummaryDataList)
            {
                IList<IChargeLineData> chargeLines =
                    m_JobCostingDataProvider.GetChargeLines(item.JobCostingHeaderId);

                // A row whose charge line list is null or empty keeps whatever totals and
                // ProfitLoss the data provider gave it.
                if (chargeLines != null && chargeLines.Any())
                {
                    // Each total stays 0 when no line of its kind matches.
                    decimal accruals = 0;
                    decimal actualCosts = 0;
                    decimal outstandingSale = 0;
                    // Below, an accrual counts when its status id is one of four listed ids and it
                    // has either no actual cost or one whose status differs from one listed id. An
                    // actual cost counts when its status is one of three listed ids. Sales are
                    // split by SaleStatusId into three outstanding ids and two invoiced ids, and
                    // lines without SaleData fall into neither sale list.
                    decimal invoicedSale = 0;

                    // Get Profit and loss accruals and either populate charge lines reference data related to accrual if required by from data provider
                    // OR filter charge lines and return only accrual profit and loss data for type accrual as this will indicate that the accrual doesnt have corrosponding charge line
                    List<IAccrualData> accrualsList = GetProfitAndLossAccrualDataToIncludeInReport(chargeLines);

                    // Get all profit loss accrual list
                    List<IAccrualData> pAndLAccrualsList =
                        accrualsList.Where(
                            x =>
                            (x.AccrualStatusId == new Guid("816D0C04-DC89-4BA8-9116-FC44201050CA"/*Checked*/) ||
                            x.AccrualStatusId == new Guid("D19194FC-FBDC-45BE-BA06-DC4BD3DC538A"/*Authorised*/) ||
                            x.AccrualStatusId == new Guid("C7F411D0-CC2A-4B15-AF3F-CE3CEED357E1"/*Reconciled*/) ||
                            x.AccrualStatusId == new Guid("4B1F265E-A1F1-4594-A8AC-A7B94E2E540D"/*Invoiced*/)) &&
                            (x.ActualCostData == null ||
                             x.ActualCostData.ActualCostStatusId !=
                             new Guid("EF816794-DDD3-4733-8520-6E81FE631EF5"/*Exported*/)))
                        .ToList();

                    // Get all profit loss actual cost list
                    List<IAccrualData> pAndLActualCostsList =
                        accrualsList.Where(
                            x =>
                            x.ActualCostData != null &&
                            (x.ActualCostData.ActualCostStatusId == new Guid("2BAB93CA-618E-4AF4-89E8-B328A0E188B5"/*Reconciled*/) ||
                            x.ActualCostData.ActualCostStatusId == new Guid("EF816794-DDD3-4733-8520-6E81FE631EF5"/*Exported*/) ||
                            x.ActualCostData.ActualCostStatusId == new Guid("6071A18D-50A7-4AE9-9DDF-D2B7B65557FA"/*Posted*/)))
                        .ToList();

                    // Get All Involved Charge Item in Approved for Invoicing Status
                    List<IChargeLineData> unInvoicedSales =
                        chargeLines
                        .Select(x => (IChargeLineData)x)
                        .Where(x => x.SaleData != null &&
                                    (x.SaleData.SaleStatusId ==
                                     new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187"/*Approved_For_Invoicing*/) ||
                                     x.SaleData.SaleStatusId == new Guid("67B30278-927A-4E64-B771-03194D8FAC67"/*For_Invoicing*/) ||
                                     x.SaleData.SaleStatusId == new Guid("DCFDB6DE-5953-4A9C-9FB7-F798C8135A78"/*On_Hold*/)))
                        .ToList();

                    // Get All Involved Charge Item in Invoiced Status
                    List<IChargeLineData> invoicedSales =
                        chargeLines
                            .Select(x => (IChargeLineData)x)
                        .Where(x => x.SaleData != null &&
                                    (x.SaleData.SaleStatusId ==
                                     new Guid("8862EC83-4A1E-43E7-92F3-88B98E59DA9E"/*Invoiced*/) ||
                                     x.SaleData.SaleStatusId == new Guid("D963EEC6-3BA2-4584-AAB9-93B63A4D78C1"/*Imported*/)))
                        .ToList();

                    if (pAndLAccrualsList.Any())
                    {
                        accruals = pAndLAccrualsList.Sum(x => x.AccrualInGbp);
                    }

                    if (pAndLActualCostsList.Any())
                    {
                        // Uses the GbpAmount of the attached actual cost, not the accrual's own
                        // AccrualInGbp.
                        actualCosts = pAndLActualCostsList.Sum(x => x.ActualCostData.GbpAmount);
                    }

                    if (unInvoicedSales.Any())
                    {
                        outstandingSale = unInvoicedSales.Sum(x => x.SaleData.SaleInGbp);
                    }

                    if (invoicedSales.Any())
                    {
                        invoicedSale = invoicedSales.Sum(x => x.SaleData.SaleInGbp);
                    }

                    // These four totals include every matching line regardless of charge code;
                    // only ProfitLoss, set next, leaves out excluded charge codes. For example,
                    // invoiced 1000, outstanding 200, accruals 300 and actual costs 150, none
                    // excluded, give a ProfitLoss of 1000 + 200 - 300 - 150 = 750. If the charge
                    // code on the 300 accrual were excluded, Accruals would still be 300 but
                    // ProfitLoss would be 1050.
                    item.Accruals = accruals;
                    item.ActualCosts = actualCosts;
                    item.OutstandingSales = outstandingSale;
                    item.InvoicedSales = invoicedSale;

                    // Get unchecked accruals report and remove rows where charge code is excluded from profit and pass to calculation as pAndLAccrualsList and pAndLActualCostsList already there which is for all status types
                    // Profit Loss = (Invoiced sale, outstanding sale, exclude any which are for Charge code that is excluded from profit and loss)
                    // - (Accruals and acutals, exclude any lines which are for a charge code that is excluded from Profit and Loss)
                    item.ProfitLoss =
                        GetSaleInGbpValueForProfitAndLossExcludingWhereChargeCodeIsExcludedFromProfitLoss(invoicedSales) +
                        GetSaleInGbpValueForProfitAndLossExcludingWhereChargeCodeIsExcludedFromProfitLoss(unInvoicedSales) -
                        GetAccrualValueForProfitAndLossWhereChargeCodeIsExcludedFromProfitLoss(pAndLAccrualsList, chargeLines) -
                        GetActualCostValueForProfitAndLossWhereChargeCodeIsExcludedFromProfitLoss(pAndLActualCostsList, chargeLines);
                }
            }

            return profitAndLossSummaryDataList;
        }

        #region Profit and Loss Calculation section

        /// <summary>
        /// Looks up each line's charge code one at a time and sums SaleInGbp over lines whose
        /// charge code is not flagged IsExcludedFromProfitLoss. The callers pass only lines that
        /// have SaleData, which the final sum reads, and an empty list gives 0.
        /// </summary>
        private decimal GetSaleInGbpValueForProfitAndLossExcludingWhereChargeCodeIsExcludedFromProfitLoss(
            IList<IChargeLineData> chargeLines)
        {
            IList<IChargeLineData> chargeLinesToSumForProfitAndLoss = new List<IChargeLineData>();

            foreach (IChargeLineData t in chargeLines)
            {
                IJobCostingChargeCodeLookup jobCostingChargeCode =
                    m_LookupService.GetSingleLookup<IJobCostingChargeCodeLookup>("Id = '{0}'", t.ChargeCodeId);

                if (!jobCostingChargeCode.IsExcludedFromProfitLoss)
                {
                    chargeLinesToSumForProfitAndLoss.Add(t);
                }
            }

            return chargeLinesToSumForProfitAndLoss.Sum(x => x.SaleData.SaleInGbp);
        }

        /// <summary>
        /// Finds each accrual's charge line by ChargeLineId with First, which throws if that line
        /// is not in chargeLines. It keeps the accrual only when the line's charge code is not
        /// excluded and returns the sum of AccrualInGbp over the kept accruals.
        /// </summary>
        private decimal GetAccrualValueForProfitAndLossWhereChargeCodeIsExcludedFromProfitLoss(
            List<IAccrualData> accrualsList, IList<IChargeLineData> chargeLines)
        {
            IList<IAccrualData> accrualsToSumForProfitAndLoss = new List<IAccrualData>();

            foreach (IAccrualData accrualData in accrualsList)
            {
                IChargeLineData chargeLine =
                    chargeLines.First(x => x.ChargeLineId == accrualData.ChargeLineId);

                IJobCostingChargeCodeLookup jobCostingChargeCode =
                    m_LookupService.GetSingleLookup<IJobCostingChargeCodeLookup>("Id = '{0}'", chargeLine.ChargeCodeId);

                if (!jobCostingChargeCode.IsExcludedFromProfitLoss)
                {
                    accrualsToSumForProfitAndLoss.Add(accrualData);
                }
            }

            return accrualsToSumForProfitAndLoss.Sum(x => x.AccrualInGbp);
        }

        /// <summary>
        /// Runs the same charge line and charge code check as the accrual version but sums the
        /// actual cost GbpAmount, so every accrual passed in must have ActualCostData, which the
        /// actual cost filter ensures.
        /// </summary>
        private decimal GetActualCostValueForProfitAndLossWhereChargeCodeIsExcludedFromProfitLoss(
            List<IAccrualData> accrualsList, IList<IChargeLineData> chargeLines)
        {
            IList<IAccrualData> accrualsToSumForProfitAndLoss = new List<IAccrualData>();

            foreach (IAccrualData accrualData in accrualsList)
            {
                IChargeLineData chargeLine =
                    chargeLines.First(x => x.ChargeLineId == accrualData.ChargeLineId);

                IJobCostingChargeCodeLookup jobCostingChargeCode =
                    m_LookupService.GetSingleLookup<IJobCostingChargeCodeLookup>("Id = '{0}'", chargeLine.ChargeCodeId);

                if (!jobCostingChargeCode.IsExcludedFromProfitLoss)
                {
                    accrualsToSumForProfitAndLoss.Add(accrualData);
                }
            }

            return accrualsToSumForProfitAndLoss.Sum(x => x.ActualCostData.GbpAmount);
        }

        /// <summary>
        /// Adds apportioned accruals first and non-apportioned ones second; the two filters test
        /// opposite mode values, so a charge line's accrual lands in at most one of them. An
        /// accrual with a nonzero mode on a line without ParentChargeLineId is in neither list and
        /// so is left out of every total.
        /// </summary>
        private List<IAccrualData> GetProfitAndLossAccrualDataToIncludeInReport(IList<IChargeLineData> chargeLines)
        {
            var accrualDataList = new List<IAccrualData>();

            List<IAccrualData> apportionedAccruals = GetAccrualDataWhenChargesApportioned(chargeLines);
            if (apportionedAccruals.Any())
            {
                accrualDataList.AddRange(apportionedAccruals);
            }

            List<IAccrualData> nonApportionedAccrualWhenParentChargeLinesNotPresentInGivenData =
                GetAccrualDataWhenChargesNotApportioned(chargeLines);
            if (nonApportionedAccrualWhenParentChargeLinesNotPresentInGivenData.Any())
            {
                accrualDataList.AddRange(nonApportionedAccrualWhenParentChargeLinesNotPresentInGivenData);
            }

            return accrualDataList;
        }

        /// <summary>
        /// Takes every accrual with mode 0, whether or not its charge line has a parent.
        /// </summary>
        private List<IAccrualData> GetAccrualDataWhenChargesNotApportioned(IList<IChargeLineData> chargeLines)
        {
            return
                chargeLines.Where(
                    x => x.AccrualData != null && x.AccrualData.ApportionmentMode == NotApportioned).Select(
                        x => x.AccrualData).ToList();
        }

        /// <summary>
        /// Needs both a nonzero mode and a ParentChargeLineId on the charge line, so apportioned
        /// accruals are read only from child lines.
        /// </summary>
        private List<IAccrualData> GetAccrualDataWhenChargesApportioned(IList<IChargeLineData> chargeLines)
        {
            return
                chargeLines.Where(
                    x =>
                    x.AccrualData != null && x.AccrualData.ApportionmentMode != NotApportioned &&
                    x.ParentChargeLineId.HasValue).
                    Select(
                        x => x.AccrualData).ToList();
        }

        #endregion
    }
}
