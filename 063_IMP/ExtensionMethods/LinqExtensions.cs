/*
 * Splits a sequence into consecutive lists, returning an empty list for a null source or a count
 * below 1.
 */
using System.Collections.Generic;
using System.Linq;

namespace CYRETIX.Common.ExtensionMethods
{
    public static class LinqExtensions
    {
        public static List<List<TListType>> Batch<TListType>(this IEnumerable<TListType> source, int batchesToCreate)
        {
            var returnValue = new List<List<TListType>>();

            if (source == null || batchesToCreate < 1)
            {
                return returnValue;
            }

            var sourceArray = source.ToArray();
            var itemCount = sourceArray.Count();
            
            // batchesToCreate serves as the size of each list and batchSize as the number of
            // lists. For 10 items and 3: batchSize is 10/3 = 3, the remainder raises it to 4, and
            // the lists hold 3, 3, 3 and 1 items.
            var batchSize = itemCount / batchesToCreate;

            if (itemCount % batchesToCreate > 0)
            {
                batchSize++;
            }

            for (var i = 0; i < batchSize; i++)
            {
                var batch = sourceArray.Skip(i * batchesToCreate).Take(batchesToCreate).ToList();
                returnValue.Add(batch);
            }

            return returnValue;
        }
    }
}
