/*
 * Turns a customs declaration's duty and VAT figures into job costing charge lines, and brings
 * those lines back in step when the declaration is processed again. GenerateTaxlineCharges gathers
 * the configuration and declaration data and checks them. It then either creates new
 * sale-and-accrual lines for VAT, duty and an optional advancement fee, or reconciles the lines
 * already linked to the declaration. Every new or altered line is collected in m_ChargesToSave.
 * UpdateChargesAndPublishUpdateMessages then saves that batch, links or unlinks the lines from the
 * declaration, reopens a finalised job costing header and publishes a charge-lines-saved event.
 * The job costing header, the zero-rated VAT code and the pending list are cached on the instance,
 * and no method here resets them.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.JobCostingService.ChargeLineImplementation;
using CYRETIX.Sequoia.JobCostingService.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using System.Linq;
using CYRETIX.Sequoia.JobCostingService.JobCostingHeaderDefaulter.Interfaces;

namespace CYRETIX.Sequoia.JobCostingService.GenerateTaxlineChargesImplementation
{
    /// <summary>
    /// Holds per-run state in its fields. m_JobHeaderIdentifier must be set before any method that
    /// loads the job costing header runs, and GenerateTaxlineCharges sets it before creating or
    /// updating any line.
    /// </summary>
    public class GenerateTaxlineChargesImpl
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IServiceClientFactory m_ServiceClientFactory;

        private readonly IJobCostingDataProvider m_JobCostingDataProvider;

        private readonly ISequoiaEntityLookupService m_LookupService;

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        private readonly IJobCostingHeaderProvider m_JobCostingHeaderProvider;

        private IJobServiceClient m_JobServiceClient;

        private IEntityLinkingServiceClient m_EntityLinkingServiceClient;

        /// <summary>
        /// Creates the linking client on first use and reuses it afterwards; only the path that
        /// updates existing lines calls it.
        /// </summary>
        private IEntityLinkingServiceClient EntityLinkingServiceClient
        {
            get { return m_EntityLinkingServiceClient ?? (m_EntityLinkingServiceClient = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>()); }
        }

        /// <summary>
        /// Set only on the update path, from the entity linking service. It selects whose charge
        /// lines are read, while m_JobCostingHeader itself is still loaded from
        /// m_JobHeaderIdentifier.
        /// </summary>
        private IEntityIdentifier m_JobCostingHeaderIdentifier;

        /// <summary>
        /// Loaded on demand by whichever create or upsert method first needs its Id. It stays null
        /// when no line is created or changed, and then UpdateChargesAndPublishUpdateMessages skips
        /// saving and publishing.
        /// </summary>
        private IJobCostingHeader m_JobCostingHeader;

        /// <summary>
        /// Job header the declaration belongs to, copied from the gathered charge line data; both
        /// the header provider and the linking service are queried with it.
        /// </summary>
        private IEntityIdentifier m_JobHeaderIdentifier;

        /// <summary>
        /// Creates the client only once, but assigns a freshly created credential on every access,
        /// so each call made through this property carries a new credential object.
        /// </summary>
        private IJobServiceClient JobServiceClient
        {
            get
            {
                if (m_JobServiceClient == null)
                {
                    m_JobServiceClient = m_ServiceClientFactory.GetServiceClient<IJobServiceClient>();
                }
                m_JobServiceClient.Credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>(Guid.Empty);
                return m_JobServiceClient;
            }
        }

        private PublisherServiceClient m_PublisherServiceClient;

        private readonly ZeroRateVatCodeLookupProvider m_ZeroRateVatCodeLookupProvider;

        /// <summary>
        /// Cached after the first lookup, so the zero-rated VAT code is fetched at most once per
        /// instance.
        /// </summary>
        private IJobCostingVatCodeLookup m_ZeroRatedVatCodeLookup;

        /// <summary>
        /// Built directly on first use rather than through m_ServiceClientFactory.
        /// </summary>
        private IPublisherServiceClient PublisherService
        {
            get { return m_PublisherServiceClient ?? (m_PublisherServiceClient = new PublisherServiceClient()); }
        }

        /// <summary>
        /// Pending batch of new, updated and deleted charge lines for the run. The Contains checks
        /// before each Add keep an existing line from entering twice when both its sale and its
        /// accrual are touched.
        /// </summary>
        private readonly IList<IChargeLineData> m_ChargesToSave = new List<IChargeLineData>();

        public GenerateTaxlineChargesImpl(IServiceClientFactory serviceClientFactory, IJobCostingDataProvider jobCostingDataProvider,
            ISequoiaEntityLookupService lookupService, IDomainEntitiesProvider domainEntitiesProvider, IJobCostingHeaderProvider jobCostingHeaderProvider, IXmlSerialization xmlSerialization)
        {
            m_ServiceClientFactory = serviceClientFactory;
            m_JobCostingDataProvider = jobCostingDataProvider;
            m_LookupService = lookupService;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_JobCostingHeaderProvider = jobCostingHeaderProvider;
            // The zero-rate VAT code provider is built here from the same lookup service and data
            // provider rather than being passed in.
            m_ZeroRateVatCodeLookupProvider = new ZeroRateVatCodeLookupProvider(lookupService, jobCostingDataProvider, xmlSerialization);
        }

        public void GenerateTaxlineCharges(IJobCostingCdsTaxDetails cdsTaxDetails)
        {
            // gather configuration changes
            var taxlineConfigurationDataGatherer = new TaxlineConfigurationDataGatherer(m_ServiceClientFactory, m_LookupService, m_DomainEntitiesProvider, m_JobCostingDataProvider);
            // A null configuration ends the run without logging. Otherwise its deferment number is
            // used to gather the declaration's tax figures.
            var configurationData = taxlineConfigurationDataGatherer.GatherTaxChargeLineConfigurationData();
            // gather declaration changes
            if (configurationData == null) return;
            var chargeLineData = taxlineConfigurationDataGatherer.GatherRequiredChargeLineData(cdsTaxDetails, configurationData.DefermentNumber);

            // Stops before any header is loaded or line built, so a rejected declaration leaves
            // nothing pending.
            if (!IsGatheredDataValidToCreateChargeLines(chargeLineData, configurationData)) return;
            
            // Must be set before GenerateChargeLinesAndPublishUpdateMessage runs, since every lazy
            // load of m_JobCostingHeader reads it.
            m_JobHeaderIdentifier = chargeLineData.RelatedJobHeaderIdentifier;
            // create/update charge lines and job costing
            GenerateChargeLinesAndPublishUpdateMessage(chargeLineData, configurationData);
        }

        /// <summary>
        /// Rejects missing declaration data, and rejects an invoicee who is charged the advancement
        /// fee when no fee charge code is configured. This guard means
        /// CalculateDutyVatAdvancementFee only yields a fee when a fee charge code exists, so the
        /// create path never uses a null fee code.
        /// </summary>
        private bool IsGatheredDataValidToCreateChargeLines(DeclarationDutyAndVatChargeLineData chargeLineData, TaxChargeLineConfigurationData configurationData)
        {
            if (chargeLineData == null)
                return false;

            if (
                chargeLineData.DutyVatAdvancementFeeData.ChargeDutyVatAdvancementFee &&
                configurationData.DefermentAdvancementFeeChargeCode ==
                null)
            {
                Logger.Error(
                    "Invoicee is configured to charge Duty/VAT Advancement Fee, but the charge code for Duty/VAT Advancement Fee specified in Job Costing Configuration is not valid. No Charge Lines will be created");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Chooses between creating and reconciling by whether any charge line ids are already
        /// linked to the declaration. Both branches only fill m_ChargesToSave; saving and
        /// publishing happen once at the end.
        /// </summary>
        private void GenerateChargeLinesAndPublishUpdateMessage(DeclarationDutyAndVatChargeLineData chargeLineData, TaxChargeLineConfigurationData configurationData)
        {
            Logger.Debug(() => String.Format("About to generate charge lines, Checking to see if ChargeLines are already linked to Declaration: [{0}]", chargeLineData.CdsDeclarationId));

            var linkedChargeLineIds = m_JobCostingDataProvider.GetChargeLinesLinkedToCdsDeclaration(chargeLineData.CdsDeclarationId);
            if (!linkedChargeLineIds.Any())
            {
                Logger.Debug(() => String.Format("There are no charge lines linked to declaration: [{0}], creating new charge lines", chargeLineData.CdsDeclarationId));
                CreateNewChargeLines(chargeLineData, configurationData);
            }
            else
            {
                // Only lines that sit on the header linked to the job and are also linked to this
                // declaration are reconciled; other lines on that header are not touched.
                m_JobCostingHeaderIdentifier = EntityLinkingServiceClient.GetJobCostingHeaderIdentifierAssociatedToParent(
                    m_JobHeaderIdentifier);

                var linkedChargeLines =
                    m_JobCostingDataProvider.GetChargeLines(m_JobCostingHeaderIdentifier.Id).Where(x => linkedChargeLineIds.Contains(x.ChargeLineId)).ToList();
                Logger.Debug(() => String.Format("There are existing charge lines linked to declaration: [{0}]. Updating existing charge lines", chargeLineData.CdsDeclarationId));
                UpdateExistingChargeLines(linkedChargeLines, configurationData, chargeLineData);
            }

            // Runs on both paths, but does nothing unless a header was loaded and at least one
            // line is pending.
            UpdateChargesAndPublishUpdateMessages(chargeLineData.CdsDeclarationId);
        }

        /// <summary>
        /// Builds the VAT line, then the duty line, each with equal sale and accrual amounts, and
        /// then the advancement fee as a sale-only line. Zero or missing amounts produce no line.
        /// </summary>
        private void CreateNewChargeLines(DeclarationDutyAndVatChargeLineData chargeLineData, TaxChargeLineConfigurationData configurationData)
        {
            CreateNewSaleAndAccrualChargeLine(configurationData.VatChargeCode, chargeLineData.VatAmount, configurationData.Supplier, chargeLineData.GbpCurrency);
            CreateNewSaleAndAccrualChargeLine(configurationData.DutyChargeCode, chargeLineData.DutyAmount, configurationData.Supplier, chargeLineData.GbpCurrency);
            CreateDutyVatAdvancementFee(chargeLineData, configurationData);
        }

        #region NewChargeLineCreation

        /// <summary>
        /// Passes the same amount as both sale and accrual, so the amount sold equals the amount
        /// accrued to the supplier.
        /// </summary>
        private void CreateNewSaleAndAccrualChargeLine(IJobCostingChargeCodeLookup chargeCode, decimal? amount, IAccountLookup supplier, ICurrencyLookup gbpCurrencyLookup)
        {
            CreateChargeLineWithSaleAndAccrual(chargeCode, amount, amount, supplier, gbpCurrencyLookup);
        }

        private void CreateChargeLineWithSaleAndAccrual(IJobCostingChargeCodeLookup chargeCode, decimal? saleAmount, decimal? accrualAmount, IAccountLookup supplier, ICurrencyLookup gbpCurrencyLookup)
        {
            // Skips only when both amounts are missing or zero. For example, a sale of 0 and an
            // accrual of 25.00 still yields a line, carrying just the accrual.
            if ((!saleAmount.HasValue || saleAmount == decimal.Zero) && (!accrualAmount.HasValue || accrualAmount == decimal.Zero))
                return;
            // Loaded here, not up front, so a run whose amounts are all zero never fetches the
            // header.
            if (m_JobCostingHeader == null)
            {
                m_JobCostingHeader = m_JobCostingHeaderProvider.GetJobCostingHeader(m_JobHeaderIdentifier);
            }
            IChargeLineData chargeLine = new ChargeLineData
            {
                ChargeLineId = GuidComb.NewComb(),
                ChargeCodeId = chargeCode.Id,
                IsGeneratedByServer = true,
                CreatedOn = DateTime.Now,
                CreatedBy = Guid.Empty,
                JobCostingHeaderId = m_JobCostingHeader.Id,
            };

            var vatCodeId = GetZeroRatedVatCodeId();

            //AccrualData
            if (accrualAmount.HasValue && accrualAmount != decimal.Zero)
            {
                // Amounts are in GBP, so the exchange rate is fixed at 1.00 and the GBP figure
                // equals the amount; the same holds for the sale below.
                IAccrualData accrualForInsert = new AccrualData
                {
                    AccrualId = GuidComb.NewComb(),
                    ChargeLineId = chargeLine.ChargeLineId,
                    AccrualStatusId = new Guid("816D0C04-DC89-4BA8-9116-FC44201050CA"),//created
                    SupplierId = supplier.Id,
                    CurrencyId = gbpCurrencyLookup.Id,
                    Amount = accrualAmount.Value,
                    ExchangeRate = 1.00m,
                    AccrualInGbp = accrualAmount.Value,
                    VatCodeId = vatCodeId,
                    CreatedOn = DateTime.Now,
                    CreatedBy = Guid.Empty
                };
                chargeLine.AccrualData = accrualForInsert;
            }

            //SaleData
            if (saleAmount.HasValue && saleAmount != decimal.Zero)
            {
                ISaleData saleForInsert = new SaleData
                {
                    SaleId = GuidComb.NewComb(),
                    ChargeLineId = chargeLine.ChargeLineId,
                    SaleStatusId = new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187"),//created
                    CurrencyId = gbpCurrencyLookup.Id,
                    Amount = saleAmount.Value,
                    ExchangeRate = 1.00m,
                    SaleInGbp = saleAmount.Value,
                    VatCodeId = vatCodeId,
                    CreatedOn = DateTime.Now,
                    CreatedBy = Guid.Empty
                };
                chargeLine.SaleData = saleForInsert;
            }

            m_ChargesToSave.Add(chargeLine);
        }

        private Guid GetZeroRatedVatCodeId()
        {
            if (m_ZeroRatedVatCodeLookup == null)
            {
                m_ZeroRatedVatCodeLookup = m_ZeroRateVatCodeLookupProvider.GetZeroRatedVatCodeLookup();
            }
            return m_ZeroRatedVatCodeLookup.Id;
        }

        /// <summary>
        /// Adds the fee as a sale-only line; a fee that is missing, zero or negative creates
        /// nothing.
        /// </summary>
        private void CreateDutyVatAdvancementFee(DeclarationDutyAndVatChargeLineData chargeLineData, TaxChargeLineConfigurationData configurationData)
        {
            var dutyVatAdvancementFee = CalculateDutyVatAdvancementFee(chargeLineData);
            if (!dutyVatAdvancementFee.HasValue || dutyVatAdvancementFee.Value <= decimal.Zero)
                return;

            CreateChargeLineSale(configurationData.DefermentAdvancementFeeChargeCode, dutyVatAdvancementFee, chargeLineData.GbpCurrency, GetZeroRatedVatCodeId());
        }

        /// <summary>
        /// Returns null when the fee is not charged, no percentage is set, or duty plus VAT is
        /// zero. Missing duty or VAT counts as zero.
        /// </summary>
        private decimal? CalculateDutyVatAdvancementFee(DeclarationDutyAndVatChargeLineData chargeLineData)
        {
            if (!chargeLineData.DutyVatAdvancementFeeData.ChargeDutyVatAdvancementFee || chargeLineData.DutyVatAdvancementFeeData.PercentageOfRevenue == null) return null;

            var dutyAmount = chargeLineData.DutyAmount ?? 0;
            var vatAmount = chargeLineData.VatAmount ?? 0;
            var totalTaxAmount = dutyAmount + vatAmount;

            // Returns null rather than the minimum charge, so a declaration with no duty or VAT
            // incurs no fee even when a minimum is configured.
            if (totalTaxAmount == 0) return null;

            // The percentage is divided by 100 and the result is not rounded. For example, duty
            // 200.00 plus VAT 300.00 at 1.5 gives 500.00 × 0.015 = 7.50, which a MinimumCharge of
            // 10.00 then raises to 10.00.
            var result = totalTaxAmount * (chargeLineData.DutyVatAdvancementFeeData.PercentageOfRevenue.Value / 100);
            if (chargeLineData.DutyVatAdvancementFeeData.MinimumCharge != null && chargeLineData.DutyVatAdvancementFeeData.MinimumCharge > result)
                result = chargeLineData.DutyVatAdvancementFeeData.MinimumCharge.Value;
            return result;
        }
        #endregion

        #region ExistingChargeLineModification
        /// <summary>
        /// Hands the whole batch to ChargeLineImpl.ManageChargeLines for the loaded header. It then
        /// links every line not marked deleted to the declaration and removes the declaration link
        /// of each deleted line.
        /// </summary>
        private void UpdateChargeLinesAndLinks(Guid cdsDeclarationId)
        {
            new ChargeLineImpl(m_JobCostingDataProvider).ManageChargeLines(m_JobCostingHeader.Id, m_ChargesToSave, Guid.Empty, false);
            var updatedChargeLines = m_ChargesToSave.Where(y => !y.IsDeleted).Select(x => x.ChargeLineId).ToList();
            if (updatedChargeLines.Any())
                m_JobCostingDataProvider.LinkCdsDeclarationToChargeLines(cdsDeclarationId, updatedChargeLines);

            var chargeLinesToUnlink = m_ChargesToSave.Where(y => y.IsDeleted).Select(x => x.ChargeLineId).ToList();
            foreach (Guid chargeLineToUnlink in chargeLinesToUnlink)
            {
                m_JobCostingDataProvider.DeleteCdsDeclarationChargeLineLink(chargeLineToUnlink);
            }
        }

        /// <summary>
        /// Every path that adds to m_ChargesToSave loads m_JobCostingHeader first, directly or
        /// through the upsert it leads to. A null header therefore means nothing is pending.
        /// </summary>
        private void UpdateChargesAndPublishUpdateMessages(Guid cdsDeclarationId)
        {
            if (m_JobCostingHeader != null)
            {
                if (m_ChargesToSave.Any())
                {
                    UpdateChargeLinesAndLinks(cdsDeclarationId);
                    // The charges on a finalised header have just changed, so the header is
                    // reopened: the flag is cleared and persisted, and the job service is told the
                    // job costing task is no longer completed.
                    if (m_JobCostingHeader.IsFinalised)
                    {
                        m_JobCostingHeader.IsFinalised = false;
                        m_JobCostingDataProvider.UpdateJobCostingHeader(m_JobCostingHeader.ToData());
                        JobServiceClient.UpdateJobCostingJobTaskIsCompletedState(m_DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(m_JobCostingHeader), false);
                    }
                    // Published only after saving, and only when something was pending.
                    PublishChargeLinesUpdatedEvent();
                }
            }
        }


        /// <summary>
        /// Reconciles duty, then VAT, then the advancement fee against the lines already linked to
        /// the declaration.
        /// </summary>
        private void UpdateExistingChargeLines(IList<IChargeLineData> linkedChargeLines, TaxChargeLineConfigurationData configurationData, DeclarationDutyAndVatChargeLineData chargeLineData)
        {
            UpsertChargeLine(linkedChargeLines, configurationData.DutyChargeCode, chargeLineData.DutyAmount, configurationData.Supplier, chargeLineData.GbpCurrency);
            UpsertChargeLine(linkedChargeLines, configurationData.VatChargeCode, chargeLineData.VatAmount, configurationData.Supplier, chargeLineData.GbpCurrency);
            UpsertDefermentAdvancementFee(chargeLineData, configurationData, linkedChargeLines);
        }

        /// <summary>
        /// Lines in a status other than created count as settled and are kept. The charge amount
        /// minus their totals is what the created sale and accrual must now hold, and all but one
        /// created entry on each side is deleted.
        /// </summary>
        private void UpsertChargeLine(IList<IChargeLineData> linkedChargeLines, IJobCostingChargeCodeLookup chargeCode, decimal? chargeAmount, IAccountLookup supplier, ICurrencyLookup gbpCurrencyLookup)
        {
            var chargeLinesMatchingTheSameCode = linkedChargeLines.Where(x => x.ChargeCodeId == chargeCode.Id).ToList();
            var chargeLineSales = chargeLinesMatchingTheSameCode.Where(x => x.SaleData != null).ToList();
            // Only sales in a status other than created are subtracted; sales in the created
            // status are reworked below.
            var remainingSaleChargeAmount = CalculateRemainingSaleChargeAmount(chargeAmount, chargeLineSales);
            var salesInCreatedState = chargeLineSales.Where(x => x.SaleData.SaleStatusId.Equals(new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187")))
                                                     .ToList();
            // The first created sale is the one kept and reused. RemoveRedundantSales deletes from
            // index 1 onward, so the kept sale is never among the deleted ones.
            var chargeLineSaleWithMatchingCharge = salesInCreatedState.FirstOrDefault();

            RemoveRedundantSales(salesInCreatedState);

            var chargeLineAccruals = chargeLinesMatchingTheSameCode.Where(x => x.AccrualData != null).ToList();
            var remainingAccrualChargeAmount = CalculateRemainingAccrualChargeAmount(chargeAmount, chargeLineAccruals);
            var accrualsInCreatedState = chargeLineAccruals.Where(x => x.AccrualData.AccrualStatusId.Equals(new Guid("816D0C04-DC89-4BA8-9116-FC44201050CA")))
                                                     .ToList();
            var chargeLineAccrualWithMatchingCharge = accrualsInCreatedState.FirstOrDefault();

            RemoveRedundantAccruals(accrualsInCreatedState);

            // With no created sale or accrual to reuse, a fresh line carries both remainders.
            // Otherwise each side is updated on its existing line, or created on a new line if
            // that side has none.
            if (chargeLineSaleWithMatchingCharge == null && chargeLineAccrualWithMatchingCharge == null)
            {
                CreateChargeLineWithSaleAndAccrual(chargeCode, remainingSaleChargeAmount, remainingAccrualChargeAmount, supplier, gbpCurrencyLookup);
            }
            else
            {
                // Sale before accrual matters when both sit on one line and both remainders are
                // zero. The sale is marked deleted first, so the accrual step then finds a deleted
                // sale and deletes the whole line.
                UpsertChargeLineSale(chargeLineSaleWithMatchingCharge, chargeCode, remainingSaleChargeAmount, gbpCurrencyLookup);
                UpsertChargeLineAccrual(chargeLineAccrualWithMatchingCharge, chargeCode, remainingAccrualChargeAmount, supplier, gbpCurrencyLookup);
            }
        }

        /// <summary>
        /// Sale-only variant of UpsertChargeLine, used for the advancement fee, which never carries
        /// an accrual.
        /// </summary>
        private void UpsertChargeLineWithoutAccrual(IList<IChargeLineData> linkedChargeLines, IJobCostingChargeCodeLookup chargeCode, decimal? chargeAmount, ICurrencyLookup gbpCurrencyLookup)
        {
            var chargeLineSales = linkedChargeLines.Where(x => x.ChargeCodeId == chargeCode.Id).ToList().Where(x => x.SaleData != null).ToList();
            var remainingSaleChargeAmount = CalculateRemainingSaleChargeAmount(chargeAmount, chargeLineSales);
            var salesInCreatedState = chargeLineSales.Where(x => x.SaleData.SaleStatusId.Equals(new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187")))
                                                     .ToList();
            var chargeLineSaleWithMatchingCharge = salesInCreatedState.FirstOrDefault();

            RemoveRedundantSales(salesInCreatedState);

            if (chargeLineSaleWithMatchingCharge == null)
            {
                // A zero or missing remainder creates nothing here.
                CreateChargeLineSale(chargeCode, remainingSaleChargeAmount, gbpCurrencyLookup, GetZeroRatedVatCodeId());
            }
            else
            {
                UpsertChargeLineSale(chargeLineSaleWithMatchingCharge, chargeCode, remainingSaleChargeAmount, gbpCurrencyLookup);
            }
        }

        /// <summary>
        /// Required amount minus the non-created sales, rounded to 2 places away from zero. For
        /// example, 100.00 required with a non-created sale of 60.00 leaves 40.00 for the created
        /// sale. A null charge amount counts as zero, so the remainder can be negative, and any
        /// nonzero remainder is written as it is.
        /// </summary>
        private decimal CalculateRemainingSaleChargeAmount(decimal? chargeAmount, IList<IChargeLineData> chargeLineSalesMatchingChargeCode)
        {
            var totalAmountRequired = chargeAmount ?? decimal.Zero;
            var totalSaleCharge = chargeLineSalesMatchingChargeCode.Where(x => !x.SaleData.SaleStatusId.Equals(new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187"))).Sum(x => x.SaleData.Amount);

            return Math.Round(totalAmountRequired - totalSaleCharge, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Keeps the first sale in the created status and marks the sales of the rest deleted,
        /// queuing each changed line once.
        /// </summary>
        private void RemoveRedundantSales(IList<IChargeLineData> salesInCreatedState)
        {
            if (salesInCreatedState.Count <= 1) return;

            for (var i = 1; i < salesInCreatedState.Count; i++)
            {
                var chargeLineToRemoveSaleFrom = salesInCreatedState[i];
                chargeLineToRemoveSaleFrom.SaleData.IsDeleted = true;
                chargeLineToRemoveSaleFrom.IsGeneratedByServer = true;
                chargeLineToRemoveSaleFrom.SaleData.ModifiedBy = Guid.Empty;
                chargeLineToRemoveSaleFrom.SaleData.ModifiedOn = DateTime.Now;
                // The line itself is deleted only when it has no live accrual left; otherwise only
                // its sale goes.
                if (chargeLineToRemoveSaleFrom.AccrualData == null || chargeLineToRemoveSaleFrom.AccrualData.IsDeleted)
                {
                    chargeLineToRemoveSaleFrom.IsDeleted = true;
                    chargeLineToRemoveSaleFrom.ModifiedOn = DateTime.Now;
                    chargeLineToRemoveSaleFrom.ModifiedBy = Guid.Empty;
                }
                if (!m_ChargesToSave.Contains(chargeLineToRemoveSaleFrom))
                    m_ChargesToSave.Add(chargeLineToRemoveSaleFrom);
            }
        }

        /// <summary>
        /// Accrual counterpart of CalculateRemainingSaleChargeAmount, subtracting accruals not in
        /// the created status and rounding the same way.
        /// </summary>
        private decimal CalculateRemainingAccrualChargeAmount(decimal? chargeAmount, IList<IChargeLineData> chargeLineAccrualsMatchingChargeCode)
        {
            var totalAmountRequired = chargeAmount ?? decimal.Zero;
            var totalAccrualCharge = chargeLineAccrualsMatchingChargeCode.Where(x => !x.AccrualData.AccrualStatusId.Equals(new Guid("816D0C04-DC89-4BA8-9116-FC44201050CA"))).Sum(x => x.AccrualData.Amount);

            return Math.Round(totalAmountRequired - totalAccrualCharge, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Accrual counterpart of RemoveRedundantSales: the first created accrual stays, and a line
        /// is deleted only when it keeps no live sale.
        /// </summary>
        private void RemoveRedundantAccruals(IList<IChargeLineData> accrualsInCreatedState)
        {
            if (accrualsInCreatedState.Count <= 1) return;

            for (var i = 1; i < accrualsInCreatedState.Count; i++)
            {
                var chargeLineToRemoveAccrualFrom = accrualsInCreatedState[i];
                chargeLineToRemoveAccrualFrom.AccrualData.IsDeleted = true;
                chargeLineToRemoveAccrualFrom.IsGeneratedByServer = true;
                chargeLineToRemoveAccrualFrom.AccrualData.ModifiedBy = Guid.Empty;
                chargeLineToRemoveAccrualFrom.AccrualData.ModifiedOn = DateTime.Now;
                if (chargeLineToRemoveAccrualFrom.SaleData == null || chargeLineToRemoveAccrualFrom.SaleData.IsDeleted)
                {
                    chargeLineToRemoveAccrualFrom.IsDeleted = true;
                    chargeLineToRemoveAccrualFrom.ModifiedOn = DateTime.Now;
                    chargeLineToRemoveAccrualFrom.ModifiedBy = Guid.Empty;
                }
                if (!m_ChargesToSave.Contains(chargeLineToRemoveAccrualFrom))
                    m_ChargesToSave.Add(chargeLineToRemoveAccrualFrom);
            }
        }


        #region Sales/Accrual Modification

        /// <summary>
        /// Either creates a sale-only line when there is no created sale to reuse, or rewrites the
        /// sale on the existing line.
        /// </summary>
        private void UpsertChargeLineSale(IChargeLineData chargeLineSale, IJobCostingChargeCodeLookup chargeCode, decimal? saleAmount, ICurrencyLookup gbpCurrencyLookup)
        {
            if (m_JobCostingHeader == null)
            {
                m_JobCostingHeader = m_JobCostingHeaderProvider.GetJobCostingHeader(m_JobHeaderIdentifier);
            }
            var vatCodeId = GetZeroRatedVatCodeId();

            if (chargeLineSale == null)
            {
                CreateChargeLineSale(chargeCode, saleAmount, gbpCurrencyLookup, vatCodeId);
                return;
            }

            UpdateSaleOnExistingChargeLine(chargeLineSale, saleAmount, vatCodeId, gbpCurrencyLookup);

        }

        /// <summary>
        /// Builds a new sale-only charge line in GBP and queues it; a missing or zero amount
        /// creates nothing.
        /// </summary>
        private void CreateChargeLineSale(IJobCostingChargeCodeLookup chargeCode, decimal? amount, ICurrencyLookup gbpCurrencyLookup, Guid vatCodeId)
        {
            if (!amount.HasValue || amount.Value == decimal.Zero) return;
            if (m_JobCostingHeader == null)
            {
                m_JobCostingHeader = m_JobCostingHeaderProvider.GetJobCostingHeader(m_JobHeaderIdentifier);
            }
            IChargeLineData chargeLine = new ChargeLineData
            {
                ChargeLineId = GuidComb.NewComb(),
                ChargeCodeId = chargeCode.Id,
                IsGeneratedByServer = true,
                CreatedOn = DateTime.Now,
                CreatedBy = Guid.Empty,
                JobCostingHeaderId = m_JobCostingHeader.Id,
            };

            ISaleData saleForInsert = new SaleData
            {
                SaleId = GuidComb.NewComb(),
                ChargeLineId = chargeLine.ChargeLineId,
                SaleStatusId = new Guid("BE7CE5B5-D425-4639-BF4D-A57874BA8187"),//created
                CurrencyId = gbpCurrencyLookup.Id,
                Amount = amount.Value,
                ExchangeRate = 1.00m,
                SaleInGbp = amount.Value,
                VatCodeId = vatCodeId,
                CreatedOn = DateTime.Now,
                CreatedBy = Guid.Empty
            };

            chargeLine.SaleData = saleForInsert;

            m_ChargesToSave.Add(chargeLine);
        }

        /// <summary>
        /// A zero or missing amount marks the sale deleted, and the whole line too when its accrual
        /// is absent or already deleted. Any other amount overwrites the sale in GBP with the
        /// zero-rated code. Audit fields and the server-generated flag are set in both cases.
        /// </summary>
        private void UpdateSaleOnExistingChargeLine(IChargeLineData chargeLineSale, decimal? amount, Guid vatCodeId, ICurrencyLookup gbpCurrencyLookup)
        {
            if (!amount.HasValue || amount.Value == decimal.Zero)
            {
                chargeLineSale.SaleData.IsDeleted = true;
                if (chargeLineSale.AccrualData == null || chargeLineSale.AccrualData.IsDeleted)
                {
                    chargeLineSale.IsDeleted = true;
                }
            }
            else
            {
                chargeLineSale.SaleData.Amount = amount.Value;
                chargeLineSale.SaleData.ExchangeRate = 1.00m;
                chargeLineSale.SaleData.CurrencyId = gbpCurrencyLookup.Id;
                chargeLineSale.SaleData.SaleInGbp = amount.Value;
                chargeLineSale.SaleData.VatCodeId = vatCodeId;
                // Cleared on every update; the accrual update has no matching step.
                chargeLineSale.SaleData.VatAmount = null;
            }
            chargeLineSale.ModifiedOn = DateTime.Now;
            chargeLineSale.ModifiedBy = Guid.Empty;
            chargeLineSale.IsGeneratedByServer = true;
            chargeLineSale.SaleData.ModifiedBy = Guid.Empty;
            chargeLineSale.SaleData.ModifiedOn = DateTime.Now;
            if (!m_ChargesToSave.Contains(chargeLineSale))
                m_ChargesToSave.Add(chargeLineSale);
        }

        /// <summary>
        /// Loads the header first because CreateChargeLineAccrual reads m_JobCostingHeader.Id
        /// without loading it.
        /// </summary>
        private void UpsertChargeLineAccrual(IChargeLineData chargeLineAccrual, IJobCostingChargeCodeLookup chargeCode, decimal? accrualAmount, IAccountLookup supplier, ICurrencyLookup gbpCurrencyLookup)
        {
            if (m_JobCostingHeader == null)
            {
                m_JobCostingHeader = m_JobCostingHeaderProvider.GetJobCostingHeader(m_JobHeaderIdentifier);
            }
            var vatCodeId = GetZeroRatedVatCodeId();

            if (chargeLineAccrual == null)
            {
                CreateChargeLineAccrual(chargeCode, accrualAmount, supplier, gbpCurrencyLookup, vatCodeId);
                return;
            }
            UpdateAccrualOnExistingChargeLine(chargeLineAccrual, accrualAmount, vatCodeId, gbpCurrencyLookup);
        }

        /// <summary>
        /// Relies on m_JobCostingHeader already being loaded, as UpsertChargeLineAccrual ensures
        /// before calling it.
        /// </summary>
        private void CreateChargeLineAccrual(IJobCostingChargeCodeLookup chargeCode, decimal? amount, IAccountLookup supplier, ICurrencyLookup gbpCurrencyLookup, Guid vatCodeId)
        {
            if (!amount.HasValue || amount.Value == decimal.Zero) return;

            IChargeLineData chargeLine = new ChargeLineData
            {
                ChargeLineId = GuidComb.NewComb(),
                ChargeCodeId = chargeCode.Id,
                IsGeneratedByServer = true,
                CreatedOn = DateTime.Now,
                CreatedBy = Guid.Empty,
                JobCostingHeaderId = m_JobCostingHeader.Id,
            };

            IAccrualData accrualForInsert = new AccrualData
            {
                AccrualId = GuidComb.NewComb(),
                ChargeLineId = chargeLine.ChargeLineId,
                AccrualStatusId = new Guid("816D0C04-DC89-4BA8-9116-FC44201050CA"),//created
                SupplierId = supplier.Id,
                CurrencyId = gbpCurrencyLookup.Id,
                Amount = amount.Value,
                ExchangeRate = 1.00m,
                AccrualInGbp = amount.Value,
                VatCodeId = vatCodeId,
                CreatedOn = DateTime.Now,
                CreatedBy = Guid.Empty
            };

            chargeLine.AccrualData = accrualForInsert;

            m_ChargesToSave.Add(chargeLine);
        }

        /// <summary>
        /// Accrual counterpart of UpdateSaleOnExistingChargeLine. A zero amount deletes the
        /// accrual, and the line too once its sale is gone; any other amount is rewritten in GBP.
        /// </summary>
        private void UpdateAccrualOnExistingChargeLine(IChargeLineData chargeLineAccrual, decimal? amount, Guid vatCodeId, ICurrencyLookup gbpCurrencyLookup)
        {
            if (!amount.HasValue || amount.Value == decimal.Zero)
            {
                chargeLineAccrual.AccrualData.IsDeleted = true;
                if (chargeLineAccrual.SaleData == null || chargeLineAccrual.SaleData.IsDeleted)
                {
                    chargeLineAccrual.IsDeleted = true;
                }
            }
            else
            {
                chargeLineAccrual.AccrualData.Amount = amount.Value;
                chargeLineAccrual.AccrualData.ExchangeRate = 1.00m;
                chargeLineAccrual.AccrualData.CurrencyId = gbpCurrencyLookup.Id;
                chargeLineAccrual.AccrualData.AccrualInGbp = amount.Value;
                chargeLineAccrual.AccrualData.VatCodeId = vatCodeId;
            }
            chargeLineAccrual.ModifiedOn = DateTime.Now;
            chargeLineAccrual.ModifiedBy = Guid.Empty;
            chargeLineAccrual.IsGeneratedByServer = true;
            chargeLineAccrual.AccrualData.ModifiedBy = Guid.Empty;
            chargeLineAccrual.AccrualData.ModifiedOn = DateTime.Now;
            if (!m_ChargesToSave.Contains(chargeLineAccrual))
                m_ChargesToSave.Add(chargeLineAccrual);
        }
        #endregion

        /// <summary>
        /// Unlike the create path, a missing fee code here is only logged at debug level and
        /// skipped. When the fee is no longer due, the null fee counts as a zero requirement, so a
        /// fee sale still in the created status is deleted.
        /// </summary>
        private void UpsertDefermentAdvancementFee(DeclarationDutyAndVatChargeLineData chargeLineData, TaxChargeLineConfigurationData configurationData, IList<IChargeLineData> linkedChargeLines)
        {
            if (configurationData.DefermentAdvancementFeeChargeCode == null)
            {
                Logger.Debug("No Deferment Advancement fee charge code was specified in Job Costing Configuration");
                return;
            }

            var dutyVatAdvancementFee = CalculateDutyVatAdvancementFee(chargeLineData);

            UpsertChargeLineWithoutAccrual(linkedChargeLines, configurationData.DefermentAdvancementFeeChargeCode, dutyVatAdvancementFee, chargeLineData.GbpCurrency);
        }

        /// <summary>
        /// The event lists every pending charge line id, deleted lines included. It is sent
        /// synchronously to the multicast recipient with the arguments binary-serialised.
        /// </summary>
        private void PublishChargeLinesUpdatedEvent()
        {
            var args = new ChargeLinesSavedEventArgs
            {
                JobCostingHeaderId = m_JobCostingHeader.Id,
                UpdateChargeLineIds = m_ChargesToSave.Select(x => x.ChargeLineId).ToList()
            };

            var message = new PublicationMessage
            {
                Sender = "JobCostingService",
                EventOperation = "chargeLinesSavedEvent",
                Recepient = "multicast",
                Content = args.BinarySerializeObject()
            };
            PublisherService.PublishMessageSync(message);
        }
        #endregion
    }
}
