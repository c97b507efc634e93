/*
 * Checks that a MongoArchivesDataProvider with no connection string throws
 * InvalidOperationException straight away from InsertArchiveDocument.
 */
using System;
using CYRETIX.Archiving.MongoArchivesDataProvider;
using CYRETIX.Archiving.ServiceModel.Types;
using Xunit;

namespace Backend.Tests.Archiving
{
    public class MongoArchivesDataProviderTests
    {
        [Fact]
        public void ArchivingWithoutAConnectionStringFailsAtOnceInsteadOfRetrying()
        {
            var provider = new MongoArchivesDataProvider();

            Assert.Throws<InvalidOperationException>(() => provider.InsertArchiveDocument(new ArchiveDataPoco()));
        }
    }
}
