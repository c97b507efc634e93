/*
 * Builds a Unity container in which every interface that the worksheet module and its controller
 * take is a call recorder, initialises the module and checks what it registered. The real event
 * aggregator and command factory go in before the scan, because the scan fakes only interfaces not
 * yet registered. The credential service and entities provider are then added as recorders on the
 * same call list. Registrations the module makes through the fakes are read back from that list,
 * while grid builders are resolved from the container itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder;
using CYRETIX.Sequoia.Client.Infrastructure.Services;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Worksheet;
using CYRETIX.Sequoia.Client.Worksheet.AuthorisationProviders;
using CYRETIX.Sequoia.Client.Worksheet.GridBuilders;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using CYRETIX.Sequoia.Composite.WinForms.Services;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Xunit;
using static Backend.Tests.CallRecorder;

namespace Backend.Tests.ClientWorksheet
{
    [Collection("Windows Forms")]
    public class WorksheetModuleTests
    {
        // The client loads the worksheet module from its catalog and initialises it: the module registers its worksheet menu
        // commands, the row grids of its editor and the import authorisation provider, whose dialog texts come from its resources
        [Fact]
        public void ModuleRegistersItsMenuCommandsGridsAndImportAuthorisation()
        {
            var calls = new List<IMethodCallMessage>();
            var container = CreateContainer(calls);

            container.Resolve<WorksheetModule>().Initialize();

            Assert.Contains(calls, x => x.MethodName == "RegisterCommand" && (string)x.Args[0] == "command://importWorksheetDialog");
            Assert.Contains(calls, x => x.MethodName == "RegisterCommand" && (string)x.Args[0] == "command://createWorksheetDialog");
            // The builder is looked up by its name in the container, not among the recorded calls,
            // so this shows the module added it to the container directly.
            Assert.IsType<ExportWorksheetRowGridBuilder>(container.Resolve<ISequoiaEntityGridBuilder>("grid://exportRowList"));
            // Single fails if the module registered no authorisation provider or more than one.
            var provider = (WorksheetImportAuthorisationProvider)calls.Single(x => x.MethodName == "RegisterCustomAuthorisationProvider").Args[0];
            Assert.Equal("action://worksheets/import", provider.ActionKey);
            // The caption comes from resources, so the test only requires that it is not empty.
            Assert.False(string.IsNullOrEmpty(provider.DialogCaption));
        }

        private static UnityContainer CreateContainer(List<IMethodCallMessage> calls)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            foreach (var type in new[] { typeof(WorksheetModule), typeof(WorksheetModuleController) })
            {
                // Interfaces already in the container are skipped, so the real aggregator and
                // factory stay in place, and a parameter type shared by both constructors is faked
                // only once.
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, Fake(parameter.ParameterType, calls));
                }
            }

            // These two are registered whether or not the constructors take them, so the module
            // can resolve them later.
            foreach (var type in new[] { typeof(ICredentialService), typeof(IDomainEntitiesProvider) })
            {
                container.RegisterInstance(type, Fake(type, calls));
            }

            return container;
        }

    }
}
