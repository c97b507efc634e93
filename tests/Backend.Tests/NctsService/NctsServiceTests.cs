/*
 * Tests three operations of the transit service, with every dependency a Castle interface proxy
 * answered by a lambda, so each test supplies only the members its operation reads. The service is
 * built positionally, with nulls for the dependencies a path does not use. The cases cover a
 * commodity the tariff does not hold, the party type given to arrival and unloading-remarks
 * traders, and the parsing of a found movement's combined guarantee detail under a culture that
 * writes decimals with a comma.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CustomsTariffService;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using CYRETIX.Sequoia.Service.Contracts.CustomsTariffService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.NctsService
{
    public class NctsServiceTests
    {
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        /// <summary>Answers each call with the given value; a call it does not answer returns its type's default.</summary>
        private sealed class Answers : IInterceptor
        {
            private readonly Func<IInvocation, object> m_Answer;

            public Answers(Func<IInvocation, object> answer)
            {
                m_Answer = answer;
            }

            public void Intercept(IInvocation invocation)
            {
                // A null answer falls back to default(T) for value types and null for references,
                // so a value-type member answered with null returns zero or false.
                invocation.ReturnValue = m_Answer(invocation)
                    ?? (invocation.Method.ReturnType.IsValueType && invocation.Method.ReturnType != typeof(void) ? Activator.CreateInstance(invocation.Method.ReturnType) : null);
            }
        }

        private static T Proxy<T>(Func<IInvocation, object> answer) where T : class
        {
            return Proxies.CreateInterfaceProxyWithoutTarget<T>(new Answers(answer));
        }

        [Fact]
        public void DutyAndVatRatesForACommodityTheTariffDoesNotHoldComeBackEmptyWithAWarning()
        {
            string askedFor = null;
            // Records the commodity code that was asked for and returns null, so the tariff has no
            // match.
            var tariff = Proxy<ICustomsTariffServiceClient>(call =>
            {
                if (call.Method.Name == "GetMatchingPartialCommodityCodeWithApplicableDuty")
                {
                    askedFor = ((GetMatchingPartialCommodityCodeWithApplicableDutyRequest)call.Arguments[0]).CommodityCode;
                }
                return null;
            });
            // Answers only generic calls whose first type argument is the tariff client; a call
            // with no generic arguments returns null.
            var clients = Proxy<IServiceClientFactory>(call => call.GenericArguments != null && call.GenericArguments[0] == typeof(ICustomsTariffServiceClient) ? tariff : null);
            // The constructor arguments are positional; here only the domain entities provider and
            // the client factory are supplied.
            var service = new global::CYRETIX.Sequoia.NctsService.NctsService(
                null, null, Proxy<IDomainEntitiesProvider>(_ => null), null, clients, null, null, null, null);

            var response = service.GetDutyAndVatRatesForCommodity(new GetDutyAndVatRatesForCommodityRequest { CommodityCode = "8471300000" });

            Assert.Equal("8471300000", askedFor);
            Assert.Null(response.DutyRatePercentage);
            Assert.Null(response.VatRatePercentage);
            // The code appears in brackets in the single warning, and both rates stay null rather
            // than becoming zero.
            Assert.Equal(new[] { "Commodity details could not be found for commodity code [8471300000]" }, response.Warnings);
        }

        [Fact]
        public void AnArrivalAndItsUnloadingRemarksGiveTheirDestinationTraderTheDestinationPartyType()
        {
            // the business object model stores an arrival's and an unloading remarks' destination trader with the Destination party type
            var trader = Proxy<INctsPartyData>(call => call.Method.Name == "get_NctsPartyTypeId" ? (object)new Guid("3590DAB9-114B-4C8E-9382-9F8E00AAFA5A") : null);
            var movement = Proxy<INctsMovementData>(_ => null);
            // The arrival reads its movement through get_NctsMovementData and the remarks through
            // get_NctsMovement, so each proxy answers the property name of its own interface.
            var arrival = Proxy<INctsArrivalData>(call => call.Method.Name == "get_DestinationTrader" ? trader : call.Method.Name == "get_NctsMovementData" ? movement : null);
            var remarks = Proxy<INctsUnloadingRemarksData>(call => call.Method.Name == "get_DestinationTrader" ? trader : call.Method.Name == "get_NctsMovement" ? movement : null);
            // Both lookups return these proxies whatever local reference number is passed.
            var data = Proxy<INctsDataProvider>(call => call.Method.Name == "GetNctsArrival" ? arrival : call.Method.Name == "GetNctsUnloadingRemarks" ? (object)remarks : null);
            var service = new global::CYRETIX.Sequoia.NctsService.NctsService(
                null, Proxy<ISequoiaEntityLookupService>(_ => null), new DomainEntitiesProvider(new UnityContainer()), null, null, null, data, null, null);

            var arrivalTrader = service.GetNctsArrivalByLocalReferenceNumber(new GetNctsArrivalByLocalReferenceNumberRequest { LocalReferenceNumber = "LRN1" }).NctsArrival.DestinationTrader;
            var remarksTrader = service.GetNctsUnloadingRemarksByLocalReferenceNumber(new GetNctsUnloadingRemarksByLocalReferenceNumberRequest { LocalReferenceNumber = "LRN1" }).UnloadingRemarks.DestinationTrader;

            // Both mapped traders are expected to carry Destination as their AccountType.
            Assert.Equal(NctsPartyType.Destination, arrivalTrader.AccountType);
            Assert.Equal(NctsPartyType.Destination, remarksTrader.AccountType);
        }

        [Fact]
        public void AFoundMovementSplitsItsGuaranteeDetailIntoAmountAndReferenceOnAServerWithACommaCulture()
        {
            // amount, currency (its last letter also comes earlier in it) and reference, as the NCTS find view holds them
            var found = Proxy<INctsFindData>(call => call.Method.Name == "get_GuaranteeDetail" ? "1234.50SLLGUAR1" : null);
            // The single found record returns this detail string, and all its other properties
            // read null.
            var data = Proxy<INctsDataProvider>(call => call.Method.Name == "GetMatchingRecords" ? new List<INctsFindData> { found } : null);
            var service = new global::CYRETIX.Sequoia.NctsService.NctsService(
                null, null, new DomainEntitiesProvider(new UnityContainer()), null, null, null, data, null, null);

            // The culture is saved so the finally block can restore it; otherwise later code on
            // this thread would run in de-DE.
            var culture = CultureInfo.CurrentCulture;
            // In de-DE the comma is the decimal separator and the dot a group separator, so
            // parsing "1234.50" with the current culture would give 123450, not 1234.50.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // An empty query group list is passed, and the data provider proxy returns the one
                // record regardless.
                var record = Assert.Single(service.FindMatchingRecords(new FindMatchingRecordsRequest { Query = new SequoiaQueryDto { QueryGroupDtos = new List<QueryGroupDto>() } }).NctsRecords);

                Assert.Equal<decimal?>(1234.50m, record.GuaranteeAmount);
                // Everything after the amount and the currency, GUAR1, is expected to be the
                // reference.
                Assert.Equal("GUAR1", record.GuaranteeReference);
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
