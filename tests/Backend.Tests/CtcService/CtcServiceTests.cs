/*
 * Checks two CtcService operations with each dependency either null or a Castle proxy that answers
 * by method name. Creating a movement locally must upsert it with the request's trader reference
 * and return the id the provider gives back, and must reject a request without one. A declaration
 * template must be deleted locally only after the gateway reports no errors.
 */
using System;
using System.ServiceModel;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
using CYRETIX.Sequoia.Server.Client.HeliosGatewayService.HeliosContracts;
using CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts;
using Xunit;

namespace Backend.Tests.CtcService
{
    public class CtcServiceTests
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
                invocation.ReturnValue = m_Answer(invocation)
                    ?? (invocation.Method.ReturnType.IsValueType && invocation.Method.ReturnType != typeof(void) ? Activator.CreateInstance(invocation.Method.ReturnType) : null);
            }
        }

        /// <summary>
        /// Wraps a function as a targetless interface proxy, so every member call goes through
        /// Answers.
        /// </summary>
        private static T Proxy<T>(Func<IInvocation, object> answer) where T : class
        {
            return Proxies.CreateInterfaceProxyWithoutTarget<T>(new Answers(answer));
        }

        [Fact]
        public void AMovementCreatedLocallyIsUpsertedForItsTraderAndItsIdComesBack()
        {
            var movementId = Guid.NewGuid();
            string upsertedFor = null;
            // Records the upserted trader reference and returns the new id as the upsert's result;
            // other calls get null or a default.
            var dataProvider = Proxy<ICtcDataProvider>(call =>
            {
                if (call.Method.Name != "UpsertCtcMovementInformation")
                {
                    return null;
                }
                upsertedFor = ((ICtcMovementData)call.Arguments[0]).TraderReference;
                return movementId;
            });
            var service = new global::CYRETIX.Sequoia.CtcService.CtcService(Proxy<IDomainEntitiesProvider>(_ => null), null, null, dataProvider, null, null, null);

            var response = service.CreateMovementLocally(new CreateMovementLocallyRequest { TraderReference = "TR-0042" });

            Assert.Equal("TR-0042", upsertedFor);
            Assert.Equal(movementId, response.MovementId);
            // A request with no trader reference must throw InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => service.CreateMovementLocally(new CreateMovementLocallyRequest()));
        }

        [Fact]
        public void ATemplateIsDeletedLocallyOnlyOnceHeliosHasDeletedIt()
        {
            var deletedLocally = 0;
            var heliosErrors = new[] { "Template is in use" };
            // Counts local deletes; the object cast lets the conditional mix the int with null.
            var dataProvider = Proxy<ICtcDataProvider>(call => call.Method.Name == "DeleteCtcDeclarationTemplate" ? (object)++deletedLocally : null);
            // Every gateway call returns the current heliosErrors; the lambda reads the variable,
            // so reassigning it below changes later answers.
            var helios = Proxy<IHeliosGatewayServiceClient>(call => new DeleteCtcDeclarationTemplateResult { Errors = heliosErrors });
            var service = new global::CYRETIX.Sequoia.CtcService.CtcService(null, null, Proxy<IServiceClientFactory>(_ => helios), dataProvider, null, null, null);

            // One gateway error makes the service raise a FaultException or a subtype, hence
            // ThrowsAny, with no local delete.
            Assert.ThrowsAny<FaultException>(() => service.DeleteCtcDeclarationTemplate(new DeleteCtcDeclarationTemplateRequest { TemplateName = "T1" }));
            Assert.Equal(0, deletedLocally);

            // An empty error array counts as success, so the local delete runs once.
            heliosErrors = new string[0];
            service.DeleteCtcDeclarationTemplate(new DeleteCtcDeclarationTemplateRequest { TemplateName = "T1" });
            Assert.Equal(1, deletedLocally);
        }
    }
}
