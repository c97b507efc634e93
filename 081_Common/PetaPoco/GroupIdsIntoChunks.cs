// Written for the build: the data providers (033, 093, 098, 232, 239, 252) call GroupIdsIntoChunks.GroupIdsIntoChunksOf2000,
// which no file of the first commit holds; it splits an id list as 239's private copy of the same method does (callers go on with foreach or ForEach), so that an
// "IN (@0)" query stays below SQL Server's 2100 parameters.
namespace CYRETIX.Sequoia.Common.PetaPoco {
    using System;
    using System.Collections.Generic;

    public static class GroupIdsIntoChunks {
        public static List<List<Guid>> GroupIdsIntoChunksOf2000(this List<Guid> idsToGroup) {
            var chunkedIds = new List<List<Guid>>();
            for (int i = 0; i < idsToGroup.Count; i += 2000) {
                chunkedIds.Add(idsToGroup.GetRange(i, Math.Min(2000, idsToGroup.Count - i)));
            }
            return chunkedIds;
        }
    }
}
