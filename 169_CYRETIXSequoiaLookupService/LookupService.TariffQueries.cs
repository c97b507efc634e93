/*
 * Answers ten kinds of lookup request by passing them to the shared m_LookupsDataProvider and
 * wrapping its result in the matching response type. Every method follows the same steps: log
 * which lookup is queried, test whether the request carries a non-empty QueryValue, then call
 * either the provider's parameterless overload or the overload that takes that value. The filter
 * value is also logged before the call. No fields are written here, so the methods share only the
 * provider and logger set up elsewhere in the class.
 */
#region Namespace

using System;

using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Contracts.LookupService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;

using Microsoft.Practices.Unity;

#endregion

namespace CYRETIX.Sequoia.LookupService
{
    public partial class LookupService : ILookupService
    {
        #region Implementation of ILookupService

        /// <summary>
        /// Builds a duty-rate response from one of two provider calls. A request whose Query is
        /// null, or whose QueryValue is null or "", gets the full list. A request with QueryValue "
        /// " is not empty to String.IsNullOrEmpty, so it goes down the filtered path unchanged. The
        /// request itself must be non-null, because request.Query is read without a check.
        /// </summary>
        private GetDutyRateLookupsResponse QueryDutyRates(GetDutyRateLookupsRequest request)
        {
            Logger.Debug("Querying for DutyRates");

            // The null test on Query must stay first: the || short-circuits, so QueryValue is
            // never read when Query is null.
            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                // Only DutyRates is set on the new response; any other members keep their default
                // values.
                return new GetDutyRateLookupsResponse()
                {
                    DutyRates = this.m_LookupsDataProvider.GetDutyRateLookups()
                };
            }
            else
            {
                // The log message is built inside a callback passed to the logger rather than
                // formatted before the call.
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                // QueryValue is forwarded exactly as received; no trimming or validation happens
                // here, so any shaping of the filter is left to the provider.
                return new GetDutyRateLookupsResponse()
                {
                    DutyRates = this.m_LookupsDataProvider.GetDutyRateLookups(request.Query.QueryValue)
                };
            }
        }

