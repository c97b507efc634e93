/*
 * Reads the consolidations available for a CTC movement from the unassigned CTC movement view,
 * through the consolidation data provider and its query-to-SQL generator. The test fills the view
 * with two rows and asks for page 1 with an empty query. It then checks the order, the paging and
 * the mapped columns.
 */
using System;
using System.Linq;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.Common.Domain.Entities.Query.FilterCriteria;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProviders.Consolidation.PetaPoco;
using Xunit;

namespace Backend.Tests.ConsolidationPetaPoco
{
    public class ConsolidationDataProviderTests
    {
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Consolidation");

        [Fact]
        public void ConsolidationsForACtcMovementComeOldestFirstOnOneLastPage()
        {
            var older = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Consolidation].[UnassignedCtcMovementConsolidationView] (ConsolidationID GUID, ConsolidationType TEXT, ConsolidationReference TEXT, " +
                           "Master TEXT, House TEXT, InternalReference TEXT, VehicleVessel TEXT, Origin TEXT, Destination TEXT, CreatedOn DATETIME)");
                // The newer consolidation is inserted first, so oldest-first order cannot come
                // from insertion order.
                db.Execute("INSERT INTO [Consolidation].[UnassignedCtcMovementConsolidationView] VALUES (@0, 'Road', 'C2', 'M2', 'H2', 'I2', 'V2', 'GB', 'FR', @1)", Guid.NewGuid(), new DateTime(2020, 1, 2));
                db.Execute("INSERT INTO [Consolidation].[UnassignedCtcMovementConsolidationView] VALUES (@0, 'Air', 'C1', 'M1', 'H1', 'I1', 'V1', 'GB', 'DE', @1)", older, new DateTime(2020, 1, 1));
            }

            // A query with no groups applies no filter, so both rows are candidates.
            var page = new DataProvider(m_Databases, new SequoiaQueryToSqlGenerator()).GetAvailableConsolidationsForCtcMovement(new SequoiaQuery("ctc", new IQueryGroup[0]), 1);

            // Both rows fit on page 1, so that page is reported as the last one.
            Assert.True(page.IsLastPage);
            Assert.Equal(new[] { "C1", "C2" }, page.Consolidations.Select(x => x.ConsolidationReference));
            var first = page.Consolidations[0];
            Assert.Equal(older, first.ConsolidationId);
            Assert.Equal("Air", first.ConsolidationType);
            Assert.Equal("I1", first.InternalReference);
            Assert.Equal("DE", first.Destination);
        }
    }
}
