/*
 * Tests the CCS-UK (TorroVik) client module in a Unity container built by CreateContainer. There,
 * each unregistered interface of the module's and its controller's constructors, plus a fixed set
 * of services, is a CallRecorder fake that adds its calls to one list. The authorisation fake
 * answers true to IsAuthorised. Most tests initialise the module and read the recorded calls:
 * registered converters and command uris, the navigation command passed to Intialise and the
 * events published. The pre-arrival test instead builds its presenter directly from fakes and
 * drives HostClosing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using CYRETIX.Sequoia.BusinessObjectModel.CcsukInventoryQuery;
using CYRETIX.Sequoia.BusinessObjectModel.DeclarationBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Navigation;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.TorroVik;
using CYRETIX.Sequoia.Client.TorroVik.Prearrival;
using CYRETIX.Sequoia.Client.TorroVik.QueryInventory;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using FensaFen.Persistence;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientTorroVik
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, so these tests never run in
    /// parallel with the other "Windows Forms" classes.
    /// </summary>
    [Collection("Windows Forms")]
    public class TorroVikModuleTests
    {
        // The client loads the CCS-UK (TorroVik) module from its catalog and initialises it: the module registers its start entry, the
        // list converters its editors read (the logged-in user's agents among them) and its views, the CCS-UK query page among them
        [Fact]
        public void ModuleRegistersItsStartEntryListConvertersAndQueryPage()
        {
            var calls = new List<IMethodCallMessage>();
            var container = CreateContainer(calls);

            container.Resolve<TorroVikModule>().Initialize();

            Assert.Contains(calls, x => x.MethodName == "Register" && x.Args[0] is IStartableModuleInfo);
            // List converters are told apart from the start entry as Register calls with four
            // arguments whose first is a string, namely the converter uri.
            var converters = calls.Where(x => x.MethodName == "Register" && x.Args.Length == 4 && x.Args[0] is string).Select(x => (string)x.Args[0]).ToList();
            Assert.Contains("listConverterService://shipmentCategoriesRoadImport", converters);
            Assert.Contains("listConverterService://agentUsersAgents", converters);
            // The concrete query view must be what the module registers for IQueryView.
            Assert.IsType<QueryView>(container.Resolve<IQueryView>());
        }

        // The query page refuses a consignment whose master is not eight digits (the validation alert, no query), and starts the query of a
        // valid one, under the inventory reference the result list shows for the consignment
        [Fact]
        public void QueryPageRefusesAnInvalidConsignmentAndQueriesAValidOne()
        {
            var calls = new List<IMethodCallMessage>();
            var container = CreateContainer(calls);
            container.Resolve<TorroVikModule>().Initialize();
            // Registering after Initialize replaces the module's view and controller, so the
            // presenter resolved next talks to fakes whose calls are recorded.
            container.RegisterInstance<IQueryView>(Fake<IQueryView>(calls));
            container.RegisterInstance<IQueryController>(Fake<IQueryController>(calls));
            var presenter = container.Resolve<IQueryPresenter>();
            // Clearing drops the calls made while setting up, so the assertions see only what
            // Execute did.
            calls.Clear();

            // The master has four digits, not eight, so the command must alert and must not start
            // a query.
            presenter.AddQueryCommand.Execute(new ConsignmentReference { Prefix = "125", Master = "1234" });

            Assert.Contains(calls, x => x.MethodName == "Alert");
            Assert.DoesNotContain(calls, x => x.MethodName == "StartQuery");

            // An eight-digit master is valid, so exactly one StartQuery call is expected.
            var reference = new ConsignmentReference { ShedCode = "ABC", Location = "LHR", Prefix = "125", Master = "12345678", House = "HOUSE001" };
            presenter.AddQueryCommand.Execute(reference);

            var started = (ConsignmentReference)calls.Single(x => x.MethodName == "StartQuery").Args[0];
            // The expected inventory reference is computed by ResponseConsignment from the same
            // shed, location, prefix, master and house. The test therefore relies on both types
            // deriving it alike rather than fixing its format.
            var response = new ResponseConsignment { ShedCode = "ABC", LocationIataCode = "LHR", AirWaybillPrefix = "125", AirWaybillMaster = "12345678", AirWaybillHouse = "HOUSE001" };
            Assert.Equal(response.InventoryReference, started.InventoryReference);
        }

        // The module puts its ocean and its road import shipment entries in the same shipment menus, each under its own uri
        [Fact]
        public void ModuleRegistersTheOceanAndRoadImportShipmentEntriesUnderTheirOwnUris()
        {
            var calls = new List<IMethodCallMessage>();
            CreateContainer(calls).Resolve<TorroVikModule>().Initialize();

            // Shipment menu entries are RegisterCommand calls whose last argument is a string
            // array containing the shipment submenu. The first argument is the entry's uri.
            var uris = calls.Where(x => x.MethodName == "RegisterCommand" && x.Args.Last() is string[] && ((string[])x.Args.Last()).Contains("subMenu://shipmentMenu"))
                .Select(x => (string)x.Args[0]).ToList();
            // Distinct counts a repeated uri once, so the two entries must use two different uris.
            Assert.Equal(2, uris.Distinct().Count());
        }

        // A changed pre-arrival is closed: answering "no" to the send prompt lets the form close unsent, answering "cancel" keeps it
        // open with the changes
        [Fact]
        public void PrearrivalClosesOnNoAndStaysOpenOnCancel()
        {
            var calls = new List<IMethodCallMessage>();
            // The lambda below reads answer when PromptSend is called, so changing answer later
            // changes the prompt's reply.
            var answer = PromptSendResult.No;
            var container = CreateContainer(calls);
            container.RegisterInstance(Fake<IGridPresenter<CYRETIX.Sequoia.BusinessObjectModel.AgentInventory>>(calls));
            // HasChanges answers true, so closing counts as closing a changed pre-arrival.
            // CreateEntity answers a new AgentInventory and every other member null.
            var persistence = Fake(typeof(IPersistenceController), calls, x => x.MethodName == "get_HasChanges" ? (object)true
                : x.MethodName == "CreateEntity" ? CYRETIX.Sequoia.BusinessObjectModel.AgentInventory.Create(new PersistenceManager()) : null);
            // The persistence service fake answers every call with the same persistence fake.
            var presenter = new AgentPrearrivalPresenter(container, (IPersistenceControllerService)Fake(typeof(IPersistenceControllerService), calls, x => persistence),
                Fake<IListConverterService>(calls), (IMessageBoxService)Fake(typeof(IMessageBoxService), calls, x => x.MethodName == "PromptSend" ? (object)answer : null),
                new EventAggregator(), Fake<ISendMessageService>(calls), Fake<IAgentPrearrivalView>(calls), Fake<ILookupDialogService>(calls), Fake<IAuthorisationService>(calls));
            // CreatePrearrival runs before HostClosing so the form holds a pre-arrival when it is
            // closed.
            presenter.CreatePrearrival();

            // cancel starts true, so the False assertion shows that answering No set it to false.
            var cancel = true;
            presenter.HostClosing(ref cancel);
            Assert.False(cancel);

            answer = PromptSendResult.Cancel;
            // cancel is false from the step before, so the True assertion shows that answering
            // Cancel set it back.
            presenter.HostClosing(ref cancel);
            Assert.True(cancel);
        }

        // The road import shipment list page, reached from the module's navigation, is handed an open command that opens a job
        [Fact]
        public void ShipmentListPageIsHandedAnOpenCommandThatOpensTheJob()
        {
            var calls = new List<IMethodCallMessage>();
            var container = CreateContainer(calls);
            container.Resolve<TorroVikModule>().Initialize();
            // The page presenter fake is a named registration under the same uri that the
            // navigation node gives as its ViewUri below.
            container.RegisterInstance("presenter://roadImportShipmentMainPage", Fake<CYRETIX.Sequoia.Client.TorroVik.ShipmentMainPage.IImportShipmentMainPagePresenter>(calls));
            // The navigation command is the fourth argument of the single Intialise call, named as
            // the code spells it.
            var navigate = (ICommand)calls.Single(x => x.MethodName == "Intialise").Args[3];

            // The node fake answers get_ViewUri with the page's uri and every other member with
            // null.
            navigate.Execute(Fake(typeof(INavigationFolderNode), calls, x => x.MethodName == "get_ViewUri" ? "presenter://roadImportShipmentMainPage" : null));
            // The page is handed its open command through the OpenCommand setter, recorded as
            // set_OpenCommand.
            var open = (ICommand)calls.Single(x => x.MethodName == "set_OpenCommand").Args[0];
            var job = CYRETIX.Sequoia.BusinessObjectModel.JobHeader.Create(new PersistenceManager());
            open.Execute(job);

            // x.Args[1] == job compares references, so the published job must be the very object
            // passed to the open command.
            Assert.Contains(calls, x => x.MethodName == "PublishEvent" && (string)x.Args[0] == "event://job/openJob" && x.Args[1] == job);
        }

        private static UnityContainer CreateContainer(List<IMethodCallMessage> calls)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            // IsAuthorised answers true and every other member null; it is registered first, so
            // the constructor loop below leaves it in place.
            container.RegisterInstance(typeof(IAuthorisationService), Fake(typeof(IAuthorisationService), calls, x => x.MethodName == "IsAuthorised" ? (object)true : null));
            // The controller type is looked up by its full name in the module's assembly. If that
            // name does not match, GetType returns null and GetConstructors throws.
            foreach (var type in new[] { typeof(TorroVikModule), typeof(TorroVikModule).Assembly.GetType("CYRETIX.Sequoia.Client.TorroVik.TorroVikModuleController") })
            {
                // Single requires exactly one public constructor. The IsRegistered check keeps
                // shared interfaces and the authorisation fake from being faked again.
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls, null));
                }
            }

            foreach (var type in new[] { typeof(IStartableModuleService), typeof(ICredentialService), typeof(ITreeNavigationPanelPresenter), typeof(IDomainEntitiesProvider), typeof(IContextFilterProvider), typeof(IDeclarationBuilderService) })
            {
                // Skipped when already registered, so fakes made from the constructors stay the
                // ones resolved.
                if (!container.IsRegistered(type)) container.RegisterInstance(type, Fake(type, calls, null));
            }

            return container;
        }
    }
}
