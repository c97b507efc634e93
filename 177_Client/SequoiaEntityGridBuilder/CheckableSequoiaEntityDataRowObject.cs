/*
 * Wraps entities in rows that pair each one with a check flag for grid display. GetListOfDataRows
 * keeps only the list items that are TEntity, skipping any others, and starts every row unchecked.
 */
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities;


namespace CYRETIX.Sequoia.Client.Infrastructure.SequoiaEntityGridBuilder
{
    public class CheckableSequoiaEntityDataRowObject<TEntity> where TEntity : ISequoiaEntity
    {
        public bool CheckedStatus { get; set; }

        public TEntity Target { get; set; }

        public static IEnumerable<CheckableSequoiaEntityDataRowObject<TEntity>> GetListOfDataRows(IList entities)
        {
            return entities.OfType<TEntity>().Select(entity => new CheckableSequoiaEntityDataRowObject<TEntity> { CheckedStatus = false, Target = entity });
        }
    }
}
