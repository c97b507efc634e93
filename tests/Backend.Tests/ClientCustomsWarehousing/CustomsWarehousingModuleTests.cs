using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using CYRETIX.Sequoia.Client.CustomsWarehousing;
using CYRETIX.Sequoia.Client.CustomsWarehousing.ChangeOwnerEventEditor;
using CYRETIX.Sequoia.Client.CustomsWarehousing.LookupBehaviours;
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.ClientCustomsWarehousing
{
    [Collection("Windows Forms")]
    public class CustomsWarehousingModuleTests
    {
        // The client loads the customs warehousing module from its catalog and initialises it: the module registers its start entry,
        // its menu commands, its views and presenters and the stock declaration lookups
        [Fact]
        public void ModuleRegistersItsStartEntryCommandsViewsAndLookups()
        {
            var calls = new List<IMethodCallMessage>();
            var container = CreateContainer(calls);

            container.Resolve<CustomsWarehousingModule>().Initialize();

            Assert.Contains(calls, x => x.MethodName == "Register" && x.Args[0] is IStartableModuleInfo);
            Assert.Contains(calls, x => x.MethodName == "RegisterCommand" && (string)x.Args[5] == "Process Removal Declarations");
            Assert.IsType<ChangeOwnerEventView>(container.Resolve<IChangeOwnerEventView>());
            var lookups = container.Resolve<ILookupBehaviourFactory<StockDeclarationCombinedDeclarationTypeViewObject>>();
            Assert.IsType<StockDeclarationAirportOfLoadingLookupBehaviour>(lookups.Resolve("IUnLocationLookup-AirportOfLoading"));
        }

        private static UnityContainer CreateContainer(List<IMethodCallMessage> calls)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            foreach (var type in new[] { typeof(CustomsWarehousingModule), typeof(CustomsWarehousingModule).Assembly.GetType("CYRETIX.Sequoia.Client.CustomsWarehousing.CustomsWarehousingModuleController") })
            {
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls));
                }
            }

            foreach (var type in new[] { typeof(IStartableModuleService), typeof(ICredentialService), typeof(ITreeNavigationPanelPresenter), typeof(IDomainEntitiesProvider), typeof(IGridLookupInformationFactory), typeof(ILookupHandler) })
            {
                if (!container.IsRegistered(type)) container.RegisterInstance(type, Fake(type, calls));
            }

            return container;
        }

        private static object Fake(Type type, List<IMethodCallMessage> calls)
        {
            return new Recorder(type, calls).GetTransparentProxy();
        }

        // An interface whose calls are recorded; it answers a recorder for an interface, the default for a value type and null otherwise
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
                object result = null;
                if (returnType != typeof(void))
                {
                    result = returnType.IsInterface && !returnType.IsGenericParameter ? Fake(returnType, m_Calls)
                        : returnType.IsValueType && !returnType.ContainsGenericParameters ? Activator.CreateInstance(returnType) : null;
                }

                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
