/*
 * Batches Ducr and Mucr strings for one target system; both lists start empty rather than null, so
 * callers can add without a null check.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Exports.Contracts
{
    public class ExportOleBatch
    {
        public string TargetCspSystem { get; set; }

        public List<string> Ducrs { get; set; } = new List<string>();

        public List<string> Mucrs { get; set; } = new List<string>();
    }
}
