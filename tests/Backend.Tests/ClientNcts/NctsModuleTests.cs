/*
 * Initialises the NCTS client module in a Unity container in which every interface it needs is
 * faked by CallRecorder. The fakes add their calls to one list. The test checks the recorded
 * Register and RegisterCommand calls, resolves the errors view and reads container.Registrations
 * for the status history presenter and the named multi-select lookup presenter. CreateContainer
 * fakes the unregistered interface parameters of the module's and its controller's constructors,
 * plus a fixed set of services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts;
using CYRETIX.Sequoia.Client.Ncts.DeclarationErrors;
using CYRETIX.Sequoia.Client.Ncts.NctsStatusHistory;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientNcts
{
    [Collection("Windows Forms")]
    public class NctsModuleTests
    {
        // The client loads the NCTS module from its catalog and initialises it: the module registers its start entry, its menu
        // commands, its views and presenters (the error dialogs and status history written for the build among them) and the
        // multi-select lookups of unassigned shipments and consolidations
        [Fact]
        public void ModuleRegistersItsStartEntryCommandsViewsAndLookups()
        {
            var calls = new List<IMethodCallMessage>();
            var container = CreateContainer(calls);

            container.Resolve<NctsModule>().Initialize();

            // The start entry is recognised as a Register call whose first argument is an
            // IStartableModuleInfo.
            Assert.Contains(calls, x => x.MethodName == "Register" && x.Args[0] is IStartableModuleInfo);
            Assert.Contains(calls, x => x.MethodName == "RegisterCommand" && (string)x.Args[0] == "command://ncts/newMovementDialog");
            Assert.IsType<NctsDeclarationErrorsView>(container.Resolve<INctsDeclarationErrorsView>());
            // Registrations are read instead of resolving, so the mapping is checked without
            // building the presenter.
            Assert.Contains(container.Registrations, x => x.RegisteredType == typeof(INctsStatusHistoryListPresenter) && x.MappedToType == typeof(NctsStatusHistoryListPresenter));
            // The lookup presenter is a named registration: both the name and the generic record
            // type must match.
            Assert.Contains(container.Registrations, x => x.RegisteredType == typeof(ILookupContentPresenter) && x.Name == "lookupDialog://nctsUnassignedShipmentLookupPresenter"
                && x.MappedToType == typeof(MultiSelectLookupContentPresenter<NctsUnassignedShipmentRecord>));
        }

        private static UnityContainer CreateContainer(List<IMethodCallMessage> calls)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // The controller type is looked up by its full name in the module's assembly. If that
            // name does not match, GetType returns null and GetConstructors throws.
            foreach (var type in new[] { typeof(NctsModule), typeof(NctsModule).Assembly.GetType("CYRETIX.Sequoia.Client.Ncts.NctsModuleController") })
            {
                // Single requires exactly one public constructor. The IsRegistered check keeps an
                // interface shared by both constructors from being faked twice.
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls));
                }
            }

            // Two of these types are fully qualified to choose the namespace they come from.
            foreach (var type in new[] { typeof(IStartableModuleService), typeof(ITreeNavigationPanelPresenter), typeof(IDomainEntitiesProvider), typeof(IToastNotificationService), typeof(ICredentialService), typeof(CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services.IPersistenceControllerService), typeof(CYRETIX.Sequoia.Server.Client.IServiceClientFactory) })
            {
                // Skipped when already faked from a constructor, so the earlier fake stays the one
                // resolved.
                if (!container.IsRegistered(type)) container.RegisterInstance(type, Fake(type, calls));
            }

            return container;
        }
    }
}
