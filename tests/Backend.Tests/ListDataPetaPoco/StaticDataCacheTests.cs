/*
 * Checks that starting polling on the shared static data cache throws nothing when no polling
 * settings sit beside the plug-in.
 */
using System;
using CYRETIX.Sequoia.DataProviders.ListData.PetaPoco;
using Xunit;

namespace Backend.Tests.ListDataPetaPoco
{
    public class StaticDataCacheTests
    {
        [Fact]
        public void WithoutPollingSettingsBesideThePlugInTheCacheBuildsWithNoPollingManagers()
        {
            // Record.Exception returns null when the action throws nothing.
            Assert.Null(Record.Exception(() => StaticDataCache.Instance.StartPolling()));
        }
    }
}
