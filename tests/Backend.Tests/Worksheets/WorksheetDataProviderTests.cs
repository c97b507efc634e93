using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProviders.Worksheet.PetaPoco;
using Xunit;

namespace Backend.Tests.Worksheets
{
    public class WorksheetDataProviderTests
    {
        private readonly SqliteDatabaseProvider m_Databases = new SqliteDatabaseProvider("Worksheet");

        // The worksheet service asks whether a worksheet is used before it lets the customer be changed: the answer is the
        // worksheet's Used flag, not the records-affected count of a SELECT
        [Fact]
        public void IsWorksheetUsedAnswersFromTheWorksheetsUsedFlag()
        {
            var usedId = Guid.NewGuid();
            var unusedId = Guid.NewGuid();
            using (var db = m_Databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [Worksheet].[WorksheetHeader] (WorksheetHeaderID GUID, WorksheetReference TEXT, Used BOOLEAN)");
                db.Execute("INSERT INTO [Worksheet].[WorksheetHeader] (WorksheetHeaderID, WorksheetReference, Used) VALUES (@0, 'WS-1', 1)", usedId);
                db.Execute("INSERT INTO [Worksheet].[WorksheetHeader] (WorksheetHeaderID, WorksheetReference, Used) VALUES (@0, 'WS-2', 0)", unusedId);
            }
            var provider = new WorksheetDataProvider(null, m_Databases);

            Assert.True(provider.IsWorksheetUsed(usedId));
            Assert.False(provider.IsWorksheetUsed(unusedId));
        }
    }
}
