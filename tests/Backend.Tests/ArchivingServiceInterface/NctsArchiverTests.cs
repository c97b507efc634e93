/*
 * Archives one movement whose two agent inventories both lead to the same job, and checks that the
 * job is fetched and its archive document written once. Every fake records into the shared calls
 * list, so the expected sequence fixes the order of calls across all six constructor dependencies.
 * The inserted list captures each document passed to InsertArchiveDocument so that its shipments
 * can be inspected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CYRETIX.Archiving.ClientNotification;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.SequoiaDataProvider.Models;
using CYRETIX.Archiving.ServiceInterface;
using CYRETIX.Archiving.ServiceInterface.NctsDataArchiver;
using CYRETIX.Archiving.ServiceModel.Types;
using Xunit;
using ArchiveIdentifier = Backend.Tests.ArchivingServiceInterface.CdsDeclarationArchiverTests.ArchiveIdentifier;
using Recorder = Backend.Tests.ArchivingServiceInterface.CdsDeclarationArchiverTests.Recorder;

namespace Backend.Tests.ArchivingServiceInterface
{
    public class NctsArchiverTests
    {
        // two agent inventories of one movement on the same job: the job's hierarchy is one archive document holding both
        [Fact]
        public void AJobLinkedToTwoAgentInventoriesOfAMovementIsArchivedOnce()
        {
            var calls = new List<string>();
            var movementId = Guid.NewGuid();
            var firstInventory = Guid.NewGuid();
            var secondInventory = Guid.NewGuid();
            var jobId = Guid.NewGuid();
            var inserted = new List<ArchiveDataPoco>();
            // Only three lookups get an answer. Both inventories map to jobId, so the second
            // GetJobIdLinkedToAgentInventory call returns a job that has already been gathered.
            var sequoia = Recorder.Of<ISequoiaDataProvider>(calls, c =>
            {
                switch (c.MethodName)
                {
                    case "GetArchivableNctsMovement":
                        return new NctsMovementArchiveData { NctsMovementId = movementId, AssociatedAgentInventoryIds = new List<Guid> { firstInventory, secondInventory } };
                    case "GetJobIdLinkedToAgentInventory":
                        return jobId;
                    case "GetArchivableJob":
                        // The job's shipment ids equal the two inventory ids, which lets the
                        // archiver pair each shipment with the movement; the last assertion reads
                        // that pairing back.
                        return new ArchiveDataPoco
                        {
                            Shipments = new List<ShipmentDataPoco> { new ShipmentDataPoco { ShipmentId = firstInventory }, new ShipmentDataPoco { ShipmentId = secondInventory } }
                        };
                    default:
                        return null;
                }
            });
            var archives = Recorder.Of<IArchivesDataProvider>(calls, c =>
            {
                if (c.MethodName == "InsertArchiveDocument") inserted.Add((ArchiveDataPoco)c.GetArg(0));
                return null;
            });
            // The remaining dependencies get no answer function; only their recorded calls matter
            // here.
            var archiver = new NctsArchiver(sequoia, Recorder.Of<ISequoiaDataWarehouseDataProvider>(calls), Recorder.Of<IGenerateReports>(calls), archives,
                Recorder.Of<IDocumentsManager>(calls), Recorder.Of<IArchivingClientNotificationProcess>(calls));

            archiver.ArchiveNctsMovements(new List<IArchiveIdentifier> { new ArchiveIdentifier { EntityId = movementId } }, CancellationToken.None);

            // GetArchivableJob appears once, between the two job-id lookups, and each step from
            // CreateReports onward appears once, so the shared job is not archived twice.
            Assert.Equal(new[]
            {
                "GetArchivableNctsMovement", "GetJobIdLinkedToAgentInventory", "GetArchivableJob", "GetJobIdLinkedToAgentInventory",
                "CreateReports", "InsertArchiveDocument", "MigrateSequoiaDocuments", "DeleteSequoiaDocuments", "DeleteNctsMovementHierarchy",
                "DeleteDeclarations", "IncrementCurrentlyArchivedRecords"
            }, calls);
            // Single fails if two documents were inserted, and each of the two shipments must
            // carry the movement id.
            Assert.Equal(new Guid?[] { movementId, movementId }, inserted.Single().Shipments.Select(x => x.NctsMovement?.NctsMovementId));
        }
    }
}
