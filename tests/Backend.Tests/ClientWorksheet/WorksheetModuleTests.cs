using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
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
            Assert.IsType<ExportWorksheetRowGridBuilder>(container.Resolve<ISequoiaEntityGridBuilder>("grid://exportRowList"));
            var provider = (WorksheetImportAuthorisationProvider)calls.Single(x => x.MethodName == "RegisterCustomAuthorisationProvider").Args[0];
            Assert.Equal("action://worksheets/import", provider.ActionKey);
            Assert.False(string.IsNullOrEmpty(provider.DialogCaption));
        }

        private static UnityContainer CreateContainer(List<IMethodCallMessage> calls)
        {
            var container = new UnityContainer();
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterType<IDelegateCommandFactory, DelegateCommandFactory>();
            foreach (var type in new[] { typeof(WorksheetModule), typeof(WorksheetModuleController) })
            {
                foreach (var parameter in type.GetConstructors().Single().GetParameters().Where(x => x.ParameterType.IsInterface && !container.IsRegistered(x.ParameterType)))
                {
                    container.RegisterInstance(parameter.ParameterType, new Recorder(parameter.ParameterType, calls).GetTransparentProxy());
                }
            }

            foreach (var type in new[] { typeof(ICredentialService), typeof(IDomainEntitiesProvider) })
            {
                container.RegisterInstance(type, new Recorder(type, calls).GetTransparentProxy());
            }

            return container;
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
                    result = returnType.IsInterface && !returnType.IsGenericParameter ? new Recorder(returnType, m_Calls).GetTransparentProxy()
                        : returnType.IsValueType && !returnType.ContainsGenericParameters ? Activator.CreateInstance(returnType) : null;
                }

                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
