using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Client.Core;
using CYRETIX.Sequoia.Client.Core.DataConverters;
using CYRETIX.Sequoia.Client.Core.OceanCarrierEditor;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Views;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.LookupDialog;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using CYRETIX.Sequoia.Client.Infrastructure.DocumentManagement;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityNonSearchableLookupDialog;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Enums;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.ReferenceData;
using CYRETIX.Sequoia.Common.Domain.Entities.ReferenceData;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Controls.WinForms.QueryBuilder.Input;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientCore
{
    [Collection("Windows Forms")]
    public class ClientCoreTests
    {
        // The client loads the static data module and initialises it: the module maps each static data entity to its list view, list
        // presenter and editor, keys the list commands by entity and puts the "show list" commands on the data menu
        [Fact]
        public void StaticDataModuleRegistersListsEditorsAndDataMenuCommands()
        {
            var calls = new List<IMethodCallMessage>();
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            foreach (var type in new[] { typeof(StaticDataModule), typeof(StaticDataModule).Assembly.GetType("CYRETIX.Sequoia.Client.Core.StaticDataModuleController") })
            {
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls, null));
                }
            }

            container.Resolve<StaticDataModule>().Initialize();

            Assert.Contains(container.Registrations, x => x.RegisteredType == typeof(IStaticDataListView<OceanCarrier>) && x.MappedToType == typeof(StaticDataListView<OceanCarrier>));
            Assert.Contains(container.Registrations, x => x.RegisteredType == typeof(IOceanCarrierEditorView) && x.MappedToType == typeof(OceanCarrierEditorView));
            Assert.Equal("command://deleteOceanCarrier", container.Resolve<IStaticDataPrivilegeProvider>().GetPrivilegeActionKey<OceanCarrier>(StaticDataCommandActionNames.Delete));
            var showList = calls.Single(x => x.MethodName == "RegisterCommand" && (string)x.Args[0] == "command://showOceanCarrierList");
            Assert.Equal("Ocean Carrier", showList.Args[1]);
            Assert.NotNull(showList.Args[6]);
        }

        // The client loads the core module first: it maps the lookup dialogs, the PDF document manager, the report preview and the
        // query builder's inputs to their views and presenters, which every other client module resolves
        [Fact]
        public void CoreModuleRegistersLookupDialogsServicesAndQueryInputs()
        {
            var calls = new List<IMethodCallMessage>();
            var container = new UnityContainer();
            foreach (var type in new[] { typeof(ICredentialService), typeof(IDomainEntitiesProvider), typeof(ISubscriptionService), typeof(IUserInfoService) })
            {
                container.RegisterInstance(type, Fake(type, calls, null));
            }
            foreach (var parameter in typeof(CoreModule).GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
            {
                container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls, null));
            }

            new CoreModuleRegistrations(container).Register();

            Assert.Contains(container.Registrations, x => x.RegisteredType == typeof(ILookupContentPresenter) && x.Name == "lookupDialog://sequoiaEntityNonSearchableLookup" && x.MappedToType == typeof(SequoiaEntityNonSearchableLookupPresenter));
            Assert.IsType<DefaultLookupContentView>(container.Resolve<IDefaultLookupContentView>());
            Assert.Contains(container.Registrations, x => x.RegisteredType == typeof(IPdfDocumentFileManager) && x.MappedToType == typeof(PdfDocumentFileManager));
            Assert.Contains(container.Registrations, x => x.RegisteredType == typeof(IExportableTabularReportPreviewView) && x.MappedToType == typeof(ExportableTabularReportPreviewView));
            var booleanInput = container.Resolve<IQueryInputPresenter>("inputPresenter:\\System.Boolean");
            Assert.IsType<BooleanInputView>(booleanInput.InputControlView);
        }

        private class CoreModuleRegistrations : CoreModule
        {
            public CoreModuleRegistrations(IUnityContainer container)
                : base(container, container.Resolve<ICueCommandService>(), container.Resolve<IToolbarAndMenuService>(), container.Resolve<IMessageBoxService>(),
                       container.Resolve<IResourceService>(), container.Resolve<IAuthorisationService>())
            {
            }

            public void Register()
            {
                RegisterViewsAndServices();
            }
        }

        // The supervising office editor looks for duplicates by search hash before a save: names that differ only in punctuation,
        // case and business extensions (Ltd) hash alike for the same post code, and a different post code gives another hash
        [Fact]
        public void SupervisingOfficeSearchHashIgnoresPunctuationAndBusinessExtensions()
        {
            var hash = Office("Acme Freight Ltd.", "CT16 1JA").GenerateSearchHash();

            Assert.Equal(hash, Office("ACME FREIGHT", "CT16 1JA").GenerateSearchHash());
            Assert.NotEqual(hash, Office("Acme Freight", "CT17 9BY").GenerateSearchHash());
            Assert.Equal(40, hash.Length);
        }

        // A grid cell or box showing an ocean carrier's address while no carrier is set formats as empty text instead of
        // failing on the missing carrier
        [Fact]
        public void OceanCarrierAddressConverterFormatsMissingCarrierAsEmptyText()
        {
            Assert.Equal(string.Empty, new OceanCarrierAddressDataConverter().Format(typeof(string), null));
        }

        // The agents grid shows an agent's address as its parts joined by commas; a one-character first part (a house number)
        // is joined to the next part instead of failing the cell
        [Fact]
        public void AgentAddressConverterJoinsAOneCharacterFirstPartToTheNext()
        {
            var manager = new global::FensaFen.Persistence.PersistenceManager();
            var country = Country.Create(manager);
            country.IsoCode = "GB";
            var agent = manager.CreateEntity<Agent>();
            agent["AgentID"] = Guid.NewGuid();
            agent.AddToManager();
            agent.Street1 = "7";
            agent.City = "Dover";
            agent.Country = country;

            Assert.Equal("7, Dover, GB", new AgentAddressDataConverter().Convert(agent));
        }

        private static IQuasalixSupervisingOffice Office(string name, string postCode)
        {
            return (IQuasalixSupervisingOffice)Fake(typeof(IQuasalixSupervisingOffice), new List<IMethodCallMessage>(),
                c => c.MethodName == "get_Name" ? name : c.MethodName == "get_PostCode" ? postCode : null);
        }
    }
}
