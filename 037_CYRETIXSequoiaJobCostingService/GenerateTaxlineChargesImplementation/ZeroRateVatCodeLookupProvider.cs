/*
 * Makes sure an active zero-rated VAT code with code "Z" exists, then returns its lookup. If the
 * lookup finds none, a new code with a single 0% rate valid from now is added. If one exists but
 * the code has expired or lacks a current 0% rate, its expiry is cleared, its open rates are
 * closed in the past and a new 0% rate from today is appended. After either write, a message
 * invalidating the VAT code lookup cache is published, and the lookup is queried again for the
 * result.
 */
namespace CYRETIX.Sequoia.JobCostingService.GenerateTaxlineChargesImplementation {
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Common;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.JobCostingService.Model;
    using CYRETIX.Sequoia.Server.Client.PublicationService;

    public class ZeroRateVatCodeLookupProvider {
        /// <summary>
        /// Used only when the code is created; both lookup filters spell the same code inline, so
        /// all of them must change together.
        /// </summary>
        private const string ZERO_RATED_CODE = "Z";

        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IJobCostingDataProvider m_JobCostingDataProvider;
        private readonly IXmlSerialization m_XmlSerialization;
        private IPublisherServiceClient m_PublisherServiceClient;

        /// <summary>
        /// The publisher client is created on first use and reused afterwards.
        /// </summary>
        private IPublisherServiceClient PublisherService {
            get {
                return m_PublisherServiceClient ??
                       (m_PublisherServiceClient = new PublisherServiceClient());
            }
        }

        public ZeroRateVatCodeLookupProvider(ISequoiaEntityLookupService lookupService,
                                             IJobCostingDataProvider jobCostingDataProvider,
                                             IXmlSerialization xmlSerialization) {
            m_LookupService = lookupService;
            m_JobCostingDataProvider = jobCostingDataProvider;
            m_XmlSerialization = xmlSerialization;
        }

        /// <summary>
        /// Gets the zero rated vat code lookup.
        /// </summary>
        public IJobCostingVatCodeLookup GetZeroRatedVatCodeLookup() {
            var zeroRatedVatCodeLookup = m_LookupService.GetSingleLookup<IJobCostingVatCodeLookup>("Code = 'Z'");
            var lookupVatCode = zeroRatedVatCodeLookup;

            if (lookupVatCode == null) { //Create
                CreateZeroRatedVatCode();
            } else {
                //Get a Zero-Rated rate record
                var zeroRatedVatCode = m_JobCostingDataProvider.GetVatCode(lookupVatCode.Id);
                // A rate counts as current when it is 0 and has no end date or ends after now.
                var zeroRatedVatCodeRateRecord = zeroRatedVatCode.VatCodeRates.FirstOrDefault(x => x.Rate == 0 && (!x.ValidTo.HasValue || x.ValidTo.Value > DateTime.Now));
                if ((!zeroRatedVatCode.ValidTo.HasValue || zeroRatedVatCode.ValidTo.Value >= DateTime.Now) && zeroRatedVatCodeRateRecord != null){ //Happy case, return the lookup
                    return lookupVatCode;
                }

                // An expired code is reopened by clearing its end date.
                if (zeroRatedVatCode.ValidTo.HasValue && zeroRatedVatCode.ValidTo.Value <= DateTime.Now){
                    zeroRatedVatCode.ValidTo = null;
                }

                // Every rate with no end date or an end after now, whatever its value, is moved
                // into the past: for today D it becomes valid from D-2 to D-1, so only the new
                // rate added below is current.
                foreach (var expiredRateRecord in zeroRatedVatCode.VatCodeRates.Where(x => x.ValidTo.HasValue == false || x.ValidTo.Value > DateTime.Now)) {
                    expiredRateRecord.ValidFrom = DateTime.Today.AddDays(-2);
                    expiredRateRecord.ValidTo = DateTime.Today.AddDays(-1);
                }

                //Else we have had a Zero-Rated Vat Code for the company but it is expired, we need to activate it.
                var rateRecord = new JobCostingVatCodeRateData();
                rateRecord.VatCodeRateId = GuidComb.NewComb();
                rateRecord.Rate = 0m;
                // Starts at midnight today, while a newly created code starts at the current time.
                rateRecord.ValidFrom = DateTime.Today;
                rateRecord.VatCodeId = zeroRatedVatCode.VatCodeId;
                zeroRatedVatCode.VatCodeRates.Add(rateRecord);

                // The whole code, including the changed and added rates, is written back in one
                // update.
                m_JobCostingDataProvider.UpdateVatCode(zeroRatedVatCode);

                //Invalidate distributed cache
                InvalidateLookupCache(typeof(IJobCostingVatCodeLookup));
            }

            // Both write paths end here, so the caller gets the lookup read after the write and
            // the cache invalidation.
            return m_LookupService.GetSingleLookup<IJobCostingVatCodeLookup>("Code = 'Z'");
        }

        private void InvalidateLookupCache(Type type) {
            // The type is wrapped, serialized to XML and published synchronously on the
            // "multicast" channel under "InvalidateLookupCache", so the publish completes before
            // the method returns.
            var invalidateCacheArgs = new InvalidateCacheArgs(type);

            var serializedArgs = m_XmlSerialization.SerializeObjectToXml(invalidateCacheArgs);

            PublisherService.PublishMessageSync("JobCostingService", "multicast", serializedArgs, "InvalidateLookupCache");
        }

        private void CreateZeroRatedVatCode() {
            // The rate record references the new code id, linking the two before they are saved
            // together.
            var vatCodeId = GuidComb.NewComb();
            var rateRecord = new JobCostingVatCodeRateData {
                VatCodeRateId = GuidComb.NewComb(),
                VatCodeId = vatCodeId,
                ValidFrom = DateTime.Now,
                Rate = 0.00m
            };

            var vatCodeData = new JobCostingVatCodeData {
                VatCodeId = vatCodeId,
                Code = ZERO_RATED_CODE,
                Description = "Zero Rated",
                ValidFrom = DateTime.Now,
                VatCodeRates = new List<IJobCostingVatCodeRateData> { rateRecord }
            };
            // The cache is invalidated only after the add call returns.
            m_JobCostingDataProvider.AddVatCode(vatCodeData);

            //Invalidate distributed cache
            InvalidateLookupCache(typeof (IJobCostingVatCodeLookup));
        }
    }
}
