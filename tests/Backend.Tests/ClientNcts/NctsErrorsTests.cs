/*
 * Checks that the NCTS declaration errors dialog lists what a declaration's error responses hold.
 * The test builds in memory a declaration with two error responses: one with a formatted error
 * detail and one with only a rejection reason. It resolves the errors presenter from Unity with a
 * Recorder proxy as its view and calls ShowDialog. The Recorder logs each call on the view, so the
 * test takes the list passed to ShowErrors, compares its texts and checks that Show was called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.DeclarationErrors;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientNcts
{
    public class NctsDeclarationErrorsTests
    {
        // The declaration editor's Errors command shows the rejection details the customs office returned: each detail's
        // formatted error, and the rejection reason of a rejection that came without details
        [Fact]
        public void ErrorsDialogListsRejectionDetailsAndReasons()
        {
            var manager = new PersistenceManager(false);
            var declaration = NewEntity<NctsDeclaration>(manager, "NctsDeclarationID");
            // This response has a detail, so its error text is the detail's FormattedError.
            var rejected = NewEntity<NctsErrorResponse>(manager, "NctsErrorResponseID");
            rejected.NctsDeclaration = declaration;
            var detail = NewEntity<NctsErrorDetail>(manager, "NctsErrorDetailID");
            detail.NctsErrorResponse = rejected;
            detail.FormattedError = "Item 1: commodity code missing";
            // This response has no detail, so its text is expected to be the rejection reason.
            var reasonOnly = NewEntity<NctsErrorResponse>(manager, "NctsErrorResponseID");
            reasonOnly.NctsDeclaration = declaration;
            reasonOnly.RejectionReason = "Guarantee not valid";

            var shown = new List<IMethodCallMessage>();
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // The view is the Recorder's transparent proxy registered as an instance, so the
            // presenter Unity builds gets it.
            container.RegisterInstance(typeof(INctsDeclarationErrorsView), new Recorder(typeof(INctsDeclarationErrorsView), shown).GetTransparentProxy());

            // Unity builds the presenter from what is registered: the event aggregator, the
            // command factory and the recorded view.
            container.Resolve<NctsDeclarationErrorsPresenter>().ShowDialog(declaration);

            // Single requires exactly one ShowErrors call; its first argument is the list shown.
            var errors = (IEnumerable<NctsDeclarationError>)shown.Single(x => x.MethodName == "ShowErrors").Args[0];
            // Sorting by descending length makes the check independent of the order the presenter
            // lists the errors in. The detail text has 30 characters and the reason 19, so the
            // detail comes first.
            Assert.Equal(new[] { "Item 1: commodity code missing", "Guarantee not valid" }, errors.Select(x => x.ErrorText).OrderByDescending(x => x.Length).ToArray());
            Assert.Contains(shown, x => x.MethodName == "Show");
        }

        /// <summary>
        /// Creates an entity in the given manager, gives its key column a fresh Guid and adds it to
        /// the manager, so the two error responses get distinct keys.
        /// </summary>
        private static T NewEntity<T>(PersistenceManager manager, string keyColumn) where T : Entity
        {
            var entity = manager.CreateEntity<T>();
            entity[keyColumn] = Guid.NewGuid();
            entity.AddToManager();
            return entity;
        }

        // An interface whose calls are recorded; it answers the default of a value type and null otherwise
        private class Recorder : RealProxy
        {
            private readonly List<IMethodCallMessage> m_Calls;

            public Recorder(Type type, List<IMethodCallMessage> calls) : base(type)
            {
                m_Calls = calls;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                m_Calls.Add(call);
                var returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // Value-type members get their default (false, 0) from Activator.CreateInstance.
                // void and reference-type members get null.
                var result = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
