using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Impl.Entities.Lookup;
using CYRETIX.Sequoia.Mpe.Exports;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Export;
using Xunit;

namespace Backend.Tests.MpeExports
{
    public class ExportOleQueryTests
    {
        // The user sends an OLE query for a declaration whose reference is neither a DUCR nor a MUCR: the query is refused
        // before the declaration is saved as Submitting, so it keeps its status
        [Fact]
        public void AQueryWithAnInvalidReferenceLeavesTheDeclarationUnsaved()
        {
            var statusId = Guid.NewGuid();
            var declaration = new CdsOfflineExportDeclaration { UniqueConsignmentReference = "NOT-A-UCR", DeclarationStatus = new CdsDeclarationStatusLookup { Id = statusId } };
            var calls = new List<string>();
            var processor = (ExportMessageProcessor)FormatterServices.GetUninitializedObject(typeof(ExportMessageProcessor));
            typeof(ExportMessageProcessor).GetField("m_CdsDeclarationServiceClient", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(processor, new Recorder(calls, declaration).GetTransparentProxy());

            Assert.Throws<InvalidOperationException>(() => processor.SendOleQuery(new SendCdsOleDeclarationRequest { UniqueConsignmentReference = "NOT-A-UCR" }));
            Assert.DoesNotContain("SaveOfflineExportDeclaration", calls);
            Assert.Equal(statusId, declaration.DeclarationStatus.Id);
        }

        // A CDS declaration service client that records the calls and answers the declaration asked for
        private class Recorder : RealProxy
        {
            private readonly List<string> m_Calls;
            private readonly object m_Declaration;

            public Recorder(List<string> calls, object declaration) : base(typeof(ICdsDeclarationServiceClient))
            {
                m_Calls = calls;
                m_Declaration = declaration;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                m_Calls.Add(call.MethodName);
                return new ReturnMessage(call.MethodName == "GetCdsOfflineExportDeclaration" ? m_Declaration : null, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
