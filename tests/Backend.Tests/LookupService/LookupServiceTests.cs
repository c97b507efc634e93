using System;
using System.Collections.Generic;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Xunit;

namespace Backend.Tests.LookupService
{
    public class LookupServiceTests
    {
        /// <summary>
        /// One generator for the class, so the proxy types it generates are reused between tests.
        /// </summary>
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        /// <summary>Records each call and answers it with the given value.</summary>
        private sealed class Answers : IInterceptor
        {
            private readonly Func<IInvocation, object> m_Answer;

            public Answers(Func<IInvocation, object> answer)
            {
                m_Answer = answer;
            }

            public readonly List<string> Calls = new List<string>();

            public void Intercept(IInvocation invocation)
            {
                // string.Join writes a null argument as nothing, so a request without a query is
                // recorded as "GetCountryLookups()".
                Calls.Add(invocation.Method.Name + "(" + string.Join(",", invocation.Arguments) + ")");
                // The function may throw instead, and the exception then leaves through the proxy
                // into the service.
                invocation.ReturnValue = m_Answer(invocation);
            }
        }

        private static CYRETIX.Sequoia.LookupService.LookupService Service(Answers lookups)
        {
            return new CYRETIX.Sequoia.LookupService.LookupService(
                Proxies.CreateInterfaceProxyWithoutTarget<ILookupsDataProvider>(lookups),
                Proxies.CreateInterfaceProxyWithoutTarget<IHeliosLookupsDataProvider>(new Answers(call => null)));
        }

        [Fact]
        public void CountryLookupsAreAllCountriesOrThoseTheQueryNames()
        {
            var countries = new List<CountryLookupDto> { new CountryLookupDto() };
            var lookups = new Answers(call => countries);
            var service = Service(lookups);

            // Assert.Same checks that the very list the provider returned is handed back, not a
            // copy.
            Assert.Same(countries, service.GetCountryLookups(new GetCountryLookupsRequest()).Countries);
            service.GetCountryLookups(new GetCountryLookupsRequest { Query = new FilterCriteriaDto { QueryValue = "Code = 'GB'" } });

            // The query's QueryValue string, not the FilterCriteriaDto, is what reaches the
            // provider.
            Assert.Equal(new[] { "GetCountryLookups()", "GetCountryLookups(Code = 'GB')" }, lookups.Calls);
        }

        [Fact]
        public void AFailingDataProviderCallIsThrownOnToTheCaller()
        {
            var failure = new InvalidOperationException("no database");
            var service = Service(new Answers(call => { throw failure; }));

            // Assert.Same shows that the original exception arrives unwrapped.
            Assert.Same(failure, Assert.Throws<InvalidOperationException>(() => service.GetCurrencyLookups(new GetCurrencyLookupsRequest())));
        }

        [Fact]
        public void CdsTaxTypeLookupsHandTheQueryOnToTheDataProvider()
        {
            var taxTypes = new List<CdsTaxTypeLookupDto> { new CdsTaxTypeLookupDto() };
            var lookups = new Answers(call => taxTypes);

            var response = Service(lookups).GetCdsTaxTypeLookups(new GetCdsTaxTypeLookupsRequest { Query = new FilterCriteriaDto { QueryValue = "TaxType = 'A00'" } });

            Assert.Same(taxTypes, response.CdsTaxTypeLookups);
            Assert.Equal(new[] { "GetCdsTaxTypeLookups(TaxType = 'A00')" }, lookups.Calls);
        }
    }
}
