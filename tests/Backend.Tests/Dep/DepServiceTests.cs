/*
 * Runs the DEP service and its data provider against SQLite tables created by the tests. They
 * check that a status written through the service or the provider lands in DepHeader as a DEP
 * state, and that a header reads back. They also check that the response to an arrival is chosen
 * by DUCR and part number. The constructor creates DepHeader before each test, because xUnit
 * builds a new instance per test, and the service's lookups go to a recorder that returns nothing.
 */
using System;
using System.Collections.Generic;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Impl.Factories;
using CYRETIX.Sequoia.DataProviders.Dep.PetaPoco;
using CYRETIX.Sequoia.Service.Contracts.DepService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using Microsoft.Practices.Unity;
using Xunit;

namespace Backend.Tests.Dep
{
    public class DepServiceTests
    {
        /// <summary>
        /// The constructor and every test open their databases through this one provider, so they
        /// all use the DepHeader table that the constructor creates.
        /// </summary>
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Dep");

        public DepServiceTests()
        {
            using (var db = m_Databases.GetDatabase())
            {
                // Only DepHeader is created here. The DepResponse table is created by the one test
                // that reads responses.
                db.Execute("CREATE TABLE [Dep].[DepHeader] (DepHeaderID GUID, DeclarationID GUID, DepStateID GUID, BadgeID GUID, CustomsStatusCodeID GUID, ArrivalDateTime DATETIME, DeclarationUcr TEXT, DeclarationUcrPartNumber TEXT, CustomsStatusDateTime DATETIME, MovementReference TEXT, IsDeleted INT, CreatedOn DATETIME, CreatedBy GUID, ModifiedOn DATETIME, ModifiedBy GUID, RowVersion INT)");
            }
        }

        // the lookups the service asks for, by type and query; it finds none
        private class LookupQueries : ISequoiaEntityLookupService
        {
            /// <summary>
            /// Each entry is the entity type name, a colon and the query value, so a test can
            /// assert which lookup row was asked for.
            /// </summary>
            public readonly List<string> Asked = new List<string>();

            public IEnumerable<ISequoiaEntity> Lookup(Type entityType, ISequoiaQuery filterQuery)
            {
                Asked.Add(entityType.Name + ": " + filterQuery.QueryValue);
                // The empty result means the service finds no lookup entity for any query.
                return new ISequoiaEntity[0];
            }
        }

        [Fact]
        public void AStatusSetOnADepHeaderIsReadBackAsItsDepState()
        {
            var headerId = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                // One new Guid fills DepStateID, BadgeID, CreatedBy and ModifiedBy. The header
                // starts not deleted, with RowVersion 0.
                db.Execute("INSERT INTO [Dep].[DepHeader] (DepHeaderID, DepStateID, BadgeID, DeclarationUcr, MovementReference, IsDeleted, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy, RowVersion) VALUES (@0, @1, @1, '9GB123456789000-1', 'MOV1', 0, @2, @1, @2, @1, 0)", headerId, Guid.NewGuid(), DateTime.Now);
            }

            var container = new UnityContainer();
            var entities = new DomainEntitiesProvider(container);
            // The entities provider is registered in the container it was built with, so anything
            // that resolves IDomainEntitiesProvider from that container gets this same instance.
            container.RegisterInstance<IDomainEntitiesProvider>(entities);
            var lookups = new LookupQueries();
            var service = new CYRETIX.Sequoia.DepService.DepService(entities, new DepDataProvider(m_Databases), lookups, null);
            // The identifier names the entity by its interface name and carries the header's row
            // id.
            var header = new EntityIdentifierDto { EntityId = headerId, EntityType = "IDepHeader" };

            // The status goes through the service. The read below has to see the state that the
            // update stored.
            service.UpdateDepStatus(new UpdateDepStatusRequest { DepHeaderIdentifier = header, DepStatus = DepStatus.ResponseSent });
            var read = service.GetDepHeader(new GetDepHeaderRequest { DepHeaderIdentifier = header }).DepHeaderRecord;

            Assert.Equal(headerId, read.DepHeaderId);
            Assert.Equal("9GB123456789000-1", read.DeclarationUcr);
            Assert.Equal("MOV1", read.MovementReference);
            // the "Response sent" row of the DEP state lookup
            Assert.Contains(nameof(IDepStateLookup) + ": Id = '304334fa-e0bf-4316-983d-9e8400e9bf3e'", lookups.Asked);
            // An identifier whose id matches no row gives a response with a null record, and does
            // not throw.
            Assert.Null(service.GetDepHeader(new GetDepHeaderRequest { DepHeaderIdentifier = new EntityIdentifierDto { EntityId = Guid.NewGuid() } }).DepHeaderRecord);
        }

