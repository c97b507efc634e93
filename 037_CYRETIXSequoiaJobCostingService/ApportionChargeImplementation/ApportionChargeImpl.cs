/*
 * Spreads one consolidation-level charge line across the job costing headers of every job linked
 * to that consolidation's shipments, either in equal parts or in proportion to gross or chargeable
 * weight. ApportionCharge gathers the headers, then one apportioning method finds or creates a
 * child charge line and accrual on each header and fills them. While it does so, it records the
 * children in a dictionary keyed by header id and queues actual costs in a delete list and a
 * create list. The Update methods then persist those collections and the parent line inside one
 * ambient transaction, and an event naming every touched charge line is published afterwards. All
 * of this state lives in instance fields that are never cleared, so it accumulates across calls on
 * the same instance.
 */
namespace CYRETIX.Sequoia.JobCostingService.ApportionChargeImplementation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Transactions;

    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.JobCostingService.ChargeLineImplementation;
    using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;
    using CYRETIX.Sequoia.JobCostingService.Model;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Server.Client.PublicationService;

    public class ApportionChargeImpl
    {
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IJobCostingDataProvider m_DataProvider;
        private readonly IJobCostingHeaderProvider m_JobCostingHeaderProvider;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ICredential m_Credential;
        /// <summary>
        /// Actual costs whose apportioned amount came out as zero; UpdateActualCosts deletes them
        /// by id.
        /// </summary>
        private readonly IList<IActualCost> m_ActualCostsToDelete = new List<IActualCost>();
        /// <summary>
        /// Actual costs given a non-zero apportioned amount; UpdateActualCosts upserts them after
        /// the deletes run.
        /// </summary>
        private readonly IList<IActualCost> m_ActualCostsToCreate = new List<IActualCost>();
        /// <summary>
        /// Keyed by job costing header id, one charge line per header. Adding a second line for the
        /// same header throws ArgumentException, so each header may appear only once per instance.
        /// The parent line is added too, under its own header id.
        /// </summary>
        private readonly IDictionary<Guid, IChargeLine> m_JobCostingHeaderChargeLines = new Dictionary<Guid, IChargeLine>();

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IAccrualStatusLookup m_ApportionedAccrualStatusLookup;
        private readonly IActualCostStatusLookup m_ApportionedCostStatusLookup;

        /// <summary>
        /// Created on first use through the factory and reused by later calls on this instance.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get
            {
                return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>());
            }
        }

        public ApportionChargeImpl(IServiceClientFactory serviceClientFactory, IJobCostingDataProvider dataProvider, IJobCostingHeaderProvider jobCostingHeaderProvider, IDomainEntitiesProvider domainEntitiesProvider, ISequoiaEntityLookupService lookupService, ICredential credential)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_DataProvider = dataProvider;
            m_JobCostingHeaderProvider = jobCostingHeaderProvider;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_Credential = credential;

            // Both status lookups are resolved once here by fixed id. MapAccrualFromParentAccrual,
            // MapActualCostFromParentActualCost and UpdateParentChargeLine stamp them onto child
            // and parent records.
            m_ApportionedAccrualStatusLookup = lookupService.GetSingleLookup<IAccrualStatusLookup>(String.Format("Id = '{0}'", new Guid("4B1F265E-A1F1-4594-A8AC-A7B94E2E540D")));
            m_ApportionedCostStatusLookup = lookupService.GetSingleLookup<IActualCostStatusLookup>(String.Format("Id = '{0}'", new Guid("EF816794-DDD3-4733-8520-6E81FE631EF5")));
        }

        /// <summary>
        /// NotSet is a no-op. Any other mode outside Equally, ChargeableWeight and GrossWeight
        /// reaches the default branch and throws ArgumentException. That happens only after the
        /// headers have been loaded and the mode has been written onto the parent accrual.
        /// </summary>
        public void ApportionCharge(IEntityIdentifier consolidationIdentifier, IChargeLine chargeLineToApportion, IEntityIdentifier jobCostingHeaderIdentifier, ApportionmentMode apportionmentMode)
        {
            if (apportionmentMode == ApportionmentMode.NotSet)
            {
                return;
            }

            chargeLineToApportion.Accrual.ApportionmentMode = apportionmentMode;

            // Headers are fetched before the outer transaction is opened; each fetch runs in its
            // own ambient transaction.
            IList<IJobCostingHeader> jobCostingHeaders = GetJobCostingHeaders(consolidationIdentifier);

            using (ITransaction transaction = new TransactionFactory().GetTransaction(TransactionType.Ambient))
            {
                switch (apportionmentMode)
                {
                    case ApportionmentMode.Equally:
                        ApportionChargesEqually(jobCostingHeaders, chargeLineToApportion);
                        break;

                    case ApportionmentMode.ChargeableWeight:
                    case ApportionmentMode.GrossWeight:
                        ApportionChargesByGrossWeightOrChargeableWeight(jobCostingHeaders, chargeLineToApportion, apportionmentMode);
                        break;

                    default:
                        throw new ArgumentException("apportionmentMode");
                }

                // Child lines are saved first, then the queued actual-cost deletes and upserts,
                // then the parent line, all under the same transaction. If any step throws,
                // Complete is never reached.
                UpdateChargeLines();
                UpdateActualCosts();
                UpdateParentChargeLine(chargeLineToApportion, jobCostingHeaderIdentifier, apportionmentMode);

                transaction.Complete();
            }

            // The parent is added only after the child lines have been saved, so UpdateChargeLines
            // does not save it as a child, yet the published event still lists it. This Add throws
            // if the parent's header id was already used by a child.
            m_JobCostingHeaderChargeLines.Add(jobCostingHeaderIdentifier.Id, chargeLineToApportion);

            PublishMultipleChargeLinesUpdatedEvent();
        }

        /// <summary>
        /// Walks consolidation to shipments to job ids, then loads one job costing header per job
        /// id, keeping their order. A job id returned for two shipments produces two entries for
        /// the same header. That later makes the dictionary Add throw.
        /// </summary>
        private IList<IJobCostingHeader> GetJobCostingHeaders(IEntityIdentifier consolidationIdentifier)
        {
            Logger.Debug(x => x.Message("About to get shipments associated to consolidationID: [{0}] ", consolidationIdentifier));
            IList<IEntityIdentifier> shipmentIdentifiers = EntityLinkingServiceClient.GetShipmentsAssociatedToConsolidation(consolidationIdentifier);

            List<IEntityIdentifier> jobHeaderIdentifiers = new List<IEntityIdentifier>();

            foreach (IEntityIdentifier shipmentIdentifier in shipmentIdentifiers)
            {
                Logger.Debug(x => x.Message("About to get job associted to shipmentID: [{0}]", shipmentIdentifier.Id));
                IList<IEntityIdentifier> jobIds = EntityLinkingServiceClient.GetJobsLinkedToShipment(shipmentIdentifier);
                jobHeaderIdentifiers.AddRange(jobIds);
            }

            IList<IJobCostingHeader> jobCostingHeaders = new List<IJobCostingHeader>();

            foreach (IEntityIdentifier jobHeaderIdentifier in jobHeaderIdentifiers)
            {
                Logger.Debug(x => x.Message("About to get job costing header associted to jobheaderID: [{0}]", jobHeaderIdentifier.Id));
                using (ITransaction transaction = new TransactionFactory().GetTransaction(TransactionType.Ambient))
                {
                    jobCostingHeaders.Add(m_JobCostingHeaderProvider.GetJobCostingHeader(jobHeaderIdentifier));
                    transaction.Complete();
                }
            }

            return jobCostingHeaders;
        }

        /// <summary>
        /// The guard repeats the caller's switch, so other modes return without touching anything.
        /// Each header except the last receives parent amount times its weight share, with no
        /// rounding. The last header receives whatever is left of each running remainder, so the
        /// parts always sum to the parent amounts. Example: accrual 100 with weights 2, 3 and 5
        /// (total 10) gives 20 and 30, then 100 - 20 - 30 = 50 to the last.
        /// </summary>
        private void ApportionChargesByGrossWeightOrChargeableWeight(IList<IJobCostingHeader> jobCostingHeaders, IChargeLine chargeLineToApportion, ApportionmentMode apportionmentMode)
        {
            if (apportionmentMode != ApportionmentMode.GrossWeight && apportionmentMode != ApportionmentMode.ChargeableWeight)
            {
                return;
            }

            Logger.Debug(x => x.Message("Apportionment mode set to {0}, updating chargelines accrodingly", apportionmentMode.ToString()));

            // Two copies of the parent amount are kept: the first stays fixed as the base for
            // every share, and the second is reduced after each share to leave the remainder for
            // the last header.
            decimal jobBasedAccrualAmount = chargeLineToApportion.Accrual.Amount ?? 0;

            decimal apportionedJobBasedAccrualAmount = chargeLineToApportion.Accrual.Amount ?? 0;

            // For gross weight, headers with no JobHeader or no gross weight are left out of the
            // total. For chargeable weight, headers without a value are left out. Those headers
            // get a ratio of 0 below unless they come last.
            decimal totalShipmentBasedWeight = apportionmentMode == ApportionmentMode.GrossWeight
                                                ? jobCostingHeaders.Where(x => x.JobHeader != null && x.JobHeader.GrossWeight.HasValue).Sum(x => x.JobHeader.GrossWeight.Value)
                                                : jobCostingHeaders.Where(x => x.ChargeableWeight.HasValue).Sum(x => x.ChargeableWeight.Value);

            IEntityIdentifier parentChargeLineIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(chargeLineToApportion);

            decimal jobBasedActualCostAmount = 0;
            decimal jobBasedActualGbpAmount = 0;
            decimal jobBasedVatAmount = 0;

            decimal apportionedJobBasedActualCostAmount = 0;
            decimal apportionedJobBasedActualGbpAmount = 0;
            decimal apportionedJobBasedVatAmount = 0;

            // Without a parent actual cost, every actual amount stays 0.
            // MapActualCostFromParentActualCost then only queues existing child actual costs for
            // deletion and never reads the null parent.
            if (chargeLineToApportion.Accrual.ActualCost != null)
            {
                apportionedJobBasedActualCostAmount = jobBasedActualCostAmount = chargeLineToApportion.Accrual.ActualCost.Amount;

                apportionedJobBasedActualGbpAmount = jobBasedActualGbpAmount = chargeLineToApportion.Accrual.ActualCost.GbpAmount;

                apportionedJobBasedVatAmount = jobBasedVatAmount = chargeLineToApportion.Accrual.ActualCost.VatAmount;
            }

            for (int index = 0; index < jobCostingHeaders.Count; index++)
            {
                IChargeLine chargeLineToUpdate = GetChargeLineToUpdate(jobCostingHeaders[index], parentChargeLineIdentifier);

                MapChargeLineFromParentChargeLine(chargeLineToApportion, chargeLineToUpdate);

                m_JobCostingHeaderChargeLines.Add(jobCostingHeaders[index].Id, chargeLineToUpdate);

                IAccrual accrualToUpdate = chargeLineToUpdate.Accrual;

                // The last header takes the remainder rather than a share. If the total weight is
                // 0, every earlier ratio is 0 and the last header receives the full amounts.
                if (index == jobCostingHeaders.Count - 1)
                {
                    MapAccrualFromParentAccrual(accrualToUpdate, chargeLineToApportion, apportionedJobBasedAccrualAmount);
                    MapActualCostFromParentActualCost(accrualToUpdate, chargeLineToApportion.Accrual.ActualCost, apportionedJobBasedActualCostAmount, apportionedJobBasedActualGbpAmount, apportionedJobBasedVatAmount);
                    continue;
                }

                // Nested conditional: a zero total gives 0 before any division. Otherwise the
                // ratio is this header's chargeable or gross weight over the total, with missing
                // weights counted as 0.
                decimal uomRatio = totalShipmentBasedWeight == 0
                                       ? 0
                                       : apportionmentMode == ApportionmentMode.ChargeableWeight
                                       ? (jobCostingHeaders[index].ChargeableWeight ?? 0) / totalShipmentBasedWeight
                                       : ((jobCostingHeaders[index].JobHeader != null ? jobCostingHeaders[index].JobHeader.GrossWeight : null) ?? 0) / totalShipmentBasedWeight;

                decimal apportionedJobAccrualAmount = jobBasedAccrualAmount * uomRatio;
                MapAccrualFromParentAccrual(accrualToUpdate, chargeLineToApportion, apportionedJobAccrualAmount);
                apportionedJobBasedAccrualAmount -= apportionedJobAccrualAmount;

                decimal apportionedJobBasedAmount = jobBasedActualCostAmount * uomRatio;
                decimal apportionedJobBasedGbpAmount = jobBasedActualGbpAmount * uomRatio;
                decimal apportionedJobBasedVat = jobBasedVatAmount * uomRatio;

                MapActualCostFromParentActualCost(accrualToUpdate, chargeLineToApportion.Accrual.ActualCost, apportionedJobBasedAmount, apportionedJobBasedGbpAmount, apportionedJobBasedVat);

                apportionedJobBasedActualCostAmount -= apportionedJobBasedAmount;
                apportionedJobBasedActualGbpAmount -= apportionedJobBasedGbpAmount;
                apportionedJobBasedVatAmount -= apportionedJobBasedVat;
            }
        }

        /// <summary>
        /// A child is matched by comparing its ParentChargeLineIdentifier id with the parent's id.
        /// Lines with no parent identifier compare as null and never match. When nothing matches, a
        /// new line with a comb Guid is linked to the parent and added to the header's collection.
        /// A missing accrual is created the same way, so callers can always use the returned line's
        /// Accrual.
        /// </summary>
        private IChargeLine GetChargeLineToUpdate(IJobCostingHeader jobCostingHeader, IEntityIdentifier parentChargeLineIdentifier)
        {
            var chargeLineToUpdate = jobCostingHeader.ChargeLines.FirstOrDefault(x => (x.ParentChargeLineIdentifier != null ? x.ParentChargeLineIdentifier.Id : (Guid?)null) == parentChargeLineIdentifier.Id);

            if (chargeLineToUpdate == null)
            {
                Logger.Debug(x => x.Message("No chargeline found with Chargeline ParentID: [{0}]. About to create a new chargeline", parentChargeLineIdentifier.Id));
                chargeLineToUpdate = m_DomainEntitiesProvider.CreateSequoiaEntity<IChargeLine>(GuidComb.NewComb());
                chargeLineToUpdate.ParentChargeLineIdentifier = parentChargeLineIdentifier;
                jobCostingHeader.ChargeLines.Add(chargeLineToUpdate);
            }

            if (chargeLineToUpdate.Accrual == null)
            {
                Logger.Debug(x => x.Message("No accrual found associated to chargeline ID [{0}]. About to create a new accrual", chargeLineToUpdate.Id));
                chargeLineToUpdate.Accrual = m_DomainEntitiesProvider.CreateSequoiaEntity<IAccrual>(GuidComb.NewComb());
            }

            return chargeLineToUpdate;
        }

        /// <summary>
        /// Only the charge code is copied from the parent. Created fields are filled only when
        /// still at their defaults (DateTime.MinValue, Guid.Empty), so re-apportioning keeps the
        /// original creator; Modified fields are refreshed on every call.
        /// </summary>
        private void MapChargeLineFromParentChargeLine(IChargeLine chargeLineToApportion, IChargeLine chargeLineToUpdate)
        {
            Logger.Debug(x => x.Message("About to map apportioned chargeline from consolidation"));
            chargeLineToUpdate.ChargeCode = chargeLineToApportion.ChargeCode;
            if (chargeLineToUpdate.CreatedOn == DateTime.MinValue)
            {
                chargeLineToUpdate.CreatedOn = DateTime.Now;
            }

            if (chargeLineToUpdate.CreatedBy == Guid.Empty)
            {
                chargeLineToUpdate.CreatedBy = m_Credential.UserId;
            }

            chargeLineToUpdate.ModifiedOn = DateTime.Now;
            chargeLineToUpdate.ModifiedBy = m_Credential.UserId;
        }

        /// <summary>
        /// The amount comes from the caller; status is always the apportioned accrual status; rate,
        /// currency, VAT code, supplier and mode are copied from the parent accrual.
        /// </summary>
        private void MapAccrualFromParentAccrual(IAccrual accrualToUpdate, IChargeLine chargeLineToApportion, decimal accrualAmount)
        {
            Logger.Debug(x => x.Message("About to map accrual data from parent consolidation"));
            accrualToUpdate.Amount = accrualAmount;
            accrualToUpdate.AccrualStatus = m_ApportionedAccrualStatusLookup;
            accrualToUpdate.ExchangeRate = chargeLineToApportion.Accrual.ExchangeRate;
            accrualToUpdate.Currency = chargeLineToApportion.Accrual.Currency;
            accrualToUpdate.VatCode = chargeLineToApportion.Accrual.VatCode;
            accrualToUpdate.Supplier = chargeLineToApportion.Accrual.Supplier;
            accrualToUpdate.ApportionmentMode = chargeLineToApportion.Accrual.ApportionmentMode;

            if (accrualToUpdate.ExchangeRate.HasValue)
            {
                Logger.Debug(x => x.Message("About to determine apportioned value for Accrual In Gbp "));

                // The GBP value is the apportioned amount divided by the exchange rate, rounded to
                // 2 places with midpoint away from zero; for example, 100 at rate 1.25 gives
                // 80.00. With no rate, AccrualInGbp keeps its earlier value.
                accrualToUpdate.AccrualInGbp = decimal.Round(accrualAmount / accrualToUpdate.ExchangeRate.Value, 2, MidpointRounding.AwayFromZero);
            }

            if (accrualToUpdate.CreatedOn == DateTime.MinValue)
            {
                accrualToUpdate.CreatedOn = DateTime.Now;
            }

            if (accrualToUpdate.CreatedBy == Guid.Empty)
            {
                accrualToUpdate.CreatedBy = m_Credential.UserId;
            }

            accrualToUpdate.ModifiedOn = DateTime.Now;
            accrualToUpdate.ModifiedBy = m_Credential.UserId;
        }

        /// <summary>
        /// Only the main amount decides the outcome. At zero, any existing actual cost is queued
        /// for deletion and nothing else changes, even if the GBP or VAT shares are non-zero.
        /// Otherwise the actual cost is created if absent, filled from the parent and the passed
        /// amounts, linked back to the accrual, and queued for upsert.
        /// </summary>
        private void MapActualCostFromParentActualCost(IAccrual accrual, IActualCost parentActualCost, decimal actualAmount, decimal actualGpbAmount, decimal actualVatAmount)
        {
            Logger.Debug(x => x.Message("About to map actual cost from consolidation"));
            if (actualAmount == 0)
            {
                if (accrual.ActualCost != null)
                {
                    m_ActualCostsToDelete.Add(accrual.ActualCost);
                }

                return;
            }

            if (accrual.ActualCost == null)
            {
                Logger.Debug(x => x.Message("No actual cost found creating new actual cost"));
                accrual.ActualCost = m_DomainEntitiesProvider.CreateSequoiaEntity<IActualCost>(GuidComb.NewComb());
            }

            IActualCost actualCost = accrual.ActualCost;

            actualCost.Amount = actualAmount;
            actualCost.ActualCurrency = parentActualCost.ActualCurrency;
            actualCost.ActualVat = parentActualCost.ActualVat;
            actualCost.VatAmount = actualVatAmount;
            actualCost.GbpAmount = actualGpbAmount;
            actualCost.ActualCostStatus = m_ApportionedCostStatusLookup;
            actualCost.Parent = m_DomainEntitiesProvider.MakeEntityIdentifier<IAccrual>(accrual.Id);
            m_ActualCostsToCreate.Add(actualCost);
        }

        /// <summary>
        /// An empty header list returns before any state changes. Each header except the last
        /// receives the amount divided by the header count, rounded to 2 places with midpoint away
        /// from zero. The last header receives what remains. Example: 100 over 3 headers gives
        /// 33.33, 33.33 and 100 - 66.66 = 33.34.
        /// </summary>
        private void ApportionChargesEqually(IList<IJobCostingHeader> jobCostingHeaders, IChargeLine chargeLineToApportion)
        {
            Logger.Debug(x => x.Message("Apportionment mode set to apportion equally, updating chargelines accrodingly"));

            if (jobCostingHeaders.Count == 0)
            {
                return;
            }

            // accrualAmount and the actual-cost totals below double as running remainders: they
            // are reduced after each non-last header and then handed whole to the last one.
            decimal accrualAmount = chargeLineToApportion.Accrual.Amount ?? 0;

            decimal accrualAmountPortion = decimal.Round(accrualAmount / jobCostingHeaders.Count, 2, MidpointRounding.AwayFromZero);

            decimal actualCostAmount = 0;
            decimal actualCostAmountPortion = 0;
            decimal actualCostGbpAmount = 0;
            decimal actualCostGbpAmountPortion = 0;
            decimal actualCostVatAmount = 0;
            decimal actualCostVatAmountPortion = 0;

            if (chargeLineToApportion.Accrual.ActualCost != null)
            {
                actualCostAmount = chargeLineToApportion.Accrual.ActualCost.Amount;
                actualCostAmountPortion = decimal.Round(actualCostAmount / jobCostingHeaders.Count, 2, MidpointRounding.AwayFromZero);
                actualCostGbpAmount = chargeLineToApportion.Accrual.ActualCost.GbpAmount;
                actualCostGbpAmountPortion = decimal.Round(actualCostGbpAmount / jobCostingHeaders.Count, 2, MidpointRounding.AwayFromZero);
                actualCostVatAmount = chargeLineToApportion.Accrual.ActualCost.VatAmount;
                actualCostVatAmountPortion = decimal.Round(actualCostVatAmount / jobCostingHeaders.Count, 2, MidpointRounding.AwayFromZero);
            }

            IEntityIdentifier parentChargeLineIdentifier = m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(chargeLineToApportion);

            for (int index = 0; index < jobCostingHeaders.Count; index++)
            {
                IChargeLine chargeLineToUpdate = GetChargeLineToUpdate(jobCostingHeaders[index], parentChargeLineIdentifier);

                MapChargeLineFromParentChargeLine(chargeLineToApportion, chargeLineToUpdate);

                m_JobCostingHeaderChargeLines.Add(jobCostingHeaders[index].Id, chargeLineToUpdate);

                IAccrual accrualToUpdate = chargeLineToUpdate.Accrual;

                // Last charge line gets the remainder of the accrual amount (to avoid rounding issues) 
                if (index == jobCostingHeaders.Count - 1)
                {
                    Logger.Debug(x => x.Message("About to set apportioned values on last charge line"));
                    MapAccrualFromParentAccrual(accrualToUpdate, chargeLineToApportion, accrualAmount);
                    MapActualCostFromParentActualCost(accrualToUpdate, chargeLineToApportion.Accrual.ActualCost, actualCostAmount, actualCostGbpAmount, actualCostVatAmount);
                }
                else
                {
                    MapAccrualFromParentAccrual(accrualToUpdate, chargeLineToApportion, accrualAmountPortion);
                    accrualAmount -= accrualAmountPortion;

                    MapActualCostFromParentActualCost(accrualToUpdate, chargeLineToApportion.Accrual.ActualCost, actualCostAmountPortion, actualCostGbpAmountPortion, actualCostVatAmountPortion);
                    actualCostAmount -= actualCostAmountPortion;
                    actualCostGbpAmount -= actualCostGbpAmountPortion;
                    actualCostVatAmount -= actualCostVatAmountPortion;
                }
            }
        }

        /// <summary>
        /// Each child line is converted to data, tagged with its header id and marked as generated
        /// by the server. It is then passed alone to ManageChargeLines, one call per header, with
        /// the current user's id.
        /// </summary>
        private void UpdateChargeLines()
        {
            ChargeLineImpl chargeLineImpl = new ChargeLineImpl(m_DataProvider);
            foreach (var chargeLine in m_JobCostingHeaderChargeLines)
            {
                IChargeLineData chargeLineData = chargeLine.Value.ToData();
                chargeLineData.JobCostingHeaderId = chargeLine.Key;
                chargeLineData.IsGeneratedByServer = true;
                chargeLineImpl.ManageChargeLines(chargeLine.Key, new List<IChargeLineData> { chargeLineData }, m_Credential.UserId, true);
            }
        }

        private void UpdateActualCosts()
        {
            // Deletes are issued before upserts. The guards skip the data-provider calls when a
            // list is empty.
            if (m_ActualCostsToDelete.Any())
            {
                m_DataProvider.DeleteActuals(m_ActualCostsToDelete.Select(x => x.Id).ToList());
            }

            if (m_ActualCostsToCreate.Any())
            {
                m_DataProvider.UpsertActualCosts(m_ActualCostsToCreate.Select(x => x.ToData()).ToList());
            }
        }

        /// <summary>
        /// The mode is written again and the status becomes the apportioned accrual status, unless
        /// the current status id is one of the three listed ids. AccrualStatus must be non-null
        /// here. The parent is saved under the caller's header id. If it has an actual cost, the
        /// actual-cost status id on the converted data is set to the apportioned cost status and
        /// upserted.
        /// </summary>
        private void UpdateParentChargeLine(IChargeLine chargeLineToApportion, IEntityIdentifier jobCostingHeaderIdentifier, ApportionmentMode apportionmentMode)
        {
            chargeLineToApportion.Accrual.ApportionmentMode = apportionmentMode;
            if (!new[] { new Guid("D19194FC-FBDC-45BE-BA06-DC4BD3DC538A"), new Guid("C7F411D0-CC2A-4B15-AF3F-CE3CEED357E1"), new Guid("6A2ED2E7-93C3-4DEA-8473-D843733009BC") }.Contains(chargeLineToApportion.Accrual.AccrualStatus.Id))
            {
                chargeLineToApportion.Accrual.AccrualStatus = m_ApportionedAccrualStatusLookup;
            }

            IChargeLineData chargeLineData = chargeLineToApportion.ToData();
            chargeLineData.JobCostingHeaderId = jobCostingHeaderIdentifier.Id;
            m_DataProvider.SaveChargeLines(new List<IChargeLineData> { chargeLineData });

            if (chargeLineToApportion.Accrual.ActualCost != null)
            {
                chargeLineData.AccrualData.ActualCostData.ActualCostStatusId = m_ApportionedCostStatusLookup.Id;
                m_DataProvider.UpsertActualCosts(new List<IActualCostData> { chargeLineData.AccrualData.ActualCostData });
            }
        }

        /// <summary>
        /// One entry is built per dictionary item, each naming its header id and the single charge
        /// line id stored for it, including the parent. The event is binary-serialized into a
        /// multicast message and sent synchronously, outside the transaction.
        /// </summary>
        private void PublishMultipleChargeLinesUpdatedEvent()
        {
            MultipleChargeLinesSavedEvent multipleChargesLineUpdatedEvent = new MultipleChargeLinesSavedEvent
            {
                ChargeLines = m_JobCostingHeaderChargeLines.Select(x => new ChargeLinesSavedEventArgs
                {
                    JobCostingHeaderId = x.Key,
                    UpdateChargeLineIds = new List<Guid> { x.Value.Id }
                }).ToList()
            };

            PublisherServiceClient publicationService = new PublisherServiceClient();

            PublicationMessage publicationMessage = new PublicationMessage
            {
                Sender = "JobCostingService",
                EventOperation = "multipleChargeLinesSavedEvent",
                Recepient = "multicast",
                Content = Utilities.BinarySerializeObject(multipleChargesLineUpdatedEvent)
            };

            publicationService.PublishMessageSync(publicationMessage);
        }
    }
}
