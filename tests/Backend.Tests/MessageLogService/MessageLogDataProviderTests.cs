/*
 * Checks that the PetaPoco message log provider finds a log row through a message identifier
 * string for its numeric MessageId. A SQLite database with a System schema gets a MessageLog table
 * holding one row with MessageId 123.
 */
using System;
using Backend.Tests.Archiving;
using CYRETIX.Sequoia.DataProviders.MessageLog.PetaPoco;
using Xunit;

namespace Backend.Tests.MessageLogService
{
    public class MessageLogDataProviderTests
    {
        [Fact]
        public void AMessageLogIsFoundByItsCyretixMessageIdentifier()
        {
            var databases = new SqliteDatabaseProvider("System");
            var id = Guid.NewGuid();
            using (var db = databases.GetDatabase())
            {
                db.Execute("CREATE TABLE [System].[MessageLog] (Id GUID, MessageId INT, OriginalMessageId TEXT, Direction TEXT, Gateway TEXT, ProcessUri TEXT, MessageType TEXT, " +
                           "Recipient TEXT, Sender TEXT, Message TEXT, CharacterSet TEXT, UserId GUID, EntityId GUID, EntityType TEXT, WorkflowInstanceId GUID, State TEXT, " +
                           "CreatedOn DATETIME, ModifiedOn DATETIME, SentOn DATETIME)");
                // Only Id, MessageId and MessageType are set; every other column stays null.
                db.Execute("INSERT INTO [System].[MessageLog] (Id, MessageId, MessageType) VALUES (@0, 123, 'CUSDEC')", id);
            }

            // The identifier's trailing digits, 000000123, match MessageId 123 in the row.
            Assert.Equal(id, new MessageLogDataProvider(databases).GetMessageByMessageId("CYRETIX000000123").MessageLogId);
        }
    }
}
