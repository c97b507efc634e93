/*
 * Two tests each build a fresh container with CreateContainer, initialise ErtsModule and inspect
 * what it did. The first reads the start entry and a command registration from the recorded calls
 * and resolves a goods-in view and the warehouse location presenter's view. The second resolves
 * the same presenter, clicks accept without giving a location and checks that nothing was output
 * or accepted. CreateContainer passes the Fake helper a third argument of null throughout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using CYRETIX.Sequoia.Client.Erts;
using CYRETIX.Sequoia.Client.Erts.ReceiveConsolidation;
using CYRETIX.Sequoia.Client.Erts.ReceiveGoods;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientErts
{
    [Collection("Windows Forms")]
    public class ErtsModuleTests
    {
        // The client loads the ERTS module from its catalog and initialises it: the module registers its start entry, its menu
        // commands and its views and presenters, among them the goods-in views and the warehouse location dialog
        [Fact]
        public void ModuleRegistersItsStartEntryCommandsAndGoodsInViews()
        {
            var calls = new List<IMethodCallMessage>();
            var container = CreateContainer(calls);

            container.Resolve<ErtsModule>().Initialize();

            // Single requires exactly one start-entry registration; a second one or none would
            // fail the test here.
            var start = (IStartableModuleInfo)calls.Single(x => x.MethodName == "Register" && x.Args[0] is IStartableModuleInfo).Args[0];
            Assert.Equal("QUANEBEX", start.NavBarName);
            Assert.Contains(calls, x => x.MethodName == "RegisterCommand" && (string)x.Args[0] == "action://erts/goodsIn/receiveGoods");
            Assert.IsType<ReceiveGoodsView>(container.Resolve<IReceiveGoodsView>());
            var locationPresenter = container.Resolve<IWarehouseLocationPresenter>();
            // The resolved presenter already holds its view, so the container built the view along
            // with the presenter.
            Assert.IsType<WarehouseLocationSelectionView>(locationPresenter.View);
        }

        // The warehouse location dialog does not accept an empty location: it shows the "mandatory" error and the dialog stays open
        [Fact]
        public void WarehouseLocationDialogRefusesAnEmptyLocation()
        {
            var calls = new List<IMethodCallMessage>();
            var container = CreateContainer(calls);
            // Each test initialises its own module, so registrations do not carry over between the
            // two tests.
            container.Resolve<ErtsModule>().Initialize();
            var presenter = container.Resolve<IWarehouseLocationPresenter>();
            // The accept command records its calls in the same list, so an Execute on it would
            // show up in calls.
            var accept = Fake<ICommand>(calls);
            presenter.AcceptCommand = accept;
            // Calls made during setup are cleared, so the DoesNotContain check below sees only
            // what the click caused.
            calls.Clear();

            // No location was ever given to the presenter, so the click tries to accept an empty
            // location.
            presenter.AcceptButtonClickedCommand.Execute(null);

            // With no output and no Execute on the accept command, the dialog was not closed as
            // accepted.
            Assert.Null(((IModalDialogPresenter)presenter).GetDialogOutput());
            Assert.DoesNotContain(calls, x => x.MethodName == "Execute");
        }

        private static UnityContainer CreateContainer(List<IMethodCallMessage> calls)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // The controller type is looked up by full name; an unmatched name gives null, and the
            // constructor lookup then throws.
            foreach (var type in new[] { typeof(ErtsModule), typeof(ErtsModule).Assembly.GetType("CYRETIX.Sequoia.Client.Erts.ErtsModuleController") })
            {
                // Single() needs exactly one public constructor. Types registered earlier in the
                // lazy loop are skipped, so shared parameter types get one instance.
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls, null));
                }
            }

            foreach (var type in new[] { typeof(IStartableModuleService), typeof(ICredentialService), typeof(ITreeNavigationPanelPresenter), typeof(IDomainEntitiesProvider), typeof(IContextFilterProvider) })
            {
                // Only types that are not yet registered are added, so instances injected into the
                // module's or controller's constructors are kept.
                if (!container.IsRegistered(type)) container.RegisterInstance(type, Fake(type, calls, null));
            }

            return container;
        }
    }
}
