/*
 * Checks that DeleteDeclarations removes from DeclarationSearch only the ids it is given: with
 * three rows, deleting the first and third leaves just the second.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Archiving.SequoiaDataWarehouseDataProvider;
using Xunit;

namespace Backend.Tests.Archiving
{
    public class SequoiaDataWarehouseDataProviderTests
    {
        [Fact]
        public void DeletesOnlyTheArchivedDeclarationsFromTheSearchTable()
        {
            // Only the Declaration schema is attached, since that table is the only one the test
            // needs.
            var databases = new SqliteDatabaseProvider("Declaration");
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
            using (var db = databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Declaration].[DeclarationSearch] (DeclarationID GUID)");
                foreach (var id in ids)
                {
                    db.Execute("INSERT INTO [Declaration].[DeclarationSearch] VALUES (@0)", id);
                }
            }

            new DataProvider(databases).DeleteDeclarations(new List<Guid> { ids[0], ids[2] });

            using (var db = databases.GetDatabase())
            {
                Assert.Equal(new[] { ids[1] }, db.Fetch<Guid>("SELECT DeclarationID FROM [Declaration].[DeclarationSearch]"));
            }
        }
    }
}
