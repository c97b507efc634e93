using System.Collections.Generic;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.Controls.WinForms.LookupControl
{
    public interface IEntityLookupDelegate
    {
        /// <summary>
        /// Called when multiple results are returned from a lookup.
        /// </summary>
        /// <param name="results">The results.</param>
        /// <param name="value">The value used for the lookup.</param>
        /// <returns></returns>
        Entity HandleMultipleResultFromLookup(IEnumerable<Entity> results, string value);
    }
}
