/*
 * Checks that SaveGoodsLocation refuses a goods location that fails the server validation rules.
 * It must throw a CdsGoodsLocationValidationFault listing the errors and must make no call on the
 * data provider. A recording interceptor remembers the last method called on a proxy and answers
 * entity creation with a new CdsGoodsLocation. After the refused save, that recorded name must
 * still be null.
 */
using System.Linq;
using System.ServiceModel;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.CdsDeclarationServiceHost
{
    /// <summary>
    /// xUnit runs test classes in the same collection one after another, so the shared
    /// registrations are not changed under a running test.
    /// </summary>
    [Collection("Validation registrations")] // ValidationInitialiser sets process-wide registrations
    public class GoodsLocationValidationTests
    {
        private sealed class Calls : IInterceptor
        {
            /// <summary>
            /// Stays null until any member of the proxy is called.
            /// </summary>
            public string Last { get; private set; }

            public void Intercept(IInvocation invocation)
            {
                Last = invocation.Method.Name;
                // Only entity creation gets a value; every other call leaves the return value
                // unset.
                if (invocation.Method.Name == "CreateSequoiaEntity")
                {
                    invocation.ReturnValue = new CdsGoodsLocation();
                }
            }
        }

        [Fact]
        public void AGoodsLocationThatFailsItsRulesIsRefusedAndNotSaved()
        {
            // The initialiser object is not kept; the test only needs the registrations its
            // constructor makes.
            new ValidationInitialiser(new UnityContainer(), ValidationRegistrationType.Server);
            var proxies = new ProxyGenerator();
            var data = new Calls();
            // Each proxy has its own recorder. Only the data provider's recorder is kept, so that
            // the test can check it.
            var service = new global::CYRETIX.Sequoia.CdsDeclarationService.CdsDeclarationService(
                proxies.CreateInterfaceProxyWithoutTarget<IDomainEntitiesProvider>(new Calls()),
                proxies.CreateInterfaceProxyWithoutTarget<ICdsDeclarationDataProvider>(data),
                null, null, null, null, null, null, null, null);

            var fault = Assert.Throws<FaultException<CdsGoodsLocationValidationFault>>(() =>
                service.SaveGoodsLocation(new SaveGoodsLocationRequest { CdsGoodsLocation = new CdsGoodsLocationDto { GoodsLocation = "GBAUFELFELFEL" } }));

            // Matching "escription" accepts the error whether its word begins with a capital
            // letter or not.
            Assert.Contains(fault.Detail.ValidationErrors, error => error.Contains("escription"));
            Assert.Null(data.Last);
        }
    }
}
