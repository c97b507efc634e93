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
    }
}
