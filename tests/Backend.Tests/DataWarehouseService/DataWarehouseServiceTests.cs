/*
 * Checks that DataWarehouseService.ImportAllData resolves the importer registered in its container
 * under the request's ImportType and passes it that same request. Services the test does not
 * inspect are filled with Inert proxies. RecordingImporter reports through static fields because
 * the container, not the test, creates it.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataWarehouseService;
using CYRETIX.Sequoia.DataWarehouseService.DataImporters.Factory;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Service.Contracts.DataWarehouseService.DataContracts;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.DataWarehouseService
{
    public class DataWarehouseServiceTests
    {
        // answers every call with the return type's default; an interface-typed answer is another such proxy
        private class Inert : RealProxy
        {
            public Inert(Type type) : base(type)
            {
            }

            public static T Of<T>() => (T)new Inert(typeof(T)).GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                // An interface result is another Inert, so a chain of calls on a result keeps
                // answering instead of meeting null. A value type gets its default from Activator
                // (0, false, Guid.Empty), while void and class types get null.
                object result = returnType.IsInterface ? new Inert(returnType).GetTransparentProxy()
                    : returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private class RecordingImporter : IDataImporter
        {
            public static DataWarehouseImportAllRequest Received;
            /// <summary>
            /// Set once the importer has the request. The test waits on it rather than checking
            /// right after ImportAllData returns, so the check also holds if the importer runs on
            /// another thread.
            /// </summary>
            public static readonly ManualResetEventSlim Done = new ManualResetEventSlim();

            public void ImportData(DataWarehouseImportRequest request)
            {
            }

            public void ImportAllData(DataWarehouseImportAllRequest request)
            {
                Received = request;
                Done.Set();
            }
        }

        [Fact]
        public void ImportAllData_HandsTheRequestToTheImporterRegisteredUnderItsImportType()
        {
            var container = new UnityContainer();
            container.RegisterInstance(Inert.Of<IDataWarehouseDataProvider>());
            container.RegisterInstance(Inert.Of<IDomainEntitiesProvider>());
            container.RegisterInstance(Inert.Of<IServiceClientFactory>());
            container.RegisterType<IRebuildDataWarehouseFactory, RebuildDataWarehouseFactory>();
            // The registration name matches the ImportType the request below carries.
            container.RegisterType<IDataImporter, RecordingImporter>("DeclarationFind");
            var service = new CYRETIX.Sequoia.DataWarehouseService.DataWarehouseService(container);

            var request = new DataWarehouseImportAllRequest { ImportType = "DeclarationFind" };
            service.ImportAllData(request);

            Assert.True(RecordingImporter.Done.Wait(TimeSpan.FromSeconds(10)));
            // Same checks that the very object reaches the importer, not an equal copy.
            Assert.Same(request, RecordingImporter.Received);
        }
    }
}
