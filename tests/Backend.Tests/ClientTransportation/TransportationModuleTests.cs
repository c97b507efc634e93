using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using CYRETIX.Sequoia.Client.Infrastructure.Events;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.Transportation;
using CYRETIX.Sequoia.Client.Transportation.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Transportation.BarcodeLabelReport;
using CYRETIX.Sequoia.Client.Transportation.CollectionDeliveryNote;
using CYRETIX.Sequoia.Client.Transportation.DriverEditor;
using CYRETIX.Sequoia.Client.Transportation.VehicleRegistration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.EnterpriseLibrary;
using CYRETIX.Sequoia.Controls.WinForms;
using CYRETIX.Sequoia.Server.Client.TransportationService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientTransportation
{
    [Collection("Windows Forms")]
    public class TransportationModuleTests
    {
        // The client loads the transportation module from its catalog and initialises it: the module registers the air waybill
        // and CSD authorisation providers, its data menu commands (captions from its resources) and its editors, so that the
        // vehicle editor the module registers binds a new vehicle registration and a typed registration reaches the entity
        [Fact]
        public void ModuleRegistersItsEditorsAndTheVehicleEditorWritesTheRegistration()
        {
            var calls = new List<IMethodCallMessage>();
            var registration = new Dictionary<string, object>();
            var entities = Fake<IDomainEntitiesProvider>(calls, call => call.MethodName == "CreateSequoiaEntity"
                ? Fake<IVehicleRegistration>(calls, c => Property(registration, c)) : null);
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            container.RegisterInstance(entities);
            foreach (var type in new[] { typeof(TransportationModule), typeof(TransportationModuleController), typeof(VehicleRegistrationPresenter) })
            {
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls, null));
                }
            }

            container.RegisterInstance(Fake<ICredentialService>(calls));

            container.Resolve<TransportationModule>().Initialize();

            var providers = calls.Where(x => x.MethodName == "RegisterCustomAuthorisationProvider").Select(x => x.Args[0].GetType()).ToList();
            Assert.Equal(new[] { typeof(AirWaybillAuthorisationProvider), typeof(CsdAuthorisationProvider) }, providers);
            var command = calls.Single(x => x.MethodName == "RegisterCommand" && (string)x.Args[0] == "command://showOtherChargeCodeListList");
            Assert.Equal("Iata Other Charge Code", command.Args[1]);
            Assert.True(container.IsRegistered<CYRETIX.Sequoia.Server.Client.TransportationService.ITransportationServiceClient>());

            Assert.IsType<VehicleRegistrationView>(container.Resolve<IVehicleRegistrationView>());
            using (var shell = new Form())
            using (var view = new VehicleRegistrationView(container))
            {
                shell.Controls.Add(view);
                container.RegisterInstance<IVehicleRegistrationView>(view);
                var presenter = (VehicleRegistrationPresenter)container.Resolve<IStaticDataEditorPresenter>("editor://vehicleRegistrationEditor");

                presenter.NewEntity();
                shell.Show();
                var textBox = (TextBox)view.Controls.Find("txtRegistration", true).Single();
                textBox.Text = "AB12 CDE";
                Application.DoEvents();

                Assert.Equal("AB12 CDE", registration["Registration"]);
            }
        }

        // The module registers its service clients with the endpoint name and the user's credential; every other constructor
        // parameter comes from the container
        [Fact]
        public void ServiceClientGetsTheNamedValuesAndResolvesTheRest()
        {
            var calls = new List<IMethodCallMessage>();
            var credential = Fake<ICredential>(calls);
            var entities = Fake<IDomainEntitiesProvider>(calls);
            var container = new UnityContainer();
            container.RegisterInstance(entities);
            container.RegisterType<IClient, Client>(new AutoResolvingConstructorInjectionFactory(
                new Dictionary<string, object> { { "configurationEndPointName", "endPointTransportationServiceNetTcp" }, { "credential", credential } }));

            var client = (Client)container.Resolve<IClient>();

            Assert.Equal("endPointTransportationServiceNetTcp", client.EndPointName);
            Assert.Same(credential, client.Credential);
            Assert.Same(entities, client.Entities);
        }

        // A house label sheet starts at the position chosen (blank labels before it) and holds every copy of every label
        [Fact]
        public void HouseLabelReportStartsAtThePositionChosenAndPrintsEveryCopy()
        {
            var calls = new List<IMethodCallMessage>();
            var label = new Dictionary<string, object> { { "StartPosition", 2 }, { "NumberOfLabels", 2 }, { "NumberOfCopies", 3 }, { "WayBillHouse", "123" }, { "NumberOfHousePieces", (int?)4 } };
            using (var report = new BarcodeHouseLabelReport())
            {
                report.SetupReport(Fake<IBarcodeLabel>(calls, c => Property(label, c)), null);

                var rows = ((IEnumerable<BarcodeMasterAndHouseLabelReportDataSource>)report.DataSource).ToList();
                Assert.Equal(8, rows.Count);
                Assert.True(rows.Take(2).All(x => x.BlankLabel));
                Assert.True(rows.Skip(2).All(x => !x.BlankLabel && x.HouseBarcode == "H123" && x.TotalHousePieces == "4" && x.TotalHouseWeight == "0.0"));
            }
        }

        // A new driver is typed in and saved while the transportation service cannot be reached: the editor tells the user
        // that the driver could not be saved, and the save command does not fail
        [Fact]
        public void DriverSavedWhileTheServiceIsUnreachableIsReportedNotThrown()
        {
            var calls = new List<IMethodCallMessage>();
            var client = Fake<ITransportationServiceClient>(calls, call => call.MethodName == "GetDriverIdentificationTypes" ? new List<string>()
                : call.MethodName == "GetDriversByName" ? throw new EndpointNotFoundException("No transportation service") : (object)null);
            var presenter = Create<DriverEditorPresenter>(calls, null, client, new EventAggregator(), new DelegateCommandFactory(new UnityContainer()),
                Fake<IDriverDetailsView>(calls, call => call.MethodName == "Validate" ? (object)true : null),
                Fake<IDomainEntitiesProvider>(calls, call => call.MethodName == "CreateSequoiaEntity" ? Fake<IDriverDetail>(calls) : null));

            StartOnThePool(presenter.NewEntity);
            var driver = (DriverEditorViewObject)WaitFor(calls, "SetBindingSource").Args[0];
            driver.Name = "Ann Driver";

            Assert.Null(Record.Exception(() => presenter.SaveCommand.Execute(null)));
            Assert.Contains(calls, x => x.MethodName == "CheckAndNotify");
        }

        // A collection note is deleted while the collection notes list of its shipment still fetches the notes: the list
        // takes the event without failing
        [Fact]
        public void CollectionNoteDeletedWhileTheNotesAreFetchedIsTaken()
        {
            var calls = new List<IMethodCallMessage>();
            var events = new EventAggregator();
            using (var fetched = new ManualResetEventSlim())
            {
                var client = Fake<ITransportationServiceClient>(calls, call => call.MethodName == "GetCollectionDeliveryNotes" && fetched.Wait(10000)
                    ? new List<ICollectionDeliveryNoteSummary>() : null);
                var presenter = Create<CollectionDeliveryNoteSelectionPresenter>(calls, null, events,
                    Fake<CYRETIX.Sequoia.Server.Client.IServiceClientFactory>(calls, call => call.MethodName == "GetServiceClient" ? client : null));
                StartOnThePool(() => presenter.OpenSelectionPresenter(Fake<IEntityIdentifier>(calls), NoteTypeEnum.Collection));

                var error = Record.Exception(() => events.GetEvent<CollectionNoteDeletedEvent>().Publish(Fake<IEntityIdentifier>(calls)));
                fetched.Set();

                Assert.Null(error);
                WaitFor(calls, "SetGrid");
                GC.KeepAlive(presenter);
            }
        }

        // The vehicle registrations list cannot fetch them and shows the error view; its retry fetches them, and the list
        // shows them in its grid again
        [Fact]
        public void VehicleListRetriedAfterAFailedFetchShowsTheGridAgain()
        {
            var calls = new List<IMethodCallMessage>();
            var fetches = 0;
            var client = Fake<ITransportationServiceClient>(calls, call => call.MethodName != "GetVehicleRegistrations" ? null
                : Interlocked.Increment(ref fetches) == 1 ? throw new EndpointNotFoundException("No transportation service") : new List<IVehicleRegistration>());
            using (var grid = new GridViewControl<IVehicleRegistration>(null, null))
            using (var errorView = new ErrorView())
            {
                var presenter = Create<VehicleRegistrationListPresenter>(calls, call => call.MethodName == "get_View" ? grid : call.MethodName == "GetServiceClient" ? client : null,
                    errorView, new EventAggregator(), new DelegateCommandFactory(new UnityContainer()));

                StartOnThePool(presenter.LoadStaticDataList);
                Assert.Same(errorView, WaitFor(calls, "SetListView", 2).Args[0]);
                StartOnThePool(() => errorView.RetryCommand.Execute(null));

                Assert.Same(grid, WaitFor(calls, "SetListView", 3).Args[0]);
            }
        }

        // A changed vehicle registration is closed: answering "don't save" to the save prompt lets the editor close, answering
        // "cancel" keeps it open with the changes
        [Fact]
        public void VehicleEditorClosesOnDontSaveAndStaysOpenOnCancel()
        {
            var calls = new List<IMethodCallMessage>();
            var answer = PromptSaveResult.DontSave;
            var presenter = Create<VehicleRegistrationPresenter>(calls, call => call.MethodName == "PromptSave" ? (object)answer : null,
                new EventAggregator(), new DelegateCommandFactory(new UnityContainer()),
                Fake<IDomainEntitiesProvider>(calls, call => call.MethodName == "CreateSequoiaEntity" ? Fake<IVehicleRegistration>(calls) : null));
            presenter.NewEntity();
            ((VehicleRegistrationViewObject)calls.Single(x => x.MethodName == "SetBindingSource").Args[0]).IsDirty = true;

            var cancel = true;
            presenter.HostClosing(ref cancel);
            Assert.False(cancel);

            answer = PromptSaveResult.Cancel;
            presenter.HostClosing(ref cancel);
            Assert.True(cancel);
        }

        public interface IClient
        {
        }

        public class Client : IClient
        {
            public Client(string configurationEndPointName)
            {
                EndPointName = configurationEndPointName;
            }

            public Client(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider entities)
            {
                EndPointName = configurationEndPointName;
                Credential = credential;
                Entities = entities;
            }

            public string EndPointName { get; private set; }

            public ICredential Credential { get; private set; }

            public IDomainEntitiesProvider Entities { get; private set; }
        }

        // The presenter made with the instances given and a recorder (with the answer given) for each other interface it takes
        private static T Create<T>(List<IMethodCallMessage> calls, Func<IMethodCallMessage, object> answer, params object[] instances)
        {
            var constructor = typeof(T).GetConstructors().Single();
            return (T)constructor.Invoke(constructor.GetParameters()
                .Select(x => instances.FirstOrDefault(x.ParameterType.IsInstanceOfType) ?? Fake(x.ParameterType, calls, answer)).ToArray());
        }

        // Starts what runs a background worker so that the worker completes on the thread pool: Mono's WinForms context, which
        // a control made on this thread installs, hands every completion to the thread that made the first such context
        private static void StartOnThePool(Action start)
        {
            var context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                start();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        // The count-th call of the name, once a background worker has made it
        private static IMethodCallMessage WaitFor(List<IMethodCallMessage> calls, string methodName, int count = 1)
        {
            IMethodCallMessage call = null;
            Assert.True(SpinWait.SpinUntil(() =>
            {
                lock (calls)
                {
                    return (call = calls.Where(x => x.MethodName == methodName).Skip(count - 1).FirstOrDefault()) != null;
                }
            }, 10000));
            return call;
        }

        // A property bag behind an interface's getters and setters
        private static object Property(Dictionary<string, object> values, IMethodCallMessage call)
        {
            if (call.MethodName.StartsWith("set_"))
            {
                values[call.MethodName.Substring(4)] = call.Args[0];
                return null;
            }

            object value;
            return call.MethodName.StartsWith("get_") && values.TryGetValue(call.MethodName.Substring(4), out value) ? value : null;
        }
    }
}
