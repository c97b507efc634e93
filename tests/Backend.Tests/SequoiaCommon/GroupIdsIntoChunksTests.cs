using System;
using System.Linq;
using CYRETIX.Sequoia.Common.PetaPoco;
using Xunit;

namespace Backend.Tests.SequoiaCommon
{
    public class GroupIdsIntoChunksTests
    {
        [Fact]
        public void IdListIsSplitIntoInClausesOfAtMost2000InOrder()
        {
            // the data providers query "IN (@0)" once per chunk, so no id may be lost, repeated or reordered
            var ids = Enumerable.Range(0, 4001).Select(_ => Guid.NewGuid()).ToList();
            var chunks = ids.GroupIdsIntoChunksOf2000();
            Assert.Equal(new[] { 2000, 2000, 1 }, chunks.Select(c => c.Count));
            Assert.Equal(ids, chunks.SelectMany(c => c));
            Assert.Empty(new System.Collections.Generic.List<Guid>().GroupIdsIntoChunksOf2000());
        }
    }
}
