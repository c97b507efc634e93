using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Sequoia.Common.AopPatterns.ExceptionHandling;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.InstanceContext;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool.Configuration;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Resources;
using Microsoft.Practices.Unity;
using PostSharp.Aspects;

namespace CYRETIX.Sequoia.JobCostingService
{
    public partial class JobCostingService : IJobCostingService
    {
        [OperationBehavior(TransactionScopeRequired = true)]
        public CanDeletePurchaseInvoiceResponse CanDeletePurchaseInvoice(CanDeletePurchaseInvoiceRequest request)
        {
            PurchaseInvoiceData purchaseInvoice = (PurchaseInvoiceData)m_JobCostingDataProvider.GetPurchaseInvoice(
                new GetPurchaseInvoiceRequest
                {
                    PurchaseInvoiceId = request.PurchaseInvoiceId
                }).PurchaseInvoice;

            return new CanDeletePurchaseInvoiceResponse
            {
                HadTransferredActualCost = GetReasonsWhyPurchaseInvoiceCannotBeDeleted(purchaseInvoice)
            };
        }

        private IList<string> GetReasonsWhyPurchaseInvoiceCannotBeDeleted(IPurchaseInvoiceData purchaseInvoice)
        {
            IList<string> reasonsWhyPurchaseInvoiceCannotBeDeleted = new List<string>();

            bool purchaseInvoiceHasTransferredActualCosts = purchaseInvoice.PurchaseInvoiceAccruals.Any(accrualLink =>
                accrualLink.ActualCostStatusId.HasValue && accrualLink.ActualCostStatusId.Value.Equals(new Guid("6071A18D-50A7-4AE9-9DDF-D2B7B65557FA")));

            if (purchaseInvoiceHasTransferredActualCosts)
            {
                reasonsWhyPurchaseInvoiceCannotBeDeleted.Add("One or more Actual Costs have been transferred to an Accounting system");
            }

            return reasonsWhyPurchaseInvoiceCannotBeDeleted;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public DeletePurchaseInvoiceResponse DeletePurchaseInvoice(DeletePurchaseInvoiceRequest request)
        {
            var purchaseInvoiceToDelete = m_JobCostingDataProvider.GetPurchaseInvoice(new GetPurchaseInvoiceRequest
            {
                PurchaseInvoiceId = request.PurchaseInvoiceId
            }).PurchaseInvoice;

            DeleteApportionment(GetApportionedAccruals(purchaseInvoiceToDelete));
            UpdateAccrualsWithApportionmentsToNonApportioned(purchaseInvoiceToDelete.PurchaseInvoiceAccruals);

            UpdateAccrualStatuses(
                GetNonApportionedAccrualIds(purchaseInvoiceToDelete.PurchaseInvoiceAccruals),
                request.UserCredential,
                GetApportionedAccruals(purchaseInvoiceToDelete));

            DeleteActualCosts(
                GetActualCostsLinkedToPurchaseInvoice(purchaseInvoiceToDelete.PurchaseInvoiceAccruals),
                GetActualCostsForApportionedAccruals(purchaseInvoiceToDelete.PurchaseInvoiceAccruals));

            m_JobCostingDataProvider.DeletePurchaseInvoice(
                purchaseInvoiceToDelete.PurchaseInvoiceId,
                request.UserCredential.UserId);

            return new DeletePurchaseInvoiceResponse();
        }

        private void UpdateAccrualStatuses(IList<Guid> nonApportionedAccrualIds, ICredential userCredential, IList<IAccrualData> subordinateAccruals)
        {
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
            IList<Guid> nonApportionedAccrualIds = purchaseInvoiceToDelete
                .PurchaseInvoiceAccruals
                .Where(x => x.ApportionmentMode != ApportionPostingMode.NoApportion)
                .Select(x => x.AccrualId)
                .ToList();

            if (!nonApportionedAccrualIds.Any())
            {
                return new List<IAccrualData>();
            }

            var chargeLineIds = m_JobCostingDataProvider.GetChargeLineIdsFromAccrualIds(nonApportionedAccrualIds);

            List<IChargeLineData> subordinateChargeLines = new List<IChargeLineData>();
            foreach (Guid chargeLineId in chargeLineIds)
            {
                var subordinateChargeLine = m_JobCostingDataProvider.GetSubordinateChargeLines(chargeLineId);
                if (subordinateChargeLine != null && subordinateChargeLine.Any())
                {
                    subordinateChargeLines.AddRange(subordinateChargeLine);
                }
            }

            return subordinateChargeLines.Where(x => x.AccrualData != null).Select(x => x.AccrualData).ToList();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSalesInvoiceResponse GetSalesInvoice(GetSalesInvoiceRequest request)
        {
            var salesInvoice = m_JobCostingDataProvider.GetSalesInvoice(request.SalesInvoiceId);
            return new GetSalesInvoiceResponse()
            {
                SalesInvoice = salesInvoice.SalesInvoice
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSalesInvoiceAssociatedToSaleResponse GetSalesInvoiceAssociatedToSale(GetSalesInvoiceAssociatedToSaleRequest request)
        {
            var salesInvoice = m_JobCostingDataProvider.GetSalesInvoiceByChargeLineId(request.ChargeLineId);
            return new GetSalesInvoiceAssociatedToSaleResponse()
            {
                SalesInvoice = salesInvoice.SalesInvoice
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateSalesInvoiceStatusResponse UpdateSalesInvoiceStatus(UpdateSalesInvoiceStatusRequest request)
        {
            request.UpdateData.UserId = request.UserCredential.UserId;

            m_JobCostingDataProvider.UpdateSalesInvoiceStatusData(request.UpdateData);

            return new UpdateSalesInvoiceStatusResponse();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetJobCostingControlConfigurationResponse GetJobCostingControlConfiguration(GetJobCostingControlConfigurationRequest request)
        {
            JobCostingConfigurationData jobCostingConfiguration = m_JobCostingDataProvider.GetJobCostingConfiguration();

            return new GetJobCostingControlConfigurationResponse
            {
                JobCostingConfiguration = jobCostingConfiguration
            };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveJobCostingControlConfigurationResponse SaveJobCostingControlConfiguration(SaveJobCostingControlConfigurationResquest request)
        {
            request.JobCostingConfiguration.UserId = request.UserCredential.UserId;
            m_JobCostingDataProvider.SaveJobCostingConfiguration(request.JobCostingConfiguration);

            return new SaveJobCostingControlConfigurationResponse();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSalesInvoicesResponse GetSalesInvoices(GetSalesInvoicesRequest request)
        {
            var salesInvoicesData = m_JobCostingDataProvider.GetSalesInvoices(
                request.ChargeLineIds,
                request.From.GetValueOrDefault(),
                request.To.GetValueOrDefault());

            return new GetSalesInvoicesResponse
            {
                SalesInvoicesData = salesInvoicesData
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetPurchaseInvoicesResponse GetPurchaseInvoices(GetPurchaseInvoicesRequest request)
        {
            var purchaseInvoicesData = m_JobCostingDataProvider.GetPurchaseInvoices(request.AccrualIds);

	        return new GetPurchaseInvoicesResponse
	        {
		        PurchaseInvoices = purchaseInvoicesData
	        };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public TransferSalesToAccountingSystemResponse TransferSalesToAccountingSystem(TransferSalesToAccountingSystemRequest request)
        {
            m_JobCostingDataProvider.TransferSalesToAccountingSystem(request.SalesInvoices, request.UserCredential.UserId);

            return new TransferSalesToAccountingSystemResponse();
        }
    }
}
