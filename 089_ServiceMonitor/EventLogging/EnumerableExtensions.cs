/*
 * Splits a sequence into consecutive lists of at most a given size, reading the source only once
 * into a buffered list.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Sequoia.ServiceMonitor.EventLogging
{
    internal static class EnumerableExtensions
    {
        internal static IEnumerable<List<T>> Chunk<T>(this IEnumerable<T> source, int chunksize)
        {
            var items = source.ToList();
            var offset = 0;
            while (items.Skip(offset).Any())
            {
                // The last chunk may be shorter: five items in chunks of two give 2, 2, 1.
                yield return items.Skip(offset).Take(chunksize).ToList();
                offset += chunksize;
            }
        }
    }
}
