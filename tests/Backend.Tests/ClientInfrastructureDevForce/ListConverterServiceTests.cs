using System;
using System.ComponentModel;
using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services;
using FensaFen.Persistence;
using Xunit;

namespace Backend.Tests.ClientInfrastructureDevForce
{
    public class ListConverterServiceTests
    {
        // Editors ask for a pick list by the name it was registered under, so a second registration of a name is refused,
        // with the part's own message
        [Fact]
        public void ANameIsRegisteredOnce()
        {
            var service = new ListConverterService();
            service.Register("Countries", (IEntityQuery)null, null, ListSortDirection.Ascending);

            var refused = Assert.Throws<InvalidOperationException>(() => service.Register("Countries", (IEntityQuery)null, null, ListSortDirection.Ascending));
            Assert.False(string.IsNullOrEmpty(refused.Message));
        }
    }
}