        /// <summary>
        /// Duty types use the same two-branch rule: a missing Query or empty QueryValue means no
        /// filter.
        /// </summary>
        private GetDutyTypeLookupsResponse QueryDutyTypes(GetDutyTypeLookupsRequest request)
        {
            Logger.Debug("Querying for DutyTypes");

            // Both overloads are on the same provider instance, so the choice between them rests
            // only on this condition.
            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetDutyTypeLookupsResponse()
                {
                    DutyTypes = this.m_LookupsDataProvider.GetDutyTypeLookups()
                };
            }
            else
            {
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                // The filtered result goes into DutyTypes, the one property this response fills.
                return new GetDutyTypeLookupsResponse()
                {
                    DutyTypes = this.m_LookupsDataProvider.GetDutyTypeLookups(request.Query.QueryValue)
                };
            }
        }

        /// <summary>
        /// Package kinds follow the same pattern. A Query holding QueryValue "A" reaches the
        /// filtered overload with "A", and a Query holding null reaches the unfiltered one.
        /// </summary>
        private GetPackageKindLookupsResponse QueryPackageKinds(GetPackageKindLookupsRequest request)
        {
            Logger.Debug("Querying for PackageKinds");

            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetPackageKindLookupsResponse()
                {
                    PackageKinds = this.m_LookupsDataProvider.GetPackageKindLookups()
                };
            }
            else
            {
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                // A non-empty value always selects the filtered overload here; whitespace-only
                // values are not treated as empty.
                return new GetPackageKindLookupsResponse()
                {
                    PackageKinds = this.m_LookupsDataProvider.GetPackageKindLookups(request.Query.QueryValue)
                };
            }
        }

        /// <summary>
        /// Preference codes are answered the same way, and the returned collection is placed
        /// straight into PreferenceCodes.
        /// </summary>
        private GetPreferenceCodeLookupsResponse QueryPreferenceCodes(GetPreferenceCodeLookupsRequest request)
        {
            Logger.Debug("Querying for PreferenceCodes");

            // This method adds no default or fallback value; empty input simply selects the
            // unfiltered call.
            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetPreferenceCodeLookupsResponse()
                {
                    PreferenceCodes = this.m_LookupsDataProvider.GetPreferenceCodeLookups()
                };
            }
            else
            {
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                return new GetPreferenceCodeLookupsResponse()
                {
                    PreferenceCodes = this.m_LookupsDataProvider.GetPreferenceCodeLookups(request.Query.QueryValue)
                };
            }
        }

        /// <summary>
        /// Valuation adjustment codes use the same null-or-empty rule to choose between a full and
        /// a filtered lookup.
        /// </summary>
        private GetValuationAdjustmentCodeLookupsResponse QueryValuationAdjustmentCodes(GetValuationAdjustmentCodeLookupsRequest request)
        {
            Logger.Debug("Querying for ValuationAdjustmentCodes");

            // As in the other methods, an empty QueryValue and a null Query give the same result.
            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetValuationAdjustmentCodeLookupsResponse()
                {
                    ValuationAdjustmentCodes = this.m_LookupsDataProvider.GetValuationAdjustmentCodeLookups()
                };
            }
            else
            {
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                return new GetValuationAdjustmentCodeLookupsResponse()
                {
                    ValuationAdjustmentCodes = this.m_LookupsDataProvider.GetValuationAdjustmentCodeLookups(request.Query.QueryValue)
                };
            }
        }

        /// <summary>
        /// Valuation methods are fetched through the same two-branch choice on QueryValue.
        /// </summary>
        private GetValuationMethodLookupsResponse QueryValuationMethods(GetValuationMethodLookupsRequest request)
        {
            Logger.Debug("Querying for ValuationMethods");

            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetValuationMethodLookupsResponse()
                {
                    ValuationMethods = this.m_LookupsDataProvider.GetValuationMethodLookups()
                };
            }
            else
            {
                // The debug line is written only on the filtered branch; the unfiltered branch
                // logs just the entry message.
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                return new GetValuationMethodLookupsResponse()
                {
                    ValuationMethods = this.m_LookupsDataProvider.GetValuationMethodLookups(request.Query.QueryValue)
                };
            }
        }

        /// <summary>
        /// VAT rates follow the same rule: no usable QueryValue means the full list is returned.
        /// </summary>
        private GetVatRateLookupsResponse QueryVatRates(GetVatRateLookupsRequest request)
        {
            Logger.Debug("Querying for VatRates");

            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetVatRateLookupsResponse()
                {
                    VatRates = this.m_LookupsDataProvider.GetVatRateLookups()
                };
            }
            else
            {
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                // The provider's return value is assigned without copying or checking, so a null
                // from the provider reaches the caller as a null VatRates.
                return new GetVatRateLookupsResponse()
                {
                    VatRates = this.m_LookupsDataProvider.GetVatRateLookups(request.Query.QueryValue)
                };
            }
        }

        /// <summary>
        /// Incoterms use the same pattern; the filter string goes to GetIncoTermLookups unchanged.
        /// </summary>
        private GetIncoTermLookupsResponse QueryIncoTerms(GetIncoTermLookupsRequest request)
        {
            Logger.Debug("Querying for IncoTerms");

            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetIncoTermLookupsResponse()
                {
                    IncoTerms = this.m_LookupsDataProvider.GetIncoTermLookups()
                };
            }
            else
            {
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                return new GetIncoTermLookupsResponse()
                {
                    IncoTerms = this.m_LookupsDataProvider.GetIncoTermLookups(request.Query.QueryValue)
                };
            }
        }

        /// <summary>
        /// Badges are fetched with the same rule and the result is placed in Badges.
        /// </summary>
        private GetBadgeLookupsResponse QueryBadges(GetBadgeLookupsRequest request)
        {
            Logger.Debug("Querying for Badges");

            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetBadgeLookupsResponse()
                {
                    Badges = this.m_LookupsDataProvider.GetBadgeLookups()
                };
            }
            else
            {
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                return new GetBadgeLookupsResponse()
                {
                    Badges = this.m_LookupsDataProvider.GetBadgeLookups(request.Query.QueryValue)
                };
            }
        }

        /// <summary>
        /// UN locations use the same rule and are the last lookup kind in this part of the class.
        /// </summary>
        private GetUnLocationLookupsResponse QueryUnLocations(GetUnLocationLookupsRequest request)
        {
            Logger.Debug("Querying for UnLocations");

            if (request.Query == null || String.IsNullOrEmpty(request.Query.QueryValue))
            {
                return new GetUnLocationLookupsResponse()
                {
                    UnLocations = this.m_LookupsDataProvider.GetUnLocationLookups()
                };
            }
            else
            {
                Logger.Debug(x => x.Message("Where clause for query is [{0}]", request.Query.QueryValue));
                // The filtered branch passes the value to GetUnLocationLookups; the provider alone
                // decides how the value narrows the results.
                return new GetUnLocationLookupsResponse()
                {
                    UnLocations = this.m_LookupsDataProvider.GetUnLocationLookups(request.Query.QueryValue)
                };
            }
        }
        #endregion
    }
}
