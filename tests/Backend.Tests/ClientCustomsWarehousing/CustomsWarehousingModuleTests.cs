/*
 * Initialises CustomsWarehousingModule in a Unity container and checks the calls it made on the
 * container's injected services and the types it registered. CreateContainer fills the interface
 * parameters of the module's and its controller's constructors with Fake instances that share one
 * call list. It then adds further services only where none is registered yet. The test reads the
 * call list for the start-entry and menu-command registrations, and resolves a view and a lookup
 * behaviour from the container.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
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
using static Backend.Tests.CallRecorder;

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

            // The Register call whose first argument is an IStartableModuleInfo is the module's
            // start entry.
            Assert.Contains(calls, x => x.MethodName == "Register" && x.Args[0] is IStartableModuleInfo);
            // The predicate casts the sixth argument of each RegisterCommand call to string; a
            // non-string value there would throw InvalidCastException.
            Assert.Contains(calls, x => x.MethodName == "RegisterCommand" && (string)x.Args[5] == "Process Removal Declarations");
            Assert.IsType<ChangeOwnerEventView>(container.Resolve<IChangeOwnerEventView>());
            var lookups = container.Resolve<ILookupBehaviourFactory<StockDeclarationCombinedDeclarationTypeViewObject>>();
            // The lookup factory maps a key string to a behaviour; this key must give the
            // airport-of-loading behaviour.
            Assert.IsType<StockDeclarationAirportOfLoadingLookupBehaviour>(lookups.Resolve("IUnLocationLookup-AirportOfLoading"));
        }

        private static UnityContainer CreateContainer(List<IMethodCallMessage> calls)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // The controller is found by its full name; a missing name gives null, and the
            // constructor lookup then throws.
            foreach (var type in new[] { typeof(CustomsWarehousingModule), typeof(CustomsWarehousingModule).Assembly.GetType("CYRETIX.Sequoia.Client.CustomsWarehousing.CustomsWarehousingModuleController") })
            {
                // Single() needs exactly one public constructor. Types registered earlier in the
                // lazy loop are skipped, so each interface gets one instance.
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls));
                }
            }

            foreach (var type in new[] { typeof(IStartableModuleService), typeof(ICredentialService), typeof(ITreeNavigationPanelPresenter), typeof(IDomainEntitiesProvider), typeof(IGridLookupInformationFactory), typeof(ILookupHandler) })
            {
                // The IsRegistered guard keeps any instance already injected into the
                // constructors. The module and the later services then share that one recorded
                // object.
                if (!container.IsRegistered(type)) container.RegisterInstance(type, Fake(type, calls));
            }

            return container;
        }
    }
}