        // A header whose arrival has been notified is in the arrival's own DEP state, not in the state of a movement that may proceed
        [Fact]
        public void ANotifiedArrivalIsNotStoredAsAMovementThatMayProceed()
        {
            var headerId = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("INSERT INTO [Dep].[DepHeader] (DepHeaderID, DepStateID, BadgeID, DeclarationUcr, MovementReference, IsDeleted, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy, RowVersion) VALUES (@0, @1, @1, '9GB123456789000-1', 'MOV1', 0, @2, @1, @2, @1, 0)", headerId, Guid.NewGuid(), DateTime.Now);
            }

            // This test calls the provider directly, without the service or any lookup, and the
            // assert then reads the raw DepStateID column.
            new DepDataProvider(m_Databases).UpdateDepState(headerId, DepStatus.ArrivalHasBeenNotified);

            using (var db = m_Databases.GetDatabase())
            {
                // ArrivalHasBeenNotified is stored as this fixed state row id.
                Assert.Equal(new Guid("8d23bf1f-c131-40d4-9103-9e8400ea1bc9"), db.ExecuteScalar<Guid>("SELECT DepStateID FROM [Dep].[DepHeader] WHERE DepHeaderID = @0", headerId));
            }
        }

        // Two parts of one DUCR arrive, each with its own DEP header and response: the response to the arrival of a part is the
        // one of that part's header, not the most recent header of the DUCR; a DUCR without a part number is found with none
        [Fact]
        public void TheResponseToADepArrivalIsTheOneOfTheAskedPartOfTheDucr()
        {
            var firstPart = Guid.NewGuid();
            var secondPart = Guid.NewGuid();
            var noPart = Guid.NewGuid();
            var user = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Dep].[DepResponse] (DepResponseID GUID, DepHeaderID GUID, IcsCodeID GUID, EntryRouteID GUID, StatusOfExportEntryID GUID, GoodsArrivalDateTime DATETIME, EpuNUmber TEXT, ResponseDateTime DATETIME)");
                // CreatedOn is two hours ago for part 1, one hour ago for part 2 and now for the
                // header without a part. Part 2 is therefore the newest header of ORDER1, and a
                // lookup by newest header would answer 122 for part 1.
                const string header = "INSERT INTO [Dep].[DepHeader] (DepHeaderID, DepStateID, BadgeID, DeclarationUcr, DeclarationUcrPartNumber, MovementReference, IsDeleted, CreatedOn, CreatedBy, ModifiedOn, ModifiedBy, RowVersion) VALUES (@0, @1, @1, @2, @3, 'MOV1', 0, @4, @1, @4, @1, 0)";
                db.Execute(header, firstPart, user, "9GB123456789000-ORDER1", "1", DateTime.Now.AddHours(-2));
                db.Execute(header, secondPart, user, "9GB123456789000-ORDER1", "2", DateTime.Now.AddHours(-1));
                db.Execute(header, noPart, user, "9GB123456789000-ORDER2", null, DateTime.Now);
                // The response id is reused for the three code ids, and one timestamp fills both
                // the goods arrival time and the response time. Only EpuNUmber differs between the
                // rows.
                const string response = "INSERT INTO [Dep].[DepResponse] (DepResponseID, DepHeaderID, IcsCodeID, EntryRouteID, StatusOfExportEntryID, GoodsArrivalDateTime, EpuNUmber, ResponseDateTime) VALUES (@0, @1, @0, @0, @0, @2, @3, @2)";
                db.Execute(response, Guid.NewGuid(), firstPart, DateTime.Now, "121");
                db.Execute(response, Guid.NewGuid(), secondPart, DateTime.Now, "122");
                db.Execute(response, Guid.NewGuid(), noPart, DateTime.Now, "123");
            }

            var provider = new DepDataProvider(m_Databases);

            // Each part returns its own response: part 1 gives 121 and part 2 gives 122.
            Assert.Equal("121", provider.GetResponseToDepArrival("9GB123456789000-ORDER1", "1").EpuNUmber);
            Assert.Equal("122", provider.GetResponseToDepArrival("9GB123456789000-ORDER1", "2").EpuNUmber);
            Assert.Equal("123", provider.GetResponseToDepArrival("9GB123456789000-ORDER2", null).EpuNUmber);
            // An empty part number finds the header stored with a null part, just as null does.
            Assert.Equal("123", provider.GetResponseToDepArrival("9GB123456789000-ORDER2", "").EpuNUmber);
        }
    }
}
