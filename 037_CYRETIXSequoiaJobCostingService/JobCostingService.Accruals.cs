/*
 * Helpers of the job costing service for removing a purchase invoice: a check for why it cannot be
 * removed, batch status updates for accruals, deletion of actual costs, and discovery of the
 * accruals on subordinate charge lines. The helpers that call the shared job costing data provider
 * skip that call when their input list is empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using Microsoft.Practices.Unity;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        // CanDeletePurchaseInvoice: copies of another version (request objects handed to the data provider); the ones that build are in JobCostingService.Invoices.svc.cs

        private IList<string> GetReasonsWhyPurchaseInvoiceCannotBeDeleted(IPurchaseInvoiceData purchaseInvoice)
        {
            IList<string> reasonsWhyPurchaseInvoiceCannotBeDeleted = new List<string>();

            // Only links whose status id equals this fixed value count, and a null status never
            // matches, so the result holds either no reason or exactly one.
            bool purchaseInvoiceHasTransferredActualCosts = purchaseInvoice.PurchaseInvoiceAccruals.Any(accrualLink =>
                accrualLink.ActualCostStatusId.HasValue && accrualLink.ActualCostStatusId.Value.Equals(new Guid("6071A18D-50A7-4AE9-9DDF-D2B7B65557FA")));

            if (purchaseInvoiceHasTransferredActualCosts)
            {
                reasonsWhyPurchaseInvoiceCannotBeDeleted.Add("One or more Actual Costs have been transferred to an Accounting system");
            }

            return reasonsWhyPurchaseInvoiceCannotBeDeleted;
        }

        // DeletePurchaseInvoice: copies of another version (request objects handed to the data provider); the ones that build are in JobCostingService.Invoices.svc.cs

        private void UpdateAccrualStatuses(IList<Guid> nonApportionedAccrualIds, ICredential userCredential, IList<IAccrualData> subordinateAccruals)
        {
            // The two lists are updated in separate calls. Each call uses its own fixed status id
            // and both are stamped with the requesting user's id; userCredential is read only when
            // a list is non-empty.
            if (nonApportionedAccrualIds.Any())
            {
                m_JobCostingDataProvider.UpdateAccrualStatusList(
                nonApportionedAccrualIds,
                new Guid("816D0C04-DC89-4BA8-9116-FC44201050CA"),
                userCredential.UserId);
            }

            if (subordinateAccruals.Any())
            {
                m_JobCostingDataProvider.UpdateAccrualStatusList(
                subordinateAccruals.Select(x => x.AccrualId).ToList(),
                new Guid("4B1F265E-A1F1-4594-A8AC-A7B94E2E540D"),
                userCredential.UserId);
            }
        }

        private void DeleteActualCosts(IList<Guid> purchaseInvoiceActualCosts, IList<Guid> apportionedActualCosts)
        {
            // Union drops duplicates across and within both lists; for example, {A, B} and {B, C}
            // give {A, B, C}. When there are no apportioned costs, the invoice list is passed on
            // unchanged.
            IList<Guid> allActualCosts = apportionedActualCosts.Any()
                                ? purchaseInvoiceActualCosts.Union(apportionedActualCosts).ToList()
                                : purchaseInvoiceActualCosts;

            if (allActualCosts.Any())
            {
                m_JobCostingDataProvider.DeleteActuals(allActualCosts);
            }
        }

        private IList<IAccrualData> GetApportionedAccruals(IPurchaseInvoiceData purchaseInvoiceToDelete)
        {
            // Collects the links whose ApportionmentMode is not zero; when there are none, the
            // method returns an empty list without querying the provider.
            IList<Guid> nonApportionedAccrualIds = purchaseInvoiceToDelete
                .PurchaseInvoiceAccruals
                .Where(x => x.ApportionmentMode != 0)
                .Select(x => x.AccrualId)
                .ToList();

            if (!nonApportionedAccrualIds.Any())
            {
                return new List<IAccrualData>();
            }

            var chargeLineIds = m_JobCostingDataProvider.GetChargeLineIdsFromAccrualIds(nonApportionedAccrualIds);

            List<IChargeLineData> subordinateChargeLines = new List<IChargeLineData>();
            // Makes one provider call per charge line; null or empty results are skipped rather
            // than added.
            foreach (Guid chargeLineId in chargeLineIds)
            {
                var subordinateChargeLine = m_JobCostingDataProvider.GetSubordinateChargeLines(chargeLineId);
                if (subordinateChargeLine != null && subordinateChargeLine.Any())
                {
                    subordinateChargeLines.AddRange(subordinateChargeLine);
                }
            }

            // Only subordinate lines that carry accrual data contribute, and no de-duplication is
            // applied to the accruals returned.
            return subordinateChargeLines.Where(x => x.AccrualData != null).Select(x => x.AccrualData).ToList();
        }

        // TransferSalesToAccountingSystem: copy of another version; the one that builds is in JobCostingService.TransferBatches.cs
    }
}
