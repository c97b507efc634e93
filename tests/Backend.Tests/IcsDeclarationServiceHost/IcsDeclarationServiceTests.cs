/*
 * Tests the ICS declaration service against a data provider faked with Castle DynamicProxy. Each
 * test builds an IIcsDataProvider proxy whose answer function checks the called method's name,
 * then either returns a canned value or records the argument. The test then asserts on what the
 * service handed back or passed in. Declaration records are proxies too: their setters store
 * values that their getters return, so they behave as plain property bags. The service receives
 * only the data provider and an entities provider that answers every call with null or a default;
 * its other four constructor arguments are null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Castle.DynamicProxy;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.DataContracts;
using Xunit;

namespace Backend.Tests.IcsDeclarationServiceHost
{
    public class IcsDeclarationServiceTests
    {
        /// <summary>
        /// One generator is shared by every proxy in the class, so Castle can reuse the proxy types
        /// it has already generated instead of building them again.
        /// </summary>
        private static readonly ProxyGenerator Proxies = new ProxyGenerator();

        /// <summary>Answers the calls with the given function; a property keeps what was set on it; any other call returns its type's default.</summary>
        private sealed class Answers : IInterceptor
        {
            /// <summary>
            /// Consulted for every call except a setter, or a getter whose property has already
            /// been set.
            /// </summary>
            private readonly Func<IInvocation, object> m_Answer;
            /// <summary>
            /// Keyed by property name without its accessor prefix: set_StatusCode stores under
            /// StatusCode, and get_StatusCode reads it back. Each Proxy call creates a new Answers,
            /// so every proxy has its own store.
            /// </summary>
            private readonly Dictionary<string, object> m_Properties = new Dictionary<string, object>();

            public Answers(Func<IInvocation, object> answer)
            {
                m_Answer = answer;
            }

            public void Intercept(IInvocation invocation)
            {
                var name = invocation.Method.Name;
                // Setters return nothing, so storing the value and returning is all they need; the
                // answer function never sees a setter.
                if (name.StartsWith("set_"))
                {
                    // Substring(4) drops the four-character prefix, and a later set of the same
                    // property overwrites the earlier value.
                    m_Properties[name.Substring(4)] = invocation.Arguments[0];
                    return;
                }

                var type = invocation.Method.ReturnType;
                // A getter for a set property returns the stored value; anything else asks the
                // answer function. A null result becomes the default of a value-type return, so an
                // unset Guid property reads Guid.Empty. A stored null also falls through to that
                // default, and for int? the default is itself null.
                invocation.ReturnValue = (name.StartsWith("get_") && m_Properties.TryGetValue(name.Substring(4), out var value) ? value : m_Answer(invocation))
                    ?? (type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null);
            }
        }

        private static T Proxy<T>(Func<IInvocation, object> answer) where T : class
        {
            // Without a target, every member call on the proxy goes to the interceptor.
            return Proxies.CreateInterfaceProxyWithoutTarget<T>(new Answers(answer));
        }

        private static global::CYRETIX.Sequoia.IcsDeclarationService.IcsDeclarationService Service(IIcsDataProvider data)
        {
            // A new service is built for each call, so no state carries over between the service
            // calls in a test.
            return new global::CYRETIX.Sequoia.IcsDeclarationService.IcsDeclarationService(Proxy<IDomainEntitiesProvider>(_ => null), null, data, null, null, null);
        }

        [Fact]
        public void TheLocalDeclarationTakesTheMrnAndStatusOfAnUpdate()
        {
            // A property-bag proxy stands in for the declaration already held by the provider.
            var stored = Proxy<IIcsDeclarationData>(_ => null);
            stored.LocalReferenceNumber = "LRN1";
            stored.MovementReferenceNumber = "OLD";
            IIcsDeclarationData upserted = null;
            var data = Proxy<IIcsDataProvider>(call =>
            {
                // Only LRN1 is found; any other local reference gets null, as if the declaration
                // were unknown.
                if (call.Method.Name == "GetIcsDeclaration") return (string)call.Arguments[0] == "LRN1" ? stored : null;
                // The argument is captured so the test can check which instance the service saved.
                if (call.Method.Name == "UpsertIcsDeclaration") upserted = (IIcsDeclarationData)call.Arguments[0];
                return null;
            });
            var at = new DateTime(2024, 3, 1, 10, 0, 0);

            Service(data).UpdateLocalIcsDeclaration(new UpdateLocalIcsDeclarationRequest { LocalReferenceNumber = "LRN1", MovementReferenceNumber = "24GB1", StatusCode = 5, StatusDateTime = at });

            // Same, not Equal: the service is expected to change the loaded record in place and
            // upsert that very object.
            Assert.Same(stored, upserted);
            Assert.Equal(("24GB1", 5, at), (upserted.MovementReferenceNumber, upserted.StatusCode, upserted.StatusDateTime));
        }

        [Fact]
        public void AnUpdateWithoutAStatusIsRefusedAndAnUnknownDeclarationIsLeftAlone()
        {
            var upserts = 0;
            var data = Proxy<IIcsDataProvider>(call =>
            {
                if (call.Method.Name == "UpsertIcsDeclaration") upserts++;
                return null;
            });

            // A request without a StatusCode is expected to throw before anything is saved.
            Assert.Throws<InvalidOperationException>(() => Service(data).UpdateLocalIcsDeclaration(new UpdateLocalIcsDeclarationRequest { LocalReferenceNumber = "LRN1" }));
            // LRN2 falls through to null in the answer function, so the declaration is unknown;
            // the call must neither throw nor upsert.
            Service(data).UpdateLocalIcsDeclaration(new UpdateLocalIcsDeclarationRequest { LocalReferenceNumber = "LRN2", StatusCode = 5 });

            // The single zero covers both requests above.
            Assert.Equal(0, upserts);
        }

        [Fact]
        public void FoundDeclarationsComeBackAsInformation()
        {
            var found = Proxy<IIcsDeclarationInformationData>(_ => null);
            found.IcsDeclarationId = Guid.NewGuid();
            found.LocalReferenceNumber = "LRN1";
            found.MovementReferenceNumber = "24GB1";
            found.StatusCode = 7;
            var data = Proxy<IIcsDataProvider>(call => call.Method.Name == "GetIcsDeclarations" ? new List<IIcsDeclarationInformationData> { found } : null);

            // Assert.Single checks there is exactly one declaration and returns it; the query is
            // an empty SequoiaQueryDto.
            var result = Assert.Single(Service(data).GetIcsDeclarations(new GetIcsDeclarationsRequest { Query = new SequoiaQueryDto() }).IcsDeclarations);

            // The cast makes the expected tuple's status nullable to match the result's type, so
            // the tuples compare as one value.
            Assert.Equal((found.IcsDeclarationId, "LRN1", "24GB1", (int?)7), (result.IcsDeclarationId, result.LocalReferenceNumber, result.MovementReferenceNumber, result.StatusCode));
        }
    }
}
