/*
 * Saves a purchase invoice and brings its actual costs and accrual statuses into line with it.
 * SavePurchaseInvoice validates the invoice, checks each accrual's actual against the user's
 * allowed variance, and saves the invoice. It then compares the old and new sets of actual cost
 * ids, deletes those dropped, and upserts a cost row for every accrual. Accruals that are
 * apportioned also get rows for their subordinate charge lines, split by weight or equally.
 * Accrual ids touched along the way collect in instance state and are published in a saved event
 * after the invoice is re-read.
 */
namespace CYRETIX.Sequoia.JobCostingService.PurchaseInvoiceImplementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Entities.User;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Common.Domain.Validation;
    using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.JobCostingService.Model;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.ConfigurationService;
    using CYRETIX.Sequoia.Server.Client.UserService;
    using CYRETIX.Sequoia.Service.Common.Extensions;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts;

    /// <summary>
    /// Holds per-instance state (cached service clients and the id collections below) that every
    /// save writes to.
    /// </summary>
    public class PurchaseInvoiceImpl
    {
        #region Fields
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        /// <summary>
        /// Filled lazily by the JobCostingConfigurationServiceClient property on first use.
        /// </summary>
        private IJobCostingConfigurationServiceClient m_JobCostingConfigurationServiceClient;
        /// <summary>
        /// Filled lazily by the UserServiceClient property on first use.
        /// </summary>
        private IUserServiceClient m_UserServiceClient;
        private readonly IXmlSerialization m_XmlSerialization;
        #endregion

        #region Properties
        /// <summary>
        /// Asks the factory for a client on first access and reuses that client for the life of
        /// this instance.
        /// </summary>
        private IUserServiceClient UserServiceClient
        {
            get { return m_UserServiceClient ?? (m_UserServiceClient = m_ServiceClientFactory.GetServiceClient<IUserServiceClient>()); }
        }

        private IJobCostingConfigurationServiceClient JobCostingConfigurationServiceClient
        {
            get { return m_JobCostingConfigurationServiceClient ?? (m_JobCostingConfigurationServiceClient = m_ServiceClientFactory.GetServiceClient<IJobCostingConfigurationServiceClient>()); }
        }

        /// <summary>
        /// One logger shared by all instances, named after this class through reflection on the
        /// static initializer.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Maps subordinate charge line id to its job costing header id, keeping only the first
        /// header seen for each line.
        /// </summary>
        private readonly IDictionary<Guid, Guid> m_JobCostingHeaderIdsToPublish = new Dictionary<Guid, Guid>();
        /// <summary>
        /// Accrual ids collected during a save and passed to the saved event; nothing in this class
        /// clears it, so ids build up across saves on the same instance.
        /// </summary>
        private readonly List<Guid> m_UpdatedAccrualIds = new List<Guid>();
        #endregion

        #region Constructors
        /// <summary>
        /// Service clients are not built here; they are created on demand through the factory.
        /// </summary>
        public PurchaseInvoiceImpl(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, IXmlSerialization xmlSerialization, IJobCostingDataProvider jobCostingDataProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_JobCostingDataProvider = jobCostingDataProvider;
            m_XmlSerialization = xmlSerialization;
        }
        #endregion

        #region Import Methods
        /// <summary>
        /// Each step runs in this order: validation, variance check, load the stored copy, stamp
        /// audit fields, save, sync actuals, re-read, publish. Either check throws a FaultException
        /// before anything is written.
        /// </summary>
        public IPurchaseInvoiceData SavePurchaseInvoice(IPurchaseInvoice purchaseInvoice)
        {
            var validationErrors = ValidatePurchaseInvoice(purchaseInvoice);

            if (validationErrors.Any())
            {
                throw new FaultException<PurchaseInvoiceValidationFault>(
                    new PurchaseInvoiceValidationFault
                    {
                        ValidationErrors = validationErrors
                    },
                    new FaultReason("Save Purchase Invoice failed validation"));
            }

            // The acting user comes from the WCF request credential and is used for the role
            // lookup and for the audit fields.
            var userId = GetCredentialFromOperationContext(OperationContext.Current).UserId;
            var userEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(userId);
            IJobCostingRoleInformation roleInformation = UserServiceClient.GetJobCostingRoleInformation(userEntityIdentifier);

            // The variance check runs only when the role sets a fixed limit, a percentage limit,
            // or both.
            if (roleInformation.MaximumVarianceAllowed != null || roleInformation.MaximumVarianceAllowedPercentage != null)
            {
                // With only a percentage limit, the fixed floor becomes zero and the percentage
                // alone decides.
                decimal maxVarianceAllowed = roleInformation.MaximumVarianceAllowed != null ? roleInformation.MaximumVarianceAllowed.GetValueOrDefault() : decimal.Zero;
                // Declared outside the loop: it stays zero when the role has no percentage and is
                // recomputed for each accrual when it does.
                decimal maxVarianceAllowedPercentage = 0;
                IList<string> errors = new List<string>();
                foreach (var accrual in purchaseInvoice.PurchaseInvoiceAccruals)
                {
                    if (roleInformation.MaximumVarianceAllowedPercentage != null)
                    {
                        // Example: accrual amount 200 with a 5 percent limit gives 10.
                        maxVarianceAllowedPercentage = accrual.AccrualAmount * (roleInformation.MaximumVarianceAllowedPercentage.Value / (decimal)100.0);
                    }

                    // The larger limit wins; fixed 5 against a percentage value of 10 allows 10.
                    decimal maxVarianceAllowance = maxVarianceAllowed > maxVarianceAllowedPercentage
                                                       ? maxVarianceAllowed
                                                       : maxVarianceAllowedPercentage;

                    // Accruals are skipped if the accrual amount is zero or negative, or if the
                    // actual amount is missing, not positive, or has no GBP amount.
                    if (accrual.AccrualAmount > decimal.Zero )
                    {
                        if (accrual.ActualAmount != null && accrual.ActualAmount > decimal.Zero)
                        {
                            if (accrual.ActualGbpAmount != null)
                            {
                                decimal actual = accrual.ActualAmount.Value;
                                decimal accrualAmount = accrual.AccrualAmount;

                                // Use exchange rate if we have one and don't let it fault if the +/- 0.005 render the totals being either 0.01 too high or 0.01 too low
                                if (purchaseInvoice.ExchangeRate != decimal.Zero)
                                {
                                    // Both sides are divided by the rate and rounded to 2 places
                                    // away from zero, so a half-penny split cannot tip the
                                    // difference over. The allowance itself is not converted.
                                    actual = Math.Round(
                                        actual / purchaseInvoice.ExchangeRate,
                                        2,
                                        MidpointRounding.AwayFromZero);
                                    accrualAmount = Math.Round(
                                        accrual.AccrualAmount / purchaseInvoice.ExchangeRate,
                                        2,
                                        MidpointRounding.AwayFromZero);
                                }

                                // Example: accrual 100, actual 112, rate 2 gives 50 and 56, so the
                                // difference is 6.
                                var diff = Math.Abs(accrualAmount - actual);

                                if (diff > maxVarianceAllowance)
                                {
                                    // Every accrual over its limit is reported before the single
                                    // fault is thrown.
                                    errors.Add(string.Format("Actual difference £{0} is greater than allowed variance £{1}", diff.ToString("F2"), maxVarianceAllowance.ToString("F2")));
                                }
                            }
                        }
                    }
                }

                if (errors.Any())
                {
                    throw new FaultException<UnableToAllocateCostFault>(
                        new UnableToAllocateCostFault
                        {
                            ValidationErrors = errors
                        },
                        new FaultReason("Actual amount exceeds max variance allowed"));
                }
            }

            // Loaded before the save so the actuals sync can compare against the stored accruals
            // and reconciled flag.
            var oldPurchaseInvoice = m_JobCostingDataProvider.GetPurchaseInvoiceById(purchaseInvoice.Id);

            // The reconciliation stamp is set only when the flag goes from false to true;
            // otherwise the incoming values stay as they are.
            if (purchaseInvoice.IsReconciled && !oldPurchaseInvoice.IsReconciled)
            {
                purchaseInvoice.ReconciledOn = DateTime.Now;
                purchaseInvoice.ReconciledBy = userId;
            }

            purchaseInvoice.ModifiedOn = DateTime.Now;
            purchaseInvoice.ModifiedBy = userId;

            // Save Purchase Invoice
            m_JobCostingDataProvider.SavePurchaseInvoice(purchaseInvoice.ToData());

            // Save Actuals if needed
            UpdatePurchaseInvoiceActualCosts(oldPurchaseInvoice, purchaseInvoice.ToData());

            // Re-read after both saves so the caller and the event get what was stored, not the
            // incoming object.
            var dataToReturn = m_JobCostingDataProvider.GetPurchaseInvoiceById(purchaseInvoice.Id);

            // The event carries the accrual ids collected in m_UpdatedAccrualIds during the sync
            // above.
            new PurchaseInvoiceSavedEventPublisher(m_XmlSerialization).PublishPurchaseInvoiceSavedEvent(dataToReturn, m_UpdatedAccrualIds);

            return dataToReturn;
        }

        /// <summary>
        /// Syncs actual cost rows with the new invoice: it deletes actuals no longer referenced,
        /// resets the status of their accruals, then upserts rows and sets one status on every
        /// current accrual.
        /// </summary>
        private void UpdatePurchaseInvoiceActualCosts(IPurchaseInvoiceData oldPurchaseInvoice, IPurchaseInvoiceData newPurchaseInvoice)
        {
            // Accruals without an actual cost id are left out of both lists, so they cannot count
            // as removed.
            var oldActuals = oldPurchaseInvoice.PurchaseInvoiceAccruals.Where(x => x.ActualCostId != null).Select(x => x.ActualCostId.Value).ToList();
            var newActuals = newPurchaseInvoice.PurchaseInvoiceAccruals.Where(x => x.ActualCostId != null).Select(x => x.ActualCostId.Value).ToList();

            // delete any ones which have not been included in the new ones
            var oldActualsToDelete = oldActuals.Where(x => !newActuals.Contains(x)).ToList();

            // Read once and reused for every status update below.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (oldActualsToDelete.Any())
            {
                m_JobCostingDataProvider.DeleteActuals(oldActualsToDelete);

                // Unapportioned accruals (mode 0) whose actual was dropped get the charge-level
                // status.
                var accrualsIdsToDelete = oldPurchaseInvoice.PurchaseInvoiceAccruals.Where(x => x.ActualCostId != null && oldActualsToDelete.Contains(x.ActualCostId.Value) && x.ApportionmentMode == 0).Select(x => x.AccrualId).ToList();

                if (accrualsIdsToDelete.Any())
                {
                    m_JobCostingDataProvider.UpdateAccrualStatusList(
                        accrualsIdsToDelete,
                        new Guid("816D0C04-DC89-4BA8-9116-FC44201050CA"), // Actuals Deleted (Charge level)
                        credential.UserId);
                }

                // added to set unapportioned if accrual scope is sales invoice
                var accrualsIdsToUnlinkWhichAreApportioned = oldPurchaseInvoice.PurchaseInvoiceAccruals.Where(x => x.ActualCostId != null && oldActualsToDelete.Contains(x.ActualCostId.Value) && x.ApportionmentMode != 0).Select(x => x.AccrualId).ToList();

                // Apportioned accruals also lose the actuals on their subordinate charge lines.
                if (accrualsIdsToUnlinkWhichAreApportioned.Any())
                {
                    m_JobCostingDataProvider.UpdateAccrualStatusList(accrualsIdsToUnlinkWhichAreApportioned, new Guid("4B1F265E-A1F1-4594-A8AC-A7B94E2E540D") /* Actuals Deleted (Charge Line Unapportioned Level) */, credential.UserId);

                    DeleteSubordinateApportionedActualCosts(accrualsIdsToUnlinkWhichAreApportioned);
                }

                // Aggregate received IDs to publish events for
                m_UpdatedAccrualIds.AddRange(accrualsIdsToUnlinkWhichAreApportioned.Union(accrualsIdsToDelete));
            }

            // Create New charge accrual with Accrual value to represent the Actual Value that we are now adding to the Accrual
            var actualCostStatusId = new Guid("A7847A05-BE08-433F-8F1E-D716CE96BE6F"); //Pending
            var actualChargeLineStatusId = new Guid("D19194FC-FBDC-45BE-BA06-DC4BD3DC538A"); //Pending Costs
            // Status precedence: the defaults above apply, reconciled replaces them, and
            // cancelled, checked last, replaces both.
            if (newPurchaseInvoice.IsReconciled)
            {
                actualCostStatusId = new Guid("2BAB93CA-618E-4AF4-89E8-B328A0E188B5"); //Pending
                actualChargeLineStatusId = new Guid("6A2ED2E7-93C3-4DEA-8473-D843733009BC"); //Update Reconciled Costs
            }

            // Checked after the reconciled branch, so a cancelled invoice is given cancelled
            // statuses even when it is reconciled.
            if (newPurchaseInvoice.PurchaseInvoiceStatusId == new Guid("43D1E923-4207-4F97-AD5B-E58FDB405AF5")) // Cancelled
            {
                // Status has to be cancelled here
                actualCostStatusId = new Guid("2E4E8E81-E3CA-4936-ABFE-169784E5630D"); // Cancelled
                actualChargeLineStatusId = new Guid("C7F411D0-CC2A-4B15-AF3F-CE3CEED357E1"); // Cancelled Cost
            }

            // One row per accrual, plus one per subordinate charge line for weight- or
            // equally-apportioned accruals.
            var costsToDeleteIfUnapportioned = GetActualCostDataToSave(newPurchaseInvoice, actualCostStatusId);
            // Upcast to the interface type the provider takes.
            m_JobCostingDataProvider.UpsertActualCosts(costsToDeleteIfUnapportioned.Select(x=>(IActualCostData)x).ToList());

            var accrualIdsToUpdate = newPurchaseInvoice.PurchaseInvoiceAccruals.Select(x => x.AccrualId).ToList();
            // Every accrual on the new invoice gets the chosen status, even if its actual did not
            // change.
            m_JobCostingDataProvider.UpdateAccrualStatusList(accrualIdsToUpdate, actualChargeLineStatusId, credential.UserId);
        }

        /// <summary>
        /// Removes actual costs from every subordinate charge line under the given accruals and
        /// queues those subordinate accrual ids for the event.
        /// </summary>
        private void DeleteSubordinateApportionedActualCosts(List<Guid> accrualsToUnlinkWhichAreApportioned)
        {
            // Resolves the accruals to their charge lines, then gathers each line's subordinates
            // one call at a time.
            var chargeLineIdsLinkedToAccruals = m_JobCostingDataProvider.GetChargeLineIdsFromAccrualIds(accrualsToUnlinkWhichAreApportioned);

            var subordinateChargeLines = new List<IChargeLineData>();
            foreach (var id in chargeLineIdsLinkedToAccruals)
            {
                var subordinateChargeLine = m_JobCostingDataProvider.GetSubordinateChargeLines(id);
                // A null or empty result for a charge line is skipped.
                if (subordinateChargeLine != null && subordinateChargeLine.Any())
                {
                    subordinateChargeLines.AddRange(subordinateChargeLine);
                }
            }

            // Only subordinates that have both an accrual and an actual cost contribute an id to
            // delete.
            m_JobCostingDataProvider.DeleteActuals(subordinateChargeLines.Where(x => x.AccrualData?.ActualCostData != null).Select(x => x.AccrualData.ActualCostData.ActualCostId).ToList());
            //set subordinate charge lines unapportioned
            m_UpdatedAccrualIds.AddRange(subordinateChargeLines.Where(x => x.AccrualData != null).Select(x => x.AccrualData.AccrualId));
        }

        /// <summary>
        /// Builds the rows for UpsertActualCosts: subordinate rows from the apportioning methods,
        /// then each accrual's own row.
        /// </summary>
        private List<ActualCostData> GetActualCostDataToSave(IPurchaseInvoiceData purchaseInvoiceData, Guid actualStatus)
        {
            var actualCostData = new List<ActualCostData>();
            foreach (var purchaseAccrual in purchaseInvoiceData.PurchaseInvoiceAccruals)
            {
                // Modes 1 and 3 split by weight, and mode 2 splits equally. Any other mode
                // produces only the accrual's own row.
                if (purchaseAccrual.ApportionmentMode == 1 || purchaseAccrual.ApportionmentMode == 3)
                {
                    // Gross/Chargeable weight apportionment
                    var apportionment = this.GenerateActualCostsForGrossWeightOrChargeableWeightApportion(purchaseAccrual);
                    actualCostData.AddRange(apportionment);
                }
                else if (purchaseAccrual.ApportionmentMode == 2)
                {
                    // Equal apportionment
                    var apportionment = this.GenerateActualCostsForEqualApportion(purchaseAccrual);
                    actualCostData.AddRange(apportionment);
                }

                // Added for every accrual whatever its mode. Missing amounts become 0, missing ids
                // become Guid.Empty, and the status comes from the caller.
                actualCostData.Add(
                    new ActualCostData
                    {
                        AccrualId = purchaseAccrual.AccrualId,
                        ActualCostId = purchaseAccrual.ActualCostId ?? Guid.Empty,
                        ActualCostStatusId = actualStatus,
                        Amount = purchaseAccrual.ActualAmount ?? 0,
                        CurrencyId = purchaseAccrual.ActualCurrency ?? Guid.Empty,
                        GbpAmount = purchaseAccrual.ActualGbpAmount ?? 0,
                        PurchaseInvoiceId = purchaseAccrual.PurchaseInvoiceId,
                        VatAmount = purchaseAccrual.ActualVatAmount ?? 0,
                        VatCodeId = purchaseAccrual.ActualVatCodeId ?? Guid.Empty
                    });
            }

            return actualCostData;
        }

        /// <summary>
        /// Splits the accrual's actual, GBP and VAT amounts across its subordinate charge lines in
        /// proportion to each subordinate's accrual amount. The last line takes the remainder.
        /// </summary>
        private IList<ActualCostData> GenerateActualCostsForGrossWeightOrChargeableWeightApportion(IPurchaseInvoiceAccrualData accrual)
        {
            IList<ActualCostData> generatedActualCosts = new List<ActualCostData>();
            // The parent charge line is looked up from the accrual so its subordinates can be
            // fetched.
            var chargeLine = m_JobCostingDataProvider.GetChargeLineForAccrual(accrual.AccrualId);

            decimal actualAmount = accrual.ActualAmount ?? 0;
            decimal actualGbpAmount = accrual.ActualGbpAmount ?? 0;
            decimal actualVatAmount = accrual.ActualVatAmount ?? 0;

            decimal remainingActualAmount = actualAmount;
            decimal remainingActualGbpAmount = actualGbpAmount;
            decimal remainingActualVatAmount = actualVatAmount;

            var subordinateChargeLines = m_JobCostingDataProvider.GetSubordinateChargeLines(
               chargeLine.ChargeLineId);

            // With no subordinates the loop does not run and an empty list is returned.
            for (int i = 0; i < subordinateChargeLines.Count; i++)
            {
                // Keeps the subordinate's existing actual cost id when it has one; otherwise a new
                // id comes from GuidComb.NewComb.
                var newActual = new ActualCostData
                {
                    ActualCostId = subordinateChargeLines[i].AccrualData.ActualCostData?.ActualCostId ?? CYRETIX.Common.GuidComb.NewComb()
                };

                decimal weightingFactor = 0;
                // The factor stays 0 when either amount is not positive, which avoids dividing by
                // zero. Such a line gets nothing unless it is the last one.
                if (accrual.AccrualAmount > 0 && subordinateChargeLines[i].AccrualData.Amount > 0)
                {
                    // Example: subordinate accrual 50 of a parent accrual of 200 gives a factor of
                    // 0.25.
                    weightingFactor = subordinateChargeLines[i].AccrualData.Amount / accrual.AccrualAmount;
                }

                // Example: an actual of 100 over subordinates of 50 and 150 (parent 200) gives 25,
                // then the last line takes the remaining 75, so the parts sum to the actual.
                if (i == subordinateChargeLines.Count - 1)
                {
                    // The final loop - put whatever is left in there - nothing is every lost
                    this.MapActualCost(
                        newActual,
                        subordinateChargeLines[i],
                        remainingActualAmount,
                        remainingActualGbpAmount,
                        remainingActualVatAmount);
                }
                else
                {
                    // Not rounded, so shares can carry more than 2 decimal places. The remainder
                    // logic keeps the total exact.
                    decimal actualApportionmentValue = actualAmount * weightingFactor; // percentage of total

                    decimal actualGbpApportionmentValue = actualGbpAmount * weightingFactor; // percentage of total

                    decimal actualVatApportionmentValue = actualVatAmount * weightingFactor; // percentage of total

                    this.MapActualCost(
                        newActual,
                        subordinateChargeLines[i],
                        actualApportionmentValue,
                        actualGbpApportionmentValue,
                        actualVatApportionmentValue);

                    remainingActualAmount -= actualApportionmentValue;
                    remainingActualGbpAmount -= actualGbpApportionmentValue;
                    remainingActualVatAmount -= actualVatApportionmentValue;
                }

                generatedActualCosts.Add(newActual);

                // The check avoids a duplicate-key exception when the same charge line appears
                // again.
                if (!m_JobCostingHeaderIdsToPublish.ContainsKey(subordinateChargeLines[i].ChargeLineId))
                {
                    m_JobCostingHeaderIdsToPublish.Add(subordinateChargeLines[i].ChargeLineId, subordinateChargeLines[i].JobCostingHeaderId);
                }

                // Each subordinate's accrual id is queued for the saved event.
                m_UpdatedAccrualIds.Add(subordinateChargeLines[i].AccrualData.AccrualId);
            }

            return generatedActualCosts;
        }

        /// <summary>
        /// Splits the accrual's actual, GBP and VAT amounts evenly across its subordinate charge
        /// lines, rounding each share to 2 places. The last line absorbs the rounding difference.
        /// </summary>
        private IList<ActualCostData> GenerateActualCostsForEqualApportion(IPurchaseInvoiceAccrualData accrual)
        {
            IList<ActualCostData> generatedActualCosts = new List<ActualCostData>();
            var chargeLine = m_JobCostingDataProvider.GetChargeLineForAccrual(accrual.AccrualId);
            var subordinateChargeLines = m_JobCostingDataProvider.GetSubordinateChargeLines(chargeLine.ChargeLineId);

            // Returning here also prevents the divisions below from throwing on a count of zero.
            if (!subordinateChargeLines.Any())
            {
                // There are no subordinate charge lines - this should not be possible - e.g. it has been deleted
                return generatedActualCosts;
            }

            decimal remainingActualAmount = accrual.ActualAmount ?? 0;
            // Example: 100 over 3 lines gives 33.33 per share, rounded away from zero at the
            // midpoint.
            decimal apportionedActualAmount = decimal.Round(
                remainingActualAmount / subordinateChargeLines.Count,
                2,
                MidpointRounding.AwayFromZero);

            decimal remainingActualGbpAmount = accrual.ActualGbpAmount ?? 0;
            decimal apportionedActualGbpAmount = decimal.Round(
                remainingActualGbpAmount / subordinateChargeLines.Count,
                2,
                MidpointRounding.AwayFromZero);

            decimal remainingActualVatAmount = accrual.ActualVatAmount ?? 0;
            decimal apportionedActualVatAmount = decimal.Round(
                remainingActualVatAmount / subordinateChargeLines.Count,
                2,
                MidpointRounding.AwayFromZero);

            for (int i = 0; i < subordinateChargeLines.Count; i++)
            {
                var newActual = new ActualCostData
                {
                    ActualCostId = subordinateChargeLines[i].AccrualData.ActualCostData?.ActualCostId ?? CYRETIX.Common.GuidComb.NewComb()
                };

                // Continuing the example: the first two lines get 33.33 each and the last gets the
                // remaining 33.34.
                if (i == subordinateChargeLines.Count -1)
                {
                    // The final loop - put whatever is left in there - nothing is every lost
                    this.MapActualCost(
                        newActual,
                        subordinateChargeLines[i],
                        remainingActualAmount,
                        remainingActualGbpAmount,
                        remainingActualVatAmount);
                }
                else
                {
                    this.MapActualCost(
                        newActual,
                        subordinateChargeLines[i],
                        apportionedActualAmount,
                        apportionedActualGbpAmount,
                        apportionedActualVatAmount);

                    remainingActualAmount -= apportionedActualAmount;
                    remainingActualGbpAmount -= apportionedActualGbpAmount;
                    remainingActualVatAmount -= apportionedActualVatAmount;
                }

                generatedActualCosts.Add(newActual);

                if (!m_JobCostingHeaderIdsToPublish.ContainsKey(subordinateChargeLines[i].ChargeLineId))
                {
                    m_JobCostingHeaderIdsToPublish.Add(subordinateChargeLines[i].ChargeLineId, subordinateChargeLines[i].JobCostingHeaderId);
                }

                m_UpdatedAccrualIds.Add(subordinateChargeLines[i].AccrualData.AccrualId);
            }

            return generatedActualCosts;
        }

        /// <summary>
        /// Fills a subordinate row with the given amounts and takes the accrual, currency and VAT
        /// code from the subordinate's own accrual, not from the invoice accrual.
        /// </summary>
        private void MapActualCost(ActualCostData actualCostdata, IChargeLineData chargeLine, decimal actualApportionmentValue, decimal actualGbpApportionmentValue, decimal actualVatApportionmentValue)
        {
            actualCostdata.AccrualId = chargeLine.AccrualData.AccrualId;
            // A fixed status is written here, so subordinate rows do not use the status chosen in
            // UpdatePurchaseInvoiceActualCosts.
            actualCostdata.ActualCostStatusId = new Guid("EF816794-DDD3-4733-8520-6E81FE631EF5");
            actualCostdata.Amount = actualApportionmentValue;
            actualCostdata.CurrencyId = chargeLine.AccrualData.CurrencyId;
            actualCostdata.GbpAmount = actualGbpApportionmentValue;            
            actualCostdata.VatAmount = actualVatApportionmentValue;
            actualCostdata.VatCodeId = chargeLine.AccrualData.VatCodeId;
        }

        #endregion

        #region Validation Methods

        /// <summary>
        /// Collects error messages rather than throwing; SavePurchaseInvoice turns a non-empty list
        /// into a fault.
        /// </summary>
        private IList<string> ValidatePurchaseInvoice(IPurchaseInvoice objectToValidate)
        {
            IList<string> failures = new List<string>();
            // Runs commit-time rules up to error level.
            var context = new ValidationContext
            {
                ValidationLevel = ValidationLevel.Error,
                ValidationMode = ValidationMode.UpToSpecifiedLevel,
                ValidationType = ValidationType.Commit
            };

            // The cast throws if the invoice object does not also implement ISequoiaEntity.
            foreach (IValidationError validationError in ((ISequoiaEntity)objectToValidate).Validate(context).ToList())
            {
                failures.Add(validationError.ErrorMessage);
            }

            // Adds the enterprise-configuration rule after the entity's own rules.
            DetermineEnterpriseSettings(objectToValidate, failures);
            return failures;
        }

        private void DetermineEnterpriseSettings(IPurchaseInvoice objectToValidate, IList<string> validationErrors)
        {
            // The enterprise configuration is fetched from the service on every validation.
            if (JobCostingConfigurationServiceClient.GetEnterpriseConfiguration().TransferPurchaseInvoiceDataToAccountingSystem)
            {
                if (string.IsNullOrEmpty(objectToValidate.SupplierAccountCode))
                {
                    validationErrors.Add(
                        "The 'Transfer Purchase Invoice to Account System' option has been enabled in the MMC. You must supply a Supplier Account Code");

                    Logger.Debug(x => x.Message("Unable to transfer data to accounting system as no supplier account code has been supplied abd the transfer purchase invoice to account system is enabled", new object[] { }));
                }
            }
        }
        #endregion

        /// <summary>
        /// Reads the credential from the WCF request headers. When none is found it logs and
        /// returns null.
        /// </summary>
        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            var credential = context.GetCredential(m_DomainEntitiesProvider); 
            if (credential == null)
            {
                Logger.Debug("No Credentials found in the request headers.");
            }

            return credential;
        }
    }
}
