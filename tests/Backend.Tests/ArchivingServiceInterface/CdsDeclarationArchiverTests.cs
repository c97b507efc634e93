/*
 * Drives CdsDeclarationArchiver.ArchiveDeclarations with RealProxy recorders for all six
 * collaborators, which log into one shared list, so the assertion checks the order of calls across
 * collaborators. For the first identifier, GetArchivableCdsDeclaration returns null; the run
 * reports an error, counts the record and goes on. For the second, the archiver creates reports,
 * inserts the archive document, migrates documents, deletes the hierarchy and its documents,
 * removes the warehouse declarations and counts the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using CYRETIX.Archiving.ClientNotification;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.ServiceInterface;
using CYRETIX.Archiving.ServiceInterface.CdsDeclarationDataArchiver;
using CYRETIX.Archiving.ServiceModel.Types;
using Xunit;

namespace Backend.Tests.ArchivingServiceInterface
{
    public class CdsDeclarationArchiverTests
    {
        // each collaborator records its calls in one shared list; the answers come from the given function, else the default
        internal class Recorder : RealProxy
        {
            private readonly List<string> m_Calls;
            private readonly Func<IMethodCallMessage, object> m_Answer;

            private Recorder(Type type, List<string> calls, Func<IMethodCallMessage, object> answer) : base(type)
            {
                m_Calls = calls;
                m_Answer = answer;
            }

            public static T Of<T>(List<string> calls, Func<IMethodCallMessage, object> answer = null)
                => (T)new Recorder(typeof(T), calls, answer).GetTransparentProxy();

            /// <summary>
            /// Records the method name, then answers with the answer function's result; when that
            /// is null or missing, value-type methods get their default (false, 0) and reference or
            /// void methods get null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                m_Calls.Add(call.MethodName);
                var returnType = ((MethodInfo)call.MethodBase).ReturnType;
                // Because of ??, an answer function that returns null also falls back to the
                // default, so the answer functions below only have to handle the calls they care
                // about.
                var result = m_Answer?.Invoke(call) ?? (returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        internal class ArchiveIdentifier : IArchiveIdentifier
        {
            public Guid EntityId { get; set; }
            public DateTime DecisionDate { get; set; }
        }

        [Fact]
        public void EachDeclarationIsArchivedThenDeletedAndAMissingOneIsReportedWithoutStoppingTheRun()
        {
            var calls = new List<string>();
            var archived = Guid.NewGuid();
            var cdsDeclaration = Guid.NewGuid();
            IList<Guid> warehouseDeleted = null;
            var sequoia = Recorder.Of<ISequoiaDataProvider>(calls, c => c.MethodName == "GetArchivableCdsDeclaration" && (Guid)c.GetArg(0) == archived
                ? new ArchiveDataPoco
                {
                    Shipments = new List<ShipmentDataPoco>
                    {
                        new ShipmentDataPoco { Jobs = new List<JobDataPoco> { new JobDataPoco { Declarations = new List<DeclarationDataPoco> { new DeclarationDataPoco { CdsDeclarationId = cdsDeclaration } } } } }
                    }
                }
                : null);
            // Every call on the report generator returns its first argument, so the report step
            // hands the archive data back unchanged.
            var reports = Recorder.Of<IGenerateReports>(calls, c => c.GetArg(0));
            var warehouse = Recorder.Of<ISequoiaDataWarehouseDataProvider>(calls, c =>
            {
                // Captures the id list passed to the warehouse so that it can be checked after the
                // run.
                if (c.MethodName == "DeleteDeclarations") warehouseDeleted = (IList<Guid>)c.GetArg(0);
                return null;
            });
            var archiver = new CdsDeclarationArchiver(sequoia, Recorder.Of<IArchivesDataProvider>(calls), Recorder.Of<IDocumentsManager>(calls),
                Recorder.Of<IArchivingClientNotificationProcess>(calls), warehouse, reports);

            // The first identifier matches nothing, so GetArchivableCdsDeclaration answers null
            // for it; the second gets the archive data built above.
            archiver.ArchiveDeclarations(new List<IArchiveIdentifier>
            {
                new ArchiveIdentifier { EntityId = Guid.NewGuid() },
                new ArchiveIdentifier { EntityId = archived, DecisionDate = new DateTime(2020, 1, 31) }
            }, CancellationToken.None);

            Assert.Equal(new[]
            {
                "GetArchivableCdsDeclaration", "AddError", "IncrementCurrentlyArchivedRecords",
                "GetArchivableCdsDeclaration", "CreateReports", "InsertArchiveDocument", "MigrateSequoiaDocuments", "DeleteCdsDeclarationHierarchy",
                "DeleteSequoiaDocuments", "DeleteDeclarations", "IncrementCurrentlyArchivedRecords"
            }, calls);
            // The warehouse receives the CDS declaration id nested in the shipments, jobs and
            // declarations of the archive data, not the entity id being archived.
            Assert.Equal(new[] { cdsDeclaration }, warehouseDeleted.ToArray());
        }
    }
}
