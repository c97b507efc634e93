using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.BusinessObjectModel
{
    public class RdbQueryLibraryTests
    {
        // a user without any ERTS role badge is offered no badge
        [Fact]
        public void ErtsBadgeListOfAUserWithoutErtsBadgesHoldsNoBadge()
        {
            var manager = new PersistenceManager();
            var user = BusinessObjectFunctions.Create<User>(manager);
            var badge = BusinessObjectFunctions.Create<Badge>(manager);

            Assert.False(RdbQueryLibrary.ErtsBadgeCodeListQuery(user).Matches(badge));
        }

        // an original message identifier is CYRETIX and the message log's number in nine digits
        [Fact]
        public void OriginalMessageLogIsFoundByItsCyretixMessageIdentifier()
        {
            var manager = new PersistenceManager();
            var messageLog = BusinessObjectFunctions.Create<MessageLog>(manager);
            messageLog["MessageId"] = 123;

            Assert.True(RdbQueryLibrary.GetOriginalMessageLog("CYRETIX000000123").Matches(messageLog));
        }
    }
}
